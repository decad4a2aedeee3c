/*
 * Keeps the last maxSize characters. It appends until full, then overwrites the oldest and moves
 * offset, so charAt(0) returns the oldest character.
 */
namespace com.ixdalin.flashcompression.util
{
	public class RingStringBuffer
	{
		private java.lang.StringBuffer sb;
		private int offset;
		private int size;
		
		public RingStringBuffer(int maxSize)
		{
			offset = 0;
			size = 0;
			sb = new java.lang.StringBuffer(maxSize);
			offset = 0;
			size = 0;
		}
		
		public virtual  void  append(char c)
		{
			int c1 = c;
			if (size < sb.capacity())
			{
				sb.append((char) c1);
				size++;
				return ;
			}
			else
			{
				// With capacity 4, appending abcde leaves ebcd with offset 1, so charAt(0) returns
				// b.
				sb.setCharAt(offset, (char) c1);
				offset++;
			}
			if (offset == sb.capacity())
				offset = 0;
		}
		
		public virtual  int length()
		{
			return size;
		}
		
		public virtual  char charAt(int ix)
		{
			return sb.charAt((offset + ix) % sb.capacity());
		}
		
		public virtual  bool isFullyUsed()
		{
			if (size == sb.capacity())
				return true;
			return false;
		}
	}
}
