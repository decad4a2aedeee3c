using System;
using System.Windows.Forms;
using Eol.sys;

namespace Eol.Class
{
	/// <summary>
	/// Station settings shared by the Class helpers: the local SQLite database and the ZQWL test
	/// switch.
	/// </summary>
	public static class EtcValue
	{
		public static string dbpath = Application.StartupPath + "\\eol.db";

		public static string dbpassword = "";

		public static bool ZQWLTest = false;
	}

	/// <summary>
	/// Reads switches from the program's config.ini (the file Program writes beside the program).
	/// </summary>
	public static class IniFileClass
	{
		/// <summary>
		/// True when the value is "true" or "1" (any case); false when it is anything else or
		/// missing.
		/// </summary>
		public static bool INIGetStringValueBool(string section, string key)
		{
			string text = new IniFile().GetValString(section, key, "", Application.StartupPath + "\\config.ini").Trim();
			return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>
	/// Handle of the opened FTDI USB CAN box that ScanDevInfo.CanWrite writes to.
	/// </summary>
	public static class GCSTATCI
	{
		public static IntPtr hOpenCanBox = IntPtr.Zero;
	}
}
