using System;
using System.Data;
using System.IO;
using System.Text;

namespace Eol.SeasFile
{
    /// <summary>
    /// Reads a "single" table file: the first line names the columns, each further line is one row,
    /// the fields separated by commas (e.g. Container_to_number,File_name,description,remake).
    /// </summary>
    public class SingleFileOperate
    {
        public DataTable GetSingle_ToTable(string fileName)
        {
            DataTable dt = new DataTable("single");
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            if (lines.Length == 0)
                return dt;
            foreach (string col in lines[0].Split(','))
                dt.Columns.Add(col.Trim(), typeof(string));
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] fields = lines[i].Split(',');
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dt.Columns.Count && c < fields.Length; c++)
                    dr[c] = fields[c].Trim();
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }

    public static class CodeWindow
    {
        /// <summary>True when any line holds the text.</summary>
        public static bool IsContains(string[] lines, string text)
        {
            foreach (string line in lines)
            {
                if (line != null && line.Contains(text))
                    return true;
            }
            return false;
        }
    }

    public static class SingleMorePart
    {
        /// <summary>
        /// The text between the first occurrence of <paramref name="start"/> and the next occurrence
        /// of <paramref name="end"/> after it, the lines joined by newlines; "" when either is missing.
        /// </summary>
        public static string ExtractBetween(string[] lines, string start, string end)
        {
            string all = string.Join("\n", lines);
            int a = all.IndexOf(start, StringComparison.Ordinal);
            if (a < 0)
                return "";
            a += start.Length;
            int b = all.IndexOf(end, a, StringComparison.Ordinal);
            if (b < 0)
                return "";
            return all.Substring(a, b - a);
        }
    }

    public enum AppearanceCount
    {
        Zero,
        One,
        /// <summary>Two or more.</summary>
        Two
    }

    public static class AppearancChecker
    {
        /// <summary>How often <paramref name="sub"/> occurs in <paramref name="text"/> (non-overlapping).</summary>
        public static AppearanceCount CheckAppearances(string text, string sub)
        {
            int first = text.IndexOf(sub, StringComparison.Ordinal);
            if (first < 0)
                return AppearanceCount.Zero;
            if (text.IndexOf(sub, first + sub.Length, StringComparison.Ordinal) < 0)
                return AppearanceCount.One;
            return AppearanceCount.Two;
        }
    }

    public static class RemoveLAXKM
    {
        /// <summary>The text with every "LAXKM" taken out.</summary>
        public static string RemoveAllLAXKM(string text)
        {
            return text.Replace("LAXKM", "");
        }
    }

    public static class User_C1_GetStartAddr
    {
        /// <summary>Start of the used (valid) data area of the engine HEX file (0x4400 - 0x476F).</summary>
        public static uint usedAddress = 0x4400;
    }
}
