/*
 * Drives a device reached over TCP that carries CAN traffic. Most commands are frames that start
 * with 0xFC, hold a big-endian length equal to the total size minus 3, and end in the low byte of
 * the sum of all earlier bytes. Most replies are matched by command byte plus 0x40. The receive
 * callback puts CAN data packets (command byte 0x45) into per-ID queues in CanDataPack and every
 * other packet into RveDataBuffer, where the blocking reply waits read them. A sender thread
 * batches payloads queued by FT_Write, and a monitor thread reconnects. SetConfigBox or
 * SetConfigBox2 must run first, to connect and to start listening and both threads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Ft_xx2_dll
{
    /// <summary>
    /// State is shared between the caller's thread, the socket receive callback, the sender thread
    /// and the monitor thread. The queues and CanDataPack are concurrent collections; the other
    /// fields are plain fields.
    /// </summary>
    public class Ftxx2dl
    {
        #region 定义委托/事件，用来通知Windows主线程刷新UI
        /// <summary>
        /// The bool is false for progress text and true for the message that ends a connect or
        /// detection attempt, whether it succeeded or failed.
        /// </summary>
        public delegate void AddListViewItem_Result(string txtLog, bool end);
        public event AddListViewItem_Result AddResult;

        /// <summary>
        /// Plain status text. It is raised alongside AddResult and also on a disconnect or a failed
        /// reconnect.
        /// </summary>
        public delegate void AddListTxt_Result(string txtLog);
        public event AddListTxt_Result AddTxtResult;

        /// <summary>
        /// Raised by GetDevinfo with the channel assignment it found for PCAN and DCAN and whether
        /// detection succeeded.
        /// </summary>
        public delegate void AddListViewItem_Jieshou(CmdDataID PCAN, CmdDataID DCAN, bool Result);
        public event AddListViewItem_Jieshou AddDataJieshou;
        #endregion

        /// <summary>
        /// The performance-counter pair is used only by Sleep, for its sub-millisecond busy waits.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern short QueryPerformanceCounter(ref long x);
        [DllImport("kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern short QueryPerformanceFrequency(ref long x);

        /// <summary>
        /// Replaced on every connect and reconnect. CloseSocket sets it to null, after which Send's
        /// errors are swallowed and nothing goes out.
        /// </summary>
        public Socket client;
        public byte Chnl;
        private bool IsRecev = true;
        public String IPaddress = NetCardhelper.BoxIP;
        public Int32 Ports = NetCardhelper.BoxPort;
        public Butedate butedate;
        /// <summary>
        /// Transmit ID in wire byte order. SendMilPack puts it in front of every queued 8-byte
        /// payload.
        /// </summary>
        public byte[] SendCANIDstr = new byte[4];
        /// <summary>
        /// Receive ID. Its hex string is the CanDataPack key that FT_Read reads from, and SetFiller
        /// sends it as the filter ID.
        /// </summary>
        public byte[] RevdCANIDstr = new byte[4];
        private DateTime startdate = DateTime.Now;
        /// <summary>
        /// Keyed by the 8-digit uppercase hex ID from Byte2Hex. ReadCallback stores a frame only if
        /// its ID already has an entry, so FT_Write or FT_iniDevcie must create the entry before
        /// replies arrive.
        /// </summary>
        public ConcurrentDictionary<string, CanPack> CanDataPack = new ConcurrentDictionary<string, CanPack>();
        /// <summary>
        /// 8-byte CAN payloads waiting for SendALlDataToVCI, which sends them under the current
        /// SendCANIDstr.
        /// </summary>
        public ConcurrentQueue<byte[]> SendCANDataBuffer = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// Holds every received packet that is not CAN data. BeginReadSingleFrame dequeues from
        /// here and discards any packet that is not the reply it is waiting for.
        /// </summary>
        public ConcurrentQueue<byte[]> RveDataBuffer = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// Only the keys matter. A frame whose ID is listed here counts as bus traffic while
        /// ScanCANBot probes a bit rate.
        /// </summary>
        public ConcurrentDictionary<string, byte[]> CANidList = new ConcurrentDictionary<string, byte[]>();
        UnPackTool _unpackTool = new UnPackTool();
        /// <summary>
        /// Set by SetConfigBox so that the next FT_Write reprograms the port even when the receive
        /// ID and the channel are unchanged.
        /// </summary>
        private bool _isReconfigure=false;
        private Thread threadList;
        private Thread Sendthread;
        private Thread thread1s;
        private ExOrStand exOrStand;
        private ExOrStand2 exOrStand2;
        /// <summary>
        /// Hex form of the receive ID the port was last programmed for. Clearing it (FT_Close,
        /// reconnect) makes the next FT_Write or FT_iniDevcie resend the port, transmit and filter
        /// setup, and makes FT_Read find no queue.
        /// </summary>
        private string revCANid = "";
        public bool IsConnected = false; 
        private bool IsSendData = false;
        public int SleepType = 0;  // 0 100us精度，1 1ms售精度,2快速循环
        private long freq;
        static public FileStream DfStream;
        public StreamWriter sw;
        public String softversion = "";
        public String cpuid = "";
        public String hardversiondate = "";
        public String hardversionpsn = "";
        /// <summary>
        /// CANH and CANL values that FT_Write uses when its first byte selects channel 2.
        /// </summary>
        public byte canH2 = 0x0b;
        public byte canL2 = 0x0C;
        private bool IsScanBotl = false;
        public bool IsRecoderLog = false;
        /// <summary>
        /// Zero point for the seconds offset written before each line of the log file.
        /// </summary>
        public DateTime IniTime = DateTime.Now;
        public ConcurrentQueue<byte[]> messageQueue = new ConcurrentQueue<byte[]>();
        /// <summary>
        /// Filled by ReadCallback during a bit-rate probe. ScanCANBot only checks whether it is
        /// non-empty.
        /// </summary>
        public List<byte[]> logbuffer = new List<byte[]>();
        private CanConfig canConfig = new CanConfig();
        /// <summary>
        /// Passed to SetTx whenever FT_Write reprograms the port, and sent there as eight hex
        /// digits.
        /// </summary>
        public int timeinterval = 300;
        /// <summary>
        /// SendALlDataToVCI flushes once the batch holds more than this count, so 200 gives batches
        /// of up to 201 payloads.
        /// </summary>
        public int blockcount = 200;
        /// <summary>
        /// Set to 0 when SetConfigBox or SetConfigBox2 cannot connect.
        /// </summary>
        public uint flag_connet = 3;
        private string LogTxt = "WPLogtxt.txt";
        #region 构造函数
        // 构造函数++
        public Ftxx2dl()
        {
        }
        #endregion

        /// <summary>
        /// 连接设备，初始化配置端口
        /// </summary>
        public async void SetConfigBox()
        {
            // Despite async, the method contains no await. The whole sequence below therefore runs
            // on the calling thread, including each reply wait of up to 3 s and the bus scan.
            _isReconfigure = true;
            // IDs whose traffic marks a bus as live during GetDevinfo's scan. TryAdd leaves
            // existing keys alone, so calling this method again adds no duplicates.
            CANidList.TryAdd("0CF00400", new byte[1]);
            CANidList.TryAdd("0CF00401", new byte[1]);
            CANidList.TryAdd("18F0010B", new byte[1]);
            //动力域
            CANidList.TryAdd("18FEE6EE", new byte[1]);
            CANidList.TryAdd("18FF0A17", new byte[1]);
            CANidList.TryAdd("18FEBF0B", new byte[1]);
            CANidList.TryAdd("18FF0B21", new byte[1]);

            AddResult?.Invoke("testing，waiting...",false);
            // CloseSocket clears the flags that end the old sender and monitor loops. It also
            // leaves IsConnected false, so the branch below always runs.
            if (IsConnected) { CloseSocket();Thread.Sleep(500); }
            if (!IsConnected)
            {
                try
                {
                    NetCardhelper netCardhelper = new NetCardhelper();
                    // The local end is bound to the address chosen by NetCardhelper. If binding or
                    // connecting fails, its spare local address is tried once. A second failure goes
                    // to the outer catch.
                    IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetALLCardInfo()), 0);
                    IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(IPaddress), this.Ports);
                    try
                    {
                        client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        client.Bind(localEndPoint);
                        // startdate is the zero point for the elapsed seconds that ScanCANBot
                        // prints.
                        startdate = DateTime.Now;
                        client.Connect(remoteEndPoint);
                        IsConnected = true;
                        
                    }
                    catch (Exception)
                    {
                        // A new socket is created for the retry because the failed one may already
                        // be bound to the first address.
                        localEndPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetSpareCardInfo()), 0);
                        remoteEndPoint = new IPEndPoint(IPAddress.Parse(IPaddress), this.Ports);
                        client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        client.Bind(localEndPoint);
                        startdate = DateTime.Now;
                        client.Connect(remoteEndPoint);
                        IsConnected = true;
                    }

                    AddResult?.Invoke("OK...", false);
                    AddTxtResult?.Invoke("OK...");
                }
                catch (Exception err)
                {
                    // true ends the progress sequence. The method returns before starting any
                    // thread, so no reconnect is attempted.
                    AddResult?.Invoke("适配器未连接，请连接适配器,The adapter is not connected. Please connect the adapter!", true);
                    flag_connet = 0;//适配器未连接
                    Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + err.Message.ToString());
                    return;
                }
                // The receive loop must be running before JumpWelletra, because its reply arrives
                // through ReadCallback into RveDataBuffer.
                IsRecev = false;
                StartListening();
                JumpWelletra();                
                AddResult?.Invoke("jump OK...", false);
                // The sender thread drains SendCANDataBuffer. An older sender loop exits once it
                // is no longer Sendthread.
                Sendthread = new Thread(new ThreadStart(SendALlDataToVCI));
                Sendthread.Start();

                // The flag is cleared first. JianKong sets it again when it starts; an old monitor
                // thread that is still sleeping ends on its next check, as it is no longer thread1s.
                beginJiankong=false;
                thread1s = new Thread(new ThreadStart(JianKong));
                thread1s.Start();
                AddResult?.Invoke("testing CAN...", false);
                AddTxtResult?.Invoke("testing CAN...");

                // Each SendCmd overwrites the literal's last byte with the checksum and waits up
                // to 3 s for the reply. The reply is discarded.
                SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);

                SendCmd(ZALDETEC_Getbyte_ForStr("FC000430010032"), 0x30);
                SendCmd(ZALDETEC_Getbyte_ForStr("FC000430020032"), 0x30);
                // Fills the public version strings. Any string that cannot be read keeps its
                // previous value.
                ReadVersion(ref softversion, ref cpuid, ref hardversiondate, ref hardversionpsn);
            }
            // Probes both channels for traffic and reports through the events. The bit-rate scans
            // block for several seconds.
            GetDevinfo();
        }

       
        /// <summary>
        /// 连接设备，初始化配置端口 不扫描总线
        /// </summary>
        public async void SetConfigBox2()
        {
            // Connects and starts up the same way as SetConfigBox, but does not fill CANidList and
            // does not call GetDevinfo. Success is reported directly.
            _isReconfigure = true;

            AddResult?.Invoke("testing，waiting...", false);
            if (IsConnected) { CloseSocket(); Thread.Sleep(500); }
            if (!IsConnected)
            {
                try
                {
                    NetCardhelper netCardhelper = new NetCardhelper();
                    IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetALLCardInfo()), 0);
                    IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(IPaddress), this.Ports);
                    try
                    {
                        client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        client.Bind(localEndPoint);
                        startdate = DateTime.Now;
                        client.Connect(remoteEndPoint);
                        IsConnected = true;

                    }
                    catch (Exception)
                    {
                        localEndPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetSpareCardInfo()), 0);
                        remoteEndPoint = new IPEndPoint(IPAddress.Parse(IPaddress), this.Ports);
                        client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        client.Bind(localEndPoint);
                        startdate = DateTime.Now;
                        client.Connect(remoteEndPoint);
                        IsConnected = true;
                    }

                    AddResult?.Invoke("OK...", false);
                    AddTxtResult?.Invoke("OK...");
                }
                catch (Exception err)
                {
                    AddResult?.Invoke("适配器未连接，请连接适配器,The adapter is not connected. Please connect the adapter!", true);
                    flag_connet = 0;//适配器未连接
                    Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + err.Message.ToString());
                    return;
                }
                IsRecev = false;
                StartListening();
                JumpWelletra();
                AddResult?.Invoke("jump OK...", false);
                Sendthread = new Thread(new ThreadStart(SendALlDataToVCI));
                Sendthread.Start();

                beginJiankong = false;
                thread1s = new Thread(new ThreadStart(JianKong));
                thread1s.Start();
                AddResult?.Invoke("Initializing...", false);
                AddTxtResult?.Invoke("Initializing...");

                SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);
                SendCmd(ZALDETEC_Getbyte_ForStr("FC000430010032"), 0x30);
                SendCmd(ZALDETEC_Getbyte_ForStr("FC000430020032"), 0x30);                
                ReadVersion(ref softversion, ref cpuid, ref hardversiondate, ref hardversionpsn);
                // Success is marked without a bus probe. The setup replies above are awaited, but
                // their contents are not checked.
                resultTag = true;
                AddResult?.Invoke("OK", true);
                AddTxtResult?.Invoke("OK");
            }
        }







        /// <summary>
        /// 关闭当前设备
        /// </summary>
        public void CloseSocket()
        {
            try
            {
                // Clearing IsSendData and beginJiankong ends the sender and monitor loops at their
                // next check. resultTag and IsConnected go false together with them.
                IsSendData = false;
                beginJiankong = false;
                resultTag = false;
                IsRecev = false;
                IsConnected = false;
                if (client != null)
                {
                    // Shutdown can throw on a socket that is already broken. The exception is
                    // ignored so that Close still runs.
                    try { client.Shutdown(SocketShutdown.Both); } catch { }
                    client.Close();client=null;
                }
                return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取CAN是否通讯正常
        /// </summary>
        /// <param name="ID">CAN帧ID</param>
        /// <param name="Timeout">CAN超时时间</param>
        /// <returns>CAN状态。0=正常，1=无应答。2=重试失败。3=总线关闭。4=底层错误,5=通讯过程出错</returns>
        public byte[] GetCANStates(byte[] ID, byte[] Timeout,int exittime)
        {
            // Sends the jump frame first and waits 160 ms before the query. The frame is FC 00, a
            // length byte, 20, four timeout bytes, an entry count of ID.Length / 5, the ID bytes
            // and a checksum. The length byte is the total size minus 3. A 10-byte ID gives a
            // 20-byte frame with length 17 and count 2.
            JumpWelletra();
            Thread.Sleep(150);
            Thread.Sleep(10);
            byte[] Datasend = new byte[ID.Length + 10];
            Datasend[0] = 252;
            Datasend[1] = 0;
            Datasend[2] = Convert.ToByte(ID.Length + 7);
            Datasend[3] = 0x020;
            Datasend[4] = Timeout[0];
            Datasend[5] = Timeout[1];
            Datasend[6] = Timeout[2];
            Datasend[7] = Timeout[3];
            Datasend[8] = (byte)(ID.Length / 5);
            for (int i = 0; i < ID.Length; i++)
            {
                Datasend[9 + i] = ID[i];
            }
            byte Checksum = 0x00;
            // The sum is held in a byte, so it wraps modulo 256 as it runs. The last byte is
            // skipped because it is where the checksum goes.
            for (int i = 0; i < Datasend.Length - 1; i++)
            {
                Checksum += Datasend[i];
            }
            Datasend[ID.Length + 9] = Checksum;
            Send(Datasend);
            // Waits up to exittime seconds for the 0x60 reply. On timeout it returns a one-byte
            // array holding 0.
            return BeginReadSingleFrame(0x20, exittime);
        }

        /// <summary>
        /// jump
        /// </summary>
        /// <returns></returns>
        public bool JumpWelletra()
        {           
            // Sends a fixed frame, then reads up to three packets of any kind, each wait lasting
            // up to 3 s. Success is one of: a 0x55 packet with byte 9 equal to 1, an 0xFD packet
            // whose byte 3 is 0x74, or exactly FC 00 02 74 72. Any other packet, including a
            // leftover reply to an earlier command, uses up one try.
            string SendJumpStr = "55AAF0F800030121173C";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (byte)(ls_data[i]);
            }
            Send(ls_data);
            byte[] TestbootBye = new byte[] { 0xFC, 0x00, 0x02, 0x74, 0x72 };
            for (int i = 0; i < 3; i++)
            {
                // A timeout gives an empty array, which also uses up a try, so a silent device
                // costs about 9 s.
                byte[] res = BeginReadSingleFrame(255);
                if (res.Length == 0) continue;
                if (res[0] == 0x55)
                {
                    if (res.Length > 9 && res[9] == 0x01)
                    {
                        return true;
                    }
                }
                else if (res[0] == 0xFD)
                {
                    if (res.Length > 3 && res[3] == 0x74)
                    {
                        return true;
                    }
                }
                else if(res.SequenceEqual<byte>(TestbootBye))
                {
                    return true;
                }
            }
            return false;
        }
        public int FT_Write(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes)
        {
            // The buffer decides the role. Bytes 1 and 2 equal to 01 and 0B mark a data frame;
            // anything else is a configuration record. nBytes is set to 8 on every path, and the
            // return value is always 0.
            nBytes = 8;
            if (Sendatabuff.Length <= 2) return 0;
            if ((Sendatabuff[2] == 0x0B) && (Sendatabuff[1] == 0x01))
            {
                byte[] candatastr = new byte[8];
                // The buffer needs at least 11 bytes. Only the 8 payload bytes are queued;
                // SendMilPack adds SendCANIDstr later.
                Buffer.BlockCopy(Sendatabuff, 3, candatastr, 0, 8);
                SendCANDataBuffer.Enqueue(candatastr);
                nBytes = 8;
            }
            else
            {
                CanConfig canConfigs = new CanConfig();
                // Byte 0 picks the channel: 0x48 or 0x45 is channel 1 with CANH 0x06 and CANL
                // 0x0E; 0x49 or 0x46 is channel 2 with canH2 and canL2; 0x4A is channel 4 with
                // 0x01 and 0x09. Any other value leaves Chal at the constructor's 0xFF.
                if ((Sendatabuff[0] == 0x48) || (Sendatabuff[0] == 0x45))
                {
                    canConfigs.CANH = 0x06;
                    canConfigs.CANL = 0x0E;
                    canConfigs.Chal = 0x01;
                }
                else if ((Sendatabuff[0] == 0x49) || (Sendatabuff[0] == 0x46))
                {
                    canConfigs.CANH = canH2;
                    canConfigs.CANL = canL2;
                    canConfigs.Chal = 0x02;
                }
                else if ((Sendatabuff[0] == 0x4A))
                {
                    canConfigs.CANH = 0x01;
                    canConfigs.CANL = 0x09;
                    canConfigs.Chal = 0x04;
                }
                // Byte 9 codes the bit rate as 0, 1 or 2. Any other value keeps the rate left in
                // the butedate field by an earlier call.
                if (Sendatabuff[9] == 0) { butedate = Butedate.B250k; }
                else if (Sendatabuff[9] == 1) { butedate = Butedate.B500k; }
                else if (Sendatabuff[9] == 2) { butedate = Butedate.B1000k; }
                canConfigs.butedate = butedate;

                // Bytes 1..4 and 5..8 hold the transmit and receive IDs in reverse order, and they
                // are turned around here. For 45 F4 21 DA 18 21 F4 DA 18 01 (from
                // TestConnectGBCM_DBCU) the transmit ID becomes 18 DA 21 F4 and the receive ID 18
                // DA F4 21, on channel 1 at 500k.
                this.SendCANIDstr[0] = Sendatabuff[4];
                this.SendCANIDstr[1] = Sendatabuff[3];
                this.SendCANIDstr[2] = Sendatabuff[2];
                this.SendCANIDstr[3] = Sendatabuff[1];

                this.RevdCANIDstr[0] = Sendatabuff[8];
                this.RevdCANIDstr[1] = Sendatabuff[7];
                this.RevdCANIDstr[2] = Sendatabuff[6];
                this.RevdCANIDstr[3] = Sendatabuff[5];
                // When buffer bytes 5 and 6 are zero and byte 8 is not, both IDs are taken as
                // standard. Bytes 3, 4 and 7, 8 become the last two bytes of each ID, and the
                // first two bytes are zero. Bytes 5..8 of 00 00 E8 07 give the receive ID 00 00 07
                // E8.
                if ((RevdCANIDstr[2] == 0x00) && (RevdCANIDstr[3] == 0x00) && (RevdCANIDstr[0] != 0x00))
                {
                    SendCANIDstr[0] = 0x00;
                    SendCANIDstr[1] = 0x00;
                    SendCANIDstr[2] = Sendatabuff[4];
                    SendCANIDstr[3] = Sendatabuff[3];
                    this.RevdCANIDstr[0] = 0x00;
                    this.RevdCANIDstr[1] = 0x00;
                    this.RevdCANIDstr[2] = Sendatabuff[8];
                    this.RevdCANIDstr[3] = Sendatabuff[7];
                    exOrStand = ExOrStand.stand;
                    exOrStand2 = ExOrStand2.stand;
                }
                else
                {
                    exOrStand = ExOrStand.extend;
                    exOrStand2 = ExOrStand2.extend;
                }

                string revcanstr = Byte2Hex(RevdCANIDstr);
                // A fresh queue drops any frames still waiting for this ID. CanPack is a struct,
                // so the changed copy has to be written back into the dictionary.
                if (!CanDataPack.ContainsKey(revcanstr))
                {
                    CanPack pack;
                    pack = new CanPack();
                    pack.CANID = revcanstr;
                    pack.Data = new ConcurrentQueue<byte[]>();
                    CanDataPack.TryAdd(revcanstr, pack);
                }
                else
                {
                    CanPack pack = CanDataPack[revcanstr];
                    pack.Data = new ConcurrentQueue<byte[]>();
                    CanDataPack[revcanstr] = pack;
                }
                // The port is reprogrammed only when the receive ID or the channel changed, or
                // when SetConfigBox asked for it. A repeated identical record only clears the
                // queue. The first call always reprograms, because revCANid starts empty.
                if (revcanstr != revCANid || canConfigs.Chal != canConfig.Chal || _isReconfigure)
                {
                    _isReconfigure = false;
                    if (canConfigs.Chal != canConfig.Chal)
                    {
                        FT_Close();
                    }
                    canConfig = canConfigs;
                    revCANid = revcanstr;
                    // The 200 ms pause comes before the setup commands. SetOpenPort, SetTx and
                    // SetFiller each then wait up to 3 s for their reply.
                    Thread.Sleep(200);
                    SetOpenPort();
                    
                    SetTx(timeinterval, true);
                    SetFiller(exOrStand);
                }
            }
            return 0;

        }
        /// <summary>
        /// 初始化设备
        /// </summary>
        public void FT_iniDevcie(byte CANH, byte CANL, byte Chal, byte Btl, byte[] cantxid, byte[] canrxid)
        {
            // Direct form of FT_Write's configuration path. The IDs come already in wire order,
            // and Btl outside 0..2 keeps the previous rate. The caller's arrays are stored by
            // reference, so changing them later changes the IDs used here.
            CanConfig canconfig = new Ftxx2dl.CanConfig();
            canconfig.CANH = CANH;
            canconfig.CANL = CANL;
            canconfig.Chal = Chal;
            if (Btl == 0) { butedate = Butedate.B250k; }
            else if (Btl == 1) { butedate = Butedate.B500k; }
            else if (Btl == 2) { butedate = Butedate.B1000k; }
            canconfig.butedate = butedate;

            RevdCANIDstr = canrxid;
            SendCANIDstr= cantxid;
            // The test differs from FT_Write's: a receive ID whose first two bytes are zero is
            // standard, for example 00 00 07 E8.
            if (RevdCANIDstr[0] == 0x00 && RevdCANIDstr[1] == 0x00)
            {
                exOrStand = ExOrStand.stand;
                exOrStand2 = ExOrStand2.stand;
                
            }
            else
            {
                exOrStand = ExOrStand.extend;
                exOrStand2 = ExOrStand2.extend;

            }
            string revcanstr = Byte2Hex(RevdCANIDstr);
            if (!CanDataPack.ContainsKey(revcanstr))
            {
                CanPack pack;
                pack = new CanPack();
                pack.CANID = revcanstr;
                pack.Data = new ConcurrentQueue<byte[]>();
                CanDataPack.TryAdd(revcanstr, pack);               
            }
            else
            {
                CanPack pack = CanDataPack[revcanstr];
                pack.Data = new ConcurrentQueue<byte[]>();
                CanDataPack[revcanstr] = pack;
            }
            // Unlike FT_Write, only a change of receive ID triggers setup here. Two setup commands
            // go out before the port is opened, and SetTx gets a fixed 300 rather than
            // timeinterval.
            if (revcanstr != revCANid)
            {
                if (canconfig.Chal != canConfig.Chal)
                {
                    FT_Close();
                }
                canConfig = canconfig;
                revCANid = revcanstr;
                SendCmd(ZALDETEC_Getbyte_ForStr("FC000430010032"), 0x30);
                SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);
                SetOpenPort();
                SetTx(300,true);
                SetFiller(exOrStand);
            }
        }

        /// <summary>
        /// 发送数据(6000开启缓存服务)
        /// </summary>
        /// <param name="Sendatabuff"></param>
        /// <returns></returns>
        public int FT_Write(byte[] Sendatabuff)
        {
            // Queues the first 8 bytes as one payload for the sender thread. Arrays of 2 bytes or
            // fewer are ignored; any other array needs at least 8 bytes.
            if (Sendatabuff.Length <= 2) return 0;
            byte[] candatastr = new byte[8];
            Buffer.BlockCopy(Sendatabuff, 0, candatastr, 0, 8);
            SendCANDataBuffer.Enqueue(candatastr);
            return 0;
        }

        /// <summary>
        /// 发送数据(6000开启缓存服务)
        /// </summary>
        /// <param name="Sendatabuff"></param>
        /// <param name="Tx"></param>
        /// <param name="Rx"></param>
        /// <returns></returns>
        public int FT_Write(byte[] Sendatabuff,byte[] Tx, byte[] Rx)
        {
            // Queues the payload exactly as the one-argument overload does; the frame goes out
            // under SendCANIDstr.
            if (Sendatabuff.Length <= 2) return 0;
            byte[] candatastr = new byte[8];
            Buffer.BlockCopy(Sendatabuff, 0, candatastr, 0, 8);
            SendCANDataBuffer.Enqueue(candatastr);
            return 0;
        }
        public void FT_Open()
        {
        }
        public void SetTx(int us, bool start)
        {
            // Builds FC 00 10 21, the channel and 02, then entry 0064 with us and entry 0065 with
            // start (0 or 1), each value as eight hex digits, then the checksum. That is 19 bytes
            // with length 16. For us = 300 the first value is 0000012C. The awaited reply is 0x61.
            string SendJumpStr = "FC001021"+canConfig.Chal.ToString("X2");
            SendJumpStr += "02";
            SendJumpStr += "0064" + us.ToString("X8");
            SendJumpStr += "0065" + Convert.ToInt16(start).ToString("X8");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (byte)(ls_data[i]);
            }
            // The trailing 00 placeholder becomes the low byte of the sum of all earlier bytes.
            // The same rule applies wherever this class writes a checksum.
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x21);
        }
        public void SetTx1939(byte channal,bool start)
        {
            // One-entry form of SetTx for a given channel: FC 00 0A 21, the channel, 01, entry
            // 0001 with start as eight hex digits, and the checksum, 13 bytes in all.
            string SendJumpStr = "FC000A21" + channal.ToString("X2");
            SendJumpStr += "01";
            SendJumpStr+="0001";
            SendJumpStr += Convert.ToInt16(start).ToString("X8");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (byte)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x21);
        }


        /// <summary>
        /// 开始监听
        /// </summary>
        public void StartListening()
        {
            // Arms a single asynchronous receive. ReadCallback re-arms it after each read, so one
            // call keeps reception going until a read fails or returns no bytes. A failure here
            // clears IsConnected, so a running monitor thread reconnects.
            IsRecev = true;
            try
            {
                StateObject state = new StateObject();
                state.workSocket = client;
                client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":Socket连接成功！");
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Socket ERR:" + ex.Message.ToString());
                IsConnected = false;
            }
            
        }
        // 不断监听接收的数据
        private void ReadCallback(IAsyncResult ar)
        {

            int bytesRead = 0;
            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;
            try
            {
                bytesRead = handler.EndReceive(ar);
                // Each call handles one read of up to 1500 bytes. A zero-byte read ends the chain
                // without re-arming.
                if (bytesRead > 0)
                {
                    byte[] bytes1= new byte[bytesRead];
                    Buffer.BlockCopy(state.buffer, 0, bytes1, 0, bytesRead);

                    // _unpackTool splits the read into packets, which are routed by byte 3. 0x45
                    // is CAN data for the per-ID queues; any other value goes to RveDataBuffer.
                    var strstr = _unpackTool.Unpack(bytes1);
                    foreach (var str in strstr)
                    {
                        if (str == null)continue;
                        if (str.Length == 0) continue;
                        if (str[3] == 0x45)
                        {
                            string pro = "";
                            byte[] proid0 = new byte[4];
                            // When byte 5 is 0x00 or 0x18, the ID starts at byte 5 and the payload
                            // at byte 9. Otherwise the ID is in bytes 6..9, followed by a fixed 8
                            // data bytes from byte 10.
                            if ((str[5] == 0) || (str[5] == 0x18))
                            {
                               Buffer.BlockCopy(str, 5, proid0, 0, 4);
                                pro = Byte2Hex(proid0);
                                if (CanDataPack.ContainsKey(pro))
                                {
                                    CanPack pack = CanDataPack[pro];
                                    // The payload length is the packet length minus the 9 header
                                    // bytes and 1 checksum byte. It is stored as data[0], and the
                                    // payload follows from data[1], so an 8-byte payload needs 9.
                                    byte[] data = new byte[Math.Max(8, str.Length - 9)];
                                    // Worked sizes: a 15-byte packet carries 5 payload bytes and
                                    // still gets an 8-byte entry, zero after the payload. A
                                    // 20-byte packet gives leg 10 and an 11-byte entry.
                                    uint leg = (uint)(str.Length - 10);
                                    data[0] = Convert.ToByte(leg);
                                    Buffer.BlockCopy(str, 9, data, 1, str.Length - 10);
                                    pack.Data.Enqueue(data);
                                }
                            }
                            else
                            {
                                Buffer.BlockCopy(str, 6, proid0, 0, 4);
                                pro = Byte2Hex(proid0);
                                if (CanDataPack.ContainsKey(pro))
                                {
                                    CanPack pack = CanDataPack[pro];
                                    byte[] data = new byte[8];
                                    // A length field of 0x10 or more means the packet reaches byte
                                    // 17. A shorter packet is first copied into a zeroed 19-byte
                                    // array, so bytes past its end read as zero. With a length
                                    // field of 0x0D, 16 bytes are copied and the last two data
                                    // bytes are 0.
                                    if (str[2] >= 0x10)
                                    {
                                        Buffer.BlockCopy(str, 10, data, 0, 8);
                                    }
                                    else
                                    {
                                        byte[] ls_bye = new byte[19];
                                        for (int i = 0; i < Convert.ToInt16(str[2]) + 3; i++)
                                        {
                                            ls_bye[i] = str[i];
                                        }
                                        Buffer.BlockCopy(ls_bye, 10, data, 0, 8);
                                    }
                                    pack.Data.Enqueue(data);
                                }
                            }
                            // During a bit-rate probe, a frame from a listed ID proves the bus is
                            // live. Such an ID does not need a CanDataPack entry.
                            if(IsScanBotl && CANidList.ContainsKey(pro))
                            {
                                logbuffer.Add(str);
                            }
                            var timeSpan = DateTime.Now -IniTime;
                            // Received CAN packets are logged in the same hex format and with the
                            // same prefix that Send uses for outgoing frames.
                            if (IsRecoderLog)
                            {
                                this.sw.WriteLine(GetCanStr(str, timeSpan.TotalSeconds.ToString("0.0000") + "->:  "));
                            }
                        }
                        else
                        {
                            RveDataBuffer.Enqueue(str);
                        }
                    }                    
                    // Only one receive is outstanding at a time, so callbacks never overlap and
                    // packets are handled in arrival order.
                    handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
                }                

            }
            catch (Exception err)
            {
                // Any exception ends the receive chain. Clearing IsConnected hands recovery to
                // JianKong.
                AddTxtResult?.Invoke("EOL Disconnect");
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+ ":Socket异常断开." + err.Message.ToString());
                IsConnected = false;
            }
        }

        #region 连接状态检查线程
        private bool beginJiankong = true;
        //监控线程，当掉线后，进行重连操作
        private void JianKong()
        {
            // Every 2 s, for as long as this thread is still thread1s and the flag holds, it
            // checks IsConnected. When the link is down it binds a new socket to the main card
            // only, with no spare-card retry, then repeats the start-up commands. A failed attempt
            // is retried on the next pass.
            beginJiankong = true;
            while (beginJiankong && thread1s == Thread.CurrentThread)
            {
                if (!IsConnected)
                {
                    try
                    {
                       IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Parse(IPaddress), this.Ports);
                        NetCardhelper netCardhelper = new NetCardhelper();
                        IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Parse(netCardhelper.GetALLCardInfo()), 0);
                        client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        client.Bind(localEndPoint);
                        client.Connect(remoteEndPoint);
                        IsConnected = true;
                        IsRecev = false;
                        Thread.Sleep(100);
                        // Listening starts on its own thread, so JumpWelletra below can wait for
                        // its reply while the receive is being armed.
                        threadList = new Thread(new ThreadStart(StartListening));
                        threadList.Start();
                        //当掉线后发送报文中地chal会置0，导致异常出错
                        revCANid = "";
                        JumpWelletra();
                        SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);
                        SendCmd(ZALDETEC_Getbyte_ForStr("FC000430010032"), 0x30);
                        SendCmd(ZALDETEC_Getbyte_ForStr("FC000430020032"), 0x30);
                        // GetDevinfo repeats the bit-rate scan and raises the result events again.
                        // This keeps the loop busy for several seconds.
                        GetDevinfo();
                        Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":Socket重新连接成功！");
                    }
                    catch (Exception err)
                    {
                        AddTxtResult?.Invoke("try again...");
                        Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":重连失败：" + err.Message.ToString());
                    }
                }
                Thread.Sleep(2000);
                
            }
        }
        #endregion
        /// <summary>
        /// 一直阻塞着直到读到需要的帧
        /// </summary>
        /// <returns></returns>
        public byte[] BeginReadSingleFrame(int cmdid)       
        {
            // Polls every 2 ms for up to 3 s. The awaited reply has command byte cmdid + 0x40:
            // 0x21 waits for 0x61, 0x45 for 0x85. Other packets, and packets under 4 bytes, are
            // dequeued and lost. A timeout returns an empty array.
            Stopwatch s = Stopwatch.StartNew();
            while (true)
            {
                if(RveDataBuffer.TryDequeue(out var data))
                {
                    // 0xFF matches any frame. JumpWelletra relies on this because its reply can
                    // start with 0x55, 0xFD or 0xFC.
                    if (cmdid == 0xff)
                    {
                        return data;
                    }
                    if (data.Length >= 4)
                    {
                        if (cmdid + 0x40 == data[3])
                        {
                            return data;
                        }
                    }     
                }
                if (s.Elapsed.TotalSeconds > 3)
                {
                    s.Stop();
                    break;
                }
                Thread.Sleep(2);
            }
            return System.Array.Empty<byte>();
        }
        /// <summary>
        /// 一直阻塞着直到读到需要的帧
        /// </summary>
        /// <returns></returns>
        public byte[] BeginReadSingleFrame(int cmdid,int sltime)
        {
            // Matches replies like the other overload, but the limit is sltime seconds, and a
            // timeout returns a one-byte array holding 0 instead of an empty one. The time is
            // checked only when the queue is empty or when a packet of at least 4 bytes did not
            // match.
            Stopwatch s = new Stopwatch();
            s.Start();
            bool tf = true;
            byte[] resData=new byte[1];
            byte[] rData=new byte[1];
            while (tf)
            {
                if (RveDataBuffer.TryDequeue(out rData))
                {

                    if (cmdid == 0xff)
                    {
                        return rData;
                    }                    
                    if (rData.Length >= 4)
                    {
                        if (cmdid + 0x40 == rData[3])
                        {
                            resData = rData;
                            s.Stop();
                            break;
                        }
                        else if(s.Elapsed.TotalSeconds>sltime)
                        {
                            s.Stop();
                            break;
                        }
                        Thread.Sleep(2);
                    }                    
                }
                else
                {
                    if (s.Elapsed.TotalSeconds > sltime)
                    {
                        s.Stop();
                        break;
                    }
                    Thread.Sleep(1);
                }
            }
            return resData;
        }
        /// <summary>
        /// 将报文数据发送到设备
        /// </summary>
        private void SendALlDataToVCI()
        {
            // Gathers payloads until more than blockcount are held or more than 10 ms have passed
            // since the last flush, then sends them as one packet through SendMilPack, which also
            // waits for the device. The stopwatch restarts only on a flush, so after an idle spell
            // the next payload goes out at once.
            List<byte[]> blockBuffer=new List<byte[]>();
            Stopwatch s = new Stopwatch();
            s.Start();
            IsSendData = true;
            while (IsSendData && Sendthread == Thread.CurrentThread)
            {
                try
                {
                    if (SendCANDataBuffer.TryDequeue(out byte[] data))
                    {
                        blockBuffer.Add(data);
                    }
                    else
                    {
                        // Idle wait of 0.1 ms. With SleepType 0 this is a busy wait; with 1 it
                        // becomes Thread.Sleep(0); with any other value there is no wait.
                        Sleep(0.1);
                    }
                    if (blockBuffer.Count > blockcount || s.ElapsedMilliseconds>10)
                    {
                        if (blockBuffer.Count > 0)
                        {
                            SendMilPack(blockBuffer.ToArray());
                            s.Restart();
                            blockBuffer.Clear();
                        }
                    }
                }
                catch (Exception ero)
                {
                    Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":发送到设备异常." + ero.Message.ToString());
                    // After an error the loop pauses 1 s. Payloads already gathered stay in
                    // blockBuffer for the next flush.
                    Thread.Sleep(1000);
                }
            }
        }



        /// <summary>
        /// 延时函数
        /// </summary>
        /// <param name="delay_Time"></param>
        public void Sleep(double delay_Time)
        {
            // delay_Time is in milliseconds. Mode 0 spins until delay_Time × freq / 1000 counter
            // ticks have passed; with a 10 MHz counter, 0.1 ms is 1000 ticks. Mode 1 truncates to
            // whole milliseconds, so 0.1 becomes 0. Any other mode returns at once.
            if (SleepType == 0)
            {
                long time1 = 0;
                long time2 = 0;
                long time3 = 0;
                QueryPerformanceFrequency(ref this.freq);
                long delay_end = (long)(delay_Time * freq / 1000);
                QueryPerformanceCounter(ref time2);
                do
                {
                    QueryPerformanceCounter(ref time1);
                    time3 = time1 - time2;
                } while (time3 < delay_end);
                return;
            }
            else if (SleepType == 1)
            {
                Thread.Sleep((int)delay_Time);
            }
        }
        /// <summary>
        /// 发送大批量数据
        /// </summary>
        /// <param name="Data"></param>
        private void SendMilPack(byte[][] Data)
        {
            // Packs the payloads into one frame: FC, a 16-bit length, 05, the channel, the ID type
            // from exOrStand2, then per non-null payload SendCANIDstr and its 8 data bytes, then
            // the checksum. The length is 4 + 12n, so 2 payloads give 0x001C and a 31-byte frame.
            // Each payload must be 8 bytes long for this length to match.
            if (Data.Length == 0) return;
            List<byte> Datasend = new List<byte>();
            Datasend.Add(252);
            // The 16-bit length field limits a packet to 5460 payloads. SendMilPackV2 sends at
            // most 300 per packet, and the sender thread at most blockcount + 1.
            int ls_len = 4 + Data.Length * 12;
            Datasend.Add((byte)(ls_len >> 8));
            Datasend.Add((byte)ls_len);
            Datasend.Add(5);
            Datasend.Add(canConfig.Chal);
            Datasend.Add((byte)exOrStand2);
            //依次增加报文长度+CAN报文数据
            if (Datasend.ToArray().Length == 0)
            {
                return;
            }

            foreach (var item in Data)
            {

                if (item !=null)
                {
                    foreach (var item2 in SendCANIDstr)
                    {
                        Datasend.Add(item2);
                    }
                    foreach (var item2 in item)
                    {
                        Datasend.Add(item2);
                    }
                }
            }
            //Contect_Num_High_4
            Datasend.Add(0);
            byte[] data = Datasend.ToArray();
            uint XOR_count = 0;
            for (int i = 0; i < data.Length - 1; i++)
            {
                XOR_count += (byte)(data[i]);
            }
            data[data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(data);
            // Blocks the calling thread for up to 3 s while it waits for a packet with command
            // byte 0x85.
            BeginReadSingleFrame(0x45);
        }
        public void SendMilPackV2(byte[][] Data)
        {
            // Splits the set into packets of 300 payloads, each sent and awaited in turn; 650
            // payloads go out as 300, 300 and 50. Runs on the caller's thread and does not use
            // SendCANDataBuffer.
            List<byte[]> ls_data = new List<byte[]>();
            for (int i = 0; i < Data.Length; i++)
            {
                ls_data.Add(Data[i]);
                if (ls_data.Count == 300)
                {
                    SendMilPack(ls_data.ToArray());
                    ls_data.Clear();
                }
            }
            if(ls_data.Count > 0)
            {
                SendMilPack(ls_data.ToArray());
            }
        }

        public void SendMilPackWithContinueTestOnline(byte[][] Data,DateTime ls_opdate,int TestOnlineInterval)
        {
            // Like SendMilPackV2, but after every payload it checks whether TestOnlineInterval
            // seconds have passed since ls_opdate; if so, it sends the fixed frame through
            // SendMilPackWTO. ls_opdate is passed by value, so the caller's time is not moved
            // forward. A final check runs after the last packet.
            List<byte[]> ls_data = new List<byte[]>();
            for (int i = 0; i < Data.Length; i++)
            {
                ls_data.Add(Data[i]);
                if (ls_data.Count == 300)
                {
                    SendMilPack(ls_data.ToArray());
                    ls_data.Clear();
                }
                if ((DateTime.Now- ls_opdate).TotalSeconds>= TestOnlineInterval)
                {
                    ls_opdate=DateTime.Now;
                    byte[] TestOnlineDataByte=new byte[] { 0x02, 0x3E, 0x80, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    SendMilPackWTO(TestOnlineDataByte);
                }
            }
            if (ls_data.Count > 0)
            {
                SendMilPack(ls_data.ToArray());
            }
            if ((DateTime.Now - ls_opdate).TotalSeconds >= TestOnlineInterval)
            {
                ls_opdate = DateTime.Now;
                byte[] TestOnlineDataByte = new byte[] { 0x02, 0x3E, 0x80, 0x00, 0x00, 0x00, 0x00, 0x00 };
                SendMilPackWTO(TestOnlineDataByte);
            }
        }
        /// <summary>
        /// 发送在线保持报文
        /// </summary>
        /// <param name="Data"></param>
        private void SendMilPackWTO(byte[] Data)
        {
            if (Data.Length == 0) return;
            // Single-frame form of SendMilPack with its own fixed ID in place of SendCANIDstr.
            // Data must be 8 bytes for the length of 16 to hold. The channel and ID type still
            // come from the current configuration.
            byte[] TestOnlineCANID = new byte[] { 0x18, 0xda, 0x07, 0xF5 };
            List<byte> Datasend = new List<byte>();
            Datasend.Add(252);
            int ls_len = 4 + 12;
            Datasend.Add((byte)(ls_len >> 8));
            Datasend.Add((byte)ls_len);
            Datasend.Add(5);
            Datasend.Add(canConfig.Chal);
            Datasend.Add((byte)exOrStand2);            
            foreach (var item in TestOnlineCANID)
            {
                Datasend.Add(item);
            }            
            foreach (var item2 in Data)
            {
                Datasend.Add(item2);
            }            
            //Contect_Num_High_4
            Datasend.Add(0);
            byte[] data = Datasend.ToArray();
            uint XOR_count = 0;
            for (int i = 0; i < data.Length - 1; i++)
            {
                XOR_count += (byte)(data[i]);
            }
            data[data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(data);
            BeginReadSingleFrame(0x45);
        }
        /// <summary>
        /// 读取设备数据
        /// </summary>
        /// <param name="hWrite"></param>
        /// <param name="Sendatabuff"></param>
        /// <param name="count"></param>
        /// <param name="nBytes"></param>
        /// <returns></returns>
        public uint FT_Read(IntPtr hWrite, ref byte[] Sendatabuff, int count, ref int nBytes)
        {
            try
            {
                // Takes one entry from the queue of the configured receive ID and copies its first
                // 8 bytes into Sendatabuff from index 3, so the buffer needs at least 11 bytes.
                // For an entry stored with a length prefix, Sendatabuff[3] is that length and the
                // payload starts at [4]. Success returns 1 with nBytes set to the buffer length.
                if (CanDataPack.ContainsKey(revCANid))
                {
                    CanPack pack = CanDataPack[revCANid];

                    if (pack.Data.Count > 0)
                    {                        
                        if (pack.Data.TryDequeue(out var data))
                        {
                            Buffer.BlockCopy(data, 0, Sendatabuff, 3, 8);
                            count = 8;
                            nBytes = Sendatabuff.Length;
                            return 1;
                        }
                        Sendatabuff = new byte[1];
                        nBytes = 0;
                        return 0;
                    }
                    else
                    {
                        Sendatabuff = new byte[1];
                        nBytes = 0;
                        return 0;
                    }
                }
                else
                {
                    Sendatabuff = new byte[1];
                    nBytes = 0;
                    return 0;
                }
            }
            catch
            {
                // Every failure path replaces Sendatabuff with a new one-byte array. After an
                // exception, nBytes keeps its earlier value instead of becoming 0.
                Sendatabuff = new byte[1];
                return 0;
            }
        }

        public uint FT_Close()
        {
            // Only forgets the configured receive ID. The device port stays open, and the next
            // FT_Write or FT_iniDevcie reprograms it.
            revCANid = "";
            return 0;
        }
        private byte[] GetCMDData(byte chnl,byte[] txcanid,byte[] candata)
        {
            // Builds one 19-byte packet through FCCANStr: FC, length 0x0010, 05, the channel,
            // count 1, a 4-byte ID, 8 data bytes and the checksum. txcanid and candata must be
            // exactly 4 and 8 bytes long to match the fixed array sizes in the struct layout.
            FCCANStr cmdfram;
            cmdfram = new FCCANStr();
            cmdfram.CANID = txcanid;
            cmdfram.Data = candata;
            cmdfram.header = 0xfc;
            cmdfram.ID = 0x05;
            cmdfram.cannum = 0x01;
            byte[] ls_byte =  { 0x00, 0x10 };
            cmdfram.len = ls_byte;
            cmdfram.len[0] = 0x00;
            cmdfram.len[1] = 0x10;
            cmdfram.SID = chnl;
            cmdfram.Checksum = 0x00;
            byte[] ls = StructToBytes(cmdfram);
            uint XOR_count = 0;
            for (int i = 0; i < ls.Length - 1; i++)
            {
                XOR_count += (uint)(ls[i]);
            }
            ls[ls.Length - 1] = (byte)(XOR_count & 0xff);
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + ":" + GetCanStr(ls, "-->"));
            return ls;
        }
        public byte[] sendData(byte chnl, byte[] txcanid, byte[] candata)
        {
            // Same packet as GetCMDData, but it is sent here and the method returns what
            // BeginReadSingleFrame(0x05) gives back.
            FCCANStr cmdfram;
            cmdfram = new FCCANStr();
            cmdfram.CANID = txcanid;
            cmdfram.Data = candata;
            cmdfram.header = 0xfc;
            cmdfram.ID = 0x05;
            cmdfram.cannum = 0x01;
            byte[] ls_byte = { 0x00, 0x10 };
            cmdfram.len = ls_byte;
            cmdfram.len[0] = 0x00;
            cmdfram.len[1] = 0x10;
            cmdfram.SID = chnl;
            cmdfram.Checksum = 0x00;
            byte[] ls = StructToBytes(cmdfram);
            uint XOR_count = 0;
            for (int i = 0; i < ls.Length - 1; i++)
            {
                XOR_count += (uint)(ls[i]);
            }
            ls[ls.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls);
            return BeginReadSingleFrame(0x05);
        }

        private byte[] GetCMDData(byte[] candata)
        {

            // Same layout, using the current SendCANIDstr and channel. The packet is returned, not
            // sent.
            FCCANStr cmdfram;
            cmdfram = new FCCANStr();
            cmdfram.CANID = SendCANIDstr;
            cmdfram.Data = candata;
            cmdfram.header = 0xfc;
            cmdfram.ID = 0x05;
            cmdfram.cannum = 0x01;
            byte[] ls_byte = { 0x00, 0x10 };
            cmdfram.len = ls_byte;
            cmdfram.len[0] = 0x00;
            cmdfram.len[1] = 0x10;
            cmdfram.SID = canConfig.Chal;
            cmdfram.Checksum = 0x00;
            byte[] ls = StructToBytes(cmdfram);
            uint XOR_count = 0;
            for (int i = 0; i < ls.Length - 1; i++)
            {
                XOR_count += (uint)(ls[i]);
            }
            ls[ls.Length - 1] = (byte)(XOR_count & 0xff);
            return ls;
        }


        /// <summary>
        /// 切换CAN通道
        /// </summary>
        private void SwitchPort()
        {
            // Fixed command frame; only its checksum is computed here. Waits for the 0x73 reply.
            string SendJumpStr = "FC000733021112";
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x33);
        }
        /// <summary>
        /// 设置CAN通道起始配置
        /// </summary>
        private void SetOpenPort()
        {
            // Builds FC 00 09 01, the channel, the bit rate as eight hex digits of the Butedate
            // value, CANH, CANL and the checksum, 12 bytes in all. B500k is sent as 0007A120.
            // Waits for the 0x41 reply.
            string SendJumpStr = "FC000901" + canConfig.Chal.ToString("X2");
            SendJumpStr += ((int)(canConfig.butedate)).ToString("X8");
            SendJumpStr += canConfig.CANH.ToString("X2");
            SendJumpStr += canConfig.CANL.ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x01);
        }
        /// <summary>
        /// Same frame for an explicit channel, CANH/CANL bytes and raw bit rate. canConfig is not
        /// changed.
        /// </summary>
        public void SetOpenPort1939(byte channal, byte pinh, byte pinl,uint butedate)
        {
            string SendJumpStr = "FC000901" + channal.ToString("X2");
            SendJumpStr += ((uint)(butedate)).ToString("X8");
            SendJumpStr += pinh.ToString("X2");
            SendJumpStr += pinl.ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x01);
        }


        /// <summary>
        /// 设置CAN通道起始配置
        /// </summary>
        private void SetOpenPort(byte Chal, Butedate butedate, byte canH, byte canL)
        {
            // Overload used by the bit-rate scans. Like SetOpenPort1939, it leaves canConfig
            // unchanged.
            string SendJumpStr = "FC000901" + Chal.ToString("X2");
            SendJumpStr += ((int)(butedate)).ToString("X8");
            SendJumpStr += canH.ToString("X2");
            SendJumpStr += canL.ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x01);
        }
        /// <summary>
        /// 关闭接收与发送
        /// </summary>
        public void SetClosePort()
        {
            // Six-byte frame FC 00 03 0A, the current channel and the checksum. Waits for 0x4A.
            string SendJumpStr = "FC00030A" + canConfig.Chal.ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0A);
        }
        /// <summary>
        /// 关闭接收与发送
        /// </summary>
        public void SetClosePort1939(byte channal)
        {
            // Same close frame for an explicit channel.
            string SendJumpStr = "FC00030A" + channal.ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0A);
        }
        public Butedate ScanCANBot(byte chl,Butedate defaultBt)
        {
            // Probes one channel: closes the port, switches the transmit setting on, turns on
            // capture of listed IDs in ReadCallback, and tries defaultBt before the other rates. A
            // rate counts as found when any frame with an ID in CANidList arrives within 500 ms of
            // the port opening. Returns that rate, or B000k if none is found.
            SetClosePort1939(chl);
            SetTx1939(chl,true);
            Console.WriteLine((DateTime.Now-startdate).TotalMilliseconds/1000 + ": 开始");
            IsScanBotl = true;
            SetOpenPort(chl, defaultBt, 0x0b, 0x0c);
            // The list is cleared only after SetOpenPort has returned, so frames that arrive
            // during its reply wait do not count; only the following 500 ms do.
            logbuffer.Clear();
            Thread.Sleep(500);
            if (logbuffer.Count > 0)
            {
                SetTx1939(chl, false);
                IsScanBotl = false;
                logbuffer.Clear();
                Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 结束");
                return defaultBt;
            }
            Butedate ret1 = Butedate.B000k;
            // Enum.GetValues returns the values in ascending numeric order whatever the
            // declaration order, so once B000k is skipped the rates are tried as 250k, 500k, then
            // 1000k.
            foreach (var bt in Enum.GetValues(typeof(Butedate)))
            {
                ret1 = (Butedate)bt;
                if (ret1 == Butedate.B000k) continue;
                SetOpenPort(chl, ret1, 0x0b, 0x0c);
                logbuffer.Clear();
                Thread.Sleep(500);
                if (logbuffer.Count > 0)
                {
                    SetTx1939(chl, false);
                    IsScanBotl = false;
                    logbuffer.Clear();
                    Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 结束");
                    return ret1;
                }
                ret1 = Butedate.B000k;
            }
            // Every exit switches the transmit setting off again and clears the capture flag.
            SetTx1939(chl, false);
            IsScanBotl = false;
            logbuffer.Clear();
            return ret1;

        }

        public Butedate ScanCANBot(byte chl)
        {
            // Variant used by GetDevinfo. It does not close the port first and has no default
            // rate, and it skips 1000k, so only 250k and then 500k are tried. Each try takes 0.5 s
            // plus the open-port reply wait.
            SetTx1939(chl, true);
            Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 开始");
            IsScanBotl = true;
            Butedate ret1 = Butedate.B000k;
            foreach (var bt in Enum.GetValues(typeof(Butedate)))
            {
                ret1 = (Butedate)bt;
                if (ret1 == Butedate.B000k) continue;
                if (ret1 == Butedate.B1000k) continue;
                SetOpenPort(chl, ret1, 0x0b, 0x0c);
                logbuffer.Clear();
                Thread.Sleep(500);
                if (logbuffer.Count > 0)
                {
                    SetTx1939(chl, false);
                    IsScanBotl = false;
                    logbuffer.Clear();
                    Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 成功了");
                    return ret1;
                }
                ret1 = Butedate.B000k;
            }
            if (IsScanBotl)
            {
                ret1 = Butedate.B000k;
            }
            SetTx1939(chl, false);
            IsScanBotl = false;
            logbuffer.Clear();
            return ret1;

        }
        public void sendinit()
        {
            // Repeats two of the start-up commands; each waits for its reply.
            SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);
            SendCmd(ZALDETEC_Getbyte_ForStr("FC000430010032"), 0x30);
        }
        /// <summary>
        /// 复位系统
        /// </summary>
        public void ResetSystem()
        {
            // Six-byte frame FC 00 03 0F 00 followed by the checksum. Waits for 0x4F.
            string SendJumpStr = "FC00030F00";
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0F);
        }
        /// <summary>
        /// 数据到设备
        /// </summary>
        /// <param name="data"></param>
        private void Send(byte[] data)
        {
            try
            {
                // Any send error is swallowed, including a null client after CloseSocket, so the
                // caller only sees its reply wait time out. While recording, each outgoing frame
                // is logged as hex with the seconds since IniTime.
                client.Send(data);

                if (IsRecoderLog)
                {                   
                    var timeSpan =DateTime.Now - IniTime;
                    this.sw.WriteLine(GetCanStr(data, timeSpan.TotalSeconds.ToString("0.0000") + "->:  "));
                }
            }
            catch { }
        }
        private void SendCmd(byte[] data, byte fmcmd)
        {
            try
            {
                // Overwrites the frame's last byte with the checksum, so a literal's final byte is
                // only a placeholder. For FC 00 03 38 11 the sum is 0x148, giving 0x48. A null
                // frame from an invalid hex string throws here, and the exception is swallowed.
                uint XOR_count = 0;
                for (int i = 0; i < data.Length - 1; i++)
                {
                    XOR_count += (uint)(data[i]);
                }
                data[data.Length - 1] = (byte)(XOR_count & 0xff);
                Send(data);
                BeginReadSingleFrame(fmcmd);
            }
            catch { }
        }
        private void SendCmd2(byte[] data, byte fmcmd,ref byte[] ls_data)
        {
            try
            {
                // Same as SendCmd, but it also hands back the reply. If anything throws, ls_data
                // keeps the value it had before.
                uint XOR_count = 0;
                for (int i = 0; i < data.Length - 1; i++)
                {
                    XOR_count += (uint)(data[i]);
                }
                data[data.Length - 1] = (byte)(XOR_count & 0xff);
                Send(data);
                ls_data = BeginReadSingleFrame(fmcmd);     
            }
            catch { }
        }
        /// <summary>
        /// 设置采样点
        /// </summary>
        private void SetSamplePoint(SamplePoint exst)
        {
            // Fixed frame with the SamplePoint value appended as one byte. Waits for the 0x41
            // reply.
            string SendJumpStr = "FD000A0101000F4240060E" +((byte)exst).ToString("X2");
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x01);
        }
        private void SetFiller(ExOrStand exst)
        {
            // Builds FC 00 08 0B, the channel, the ID type from ExOrStand (1 standard, 2
            // extended), the 4 receive-ID bytes and the checksum, 11 bytes in all. Waits for 0x4B.
            string SendJumpStr = "FC00080B"+ canConfig.Chal.ToString("X2");
            SendJumpStr += ((byte)exst).ToString("X2");
            SendJumpStr += Byte2Hex(RevdCANIDstr);
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0B);
        }
        public void SetFiller1939(byte channal, byte[] RevdCANID)
        {
            // Form with an explicit channel. It always sends type 2, the value of
            // ExOrStand.extend.
            string SendJumpStr = "FC00080B" + channal.ToString("X2");
            SendJumpStr += ((byte)2).ToString("X2");
            SendJumpStr += Byte2Hex(RevdCANID);
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0B);

        }
        private void SetFiller(ExOrStand exst,string CANID,byte chnl)
        {
            // CANID must be exactly 8 hex digits so that the frame keeps the 11 bytes its length
            // field states.
            string SendJumpStr = "FC00080B" + chnl.ToString("X2");
            SendJumpStr += ((byte)exst).ToString("X2");
            SendJumpStr += CANID;
            SendJumpStr += "00";
            byte[] ls_data = ZALDETEC_Getbyte_ForStr(SendJumpStr);
            uint XOR_count = 0;
            for (int i = 0; i < ls_data.Length - 1; i++)
            {
                XOR_count += (uint)(ls_data[i]);
            }
            ls_data[ls_data.Length - 1] = (byte)(XOR_count & 0xff);
            Send(ls_data);
            BeginReadSingleFrame(0x0B);
        }
        /// <summary>
        /// byte[] 转16进制串
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public string Byte2Hex( byte[] b)
        {
            // Two uppercase hex digits per byte, with no separators: {0x18, 0xDA} gives "18DA".
            // CanDataPack keys and CANidList keys are in this format.
            string res = "";
            foreach (byte b1 in b)
            {
                res += b1.ToString("X").PadLeft(2, '0');
            }
            return res;
        }
        /// <summary>
        /// 把Btye数组转换为Can帧格式字符串
        /// </summary>
        /// <param name="b"></param>
        /// <param name="fangxiang"></param>
        /// <returns></returns>
        public string GetCanStr(byte[] b, String fangxiang)
        {
            // Writes the prefix, then each byte as two uppercase hex digits followed by a space.
            string ls_string = fangxiang;
            foreach (byte b1 in b)
            {
                ls_string += b1.ToString("X").PadLeft(2, '0') + " ";
            }
            return ls_string;
        }
        /// <summary>
        /// 把Btye数组转换为can格式字符串
        /// </summary>
        /// <param name="b">字符数组</param>
        /// <param name="fangxiang">方向</param>
        /// <param name="len">长度</param>
        /// <returns></returns>
        public string GetCanStr(byte[] b, String fangxiang, int len)
        {
            // Only the first len bytes are written. A len larger than the array throws.
            string ls_string = fangxiang;
            for (int i = 0; i < len; i++)
            {
                ls_string += (b[i]).ToString("X2") + " ";
            }
            return ls_string;
        }
        /// <summary>
        /// 把can格式字符串转换为Btye数组
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public byte[] ZALDETEC_Getbyte_ForStr(string a)
        {
            // Reads two hex digits per byte: "FC00" gives {0xFC, 0x00}. An odd-length string
            // yields null, and so does any pair that is not hex.
            byte[] ll = null;
            try
            {
                if (a.Length % 2 == 0)
                {
                    ll = new byte[a.Length / 2];
                    for (int i = 0; i < a.Length / 2; i++)
                    {
                        ll[i] = System.Convert.ToByte(a.Substring(i * 2, 2), 16);
                    }
                }
            }
            catch (Exception) { return null; }
            return ll;
        }
        #region 结构体序列化反序列化
        /// <summary>
        /// 转换字节数组为结构体
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public Object BytesToStuct(byte[] bytes, Type type)
        {
            // Returns null when the array is shorter than the marshalled size. Bytes beyond that
            // size are ignored.
            int size = Marshal.SizeOf(type);
            //byte数组长度小于struct的size，返回null
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间  
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体  
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);

            return obj;
        }
        /// <summary>
        /// 结构体转byte数组
        /// </summary>
        /// <param name="structObj">要转换的结构体</param>
        /// <returns>转换后的byte数组</returns>
        public byte[] StructToBytes(object structObj)
        {
            //得到结构体的大小  
            int size = Marshal.SizeOf(structObj);
            //创建byte数组  
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将结构体拷到分配好的内存空间  
            Marshal.StructureToPtr(structObj, structPtr, false);
            //从内存空间拷到byte数组  
            Marshal.Copy(structPtr, bytes, 0, size);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回byte数组  
            return bytes;
        }
        /// <summary>
        /// Packed to 1-byte alignment, so the layout is 19 bytes with no padding: header, 2-byte
        /// length, command, channel, frame count, 4-byte ID, 8 data bytes and checksum.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct FCCANStr
        {
            public byte header;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] len;
            public byte ID;
            public byte SID;
            public byte cannum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] CANID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
            public byte Checksum;
        };
        /// <summary>
        /// Packed layout of 11 bytes: three single bytes followed by 8 data bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct EOLStrunct
        {
            public byte Canindex;
            public byte tag;
            public byte DataorConfig;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;
        };
        #endregion
        /// <summary>
        /// 拆包处理接收数据
        /// </summary>
        /// <param name="msgdata"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public byte[][] ii拆包处理(byte[] msgdata, int size)
        {
            try
            {
                // Bytes left over from the previous call go in front before splitting. With
                // leftovers, only the first size bytes of msgdata are used; without them, the
                // whole array is passed on. An exception gives a one-element array whose element
                // is null.
                List<byte[]> msg = new List<byte[]>();
                if (LastData.Count > 0)
                {
                    byte[] MsgDatabye = new byte[size + LastData.Count];
                    byte[] ls_lastData = LastData.ToArray();
                    Buffer.BlockCopy(ls_lastData, 0, MsgDatabye, 0, LastData.Count);
                    Buffer.BlockCopy(msgdata, 0, MsgDatabye, ls_lastData.Length, size);
                    LastData.Clear();
                    JieDuanData(MsgDatabye, ref msg, 0);
                }
                else
                {
                    JieDuanData(msgdata, ref msg, 0);
                }
                return msg.ToArray();
            }
            catch (Exception)
            {
                return new byte[1][];
            }
        }
        /// <summary>
        /// Carry-over between calls. JieDuanData appends to it, and ii拆包处理 empties it when it uses
        /// the contents.
        /// </summary>
        private List<byte> LastData=new List<byte>(); 
        /// <summary>
        /// 分包处理数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="ii包组"></param>
        /// <param name="index"></param>
        public void JieDuanData(byte[] data, ref List<byte[]> ii包组, int index)
        {
            try
            {
                // The header test looks at data[0] only, at every recursion level. A packet's
                // length is the big-endian value at index + 1 and index + 2, plus 3, so FC 00 03
                // 38 11 48 is one 6-byte packet. The recursion continues at the byte after each
                // packet.
                if (data[0] == 0xFC)
                {

                    if (index + 2 < data.Length)
                    {
                        int cat = (data[index + 1] << 8) | data[index + 2];

                        byte[] ii包 = new byte[cat + 3];
                        // A packet whose stated length runs past the buffer makes this copy throw.
                        // The catch below then keeps the packets found so far and stores nothing
                        // in LastData.
                        Buffer.BlockCopy(data, index, ii包, 0, cat + 3);
                        ii包组.Add(ii包);
                        index = index + cat + 3;
                        if (index < data.Length)
                        {
                            JieDuanData(data, ref ii包组, index);
                        }
                    }
                    else
                    {
                        // With fewer than three bytes left, the length cannot be read yet. The
                        // bytes wait in LastData for the next call.
                        for (int i = index; i < data.Length; i++)
                        {
                            LastData.Add(data[i]);
                        }
                    }

                }
                else if (data[0] == 0x55)
                {
                    // A buffer that starts with 0x55 is not split; it is stored whole in LastData.
                    for (int i = index; i < data.Length; i++)
                    {
                        LastData.Add(data[i]);
                    }
                }
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// KLINE读   FC 00 0B 08 01 配置 
        /// </summary>
        public byte[] KLINEsend01(byte[] senddata, byte[] sendid)
        {
            // Sends two setup commands, then FC 00, a length byte, 08 01, the byte 0x80 + n, two
            // ID bytes, the n data bytes, an inner sum and the outer checksum. For n = 2 the frame
            // is 12 bytes long, with length byte 9 and the inner sum at index 10. n must stay
            // below 128 for the 0x80 + n byte. Waits for 0x48.
            SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381148"), 0x38);
            SendCmd(ZALDETEC_Getbyte_ForStr("FC00090103000028A00707DF"), 0x01);
            Thread.Sleep(10);
            byte[] Datasend = new byte[senddata.Length + 10];
            Datasend[0] = 252;
            Datasend[1] = 0;
            Datasend[2] = (byte)(senddata.Length + 7);
            Datasend[3] = 0x08;
            Datasend[4] = 0x01;
            Datasend[5] = (byte)(128 + senddata.Length);
            Datasend[6] = sendid[0];
            Datasend[7] = sendid[1];
            for (int i = 0; i < senddata.Length; i++)
            {
                Datasend[8 + i] = senddata[i];
            }
            byte Checksum = 0x00;
            // The inner sum covers indices 5 to n + 7, from the 0x80 + n byte through the last
            // data byte, and wraps at 256.
            for (int i = 0; i < senddata.Length + 4 - 1; i++)
            {
                Checksum += Datasend[i + 5];
            }
            Datasend[senddata.Length + 8] = Checksum;
            Checksum = 0x00;
            for (int i = 0; i < Datasend.Length - 1; i++)
            {
                Checksum += Datasend[i];
            }
            Datasend[senddata.Length + 9] = Checksum;
            Send(Datasend);
            return BeginReadSingleFrame(0x08);
        }
        /// <summary>
       /// KLINE读   FC 00 0B 08 00 无配置
       /// </summary>
        public byte[] KLINEsend00(byte[] senddata, byte[] sendid)
        {
            // Same frame as KLINEsend01 with 00 in place of 01. It skips the two setup commands
            // and sends after a 10 ms pause.
            Thread.Sleep(10);
            byte[] Datasend = new byte[senddata.Length + 10];
            Datasend[0] = 252;
            Datasend[1] = 0;
            Datasend[2] = (byte)(senddata.Length + 7);
            Datasend[3] = 0x08;
            Datasend[4] = 0x00;
            Datasend[5] = (byte)(128 + senddata.Length);
            Datasend[6] = sendid[0];
            Datasend[7] = sendid[1];
            for (int i = 0; i < senddata.Length; i++)
            {
                Datasend[8 + i] = senddata[i];
            }
            byte Checksum = 0x00;
            for (int i = 0; i < senddata.Length + 4 - 1; i++)
            {
                Checksum += Datasend[i + 5];
            }
            Datasend[senddata.Length + 8] = Checksum;
            Checksum = 0x00;
            for (int i = 0; i < Datasend.Length - 1; i++)
            {
                Checksum += Datasend[i];
            }
            Datasend[senddata.Length + 9] = Checksum;
            Send(Datasend);
            return BeginReadSingleFrame(0x08);
        }
        public void ReadVersion(ref string softversion, ref string cpuid, ref string hardversiondate, ref string hardversionpsn)
        {
            try
            {
                // Sends three queries; the text in each reply starts at byte 4. For the first two
                // replies the count is the reply's length byte minus 2, into arrays of 13 and 16
                // bytes. The third reply gives 8 bytes from index 9 and 12 bytes from index 22. A
                // missing first reply returns at once. A short later reply throws, the exception
                // is swallowed, and the remaining strings stay unchanged.
                byte[] ls_byte = new byte[1];

                SendCmd2(ZALDETEC_Getbyte_ForStr("FC00023533"), 0x35, ref ls_byte);
                if (ls_byte.Length < 3) { return; }
                byte[] softversiondata = new byte[13];
                for (int i = 0; i < ls_byte[2] - 2; i++)
                {
                    softversiondata[i] = ls_byte[4 + i];
                }
                softversion = ByteoAsiicString(softversiondata);

                SendCmd2(ZALDETEC_Getbyte_ForStr("FC00023634"), 0x36, ref ls_byte);
                byte[] cpuiddata = new byte[16];
                for (int i = 0; i < ls_byte[2] - 2; i++)
                {
                    cpuiddata[i] = ls_byte[4 + i];
                }
                cpuid = ByteoAsiicString(cpuiddata);

                SendCmd2(ZALDETEC_Getbyte_ForStr("FC00023735"), 0x37, ref ls_byte);
                byte[] hardversiondatedata = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    hardversiondatedata[i] = ls_byte[9+ i];
                }
                hardversiondate = ByteoAsiicString(hardversiondatedata);

                byte[] hardversionpsndata = new byte[12];
                for (int i = 0; i < 12; i++)
                {
                    hardversionpsndata[i] = ls_byte[22 + i];
                }
                hardversionpsn = ByteoAsiicString(hardversionpsndata);
            }
            catch (Exception)
            {                
            }

        }
        public static string ByteoAsiicString(byte[] lschar)
        {
            // Each byte becomes the char with the same code, and NUL padding turns into spaces:
            // {0x41, 0x00} gives "A ".
            string ls_str = "";
            if (lschar != null)
            {
                for (int i = 0; i < lschar.Length; i++)
                {
                    ls_str += ((char)lschar[i]).ToString();
                }
            }
            return ls_str.Replace('\0', ' ');
        }
        /// <summary>
        /// Set true after a successful connect or bus detection. CloseSocket and a failed detection
        /// set it false.
        /// </summary>
        public bool resultTag
        {
            get;set;
        }


        /// <summary>
        /// Filled by GetDevinfo. ChlTagDex holds the channel code FT_Write accepts in byte 0, and
        /// Butlv the bit-rate code it accepts in byte 9.
        /// </summary>
        public CmdDataID PCAN { get; set; }
        public CmdDataID DCAN { get; set; }
        public void GetDevinfo()
        {
            // Scans channel 1, then channel 2, and stops at the first channel with traffic. That
            // channel becomes PCAN with its detected rate, and the other becomes DCAN with code 1.
            // Butlv is rate / 250000 − 1, so 250k gives 0 and 500k gives 1. PCAN and DCAN are
            // reset first, so they stay zero if nothing is found.
            SendCmd(ZALDETEC_Getbyte_ForStr("FC0003381100"), 0x38);
            PCAN = new CmdDataID();
            DCAN = new CmdDataID();
            CmdDataID ls_PCAN,ls_DCAN;
            int cing = 0;
            for (byte canchnl = 1; canchnl < 3; canchnl++)
            {
                 
                var ret1 = ScanCANBot(canchnl);
                if (ret1 != Butedate.B000k)
                {
                    if (canchnl == 1)
                    {
                        ls_PCAN.ChlTagDex = 0x48;
                        ls_PCAN.DataTagDex = 0x43;
                        ls_PCAN.Butlv = (int)ret1 / 250000 - 1;
                        ls_DCAN.ChlTagDex = 0x49;
                        ls_DCAN.DataTagDex = 0x4D;
                        ls_DCAN.Butlv = 1;
                    }
                    else
                    {
                        ls_PCAN.ChlTagDex = 0x49;
                        ls_PCAN.DataTagDex = 0x4D;
                        ls_PCAN.Butlv = (int)ret1 / 250000 - 1;
                        ls_DCAN.ChlTagDex = 0x48;
                        ls_DCAN.DataTagDex = 0x43;
                        ls_DCAN.Butlv = 1;
                    }
                    DCAN = ls_DCAN;
                    PCAN = ls_PCAN;
                    // Sets the filter on the found channel to this fixed ID with type 2 before
                    // reporting success.
                    SetFiller1939(canchnl, new byte[] { 0x18,0xda,0x00,0x00 }); 
                    resultTag = true;
                    AddDataJieshou?.Invoke(ls_PCAN, ls_DCAN, resultTag);
                    AddResult?.Invoke("OK", resultTag);
                    AddTxtResult?.Invoke("OK");
                    break;
                }
                else
                {
                    cing++;
                }
            }
            // cing reaches 2 only when both scans found nothing. A direct request on channel 1 at
            // 500k then decides the result.
            if (cing==2)
            {
                if (TestConnectGBCM_DBCU())
                {
                    ls_PCAN.ChlTagDex = 0x48;
                    ls_PCAN.DataTagDex = 0x43;
                    ls_PCAN.Butlv = 1;
                    ls_DCAN.ChlTagDex = 0x48;
                    ls_DCAN.DataTagDex = 0x43;
                    ls_DCAN.Butlv = 1;
                    resultTag = true;
                    AddDataJieshou?.Invoke(ls_PCAN, ls_DCAN, resultTag);
                    AddResult?.Invoke("OK", resultTag);
                    AddTxtResult?.Invoke("OK");
                    return;
                }
                resultTag = false;
                AddResult?.Invoke("总线检测失败，请手动选择!Please manually select the vehicle architecture", true);
                AddTxtResult?.Invoke("总线检测失败，请手动选择!Please manually select the vehicle architecture");
            }
        }

        //检测总线是否通讯正常
        private bool TestConnectGBCM_DBCU()
        {
            // For each ID byte, F4 then F3, it configures channel 1 at 500k through FT_Write's
            // record format, queues a fixed 8-byte request and polls FT_Read six times 100 ms
            // apart. A reply counts when FT_Read fills the whole 11-byte buffer with 0x7E at index
            // 4. The configuration stays at the last ID tried.
            int BytesRead = 11;
            byte[] resendid = {0xF4,0xF3};            
            byte[] datastr11=new byte[11];
            foreach (byte s in resendid)
            {
                datastr11[0] = 0x45;
                datastr11[1] = s;
                datastr11[2] = 0x21;
                datastr11[3] = 0xda;
                datastr11[4] = 0x18;
                datastr11[5] = 0x21;
                datastr11[6] = s;
                datastr11[7] = 0xda;
                datastr11[8] = 0x18;
                datastr11[9] = 0x01;
                FT_Write(IntPtr.Zero, datastr11, 11, ref BytesRead);
                byte[] testdata =new byte[] { 0x02, 0x3E, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                // Queued directly, so the sender thread sends it within about 10 ms under the
                // transmit ID just set.
                this.SendCANDataBuffer.Enqueue(testdata);
                for (int j = 0; j < 6; j++)
                {
                    byte[] buffer = new byte[11];
                    FT_Read(IntPtr.Zero, ref buffer, 11, ref BytesRead);
                    if ((BytesRead == 11) && buffer[4] == 0x7E)
                    {
                        return true;
                    }
                    Thread.Sleep(100);
                }
            }
            return false;
        }
        public void SetCANConfig2()
        {
            // Sends three literal frames straight through the socket, 50 ms apart. There is no
            // logging, checksum or reply wait; each literal carries its own last byte.
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430010031"));
            Thread.Sleep(50);
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430020032"));
            Thread.Sleep(50);
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430040034")); //推荐设置
            Thread.Sleep(50);
        }
        public void SetCANConfig_lc()
        {
            // Same as SetCANConfig2 with different literals. ls_VCUSendConsecutiveFrame calls it
            // before sending.
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430010132"));     //修改此处实现波特率设定220108
            Thread.Sleep(50);
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430020133"));
            Thread.Sleep(50);
            client.Send(ZALDETEC_Getbyte_ForStr("FC000430040135")); //推荐设置
            Thread.Sleep(50);
        }
        //发送Can报文接口
        public int SendCanMsg_lc(byte[] data, byte id, byte[] len, double sleep)
        {
            // sleep is in milliseconds and goes through Sleep, so its precision depends on
            // SleepType. The return value is always 1.
            if (sleep > 0)
            {
                Sleep(sleep);
            }
            SendData_lc(data, id, len);
            return 1;
        }
        public int SendCanMsg_lcsend(byte[] data, byte id, byte[] len, double sleep)
        {
            if (sleep > 0)
            {
                Sleep(sleep);
            }
            SendData_lcsend(data, id, len);
            return 1;
        }
        //旧版发送Can报文函数
        public void SendData_lc(byte[] bs,byte id,byte[] len)
        {
            try
            {
                // Empties the current ID's receive queue before sending, so FT_Read afterwards
                // sees only later frames. If revCANid has no entry, the indexer throws, nothing is
                // sent and the error goes only to the console. The frame carries RevdCANIDstr as
                // its ID.
                CanPack pack = CanDataPack[revCANid];
                //清空接收缓存
                pack.Data = new ConcurrentQueue<byte[]>();
                CanDataPack[revCANid] = pack;
                client.Send(GetCMDData_lc(canConfig.Chal, RevdCANIDstr, bs, id, len));
            }
            catch (Exception err)
            {
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:dd:ffff") + " err:" + err.Message);
            }
        }
        //发送Can报文函数
        public void SendData_lcsend(byte[] bs, byte id, byte[] len)
        {
            try
            {
                // Same as SendData_lc, but the frame carries SendCANIDstr followed by
                // RevdCANIDstr.
                CanPack pack = CanDataPack[revCANid];
                //清空接收缓存
                pack.Data = new ConcurrentQueue<byte[]>();
                CanDataPack[revCANid] = pack;
                client.Send(GetCMDData_lcsend(canConfig.Chal, SendCANIDstr, bs, id, len));
            }
            catch (Exception err)
            {
                Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:dd:ffff") + " err:" + err.Message);
            }
        }
        //旧版发送Can报文函数
        private byte[] GetCMDData_lc(byte chnl, byte[] txcanid, byte[] candata,byte cmdid, byte[] len)
        {
            // The frame size is the length field plus 3, and len is copied in as the big-endian
            // length bytes. The ID goes in bytes 5..8 and candata from byte 9, so candata must fit
            // in size − 10 bytes. A len of 0x001B gives 30 bytes: 9 header bytes, 20 data bytes
            // and the checksum.
            byte[] cmdfram = new byte[Ftxx2dl.ByteToInt16(len) + 3];
            cmdfram[0] = 0xfc;
            cmdfram[1] = len[0];
            cmdfram[2] = len[1];
            cmdfram[3] = cmdid;
            cmdfram[4] = chnl;
            for (int i = 0; i < 4; i++)
            {
                cmdfram[i + 5] = txcanid[i];
            }
            for (int i = 0; i < candata.Length; i++)
            {
                cmdfram[i + 9] = candata[i];
            }
            uint XOR_count = 0;
            for (int i = 0; i < cmdfram.Length - 1; i++)
            {
                XOR_count += (uint)(cmdfram[i]);
            }
            cmdfram[cmdfram.Length - 1] = (byte)(XOR_count & 0xff);
            return cmdfram;
        }
        public static int ByteToInt16(byte[] b)
        {
            // Big-endian 16-bit value, or 0 unless the array has exactly two bytes: {0x00, 0x1B}
            // gives 27. The short cast makes values of 0x8000 and above negative.
            int cat = 0;
            if (b.Length == 2)
            {
                cat = (short)(b[0] << 8 | b[1]);
            }
            return cat;
        }
        //发送反馈收Can报文函数
        private byte[] GetCMDData_lcsend(byte chnl, byte[] txcanid, byte[] candata, byte cmdid, byte[] len)
        {
            // Like GetCMDData_lc, with the receive ID added at bytes 9..12 and data from byte 13.
            // For n data bytes the caller passes length n + 11, giving an (n + 14)-byte frame that
            // ends in the checksum. The frame is logged here, since it does not go through Send.
            byte[] cmdfram = new byte[Ftxx2dl.ByteToInt16(len) + 3];
            cmdfram[0] = 0xfc;
            cmdfram[1] = len[0];
            cmdfram[2] = len[1];
            cmdfram[3] = cmdid;
            cmdfram[4] = chnl;
            for (int i = 0; i < 4; i++)
            {
                cmdfram[i + 5] = txcanid[i];
            }
            cmdfram[9] = RevdCANIDstr[0];
            cmdfram[10] = RevdCANIDstr[1];
            cmdfram[11] = RevdCANIDstr[2];
            cmdfram[12] = RevdCANIDstr[3];
            for (int i = 0; i < candata.Length; i++)
            {
                cmdfram[i + 13] = candata[i];
            }
            uint XOR_count = 0;
            for (int i = 0; i < cmdfram.Length - 1; i++)
            {
                XOR_count += (uint)(cmdfram[i]);
            }
            cmdfram[cmdfram.Length - 1] = (byte)(XOR_count & 0xff);

            var timeSpan =  DateTime.Now - IniTime;
            if (IsRecoderLog)
            {
                this.sw.WriteLine(GetCanStr(cmdfram, timeSpan.TotalSeconds.ToString("0.0000") + "->:  "));
            }

            return cmdfram;
        }

        //旧版本的DBCU请求更新函数
        public void ls_VCUSendConsecutiveFrame(byte[] buffer, double SendSleepTime)
        {
            // Sends two frames. The first has a fixed 20-byte body with command 0x10 that holds
            // SendCANIDstr and a byte derived from SendSleepTime; the second is buffer minus its
            // first two bytes, with command 0x05. Each send first waits SendSleepTime ms. buffer
            // needs at least 2 bytes.
            SetCANConfig_lc();
            byte[] SendFrame1 = new byte[1];
            if (SendSleepTime > 0 && SendSleepTime < 1)
            {
                // A gap under 1 ms takes the first decimal digit, so 0.3 gives 0xF3. This follows
                // the ISO 15765-2 STmin code for 100 to 900 µs steps. A gap of 0 and larger gaps are
                // rounded to whole milliseconds.
                string ls_sachi = SendSleepTime.ToString().Substring(2, 1);
                // Only the first decimal digit counts: 0.05 gives 0xF0 and 0.95 gives 0xF9.
                SendFrame1[0] = Convert.ToByte(0xF0 + Convert.ToInt32(ls_sachi));
            }
            else
            {
                // Math.Round rounds halves to even, so 2.5 gives 2. A negative value makes
                // Convert.ToByte throw.
                SendFrame1[0] = Convert.ToByte(Math.Round(SendSleepTime));

            }

            byte[] SendFrame = { 0x1F, 0xFF, 0x36, 0x01, 0x56, 0x78, 0x9A, 0xCD, SendCANIDstr[0], SendCANIDstr[1], SendCANIDstr[2], SendCANIDstr[3], 0x30, 0x00, SendFrame1[0], 0x55, 0x55, 0x55, 0x55, 0x55 };
            byte[] frmlen = { 0x00, 0x1B };
            SendCanMsg_lc(SendFrame, 0x10, frmlen, SendSleepTime);
            byte[] sendbytebuffer = new byte[buffer.Length - 2];
            for (int i = 0; i < sendbytebuffer.Length; i++)
            {
                sendbytebuffer[i] = buffer[i + 2];
            }
            // The length field is the data length plus 11, for GetCMDData_lcsend's 13 header bytes
            // and checksum minus the 3 bytes the field does not count.
            frmlen = Int16ToByte(sendbytebuffer.Length + 11);
            SendCanMsg_lcsend(sendbytebuffer, 0x05, frmlen, SendSleepTime);
        }
        /// <summary>
        /// 将Int16类型转换为Byte数组
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public static byte[] Int16ToByte(int u)
        {
            // Keeps the low 16 bits, high byte first: 300 gives {0x01, 0x2C}. Higher bits are
            // dropped.
            byte[] byteTemp = new byte[2] { 0x00, (byte)u };
            byteTemp[0] = (byte)(u >> 8);
            return byteTemp;
        }
        public void OpenFile(string path)
        {
            // Closes any open log, then opens path for appending, or recreates the file when it is
            // missing or larger than 20 × 1024 × 1024 bytes. LogTxt is only tested for being
            // non-empty; path chooses the file. AutoFlush writes each line through at once.
            if (LogTxt != "")
            {
                CloseFile();
                IsRecoderLog = true;
                FileMode fileMode = FileMode.Append;
                if (File.Exists(path))
                {
                    FileInfo fi = new FileInfo(path);
                    if (fi.Length > 20971520)//如果文件大小大于20MB，删除原文件
                    {
                        fileMode = FileMode.Create;
                    }
                }
                else
                {
                    fileMode = FileMode.Create;
                }

                DfStream = new FileStream(path, fileMode, FileAccess.Write);//文件不会被覆盖，重复运行程序时，总保存数据到文件尾部
                sw = new StreamWriter(DfStream, Encoding.ASCII);//创建写入文件
                 sw.AutoFlush = true;
            }

        }
        public void CloseFile()
        {
            // Acts only while recording. Clearing the flag first makes later calls of Send,
            // ReadCallback and GetCMDData_lcsend skip logging.
            if (IsRecoderLog)
            {
                IsRecoderLog=false;
                sw.Flush();
                sw.Close();
                DfStream.Close();
            }
        }
        public void ReceiveMessage()
        {
            // Never returns, so it occupies whichever thread calls it. It writes queued frames
            // from messageQueue to the log and sleeps 100 ms when the queue is empty. sw must
            // exist, so OpenFile has to run first.
            while (true)
            {
                if (messageQueue.TryDequeue(out var data))
                {
                    var timeSpan = DateTime.Now - IniTime;
                    this.sw.WriteLine(GetCanStr(data, timeSpan.TotalSeconds.ToString("0.0000") + "->:  "));
                }
                else
                {
                    Thread.Sleep(100);
                }                
            }
        }
        #region 成员定义
        // Thread signal.线程信号  
        public static ManualResetEvent allDone = new ManualResetEvent(false);

        /// <summary>
        /// Per-receive state passed through BeginReceive. One instance and its buffer are reused
        /// for every read, and ReadCallback copies the bytes out before re-arming.
        /// </summary>
        public class StateObject
        {
            // Client socket.  
            public Socket workSocket = null;
            // Size of receive buffer.  
            public const int BufferSize = 1500;
            // Receive buffer.  
            public byte[] buffer = new byte[BufferSize];
            // Received data string.  
            public StringBuilder sb = new StringBuilder();
            public bool isMayPass = true;
        }

        #endregion

        /// <summary>
        /// Channel settings last sent to the device. Chal starts at 0xFF, so it differs from any
        /// channel that FT_Write selects.
        /// </summary>
        public class CanConfig
        {
            public byte Chal;
            public Butedate butedate;
            public byte CANH;
            public byte CANL;
            public CanConfig()
            {
                this.Chal = 0xff;
            }
        };
        /// <summary>
        /// A struct, so reading it from CanDataPack yields a copy, and callers write it back after
        /// replacing Data. Data is a reference, so enqueueing through a copy still reaches the
        /// shared queue.
        /// </summary>
        public struct CanPack
        {
            public string CANID;
            public ConcurrentQueue<byte[]> Data;
        }
        public struct CmdDataID
        {
            public int DataTagDex;
            public int ChlTagDex;
            public int Butlv;
        }
        /// <summary>
        /// Sent as one byte by SetSamplePoint.
        /// </summary>
        private enum SamplePoint
        {
            C90 = 0x01,
            C85 = 0x02,
            C80 = 0x03,
            C75 = 0x04,
            C70 = 0x05,
            C65 = 0x06
        }
        /// <summary>
        /// ID-type code carried in SetFiller's frames.
        /// </summary>
        private enum ExOrStand
        {
            stand = 0x01,
            extend = 0x02
        }
        /// <summary>
        /// The same standard/extended choice coded for SendMilPack's frames, which use 0 and 1
        /// instead of 1 and 2.
        /// </summary>
        private enum ExOrStand2
        {
            stand = 0x00,
            extend = 0x01
        }
        /// <summary>
        /// Values are bit rates in bit/s, sent as four bytes by SetOpenPort. The scans return B000k
        /// when they find no rate.
        /// </summary>
        public enum Butedate
        {
            B1000k = 1000000,
            B500k = 500000,
            B250k = 250000,
            B000k = 000000
        }

        /// <summary>
        /// Queues between Eol.Class.ScanDevInfo (which names this class FtDeviceDriver) and the
        /// box when its DongLuQianh setting is on: syscan holds frames to send, syscanBox the
        /// bytes received; busytime is how many ~1 ms waits a read makes.
        /// </summary>
        public static ConcurrentQueue<byte[]> syscan = new ConcurrentQueue<byte[]>();
        public static ConcurrentQueue<byte[]> syscanBox = new ConcurrentQueue<byte[]>();
        public static uint busytime = 1000;
    }

}
