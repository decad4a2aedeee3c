/*
 * Drives a CAN adapter box over one TCP connection. Commands are framed by GenerateCmd and sent
 * synchronously. The receive callback splits the byte stream into frames: CAN data frames (type
 * 0x45) go to CANBagQueue and all other frames go to ConfigMessageQueue. BeginReadConfigMsg polls
 * ConfigMessageQueue for the reply that matches a command. A background task drains CANBagQueue,
 * reassembles multi-packet messages, optionally logs them and raises CANMessageEvent. Init must
 * run before anything else. When a receive fails or returns zero bytes, ResetConnect tears the
 * connection down and runs Init again, unless StopConnect has marked the close as intentional.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Ft_xx2_dll
{
    public class Msg1939Handler
    {
        /// <summary>
        /// Both properties read NetCardhelper on every access, so environment settings are picked
        /// up again on each connect attempt.
        /// </summary>
        private static string IP_ADDRESS => NetCardhelper.BoxIP;
        private static int PORT => NetCardhelper.BoxPort;
        /// <summary>
        /// 0x7FF is the largest 11-bit ID. Any ID above it is flagged as extended, both when
        /// sending and when receiving.
        /// </summary>
        private const uint CAN_SFF_MASK = 0x000007FF;

        /// <summary>
        /// Holds every unpacked frame that is not CAN data. ReadCallback fills it,
        /// BeginReadConfigMsg drains it, and it is recreated on each successful connect, so replies
        /// from an old connection are dropped.
        /// </summary>
        private ConcurrentQueue<byte[]> ConfigMessageQueue;
        /// <summary>
        /// ReadCallback is the only producer and CANBagHandle the only consumer.
        /// </summary>
        private ConcurrentQueue<CANBag> CANBagQueue;
        /// <summary>
        /// Holds multi-packet messages still being assembled, keyed by the low ID byte of the
        /// announcing frame. A plain Dictionary is enough because only the CANBagHandle loop
        /// touches it.
        /// </summary>
        private readonly Dictionary<uint, CANBag> DuoBaoData = new Dictionary<uint, CANBag>();

        private Socket _handler;
        private bool _isConnected;
        /// <summary>
        /// Started once the connection is up. Frame timestamps are microseconds since that moment.
        /// </summary>
        private Stopwatch _timeStamp;
        private List<byte> _lastData = new List<byte>();
        private bool _isLog;

        private CancellationTokenSource _stopTokenSource;
        private Task _canBagHandleTask;
        /// <summary>
        /// Blocks ResetConnect from running twice at once, and makes StopConnect return without
        /// doing anything while a reset is in progress.
        /// </summary>
        private bool _isResetting;

        private AscLog _logTool;
        private UnPackTool _unPackTool;

        private readonly bool _openChn1;
        private readonly bool _openChn2;
        private readonly uint _baudRate1;
        private readonly uint _baudRate2;

        internal event Action<CANBag> CANMessageEvent;

        /// <summary>
        /// StopConnect sets this before closing the socket, so the ResetConnect that the resulting
        /// receive failure triggers closes without calling Init again. It is volatile because the
        /// receive callback thread reads it.
        /// </summary>
        private volatile bool _isActiveClose = false;

        public Msg1939Handler(bool openChn1, uint baudRate1, bool openChn2, uint baudRate2)
        {
            _openChn1 = openChn1;
            _baudRate1 = baudRate1;
            _openChn2 = openChn2;
            _baudRate2 = baudRate2;
        }

        /// <summary>
        /// Steps run strictly in order: connect, JumpSinotruk, AdapterInit, mode select on both
        /// channels, then transmit setup and port opening for the enabled channels. Each step waits
        /// up to about 3 s for its reply. A failed step only changes console output and does not
        /// stop the sequence. The consumer task starts last, with a fresh cancellation source that
        /// ResetConnect or StopConnect cancels.
        /// </summary>
        public async Task Init()
        {
            await StartConnect();

            if (await JumpSinotruk())
            {
                Console.WriteLine("跳转重汽协议");
            }

            await Task.Delay(500);

            if (await AdapterInit())
            {
                Console.WriteLine("初始化");
            }

            await ModelSelect(1);
            await ModelSelect(2);

            // Channel 1 is always opened with pins 6/14 and channel 2 with pins 11/12. If neither
            // flag is set, no port is opened but the consumer task still starts.
            if (_openChn1 && _openChn2)
            {
                await SetTx1939(1, true);
                await SetTx1939(2, true);
                await SetOpenPort1939(1, 6, 14, _baudRate1);
                await SetOpenPort1939(2, 11, 12, _baudRate2);
            }
            else if (_openChn1)
            {
                await SetTx1939(1, true);
                await SetOpenPort1939(1, 6, 14, _baudRate1);
            }
            else if (_openChn2)
            {
                await SetTx1939(2, true);
                await SetOpenPort1939(2, 11, 12, _baudRate2);
            }

            Console.WriteLine("打开端口成功");

            _stopTokenSource = new CancellationTokenSource();
            _canBagHandleTask = Task.Run(() => CANBagHandle(_stopTokenSource.Token));
        }

        public void StartLog(string filePath)
        {
            _isLog = true;
            _logTool = new AscLog(filePath);
            _logTool.StartLog();
        }

        public void StopLog()
        {
            _isLog = false;
            _logTool.StopLog();
        }

        /// <summary>
        /// Sends synchronously. On a SocketException the reset is started but not awaited, so Send
        /// returns before the reconnect finishes.
        /// </summary>
        public void Send(byte[] data)
        {
            try
            {
                if (_handler == null || !_handler.Connected)
                {
                    Console.WriteLine("Socket未连接，无法发送数据");
                    return;
                }

                _handler.Send(data);
                Console.WriteLine("发送：" + BitConverter.ToString(data));
            }
            catch (SocketException e)
            {
                Console.WriteLine("发送数据失败:" + e);
                ResetConnect(_handler);
            }
            catch (Exception e)
            {
                Console.WriteLine("发送数据失败:" + e);
            }
        }

        /// <summary>
        /// Payload layout: an extended flag byte, the 4-byte CAN ID big-endian, then the data, sent
        /// as command 5. For example, canID 0x18DA00F1 with data 02 10 03 gives 01 18 DA 00 F1 02
        /// 10 03.
        /// </summary>
        public void SendUDSSingleCmd(byte chn, uint canID, byte[] data)
        {
            byte[] ftData = new byte[data.Length + 5];
            ftData[0] = canID <= CAN_SFF_MASK ? (byte)0x00 : (byte)0x01;
            for (int i = 1; i <= 4; i++)
                ftData[i] = (byte)(canID >> ((4 - i) * 8));
            Buffer.BlockCopy(data, 0, ftData, 5, data.Length);

            byte[] cmd = GenerateCmd(5, chn, ftData);
            Send(cmd);
        }

        public async Task StartConnect()
        {
            // Retries every 3 s until connected. The local end is bound to NetCardhelper's NIC address,
            // so connecting fails while that address is not configured.
            while (!_isConnected)
            {
                try
                {
                    NetCardhelper netCardhelper = new NetCardhelper();
                    IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetALLCardInfo()), 0);
                    IPEndPoint remote = new IPEndPoint(IPAddress.Parse(IP_ADDRESS), PORT);

                    _handler = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    _handler.Bind(endPoint);
                    await _handler.ConnectAsync(remote);

                    Console.WriteLine("连接诊断仪成功");

                    // 初始化队列
                    ConfigMessageQueue = new ConcurrentQueue<byte[]>();
                    CANBagQueue = new ConcurrentQueue<CANBag>();
                    _unPackTool = new UnPackTool();

                    // 异步接收
                    StateObject state = new StateObject(_handler);
                    _handler.BeginReceive(state.Buffer, 0, StateObject.BufferSize, 0, ReadCallback, state);

                    _timeStamp = Stopwatch.StartNew();
                    _isConnected = true;
                }
                catch (Exception)
                {
                    Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}:适配器未连接，请连接适配器！");
                    await Task.Delay(3000);
                }
            }
        }

        /// <summary>
        /// The close-port commands go out first, because their replies need the socket and the
        /// receive loop still running. With no adapter answering, each waits about 3 s.
        /// </summary>
        public async Task StopConnect()
        {
            // 防止重复关闭
            if (_isResetting) return;

            await SetClosePort(1);
            await SetClosePort(2);

            _stopTokenSource?.Cancel();
            _isConnected = false;

            try
            {
                // 等待消费线程自然结束
                if (_canBagHandleTask != null && !_canBagHandleTask.IsCompleted)
                    await _canBagHandleTask;

                // Must be set before the socket is closed, because closing makes the pending
                // receive fail and start ResetConnect.
                _isActiveClose = true;

                if (_handler != null && _handler.Connected)
                    _handler.Shutdown(SocketShutdown.Both);
                _handler?.Close();

                if (_isLog) 
                    StopLog();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Sends a fixed, already framed byte string rather than one built by GenerateCmd. Success
        /// means a reply arrived with 52 + 0x40 at index 3.
        /// </summary>
        private async Task<bool> JumpSinotruk()
        {
            byte[] data = ToolClass.HexStr2Bytes("FC0002343255AAF0F800030121173C");
            Send(data);
            var r = await BeginReadConfigMsg(52);
            return r.Length != 0;
        }

        private async Task<bool> AdapterInit()
        {
            // The sub-ID 0x11 is sent with an empty payload.
            byte[] cmd = GenerateCmd(56, 0x11, Array.Empty<byte>());
            Send(cmd);
            var r = await BeginReadConfigMsg(56);
            return r.Length != 0;
        }

        private async Task<bool> ModelSelect(byte channel, byte mode = 0)
        {
            // Sends one zero data byte. The mode parameter is not placed in the payload.
            byte[] cmd = GenerateCmd(48, channel, new byte[1]);
            Send(cmd);
            var r = await BeginReadConfigMsg(48);
            return r.Length != 0;
        }

        private async Task<bool> SetTx1939(byte channel, bool start)
        {
            // Byte 6 carries the start flag and byte 7 stays zero.
            byte[] data = new byte[8];
            data[0] = 1; data[1] = 0; data[2] = 1;
            data[3] = 0; data[4] = 0; data[5] = 0;
            data[6] = (byte)(start ? 1 : 0);

            byte[] cmd = GenerateCmd(33, channel, data);
            Send(cmd);
            var r = await BeginReadConfigMsg(33);
            return r.Length != 0;
        }

        private async Task<bool> SetOpenPort1939(byte channel, byte pinH, byte pinL, uint butedate)
        {
            byte[] data = new byte[7];
            // The baud rate fills bytes 0–3 in whatever order ToolClass.UInt32ToBytes produces.
            // The pins follow, and byte 6 stays zero.
            Buffer.BlockCopy(ToolClass.UInt32ToBytes(butedate), 0, data, 0, 4);
            data[4] = pinH;
            data[5] = pinL;

            byte[] cmd = GenerateCmd(1, channel, data);
            Send(cmd);
            var r = await BeginReadConfigMsg(1);
            return r.Length != 0;
        }

        private async Task<bool> SetClosePort(byte channel)
        {
            byte[] cmd = GenerateCmd(10, channel, Array.Empty<byte>());
            Send(cmd);
            var r = await BeginReadConfigMsg(10);
            return r.Length != 0;
        }

        private async Task<bool> SetTx(byte channel, int us, bool start)
        {
            // The microsecond value is written big-endian into bytes 3–6, and byte 12 carries the
            // start flag.
            byte[] data = new byte[13];
            data[0] = 2; data[1] = 0; data[2] = 100;
            data[3] = (byte)(us >> 24); data[4] = (byte)(us >> 16);
            data[5] = (byte)(us >> 8); data[6] = (byte)us;
            data[7] = 0; data[8] = 101; data[9] = 0; data[10] = 0;
            data[11] = 0; data[12] = (byte)(start ? 1 : 0);

            byte[] cmd = GenerateCmd(33, channel, data);
            Send(cmd);
            var r = await BeginReadConfigMsg(33);
            return r.Length != 0;
        }

        private async Task<bool> SetCANFilter(byte channel, ExOrStand type, uint rxID)
        {
            // A type byte is followed by the receive ID in big-endian order.
            byte[] data = new byte[5];
            data[0] = (byte)type;
            data[1] = (byte)(rxID >> 24);
            data[2] = (byte)(rxID >> 16);
            data[3] = (byte)(rxID >> 8);
            data[4] = (byte)rxID;

            byte[] cmd = GenerateCmd(11, channel, data);
            Send(cmd);
            var r = await BeginReadConfigMsg(11);
            return r.Length != 0;
        }

        /// <summary>
        /// Polls every 5 ms for about 3 s and returns the first frame whose byte 3 equals cmdId +
        /// 0x40. For example, cmdId 56 waits for 0x78. Frames that do not match are dequeued and
        /// dropped. cmdId 255 accepts any frame. On timeout it returns an empty array, which is
        /// what the callers' Length != 0 checks test.
        /// </summary>
        private async Task<byte[]> BeginReadConfigMsg(int cmdId)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (true)
            {
                if (ConfigMessageQueue.TryDequeue(out var data))
                {
                    if (cmdId == 255) return data;
                    if (data.Length >= 4 && cmdId + 0x40 == data[3])
                    {
                        Console.WriteLine("接收:" + ToolClass.Bytes2HexStr(data));
                        return data;
                    }
                }

                if (sw.Elapsed.TotalSeconds > 3)
                {
                    sw.Stop();
                    break;
                }
                await Task.Delay(5);
            }
            return Array.Empty<byte>();
        }

        /// <summary>
        /// This async void callback handles each completed receive: it copies the bytes read, feeds
        /// them to the unpacker, routes each resulting frame, then issues the next BeginReceive.
        /// Any exception, or a zero-byte read (the peer closed), leads to ResetConnect.
        /// </summary>
        private async void ReadCallback(IAsyncResult ar)
        {
            if (!(ar.AsyncState is StateObject so))
            {
                Console.WriteLine("状态对象为空，无法处理回调");
                return;
            }

            Socket handler = so.Socket;
            try
            {
                int bytesRead = handler.EndReceive(ar);
                if (bytesRead > 0)
                {
                    byte[] data = new byte[bytesRead];
                    Buffer.BlockCopy(so.Buffer, 0, data, 0, bytesRead);

                    foreach (var unPackA in _unPackTool.Unpack(data))
                    {
                        if (unPackA.Length < 4) continue;

                        // In a CAN data frame, byte 4 is the channel, bytes 6–9 are the ID and the
                        // CAN data starts at byte 10. The final byte is not copied. For example, a
                        // 19-byte frame yields 8 data bytes.
                        if (unPackA[3] == 0x45)
                        {
                            if (unPackA.Length < 11) continue;

                            byte chn = unPackA[4];
                            uint id = ToolClass.Bytes2Uint(unPackA, 6);
                            byte ext = (byte)((id > CAN_SFF_MASK) ? 1 : 0);
                            byte[] canData = new byte[unPackA.Length - 11];
                            Buffer.BlockCopy(unPackA, 10, canData, 0, canData.Length);

                            if (_timeStamp == null)
                            {
                                CANBag bag = new CANBag(id, chn, 0, ext, canData);
                                CANBagQueue.Enqueue(bag);
                            }
                            else
                            {
                                // The stopwatch's milliseconds are scaled to microseconds, so 12.5
                                // ms becomes 12500.
                                CANBag bag = new CANBag(id, chn, (long)(_timeStamp.Elapsed.TotalMilliseconds * 1000), ext, canData);
                                CANBagQueue.Enqueue(bag);
                            }
                        }
                        else
                        {
                            ConfigMessageQueue.Enqueue(unPackA);
                        }
                    }

                    // The next receive is issued only while the socket is still connected.
                    // Otherwise the loop simply ends.
                    if (handler.Connected)
                        handler.BeginReceive(so.Buffer, 0, StateObject.BufferSize, 0, ReadCallback, so);
                }
                else
                {
                    Console.WriteLine("重置链接");
                    await ResetConnect(handler);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("重置链接！" + ex);
                await ResetConnect(handler);
            }
        }

        /// <summary>
        /// The flag check and set make nested or concurrent triggers return at once. The consumer
        /// task is cancelled and awaited before the socket closes, and its exceptions are ignored.
        /// </summary>
        private async Task ResetConnect(Socket socket)
        {
            if (_isResetting) return;
            _isResetting = true;
            _isConnected = false;

            try
            {
                _stopTokenSource?.Cancel();

                if (_canBagHandleTask != null && !_canBagHandleTask.IsCompleted)
                {
                    try
                    {
                        await _canBagHandleTask;
                    }
                    catch { }
                }

                if (socket.Connected)
                    socket.Shutdown(SocketShutdown.Both);
                socket.Close();

                // Because _isConnected was set false above, Init's StartConnect keeps retrying
                // every 3 s until the box is reachable again.
                if (!_isActiveClose)
                    await this.Init();

                _isActiveClose = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                _isResetting = false;
            }
        }

        /// <summary>
        /// Frame layout: 0xFC, a 2-byte big-endian length equal to data.Length + 3, id, sid, data,
        /// then one checksum byte. For example, 7 data bytes give a 13-byte frame with 00 0A as the
        /// length.
        /// </summary>
        private byte[] GenerateCmd(byte id, byte sid, byte[] data)
        {
            byte[] buffer = new byte[data.Length + 6];
            buffer[0] = 0xFC;
            buffer[1] = (byte)((data.Length + 3) >> 8);
            buffer[2] = (byte)(data.Length + 3);
            buffer[3] = id;
            buffer[4] = sid;
            Buffer.BlockCopy(data, 0, buffer, 5, data.Length);

            int index = buffer.Length - 1;
            // SumCheck runs over the whole buffer while its last byte is still 0, and the result
            // is then stored in that byte.
            buffer[index] = (byte)ToolClass.SumCheck(buffer, 0);

            return buffer;
        }

        /// <summary>
        /// Runs until cancelled, sleeping 5 ms whenever the queue is empty. Plain frames are passed
        /// through. Announce frames (ID bits 16–23 equal to 0xEC) are not raised themselves. Data
        /// frames (0xEB) fill the announced buffer, and the assembled message replaces the frame
        /// once its last byte arrives.
        /// </summary>
        private async Task CANBagHandle(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    if (CANBagQueue.TryDequeue(out var canBag))
                    {
                        var id = canBag.CANID;
                        var data = canBag.Data;
                        var chn = canBag.Chn;
                        var time = canBag.TimeStamp;
                        var externFlag = canBag.ExternFlag;

                        // Only frames of at most 8 bytes are written to the log.
                        if (_isLog && data.Length <= 8)
                            _logTool.AppendLog(time, chn, id, TranDir.Rx, data);

                        // 第一帧多包
                        if ((id & 0xFF0000) == 0xEC0000)
                        {
                            if (data.Length < 7)
                                continue;

                            // The assembled ID is 0x18 with the 3 bytes of data[5], data[6] and
                            // the sender's low ID byte. For example, data[5]=0xCA, data[6]=0xFE
                            // and ID 0x18ECFF00 give 0x18FECA00.
                            var canId = 0x18000000u | (uint)(data[6] << 16) | (uint)(data[5] << 8) | (id & 0xFF);
                            // The total length is little-endian in data[1..2]. For example, 0x0E
                            // and 0x00 give a 14-byte buffer.
                            var bytes = new byte[data[2] << 8 | data[1]];
                            var bag = new CANBag(canId, chn, time, externFlag, bytes);

                            // Only one message per sender byte is tracked, so a new announce
                            // discards any unfinished one.
                            if (!DuoBaoData.ContainsKey(id & 0xFF))
                                DuoBaoData.Add(id & 0xFF, bag);
                            else
                                DuoBaoData[id & 0xFF] = bag;
                            continue;
                        }
                        // 后续帧多包
                        else if ((id & 0xFF0000) == 0xEB0000 && DuoBaoData.ContainsKey(id & 0xFF))
                        {
                            var bag = DuoBaoData[id & 0xFF];
                            if (data.Length != 0 && bag.Data.Length != 0)
                            {
                                for (int i = 1; i < 8 && i < data.Length; i++)
                                {
                                    // data[0] is the sequence number and each data frame carries 7
                                    // bytes. Sequence 2, i=1 writes offset 7. Bytes past the
                                    // announced length are ignored.
                                    int handlingData = (data[0] - 1) * 7 + i - 1;
                                    if (handlingData >= 0 && handlingData < bag.Data.Length)
                                    {
                                        bag.Data[handlingData] = data[i];

                                        if (handlingData == bag.Data.Length - 1)
                                        {
                                            if (_isLog && bag.Data.Length <= 8)
                                                _logTool.AppendLog(time, chn, bag.CANID, TranDir.Rx, bag.Data);

                                            // Only the frame that completes the buffer raises the
                                            // assembled message. Earlier data frames are raised as
                                            // they arrived.
                                            canBag = bag;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        CANMessageEvent?.Invoke(canBag);
                    }
                    else
                    {
                        await Task.Delay(5);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
        }
    }
}
