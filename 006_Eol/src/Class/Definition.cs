using System;

namespace Eol.Class
{
    /// <summary>
    /// Station-wide definitions for the program's own CAN calls.
    /// </summary>
    public static class Definition
    {
        /// <summary>
        /// The FTDI USB CAN box those calls go through: device 0, the one DiagnosticClient.CanBox opens.
        /// </summary>
        public static IntPtr USB_Handle = IntPtr.Zero;
    }
}
