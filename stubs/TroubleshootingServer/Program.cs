// Runs the troubleshooting service stand-in (see TroubleshootingStandIn.cs) until Enter is pressed
// or standard input ends, printing each call it answers.
using System;

namespace TroubleshootingServer
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 1 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("Usage: TroubleshootingServer.exe <port>   (listens on http://127.0.0.1:<port>/)");
				return 1;
			}
			using (var server = new TroubleshootingStandIn(port))
			{
				server.RequestReceived += r => Console.WriteLine("GET " + r.Path + "?" + r.Query + Environment.NewLine + r.StatusCode + " " + r.Answer + Environment.NewLine);
				Console.WriteLine("Troubleshooting stand-in listening on " + server.BaseAddress + " (application setting TroubleshootingServiceUrl)");
				Console.In.ReadLine();
			}
			return 0;
		}
	}
}
