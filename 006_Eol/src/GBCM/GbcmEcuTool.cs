using System;
using System.Data;
using Eol.Class;
using Eol.Function;
using static Eol.Class.DiagnosticClient;

namespace Eol.GBCM
{
    /// <summary>
    /// GbcmUdsClient's UDS client: each call sends one request to the GBCM through the station's
    /// CAN box (DiagnosticClient.CanBox) and returns the reply as a ResponseError: ACK positive,
    /// Security_invalidKey on NRC 35, NACK_InvalidFormat on any other NRC, NULL_Response (not
    /// received) when nothing came back. Info holds the reply from its service identifier on.
    /// </summary>
    public class GbcmEcuTool
    {
        private readonly DiagnosticClient uds = new DiagnosticClient();

        private ResponseError Request(byte[] request)
        {
            int code = uds.Exchange(request, out byte[] reply);
            ResponseError result = new ResponseError(code == 0 ? ResponseCodeType.ACK
                : code == 0x35 ? ResponseCodeType.Security_invalidKey
                : code == 1 || code == 2 ? ResponseCodeType.NULL_Response
                : ResponseCodeType.NACK_InvalidFormat);
            result.Info = reply ?? new byte[0];
            return result;
        }

        private static byte[] Join(byte sid, byte[] data)
        {
            byte[] request = new byte[data.Length + 1];
            request[0] = sid;
            data.CopyTo(request, 1);
            return request;
        }

        /// <summary>22 ids; data gets the reply (62 ids value).</summary>
        public ResponseError ReadDataById(byte[] ids, ref byte[] data)
        {
            ResponseError result = Request(Join(0x22, ids));
            data = result.Info;
            return result;
        }

        /// <summary>
        /// Reads the identifier given as hex text ("F190"); on a positive reply its value (the
        /// bytes after 62 and the identifier) goes to Global.gbSingleData. 0 read, -1 no reply,
        /// -2 negative reply.
        /// </summary>
        public int ReadDataById(string id)
        {
            string hex = id.Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                hex = hex.Substring(2);
            byte[] ids = jc.StringToByteArray(hex, true);
            ResponseError result = Request(Join(0x22, ids));
            if (!result.IsReceived)
                return -1;
            if (result.ResponseCodeType != ResponseCodeType.ACK)
                return -2;
            int skip = Math.Min(result.Info.Length, 1 + ids.Length);
            Global.gbSingleData = new byte[result.Info.Length - skip];
            Array.Copy(result.Info, skip, Global.gbSingleData, 0, Global.gbSingleData.Length);
            return 0;
        }

        /// <summary>Sends data as the request (its first byte the service identifier); rsp is not used.</summary>
        public ResponseError WriteDataById(ResponseCodeType rsp, byte[] data)
        {
            return Request(data);
        }

        /// <summary>29 data (authentication).</summary>
        public ResponseError SecurityWrite29(byte[] data)
        {
            return Request(Join(0x29, data));
        }

        /// <summary>31 data (routine control).</summary>
        public ResponseError SecurityWrite31(byte[] data)
        {
            return Request(Join(0x31, data));
        }

        /// <summary>27 mode: asks for the seed (Info: 67 mode seed...).</summary>
        public ResponseError SecurityUnlock(byte mode)
        {
            return Request(new byte[] { 0x27, mode });
        }

        /// <summary>27 mode+1 and the key, most significant byte first.</summary>
        public ResponseError SecurityUnlockResponse(uint key, byte mode)
        {
            return Request(new byte[] { 0x27, (byte)(mode + 1), (byte)(key >> 24), (byte)(key >> 16), (byte)(key >> 8), (byte)key });
        }
    }

    public partial class GbcmUdsClient
    {
        /// <summary>Reads the row's source identifiers in turn; 0 at the first that reads, else the last code.</summary>
        public int SingleDataByID(DataRow row)
        {
            int num = -1;
            foreach (string id in Class.Util.Split(row["source"].ToString().Trim(), ","))
            {
                num = this.ecuTool.ReadDataById(id);
                if (num == 0)
                    break;
            }
            return num;
        }
    }
}
