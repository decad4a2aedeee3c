/*
 * Groups a list of PFileClass records with five integer counters, all exposed as plain get/set
 * properties.
 */
using System;
using System.Collections.Generic;

namespace Eol.Class
{
    /// <summary>
    /// Serializing this object with a formatter that requires the attribute also walks the PFilelog
    /// list, so PFileClass must be serializable as well, which it is.
    /// </summary>
    [Serializable]
    internal class PFileFlashLog
    {

        /// <summary>
        /// The list is null until assigned, so callers must create or check it before adding
        /// records.
        /// </summary>
        private List<PFileClass> _PFilelog;
        private int _FlashTimes1;
        private int _FlashTimes2;
        private int _FlashTimes3;
        private int _FlashTimes13;
        private int _FlashTimes;

        public List<PFileClass> PFilelog
        {
            get { return _PFilelog; }
            set { _PFilelog = value; }
        }

        public int FlashTimes1
        {
            get { return _FlashTimes1; }
            set { _FlashTimes1 = value; }
        }

        public int FlashTimes2
        {
            get { return _FlashTimes2; }
            set { _FlashTimes2 = value; }
        }

        public int FlashTimes3
        {
            get { return _FlashTimes3; }
            set { _FlashTimes3 = value; }
        }

        public int FlashTimes13
        {
            get { return _FlashTimes13; }
            set { _FlashTimes13 = value; }
        }

        public int FlashTimes
        {
            get { return _FlashTimes; }
            set { _FlashTimes = value; }
        }
    }
}
