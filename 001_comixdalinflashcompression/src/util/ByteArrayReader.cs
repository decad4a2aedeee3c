/*
 * Reads a byte array through ByteSequenceReader's one-byte lookahead.
 */
namespace com.ixdalin.flashcompression.util
{
	public class ByteArrayReader:ByteSequenceReader
	{
		
		public ByteArrayReader(byte[] input):base(new java.io.ByteArrayInputStream(input))
		{
		}
	}
}
