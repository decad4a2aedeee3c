using System;
using System.Net;
using System.Net.Sockets;
using Eol.Class;

namespace Eol.QKSW2009
{
    /// <summary>
    /// What the WISE15 CBCU window shares: its trace log and the name and address of this PC.
    /// </summary>
    public static class MainFun
    {
        /// <summary>
        /// The trace of the WISE15 helpers; its lines go to the program's error log
        /// (Log\yyyyMMdd.log beside the program) with their level.
        /// </summary>
        public static readonly TraceLog traceLog = new TraceLog();

        public static string pcName = Environment.MachineName;

        /// <summary>
        /// The first IPv4 address of this PC ("" when it has none).
        /// </summary>
        public static string pIP = LocalIPv4();

        private static string LocalIPv4()
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                        return address.ToString();
                }
            }
            catch (SocketException)
            {
            }
            return "";
        }

        /// <summary>
        /// A log with the levels the helpers use; each line is written through Printf.
        /// </summary>
        public class TraceLog
        {
            public void Info(string message)
            {
                Printf.mFileLog("INFO  " + message);
            }

            public void Debug(string message)
            {
                Printf.mFileLog("DEBUG " + message);
            }

            public void Error(string message)
            {
                Printf.mFileLog("ERROR " + message);
            }
        }
    }
}
