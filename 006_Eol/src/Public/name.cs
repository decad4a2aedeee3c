using System.Windows.Forms;
using Eol.sys;

namespace Eol.Public
{
    /// <summary>
    /// Names of the station's units.
    /// </summary>
    public static class name
    {
        public static class ADCU
        {
            /// <summary>
            /// Type of the ADCU on this station (e.g. GS43DCT): picks its fault texts
            /// (database\&lt;type&gt;\database.txt) and its rows of the fault-advice table. From the
            /// program's config.ini, [ADCU] ADCUTypename.
            /// </summary>
            public static string ADCUTypename = new IniFile().GetValString("ADCU", "ADCUTypename", "", Application.StartupPath + "\\config.ini");
        }
    }

    /// <summary>
    /// Vehicle data the station keeps itself.
    /// </summary>
    public static class DataSecureClass
    {
        /// <summary>
        /// The VIN kept in the program's config.ini ([ADCU] InternalVIN), "" when none.
        /// </summary>
        public static string GetInternalVIN()
        {
            return new IniFile().GetValString("ADCU", "InternalVIN", "", Application.StartupPath + "\\config.ini");
        }
    }
}
