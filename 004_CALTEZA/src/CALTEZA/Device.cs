using System;
using System.Collections.Generic;
using System.Diagnostics;
using CalveNex;

namespace CALTEZA
{
    /// <summary>
    /// A diagnostic connection over one CAN adapter. TransmitReceive sends a request with ISO
    /// 15765-2 segmentation (007's Diag_TP) and waits for the ECU's reply to it.
    /// </summary>
    public class Device : CANDevice
    {
        public Device(USBDevice USB_Hardware) : base(USB_Hardware)
        {
        }

        /// <summary>
        /// The serial box opens FTDI device 0 itself, at its default rate (code 0x02, the one chosen
        /// for 1000). The other adapters take the rate in kbit/s and the channel index.
        /// </summary>
        public bool OpenPort1(int baud, int channel)
        {
            if (Hardware == USBDevice.FTDT)
                return OpenPort(IntPtr.Zero);
            return OpenPort(baud * 1000, channel);
        }

        /// <summary>
        /// Returns 0 on a positive reply, which response then holds from its SID on; the negative
        /// response code on a 7F reply to this request (response holds the 7F reply); 1 when a frame
        /// could not be sent; 2 when no reply came within ECUConfig's recWaitTime (1000 ms if unset).
        /// A 0x78 reply (response pending) restarts the wait with 5000 ms. The reply is taken from
        /// the request identifier with target and source swapped (29-bit) or plus 8 (11-bit); the
        /// serial box reports no identifier, so there every frame counts.
        /// </summary>
        public int TransmitReceive(int txId, byte[] request, ref List<byte> response)
        {
            uint tx = (uint)txId;
            uint rxId = tx > 0x7FF ? (tx & 0xFFFF0000) | ((tx & 0xFF) << 8) | ((tx >> 8) & 0xFF) : tx + 8;
            Diag_TP tp = new Diag_TP(rxId, tx, tx, 0, 0);
            bool failed = false, sent = false;
            byte[] reply = null;
            tp.Tp_SendMessageDrive += (id, dlc, data) =>
            {
                sent = true;
                if (!TransmitMessage((int)id, dlc, data))
                    failed = true;
                return 0;
            };
            tp.Tp_Confirm += r => failed |= r != Diag_TP.N_RESUL_T_.N_OK;
            tp.Tp_FFIndication += (n, data, r) => { };
            tp.Tp_Indication += (n, data, r) =>
            {
                if (r == Diag_TP.N_RESUL_T_.N_OK)
                {
                    reply = new byte[n];
                    Array.Copy(data, reply, n);
                }
            };

            response.Clear();
            num_receive_null = 0;
            int wait = TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime > 0 ? TELMEZO.ECUConfig.ecuConfigStruct.recWaitTime : 1000;
            Stopwatch clock = Stopwatch.StartNew();
            tp.Tp_Request(request, (uint)request.Length, Diag_TP.N_TATYPE_T_.N_TATYPE_PHYSICAL);
            while (!failed)
            {
                // Consecutive frames go out one per tick; the bus is read on ticks that send nothing.
                sent = false;
                tp.Network_main();
                if (sent)
                    continue;
                int n = ReceiveMessage(0);
                // A response-pending reply does not end the read: the final reply may follow in it.
                for (int k = 0; k < n && k < CAN_Message.Length && (reply == null || reply.Length >= 3 && reply[0] == 0x7F && reply[2] == 0x78); k++)
                {
                    if (CAN_Message[k].data == null || CAN_Message[k].direction == "TX_MSG")
                        continue;
                    if (Hardware != USBDevice.FTDT && CAN_Message[k].id != rxId)
                        continue;
                    tp.Network_recv_frame(rxId, CAN_Message[k].data, (byte)CAN_Message[k].dlc);
                    clock.Restart();
                }
                if (reply != null && reply.Length > 0)
                {
                    if (reply[0] == 0x7F && reply.Length >= 3 && reply[1] == request[0])
                    {
                        if (reply[2] == 0x78)
                        {
                            reply = null;
                            wait = 5000;
                            clock.Restart();
                            continue;
                        }
                        response.AddRange(reply);
                        return reply[2];
                    }
                    if (reply[0] == request[0] + 0x40)
                    {
                        response.AddRange(reply);
                        return 0;
                    }
                    reply = null;
                }
                if (clock.ElapsedMilliseconds > wait)
                    return 2;
            }
            return 1;
        }
    }
}
