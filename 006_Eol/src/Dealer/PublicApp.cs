using System.Drawing;

namespace Eol.Dealer
{
    /// <summary>
    /// What the program's windows share at run time.
    /// </summary>
    public static class PublicApp
    {
        /// <summary>
        /// The screen area the task window stands on; the "executing" notice (Help.Waiting) places
        /// itself against it. Null: the notice keeps its own position.
        /// </summary>
        public static TaskScreen task5;

        public class TaskScreen
        {
            public Point Location;
            public int Width;
            public int Height;

            /// <summary>
            /// 1: the notice goes to the bottom, 2: bottom centre, 3: top right of the area; otherwise to the
            /// top, 700 pixels in.
            /// </summary>
            public int screenNumber;
        }
    }
}
