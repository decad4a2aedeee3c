using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eol.Public;

namespace Eol.ADCU.CVLI_Structure
{
    public static class ecxfunction
    {
        /// <summary>
        /// The fault-text table of the ADCU type (database\&lt;type&gt;\database.txt, lines
        /// "SPN,FMI,错误名称,维修建议") brought up to date with an ADCU reply: its lines as they are,
        /// then a line "SPN,FMI,," for each fault of the reply the table does not list yet. The
        /// reply is as ADCUTroubleCode.ReadDTC leaves it: its length in byte 0, 7-byte records from
        /// byte 5 with the SPN in bytes 0-1 and the FMI in the low 7 bits of byte 3.
        /// </summary>
        public static string deviceContent(ref byte[] data)
        {
            string path = Application.StartupPath + "\\database\\" + name.ADCU.ADCUTypename + "\\database.txt";
            List<string> lines = new List<string>();
            if (File.Exists(path))
                lines.AddRange(File.ReadAllLines(path, Encoding.UTF8));
            HashSet<string> listed = new HashSet<string>();
            foreach (string line in lines)
            {
                string[] f = line.Split(',');
                if (f.Length >= 2 && int.TryParse(f[0].Trim(), out int spn) && int.TryParse(f[1].Trim(), System.Globalization.NumberStyles.HexNumber, null, out int fmi))
                    listed.Add(spn + "," + fmi.ToString("X2"));
            }
            int records = data[0] > 5 ? (data[0] - 5) / 7 : 0;
            for (int i = 0; i < records && i * 7 + 11 < data.Length; i++)
            {
                string key = (data[i * 7 + 5] * 256 + data[i * 7 + 6]) + "," + (data[i * 7 + 8] & 0x7F).ToString("X2");
                if (listed.Add(key))
                    lines.Add(key + ",,");
            }
            return string.Join("\r\n", lines) + "\r\n";
        }
    }
}
