using System;
using Eol.Class;
namespace Eol.CCU
{
    public class CcuUds
    {
        DiagnosticClient add_uds;
        public IntPtr hDevice;
        public IntPtr hWrite, hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        public CcuUds(DiagnosticClient uds)
        {
        }
        /// <summary>
        /// 读DTC
        /// </summary>
        /// <param name="dtc"></param>
        /// <returns></returns>
        public int ReadDTC(out byte[] dtc)
        {
            //接收的数据
            dtc = new byte[255];
           
            // This method always returns -1 here, and dtc comes back as 255 zero bytes.
            return -1;
        }
        /// <summary>
        /// 清除AEBSDTC
        /// </summary>
        /// <param name="dtc"></param>
        /// <returns></returns>
        public int ClearECASDTC(out byte[] dtc)
        {
            //接收的数据
            dtc = new byte[255];
            // The result stays at -1 because nothing reassigns it before the return.
            int result = -1;
            return result;
        }
        /// <summary>
        /// 115服务号25CCU标定通讯
        /// </summary>
        /// <param name="send"></param>
        /// <param name="rt"></param>
        /// <returns></returns>
        public int CCUCallibrateSend(byte[] send, out byte[] rt)
        {
            // The out buffer is always allocated at 255 bytes before returning, so callers never
            // receive null, even when the status is -1.
            rt = new byte[255];
            return -1;
        }

        /// <summary>
        /// 支持以ECU参数ID的数据写入功能
        /// </summary>
        /// <param name="IDs"></param>
        /// <param name="bss"></param>
        /// <returns></returns>
        public int CCUWriteDataByID(byte[] IDs, byte[] bss)
        {
            // This method always returns 0 here, whatever IDs and bss hold, including null or
            // empty arrays.
            return 0;
        }
    }
}
