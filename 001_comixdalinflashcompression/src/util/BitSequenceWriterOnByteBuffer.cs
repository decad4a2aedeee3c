/*
 * Packs bit fields most significant bit first into a ByteBuffer at its current position, the same
 * way BitSequenceWriter does. The position advances with each completed byte, and the writer
 * counts the bytes it puts.
 */
namespace com.ixdalin.flashcompression.util
{
	public class BitSequenceWriterOnByteBuffer:BitSequenceWriterInterface
	{
		internal java.nio.ByteBuffer destData;
		private int buffer;
		private int bitsInBuffer;
		private int bytesWritten;
		
		public BitSequenceWriterOnByteBuffer(java.nio.ByteBuffer destData)
		{
			buffer = 0;
			bitsInBuffer = 0;
			bytesWritten = 0;
			this.destData = destData;
		}
		
		public virtual  void  appendBits(int bits, int count)
		{
			buffer = (buffer << count) | bits;
			bitsInBuffer += count;
			
			while (bitsInBuffer >= 8)
			{
				destData.put( (byte) (buffer >> (bitsInBuffer - 8)));
				bytesWritten++;
				bitsInBuffer -= 8;
				buffer &= (1 << bitsInBuffer) - 1;
			}
		}
		
		public virtual  void  close()
		{
			// Only pads the final partial byte with zero bits. Nothing is closed, and the
			// ByteBuffer stays usable.
			if (bitsInBuffer > 0)
				appendBits(0, 8 - bitsInBuffer);
		}
		
		public virtual  int getNumWrittenBytes()
		{
			return bytesWritten;
		}
	}
}
