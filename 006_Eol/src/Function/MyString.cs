using System;
using System.Globalization;
using System.IO;

namespace Eol.Function
{
    /// <summary>
    /// Reads a P-file's number and coding date from its file name, laid out as
    /// number_codingdate.extension (e.g. P1234567_20240301120000.pfl).
    /// </summary>
    public static class MyString
    {
        /// <summary>
        /// The P-file number: the name before its first '_' (without the extension when there is none).
        /// </summary>
        public static string getPfileName(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            int at = name.IndexOf('_');
            return at < 0 ? name : name.Substring(0, at);
        }

        /// <summary>
        /// The coding date after the name's last '_' (yyyyMMddHHmmss or yyyyMMdd), shown as
        /// "yyyy-MM-dd HH:mm:ss"; "" when the name carries none.
        /// </summary>
        public static string getDateTimePfile(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            string text = name.Substring(name.LastIndexOf('_') + 1);
            DateTime date;
            if (DateTime.TryParseExact(text, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date.ToString("yyyy-MM-dd HH:mm:ss");
            return "";
        }
    }
}
