/*
 * Fixed-capacity int list that is reused by clearing. clear only resets the count, and adding past
 * maxSize throws because the array never grows.
 */
using com.ixdalin.flashcompression.lzrb.encoder;

namespace com.ixdalin.flashcompression.lzrb
{
    public class IntArrayList
    {
        private int[] data;
        private int d;

        public IntArrayList(int maxSize) 
        {
            this.data = new int[maxSize];
            this.d = 0;
        }
        
        public virtual void @add(int val) 
        {
            data[d++] = val;
        }

        /// <summary>
        /// Indexes the array directly, so positions at or past size() return stale values instead
        /// of failing.
        /// </summary>
        public virtual int @get(int ix)
        {
            return data[ix];
        }
        
        public virtual void clear() 
        {
            d = 0;
        }
        
        public virtual int size() 
        {
            return d;
        }
    }
}
