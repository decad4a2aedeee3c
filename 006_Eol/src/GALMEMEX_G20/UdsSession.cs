using Eol.Class;
using Ft_xx2_dll;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using static Eol.Class.UdsTester;
using Brushes = System.Drawing.Brushes;

namespace Eol.GALMEMEX_G20
{
    public class UdsSession
    {
        Eol.Class.DiagnosticClient ls_uds;
        public nint hDevice;
        public nint hWrite;
        public nint hRead;
        private nint INVALID_HANDLE_VALUE;


        /// <summary>
        /// The native function writes the MAC into mac_value, so the caller must allocate that
        /// buffer before the call.
        /// </summary>
        [DllImport("DLL.dll")]
        public static extern void hmac_sha256(byte[] data, Int32 length, Byte[] key, Int32 keylen, Byte[] mac_value);

        [DllImport("trya.dll")]
        public static extern void new_sha256(byte[] data, Int32 length, Byte[] mac_value);


        public UdsSession(Eol.Class.DiagnosticClient uds)
        {
            this.ls_uds = uds;
        }



        public UdsTester.ResponseError EraseMemory()
        {
            // The default ResponseError (读取失败) is returned here without any request reaching
            // the device.
            return default;
        }

        public UdsTester.ResponseError CheckSumCode()
        {
            // Like EraseMemory, this returns the default without contacting the device.
            return default;
        }

    }
}
