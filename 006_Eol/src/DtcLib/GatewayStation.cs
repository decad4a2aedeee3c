using Eol.Class;

namespace Eol.DtcLib
{
    public static class Addfunc
    {
        /// <summary>
        /// Takes the reply to service sid on configuration index cfgIdx: ok when it is positive,
        /// ResponseError.SERV_EXEC_ERR when it is negative or none came.
        /// </summary>
        public static DiagnosticClient.ResponseError Diagnostics_Check_Response_packet(int cfgIdx, UDSIndex sid, DiagnosticClient.ResponseError ok)
        {
            byte[] data = new byte[UDSApiConfig.UDS_ECU_DATA_MAX_SIZE];
            return UDSApi.UDSRecvMsg(cfgIdx, (byte)UDSRspType.UDS_POSITIVE_UNCHECK_VALUE, (byte)sid, ref data, out uint len)
                ? ok : DiagnosticClient.ResponseError.SERV_EXEC_ERR;
        }
    }
}

namespace Eol
{
    /// <summary>The station's link settings: upEcuFinId 1 = end-of-line (EOL_ECU), 0 = update.</summary>
    public static class cSocket
    {
        public static int upEcuFinId;
    }

    /// <summary>The gateway's reported timing pair, kept for the station window.</summary>
    public static class Form1
    {
        public static ushort Ecudllx;
        public static ushort Ecudlcpx;
    }
}
