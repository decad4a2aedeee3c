using System;
using System.Data;
using Eol.Class;

namespace Eol.GalvoZo {
    public class Wise11_N_UDS {
        #region 内部变量声明

        private DiagnosticClient add_uds;
        public int SentFlag = 0;
        /// <summary>
        /// Win32 sentinel handle value (-1), kept for comparison with handles returned by native
        /// calls.
        /// </summary>
        private IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        #endregion
        /// <summary>
        /// The passed client is not stored, so add_uds stays null after construction.
        /// </summary>
        public Wise11_N_UDS(DiagnosticClient uds) {
        }
        
        /// <summary>
        /// 检测ECU和通道通信状态,默认CAN卡类型(恒讯、Keyasic)、通道号、波特率(250k)、ID(FF7/7E8)
        /// </summary>
        /// <param name="UsbFlag"></param>
        /// <param name="EcuFlag"></param>
        public void Wise11_N_TestOnline(out UInt32 UsbFlag, out UInt32 EcuFlag) {
            // Both flags always come back as zero from this overload.
            UsbFlag = 0;
            EcuFlag = 0;
        }
        
        /// <summary>
        /// 检测ECU和通道通信状态,可自由选择CAN卡类型(恒讯、Keyasic)、通道号、波特率(250k/500k)、ID(FF7/7E8)
        /// </summary>
        public void Wise11_N_TestOnline(out UInt32 usbFlag, out UInt32 ecuFlag, byte canFlag, byte idFlag,
            byte baudrateFlag) {
            // ECU和通道通信状态
            ecuFlag = 0;
            // 通道通信状态
            usbFlag = 0;
        }

        internal int ReadDTC(byte type, out byte[] dtc, byte sleepTime) {
            // Callers get a null array with a zero return, so they must null-check dtc before
            // indexing it.
            dtc = null;
            return 0;
        }
        
        /// <summary>
        /// 切换session
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool VelmeFen_Session(byte type) {
            // Reports success for every session type.
            return true;
        }
        
        /// <summary>
        /// 获取单次数据
        /// </summary>
        /// <param name="singlelist"></param>
        /// <param name="lsjg"></param>
        /// <param name="BeginTime"></param>
        /// <param name="SaveFileName"></param>
        /// <param name="uds"></param>
        /// <param name="ecu_type"></param>
        /// <returns></returns>
        public DataTable Wise11_NGetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime,
            string SaveFileName,
            DiagnosticClient uds, string ecu_type) {
            // Always returns null, so callers must handle a missing table instead of reading rows.
            return null;
        }

        /// <summary>
        /// 请求下载指令
        /// </summary>
        /// <param name="StartAddress">起始地址</param>
        /// <param name="Size">写入大小</param>
        /// <param name="ReturnByte">返回的Byte数</param>
        /// <returns></returns>
        public DiagnosticClient.ResponseError VelmeFenRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte) {
            // ReturnByte is left as passed, and the result is always null.
            return null;
        }

        /// <summary>
        /// 数据传输指令,使用前先使用VelmeFenRequestDownload
        /// </summary>
        /// <param name="data">数据包</param>
        /// <returns></returns>
        public DiagnosticClient.ResponseError TransferData(byte[] data) {
            // Returns null for any data, including null or empty packets.
            return null;
        }
    }
}
