/*
 * Bit sink used by BitEncoder: append fields, count bytes, finish.
 */
namespace com.ixdalin.flashcompression.util
{
	public interface BitSequenceWriterInterface
	{
		
		void appendBits(int pos1, int pos2);

		int getNumWrittenBytes();

		void close();
	}
}
