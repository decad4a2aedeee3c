using System;
using System.Diagnostics;
using System.Text;
using Eol.Class;

namespace Eol.Public
{
    /// <summary>
    /// The ADCU's CAN link, through the station's CAN box (DiagnosticClient.CanBox). The ADCU
    /// protocol runs outside ISO 15765-2: a request is one CAN frame, and the reply comes as plain
    /// frames whose first byte is the reply's length in bytes (this byte included).
    /// </summary>
    public static class Pub
    {
        /// <summary>
        /// What arrived: dlc is the reply's length in bytes.
        /// </summary>
        public struct RecvFrame
        {
            public int dlc;
        }

        /// <summary>
        /// Text of the ADCU's replies (VIN, data frames).
        /// </summary>
        public static Encoding str = Encoding.ASCII;

        /// <summary>
        /// Number of the CAN channel the ADCU is on (the box's first).
        /// </summary>
        public static int Canal = 1;

        /// <summary>
        /// Request identifier: 29-bit physical 18DA, ADCU at address 00, tester F1.
        /// </summary>
        private const int RequestId = 0x18DA00F1;

        /// <summary>
        /// Sends request as one frame and gathers the reply into recv from index 0; rf.dlc is its
        /// length. Returns 1 when the whole reply came; 0 when the box is missing, the request
        /// could not be sent, or no (whole) reply came. timeout is the longest wait for each frame
        /// in microseconds (the callers' 65535 and 655350 are 65 ms and 655 ms). The callers pass
        /// the request's service and first byte (or 0 and its length) as sid and para, and false
        /// as extendedFrame: the reply is told by its frames coming back, so none of these are
        /// needed to read it.
        /// </summary>
        public static int SendDataToCANAndRecData(byte[] request, int sid, int para, byte[] recv, ref RecvFrame rf, int timeout, bool extendedFrame)
        {
            rf.dlc = 0;
            CALTEZA.Device box = DiagnosticClient.CanBox;
            if (box == null || !box.TransmitMessage(RequestId, request.Length, request))
                return 0;
            int length = -1, got = 0;
            Stopwatch clock = Stopwatch.StartNew();
            while (length < 0 || got < length)
            {
                if (clock.Elapsed.TotalMilliseconds * 1000 > timeout)
                    return 0;
                int n = box.ReceiveMessage(0);
                for (int k = 0; k < n && k < box.CAN_Message.Length && (length < 0 || got < length); k++)
                {
                    byte[] data = box.CAN_Message[k].data;
                    if (data == null || box.CAN_Message[k].direction == "TX_MSG")
                        continue;
                    if (length < 0)
                        length = Math.Min(data[0], recv.Length);
                    int count = Math.Min(data.Length, length - got);
                    Array.Copy(data, 0, recv, got, count);
                    got += count;
                    clock.Restart();
                }
            }
            rf.dlc = length;
            return 1;
        }
    }
}
