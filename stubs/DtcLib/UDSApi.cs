// Stand-in for the gateway CAN box's UDS library (UDSApi and its constants, namespace Eol.DtcLib),
// which can't be had here. Behind it sits one ECU that answers each request from the reply table
// named by the environment variable EOL_ECU_TABLE (read again for each request; format in the
// README: "request hex = reply hex [; reply hex ...]"). Replies are queued in order and taken by
// UDSRecvMsg; the box has one bus, so every configuration index reads the same queue.
using System;
using System.Collections.Generic;

namespace Eol.DtcLib
{
    public enum UDSPhysicalStyle : uint
    {
        UDS_API_PHYSICAL = 0,
        UDS_API_FUNCTIONAL = 1,
    }

    /// <summary>Service identifiers.</summary>
    public enum UDSIndex : byte
    {
        UDS_SESSION_CONTROL = 0x10,
        UDS_SECURITY = 0x27,
        UDS_ROUTINE_CONTROL = 0x31,
    }

    public enum UDSSessionType : byte
    {
        UDS_SSN_PRORGAM_SESSION = 0x02,
        UDS_SSN_EXTENDED_SESSION = 0x03,
    }

    public enum CANIDConfig : uint
    {
        UDS_PHY_REQ = 0x7E0,
    }

    public static class UDSApiConfig
    {
        /// <summary>Largest reply UDSRecvMsg hands back.</summary>
        public const int UDS_ECU_DATA_MAX_SIZE = 4095;
    }

    public enum UDSRspType : byte
    {
        /// <summary>Any positive reply to the service.</summary>
        UDS_POSITIVE_UNCHECK_VALUE = 0,
        /// <summary>A positive reply to the service whose second byte echoes the request's.</summary>
        UDS_POSITIVE_CHECK_VALUE_MASK = 1,
    }

    public static class UDSApi
    {
        static readonly object gate = new object();
        static readonly Queue<byte[]> replies = new Queue<byte[]>();
        static byte lastSub;

        /// <summary>
        /// Sends data (service identifier first) on configuration index cfgIdx. False when the index
        /// is negative or there is nothing to send.
        /// </summary>
        public static bool UDSTransmit(int cfgIdx, uint style, byte[] data, uint canId, byte[] addData, uint addLen, object onSent, object onError)
        {
            if (cfgIdx < 0 || data == null || data.Length == 0)
                return false;
            lock (gate)
            {
                lastSub = data.Length > 1 ? data[1] : (byte)0;
                string path = Environment.GetEnvironmentVariable("EOL_ECU_TABLE");
                if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
                    return true;
                List<byte[]> found = CanBox.EcuTable.Load(path).Find(data);
                if (found != null)
                    foreach (byte[] r in found)
                        replies.Enqueue(r);
            }
            return true;
        }

        /// <summary>
        /// Takes the next reply. True when it is a positive reply to sid (checked as rspType says);
        /// data then holds it from its service identifier on and len its length. A 7F xx 78 reply
        /// (response pending) is skipped. False when no reply is queued or it is negative.
        /// </summary>
        public static bool UDSRecvMsg(int cfgIdx, byte rspType, byte sid, ref byte[] data, out uint len)
        {
            len = 0;
            lock (gate)
            {
                while (replies.Count > 0)
                {
                    byte[] r = replies.Dequeue();
                    if (r.Length >= 3 && r[0] == 0x7F && r[2] == 0x78)
                        continue;
                    if (r.Length == 0 || r[0] != (byte)(sid + 0x40))
                        return false;
                    if (rspType == (byte)UDSRspType.UDS_POSITIVE_CHECK_VALUE_MASK && r.Length > 1 && r[1] != lastSub)
                        return false;
                    if (data == null || data.Length < r.Length)
                        data = new byte[r.Length];
                    Array.Copy(r, data, r.Length);
                    len = (uint)r.Length;
                    return true;
                }
            }
            return false;
        }
    }
}
