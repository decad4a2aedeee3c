/*
 * Byte source for encoders: next yields values while hasNext, counting reads.
 */
namespace com.ixdalin.flashcompression.util
{
	public interface IByteSequenceReader
	{
		int next();
		bool hasNext();
		int getBytesRead();
	}
}
