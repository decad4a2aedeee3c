using System.Collections;
using System.Collections.Generic;

namespace Eol.Ixdalin_E6
{
    /// <summary>
    /// Fault state of the E6 station: the faults read from the ECU and where the stop-engine dialog
    /// (IxdalinE6TroubleMX) moves the ones it has looked up.
    /// </summary>
    public static class IxdalinE6Control
    {
        /// <summary>
        /// Faults read from the ECU (Eol.Model.IxdalinE6DTCClass entries).
        /// </summary>
        public static ArrayList E6TroubleMX = new ArrayList();

        /// <summary>
        /// DTC codes (e.g. "P0601") the ECU reported to the UDS 22 read.
        /// </summary>
        public static List<string> UDS_22_DTCCode = new List<string>();

        /// <summary>
        /// Faults taken out of E6TroubleMX once looked up, and their "code FMI;" list for display.
        /// </summary>
        public static ArrayList lsdtcclass = new ArrayList();

        public static string lsdtcview = "";
    }
}
