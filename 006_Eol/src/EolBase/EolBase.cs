using Eol;
using Eol.Class;

namespace EolBase
{
    /// <summary>The station window's settings that the gateway handshake reads.</summary>
    public static class EolWinForm
    {
        /// <summary>The station's name; picks the handshake's branch.</summary>
        public static string NewFormText1 = "";
        /// <summary>The operation byte of the handshake request, as decimal text.</summary>
        public static string OperationSub = "0";
        public static PowerCycle getCure = new PowerCycle();
    }

    public class PowerCycle
    {
        /// <summary>Restarts the ECU by switching its supply: releases the box's link to it.</summary>
        public void reblank()
        {
            new DiagnosticClient().LINF_Disconnect(DiagnosticClient.WELVOVIKMoule);
        }
    }

    /// <summary>The station's test tray: each line goes to the main log.</summary>
    public static class EolTray
    {
        public static void RTBwirteline(string text)
        {
            new LogBll().insertlog("EolTray", "", text);
        }
    }

    public static class UdsControl
    {
        /// <summary>1 or 3: the unit is reached directly, not through the LIN/CAN box.</summary>
        public static int automonitor;
    }

    /// <summary>The handshake's timing and power-up settings.</summary>
    public static class GradeControl
    {
        /// <summary>Wait for the box's answer, ms.</summary>
        public static int HandSayEnd = 120;
        /// <summary>Wait for the unit's answer, ms.</summary>
        public static int HandSayOut = 4000;
        /// <summary>Power-up mode, power word, switch, then the retry limit (N allows N+1 tries).</summary>
        public static int[] arrray = { 0x00, 0x500, 0x01, 5 };
    }
}
