// Runs the Sentry stand-in (see SentryStandIn.cs) until Enter is pressed or standard input ends,
// printing each request it takes.
using System;

namespace SentryServer
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 1 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("Usage: SentryServer.exe <port>   (listens on http://127.0.0.1:<port>/)");
				return 1;
			}
			using (var server = new SentryStandIn(port))
			{
				server.RequestReceived += r => Console.WriteLine("POST /api/" + r.Project + "/" + r.Endpoint + "/" + Environment.NewLine + r.Body + Environment.NewLine);
				Console.WriteLine("Sentry stand-in listening on http://127.0.0.1:" + port + "/ (DSN http://key@127.0.0.1:" + port + "/1)");
				Console.In.ReadLine();
			}
			return 0;
		}
	}
}
