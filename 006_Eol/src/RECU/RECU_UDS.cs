/*
 * Wraps a diagnostic client to talk UDS with the RECU; the tester-online check sends a session
 * request and retries until the client reports a matching reply.
 */
using Eol.Class;
using System;
using System.CodeDom;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Eol.RECU
{
    public class RECU_UDS
    {
        /// <summary>
        /// Values 0 to 3 are call outcomes; the others are byte codes a reply can carry.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 2,
            读取失败 = 0,
            发送失败 = 1,
            成功 = 3,
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            安全认证失败 = 0x34
        }

        private nint INVALID_HANDLE_VALUE;

        private DiagnosticClient ls_uds;

        private int RECUChannel;

        public static bool RECUreadpvalve = false;

        private bool RECUsetauto = false;

        public byte RECUbaud = 1;

        #region//RECU_UDS构造函数
        public RECU_UDS(DiagnosticClient uds)
        {
            ls_uds = uds;                                //通讯句柄
        }
        #endregion

        #region //试验设备检测
        /// <summary>
        /// 试验设备检测
        /// </summary>
        public void RECUTesterOnline(ref uint UsbFlag,ref uint EcuFlag)
        {
            // Default request is UDS session control 0x10 with sub-function 0x03, so the expected
            // reply starts 0x50 0x03.
            RECUTesterOnlineSub(ref UsbFlag, ref EcuFlag,0x10,0x03);
        }
        public void RECUTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag,byte dex, byte firdata)
        {
            // The positive reply echoes the service ID plus 0x40 and the same sub-function.
            byte[] ReqBbuffer1 = new byte[8] { dex, firdata, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            //总线上ECU应答
            byte[] ReqBbuffer2 = new byte[8] { (byte)(dex + 0x40), firdata, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            //Ecu处于活动状态
            int MaxIndex = 5;    //Session检测次数
            EcuFlag = ls_uds.TestersendData(Definition.USB_Handle, (uint)RECUChannel, 0x6F1, 1000, ReqBbuffer1, ReqBbuffer2);
            // EcuFlag 1 means the reply matched; post-decrement allows five retries, six sends in
            // all, each to address 0x6F1 with timeout 1000.
            while ((!(bool)(EcuFlag == 1u)) && ((MaxIndex--) > 0))     //上次结果不符合而且未超过时间
            {
                EcuFlag = ls_uds.TestersendData(Definition.USB_Handle, (uint)RECUChannel, 0x6F1,1000, ReqBbuffer1, ReqBbuffer2);
            }
        }
        #endregion

    }
}
