/*
 * Wraps UDS flashing and security-access operations for an integrated AMT controller around a
 * DiagnosticClient given to the constructor, and imports a native seed-to-key function. Every
 * method body returns null, zero or default, or does nothing, without reading its arguments. Ref
 * and out parameters therefore come back as the caller left them, except ReturnByte, which is set
 * to null.
 */
using CheckVIN;
using Eol.Class;
using System;
using System.Media;
using System.Runtime.InteropServices;

namespace Eol.IntegratedAMT_ZZ
{
    public class IntergratedAMT_ZZ_UDS
    {
        /// <summary>
        /// Binds to the cdecl export GenerateKeyEx under a different managed name. The caller
        /// allocates key with at least maxlength bytes, and keylength is passed by ref so the
        /// native side can report how many bytes it wrote. The string argument marshals as ANSI by
        /// default.
        /// </summary>
        [DllImport("TcuUdsSeednKey.dll", EntryPoint = "GenerateKeyEx", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint GenerateKeyExMPL(byte[] seed, uint seedlength, uint level, string active, byte[] key, uint maxlength, ref uint keylength);

        private DiagnosticClient add_uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        private int IAMTZZChannel = 0;
        private string key;

        /// <summary>
        /// Keeps the given client reference as it is, and does not check it for null.
        /// </summary>
        public IntergratedAMT_ZZ_UDS(DiagnosticClient uds)
        {
            add_uds = uds;
        }

        /// <summary>
        /// Both overloads have empty bodies, so UsbFlag, EcuFlag and manufactory keep the values
        /// the caller passed in.
        /// </summary>
        public void IAMTZZTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, ref byte manufactory)
        {
        }

        public void IAMTZZTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte IAMTbaud, ref byte manufactory)
        {
        }

        /// <summary>
        /// The out parameter must be assigned before returning, so it is set to null alongside the
        /// null result.
        /// </summary>
        public DiagnosticClient.ResponseError IN_AMTZZRequestDownloadCode(byte[] address, byte[] EndAddress, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return null;
        }

        public DiagnosticClient.ResponseError IN_AMTZZEraseMemory(byte[] address, byte[] EndAddress)
        {
            return null;
        }

        public DiagnosticClient.ResponseError IN_ZZ_AMTEraseMemory_YK(byte[] DIDs, byte[] address, byte[] EndAddress, byte[] crc, DiagnosticClient uds)
        {
            return null;
        }

        public DiagnosticClient.ResponseError IN_ZZ_AMTEraseMemory(byte[] DIDs, byte[] address, byte[] EndAddress, byte[] checksum, DiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// Both security-access variants return null whatever mode or manufactory byte is passed.
        /// </summary>
        public DiagnosticClient.ResponseError IntegratedAMT_ZZ_SecurityAcess(byte DianosticMode, byte AccessMode, DiagnosticClient uds, byte manufactory)
        {
            return null;
        }

        public DiagnosticClient.ResponseError IntegratedAMT_ZZ_SecurityAcess_YK(byte DianosticMode, byte AccessMode, DiagnosticClient uds, byte manufactory)
        {
            return null;
        }

        public static byte[] GetReversedByteArray(byte[] seed)
        {
            return null;
        }

        public byte[] YK_seed2key(byte[] seed, byte DianosticMode)
        {
            return null;
        }

        public static string BytesToHexString(byte[] bytes)
        {
            return null;
        }

        public byte[] AesEncrypt(string str, string key, string iv)
        {
            return null;
        }

        public byte[] GetByteArray(string s)
        {
            return null;
        }

        /// <summary>
        /// Always returns default(ErrorCode), and neither per nor ecode is changed.
        /// </summary>
        public Eol.Class.Flash.ErrorCode Write_IntegratedAMT(string[] PFileName, ref int per, DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, int FlashType, byte manufactory)
        {
            return default;
        }

        /// <summary>
        /// Both address converters return 0 for any input, including null or short arrays.
        /// </summary>
        public static byte BytesToHexBlockIndex(byte[] addressBytes)
        {
            return 0;
        }

        public static UInt32 BytesToUInt32BigEndian(byte[] addressBytes)
        {
            return 0;
        }

        public static byte[] ComputeCrc32(byte[] aData, int aSize)
        {
            return null;
        }

        /// <summary>
        /// Returns default(ErrorCode) and leaves per and ecode unchanged.
        /// </summary>
        public Eol.Class.Flash.ErrorCode Write_IntegratedAMT_YK(string[] PFileName, ref int per, DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, int FlashType, byte manufactory)
        {
            return default;
        }

        /// <summary>
        /// Returns 0 and leaves retdata referring to the caller's array.
        /// </summary>
        public int Routine(byte[] data, ref byte[] retdata, DiagnosticClient uds)
        {
            return 0;
        }
    }
}
