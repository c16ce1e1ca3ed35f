// Runs the connection library service stand-in (see ConnectionLibraryStandIn.cs) until Enter is
// pressed or standard input ends, printing each call it answers.
using System;

namespace ConnectionLibraryServer
{
	internal class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 1 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("Usage: ConnectionLibraryServer.exe <port>   (listens on http://127.0.0.1:<port>/)");
				return 1;
			}
			using (var server = new ConnectionLibraryStandIn(port))
			{
				server.RequestReceived += r => Console.WriteLine(r.Method + " " + r.Path + r.Query + Environment.NewLine + r.StatusCode + Environment.NewLine);
				Console.WriteLine("Connection library stand-in listening on " + server.BaseAddress + " (the base address of the connection library client)");
				Console.In.ReadLine();
			}
			return 0;
		}
	}
}
