using Eol.Class;
using System.Windows.Forms;

namespace Eol.Class
{
    /// <summary>The station's current download device and ECU.</summary>
    public static class DEV
    {
        public static class cClass
        {
            /// <summary>The ECU module being loaded.</summary>
            public static EcuModule lsecm = new EcuModule();
            public static string ecuname = "";
            /// <summary>The download device's number (FTDI device index).</summary>
            public static int usbdown;
        }

        public class EcuModule
        {
            public string Name = "";

            public override string ToString()
            {
                return Name;
            }
        }
    }

    public static class USB_API
    {
        /// <summary>The download device's connection state as a line of text.</summary>
        public static string ls_connectusbinfo(int device)
        {
            return "USB" + device + (DiagnosticClient.CanBox != null ? " 已连接" : " 未连接");
        }
    }
}

namespace Eol.Class.FrameWork
{
    public static class File
    {
        /// <summary>Asks for a file; its path, or "" when none was chosen.</summary>
        public static string AddFileReturnFilePath()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }
    }

    public static class ZalvirioFun
    {
        /// <summary>Returns the ECU to its default session (10 01) through the station's CAN box.</summary>
        public static void ExitDiagSession(int device)
        {
            new DiagnosticClient().Exchange(new byte[] { 0x10, 0x01 }, out _);
        }
    }
}

namespace Eol.cn
{
    public static class sqlCarDLInfo
    {
        /// <summary>Opens the download device: (opened, its number).</summary>
        public static (bool, int) DLDevInit()
        {
            return (DiagnosticClient.CanBox != null, DEV.cClass.usbdown);
        }
    }

    public static class Method
    {
        public enum printinfotype
        {
            infolog,
            infoerror,
        }

        /// <summary>Prints a line to the main log.</summary>
        public static void printInfo(string text, printinfotype type, int level = 0, bool writecombox = false)
        {
            new LogBll().insertlog("printInfo", type.ToString(), text);
        }
    }
}
