/*
 * Writes CAN frames to a text log file. StartLog opens the file and writes a header, AppendLog
 * formats each frame as one line, and StopLog closes the file. All three share one lock, so lines
 * from different threads do not interleave. Lines appended before StartLog or after StopLog are
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
namespace Ft_xx2_dll
{
    internal class AscLog
    {
        /// <summary>
        /// Splits the timestamp into a whole part and a six-digit fraction; for example 12345678
        /// prints as "  12.345678".
        /// </summary>
        private const int TIME_PRECISION = 1000000;
        private StreamWriter _fileSW;
        private readonly object _lockObject = new object();
        private string _filePath;
        /// <summary>
        /// A single buffer reused by every call, so it is only touched while the lock is held.
        /// </summary>
        private readonly StringBuilder _logSB;
        public AscLog(string filePath)
        {
            _filePath = filePath;
            _logSB = new StringBuilder(80);
        }
        public void StartLog()
        {
            lock (_lockObject)
            {
                // This constructor overload replaces any existing file at the path rather than
                // appending to it.
                _fileSW = new StreamWriter(_filePath);
                CultureInfo culture = new CultureInfo("en-US");
                var dateStr = DateTime.Now.ToString("ddd MMM d hh:mm:ss.fff tt yyyy", culture);
                _fileSW.WriteLine("date " + dateStr);
                _fileSW.WriteLine("base hex  timestamps absolute");
                _fileSW.WriteLine("no internal events logged");
                _fileSW.WriteLine("// version 15.4.0");
                _fileSW.WriteLine("// Measurement UUID: " + Guid.NewGuid().ToString());
            }
        }
        public void StopLog()
        {
            lock (_lockObject)
            {
                if (_fileSW != null)
                {
                    _fileSW.Close();
                    _fileSW = null;
                }
            }
        }
        private static readonly Dictionary<TranDir, string> _dirMap = new Dictionary<TranDir, string>()
        {
            {TranDir.Rx, "Rx" },
            {TranDir.Tx, "Tx" }
        };
        public void AppendLog(long timeStamp, byte chn, uint CANID, TranDir dir, byte[] data)
        {
            lock (_lockObject)
            {
            _logSB.Clear();
            _logSB.Append((timeStamp / TIME_PRECISION).ToString().PadLeft(4));
            _logSB.Append('.');
            _logSB.Append((timeStamp % TIME_PRECISION).ToString("D6"));
            _logSB.Append(' ');
            _logSB.Append(chn).Append('\t');
            // The ID is written as eight hex digits followed by 'x'; for example 0x123 gives
            // "00000123x".
            _logSB.Append(CANID.ToString("X8")).Append('x').Append("\t\t");
            // A TranDir value other than Rx or Tx throws KeyNotFoundException here.
            _logSB.Append(_dirMap[dir]).Append('\t');
            _logSB.Append('d').Append(' ');
            _logSB.Append(data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                _logSB.Append(' ');
                _logSB.Append(data[i].ToString("X2"));
            }
            // The lock is re-entrant, so calling the locked overload while holding it does not
            // deadlock.
            AppendLog(_logSB.ToString());
            }
        }
        public void AppendLog(string logItem)
        {
            lock (_lockObject)
            {
                if (_fileSW != null)
                {
                    _fileSW.WriteLine(logItem);
                }
            }
        }
    }
}
