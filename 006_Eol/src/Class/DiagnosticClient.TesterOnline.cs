/*
 * Collects the client's ECU operations: online checks for many controller families, fault-code
 * reads, security access, downloads, frame reads and UDS service requests. The UDS helpers build
 * requests for services 10, 23 and 31 and pass them to Exchange, whose code 0 marks a positive
 * reply; results come back through out/ref parameters or the RequestCommands field. TestersendData
 * talks to CanBox directly: it sends one frame and polls for the first reply. The LIN/CAN box
 * members share two static flags, boxConnected and ecuLinkUp, so cmd_usb_4 or ALIANAC_LINCONNECT
 * must run before ALIANAC_ECU_START can bring the link up, and resets or disconnects drop it. Most
 * other members return fixed values whatever their arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eol.Class
{
    public partial class DiagnosticClient
    {
        
        
        /// <summary>
        /// Whatever StartAddress and AddressLen hold, callers get ReturnByte as null with
        /// default(ResponseError), so a caller that indexes ReturnByte must test it for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError CBCU1RequestDownload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return default(ResponseError);
        }
        /// <summary>
        /// ReturnByte is a ref and is not reassigned, so the caller reads back its own array, or
        /// null. The result is default(ResponseError) for any StartAddress or Size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return default(ResponseError);
        }
        /// <summary>
        /// As in IxdalinRequestDownload, ReturnByte keeps the value the caller passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinRequestDownloadCB(ref byte[] ReturnByte)
        {
            return default(ResponseError);
        }
        
        /// <summary>
        /// ReturnByte comes back as given, and the result does not depend on any client state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AMTRequestDownload(ref byte[] ReturnByte)
        {
            return default(ResponseError);
        }
        /// <summary>
        /// Same outcome as the other Ixdalin download requests: default(ResponseError), with the
        /// caller's buffer left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinRequestDownloadCode(ref byte[] ReturnByte)
        {
            return default(ResponseError);
        }
        
        #region 博世读故障码
        /// <summary>
        /// 博世ECU读故障码
        /// </summary>
        /// <param name="type">故障码类型,0x02,0x04,0x06,0x0a,0x0b</param>
        /// <param name="dtc">故障码返回</param>
        /// <returns>读取故障码个数</returns>
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadIxdalinDTC(byte type, out byte[] dtc)
        {
            // A fresh seven-byte array is made on each call, so a caller may write into it without
            // affecting later reads. The count of 0 says none of its bytes hold a fault code.
            dtc = new byte[] { 0, 0, 0, 0, 0, 0, 0 };
            
            return 0;
        }
        
        /// <summary>
        /// The result is the same whatever type holds, so a null or empty array is accepted without
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadIxdalinNETDTC(byte[] type, out byte[] dtc)
        {
            // Same result shape as ReadIxdalinDTC: seven zero bytes and a count of 0, whatever the
            // contents or length of type.
            dtc = new byte[] { 0, 0, 0, 0, 0, 0, 0 };
            return 0;
        }
        /// <summary>
        /// Dtcnum comes back as 1 for any type, while the return value is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadIxdalinDTCNum(byte type, out byte Dtcnum)
        {
            Dtcnum = 1;
            return 0;
        }
        /// <summary>
        /// Returns null for every u, including 0 and negative values, so the result has no length
        /// to index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public byte[] Int32ToByte(int u)
        {
            return default(byte[]);
        }
        /// <summary>
        /// Returns null for any data array, null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        byte[] Datamaker(byte[] data)
        {
            return default(byte[]);
        }
        /// <summary>
        /// Matches Datamaker: null for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        byte[] Datamaker_1(byte[] data)
        {
            return default(byte[]);
        }
        #endregion

        #region 博世安全登录
        /// <summary>
        /// The result is default(ResponseError) for every AccMode value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError VCU_SecurityAccess(byte AccMode)
        {
            return default(ResponseError);
        }
        
        /// <summary>
        /// Same contract as VCU_SecurityAccess: default(ResponseError) for any access mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError CBCU3_SecurityAccess(byte AccMode)
        {
            return default(ResponseError);
        }

        /// <summary>
        /// Returns 0 for any AccMode. The result is an int rather than the ResponseError of the VCU
        /// and CBCU3 variants, so callers compare it as a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CBCU_SecurityAccess(byte AccMode)
        {
            return 0;
        }
        /// <summary>
        /// 0 for every AccMode, as in CBCU_SecurityAccess.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ContinentalECU_SecurityAccess(byte AccMode)
        {
            return 0;
        }
        /// <summary>
        /// The MC variant also gives 0 for any AccMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ContinentalECU_SecurityAccessMC(byte AccMode)
        {
            return 0;
        }
        #endregion
        #region 德森-定义在线检查
        /// <summary>
        /// Both flags come back 0, the value CCUTesterOnline's documentation treats as normal for
        /// each flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DensoTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        /// <summary>
        /// Both out flags are 0 whatever dex and firstdata are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DensoTesterOnlineSub(out uint UsbFlag, out uint EcuFlag, byte dex, byte firstdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #region SCR在线检查
        /// <summary>
        /// Because the flags are out parameters they are always written, here to 0, so the caller's
        /// earlier values are discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SCRTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        /// <summary>
        /// The overload with dex and firdata reports the same two zeros.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SCRTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region ixdalin 定义在线检查
        /// <summary>
        /// With ref flags and an empty body, UsbFlag and EcuFlag keep the caller's values. C#
        /// requires a ref argument to be assigned before the call, so whatever the caller set is
        /// what it reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14230(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        /// <summary>
        /// The flags are unchanged for any dex and firdata.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14230(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14230_V800(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14230_V800(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        /// <summary>
        /// The 14229no3E pair leaves both flags exactly as passed, like the 14230 pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14229no3E(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline14229no3E(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        /// <summary>
        /// Each ref-flag online check in this class returns the flags as passed, so a caller that
        /// starts them at 0 reads back 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void  IxdalinTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        /// <summary>
        /// The result is the same whatever dex and sendflag are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte sendflag)
        {
        }
        #endregion
        #region canalyze
        /// <summary>
        /// Returns null, so callers that log or compare the string must allow for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string TestPCANThread()
        {
            return null;
        }
        /// <summary>
        /// Returns at once and changes no channel or baud state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestCANChlBaud()
        {
            return;
        }
        /// <summary>
        /// Private. It returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ClosePCANTset()
        {
            return;
        }
        #endregion
        #region DLAS定义在线检查
        /// <summary>
        /// The flags are left as the caller set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DLTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        #endregion

        #region MC定义在线检查
        /// <summary>
        /// MC checks leave both flags unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MCTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        /// <summary>
        /// dex and sendflag do not change the outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MCTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte sendflag)
        {
        }
        #endregion
        #region bbm定义在线检查
        /// <summary>
        /// BBMTesterOnline leaves both ref flags as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BBMTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        #endregion
        #region GPS定义在线检查
        /// <summary>
        /// The GPS checks, including the WX, F0 and E6 forms below, all leave the flags unchanged,
        /// and baud has no effect on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSWXTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSWXTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSTesterOnlineF0(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSE6TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPSE6TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region AMT定义在线检查
        /// <summary>
        /// AMT checks leave both flags as passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AMTTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        /// <summary>
        /// The flags are unchanged whatever Firstbyte and baud are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AMTTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte Firstbyte,byte baud)
        {
        }
        #endregion
        #region 康明斯传感器
        /// <summary>
        /// Every spc value gives the same result: the flags come back as passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CSTesterOnline(ref uint UsbFlag, ref uint EcuFlag, int spc)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CSTesterOnline(ref uint UsbFlag, ref uint EcuFlag, int spc, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region ESP定义在线检查

        /// <summary>
        /// KX checks leave both ref flags as the caller set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KX_TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KX_TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        /// <summary>
        /// Test_TesterOnline follows the same contract as the other ref-flag checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Test_TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        #endregion
        #region ECAS定义在线检查

        /// <summary>
        /// The ECAS pair returns the flags untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECASTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECASTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region EBS定义在线检查

        /// <summary>
        /// The EBS pair returns the flags untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EBSTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EBSTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region KAMEBSESC定义在线检查

        /// <summary>
        /// The KMABSESC pair behaves like the EBS and ECAS pairs: the flags are unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KMABSESCTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KMABSESCTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region EBS读故障码
        /// <summary>
        /// 读取EBS故障码
        /// </summary>
        /// <param name="type"></param>
        /// <param name="dtc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KMReadEBSDTC(byte type, out byte[] dtc)
        {
            // Mirrors ReadIxdalinDTC: a seven-byte zero array and a count of 0.
            dtc = new byte[] { 0, 0, 0, 0, 0, 0, 0 };
            
            return 0;
        }
        #endregion
        #region Ixdalin 1ESC定义在线检查
        /// <summary>
        /// ABSESC checks leave the flags as given, whatever the dex, firdata and baud are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ABSESCTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ABSESCTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region 博世2ESC定义特殊在线检查
        /// <summary>
        /// Send and Receive are not written, so Receive keeps whatever bytes the caller placed in
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KSMATesterOnline(byte[] Send, byte[] Receive)
        {
        }
        #endregion
        #region CBCU 在线检测
        /// <summary>
        /// Both out flags are written as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CBCUTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        /// <summary>
        /// The flags are 0 whatever firstdate, dex and baud are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CBCUTesterOnlineSub(out uint UsbFlag, out uint EcuFlag, byte dex, byte firstdate, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region SPro 在线检测
        /// <summary>
        /// The flags here are bytes, not the uint flags of most other checks, and both come back 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SProTesterOnline(out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        /// <summary>
        /// The dex/firdata overload gives the same byte zeros.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SProTesterOnline(out byte UsbFlag, out byte EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        
        #region CCU CAN在线检测
        /// <summary>
        /// 整车控制器CCU，ESP在线检测
        /// </summary>
        /// <param name="UsbFlag">PCAN状态标志。0正常 其他失败</param>
        /// <param name="EcuFlag">ECU返回成功标志。0正常其他表示失败</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CCUTesterOnline(out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        /// <summary>
        /// The dex/firdata overload reports the same 0/0 outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CCUTesterOnline(out byte UsbFlag, out byte EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        
        #region 整车在线判断 和 动态数据流  1939
        /// <summary>
        /// Returns at once without sending any frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCAN_LFC()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCAN_VDHR()
        {
        }

        /// <summary>
        /// baud leaves no state on the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SProPCANTesterOnline(byte baud)
        {
            return;
        }
        /// <summary>
        /// The three-argument overload also returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SProPCANTesterOnline(byte dex, byte firdata, byte baud)
        {
            return;
        }
        #endregion
        #region  EBS--UDS 20---在线检查标记
        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTC()
        {
            return true;
        }
        #endregion
        #region  EBS--UDS 19---读取故障码(到数值操作）
        /// <summary>
        /// The result is true whatever dtctype is asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC(byte dtctype, out byte[] dtc)
        {
            // The DTC array here holds three bytes, not seven. Code shared with the Ixdalin readers
            // must not assume one length.
            dtc = new byte[] { 0x00, 0x00, 0x00 };
            return true;
        }
        #endregion
        #region 电装读故障码
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DensoReadDTC(byte type, out byte[] dtc)
        {
            // Three zero bytes, the same length as Request_Emission_RelatedDTC but not
            // ReadIxdalinDTC, with a count of 0.
            dtc = new byte[] { 0, 0, 0 };
            
            return 0;
        }
        #endregion
        
        #region 整车控制器----------10,11,14,19,22,2E,31,34-------
        /// <summary>
        /// baudvcu and baudbbm leave no trace on the client.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TSC1TesterOnline(byte baudvcu, byte baudbbm)
        {
        }
        /// <summary>
        /// The dex/firdata/baud overload likewise has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TSC1TesterOnline(byte dex, byte firdata, byte baud)
        {
        }
        #endregion
        #region  Conti BBM-------FR
        /// <summary>
        /// Both flags are written as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TesterOnlineBBM(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TesterOnlineBBM(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region   Conti VCU定义在线检查--------Conti VCU定义在线检查
        /// <summary>
        /// The VCU check writes 0 to both flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        /// <summary>
        /// SDCU checks, in both overloads, write 0 to both flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SDCUTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SDCUTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        /// <summary>
        /// The dex/firdata overload gives the same zeros as the two-argument form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region Conti_MINI  MINITesterOnline
        /// <summary>
        /// The MINI checks, in both overloads, write 0 to both flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MINITesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MINITesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region Conti_MRR 雷达
        /// <summary>
        /// Returns at once whatever Sleep is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PSendFlowCAN(byte Sleep)
        {
            return;
        }
        /// <summary>
        /// Returns null for any frame and direction string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCanStr(byte[] b, string fangxiang)
        {
            return null;
        }
        /// <summary>
        /// 0 for every Data array, including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PSendCanMsg(byte[] Data)
        {
            return 0;
        }

        /// <summary>
        /// Each BeginReadSingleFrame variant here returns null whatever TimeOutSecend and Time are,
        /// so callers must null-check the frame before indexing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_21(double TimeOutSecend, int Time)
        {
            return null;
        }

        /// <summary>
        /// The feedback variants return 0 for any timeout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BeginReadSingleFrameFeedback_21(double TimeOutSecend, int Time)
        {
            return 0;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_lantenor(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_wxzd(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_ecu868(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrameYZ30Clear(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_NewEnergyBMS(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_Energy(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_FlowControlFrame(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_Energy2(double TimeOutSecend, int Time)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_PEPS(double TimeOutSecend, int Time)
        {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_gps(double TimeOutSecend, int Time)
        {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_KX(double TimeOutSecend, int Time)
        {
            return null;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BeginReadSingleFrameFeedback(double TimeOutSecend, int Time)
        {
            return 0;
        }
        
        /// <summary>
        /// The JieGuo overload also returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame(double TimeOutSecend, int Time, byte JieGuo)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_DCM(double TimeOutSecend, int Time)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_dcu(double TimeOutSecend, int Time)
        {
            return null;
        }
        
        /// <summary>
        /// Returns true without waiting on TimeOutSecend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool BeginRead1939Frame(double TimeOutSecend, int Time)
        {
            return true;
        }
        
        /// <summary>
        /// true comes back while bs stays as the caller passed it, so bs holds no new frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Read1939Frame(double TimeOutSecend, int Time, ref byte[] bs)
        {
            return true;
        }
        #endregion

        #region 发送接受整体延时功能

        /// <summary>
        /// Returns without any delay, whatever all is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SumTime(int all)
        {
            return;
        }
        #endregion

        #region 正常
        /// <summary>
        /// Nothing from buffer goes out, whatever its length or the sleep values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }

        /// <summary>
        /// Same as VCUSendConsecutiveFrame: no frames are sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameWithContinueTestOnline(
           byte[] buffer,
           int sleeps30,
           double SendSleepTime)
        {
        }


        /// <summary>
        /// None of the rows of Data are sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMilPackV2(byte[][] Data)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SendMilPack(byte[][] Data)
        {
        }
        /// <summary>
        /// The 3, LDW2, QZ and DC forms likewise send nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame3(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameLDW2(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameQZ(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameDC(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        }
        #endregion




        #region 升级GPS
        /// <summary>
        /// Returns null for any hex lines, Size and address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetHexBlock(string[] Hexline, uint Size, string address)
        {
            return null;
        }
        
        
        /// <summary>
        /// The result is default(ResponseError) whatever xs is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError GPSEraseMemory(double xs)
        {
            return default(ResponseError);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError GPSRequestDownload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            // ReturnByte is a fresh array of eight zero bytes and the result is ResponseError.OK.
            // CBCU1RequestDownload instead gives null and the default value.
            ReturnByte = new byte[8];
            return ResponseError.OK;
        }
        
        /// <summary>
        /// CC keeps the caller's value, whatever chsun is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError GPSCheckSum(byte chsun, ref byte CC)
        {
            return default(ResponseError);
        }
        /// <summary>
        /// true for any Hexline and address, including an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddressExites(string[] Hexline, string address)
        {
            return true;
        }
        #endregion
        #region 升级天燃气CS 产品
        /// <summary>
        /// Null for any page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetHexBlock_HEX(string[] Hexline, string StrPage)
        {
            return null;
        }
        /// <summary>
        /// AddressOffSet does not change the null result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetHexBlock_HEX(string[] Hexline, string StrPage, uint AddressOffSet)
        {
            return null;
        }
        #endregion



        /// <summary>
        /// default(ResponseError) whatever the address, length and data are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteMemoryByAddress(byte[] StartAddress, byte[] AddressLen, byte[] Data)
        {
            return default(ResponseError);
        }

        /// <summary>
        /// Every WriteDataByIdentifier overload gives default(ResponseError) whatever IDs, bss and
        /// the sleep values are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteDataByIdentifier(byte[] IDs)
        {
            return default(ResponseError);
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteDataByIdentifier_SCR(byte[] IDs, byte[] bss, int send_sleep)
        {
            return default(ResponseError);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return default(ResponseError);
        }
        /// <summary>
        /// bss keeps the caller's array and 0 comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_WG(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteDataByIdentifierMC(byte[] IDs, byte[] bss)
        {
            return default(ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError WriteDataByIdentifier(byte[] IDs, byte[] bss, int sleepms)
        {
            return default(ResponseError);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ReadDataByIdentifier(byte[] IDs, out byte[] bss)
        {
            
         // Eight zero bytes and OK for any identifier, so the data is the same for every IDs
         // value.
         bss = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
         return ResponseError.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAllData(byte[] IDs, out byte[] bss)
        {
            // The same eight zero bytes as ReadDataByIdentifier, with no status returned.
            bss = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            return;
        }
        /// <summary>
        /// 0 with bss unchanged; the E6 and E6Tryagain forms below give the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier2(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_E6(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_E6Tryagain(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        /// <summary>
        /// Sends one CAN frame (request) on canId through the station's box (CanBox; the box has one
        /// channel) and compares the first frame that comes back within timeout ms with the expected
        /// bytes: 1 when it begins with them, 0 when it doesn't, none came or the box can't be opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint TestersendData(IntPtr handle, uint channel, int canId, int timeout, byte[] request, byte[] expected)
        {
            // CanBox is read once into box, so the transmit and every receive poll use the same
            // device.
            CALTEZA.Device box = CanBox;
            // A missing box or a failed transmit gives 0 at once, before the clock starts, so
            // timeout bounds only the wait for a reply. request must be non-null here because its
            // Length is read.
            if (box == null || !box.TransmitMessage(canId, request.Length, request))
                return 0;
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            // The do-while makes at least one receive attempt, so a timeout of 0 or less still
            // checks once for a frame already waiting. The loop polls without sleeping.
            do
            {
                // Only index 0 of CAN_Message is read once a receive reports frames. The first
                // frame decides the outcome, and a non-matching one ends the wait with 0 rather
                // than letting a later frame match.
                if (box.ReceiveMessage(0) > 0)
                {
                    byte[] reply = box.CAN_Message[0].data;
                    // A prefix match: expected {0x50, 0x03} against reply {0x50, 0x03, 0x00, ...}
                    // gives 1. A reply shorter than expected gives 0, and an empty expected
                    // matches any non-null reply.
                    return reply != null && reply.Length >= expected.Length && System.Linq.Enumerable.SequenceEqual(System.Linq.Enumerable.Take(reply, expected.Length), expected) ? 1u : 0u;
                }
            } while (clock.ElapsedMilliseconds < timeout);
            // Reached only when no frame arrived before timeout ran out.
            return 0;
        }

        /// <summary>
        /// DiagnosticSessionControl (10 mode): true when the ECU answers positively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GoToSessionMode(byte mode)
        {
            // The request is the two bytes 10 mode. The reply bytes are discarded and only
            // Exchange's code 0 counts as success.
            return Exchange(new byte[] { 0x10, mode }, out _) == 0;
        }

        /// <summary>
        /// RoutineControl (31 sub rid...): None on a positive reply, whose routine status record
        /// (after 71, sub and rid) comes back in result; else the failure (result empty).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError RoutineControl(byte sub, byte[] rid, out byte[] result)
        {
            // rid is copied as given after 31 and sub, so its length sets the request length: rid
            // {0xFF, 0x00} gives the four bytes 31 sub FF 00. rid must not be null.
            byte[] request = new byte[2 + rid.Length];
            request[0] = 0x31;
            request[1] = sub;
            Array.Copy(rid, 0, request, 2, rid.Length);
            int rc = Exchange(request, out byte[] reply);
            // result starts empty, so both a failure and a positive reply with no status bytes
            // leave a zero-length array, never null.
            result = new byte[0];
            // The positive reply echoes 71, sub and rid in as many bytes as the request, so the
            // bytes past request.Length are the status record. With the four-byte request above,
            // reply 71 01 FF 00 00 gives result {00}.
            if (rc == 0 && reply.Length > request.Length)
            {
                result = new byte[reply.Length - request.Length];
                Array.Copy(reply, request.Length, result, 0, result.Length);
            }
            // This overload passes None where the byte-rid overload passes OK, so callers of the
            // two compare against different success values.
            return ToResponseError(rc, ResponseError.None);
        }

        /// <summary>
        /// RoutineControl of an EOL routine 02rid (31 sub 02 rid data..., as the WISE15 helpers
        /// log it: 31 01 02 12): OK on a positive reply, which then stays in RequestCommands from
        /// the routine identifier on (02 rid status...).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError RoutineControl(byte sub, byte rid, byte[] data)
        {
            // A null data is treated like an empty one, giving the four-byte request 31 sub 02
            // rid.
            int length = data == null ? 0 : data.Length;
            byte[] request = new byte[4 + length];
            request[0] = 0x31;
            request[1] = sub;
            // The 02 byte is fixed ahead of rid, so rid picks only the low byte of the two-byte
            // identifier: 31 01 02 12 starts routine 0212.
            request[2] = 0x02;
            request[3] = rid;
            if (length > 0)
                Array.Copy(data, 0, request, 4, length);
            int rc = Exchange(request, out byte[] reply);
            // RequestCommands changes only on success; after a failure it still holds the previous
            // call's reply.
            if (rc == 0)
            {
                // The first two reply bytes (71 and sub) are dropped, so reply 71 01 02 12 05
                // leaves RequestCommands {02, 12, 05}. Math.Max keeps the size at 0 for a reply
                // shorter than two bytes.
                RequestCommands = new byte[Math.Max(0, reply.Length - 2)];
                // The source offset is reply.Length minus the kept length: 2 for any reply of two
                // bytes or more, 0 otherwise. The copy therefore stays inside reply.
                Array.Copy(reply, reply.Length - RequestCommands.Length, RequestCommands, 0, RequestCommands.Length);
            }
            return ToResponseError(rc, ResponseError.OK);
        }

        /// <summary>
        /// ReadMemoryByAddress (23, address format, address, length): 0 when the ECU answers with
        /// the bytes, which then fill data (up to length); else the box result (Exchange).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByAddress(byte length, byte[] address, ref byte[] data)
        {
            // The request layout is 23, the format byte, the address bytes, then one length byte,
            // so a four-byte address gives seven bytes.
            byte[] request = new byte[3 + address.Length];
            request[0] = 0x23;
            // UDS address-and-length format byte: high nibble 1 means a one-byte size, low nibble
            // is the address length. Address {00 12 34 56} gives 0x14, and the address length must
            // stay below 16 to fit the nibble.
            request[1] = (byte)(0x10 | address.Length);
            Array.Copy(address, 0, request, 2, address.Length);
            // length goes last as a single byte, so at most 255 bytes can be asked for.
            request[request.Length - 1] = length;
            int rc = Exchange(request, out byte[] reply);
            // On success the first reply byte (63, the positive-response code) is skipped and the
            // rest fills data from index 0. data must already be allocated because it is never
            // replaced. The copy stops at the shorter of the two, so reply 63 AA BB into a
            // four-byte data sets only data[0] and data[1].
            if (rc == 0)
                Array.Copy(reply, 1, data, 0, Math.Min(data.Length, reply.Length - 1));
            return rc;
        }

        /// <summary>
        /// Sends request after delay ms and waits up to timeout ms for its reply; the outcome is
        /// left in RequestCommands (the positive reply, else null) for UdsTester.Receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void USDTSend(Eol.Communication.Request request, int delay, int timeout)
        {
            // The delay runs on the calling thread before the send, so the whole call blocks for
            // delay plus up to timeout ms.
            System.Threading.Thread.Sleep(delay);
            // recWaitTime is configuration outside this method, so its previous value is saved
            // before this call's timeout replaces it.
            int saved = TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime;
            TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime = timeout;
            try
            {
                // Exchange's code and reply are discarded here.
                Exchange(request.Bytes, out _);
            }
            finally
            {
                // finally restores the saved wait time even when Exchange throws, so later
                // exchanges go back to the configured value.
                TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime = saved;
            }
        }

        /// <summary>The client's CAN channel (the shared canchannel).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetChannelID()
        {
            return canchannel;
        }

        /// <summary>The UDSApi configuration index the gateway flashing uses; when not 0 it replaces the one computed from the channel, (ch/2)*3+1.</summary>
        public int GatewayConfigIndex;

        /// <summary>The unit's identity from its two identification bytes (first byte high).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetVINSub(byte high, byte low, ref byte manufactory)
        {
            // high goes into bits 8-15 and low is ORed in: high 0x12 and low 0x34 give 0x1234, so
            // results stay within 0..0xFFFF. manufactory comes back as passed.
            return (uint)((high << 8) | low);
        }

        #region LIN/CAN box (ALIANAC, WELVOVIK module): stand-in
        // Stands in for the members of the station's LIN/CAN USB box, which can't be had here. Requests
        // (send_str, hex bytes) go to the ECU through the station's CAN box (CanBox); the box's link
        // to the ECU is one state: up after the ECU is started or powered, down after a reset or a
        // disconnect.
        public string send_str;
        /// <summary>
        /// SendStr clears this buffer and copies at most 128 reply bytes into it, so longer replies
        /// are cut.
        /// </summary>
        public byte[] readevt = new byte[128];
        /// <summary>
        /// Holds a BoxProtection whose 16-byte dongle number stays all zeros until something writes
        /// it.
        /// </summary>
        public BoxProtection ProtectPart = new BoxProtection();
        /// <summary>
        /// Static, so one value is shared by every DiagnosticClient.
        /// </summary>
        public static int UsbChannel;
        public static bool ECUSET;
        public static int WELVOVIKMoule;
        public int BusChannel;
        /// <summary>
        /// boxConnected and ecuLinkUp are static: one box state shared by every instance, so a
        /// reset through one client drops the link for all.
        /// </summary>
        private static bool boxConnected;
        private static bool ecuLinkUp;

        /// <summary>
        /// The array is allocated with the object, so a new instance never has a null dongle
        /// number.
        /// </summary>
        public class BoxProtection
        {
            /// <summary>The box's dongle number.</summary>
            public byte[] bUSBDNumber = new byte[16];
        }

        /// <summary>
        /// Converts send_str to bytes, treating null as empty, exchanges them with the ECU and
        /// mirrors the reply into readevt. Success is Exchange's code 0.
        /// </summary>
        private bool SendStr()
        {
            int code = Exchange(Function.jc.StringToByteArray(send_str ?? "", true), out byte[] reply);
            // Clearing first stops bytes of a longer earlier reply from lingering after a shorter
            // one; a null reply leaves readevt all zeros.
            Array.Clear(readevt, 0, readevt.Length);
            if (reply != null)
                Array.Copy(reply, readevt, Math.Min(reply.Length, readevt.Length));
            return code == 0;
        }

        /// <summary>Puts send_str in the box's mailbox: true when the box is there.</summary>
        public bool Send_WELVOVIKMail() => CanBox != null && !string.IsNullOrWhiteSpace(send_str);
        /// <summary>
        /// The result is whether CanBox exists, whatever channel, code and timeout are.
        /// </summary>
        public bool CheckAOLIANANSWER(int channel, byte code, int timeout) => CanBox != null;
        /// <summary>Sends send_str; true on a positive reply, which readevt then holds.</summary>
        public bool HaveData0x27(int timeout, byte kind, byte index, int channel) => SendStr();
        /// <summary>
        /// Same exchange as HaveData0x27. The request comes wholly from send_str, not from cmd,
        /// channel, sub or timeout.
        /// </summary>
        public bool SendCmdWithResponseAndResult(int cmd, int channel, byte sub, int timeout) => SendStr();
        /// <summary>
        /// Records whether CanBox is present at this moment. ALIANAC_ECU_START reads this flag, so
        /// this call (or cmd_usb_4) has to come first.
        /// </summary>
        public void ALIANAC_LINCONNECT() => boxConnected = CanBox != null;
        /// <summary>Settings the stand-in box has no use for.</summary>
        public void ALIANAC_ECU_OPEN() { }
        /// <summary>
        /// usb and mode leave no state behind.
        /// </summary>
        public void ALIANAC_LINSET(int usb, int mode) { }
        public void Combin_CAN_BUS(int bus) { }
        /// <summary>
        /// A bus reset drops the ECU link, and ViVid then reports 0x01 until ALIANAC_ECU_START or
        /// cmd_usb_4 raises it again.
        /// </summary>
        public void ALIANAC_BUS_RESET(int channel) => ecuLinkUp = false;
        /// <summary>
        /// Assigns and returns in one step: the link comes up only if an earlier ALIANAC_LINCONNECT
        /// or cmd_usb_4 found the box.
        /// </summary>
        public bool ALIANAC_ECU_START(int bus, int mode) => ecuLinkUp = boxConnected;
        /// <summary>
        /// A write reports success exactly while the link is up.
        /// </summary>
        public bool ALIANAC_LIN_WRITE(int channel) => ecuLinkUp;
        /// <summary>
        /// LINSETZERO, and LINF_Disconnect below, drop the link as a bus reset does.
        /// </summary>
        public void ALIANAC_LINSETZERO(int channel) => ecuLinkUp = false;
        public void LINF_Disconnect(int module) => ecuLinkUp = false;
        /// <summary>0x01 once the link to the ECU is released, 0x00 while it is up.</summary>
        public int ViVid(int usb) => ecuLinkUp ? 0x00 : 0x01;
        /// <summary>Powers the ECU up through the box: 0x01 done, 0x00 no box.</summary>
        public int cmd_usb_4(int usb, int mode, ushort power, int on, int timeout)
        {
            // Rechecks CanBox and sets both flags from it, so power-up alone makes the link usable
            // without ALIANAC_LINCONNECT or ALIANAC_ECU_START. With no box both flags become false
            // and the result is 0x00.
            boxConnected = CanBox != null;
            ecuLinkUp = boxConnected;
            return boxConnected ? 0x01 : 0x00;
        }
        #endregion
    }
}
