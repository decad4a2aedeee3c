/*
 * Sends and receives SAE J1939-style messages through a CANDevice, splitting payloads over eight
 * bytes into transport-protocol packets and reassembling multi-packet replies. DeviceOpen opens
 * the port; SAERec then decodes the 29-bit ID and sends one of three ways: a single frame, a
 * broadcast announcement followed by timed packets, or a request-to-send whose packets go out as
 * clear-to-send frames grant them. After sending, SAERec waits for the answer and decodes it. Two
 * polling helpers read the device buffer and leave their results in shared fields: iNumRea, the
 * index of the frame to inspect, and lNumRea, the indices of data-transfer frames. SAERec reads
 * those fields right after each helper call, because the next read clears or overwrites them.
 */
using System;
using System.Collections.Generic;

namespace CALTEZA
{
    /// <summary>
    /// Per-call ID bytes and receive bookkeeping live in instance fields, so one instance cannot
    /// serve two SAERec calls at the same time.
    /// </summary>
    public class SAE1939
    {
        /// <summary>
        /// Every send goes through this device's TransmitMessage, and every receive check indexes
        /// its CAN_Message array after calling ReceiveMessage.
        /// </summary>
        CANDevice CAN_Device;
        public string strRecord1 = "";
        /// <summary>
        /// receivejudge_int holds the last status from a receive helper. num_e is the argument
        /// passed to every ReceiveMessage call. num_int is the count that call returned, which
        /// bounds the CAN_Message indices scanned.
        /// </summary>
        int receivejudge_int = 5, num_e = 0, num_int = 0;
        /// <summary>
        /// Index into CAN_Device.CAN_Message of the frame that SAERec and the acknowledgement
        /// checks inspect. ReciveJudgeDATA sets it to the last matching frame of a read;
        /// ReciveJudge resets it to 0 only when it has to poll again.
        /// </summary>
        int iNumRea = 0;
        /// <summary>
        /// Indices of data-transfer (PF 0xEB) frames found by the last receive helper, in buffer
        /// order. Each helper clears the list before reading.
        /// </summary>
        List<int> lNumRea = new List<int>();
        /// <summary>
        /// Bytes decoded from the 29-bit ID at the start of each SAERec call and used by both its
        /// send and receive paths.
        /// </summary>
        byte bSA, bPS, bPF, bP, bRDP;
        public int iType = 0;
        public int iRID = 0x610;
        public int iTID = 0x6F1;
        /// <summary>
        /// Only keeps the device; the port is opened separately through DeviceOpen.
        /// </summary>
        public SAE1939(CANDevice cd) 
        {
            CAN_Device = cd;
        }

        /// <summary>
        /// Opens the port only for the vCanCAS type. A false from OpenPort and the kavser type both
        /// give UNKNOWN_DEVICE_TYPE; any other type, or an exception, gives EOTHER. The iType
        /// parameter hides the public field of the same name, which this method leaves unchanged.
        /// </summary>
        public int DeviceOpen(int iType, int iBaudrate)
        {
            try
            {
                // The caller passes the rate in thousands, so 250 reaches OpenPort as 250000.
                iBaudrate = iBaudrate * 1000;
                switch (iType)
                {
                    case (int)CANDevice.enCANType.vCanCAS:
                        if (CAN_Device.OpenPort(iBaudrate))
                        {
                            return (int)enResult.OK;
                        }
                        else
                        {
                            return (int)enResult.UNKNOWN_DEVICE_TYPE;
                        }
                    case (int)CANDevice.enCANType.kavser:
                        return (int)enResult.UNKNOWN_DEVICE_TYPE;
                    default:
                        return (int)enResult.EOTHER;
                }
            }
            catch (Exception)
            {
                return (int)enResult.EOTHER;
            }
        }

        /// <summary>
        /// Sends bDataSend with the 29-bit ID iId, then waits for the reply, returning an enResult
        /// code. On OK, iId holds the reply's ID and bDataRec its payload: either the reassembled
        /// bytes of a request-to-send or broadcast transfer, or the data bytes of a single frame.
        /// bTarget is the peer address used in transport IDs when the ID's PF is 240 or more, where
        /// PS is not an address; 0xFF selects broadcast. Any exception, including one from a null
        /// bDataSend, gives EOTHER.
        /// </summary>
        public int SAERec(byte[] bDataSend, ref int iId, ref List<byte> bDataRec, byte bTarget)
        {
            try
            {
                // Splits the ID into bytes. For example, 0x18EF21F9 gives bSA 0xF9, bPS 0x21, bPF
                // 0xEF and bRDP 0 (bits 24-25). bP keeps bits 26-28 at byte bits 2-4, which is
                // 0x18 here.
                bSA = (byte)(iId & 0xFF);
                bPS = (byte)((iId & 0xFF00) / 0x100);
                bPF = (byte)((iId & 0xFF0000) / 0x10000);
                bP = (byte)((iId & 0x1C000000) / 0x1000000);
                bRDP = (byte)((iId & 0x3000000) / 0x1000000);
                int num_send = 0, num_send_wait = 0,iIdGet=0;
                // Cleared up front, so any error return after this point leaves the caller an
                // empty list.
                bDataRec.Clear();
                string strSend = null;

                // Builds the payload as two-digit lower-case hex, so {0x0A, 0xFF} gives "0aff";
                // the length checks below work on that string.
                if (bDataSend.Length != 0)
                {
                    for (int i = 0; i < bDataSend.Length; i++)
                    {
                        strSend = strSend + Convert.ToString(bDataSend[i], 16).PadLeft(2, '0');
                    }
                }
                //判断发送数据的长度。
                if (strSend != null && strSend != "")
                {
                    // Half the string length is the byte count, so payloads of 1 to 4095 bytes
                    // pass. An empty payload leaves strSend null and falls to the else branch with
                    // PARA_ERR.
                    if (strSend.Length % 2 != 0)
                    {
                        return (int)enResult.PARA_ERR;
                    }
                    else if (!(strSend.Length / 2 <= 4095))
                    {
                        return (int)enResult.PARA_ERR;
                    }
                }
                else
                {
                    return (int)enResult.PARA_ERR;
                }

                foreach (char c in strSend)
                {
                    if ((c >= '0' && c <= '9') || (c >= 'A' && c < 'H') || (c >= 'a' && c < 'h')) { }
                    else
                    {
                        return (int)enResult.PARA_ERR;
                    }
                           
                }
                //初始化数据
                byte[] bData = new byte[]
                {
                    0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
                };
                // bData starts as eight 0xFF bytes, so the unused bytes of a short single frame go
                // out as 0xFF. rev holds each TransmitMessage result.
                bool rev = true;

                // A payload of up to eight bytes goes out as one frame with iId itself. The length
                // passed is the payload length: three bytes send a length of 3 with bData[0..2]
                // filled.
                if (bDataSend.Length <= 8)
                {
                    for (num_send = 0; num_send < bDataSend.Length; num_send++)
                    {
                        bData[num_send] = bDataSend[num_send];
                    }
                    // A false result stops the call with NOTSENT before anything is awaited.
                    rev = CAN_Device.TransmitMessage(iId, bDataSend.Length, bData);
                    if (!rev)
                    {
                        return (int)enResult.NOTSENT;
                    }
                }
                //在数据大于8个字节的时候调用传输协议功能的相关参数的定义
                else if (bDataSend.Length > 8)
                {
                    // Longer payloads use the transport protocol. id_t is the
                    // connection-management ID (PF 0xEC) and iID_TP_DT the data-transfer ID (PF
                    // 0xEB). The announced PGN is written low byte first, as bPS, bPF, bRDP.
                    int id_t,iID_TP_DT;
                    // Broadcast header, control byte 0x20: size low and high byte, packet count
                    // Length/7 + 1, 0xFF, then the PGN. The broadcast branch rebuilds it with the
                    // same values, and the point-to-point branch replaces it.
                    byte[] b_TPDT = new byte[]
                    {
                        0x20, (byte)(bDataSend.Length & 0xFF), (byte)((bDataSend.Length & 0xFF00) / 0x100), (byte)((bDataSend.Length / 7) + 1), 0xFF, bPS, bPF, bRDP
                    };
                    //广播消息的发送
                    if (bTarget == 0xFF || bPS == 0xFF)
                    {
                        // Broadcast is chosen when the caller targets 0xFF or the ID's PS is 0xFF;
                        // the announcement goes from bSA to global address 0xFF.
                        id_t = 0x1CECFF00 | bSA;
                        b_TPDT = new byte[]
                        {
                            0x20, (byte)(bDataSend.Length & 0xFF), (byte)((bDataSend.Length & 0xFF00) / 0x100), (byte)((bDataSend.Length / 7) + 1), 0xFF, bPS, bPF, bRDP
                        };
                        bData = b_TPDT;
                        rev = CAN_Device.TransmitMessage(id_t, bData.Length, bData);
                        if (!rev)
                        {
                            return (int)enResult.NOTSENT;
                        }
                        // Broadcast has no handshake: after the announcement the code waits 500
                        // ms, then sends every packet without being asked.
                        System.Threading.Thread.Sleep(500);
                        // Packet k carries payload bytes (k-1)*7 to (k-1)*7+6 after its sequence
                        // number in byte 0. For 10 bytes the loop runs k = 1 and 2: packet 1 takes
                        // bytes 0-6, and packet 2 takes bytes 7-9 and keeps 0xFF in bytes 4-7.
                        for (int k = 1; k <= bDataSend.Length / 7 + 1; k++)
                        {
                            bData[0] = (byte)(k);
                            if ((bDataSend.Length - ((k - 1) * 7)) > 7)
                            {
                                for (int i = 1; i < 8; i++)
                                {
                                    bData[i] = bDataSend[k * 7 + i - 1 - 7];
                                }
                            }
                            else
                            {
                                for (int i = 1; i <= (bDataSend.Length - (k - 1) * 7); i++)
                                {
                                    bData[i] = bDataSend[k * 7 + i - 1 - 7];
                                }
                            }
                            // For PF 240 and above, PS is a group extension rather than an
                            // address, so the packet goes to bTarget; below 240 it goes to the
                            // ID's own PS.
                            if (bPF >= 240)
                            {
                                iID_TP_DT = 0x1CEB0000 | (bTarget * 0x100) | bSA;
                            }
                            else
                            {
                                iID_TP_DT = 0x1CEB0000 | (bPS * 0x100) | bSA;
                            }
                            rev = CAN_Device.TransmitMessage(iID_TP_DT, 8, bData);
                            if (!rev)
                            {
                                return (int)enResult.NOTSENT;
                            }
                            // A fresh 0xFF-filled buffer for each packet keeps bytes of the
                            // previous packet out of a short last packet.
                            bData = new byte[]
                            {
                                0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
                            };
                        }

                    }
                    else
                    {
                        //点对点消息的发送
                        if (bPF >= 240)
                        {
                            // The request-to-send is addressed by the same PF 240 rule as the data
                            // packets: to bTarget or to the ID's PS.
                            id_t = 0x1CEC0000 | (bTarget * 0x100) | bSA;
                        }
                        else
                        {
                            id_t = 0x1CEC0000 | (bPS * 0x100) | bSA;
                        }
                        // Request-to-send header, control byte 0x10: size in two bytes, then the
                        // packet count rounded up as (Length + 6) / 7 (20 bytes give 3), 0xFF,
                        // then the PGN.
                        b_TPDT = new byte[]
                        {
                            0x10, (byte)(bDataSend.Length & 0xFF), (byte)((bDataSend.Length & 0xFF00) / 0x100), (byte)((bDataSend.Length + 6) / 7), 0xFF, bPS, bPF, bRDP
                        };
                        bData = b_TPDT;
                        rev = CAN_Device.TransmitMessage(id_t, bData.Length, bData);
                        if (!rev)
                        {
                            return (int)enResult.NOTSENT;
                        }

                        // Waits for the peer's first answer about this PGN. A timeout, a negative
                        // acknowledgement or an exception ends the send with that status.
                        receivejudge_int = ReciveJudgeDATA(iId); 
                        if (receivejudge_int != (int)enResult.OK)
                        {
                            return receivejudge_int;
                        }
                        //下面就是判断是不是数据发送失败了，每种情况都判断了是否重发
                        for (num_send = 0; !(((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[iNumRea].data[0] == 0x13) && CAN_Device.CAN_Message[iNumRea].data[6] == bPF); )
                        {
                            // The outer loop runs until the frame at iNumRea is an end-of-message
                            // acknowledgement (0x13) naming bPF. Each round waits for a
                            // clear-to-send, sends the packets it grants, then reads again.
                            // num_send counts rounds and polls alike: a count of 8 ends with
                            // SENDERR, and the clear-to-send wait returns UNKNOWN_CAN_READSTATUS
                            // when the shared count hits exactly 5. In a first round that starts
                            // at 1, four polls without a clear-to-send reach 5.
                            num_send = num_send + 1;
                            if (num_send == 8)
                            {
                                return (int)enResult.SENDERR;
                            }
                            // Waits for a clear-to-send (0x11) whose bytes 5 and 6 name bPS and
                            // bPF, reading again after each miss. A frame that already matches
                            // skips the wait.
                            for (; !((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[iNumRea].data[0] == 0x11 && CAN_Device.CAN_Message[iNumRea].data[5] ==  bPS  && CAN_Device.CAN_Message[iNumRea].data[6] == bPF); )
                            {
                                receivejudge_int = ReciveJudgeDATA(iId);
                                if (receivejudge_int != (int)enResult.OK)
                                {
                                    return receivejudge_int;
                                }
                                num_send = num_send + 1;
                                if (num_send == 5)
                                {
                                    return (int)enResult.UNKNOWN_CAN_READSTATUS;
                                }
                            }
                            // The clear-to-send gives the packet window: data[2] is the first
                            // packet number and data[1] the number of packets granted, so this
                            // round ends at packet data[2] + data[1] - 1.
                            num_send_wait = CAN_Device.CAN_Message[iNumRea].data[2] + CAN_Device.CAN_Message[iNumRea].data[1] - 1;
                            // Packets are numbered from 1 as in the broadcast branch. A grant of 2
                            // packets starting at packet 3 sends packets 3 and 4, carrying payload
                            // bytes 14-27.
                            for (int i = CAN_Device.CAN_Message[iNumRea].data[2]; i <= num_send_wait; i++)
                            {
                                bData[0] = (byte)(i);
                                if ((bDataSend.Length - ((i - 1) * 7)) > 7)
                                {
                                    for (int j = 1; j < 8; j++)
                                    {
                                        bData[j] = bDataSend[i * 7 + j - 1 - 7];
                                    }
                                }
                                else
                                {
                                    for (int j = 1; j <= (bDataSend.Length - (i - 1) * 7); j++)
                                    {
                                        bData[j] = bDataSend[i * 7 + j - 1 - 7];
                                    }
                                }
                                if (bPF >= 240)
                                {
                                    iID_TP_DT = 0x1CEB0000 | (bTarget * 0x100) | bSA;
                                }
                                else
                                {
                                    iID_TP_DT = 0x1CEB0000 | (bPS * 0x100) | bSA;
                                }
                                rev = CAN_Device.TransmitMessage(iID_TP_DT, 8, bData);
                                if (!rev)
                                {
                                    return (int)enResult.NOTSENT;
                                }
                                bData = new byte[]
                                {
                                    0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF,0xFF
                                };
                            }
                            // After the window, the next answer is read; the loop test then
                            // decides between finished (the acknowledgement) and another
                            // clear-to-send round.
                            receivejudge_int = ReciveJudgeDATA(iId);
                            if (receivejudge_int != (int)enResult.OK)
                            {
                                return receivejudge_int;
                            }
                        }
                    }
                }
                //接收数据
                if (bPF == 0xEA)
                {
                    // A request (PF 0xEA) carries the wanted PGN low byte first, so the reply is
                    // awaited under that PGN from the requested node. Requesting 0x00FECA from
                    // address 0x00 (bDataSend {0xCA, 0xFE, 0x00}, bPS 0x00) gives 0x1CFECA00. A
                    // request payload shorter than three bytes throws and returns EOTHER.
                    iIdGet = (0x1C000000) + (bDataSend[2] * 0x1000000) + (bDataSend[1] * 0x10000) + (bDataSend[0] * 0x100) + bPS; //获得ID的十六进制  
                }
                else
                {
                    // Any other message expects its reply under its own PF and PS.
                    iIdGet = iId; 
                }
                   
                // On OK, iNumRea points at the matching frame. For a broadcast announcement,
                // lNumRea also lists the data packets behind it in the same read.
                receivejudge_int = ReciveJudgeDATA(iIdGet);
                if (receivejudge_int != (int)enResult.OK)
                {
                    return receivejudge_int;
                }
                // A request-to-send (0x10) whose PGN low bytes equal bDataSend[0] and
                // bDataSend[1], where a request payload holds them, starts a handshaked receive.
                if ((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000 == 0xEC && (CAN_Device.CAN_Message[iNumRea].data[0]) == 0x10 && CAN_Device.CAN_Message[iNumRea].data[5] == bDataSend[0] && CAN_Device.CAN_Message[iNumRea].data[6] == bDataSend[1])
                {
                    // The reply ID is built from priority 6 (0x18000000), the PGN's PF, a PS and
                    // the sender's address. PS comes from the PGN when PF is 240 or more, and from
                    // the RTS frame's own PS below 240. An RTS from 0x00 naming PGN 0xFECA gives
                    // 0x18FECA00.
                    if (CAN_Device.CAN_Message[iNumRea].data[6] >= 0xF0)
                    {
                        iId = (0x18000000) + CAN_Device.CAN_Message[iNumRea].data[6] * 0x10000 + CAN_Device.CAN_Message[iNumRea].data[5] * 0x100 + (CAN_Device.CAN_Message[iNumRea].id & 0xFF);  //获得ID的十六进制
                    }
                    else
                    {
                        iId = (0x18000000) + CAN_Device.CAN_Message[iNumRea].data[6] * 0x10000 + ((CAN_Device.CAN_Message[iNumRea].id & 0xFF00) / 0x100) + (CAN_Device.CAN_Message[iNumRea].id & 0xFF);  //获得ID的十六进制
                    }
                    int num_rec, iID_TP_DT_REC, iTP_CM_CTS;
                    num_rec = Convert.ToInt32(CAN_Device.CAN_Message[iNumRea].data[2] * 0x100 + CAN_Device.CAN_Message[iNumRea].data[1]);//获得数据包的连锁方式发送的总字节数
                    // num_pack comes from byte 4 of the RTS, the most packets one clear-to-send
                    // may grant (FF: no limit); num_rac is the next packet number to ask for and
                    // starts at 1.
                    int num_pack = CAN_Device.CAN_Message[iNumRea].data[4], num_rac = 1;
                    // bPgn keeps the PGN that the RTS announces (bytes 5-7), which the
                    // clear-to-send and acknowledgement name.
                    byte[] bPgn = { CAN_Device.CAN_Message[iNumRea].data[5], CAN_Device.CAN_Message[iNumRea].data[6], CAN_Device.CAN_Message[iNumRea].data[7] };
                    // Cleared again because reassembly appends to the list until it holds num_rec
                    // bytes.
                    bDataRec.Clear();

                    // iID_TP_DT_REC is the PF 0xEC ID from bSA to bTarget that carries the
                    // clear-to-send and the final acknowledgement. iTP_CM_CTS is the PF 0xEB ID
                    // from bTarget to bSA; ReciveJudge matches its PS byte, bSA, to pick up data
                    // packets.
                    iID_TP_DT_REC = 0x1CEC0000 | (bTarget * 0x100) | bSA; //进行一系列配置，找到下一串数据包的规律，保证数据能够获得
                    iTP_CM_CTS = 0x1CEB0000 | (bSA * 0x100) | bTarget;
                    for (int j1521 = 0; bDataRec.Count < num_rec; )
                    {
                        // Clear-to-send frame: 0x11, packet count, first packet number, two 0xFF
                        // bytes, then the PGN from the announcement.
                        bData = new byte[] { 0x11, 0x00, 0x00, 0xFF, 0xFF, 0x00, 0x00, 0x00 };
                        // num_pack only shrinks, because it is capped by the packets still needed.
                        // With 20 bytes and no limit (0xFF), the first round asks for 3 packets
                        // from 1. With a limit of 2, the rounds ask for 2 packets from 1, then 1
                        // packet from 3.
                        num_pack = Math.Min(num_pack, (num_rec - bDataRec.Count + 6) / 7);
                        bData[1] = (byte)num_pack;
                        bData[2] = (byte)num_rac;
                        bData[5] = bPgn[0];
                        bData[6] = bPgn[1];
                        bData[7] = bPgn[2];
                        rev = CAN_Device.TransmitMessage(iID_TP_DT_REC, bData.Length, bData);
                        if (!rev)
                        {
                            return (int)enResult.NOTSENT;
                        }
                        // num_rac moves past this window before the receive loop, which counts ikl
                        // from the window's first packet up to num_rac - 1.
                        num_rac = num_rac + num_pack;
                        j1521 = 0;
                        for (int ikl = num_rac - num_pack; ikl < num_rac; )
                        {
                            // j1521 counts the receive attempts of this window, so a window whose
                            // packets have not all come in five polls ends the transfer with
                            // SENDERR.
                            j1521 = j1521 + 1;
                            receivejudge_int = ReciveJudge(iTP_CM_CTS);
                            if (receivejudge_int != (int)enResult.OK)
                            {
                                return receivejudge_int;
                            }
                            // Packets are taken only in sequence: a frame is used when byte 0
                            // equals the next expected number ikl. Repeats of earlier packets are
                            // therefore ignored, and a packet ahead of ikl is skipped unless its
                            // predecessor comes before it in lNumRea.
                            for (int icl = 0; icl < lNumRea.Count ; icl++)
                            {
                                if ((CAN_Device.CAN_Message[lNumRea[icl]].id & 0xFF0000) / 0x10000 == 0xEB && (CAN_Device.CAN_Message[lNumRea[icl]].id & 0xFF00) / 0x100 == bSA)
                                {
                                    if (ikl == CAN_Device.CAN_Message[lNumRea[icl]].data[0])
                                {
                                    ikl = ikl + 1;
                                    for (int iks = 1; iks < CAN_Device.CAN_Message[lNumRea[icl]].data.Length; iks++)
                                    {
                                        // Bytes past num_rec are dropped, so the 0xFF padding of
                                        // the last packet never reaches bDataRec; 20 bytes are
                                        // taken as 7, 7 and 6.
                                        if (bDataRec.Count < num_rec)
                                            bDataRec.Add(CAN_Device.CAN_Message[lNumRea[icl]].data[iks]);
                                    }
                                }
                                }
                            }
                            if (j1521 == 5)
                            {
                                return (int)enResult.SENDERR;
                            }
                        }
                    }
                    // The end-of-message acknowledgement (0x13) repeats the size, the packet count
                    // and the announced PGN, so the sender can close the session.
                    bData = new byte[8];
                    bData[0] = 0x13;
                    bData[1] = (byte)(num_rec & 0xFF);
                    bData[2] = (byte)((num_rec & 0xFF00) / 0x100);
                    bData[3] = (byte)((num_rec + 6) / 7);
                    bData[4] = 0xFF;
                    bData[5] = bPgn[0];
                    bData[6] = bPgn[1];
                    bData[7] = bPgn[2];

                    rev = CAN_Device.TransmitMessage(iID_TP_DT_REC, bData.Length, bData);
                    if (!rev)
                    {
                        return (int)enResult.NOTSENT;
                    }
                }
                else if ((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[iNumRea].data[0] == 0x20 && CAN_Device.CAN_Message[iNumRea].data[5] == bDataSend[0] && CAN_Device.CAN_Message[iNumRea].data[6] == bDataSend[1])
                {
                    // A broadcast announcement (0x20) naming the expected PGN low bytes is
                    // received without a handshake. ReciveJudge then looks for data packets to
                    // global address 0xFF, and the scan keeps only those whose source address
                    // equals bPS.
                    int iTP_CM_CTS = 0x1CEBFF00 | bPS;
                    if (CAN_Device.CAN_Message[iNumRea].data[6] >= 0xF0)
                    {
                        iId = (0x18000000) + CAN_Device.CAN_Message[iNumRea].data[6] * 0x10000 + CAN_Device.CAN_Message[iNumRea].data[5] * 0x100 + (CAN_Device.CAN_Message[iNumRea].id & 0xFF);  //获得ID的十六进制
                    }
                    else
                    {
                        iId = (0x18000000) + CAN_Device.CAN_Message[iNumRea].data[6] * 0x10000 + ((CAN_Device.CAN_Message[iNumRea].id & 0xFF00) / 0x100) + (CAN_Device.CAN_Message[iNumRea].id & 0xFF);  //获得ID的十六进制
                    }
                    
                    int num_rec = Convert.ToInt32(CAN_Device.CAN_Message[iNumRea].data[2] * 0x100 + CAN_Device.CAN_Message[iNumRea].data[1]);
                    // The packet count comes from byte 3 of the announcement.
                    int num_pack = CAN_Device.CAN_Message[iNumRea].data[3];
                    bDataRec.Clear();
                    // The first scan uses the packets that ReciveJudgeDATA found behind the
                    // announcement. ReciveJudge reads more only if they do not complete the
                    // message, and SENDERR ends the wait in the fifth round.
                    for (int j1521 = 0, ikl = 1; ikl <= num_pack; )
                    {
                        j1521 = j1521 + 1;
                        for (int icl = 0; icl < lNumRea.Count ; icl++)
                        {
                            if ((CAN_Device.CAN_Message[lNumRea[icl]].id & 0xFF0000) / 0x10000 == 0xEB && (CAN_Device.CAN_Message[lNumRea[icl]].id & 0xFF) == bPS)
                            {
                                if (ikl == CAN_Device.CAN_Message[lNumRea[icl]].data[0])
                                {
                                    ikl = ikl + 1;
                                    for (int iks = 1; iks < CAN_Device.CAN_Message[lNumRea[icl]].data.Length; iks++)
                                    {
                                        if (bDataRec.Count < num_rec)
                                            bDataRec.Add(CAN_Device.CAN_Message[lNumRea[icl]].data[iks]);
                                    }
                                }
                            }
                        }
                        // This check right after the scan lets a message already complete in the
                        // first buffer finish without another read.
                        if (bDataRec.Count == num_rec)
                            break;
                        receivejudge_int = ReciveJudge(iTP_CM_CTS);
                        if (receivejudge_int != (int)enResult.OK)
                        {
                            return receivejudge_int;
                        }

                        if (j1521 == 5)
                        {
                            return (int)enResult.SENDERR;
                        }
                    }
                }
                else
                {
                    // Any other reply is a single frame, and its ID and all its data bytes are
                    // returned as they are.
                    iId = CAN_Device.CAN_Message[iNumRea].id;
                    for (int i = 0; i < CAN_Device.CAN_Message[iNumRea].data.Length; i++)
                    {
                        bDataRec.Add(CAN_Device.CAN_Message[iNumRea].data[i]);
                    }
                }

                return (int)enResult.OK;
            }
            catch (Exception)
            {
                return (int)enResult.EOTHER;
            }

        }
        
        /// <summary>
        /// Reads the device and collects in lNumRea the indices of data-transfer (PF 0xEB) frames
        /// whose PS equals that of iIDREC. If the first read has frames but none match, it polls up
        /// to 31 more times, 50 ms apart. If the first read returns fewer than one frame, it polls
        /// up to 41 times. Without a match it returns RCVTIMEOUT. It then checks the frame at
        /// iNumRea, which is 0 after any extra poll and otherwise the index left by the earlier
        /// call.
        /// </summary>
        private int ReciveJudge(int iIDREC)
        {
            
            System.Threading.Thread.Sleep(3);
            int count_num = 0;
            lNumRea.Clear();
            num_int = CAN_Device.ReceiveMessage(num_e);

            try
            {
                if (num_int >= 1)
                {
                    for (int j = 0; j < num_int; j++)
                    {
                        // Only PF 0xEB and the PS byte are compared; the source address is checked
                        // later by the caller's scan.
                        if ((CAN_Device.CAN_Message[j].id & 0xFF0000) / 0x10000 == 0xEB && ((CAN_Device.CAN_Message[j].id & 0xFF00) / 0x100) == (iIDREC & 0xFF00) / 0x100)
                        {
                            lNumRea.Add(j);
                            count_num = count_num + 1;
                        }
                    }
                    if (count_num == 0)
                    {
                        for (int j = 0; j <= 30; j++)
                        {
                            System.Threading.Thread.Sleep(50);
                            num_int = CAN_Device.ReceiveMessage(num_e);
                            iNumRea = 0;
                            lNumRea.Clear();
                            count_num = 0;
                            for (int i = 0; i < num_int; i++)
                            {
                                if ((CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEB && ((CAN_Device.CAN_Message[i].id & 0xFF00) / 0x100) == (iIDREC & 0xFF00) / 0x100)
                                {
                                    lNumRea.Add(i);
                                    count_num = count_num + 1;
                                }
                            }
                            if (count_num > 0)
                            {
                                break;
                            }
                            if (j >= 30)
                            {
                                CAN_Device.num_receive_null = 0;
                                return (int)enResult.RCVTIMEOUT;
                            }
                        }
                        
                    }
                }
                else
                {
                    // An empty first read resets the device's num_receive_null field, as every
                    // timeout return here also does, and polls at 50 ms intervals.
                    CAN_Device.num_receive_null = 0;
                    for (int j = 0; j <= 40; j++)
                    {
                        System.Threading.Thread.Sleep(50);
                        num_int = CAN_Device.ReceiveMessage(num_e);
                        iNumRea = 0;
                        lNumRea.Clear();
                        count_num = 0;
                        for (int i = 0; i < num_int; i++)
                        {
                            if ((CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEB && ((CAN_Device.CAN_Message[i].id & 0xFF00) / 0x100) == (iIDREC & 0xFF00) / 0x100)
                            {
                                lNumRea.Add(i);
                                count_num = count_num + 1;
                            }
                        }
                        if (count_num > 0)
                        {
                            break;
                        }
                        if (j >= 40)
                        {
                            CAN_Device.num_receive_null = 0;
                            return (int)enResult.RCVTIMEOUT;
                        }
                    }
                }
                // A frame with PF 0xE8 is an acknowledgement: control byte ACK passes, NEG gives
                // RCVNEG and 0x02 gives PARA_ERR. Any other control byte, and any other PF,
                // returns OK.
                switch ((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000)
                {
                    case 0xE8:
                        switch (CAN_Device.CAN_Message[iNumRea].data[0])
                        {
                            case (byte)SAE1939_Control.enControlSAE1939.ACK: break;
                            case (byte)SAE1939_Control.enControlSAE1939.NEG: return (int)enResult.RCVNEG;
                            case 0x02: return (int)enResult.PARA_ERR;
                        }
                        break;
                    default: break;
                }
                return (int)enResult.OK;
            }
            catch (Exception)
            {
                return (int)enResult.EOTHER;
            }
            
        }

        /// <summary>
        /// Waits for the frame that answers iIDREC. A match is either a connection-management (PF
        /// 0xEC) or acknowledgement (PF 0xE8) frame whose bytes 5 and 6 equal iIDREC's PS and PF,
        /// or any frame whose PF and PS equal iIDREC's. For 0x1CFECA00, an announcement naming
        /// 0xCA, 0xFE matches, and so does frame 0x18FECA00. After a non-empty read without a match
        /// it polls up to 101 times, 10 ms apart; after an empty read, up to 41 times, 50 ms apart;
        /// then it returns RCVTIMEOUT.
        /// </summary>
        int ReciveJudgeDATA(int iIDREC)
        {
            System.Threading.Thread.Sleep(5);
            lNumRea.Clear();
            int count_num = 0;
            num_int = CAN_Device.ReceiveMessage(num_e);

            try
            {
                if (num_int >= 1)
                {
                    for (int j = 0; j < num_int; j++)
                    {
                        if ((CAN_Device.CAN_Message[j].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[j].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[j].id & 0xFF0000) / 0x10000 == 0xEC) || ((CAN_Device.CAN_Message[j].id & 0xFF0000) / 0x10000 == 0xE8 && CAN_Device.CAN_Message[j].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[j].data[5] == (iIDREC & 0xFF00) / 0x100) || ((CAN_Device.CAN_Message[j].id & 0xFFFF00) / 0x100) == ((iIDREC & 0xFFFF00) / 0x100))
                        {
                            if ((CAN_Device.CAN_Message[j].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[j].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[j].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[j].data[0] == 0x20))
                            {
                                // For a broadcast announcement, every PF 0xEB frame from this
                                // index on is listed, and SAERec's scan filters them by source
                                // address and sequence number. count_num is set rather than added
                                // to, and a later match in the same read moves iNumRea on.
                                iNumRea = j;
                                count_num = 1;
                                for (int i = j; i < num_int; i++)
                                {
                                    if ((CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEB)
                                    {
                                        lNumRea.Add(i);
                                        count_num = count_num + 1;
                                    }
                                }
                            }
                            else
                            {
                                iNumRea = j;
                                count_num = 1;
                            }
                        }
                    }
                    if (count_num == 0)
                    {
                        for (int j = 0; j <= 100; j++)
                        {
                            System.Threading.Thread.Sleep(10);
                            num_int = CAN_Device.ReceiveMessage(num_e);
                            // Each retry read rebuilds lNumRea from scratch, while iNumRea changes
                            // only on a match.
                            lNumRea.Clear();
                            count_num = 0;
                            for (int i = 0; i < num_int; i++)
                            {
                                if ((CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEC) || ((CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xE8 && CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100) || ((CAN_Device.CAN_Message[i].id & 0xFFFF00) / 0x100) == ((iIDREC & 0xFFFF00) / 0x100))
                                {
                                    if ((CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[i].data[0] == 0x20))
                                    {
                                        iNumRea = i;
                                        count_num = 1;
                                        for (int ii = i; ii < num_int; ii++)
                                        {
                                            if ((CAN_Device.CAN_Message[ii].id & 0xFF0000) / 0x10000 == 0xEB)
                                            {
                                                lNumRea.Add(ii);
                                                count_num = count_num + 1;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        iNumRea = i;
                                        count_num = 1;
                                    }
                                }
                            }
                            if (count_num > 0)
                            {
                                break;
                            }
                            if (j >= 100)
                            {
                                CAN_Device.num_receive_null = 0;
                                return (int)enResult.RCVTIMEOUT;
                            }
                        }
                        
                    }
                }
                else
                {
                    CAN_Device.num_receive_null = 0;
                    for (int j = 0; j <= 40; j++)
                    {
                        System.Threading.Thread.Sleep(50);
                        num_int = CAN_Device.ReceiveMessage(num_e);
                        lNumRea.Clear();
                        count_num = 0;
                        for (int i = 0; i < num_int; i++)
                        {
                            if ((CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEC) || ((CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xE8 && CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100) || ((CAN_Device.CAN_Message[i].id & 0xFFFF00) / 0x100) == ((iIDREC & 0xFFFF00) / 0x100))
                            {
                                if ((CAN_Device.CAN_Message[i].data[6] == (iIDREC & 0xFF0000) / 0x10000 && CAN_Device.CAN_Message[i].data[5] == (iIDREC & 0xFF00) / 0x100 && (CAN_Device.CAN_Message[i].id & 0xFF0000) / 0x10000 == 0xEC && CAN_Device.CAN_Message[i].data[0] == 0x20))
                                {
                                    iNumRea = i;
                                    count_num = 1;
                                    for (int ii = iNumRea; ii < num_int; ii++)
                                    {
                                        if ((CAN_Device.CAN_Message[ii].id & 0xFF0000) / 0x10000 == 0xEB)
                                        {
                                            lNumRea.Add(ii);
                                            count_num = count_num + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    iNumRea = i;
                                    count_num = 1;
                                }
                            }
                        }
                        if (count_num > 0)
                        {
                            break;
                        }
                        if (j >= 40)
                        {
                            CAN_Device.num_receive_null = 0;
                            return (int)enResult.RCVTIMEOUT;
                        }
                    }
                    
                }
                // The same acknowledgement check as in ReciveJudge. Here the frame at iNumRea is
                // the match itself, so an acknowledgement naming the PGN decides between RCVNEG,
                // PARA_ERR and OK.
                switch ((CAN_Device.CAN_Message[iNumRea].id & 0xFF0000) / 0x10000)
                {
                    case 0xE8:
                        switch (CAN_Device.CAN_Message[iNumRea].data[0])
                        {
                            case (byte)SAE1939_Control.enControlSAE1939.ACK: break;
                            case (byte)SAE1939_Control.enControlSAE1939.NEG: return (int)enResult.RCVNEG;
                            case 0x02: return (int)enResult.PARA_ERR;
                        }
                        break;
                    default: break;
                }
                return (int)enResult.OK;
            }
            catch (Exception)
            {
                return (int)enResult.EOTHER;
            }
            
        }
        /// <summary>
        /// Maps a negative-response code byte to the enResult member with the same hex suffix, e.g.
        /// 0x78 to NEGSID78. A byte without its own case, such as 0x00, gives NEGSIDOTR.
        /// </summary>
        int Negetivecode(byte subcode_byte)
        {
            switch (subcode_byte)
            {
                case 0x10: return (int)enResult.NEGSID10;
                case 0x11: return (int)enResult.NEGSID11;
                case 0x12: return (int)enResult.NEGSID12;
                case 0x13: return (int)enResult.NEGSID13;
                case 0x21: return (int)enResult.NEGSID21;
                case 0x22: return (int)enResult.NEGSID22;
                case 0x23: return (int)enResult.NEGSID23;
                case 0x31: return (int)enResult.NEGSID31;
                case 0x33: return (int)enResult.NEGSID33;
                case 0x35: return (int)enResult.NEGSID35;
                case 0x36: return (int)enResult.NEGSID36;
                case 0x37: return (int)enResult.NEGSID37;
                case 0x40: return (int)enResult.NEGSID40;
                case 0x43: return (int)enResult.NEGSID43;
                case 0x50: return (int)enResult.NEGSID50;
                case 0x78: return (int)enResult.NEGSID78;
                case 0x80: return (int)enResult.NEGSID80;
                case 0xFA: return (int)enResult.NEGSIDFA;
                case 0xFB: return (int)enResult.NEGSIDFB;
                case 0xFC: return (int)enResult.NEGSIDFC;
                case 0xFD: return (int)enResult.NEGSIDFD;
                case 0xFE: return (int)enResult.NEGSIDFE;
                default: return (int)enResult.NEGSIDOTR;
            }
        }
    }
}
