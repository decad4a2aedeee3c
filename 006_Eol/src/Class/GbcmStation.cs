using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Eol.Class
{
    /// <summary>The GBCM station's settings and the last value a single-data read brought.</summary>
    public static class Global
    {
        public static string gcCalibrationSoftwareNumber = "";
        public static string SoftwareFingerPrint = "";
        public static string gcCommLogFilePath = Application.StartupPath + "\\CommLog.txt";
        /// <summary>How many times a single-data row is retried.</summary>
        public static int gnSingleDataCount = 3;
        public static SecurityMode securityMode = SecurityMode.SecurityWrite;
        /// <summary>The value bytes of the last single-data read.</summary>
        public static byte[] gbSingleData = new byte[0];

        public static byte[] StringToByteArray(string text)
        {
            return DiagnosticClient.Tools.StringToByteArray(text);
        }
    }

    public enum SecurityMode
    {
        SecurityWrite,
    }

    public static class ArrayHelper
    {
        public static byte[] AddBytes(byte[] a, byte[] b)
        {
            return a.Concat(b).ToArray();
        }
    }

    public static class debugFilesProcess
    {
        /// <summary>
        /// The two arrays XORed byte by byte over the shorter length, as characters; the same for
        /// "encrypt" and "decrypt".
        /// </summary>
        public static object xorfun(byte[] a, byte[] b, string mode)
        {
            char[] result = new char[Math.Min(a.Length, b.Length)];
            for (int i = 0; i < result.Length; i++)
                result[i] = (char)(a[i] ^ b[i]);
            return result;
        }
    }

    public static class Util
    {
        public static string[] Split(string text, string separator)
        {
            return text.Split(new[] { separator }, StringSplitOptions.None);
        }
    }

    public static class MessageAlert
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }
    }

    /// <summary>
    /// Turns single-data reads into row values and keeps them, one "name=value" line each, in
    /// the save file.
    /// </summary>
    public class SingleDataSave : IDisposable
    {
        private readonly StreamWriter writer;

        public SingleDataSave(string fileName)
        {
            writer = new StreamWriter(fileName, true, Encoding.UTF8);
        }

        /// <summary>
        /// The row's value after a read that returned status: on 0 the last read's bytes
        /// (Global.gbSingleData) as an unsigned big-endian number, or the bit the row's "bit"
        /// column names; on a failed read the status itself.
        /// </summary>
        public object DataDispose(int status, DataRow row)
        {
            string value;
            if (status != 0)
            {
                value = status.ToString();
            }
            else
            {
                ulong number = 0;
                foreach (byte b in Global.gbSingleData)
                    number = (number << 8) | b;
                string bit = row["bit"].ToString().Trim();
                value = bit.Length == 0 ? number.ToString() : ((number >> int.Parse(bit)) & 1).ToString();
            }
            writer.WriteLine(row["name"] + "=" + value);
            return value;
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
