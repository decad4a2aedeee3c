namespace CALTEZA
{
    /// <summary>
    /// Result codes of SAE1939: OK is 0, the others name the failure; NEGSIDxx stands for a
    /// negative response with code xx.
    /// </summary>
    public enum enResult
    {
        OK = 0,
        EOTHER,
        PARA_ERR,
        NOTSENT,
        SENDERR,
        UNKNOWN_DEVICE_TYPE,
        UNKNOWN_CAN_READSTATUS,
        RCVTIMEOUT,
        RCVNEG,
        NEGSID10,
        NEGSID11,
        NEGSID12,
        NEGSID13,
        NEGSID21,
        NEGSID22,
        NEGSID23,
        NEGSID31,
        NEGSID33,
        NEGSID35,
        NEGSID36,
        NEGSID37,
        NEGSID40,
        NEGSID43,
        NEGSID50,
        NEGSID78,
        NEGSID80,
        NEGSIDFA,
        NEGSIDFB,
        NEGSIDFC,
        NEGSIDFD,
        NEGSIDFE,
        NEGSIDOTR
    }

    /// <summary>
    /// J1939 acknowledgement (PGN 0xE800) control bytes.
    /// </summary>
    public class SAE1939_Control
    {
        public enum enControlSAE1939
        {
            ACK = 0,
            NEG = 1
        }
    }
}
