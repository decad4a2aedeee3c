// Stand-in for the vendor log library MyCommon (MyCommon.Common.LogWriter), which can't be had here:
// each action goes as one line to Log/yyyyMMdd.log beside the program.
using System;
using System.IO;

namespace MyCommon.Common
{
    public static class LogWriter
    {
        static readonly object gate = new object();

        /// <summary>Appends "start - end (seconds)  action  result".</summary>
        public static void LogAction(string action, string result, DateTime end, DateTime start)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            lock (gate)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, start.ToString("yyyyMMdd") + ".log"),
                    start.ToString("yyyy-MM-dd HH:mm:ss") + " - " + end.ToString("HH:mm:ss") + " (" + (end - start).TotalSeconds.ToString("0.0") + " s)\t" + action + "\t" + result + Environment.NewLine);
            }
        }
    }
}
