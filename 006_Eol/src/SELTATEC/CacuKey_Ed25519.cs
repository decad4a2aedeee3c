using System.Numerics;
using System.Security.Cryptography;

namespace Eol.SELTATEC
{
    class CacuKey_Ed25519
    {
        // prime modulus, equals 2^255 - 19
        private static readonly BigInteger q = BigInteger.Parse("57896044618658097711785492504343953926634992332820282019728792003956564819949");
        // order of base point
        private static readonly BigInteger l = BigInteger.Parse("7237005577332262213973186563042994240857116359379907606001950938285454250989");
        // constant equal to (-121665 / 121666)   
        private static readonly BigInteger D = Mod(-121665 * ModInv(121666, q), q);
        // the square root of -1 mod q
        private static readonly BigInteger I = ModPow(2, (q - 1) / 4, q);
        // base point 
        private static readonly BigInteger[] B = CalculateBasePoint();

        /// <summary>
        /// Stub: always returns null, so no public key is produced from sk.
        /// </summary>
        public static byte[] PublicKey(byte[] sk)
        {
            return null;
        }

        private static byte[] H(byte[] m)
        {
            return null;
        }

        private static BigInteger[] CalculateBasePoint()
        {
            return null;
        }

        private static BigInteger XRecover(BigInteger y)
        {
            return BigInteger.Zero;
        }

        private static BigInteger ClampPrivateKey(byte[] h)
        {
            return BigInteger.Zero;
        }

        private static int Bit(byte[] h, int i)
        {
            return 0;
        }

        private static BigInteger[] Edwards(BigInteger[] P, BigInteger[] Q)
        {
            return null;
        }

        private static BigInteger[] ScalarMult(BigInteger[] P, BigInteger e)
        {
            return null;
        }

        private static byte[] EncodePoint(BigInteger[] P)
        {
            return null;
        }

        private static byte[] EncodeInt(BigInteger y)
        {
            return null;
        }

        private static BigInteger Mod(BigInteger x, BigInteger q)
        {
            return BigInteger.Zero;
        }

        private static BigInteger ModPow(BigInteger b, BigInteger e, BigInteger m)
        {
            return BigInteger.Zero;
        }

        private static BigInteger ModInv(BigInteger x, BigInteger q)
        {
            return BigInteger.Zero;
        }

        private static BigInteger Hint(byte[] m)
        {
            return BigInteger.Zero;
        }

        /// <summary>
        /// Stub: returns null for any message and key, so callers receive no signature bytes.
        /// </summary>
        public static byte[] Signature(byte[] m, byte[] sk, byte[] pk)
        {
            return null;
        }

        private static bool IsOnCurve(BigInteger[] P)
        {
            return true;
        }

        private static BigInteger DecodeInt(byte[] s)
        {
            return BigInteger.Zero;
        }

        private static BigInteger[] DecodePoint(byte[] s)
        {
            return null;
        }

        /// <summary>
        /// Stub: always returns true, so every signature passes regardless of s, m or pk.
        /// </summary>
        public static bool CheckValid(byte[] s, byte[] m, byte[] pk)
        {
            return true;
        }

        public static void Test()
        {
        }

    }

}
