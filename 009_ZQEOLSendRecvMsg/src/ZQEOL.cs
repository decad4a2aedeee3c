/*
 * Drives a CAN adapter through the FTDI D2XX driver by writing fixed 11-byte command frames to one
 * device handle and polling it for received CAN data. A constructor either adopts an open handle
 * from the caller or opens device 0. It then writes a setup frame holding the frame-type byte, the
 * send and receive IDs and a baud code, sends a probe message and waits up to one second for a
 * reply. If the reply's first byte is not 0x7E, it sets Canindex to 0x4D, picks an alternate
 * frame-type byte and rewrites the setup frame. Later sends wrap up to 8 payload bytes through
 * Datamaker. Receives repeatedly write a two-byte poll request and read an 11-byte answer, and all
 * of these calls share the handle, Canindex, frametype and baudrate fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace ZQEOLSendRecvMsg
{
    public class ZQEOL
    {
        /// <summary>
        /// The values follow declaration order from 0, so the members must keep this order to line
        /// up with the integer codes the native calls return.
        /// </summary>
        private enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_NOT_SUPPORTED,
            FT_OTHER_ERROR
        };

        [DllImport("ftd2xx.dll")]
        private static extern FT_STATUS FT_Open(int iDevice, ref IntPtr ftHandle);

        [DllImport("ftd2xx.dll")]
        private static extern FT_STATUS FT_Close(IntPtr ftHandle);

        [DllImport("ftd2xx.dll")]
        private static extern FT_STATUS FT_Write(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        [DllImport("ftd2xx.dll")]
        private static extern uint FT_Read(IntPtr hWrite, byte[] Sendatabuff, int count, ref int nBytes);

        /// <summary>
        /// Used only by Sleep, which busy-waits by reading this counter in a loop.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceCounter(ref   long x);

        [DllImport("kernel32.dll")]
        private static extern short QueryPerformanceFrequency(ref   long x);// 获取时钟频率 

        /// <summary>
        /// Counter ticks per second; the high-precision Sleep path reloads it on every call.
        /// </summary>
        private long freq = 0;
        /// <summary>
        /// 0 selects the busy-wait path in Sleep and 1 selects Thread.Sleep; nothing in this class
        /// changes it, so every delay busy-waits.
        /// </summary>
        private int SleepType = 0;
        /// <summary>
        /// -1 marks "no device"; the constructors treat both -1 and 0 as unusable, and TOOL_Init
        /// turns a 0 left by FT_Open back into -1.
        /// </summary>
        private IntPtr hDevice = (IntPtr)(-1);
        private IntPtr hWrite = (IntPtr)(-1);
        private IntPtr hRead = (IntPtr)(-1);
        /// <summary>
        /// First byte of every frame Datamaker builds. A failed probe sets it to 0x4D, and that
        /// value also makes ChangeCANID choose the alternate frame-type bytes.
        /// </summary>
        private byte Canindex = 0x43;
        /// <summary>
        /// Byte 0 of the setup frame; the ID constructor sets 0x45 for a 4-digit receive ID and
        /// 0x48 for an 8-digit one.
        /// </summary>
        private byte frametype = 0x48;//0x45 0x48
        /// <summary>
        /// Byte 9 of the setup frame: 1000 maps to 0x02, 500 to 0x01 and 250 to 0x00, and any other
        /// baudRate keeps this default.
        /// </summary>
        private byte baudrate = 0x02;
        byte[] receivebuffer = new byte[8];
        /// <summary>
        /// Uses the caller's handle only when it is neither -1 nor 0, otherwise opens device 0
        /// itself; then configures and probes with the fixed IDs in InitCANID().
        /// </summary>
        public ZQEOL(IntPtr openHandle)
        {
            if (openHandle != (IntPtr)(-1) && openHandle != (IntPtr)0)
            {
                hDevice = openHandle;
                hWrite = openHandle;
                hRead = openHandle;
            }
            else
            {
                TOOL_Init();
            }
            InitCANID();
        }
        /// <summary>
        /// Same handle rule as the other constructor, but the baud code and frame type come from
        /// the arguments before the setup and probe run.
        /// </summary>
        public ZQEOL(IntPtr openHandle, string hexSendCanID, string hexReceiveCanID, int baudRate)
        {
            if (openHandle != (IntPtr)(-1) && openHandle != (IntPtr)0)
            {
                hDevice = openHandle;
                hWrite = openHandle;
                hRead = openHandle;
            }
            else
            {
                TOOL_Init();
            }
            switch (baudRate)
            {
                case 1000:
                    baudrate = 0x02;
                    break;
                case 500:
                    baudrate = 0x01;
                    break;
                case 250:
                    baudrate = 0x00;
                    break;
            }
            // Only the receive ID's length picks the frame type; lengths other than 4 or 8 keep
            // the default 0x48.
            switch(hexReceiveCanID.Length)
            {
                case 4://11位
                    frametype = 0x45;
                    break;
                case 8://29位
                    frametype = 0x48;
                    break;
            }
            InitCANID(hexSendCanID, hexReceiveCanID);
        }

        /// <summary>
        /// Rewrites the IDs without probing. The frame type depends on the Canindex left by the
        /// earlier probe: after a failed probe it is 0x4D, so an 8-digit receive ID gives 0x49
        /// rather than 0x48. Other lengths keep the current frametype.
        /// </summary>
        public void ChangeCANID(string hexSendCanID, string hexReceiveCanID)
        {
            switch (hexReceiveCanID.Length)
            {
                case 4://11位
                    frametype = (byte)(Canindex == 0x4D ? 0x46 : 0x45);
                    break;
                case 8://29位
                    frametype = (byte)(Canindex == 0x4D ? 0x49 : 0x48);
                    break;
            }
            SwitchCANID(hexSendCanID, hexReceiveCanID);
        }

        /// <summary>
        /// Closes any handle it already holds before opening device index 0, then points both the
        /// read and write handles at the new one.
        /// </summary>
        private void TOOL_Init()
        {
            if (hDevice != (IntPtr)(-1) && hDevice != (IntPtr)0)
            {
                FT_Close(hDevice);
                hDevice = (IntPtr)0;
            }
            FT_Open(0, ref hDevice);
            if (hDevice == (IntPtr)0)
            {
                hDevice = (IntPtr)(-1);
            }
            hWrite = hDevice;
            hRead = hDevice;
        }
        /// <summary>
        /// Writes a setup frame with fixed ID bytes, then sends a probe whose first byte 0x02
        /// counts the bytes after it, the same layout BeginReadSingleFrame decodes.
        /// </summary>
        private void InitCANID()
        {
            byte[] data = new byte[11];
            data[0] = frametype;
            data[1] = 0xF1;
            data[2] = 0x00;
            data[3] = 0xDA;
            data[4] = 0x18;
            data[5] = 0x00;
            data[6] = 0xF1;
            data[7] = 0xDA;
            data[8] = 0x18;
            data[9] = baudrate;
            // Only 10 of the 11 bytes are set; byte 10 stays 0.
            CanWrite(data);
            data = new byte[8];
            data[0] = 0x02;
            data[1] = 0x3E;
            data[2] = 0x00;
            SendCanMsg(data, 1);
            // Polls every 15 ms for up to 1 second. On timeout the result is a single zero byte,
            // which fails the 0x7E test below and so also leads to the fallback setup.
            byte[] receivedata = BeginReadSingleFrame(1, 15);
            if (receivedata.Length > 0)
            {
                if (receivedata[0] != 0x7E)
                {
                    data = new byte[11];
                    Canindex = 0x4D;//使用标准帧格式
                    data[0] = 0x49;//发送 使用标准帧 29位标识符
                    data[1] = 0xF1;
                    data[2] = 0x00;
                    data[3] = 0xDA;
                    data[4] = 0x18;
                    data[5] = 0x00;
                    data[6] = 0xF1;
                    data[7] = 0xDA;
                    data[8] = 0x18;
                    data[9] = baudrate;
                    CanWrite(data);
                }
            }
            else
            {
                data = new byte[11];
                Canindex = 0x4D;//使用标准帧格式
                data[0] = 0x49;//发送 使用标准帧 29位标识符
                data[1] = 0xF1;
                data[2] = 0x00;
                data[3] = 0xDA;
                data[4] = 0x18;
                data[5] = 0x00;
                data[6] = 0xF1;
                data[7] = 0xDA;
                data[8] = 0x18;
                data[9] = baudrate;
                CanWrite(data);
            }
        }
        /// <summary>
        /// Hex strings are parsed two digits per byte, left to right, then written least
        /// significant byte first. Example: "18DA00F1" gives hsid 18 DA 00 F1, so data[1..4]
        /// becomes F1 00 DA 18. A short ID such as "07E0" gives 07 E0 00 00 and is written as 00 00
        /// E0 07. An odd-length string makes Substring throw, and more than 8 digits overruns the
        /// 4-byte array.
        /// </summary>
        private void InitCANID(string hexSendCanID, string hexReceiveCanID)
        {
            byte[] hsid = new byte[4];
            byte[] hrid = new byte[4];
            int index = 0;
            for (index = 0; index < hexSendCanID.Length; index += 2)
            {
                hsid[index / 2] = Convert.ToByte(hexSendCanID.Substring(index, 2), 16);
            }
            // After the loop, index is the string length rounded up to even, so halving it gives
            // the count of filled bytes; the rest are zeroed.
            index /= 2;
            for (; index < hsid.Length; index++)
            {
                hsid[index] = 0;
            }
            for (index = 0; index < hexReceiveCanID.Length; index += 2)
            {
                hrid[index / 2] = Convert.ToByte(hexReceiveCanID.Substring(index, 2), 16);
            }
            index /= 2;
            for (; index < hrid.Length; index++)
            {
                hrid[index] = 0;
            }
            byte[] data = new byte[11];
            data[0] = frametype;
            data[1] = hsid[3];
            data[2] = hsid[2];
            data[3] = hsid[1];
            data[4] = hsid[0];
            data[5] = hrid[3];
            data[6] = hrid[2];
            data[7] = hrid[1];
            data[8] = hrid[0];
            data[9] = baudrate;
            CanWrite(data);
            data = new byte[8];
            data[0] = 0x02;
            data[1] = 0x3E;
            data[2] = 0x00;
            SendCanMsg(data, 1);
            byte[] receivedata = BeginReadSingleFrame(1, 15);
            if (receivedata.Length > 0)
            {
                if (receivedata[0] != 0x7E)
                {
                    data = new byte[11];
                    Canindex = 0x4D;//使用标准帧格式
                    // Uses the same pairs as ChangeCANID with Canindex 0x4D: 0x48 becomes 0x49 and
                    // 0x45 becomes 0x46, and any other value is left as it is.
                    switch (frametype)
                    {
                        case 0x48:
                            frametype = 0x49;//29位
                            break;
                        case 0x45:
                            frametype = 0x46;//11位
                            break;
                    }
                    data[0] = frametype;
                    data[1] = hsid[3];
                    data[2] = hsid[2];
                    data[3] = hsid[1];
                    data[4] = hsid[0];
                    data[5] = hrid[3];
                    data[6] = hrid[2];
                    data[7] = hrid[1];
                    data[8] = hrid[0];
                    data[9] = baudrate;
                    CanWrite(data);
                }
            }
            else
            {
                data = new byte[11];
                Canindex = 0x4D;//使用标准帧格式
                switch (frametype)
                {
                    case 0x48:
                        frametype = 0x49;//29位
                        break;
                    case 0x45:
                        frametype = 0x46;//11位
                        break;
                }
                data[0] = frametype;
                data[1] = hsid[3];
                data[2] = hsid[2];
                data[3] = hsid[1];
                data[4] = hsid[0];
                data[5] = hrid[3];
                data[6] = hrid[2];
                data[7] = hrid[1];
                data[8] = hrid[0];
                data[9] = baudrate;
                CanWrite(data);
            }
        }
        /// <summary>
        /// Same parsing and byte order as InitCANID, but it writes only the setup frame, with no
        /// probe and no fallback.
        /// </summary>
        private void SwitchCANID(string hexSendCanID, string hexReceiveCanID)
        {
            byte[] hsid = new byte[4];
            byte[] hrid = new byte[4];
            int index = 0;
            for (index = 0; index < hexSendCanID.Length; index += 2)
            {
                hsid[index / 2] = Convert.ToByte(hexSendCanID.Substring(index, 2), 16);
            }
            index /= 2;
            for (; index < hsid.Length; index++)
            {
                hsid[index] = 0;
            }
            for (index = 0; index < hexReceiveCanID.Length; index += 2)
            {
                hrid[index / 2] = Convert.ToByte(hexReceiveCanID.Substring(index, 2), 16);
            }
            index /= 2;
            for (; index < hrid.Length; index++)
            {
                hrid[index] = 0;
            }
            byte[] data = new byte[11];
            data[0] = frametype;
            data[1] = hsid[3];
            data[2] = hsid[2];
            data[3] = hsid[1];
            data[4] = hsid[0];
            data[5] = hrid[3];
            data[6] = hrid[2];
            data[7] = hrid[1];
            data[8] = hrid[0];
            data[9] = baudrate;
            CanWrite(data);
        }
        /// <summary>
        /// Each round waits Time ms, writes the poll request, waits 2 ms and reads 11 bytes, of
        /// which bytes 3 to 10 carry the CAN payload. A zero at byte 3 means nothing arrived, and
        /// polling continues until TimeOutSecend seconds have passed.
        /// </summary>
        private byte[] BeginReadSingleFrame(double TimeOutSecend, int Time)
        {
            byte[] receivedata = new byte[11];
            byte[] templist = new byte[8];
            bool RS = true;
            int res = 0;
            byte[] RSdata = new byte[2];
            DateTime sTime = DateTime.Now;
            byte[] sdata = new byte[1];
            while (RS)
            {
                Sleep(Time);
                RSdata[0] = 0x52;//读取解析器信息帧 读取完毕后将会处理的CAN帧
                RSdata[1] = 0x43;
                receivedata = new byte[11];
                FT_Write(hWrite, RSdata, 2, ref res);
                Sleep(2);
                FT_Read(hRead, receivedata, 11, ref res);
                templist = new byte[8];
                templist[0] = receivedata[3];
                templist[1] = receivedata[4];
                templist[2] = receivedata[5];
                templist[3] = receivedata[6];
                templist[4] = receivedata[7];
                templist[5] = receivedata[8];
                templist[6] = receivedata[9];
                templist[7] = receivedata[10];
                if (receivedata[3] != 0)
                {
                    // A high nibble of 0 means the first byte is a length, and that many following
                    // bytes are returned. Example: a payload of 02 7E 00 ... returns {7E, 00}.
                    // Lengths above 7 leave the extra positions zero because only 8 payload bytes
                    // exist.
                    switch (templist[0] >> 4)
                    {
                        case 0x00://单帧
                            sdata = new byte[templist[0]];
                            for (int i = 1; i <= templist[0]; i++)
                            {
                                if (i < templist.Length)
                                {
                                    sdata[i - 1] = templist[i];
                                }
                            }
                            RS = false;
                            break;
                        // Otherwise it returns an array of templist[0] + 1 bytes with all 8
                        // payload bytes at the start. Example: a first byte of 0x10 yields 17
                        // bytes, the last 9 of them zero.
                        default:
                            sdata = new byte[templist[0] + 1];
                            for (int i = 0; i < templist.Length; i++)
                            {
                                sdata[i] = templist[i];
                            }
                            RS = false;
                            break;
                    }
                    break;
                }
                else
                {
                    // The timeout is checked only after an empty poll; the caller then gets a
                    // single zero byte.
                    if ((DateTime.Now - sTime).TotalSeconds >= TimeOutSecend)
                    {
                        sdata = new byte[1];
                        break;
                    }
                }
            }
            return sdata;
        }
        /// <summary>
        /// Always writes exactly 11 bytes, so the buffer must hold at least that many; it returns
        /// the byte count the driver reports.
        /// </summary>
        private int CanWrite(byte[] Sendatabuff)
        {
            int res = 0;
            FT_Write(hWrite, Sendatabuff, 11, ref res);
            return res;
        }
        /// <summary>
        /// Copies at most 8 bytes into a zero-filled buffer. For example, 3 data bytes are sent
        /// followed by five zeros, after a 1 ms pause in SendCanMsg.
        /// </summary>
        public int SendVelmefenToPelvozo(byte[] sendID, byte[] data)
        {
            int res = 0;
            byte[] tool = new byte[8];
            int lenth = data.Length <= 8 ? data.Length : 8;
            for (int i = 0; i < lenth; i++)
            {
                tool[i] = data[i];
            }
            res = SendCanMsg(tool, 1);
            return res;
        }
        /// <summary>
        /// Polls like BeginReadSingleFrame, using delayTime between rounds and a fixed 5-second
        /// timeout, but returns all 8 payload bytes without decoding them. The return value is the
        /// first payload byte, which is nonzero on success. On timeout it returns 0 and data
        /// becomes one zero byte.
        /// </summary>
        public int ReceiveVelmefenToPelvozo(ref byte[] receiveid, ref byte[] data, int delayTime)
        {
            double TimeOutSecend = 5;
            byte[] receivedata = new byte[11];
            byte[] templist = new byte[8];
            bool RS = true;
            int res = 0;
            data = new byte[8];
            byte[] RSdata = new byte[2];
            DateTime sTime = DateTime.Now;
            while (RS)
            {
                Sleep(delayTime);
                RSdata[0] = 0x52;//读取解析器信息帧 读取完毕后将会处理的CAN帧
                RSdata[1] = 0x43;
                receivedata = new byte[11];
                FT_Write(hWrite, RSdata, 2, ref res);
                Sleep(2);
                FT_Read(hRead, receivedata, 11, ref res);
                templist = new byte[8];
                templist[0] = receivedata[3];
                templist[1] = receivedata[4];
                templist[2] = receivedata[5];
                templist[3] = receivedata[6];
                templist[4] = receivedata[7];
                templist[5] = receivedata[8];
                templist[6] = receivedata[9];
                templist[7] = receivedata[10];
                if (receivedata[3] != 0)
                {
                    for (int i = 0; i < templist.Length; i++)
                    {
                        data[i] = templist[i];
                    }
                    res = templist[0];
                    RS = false;
                    break;
                }
                else
                {
                    if ((DateTime.Now - sTime).TotalSeconds >= TimeOutSecend)
                    {
                        data = new byte[1];
                        res = 0;
                        RS = false;
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// The optional wait runs before the write, so consecutive sends are spaced by at least
        /// sleep ms.
        /// </summary>
        private int SendCanMsg(byte[] data, double sleep)
        {
            int res = 0;
            byte[] tool = Datamaker(data);
            if (sleep > 0)
            {
                Sleep(sleep);
            }
            FT_Write(hWrite, tool, 11, ref res);
            return res;
        }
        /// <summary>
        /// Byte 0 is Canindex, bytes 1 and 2 are fixed, and bytes 3 to 10 hold the payload. Data
        /// over 8 bytes is cut off, and positions past a shorter payload stay 0xFF; a 3-byte
        /// payload leaves bytes 6 to 10 at 0xFF.
        /// </summary>
        private byte[] Datamaker(byte[] data)
        {
            byte[] res = new byte[11];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = 0xFF;
            }
            res[0] = Canindex;
            res[1] = 0x01;
            res[2] = 0x0B;
            for (int i = 3; i < 11; i++)
            {
                if ((i - 3) < data.Length)
                {
                    res[i] = data[i - 3];
                }
            }
            return res;
        }
        /// <summary>
        /// delay_Time is in milliseconds; the busy-wait path keeps the CPU busy for the whole
        /// delay.
        /// </summary>
        private void Sleep(double delay_Time)
        {
            if (SleepType == 0)//延时函数 高精度
            {
                long Initial = 0;//用于存放系统滴答定时器真实计数值  
                long starttime = 0;//用于存放该软件启动时的系统滴答定时器值  
                long endtime;//用于存放要求延时多少滴结束时的计数值  
                long realtime;//从软件启动起过去了多少个滴答定时器计数值	
                QueryPerformanceFrequency(ref freq);//这一步是必须的，取出 offset value or frequency value即时钟频率
                //因为计数值对不同芯片不成固定关系，所以接下来的语句必不可少，用于得到毫秒延时函数和滴答定时计数值的对应关系
                endtime = (long)(delay_Time * freq / 1000);//endtime是delay_time所代表的计数值	
                QueryPerformanceCounter(ref starttime);//取得系统滴答定时器当前值
                do
                {
                    QueryPerformanceCounter(ref Initial);//不断读取系统滴答定时计数值
                    realtime = Initial - starttime;//通过当前值与初始值相减，即得到这段延时内过去了多少个系统滴答定时器计数值
                } while (realtime < endtime);//判断，若没有达到endtime（需求的计数值）则继续执行do循环中的判断语句
            }
            else if (SleepType == 1)//sleep函数
            {
                // Fractional milliseconds are truncated here, so a 1.5 ms delay sleeps for 1 ms.
                System.Threading.Thread.Sleep((int)delay_Time);
            }
        }
    }
}
