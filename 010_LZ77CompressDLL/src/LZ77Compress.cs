/*
 * Compresses a byte array with an LZ77 scheme into a 5-byte header followed by 3-byte tokens. The
 * header holds the input length in reversed BitConverter byte order and the width value 5. Each
 * token packs a back distance and a match length into two bytes, then one literal byte.
 */
using System;
using System.Linq;
using System.Text;

namespace LZ77CompressDLL
{
    public class LZ77Compress
    {
        /**
        <param name="ut">待压缩数据流</param>
        <param name="ct">压缩后输出数据流</param>
        <returns>length of output data</returns>
        **/
        public int lz77Compress(byte[] ut, ref byte[] ct)
        {
            int utLen = ut.Length;

            int pos, readLen, reserve;
            byte[] utConvert = ut;
            // Each input byte yields at most one 3-byte token, so 3 * utLen plus the header bounds
            // the output.
            byte[] ct_t = new byte[utLen * 3 + 5];
            byte[] tempArr = BitConverter.GetBytes(utLen);
            for (int i = 0; i < tempArr.Length; i++)
            {
                ct_t[i] = tempArr[tempArr.Length - i - 1];
            }
            ct_t[4] = 5;        // 存储LZ77压缩字典的位宽
            int ctLen = 5;      // 输出数据流长度计数
            int tempPos = 5;    // 输出数据流存储的地址计数
            for (int i = 0; i < utLen; i++)
            {
                pos = 0;
                int count = 0;
                // Tries each distance j up to min(i, 2047). The first longest match wins, and a
                // match of length 32 ends the search.
                for (int j = 1; (j < 2048) && (j <= i); j++)
                {
                    int n = i - j, k = i;
                    int length = 0;
                    for (length = 0; utConvert[k++] == utConvert[n++]; length++)
                    {
                        if (length == 32 || k == utLen)
                        {
                            break;
                        }
                    }
                    if (length > count)
                    {
                        pos = j;
                        count = length;
                        if (count == 32) break;
                    }
                }
                i += count;
                // A match that reaches the end has no following literal, so the last matched byte
                // becomes the literal.
                if (i == utLen && count != 0)
                {
                    if (count == 1) readLen = 0;
                    else readLen = (pos << 5) | (count - 2);
                    reserve = i - 1;
                }
                else
                {
                    // Distance sits above the five low length bits. For example, pos 3 and count 4
                    // give (3<<5)|3 = 99, written as 0x00, 0x63.
                    readLen = ((pos << 5) | ((count != 0) ? (count - 1) : 0));
                    reserve = i;
                }
                ct_t[tempPos++] = (byte)((readLen & 0xFF00) >> 8);
                ct_t[tempPos++] = (byte)(readLen & 0xFF);
                ct_t[tempPos++] = ut[reserve];
                ctLen += 3;
            }
            // Trims the buffer to the bytes written.
            ct = ct_t.Take(ctLen).ToArray();
            return ctLen;
        }
    }
}
