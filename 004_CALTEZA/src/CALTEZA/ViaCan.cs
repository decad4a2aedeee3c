/*
 * Wraps a native CAN and K-line adapter library behind instance methods that return 0 on success;
 * most failures add a fixed multiple of 4096 to the driver's code to show which step failed. The
 * CAN side runs OpenCanBus to initialise, reset, open and start listening, then CanWrite and
 * CanRead exchange frames, and StopCanBus undoes the sequence in reverse. The K-line side starts
 * with OpenKBus, which performs a start-up exchange, sets IComMode to 1 and launches a background
 * thread running Send3E. KWrite and KRead raise the shared INoMsg counter on each success, and
 * Send3E sends a two-byte request whenever that counter stayed unchanged across a 2000 sleep. Any
 * K-line failure, or CloseKBus, sets IComMode back to 0, which ends that thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CALTEZA
{
    public class ViaCan
    {
        #region 相关接口函数声明
        /// <summary>
        /// Entry points of the native adapter library, all cdecl; the wrappers below treat a
        /// returned 0 as success and any other value as a driver error code.
        /// </summary>
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint Init_Device();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint InitCommunicationToDevice();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Close_Device();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint ResetviaCan();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint Delay(UInt32 dwMillSeconds);

        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetviaCanInfo(ref byte pFirmware, ref byte pHardware, ref byte pSerialNum, ref byte pDate);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint SetviaCanInfo(ref byte pFirmware, ref byte pHardware, ref byte pSerialNum, ref byte pDate);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint OpenCanBus(UInt16 baudRate, byte BTR0, byte BTR1);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CloseCanBus();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint ClearCanTxBuffer();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint ClearCanRxBuffer();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint StartCanListenning();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint StopCanListenning();
        /// <summary>
        /// Fills up to three received frames in one call through out-pointers, each as id,
        /// timestamp, channel, status, length and two 32-bit data words, and writes how many frames
        /// were delivered to nMsgCnt.
        /// </summary>
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe uint Can_Read(uint* rid, uint* dwTimeStamp, byte* channel, byte* canStatus, byte* ucLen, uint* rdata1, uint* rdata2, uint* rid1, uint* dwTimeStamp1, byte* channel1, byte* canStatus1, byte* ucLen1, uint* rdata11, uint* rdata21, uint* rid2, uint* dwTimeStamp2, byte* channel2, byte* canStatus2, byte* ucLen2, uint* rdata12, uint* rdata22, int* nMsgCnt);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint Can_Write(uint id, byte length, byte[] data);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint Can_WriteMuti(uint[] id, byte[] len, byte[] data, int nCnt);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint GetCanBufferStatus(ref int nMsgCnt);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint StartReadBufferData();
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint AddPeriodicTxMsg(tPeriodMsg periodMsg);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint RemovePeriodicTxMsg(tPeriodMsg periodMsg);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint UpdatePeriodicTxMsgData(tPeriodMsg periodMsg);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint UpdatePeriodicTxMsgTime(tPeriodMsg periodMsg);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe uint StartKlineDiagnostic(byte* pData, byte ucLen);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint UpdateKLineBaudrate(uint uiBaudrate);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe uint SendServiceRequest(byte* pData, byte dwLen, uint dwTimeOut);
        [DllImport("viaCAN_Velmefen.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe uint GetServiceResponse(byte* pData, byte* dwLen, uint dwTimeOut);
        #endregion
        #region CAN口配置
        /// <summary>
        /// 打开CAN总线
        /// </summary>
        /// <param name="uBaudRate"></param>
        /// <returns></returns>
        public uint OpenCanBus(uint uBaudRate)
        {
            uint iRet = 0;
            byte BTR0 = 0;
            byte BTR1 = 0;
            // Only 125, 250, 500 and 1000 are accepted, each mapped to a fixed BTR0/BTR1 pair for
            // the native OpenCanBus; any other rate returns 1 before the device is touched.
            switch (uBaudRate)
            {
                case 125:
                    BTR0 = 0x0b;
                    BTR1 = 0x41;
                    break;
                case 250:
                    BTR0 = 0x05;
                    BTR1 = 0x41;
                    break;
                case 500:
                    BTR0 = 0x02;
                    BTR1 = 0x41;
                    break;
                case 1000:
                    BTR0 = 0x00;
                    BTR1 = 0x18;
                    break;
                default: return 1;
            }
            // Init, communication setup and reset run in this order on every call; iRet is
            // overwritten at each step, so only the reset's status reaches the check below.
            iRet = Init_Device();
            iRet = InitCommunicationToDevice();
            iRet = ResetviaCan();
            // A step-specific offset is added to the driver code: a driver code of 3 becomes 8195
            // here, 12291 if opening the bus fails and 16387 if starting to listen fails.
            if (iRet != 0)
                return iRet + 1 * 8192;

            // The rate is narrowed to 16 bits for the native call; every accepted rate fits.
            UInt16 uiBaudrate = (UInt16)uBaudRate;
            iRet = OpenCanBus(uiBaudrate, BTR0, BTR1);
            if (iRet != 0)
                return iRet + 1 * 8192 + 1 * 4096;
            iRet = StartCanListenning();
            if (iRet != 0)
                return iRet + 1 * 8192 + 1 * 2 * 4096;
            return 0;
        }

        /// <summary>
        /// CAN发送数据函数
        /// </summary>
        /// <param name="canMsg"></param>
        /// <returns></returns>
        public uint CanWrite(tCanMsg canMsg)
        {
            uint iRet = 0;

            // When TELMEZO.ECUConfig.isDelay is set, an empty loop of 5,000,000 iterations holds
            // the caller before every send; the length of the pause depends on the machine.
            if (TELMEZO.ECUConfig.isDelay)
            {
                for (int i = 0; i < 5000000; i++)
                {
                }
            }

            // SCanWrite already adds 20480 to a nonzero driver code and this line adds 20480
            // again, so a driver code of 1 reaches the caller as 40961.
            iRet = SCanWrite(canMsg);
            if (iRet != 0)
                return iRet + 1 * 4096 + 1 * 2 * 4096 + 1 * 2 * 4096;
            // piece is cleared only after a successful send.
            piece = 0;
            return 0;
        }
        /// <summary>
        /// Passes the id, the declared length and the message's own data array to the driver; the
        /// length sent is ucLen as given, not the array's length.
        /// </summary>
        private uint SCanWrite(tCanMsg canMsg)
        {
            uint iRet = 0;
            uint id = canMsg.id;
            byte len = canMsg.ucLen;
            byte[] data = new byte[8];
            data = canMsg.data;
            iRet = Can_Write(id, len, data);
            if (iRet != 0)
                return iRet + 1 * 4096 + 1 * 2 * 4096 + 1 * 2 * 4096;
            return 0;
        }

        /// <summary>
        /// Sends exactly four frames in one driver call; canMsg needs at least four entries, each
        /// with at least eight data bytes, or the indexing throws.
        /// </summary>
        private uint Can_WriteMuti(tCanMsg[] canMsg)
        {
            uint iRet = 0;
            uint[] uiID = new uint[4];
            byte[] ucLen = new byte[4];
            byte[] ucData = new byte[32];

            int iCnt = 4;
            for (int i = 0; i < 4; ++i)
            {
                uiID[i] = canMsg[i].id;
                ucLen[i] = canMsg[i].ucLen;
                for (int j = 0; j < 8; ++j)
                {
                    // Data is flattened at eight bytes per frame whatever ucLen says, so frame i's
                    // byte j lands at i * 8 + j; frame 2 byte 5 goes to index 21.
                    ucData[i * 8 + j] = canMsg[i].data[j];
                }
            }

            iRet = Can_WriteMuti(uiID, ucLen, ucData, iCnt);
            if (iRet != 0)
                return iRet + 1 * 4096 + 1 * 2 * 4096 + 1 * 2 * 4096;

            return 0;
        }
        /// <summary>
        /// A failure returns before the later steps run, adding 24576 if stopping the listener
        /// fails and 28672 if closing the bus fails; Close_Device is reached only when both
        /// succeed.
        /// </summary>
        public uint StopCanBus()
        {
            uint iRet = 0;
            iRet = StopCanListenning();
            if (iRet != 0)
                return iRet + 1 * 4096 + 1 * 2 * 4096 + 1 * 3 * 4096;
            iRet = CloseCanBus();
            if (iRet != 0)
                return iRet + 1 * 4096 + 1 * 2 * 4096 + 1 * 4 * 4096;
            Close_Device();
            return 0;
        }
        /// <summary>
        /// 读CAN总线数据
        /// </summary>
        /// <param name="canMsg"></param>
        /// <returns></returns>
        public unsafe uint CanRead(ref tCanMsg[] canMsg, ref int iNum)
        {
            // canMsg is always replaced by a new three-slot array; slots the driver's count does
            // not cover keep the default value of their element type.
            canMsg = new tCanMsg[3];
            uint iRet = 0;
            uint rid = 0;
            uint rdata1 = 0;
            uint rdata2 = 0;
            uint rid1 = 0;
            uint dwTimeStamp1 = 0;
            uint rid2 = 0;
            uint dwTimeStamp2 = 0;
            uint rdata11 = 0, rdata21 = 0, rdata12 = 0, rdata22 = 0;
            uint dwTimeStamp = 0;
            byte channel = 0;
            byte ucLen = 0;
            byte canStatus = 0;
            byte channel1 = 0;
            byte ucLen1 = 0;
            byte canStatus1 = 0;
            byte channel2 = 0;
            byte ucLen2 = 0;
            byte canStatus2 = 0;
            int nMsgCnt = 0;

            // The targets are stack locals, so taking their addresses needs no pinning; the native
            // call writes its results straight into them.
            uint* uirid = &rid;
            uint* uirdata1 = &rdata1;
            uint* uirdata2 = &rdata2;
            uint* uirid1 = &rid1;
            uint* uidwTimeStamp1 = &dwTimeStamp1;
            uint* uirid2 = &rid2;
            uint* uidwTimeStamp2 = &dwTimeStamp2;
            uint* uirdata11 = &rdata11;
            uint* uirdata21 = &rdata21;
            uint* uirdata12 = &rdata12;
            uint* uirdata22 = &rdata22;
            uint* uidwTimeStamp = &dwTimeStamp;
            byte* ucChannel = &channel;
            byte* ucucLen = &ucLen;
            byte* ucCanStatus = &canStatus;
            byte* ucChannel1 = &channel1;
            byte* ucucLen1 = &ucLen1;
            byte* ucCanStatus1 = &canStatus1;
            byte* ucChannel2 = &channel2;
            byte* ucucLen2 = &ucLen2;
            byte* ucCanStatus2 = &canStatus2;
            int* ucMsgCnt = &nMsgCnt;
            iRet = Can_Read(
                uirid,
                uidwTimeStamp,
                ucChannel,
                ucCanStatus,
                ucucLen,
                uirdata1,
               uirdata2,
               uirid1,
               uidwTimeStamp1,
               ucChannel1,
               ucCanStatus1,
               ucucLen1,
               uirdata11,
               uirdata21,
               uirid2,
               uidwTimeStamp2,
               ucChannel2,
               ucCanStatus2,
               ucucLen2,
               uirdata12,
               uirdata22,
               ucMsgCnt);
            // A failed read is retried once with the same pointers; only the second status is
            // reported, and a nonzero one has 32768 added.
            if (iRet != 0)
                iRet = Can_Read(
                uirid,
                uidwTimeStamp,
                ucChannel,
                ucCanStatus,
                ucucLen,
                uirdata1,
               uirdata2,
               uirid1,
               uidwTimeStamp1,
               ucChannel1,
               ucCanStatus1,
               ucucLen1,
               uirdata11,
               uirdata21,
               uirid2,
               uidwTimeStamp2,
               ucChannel2,
               ucCanStatus2,
               ucucLen2,
               uirdata12,
               uirdata22,
               ucMsgCnt);
            if (iRet != 0)
                return iRet + 2 * 8192 + 1 * 8192 + 1 * 8192;
            // iNum reports the driver's count unchanged, even above 3, although at most three
            // slots are filled.
            iNum = nMsgCnt;
            // Each 32-bit data word is rendered as eight hex digits and split into bytes, most
            // significant first: rdata1 = 0x12345678 gives data[0..3] = 0x12, 0x34, 0x56, 0x78,
            // and rdata2 fills data[4..7] the same way.
            string s1 = Convert.ToString(rdata1, 16).PadLeft(8, '0');
            string s2 = Convert.ToString(rdata2, 16).PadLeft(8, '0');
            canMsg[0].id = rid;
            canMsg[0].ucLen = ucLen;
            canMsg[0].dwTimeStamp = dwTimeStamp;
            canMsg[0].channel = channel;
            canMsg[0].canStatus = canStatus;
            canMsg[0].data = new byte[8];
            for (int i = 0; i < 4; i++)
            {
                canMsg[0].data[i] = System.Convert.ToByte(s1.Substring(i * 2, 2), 16);
            }
            for (int i = 4; i < 8; i++)
            {
                canMsg[0].data[i] = System.Convert.ToByte(s2.Substring((i - 4) * 2, 2), 16);
            }
            // Slot 0 is filled for any count, including 0; slot 1 for a count of 2 or more and
            // slot 2 only for exactly 3, so a count of 4 fills slots 0 and 1 only.
            if (nMsgCnt >= 2)
            {
                s1 = Convert.ToString(rdata11, 16).PadLeft(8, '0');
                s2 = Convert.ToString(rdata21, 16).PadLeft(8, '0');
                canMsg[1].id = rid1;
                canMsg[1].ucLen = ucLen1;
                canMsg[1].dwTimeStamp = dwTimeStamp1;
                canMsg[1].channel = channel1;
                canMsg[1].canStatus = canStatus1;
                canMsg[1].data = new byte[8];
                for (int i = 0; i < 4; i++)
                {
                    canMsg[1].data[i] = System.Convert.ToByte(s1.Substring(i * 2, 2), 16);
                }
                for (int i = 4; i < 8; i++)
                {
                    canMsg[1].data[i] = System.Convert.ToByte(s2.Substring((i - 4) * 2, 2), 16);
                }
            }
            if (nMsgCnt == 3)
            {
                s1 = Convert.ToString(rdata12, 16).PadLeft(8, '0');
                s2 = Convert.ToString(rdata22, 16).PadLeft(8, '0');
                canMsg[2].id = rid2;
                canMsg[2].ucLen = ucLen2;
                canMsg[2].dwTimeStamp = dwTimeStamp2;
                canMsg[2].channel = channel2;
                canMsg[2].canStatus = canStatus2;
                canMsg[2].data = new byte[8];
                for (int i = 0; i < 4; i++)
                {
                    canMsg[2].data[i] = System.Convert.ToByte(s1.Substring(i * 2, 2), 16);
                }
                for (int i = 4; i < 8; i++)
                {
                    canMsg[2].data[i] = System.Convert.ToByte(s2.Substring((i - 4) * 2, 2), 16);
                }
            }
            return 0;
        }


        #endregion

        #region K线通讯接口函数实现

        /// <summary>
        /// 1 while a K-line session is open; OpenKBus only runs its start-up when this is 0, and
        /// Send3E keeps looping only while it is 1.
        /// </summary>
        int IComMode = 0;
        /// <summary>
        /// Count of successful KWrite and KRead calls; Send3E compares it across its sleep to
        /// detect an idle line, and every failure or close sets it back to 0.
        /// </summary>
        int INoMsg = 0;
        /// <summary>
        /// Set to 1 by Send3E for the span of its own exchange, which makes KWrite pause before
        /// sending.
        /// </summary>
        int ISend3e = 0;

        /// <summary>
        /// 打开K线通讯
        /// </summary>
        /// <returns></returns>
        public unsafe uint OpenKBus()
        {
            try
            {
                uint iRet = 0;
                byte ucDataLen = 0;
                byte ucOutDataLen = 0;
                byte[] ucData = new byte[260];
                byte[] ucOutData = new byte[260];
                // Start-up runs only when no session is open; with IComMode at 1 the method
                // returns 0 without touching the device or starting another thread.
                if (IComMode == 0)
                {
                    try
                    {
                        // If the first Init_Device fails, the device is closed and initialised
                        // once more; that second status and any exception thrown in this block are
                        // ignored.
                        iRet = Init_Device();
                        if (iRet != 0)
                        {
                            CloseKBus();
                            Init_Device();
                        }
                    }
                    catch { }
                    iRet = InitCommunicationToDevice();
                    iRet = ResetviaCan();

                    // Both buffers are pinned for the native calls; the request goes out from
                    // ucData and the response lands in ucOutData, with its length in ucOutDataLen.
                    fixed (byte* OData = ucData, IData = ucOutData)
                    {
                        byte* pDataLen = &ucOutDataLen;
                        ucData[0] = 0x81;
                        ucData[1] = 0x10;
                        ucData[2] = 0xF1;
                        ucData[3] = 0x81;
                        ucData[4] = 0x03;
                        ucDataLen = 5;
                        // A failure to send the five-byte start request, or to get a reply within
                        // a timeout of 1000, closes the session and adds 24576 to the driver code.
                        iRet = StartKlineDiagnostic(OData, ucDataLen);
                        if (iRet != 0)
                        {
                            CloseKBus();
                            return iRet + 1 * 8192 + 2 * 4096 + 1 * 8192;
                        }

                        iRet = GetServiceResponse(IData, pDataLen, 1000);
                        if (iRet != 0)
                        {
                            CloseKBus();
                            return iRet + 1 * 8192 + 2 * 4096 + 1 * 8192;
                        }
                        // The reply is accepted only if bytes 3, 4 and 5 match these fixed values;
                        // otherwise the session is closed and 2 is returned.
                        if (ucOutData[3] != 0xC1 || ucOutData[4] != 0xDF || ucOutData[5] != 0x8F)
                        {
                            CloseKBus();
                            return 2;
                        }
                    }
                    // The session is marked open and the Send3E thread started only after the
                    // start-up reply checks out; as a background thread it does not keep the
                    // process alive.
                    IComMode = 1;
                    TSend3E = new Thread(Send3E);
                    TSend3E.IsBackground = true;
                    TSend3E.Start();
                }
                return 0;//通讯成功
            }
            catch
            {
                // Any exception not caught earlier is reported as 4.
                return 4;
            }
        }

        /// <summary>
        /// The thread running Send3E; replacing it makes an older Send3E loop exit at its next
        /// check, because that loop compares this field to itself.
        /// </summary>
        private Thread TSend3E;
        /// <summary>
        /// Monitor locks are re-entrant, so Send3E can call KWrite while it already holds this
        /// lock.
        /// </summary>
        private readonly object k3eLock = new object();
        /// <summary>
        /// Timeout passed by KWrite to SendServiceRequest; public so callers can change it.
        /// </summary>
        public uint time_uint = 60;

        /// <summary>
        /// K线通讯 
        /// </summary>
        /// <returns></returns>
        public unsafe uint KWrite(byte[] SData_byte)
        {
            uint iRet = 0;
            // If a keep-alive exchange is running, this waits 200 ms. The send itself is
            // serialised with the keep-alive exchange.
            if (ISend3e == 1)
            {
                Thread.Sleep(200);
            }
            byte[] ucData = new byte[260];
            byte len_byte = 0;
            // Frames shorter than 0x3C bytes are copied as is with a one-byte sum appended, and
            // the sent length is SData_byte[0] plus 2, not the array's length; {0x01, 0x3E}
            // becomes 01 3E 3F with length 3. An empty array throws at SData_byte[0].
            if (SData_byte.Length < 0x3C)
            {
                len_byte = SData_byte[0];
                int sum = 0;
                for (int i = 0; i < SData_byte.Length; ++i)
                {
                    ucData[i] = SData_byte[i];
                    sum += SData_byte[i];
                }
                // The cast keeps only the low eight bits of the sum: bytes summing to 0x1A3 give
                // 0xA3.
                ucData[SData_byte.Length] = (byte)(sum);
                len_byte += 2;
            }
            else
            {
                // Longer frames get a leading 0x00 before the copied bytes and the appended sum,
                // so the length is SData_byte[0] plus 3; the zero does not change the sum.
                len_byte = SData_byte[0];
                int sum = 0;
                ucData[0] = 0x00;
                for (int i = 0; i < SData_byte.Length; ++i)
                {
                    ucData[i + 1] = SData_byte[i];
                    sum += SData_byte[i];
                }
                ucData[SData_byte.Length + 1] = (byte)(sum);
                len_byte += 3;
            }

            lock (k3eLock)
            {
                fixed (byte* pvData = ucData)
                {
                    iRet = SendServiceRequest(pvData, len_byte, time_uint);
                    if (iRet != 0)
                    {
                        // A failed send ends the session: IComMode 0 stops Send3E, and the driver
                        // code is returned with no offset.
                        IComMode = 0;
                        INoMsg = 0;
                        return iRet;
                    }
                }
                // Each successful send counts as line activity, which postpones the next Send3E
                // request.
                INoMsg += 1;
            }
            return 0;//发送成功
        }
        /// <summary>
        /// K线正文数据读取 
        /// </summary>
        /// <returns></returns>
        public unsafe uint KRead(ref byte[] rData_byte, ref byte len_byte)
        {
            uint iRet = 0;
            byte ucOutDataLen = 0;
            byte[] o_rData_byte = new byte[260];
            int sum = 0;
            fixed (byte* ucOutData = o_rData_byte)
            {
                byte* pDataLen = &ucOutDataLen;
                // Waits up to 500 for the reply; len_byte is set before the status check, so the
                // caller sees the driver's length even on failure, when 24576 is added to the
                // code.
                iRet = GetServiceResponse(ucOutData, pDataLen, 500); ;
                len_byte = ucOutDataLen;
                if (iRet != 0)
                {
                    IComMode = 0;
                    INoMsg = 0;
                    return iRet + 1 * 8192 + 2 * 4096 + 1 * 8192;
                }
                INoMsg += 1;
            }

            // A reply starting with a nonzero byte is copied whole; one starting with 0x00 is
            // copied without that byte, so rData_byte then holds len_byte - 1 bytes. rData_byte
            // must be at least that long.
            if (o_rData_byte[0] != 0)
            {
                for (int i = 0; i < len_byte; i++)
                {
                    rData_byte[i] = o_rData_byte[i];
                    sum += o_rData_byte[i];
                }
                // The last byte must equal the low eight bits of the sum of the bytes before it:
                // 01 3E 3F passes since 0x01 + 0x3E = 0x3F. A mismatch ends the session and
                // returns 2.
                if (o_rData_byte[len_byte - 1] != (byte)(sum - o_rData_byte[len_byte - 1]))
                {
                    IComMode = 0;
                    INoMsg = 0;
                    return 2;
                }
            }
            else
            {
                for (int i = 0; i < len_byte - 1; i++)
                {
                    rData_byte[i] = o_rData_byte[i + 1];
                    sum += o_rData_byte[i + 1];
                }
                // The leading 0x00 is left out of the sum, which it would not alter, so this check
                // matches the branch above.
                if (o_rData_byte[len_byte - 1] != (byte)(sum - o_rData_byte[len_byte - 1]))
                {
                    IComMode = 0;
                    INoMsg = 0;
                    return 2;
                }
            }
            return 0;//发送成功
        }

        /// <summary>
        /// 修改K线通讯波特率
        /// </summary>
        /// <param name="uiBaudrate"></param>
        /// <returns></returns>
        public uint UpdateKBaudrate(uint uiBaudrate)
        {
            uint iRet = 0;
            // The driver's status is returned as is, with no offset added.
            iRet = UpdateKLineBaudrate(uiBaudrate);
            return iRet;
        }

        /// <summary>
        /// 停止K线通讯通讯接口
        /// </summary>
        /// <returns></returns>
        public uint CloseKBus()
        {
            try
            {
                // Resetting IComMode ends the Send3E loop at its next check; the method returns 0
                // even if closing the device throws.
                IComMode = 0;
                INoMsg = 0;
                Close_Device();
                return 0;//通讯成功
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 线程发送3e函数
        /// </summary>
        private void Send3E()
        {
            int iNo = 0;
            uint iRet = 0;
            // Loops while the session is open and this thread is still the current TSend3E; a new
            // thread started by OpenKBus makes this one exit.
            while (IComMode == 1 && TSend3E == Thread.CurrentThread)
            {
                // The count is sampled before the 2000 sleep and compared after it under the lock,
                // so the request goes out only when no KWrite or KRead succeeded in between, and
                // never from a replaced thread.
                iNo = INoMsg;
                Thread.Sleep(2000);
                lock (k3eLock)
                if (iNo == INoMsg && TSend3E == Thread.CurrentThread)
                {
                    ISend3e = 1;
                    byte[] ucData;
                    byte len_byte;
                    byte[] rData_byte;
                    byte rlen_byte = 0;
                    // KWrite frames this as 01 3E 3F with length 3 and KRead takes the reply; both
                    // raise INoMsg on success, so the next round again waits for an idle period.
                    ucData = new byte[2] { 0x01, 0x3E };
                    len_byte = (byte)ucData.Length;
                    iRet = KWrite(ucData);
                    // Any failure clears the session state and ends the thread; OpenKBus must run
                    // again to restart it.
                    if (iRet != 0)
                    {
                        IComMode = 0;
                        INoMsg = 0;
                        return;
                    }
                    rData_byte = new byte[260];
                    iRet = KRead(ref rData_byte, ref rlen_byte);
                    if (iRet != 0)
                    {
                        IComMode = 0;
                        INoMsg = 0;
                        return;
                    }
                    ISend3e = 0;
                }
            }
        }

        #endregion

        /// <summary>
        /// piece is cleared by each successful CanWrite.
        /// </summary>
        private tCanMsg[] canSend = new tCanMsg[4];
        private int iLenData = 0;
        private int piece = 0;

    }
}
