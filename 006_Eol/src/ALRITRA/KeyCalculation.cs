/*
 * Groups security-access key calculation: KeyParameters carries seed and key buffers with their
 * sizes and a level, KeyResult is what Run returns, and KeyCalculation gathers AES-128-CMAC
 * helpers with key loading, seed extraction and send-key request building. These methods return
 * null or leave their outputs untouched.
 */
namespace Eol.ALRITRA
{
    /// <summary>
    /// Each size field is separate from its array, so nothing keeps dwSeedArraySize equal to
    /// pbSeedArray.Length.
    /// </summary>
    public sealed class KeyParameters
    {
        public byte[] pbSeedArray;
        public int    dwSeedArraySize;
        public byte[] pbKeyArray;
        public int    dwKeyArraySize;
        public byte   securityLevel;
    }

    /// <summary>
    /// What KeyCalculation.Run hands back for one seed.
    /// </summary>
    public sealed class KeyResult
    {
    }

    public static class KeyCalculation
    {
        /// <summary>
        /// AES and CMAC both work on 128-bit blocks, which are 16 bytes.
        /// </summary>
        public const int BlockSize = 16;

        public static KeyResult Run(KeyParameters p, byte session, string keyDirectory)
        {
            return null;
        }

        public static byte[] Compute(byte securityAccessType, byte[] seed, byte[] key) => null;
        public static byte[] Compute(byte[] seed, byte[] key) => null;

        public static byte[] SeclibCrypt(byte[] hashInput, byte[] userKey) => null;
        private static void SeclibCrypt(byte[] hashInput, byte[] userKey, byte[] output) { }

        public static byte[] Aes128Cmac(byte[] key, byte[] input) => null;

        /// <summary>
        /// Both out subkeys are assigned null, so callers get no usable K1 or K2.
        /// </summary>
        public static void GenerateSubkey(byte[] key, out byte[] K1, out byte[] K2)
        {
            K1 = null;
            K2 = null;
        }

        private static void Padding(byte[] src, int srcOffset, byte[] dst, int remainingBytes) { }
        private static byte[] LeftShiftOneBlock(byte[] input, byte rb) => null;
        private static void Xor128(byte[] a, int aOff, byte[] b, byte[] dst) { }
        private static void Xor128(byte[] a, int aOff, byte[] b, int bOff, byte[] dst) { }
        private static void AesEcbEncryptBlock(byte[] key, byte[] input, byte[] output) { }

        public static byte[] LoadSecurityKey(string keyDirectory, int harmonizedLevel) => null;

        public static byte[] ExtractSeed(byte[] isoTpPayload) => null;

        public static byte[] BuildSendKeyRequest(byte sendKeySubFunction, byte[] key) => null;

        /// <summary>
        /// The property is static, so every caller shares one value, and no member here assigns it,
        /// so it reads null.
        /// </summary>
        public static string LastLoadError { get; private set; }

        private static byte[] PrepareHashInput(byte[] seed, int dwSeedArraySize) => null;

        public static byte[] HexToBytes(string hex, int expectedLen, string name) => null;

        public static string RunSelfTest() => null;

        public static string ToHex(byte[] data) => null;
    }
}
