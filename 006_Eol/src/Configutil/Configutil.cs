using System;

namespace Eol.Configutil
{
    /// <summary>An INI file that DiagnosticClient.ReadINIFile found; nothing reads it.</summary>
    public class INIClass
    {
        public INIClass(string path)
        {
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
