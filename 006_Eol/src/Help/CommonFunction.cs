using System.Collections.Generic;
using System.IO;
using System.Text;
using Eol.SeasFile;

namespace Eol.Help
{
    public static class CommonFunction
    {
        /// <summary>
        /// The lines of a text file, read one by one (NUL characters of binary parts dropped), and
        /// their number.
        /// </summary>
        public static string[] ReadAllLines(string path, out int count)
        {
            var lines = new List<string>();
            using (StreamReader reader = new StreamReader(path, Encoding.Default))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    lines.Add(line.Replace("\0", ""));
            }
            count = lines.Count;
            return lines.ToArray();
        }

        /// <summary>True when any line holds the text.</summary>
        public static bool IsContains(string[] lines, string text)
        {
            return CodeWindow.IsContains(lines, text);
        }
    }
}
