/*
 * Groups UDS diagnostic operations for security access, receive setup, checksum control and frame
 * reading, each taking the DiagnosticClient as a call argument rather than using the add_uds
 * field. As written, each method returns a fixed value (null or true) or does nothing, and none
 * reads or changes the class's fields. So callers need no particular call order, and results do
 * not depend on the arguments.
 */
using Eol.Class;
using System;

namespace Eol.EvnoLin
{
    public class EvnoLin_UDS
    {

        /// <summary>
        /// Starts null, and the methods below work from their uds parameter instead of this field.
        /// </summary>
        DiagnosticClient add_uds = null;

        #region 设备句柄
        /// <summary>
        /// new IntPtr() yields IntPtr.Zero, so all four handles, including INVALID_HANDLE_VALUE,
        /// start as the zero handle.
        /// </summary>
        public IntPtr hDevice = new IntPtr();
        public IntPtr hWrite = new IntPtr();
        public IntPtr hRead = new IntPtr();
        IntPtr INVALID_HANDLE_VALUE = new IntPtr();
        #endregion

        private byte[] ReceiveData;
        private byte[] ReceiveDataQXC;


        public static DiagnosticClient.ResponseError ABS_PickupSecurityAccess(byte subcode, byte[] xorbytes, string carverson, DiagnosticClient uds)
        {
            // Returns null whatever subcode, xorbytes, carverson or uds hold.
            return null;

        }

        /// <summary>
        /// 胎压安全认证
        /// </summary>
        public void PasscCertification(DiagnosticClient uds)
        {
        }

        /// <summary>
        /// 企业网关安全认证
        /// </summary>
        public bool NetWorkSecurityAccess(DiagnosticClient uds, string functFlag)
        {
            // Returns true for any uds and functFlag.
            return true;
        }
        // 网关安全认证
        public bool GateWayModel(DiagnosticClient uds, string functFlag)
        {
            return true;
        }


        public bool ReadModelisFactory(DiagnosticClient uds)
        {
            return true;
        }




        int ESP_PickupChannel; //设置CAN测试仪的发送通道 1->can0 2->can1		
        bool ESP_Pickupsetauto = false;
        public byte ESP_Pickupbaud;   //波特率 1M  5-500K 
        /// <summary>
        /// Leaves every field at its initializer, so ESP_Pickupbaud and ESP_PickupChannel start at
        /// 0.
        /// </summary>
        public EvnoLin_UDS() { }

        #region ESP 接收配置 USB、CAN
        /// <summary>
        /// 清除缓存中所有未读帧
        /// </summary>
        public void ClearCanRxBuffer(DiagnosticClient uds)
        {

        }
        /// <summary>
        /// 功能估计：设置滤波ID
        /// </summary>
        public void SetRxFilter(DiagnosticClient uds, byte[] ID)
        {

        }


        /// <summary>
        /// 收发检查
        /// </summary>
        public void ESP_PickupTesterOnlineEx(DiagnosticClient uds, ref uint UsbFlag, ref uint EcuFlag, byte[] ID)
        {

        }
        #endregion

        #region CHECKSUM 控制
        /// <summary>
        /// 新的开checksum
        /// </summary>
        public void VAN_PickupTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] ID, DiagnosticClient uds, byte[] data)
        {

        }

        /// <summary>
        /// 控CHECKSUM
        /// </summary>
        public void VAN_Pickup_SubStandardFrame(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte[] ID, DiagnosticClient uds, byte[] data)
        {


        }
        #endregion



        /// <summary>
        /// 读取数据帧
        /// </summary>
        public byte[] BeginReadSingleFrameQXC(Double TimeOutSecend, int Time, DiagnosticClient uds)
        {
            // Returns null for any timeout values, so callers get no frame bytes.
            return null;
        }







    }
}
