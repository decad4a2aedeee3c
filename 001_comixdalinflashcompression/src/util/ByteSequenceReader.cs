/*
 * Reads a stream one unsigned byte at a time, one byte ahead. The constructor fetches the first
 * byte, and next hands it out while fetching the following one, so hasNext only checks for end of
 * stream. Calling next after the end throws.
 */
using System;

namespace com.ixdalin.flashcompression.util
{
	public class ByteSequenceReader:IByteSequenceReader
	{
		private java.io.InputStream @in;
		private java.io.BufferedInputStream bis;
		private int nextByte;
		private int bytesRead;
		
		public ByteSequenceReader(java.io.InputStream @in)
		{
			bytesRead = 0;
			this.@in = @in;
			this.bis = new java.io.BufferedInputStream(this.@in);
			nextByte = bis.read();
		}
		
		public virtual bool hasNext()
		{
			if (nextByte != -1)
				return true;
			return false;
		}
		
		public virtual int next()
		{
			if (nextByte != -1)
			{
				var i = nextByte;
				try
				{
					nextByte = bis.read();
				}
				catch (java.io.IOException ioexception)
				{
					
					throw new java.lang.RuntimeException(ioexception);
				}
				bytesRead++;
				// Prints progress to standard error every 131072 bytes, for example "128 kBytes
				// read".
				if (bytesRead % (128 * 1024) == 0)
					System.Console.Error.WriteLine((bytesRead / 1024) + " kBytes read");
				return i;
			}
			var s = "accessing file after EOF";
			
			throw new java.lang.RuntimeException(s);
		}
		
		public virtual int getBytesRead()
		{
			return bytesRead;
		}
	}
}
