/*
 * Maps match offsets to and from a code space. Even offsets take the low half and odd offsets take
 * the half at 1024 and above, while 0 and BUFFER_SIZE are swapped into special codes.
 */
namespace com.ixdalin.flashcompression.lzrb.encoder
{
	public class BasicCoder:CodingSettings
	{
		 public static int transformOffsetBack(int offset)
		{
			
			if (offset < 1024)
			{
				offset <<= 1;
			}
			else
			{
				offset = ((offset - 1024) << 1) + 1;
			}
			if (offset == 0)
			{
				offset = BUFFER_SIZE;
			}
			if (offset == 1)
			{
				offset = 0;
			}
			
			return offset;
		}

		
		 public static int transformLength(int length)
		{
			return (length);
		}
		
		 public static int transformLengthBack(int length)
		{
			
			return (length);
		}
		
		 /// <summary>
		 /// For example, 6 becomes 3 and 7 becomes 1027. Offset 0 becomes 1024, which
		 /// transformOffsetBack turns back into 0.
		 /// </summary>
		 public static int transformOffset(int offset)
		{
			
			if (offset == 0)
			{
				offset = 1;
			}
			
			if (offset == BUFFER_SIZE)
			{
				offset = 0;
			}
			
			if ((offset % 2) == 0)
			{
				offset >>= 1;
			}
			else
			{
				offset = 1024 | (offset >> 1);
			}
			
			return offset;
		}
	}
}
