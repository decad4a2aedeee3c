/*
 * Declares body-control-module flashing helpers over UDS: a native seed-to-key import plus
 * instance methods that take a DiagnosticClient, and sometimes a UdsTester, for security access,
 * memory erase, download requests, checksums, identifier reads and hex-file parsing. Each managed
 * member here returns a constant (null, zero or the default ErrorCode) without using its
 * arguments, so the class keeps no shared state and requires no call order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Eol;
using Eol.Class;
using static Eol.Class.Flash;

namespace Eol.ALRITRA
{
    public class BCMZY_UDS
    {
        /// <summary>
        /// Seed goes through default string marshalling and Key through a caller-allocated array
        /// the native code can fill in place; no length is passed, so the array must already be
        /// large enough.
        /// </summary>
        [DllImport("LANNEFEN_MECU_SeednKey.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key(string Seed, byte[] Key);

        public static uint GetCRC_Table(byte[] i_pDataBuf, int i_dataLen) => 0;

        public DiagnosticClient.ResponseError BCMZY_SecurityAccess(byte AccMode, DiagnosticClient uds) => null;

        #region Write BCM Flash

        /// <summary>
        /// The ref arguments per and ecode are never assigned here, so the caller's values come
        /// back unchanged.
        /// </summary>
        public ErrorCode WriteBCM_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode) => default;

        public ErrorCode WriteBCM_File(string[] ls_line, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode) => default;

        #endregion

        public int EraseMemory(DiagnosticClient uds) => 0;

        public DiagnosticClient.ResponseError RequestDownloadCode(byte[] address, byte[] Size, DiagnosticClient uds) => null;

        public int FlashDriverCheckSum(int SleepTime, byte[] fn, DiagnosticClient uds) => 0;

        private FilePage[] HexAnalysis_NewEnergy(string[] ls_line) => null;

        /// <summary>
        /// The out list is set to null, so callers must null-check hfa before iterating it.
        /// </summary>
        public void Gethexdata(string[] hexfile, out List<HexFileAnalysis> hfa, string mergecontinueparts)
        {
            hfa = null;
        }

        /// <summary>
        /// Nothing is merged and destination is not reassigned, so the caller's reference stays as
        /// passed.
        /// </summary>
        public void mergehexnodeaddition(List<HexFileAnalysis> source, ref HexFileAnalysis destination, int desindex, string adds) { }

        public string ByteToX(byte[] lsbyte) => null;

        public int ReadDataByIdentifier(byte[] IDs, ref byte[] bss, int Sleep, DiagnosticClient uds) => 0;

        public ErrorCode WriteBCMDL_Flash(string FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode) => default;

        public ErrorCode WriteBCMDL_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode) => default;

        public DiagnosticClient.ResponseError BCMDL_EraseMemory(byte[] StartAddress, byte[] AddressLen, DiagnosticClient uds) => null;

        public DiagnosticClient.ResponseError VCUCheckSum(DiagnosticClient uds) => null;

        public DiagnosticClient.ResponseError BCM_SecurityAccess(byte AccMode, DiagnosticClient uds, UdsTester uds3) => null;
    }
}
