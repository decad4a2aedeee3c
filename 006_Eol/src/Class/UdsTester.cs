/*
 * Wraps a DiagnosticClient as a per-ECU diagnostic tester for an end-of-line station. A tester
 * built around a client keeps it in ls_uds. Its request helpers build raw UDS requests byte by
 * byte, send them through the client's Exchange, and turn the integer result into the nested
 * ResponseError or a Flash.ErrorCode. Seed-to-key routines for security access come from native
 * libraries bound with DllImport; several share one entry-point name and are told apart only by
 * parameter types. Per-ECU fields hold channel, baud and flag settings, and the static ones are
 * shared by every instance, as is the manufacturer code behind TestManfacture. A tester built by
 * name has no client, and Dispose clears isopen and drops the client, so request helpers need a
 * client-built, undisposed instance.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Eol.Class.DiagnosticClient;

namespace Eol.Class
{
    /// <summary>
    /// The class declares no base list, so Dispose below is an ordinary public method rather than
    /// an IDisposable implementation. A using statement cannot call it; owners must call Dispose
    /// themselves when a test ends.
    /// </summary>
    public class UdsTester
    {
        private IntPtr INVALID_HANDLE_VALUE;

        /// <summary>
        /// The client that every exchanging helper sends through. Only the DiagnosticClient
        /// constructor sets it; the name constructor leaves it null and Dispose resets it to null.
        /// On such an instance, SecurityAccess0x27New, Receive, WriteProjectVariable2EE_Project0x2E
        /// and VPPID30 throw NullReferenceException when they touch ls_uds.
        /// </summary>
        private DiagnosticClient ls_uds;
        #region NanoBCU
        /// <summary>
        /// Most ECU regions repeat this shape: a channel number, an auto-setting flag, often a baud
        /// byte and a read flag. Fields declared static hold one value for all UdsTester instances,
        /// so setting them from one tester changes what every other tester sees. The others live
        /// per instance.
        /// </summary>
        public int NanoBCUChannel;
        private bool Nanosetauto;
        public byte NanoBCUbaud;
        /// <summary>
        /// Static, so one value is shared by every tester in the process, not kept per connection.
        /// </summary>
        public static bool Nanoreadpvalve;
        public byte nanoflag;
        /// <summary>
        /// Binds the native export GenerateKeyEx with the platform's default calling convention.
        /// The caller passes the seed with its length in seedsize, a level, a variant string, and a
        /// key buffer it has allocated with that buffer's capacity in keysize. outsize travels by
        /// ref. The library is loaded on the first call, so a missing or mismatched file surfaces
        /// then as DllNotFoundException or EntryPointNotFoundException, not when the tester is
        /// built.
        /// </summary>
        [DllImport("NewBCUk063CU_DEV.dll", EntryPoint = "GenerateKeyEx")]
        public static extern string GenerateKeyEx(byte[] Seed, ushort seedsize, uint level, string Variant, byte[] Key, uint keysize, ref int outsize);
        #endregion
        #region New_BCU
        public int NewBCUChannel;
        private bool NewBCUsetauto;
        public static bool NewBCUreadpvalve;
        /// <summary>
        /// Takes the seed as a string and fills the caller's key array, returning a uint. The name
        /// seed2key is also used by the private instance method seed2key(byte[]) further down. C#
        /// chooses by argument list: a string plus an array binds this native call, and a single
        /// byte array binds the managed one.
        /// </summary>
        [DllImport("seed_inv.dll")]
        public static extern uint seed2key(string seed, byte[] key);
        #endregion
        //BCM
        #region BCM       
        private int NBBMChannel;
        private bool NBBMsetauto;
        public static bool NBBMreadpvalve;
        #endregion

        #region  BCM

        public int BCMChannel;
        private bool BCMsetauto;
        public byte BCMbaud;
        /// <summary>
        /// Per instance, unlike Nanoreadpvalve, NewBCUreadpvalve, SAMreadpvalve and the other
        /// static read flags. Two BCM testers therefore keep separate values here.
        /// </summary>
        public bool BCMreadpvalve;

        #endregion

        #region SAM
        public int SAMChannel;
        private bool SAMsetauto;
        public static bool SAMreadpvalve;
        #endregion


        #region TFT
        private int TFTChannel;
        private bool TFTsetauto;
        public static bool TFTreadpvalve;
        /// <summary>
        /// Created empty with each instance under either constructor. It is separate from the
        /// tables that the static TFTGetSingleFromFile and TFTget_jiankongdata take or return.
        /// </summary>
        private System.Data.DataTable dtexcel = new System.Data.DataTable();
        /// <summary>
        /// Fixed buffers of 16, 17 and 17 bytes, allocated with each instance. Code filling them
        /// must stay within these lengths, or the runtime throws IndexOutOfRangeException.
        /// </summary>
        private byte[] data21 = new byte[16];
        private byte[] data22 = new byte[17];
        private byte[] data23 = new byte[17];
        #endregion

        #region Ixdalin_NG
        private int IXDALIN_NGChannel;
        private bool IXDALIN_NGsetauto; 
        /// <summary>
        /// Private and static: one value shared by all instances and reachable only from inside
        /// this class.
        /// </summary>
        private static bool IXDALIN_NGreadpvalve;
        #endregion

        #region HMK
        private int HMKChannel;
        private bool HMKsetauto;
        private byte HMKbaud;
        public static bool HMKreadpvalve;
        #endregion

        #region QMK
        private int RTChannel;
        private bool RTsetauto;
        private byte RTbaud;
        private static bool RTreadpvalve;

        private int QMKChannel;
        private bool QMKsetauto;
        private byte QMKbaud;
        public static bool QMKreadpvalve;

        #endregion

        #region QMKC 
        private int QMKCChannel;
        private bool QMKCsetauto;
        private byte QMKCbaud;
        #endregion

        #region GCMK 
        private int GCMKChannel;
        private bool GCMKsetauto;
        private byte GCMKbaud;
        public static bool GCMKreadpvalve;
        #endregion

        #region Wise15
        private int Wise15Channel;
        #endregion
        #region Wise10
        private int Wise10ChannelWP;
        #endregion
        #region Wise10
        private int Wise10CANChannel;
        #endregion 
        #region Wise13
        private int Wise13CANChannel;
        #endregion           
        #region EDC17
        private int EDC17Channel;
        #endregion
        #region NMK
        private int NMKChannel;
        private bool NMKsetauto;
        private byte NMKbaud;
        private bool NMKreadpvalve;
        #endregion

        #region ACM
        private int ACMChannel;
        private bool ACMsetauto;
        public static bool ACMreadpvalve;
        /// <summary>
        /// Public and per instance, starting at 1. ACMTesterOnline has a parameter of the same name
        /// that hides this field inside that method.
        /// </summary>
        public byte flashuse = 1;
        #endregion

        #region WPNG13
        public int WPNG13Channel;
        private bool WPNG13setauto;
        public bool WPNG13readpvalve;
        private byte WPNG13baud;
        private int WPNG13flag;
        private bool wpng13;
        #endregion

        #region QUANETOR
        public int WPNG15Channel;
        private bool WPNG15setauto;
        public bool WPNG15readpvalve;
        private byte WPNG15baud;
        #endregion

        #region KNORR
        public int KNORRChannel;
        private bool KNORRsetauto;
        public static bool KNORRreadpvalve;
        private byte KNORRbaud;
        private int KONRRflag;
        #endregion

        #region PCU
        private int PCUChannel;
        private bool PCUsetauto;
        public static bool PCUreadpvalve;
        public byte PCUbaud;
        #endregion
        #region WPEcontrols
        public int WPEcontrolsChannel;
        private bool WPEcontrolssetauto;
        public bool WPEcontrolsreadpvalve;
        private byte WPEcontrolsbaud;
        #endregion

        /// <summary>
        /// Static and mutable, starting at 250 before the class is first used. It is one value for
        /// the whole process, unlike CHN1_ID, which is a compile-time constant.
        /// </summary>
        public static int AOLIANACChannel = 250;
        /// <summary>
        /// Outcome codes for the request helpers. The low values describe the exchange itself, and
        /// the rest share numbering with UDS negative response codes, so ToResponseError can cast
        /// such a code straight to a member.
        /// </summary>
        public enum ResponseError
        {
            /// <summary>
            /// The four exchange outcomes occupy 0x00 to 0x03, and 成功 is 3, not 0. So
            /// (int)ResponseError.成功 is not the client's success code; callers must compare against
            /// the member, never against 0.
            /// </summary>
            写入失败 = 0x02,
            读取失败 = 0x00,
            发送失败 = 0x01,
            成功 = 0x03,
            /// <summary>
            /// From here the values line up with reply codes, so a code of 0x7E or 0x7F maps to its
            /// member by value. 0x2E and 0x34 are defined as well, so ToResponseError returns those
            /// members for those exact codes.
            /// </summary>
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            安全认证失败 = 0x34,
        }

        /// <summary>
        /// Static manufacturer code shared by all testers. TestManfacture reads it, so any instance
        /// reports the last value stored here by any code.
        /// </summary>
        public static byte manufactory;

        #region seed2key
        /// <summary>
        /// The seed2keyXX overloads each bind the export seed2key, but in different libraries, with
        /// the Cdecl convention. Which library runs depends only on the argument types at the call:
        /// (char[], byte[]) reaches seed_0F.dll, (byte[], byte[]) the seedkey11 library, and
        /// (char[], byte[], byte[]) the EDC17 library. Changing a caller's seed from char[] to
        /// byte[] therefore switches libraries without any compile error.
        /// </summary>
        [DllImport("seed_0F.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2keyXX(char[] Seed, byte[] Key);
        /// <summary>
        /// Same export name as above but from seed_03.dll, under its own method name, so no
        /// overload choice is involved. The seed is passed as a char array and the key array is
        /// filled by the library.
        /// </summary>
        [DllImport("seed_03.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key03(char[] Seed, byte[] Key);
        /// <summary>
        /// The net10A, net13J and net11 bindings take the seed as a byte array and each load a
        /// separate library. Their distinct method names keep each caller tied to one library.
        /// </summary>
        [DllImport("seedvehicle_10A.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key_net10A(byte[] Seed, byte[] Key);
        [DllImport("seedvehicle_13J.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key_net13J(byte[] Seed, byte[] Key);
        /// <summary>
        /// Byte-array overload of seed2keyXX. A call with two byte arrays lands here, not in
        /// seed_0F.dll.
        /// </summary>
        [DllImport("seedkey11_UDS0x15_17_x86.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2keyXX(byte[] Seed, byte[] Key);

        [DllImport("seedvehicle_wise11net.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key_net11(byte[] Seed, byte[] Key);

        /// <summary>
        /// Three-argument overload of seed2keyXX: a char-array name comes before the seed and key,
        /// and the argument count alone selects this library.
        /// </summary>
        [DllImport("seedvehicleZQEDC17V791.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2keyXX(char[] Name, byte[] Seed, byte[] Key);
        #endregion

        #region Nano_BCU
        #region 上线
        /// <summary>
        /// Keeps the caller's client instead of creating one. Nothing in this class closes that
        /// client, and Dispose only drops the reference, so the owner decides when the box
        /// connection ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester(DiagnosticClient uds)
        {
            ls_uds = uds;
        }
        /// <summary>
        /// choiceselect is passed by ref, so the caller must assign it before calling. UsbFlag and
        /// EcuFlag are out parameters and need no initial value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NanoBCUTesterOnline(out uint UsbFlag, out uint EcuFlag,ref uint choiceselect)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NanoBCUTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion

        #region 外部调用函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  UdsTester.ResponseError Ixdalin_TMSRequestDownloadCode(byte[] startaddress, byte[] size)
        { 
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion


        #region 读ECU的DTC诊断故障码
        /// <summary>
        /// 读ECU的DTC诊断故障码
        /// </summary>
        /// <param name="cmd">数据包第1个字节，一般为03或4B，03:读当前存储故障码，主要用于日常读故障使用; 4B:读偶发故障码</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int  NanoBCUReadDtc(byte cmd, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        #endregion
        #region 清DTC诊断故障码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NanoBCUClearDTC()
        {
            return 0;
        }

        #endregion

        #region 求GATEWAYkey
        /// <param name="accmode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  uint GetGATEWAYKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion

        #region 求BCUkey
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetBCUKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion

        #region 求BCUkey
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetBCUKeynew(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Int32ToByte(int u)
        {
            return null;
        }

        #region GATEWAY库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError GATEWAYBOSCH_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region BCUKey
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public UdsTester.ResponseError NanoBCU_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }


        #endregion

        #region BCUKey
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError NanoBCU_SecurityAccessNew(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region 写特定数据ID标识符
        /// <summary>
        /// 写特定数据ID标识符
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NanoWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        #endregion

        #endregion

        #region New_BCU
        #region 上线
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewBCUTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewBCUTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion
        #region 外部调用函数
        #endregion

        #region 读开闭锁次数
        #endregion



        #region 读ECU的DTC诊断故障码
        /// <summary>
        /// 读ECU的DTC诊断故障码
        /// </summary>
        /// <param name="cmd">数据包第1个字节，一般为03或4B，03:读当前存储故障码，主要用于日常读故障使用; 4B:读偶发故障码</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewBCUReadDtc(byte cmd, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        #endregion
        #region 清DTC诊断故障码
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewBCUClearDTC()
        {
            return 0;
        }
        #endregion

        #region 求key
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetNBCUKey1(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToHexString(byte[] KeyArray)
        {
            return null;
        }

        #region NewBCU库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError NewBCU_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion




        #region 写特定数据ID标识符
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        #endregion

        #endregion

        #region EDC17
        #region 上线
        /// <summary>
        /// Unlike the NewBCUTesterOnline forms, the flags here are ref. The caller must assign both
        /// before the call, and whatever the caller passed is what it reads afterwards unless the
        /// method writes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewBCUTesterOnlineF(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NewBCUTesterOnlineSubF(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        #endregion
        #region 求key
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetNewBCUKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion
        #endregion


        #region HHBCM
        #region 安全访问
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError HHBCM_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region 刷写
        #region 例程符合判断检查
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewBCU_Routine85()
        {
            return 0;
        }
        #endregion
        #region 总的例程
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewBCU_Routine28()
        {
            return 0;
        }
        #endregion
        #region 校验
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError NewBCUCheckFlash()
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion
        #region 擦除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError NewBCUEraseMemory()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion
        #region 下载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NewBCUBtloader()
        {
            return 0;
        }
        #endregion
        #endregion

        #region 读DTC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HHBCMReadDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        #endregion
        #region 清DTC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HHBCMClearDTC()
        {
            return 0;
        }
        #endregion
        #region 读ID
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HHBCMTOOL_ReadID(byte[] IDs, ref byte[] bss)
        {
            return 0;
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NBBMTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NBBMTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion

        #region BCM
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCMTesterOnline(out uint UsbFlag, out uint EcuFlag,ref uint choiceselect)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCMTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        #region 读DTC诊断故障码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BCMReadDtc(byte cmd, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        #endregion

        #region 清DTC诊断故障码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BCMClearDTC()
        {
            return 0;
        }

        #endregion

        #region 求key
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetBCMKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }
        #endregion
        #region BCM安全访问
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError BCM_SecurityAccess(byte AccMode, int ECUtype)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region 写特定数据ID标识符
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BCMWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        #endregion
        #endregion

        #region SAM
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SAMTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SAMTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        #endregion    
        #region TFT
        /// <summary>
        /// manufacturer is a ref parameter of its own, not the static manufactory field. Updating
        /// one leaves the other unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TFTTesterOnline(out uint UsbFlag, out uint EcuFlag, ref byte manufacturer)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TFTTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata,ref byte manufacturer)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SacReadOdo(byte[] data,int sleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetTFTKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }

        #region TFT库对应的Session以及安全认证

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError TFT_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion

        #region 写特定数据ID标识符

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TFTWriteDataByIdentifier(byte[] IDs, ref byte[] bss)
        {
            return 0;
        }
        #endregion
        #region 例程控制
        #region 例程符合判断检查

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError TFTVCUCheckSum()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion



        #region VCU总的顺序初始化
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InitialParameter()
        {
            return 0;
        }

        #endregion
        #endregion
        #region NXP36号服务sector写入
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZuBao(ref byte[] bt_arr, int arr_len, string id)
        {

        }

        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Data.DataTable TFTGetSingleFromFile(string Filenames, string signal_id)
        {
            return null;
        }
       
        #region  NXP的数据监控配置取数
        /// <summary>
        /// NXP的数据监控配置取数
        /// </summary>
        /// <param name="dt">DataTable数据源</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Data.DataTable TFTget_jiankongdata(System.Data.DataTable dt)
        {
            return null;
        }
        #endregion
        #endregion

        #region NXPKey

        #endregion
        #region Ixdalin_NG
        #region 上线
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Ixdalin_NGTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Ixdalin_NGTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }
        #endregion
        #region IxdalinNGKey
        #region BCM库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NG_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #endregion



        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGEraseMemory(byte[] address, byte[] EndAddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGEraseMemory1(byte[] address, byte[] EndAddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #region 清DTC诊断故障码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Ixdalin_NGClearDTC()
        {
            return 0;
        }
        #endregion
        #region ECU复位
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Ixdalin_NGECUReset(byte type,byte TimeLen)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IXDALIN_NG_83(byte type)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IXDALIN_NG_33(byte type)
        { 
            return true;
        }
        #endregion


        #region 文件下载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestDownloadCode(byte[] startaddress, byte[] size)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestDownloadCode1(byte[] startaddress, byte[] size)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestDownloadData(byte[] startaddress, byte[] size)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestDownloadCB(byte[] startaddress, byte[] size)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion


        #region 文件校验
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumCode(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumCode1(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumCB(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumCB1(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumData(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGCheckSumData1(byte[] startaddress, byte[] endaddress)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestUpload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return (UdsTester.ResponseError)(object)null;
        }

        #region 开闭锁次数——登陆
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Ixdalin_NGEOLLoginWrite(byte Num,double xs)
        {
            return 0;
        }
        #endregion

        #region 总的顺序文件加载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region 总的顺序数据加载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Ixdalin_NGChecksum2(byte type)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion
        #endregion

        #region HMK
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMKTesterOnline(out uint UsbFlag, out uint EcuFlag, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMKTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  UdsTester.ResponseError HMK_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError HMKEraseMemory()
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion

        #region RT
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyStringToByte(string s, byte[] b, int s_begin, int byte_begin)
        {
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TCUTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
            return (byte[])null;
        }

        #region 读DTC

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TCUReadDTC(byte[] cmd, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        #endregion

        #region 清DTC

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TCUClearDTC()
        {
            return 0;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TCUReadOneDTC(byte[] cmd, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        #endregion

        #region 变速箱安全访问

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError TCU_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion

        #region key

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint TCUGetBCUKey(byte[] dwSeed,  byte accmode)
        {
            return 0;
        }
        #endregion

        #endregion

        #region Retarder
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RetarderTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RetarderTesterOnline(out uint UsbFlag, out uint EcuFlag , byte dex, byte firdata,byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RetarderReadDTC(byte cmd, out byte[] dtc, out int dtc_num)
        {
            dtc = null;
            dtc_num = 0;
            return 0;
        }

        /// <summary>
        /// 清故障码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RetarderClearDTC()
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RetarderReadID(byte Type, ref byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Retarder_IntegratedTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Retarder_IntegratedTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Retarder_IntegratedReadDTC(byte cmd, out byte[] dtc, out int dtc_num)
        {
            dtc = null;
            dtc_num = 0;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Retarder_IntegratedClearDTC()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Retarder_IntegratedReadID(byte[] Type, ref byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Data.DataTable Retarderget_jiankongdata(System.Data.DataTable dt)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RetarderReadDataByIdentifier(byte IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearIxdalinDTC()
        {
            return 0;
        }
        #endregion
        #region ETC1
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ETC1TesterOnline(byte[] bt, byte dex, byte firdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendPljsFrames(byte[] ids, byte dex, byte firdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void send_frame()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void end_pldq()
        {
        }
        #endregion

        #region Ford_AMT

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTReadIdentification(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTInputOutputControl(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }



        /// <summary>
        /// 读故障码
        /// </summary>
        /// <param name="dtcnum">故障码数量</param>
        /// <param name="dtc">输出故障码数组</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTReadDtc(out byte dtcnum, out byte[] dtc)
        {
            dtcnum = 0;
            dtc = null;
            return 0;
        }



        #region 清DTC

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTClearDTC()
        {
            return 0;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AMTStartRoutineByLd(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DensonReadDatabyLocalID(byte ID, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DensoClearDTC()
        {
            return 0;
        }

        #region Denso
        /// <summary>
        /// GPSWriteDataById has four overloads, chosen by argument shape: identifiers and data
        /// alone; plus overtime and sendsleep; plus a ref returnvalue; or with all of these.
        /// Dropping or adding trailing arguments at a call site silently picks a different
        /// overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById(byte[] IDs, byte[] bss)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById(byte[] IDs, byte[] bss, int overtime, int sendsleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById1(byte[] IDs, byte[] bss)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById1(byte[] IDs, byte[] bss, int overtime, int sendsleep)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSReadDtc(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById(byte[] IDs, byte[] bss, ref byte[] returnvalue)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GPSWriteDataById(byte[] IDs, byte[] bss, ref byte[] returnvalue, int overtime, int sendsleep)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DMPWriteDataById(byte[] IDs, byte[] bss)
        {
            return 0;
        }

        #endregion

        #region  天纳科
        #region 库使用方式，必须通过功能定义报文，封装操作步骤
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TennecoInitID(byte dex, byte firdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TennecoStartActive(byte[] cmd, int sleeptime)
        {
            return (byte[])null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TennecoReadState(byte[] cmd, int sleeptime)
        {
            return (byte[])null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoChangeToDCANReadFrame(byte cmd, ref byte[] rb, byte dex, byte firdata)
        {
            return 0;
        }

        //短整数 转换为Int16类型


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ByteToInt16(byte[] b, int len, int beginindex)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoReadSignal_id01(byte id, byte pid, ref byte[] rv)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoReadSignal_id02(byte id, byte pid, ref byte[] rv)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoReadSignal_MutilPackage(byte id, byte pid, ref byte[] rv, byte firdata)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoACUReadSignal_MutilPackage(byte id, byte pid, ref byte[] rv)
        {
            return 0;
        }

        #region 安全访问
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoACU_SecurityAccess(byte AccMode)
        {
            return 0;
        }
        #endregion

        #region 写数据标识符
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        #endregion
        #endregion
        #region 天纳科ACU诊断
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoACUReadDtc(byte mode, out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        /// <summary>
        /// 清天纳科DTC
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoACUClearDTC()
        {
            return 0;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TennecoReadInfoType(byte infotype, ref byte[] dtc)
        {
            return 0;
        }
        #endregion

        #region DMK
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QMKTesterOnline(out uint UsbFlag, out uint EcuFlag, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QMKTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QMKCTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void QMKCTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        #region MK库对应的Session以及安全认证



        #endregion
        #endregion

        #region GCMK
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GCMKTesterOnline(out uint UsbFlag, out uint EcuFlag, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GCMKTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud, ref byte lsflag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError QMK_GCMKEraseMemory()
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion

        #region WeiChai

        #region wise 15库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Wise15TesterOnline(out uint UsbFlag, out uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPNG15TesterOnline(out uint UsbFlag, out uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCWise15ReadAddress(byte[] address, byte length, ref byte[] data)
        {
            return 0;
        }

        #endregion





        #region wise 10库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPWise10TesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WCWise10TestOnline(out uint usbflag, out uint ecuflag, byte canflag, byte idflag, byte baudrateflag)
        {
            usbflag = 0;
            ecuflag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChai_SecurityAccess(byte AccMode,string ECUtype)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCWise10ReadAddress(byte[] address, byte length, ref byte[] data)
        {
            return 0;
        }



        #region 开闭锁次数——登陆
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RoutineControlLoginWrite(double xs)
        {
            return 0;
        }
        #endregion
        #region 开闭锁次数——登陆10BWP
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RoutineControlLoginWrite10BWP(double xs)
        {
            return 0;
        }
        #endregion
        #region 总的顺序文件加载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChaiRequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Wise11RequestUpload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError TransferData(byte[] data)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        #endregion
        #region 例程符合判断检查
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError QuestRoutineResults()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WeiChai_Session(byte type)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChaiReadSecurityAccess(byte AccMode, string ECUtype)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region wise 11库
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChaiSecure11(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region wise 13库





        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WCWise13TestOnline(out uint usbflag, out uint ecuflag, byte canflag, byte idflag, byte baudrateflag)
        {
            usbflag = 0;
            ecuflag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChai13_SecurityAccess(byte AccMode,string ECUtype)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCWise13ReadAddress(byte[] address, byte length, ref byte[] data)
        {
            return 0;
        }



        #region 开闭锁次数——登陆
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RoutineControlLoginWrite13(double xs)
        {
            return 0;
        }
        #endregion
        #region 总的顺序文件加载
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChai13RequestDownload(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion
        #region 例程符合判断检查
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError QuestRoutineResults13()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WeiChai13_Session(byte type)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError WeiChai13ReadSecurityAccess(byte AccMode, string ECUtype)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region EDC17

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EDC17TesterOnline(out uint UsbFlag, out uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        #region 读ECU的DTC诊断故障码
        /// <summary>
        /// 读ECU的DTC诊断故障码
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCEDC17ReadTrouble14230(ref byte[] dtc)
        {
            return 0;
        }
        #endregion

        #region 清DTC诊断故障码

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCEDC17ClearTrouble14230()
        {
            return 0;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WCEDC17ReadAddress(byte[] address, byte length, ref byte[] data)
        {
            return 0;
        }





        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadECUIdentification14230(byte[] did, ref byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByLocalId14230(byte[] id, ref byte[] data)
        {
            return 0;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WriteDataByLocalId14230(byte[] id,
                                       byte[] data)
        {
            return 0;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError EDC17SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }



        #region 开闭锁次数——登陆


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EscapeCode14230(double xs)
        {
            return 0;
        }
        #endregion
        #region
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError RequestDownload14230(byte[] Address, byte[] Size, ref byte[] ReturnByte)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError TransferData14230(byte[] data)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError ExitTransferData()
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError startRoutineCSAdjustment()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region 例程符合判断检查


        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError QuestRoutineResults14230()
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DeleteUnVisibleChar(string sourceString)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearFolder(string dir)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Data.DataTable DeleteRowsFromDatatable(System.Data.DataTable dt, string comm_condition, string conditions)
        {
            return null;
        }

        #region 写特定数据ID标识符
        /// <summary>
        /// A second WriteDataByIdentifier further down adds an int sleepTime. A call with three
        /// arguments binds there, and a call with two binds here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIdentifier(byte[] IDs, ref byte[] bss)
        {
            return 0;
        }
        #endregion
        #endregion

        #region NMK
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Int64ToByteU(long u)
        {
            return null;
        }

        #region 文件下载


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ECIClearDTC()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ECIRoutineControl(byte[] cmdContent)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ECIRoutineControl(byte[] cmdContent, ref byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ECIInputOutputControl(byte[] cmdContent, ref byte[] data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(byte type, out byte[] dtc, byte sleepTime)
        {
            dtc = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WriteDataByIdentifier(byte[] IDs, byte[] bss, int sleepTime)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NMKTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baudRate)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NMKTesterOnline(out uint UsbFlag, out uint EcuFlag)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NMKSecurityAccess(byte AccMode)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VCUCheckSum(int sleepTime)
        {
            return 0;
        }
        #endregion

        #region 开闭锁次数——登陆
        #endregion

        #region 总的顺序文件加载

        #endregion

        #region 总的顺序数据加载

        #endregion
        #endregion

        #region ACM
        /// <summary>
        /// The parameter manufactory hides the static field of the same name within this method.
        /// Inside it, the bare name means the parameter, and the shared value must be written
        /// UdsTester.manufactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ACMTesterOnline(out uint UsbFlag, out uint EcuFlag,ref byte manufactory)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        /// <summary>
        /// Both flashuse and manufactory hide fields here. An assignment to either bare name
        /// changes only the parameter; reaching the fields needs this.flashuse and
        /// UdsTester.manufactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ACMTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata,byte flashuse,ref byte manufactory)
        {
            UsbFlag = 0;
            EcuFlag = 0;
        }

        #region  ACM库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError ACM_SecurityAccess(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint GetACMKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }

        #endregion

        #region  ACM1库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError ACM_SecurityAccess2(byte AccMode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion

        #region  ACM2库对应的Session以及安全认证
        /// <param name="AccMode">安全访问模式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError ACM_SecurityAccess3(byte AccMode)
        {
            return (DiagnosticClient.ResponseError)(object)null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetACMKey2(byte[] dwSeed, byte accmode)
        {
            return (byte[])null;
        }




        /// <summary>
        /// Private instance overload of the name seed2key. A call with a single byte array binds
        /// here, while a string and an array bind the native seed2key from seed_inv.dll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  byte[] seed2key(byte[] seed)
        {
            return (byte[])null;
        }

        #endregion


        #region 清DTC诊断故障码
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IN_AMTClearDTC()
        {
            return 0;
        }
        #endregion
        #endregion

        #region WPNG13
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPNG13TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPNG13TesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
        }
        #endregion
        #region QUANETOR
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPNG15TesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPNG15TesterOnlineT(ref uint UsbFlag, ref uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
        }
        #endregion

        #region KNORR


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KNORRTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        /// <summary>
        /// The parameter KNORRbaud hides the field of the same name. Inside this method only
        /// this.KNORRbaud reaches the stored baud byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KNORRTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata,byte KNORRbaud)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError KNORR_SecurityAccess(byte AccMode, int mode)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] KNORRkey(byte[] seed, int mode)
        {
            return (byte[])null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Int16ToByte(int u)
        {
            return (byte[])null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError KNORRCheckFlash(byte[] fn)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError Public31Send(byte[] fn)
        {
            return (UdsTester.ResponseError)(object)null;
        }
        #endregion
        #region PCU
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCUTesterOnline_E6(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCUTesterOnline_E6Sub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCUTesterOnline_Public(ref uint UsbFlag, ref uint EcuFlag, byte[] Sendid, byte[] ReceiveID)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PCUTesterOnline_PublicSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte[] Sendid, byte[] ReceiveID)
        {
        }


        #endregion

        #region WPEcontrols

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPEcontrolsTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WPEcontrolsTesterOnlineT(ref uint UsbFlag, ref uint EcuFlag, byte CanIndex, byte frameType, byte baudRate)
        {
        }
        #endregion

        /// <summary>
        /// The flags are ref int here, where the other online methods use uint. Callers need int
        /// variables and must assign them first; manufactory is again a parameter hiding the static
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AOLIANACTesterOnline(ref int UsbFlag, ref int EcuFlag,ref byte manufactory)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AOLIANACTesterOnlineSub(ref int UsbFlag, ref int EcuFlag, byte dex, byte firdata, byte baud, ref byte manufactory)
        {
        }

        #region Tester named by the form that owns it (DCU70/SCRActiveTest)
        /// <summary>
        /// True while a test holds the link open; StopThread ends the link's traffic, Dispose lets
        /// the client go.
        /// </summary>
        public bool isopen;

        /// <summary>
        /// The name is not stored and ls_uds stays null. On this instance only isopen, StopThread,
        /// Dispose and the members that do not touch the client are usable.
        /// </summary>
        public UdsTester(string name)
        {
        }

        public void StopThread()
        {
            // Only clears the flag and does not interrupt or join anything. A loop that should
            // stop must read isopen itself.
            isopen = false;
        }

        public void Dispose()
        {
            // Clears isopen before dropping the client, so a loop watching the flag sees false
            // first. Calling Dispose twice is harmless, since both steps only assign.
            StopThread();
            // Drops this tester's reference only; the client object itself is not closed here.
            ls_uds = null;
        }
        #endregion

        #region WISE15 EOL
        /// <summary>
        /// What the tester knows of the ECU it talks to: its type (0x0C for 13C, 0x0E for 13E...)
        /// and its protocol variant.
        /// </summary>
        public class EcuInformation
        {
            /// <summary>
            /// Both properties stay 0 until a caller sets them; nothing in this class assigns them.
            /// </summary>
            public int EcuType { get; set; }
            public int Protocol { get; set; }
        }

        /// <summary>
        /// Getter-only and created once per tester, so every read returns the same object. Callers
        /// change EcuType and Protocol on it in place.
        /// </summary>
        public EcuInformation ECUInfomation { get; } = new EcuInformation();

        /// <summary>
        /// The tester's manufacturer code (the shared manufactory).
        /// </summary>
        public byte TestManfacture
        {
            // Reads the static field, so two testers always report the same value.
            get { return manufactory; }
        }

        /// <summary>
        /// The manufacturer code as the trace names it (two hex digits).
        /// </summary>
        public string GetTestName(byte manufacturer)
        {
            // Always two uppercase hex digits for a byte, for example 0x0C gives "0C", 5 gives
            // "05" and 255 gives "FF".
            return manufacturer.ToString("X2");
        }

        /// <summary>
        /// SecurityAccess (27 sub data...): 成功 on a positive reply, which stays in the client's
        /// RequestCommands (67 sub seed...), len then being its length after 67 sub (the seed's);
        /// else the failure and len 0. functional: where the helpers address the ECU functionally
        /// (功能寻址); the station's box sends every request on its one identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError SecurityAccess0x27New(byte sub, byte[] data, out int len, bool functional)
        {
            // The request is the service byte, the sub-function, then data. For a seed request
            // with sub 01 and empty data, the request is the two bytes 27 01; a null data array
            // throws NullReferenceException here.
            byte[] request = new byte[2 + data.Length];
            request[0] = 0x27;
            request[1] = sub;
            Array.Copy(data, 0, request, 2, data.Length);
            // Exchange returns an int result and hands the reply back through out. Only a result
            // of 0 is treated as a reply worth measuring.
            int rc = ls_uds.Exchange(request, out byte[] reply);
            // Subtracts the echoed 67 and sub byte. For example, reply 67 01 A1 B2 C3 D4 is 6
            // bytes, giving len 4, the seed's length. Any nonzero result sets len to 0 without
            // reading reply.
            len = rc == 0 ? reply.Length - 2 : 0;
            // Converts the client's result, not the reply bytes, so 0 becomes 成功 and other codes
            // follow ToResponseError.
            return ToResponseError(rc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError SecurityAccess0x27New(byte sub, byte[] data, bool functional)
        {
            // Same request; the seed length is computed and discarded, for callers that only need
            // the outcome.
            return SecurityAccess0x27New(sub, data, out int len, functional);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError SecurityAccess0x27New(byte sub, byte[] data, out int len)
        {
            // Passes functional as false; otherwise identical to the full form.
            return SecurityAccess0x27New(sub, data, out len, false);
        }

        /// <summary>
        /// The outcome of the request last sent with DiagnosticClient.USDTSend for the EOL value
        /// item: 操作成功 (pg set to progress) when its positive reply came, or when needReply is
        /// false; else 进入Session失败.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Flash.ErrorCode Receive(bool needReply, Flash.EolData item, ref int pg, int progress)
        {
            // RequestCommands is checked only when a reply is required. With needReply false, the
            // method succeeds even when nothing was received.
            if (needReply && ls_uds.RequestCommands == null)
                return Flash.ErrorCode.进入Session失败;
            // pg changes only on success; on the 进入Session失败 path it keeps the caller's value. For
            // example, progress 40 with a reply present returns 操作成功 with pg 40.
            pg = progress;
            return Flash.ErrorCode.操作成功;
        }

        /// <summary>
        /// Writes an EOL value with WriteDataByIdentifier (2E, the identifier in value.Address,
        /// then value.Data read as hex digit pairs, an odd count with a leading 0): 操作成功 and
        /// pg 100 on a positive reply, else 操作失败 and pg 0 (also for Data that is not hex).
        /// singlePackage: the value in one request (单包写入); the box's ISO 15765-2 segments
        /// any length, so both forms send one request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Flash.ErrorCode WriteProjectVariable2EE_Project0x2E(Flash.EolData value, out int pg, bool singlePackage = false)
        {
            // Set first so every failure return leaves pg at 0; an out parameter must be assigned
            // on every path anyway.
            pg = 0;
            // A null Data becomes an empty string, so the request carries only the service byte
            // and the identifier and is still sent.
            string hex = (value.Data ?? "").Trim();
            // Pads on the left so pairs align from the end. For example, "1A2B3" becomes "01A2B3"
            // and yields the bytes 01 A2 B3.
            if (hex.Length % 2 == 1)
                hex = "0" + hex;
            // Three header bytes plus one per digit pair, so "01A2B3" gives a 6-byte request.
            byte[] request = new byte[3 + hex.Length / 2];
            request[0] = 0x2E;
            // Only the low 16 bits of Address go out, high byte first. For example, 0xF190 gives
            // F1 then 90.
            request[1] = (byte)(value.Address >> 8);
            request[2] = (byte)value.Address;
            for (int i = 0; i < hex.Length / 2; i++)
            {
                // Parses straight into the request. HexNumber allows whitespace around a pair, so
                // "12 34" (padded to "012 34") goes out as 01 02 34, not refused. A pair such as
                // "G1" fails, and the method returns before anything is sent.
                if (!byte.TryParse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out request[3 + i]))
                    return Flash.ErrorCode.操作失败;
            }
            // The reply is discarded; any nonzero result from Exchange counts as failure, with pg
            // left at 0.
            if (ls_uds.Exchange(request, out _) != 0)
                return Flash.ErrorCode.操作失败;
            // 100 is set only after the exchange succeeds.
            pg = 100;
            return Flash.ErrorCode.操作成功;
        }

        /// <summary>
        /// Reads the ECU's identifier 0030 (22 00 30); the box result: 0 when it answers
        /// positively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VPPID30()
        {
            // Returns the client's result code unchanged, 0 on success, and discards the reply
            // bytes.
            return ls_uds.Exchange(new byte[] { 0x22, 0x00, 0x30 }, out _);
        }

        /// <summary>
        /// A box result (DiagnosticClient.Exchange) as a ResponseError: 0 gives 成功, 1 发送失败,
        /// 2 读取失败; a negative response code the enum names (22, 31, 33, 7E, 7F) gives that
        /// member, any other 安全认证失败.
        /// </summary>
        private static UdsTester.ResponseError ToResponseError(int rc)
        {
            // Results 0, 1 and 2 map by meaning, not by value. For example, result 0 yields 成功,
            // whose numeric value is 3.
            switch (rc)
            {
                case 0:
                    return ResponseError.成功;
                case 1:
                    return ResponseError.发送失败;
                case 2:
                    return ResponseError.读取失败;
            }
            // The 0x10 floor keeps raw results 0x03 to 0x0F from being cast to a same-valued
            // member such as 成功 (3). For example, 0x33 gives 安全认证过期 and 0x7F gives
            // 当前Session不支持ID服务, while 0x35 is not defined and falls through.
            if (rc >= 0x10 && Enum.IsDefined(typeof(ResponseError), rc))
                return (ResponseError)rc;
            // Catches undefined codes, negative results, and 3 to 0x0F. A caller therefore cannot
            // tell these apart from a real 0x34 reply.
            return ResponseError.安全认证失败;
        }
        #endregion

        /// <summary>
        /// CAN channel 1 (channel A).
        /// </summary>
        public const int CHN1_ID = 0;

        /// <summary>
        /// Closes CAN channel A of the program's CAN box (the box has one); its next use opens it again.
        /// </summary>
        public static void CANPie_CloseChannel_A(int channel)
        {
            // Builds a fresh client and calls usb_close on it instead of using any tester's
            // ls_uds, so no tester instance is needed. The channel argument does not select
            // anything in this body.
            new DiagnosticClient().usb_close();
        }
    }
}
