// Console start of the launcher backend stand-in: mono LauncherBackendServer.exe PORT
// prints each request until Enter is pressed or the input ends.
using System;

namespace LauncherBackendServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            using (var server = new LauncherBackendStandIn(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                Console.WriteLine("listening on " + server.BaseUrl);
                Console.ReadLine();
                foreach (string request in server.Requests)
                {
                    Console.WriteLine(request);
                }
            }
        }
    }
}
