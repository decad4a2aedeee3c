using System.Collections.Generic;

namespace Eol.Function
{
    /// <summary>
    /// State of the station's test task shared by its forms: busy flag, the four stations' signs,
    /// texts and message states, the parameters set from the back end, and result flags.
    /// </summary>
    public static class task
    {
        public static bool flag;
        public static bool btnEnable1;
        public static bool readFixLinkStatus;
        public static bool ReportFlag;
        public static bool switch_completeText_flag;
        public static bool time_flag;
        public static bool More_And_Failed_Ret;

        public static string sign1 = "", sign2 = "", sign3 = "", sign4 = "";
        public static string display1 = "", display2 = "", display3 = "", display4 = "";
        public static int msgstatus1, msgstatus2, msgstatus3, msgstatus4;

        public static string parameterA = "", parameterB = "", parameterC = "", parameterD = "";

        public static string More_And_mergeinto_station1Result = "";
        public static string More_And_mergeinto_station2Result = "";
        public static string More_And_mergeinto_station3Result = "";
        public static string More_And_mergeinto_station4Result = "";

        public static List<string> test_result_panel = new List<string>();
    }
}
