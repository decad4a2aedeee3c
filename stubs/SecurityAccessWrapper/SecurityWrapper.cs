// Stand-in for the vendor's SecurityAccessWrapper assembly (the seed/key computation of the G20 RCU's
// security access, not served here). The vendor's algorithm can't be known; this one computes the
// hash by a plain rule of its own:
//     g_hash[i] = data[i] XOR ((level * 0x11 + i * 7) & 0xFF)     for i = 0..15
// (a data byte past the end of data counts as 0). security_request returns 0, or -1 when data is null.
namespace SecurityAccessWrapper.wrapper
{
    public static class SecurityWrapper
    {
        /// <summary>The hash of the last security_request (16 bytes).</summary>
        public static byte[] g_hash = new byte[16];

        public static int security_request(int level, byte[] data)
        {
            if (data == null)
                return -1;
            byte[] hash = new byte[16];
            for (int i = 0; i < hash.Length; i++)
            {
                byte b = i < data.Length ? data[i] : (byte)0;
                hash[i] = (byte)(b ^ ((level * 0x11 + i * 7) & 0xFF));
            }
            g_hash = hash;
            return 0;
        }
    }
}
