/*
 * Reads a java.nio.ByteBuffer from its start as unsigned byte values and counts how many have been
 * taken. The constructor rewinds the buffer, so any earlier position is ignored.
 */
namespace com.ixdalin.flashcompression.lzrb
{
	using IByteSequenceReader = com.ixdalin.flashcompression.util.IByteSequenceReader;
	
	public class ByteBufferReader:IByteSequenceReader
	{
		internal int counter;
		internal java.nio.ByteBuffer buffer;
		
		public ByteBufferReader(java.nio.ByteBuffer sourceData)
		{
			this.buffer = sourceData;
			this.buffer.rewind();
			this.counter = 0;
		}
		
		public virtual bool hasNext()
		{
			return buffer.hasRemaining();
		}
		
		public virtual int next()
		{
			counter++;
			int i = (sbyte)buffer.get();
			// The byte arrives signed, so 0xF0 comes back as -16 and is lifted to 240. Check
			// hasNext before each call.
			if (i < 0)
			{
				i += 256;
			}
			return i;
		}
		
		public virtual int getBytesRead()
		{
			return counter;
		}
	}
}
