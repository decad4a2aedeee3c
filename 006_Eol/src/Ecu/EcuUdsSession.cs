/*
 * Wraps a DiagnosticClient and a Flash helper to run ECU session steps. It derives security-access
 * keys from a seed, reads a two-byte checksum through routine control, and walks flash segment
 * values to find a final end address. Both key methods build the same 16-byte buffer: twelve seed
 * bytes combined with a mask, plus four fixed bytes. getKey hands that buffer to the external
 * security wrapper, while SecM_ComputeKey hashes it with the native new_sha256 routine. The Flash
 * instance pf is shared by the checksum and VerifyMemory paths.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using Eol.Class;

namespace Eol.Ecu
{
    public class EcuUdsSession
    {
        /// <summary>
        /// Stored by the constructor and used by FlashDriverCheckSumVCU to send its routine-control
        /// request.
        /// </summary>
        private DiagnosticClient ls_uds;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;

        public static byte DexSetting;
        public static byte ls_firdata;
        public static byte ls_baud;
        private static readonly uint[] MASK_FLASH;
        /// <summary>
        /// One Flash helper per session, used by FlashDriverCheckSumVCU through Get_CheckSum and by
        /// VerifyMemory through GetCodeEndAddressOaf.
        /// </summary>
        private Flash pf = new Flash();
        [DllImport("DLL.dll")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        /// <summary>
        /// SecM_ComputeKey passes a 32-byte output buffer, which matches the size of a SHA-256
        /// digest.
        /// </summary>
        [DllImport("trya.dll")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EcuUdsSession(DiagnosticClient uds)
        {
            // Both handles are set to 1 here, while hDevice is left at its default value.
            ls_uds = uds;
            hWrite = new IntPtr(0x1);
            hRead = new IntPtr(0x1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError EraseMemory()
        {
            UdsTester.ResponseError eN_result = UdsTester.ResponseError.成功;

            return eN_result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UdsTester.ResponseError CheckSumCode()
        {
            UdsTester.ResponseError eN_result = UdsTester.ResponseError.成功;

            return eN_result;
        }




        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void YNG20RCUZCTesterOnline(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte[] ID)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnline_E6Sub(ref UInt32 UsbFlag, ref UInt32 EcuFlag, byte dex, byte firdata, byte E6baud, byte[] ID)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError YZG20RCUZC_SecurityAccess(byte AccMode)
        {
            DiagnosticClient.ResponseError eN_result = DiagnosticClient.ResponseError.None;

            return eN_result;
        }


        /// <summary>
        /// The seed must hold at least 12 bytes, or the loop throws IndexOutOfRangeException. The
        /// key is read from the wrapper's g_hash after security_request runs, so the request must
        /// come first. The bytes are copied into a new array, so later requests do not change a key
        /// that has already been returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] getKey(byte[] seed)
        {
            int ret = 0;
            byte[] ByteArray;
            byte[] blind_seed = new byte[16];
            byte[] blind_hash = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            //seed xor blind_hash
            for (int i = 0; i < 12; i++)
            {
                blind_seed[i] = (byte)(seed[i] ^ blind_hash[i]);
            }
            // Bytes 12 to 15 are the same for every seed, so only the first twelve bytes vary
            // between calls.
            blind_seed[12] = 82; //P hash length
            blind_seed[13] = 88;//x hash length
            blind_seed[14] = 87;//R hash length
            blind_seed[15] = 93;//S hash length
            ByteArray = blind_seed;
            ret = SecurityAccessWrapper.wrapper.SecurityWrapper.security_request(1, ByteArray);

            byte[] output = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                output[i] = SecurityAccessWrapper.wrapper.SecurityWrapper.g_hash[i];
            }
            return output;

        }

        /// <summary>
        /// The 16-byte buffer is hashed, the 32-byte digest is reversed in place, and bytes 8 to 23
        /// of the reversed digest are returned. Reversed index 8 is original index 23, so the key
        /// is the original digest bytes 23 down to 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] SecM_ComputeKey(byte[] seed, byte cmd)
        {

            int ret = 0;
            byte[] hashdata;
            byte[] hash_value = new byte[32];
            byte[] blind_seed = new byte[16];
            byte[] blind_hash = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            //seed xor blind_hash
            for (int i = 0; i < 12; i++)
            {
                blind_seed[i] = (byte)(seed[i] ^ blind_hash[i]);
            }
            blind_seed[12] = 82; //P hash length
            blind_seed[13] = 88;//x hash length
            blind_seed[14] = 87;//R hash length
            blind_seed[15] = 93;//S hash length
            hashdata = blind_seed;
            new_sha256(hashdata, 16, hash_value);
            Array.Reverse(hash_value);
            byte[] hashseed = new byte[16];
            Array.Copy(hash_value, 8, hashseed, 0, 16);
            return hashseed;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Eol.Class.Flash.ErrorCode WriteFlashAppRCU_Flash(string FileName, ref Int32 per, DiagnosticClient uds, EcuDiagnostics uds2, ref Flash.ErrorCode ecode, bool flag_oilair)
        {
            return Flash.ErrorCode.操作成功;
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Eol.Class.Flash.ErrorCode WriteEnergyMCU_File(string FileName, ref Int32 per, DiagnosticClient uds, EcuDiagnostics uds2, ref Flash.ErrorCode ecode, bool flag_oilair)
        {
            return Flash.ErrorCode.操作成功;
        }

        /// <summary>
        /// Sends routine control sub-function 0x02 with routine identifier FF 02. On success, the
        /// first two response bytes are copied into crc, which needs room for at least two bytes
        /// and a response of at least two bytes. On any other result, crc is left unchanged and the
        /// error is returned to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError FlashDriverCheckSumVCU(Int32 SleepTime, byte[] crc)
        {
            const Int32 DownloadMCUNum = 592768;
            DiagnosticClient.ResponseError RE_result = DiagnosticClient.ResponseError.None;
            //计算本地CheckSum
            UInt32 CalCheckSumExD = 0;
            UInt32 CalCheckSumExP = 0;
            UInt32 LocalCheckSum = pf.Get_CheckSum(DownloadMCUNum, ref CalCheckSumExD, ref CalCheckSumExP);
            byte[] crcout =
            {
                Convert.ToByte(0),
                Convert.ToByte(0)


            };
            //CheckSum下线
            RE_result = ls_uds.RoutineControl(0x02, new byte[2] { 0xFF, 0x02 }, out crcout);
            if (RE_result == DiagnosticClient.ResponseError.None)
            {
                crc[0] = crcout[0];
                crc[1] = crcout[1];
            }
            return RE_result;
        }
        /// <summary>
        /// pStart[1..4] hold a big-endian start address and pStart[6] holds the segment count. Each
        /// segment value is read as a big-endian word from Size[4i+1..4i+4]. Each call writes
        /// code_end, which becomes the start for the next segment, so segments are chained in
        /// order. If the count is 0, the loop does not run and {0, 0} is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public byte[] VerifyMemory(byte[] pStart, byte[] Size)
        {
            UInt32 uiAdress = 0;
            UInt32 spflashaddress = 0;
            UInt32 code_end = 0;
            int writePos = 0;
            // For example, pStart bytes 1 to 4 of 00 01 00 00 give a start address of 0x00010000.
            uiAdress = ((UInt32)(pStart[1] & (byte)0xFF)) << 24;
            uiAdress |= ((UInt32)(pStart[2] & (byte)0xFF)) << 16;
            uiAdress |= ((UInt32)(pStart[3] & (byte)0xFF)) << 8;
            uiAdress |= ((UInt32)(pStart[4] & (byte)0xFF));

            for (int i = 0; i < (pStart[6]); i++)
            {
                spflashaddress = ((UInt32)(Size[4 * i + 1] & (byte)0xFF)) << 24;
                spflashaddress |= ((UInt32)(Size[4 * i + 2] & (byte)0xFF)) << 16;
                spflashaddress |= ((UInt32)(Size[4 * i + 3] & (byte)0xFF)) << 8;
                spflashaddress |= ((UInt32)(Size[4 * i + 4] & (byte)0xFF));
                this.pf.GetCodeEndAddressOaf(uiAdress, spflashaddress, ref code_end);
                uiAdress = code_end;
            }

            // Only bits 12 to 19 and bits 4 to 11 of the final end address are kept. For example,
            // a code_end of 0x00012340 yields {0x12, 0x34}, because 0x00012340 >> 12 is 0x12, and
            // 0x00012340 >> 4 is 0x1234, masked to 0x34.
            byte[] address = new byte[2];
            address[0] = (byte)((code_end >> 12) & 0xff);
            address[1] = (byte)((code_end >> 4) & 0xff);
            return address;
        }
    }
}
