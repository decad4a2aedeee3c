using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eol.Class;
using Eol.sys;

namespace Eol
{
    /// <summary>
    /// EC cycle state after the P-file check: NONE when no software/hardware match file is defined.
    /// </summary>
    public enum ECycleState
    {
        NONE,
        NORMAL,
    }

    /// <summary>
    /// The station's run state for the P-file flash (SProject): where the program's files are,
    /// the unit's product codes and projects, and the flags the flash window sets for the later
    /// stations. The station values come from the [Run] section of config.ini beside the program
    /// (MO and TQProject as comma-separated lists).
    /// </summary>
    public static class Run
    {
        /// <summary>The program's run folder (with its trailing backslash): the .mdx/.DBX/.hex files, SourceFile\Configuration.</summary>
        public static string ProRunPath = Application.StartupPath + "\\";

        public static string 打开文件路径 = ProRunPath;

        /// <summary>Where the P file downloaded from the cloud (or the local one) is kept.</summary>
        public static string FileName = ProRunPath + "P文件.txt";

        public static string MesStationName = Setting("MesStationName", "EOL");

        public static string DCUName = Setting("DCUName", "ICU");

        /// <summary>The unit's product codes; the first one's '_'-separated parts are matched against the P files' descriptions.</summary>
        public static List<string> MO = List(Setting("MO", ""));

        /// <summary>The projects of this station: a P file is chosen only when its description names one of the keys.</summary>
        public static Dictionary<string, string> dic_TQProject = List(Setting("TQProject", "")).ToDictionary(k => k, k => k);

        /// <summary>The check data of the local software/hardware match file (PN, 描述, 循环次数, CMPEDT1/2, ...).</summary>
        public static Dictionary<string, string> dc = new Dictionary<string, string>();

        public static string writerSatae = "";

        public static string writerStatetime = "";

        public static bool updatesuccess;

        public static bool ConnectESBSuccess;

        public static bool Register;

        public static bool CloseFlashwell;

        public static ECycleState Ec循环状态 = ECycleState.NONE;

        /// <summary>The device the DCU is flashed through: the station's CAN box.</summary>
        public static CALTEZA.Device NETDCU2
        {
            get { return DiagnosticClient.CanBox; }
        }

        public static class DCUCode
        {
            /// <summary>The software code reported to the MES with the final judgement.</summary>
            public static string SoftCode = Setting("SoftCode", "");
        }

        /// <summary>The download log: lines go to the program's log (log.txt) as "Download".</summary>
        public static class DwLog
        {
            public static void WriteLog1(string message)
            {
                log.insertlog(DCUName, "Download", message);
            }
        }

        public static void Writelog_Info(string message)
        {
            log.insertlog(DCUName, "Info", message);
        }

        private static readonly LogBll log = new LogBll();

        private static string Setting(string key, string def)
        {
            return new IniFile().GetValString("Run", key, def, Application.StartupPath + "\\config.ini").Trim();
        }

        private static List<string> List(string text)
        {
            return text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
        }
    }
}
