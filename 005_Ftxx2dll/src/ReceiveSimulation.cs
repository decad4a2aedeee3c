/*
 * Acts as a simulated ECU answering UDS requests that arrive as adapter frames carrying CAN data,
 * using ISO-TP single, first, consecutive and flow-control frames. The constructor loads a shared
 * table that maps request hex strings to reply hex strings per tx/rx pair, and TxRxCanId selects
 * the table for this instance. SimulateECU decodes each 8-byte CAN frame and answers from the
 * table or from built-in rules. Replies go out through VCUSendConsecutiveFrame, which sends a
 * single frame or a first frame and keeps the rest in subFrame until a flow-control frame arrives.
 * Every CAN frame finally leaves through ReceiveDataEvent.
 */
namespace Ft_xx2_dll
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Threading; 

    internal class ReceiveSimulation
    {
        /// <summary>
        /// Maps a tx+rx ID string to a dictionary of request hex to reply hex, with spaces removed.
        /// It is static, so constructing any instance clears and reloads it for all instances.
        /// </summary>
        public static ConcurrentDictionary< string, ConcurrentDictionary<string, string> > UdsKeyList = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

        private string _rxId;
        private string _txRxCanId;
        /// <summary>
        /// Passed on as the extended-frame flag of every frame this instance sends.
        /// </summary>
        private byte _kuozhanzhen;

        public ConcurrentDictionary<string, string> udsC;
        public string TxRxCanId
        {
            get { return _txRxCanId; }
            // The value must be at least 16 characters. Characters 8–15 become the reply ID, which
            // matches keys built as an 8-character tx followed by the rx.
            set
            {
                _txRxCanId = value;
                _rxId = value.Substring(8, 8);

                // If the pair has no table, udsC becomes an empty dictionary that is not stored in
                // UdsKeyList, so every request falls through to the built-in rules.
                if(!UdsKeyList.TryGetValue(_txRxCanId, out  udsC))
                {
                    udsC = new ConcurrentDictionary<string, string>();
                }

                // The threshold is 65535, not 0x7FF. For example, "000007E8" (2024) gives 0 and
                // "18DAF1A0" gives 1.
                if (Convert.ToInt32(_rxId, 16) < 65535)
                {
                    _kuozhanzhen = 0;
                }
                else
                {
                    _kuozhanzhen = 1;
                }
            }
        }
         
        public uint Channel { get; set; }

        public event ReceiveDataHandler ReceiveDataEvent;
 
        /// <summary>
        /// 发送数据后读取到的数据
        /// </summary>
        private byte[] ReceiveData;
        /// <summary>
        /// Write position into ReceiveData while a multi-frame request is being assembled.
        /// </summary>
        private int ls_countindex;
        /// <summary>
        /// Total request length announced by the first frame.
        /// </summary>
        private int ls_count;
        System.Diagnostics.Stopwatch sw = new Stopwatch();
        /// <summary>
        /// The reply bytes still waiting for the tester's flow-control frame. It is null when
        /// nothing is pending.
        /// </summary>
        private byte[] subFrame;
        //是否需要seedkey
        private bool _isSeedKey = false;
        public ReceiveSimulation(DataTable dt)
        {
            CreateStruct(dt);
        }
         
        //创建数据结构
        private void CreateStruct(DataTable Data_dt)
        {
            UdsKeyList.Clear();
            
            foreach (DataRow dr in Data_dt.Rows)
            {
                // Rows with the same tx and rx share one inner dictionary.
                string key = dr["tx"].ToString().Trim() + dr["rx"].ToString().Trim();
                if (!UdsKeyList.ContainsKey(key))
                {
                    ConcurrentDictionary<string, string> temp = new ConcurrentDictionary<string, string>();
                    temp.TryAdd(dr["udskey"].ToString().Trim().Replace(" ", ""), dr["udsnr"].ToString().Trim().Replace(" ", ""));
                    UdsKeyList.TryAdd(key, temp);
                }
                else
                {
                    // TryAdd never overwrites, so for a repeated request the first row's reply is
                    // kept.
                    if (!UdsKeyList[key].ContainsKey(dr["udskey"].ToString().Trim()))
                    {
                        UdsKeyList[key].TryAdd(dr["udskey"].ToString().Trim().Replace(" ", ""), dr["udsnr"].ToString().Trim().Replace(" ", ""));
                    }
                }
            }
        }
         
        /// <summary>
        /// Accepts only adapter frames with command byte 5 at index 3. Anything else leaves
        /// tempdata empty and nothing is answered.
        /// </summary>
        public void SimulateECU(byte[] data)
        {
            byte[] tempdata = new byte[0];

            byte[] LogicData = new byte[8];
            if (data != null && data.Length >= 6 && data[3] == 0x05)
            {
                // The payload length is the 2-byte length field minus 4, copied from offset 6. For
                // example, a length field of 16 gives 12 bytes, which is one record.
                int tempLen = ((data[1] << 8 | data[2]) - 4);
                if (tempLen >= 0 && tempLen <= data.Length - 6)
                {
                    tempdata = new byte[tempLen];
                    Array.Copy(data, 6, tempdata, 0, tempLen); 
                }
            }

            // Each 12-byte record is read as 4 skipped bytes followed by 8 CAN data bytes. A
            // trailing partial record is ignored.
            for (int i = 0; i < tempdata.Length / 12; i++)
            {
                //临时存储发送的数据
                Array.Copy(tempdata, i * 12 + 4, LogicData, 0, 8); 
                //单帧
                if ((LogicData[0] >> 4) == 0)
                {
                    // A single frame needs a length nibble from 1 to 7. Other values skip this
                    // record.
                    if (LogicData[0] == 0 || LogicData[0] > 7)
                        continue;

                    string str = "";
                    for (int j = 1; j < LogicData[0] + 1; j++)
                    {
                        str += LogicData[j].ToString("X2");
                    }

                    // The lookup key is the request's data bytes as uppercase hex. For example, 02
                    // 10 03 becomes "1003".
                    if (udsC.ContainsKey(str))
                    {
                        // A table reply starting with 7F and at least 8 hex chars long is treated as
                        // a sequence of pending-style responses with delays.
                        if (udsC[str].Length >= 8 && udsC[str].Substring(0, 2) == "7F")
                        {
                            SendPending(udsC[str]);
                        }
                        else
                        {
                            // Requests for services 34 or 31 that are found in the table get 7F xx
                            // 31 until a service 27 exchange has set _isSeedKey.
                            if ((str.Substring(0, 2) == "34" || str.Substring(0, 2) == "31") && !_isSeedKey)
                            {
                                string negative = "7F" + str.Substring(0, 2) + "31";
                                VCUSendConsecutiveFrame(_rxId, ToolClass.GetStrToByte(negative), Channel, _kuozhanzhen);
                            }
                            else
                            {
                                Console.WriteLine("数据库命中：" + udsC[str]);
                                VCUSendConsecutiveFrame(_rxId, ToolClass.GetStrToByte(udsC[str]), Channel, _kuozhanzhen);
                                // After a reply other than "77", service 27 turns the seed-key
                                // state on and service 11 turns it off.
                                if (udsC[str] != "77")
                                {
                                    if (str.Substring(0, 2) == "27")
                                    {
                                        _isSeedKey = true;
                                        sw.Start();
                                    }
                                    else if(str.Substring(0, 2) == "11")
                                    {
                                        _isSeedKey = false;
                                    }
                                } 
                            }
                        }
                    }
                    else
                    {
                        // For a request not in the table, service 27 gets a 4-byte seed the first
                        // time and only 67 plus the sub-function afterwards.
                        ls_countindex = 0;
                        if (LogicData[1] == 0x27)
                        {
                            if (!_isSeedKey)
                            {
                                byte[] temp37 = { 0x67, LogicData[2], 0x01, 0x02, 0x03, 0x04 };
                                VCUSendConsecutiveFrame(_rxId, temp37, Channel, _kuozhanzhen);
                                _isSeedKey = true;
                            }
                            else
                            {
                                byte[] temp37 = { 0x67, LogicData[2] };
                                VCUSendConsecutiveFrame(_rxId, temp37, Channel, _kuozhanzhen);
                            }

                        }
                        else
                        {
                            // Echoes the request with 0x40 added to the service byte, then appends
                            // extra data for some services.
                            byte[] Data_Out = new byte[LogicData[0]];
                            for (int j = 0; j < LogicData[0]; j++)
                            {
                                Data_Out[j] = LogicData[j + 1];
                            }
                            Data_Out[0] = (byte)(Data_Out[0] + 0x40);
                            string ls_StrD0 = "";
                            for (int j = 0; j < Data_Out.Length; j++)
                            {
                                ls_StrD0 += Data_Out[j].ToString("X2") + " ";
                            }

                            // For 0x62, the bytes are appended as hex digit pairs. A DID starting
                            // with F1 gets fixed bytes. Any other DID gets 00 and the current
                            // second written as decimal digits: 03 22 01 02 at second 45 gives 62
                            // 01 02 00 45.
                            if (Data_Out[0] == 0x62)
                            {
                                if (Data_Out.Length < 2 || Data_Out[1] != 0xF1)
                                {
                                    ls_StrD0 += "00" + DateTime.Now.Second.ToString("D2");
                                }
                                else
                                {
                                    ls_StrD0 += "313233343536373839";
                                }

                            }
                            else if (Data_Out[0] == 0x63)
                            {
                                // LogicData[7] sets how many copies of the current second are
                                // appended.
                                if (LogicData[7] > 0)
                                {
                                    for (int j = 0; j < LogicData[7]; j++)
                                    {
                                        ls_StrD0 += DateTime.Now.Second.ToString("D2");
                                    }
                                }

                            }
                            else if (Data_Out[0] == 0x5A)
                            {
                                ls_StrD0 += "313233";

                            }
                            byte[] bt = ToolClass.GetStrToByte(ls_StrD0.Replace(" ", ""));
                            VCUSendConsecutiveFrame(_rxId, bt, Channel, _kuozhanzhen);
                        }

                    }
                }
                //首帧
                else if ((LogicData[0] >> 4) == 0x01)
                {
                    // Answers a first frame at once with flow control 30 00, which sets block size
                    // 0 and no minimum gap.
                    byte[] buffer = { 0x30, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    SendCanMsg(_rxId, buffer, Channel, _kuozhanzhen);
                    ls_countindex = 0;
                    // The length is the low nibble of byte 0 followed by byte 1. For example, 10
                    // 14 announces 20 bytes, and this frame carries the first 6.
                    ls_count = (LogicData[0] & 0x0F) * 256 + LogicData[1];
                    ReceiveData = new byte[ls_count];
                    for (int j = 2; j < 8 && ls_countindex < ls_count; j++)
                    {
                        ReceiveData[ls_countindex] = LogicData[j];
                        ls_countindex++;
                    }

                }
                //连续帧
                else if ((LogicData[0] >> 4) == 0x02)
                {
                    if (ReceiveData == null)
                        continue;

                    // Sequence numbers are not checked. Each consecutive frame adds up to 7 bytes
                    // until the announced length is reached.
                    for (int j = 1; j < LogicData.Length; j++)
                    {
                        if (ls_countindex < ls_count && ls_countindex < ReceiveData.Length)
                        {
                            ReceiveData[ls_countindex] = LogicData[j];
                            ls_countindex++;
                        }
                    }
                    if (ls_countindex >= ls_count)
                    {
                        string ls = "";
                        ls = BitConverter.ToString(ReceiveData).Replace("-", "");
                        if (udsC.ContainsKey(ls))
                        {
                            VCUSendConsecutiveFrame(_rxId, ToolClass.GetStrToByte(udsC[ls]), Channel, _kuozhanzhen);
                        }
                        else
                        {
                            // Requests not in the table get a fallback: 0x36 answers 76 with the
                            // block counter, and longer requests echo their first three bytes with
                            // 0x40 added to the service (2E F1 90 gives 6E F1 90).
                            if (ReceiveData.Length >= 2 && ReceiveData[0] == 0x36)
                            {
                                byte[] buffer = { (byte)(ReceiveData[0] + 0x40), ReceiveData[1] };
                                VCUSendConsecutiveFrame(_rxId, buffer, Channel, _kuozhanzhen);
                            }
                            else if (ReceiveData.Length >= 3)
                            {
                                byte[] buffer = { (byte)(ReceiveData[0] + 0x40), ReceiveData[1], ReceiveData[2] };
                                VCUSendConsecutiveFrame(_rxId, buffer, Channel, _kuozhanzhen);
                            }


                        }


                    }
                }
                //流控帧
                else if ((LogicData[0] >> 4) == 0x03 && subFrame != null)
                {
                    // Sends the pending bytes in 7-byte consecutive frames. The sequence nibble
                    // counts from 1 and wraps after 0x2F to 0x20. A 14-byte remainder gives frames
                    // 21 and 22 with nothing left over.
                    int lengthTotal = subFrame.Length / 7;
                    int lengthMod = subFrame.Length % 7;
                    for (int j = 0; j < lengthTotal; j++)
                    {
                        byte[] buffer = new byte[8];
                        buffer[0] = (byte)(0x20 | (((j + 1) & 0x0f)));
                        buffer[1] = subFrame[j * 7];
                        buffer[2] = subFrame[j * 7 + 1];
                        buffer[3] = subFrame[j * 7 + 2];
                        buffer[4] = subFrame[j * 7 + 3];
                        buffer[5] = subFrame[j * 7 + 4];
                        buffer[6] = subFrame[j * 7 + 5];
                        buffer[7] = subFrame[j * 7 + 6];
                        SendCanMsg(_rxId, buffer, Channel, _kuozhanzhen);
                    }
                    if (lengthMod > 0)
                    {
                        // Only the final partial frame is padded with 0xFF.
                        byte[] buffer = new byte[8];
                        for (int j = 0; j < 8; j++)
                        {
                            buffer[j] = 0xFF;
                        }
                        buffer[0] = (byte)(0x20 | (((lengthTotal + 1) & 0x0f)));
                        for (int j = 0; j < lengthMod; j++)
                        {
                            buffer[j + 1] = subFrame[lengthTotal * 7 + j];
                        }
                        SendCanMsg(_rxId, buffer, Channel, _kuozhanzhen);
                    }

                    ls_countindex = 0;
                    // After the remainder is sent, the 8-byte flow-control frame stands in as the
                    // receive buffer and nothing stays pending.
                    ReceiveData = LogicData;
                    subFrame = null;
                }
            }
        }
        
         //切割命令 并发送pedding
        private void SendPending(string canData)
        {
            // The reply string is read in 8-character groups: 6 hex characters of response and 2
            // hex characters of delay in 100 ms steps, applied before sending. For example,
            // "7F22780A62F19000" waits 1 s, sends 7F 22 78, then sends 62 F1 90 at once.
            // Thread.Sleep blocks the calling thread.
            int u = Convert.ToInt32(canData.Substring(6, 2), 16) * 100;
            if (u != 0)
            {
                Thread.Sleep(u);
            }
            string temp = canData.Substring(0, 6);
            VCUSendConsecutiveFrame(_rxId, ToolClass.GetStrToByte(temp), Channel, _kuozhanzhen);
            string s1 = canData.Substring(8);
            if (s1.Length > 0)
            {
                SendPending(s1); 
            }
        }
         
        private void VCUSendConsecutiveFrame(string ID, byte[] buffer, uint chn, byte externFlag)
        {
            // Starting a new reply discards any remainder still waiting for flow control.
            subFrame = null;

            var say_message2 = new byte[8];
            if (buffer.Length <= 7)
            {
                // Replies of up to 7 bytes go out as one single frame, zero-padded to 8 bytes.
                say_message2[0] = (byte)buffer.Length;
                Buffer.BlockCopy(buffer, 0, say_message2, 1, buffer.Length);
            }
            else
            {
                say_message2 = new byte[buffer.Length + 2];
                // The first-frame header is 0x1 followed by a 12-bit length. For example, 20 bytes
                // give 10 14, and only 6 payload bytes fit into the first frame.
                say_message2[0] = (byte)(0x10 | (byte)((buffer.Length & 0xfff) >> 8));
                say_message2[1] = (byte)(buffer.Length & 0xff);
                Buffer.BlockCopy(buffer, 0, say_message2, 2, buffer.Length);
            }

            if (say_message2.Length <= 8)
            { 
                SendCanMsg(ID, say_message2, chn, externFlag);
            }
            else
            {
                // Everything after the first 8 bytes waits in subFrame until SimulateECU sees a
                // flow-control frame.
                subFrame = new byte[say_message2.Length - 8];
                for (int i = 8; i < say_message2.Length; i++)
                {
                    subFrame[i - 8] = say_message2[i];
                }
                byte[] buffer2 = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    buffer2[i] = say_message2[i];
                }
                SendCanMsg(ID, buffer2, chn, externFlag);
            }
        }
        /// <summary>
        /// Every outgoing CAN frame is handed to the ReceiveDataEvent subscribers together with the
        /// reply ID, channel and extended flag.
        /// </summary>
        private void SendCanMsg(string ID, byte[] buffer, uint chn, byte externFlag)
        {
            ReceiveDataEvent(ID, buffer, chn, externFlag);
        }
    }
}
