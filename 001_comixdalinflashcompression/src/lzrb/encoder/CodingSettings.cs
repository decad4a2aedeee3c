/*
 * BUFFER_SIZE is the window offset that the offset transform codes as zero.
 */
namespace com.ixdalin.flashcompression.lzrb.encoder
{
	public class CodingSettings
	{
		public const int BUFFER_SIZE = 2048;
		public const bool TRANSFORM_LENGTH = true;
		public const bool TRANSFORM_OFFSET = true;
	}
}
