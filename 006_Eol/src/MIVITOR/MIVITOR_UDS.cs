/*
 * Groups the tester's diagnostic and flashing operations for one ECU behind a single class, and
 * defines the ResponseError codes those operations report. The one operation with working logic is
 * DiagnosticSessionControl. It builds a two-byte DiagnosticSessionControl request, sends it
 * through the CAN box that DiagnosticClient exposes statically, and keeps the ECU's reply in
 * SessionReply until the next call replaces it. Callers read either the returned
 * SessionControlReply or the property; both refer to the same object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Eol.Class;
using System.Security.Cryptography;

namespace Eol.MIVITOR
{
    /// <summary>
    /// Instances hold per-connection state in their fields. The session request goes through the
    /// static DiagnosticClient.CanBox rather than through any instance field, so every instance
    /// talks to the same box.
    /// </summary>
    public class MIVITOR_UDS
    {
        #region 参数
        /// <summary>
        /// Because this field is static, all instances and callers share one reference, and
        /// assigning it from anywhere changes it for everyone.
        /// </summary>
        public static DiagnosticClient ls_uds;
        /// <summary>
        /// Outcome codes mix UDS negative response codes (such as 0x22, 0x31, 0x33, 0x7E, 0x7F)
        /// with the program's own flashing and calibration statuses. Many names share a number, so
        /// a numeric comparison cannot tell them apart, and ToString on such a value may show any
        /// of the names that share it.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 0x02,
            /// <summary>
            /// 读取失败 and 操作成功 are both 0, so default(ResponseError) equals both a read failure and a
            /// success.
            /// </summary>
            读取失败 = 0x00,
            发送失败 = 0x01,
            成功 = 0x03,
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            安全认证失败 = 0x30,
            /// <summary>
            /// Same number as 请求超出范围 and 版本三, so these three names are interchangeable values.
            /// </summary>
            请求ID范围错误 = 0X31,
            操作成功 = 0x00,
            正在刷写 = 0x10,
            擦除失败 = 0x01,
            校验码错误 = 0x02,
            请求下载失败 = 0X03,
            最后请求下载失败 = 0X04,
            校验失败 = 0x05,
            数据传输失败 = 0X11,
            安全认证错误 = 0X12,
            请求上传 = 0X14,
            请求传输 = 0X15,
            请求上传失败 = 0X16,
            请求传输失败 = 0X17,
            请求Upload失败 = 0X18,
            正在上传 = 0x19,
            传输退出失败 = 0x1B,
            文件不存在 = 0x1C,
            正在擦除 = 0x13,
            请求下载 = 0x1D,
            正在校验 = 0x1E,
            正在传输 = 0x1F,
            准备失败 = 0x20,
            正在安全认证 = 0x21,
            正在重启 = 0X22,
            正在退出传输 = 0x23,
            重启失败 = 0x24,
            进入Session失败 = 0X1A,
            /// <summary>
            /// 0x33 is also 安全认证过期, which makes this "unknown failure" indistinguishable from an
            /// expired security access.
            /// </summary>
            未知原因失败 = 0x33,
            刷写BT失败X_1 = 0x25,
            刷写BT失败X_2 = 0x26,
            配置参数失败X = 0x27,
            刷写BT失败1_1 = 0x28,
            刷写BT失败1_2 = 0x29,
            配置参数失败1 = 0x2A,
            读取配置信息失败1 = 0X2B,
            版本一 = 0X2C,
            未知版本或读取版本失败 = 0x2D,
            请关闭EOL软件重试 = 0x2E,
            操作成功版本一 = 0x2F,
            操作成功版本二 = 0x30,
            正在从服务器下载 = 0x32,
            版本三 = 0x31,
            硬件与软件版本不一致 = 0x34,
            解压文件失败 = 0x35,
            操作失败 = 0x38,
            AMTFingerprints失败 = 0X39,
            文件不存在或者网络错误 = 0x40,
            等待 = 0x41,
            指纹认证失败 = 0X42,
            启动成功 = 0x43,
            /// <summary>
            /// Written in decimal: 68 is 0x44, the code right after 启动成功 = 0x43.
            /// </summary>
            静态标定成功_动态标定启动失败 = 68
        }
        public IntPtr hDevice, hWrite, hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        private int HRChannel;
        public static bool HRreadpvalve;
        public int ls_countindex;
        public int ls_count;
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MIVITOR_UDS(DiagnosticClient uds)
        {
            
        }
        /// <summary>
        /// 测试仪上线
        /// </summary>
        #region 会话相应
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHPS_TesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
        }

        /// <summary>
        /// 测试仪上线
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHPS_TesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, Byte dex, Byte firdata, Byte baud)
        {
        }
        /// <summary>
        /// 进入会话模式函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Session(byte type) { return 0; }

        /// <summary>
        /// 安全请求解锁
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError SecurityAccess(byte sty) { return default(ResponseError); }

        #endregion

        #region INT32 求出CRC32 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCRC32m(byte[] bytes) { return 0; }
        #endregion
        #region 刷写流程12
        long[] Crc_Table32;
        /// <summary>
        /// CRC计算
        /// </summary>
        /// <param name="DataBuf"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long AppCRC(byte[] DataBuf) {  return 0;}
        /// <summary>
        /// 0xFF 计算CRC测试
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void testCRC() { }
        #endregion

        #region 计算钥匙的程序

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ComputeKey(byte[] seed) { return null; }
        #endregion

        #region 读服务
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier(byte[] IDs, ref byte[] bss) { return 0; }
        #endregion
        #region 通讯服务
        #region 故障服务
        #region 读取故障函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(byte type, out byte[] dtc) { dtc = null; return 0; }
        /// <summary>
        /// 读取DTC，读取所有DTC的状态
        /// </summary>
        /// <param name="dtc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(out byte[] dtc) { dtc = null; return 0; }
        #endregion
        #region 清除DTC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearDTC(out byte[] dtc) { dtc = null; return 0; }
        #endregion
        #endregion
        #endregion
        #region 刷写5
        public bool IsRecoderLog;
        public StreamWriter sw;
        private FileStream DfStream;
        string LogTxt;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenFile()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseFile()
        {
        }
        #endregion

        #region 刷写序列

        /// <summary>
        /// 服务请求下载帧发送
        /// </summary>
        /// <param name="StartAddress">4字节，起始地址</param>
        /// <param name="Size">4字节，长度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError RequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte) { return default(ResponseError); }
        #region 擦除FLASH区域
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReqRoutinResult(byte[] data, ref byte[] retdata) { return 0; }

        /// <summary>
        /// 服务：					例程控制（0x31）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError FlashDriverCheckSum(int SleepTime, byte[] crc, ref byte[] rcvbytes) { return default(ResponseError); }
        /// <summary>
        /// 服务：					例程控制（0x31）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError CheckSum(int SleepTime, ref byte[] rcvbytes) { return default(ResponseError); }
        /// <summary>
        /// 服务：					例程控制（0x31）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError EraseMemory(int id)
        {
            return default(ResponseError);
        }
        #region  擦除FLASH
        /// <summary>
        /// 服务：					例程控制（0x31）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError EraseMemory1(byte[] addr, byte[] size)
        {
            return default(ResponseError);
        }
        #endregion
        #endregion


        #region 8.远程过程调用(0x31)
        /// <summary>
        /// 远程过程调用——启动/停止
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError GetReady() { return default(ResponseError); }
        /// <summary>
        /// 远程过程调用——启动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError CheckDepand() { return default(ResponseError); }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }
        /// <summary>
        /// 接收一个8个字节的数据帧
        /// </summary>
        /// <param name="TimeOutSecend">上送数据的间隔时间</param>
        /// <param name="Time">接收数据的超时时间</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame(double TimeOutSecend, int Time) { return null; }
        /// <summary>
        /// AES加密
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Encrypt(byte[] SeedArray, byte[] aeskey, ref byte[] Key) { }
        #endregion

        /// <summary>
        /// Request identifier of the session request: the program's CAN box sends on the identifier
        /// it was set up with, 18DA00F1 (tester F1 to ECU 00).
        /// </summary>
        private const int SessionRequestId = 0x18DA00F1;

        /// <summary>
        /// The ECU's reply to the last DiagnosticSessionControl.
        /// </summary>
        public SessionControlReply SessionReply { get; private set; }

        /// <summary>
        /// Requests diagnostic session type (10 type) through the program's CAN box; the reply
        /// (50 ... or 7F 10 NRC, empty when none came) is returned and kept in SessionReply.
        /// </summary>
        public SessionControlReply DiagnosticSessionControl(byte type)
        {
            // Starts empty so that, if nothing is received or no box is present, the stored reply
            // is an empty array rather than null.
            List<byte> response = new List<byte>();
            // Taken once from the static property, so the null check and the send below act on the
            // same box, even if the property changes in between.
            CALTEZA.Device box = DiagnosticClient.CanBox;
            // With no box, nothing is sent and the method still completes, producing an empty
            // reply instead of throwing.
            if (box != null)
                box.TransmitReceive(SessionRequestId, new byte[] { 0x10, type }, ref response);
            // ToArray copies the list, so the stored reply does not change if the list is touched
            // later. Every call overwrites SessionReply, even when the box was missing and the
            // reply is empty.
            SessionReply = new SessionControlReply { Response = response.ToArray() };
            // Returns the object just stored, so changing its Response array also changes what
            // SessionReply shows.
            return SessionReply;
        }

        /// <summary>
        /// Holds the raw bytes of one session-control reply, without interpreting them. Callers
        /// decide positive versus negative by checking the first byte (0x50 or 0x7F) themselves.
        /// </summary>
        public class SessionControlReply
        {
            /// <summary>
            /// A public mutable field. When the object comes from DiagnosticSessionControl it is
            /// never null, though it may be empty. An object built elsewhere gets null unless the
            /// field is set.
            /// </summary>
            public byte[] Response;

            /// <summary>
            /// The reply as hex, "50 01 00 32 01 F4".
            /// </summary>
            public override string ToString()
            {
                return Utils.GetBytesString(Response);
            }
        }
    }
}
