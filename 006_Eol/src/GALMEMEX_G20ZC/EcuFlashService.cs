using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Eol.GALMEMEX_G20ZC
{
    /// <summary>
    /// F1/F2共数据重复4次 字符串格式必须为 0000000f
    /// 一、握手
    ///二、应答扩展会话模式 
    ///三、应答安全盐值seed
    /// 四、读F1F2数据库 
    ///五、核对F0
    /// 六、检查码
    /// 七、应答非扩展会话模式
    /// 八、校验F0CRC
    /// </summary>
    public class EcuFlashService
    {
        #region 变量
        /// <summary>
        /// Set only by the constructor. The handshake methods dereference it, so a null client
        /// passed in there surfaces later as a NullReferenceException.
        /// </summary>
        private Eol.Class.DiagnosticClient ls_uds = null;//G20ZC发动机项目类
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        /// <summary>
        /// These three byte fields are public statics, so every EcuFlashService instance and any
        /// other caller share and can overwrite them.
        /// </summary>
        public static byte DefaultDex = 77;	// CAN波特率 77
        public static byte ls_firdata = 73;	// CAN波特率 73
        public static byte ls_baud = 1;
        private EcuTool ecuTool;
        #endregion
        #region 计算MAC 
        /// <summary>
        /// The managed byte arrays are marshalled as pointers. The caller must allocate mac_value
        /// before the call: HMAC-SHA256 writes 32 bytes, and a shorter buffer lets the native code
        /// write past it. The length and keylen values must not exceed the real array lengths.
        /// </summary>
        [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
        /// <summary>
        /// HMAC算法的sha256算法
        /// </summary>
        /// <param name="data">要加密的数据</param>
        /// <param name="length">要加密 数据的长度</param>
        /// <param name="key">密钥</param>
        /// <param name="keylen">密钥长度</param>
        /// <param name="mac_value">计算的MAC值</param>
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        /// <summary>
        /// Same buffer rule as hmac_sha256: mac_value must already hold at least 32 bytes for the
        /// SHA-256 digest. No calling convention is given, so the default Winapi convention applies
        /// and must match the native export.
        /// </summary>
        [DllImport("trya.dll", EntryPoint = "new_sha256")]
        /// <summary>
        /// 计算MAC 第二个DLL
        /// </summary>
        /// <param name="data">要加密的数据</param>
        /// <param name="length">数据长度</param>
        /// <param name="mac_value">计算得到的MAC</param>
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EcuFlashService(Eol.Class.DiagnosticClient uds)
        {
            // The client is stored as given, not copied or checked. Whoever created it keeps
            // sharing the same object with this service.
            ls_uds = uds;
        }
        #endregion

        #region 项目握手
        /// <summary>
        /// 通讯测试
        /// </summary>
        /// <param name="UsbFlag"> USB通讯变量</param>
        /// <param name="EcuFlag"> 发动机通讯变量</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void YNG20ZCTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] ID)
        {
            // For this handshake the two baud selectors are fixed at 0 and 1, whatever values an
            // earlier call left behind.
            ls_uds.Baud_1 = 0;
            ls_uds.Baud_2 = 1;
            // UsbFlag is forced to 1 just before the test, so the branch below always runs and the
            // caller always sees UsbFlag = 1 on return.
            UsbFlag = 1;
            if (UsbFlag == 1)
            {
                // ID is passed by ref, so StartNormal may hand back a different array. Callers
                // should keep using the returned reference. DelayLong is cast to byte, so any
                // value above 255 loses its upper bits.
                ls_uds.StartNormal((byte)ls_uds.DelayLong, ref ID);
                // EcuFlag reports the client's connection state after StartNormal, not a value
                // computed here.
                EcuFlag = ls_uds.EcuConnected;
            }
        }
        /// <summary>
        /// 博世基础诊断
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6Sub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte E6baud, byte[] ID)
        {
            //安全是基于E6B3服务做的，两者冲突，通讯时不要把E6B3加进去
            ls_uds.Baud_1 = dex;
            // Unlike the G20ZC handshake, the baud selectors here come from the caller. DefaultDex
            // and ls_firdata are the static values shown above.
            ls_uds.Baud_2 = firdata;

            // The same forced flag means StartNormal always runs. EcuFlag reports the client's
            // connection state after StartNormal.
            UsbFlag = 1;
            if (UsbFlag == 1)
            {
                // StartNormal is called with the same delay and ID handling as in
                // YNG20ZCTesterOnline.
                ls_uds.StartNormal((byte)ls_uds.DelayLong, ref ID);
                EcuFlag = ls_uds.EcuConnected;
            }
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError YZG20ZC_SecurityAccess(byte AccMode)
        {
            return default;
        }
        /// <summary>
        /// 盐值算法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] SecM_ComputeKey(byte[] seed, byte cmd)
        {
            return null;
        }
        /// <summary>
        /// 核对F0
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleDataYNG20ZC(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName, Eol.Class.DiagnosticClient uds)
        {
            return null;
        }
        /// <summary>
        /// 从字节数组中提取小端位序的bit段（LSB0基础设施）
        /// </summary>
        /// <param name="data">完整Payload字节数组</param>
        /// <param name="startBit">起始bit位置（LSB0，0为第0字节bit0）</param>
        /// <param name="lengthBits">要提取的bit长度</param>
        /// <returns>提取的数值（小端转换后）</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ulong ExtractBits(byte[] data, int startBit, int lengthBits)
        {
            return default;
        }
        /// <summary>
        /// 从字节数组中提取小端位序的bit段并转换为指定数据类型
        /// </summary>
        /// <param name="data">完整Payload字节数组</param>
        /// <param name="startBit">起始bit位置（LSB0，0为第0字节bit0）</param>
        /// <param name="lengthBits">要提取的bit长度</param>
        /// <param name="dataType">目标数据类型（如"UINT32", "INT32"等）</param>
        /// <returns>按指定类型转换后的数值</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ExtractBits(byte[] data, int startBit, int lengthBits, string dataType)
        {
            return default;
        }
        /// <summary>
        /// 擦除flash-APP1区
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError VCUEraseMemory1(byte[] address, byte[] size, Eol.Class.DiagnosticClient uds, Eol.Class.EcuDiagnostics uds2)
        {
            return default;
        }
        /// <summary>
        /// 请求下载指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError VCURequestDownloadCodexNEW(byte[] address, byte[] Size, ref uint len, Eol.Class.DiagnosticClient uds, Eol.Class.EcuDiagnostics uds2)
        {
            return default;
        }
        /// <summary>
        /// 发送校验指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError CheckSumVCU(int SleepTime, byte[] address, byte[] Size, byte[] crc, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }
        /// <summary>
        /// 校验内存，适用F1F2
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] VerifyMemory(byte[] pStart, uint uSize)
        {
            return null;
        }
        /// <summary>
        /// 烧录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.Flash.ErrorCode WriteECU_File(string FileName, ref int per, Eol.Class.DiagnosticClient uds, Eol.Class.EcuDiagnostics uds2, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return default;
        }

        /// <summary>
        /// 从文件解析S19记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SRecord> ParseFromFile(string filePath)
        {
            return null;
        }

        /// <summary>
        /// 从行数组解析S19记录（先清洗有效行）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<SRecord> ParseLines(string[] lines)
        {
            return default;
        }

        /// <summary>
        /// 解析单行记录（含行内清洗防御）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SRecord ParseSingleLine(string line)
        {
            return default;
        }

        /// <summary>
        /// 根据Type获取地址长度
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetAddressLength(string sType)
        {
            return default;
        }

        /// <summary>
        /// 十六进制字符串转字节数组
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] HexStringToBytes(string hex)
        {
            return null;
        }

        /// <summary>
        /// 校验和验证
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ValidateChecksum(string type, byte byteCount,
            string addressHex, byte[] data, byte checksum)
        {
        }

        /// <summary>
        /// 提取连续数据记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<ulong, byte[]> ExtractDataRecords(List<SRecord> records)
        {
            return default;
        }

        #region PRG 解析核心方法
        /// <summary>
        /// 解析 PRG 配置文件（兼容无 .PRG 后缀）
        /// </summary>
        /// <param name="filePath">PRG 文件路径（任意后缀）</param>
        /// <returns>解析后的配置对象</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PrgData ParsePrgFile(string filePath)
        {
            return null;
        }
        /// <summary>
        /// 解析 PROGRAM_VERSION 行
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseVersion(string line, PrgData data)
        {
        }

        /// <summary>
        /// 解析 ERASE 指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseErase(string line, PrgData data)
        {
        }

        /// <summary>
        /// 解析 WRITE 指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseWrite(string line, PrgData data)
        {
        }

        /// <summary>
        /// 解析 CHECKSUM 指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseChecksum(string line, PrgData data)
        {
        }

        /// <summary>
        /// 解析 DID_CFG 指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseDid(string line, PrgData data)
        {
        }

        /// <summary>
        /// 解析 FILL 指令
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ParseFill(string line, PrgData data)
        {
        }
        #endregion

        #region 按 PRG WRITE 块合并提取 S19 数据
        /// <summary>
        /// 按 PRG WRITE 块提取 S19 数据（数据长度严格等于 WRITE size）
        /// </summary>
        /// <param name="s19Records">S19 解析后的记录</param>
        /// <param name="writeBlocks">PRG 的 WRITE 块列表（地址+大小）</param>
        /// <param name="fillByte">缺失数据填充值（默认0xFF）</param>
        /// <returns>按 WRITE 块拆分的提取结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<PrgWriteBlockData> ExtractByPrgWriteBlocks(List<SRecord> s19Records, List<WriteInfo> writeBlocks, byte fillByte = 0xFF)
        {
            return null;
        }
	    
        /// <summary>
        /// 工具方法：将 S19 记录转为「完整地址→数据字节」映射（解决跨行拼接）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<ulong, byte[]> BuildS19AddressMap(List<SRecord> records)
        {
            return null;
        }

        #endregion

        #region 从S19提取Type=S2的9字节数据（按PRG定义）

        /// <summary>
        /// 从S19中提取PRG指定的Type=S2的9字节数据（写入DID_F101，核心方法）
        /// </summary>
        /// <param name="prg">PRG配置对象</param>
        /// <param name="s19Records">S19解析后的记录列表</param>
        /// <param name="fillByte">数据不足时的填充值（默认0xFF）</param>
        /// <returns>9字节的F101数据（若提取失败返回null）</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetF1F2DataFromS19(
            PrgData prg, 
            List<SRecord> s19Records, 
            byte fillByte = 0xFF)
        {
            return null;
        }
        #endregion
	    
        #region 辅助保存方法
        /// <summary>
        /// Per its name this tests whether a buffer is entirely zero. Callers decide for themselves
        /// what an empty or null array should mean.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAllZero(byte[] data)
        {
            return default;
        }
        #endregion
    }
}
