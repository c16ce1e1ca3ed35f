// Console start of the partner API stand-in: mono PartnerApiServer.exe PORT
// prints each request it records (method, path, body) until Enter is pressed or the input ends.
using System;

namespace PartnerApiServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            using (var server = new PartnerApiStandIn(args.Length > 0 ? int.Parse(args[0]) : 0))
            {
                server.RequestRecorded += r => Console.WriteLine(r.Method + " " + r.Path + " " + r.Body);
                Console.WriteLine("listening on " + server.BaseUrl);
                Console.ReadLine();
            }
        }
    }
}
