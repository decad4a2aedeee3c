// Stand-in for the repair server of the E6 repair records (the server behind Eol.QiTa.RepairUploadHelper).
// Start: mono RepairServer.exe <store file> [port]  (port 18081 by default; the store is created when missing).
using System;

namespace RepairServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: RepairServer.exe <store file> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 18081;
            var server = new RepairHttpServer(port, args[0]);
            Console.WriteLine("repair server on http://127.0.0.1:" + port + "/ , records in " + args[0]);
            server.Run();
            return 0;
        }
    }
}
