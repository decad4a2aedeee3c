/*
 * Provides two checksums. TncCheckSum computes the standard reflected CRC-32: polynomial
 * 0xEDB88320, initial value 0xFFFFFFFF and a final XOR with 0xFFFFFFFF. CheckSum runs chks_init,
 * chks_process and chks_finish in that order over a static table and remainder shared by every
 * instance, rebuilding the table on each call. TncCheckSum2009 gives the 8-bit additive sum that
 * Read1939Data places in its frames.
 */
namespace Eol.Class
{
	internal class TncCheckSum
	{
		/// <summary>
		/// Reverses the bit order of one byte: 0x01 gives 0x80, and 0x0B (00001011) gives 0xD0
		/// (11010000).
		/// </summary>
		public byte chks_reflectbit_8(byte c)
		{
			return (byte)((((int)c & 128) >> 7) + (((int)c & 64) >> 5) + (((int)c & 32) >> 3) + (((int)c & 16) >> 1) + (((int)c & 8) << 1) + (((int)c & 4) << 3) + (((int)c & 2) << 5) + (((int)c & 1) << 7));
		}

		/// <summary>
		/// Reverses all 32 bits: 0x00000001 gives 0x80000000, and 0x0000FFFF gives 0xFFFF0000.
		/// </summary>
		public uint chks_reflectbit_32(uint n)
		{
			return ((n & 2147483648U) >> 31) + ((n & 1073741824U) >> 29) + ((n & 536870912U) >> 27) + ((n & 268435456U) >> 25) + ((n & 134217728U) >> 23) + ((n & 67108864U) >> 21) + ((n & 33554432U) >> 19) + ((n & 16777216U) >> 17) + ((n & 8388608U) >> 15) + ((n & 4194304U) >> 13) + ((n & 2097152U) >> 11) + ((n & 1048576U) >> 9) + ((n & 524288U) >> 7) + ((n & 262144U) >> 5) + ((n & 131072U) >> 3) + ((n & 65536U) >> 1) + ((n & 32768U) << 1) + ((n & 16384U) << 3) + ((n & 8192U) << 5) + ((n & 4096U) << 7) + ((n & 2048U) << 9) + ((n & 1024U) << 11) + ((n & 512U) << 13) + ((n & 256U) << 15) + ((n & 128U) << 17) + ((n & 64U) << 19) + ((n & 32U) << 21) + ((n & 16U) << 23) + ((n & 8U) << 25) + ((n & 4U) << 27) + ((n & 2U) << 29) + ((n & 1U) << 31);
		}

		/// <summary>
		/// Resets the remainder and fills each table entry by shifting its index right eight times,
		/// XORing in the polynomial whenever the dropped bit is 1.
		/// </summary>
		private void chks_init()
		{
			TncCheckSum.gs_Crc32Remainder = 4294967295U;
			uint num = 3988292384U;
			for (int i = 0; i < 256; i++)
			{
				uint num2 = (uint)i;
				for (uint num3 = 0U; num3 < 8U; num3 += 1U)
				{
					if ((num2 & 1U) != 0U)
					{
						num2 = (num2 >> 1 ^ num);
					}
					else
					{
						num2 >>= 1;
					}
				}
				TncCheckSum.gs_Crc32Table[i] = num2;
			}
		}

		/// <summary>
		/// Each byte indexes the table with the low byte of the remainder XORed with the input
		/// byte, then folds that entry into the remainder shifted right by 8.
		/// </summary>
		private void chks_process(byte[] buf, uint size)
		{
			for (uint num = 0U; num < size; num += 1U)
			{
				TncCheckSum.gs_Crc32Remainder = ((TncCheckSum.gs_Crc32Remainder >> 8) ^ TncCheckSum.gs_Crc32Table[(int)((TncCheckSum.gs_Crc32Remainder & 255U) ^ buf[(int)num])]);
			}
		}

		private uint chks_finish()
		{
			return TncCheckSum.gs_Crc32Remainder ^ 4294967295U;
		}

		/// <summary>
		/// For the ASCII bytes "123456789" the result is 0xCBF43926; an empty array gives 0.
		/// </summary>
		public uint CheckSum(byte[] bs)
		{
			this.chks_init();
			this.chks_process(bs, (uint)bs.Length);
			return this.chks_finish();
		}

		private static uint gs_Crc32Remainder;

		private static uint[] gs_Crc32Table = new uint[256];
	}

	/// <summary>
	/// 8-bit frame checksum of the FTDI box: the low 8 bits of the sum of len bytes from start.
	/// </summary>
	internal static class TncCheckSum2009
	{
		/// <summary>
		/// The byte sum wraps modulo 256: bytes 0xFF and 0x02 give 0x01. buf must hold start + len
		/// bytes.
		/// </summary>
		public static byte CalCheckSum8Bit(byte[] buf, int len, int start)
		{
			byte sum = 0;
			for (int i = start; i < start + len; i++)
			{
				sum += buf[i];
			}
			return sum;
		}
	}
}
