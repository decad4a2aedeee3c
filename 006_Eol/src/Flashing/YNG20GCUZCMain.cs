using System;
using Eol.Class;

namespace Eol.Flashing
{
    /// <summary>
    /// The YNG20 GCU-ZC tool: holds the ECU session its P-file writer works through.
    /// </summary>
    public class YNG20GCUZCMain
    {
        public YNG20GCUZCUds yng200 = new YNG20GCUZCUds();
    }

    /// <summary>
    /// The diagnostic session with the YNG20 GCU-ZC (UDS through the station's box): entering and
    /// leaving the download mode and reading its identifiers.
    /// </summary>
    public class YNG20GCUZCUds
    {
        public DiagnosticClient uds = new DiagnosticClient();

        public UdsTester uds3;

        public YNG20GCUZCUds()
        {
            uds3 = new UdsTester(uds);
        }

        /// <summary>
        /// Enters the programming session (10 02), trying up to tries times: true once the ECU
        /// answers positively.
        /// </summary>
        public bool Wirte02ORreqDownload3403(int tries)
        {
            for (int i = 0; i < tries; i++)
            {
                if (uds.GoToSessionMode(0x02))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Enters the extended diagnostic session (10 03), waiting up to timeout ms for the reply:
        /// true when the ECU answers positively.
        /// </summary>
        public bool C_DiagnosisSessionControl_03(int timeout)
        {
            int saved = TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime;
            TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime = timeout;
            try
            {
                return uds.GoToSessionMode(0x03);
            }
            finally
            {
                TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime = saved;
            }
        }

        /// <summary>
        /// Turns the ECU's DTC setting back on (85 01) and returns it to the extended session
        /// (10 03): true when both are answered positively.
        /// </summary>
        public bool closeECUresponse850103()
        {
            return uds.Exchange(new byte[] { 0x85, 0x01 }, out _) == 0 && uds.GoToSessionMode(0x03);
        }

        /// <summary>
        /// ReadDataByIdentifier (22 did): the record as hex pairs ("41 42 43"), "" when the ECU
        /// does not answer positively.
        /// </summary>
        public string getdataIdentifier(DiagnosticClient.DID did)
        {
            if (uds.Exchange(new byte[] { 0x22, (byte)((int)did >> 8), (byte)did }, out byte[] reply) != 0 || reply.Length < 3)
                return "";
            byte[] record = new byte[reply.Length - 3];
            Array.Copy(reply, 3, record, 0, record.Length);
            return Common.ByteToStr(record);
        }
    }

    /// <summary>
    /// What the GCU-ZC reports of its reload (re-flash and sync) after a download.
    /// </summary>
    public class ReloadInfo
    {
        public int ReloadCount;
        public int PF_Verify;
        public int MCU_Reload_Result;
    }

    /// <summary>
    /// Reads the GCU-ZC's VIN record, which carries its reload state.
    /// </summary>
    public static class Reload
    {
        private static readonly DiagnosticClient uds = new DiagnosticClient();

        /// <summary>
        /// The reload state of the last ReadNCurrentVin.
        /// </summary>
        public static ReloadInfo reloadInfo = new ReloadInfo();

        /// <summary>
        /// Reads the VIN record (22 F1 90), laid out here as: the VIN (17 ASCII bytes), the reload
        /// count (1 byte), the P-file verify count (1 byte), the reload result (2 bytes, most
        /// significant first). True when the ECU answers with all of it; reloadInfo then holds the
        /// state, count and verify also come back in reloadCount and pfVerify.
        /// </summary>
        public static bool ReadNCurrentVin(out string vin, out int reloadCount, out int pfVerify)
        {
            vin = "";
            reloadCount = 0;
            pfVerify = 0;
            if (uds.Exchange(new byte[] { 0x22, 0xF1, 0x90 }, out byte[] reply) != 0 || reply.Length < 3 + 17 + 4)
                return false;
            vin = System.Text.Encoding.ASCII.GetString(reply, 3, 17);
            reloadCount = reply[20];
            pfVerify = reply[21];
            reloadInfo = new ReloadInfo
            {
                ReloadCount = reloadCount,
                PF_Verify = pfVerify,
                MCU_Reload_Result = reply[22] << 8 | reply[23],
            };
            return true;
        }
    }

    /// <summary>
    /// The GCU-ZC's program signal checks.
    /// </summary>
    public static class SignalASB
    {
        private static readonly DiagnosticClient uds = new DiagnosticClient();

        /// <summary>
        /// Starts the ECU's programming-dependency (CRC) check, routine FF01 (31 01 FF 01): true
        /// when it is answered positively.
        /// </summary>
        public static bool SetCrc()
        {
            return uds.Exchange(new byte[] { 0x31, 0x01, 0xFF, 0x01 }, out _) == 0;
        }
    }

    /// <summary>
    /// Trace output of the flash tools.
    /// </summary>
    public static class tool
    {
        /// <summary>
        /// Writes text as a line of the program's log (Log\yyyyMMdd.log beside the program).
        /// </summary>
        public static void PrintString(string text)
        {
            Printf.mFileLog(text);
        }
    }
}
