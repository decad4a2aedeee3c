/*
 * Conversions between bytes, integers and hex strings, plus the bit-field decoder that turns a CAN
 * payload into a scaled number. The four-byte integer conversions are big-endian, whereas
 * ParseUnsignedSignal assembles its bytes little-endian before shifting and masking.
 */
using System;
using System.Text;

namespace Ft_xx2_dll
{
    class ToolClass
    {
        /// <summary>
        /// 字符串转字节数组
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static byte[] GetStrToByte(string cmd)
        {
            // Spaces are removed first, so "01 A2 ff" gives {0x01, 0xA2, 0xFF}; an odd digit count
            // throws when the last pair is cut.
            cmd = cmd.Replace(" ","");
            byte[] bytes = new byte[cmd.Length / 2];
            for (int i = 0; i < cmd.Length; i+=2)
            {
                bytes[i / 2] = Convert.ToByte(cmd.Substring(i, 2), 16);
            }

            return bytes;
        }



        public static uint Bytes2Uint(byte[] data, int start = 0)
        {
            // Returns 0 unless four bytes exist from start, e.g. a 4-byte array with start 1 gives
            // 0.
            if (data == null || start < 0 || start + 3 >= data.Length)
            {
                return 0;
            }
            // Big-endian: {0x12, 0x34, 0x56, 0x78} gives 0x12345678; UInt32ToBytes reverses it.
            return (((uint)data[start]) << 24) |
                        (((uint)data[start + 1]) << 16) |
                        (((uint)data[start + 2]) << 8) |
                        ((uint)data[start + 3]);
        }

        public static byte[] UInt32ToBytes(uint u)
        {
            return new byte[] {
                (byte)(u >> 24),
                (byte)(u >> 16),
                (byte)(u >> 8),
                (byte)u,
                    };
        }

        public static uint SumCheck(byte[] data, int start)
        {
            uint sum = 0;
            // Adds every byte from start to the end; the uint wraps silently in the default
            // unchecked context.
            for (int i = start; i < data.Length; i++)
            {
                sum += data[i];
            }
            return sum;
        }


        public static byte[] HexStr2Bytes(string hexStr)
        {
            // Unlike GetStrToByte this strips no spaces and rejects odd lengths up front.
            if (hexStr.Length % 2 != 0)
            {
                throw new ArgumentException("hexStr length is illegal");
            }
            byte[] result = new byte[hexStr.Length / 2];
            int index = 0;
            for (int i = 0; i < hexStr.Length; i += 2)
            {
                result[index++] = Convert.ToByte(hexStr.Substring(i, 2), 16);
            }
            return result;
        }
        public static string Bytes2HexStr(byte[] data, int start, int len)
        {
            StringBuilder builder = new StringBuilder(len * 2);
            // Two uppercase digits per byte, e.g. {0x0A, 0xFF} gives "0AFF".
            for (int i = start; i < start + len; i++)
            {
                builder.AppendFormat("{0:X2}", data[i]);
            }
            return builder.ToString();
        }

        public static string Bytes2HexStr(byte[] data)
        {
            StringBuilder builder = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                builder.AppendFormat("{0:X2}", b);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 解析无符号整型
        /// </summary>
        /// <param name="data">数据源</param>
        /// <param name="bitStart">开始位</param>
        /// <param name="bitLen">位长度</param>
        /// <param name="b">系数</param>
        /// <param name="c">偏量</param>
        /// <returns>解析结果</returns>
        public static bool ParseUnsignedSignal(byte[] data, int bitStart, int bitLen, double b, double c, out double? result)
        {
            ulong tmpValue = 0;
            bool isValid = false;

            result = null;

            // Check for valid signal
            int startbyte = bitStart / 8;
            // Example: bitStart 12 with bitLen 10 covers bytes 1 and 2, read as data[1] | data[2]
            // << 8, shifted right by 4 and masked with 0x3FF.
            int endbyte = (bitStart + bitLen - 1) / 8;
            // A range past the payload leaves result null and returns false.
            if (bitStart < 0 || endbyte >= data.Length || bitLen <= 0)
            {
                return false; // Not valid
            }
            for (int j = startbyte; j <= endbyte; j++)
            {
                int shift = (j - startbyte) * 8;
                tmpValue |= (ulong)data[j] << shift;

                // The signal counts as valid only if at least one covered byte is not 0xFF;
                // all-0xFF bytes give a null result.
                if ((data[j] & 0xFF) != 0xFF)
                {
                    isValid = true;
                }
            }

            if (!isValid)
            {
                return false;
            }

            // Shift signal bits down to bit 0        
            tmpValue >>= bitStart % 8;

            // Mask signal bits, assume max 64 bits
            ulong mask = (1UL << bitLen) - 1;
            tmpValue &= mask;


           // The physical value is raw times b plus c, e.g. raw 200, b 0.5, c -40 gives 60.
           result = tmpValue*b + c;
            return true;
        }

    }
}
