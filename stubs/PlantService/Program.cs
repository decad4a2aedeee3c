// Stand-in for the plant's EOL SOAP web service (the server behind the proxies Eol.eol_server.Service
// and Eol.eol_server1.Service). Start: mono PlantService.exe <data file> [port]  (port 18080 by default).
using System;

namespace PlantService
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PlantService.exe <data file> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 18080;
            var server = new PlantServer(port, args[0]);
            Console.WriteLine("plant service on http://127.0.0.1:" + port + "/ , data from " + args[0]);
            server.Run();
            return 0;
        }
    }
}
