using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eol.Class;

namespace Eol.ADU_AlveVel
{
    /// <summary>The parameter form's control settings; the form keeps one and calls nothing on it.</summary>
    internal class SetCtrl
    {
    }

    /// <summary>The station's config.ini beside the program.</summary>
    internal static class Ini
    {
        private static string FilePath => Application.StartupPath + "\\config.ini";

        /// <summary>The key's value in section, or "" when there is none.</summary>
        public static string getString(string section, string key)
        {
            return new Eol.sys.IniFile().GetValString(section, key, "", FilePath);
        }

        /// <summary>Sets the key in section, adding the section or key when missing.</summary>
        public static void putString(string section, string key, string value)
        {
            List<string> lines = File.Exists(FilePath) ? new List<string>(File.ReadAllLines(FilePath)) : new List<string>();
            int at = -1, end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (at >= 0) { end = i; break; }
                    if (string.Equals(line.Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                        at = i;
                }
                else if (at >= 0)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(FilePath, lines, Encoding.UTF8);
                        return;
                    }
                }
            }
            if (at < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }
            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(FilePath, lines, Encoding.UTF8);
        }
    }

    public partial class ADU_AlveVel_UDS
    {
        /// <summary>
        /// Reads data identifier did (22 did) through the station's CAN box, up to tries times with
        /// interval ms between; data gets the value after 62 did. Returns ResponseError.成功, the
        /// NRC of a negative reply, or 读取失败 when none came. SetBottom and timeout are the box's
        /// (its own wait applies).
        /// </summary>
        int countbyte(byte[] did, int tries, bool SetBottom, int interval, int timeout, out byte[] data)
        {
            data = new byte[0];
            byte[] request = new byte[did.Length + 1];
            request[0] = 0x22;
            did.CopyTo(request, 1);
            for (int i = 0; i < tries; i++)
            {
                int code = SharedUds.Exchange(request, out byte[] reply);
                if (code == 0)
                {
                    data = new byte[Math.Max(0, reply.Length - request.Length)];
                    Array.Copy(reply, reply.Length - data.Length, data, 0, data.Length);
                    return (int)ResponseError.成功;
                }
                if (code > 2)
                    return code;
                System.Threading.Thread.Sleep(interval);
            }
            return (int)ResponseError.读取失败;
        }
    }
}
