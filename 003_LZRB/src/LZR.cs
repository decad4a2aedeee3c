using com.ixdalin.flashcompression.lzrb;

namespace LZRB
{
    /// <summary>
    /// Thin wrapper; all compression work is delegated to CompressLZRB.compress.
    /// </summary>
    public class LZR
    {
//Used to call the method that thake in input byte[] data for compression

        public byte[] compress(byte[] data)
        {
	   // Input is passed straight through unchecked; null or empty handling is CompressLZRB's.
	   return CompressLZRB.compress(data);
        }
    }
}
