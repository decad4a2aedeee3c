// Stand-in for the station's network CAN box (the TCP CAN interface that 005_Ftxx2dll drives at
// 192.168.100.1:22488). Start: mono CanBox.exe <ECU reply table> [port] [old]
// (port 22488 by default; "old" sends bus frames in the older firmware's layout, without the type byte)
using System;
using System.Threading;

namespace CanBox
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono CanBox.exe <ECU reply table> [port] [old]");
                return 1;
            }
            var box = new Box(EcuTable.Load(args[0]), args.Length > 1 ? int.Parse(args[1]) : 22488);
            box.OldLayout = args.Length > 2 && args[2] == "old";
            box.Start();
            Console.WriteLine("CanBox listening on 127.0.0.1:" + box.Port + ", ECU replies from " + args[0]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
