/*
 * Holds the diagnostic operations for an EDR unit around a DiagnosticClient passed to the
 * constructor: tester-online checks, seed-to-key, and read and write by data identifier for VIN,
 * airbag configuration, type, variant and software version. In this code each operation returns at
 * once. The int methods return 0, the byte[] methods return null, and the online checks set both
 * out flags to 0. No method reads or changes the object's fields, so the calls can be made in any
 * order.
 */
using System;
using System.Runtime.CompilerServices;

namespace Eol.EDR
{
    public class EDR_UDS
    {
        /// <summary>
        /// 响应错误码
        /// </summary>
        public enum ResponseError
        {
            /// <summary>
            /// Success is 3 and the values 0 to 2 are local failure codes, so a result of 0 cast to
            /// this enum reads as 读取失败, not as success.
            /// </summary>
            成功 = 3,
            读取失败 = 0,
            发送失败 = 1,
            写入失败 = 2,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            /// <summary>
            /// Shares 0x31 with 请求超出范围, so casting 0x31 to this enum and printing it gives only one
            /// of the two names.
            /// </summary>
            请求ID范围错误 = 0x31,
            出现错误的服务ID = 0x2e,
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F
        }

        private Class.DiagnosticClient ls_uds;
        private Class.EcuDiagnostics ls_uds2;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        private int EDRChannel = 1;
       
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EDR_UDS(Class.DiagnosticClient uds)
        {
            // Only the client is stored. EDRChannel stays at 1, and hDevice, hWrite and hRead stay
            // at IntPtr.Zero rather than INVALID_HANDLE_VALUE (-1).
            ls_uds = uds;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDRTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            // Both flags come back as 0 on every call, and nothing is sent to a device.
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDRTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            // dex, firdata and baud do not affect the result, and both flags are 0.
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] EDRSeed2Key(byte[] seed)
        {
            // Returns null for every seed, including null or empty, so reading Length on the
            // result throws NullReferenceException.
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] EDRSeed2Key2(byte[] seed)
        {
            return null;
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="did"> data id </param>
        /// <param name="data"> 数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadDataByIdentifier(byte[] did, ref byte[] data)
        {
            // Returns 0 for any did and leaves data exactly as the caller passed it.
            return 0;   
        }

        /// <summary>
        /// 读取VIN
        /// </summary>
        /// <param name="vin">数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadVIN(ref string vin)
        {
            // vin is not assigned, so the caller keeps whatever string it passed in.
            return 0;
        }

        /// <summary>
        /// 读气囊配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadAirbagConfig(ref byte airbag)
        {
            return 0;
        }

        /// <summary>
        /// 读Type配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadType(ref string type)
        {
            return 0;
        }

        /// <summary>
        /// 读Variant配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadVariant(ref string variant)
        {
            return 0;
        }

        /// <summary>
        /// 读软件配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRReadVersion(ref string version)
        {
            return 0;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="did"> data id </param>
        /// <param name="data"> 数据 </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteDataByIdentifier(byte[] did, byte[] data)
        {
            // Returns 0 for any did and data, null or not, without sending a request.
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] StringToAsciiBytes(string text, int length)
        {
            // Returns null whatever text and length are given.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteVIN(string vin)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteAirbagConfig(byte airbag)
        {
            return 0;
        }

        /// <summary>
        /// 写入Type配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteType(string type)
        {
            return 0;
        }

        /// <summary>
        /// 写入Variant配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteVariant(string variant)
        {
            return 0;
        }

        /// <summary>
        /// 写入软件配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EDRWriteVersion(string version)
        {
            // Like the other write methods, returns 0 and sends nothing.
            return 0;
        }
    }
}
