/*
 * Declares the result codes, a file page record and a native seed-to-key entry point used for
 * flashing an ECU through a DiagnosticClient. Each method takes its inputs as arguments and
 * returns a code or a simple value. The only state is per call: ref arguments and returned arrays.
 * No method calls another or the native function, so callers can use them in any order.
 */
using System;
using System.Runtime.InteropServices;
using Eol.Class;

namespace Eol.CYVAFENControls
{
    internal class WPECIFlashWrite
    {
        /// <summary>
        /// Binds to a Cdecl export of the native library. The caller supplies pucSeed as a buffer
        /// that receives the output, and the call returns a ulong.
        /// </summary>
        [DllImport("098R_UDS_PGM.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong ECIseed2key([In] byte[] iExtraBytesSize, [Out] byte[] pucSeed);
        /// <summary>
        /// Members without an initializer take the previous value plus one. For example, 擦除失败 = 1
        /// makes 校验失败 5, 请求上传 = 20 makes 正在上传 25, and 刷写BT失败X_1 = 37 runs up to 操作成功版本二 = 48.
        /// </summary>
        public enum ErrorCode
        {
            操作成功 = 0,
            正在刷写 = 16,
            擦除失败 = 1,
            校验码错误,
            请求下载失败,
            最后请求下载失败,
            校验失败,
            数据传输失败 = 17,
            安全认证错误 = 18,
            请求上传 = 20,
            请求传输,
            请求上传失败,
            请求传输失败,
            请求Upload失败,
            正在上传,
            传输退出失败 = 27,
            文件不存在,
            正在擦除 = 19,
            请求下载 = 29,
            正在校验,
            正在传输,
            准备失败,
            正在安全认证,
            正在重启,
            正在退出传输,
            重启失败,
            进入Session失败 = 26,
            未知原因失败 = 51,
            刷写BT失败X_1 = 37,
            刷写BT失败X_2,
            配置参数失败X,
            刷写BT失败1_1,
            刷写BT失败1_2,
            配置参数失败1,
            读取配置信息失败1,
            版本一,
            未知版本或读取版本失败,
            请关闭EOL软件重试,
            操作成功版本一,
            操作成功版本二,
            正在从服务器下载 = 50,
            版本三 = 49,
            硬件与软件版本不一致 = 52,
            解压文件失败,
            操作失败 = 56,
            AMTFingerprints失败,
            文件不存在或者网络错误 = 64,
            等待,
            指纹认证失败,
            启动成功,
            静态标定成功_动态标定启动失败,
        }

        public enum ResponseError
        {
            写入失败 = 2,
            读取失败 = 0,
            发送失败 = 1,
            成功 = 3,
            错误ID = 126,
            当前Session不支持ID服务 = 127,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            /// <summary>
            /// This member and 请求超出范围 share 0x31, so converting 0x31 to a name yields only one of
            /// them, and a switch cannot list both as cases.
            /// </summary>
            请求ID范围错误 = 0x31,

        }

        public class FilePage
        {
            public bool IsFF { get; set; } = true;
            public byte[] Data { get; set; }
            public uint Size { get; set; }
            public uint Address { get; set; }
            public uint EndAddress { get; set; }
        }


        public ErrorCode WriteECU_ECI_CodeAndData
        (
            string[] PFileName,
            ref Int32 per,
            DiagnosticClient uds,
            ref ErrorCode ecode,
            int type,
          ref string packagegetinto76times
        )
        {
            // Returns the zero value 操作成功 and leaves per, ecode and packagegetinto76times
            // unchanged.
            return default;
        }

        public byte[] GetByteArray(string s)
        {
            return null;
        }

        public FilePage[] GetFilePage(string[] ls_line)
        {
            return default;
        }


        public static byte[] GetHexBlock(string[] Hexline, uint Size, string address)
        {
            return default;
        }

        public static ResponseError SecurityAccess(byte sty, DiagnosticClient uds)
        {
            // The default ResponseError is 0, which is 读取失败, not 成功.
            return default;
        }

        public ResponseError ECIRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte, DiagnosticClient uds)
        {
            return default;
        }
        public bool ECUReset(byte type, byte TimeLen, DiagnosticClient uds)
        {
            return true;
        }

        public bool Session(byte type, DiagnosticClient uds)
        {
            return true;
        }
    }
}
