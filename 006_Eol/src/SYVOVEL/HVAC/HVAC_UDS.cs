/*
 * Declares a diagnostic helper class whose methods take a DiagnosticClient, byte identifiers,
 * seeds, hex-file lines or CRC input, and report back through return codes, ResponseError or
 * Flash.ErrorCode values, and out or ref parameters. As written, each non-void method only returns
 * the default of its return type (zero, null or a default enum value), except ECUReset, which
 * returns true. Out arguments are set to zero or null, and ref arguments are left as the caller
 * passed them. No method reads or writes the instance fields or the static CRC table, and no
 * method calls another, so no call order is required.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Eol.SYVOVEL.HVAC
{
    public class HVAC_UDS
    {
        private Eol.Class.DiagnosticClient add_uds;

        /// <summary>
        /// The native handle fields are public and start as IntPtr.Zero, and nothing in this class
        /// assigns them.
        /// </summary>
        public IntPtr hDevice;

        public IntPtr hWrite;

        public IntPtr hRead;

        private IntPtr INVALID_HANDLE_VALUE;

        public int HVACChannel;

        public bool HVACsetauto;

        public byte HVACbaud;

        public bool HVACreadpvalve;

        private static uint[] crcTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HVAC_UDS(Eol.Class.DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EPSTesterOnline(out uint UsbFlag, out uint EcuFlag, ref uint choiceselect)
        {
            UsbFlag = 0u;
            EcuFlag = 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HVACTesterOnline(out uint UsbFlag, out uint EcuFlag, byte dex, byte firdata, byte baud)
        {
            UsbFlag = 0u;
            EcuFlag = 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearECASDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Pw_Algo39(byte[] SeedKey, uint[] Para)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ProcessSeed(byte[] seed, byte[] LocalConstant)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError CheckEOLWrite(byte type, byte DID1, byte DID2, ref byte data)
        {
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Idetc()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KNORRAngleCallibrate(byte states, out byte[] rtdata)
        {
            rtdata = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KNORRAngleCallibrateSend(byte[] send, out byte[] rt)
        {
            rt = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDataByIDvin(byte command1, byte command2, ref byte datanum, out byte[] data, Eol.Class.DiagnosticClient uds)
        {
            data = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError SecurityAccess(byte sty, Eol.Class.DiagnosticClient uds)
        {
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint SEED2KEY(uint seed)
        {
            return 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] UInt32ToMsbBytes(uint value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint MsbBytesToUInt32(byte[] bytes, int startIndex = 0)
        {
            return 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.Flash.ErrorCode WriteHVAC_File(string FileName, ref int per, Eol.Class.DiagnosticClient uds, HVAC_UDS uds1, ref Eol.Class.Flash.ErrorCode ecode)
        {
            return default(Eol.Class.Flash.ErrorCode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Eol.Class.Flash.FilePage[] HexAnalysis_NewEnergy(string[] ls_line)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError FlashDriverCheckSumVCU(int SleepTime, byte[] crc, Eol.Class.DiagnosticClient uds)
        {
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VCUCheck(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FlashDriverCheckSum(int SleepTime, byte[] fn, Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError RequestDownloadCode(byte[] address, byte[] EndAddress, out byte[] ReturnByte, Eol.Class.DiagnosticClient uds)
        {
            ReturnByte = null;
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VCUCheckCS(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Eol.Class.DiagnosticClient.ResponseError EraseMemory(byte[] address, byte[] size, Eol.Class.DiagnosticClient uds, out byte[] ReturnByte)
        {
            ReturnByte = null;
            return default(Eol.Class.DiagnosticClient.ResponseError);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NanoBCUzzRoutine85(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int NanoBCUzzRoutine28(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ECUReset(byte type, byte TimeLen, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(ref byte[] dtc, byte flag, Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearDTC(Eol.Class.DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetCRC32(byte[] msg)
        {
            return 0u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrame_zbcu(byte[] buffer, int sleeps30, double SendSleepTime, Eol.Class.DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Gethexdata(string[] hexfile, out List<HVAC_UDS.HexFileAnalysis> hfa, string mergecontinueparts)
        {
            hfa = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void mergehexnodeaddition(List<HVAC_UDS.HexFileAnalysis> source, ref HVAC_UDS.HexFileAnalysis destination, int desindex, string adds)
        {
        }

        /// <summary>
        /// Describes one hex-file chunk: its address kept as a string, its bytes, and a separate
        /// length that nothing here keeps equal to data.Length.
        /// </summary>
        public struct HexFileAnalysis
        {
            public string address { get; set; }

            public byte[] data { get; set; }

            public int length { get; set; }
        }

        [Serializable]
        private sealed class HexAnalysisComparer
        {
            public static readonly HVAC_UDS.HexAnalysisComparer Instance = new HVAC_UDS.HexAnalysisComparer();

            public static Comparison<HVAC_UDS.HexFileAnalysis> CompareDelegate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public HexAnalysisComparer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int Compare(HVAC_UDS.HexFileAnalysis a, HVAC_UDS.HexFileAnalysis b)
            {
                return 0;
            }
        }
    }
}
