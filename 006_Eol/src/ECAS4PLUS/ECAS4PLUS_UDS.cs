/*
 * Wraps a diagnostic client for ECAS4PLUS work, holding native handle fields and importing
 * HMAC-SHA256 and SHA-256 routines from native libraries. As shown, the constructor and
 * tester-online methods have empty bodies, the DTC methods set their output to null and return 0,
 * and Pw_Algo39 returns null.
 */
using Eol.Class;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.ECAS4PLUS
{

    public class ECAS4PLUS_UDS
    {
        private Eol.Class.DiagnosticClient ecas4_uds;
        public nint hDevice;
        public nint hWrite;
        public nint hRead;
        private nint INVALID_HANDLE_VALUE;
        private int ECASChannel;
        /// <summary>
        /// The byte arrays marshal as bare pointers, so the native side gets lengths only from
        /// length and keylen, and the caller must allocate mac_value with at least 32 bytes for the
        /// SHA-256 result.
        /// </summary>
        [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        /// <summary>
        /// Same marshalling rule as hmac_sha256: length gives the byte count of data, and mac_value
        /// needs room for a 32-byte digest.
        /// </summary>
        [DllImport("trya.dll", EntryPoint = "new_sha256")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ECAS4PLUS_UDS(Eol.Class.DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECAS4TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECAS4TesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(out byte[] dtc)
        {
            // C# requires every out parameter to be assigned before the method returns, so dtc is
            // set to null before 0 is returned.
            dtc = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearECASDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Pw_Algo39(byte[] SeedKey, uint[] Para)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Idetc() { }
    }
}
