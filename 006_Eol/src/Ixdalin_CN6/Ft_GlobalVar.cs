using System.Windows.Forms;

namespace Eol.Ixdalin_CN6
{
    /// <summary>
    /// Global settings of the fault-text dialogs: the folder the station's files (EOL2009TestParam\...)
    /// are found under.
    /// </summary>
    public class Ft_GlobalVar
    {
        private static readonly Ft_GlobalVar instance = new Ft_GlobalVar();

        /// <summary>
        /// The program's folder, ending with a backslash.
        /// </summary>
        public string CurrentPath { get; set; } = Application.StartupPath + "\\";

        public static Ft_GlobalVar getInstance()
        {
            return instance;
        }
    }

    /// <summary>
    /// The work flow's DTC texts for the ECU under test, "code:text|code:text|…", set by the work
    /// flow that reads them; Ixdalin_CN6_TroubleMX takes a code's text from here.
    /// </summary>
    public static class WorkFlowForm
    {
        public static string uds = "";
    }
}
