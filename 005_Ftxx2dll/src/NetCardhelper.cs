using System;

namespace Ft_xx2_dll
{
    /// <summary>
    /// Returns the local address used to bind the adapter socket, and the adapter's address and
    /// port. The station's fixed addresses are the defaults; the environment variables
    /// EOL_CANBOX_LOCAL_IP, EOL_CANBOX_IP and EOL_CANBOX_PORT point them elsewhere (e.g. 127.0.0.1
    /// for the stand-in box).
    /// </summary>
    class NetCardhelper
    {
        public string GetALLCardInfo()
        {
            return Setting("EOL_CANBOX_LOCAL_IP", "192.168.100.150");
        }

        /// <summary>The second local address tried when binding or connecting fails.</summary>
        public string GetSpareCardInfo()
        {
            return Setting("EOL_CANBOX_LOCAL_IP", "192.168.100.151");
        }

        public static string BoxIP => Setting("EOL_CANBOX_IP", "192.168.100.1");

        public static int BoxPort => int.Parse(Setting("EOL_CANBOX_PORT", "22488"));

        static string Setting(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }
    }
}
