using System;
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

        public static byte[] PublicKey(byte[] sk)
        {
            return null;
        }

        /// <summary>
        /// Returns the 64-byte SHA-512 digest, and the hasher is disposed after this one use. Hint
        /// reads that digest as an unsigned number and reduces it mod l.
        /// </summary>
        private static byte[] H(byte[] m)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return sha.ComputeHash(m);
            }
        }

        /// <summary>
        /// The base point has y = 4/5 mod q. XRecover supplies its x as the even root.
        /// </summary>
        private static BigInteger[] CalculateBasePoint()
        {
            BigInteger By = Mod(4 * ModInv(5, q), q);
            BigInteger Bx = XRecover(By);
            return new BigInteger[] { Mod(Bx, q), By };
        }

        /// <summary>
        /// Solves x² = (y² − 1)/(D·y² + 1) for x. If the ratio has no square root, the value
        /// returned is not a root. DecodePoint catches that case with IsOnCurve.
        /// </summary>
        private static BigInteger XRecover(BigInteger y)
        {
            BigInteger xx = (y * y - 1) * ModInv(D * y * y + 1, q);
            // q mod 8 is 5, since 2^255 is 0 mod 8 and −19 is 5 mod 8. So this power is either a
            // square root of xx or a square root of −xx. In the second case, multiplying by I
            // (√−1) below turns it into a root of xx.
            BigInteger x = ModPow(xx, (q + 3) / 8, q);
            if (Mod(x * x - xx, q) != 0)
            {
                x = Mod(x * I, q);
            }
            // q is odd, so x and q − x have opposite parity. For example, x = 3 gives q − 3, which
            // is even. The even root is always returned, and callers flip it to the odd one when
            // they need it.
            if (!x.IsEven)
            {
                x = q - x;
            }
            return x;
        }

        private static BigInteger ClampPrivateKey(byte[] h)
        {
            return BigInteger.Zero;
        }

        /// <summary>
        /// Reads bit i with bit 0 as the lowest bit of byte 0. For example, i = 255 reads the top
        /// bit of byte 31, which holds the x sign in an encoded point.
        /// </summary>
        private static int Bit(byte[] h, int i)
        {
            return (h[i / 8] >> (i % 8)) & 1;
        }

        /// <summary>
        /// Adds two points with the twisted Edwards formula, dividing through ModInv by 1 ± t.
        /// Adding the identity (0, 1) gives t = 0, x3 = x1 and y3 = y1, so the point comes back
        /// unchanged.
        /// </summary>
        private static BigInteger[] Edwards(BigInteger[] P, BigInteger[] Q)
        {
            BigInteger x1 = P[0], y1 = P[1], x2 = Q[0], y2 = Q[1];
            BigInteger t = D * x1 * x2 * y1 * y2;
            BigInteger x3 = (x1 * y2 + x2 * y1) * ModInv(1 + t, q);
            BigInteger y3 = (y1 * y2 + x1 * x2) * ModInv(1 - t, q);
            return new BigInteger[] { Mod(x3, q), Mod(y3, q) };
        }

        /// <summary>
        /// Double-and-add, working from the highest bit of e down by recursion. The depth is about
        /// the bit length of e, roughly 253 when e is below l. For e = 5: e = 0 gives (0, 1), e = 1
        /// gives P, e = 2 gives 2P, and e = 5 gives 4P + P.
        /// </summary>
        private static BigInteger[] ScalarMult(BigInteger[] P, BigInteger e)
        {
            if (e.IsZero)
            {
                return new BigInteger[] { BigInteger.Zero, BigInteger.One };
            }
            BigInteger[] Q = ScalarMult(P, e / 2);
            Q = Edwards(Q, Q);
            if (!e.IsEven)
            {
                Q = Edwards(Q, P);
            }
            return Q;
        }

        /// <summary>
        /// y is below q, which is below 2^255, so bit 255 of the little-endian encoding is free and
        /// carries the parity of x.
        /// </summary>
        private static byte[] EncodePoint(BigInteger[] P)
        {
            byte[] s = EncodeInt(P[1]);
            if (!P[0].IsEven)
            {
                s[31] |= 0x80;
            }
            return s;
        }

        private static byte[] EncodeInt(BigInteger y)
        {
            // little-endian, 32 bytes; ToByteArray may add a sign byte or give fewer bytes
            byte[] b = y.ToByteArray();
            byte[] s = new byte[32];
            Array.Copy(b, s, Math.Min(b.Length, 32));
            return s;
        }

        /// <summary>
        /// C# % keeps the sign of the dividend, so a negative result is shifted up. For example, −3
        /// % 7 is −3, which becomes 4.
        /// </summary>
        private static BigInteger Mod(BigInteger x, BigInteger q)
        {
            BigInteger r = x % q;
            return r.Sign < 0 ? r + q : r;
        }

        private static BigInteger ModPow(BigInteger b, BigInteger e, BigInteger m)
        {
            return BigInteger.ModPow(Mod(b, m), e, m);
        }

        /// <summary>
        /// Uses Fermat's little theorem, x^(q−2), which needs q to be prime. An input that is 0 mod
        /// q gives 0 instead of an error.
        /// </summary>
        private static BigInteger ModInv(BigInteger x, BigInteger q)
        {
            return ModPow(x, q - 2, q);
        }

        private static BigInteger Hint(byte[] m)
        {
            return Mod(DecodeInt(H(m)), l);
        }

        public static byte[] Signature(byte[] m, byte[] sk, byte[] pk)
        {
            return null;
        }

        /// <summary>
        /// Tests −x² + y² − 1 − D·x²·y² ≡ 0 mod q, which is the curve equation moved to one side.
        /// </summary>
        private static bool IsOnCurve(BigInteger[] P)
        {
            BigInteger x = P[0], y = P[1];
            return Mod(-x * x + y * y - 1 - D * x * x * y * y, q) == 0;
        }

        private static BigInteger DecodeInt(byte[] s)
        {
            // little-endian, unsigned
            byte[] b = new byte[s.Length + 1];
            // The extra zero high byte keeps a set top bit from making the result negative. For
            // example, {0xFF} reads as 255 rather than −1.
            Array.Copy(s, b, s.Length);
            return new BigInteger(b);
        }

        private static BigInteger[] DecodePoint(byte[] s)
        {
            // null when s names no point: y not below q, x = 0 with the sign bit set, or off the curve
            BigInteger y = DecodeInt(s) & ((BigInteger.One << 255) - 1);
            // The mask has already cleared the sign bit. A y at or above q is a non-canonical
            // encoding and is rejected.
            if (y >= q)
            {
                return null;
            }
            BigInteger x = XRecover(y);
            // If the recovered x has the wrong parity for the sign bit, it is replaced with q − x.
            // x = 0 has no odd counterpart, so the sign bit set with x = 0 is rejected.
            if ((int)(x & 1) != Bit(s, 255))
            {
                if (x.IsZero)
                {
                    return null;
                }
                x = q - x;
            }
            BigInteger[] P = { x, y };
            // This catches a y whose xx had no square root. In that case XRecover returns a value
            // that does not satisfy the curve equation.
            return IsOnCurve(P) ? P : null;
        }

        /// <summary>
        /// Ed25519 verification: true when s (R then S, 64 bytes) signs m under pk (32 bytes).
        /// </summary>
        public static bool CheckValid(byte[] s, byte[] m, byte[] pk)
        {
            // The lengths are checked first, because the copies below assume exactly 32 + 32
            // signature bytes and a 32-byte key.
            if (s.Length != 64 || pk.Length != 32)
            {
                return false;
            }
            byte[] Rs = new byte[32];
            byte[] Ss = new byte[32];
            Array.Copy(s, 0, Rs, 0, 32);
            Array.Copy(s, 32, Ss, 0, 32);
            BigInteger[] R = DecodePoint(Rs);
            BigInteger[] A = DecodePoint(pk);
            BigInteger S = DecodeInt(Ss);
            // An S at or above l is rejected, so only reduced scalars are accepted.
            if (R == null || A == null || S >= l)
            {
                return false;
            }
            // The hash input is R (32 bytes), then pk (32 bytes), then the message.
            byte[] hm = new byte[64 + m.Length];
            Array.Copy(EncodePoint(R), 0, hm, 0, 32);
            Array.Copy(pk, 0, hm, 32, 32);
            Array.Copy(m, 0, hm, 64, m.Length);
            BigInteger h = Hint(hm);
            BigInteger[] left = ScalarMult(B, S);
            BigInteger[] right = Edwards(R, ScalarMult(A, h));
            // Both sides come from Edwards, which reduces its coordinates mod q, so direct
            // comparison is valid.
            return left[0] == right[0] && left[1] == right[1];
        }

        public static void Test()
        {
        }

    }

}
