using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eol.Class;
using Eol.sys;

namespace Eol.Flashing
{
    /// <summary>
    /// The station's local helpers of the P-file writers: the company settings, the program folder,
    /// reading a P-file's header, the log and the run flags.
    /// The company settings are the [Gsxcf] section of config.ini beside the program: Gsmc (company
    /// name), Gsbm (company code), STCD (station code), and the server settings such as
    /// MSTDownLoadPackage or MSTPFileDownLoad (folders the P-files come from).
    /// A P-file (*.P1) is text: header lines "key=value" (PFILENO=the P-file number, DATE=its date)
    /// and the data records.
    /// </summary>
    public class PFileHelper
    {
        /// <summary>
        /// The company settings (config.ini [Gsxcf]).
        /// </summary>
        public class Gsxcf
        {
            /// <summary>
            /// The keys of the section with their values.
            /// </summary>
            public Dictionary<string, string> server_gsxx = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public string Gsmc
            {
                get { return Value("Gsmc"); }
            }

            public string Gsbm
            {
                get { return Value("Gsbm"); }
            }

            private string Value(string key)
            {
                string value;
                return server_gsxx.TryGetValue(key, out value) ? value : "";
            }
        }

        /// <summary>
        /// Set by setAppStop: true asks a running download to stop.
        /// </summary>
        public static bool AppStop;

        /// <summary>
        /// Set by SetBGrepairInfo: the repair state the next download records.
        /// </summary>
        public static int BGrepairInfo;

        /// <summary>
        /// The company settings, read from config.ini now (those of the keys the writer reads that the
        /// file holds).
        /// </summary>
        public Gsxcf get_Gsxcf()
        {
            Gsxcf info = new Gsxcf();
            IniFile ini = new IniFile();
            foreach (string key in new[] { "Gsmc", "Gsbm", "STCD", "MSTDownLoadPackage", "MSTPFileDownLoad" })
            {
                string value = ini.GetValString("Gsxcf", key, null, Application.StartupPath + "\\config.ini");
                if (value != null)
                    info.server_gsxx[key] = value;
            }
            return info;
        }

        public string getAppPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// One part of a P-file's lines: 0 the header (the "key=value" lines), any other the data
        /// records (the other non-empty lines).
        /// </summary>
        public string[] GetPhaseSplit(string[] lines, int phase)
        {
            List<string> part = new List<string>();
            foreach (string line in lines)
            {
                if (line.Trim().Length == 0)
                    continue;
                if ((line.IndexOf('=') > 0) == (phase == 0))
                    part.Add(line.Trim());
            }
            return part.ToArray();
        }

        /// <summary>
        /// The P-file number (PFILENO) and date (DATE) from a P-file's header; "" where missing.
        /// </summary>
        public void getFileInfo(string[] lines, out string pfileno, out string datetime)
        {
            pfileno = "";
            datetime = "";
            foreach (string line in GetPhaseSplit(lines, 0))
            {
                int eq = line.IndexOf('=');
                string key = line.Substring(0, eq).Trim();
                if (string.Equals(key, "PFILENO", StringComparison.OrdinalIgnoreCase))
                    pfileno = line.Substring(eq + 1).Trim();
                else if (string.Equals(key, "DATE", StringComparison.OrdinalIgnoreCase))
                    datetime = line.Substring(eq + 1).Trim();
            }
        }

        /// <summary>
        /// Writes text as a line of the program's log (Log\yyyyMMdd.log).
        /// </summary>
        public void add_log(string text)
        {
            Printf.mFileLog(text);
        }

        /// <summary>
        /// The station code (config.ini [Gsxcf] STCD); 0 when missing or not a number.
        /// </summary>
        public int get_STCD()
        {
            string value;
            int stcd;
            return get_Gsxcf().server_gsxx.TryGetValue("STCD", out value) && int.TryParse(value, out stcd) ? stcd : 0;
        }

        public void setAppStop(bool IsStop)
        {
            AppStop = IsStop;
        }

        public void SetBGrepairInfo(int info)
        {
            BGrepairInfo = info;
        }
    }
}
