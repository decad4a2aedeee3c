using System;

namespace Eol.Calibration
{
    public class YCFR5TP_UDS
    {
        public Class.DiagnosticClient uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        /// <summary>
        /// Never assigned, so it stays IntPtr.Zero.
        /// </summary>
        IntPtr INVALID_HANDLE_VALUE;

        private int YCFR5TPChannel;
        /// <summary>
        /// Static, so one value is shared by every instance of this class.
        /// </summary>
        public static bool HRreadpvalve;
        public YCFR5TP_UDS()
        {
        }
        /// <summary>
        /// 检查连接
        /// </summary>
        /// <param name="UsbFlag">返回USB判断</param>
        /// <param name="EcuFlag">返回ECU判断</param>
        /// <returns>无返回值</returns>
        public void FR5TPTesterOnline(ref uint UsbFlag,ref uint EcuFlag)
        {
        }
        /// <summary>
        /// 检查连接
        /// </summary>
        /// <param name="UsbFlag">返回USB判断</param>
        /// <param name="EcuFlag">返回ECU判断</param>
        /// <returns>无返回值</returns>
        public void FR5TPTesterOnline(ref uint UsbFlag, ref uint EcuFlag,byte dex,byte firdata,byte baud)
        {
        }
        /// <summary>
        /// YCFR5TP_ADAS_11诊断服务
        /// </summary>
        /// <param name="type">诊断类型 :[ <br />
        /// 01:默认模式[   YCFR5TP_UDS. <br />
        /// 02:编程模式[   YCFR5TP_UDS. <br />
        /// 03:扩展模式[   YCFR5TP_UDS. <br />
        /// shr:停止响应[ 0x01,接收; <br /> 
        /// sr :停止响应[not 0x01,不接收; ] ] ]]]</param>
        /// <param name="outtime">超时时间：毫秒ms</param>
        /// <param name="inttime">帧间隔时间：毫秒ms</param>
        /// <param name="sleeptime">延时函数，等待执行结完成后执行，时间单位：毫秒ms</param>
        /// <returns></returns>
        public int YC_ADAS_Session(byte type, int outtime, int inttime, int sleeptime)
        {
            // Always returns 0 without sending anything, and the timing arguments are ignored.
            return 0;
        }
        /// <summary>
        /// YCFR5TP_ADAS_11安全访问27 03
        /// </summary>
        /// <param name="sty">0x00获取，0x01解锁</param>
        /// <returns></returns>
        public int YC_ADAS_SecurityAccess(byte sty)
        {
            return 0;
        }
        /// <summary>
        /// YCFR5TP_ADAS_11重启11 01
        /// </summary>
        /// <param name="outtime">超时时间</param>
        /// <param name="inttime">帧间隔时间</param>
        /// <returns></returns>
        public int YC_ADAS_Restart(int outtime, int inttime)
        {
            return 0;
        }
        


        #region 密钥算法
        private static byte[] GenerateKeyEx(byte[] f_SeedArray, byte f_SeedArraySize, byte f_SecurityLevel)
        {
            // Returns null for every seed and level, so any key built from it must be
            // null-checked.
            return null;
        }
        #endregion 密钥算法
        #region 读ID服务
        /// <summary>
        /// YCFR5TP_ADAS_11读取周期可调
        /// </summary>
        /// <param name="IDs">ID数组</param>
        /// <param name="Sleep">等待时间</param>
        /// <param name="bss">写出字符串</param>
        /// <returns></returns>
        public int ReadIdentification(byte[] IDs, ref byte[] bss, int Sleep)
        {
            // bss is left as the caller passed it, so a prior buffer is not cleared.
            return 0;
        }
        
        #endregion
        /// <summary>
        /// YCFR5TP_ADAS_11读取DTC数量A1
        /// </summary>
        /// <param name="type">读DTC服务中的状态标志位</param>
        /// <param name="Dtcnum">返回DTC数量数组</param>
        /// <returns></returns>
        public int Readdt(byte[] type, out byte[] Dtcnum)
        {
            // The caller always gets five zero bytes, whatever status mask is passed in.
            Dtcnum =new byte[5];
            return 0;
        }
        /// <summary>
        /// “19”服务
        /// </summary>
        /// <param name="type">Dtc类型</param>
        /// <param name="dtc">返回 Dtc数组</param>
        /// <returns></returns>
        public int ReadDTC(byte type,out byte[] dtc)
        {
            // Callers get null rather than an empty array, so they must null-check before reading
            // the length.
            dtc = null;
            return 0;
        }
        /// <summary>
        /// “14FFFFFF”清DTC服务
        /// </summary>
        /// <param name="dtc">清除返回Dtc数组</param>
        public int ClearDTC(out byte[] dtc)
        {
            // The out parameter must be assigned before returning; null here means no DTC bytes
            // were produced.
            dtc = null;
            return 0;
        }
        /// <summary>
        /// Values 0 to 3 are local transfer results, while the larger values share numbers with
        /// negative response codes.
        /// </summary>
        public enum ResponseError : int
        {
            写入失败 = 2,
            读取失败 = 0,
            发送失败 = 1,
            成功 = 3,
            错误ID = 0x7e,
            /// <summary>
            /// The value 0x31 has two names here, so converting 0x31 back to a name cannot tell
            /// request-out-of-range from request-ID-range-error; compare by number.
            /// </summary>
            当前Session不支持ID服务 = 0x7f,
            出现错误的服务ID = 0x2e,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            请求ID范围错误 = 0x31
        }
    }
}
