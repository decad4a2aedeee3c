using System;
using System.IO;

namespace Eol.sys
{
	/// <summary>
	/// Reads values from an INI file ("[section]" headers, "key=value" lines, ';' or '#' comments).
	/// Section and key names match without regard to case, as with the Windows profile API.
	/// </summary>
	public class IniFile
	{
		/// <summary>
		/// The value of key in section, trimmed; defaultValue when the file, the section or the key
		/// is missing.
		/// </summary>
		public string GetValString(string section, string key, string defaultValue, string iniPath)
		{
			if (!File.Exists(iniPath))
			{
				return defaultValue;
			}
			bool inSection = false;
			foreach (string raw in File.ReadAllLines(iniPath))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#')
				{
					continue;
				}
				if (line[0] == '[')
				{
					int end = line.IndexOf(']');
					inSection = end > 0 && string.Equals(line.Substring(1, end - 1).Trim(), section, StringComparison.OrdinalIgnoreCase);
					continue;
				}
				int eq = line.IndexOf('=');
				if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
				{
					return line.Substring(eq + 1).Trim();
				}
			}
			return defaultValue;
		}
	}
}
