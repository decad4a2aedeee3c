namespace Eol.Communication
{
    /// <summary>
    /// Diagnostic services a Request can carry; the value is the service identifier sent.
    /// </summary>
    public enum Service
    {
        DiagnosticSessionCont = 0x10,
    }

    /// <summary>
    /// One diagnostic request for DiagnosticClient.USDTSend: a service and its sub-function.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// The request as sent: the service identifier, then the sub-function.
        /// </summary>
        public byte[] Bytes { get; }

        /// <summary>
        /// extended: the extended form of the service; for DiagnosticSessionCont the extended
        /// diagnostic session (10 03, the session the WISE15 EOL writers work in, "10H+03H" in
        /// their logs) instead of the default one (10 01).
        /// </summary>
        public Request(Service service, bool extended)
        {
            Bytes = new byte[] { (byte)service, (byte)(extended ? 0x03 : 0x01) };
        }
    }
}
