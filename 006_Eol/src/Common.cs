using System;
using System.Text;

namespace Eol
{
    /// <summary>
    /// Text helpers of the tool windows (the WISE15 EOL writers log the bytes they send and turn
    /// plain-text EOL values into the hex digits that go to the ECU).
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The bytes as hex pairs separated by spaces, e.g. {0x01, 0x00} gives "01 00"; null or
        /// empty gives "".
        /// </summary>
        public static string ByteToStr(byte[] data)
        {
            if (data == null || data.Length == 0)
                return "";
            return BitConverter.ToString(data).Replace("-", " ");
        }

        /// <summary>
        /// True when the text is made of decimal digits only (a BCD value such as "20240101");
        /// false for null, "" or any letter, space or sign.
        /// </summary>
        public static bool IsStringNumber(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            foreach (char c in text)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A plain-text value as the hex digits of its characters, two per character (ASCII; other
        /// characters as '?'), e.g. "WP 1" gives "57502031". The EOL writers send the result as
        /// bytes, so a text value reaches the ECU as its character codes.
        /// </summary>
        public static string StrToBCD(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            StringBuilder sb = new StringBuilder(text.Length * 2);
            foreach (byte b in Encoding.ASCII.GetBytes(text))
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
