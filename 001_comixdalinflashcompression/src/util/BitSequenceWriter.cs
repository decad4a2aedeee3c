/*
 * Packs bit fields most significant bit first into bytes on an output stream. close pads the last
 * partial byte with zeros and closes the stream.
 */
namespace com.ixdalin.flashcompression.util
{
	public class BitSequenceWriter:BitSequenceWriterInterface
	{
		protected internal java.io.OutputStream @out;
		private int buffer;
		private int bitsInBuffer;
		private int bytesWritten;
		
		public BitSequenceWriter(java.io.OutputStream os)
		{
			buffer = 0;
			bitsInBuffer = 0;
			bytesWritten = 0;
			@out = os;
		}
		
		public virtual  void  appendBits(int bits, int count)
		{
			// bits must fit in count bits, and fewer than eight stay buffered. For example,
			// buffered 10110 plus 011 emits 0xB3 and leaves the buffer empty.
			buffer = (buffer << count) | bits;
			bitsInBuffer += count;
			
			while (bitsInBuffer >= 8)
			{
				@out.write( (byte) (buffer >> (bitsInBuffer - 8)));
				bytesWritten++;
				bitsInBuffer -= 8;
				buffer &= (1 << bitsInBuffer) - 1;
			}
		}
		
		public virtual  void  close()
		{
			if (bitsInBuffer > 0)
				appendBits(0, 8 - bitsInBuffer);
			
			@out.close();
			@out = null;
		}
		
		public virtual  int getNumWrittenBytes()
		{
			return bytesWritten;
		}
	}
}
