/*
 * Groups diagnostic operations on one class, most of them taking a DiagnosticClient argument, next
 * to a static text notifier. Apart from VerifyEd25519, each method with a result hands back a
 * fixed value without touching the client: null arrays, zero counts, true, or the default of its
 * return type. Out parameters come back null and ref parameters are left as passed. VerifyEd25519
 * alone computes its answer, checking an Ed25519 signature with BouncyCastle through a signer
 * built on each call. No shown body depends on an earlier call having run, so callers need no set
 * order.
 */
using Eol.Class;
using Eol.MBSP;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Math;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Eol.MBSP
{
    public class MbspDiagnostics
    {
        private DiagnosticClient add_uds;
        public nint hDevice;
        public nint hWrite;
        public nint hRead;
        private nint INVALID_HANDLE_VALUE;
        private int MBSPChannel;
        private EcuTool ecuTool;
        private int ls_countindex;
        private int ls_count;
        private bool IsRecoderLog;
        private byte[] ReceiveData;

        /// <summary>
        /// The native routine receives data and key each with a length, but mac_value goes without
        /// a size, so the caller must allocate it large enough for everything the native side
        /// writes.
        /// </summary>
        [DllImport("DLL.dll", EntryPoint = "hmac_sha256")]
        public static extern void hmac_sha256(byte[] data, int length, byte[] key, int keylen, byte[] mac_value);
        /// <summary>
        /// As with hmac_sha256, mac_value carries no size argument and must be sized by the caller
        /// before the call.
        /// </summary>
        [DllImport("trya.dll", EntryPoint = "new_sha256")]
        public static extern void new_sha256(byte[] data, int length, byte[] mac_value);

        /// <summary>
        /// Construction assigns no field, so add_uds, ecuTool and the handles keep their default
        /// values and uds is not stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MbspDiagnostics(DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MBSPTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MBSPTesterOnlineSub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        /// <summary>
        /// Callers get 0 with dtc set to null, so code that reads dtc.Length must check for null
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        /// <summary>
        /// Same contract as ReadDTC: a result of 0 and a null dtc whatever the ECU holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ClearECASDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }

        /// <summary>
        /// Neither SeedKey nor Para is read, and callers receive null, so they must not index the
        /// result unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Pw_Algo39(byte[] SeedKey, uint[] Para)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadDTC(byte type, out byte[] dtc, DiagnosticClient uds)
        {
            dtc = null;
            return 0;
        }

        /// <summary>
        /// Reports success without loading anything, so code that gates on this result carries on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadCertificates()
        {
            return true;
        }

        /// <summary>
        /// Gives the default ResponseError for any AccMode and for any certificate or key string,
        /// null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError MBSPSecurityAccess(byte AccMode, string certificatestring, string keystring)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void sublayersend(byte[] cb, DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] SignDataWithByteKey(byte[] privateKeyBytes, byte[] data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VerifyEd25519(byte[] publicKey, byte[] message, byte[] signature)
        {
            // A new signer per call keeps this static method free of shared state, so concurrent
            // calls do not interfere.
            var verifier = new Ed25519Signer();
            // false puts the signer in verify mode; the key parameters read 32 bytes from offset
            // 0, so a shorter publicKey throws.
            verifier.Init(false, new Ed25519PublicKeyParameters(publicKey, 0));
            // Ed25519 here signs the full message rather than a prehash, so every byte is buffered
            // before the check; a null message throws at message.Length.
            verifier.BlockUpdate(message, 0, message.Length);
            // A mismatch, or a signature that is not 64 bytes long, yields false rather than an
            // exception.
            return verifier.VerifySignature(signature);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ParseEd25519PrivateKeyFromPem(string pemPrivateKey)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] SignData(AsymmetricKeyParameter privateKey, byte[] data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] UKey_CalculateKey_Crc(byte level, byte[] UKey_dSeed, int dLength)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckEOLWrite(byte type, byte DID1, byte DID2, ref byte data)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Idetc()
        {
        }

        /// <summary>
        /// Whatever states holds, rtdata comes back null with a result of 0.
        /// </summary>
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

        /// <summary>
        /// No rows are read from singlelist or lsjg and nothing is written to SaveFileName; callers
        /// get null instead of a table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSingleData(DataTable singlelist, DataTable lsjg, DateTime BeginTime, string SaveFileName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VCUSendConsecutiveFrameHRNew(byte[] buffer, int sleeps30, double SendSleepTime, DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Readdt_MBSP(byte[] type, out byte[] Dtcnum, DiagnosticClient uds)
        {
            Dtcnum = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Idetc(DiagnosticClient uds)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] BeginReadSingleFrameMBSP(double TimeOutSecend, int Time, DiagnosticClient uds)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadCertificatesPLineFlash(string uid, DiagnosticClient uds)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError MBSPSecurityAccessPLineFlash(byte AccMode, string certificatestring, string keystring, DiagnosticClient uds)
        {
            return default;
        }

        /// <summary>
        /// per and ecode are passed by reference but left as given, so a progress value set
        /// beforehand is what the caller sees afterwards; the returned code is the default
        /// ErrorCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Flash.ErrorCode Write_PBL(string[] PFileName, ref int per, DiagnosticClient uds, Flash flash, ref Flash.ErrorCode ecode, int type)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError CheckSumCode(DiagnosticClient uds)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FingerPrintWrite(byte data)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError RequestDownloadCode(byte type, ref byte[] ReturnByte, byte[] StartAddress, byte[] EndAddress)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError EraseMemory(byte[] address, byte[] EndAddress)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void reset(DiagnosticClient uds)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticClient.ResponseError SecurityAccess(byte sty, DiagnosticClient uds)
        {
            return default;
        }

        /// <summary>
        /// upperCase defaults to true; the result is null for any key and message text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ComputeHmacSha256_HexInHexOut(string keyHex, string messageHex, bool upperCase = true)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] HexStringToBytes(string hex)
        {
            return null;
        }

        /// <summary>
        /// Session, like ECUReset below, reports true for every type, so a caller testing the
        /// result always sees success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Session(byte type, DiagnosticClient uds)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ECUReset(byte type, byte TimeLen, DiagnosticClient uds)
        {
            return true;
        }
    }

    /// <summary>
    /// Holds a process-wide string field and an OnValueChanged event; reading SharedText gives
    /// null, and setting it neither stores into _s nor raises OnValueChanged, so subscribers get no
    /// calls through this property.
    /// </summary>
    public static class StaticDataNotifier
    {
        private static string _s = "";

        /// <summary>
        /// Handlers added to a static event stay referenced until removed, which keeps their
        /// targets alive for the life of the process.
        /// </summary>
        public static event Action<string> OnValueChanged;

        public static string SharedText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
