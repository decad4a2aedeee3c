/*
 * Static handlers that a window passes its Load and toolbar clicks to. Each method returns at once
 * without reading its arguments or touching any state, so they can be called in any order, any
 * number of times, even with null arguments.
 */
using System;

namespace Eol.QKSW2009
{
    /// <summary>
    /// The functions ZENLAROWise15Main forwards its Load and toolbar clicks to. Nothing in the
    /// repository tells what they do, so their bodies are empty.
    /// </summary>
    public static class EOLfunction
    {
        /// <summary>
        /// Takes only the tab strip, unlike the click handlers below, and leaves it unchanged.
        /// </summary>
        public static void QueryMaskingLampState(MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        /// <summary>
        /// This handler and the next five receive the tab strip along with the sender and event
        /// arguments.
        /// </summary>
        public static void toolStripButton16_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        public static void toolStripButton13_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        public static void toolStripButton14_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        public static void toolStripButton3_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        public static void toolStripButton4_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        public static void toolStripButton9_Click(object sender, EventArgs e, MdiTabStrip.MdiTabStrip tabStrip)
        {
        }

        /// <summary>
        /// The remaining six handlers take only the sender and event arguments.
        /// </summary>
        public static void toolStripButton10_Click(object sender, EventArgs e)
        {
        }

        public static void toolStripButton2_Click(object sender, EventArgs e)
        {
        }

        public static void toolStripButton6_Click(object sender, EventArgs e)
        {
        }

        public static void toolStripButton7_Click(object sender, EventArgs e)
        {
        }

        public static void toolStripButton8_Click(object sender, EventArgs e)
        {
        }

        public static void toolStripButton11_Click(object sender, EventArgs e)
        {
        }
    }
}
