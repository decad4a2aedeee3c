using System.Windows.Forms;
using Eol.sys;

namespace Eol.Class
{
    /// <summary>
    /// Parameters of the station's procedures, in ProcConfig.ini beside the program: one section
    /// per procedure, e.g. [CYDEVIA] SPSX_V92=320,VIN:0;...
    /// </summary>
    public static class ProcConfig
    {
        /// <summary>
        /// The value of key in procedure's section; "" when there is none.
        /// </summary>
        public static string GetProcPara(string procedure, string key)
        {
            return new IniFile().GetValString(procedure, key, "", Application.StartupPath + "\\ProcConfig.ini");
        }
    }

    /// <summary>
    /// The procedure this station runs: config.ini [ProcStations] procedureName.
    /// </summary>
    public static class ProcStations
    {
        public static string procedureName = new IniFile().GetValString("ProcStations", "procedureName", "", Application.StartupPath + "\\config.ini");
    }
}
