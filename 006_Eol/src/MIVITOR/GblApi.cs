using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Eol.Function;

namespace Eol.MIVITOR
{
    public static class GblApi
    {
        /// <summary>
        /// Writes the exception's message to the program's log (log.txt).
        /// </summary>
        public static void WriteLog(Exception ex)
        {
            new LogBll().insertlog("MIVITOR", "EHPS", ex.Message);
        }

        /// <summary>
        /// Hex digits to bytes, anything else skipped: "01 A2-FF" gives 01 A2 FF.
        /// </summary>
        public static byte[] StrToHex(string text)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in text)
                if (Uri.IsHexDigit(c))
                    digits.Append(c);
            return jc.StringToByteArray(digits.ToString(), true);
        }
    }

    public static class Utils
    {
        /// <summary>
        /// MD5 of the lines (UTF-8, joined by CR LF) as 32 lower-case hex digits.
        /// </summary>
        public static string GetMd5String(string[] lines)
        {
            using (MD5 md5 = MD5.Create())
                return GetBytesString(md5.ComputeHash(Encoding.UTF8.GetBytes(string.Join("\r\n", lines)))).Replace(" ", "").ToLowerInvariant();
        }

        /// <summary>
        /// Bytes as hex separated by spaces: "50 01 00 32".
        /// </summary>
        public static string GetBytesString(byte[] data)
        {
            return BitConverter.ToString(data ?? new byte[0]).Replace("-", " ");
        }

        /// <summary>
        /// A message with its title and details; owner is a window, or null/0 for none.
        /// </summary>
        public static void msgboxShow(object owner, string title, string text)
        {
            System.Windows.Forms.MessageBox.Show(owner as IWin32Window, title + "\r\n" + text, title);
        }
    }

    public static class bcMethod
    {
        /// <summary>
        /// Reads the ECU's spare part number (DID F187) into ECUDataID and hands back the
        /// configured one in partNumber; returns the read's result (0 when it passed).
        /// </summary>
        public static int ProductionPartNumber(string configured, MIVITOR_UDS uds, out string partNumber, out string ECUDataID)
        {
            byte[] data = new byte[0];
            int result = uds.ReadDataByIdentifier(new byte[] { 0xF1, 0x87 }, ref data);
            partNumber = configured;
            ECUDataID = Encoding.ASCII.GetString(data ?? new byte[0]).Trim('\0', ' ');
            return result;
        }
    }

    /// <summary>
    /// The EHPS form's message boxes; Show forwards to the WinForms one.
    /// </summary>
    public static class MessageBox
    {
        public static void ShowException(Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string text)
        {
            System.Windows.Forms.MessageBox.Show(text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, caption, buttons);
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Part index of the text split at separator, "" when there is no such part:
        /// "00:01:23.45".TextSplit(0, ".") gives "00:01:23".
        /// </summary>
        public static string TextSplit(this string value, int index, string separator)
        {
            string[] parts = value.Split(new[] { separator }, StringSplitOptions.None);
            return index >= 0 && index < parts.Length ? parts[index] : "";
        }

        /// <summary>
        /// The text with the first text found from startIndex on taken out.
        /// </summary>
        public static string TextTakeout(this string value, string text, int startIndex)
        {
            int at = value.IndexOf(text, startIndex, StringComparison.Ordinal);
            return at < 0 ? value : value.Remove(at, text.Length);
        }

        /// <summary>
        /// The text as a non-negative number, 0 when it is none.
        /// </summary>
        public static int ToPlusInt(this string value)
        {
            return int.TryParse(value?.Trim(), out int n) && n >= 0 ? n : 0;
        }
    }
}
