/*
 * Compresses bytes by running an LZRB_Encoder through a BitEncoder into an in-memory stream, then
 * returns the result as an array or copies it into a destination ByteBuffer. Both paths call
 * terminate after encoding, so the end marker and the final padding bits are written before the
 * bytes are taken.
 */
using System;

namespace com.ixdalin.flashcompression.lzrb
{
	using BitEncoder = com.ixdalin.flashcompression.lzrb.encoder.BitEncoder;
	using ByteArrayReader = com.ixdalin.flashcompression.util.ByteArrayReader;
	
	public class CompressLZRB
	{
		
		
		public static  byte[] compress(byte[] data)
		{
			var baos = new java.io.ByteArrayOutputStream();
			var encoder = new BitEncoder(baos);
			var reader = new ByteArrayReader(data);
			(new LZRB_Encoder()).encode(reader, encoder);
			encoder.terminate();
			return baos.toByteArray();
		}
		
		
		public static  void  compress(java.nio.ByteBuffer sourceData, java.nio.ByteBuffer destData)
		{
			var baos = new java.io.ByteArrayOutputStream();
			BitEncoder encoder;
			try
			{
				encoder = new BitEncoder(baos);
				var reader = new ByteBufferReader(sourceData);
				(new LZRB_Encoder()).encode(reader, encoder);
				encoder.terminate();
				// The copy starts at position zero with the mark set there. Afterwards the
				// position equals the limit, so a caller must rewind before reading.
				destData.rewind();
				destData.mark();
				
				// writing out the compress data into the ByteBuffer
				byte[] compressData = baos.toByteArray();
				destData.limit(compressData.Length);
				for(var current = 0; current < compressData.Length; current++)
				{
					destData.put(compressData[current]);
				}
			}
			catch (java.io.IOException e)
			{
				java.lang.System.err.println(e);
			}
			System.Console.Out.WriteLine();
		}
	}
}
