/*
 * Provides DiagnosticClient's externally called diagnostic operations: security access and key
 * derivation, erase and download requests, DTC reads and clears, tester-online flag checks, and
 * frame reads and sends. Each method is marked NoInlining so the JIT keeps it as its own call. No
 * method here reads or writes a field or calls another method, so they share no state and need no
 * call order. Every ResponseError and byte[] return value is null, every numeric return is 0 and
 * every bool return is true. Out parameters get fresh fixed arrays or flags that depend only on
 * the arguments, and ref parameters come back as they were passed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Eol.Model;
using Eol.Class;
using System.Drawing;


namespace Eol.Class
{
	public partial class DiagnosticClient
	{
		#region 外部调用的UDS功能函数
        /// <summary>
        /// Returns null for every AccMode, so a caller must check the ResponseError for null before
        /// reading any of its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError Ixdalin_SecurityAccess_new(byte AccMode)
        {
            return null;
        }
        /// <summary>
        /// Returns null whatever timeout, interval or client is passed, so indexing the result or
        /// reading its Length throws NullReferenceException unless the caller guards for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadBBM(int TimeOutSecend, int Time, DiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// ROL is private, so only DiagnosticClient members can call it; it yields 0 for every pair
        /// of bytes, for example ROL(0x81, 1) is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte ROL(byte Param1, byte Param2)
        {
            return 0;
        }
        /// <summary>
        /// Returns null for any seed, including a null or empty array, so a key taken from here
        /// cannot be sent on without a null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] SCRCalculateKey(byte[] pbytSeed)
        {
            return null;
        }
		/// <summary>
		/// Returns 0 for every module id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public int SCRVerifyModule(byte id)
        {
			return 0;
		}
		/// <summary>
		/// Takes no arguments and returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError SCRSecurityAccess()
        {
            return null;
        }
		/// <summary>
		/// Neither array is read, so null StartAddress or AddressLen arrays do not throw here; the
		/// result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError SCRRequestDownload(byte[] StartAddress, byte[] AddressLen)
        {
            return null;
        }
        /// <summary>
        /// AMTEraseMemory2 and AMTEraseMemory below have the same signature, and both return null
        /// without touching the address arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AMTEraseMemory2(byte[] address, byte[] EndAddress)
        {
            return null;
        }
        /// <summary>
        /// AMTfingerprint1 and AMTfingerprint2 take no input and both return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AMTfingerprint1()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AMTfingerprint2()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AMTEraseMemory(byte[] address, byte[] EndAddress)
        {
            return null;
        }
        /// <summary>
        /// Returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError MINI_SecurityAccess()
        {
            return null;
        }
        /// <summary>
        /// Maps every seed to 0; for example, seed 0x12345678 yields 0, so two different seeds
        /// never give different keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint get_DCU70key(uint seed)
        {
            return 0;
        }
        /// <summary>
        /// Reports its result as an int rather than a ResponseError, and returns 0 for any AccMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TNC70_SecurityAccess(byte AccMode)
        {
            return 0;
        }
        /// <summary>
        /// Returns null, and a null address or len array is accepted without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError DCU70EraseMemory(byte[] address, byte[] len)
        {
            return null;
        }
        /// <summary>
        /// Both GPSTOOL_ReadID overloads return 0 and leave the ref data array as passed, so after
        /// the call data still holds its earlier contents or null. The overtime and sendsleep
        /// values in the longer overload add no delay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSTOOL_ReadID(byte[] Type, ref byte[] data)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSTOOL_ReadID(byte[] Type, ref byte[] data,int overtime,int sendsleep)
        {
            return 0;
        }
        /// <summary>
        /// Returns 0 at once: SleepTime causes no wait and fn is not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DCU70FlashDriverCheckSum(int SleepTime, byte[] fn)
        {
            return 0;
        }
        /// <summary>
        /// Both flags start at 1 and exactly one is cleared. With left true the result is UsbFlag 0
        /// and EcuFlag 1; with left false it is UsbFlag 1 and EcuFlag 0. Both out values are
        /// assigned before the branch, as C# requires for out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void C7_DCUTesterOnline(bool left, out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 1;
            EcuFlag = 1;
            if (left == true)
            {
                UsbFlag = 0;
            }
            else
            {
                EcuFlag = 0;
            }
        }
        /// <summary>
        /// Gives the same flags as C7_DCUTesterOnline, and dex, firdata and baudrate do not change
        /// them; for example, left false with any baudrate yields UsbFlag 1 and EcuFlag 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void C7_DCUTesterOnlineSub(bool left, out byte UsbFlag, out byte EcuFlag, byte dex, byte firdata, byte baudrate)
        {
            UsbFlag = 1;
            EcuFlag = 1;
            if (left == true)
            {
                UsbFlag = 0;
            }
            else
            {
                EcuFlag = 0;
            }
        }
        /// <summary>
        /// Gives the same flags as C7_DCUTesterOnline for the same left value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void C7_DCUTesterOnline_Para(bool left, out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 1;
            EcuFlag = 1;
            if (left == true)
            {
                UsbFlag = 0;
            }
            else
            {
                EcuFlag = 0;
            }
        }
        /// <summary>
        /// The output depends only on left, exactly as in the three methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void C7_DCUTesterOnline_Para(bool left, out byte UsbFlag, out byte EcuFlag, byte dex, byte firdata, byte baudrate)
        {
            UsbFlag = 1;
            EcuFlag = 1;
            if (left == true)
            {
                UsbFlag = 0;
            }
            else
            {
                EcuFlag = 0;
            }
        }
        /// <summary>
        /// For every type, dtc becomes a new one-byte array holding 0 and the return value is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadECASDTC(byte type, out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        /// <summary>
        /// Hands back the same single zero byte and return value 0 as ReadECASDTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearECASDTC(out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        /// <summary>
        /// Readdt_AMT, Readdt_Ebs, Readdt_22, Readdt_ecas and Readdt_ecas3 each set Dtcnum to the
        /// one-byte array {0} and return 0; the sleeptime in Readdt_22 adds no delay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_AMT(byte[] type, out byte[] Dtcnum)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_Ebs(byte[] type, out byte[] Dtcnum)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_22(byte[] type, out byte[] Dtcnum, int sleeptime)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_ecas(byte type, out byte[] Dtcnum)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_ecas3(byte type, out byte[] Dtcnum)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }      

        /// <summary>
        /// Returns 0 for any session type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Session_ecas(byte type)
        {
            return 0;
        }

        /// <summary>
        /// Returns null for any sty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError Ecas_SecurityAccess(byte sty)
        {
            return null;
        }

        /// <summary>
        /// The ref flags are neither read nor written, so UsbFlag and EcuFlag keep whatever the
        /// caller set; a caller that needs a known state must set them first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KB_ECASTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }

        /// <summary>
        /// Like KB_ECASTesterOnline, it leaves both ref flags as passed, whatever dex, firdata and
        /// baud are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KB_ECASTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        /// <summary>
        /// Returns null for any sty and key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError KB_Ecas_SecurityAccess(byte sty, ushort key)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for every seed and key; for example, seed 1 with key 2 gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint ComputeSecurityAccess(uint seed, ushort key)
        {
            return 0;
        }

        /// <summary>
        /// Being private and static, it needs no instance and can be called only inside
        /// DiagnosticClient; it returns 0 for every set of initial values and period.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ushort ASG16_Fibonacci(ushort init1, ushort init2, ushort init3, ushort period)
        {
            return 0;
        }

        /// <summary>
        /// ClearECASDTCKB and ReadECASDTCKB below follow the ECAS pair above: dtc becomes a new
        /// one-byte zero array and the return value is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearECASDTCKB(out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadECASDTCKB(byte type, out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        /// <summary>
        /// ECASRLTesterOnline and its Sub variant both leave the caller's ref flags untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECASRLTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ECASRLTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        /// <summary>
        /// Sets dtc to a single zero byte and returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadECASRLDTC(out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        /// <summary>
        /// Returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError Ecasrl_SecurityAccess()
        {
            return null;
        }
        /// <summary>
        /// Being static, it can run without a DiagnosticClient instance; it returns null for any
        /// seed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] seedToKeyECAS(byte[] ls_seed)
        {
            return null;
        }

        /// <summary>
        /// Matches the other Readdt methods: Dtcnum becomes {0} and the return value is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_ecasrl(byte type, out byte[] Dtcnum)
        {
            Dtcnum = new byte[] { 0 };
            return 0;
        }    
   
        /// <summary>
        /// ReadEBSDTC and ClearEBSDTC below both return 0 with dtc set to a new one-byte zero
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadEBSDTC(byte type, out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearEBSDTC(out byte[] dtc)
        {
            dtc = new byte[1];
            return 0;
        }
        /// <summary>
        /// Returns null for every seed and sty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetEcasKey(byte[] dwSeed, byte sty)
        {
            return null;
        }

        /// <summary>
        /// IndependenceAMTSecurityAcess and the _old method both return null for any diagnostic and
        /// access mode, so switching between them does not change the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IndependenceAMTSecurityAcess(byte DianosticMode, byte AccessMode) 
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IndependenceAMTSecurityAcess_old(byte DianosticMode, byte AccessMode)
        {
            return null;
        }

        /// <summary>
        /// Every IxdalinTesterOnline variant from here down has an empty body: the ref flags pass
        /// through unchanged, and dex and firdata have no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6_2(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6Sub2(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6tandardFrame(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6SubStandardFrame(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6Sub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        /// <summary>
        /// writeDataByLocalIdentifier_fingerprint and writeDataByLocalIdentifier_data take no
        /// input, return nothing and complete with no side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writeDataByLocalIdentifier_fingerprint()
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void writeDataByLocalIdentifier_data()
        { }
        /// <summary>
        /// Returns null for any addressFormatIdentifier and address pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinEraseMemoryE6(byte addressFormatIdentifier, byte[] address, byte[] EndAddress)
        {
            return null;
        }
        /// <summary>
        /// Both IxdalinRequestDownload_E6 methods return null and leave ReturnByte as passed, so a
        /// caller that reads ReturnByte afterwards sees its own earlier array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinRequestDownload_E6(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinRequestDownload_E6_Compress(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return null;
        }
        /// <summary>
        /// CheckMemory, FST_CheckMemory and FST_WriteData each return null for any index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError CheckMemory(byte index)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError FST_CheckMemory(byte[] index)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError FST_WriteData(byte index)
        {
            return null;
        }
        /// <summary>
        /// Returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError IxdalinCheckSum_E6()
        {
            return null;
        }
        /// <summary>
        /// Returns at once: neither sleeps30 nor SendSleepTime causes a delay, and buffer is not
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameE6(byte[] buffer, int sleeps30,  double SendSleepTime)
        {
        }
        /// <summary>
        /// Returns 0 without reading data, so a null array is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SendCanMsgE6(byte[] data, double sleep)
        {
            return 0;
        }
        /// <summary>
        /// Returns 0 and leaves ReturnByte unchanged, whatever IDs and Sleep are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier2_E6(byte[] IDs, ref byte[] ReturnByte, int Sleep)
        {
            return 0;
        }
        /// <summary>
        /// The two SendData_Recevie overloads differ only by the out parameter: the bool version
        /// returns true, and the int version returns 0 and sets bss to a new eight-byte zero array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SendData_Recevie(byte[] data, byte time, int sl78, byte fkcmd)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SendData_Recevie(byte[] data, byte time, int sl78, byte fkcmd, out byte[] bss)
        {
            bss = new byte[8];
            return 0;
        }
        /// <summary>
        /// Returns null for any sty, as does GetEControlsKey below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError EControls_SecurityAccess(byte sty)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetEControlsKey(byte[] dwSeed, byte sty)
        {
            return null;
        }
        /// <summary>
        /// All four EControls tester-online methods leave the ref flags unchanged; the two
        /// EControlsTesterOnline overloads differ only by the extra dex and firdata bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EControlsTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EControlsTesterOnlineFlasherr(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EControlsTesterOnline250(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EControlsTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        /// <summary>
        /// Returns null and leaves ReturnByte as passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ECIRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return null;
        }
        /// <summary>
        /// Sets bss to eight zero bytes and returns 0; IxdalinWriteDataByIdentifier below returns 0
        /// without reading bss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IxdalinReadDataByIdentifier(byte[] IDs, out byte[] bss)
        {
            bss = new byte[8];
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IxdalinWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        /// <summary>
        /// OnlyReadSingleFrame and OnlyReadSingleFrame1 both return null, whatever count and dex
        /// are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] OnlyReadSingleFrame()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] OnlyReadSingleFrame1(byte count, byte dex)
        {
            return null;
        }
        /// <summary>
        /// CanWrite_ZT and CanWrite_20 return 0 for any buffer, null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CanWrite_ZT(byte[] Sendatabuff)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CanWrite_20(byte[] Sendatabuff)
        {
            return 0;
        }
        /// <summary>
        /// ACC_SecurityAccess and GetACCKey below both return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ACC_SecurityAccess(byte sty)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetACCKey(byte[] dwSeed, byte styy)
        {
            return null;
        }
        /// <summary>
        /// Returns null without waiting for TimeOutSecend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrameDTC14230(double TimeOutSecend, int Time)
        {
            return null;
        }
        /// <summary>
        /// Returns 0; the channel and the CAN id strings are not parsed, so a malformed id string
        /// raises no error here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SendCanMsgWithID(byte canchanel, string cansendid, string canreceiveid, byte[] data, double sleep)
        {
            return 0;
        }
        /// <summary>
        /// AMTFingerprints and ReadDataByIdentifier_KDS both return 0, and ReadDataByIdentifier_KDS
        /// leaves the ref bss array as passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTFingerprints(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_KDS(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }
        /// <summary>
        /// The three KDSDCUTesterOnline methods set both out flags to 1, whereas each C7 method
        /// always clears one of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline (out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 1;
            EcuFlag = 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline_UDS(out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 1;
            EcuFlag = 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline_UDS_DCAN(out byte UsbFlag, out byte EcuFlag)
        {
            UsbFlag = 1;
            EcuFlag = 1;
        }
        /// <summary>
        /// Sets EcuFlag to 1 whatever the arguments are; the waiting time and timer values cause no
        /// delay.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_session(byte canflag, byte state, byte cmd, out int EcuFlag,int ReceiveWaitingTime, int OutTimer)
        {
            EcuFlag = 1;
        }
        /// <summary>
        /// Both pump-test methods set EcuFlag to 1 and leave the ref array (Mess or rb) unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_PumpTest(byte canflag, byte[] state, byte cmd, ref byte[] Mess, out int EcuFlag)
        {
            EcuFlag = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_PumpTestP(byte canflag, ref byte[] rb, byte cmd, out int EcuFlag,int ReceiveWaitingTime, int OutTimer)
        {
            EcuFlag = 1;
        }
        /// <summary>
        /// Like BeginReadSingleFrame_KDS below, it returns null without waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_nofirstlength(double TimeOutSecend, int Time) { return null; }
        /// <summary>
        /// Has an empty body and no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUsendflow()
        { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_KDS(double TimeOutSecend, int Time) { return null; }
        /// <summary>
        /// Returns true for any refresh value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTC_UDS(byte refresh) { return true; }
        /// <summary>
        /// Both Request_Emission_RelatedDTC methods return true with dtc set to four zero bytes, so
        /// a caller sees success and a zero-filled code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC_KDS_UDS(byte dtctype, out byte[] dtc) { dtc = new byte[4]; return true; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC_KDS(byte dtctype, out byte[] dtc) { dtc = new byte[4]; return true; }
        /// <summary>
        /// Read1939Frame_DM1 and both Read1939Frame_DanBao overloads return null; the address, pgn,
        /// channel and baudrate values do not change that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Read1939Frame_DM1(double TimeOutSecend, int Time, int first_addre, int pgn, int sencond_addres) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Read1939Frame_DanBao(double TimeOutSecend, int Time, int first_addre, byte chn) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Read1939Frame_DanBao(double TimeOutSecend, int Time, int first_addre, byte chn,byte baudrate) { return null; }
        /// <summary>
        /// This ChangeCANID overload and the one taking a sendcmd array further down both have
        /// empty bodies, so the ids they receive are not kept anywhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeCANID(byte chn, byte Send09, int sendids, int revids)
        {  }
        /// <summary>
        /// Returns null, and VCUSendConsecutiveFrameHR below returns without sending or waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame_HR(double TimeOutSecend, int Time) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameHR(byte[] buffer, int sleeps30,  double SendSleepTime) { }
        /// <summary>
        /// Every HRRequestDownload variant, HRRequestDownloadAEB and ESRequestDownload set
        /// ReturnByte to the single byte 0xff and return null, so callers get the same ReturnByte
        /// whatever addresses they pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HRRequestDownload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte) { ReturnByte = new byte[] { 0xff }; return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HRRequestDownload2(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte) { ReturnByte = new byte[] { 0xff }; return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HRRequestDownload3(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte) { ReturnByte = new byte[] { 0xff }; return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HRRequestDownloadDC(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte) { ReturnByte = new byte[] { 0xff }; return null; }
        /// <summary>
        /// Every HREraseMemory variant and ESEraseMemory return null for any address arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HREraseMemory(byte[] address, byte[] EndAddress) { return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HREraseMemory2(byte[] address, byte[] EndAddress) {return null;}
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HRRequestDownloadAEB(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte ) {ReturnByte = new byte[] {0xff}; return null;}
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HREraseMemory3(byte[] address, byte[] EndAddress) {return null;}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ESEraseMemory(byte[] address, byte[] Size) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ESRequestDownload(byte[] StartAddress, byte[] Size, out byte[] ReturnByte) { ReturnByte = new byte[] { 0xff }; return null; }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HREraseMemoryAEB(byte[] address, byte[] EndAddress) {return null;}
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError HREraseMemoryDC(byte[] address, byte[] EndAddress) {return null;}
        /// <summary>
        /// ReadHRDTC, ClearHRDTC and ClearHQZXDTC return 0 with dtc set to {0xff}, whereas the ECAS
        /// and EBS DTC methods hand back {0}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadHRDTC(byte type, out byte[] dtc) { dtc = new byte[] { 0xff }; return 0; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearHRDTC(out byte[] dtc) { dtc = new byte[] { 0xff }; return 0; }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearHQZXDTC(out byte[] dtc) { dtc = new byte[] { 0xff }; return 0; }
        #endregion 外部调用的UDS功能函数
        /// <summary>
        /// Both Tenneco read methods and the five-argument BeginReadSingleFrame return null without
        /// waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TennecoBeginReadSingleFrame(double TimeOutSecend, int Time) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TennecoBeginReadSingleFrame_NoZero(double TimeOutSecend, int Time) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrame(double TimeOutSecend, int Time, byte chn, int sendid, int recevid) { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeCANID(byte chn, int sendids, int revids, byte[] sendcmd) { }
        /// <summary>
        /// LDW_SecurityAccess, GetLDWKey and LDW2_SecurityAccess all return null for any sty or
        /// seed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError LDW_SecurityAccess(byte sty)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetLDWKey(byte[] SeedKey, byte styy)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError LDW2_SecurityAccess(byte sty)
        {
            return null;
        }
    }
}
