/*
 * Detects which channel of an attached USB box answers, stores the matching pair of command and
 * data channel indexes in PCAN and DCAN, and sets resultTag to say whether detection succeeded.
 * GetDevinfo picks a path by device type. WCCAN asks an Ftxx2dl object to scan channels 1 and 2,
 * while PCAN runs BlackBox2G, which opens device 0 through ftd2xx.dll and tries two channel bytes
 * with GetSetButlv. GetSetButlv writes a marshalled ConfgCAN for each of two baud codes and treats
 * the channel as answering once ReadCANDataTObuffer finds queued bytes. Every write and read uses
 * the shared hDevice_newbox handle, which BlackBox2G opens.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;


namespace Ft_xx2_dll
{
    public class ScanDevInfo
    {
        /// <summary>
        /// 盒子类型。2:USB2盒子, 3:USB3盒子
        /// </summary>
        public int Devtype { get; set; }

        /// <summary>
        /// Clears PCAN and DCAN to zeroed pairs, then fills them from the first scanned channel
        /// whose result differs from FT_OK; the index decides the mapping, e.g. index 1 gives PCAN
        /// command 72 and data 67, index 2 gives PCAN 73 and 77.
        /// </summary>
        public void GetDevinfo(int Devtype, Ftxx2dl ftxx2Dl)
        {
            PCAN = new CmdDataID();
            DCAN = new CmdDataID();
            CmdDataID data1;
            CmdDataID data2;
            int Numdlg=0;
            // Any Devtype other than WCCAN or PCAN leaves both pairs zeroed and resultTag at its
            // previous value.
            if (Devtype == (int)CANType.WCCAN)
            {
                for (byte i = 1; i < 3; i++)
                {
                    // A status other than FT_OK marks the channel as found here; an FT_OK result
                    // only counts towards Numdlg.
                    if ((int)ftxx2Dl.ScanCANBot(i) != (int)FT_STATUS.FT_OK)
                    {
                        if (i == 1)
                        {
                            data1.CMDChlDex = 72;
                            data1.DataChlDex = 67;
                            data2.CMDChlDex = 73;
                            data2.DataChlDex = 77;
                        }
                        else
                        {
                            data1.CMDChlDex = 73;
                            data1.DataChlDex = 77;
                            data2.CMDChlDex = 72;
                            data2.DataChlDex = 67;
                        }
                        DCAN = data2;
                        PCAN = data1;
                        resultTag = true;
                        break;
                    }   
                    else
                    {        
                        Numdlg++;
                    }
                }
                // Numdlg reaches 2 only when both scans returned FT_OK, so no mapping was chosen.
                if (Numdlg == 2)
                {
                    resultTag = false;
                }
            }
            else if (Devtype == (int)CANType.PCAN)
            {//黑盒子usb2.0
                //开启另外方法
                BlackBox2G();
                return;
            }
        }

     

         /// <summary>
         /// Handle shared by all driver calls: IntPtr.Zero before any open, INVALID_HANDLE_VALUE
         /// (-1) after a failed FT_Open.
         /// </summary>
         nint hDevice_newbox = System.IntPtr.Zero;
         nint INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Set when the object is created; the start and end console lines print seconds elapsed
        /// since then.
        /// </summary>
        DateTime startdate = DateTime.Now;
        /// <summary>
        /// 黑盒子USB2.0检测方法
        /// </summary>
        public void BlackBox2G()
        {
            //FT_Close先关闭原先的
            FT_Close(hDevice_newbox);
            hDevice_newbox = IntPtr.Zero;

            //当前打开设备（g_cl.Devindex默认从0打开设备F30--index=0；可通过最大可插设备数来识别）

            if (hDevice_newbox != INVALID_HANDLE_VALUE && hDevice_newbox != System.IntPtr.Zero)
            {
                FT_Close(hDevice_newbox);
                hDevice_newbox = IntPtr.Zero;


            }


             // On a failed open the handle becomes -1 and resultTag false, and no channel is
             // probed, so PCAN and DCAN keep their current values.
             if (FT_Open(0, ref hDevice_newbox) != FT_STATUS.FT_OK)
             {
                 hDevice_newbox = INVALID_HANDLE_VALUE;
                 resultTag = false;
                 return;
             }
            if (hDevice_newbox == IntPtr.Zero)
                    hDevice_newbox = INVALID_HANDLE_VALUE;

            CmdDataID data1;
            CmdDataID data2;
            int Numdlg = 0;
            // Marks a scan as running; GetSetButlv clears it when a channel replies.
            IsScanBotl = true;
            Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 开始");
            // Probes channel bytes 0x70 and 0x71 in turn and stops at the first whose GetSetButlv
            // result is not B000k.
            for (byte i = 0x70; i < 0x72; i++)
            {
                if (GetSetButlv(i) != BLBoxButedate.B000k)
                {
                    if (i == 0x48)
                    {
                        data1.CMDChlDex = 72;
                        data1.DataChlDex = 67;
                        data2.CMDChlDex = 73;
                        data2.DataChlDex = 77;
                    }
                    else
                    {
                        data1.CMDChlDex = 73;
                        data1.DataChlDex = 77;
                        data2.CMDChlDex = 72;
                        data2.DataChlDex = 67;
                    }
                    DCAN = data2;
                    PCAN = data1;
                    resultTag = true;
                    break;
                }
                else
                {
                    Numdlg++;
                }
            }
            // Both channels gave B000k, so detection failed.
            if (Numdlg == 2)
            {
                resultTag = false;
            }
        }

        bool IsScanBotl;
   
        /// <summary>
        /// Passes FT_Read's status straight back as a uint; the number of bytes actually read comes
        /// back in nBytes.
        /// </summary>
        public static uint Read_2box(nint hWrite, byte[] Sendatabuff, int count, ref int nBytes)
        {
          return  FT_Read(hWrite, Sendatabuff, count, ref nBytes);
        }

        /// <summary>
        /// One entry per ReadCANDataTObuffer call, possibly empty; GetSetButlv checks only the
        /// latest entry and clears the list after a reply.
        /// </summary>
        List<byte[]> logbuffer=new List<byte[]>();
        /// <summary>
        /// Sends a two-byte command, asks the driver how many bytes wait in its receive queue and
        /// reads exactly that many, so with 0 queued bytes the added entry is a zero-length array.
        /// </summary>
        public void ReadCANDataTObuffer()
        {
            int write_length = 0;
            byte[] ZigbeeData = new byte[2];
            ZigbeeData[0] = 0x50;
            ZigbeeData[1] = 0x00;
          
                byte[] ReadZigbeeData = new byte[8];
            int INQueueCount = 8;
            Write_2box(hDevice_newbox, ZigbeeData, 2, ref write_length);
             FT_GetQueueStatus(hDevice_newbox, ref INQueueCount);
               ReadZigbeeData=new byte[INQueueCount];

                Read_2box(hDevice_newbox, ReadZigbeeData, INQueueCount, ref write_length);
            logbuffer.Add(ReadZigbeeData);

        }
        /// <summary>
        /// 判断是符合0,4,1kpbs的波特率
        /// </summary>
    public enum BLBoxButedate
    {
        B1000k = 2,
          B500k = 1,
        B250k = 0,
        B000k=-1 
    }
    /// <summary>
    /// Packed to 1 byte so the struct marshals to 7 bytes: Chl, SID, Butlv, then the four CANID
    /// bytes in that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConfgCAN
        {
            public byte Chl; //USB通道标识
            public byte SID;//标准帧扩展帧，0标准帧，1扩展帧
            public byte Butlv;//波特率00-1M，01-500K，02-250K，03-125K
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] CANID;    //canid 
        }


        /// <summary>
        /// 转置波特率
        /// </summary>
        /// <param name="chl">CAN通道标识</param>
        /// <returns></returns>
        private BLBoxButedate GetSetButlv(byte chl)
        {
            // Starts as B000k, the result when no rate gets a reply. Enum.GetValues orders members
            // by unsigned value, so the loop meets B250k, B500k, B1000k, then B000k (-1 read as
            // 0xFFFFFFFF), and only B250k and B500k are tried.
            BLBoxButedate butData = BLBoxButedate.B000k;
            ConfgCAN ca;
            //先设置小波特率
            foreach (BLBoxButedate item in Enum.GetValues(butData.GetType()))
            {
                butData = item;
                if (butData != BLBoxButedate.B000k && butData != BLBoxButedate.B1000k)
                {
                    ca = new ConfgCAN();
                    // The enum value itself is sent as the rate byte: 0 for B250k, 1 for B500k.
                    ca.Butlv = (byte)butData;
                    ca.Chl = chl;//
                    ca.SID = 1;
                    ca.CANID = new byte[4] { 0x00, 0x04, 0xf0, 0x0c }; //当前DLCID
                    byte[] canconfgparm = StructToBytes(ca);
                    // The write byte count is the length of the 7 bytes StructToBytes yields.
                    CanWrite(canconfgparm, canconfgparm.Length);
                    // Gives the box 500 ms to answer before the queue is read, so a silent channel
                    // costs about one second for its two rates.
                    Thread.Sleep(500);
                    ReadCANDataTObuffer();
                    // ReadCANDataTObuffer always adds an entry, so only a latest entry holding
                    // bytes counts as data.
                    if (logbuffer.Count > 0 && logbuffer[logbuffer.Count - 1].Length > 0)
                    {
                        IsScanBotl = false;
                        logbuffer.Clear();
                        Console.WriteLine((DateTime.Now - startdate).TotalMilliseconds / 1000 + ": 结束");
                        return butData;           
                    }
                    else
                    {
                        butData = BLBoxButedate.B000k;//默认复位
                    }
                }
            }

            if (IsScanBotl)
            {
                butData = BLBoxButedate.B000k;
            }

            return butData;
    }

        /// <summary>
        /// 结构体转字节流
        /// </summary>
        /// <param name="structObj"></param>
        /// <returns></returns>
        public byte[] StructToBytes(object structObj)
        {
            // Copies a marshalable struct's unmanaged layout into a new byte array through a
            // temporary HGlobal buffer that is freed before returning; for ConfgCAN that is 7
            // bytes.
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];

            nint structPtr = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(structObj, structPtr, false);

            Marshal.Copy(structPtr, bytes, 0, size);

            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }


        /// <summary>
        /// 停止接收CAN数据
        /// </summary>
        public void StopReadCan()
        {
            // Only sends when a handle was opened successfully; otherwise the call does nothing.
            if (hDevice_newbox != INVALID_HANDLE_VALUE && hDevice_newbox != IntPtr.Zero)
            {
                //CMD =0x65 设置CAN标识名称
                byte[] ZigbeeData = new byte[1];
                ZigbeeData[0] = 0x65;
          
                byte[] ReadZigbeeData = new byte[1];
       
                    try
                    {
                        // The byte count handed to the driver is the length of the one-byte buffer.
                        CanWrite(ZigbeeData, ZigbeeData.Length);
                    // Waits 50 ms after the command; any exception from the write is discarded.
                    Thread.Sleep(50);
                }
                    catch (Exception err)
                    {
                    }
                
            }
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        /// <param name="Sendatabuff"></param>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public int CanWrite(byte[] Sendatabuff, int cnt)
        {
            // Returns the byte count reported through write_length, starting at 0, rather than a
            // status.
            int write_length = 0;
            Write_2box(hDevice_newbox, Sendatabuff, cnt, ref write_length);


            return write_length;
        }

        public static int Write_2box(nint hWrite, byte[] Sendatabuff, int count, ref int nBytes)
        {
            // Returns 0 whatever FT_Write reports; callers learn the outcome only from nBytes.
            int BitCod = 0;
            FT_Write(hWrite, Sendatabuff, count, ref nBytes);
            return BitCod;
        }
        #region  ftd2xx.dll 动态链接库protypes  dll文件设置COPY TO Outut FILE Alages
        [StructLayout(LayoutKind.Sequential)]
        public struct CmdDataID
        {
            public int DataChlDex;
            public int CMDChlDex;
        }

        /// <summary>
        /// DCAN and PCAN select a pair in GetCmdDataID; WCCAN and PCAN select the detection path in
        /// GetDevinfo.
        /// </summary>
        public enum CANType
        {
            DCAN = 1,
            PCAN = 2,
            WCCAN = 3
        }

    
        public enum FT_STATUS
        {
            FT_OK = 0x00,
            /// <summary>
            /// Members after FT_OK count up by one, e.g. FT_INVALID_HANDLE is 1, FT_IO_ERROR 4,
            /// FT_OTHER_ERROR 18.
            /// </summary>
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
        /// <summary>
        /// True after a channel mapping was chosen, false after a failed open or when no channel
        /// was picked.
        /// </summary>
        public bool resultTag { get; set; }

        public CmdDataID PCAN { get; set; }
        public CmdDataID DCAN { get; set; }


        #region           public CmdDataID property 属性
         /// <summary>
        /// 命令 标准帧为0x48  扩展帧为0x49
        /// </summary>        
       /// <param name="cANType"></param>
       /// <returns></returns>
       public CmdDataID GetCmdDataID(CANType cANType)
        {
            // WCCAN or any other value returns this zeroed pair.
            CmdDataID curDataID=new CmdDataID();
        if (cANType==CANType.DCAN)
            {
                curDataID = DCAN ;
            }
       else if (cANType == CANType.PCAN)
            {
                curDataID =PCAN;
            }
            return curDataID;
        }
        #endregion


#endregion
        #region       FT655驱动DLL for UOB2 Device ScanFT

        //function prototypes

        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_Open(int iDevice, ref nint ftHandle);
     
        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_Close(nint ftHandle);
        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_Write(nint hWrite, byte[] Sendatabuff, Int32 count, ref Int32 nBytes);
        [DllImport("ftd2xx.dll")]
        public static extern FT_STATUS FT_GetQueueStatus(nint hWrite, ref Int32 nBytes);
        [DllImport("ftd2xx.dll")]
        public static extern uint FT_Read(nint hWrite, byte[] Sendatabuff, Int32 count, ref Int32 nBytes);
        #endregion
    }
}
