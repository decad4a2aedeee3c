using System.Windows.Forms;

namespace Eol.ADCU.ADCU_system
{
    /// <summary>
    /// Files of the ADCU station.
    /// </summary>
    public static class publicfuntion
    {
        /// <summary>
        /// The freeze-frame text tables (GB2312 lines "code,描述,报警等级") that ReadFreeze matches
        /// the frame values against, in the database folder beside the program.
        /// </summary>
        public static string mdfreezecFile = Application.StartupPath + "\\database\\mdfreezec.csv";

        public static string mdfreezeRFile = Application.StartupPath + "\\database\\mdfreezeR.csv";
    }
}
