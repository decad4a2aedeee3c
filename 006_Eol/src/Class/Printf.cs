using System;
using System.IO;
using System.Windows.Forms;

namespace Eol.Class
{
	/// <summary>
	/// Error log: each line is appended with the time to Log\yyyyMMdd.log beside the program.
	/// </summary>
	public static class Printf
	{
		private static readonly object logLock = new object();

		public static void mFileLog(string text)
		{
			mFileLogSave(text);
		}

		public static void mFileLogSave(string text)
		{
			lock (logLock)
			{
				string dir = Application.StartupPath + "\\Log";
				Directory.CreateDirectory(dir);
				File.AppendAllText(dir + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + Environment.NewLine);
			}
		}
	}
}
