using com.ixdalin.flashcompression.util;
using com.ixdalin.flashcompression.lzrb.encoder;

namespace com.ixdalin.flashcompression.lzrb
{
	/// <summary>
	/// Greedy LZRB encoder keeping candidate match start positions while a match grows, one byte at
	/// a time.
	/// </summary>
	public class LZRB_Encoder
	{
		private SlidingStringBuffer slidingStringBuffer;
		private int numMatched;
		
		public LZRB_Encoder()
		{
			slidingStringBuffer = new SlidingStringBuffer(CodingSettings.BUFFER_SIZE);
			numMatched = 0;
		}
		public virtual void encode(IByteSequenceReader file, IEncoder impl)
		{
			// Candidate lists swap roles each step so a new list is built without allocating.
			IntArrayList res1 = new IntArrayList(2048);
			IntArrayList res2 = new IntArrayList(2048);
			while (file.hasNext())
			{
				int x = file.next();
				int recheck = 0;
				
				if (numMatched > 0)
				{
					res2.clear();
					// check next character
					checkNextChar(res1, (char) x, res2);
					if (res2.size() > 0)
					{
						// use new list and two-char buffer
						IntArrayList tmp = res1;
						res1 = res2;
						res2 = tmp;
						numMatched++;
						slidingStringBuffer.appendLater((char) x);
					}
					else
					{
						// end of current match
						// write it out
						if (numMatched >= 2)
						{
							// res1 holds window positions; length minus position turns the
							// earliest candidate into a backward distance.
							int readOffset = slidingStringBuffer.length() - res1.@get(0);
							impl.appendReference(readOffset, numMatched);
						}
						else
						{
							// A one-byte match is not worth a reference, so the held byte goes out
							// raw.
							impl.appendRaw(slidingStringBuffer.lastChar());
						}
						
						// clear
						res1.clear();
						numMatched = 0;
						// release two-char buffer to sliding string buffer
						slidingStringBuffer.release();
						// check for new match as part of this next character
						recheck = 1;
					}
				}
				else
				{
					// check for new match as part of this next character
					recheck = 1;
				}
				
				while (recheck != 0)
				{
					recheck = 0;
					int startIndex = - 1;
					
					// check for 1/2/4 char pattern match
					int[] pattern = null;
					
					for (int p = 0; p < SlidingStringBuffer.extraTrackedPatternLengths.Length; p++)
					{
						// A pattern counts only when it has repeated through a full 2048-byte
						// window.
						if (slidingStringBuffer.getPatternLength(p) == CodingSettings.BUFFER_SIZE)
						{
							int patternLength = SlidingStringBuffer.extraTrackedPatternLengths[p];
							// check for pattern match
							int patternMatchFound = 0;
							for (int i = 0; i < patternLength; i++)
							{
								// Once any position of the pattern equals x the flag stays set.
								patternMatchFound = (patternMatchFound != 0 || (x == slidingStringBuffer.charAt(i)))?1:0;
							}
							if (patternMatchFound != 0)
							{
								pattern = new int[patternLength];
								for (int i = 0; i < patternLength; i++)
								{
									pattern[i] = slidingStringBuffer.charAt(i);
									if (startIndex == - 1 && x == pattern[i])
									{
										startIndex = i;
									}
								}
								break;
							}
						}
					}
					if (pattern != null && file.hasNext())
					{
						// further checking needed
						numMatched = 1;
						int ix = 0;
						bool matched;
						bool mismatched = false;
						
						slidingStringBuffer.append((char) x);
						// Bounding by 2048 keeps the reference inside the window the decoder can
						// reach.
						while (file.hasNext() && (startIndex + numMatched < CodingSettings.BUFFER_SIZE))
						{
							x = file.next();
							if (x != pattern[(startIndex + numMatched) % pattern.Length])
							{
								// check if match at subsequent positions in pattern
								// loop to find overlapping recurrence
								ix = startIndex;
								matched = false;
								
								// On mismatch, look for a later pattern phase that still fits all
								// bytes already matched, so the run continues.
								while (!matched && ix + 1 < pattern.Length && ix + numMatched < CodingSettings.BUFFER_SIZE)
								{
									ix++;
									matched = (x == pattern[(ix + numMatched) % pattern.Length]);
									if (matched)
									{
										// check if existing content match
										for (int j = 0; j < numMatched; j++)
										{
											matched = matched && (slidingStringBuffer.charAt(slidingStringBuffer.length() - numMatched + j) == pattern[(ix + j) % pattern.Length]);
										}
									}
								}
								if (matched)
								{
									// remember earliest such complete overlap
									startIndex = ix;
								}
								else
								{
									// break out of loop to encode previous code portion
									mismatched = true;
									break;
								}
							}
							slidingStringBuffer.append((char) x);
							numMatched++;
						}
						if (numMatched >= 2)
						{
							// Converts the phase in the pattern into a distance that, taken modulo
							// the period, lands on the matching byte.
							int startPosition = CodingSettings.BUFFER_SIZE - startIndex - numMatched;
							startPosition = startPosition % pattern.Length;
							impl.appendReference(numMatched + startPosition, numMatched);
							
							// continue in this mode to not miss any patterns at the start
							if (mismatched)
							{
								if (!file.hasNext())
								{
									// The mismatching byte is the last input, so it is held as a
									// pending one-byte match for the final flush.
									slidingStringBuffer.appendLater((char) x);
									numMatched = 1;
								}
								else
								{
									recheck = 1;
								}
							}
							else
							{
								numMatched = 0;
							}
						}
						else if (numMatched == 1)
						{
							// raw output
							impl.appendRaw((char) pattern[startIndex]);
							recheck = 1;
						}
					}
					else
					{
						// search for first character match
						res1.clear();
						slidingStringBuffer.findChars((char) x, res1);
						if (res1.size() == 0)
						{
							impl.appendRaw((char) x);
							slidingStringBuffer.append((char) x);
							numMatched = 0;
						}
						else
						{
							// two-char buffer
							slidingStringBuffer.appendLater((char) x);
							numMatched = 1;
						}
					}
				}
			}
			// if there are still checked chars in buffer,
			// reference or release them
			if (numMatched >= 2)
			{
				impl.appendReference(slidingStringBuffer.length() - res1.@get(res1.size() - 1), numMatched);
			}
			else if (numMatched == 1)
			{
				slidingStringBuffer.release();
				impl.appendRaw(slidingStringBuffer.lastChar());
			}
		}
		
		private void  checkNextChar(IntArrayList @out, char x, IntArrayList next)
		{
			for (int i = 0; i < @out.size(); i++)
			{
				// check exact match only
				int pos = @out.@get(i) + numMatched;
				if (pos < slidingStringBuffer.length() && slidingStringBuffer.charAt(pos) == x)
				{
					next.@add(@out.@get(i));
				}
			}
		}
	}
}
