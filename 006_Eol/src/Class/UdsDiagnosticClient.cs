/*
 * Holds a caller-supplied DiagnosticClient and offers a large set of per-device diagnostic
 * operations: tester-online checks, sessions, DTC read and clear, data-by-identifier reads and
 * writes, security access and flash steps. Two native seed-to-key functions are declared alongside
 * them. Each operation method produces a fixed outcome from its own body, such as a constant int
 * or bool, a ResponseError member, null, an empty array or fixed out flags. None of them reads the
 * wrapped client or the channel and mode fields, so no state passes between calls and no call
 * order is needed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Eol.Class
{
    public class UdsDiagnosticClient
    {
        /// <summary>
        /// Native seed-to-key routine bound by exact export name with cdecl, so the caller clears
        /// the stack and the convention must match the export. Key is a blittable byte array that
        /// is pinned for the call, so native writes land directly in the caller's array. It must be
        /// presized, because native code cannot grow it. Seed uses the default ANSI char marshaling
        /// and is copied in only.
        /// </summary>
        [DllImport("WISE43_UDS_Seed2Key.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key(char[] Seed, byte[] Key);
        /// <summary>
        /// Second import from a different library. Its C# name differs from the one above only by
        /// the capital K, so a call site selects the library by that single letter. Key must be
        /// presized here too, and Seed is copied in only.
        /// </summary>
        [DllImport("QK_seed.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2Key(char[] Seed, byte[] Key);

        /// <summary>
        /// Pointer-sized -1, the same value Win32 uses for INVALID_HANDLE_VALUE. It is an instance
        /// field, so each client carries its own copy.
        /// </summary>
        private IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        /// <summary>
        /// Assigned once by the constructor from the caller's client. The class neither creates nor
        /// disposes it, so its lifetime belongs to the caller.
        /// </summary>
        private DiagnosticClient ls_uds;


        /// <summary>
        /// The private channel selectors start at 1 and are assigned nowhere else in the class, so
        /// they keep these defaults for the life of the instance.
        /// </summary>
        private int ShengRui8ATChannel = 1;

        private int WAEBSESCChannel = 1;

        private int HRChannel = 1;
        /// <summary>
        /// The camera baud code and auto-set flag default to 0 and false, and only code inside the
        /// class can change them.
        /// </summary>
        private byte HRCamerabaud = 0;
        private bool HRsetauto = false;


        private int ACMChannel = 1;
        private bool ACMsetauto = false;
        /// <summary>
        /// Public flag starting false, so callers can toggle it directly, unlike the private ACM
        /// settings above it.
        /// </summary>
        public bool ACMreadpvalve = false;

        /// <summary>
        /// Public byte defaulting to 0x01. Inside the six-argument ACMTesterOnline overload, a
        /// parameter with the same name hides this field, so there the name means the argument and
        /// the field would need this.flashuse.
        /// </summary>
        public byte flashuse = 0x01;



        /// <summary>
        /// Mixes local status codes 0x00 to 0x03 with response byte values such as 0x22 and 0x31 in
        /// one int-backed enum. Methods can therefore return it directly or cast it to int. Any
        /// integer casts to ResponseError even when no member has that value, so a result is not
        /// guaranteed to be a defined member.
        /// </summary>
        public enum ResponseError : int
        {
            /// <summary>
            /// Numeric order differs from declaration order. 读取失败 is 0, so a result of 0 from any
            /// method here means that member, not 成功, which is 3.
            /// </summary>
            写入失败 = 0x02,
            读取失败 = 0x00,
            发送失败 = 0x01,
            成功 = 0x03,
            错误ID = 0x7E,
            /// <summary>
            /// 0x7F is the first byte of a UDS negative response, and 0x2E below is the
            /// write-by-identifier service byte such a response echoes back.
            /// </summary>
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,               // 0x22 发送该消息的条件不正确
            请求超出范围 = 0x31,             // 0x31 请求超出DID请求范围 DID不支持
            安全认证过期 = 0x33,             // 0x33 安全认证过期
            安全认证失败 = 0x34,             // 0x34 安全认证失败
        }

        /// <summary>
        /// Only stores the reference and does not check it for null. NoInlining, applied to every
        /// member, keeps each method as a separate JIT call with its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsDiagnosticClient(DiagnosticClient uds)
        {
            ls_uds = uds;
        }



        /// <summary>
        /// retdata is passed by ref but never reassigned, so the caller's array reference comes
        /// back exactly as it went in, whatever the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AIKL_TestD(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AIKL_TestDSelect(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AIKL_Test(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AIKL_Testx(ref Byte[] retdata)
        {
            return 0;
        }



        /// <summary>
        /// Like the AIKL test methods, each of these reads leaves retdata as passed and reports 0.
        /// A 0 result therefore does not mean retdata was filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklKqf(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklKqfX(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklSf(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklSfX(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNsgy(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNsgyX(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNsxr(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNsxrX(ref Byte[] retdata)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNspg(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklNspgX(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklJlb(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadAiklJlbX(ref Byte[] retdata)
        {
            return 0;
        }

        /// <summary>
        /// Neither request variant takes arguments, and both report 0, so callers cannot tell them
        /// apart by result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RequestHhQqtd20()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RequestHhQqtd00()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadHhDcps(ref Byte[] retdata)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadHhJlb(ref Byte[] retdata)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadHhKqdcf(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadHhDcsf(ref Byte[] retdata)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadKldcuSdkz(ref Byte[] retdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadKldcuZdkz(ref Byte[] retdata)
        {
            return 0;
        }


        /// <summary>
        /// cmd is accepted but not inspected, so its length and content place no constraint on the
        /// call. retdata stays the caller's array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadKldcuPsl(ref Byte[] retdata, byte[] cmd)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadKldcuQpwd(ref Byte[] retdata, Byte[] cmd)
        {
            return 0;
        }


        /// <summary>
        /// The result is 0 for any AccMode, and no seed-to-key import is called, so no key is
        /// computed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KLDCU_SecurityAccess(Byte AccMode)
        {
            return 0;
        }


        /// <summary>
        /// The three KDS online checks differ only in their fixed flags: the plain and DCAN forms
        /// set both to 0, and the _UDS form sets both to 1. Because the parameters are out, every
        /// path must assign both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline(out Byte UsbFlag, out Byte EcuFlag)
        {
            UsbFlag = 0; EcuFlag = 0;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline_UDS(out Byte UsbFlag, out Byte EcuFlag)
        {
            UsbFlag = 1; EcuFlag = 1;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCUTesterOnline_UDS_DCAN(out Byte UsbFlag, out Byte EcuFlag)
        {
            UsbFlag = 0; EcuFlag = 0;
            return;
        }



        /// <summary>
        /// The wait and timeout arguments cause no delay, and every input is ignored. EcuFlag comes
        /// back 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_session(Byte canflag, Byte state, Byte cmd, out int EcuFlag, int ReceiveWaitingTime, int OutTimer)
        {
            EcuFlag = 0;
            return;
        }

        /// <summary>
        /// Mess is ref but not reassigned, so the caller keeps its own buffer. EcuFlag is 0 for any
        /// state array, including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_PumpTest(Byte canflag, Byte[] state, Byte cmd, ref Byte[] Mess, out int EcuFlag)
        {
            EcuFlag = 0;
            return;
        }

        /// <summary>
        /// rb stays the caller's array, and the call returns at once with EcuFlag 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KDSDCU_PumpTestP(Byte canflag, ref byte[] rb, Byte cmd, out int EcuFlag, int ReceiveWaitingTime, int OutTimer)
        {
            EcuFlag = 0;
            return;
        }







        /// <summary>
        /// The KL, HH and AIKL online checks all report the fixed pair UsbFlag 1 and EcuFlag 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KLDCUTesterOnline(out Byte UsbFlag, out Byte EcuFlag)
        {
            UsbFlag = 1; EcuFlag = 0;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HHDCUTesterOnline(out Byte UsbFlag, out Byte EcuFlag)
        { UsbFlag = 1; EcuFlag = 0; return; }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AIKLDCUTesterOnline(out Byte UsbFlag, out Byte EcuFlag)
        { UsbFlag = 1; EcuFlag = 0; return; }



        /// <summary>
        /// The literal 0 converts implicitly to any enum, so this returns ResponseError.读取失败 (0x00)
        /// for every AccMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError AIKL_SecurityAccess(Byte AccMode)
        {
            return 0;

        }



        /// <summary>
        /// The refresh byte has no effect, and both clear methods report true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTC_UDS(byte refresh)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTC()
        {
            return true;
        }


        /// <summary>
        /// dtc is a new empty array rather than null, so callers can read Length without a null
        /// check. Here true arrives with zero codes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC(byte dtctype, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }

        /// <summary>
        /// The KDS variants behave the same way: dtctype is ignored, and an empty array comes back
        /// with true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC_KDS(byte dtctype, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedDTC_KDS_UDS(byte dtctype, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }


        /// <summary>
        /// Both session switches return true for any session byte without going through ls_uds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AIKLsession(byte session)
        {
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLsession(byte session)
        {
            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedHHDTC(byte redtc, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }


        /// <summary>
        /// redtc and dtctype are ignored. The empty array plus true matches the other DTC requests.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedKLDTC(byte redtc, byte dtctype, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTCkl()
        {
            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Request_Emission_RelatedAIKLDTC(byte redtc, byte dtctype, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Clear_Emission_RelatedDTCAikl()
        {
            return true;
        }




        /// <summary>
        /// The three ReadDataByIdentifier variants ignore IDs and Sleep, so no delay occurs, and
        /// leave bss as passed. Their 0 result corresponds to ResponseError.读取失败.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_KL(Byte[] IDs, ref Byte[] bss, int Sleep)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_AIKL(Byte[] IDs, ref Byte[] bss, int Sleep)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier_KDS(Byte[] IDs, ref Byte[] bss, int Sleep)
        {
            return 0;
        }


        /// <summary>
        /// The flags are ref, so the caller must initialise them, and they come back holding
        /// whatever the caller set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShengRui8ATTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
            return;
        }

        /// <summary>
        /// dex and firdata do not influence the flags, which again keep the caller's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShengRui8ATTesterOnline_sub(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata)
        {
            return;
        }


        /// <summary>
        /// The int cast turns ResponseError.发送失败 into 1, which is returned with an empty dtc array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATReadDTC(out Byte[] dtc)
        {
            dtc = new byte[] { };
            return (int)ResponseError.发送失败;
        }

        /// <summary>
        /// The DTC argument is not read. The result is 1 with an empty array, as in the read above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATReadSnapshot(Byte[] DTC, out Byte[] dtc)
        {
            dtc = new byte[] { };
            return (int)ResponseError.发送失败;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATClearDTC()
        {

            return 0;
        }


        /// <summary>
        /// ec is not inspected, and both the open and close forms report 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATInOutTestOpen(byte[] ec)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATInOutTestClose(byte[] ec)
        {
            return 0;
        }


        /// <summary>
        /// Type is ignored and data keeps the caller's reference. The clear and both learn variants
        /// report 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATClearTCUAdaption(Byte[] Type, ref Byte[] data)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATLearnTCUAdaption1(Byte[] Type, ref Byte[] data)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ShengRui8ATLearnTCUAdaption(Byte[] Type, ref Byte[] data)
        {
            return 0;

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShengRui8ATZiDingYi(byte type)
        {
            return true;
        }






        /// <summary>
        /// memoryAddressIndex and time are unused, so no erase wait happens. The result converts to
        /// 读取失败.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATErase(byte memoryAddressIndex, int time)
        {
            return 0;

        }


        /// <summary>
        /// Every flash-sequence method through WriteDate returns ResponseError value 0, so a check
        /// for 成功 (3) after any of them takes the non-success branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATRequestDownloadCodex(Byte[] address, Byte[] Size)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATCheckMemory()
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATWriteIdECU()
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATWriteIdTester()
        {
            return 0;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRui8ATWriteDate(Byte[] ID, Byte[] data)
        {
            return 0;
        }









        /// <summary>
        /// The ref flags keep the caller's values. The Sub form's dex, firdata and baud are
        /// likewise not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EBSESCTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EBSESCTesterOnlineSub(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
            return;
        }

        /// <summary>
        /// All five calibration methods ignore Type and, where present, leave data as passed. Each
        /// reports 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCTOOL_Calibration1(Byte[] Type)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCTOOL_Calibration4(Byte[] Type)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCTOOL_Calibration(Byte[] Type, ref Byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCTOOL_Calibration5(Byte[] Type, ref Byte[] data)
        {
            return 0;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCTOOL_Calibration2(Byte[] Type)
        {
            return 0;
        }
        /// <summary>
        /// command1, command2 and datanum are neither read nor changed. data is empty and the
        /// result is 1 (发送失败).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCReadDataByIDvin(byte command1, byte command2, ref byte datanum, out Byte[] data)
        {
            data = new byte[] { };
            return (int)ResponseError.发送失败;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCReadDTC(out Byte[] dtc)
        {
            dtc = new byte[] { };
            return (int)ResponseError.发送失败;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAn_EBSESCClearDTC()
        {
            return 0;
        }




        /// <summary>
        /// IDs and bss are not inspected, so null or empty arrays are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WanAnWriteDataByIdentifier(Byte[] IDs, Byte[] bss)
        {
            return 0;
        }



        /// <summary>
        /// Both security-access variants return 读取失败 (0) for any AccMode, and neither calls a
        /// seed-to-key import.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRuiReadSecurityAccess(byte AccMode)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResponseError ShengRuiReadSecurityAccess1(byte AccMode)
        {
            return 0;
        }





        /// <summary>
        /// Flags are set through enum casts: UsbFlag gets 1 (发送失败) and EcuFlag gets 0 (读取失败). This
        /// is the same pair the KL check writes as plain literals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WFLDDCUTesterOnline(out UInt32 UsbFlag, out UInt32 EcuFlag)
        {
            UsbFlag = (UInt32)ResponseError.发送失败;
            EcuFlag = (UInt32)ResponseError.读取失败;
            return;
        }




        /// <summary>
        /// cmd is ignored. The result is 1 with an empty dtc array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDReadDtc(byte cmd, out byte[] dtc)
        {
            dtc = new byte[] { };
            return (int)ResponseError.发送失败;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDClearDtc(Byte[] cmd)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WFLDRequestData(byte datatype, byte tag, byte pinlv)
        {

            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WFLDReceiveDatainit()
        {
            return;
        }



        /// <summary>
        /// id, receiveid and the service code are not inspected, so any array lengths are accepted.
        /// The stop, kdcs and djrxtcs forms share this shape and also report 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDDiagnosisTest(byte[] id, byte[] receiveid, byte servicecode, byte datatype, byte tag, byte pinlv)
        {
            return 0;

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WFLDDiagnosisReceiveInit(byte[] id)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDStopDiagnosis(byte[] id, byte[] receiveid, byte servicecode, byte datatype, byte tag, byte pinlv)
        {
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDDiagnosis_kdcs(byte[] id, byte[] receiveid, byte servicecode, byte datatype, byte tag, byte pinlv, byte sjjg, byte cishu)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WFLDDiagnosis_djrxtcs(byte[] id, byte[] receiveid, byte servicecode, byte datatype, byte tag, byte pinlv, byte jrzt)
        {
            return 0;
        }


        /// <summary>
        /// This returns null rather than an empty array, unlike the DTC reads, so callers must
        /// check for null before reading Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] WFLDReadFrame()
        {
            return null;
        }









        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CRTesterOnlineT0(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
            return;

        }

        /// <summary>
        /// Returns null like WFLDReadFrame, so reading Length without a check throws
        /// NullReferenceException. The timeout values are not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrameHR(double TimeOutSecend, int Time)
        {
            return null;
        }


        /// <summary>
        /// One overload takes a choiceselect ref, and the other takes dex, firdata and baud. Both
        /// return at once, leaving every ref argument with the caller's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HRCameraTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, ref UInt32 choiceselect)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HRCameraTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte baud)
        {
            return;
        }


        //博世14230 写ID
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IxdalinWriteDataByIdentifier14230(Byte[] IDs, Byte[] bss)
        {
            // IDs and bss are not read, so arrays of any length are accepted.
            return 0;
        }

        //博世14230 读指定ID数据

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataById14230(byte command1, byte command2, ref byte datanum, out Byte[] data)
        {
            // datanum is ref but untouched, so it keeps the caller's count. data is empty and the
            // result is 1.
            data = new byte[] { };
            return (int)ResponseError.发送失败;
        }


        //博世38 RD在线





        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YNIxdalinTesterOnline38RD(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        {
            // The 38RD and 33CRD online checks both leave the caller's ref flags unchanged.
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YNIxdalinTesterOnline33CRD(ref UInt32 UsbFlag, ref UInt32 EcuFlag)
        { return; }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CCIxdalin_ReadDTC(out Byte[] dtcs, out int num)
        {

            // dtcs is empty and num is 0, which agree with each other, while the result is 1
            // (发送失败).
            dtcs = new byte[] { };
            num = 0;

            return (int)ResponseError.发送失败;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CCIxdalin_ClearDiagInfo()
        {
            return 0;
        }





        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ACMTesterOnline(out UInt32 UsbFlag, out UInt32 EcuFlag, ref Byte manufactory)
        {
            // Sets UsbFlag to 1 and EcuFlag to 0 through the enum casts. manufactory is left as
            // the caller set it.
            UsbFlag = (UInt32)ResponseError.发送失败;
            EcuFlag = (UInt32)ResponseError.读取失败;
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ACMTesterOnline(out UInt32 UsbFlag, out UInt32 EcuFlag, byte dex, byte firdata, byte flashuse, ref Byte manufactory)
        {
            // Sets the same flags as the three-argument overload. dex, firdata and the flashuse
            // parameter, which hides the field, are not used.
            UsbFlag = (UInt32)ResponseError.发送失败;
            EcuFlag = (UInt32)ResponseError.读取失败;
            return;
        }
    }
}
