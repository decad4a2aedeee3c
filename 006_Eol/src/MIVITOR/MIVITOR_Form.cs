using System.Windows.Forms;
using Eol.Class;
using Eol.sys;

namespace Eol.MIVITOR
{
    /// <summary>
    /// The EHPS station's state: the device, the ECU's UDS client, the MES service and the settings
    /// of section [MIVITOR] in config.ini beside the program.
    /// </summary>
    public static class MIVITOR_Form
    {
        /// <summary>
        /// True while the program's CAN box is open.
        /// </summary>
        public static bool devState => DiagnosticClient.CanBox != null;

        public static MIVITOR_UDS eps_uds = new MIVITOR_UDS(new DiagnosticClient());

        public static LogicCarWS LogicCarWS = new LogicCarWS();

        /// <summary>
        /// MES batching before writing ("MES拼批"): true when the setting is "true".
        /// </summary>
        public static bool cmIsBatchingBeforeWriting => Profiles.Section("MIVITOR").DValue("cmIsBatchingBeforeWriting") == "true";

        /// <summary>
        /// The key MES hands the VIN out for.
        /// </summary>
        public static string cmVinSet => Profiles.Section("MIVITOR").DValue("cmVinSet");

        /// <summary>
        /// The production part number the ECU must report in mode cmEHPS 3.
        /// </summary>
        public static string cmPARET => Profiles.Section("MIVITOR").DValue("cmPARET");
    }

    /// <summary>
    /// EHPS settings (config.ini, section [MIVITOR]).
    /// </summary>
    public static class EHPS
    {
        /// <summary>
        /// The negative response service id as the session reply text shows it.
        /// </summary>
        public const string NegativeResponce = "7F";

        /// <summary>
        /// 3 or more: the flash ends with the data verification routine; below: the checksum routines.
        /// </summary>
        public static int DataVerification => Profiles.Section("MIVITOR").DValue("DataVerification").ToPlusInt();
    }

    /// <summary>
    /// Station settings (config.ini, section [MIVITOR]).
    /// </summary>
    public static class Configs
    {
        /// <summary>
        /// Index of the barcode character replaced by the VIN character at the same index.
        /// </summary>
        public static int cmBarcodeModVINPosition => Profiles.Section("MIVITOR").DValue("cmBarcodeModVINPosition").ToPlusInt();

        /// <summary>
        /// The plant site code (SZ, IN ...).
        /// </summary>
        public static string cmHostInfosite => Profiles.Section("MIVITOR").DValue("cmHostInfosite");

        /// <summary>
        /// 3: a HEX segment is taken only when the ECU reports the configured part number.
        /// </summary>
        public static int cmEHPS => Profiles.Section("MIVITOR").DValue("cmEHPS").ToPlusInt();

        /// <summary>
        /// 2 (with cmEHPS 3): no HEX segment is taken.
        /// </summary>
        public static int cmEHPSMS => Profiles.Section("MIVITOR").DValue("cmEHPSMS").ToPlusInt();
    }

    /// <summary>
    /// Sections of the program's config.ini.
    /// </summary>
    public static class Profiles
    {
        public static ProfileSection Section(string name)
        {
            return new ProfileSection(name);
        }
    }

    public class ProfileSection
    {
        private readonly string name;

        public ProfileSection(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The value of key in this section, "" when there is none.
        /// </summary>
        public string DValue(string key)
        {
            return new IniFile().GetValString(name, key, "", Application.StartupPath + "\\config.ini");
        }
    }
}
