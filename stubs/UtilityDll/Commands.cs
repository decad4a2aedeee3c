// Stand-in for the vendor FTDI library UtilityDll (Commands, FT_STATUS, UnityClass and the
// obfuscator's Bootstrap.StaticInitializer), which can't be had here. The D2XX functions go to
// ftd2xx.dll, which the FTDI box stand-in (stubs/native/ftd2xx.c) meets.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace UtilityDll
{
    public enum FT_STATUS : uint
    {
        FT_OK = 0,
        FT_INVALID_HANDLE,
        FT_DEVICE_NOT_FOUND,
        FT_DEVICE_NOT_OPENED,
        FT_IO_ERROR,
        FT_INSUFFICIENT_RESOURCES,
        FT_INVALID_PARAMETER,
        FT_INVALID_BAUD_RATE,
    }

    public static class Commands
    {
        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_ListDevices(out IntPtr pvArg1, IntPtr pvArg2, uint dwFlags);

        [DllImport("ftd2xx.dll", EntryPoint = "FT_Open")]
        static extern FT_STATUS Open(IntPtr deviceNumber, out IntPtr ftHandle);

        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_SetBaudRate(IntPtr ftHandle, uint dwBaudRate);

        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_SetDataCharacteristics(IntPtr ftHandle, byte uWordLength, byte uStopBits, byte uParity);

        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_SetTimeouts(IntPtr ftHandle, uint dwReadTimeout, uint dwWriteTimeout);

        static readonly HashSet<IntPtr> opened = new HashSet<IntPtr>();

        public static FT_STATUS FT_Open(IntPtr deviceNumber, out IntPtr ftHandle)
        {
            FT_STATUS status = Open(deviceNumber, out ftHandle);
            if (status == FT_STATUS.FT_OK)
                lock (opened) opened.Add(ftHandle);
            return status;
        }

        /// <summary>
        /// The library's device I/O control: passes a control code with an input and an output
        /// buffer to a device opened through FT_Open. Returns 0 (FT_OK) with nothing written to the
        /// output for such a handle, 1 (FT_INVALID_HANDLE) for any other.
        /// </summary>
        public static uint FT_DeviceIOControl(IntPtr ftHandle, uint dwIoControlCode, uint[] lpInBuf, uint nInBufSize, uint reserved, uint[] lpOutBuf, uint nOutBufSize, out uint lpBytesReturned)
        {
            lpBytesReturned = 0;
            lock (opened)
                return opened.Contains(ftHandle) ? (uint)FT_STATUS.FT_OK : (uint)FT_STATUS.FT_INVALID_HANDLE;
        }
    }

    public static class UnityClass
    {
        /// <summary>The library's start-up call; the stand-in has nothing to set up.</summary>
        public static void KI()
        {
        }
    }
}

namespace Bootstrap
{
    /// <summary>
    /// The obfuscator's constant getters. The values the vendor hid are not known and are not
    /// sought: each getter returns zero.
    /// </summary>
    public static class StaticInitializer
    {
        public static IntPtr SQhtzWoD3() => IntPtr.Zero;
        public static uint xbP0Vwsvd1() => 0;
        public static int vkI22sqkQG() => 0;
        public static uint UCTUdtZgX() => 0;
        public static uint ErKNtAQKE() => 0;
        public static uint t7PCSpBjk() => 0;
        public static uint PQnvm5JgA() => 0;
        public static uint iNDT6XQsC() => 0;
        public static byte NhdTwIgBH() => 0;
        public static byte nIWCA09j5() => 0;
        public static byte lE6TcLCVg() => 0;
    }
}
