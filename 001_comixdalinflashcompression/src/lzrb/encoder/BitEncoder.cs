/*
 * Writes the token stream as bits. A literal is a 0 flag and eight bits, and a reference is a 1
 * flag, a prefix-coded offset and a gamma-coded length. terminate emits the reference form for
 * offset 0 plus eight zero bits, then closes the writer, which pads the last byte. Writer
 * IOExceptions are printed and swallowed.
 */
using System;

namespace com.ixdalin.flashcompression.lzrb.encoder
{
	using BitSequenceWriter = com.ixdalin.flashcompression.util.BitSequenceWriter;
	using BitSequenceWriterInterface = com.ixdalin.flashcompression.util.BitSequenceWriterInterface;
	using BitSequenceWriterOnByteBuffer = com.ixdalin.flashcompression.util.BitSequenceWriterOnByteBuffer;
	
	public class BitEncoder:BasicCoder,IEncoder
	{
		private BitSequenceWriterInterface bsw;
		
		public BitEncoder(java.io.OutputStream @out)
		{
			bsw = new BitSequenceWriter(@out);
		}
		
		public virtual  void  terminate()
		{
			appendBits(1, 1);
			appendOffset(transformOffset(0));
			appendBits(0, 8);
			try
			{
				bsw.close();
			}
			catch (java.io.IOException e)
			{
				e.printStackTrace();
			}
		}

		private void appendBits(int c, int f)
		{
			try
			{
				bsw.appendBits(c, f);
			}
			catch (java.io.IOException e)
			{
				e.printStackTrace();
			}
		}

		private static int toByte(char c)
		{
			int b = c;
			if (b < 0)
			{
				b += 256;
			}
			return b;
		}
		public virtual  void  appendOffset(int offset)
		{
			// Codes of 1016 and above take prefix 7 plus 11 raw bits. Below that, prefix k covers
			// 2^(3+k) values starting at 8*(2^k-1), so 30 gives prefix 2 and then 6 in five bits.
			if (offset >= 1016) // 1016..2047
			{
				appendBits(7, 3);
				appendBits(offset, 11);
			}
			else
			{
				var current = 3;
				for (var j = 1 << current; offset >= j; j <<= 1)
				{
					offset -= j;
					current++;
				}
				appendBits(current - 3, 3);
				appendBits(offset, current);
			}
		}

		private void appendLength(int c)
		{
			c -= 1;
			// Writes length-1 as an Elias gamma code, so length must be at least 2. Length 6 gives
			// 00 and then 101.
			var i1 = (int) (System.Math.Log(c) / System.Math.Log(2));
			for (var j = 0; j < i1; j++)
			{
				appendBits(0, 1);
			}
			appendBits(c, i1 + 1);
		}
		public BitEncoder(java.nio.ByteBuffer destData)
		{
			bsw = new BitSequenceWriterOnByteBuffer(destData);
		}
		
		public virtual  void  appendRaw(char ch)
		{
			appendBits(0, 1);
			appendBits(toByte(ch), 8);
		}
		
		public virtual  void  appendReference(int offset, int length)
		{
			int nOffset = transformOffset(offset);
			int pLength = transformLength(length);
			appendBits(1, 1);
			appendOffset(nOffset);
			appendLength(pLength);
		}
		
		public virtual  int getNumWrittenBytes()
		{
			return bsw.getNumWrittenBytes();
		}
	}
}
