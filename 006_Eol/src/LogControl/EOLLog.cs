using System;
using Eol.Class;

namespace Eol.LogControl
{
    /// <summary>
    /// The station's error log; lines go to the program's log (Printf: Log\yyyyMMdd.log).
    /// </summary>
    public class EOLLog
    {
        public static readonly EOLLog Default = new EOLLog();

        public void Error(string message, Exception ex)
        {
            Printf.mFileLog(message + " " + ex);
        }
    }
}
