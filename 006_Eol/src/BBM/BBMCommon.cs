using System.IO;
using System.Windows.Forms;
using static Eol.Class.Flash;

namespace Eol.BBM
{
    /// <summary>The result of the last BBM P-file write, kept for whoever opened the dialog.</summary>
    public static class UciMicroBbm
    {
        public static ErrorCode BBMPfileret;
    }

    /// <summary>The BBM write's last message (set by the write, logged on a cancel).</summary>
    public static class UciBbm
    {
        public static string message = "";
    }

    /// <summary>Folders and files of the BBM P-file write.</summary>
    public static class GlobalParameter
    {
        /// <summary>The program's folder, with a trailing separator.</summary>
        public static string DllPath = Application.StartupPath + "\\";
        /// <summary>The write record (the cancel record lands here).</summary>
        public static string StrNewData = "BBMNewData.txt";
        /// <summary>The P-file folder, with a trailing separator.</summary>
        public static string Ppath = DllPath + "PFile\\";

        static GlobalParameter()
        {
            Directory.CreateDirectory(Ppath);
        }
    }

    public static class FindCtl
    {
        /// <summary>A file length as text: bytes below 1 KB, else KB, MB or GB with two decimals.</summary>
        public static string FormatFileSize(long length)
        {
            if (length < 1024)
                return length + " B";
            if (length < 1024 * 1024)
                return (length / 1024.0).ToString("0.00") + " KB";
            if (length < 1024L * 1024 * 1024)
                return (length / (1024.0 * 1024)).ToString("0.00") + " MB";
            return (length / (1024.0 * 1024 * 1024)).ToString("0.00") + " GB";
        }
    }

    public static class WriteExamine
    {
        /// <summary>One line of the write's log, to the main log.</summary>
        public static void WriteLogFile(string text)
        {
            new LogBll().insertlog("BBM", "WriteExamine", text);
        }
    }
}
