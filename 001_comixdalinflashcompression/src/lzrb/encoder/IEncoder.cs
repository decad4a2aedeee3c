/*
 * Sink for literals and back-references; BitEncoder reads them as offset, length.
 */
namespace com.ixdalin.flashcompression.lzrb.encoder
{
	public interface IEncoder
	{
		void  appendReference(int pos1, int pos2);
		void  appendRaw(char ch);
		void  terminate();
	}
}
