// Stand-in for the P-file cloud server (P_Files list, SecurityKeyQuery, P-file download) that
// SProject's CANFlashPFile reaches through the setting PFileCloudUrl.
// Start: mono PFileCloud.exe <store file> [port]  (port 18082 by default).
using System;

namespace PFileCloud
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: PFileCloud.exe <store file> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 18082;
            var server = new CloudServer(port, args[0]);
            Console.WriteLine("P-file cloud on http://127.0.0.1:" + port + "/ , store " + args[0]);
            server.Run();
            return 0;
        }
    }
}
