using System;

namespace com.ixdalin.flashcompression.lzrb
{
	/// <summary> This is a sliding buffer class, which will always retain the last
	/// max characters in it.
	/// 
	/// </summary>
	public class SlidingStringBuffer
	{
		/// <summary>
		/// Holds up to two windows of bytes; relocate drops the older part when that room runs out.
		/// </summary>
		private java.lang.StringBuffer internalStringBuffer;
		
		private int offset; // offset of sliding window in string

        /// <summary>
        /// Periods, in bytes, of short repeating runs tracked for the pattern shortcut in the
        /// encoder.
        /// </summary>
        public static int[] extraTrackedPatternLengths = new int[] { 1, 2, 4 };
		
		private int size; // size is the number of actual characters in the
		// window

		private int appendSize; // number of additional characters in the next window
		
		/// <summary>
		/// Per tracked period, the number of trailing bytes consistent with it, capped at max.
		/// </summary>
		public int[] currentPatternLen;
		
		private int max;
		/// <summary>
		/// Indexed by byte value 0-255, so input characters must stay below 256.
		/// </summary>
		private int[] arrFirstIndex; // first occurence of this character
		
		/// <summary>
		/// Chains positions of the same byte, newest first, through absolute buffer positions.
		/// </summary>
		private int[] arrNextIndex; // for all chars, the next occurence of the same
		
		
		public SlidingStringBuffer(int maxSize)
			: base()
		{
			offset = 0;
			size = 0;
			appendSize = 0;
			currentPatternLen = new int[extraTrackedPatternLengths.Length];
			
			arrFirstIndex = new int[256];
			max = maxSize;
			internalStringBuffer = new java.lang.StringBuffer(2 * maxSize);
			arrNextIndex = new int[2 * maxSize];
			
			offset = 0;
			size = 0;
			
			for (int i = 0; i < 256; i++)
				arrFirstIndex[i] = - 1;
			for (int i = 0; i < arrNextIndex.Length; i++)
				arrNextIndex[i] = - 1;
		}
		
		// returns the character at the specified position
		public virtual char charAt(int pos)
		{
			return internalStringBuffer.charAt(offset + pos);
		}
		
		public virtual char lastChar()
		{
			return internalStringBuffer.charAt(internalStringBuffer.length() - 1);
		}
		
		public virtual int length()
		{
			return size;
		}
		
		public virtual int getPatternLength(int ix)
		{
			return currentPatternLen[ix];
		}
		
		private void  checkPatterns(char c)
		{
			int d = c;
			
			for (int i = 0; i < extraTrackedPatternLengths.Length; i++)
			{
				int patternLength = extraTrackedPatternLengths[i];
				if (size > patternLength)
				{
					// Compares with the byte one period back, including bytes still held by
					// appendLater.
					if (d == (internalStringBuffer.charAt(offset + size + appendSize - patternLength)))
					{
						currentPatternLen[i] = java.lang.Math.min(max, currentPatternLen[i] + 1);
					}
					else
					{
						currentPatternLen[i] = patternLength;
					}
				}
			}
		}
		
		// append char to end of window
		public virtual void  append(char c)
		{
			int d = c;
			checkPatterns(c);
			// Until the window is full, growth extends size; afterwards offset slides forward
			// instead.
			if (size < max)
			{
				// first time buffer is filling up
				arrNextIndex[internalStringBuffer.length()] = arrFirstIndex[d];
				// first occurence
				arrFirstIndex[d] = internalStringBuffer.length();
				// first occurence goes to next
				internalStringBuffer.append(c);
				// add character to current string
				size++;
			}
			else
			{
				// buffer is full, just rotate it
				if (offset == max)
				{
					// Once offset reaches max the buffer holds 2*max bytes, so the oldest window
					// is discarded.
					relocate(offset);
				}
				arrNextIndex[internalStringBuffer.length()] = arrFirstIndex[d];
				// first occurence
				arrFirstIndex[d] = internalStringBuffer.length();
				// first occurence goes to next
				internalStringBuffer.append(c);
				// add character to current string
				offset++;
			}
		}
		
		// append char to end of window
		// this cannot be used in conjunction with release!
		public virtual void  appendLater(char c)
		{
			int d = c;
			checkPatterns(c);
			if (size + appendSize < max)
			{
				internalStringBuffer.append(c);
				// add character to current string
				appendSize++;
			}
			else
			{
				// A full double-size buffer would overflow arrNextIndex, so relocate first.
				if (offset + size + appendSize == 2 * max)
				{
					relocate(max);
				}
				internalStringBuffer.append(c);
				appendSize++;
			}
		}
		
		// release characters held for a bit
		public virtual void  release()
		{
			if (size < max)
			{
				// Fills the window up to max first; the remainder then slides the window forward.
				int releaseSize = java.lang.Math.min(appendSize, max - size);
				for (int i = 0; i < releaseSize; i++)
				{
					int pos = offset + size + i;
					int c = internalStringBuffer.charAt(pos);
					arrNextIndex[pos] = arrFirstIndex[c];
					arrFirstIndex[c] = pos;
				}
				size += releaseSize;
				appendSize -= releaseSize;
			}
			if (size == max)
			{
				for (int i = 0; i < appendSize; i++)
				{
					int pos = offset + size + i;
					int c = internalStringBuffer.charAt(pos);
					arrNextIndex[pos] = arrFirstIndex[c];
					arrFirstIndex[c] = pos;
				}
				offset += appendSize;
				appendSize = 0;
			}
		}
		
		// find all occurrences of character in sliding window,
		// starting with the latest one
		// c is the byte to search for
		public virtual void  findChars(char c, IntArrayList result)
		{
			int astIndex = c;
			int next = arrFirstIndex[astIndex];
			// Chain positions below offset have left the window, so the walk stops there.
			while (next >= offset)
			{
				result.@add(next - offset);
				next = arrNextIndex[next];
			}
		}
		
		// this method is needed to discard characters from the
		// left side of the window when the buffer is full
		// new appended characters are always appended at the
		// right end. the offset pointer moves along with this operation
		private void  relocate(int count)
		{
			// Every stored index shifts down by count to stay valid after deleting the prefix.
			internalStringBuffer.delete(0, count);
			// first update all the indexes
			for (int i = 0; i < arrFirstIndex.Length; i++)
			{
				arrFirstIndex[i] -= count;
			}
			int j = 0;
			for (int i = count; i < arrNextIndex.Length; i++)
			{
				arrNextIndex[j] = arrNextIndex[i] - count;
				j++;
			}
			offset -= count;
		}
	}
}
