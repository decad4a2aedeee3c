using Ft_xx2_dll;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FT_STATUS = Eol.Class.ScanDevInfo.FT_STATUS;

namespace Eol.Class
{
    public partial class DiagnosticClient
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so this records the moment each
        /// instance was created.
        /// </summary>
        public DateTime IniTime = System.DateTime.Now;
        /// <summary>
        /// These statics are shared by every DiagnosticClient instance. Setting canchannel from one
        /// client changes it for all of them.
        /// </summary>
        public static bool ChangeCanKey;
        public static bool UploadLimitless = false;
        public static int canchannel;

        public static bool EnableDataLogging = false;

        private static string logFilePath;
        /// <summary>
        /// BlockingCollection is unbounded by default, so producers never block. Entries pile up in
        /// memory if nothing consumes them.
        /// </summary>
        private static BlockingCollection<LogEntry> logQueue = new BlockingCollection<LogEntry>();
        private static Thread logThread;
        private static CancellationTokenSource logCts = new CancellationTokenSource();
        private static bool isLogInitialized = false;
        /// <summary>
        /// This lock guards the one-time setup tracked by isLogInitialized. Check and set that flag
        /// only while holding it, so two threads cannot both start a logger.
        /// </summary>
        private static readonly object initLock = new object();

        /// <summary>
        /// FT_Open takes a zero-based device index and returns the handle through the ref argument.
        /// That handle must later be released with FT_Close.
        /// </summary>
        [DllImport("ftd2xx.dll", CharSet = CharSet.Auto)]
        public static extern FT_STATUS FT_Open(int iDevice, ref IntPtr ftHandle);

        [DllImport("ftd2xx.dll", CharSet = CharSet.Auto)]
        public static extern FT_STATUS FT_Close(IntPtr ftHandle);

        /// <summary>
        /// nBytes receives the count actually written, which can be less than count. Compare it
        /// with count rather than relying only on the returned status.
        /// </summary>
        [DllImport("ftd2xx.dll", CharSet = CharSet.Auto)]
        public static extern FT_STATUS FT_Write(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        /// <summary>
        /// nBytes receives how many bytes are waiting in the receive queue. Use it to size a
        /// following FT_Read so the read does not block waiting for more.
        /// </summary>
        [DllImport("ftd2xx.dll", CharSet = CharSet.Auto)]
        public static extern FT_STATUS FT_GetQueueStatus(IntPtr hWrite, ref int nBytes);

        /// <summary>
        /// This import returns a raw UInt32 instead of FT_STATUS, so callers compare the result
        /// numerically rather than against enum members.
        /// </summary>
        [DllImport("ftd2xx.dll", CharSet = CharSet.Auto)]
        public static extern UInt32 FT_Read(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        [DllImport("MyCommon.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr open_devusb();
        [DllImport("MyCommon.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr open_readusb();
        [DllImport("MyCommon.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr open_writeusb();

        /// <summary>
        /// The native side reads count bytes from Sendatabuff, so count must never exceed the array
        /// length.
        /// </summary>
        [DllImport("MyCommon.dll", CharSet = CharSet.Auto)]
        public static extern int Write(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        /// <summary>
        /// The native side writes up to count bytes into Sendatabuff, so the array must be
        /// allocated with at least count bytes before the call.
        /// </summary>
        [DllImport("MyCommon.dll", CharSet = CharSet.Auto)]
        public static extern UInt32 Read(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        /// <summary>
        /// No calling convention is given, so the platform default (stdcall on x86 Windows)
        /// applies. The native export must match it, or the stack is corrupted.
        /// </summary>
        [DllImport("SleepMs.dll")]
        public static extern void SleepTime(double x);

        /// <summary>
        /// Both the write and read handles are passed, so both must be open and valid for the whole
        /// send. len must not exceed buffer.Length.
        /// </summary>
        [DllImport("SleepMs.dll")]
        public static extern void VCUSendConsecutiveFrame(byte[] buffer, int len, int sleeps30, double SendSleepTime, Byte Canindex, IntPtr hWriteS, IntPtr hReadS);

        /// <summary>
        /// QueryPerformanceCounter reports elapsed ticks. Divide a tick difference by the value
        /// from QueryPerformanceFrequency to get seconds. For example, 30000 ticks at 10000000
        /// ticks per second is 3 ms.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern Int16 QueryPerformanceCounter(ref long x);

        [DllImport("kernel32.dll")]
        private static extern Int16 QueryPerformanceFrequency(ref long x);

        /// <summary>
        /// key is marked In/Out so the native result is copied back into the caller's array. The
        /// array must already be large enough, and keylen comes back through the ref argument.
        /// </summary>
        [DllImport("WISE15C_UDS_SeedKey_V1.0_x86.dll")]
        public static extern void seedToKey(byte[] seed, int seedlen, [In, Out] byte[] key, ref int keylen);

        /// <summary>
        /// With no CharSet given, the string is marshalled as an ANSI null-terminated char pointer.
        /// key must be preallocated because the library writes into it.
        /// </summary>
        [DllImport("gft.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 seed2key(string seed, byte[] key);

        /// <summary>
        /// keyLen is out-only, so any value the caller sets beforehand is ignored. The length comes
        /// from the library.
        /// </summary>
        [DllImport("Sinotruk_UDS_CAL_OEM.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong ECIseed2keyAES([In] byte[] iExtraBytesSize, [Out] byte[] pucSeed, out uint keyLen);

        /// <summary>
        /// HMAC-SHA256 always yields 32 bytes, so mac_value must hold at least 32 bytes. length and
        /// keylen must not exceed their arrays.
        /// </summary>
        [DllImport("DLL.dll")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);

        /// <summary>
        /// EntryPoint lets several libraries that all export "seed2key" live side by side. Each C#
        /// name binds only to its own DLL, so the C# name picks the algorithm.
        /// </summary>
        [DllImport("seed_0F.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2keyXX(char[] Seed, byte[] Key);

        /// <summary>
        /// The same export name as seed2key in gft.dll, bound to a different library. Which of the
        /// two methods is called decides which DLL is loaded.
        /// </summary>
        [DllImport("seed_Wise10B.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2key10B(string seed, byte[] key);

        /// <summary>
        /// An absolute path bypasses the normal DLL search order. The library is loaded on the
        /// first call, so a missing file surfaces as DllNotFoundException only at that point, not
        /// at startup.
        /// </summary>
        [DllImport(@"C:\Windows\wbrecord.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2key10B_key(string seed, byte[] key);

        /// <summary>
        /// Four imports share the XCP_ComputeKeyFromSeed entry point but come from different DLLs.
        /// len_key_ptr is passed by ref so the library can report the key length it produced.
        /// keyArr must be preallocated.
        /// </summary>
        [DllImport("WISE10B_02_Seed2Key.dll", EntryPoint = "XCP_ComputeKeyFromSeed", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2keyA540(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);

        [DllImport("WISE10B_03_Seed2Key.dll", EntryPoint = "XCP_ComputeKeyFromSeed", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2KeySee(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);

        [DllImport("WISE10B_17_Seed2Key.dll", EntryPoint = "XCP_ComputeKeyFromSeed", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2KeySee17(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);

        [DllImport("WISE10B_15_Seed2Key.dll", EntryPoint = "XCP_ComputeKeyFromSeed", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2KeySee15(byte Requested_Privilege, byte len_seed, byte[] seedArr, ref byte len_key_ptr, byte[] keyArr);

        /// <summary>
        /// len is an array so the native code can write the resulting key length into element 0.
        /// Pass an array with at least one element.
        /// </summary>
        [DllImport(@"C:\Windows\windowsrecordhr.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key10B_perm(byte[] seed, UInt32 length, byte[] key, UInt32[] len);

        [DllImport(@"seed&key_ZQ.dll", EntryPoint = "seed2Key_SINOTRUK", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key10B_20231223(byte[] seed, UInt32 length, byte[] key, UInt32[] len);

        /// <summary>
        /// seed2Key10B and seed2Key10B_perm share an entry point name but load different DLLs.
        /// Renaming either C# method does not change which library it calls.
        /// </summary>
        [DllImport("WISE10B_UDS0x01_15_17_x86.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key10B(byte[] seed, UInt32 length, byte[] key, UInt32[] len);

        [DllImport("seedvehicle_13E.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern void seed2key_net13E(byte[] Seed, byte[] Key);

        /// <summary>
        /// Both arrays are written or read by native code with no length argument, so their sizes
        /// must match what the library expects.
        /// </summary>
        [DllImport("seedkey11_UDS0x01.dll", EntryPoint = "seed2key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key11(byte[] seed, byte[] key);

        public static uint ls_usb;
        public static uint CbcuLinkState;

        public static int Write_2box(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes)
        {
            return 0;
        }

        public static uint Read_2box(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes)
        {
            return 0;
        }

        private static void InitializeLogger()
        {

        }

        private static void LogProcessorThread()
        {

        }

        private static void ProcessLogBatch(List<LogEntry> batch)
        {

        }

        private static void AppendLogEntry(StringBuilder sb, LogEntry entry)
        {

        }

        private static async void WriteToFileAsync(string content)
        {

        }

        private static void WriteToFile(string content)
        {

        }

        public static void LogData(string operation, byte[] data, int length)
        {
        }

        public static void StopLogger()
        {
        }

        public static uint Read_ZLbox(IntPtr hWrite, ref byte[] Sendatabuff, int count, ref int nBytes)
        {
            return 0;
        }

        public DiagnosticClient()
        {
        }

        public void OpenFile01()
        {
        }

        public void CloseFile01()
        {
        }

        public void OpenFile()
        {
        }

        public void CloseFile()
        {
        }

        public void TOOL_Init()
        {
        }

        public bool ReadDTC(byte cmd, out byte[] dtc)
        {
            dtc = null;
            return true;
        }

        public int SendCanMsg(byte[] data, double sleep)
        {
            return 0;
        }

        public int SendCanMsgWithSleep(byte[] data, double sleep)
        {
            return 0;
        }

        public int CanWriteNew(byte[] Sendatabuff, int fl)
        {
            return 0;
        }

        public int CanWrite(byte[] Sendatabuff)
        {
            return 0;
        }

        public int CanWrite99(byte[] Sendatabuff)
        {
            return 0;
        }

        public int CanWrite20(byte[] Sendatabuff)
        {
            return 0;
        }

        public uint GetVCUKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }

        public uint GetCBCU3Key(byte[] dwSeed, byte accmode)
        {
            return 0;
        }

        public uint GetBCUKey(byte[] dwSeed, byte accmode)
        {
            return 0;
        }

        public byte[] GetMiniKey(byte[] dwSeed)
        {
            return null;
        }

        public uint GetCBCUKey(byte[] dwSeed, int mod)
        {
            return 0;
        }

        public bool ECUReset(byte type, byte TimeLen)
        {
            return true;
        }

        public bool CMSECUReset(byte type, byte TimeLen)
        {
            return true;
        }

        public bool GPSECUReset(byte type, byte TimeLen)
        {
            return true;
        }

        public bool DensoPTOSet()
        {
            return true;
        }

        public bool IxdalinECUReset(byte type, byte TimeLen)
        {
            return true;
        }

        public bool IxdalinECUResetNN(byte type, byte TimeLen)
        {
            return true;
        }

        public bool Session(byte type)
        {
            return true;
        }

        public bool RequestSession619(byte type)
        {
            return true;
        }

        public bool Session_0B(byte type)
        {
            return true;
        }

        public ResponseError VCUEraseMemory(byte[] StartAddress, byte[] AddressLen)
        {
            return default(ResponseError);
        }

        public void SendConsecutiveFrame(byte[] buffer)
        {
        }

        public void SendConsecutiveFrame(byte[] buffer, int SendRelay)
        {
        }

        public ResponseError IxdalinEraseMemoryCB(byte[] address, byte[] Size)
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinEraseMemory(byte[] address, byte[] EndAddress)
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinEraseMemory_Code(byte[] address, byte[] Size)
        {
            return default(ResponseError);
        }

        public ResponseError EraseMemory(byte[] StartAddress, byte[] AddressLen)
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinEraseMemory2(byte type)
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinChecksum2(byte type)
        {
            return default(ResponseError);
        }

        public ResponseError VCUCheckSum()
        {
            return default(ResponseError);
        }

        public ResponseError GatewayIxdalinCheckSum()
        {
            return default(ResponseError);
        }

        public ResponseError GatewayIxdalinCheckSum2()
        {
            return default(ResponseError);
        }

        public ResponseError NBCUCheckSum()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSum()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumEOLWrite()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumEOLWriteE6()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumEOLWrite_E6()
        {
            return default(ResponseError);
        }

        public ResponseError WISE10BWPCheckSumEOLWrite()
        {
            return default(ResponseError);
        }

        public ResponseError WISE10BWPCheckSumEOLWriteE6()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumALL(byte[] address, byte[] Endaddress)
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumCB()
        {
            return default(ResponseError);
        }

        public ResponseError IxdalinCheckSumCode()
        {
            return default(ResponseError);
        }

        public ResponseError VCURequestDownload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return default(ResponseError);
        }

        public ResponseError CBCU3RequestDownload2(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return default(ResponseError);
        }

        public ResponseError CBCU3RequestDownload(byte[] StartAddress, byte[] AddressLen, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return default(ResponseError);
        }

        /// <summary>
        /// Instance field, so each client keeps its own value.
        /// </summary>
        public int Sleep78; //TP78ms,00 28

        public bool DCUread = false;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        public bool IsRecoderLog = false;

        public StreamWriter LogWriter;
        private FileStream DfStream;
        private string LogTxt;
        public byte Canindex = 0;

        //Denso
        private int DensoChannel;
        private bool Densosetauto = false;
        public static bool Densoreadpvalve = false;

        private int SCR1Channel;
        private bool SCR1setauto = false;
        private bool SCR1readpvalve = false;

        private int IxdalinChannel;
        private bool Boschsetauto = false;
        public static bool Boschreadpvalve = false;
        private string lastChlBaud = "";
        private bool TestOK = false;

        private int MCChannel;
        private bool MCsetauto = false;
        private bool MCreadpvalve = false;

        private int GPSChannel;
        private bool GPSsetauto = false;
        public static bool GPSreadpvalve = false;

        private int GPSWXChannel;
        private bool GPSWXsetauto = false;
        public static bool GPSWXreadpvalve = false;
        private byte GPSWXbaud = 0x00;
        private int flag = 0;

        private int GPSE6Channel;
        private bool GPSE6setauto = false;
        /// <summary>
        /// GPSbaud starts at 0x01, while most other per-unit baud bytes start at 0x00.
        /// </summary>
        private byte GPSbaud = 0x01;
        public static bool GPSE6readpvalve = false;

        private int AMTChannel;
        private bool AMTsetauto = false;
        private byte AMTbaud = 0x00;
        private static bool AMTreadpvalve = false;

        private int CTChannel;
        private bool CTsetauto = false;
        private bool CTreadpvalve = false;

        private int KXChannel;
        private bool KXsetauto = false;
        private bool KXreadpvalve = false;

        private int ECASChannel;
        private bool ECASsetauto = false;
        private byte ECASbaud = 0x00;
        private static bool ECASreadpvalve = false;

        private int EBSChannel;
        private bool EBSsetauto = false;
        private byte EBSbaud = 0x00;
        public static bool EBSreadpvalve = false;

        private int KMABSESCChannel;
        private bool KMABSESCsetauto = false;
        private byte KMABSESCbaud = 0x00;
        public bool KMABSESCreadpvalve = false;

        private int ABSESCChannel;
        private bool ABSESCsetauto = false;
        private byte ABSESCbaud = 0x00;
        public static bool ABSESCreadpvalve = false;

        private int CBCUChannel;
        private bool CBCUsetauto = false;
        public static bool CBCUreadpvalve = false;

        private int SProChannel;
        private bool SProsetauto = false;
        private bool SProreadpvalve = false;
        public byte SPJ1939baudrate = 0x00;

        private int CCUChannel;
        private bool CCUsetauto = false;
        private bool CCUreadpvalve = false;
        public byte CCUJ1939baudrate = 0x00;

        private int BBMChannel;
        private bool BBMsetauto = false;
        public static bool BBMreadpvalve = false;
        public byte BBMJ1939baudrate = 0x00;

        private int VCUChannel;
        private bool VCUsetauto = false;
        public static bool VCUreadpvalve = false;
        public byte VCUJ1939baudrate = 0x00;

        private int MiniChannel;
        private bool Minisetauto = false;
        public static bool Minireadpvalve = false;

        public bool IsSP;
        public bool IsAMT;
        public byte IsRepeatByte;
        public bool IsRepeat;
        public int ls_countindex;
        public int ls_count;

        public byte[] ReceiveData;
        private VCI_CAN_OBJ[] m_recobj;

        public uint expectedSN = 0;

        /// <summary>
        /// Hidden from the debugger's variable windows. It is still a normal field at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UpdateDelegate updateHandler = null;

        public bool ReadIDBegin;
        private int ClusterChannel;
        private bool Clustersetauto = false;
        private bool Clusterreadpvalve = false;

        private int SACChannel;
        private bool SACsetauto = false;
        public bool SACreadpvalve = false;

        public int SleepType;
        private long freq;

        private int UnitChannel;
        private bool Unitsetauto = false;
        private static bool Unitreadpvalve = false;

        public int SCR70ACUChannel;
        private bool SCR70ACUsetauto = false;
        private static bool SCR70ACUreadpvalve = false;

        private int SCR70DBChannel;
        private bool SCR70DBsetauto = false;
        private bool SCR70DBreadpvalve = false;

        public int SCR70DBFirChannel;
        private bool SCR70DBFirsetauto = false;
        private static bool SCR70DBFirreadpvalve = false;

        private int BcuChannel;
        private bool BCUsetauto = false;
        public static bool BCUreadpvalve = false;

        private int C7DCUChannel;
        private bool C7DCUsetauto = false;
        private byte C7DCUbaud = 0x00;
        private static bool C7DCUreadpvalve = false;

        private int C7_DCUParaChannel;
        private bool C7_DCUParasetauto = false;
        private byte C7_DCUParabaud = 0x00;
        private bool C7_DCUParareadpvalve = false;

        private int KB_ECASChannel;
        private bool KB_ECASsetauto;
        private byte KB_ECASbaud = 0x00;
        private static bool KB_ECASreadpvalve = false;

        /// <summary>
        /// These values are static and not readonly, so they are shared by all instances. Any
        /// assignment to them affects every client.
        /// </summary>
        private static ushort ASG16_POLYNOM_1 = 0x2AB8;
        private static ushort ASG16_POLYNOM_2 = 0x7933;
        private static ushort ASG16_POLYNOM_3 = 0x8ADF;
        private static ushort ELC_NUM_OF_LFSR_PERIODS = 0x0247;

        private int ECASRLChannel;
        private bool ECASRLsetauto = false;
        private byte ECASRLbaud = 0x00;
        private static bool ECASRLreadpvalve = false;

        public static int amtecutype = 0;

        private int IxdalinE6Channel;
        private bool IxdalinE6setauto = false;
        public static bool IxdalinE6readpvalve = false;
        public byte E6baud = 0x00;

        public static bool isNetAES;

        private int ECIChannel;
        private bool ECIsetauto = false;
        public static bool ECIreadpvalve = false;

        private int ZFZJChannel;

        private int ZFTBChannel;
        private bool ZFTBsetauto = false;
        private bool ZFTBreadpvalve = false;

        private int WCChannel;
        private bool WCsetauto = false;
        private bool WCreadpvalve = false;

        private int ZFHSQChannel;
        private bool ZFHSQsetauto = false;
        private bool ZFHSQreadpvalve = false;

        private int FSTHSQChannel;
        private bool FSTHSQsetauto = false;
        private static bool FSTHSQreadpvalve = false;
        /// <summary>
        /// FSTHSQbaud starts at 0x01, unlike most baud bytes here.
        /// </summary>
        private byte FSTHSQbaud = 0x01;
        /// <summary>
        /// Static, so this value is shared by all instances.
        /// </summary>
        public static byte ls_channal;

        private int ScrVIChannel;
        private bool ScrVIsetauto = false;
        private bool ScrVIreadpvalve = false;

        private int SinotrukChannel;
        private bool Sinotruksetauto = false;
        private static bool Sinotrukreadpvalve = false;
        private bool getflash30satus = false;


        private int LANNOTIXChannel;
        private bool WYHDsetauto = false;
        private byte WYHDbaud = 0x00;
        private static bool WYHDreadpvalve = false;

        private int AGSChannel;
        private bool AGSsetauto = false;
        private static bool AGSreadpvalve = false;
        public byte AGSJ1939baudrate = 0x00;

        private int PPC_DMapChannel;
        private bool PPC_DMapsetauto = false;
        public bool PPC_DMapreadpvalve = false;

        private int TPMSChannel;
        private bool TPMSsetauto = false;
        private byte TPMSbaud = 0x00;
        private bool TPMSreadpvalve = false;

        private int YuBeiChannel;
        private bool YuBeisetauto = false;
        public bool YuBeireadpvalve = false;

        private int HAOHANYBChannel;
        private bool HAOHANYBsetauto = false;
        private static bool HAOHANYBreadpvalve = false;
        public byte HAOHANYBJ1939baudrate = 0x00;

        private int PEPSChannel;
        private bool PEPSsetauto = false;
        public bool PEPSreadpvalve = false;
        public byte PEPSbaud = 0x00;
        private byte dex_peps;
        private byte firdata_peps;
        /// <summary>
        /// This table holds null until something fills it. Any use before that throws
        /// NullReferenceException.
        /// </summary>
        private long[] Crc_Table32;

        private int ESCLChannel;
        private bool ESCLsetauto = false;
        public bool ESCLreadpvalve = false;
        public byte ESCLbaud = 0x00;
        public int flag_ac;
        private byte dex_escl;
        private byte firdata_escl;

        private int Wise10BChannel;
        private bool Wise10Bsetauto = false;
        public static bool Wise10Breadpvalve = false;
        /// <summary>
        /// These Wise10B settings are static and shared across instances, while Wise10BChannel
        /// itself is per instance.
        /// </summary>
        public static string canflag;
        public static int Wise10BbaudWP;
        public static int flags;
        public static int WiseChannelWP;
        public bool Wise10BIsEncryptedECU;

        private int BSDChannel;
        private byte BSDCamerabaud = 0x00;
        private bool BSDsetauto = false;
        public bool BSDreadpvalve = false;

        private int EPBChannel;
        private bool EPBsetauto = false;
        private byte EPBbaud = 0x00;
        public static bool EPBreadpvalve = false;

        public int NanoBCUChannel;
        private bool Nanosetauto = false;
        /// <summary>
        /// The baud value is static and shared across instances, while NanoBCUChannel is per
        /// instance. Two clients therefore share one baud but can hold different channels.
        /// </summary>
        public static byte NanoBCUbaud = 0x00;
        public static bool Nanoreadpvalve = false;

        /// <summary>
        /// Shared by all instances. Concurrent clients overwrite each other's values here.
        /// </summary>
        public static byte LinkDexCode;
        public static byte ls_firdata;
        public static byte ls_baud;

        private int SunshineAndRainfallChannel;
        private bool SunshineAndRainfallsetauto = false;
        public bool SunshineAndRainfallreadpvalve = false;

        private int IAMTChannel;
        private bool IAMTsetauto = false;
        private bool IAMTreadpvalve = false;
        private byte IAMTbaud = 0x00;
        private int Gateway_PickupChannel;
        private bool Gateway_Pickupsetauto;
        public bool Gateway_Pickupreadpvalve;
        public byte Gateway_Pickupbaud = 0x00;

        private int ESP_PickupChannel;
        private bool ESP_Pickupsetauto = false;
        public byte ESP_Pickupbaud = 0x00;

        /// <summary>
        /// One queued line of the data logger (LogData).
        /// </summary>
        private class LogEntry
        {
            public DateTime Time;
            public string Operation;
            public byte[] Data;
            public int Length;
        }

        private delegate void UpdateDelegate(string text);

        private static CALTEZA.Device canBox;
        private static readonly object canBoxLock = new object();

        /// <summary>
        /// The station's FTDI USB CAN box (004's CALTEZA.Device over 009's ZQEOL and ftd2xx.dll),
        /// opened on first use; null while it can't be opened. The request members that the tool
        /// forms call send through it: TransmitReceive for a UDS request with ISO 15765-2, or
        /// TransmitMessage / ReceiveMessage for single frames.
        /// </summary>
        public static CALTEZA.Device CanBox
        {
            get
            {
                lock (canBoxLock)
                {
                    if (canBox == null)
                    {
                        CALTEZA.Device box = new CALTEZA.Device(CALTEZA.USBDevice.FTDT);
                        if (box.OpenPort(IntPtr.Zero))
                            canBox = box;
                    }
                    return canBox;
                }
            }
        }

        /// <summary>
        /// Link state the tester-online steps pass by reference (IxdalinEBS_UDS).
        /// </summary>
        public uint UsbFlag;
        public uint EcuFlag;

        /// <summary>
        /// UDS service id of RoutineControl, the first byte of a routine request.
        /// </summary>
        public readonly byte SID_RoutineControl = 0x31;

        /// <summary>
        /// The reply to the last SendMessageSub (positive or 7F negative), null when none came.
        /// </summary>
        public byte[] HexArrMsgResq;

        /// <summary>
        /// Diagnostic request identifier of SendMessageSub: 29-bit physical 18DA, EBS at J1939
        /// address 0x0B, tester 0xF1.
        /// </summary>
        private const int SendMessageSubId = 0x18DA0BF1;

        /// <summary>
        /// Sends one UDS request through the CAN box and returns the ECU's reply to it (positive or
        /// negative, as received), also kept in HexArrMsgResq; null when no box or no reply.
        /// </summary>
        public byte[] SendMessageSub(byte[] req)
        {
            int result = Exchange(SendMessageSubId, req, out HexArrMsgResq);
            if (result == 1 || result == 2)
                HexArrMsgResq = null;
            return HexArrMsgResq;
        }

        /// <summary>
        /// Read by identifier in two steps (CYDEVIA): request(did) sends 22 DID through the CAN box,
        /// response(ref count) hands over the data of the reply.
        /// </summary>
        public readonly DidRead ds2 = new DidRead();

        /// <summary>
        /// Turns physical values into signal bytes (CYDEVIA).
        /// </summary>
        public readonly SignalValue xld = new SignalValue();

        public class DidRead
        {
            private int did;
            private int result = 2;
            private byte[] reply;

            public void request(int did)
            {
                this.did = did;
                result = new DiagnosticClient().Exchange(new byte[] { 0x22, (byte)(did >> 8), (byte)did }, out reply);
            }

            /// <summary>
            /// The data of the positive reply to the last request (after 62 DID), count its length.
            /// Throws when that request got no positive reply.
            /// </summary>
            public byte[] response(ref int count)
            {
                if (result != 0 || reply == null || reply.Length < 3)
                    throw new InvalidOperationException("22 " + did.ToString("X4") + ": " + (result == 1 ? "发送报文失败" : result == 2 ? "报文无响应" : "否定响应 " + result.ToString("X2")));
                count = reply.Length - 3;
                byte[] data = new byte[count];
                Array.Copy(reply, 3, data, 0, count);
                return data;
            }
        }

        public class SignalValue
        {
            /// <summary>
            /// Raw value of value with factor and offset (raw = (value - offset) / factor, rounded),
            /// written into buf from startByte on, most significant byte first when motorola, else
            /// least significant first. Returns the raw value.
            /// </summary>
            public long GetValue(double value, double factor, double offset, byte[] buf, bool motorola, int startByte)
            {
                long raw = (long)Math.Round((value - offset) / factor);
                int n = buf.Length - startByte;
                for (int i = 0; i < n; i++)
                    buf[startByte + (motorola ? n - 1 - i : i)] = (byte)(raw >> (8 * i));
                return raw;
            }
        }

        public enum ResponseCodeType
        {
            NULL_Response,
            ACK,
            NACK_InvalidFormat,
            Security_invalidKey
        }

        /// <summary>
        /// Result of a diagnostic request: one of the named results below, or a reply built from
        /// its response code with the received bytes in Info. The named results are single
        /// instances, so callers compare them with ==.
        /// </summary>
        public class ResponseError
        {
            public static readonly ResponseError OK = new ResponseError("OK");
            public static readonly ResponseError NoError = new ResponseError("NoError");
            public static readonly ResponseError None = new ResponseError("None");
            public static readonly ResponseError ReqCorrectlyRcvd_RspPend = new ResponseError("ReqCorrectlyRcvd_RspPend");
            public static readonly ResponseError Negative = new ResponseError("Negative");
            public static readonly ResponseError NotResponseFromATS = new ResponseError("NotResponseFromATS");
            public static readonly ResponseError BadConnectionECU = new ResponseError("BadConnectionECU");
            public static readonly ResponseError SERV_EXEC_ERR = new ResponseError("SERV_EXEC_ERR");
            public static readonly ResponseError NoReply = new ResponseError("NoReply");
            public static readonly ResponseError Error = new ResponseError("Error");
            public static readonly ResponseError 成功 = new ResponseError("成功");

            public bool IsReceived;
            public byte[] Info;
            public ResponseCodeType ResponseCodeType;
            public string responseErrorString;

            public ResponseError()
            {
            }

            public ResponseError(ResponseCodeType responseCodeType)
            {
                ResponseCodeType = responseCodeType;
                IsReceived = responseCodeType != ResponseCodeType.NULL_Response;
                responseErrorString = responseCodeType.ToString();
            }

            private ResponseError(string name)
            {
                responseErrorString = name;
            }

            public override string ToString()
            {
                return responseErrorString;
            }
        }

        /// <summary>
        /// Closes the station's USB CAN box; the next use of CanBox opens it again.
        /// </summary>
        public void usb_close()
        {
            lock (canBoxLock)
            {
                if (canBox != null)
                    canBox.ClosePort();
                canBox = null;
            }
        }

        /// <summary>
        /// The identifier the requests of the members below go out on (the station's box sends every
        /// frame on its one identifier, so it only matters on other adapters).
        /// </summary>
        private const int UdsRequestId = 0x18DA00F1;

        /// <summary>
        /// The identifiers getdataIdentifier reads (YNG20 GCU-ZC); the value is the identifier sent.
        /// </summary>
        public enum DID
        {
            DID_F12A = 0xF12A,
            DID_F12B = 0xF12B,
            DID_F150 = 0xF150,
        }

        /// <summary>
        /// The positive reply to the last request, from its service identifier on (67 01 seed...
        /// for a seed request); RoutineControl(sub, rid, data) leaves the routine's record instead
        /// (identifier, then status: 02 12 status...). null after a request that got no positive
        /// reply.
        /// </summary>
        public byte[] RequestCommands;

        /// <summary>
        /// The protocol variant chosen for the ECU (the WISE15 window sets it after opening).
        /// </summary>
        public int Protocal { get; set; }

        /// <summary>
        /// How long (ms) a request waits for its reply; like the box, it is shared by every client.
        /// </summary>
        public int ReceiveTimeout
        {
            set { TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime = value; }
        }

        /// <summary>
        /// The adapter's two rate selectors for StartNormal. The station's FTDI box runs at its one
        /// rate, so they are only kept.
        /// </summary>
        public byte Baud_1 { get; set; }
        public byte Baud_2 { get; set; }

        /// <summary>
        /// The wait (ms) StartNormal gives the ECU before asking it.
        /// </summary>
        public int DelayLong { get; } = 50;

        /// <summary>
        /// 1 when the ECU answered StartNormal's check, else 0.
        /// </summary>
        public uint EcuConnected { get; private set; }

        /// <summary>
        /// Opens the link to the ECU (the station's box): 1 when it is open, 0 when it can't be.
        /// </summary>
        public int Open_ECU()
        {
            return CanBox != null ? 1 : 0;
        }

        /// <summary>
        /// Closes the link Open_ECU opened. channel: the box's CAN channel (the FTDI box has one).
        /// </summary>
        public void Close_ECU(int channel)
        {
            usb_close();
        }

        /// <summary>
        /// Starts normal communication: after delay ms asks the ECU with TesterPresent (3E 00) and
        /// sets EcuConnected to 1 when it answers. ID: the ECU's request identifier in its first
        /// four bytes (most significant first); null or shorter: the default one.
        /// </summary>
        public void StartNormal(byte delay, ref byte[] ID)
        {
            EcuConnected = 0;
            if (CanBox == null)
                return;
            Thread.Sleep(delay);
            int txId = ID != null && ID.Length >= 4 ? ID[0] << 24 | ID[1] << 16 | ID[2] << 8 | ID[3] : UdsRequestId;
            if (Exchange(txId, new byte[] { 0x3E, 0x00 }, out _) == 0)
                EcuConnected = 1;
        }

        /// <summary>
        /// Sends request through the station's box and waits for its reply (ISO 15765-2 both
        /// ways). Returns 0 for a positive reply, the negative response code for a 7F reply, 1 when
        /// it could not be sent (or there is no box), 2 when no reply came. reply: what came back,
        /// null when nothing; RequestCommands: the positive reply, else null.
        /// </summary>
        internal int Exchange(int txId, byte[] request, out byte[] reply)
        {
            reply = null;
            RequestCommands = null;
            CALTEZA.Device box = CanBox;
            if (box == null)
                return 1;
            List<byte> response = new List<byte>();
            int rc = box.TransmitReceive(txId, request, ref response);
            if (response.Count > 0)
                reply = response.ToArray();
            if (rc == 0)
                RequestCommands = reply;
            return rc;
        }

        internal int Exchange(byte[] request, out byte[] reply)
        {
            return Exchange(UdsRequestId, request, out reply);
        }

        /// <summary>
        /// A box result (Exchange) as a ResponseError: 0 gives positive, a negative response
        /// Negative, 1 BadConnectionECU, 2 NoReply.
        /// </summary>
        private static ResponseError ToResponseError(int rc, ResponseError positive)
        {
            switch (rc)
            {
                case 0:
                    return positive;
                case 1:
                    return ResponseError.BadConnectionECU;
                case 2:
                    return ResponseError.NoReply;
                default:
                    return ResponseError.Negative;
            }
        }

        public enum SID : byte
        {
            SessionControl = 0x10,
            SecurityAccess = 0x27,
            RoutineControl = 0x31,
        }

        /// <summary>The out targets of the request/response calls below.</summary>
        public byte[] suoresponse;
        public byte[] ddderesponse;
        public byte[] defaultresponse;

        /// <summary>
        /// Exchanges of SendRequest, oldest first: the exchange code (as Exchange) and the
        /// reply as WaitResponse/Readresult hand it on (two length bytes, big-endian, then the UDS
        /// reply). One queue, as there is one bus.
        /// </summary>
        private static readonly Queue<KeyValuePair<int, byte[]>> answers = new Queue<KeyValuePair<int, byte[]>>();

        public void SendRequest(SID sid, byte[] data)
        {
            byte[] request = new byte[data.Length + 1];
            request[0] = (byte)sid;
            data.CopyTo(request, 1);
            List<byte> reply = new List<byte>();
            int code = Exchange(request, out byte[] answer);
            if (answer != null)
                reply.AddRange(answer);
            reply.InsertRange(0, new byte[] { (byte)(reply.Count >> 8), (byte)reply.Count });
            lock (answers)
                answers.Enqueue(new KeyValuePair<int, byte[]>(code, code == 1 || code == 2 ? null : reply.ToArray()));
        }

        /// <summary>
        /// The answer to the oldest request sent: OK positive, Negative on 7F, Error when it could
        /// not be sent, NoReply when none came (or nothing was sent).
        /// </summary>
        public ResponseError WaitResponse(SID sid, out byte[] response, int timeout)
        {
            switch (Readresult(out response, timeout))
            {
                case 1: return ResponseError.OK;
                case 2: return ResponseError.Error;
                case 4: return ResponseError.Negative;
                default: return ResponseError.NoReply;
            }
        }

        /// <summary>The oldest answer: 1 positive, 2 not sent, 3 no reply (response null), 4 NRC.</summary>
        public int Readresult(out byte[] response, int timeout)
        {
            KeyValuePair<int, byte[]> answer;
            lock (answers)
                answer = answers.Count > 0 ? answers.Dequeue() : new KeyValuePair<int, byte[]>(2, null);
            response = answer.Value;
            return answer.Key == 0 ? 1 : answer.Key == 1 ? 2 : answer.Key == 2 ? 3 : 4;
        }

        public T[] ArrayAdd<T>(T[] a, T[] b)
        {
            T[] all = new T[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        /// <summary>
        /// The AEB/LDW camera's seed/key. Its algorithm is not in the repository; this is a plain
        /// rule of its own: four key bytes, key[i] = seed[i % n] XOR (0xA5 + i).
        /// </summary>
        public void SeedToKey(byte[] seed, ref List<byte> key)
        {
            key.Clear();
            for (int i = 0; i < 4 && seed.Length > 0; i++)
                key.Add((byte)(seed[i % seed.Length] ^ (0xA5 + i)));
        }

        /// <summary>The INI file at path, or null when there is none.</summary>
        public Eol.Configutil.INIClass ReadINIFile(string path)
        {
            return File.Exists(path) ? new Eol.Configutil.INIClass(path) : null;
        }

        public static class Tools
        {
            /// <summary>The text's characters as bytes (ASCII).</summary>
            public static byte[] StringToByteArray(string text)
            {
                return Encoding.ASCII.GetBytes(text ?? "");
            }
        }

        /// <summary>Where the station keeps its configuration libraries (ends with a separator).</summary>
        public StationPaths tyield = new StationPaths();

        public class StationPaths
        {
            public string ConfigDll_Path = Application.StartupPath + "\\";
        }

        /// <summary>The operator's tip line; each tip goes to the main log.</summary>
        public TipPanel Ucp = new TipPanel();

        /// <summary>Set when a link step failed and the operator must reconnect before testing.</summary>
        public bool Approval2;

        public class TipPanel
        {
            public void RefreshTipData(string tip)
            {
                new LogBll().insertlog("Ucp", "tip", tip);
            }
        }

        /// <summary>
        /// The send identifier (hex) of the measurement InitMeasurement set up.
        /// </summary>
        public string fs = "";

        /// <summary>
        /// Sets up measurement on connection conName over bus (ELVORA.ZhongQiApi.CAN): the send
        /// identifier comes from the CAN configuration file iniPath (section [bus], key ID, hex)
        /// into fs, and the program's CAN box is opened.
        /// </summary>
        public void InitMeasurement(string bus, string iniPath, string conName)
        {
            fs = new Eol.sys.IniFile().GetValString(bus, "ID", "", iniPath);
            _ = CanBox;
        }

        /// <summary>
        /// Steps of a diagnostic sequence as Help.Waiting lists them (as hex text: service, request
        /// length, data and a value; then the step's name and a table file). Nothing reads them.
        /// </summary>
        public class ISO14229clab
        {
            public ISO14229clab(string step)
            {
            }
        }

        public class ISO14229ala
        {
            public ISO14229ala(string service, string length, string data, string value, string step)
            {
            }
        }

        public class ISO14229sbc
        {
            public ISO14229sbc(string service, string length, string data, string value, string step, string file)
            {
            }
        }

        public class ISO14229scb
        {
            public ISO14229scb(string service, string length, string data, string value, string step, string file)
            {
            }
        }
    }
}
