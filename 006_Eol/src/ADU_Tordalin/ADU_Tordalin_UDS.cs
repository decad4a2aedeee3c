/*
 * Declares a diagnostic wrapper class with a shared static diagnostic client, device handle fields
 * and a result-code enum. Every method body shown here is empty or returns a default value, and
 * every out array comes back null.
 */
using System;

namespace Eol.ADU_Tordalin
{
    public class ADU_Tordalin_UDS
    {
        /// <summary>
        /// Static, so every instance shares this one client; the constructor's uds argument is not
        /// assigned to it.
        /// </summary>
        public static Eol.Class.DiagnosticClient ls_uds = new Eol.Class.DiagnosticClient();
        public nint hDevice;
        public nint hWrite;
        public nint hRead;
        private nint INVALID_HANDLE_VALUE;
        private int HRChannel;
        public static bool HRreadpvalve;
        /// <summary>
        /// Values 0 to 3 report send, read and write outcomes, with 3 as 成功; two names share 0x31,
        /// so ToString on 0x31 may give either name.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 2,
            读取失败 = 0,
            发送失败 = 1,
            成功 = 3,
            错误ID = 0X7E,
            当前Session不支持ID服务 = 0X7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0X31,
            安全认证过期 = 0x33,
            请求ID范围错误 = 0X31,

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ADU_Tordalin_UDS(Eol.Class.DiagnosticClient uds)
        {
        }

        /// <summary>
        /// Both overloads leave UsbFlag and EcuFlag as the caller passed them.
        /// </summary>
        public void TordaLin_ADUTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
        }

        public void TordaLin_ADUTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        public ADU_Tordalin_UDS.ResponseError SecurityAccess_tordalin(byte sty)
        {
            // default(ResponseError) is 0, which is 读取失败, not 成功.
            return default;
        }

        public static byte[] GetKey_tordalin(byte[] dwSeed)
        {
            // Returns null for any seed, so callers must null-check the key.
            return null;
        }

        public int ReadDataByIdentifier(byte[] IDs, out byte[] bss)
        {
            bss = null;
            // Returns 0 with bss null, whatever IDs holds.
            return 0;
        }

        public int Readdt_tordalin(byte[] type, out byte[] Dtcnum)
        {
            Dtcnum = null;
            return 0;
        }
        public int ReadDTC_tordalin(byte type, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        /// <summary>
        /// Like the read methods, returns 0 and sets dtc to null.
        /// </summary>
        public int ClearDTC_tordalin(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
    }
}
