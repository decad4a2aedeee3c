using System.Windows.Forms;

namespace Eol.MIVITOR
{
    public partial class EHPS_PFileWrite
    {
        /// <summary>
        /// One HEX segment of a P-file: its VX2000 command rows (address @ data) and where it came
        /// from.
        /// </summary>
        public class HexFileAnalysis
        {
            public int Index;
            public string FileName;
            public long Affect;
            public string Address;
            public string Length;
            public string ModuleString;
            public bool IsFF;
        }

        /// <summary>
        /// Titles the form with its name and the program's version.
        /// </summary>
        private static void setTitle(Form form)
        {
            form.Text = form.Name + " " + Application.ProductVersion;
        }
    }
}
