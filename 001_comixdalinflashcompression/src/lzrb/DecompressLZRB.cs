/*
 * Decodes an LZRB bit stream in which each token starts with a flag bit: 0 means an 8-bit literal,
 * and 1 means an offset/length back-reference into a ring buffer of recent output. A reference
 * whose transformed offset is zero ends the stream. getBits, readOffset and readLength share the
 * static reader and counters, which decompress resets at the start of each call. The byte-array
 * overload wraps the stream version with in-memory streams.
 */
using System;
using com.ixdalin.flashcompression.lzrb.encoder;
using com.ixdalin.flashcompression.util;

namespace com.ixdalin.flashcompression.lzrb
{
	public class DecompressLZRB
	{
		private static BitSequenceReader bsr;
		private static long bitsRead = 0;
		private static long bitsWritten = 0;
		
		public DecompressLZRB()
		{
		}
		
		private static int getBits(int c)
		{
			bitsRead += c;
			return bsr.readBits(c);
		}
		
		/// <summary>
		/// Reads a 3-bit size s first. If s is 7, the offset is a plain 11-bit value. Otherwise it
		/// is (2^s-1)*8 plus s+3 more bits, so s=0 gives 0..7, s=1 gives 8..23 and s=2 gives
		/// 24..55.
		/// </summary>
		public static int readOffset()
		{
			int offsetSize = getBits(3);
			int offsetVal;
			if (offsetSize == 7) {
				offsetVal = getBits(11);
			} else {
				offsetVal = (((1 << offsetSize) - 1) << 3) + getBits(offsetSize + 3);
			}
			return offsetVal;
		}
		
		/// <summary>
		/// Counts zero bits n up to a terminating one, then reads n bits b and returns 2^n+b+1. A
		/// lone '1' bit yields 2, so no length is below 2.
		/// </summary>
		public static int readLength()
		{
			int lenSize = 0;
			int b = getBits(1);
			while (b == 0) {
				lenSize++;
				b = getBits(1);
			}
			return (1 << lenSize) + getBits(lenSize) + 1;
		}
		
		public static void decompress(java.io.InputStream @in, java.io.OutputStream baos)
		{
			bitsRead = 0;
			bitsWritten = 0;
			bsr = new BitSequenceReader(@in);
			RingStringBuffer sb = new RingStringBuffer(CodingSettings.BUFFER_SIZE);
			java.io.BufferedOutputStream bos = new java.io.BufferedOutputStream(baos);
			int reference = 1;
			while (reference != 0) {
				int readByte = getBits(1);
				if (readByte == 0) {
					readByte = getBits(8);
					bos.write((byte) readByte);
					sb.append((char) readByte);
					bitsWritten += 8;
				} else {
					if (!assertionsDisabled) { if (!(readByte == 1)) { throw new java.lang.AssertionError(readByte); } }
					int offset = readOffset();
					offset = BasicCoder.transformOffsetBack(offset);
					// A zero offset after the transform is the end marker, and the loop stops
					// without reading a length.
					reference = (offset != 0) ? 1 : 0;
					if (reference != 0) {
						int readLen = readLength();
						if (!assertionsDisabled) { if (!(offset > 1 && offset <= CodingSettings.BUFFER_SIZE)) { throw new java.lang.AssertionError("offset=" + offset); } }
						if (!assertionsDisabled) { if (!(readLen >= 2 && readLen <= CodingSettings.BUFFER_SIZE)) { throw new java.lang.AssertionError(); } }
						
						byte[] inputData = new byte[readLen];
						// Bytes are copied one at a time and appended as they go, so an offset
						// smaller than the length repeats bytes written earlier in the same copy.
						int refPos = sb.length() - offset;
						for (int i = 0; i < readLen; i++) {
							int readChar = sb.charAt(refPos);
							if (!sb.isFullyUsed()) refPos++;
							bos.write((byte) readChar);
							sb.append((char) readChar);
							inputData[i] = (byte) readChar;
						}
						bitsWritten += 8 * readLen;
					}
				}
			}
			bos.close();
		}
		
		public static byte[] decompress(byte[] databytes) {
			java.io.ByteArrayOutputStream @out = new java.io.ByteArrayOutputStream();
			java.io.ByteArrayInputStream inputStream = new java.io.ByteArrayInputStream(databytes);
			try {
				decompress(inputStream, @out);
			} catch (System.Exception e) {
				// Only exceptions IKVM maps to java.lang.Exception are printed and swallowed;
				// null is returned so the caller can tell the data did not decode.
				java.lang.Exception mapped = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (mapped == null) {
					throw;
				}
				java.lang.Throwable.instancehelper_printStackTrace(mapped);
				return null;
			}
			return @out.toByteArray();
		}

		static DecompressLZRB() {
			// The assertion checks in decompress run only when assertions are enabled for this
			// class.
			assertionsDisabled = !ikvm.@internal.ClassLiteral<DecompressLZRB>.Value.desiredAssertionStatus();
			bitsRead = 0;
			bitsWritten = 0;
		}
		
		#region Static Fields

		internal static bool assertionsDisabled;
		
		#endregion
	}
}
