// Stand-in for the MdiTabStrip control library (a tab strip over a window's MDI children), which is
// not served here. The forms only create it, name it and hand it on; a plain control lets them run.
using System.Windows.Forms;

namespace MdiTabStrip
{
    public class MdiTabStrip : Control
    {
    }
}
