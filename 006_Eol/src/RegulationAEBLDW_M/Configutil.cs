using System;

namespace Eol.Configutil
{
    /// <summary>
    /// An INI file that DiagnosticClient.ReadINIFile found: its path; values are read with
    /// IniFile.GetValString.
    /// </summary>
    public class INIClass : Eol.sys.IniFile
    {
        public readonly string Path;

        public INIClass(string path)
        {
            Path = path;
        }
    }
}

namespace RecGMInit
{
    public static class RTTD
    {
        /// <summary>The invalid device handle (-1).</summary>
        public static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
    }
}
