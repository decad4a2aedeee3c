// Stand-in for the plant MES that SProject's P-file flash (P_code.hP_最终判定上传MES) reports to,
// reached through the setting MesUrl. Start: mono Mes.exe <store file> [port]  (port 18083 by default).
using System;

namespace Mes
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Mes.exe <store file> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 18083;
            var server = new MesServer(port, args[0]);
            Console.WriteLine("MES on http://127.0.0.1:" + port + "/ , store " + args[0]);
            server.Run();
            return 0;
        }
    }
}
