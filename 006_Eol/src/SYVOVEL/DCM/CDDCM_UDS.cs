/*
 * Groups tester-connection, security-key, flash-write, data-read, download, erase and CRC-check
 * operations for one controller, with per-instance channel and baud fields next to static state
 * that every instance shares: two diagnostic clients, a hex reader, two CRC tables and a flag. As
 * written, no method reads or assigns any of these fields. Each value-returning method yields its
 * type's default (0, null or default), and the void methods return at once. No call order is
 * therefore required, and every ref argument comes back exactly as passed.
 */
using System;
using System.Data;
using Eol.Class;

using System.Data.SqlClient;
using System.Data.SQLite;

using System.Windows.Forms;


namespace Eol.SYVOVEL.DCM
{
    public class CDDCM_UDS
    {
        /// <summary>
        /// Per-instance channel and baud values; nothing in this class sets or reads them, so
        /// callers supply both.
        /// </summary>
        public int ZBCUChannel;
        public byte ZBCUbaud;
        /// <summary>
        /// Static, so the flag is one value shared by every instance rather than per controller.
        /// </summary>
        public static bool Zreadpvalve; 
        private EcuTool ecuTool;
        /// <summary>
        /// Static client references shared across instances; they stay null unless assigned from
        /// outside this class.
        /// </summary>
        public static DiagnosticClient PrimaryUds;
        public static EcuDiagnostics SecondaryUds;
        public static Eol.MD1Demo.ReadHex readHex;
        /// <summary>
        /// Both CRC tables are static and start as null, because neither GenCrc32Tbl nor either CRC
        /// method fills them.
        /// </summary>
        private static ulong[] CRC32_Tbl;
        private static uint[] crcTable;  
        

 

        /// <summary>
        /// NoInlining stops the runtime from inlining this method into its callers, so it stays a
        /// distinct frame in stack traces; every method here carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ZBCUTesterOnline(ref int UsbFlag, ref int EcuFlag)
        {
           
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ZBCUTesterOnlineF(ref uint UsbFlag, ref uint EcuFlag)
        {
          
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ZBCUTesterOnlineSubF(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
          
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetNewBCUKey(byte[] dwSeed, byte accmode)
        {
            // Yields 0 for any seed and access mode; dwSeed is never indexed, so a null or empty
            // seed does not throw here.
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public uint GetZBCUKey(byte[] seed, byte accmode)
        {
          
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError ZBCU_SecurityAccess(byte AccMode)
        {
           
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
          // Callers that use the returned table must handle null, since no table is built from
          // singlelist or lsjg.
          return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Flash.ErrorCode WriteZBCU_Flash(string FileName, ref int per, ref Flash.ErrorCode ecode)
        {

            // default for an enum is the value 0, whether or not ErrorCode names a member for it;
            // per and ecode keep their incoming values.
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Flash.ErrorCode WriteCDZBCU_File(string FileName, ref int per, UDSBase uds, ref Flash.ErrorCode ecode)
        {
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ReadDataByID(byte[] ids, ref byte[] Data, int Sleep)
        {
            // Data is passed by ref but never replaced, so the caller's array, or null, is what it
            // gets back.
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Flash.FilePage[] HexAnalysis_NewEnergy(string[] ls_line)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError FlashDriverCheckSumVCU(int SleepTime, byte[] crc)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int VCUCheck()
        {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int FlashDriverCheckSum(int SleepTime, byte[] fn)
        {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError VCURequestDownloadCodex(byte[] address, byte[] Size, ref uint len)
        {
            // len is left at whatever the caller passed, so a caller that sizes transfers from it
            // keeps its starting value.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int VCUCheckCS()
        {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError VCUEraseMemory1(byte[] address, byte[] size)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int NanoBCUzzRoutine85()
        {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int NanoBCUzzRoutine28()
        {
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] GetByteArray(string s)
        {
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void GenCrc32Tbl()
        { 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint Get_CRC32(byte[] buf, int size)
        {
            // Returns 0 for every buffer and size, including a null buffer or a size of zero.
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint GetCRC32(byte[] msg)
        {
            return 0;
        } 
         

        /// <summary>
        /// Returns without reading buffer or either timing argument, so no frames are produced for
        /// any input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame_zbcu(byte[] buffer, int sleeps30, double SendSleepTime)
        {
        } 

    }
    
}
