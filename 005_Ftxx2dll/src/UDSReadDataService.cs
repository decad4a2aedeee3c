/*
 * Polls a list of UDS data identifiers over CAN and presents the decoded values in a bindable row
 * list. StartRead launches a background loop that sends a ReadDataByIdentifier request (service
 * 0x22) per model. BeginReadSingleFrame then rebuilds the reply from frames the CANMessageEvent
 * handler queued for the receive ID, sending a flow-control frame after a first frame. A reply
 * starting with 0x62 and the DID is sliced by ParseValue into a number, ASCII text or hex string
 * and cached by signal name. A one-second timer copies the cache into the rows, and StopRead
 * cancels the loop and awaits it before unsubscribing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ft_xx2_dll
{
   public class UDSReadDataService
    {
        /// <summary>
        ///数据源用于绑定
        /// </summary>
        public BindingSource SignalValueDataSource;
        BindingList<SignalModel> _signalValueList;
        /// <summary>
        /// 写入命令后,等待响应的时间(毫秒)
        /// </summary>
        const int WAIT_TIME = 20;
        /// <summary>
        /// 单次读取超时时间(秒)
        /// </summary>
        const int TIMEOUT_SECEND = 5;
        /// <summary>
        /// 默认值
        /// </summary>
        const string DEFAULT_VALUE = "-";
        /// <summary>
        ///流控制帧
        /// </summary>
        readonly byte[] FlowControlFrame = new byte[] { 0x30, 0x00, 0x00, 0, 0, 0, 0, 0 };
        /// <summary>
        /// 发送ID
        /// </summary>
        uint _txID;
        /// <summary>
        /// 接收ID
        /// </summary>
        uint _rxID;
        /// <summary>
        /// UDS服务通道(CAN通道路数)
        /// </summary>
        byte _chn;

        /// <summary>
        /// 读DID列表
        /// </summary>
        List<UDSReadModel> _udsReadModels;

        readonly Msg1939Handler _msgHandler;
        Task _readDIDDataTask;
        //调度读取时缓存收到的数据
        ConcurrentQueue<byte[]> _readQueue;
        //临时存储值数据
        ConcurrentDictionary<string, string> _tempSignalValue;

        Timer _updateTimer;
        /// <summary>
        /// Replaced on each StartRead; the read loop checks its token once per pass over the DID
        /// list.
        /// </summary>
        System.Threading.CancellationTokenSource? _tokenSource;
        public UDSReadDataService(uint txID, uint rxID, byte chn, List<UDSReadModel> uDSReadModels, Msg1939Handler handler)
        {
            _txID = txID;
            _rxID = rxID;
            _chn = chn;
            _udsReadModels = uDSReadModels;
            _msgHandler = handler;


            _signalValueList = new BindingList<SignalModel>();
            foreach (var item in uDSReadModels)
            {
                _signalValueList.Add(new SignalModel() { SignalName = item.SignalName, DisplayName = item.DisplayName, SignalValue = DEFAULT_VALUE, Unit = (string.IsNullOrEmpty(item.Unit) ? "-" : item.Unit) });
            }
            SignalValueDataSource = new BindingSource();
            SignalValueDataSource.DataSource = _signalValueList;

            _tempSignalValue = new ConcurrentDictionary<string, string>();
            _readQueue = new ConcurrentQueue<byte[]>();
            _updateTimer = new Timer { Interval = 1000 };
            _updateTimer.Tick += _updateTimer_Tick;
        }
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            foreach (var item in _signalValueList)
            {
                if (_tempSignalValue.TryGetValue(item.SignalName, out string? value))
                {
                    item.SignalValue = value;
                }
            }
        }

        /// <summary>
        /// _readQueue is replaced before the handler is subscribed, so frames left from an earlier
        /// run are dropped and new replies land in the queue the task reads.
        /// </summary>
        public void StartRead()
        {
            _readQueue = new ConcurrentQueue<byte[]>();
             _tokenSource = new System.Threading.CancellationTokenSource();
            _updateTimer.Start();
            _msgHandler.CANMessageEvent += _msgHandler_CANMessageEvent;
            _readDIDDataTask = Task.Run(() => ReadTaskAsync( _tokenSource.Token));
        }
        /// <summary>
        /// Cancellation is noticed only at the top of the read loop, so the await can last a full
        /// pass. Each DID waits up to about 5 s without a reply, plus the 1 s pause, e.g. three
        /// silent DIDs take about 16 s.
        /// </summary>
        public async Task StopRead()
        {
            _updateTimer.Stop();
            _tokenSource?.Cancel();
            if (_readDIDDataTask != null)
            {
             await   _readDIDDataTask;
            }
             _msgHandler.CANMessageEvent -= _msgHandler_CANMessageEvent;
        }
        /// <summary>
        /// 读取任务
        /// </summary>
        /// <returns></returns>
        private async Task ReadTaskAsync(System.Threading.CancellationToken  token ) 
        {
            while (!token.IsCancellationRequested)
            {
                foreach (var item in _udsReadModels)
                {
                    // Request as a single frame: length 3, service 0x22 and the two DID bytes,
                    // with the remaining bytes 0; DID needs at least two bytes.
                    byte[] frame = new byte[8];
                    frame[0] = 0x03;
                    frame[1] = 0x22;

                    frame[2] = item.DID[0];
                    frame[3] = item.DID[1];
                    WriteToBox(frame);
                    // An empty array on timeout fails the length check, so the previous cached
                    // value stays.
                    byte[] result = await BeginReadSingleFrame();
                    if (result.Length >= 3)
                    {
                        // Accepts only a positive reply, 0x62, echoing this DID; negative replies
                        // and stray frames are ignored.
                        if (result[0] == 0x62 && result[1] == item.DID[0] && result[2] == item.DID[1])
                        {
                            // Strips the three header bytes, e.g. 62 F1 90 plus 17 data bytes
                            // leaves those 17 for ParseValue.
                            byte[] realData = new byte[result.Length - 3];
                            Buffer.BlockCopy(result, 3, realData, 0, realData.Length);
                            string value = ParseValue(realData, item);
                            _tempSignalValue.AddOrUpdate(item.SignalName, value, (k, v) => value);
                        }
                    }
                }
                await System.Threading.Tasks.Task.Delay(1000);
            }

            
        }
  

        /// <summary>
        /// Runs on the event's thread; only frames with the receive ID are queued, and the
        /// concurrent queue lets the read task dequeue them.
        /// </summary>
        private void _msgHandler_CANMessageEvent(CANBag canBag)
        {
            if (canBag.CANID != _rxID)
            {
                return;
            }
            _readQueue.Enqueue(canBag.Data);
        }

        /// <summary>
        /// 开始一帧读取
        /// </summary>
        private async Task<byte[]> BeginReadSingleFrame()
        {
            // Rebuilds one reply from queued frames by their high-nibble frame type. The 5 s
            // timeout counts from this call and is checked only while the queue is empty; it
            // returns whatever buffer exists then, which is empty if no first or single frame
            // came.
            byte[] readBuffer = Array.Empty<byte>();
            int index = 0;
            Stopwatch stopwatch = Stopwatch.StartNew();
            byte[] data;
            while (true)
            {
                await Task.Delay(WAIT_TIME);
                bool result = ReadFromBox(out data);
                if (!result)
                {
                    
                    if (stopwatch.Elapsed.TotalSeconds > TIMEOUT_SECEND)
                    {
                        return readBuffer;
                    }
                    await Task.Delay(WAIT_TIME);
                    continue;
                }

                if (data == null || data.Length == 0)
                {
                    continue;
                }

                //首帧处理流程
                if (data[0] >> 4 == 0x01)
                {
                    if (data.Length < 2)
                    {
                        continue;
                    }
                    // Flow control goes out as soon as a first frame is seen, so the sender
                    // continues with consecutive frames.
                    WriteToBox(FlowControlFrame);
                    // The 12-bit total length spans the low nibble of data[0] and data[1], e.g. 10
                    // 14 gives 20 bytes, of which the first frame carries data[2..7].
                    int bufUsed = ((data[0] & 15) << 8) + data[1];
                    readBuffer = new byte[bufUsed];
                    index = 0;
                    for (int i = 2; i < data.Length && index < readBuffer.Length; i++)
                    {
                        readBuffer[index++] = data[i];
                    }
                    continue;
                }

              
                //连续帧处理流程
                if (data[0] >> 4 == 0x02)
                {
                    // Consecutive-frame bytes are appended in arrival order; bytes past the
                    // declared length are dropped.
                    for (int i = 1; i < data.Length; i++)
                    {
                        if (index < readBuffer.Length)
                        {
                            readBuffer[index++] = data[i];
                        }
                    }
                    // Continuing the example, 6 bytes from the first frame and 7 from each of two
                    // consecutive frames reach 20, and the reply is returned.
                    if (index >= readBuffer.Length)
                    {
                        return readBuffer;
                    }
                    else
                    {
                        continue;
                    }
                }

                //单帧处理流程
                if (data[0] >> 4 == 0x00)
                {
                    // For a single frame, data[0] is the payload length and must be smaller than
                    // the frame, e.g. 07 62 F1 90 ... gives a 7-byte reply.
                    if (data[0] >= data.Length)
                    {
                        continue;
                    }
                    index = 0;
                    readBuffer = new byte[data[0]];
                    // A 0x7F negative reply whose code byte is 0x78 means the answer is still
                    // pending, so reading goes on while the same timeout keeps running.
                    if (data.Length > 3 && data[1] == 0x7F && data[3] == 0x78)
                    {
                        await Task.Delay(WAIT_TIME);
                        continue;
                    }
                    else
                    {
                        for (int i = 1; i <= data[0]; i++)
                        {
                            readBuffer[index++] = data[i];
                        }

                        return readBuffer;
                    }
                }
                //流控制
                if (data[0] >> 4 == 0x03)
                {
                    // A flow-control frame ends the loop and is returned as is; its first byte is
                    // not 0x62, so the caller discards it. Frame types above 3 are skipped.
                    break;
                }
            }
            readBuffer = data;
            return readBuffer;
        }

        private void WriteToBox(byte[] data)
        {
            _msgHandler.SendUDSSingleCmd(_chn, _txID, data);
        }
        private bool ReadFromBox(out byte[] data)
        {
            data = null;
            if (_readQueue.TryDequeue(out data))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// ByteLen 0 means from StartByte to the end, e.g. 5 data bytes with StartByte 1 give len
        /// 4.
        /// </summary>
        private string ParseValue(byte[] data, UDSReadModel model)
        {
            int len = model.ByteLen;
            if (len == 0)
            {
                len = data.Length - model.StartByte;
            }


            switch (model.ParseType)
            {
                case ParseType.NUM:
                    ulong tmpValue = 0;
                    int startByte = model.StartByte;
                    // NUM reads bytes big-endian and allows at most 8, e.g. 0x01 0x2C is 300, and
                    // with b 0.5 and c 0 the text is "150".
                    int endByte = model.StartByte + len - 1;
                    if (endByte >= data.Length || len > 8)
                    {
                        return DEFAULT_VALUE;
                    }
                    for (int i = startByte; i <= endByte; i++)
                    {
                        int move = (endByte - i) * 8;
                        tmpValue |= (ulong)data[i] << move;
                    }

                    return (tmpValue * model.b + model.c).ToString();
                // ASCII and HEX check the range first and return "-" when it falls outside the
                // data.
                case ParseType.ASCII:
                    if (model.StartByte < 0 || len < 0 || model.StartByte + len > data.Length)
                    {
                        return DEFAULT_VALUE;
                    }
                    return Encoding.ASCII.GetString(data, model.StartByte, len);
                case ParseType.HEX:
                    if (model.StartByte < 0 || len < 0 || model.StartByte + len > data.Length)
                    {
                        return DEFAULT_VALUE;
                    }
                    return ToolClass.Bytes2HexStr(data, model.StartByte, len);
                default:
                    return DEFAULT_VALUE;
            }

        }

    }
  
    /// <summary>
    /// Describes one DID to poll. The first two DID bytes go into the request, and StartByte,
    /// ByteLen and ParseType choose the slice of the reply that ParseValue turns into text; b and c
    /// apply only to NUM.
    /// </summary>
    public class UDSReadModel 
    {
        /// <summary>
        /// 信号名
        /// </summary>
        public string SignalName { get; set; }

        /// <summary>
        /// 显示名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// DID ID
        /// </summary>
        public byte[] DID { get; set; }

        /// <summary>
        /// 系数
        /// </summary>
        public double b { get; set; }
        /// <summary>
        /// 偏量
        /// </summary>
        public double c { get; set; }

        /// <summary>
        /// 起始字节
        /// </summary>
        public int StartByte { get; set; }

        /// <summary>
        /// 截取的字节长度
        /// </summary>
        public int ByteLen { get; set; }

        /// <summary>
        /// 解析类型
        /// </summary>
        public ParseType ParseType { get; set; } = ParseType.NUM;

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; } = null;
    }

    public enum ParseType
    {
        NUM,
        ASCII,
        HEX
    }
}
