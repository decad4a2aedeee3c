/*
 * Runs UDS diagnostic exchanges with an ECU through the UDSApi send and receive calls, using a
 * DiagnosticClient for the channel ID, the gateway config override and ECU identification. Each
 * method turns the channel ID into a UDSApi configuration index with integer arithmetic that
 * differs by channel range (2000 and up, 1000 to 1999, below 1000). It then sends one or more
 * requests, and if a send fails it shows an error box and returns early. Gateway_TesterOnline
 * stores the channel in GatewayChannel, which the erase, download, checksum and security-access
 * methods read, so it has to run before them. The session-control replies are read into a buffer
 * of UDS_ECU_DATA_MAX_SIZE bytes, and their bytes are passed back through ref parameters and Form1
 * statics.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eol.Class;
using Eol.DtcLib;
namespace Eol.GatewayIxdalin
{
    public class Gatewayyaxun_UDS
    {
        /// <summary>
        /// Set once by the constructor and never null-checked, so a null client fails on the first
        /// call that reads the channel ID.
        /// </summary>
        private  Eol.Class.DiagnosticClient add_uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        /// <summary>
        /// Written only by Gateway_TesterOnline and read by every method from Gateway_EraseFlash
        /// down. Until it is written it stays 0, and 0 maps to config index 1: (0/1000)*3+1 = 1,
        /// then (0/2)*3+1 = 1.
        /// </summary>
        private int GatewayChannel;
        private bool GAsetauto;
        public static bool GAreadpvalve=false;
        public static int AOLIANACChannel = 250;
        public static byte manufactory;
        public class VCUFileInfo
        {
            public string FileType { get; set; } //文件类型
            public string FileName { get; set; } //文件名
            public uint Size { get; set; }  //文件大小 
            public uint Address { get; set; } //刷写地址
        }

        /// <summary>
        /// EndAddress is stored on its own and is not derived from Address and Size, so nothing in
        /// this class keeps the three consistent.
        /// </summary>
        public class FilePage
        {
            public bool IsFillerPage { get; set; } = true; //页是否为全FF
            public byte[] Data { get; set; } //页数据
            public uint Size { get; set; } //页大小 
            public uint Address { get; set; } //刷写地址
            public uint EndAddress { get; set; } //尾地址
        }

        public Gatewayyaxun_UDS(Eol.Class.DiagnosticClient uds)
        {
            add_uds = uds;
        }
        /// <summary>
        /// Requests the extended session (0x03 per the error text), reads the reply and fills
        /// EcuFlag, UsbFlag and manufactory from it. When a send fails, the ref values stay as far
        /// as they had been set.
        /// </summary>
        public void Gateway_TesterOnline(ref UInt32 UsbFlag,ref UInt32 EcuFlag,ref byte manufactory)
        {
            GatewayChannel = add_uds.GetChannelID();

            int configIndex = 0;
            // For channels 2000 and up the index is (ch-2000)/1000, so 2000 to 2999 give 0 and
            // 3500 gives 1.
            if (add_uds.GetChannelID() >= 2000)
            {
                if (!UDSApi.UDSTransmit(((add_uds.GetChannelID() - 2000) / 1000), (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL, (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                {
                    MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                    return;
                }
            }
            else
            {
                // Below 2000 the index is ((ch/2)-2)*3+1, so channel 6 gives (3-2)*3+1 = 4 and
                // channel 4 gives 1. The receive in the lower branch below reads on this same
                // configIndex.
                configIndex = ((add_uds.GetChannelID() / 2) - 2) * 3 + 1;
                if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL, (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                {
                    MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                    return;
                }
            }
            byte[] data = new byte[UDSApiConfig.UDS_ECU_DATA_MAX_SIZE];
            uint EcuDatalen = (uint)UDSApiConfig.UDS_ECU_DATA_MAX_SIZE;
            if (add_uds.GetChannelID() >= 2000)
            {
                // Reads on the same index the request was sent on. On return, EcuDatalen holds the
                // length the receive reports.
                if (UDSApi.UDSRecvMsg(((add_uds.GetChannelID() - 2000) / 1000), (byte)UDSRspType.UDS_POSITIVE_UNCHECK_VALUE,
                    (byte)UDSIndex.UDS_SESSION_CONTROL, ref data, out EcuDatalen))
                {
                    // Only when cSocket.upEcuFinId is 1 are the reply bytes copied out, so
                    // otherwise a successful reply in this branch leaves EcuFlag and the Form1
                    // statics unchanged.
                    if (Eol.cSocket.upEcuFinId == 1) //EOL_ECU==1，UPDATA==0
                    {
                        // Bytes 1–2 and 3–4 are joined with the first byte as the high byte, so
                        // data[1] = 0x01 and data[2] = 0x8D give 0x018D.
                        Eol.Form1.Ecudllx = (UInt16)((data[1] << 8) | data[2]);
                        Eol.Form1.Ecudlcpx = (UInt16)((data[3] << 8) | data[4]); //0x01 0x8D 0x0F 0x1B 0x05 0x15
                        EcuFlag = (UInt32)((data[1] << 8) | data[2]);
                        if ((((data[1] << 8) | data[2]) == 0x018D) && (((data[3] << 8) | data[4]) == 0x0F1B))
                        {
                            // The repeat request uses ((ch/1000)-2)*3+1, so channel 3000 gives 4
                            // here while the first send used (3000-2000)/1000 = 1.
                            configIndex = (((add_uds.GetChannelID() / 1000) - 2) * 3) + 1;
                            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                                new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL,
                        (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION }, (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                            {
                                MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Same formula as configIndex above and used only for the repeat request on an
                // 0xE2 0x62 reply.
                int configIndexsub = ((add_uds.GetChannelID() / 2) - 2) * 3 + 1;
                if (UDSApi.UDSRecvMsg(configIndex, (byte)UDSRspType.UDS_POSITIVE_UNCHECK_VALUE,
                    (byte)UDSIndex.UDS_SESSION_CONTROL, ref data, out EcuDatalen))
                {
                    // UsbFlag is set to 2 only here, after a successful receive on a channel below
                    // 2000.
                    UsbFlag = 2;
                    // GetVINSub receives bytes 1 and 2, can change manufactory through ref, and
                    // its result becomes EcuFlag.
                    EcuFlag = add_uds.GetVINSub(data[1], data[2],ref manufactory);
                    // When GetVINSub gives 0 while manufactory is 0x01 and the bytes are 0xE2
                    // 0x62, EcuFlag falls back to the raw pair 0xE262.
                    if (EcuFlag == 0 && manufactory == 0x01 && data[1] == 0xE2 && data[2] == 0x62)
                    {
                        EcuFlag = (uint)((data[1] << 8) | data[2]);
                    }
                    // The 0xE2 0x62 pair triggers a second extended-session request whatever
                    // GetVINSub returned.
                    if (data[1] == 0xE2 && data[2] == 0x62)
                    {
                        if (!UDSApi.UDSTransmit(configIndexsub, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                            new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL,
                        (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION }, (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                        {
                            MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows Gateway_TesterOnline, but below channel 2000 it opens the programming session
        /// (0x02 per its error text). On an 0xE2 0x62 reply it sends a session request whose
        /// sub-function is firdata to the CAN ID dex. It does not set GatewayChannel, so the
        /// methods that read GatewayChannel still depend on Gateway_TesterOnline.
        /// </summary>
        public void GatewayTesterOnlineSub(ref UInt32 UsbFlag, ref UInt32 EcuFlag,byte dex,byte firdata,ref byte manufactory)
        {
            int configIndexSub = 0;
            // Used only by the 0x018D/0x0F1B repeat request. Channel 3000 gives 3*3+1 = 10.
            int configIndex = (add_uds.GetChannelID() / 1000) * 3 + 1;
            if (add_uds.GetChannelID() >= 2000)
            {
                if (!UDSApi.UDSTransmit(((add_uds.GetChannelID() - 2000) / 1000), (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL, (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                {
                    MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                    return;
                }
            }
            else
            {
                // A non-zero GatewayConfigIndex overrides the computed index. Otherwise the index is
                // (ch/2)*3 + 1; for example, channel 6 gives 10.
                if (add_uds.GatewayConfigIndex == 0)
                {
                    configIndexSub = ((add_uds.GetChannelID() / 2) * 3) + 1;
                }
                else
                {
                    configIndexSub = add_uds.GatewayConfigIndex;
                }
                if (!UDSApi.UDSTransmit(configIndexSub, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL, (byte)UDSSessionType.UDS_SSN_PRORGAM_SESSION },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                {
                    MessageBox.Show("boot诊断会话类型0x02请求：发送报文失败!", "错误");
                    return;
                }
            }
            byte[] data = new byte[UDSApiConfig.UDS_ECU_DATA_MAX_SIZE];
            uint EcuDatalen = (uint)UDSApiConfig.UDS_ECU_DATA_MAX_SIZE;
            if (add_uds.GetChannelID() >= 2000)
            {
                if (UDSApi.UDSRecvMsg(((add_uds.GetChannelID() - 2000) / 1000), (byte)UDSRspType.UDS_POSITIVE_UNCHECK_VALUE,
                    (byte)UDSIndex.UDS_SESSION_CONTROL, ref data, out EcuDatalen))
                {
                    if (Eol.cSocket.upEcuFinId == 1) //EOL_ECU==1，UPDATA==0
                    {
                        Eol.Form1.Ecudllx = (UInt16)((data[1] << 8) | data[2]);
                        Eol.Form1.Ecudlcpx = (UInt16)((data[3] << 8) | data[4]); //0x01 0x8D 0x0F 0x1B 0x05 0x15
                        EcuFlag = (UInt32)((data[1] << 8) | data[2]);
                        if ((((data[1] << 8) | data[2]) == 0x018D) && (((data[3] << 8) | data[4]) == 0x0F1B))
                        {
                            configIndex = ((add_uds.GetChannelID() / 1000) * 3) + 1;
                            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                                new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL,
                        (byte)UDSSessionType.UDS_SSN_EXTENDED_SESSION }, (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
                            {
                                MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Forced to 0x02 before GetVINSub gets it by ref, so below 2000 the caller's value
                // is replaced even if the receive fails.
                manufactory = 0x02;
                // The same override rule as the send is applied again, so the receive reads on the
                // index the request went to.
                if (add_uds.GatewayConfigIndex == 0)
                {
                    configIndexSub = ((add_uds.GetChannelID() / 2)  * 3) + 1;
                }
                else
                {
                    configIndexSub = add_uds.GatewayConfigIndex;
                }
                if (UDSApi.UDSRecvMsg((configIndexSub), (byte)UDSRspType.UDS_POSITIVE_UNCHECK_VALUE, (byte)UDSIndex.UDS_SESSION_CONTROL, ref data, out EcuDatalen))
                {
                    UsbFlag = 2;
                    EcuFlag = add_uds.GetVINSub(data[1], data[2],ref manufactory);
                    if (EcuFlag == 0 && manufactory == 0x01 && data[1] == 0xE2 && data[2] == 0x62)
                    {
                        EcuFlag = (uint)((data[1] << 8) | data[2]);
                    }
                    if (data[1] == 0xE2 && data[2] == 0x62)
                    {
                        // dex takes the place of CANIDConfig.UDS_PHY_REQ and firdata takes the
                        // place of the session type used by the other requests.
                        if (!UDSApi.UDSTransmit(configIndexSub, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                            new byte[] { (byte)UDSIndex.UDS_SESSION_CONTROL, (byte)firdata }, dex, null, 0, null, null))
                        {
                            MessageBox.Show("诊断会话类型0x03请求：发送报文失败!", "错误");
                            return;
                        }
                    }
                    // Blocks the calling thread for one second after every successful receive
                    // below 2000, whether or not the repeat request was sent.
                    Thread.Sleep(1000);
                }
            }
        }
        public Eol.Class.Flash.ErrorCode WriteBCU_Flash(string FileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return ecode;
        }
        public Eol.Class.Flash.ErrorCode WriteBCU_File(Eol.GatewayIxdalin.Gatewayyaxun_UDS.VCUFileInfo FileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return ecode;
        }

        /// <summary>
        /// Starts routine 0xFF00 (service 0x31, sub-function 0x01) with a 0x44 byte and the first
        /// four bytes of address, so address needs at least four bytes. Only the send result is
        /// reported; no reply is read, unlike the overload without parameters.
        /// </summary>
        public DiagnosticClient.ResponseError Gateway_EraseFlash(byte[] address)
        {
            // Index rule shared by the methods that use GatewayChannel. Channels 1000–1999 use
            // (ch/1000)*3+1, so 1500 gives 4; all other channels use (ch/2)*3+1, so channel 4
            // gives 7.
            int configIndex = (GatewayChannel / 1000) * 3 + 1;
            DiagnosticClient.ResponseError ecode = DiagnosticClient.ResponseError.NoError;
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                configIndex = (((int)GatewayChannel / 2) * 3) + 1;
            }
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_ROUTINE_CONTROL, (byte)0x01, (byte)0xFF, (byte)0x00, (byte)0x44, address[0], address[1], address[2], address[3] },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("0xFF00请求：发送报文失败!", "错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }
            return DiagnosticClient.ResponseError.NoError;
        }

        /// <summary>
        /// Sends service 0x34 with the bytes 0x00 and 0x44 followed by the first four bytes of
        /// address. Success means only that the request was sent.
        /// </summary>
        public DiagnosticClient.ResponseError RequestDownload(byte[] address)
        {
            int configIndex = (GatewayChannel / 1000) * 3 + 1;
            DiagnosticClient.ResponseError ecode = DiagnosticClient.ResponseError.NoError;
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                configIndex = ((GatewayChannel / 2) * 3) + 1;
            }
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)0x34, (byte)0x00, (byte)0x44, address[0], address[1], address[2], address[3] },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("0xFF00请求：发送报文失败!", "错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }
            return DiagnosticClient.ResponseError.NoError;
        }

        /// <summary>
        /// Starts routine 0x0202 with the first two bytes of address as its argument, so address
        /// needs at least two bytes. Only the send is checked.
        /// </summary>
        public DiagnosticClient.ResponseError VCUCheckSum(byte[] address)
        {
            int configIndex = (GatewayChannel / 1000) * 3 + 1;
            DiagnosticClient.ResponseError ecode = DiagnosticClient.ResponseError.NoError;
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                configIndex = ((GatewayChannel / 2) * 3) + 1;
            }
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_ROUTINE_CONTROL, (byte)0x01, (byte)0x02, (byte)0x02,address[0],address[1] },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("0xFF00请求：发送报文失败!", "错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }
            return DiagnosticClient.ResponseError.NoError;
        }

        /// <summary>
        /// Starts routine 0xFF00 with no argument. It then checks the reply through
        /// Addfunc.Diagnostics_Check_Response_packet and returns that check's result.
        /// </summary>
        public DiagnosticClient.ResponseError Gateway_EraseFlash()
        {
            int configIndex = (GatewayChannel / 1000) * 3 + 1;
            DiagnosticClient.ResponseError ecode = DiagnosticClient.ResponseError.NoError;
            if (GatewayChannel >= 2000|| GatewayChannel< 1000)
            {
                configIndex = ((int)GatewayChannel / 2) * 3 + 1;
            }
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] {(byte)UDSIndex.UDS_ROUTINE_CONTROL, (byte)0x01,(byte)0xFF,(byte)0x00 },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("0xFF00请求：发送报文失败!","错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }
            // For channels outside 1000–1999 the reply is checked on the fixed index 303 instead
            // of configIndex.
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(303, UDSIndex.UDS_ROUTINE_CONTROL, DiagnosticClient.ResponseError.NoError);
            }
            else
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(configIndex, UDSIndex.UDS_ROUTINE_CONTROL, DiagnosticClient.ResponseError.NoError);
            }
            return ecode;
        }
       
        /// <summary>
        /// 27服务步骤：1.用请求种子请求为1的帧向ECU请求seed;2,解析seed,得到key;3.用请求key请求为2的帧向ECU发送key;
        /// 4.ECU判断key是否正确;       
        /// </summary>
        /// <param name="AccMode"></param>
        /// <returns></returns>
        public DiagnosticClient.ResponseError SecurityAccess(byte AccMode)
        {
            // The sequence sends 0x27 0x04 first, then requests the seed with AccMode and sends
            // the key with AccMode+1. For example, AccMode 0x01 sends its key with sub-function
            // 0x02.
            byte[] ResultInfo;
            uint count;
            uint key = 0;
            int configIndex = (GatewayChannel / 1000) * 3 + 1;
            DiagnosticClient.ResponseError ecode = DiagnosticClient.ResponseError.NoError;
            //启动防刷：0x27 04
            if (GatewayChannel < 1000)
            {
                // Unlike the other GatewayChannel methods, channels 2000 and up keep (ch/1000)*3+1
                // here, so 2000 gives 7. Only channels below 1000 switch to (ch/2)*3+1.
                configIndex = ((int)GatewayChannel / 2) * 3 + 1;
            }
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SECURITY, (byte)0x04 },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("启动防刷：发送报文失败!","错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }

            // Reply checks go to index 303 for channels outside 1000–1999, which matches the rule
            // in Gateway_EraseFlash but not the send index chosen above.
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(303, UDSIndex.UDS_SECURITY, DiagnosticClient.ResponseError.NoError);
            }
            else
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(configIndex, UDSIndex.UDS_SECURITY, DiagnosticClient.ResponseError.NoError);
            }

            byte[] data = new byte[UDSApiConfig.UDS_ECU_DATA_MAX_SIZE];
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                     new byte[] { (byte)UDSIndex.UDS_SECURITY, ((byte)(byte)AccMode) },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("发送获取种子命令失败！","错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }
            else          //应答检测
            {
                // The seed reply is read on configIndex with the positive-response mask for
                // service 0x27.
                if (UDSApi.UDSRecvMsg(configIndex, (byte)UDSRspType.UDS_POSITIVE_CHECK_VALUE_MASK,
                    (byte)0x27, ref data, out count))
                {
                    ecode = DiagnosticClient.ResponseError.NoError;
                }
                else
                {
                    ecode = DiagnosticClient.ResponseError.SERV_EXEC_ERR;
                }
            }

            // The seed is taken from reply bytes 3 to 6, after the response byte, the sub-function
            // and one more byte.
            ResultInfo = new byte[4];
            ResultInfo[0] = data[3];
            ResultInfo[1] = data[4];
            ResultInfo[2] = data[5];
            ResultInfo[3] = data[6];

            // Reversing before BitConverter.ToUInt32 makes data[3] the most significant byte on a
            // little-endian machine, so reply bytes 12 34 56 78 give 0x12345678.
            key = BitConverter.ToUInt32(ResultInfo.Reverse().ToArray(), 0);
            key = SeedToKey(key);

            var reSeed = Int32ToByte((int)key);
            // reSeed holds the key most significant byte first; its four bytes follow the
            // sub-function.
            if (!UDSApi.UDSTransmit(configIndex, (uint)UDSPhysicalStyle.UDS_API_PHYSICAL,
                    new byte[] { (byte)UDSIndex.UDS_SECURITY, ((byte)((byte)AccMode + 1)), reSeed[0], reSeed[1], reSeed[2], reSeed[3] },
                    (uint)CANIDConfig.UDS_PHY_REQ, null, 0, null, null))
            {
                MessageBox.Show("安全访问：发送报文失败!","错误");
                return DiagnosticClient.ResponseError.SERV_EXEC_ERR;
            }


            // The ecode returned comes from this last reply check, so it reflects whether the key
            // was accepted.
            if (GatewayChannel >= 2000 || GatewayChannel < 1000)
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(303, UDSIndex.UDS_SECURITY, DiagnosticClient.ResponseError.NoError);
            }
            else
            {
                ecode = Addfunc.Diagnostics_Check_Response_packet(configIndex, UDSIndex.UDS_SECURITY, DiagnosticClient.ResponseError.NoError);
            }

            return ecode;
        }

        private static UInt32 SeedToKey(uint seed)
        {
            uint[] key = new uint[4];
            return ((key[0] | (key[1] << 8) | (key[2] << 16) | (key[3] << 24)));
        }

        #region 重组-改
        /// <summary>
        /// Splits the value most significant byte first, so 0x12345678 gives 0x12, 0x34, 0x56,
        /// 0x78. Each cast keeps only the low 8 bits of its shift, so a negative value splits the
        /// same as its unsigned bit pattern.
        /// </summary>
        public static byte[] Int32ToByte(int u)
        {
            return new byte[] { (byte)(u >> 24), (byte)(u >> 16), (byte)(u >> 8), (byte)u };
        }

        public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
        {
            return new byte[0];
        }
        #endregion
    }
}
