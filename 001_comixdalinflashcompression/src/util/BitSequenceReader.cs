/*
 * Reads bit fields most significant bit first from a buffered stream and holds the unread
 * remainder of one byte. When that byte empties it fetches the next at once, so more turns false
 * as soon as the last bit is consumed. A read that reaches the end of the stream returns only the
 * bits it got.
 */
using System;

namespace com.ixdalin.flashcompression.util
{
	public class BitSequenceReader
	{
		private java.io.BufferedInputStream in_Renamed;
		private int buffer;
		private int bitsInBuffer;
		private int bytesRead;
		
		public virtual  int readBits(int count)
		{
			int i = 0;
			while (count > 0 && buffer != - 1)
			{
				if (bitsInBuffer > 0)
				{
					int j = System.Math.Min(count, bitsInBuffer);
					i = (i << j) | (buffer >> (bitsInBuffer - j));
					count -= j;
					bitsInBuffer -= j;
					buffer &= (1 << bitsInBuffer) - 1;
				}
				if (bitsInBuffer == 0)
				{
					buffer = in_Renamed.read();
					bytesRead++;
					if (buffer != -1)
						bitsInBuffer = 8;
				}
			}
			return i;
		}
		
		public BitSequenceReader(java.io.InputStream @in)
		{
			buffer = 0;
			bitsInBuffer = 0;
			bytesRead = 0;
			this.in_Renamed = new java.io.BufferedInputStream(@in);
		}
		
		public virtual  bool more()
		{
			if (buffer != -1)
				return true;
			return false;
		}
		
		public virtual  void  close()
		{
			in_Renamed.close();
			in_Renamed = null;
			bitsInBuffer = 0;
		}
		
		public virtual  int getNumReadBytes()
		{
			return bytesRead;
		}
		public virtual  long getNumReadBits()
		{
			// After readBits(3) on a fresh stream, one byte has been read and five bits remain,
			// giving 3.
			return 8L * bytesRead - bitsInBuffer;
		}
	}
}
