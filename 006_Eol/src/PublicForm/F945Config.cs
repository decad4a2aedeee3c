/*
 * Holds a set of flags, byte-sized settings, voice data and FTP connection text as plain settable
 * properties. It has no validation or logic of its own.
 */
namespace Eol.PublicForm
{
	internal class F945Config
	{
		public bool IsAES { get; set; }

		public bool IsSHACheck { get; set; }

		public byte DataSource { get; set; }

		public bool IsCompress { get; set; }

		public bool IsVoiceAlert { get; set; }

		public byte RetryNumber { get; set; }

		public bool IsHighVoltageFlash { get; set; }

		public byte ValidHour { get; set; }

		/// <summary>
		/// Nothing here ties this value to the length of VoiceContent. Each byte setting holds 0 to
		/// 255.
		/// </summary>
		public byte VoiceLength { get; set; }

		public byte[] VoiceContent { get; set; }

		public string FTPUrl { get; set; }

		public string FTPPort { get; set; }

		public string FTPUser { get; set; }

		public string FTPPassword { get; set; }

		public bool IsOldDev { get; set; }

		public bool IsSendF935 { get; set; }

		public bool IsFailReset { get; set; }

		public bool IsSTMin { get; set; }

		public byte KeySource { get; set; }
	}
}
