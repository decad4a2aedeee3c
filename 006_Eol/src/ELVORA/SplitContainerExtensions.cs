using System.Windows.Forms;

namespace Eol.ELVORA
{
    /// <summary>
    /// ELVORA_Routine's designer sets SizeGripStyle on its SplitContainer, which has no size grip:
    /// the setting is taken and has no effect.
    /// </summary>
    static class SplitContainerExtensions
    {
        extension(SplitContainer splitContainer)
        {
            public SizeGripStyle SizeGripStyle
            {
                set { }
            }
        }
    }
}
