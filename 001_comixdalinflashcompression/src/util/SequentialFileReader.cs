/*
 * Reads a named file's bytes through ByteSequenceReader's one-byte lookahead.
 */
namespace com.ixdalin.flashcompression.util
{
    public class SequentialFileReader : ByteSequenceReader
	{
        public SequentialFileReader(string filename)
            : base(new java.io.FileInputStream(filename))
		{
		}
	}
}
