/*
 * Declares a service that wraps a diagnostic client and binds two native hashing routines through
 * P/Invoke: one keyed and one unkeyed, each writing its digest into a buffer the caller supplies.
 * It keeps native handle fields and three static byte settings. Its erase, checksum, online,
 * security-access, key and bit-extraction methods return default, null or zero without doing any
 * work.
 */
using Eol.Class;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;

namespace Eol.Flashing
{
    public class UdsFlashService
    {
        private Class.DiagnosticClient ls_uds;
        /// <summary>
        /// Arrays are marshalled as pointers, so the caller must allocate mac_value large enough
        /// for what the native routine writes. The length and keylen values must match the bytes
        /// actually supplied.
        /// </summary>
        [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        /// <summary>
        /// Same contract as hmac_sha256 but without a key; this binding loads from a different
        /// native library.
        /// </summary>
        [DllImport("trya.dll", EntryPoint = "new_sha256")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);
        /// <summary>
        /// nint follows the process pointer size, so these fields hold 32-bit values in a 32-bit
        /// process and 64-bit values in a 64-bit one.
        /// </summary>
        public nint hDevice, hWrite, hRead;
        private nint INVALID_HANDLE_VALUE;
        /// <summary>
        /// These fields are static, so every instance shares them and a change made through one
        /// affects all.
        /// </summary>
        public static byte DexSetting = 77, ls_firdata = 73, ls_baud = 1;
        EcuTool ecuTool;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsFlashService(Class.DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Class.UdsTester.ResponseError EraseMemory()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Class.UdsTester.ResponseError CheckSumCode()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YNG20GCUZCTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6Sub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte E6baud)
        {

        }

        /// <summary>
        /// This returns DiagnosticClient.ResponseError, a different type from the
        /// UdsTester.ResponseError returned by EraseMemory and CheckSumCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Class.DiagnosticClient.ResponseError YZG20ZC_SecurityAccess(byte AccMode)
        {
            return null;
        }
        /// <summary>
        /// Callers always receive null here and must handle it before using a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] SecM_ComputeKey(byte[] seed, byte cmd)
        {
            return null;
        }
        /// <summary>
        /// 本接口主要是做单点
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataYNG20ZC(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, Class.DiagnosticClient uds)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private static ulong ExtractBits(byte[] data, int startBit, int lengthBits)
        {
            #region  ExtractBits

            // Returns zero for every input, including null data or a negative length.
            return 0;
            #endregion
        }
    
     
    /// <summary>
    /// 提取指定位并按数据类型解析
    /// </summary>
    /// <param name="data">数据字节数组</param>
    /// <param name="startBit">起始位（从最高位开始）</param>
    /// <param name="lengthBits">长度（位）</param>
    /// <param name="dataType">数据类型: "ulong"/"long"/"float"/"double"</param>
    /// <returns>解析后的数值</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static decimal ExtractBits(byte[] data, int startBit, int lengthBits, string dataType)
        {
            // Returns zero whatever dataType is given; it does not call the private ulong
            // overload.
            return 0;
        }

    }
}
