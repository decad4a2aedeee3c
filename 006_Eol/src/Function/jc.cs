using System;
using System.Globalization;
using System.Text;

namespace Eol.Function
{
    /// <summary>
    /// Conversions the station's forms share, and the simulation switch (run without an ECU).
    /// </summary>
    public static class jc
    {
        public static bool simulation;

        /// <summary>
        /// Two upper-case hex digits per byte, no separators: { 0x4C, 0x5A } gives "4C5A".
        /// </summary>
        public static string ToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// The number text is in the given base (2, 8, 10 or 16); 0 when it is empty or no number.
        /// </summary>
        public static int StrToInt(string text, int numberBase)
        {
            try
            {
                return Convert.ToInt32(text.Trim(), numberBase);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Display name of a parameter from its name entry (IDMC): the entry, trimmed.
        /// </summary>
        public static string GetName(string idmc)
        {
            return idmc.Trim();
        }

        /// <summary>
        /// With isHex the text is hex digits (spaces ignored, "4C5A" gives { 0x4C, 0x5A }); else its
        /// ASCII bytes.
        /// </summary>
        public static byte[] StringToByteArray(string text, bool isHex)
        {
            if (!isHex)
                return Encoding.ASCII.GetBytes(text);
            string hex = text.Replace(" ", "");
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber);
            return data;
        }
    }

    public static class ByteArrayCopy
    {
        /// <summary>
        /// count bytes of data from start on.
        /// </summary>
        public static byte[] Subcopybyte(byte[] data, int start, int count)
        {
            byte[] part = new byte[count];
            Array.Copy(data, start, part, 0, count);
            return part;
        }
    }
}
