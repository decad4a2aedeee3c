using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eol.Public;

namespace Eol.ADCU
{
    /// <summary>
    /// Fault texts of an ADCU type, from database\&lt;type&gt;\database.txt beside the program: UTF-8
    /// lines "SPN,FMI,错误名称,维修建议" (FMI in hex; lines whose SPN is not a number, e.g. a header,
    /// are skipped).
    /// </summary>
    public static class ADCU_dtcdescribe
    {
        private static Dictionary<string, string[]> texts;

        private static readonly string[] columns = { "错误名称", "维修建议" };

        /// <summary>
        /// Loads the fault texts of type (those asked for from then on).
        /// </summary>
        public static void ADCU_getmangerdescribeIformation(string type)
        {
            Dictionary<string, string[]> list = new Dictionary<string, string[]>();
            string path = Application.StartupPath + "\\database\\" + type + "\\database.txt";
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] f = line.Split(',');
                    if (f.Length < 2 || !int.TryParse(f[0].Trim(), out int spn))
                        continue;
                    string key = Key(spn.ToString(), f[1]);
                    if (!list.ContainsKey(key))
                        list[key] = new[] { f.Length > 2 ? f[2].Trim() : "", f.Length > 3 ? f[3].Trim() : "" };
                }
            }
            texts = list;
        }

        /// <summary>
        /// The text in column ("错误名称" or "维修建议") for the fault spn (decimal) / fmi (hex); ""
        /// when there is none. The texts of name.ADCU.ADCUTypename are loaded on first use.
        /// </summary>
        public static object ADCU_getdtcstrInformation(string fmi, string spn, string column)
        {
            if (texts == null)
                ADCU_getmangerdescribeIformation(name.ADCU.ADCUTypename);
            int k = System.Array.IndexOf(columns, column);
            if (k < 0 || !texts.TryGetValue(Key(spn, fmi), out string[] t))
                return "";
            return t[k];
        }

        private static string Key(string spn, string fmi)
        {
            int.TryParse(fmi.Trim(), System.Globalization.NumberStyles.HexNumber, null, out int f);
            return spn.Trim() + "_" + f;
        }
    }
}
