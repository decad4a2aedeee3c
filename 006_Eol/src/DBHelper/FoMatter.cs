using System;
using System.Text;

namespace Eol.DBHelper
{
    /// <summary>
    /// Encrypts the parameters the program sends to the plant web service.
    /// </summary>
    public static class FoMatter
    {
        private const int DefaultKey = 100820100;

        public static string Encrypt(string text)
        {
            return Encrypt(text, DefaultKey);
        }

        /// <summary>
        /// The UTF-8 bytes of the text, each XORed with a byte of the key (its four bytes in
        /// turn), as Base64.
        /// </summary>
        public static string Encrypt(string text, int key)
        {
            byte[] k = BitConverter.GetBytes(key);
            byte[] data = Encoding.UTF8.GetBytes(text);
            for (int i = 0; i < data.Length; i++)
                data[i] ^= k[i % k.Length];
            return Convert.ToBase64String(data);
        }
    }
}
