/*
 * Declares a UDS-style diagnostic tester class covering session control, security access, data and
 * DTC reads, routine control, memory erase, download and checksum checks, plus a result-code enum.
 * As written, the methods keep no state between calls and return fixed results: int methods return
 * 0, ResponseError methods return default(ResponseError), and array results are null or left as
 * the caller passed them. Shared state is limited to the static fields, and the code imposes no
 * order of calls.
 */
using CalveNex;
using Eol.Class;
using System;
using System.IO;
using System.Net.Http;
using static Eol.TMS_SP.TMS_SP_UDS;

namespace Eol.TMS_SP
{
    /// <summary>
    /// Handles, the log writer and the counters belong to each object, while ls_uds, HRreadpvalve
    /// and CRC32_Tbl are static and so shared by every instance in the process.
    /// </summary>
    public class TMS_SP_UDS
    {
        /// <summary>
        /// Created once when the type is first used; the constructor does not replace it, so every
        /// instance reaches this same client.
        /// </summary>
        public static DiagnosticClient ls_uds = new DiagnosticClient();
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE = IntPtr.Zero;
        private int HRChannel = 0;
        public static bool HRreadpvalve = false;
        public bool IsRecoderLog = false;
        public StreamWriter sw;
        private FileStream DfStream;

        private string LogTxt;
        /// <summary>
        /// The uds argument is not stored, so ls_uds stays the client in use.
        /// </summary>
        public TMS_SP_UDS(DiagnosticClient uds)
        {
        }
        /// <summary>
        /// 在线
        /// </summary>
        /// <param name="UsbFlag"></param>
        /// <param name="EcuFlag"></param>
        public void TMSTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
             
        }
        public int ls_countindex = 0;
        /// <summary>
        /// Neither ref flag is written, so callers read back exactly the values they passed in.
        /// </summary>
        public void TMSTesterOnline(ref uint UsbFlag, ref uint EcuFlag,byte dex, byte firdata, byte baud)
        {
         
        }
        public int ls_count = 0;
        /// <summary>
        /// 切换Session
        /// </summary>
        /// <param name="type">Session类型</param>
        /// <returns></returns>
        public int Session(byte type)
        {
            // Zero comes back for any type value, including ones a device would reject.
            return 0;
        }

        /// <summary>
        /// Several names share a number, so a value comparison cannot tell them apart and ToString
        /// may print either name: 0 is both 操作成功 and 读取失败, 0x31 (49) is 请求超出范围, 请求ID范围错误 and 版本三,
        /// 0x22 (34) equals 正在重启, 0x30 (48) equals 操作成功版本二, 0x33 (51) equals 未知原因失败, and 1, 2, 3
        /// and 46 each carry two names.
        /// </summary>
        public enum ResponseError
        {
            进入Session失败 = 26,
            操作成功 = 0,
            成功 = 3,
            失败 = -1,
            写入失败 = 2,
            读取失败 = 0,
            发送失败 = 1,
            错误ID = 0x7e,
            当前Session不支持ID服务 = 127,
            出现错误的服务ID = 46,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            安全认证失败 = 0x30,
            请求ID范围错误 = 0x31,

            正在刷写 = 16,
            擦除失败 = 1,
            校验码错误 = 2,
            请求下载失败 = 3,
            最后请求下载失败 = 4,
            校验失败 = 5,
            数据传输失败 = 17,
            安全认证错误 = 18,

            正在擦除 = 19,

            请求上传 = 20,
            请求传输 = 21,
            请求上传失败 = 22,
            请求传输失败 = 23,
            请求Upload失败 = 24,
            正在上传 = 25,
            传输退出失败 = 27,
            文件不存在 = 28,
            请求下载 = 29,
            正在校验 = 30,
            正在传输 = 31,
            准备失败 = 32,
            正在安全认证 = 33,
            正在重启 = 34,
            正在退出传输 = 35,
            重启失败 = 36,

            未知原因失败 = 51,
            刷写BT失败X_1 = 37,
            刷写BT失败X_2 = 38,
            配置参数失败X = 39,
            刷写BT失败1_1 = 40,
            刷写BT失败1_2 = 41,
            配置参数失败1 = 42,
            读取配置信息失败1 = 43,
            版本一 = 44,
            未知版本或读取版本失败 = 45,
            请关闭EOL软件重试 = 46,
            操作成功版本一 = 47,
            操作成功版本二 = 48,
            正在从服务器下载 = 50,
            版本三 = 49,
            硬件与软件版本不一致 = 52,
            解压文件失败 = 53,
            操作失败 = 56,
            AMTFingerprints失败 = 57,
            文件不存在或者网络错误 = 64,
            等待 = 65,
            指纹认证失败 = 66,
            启动成功 = 67,
            静态标定成功_动态标定启动失败 = 68,
        }
        /// <summary>
        /// 安全认证
        /// </summary>
        /// <param name="sty">认证类型</param>
        /// <returns></returns>
        public ResponseError SecurityAccess(byte sty)
        {
          
            // default(ResponseError) is 0, the value named 操作成功 and 读取失败, so a caller testing for
            // 操作成功 takes the success path.
            return default(ResponseError);
        }
        /// <summary>
        /// Holds 256 entries, one per possible byte value, and every entry is zero until something
        /// writes to it.
        /// </summary>
        static uint[] CRC32_Tbl = new uint[256];
        public static void CRC32_Init()
        {
          
        }
        public static uint Crc32_Calculate(byte[] data, int length)
        {
            // Gives 0 for any input, including a null array or a length of 0.
            return 0;
        }
        /// <summary>
        /// 安全认证一级
        /// </summary>
        /// <param name="seed">认证码</param>
        /// <returns></returns>
        public int SecurityLevel_1(int seed)
        {
            return 0;
        }
        /// <summary>
        ///安全认证二级
        /// </summary>
        /// <param name="seed">认证码</param>
        /// <returns></returns>
        public int SecurityLevel_2(int seed)
        {
            return 0;
        }
        /// <summary>
        /// ID读取数据
        /// </summary>
        /// <param name="IDs">ID集合</param>
        /// <param name="bss">数据集合</param>
        /// <returns></returns>
        public int ReadDataByIdentifier(byte[] IDs, ref byte[] bss)
        {
            // The ref array bss is not reassigned, so callers keep whatever buffer they passed in.
            return 0;
        }
        /// <summary>
        /// DTC读取
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="dtc">DTC返回</param>
        /// <returns></returns>
        public int ReadDTC(byte type, out byte[] dtc)
        {
          
            // dtc is always null here, so callers must check it before indexing.
            dtc = null;
            return 0;
        }
        /// <summary>
        /// DTC删除
        /// </summary>
        /// <param name="dtc"></param>
        /// <returns></returns>
        public int ClearDTC(out byte[] dtc)
        {
            // As with ReadDTC, the out array is null and the result is 0.
            dtc = null;
            return 0;
        }


        public void OpenFile()
        {

        }
        public void CloseFile()
        {
        }

        public ResponseError RequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
          
            // ReturnByte is left as passed, and the result equals 操作成功 by value.
            return default(ResponseError);
        }
        public int ReqRoutinResult(byte[] data, ref byte[] retdata)
        {
            return 0;
        }

        public int RoutineControl(byte subFunction, ushort routineId, ref byte[] returnByte)
        {
       
            // Returns 0 whatever subFunction and routineId are, and returnByte keeps the caller's
            // array.
            return 0;
        }
        public void TesterPresent()
        {
           
        }
        /// <summary>
        /// 传输完成必调用校验码
        /// </summary>
        /// <param name="APP">是否是APP传输</param>
        /// <returns></returns>
        public int CheckSumCS(byte APP)
        {
            return 0;
        }
        /// <summary>
        /// Flash刷写
        /// </summary>
        /// <param name="SleepTime"></param>
        /// <param name="crc">校验码</param>
        /// <returns></returns>
        public ResponseError FlashDriverCheckSum(int SleepTime, byte[] crc
            , ref byte[] rcvbytes)
        {
           
            // rcvbytes is not reassigned, and SleepTime and crc do not affect the result.
            return default(ResponseError);
        }
        /// <summary>
        /// 擦除Flash
        /// </summary>
        /// <param name="flag">1-BootLoader \ 2-APP</param>
        /// <returns></returns>
        public ResponseError EraseMemory(byte flag)
        {
          
            // The same result, 0, comes back for flag 1, flag 2 or any other byte.
            return default(ResponseError);
        }


        public ResponseError EraseMemory1(byte[] addr, byte[] size)
        {
           
            return default(ResponseError);
        }
        /// <summary>
        /// 请求刷写
        /// </summary>
        /// <returns></returns>
        public ResponseError GetReady()
        {
         
            return default(ResponseError);
        }

        public ResponseError CheckDepand()
        {
          
            return default(ResponseError);
        }

        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime)
        {
            
        }


        public byte[] BeginReadSingleFrame(double TimeOutSecend, int Time)
        {

            // Callers get null, so they must test for it before reading any frame bytes.
            return null;
        }

    }

}
