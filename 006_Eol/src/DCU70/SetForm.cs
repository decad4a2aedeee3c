using System.Windows.Forms;

namespace Eol.DCU70
{
    /// <summary>
    /// The station's common look for a test form, put on after its designer settings.
    /// </summary>
    public static class SetForm
    {
        public static void ChangeControlStyle(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button b) b.FlatStyle = FlatStyle.Flat;
                ChangeControlStyle(c);
            }
        }
    }
}
