/*
 * Sends and receives CAN and K-line data through one of several adapter kinds: the USBDevice given
 * to the constructor is kept in Hardware, and each public method switches on it to drive XLDriver
 * (CANboardXL, CANcaseXL), icsNeoDll (ValueCAN), ViaCan (viaCAN) or ZQEOL (FTDT). An OpenPort
 * overload must run first, since it sets up the state the other methods use: CANDriver,
 * portHandle, channel_mask and eventHandle for XL, device_object for ValueCAN, and zqeol for FTDT.
 * ReceiveMessage fills the public CAN_Message array from index 0 and returns how many entries are
 * valid. Filters go into the XL hardware, but for ValueCAN and viaCAN into acceptance_id, which
 * ReceiveMessage applies in software.
 */
using System;
using System.Collections.Generic;

using ZQEOLSendRecvMsg;
using vxlapi_NET20;

namespace CALTEZA
{
   public class CANDevice
    {
        /// <summary>
        /// Win32 wait result codes. ReceiveMessage compares the wait result with the literal 258,
        /// which is WAIT_TIMEOUT (0x102) from this list.
        /// </summary>
        private enum WaitResults
        {
            WAIT_OBJECT_0,
            WAIT_ABANDONED = 0x00000080,
            WAIT_TIMEOUT = 0x00000102,
            INFINITE = 0xFFFF,
            WAIT_FAILED = 0x0FFFFFFF
        }
        /// <summary>
        /// Win32 wait on a handle, with the timeout in milliseconds. ReceiveMessage passes it the
        /// XL receive event handle that XL_SetNotification stored in eventHandle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        private static extern int WaitForSingleObject(int handle, int timeOut);
        /// <summary>
        /// Chosen once by the constructor. Every public method branches on it, and kinds without a
        /// case in a method's switch fall through to that method's common return.
        /// </summary>
        public USBDevice Hardware;
        /// <summary>
        /// Created anew by each XL OpenPort call and null before that. Every later XL call
        /// (transmit, receive, filters, close) goes through this instance.
        /// </summary>
        private vxlapi_NET20.XLDriver CANDriver;
        /// <summary>
        /// Set to -1 before XL_OpenPort fills it. TransmitMessage, ReceiveMessage, the filter
        /// methods and ClosePort all pass this handle.
        /// </summary>
        private int portHandle;
        /// <summary>
        /// Channel bit mask from XL_GetChannelMask. The same mask is passed to open, bitrate,
        /// activate, transmit and acceptance calls, so they all address the one configured channel.
        /// </summary>
        private UInt64 channel_mask;
        /// <summary>
        /// Filled by XL_SetNotification in OpenPort and waited on in ReceiveMessage before the XL
        /// queue is drained.
        /// </summary>
        private int eventHandle;
        /// <summary>
        /// Only the constructor creates this, and only for viaCAN. For any other kind it stays
        /// null, so the viaCAN and K-line paths throw and their catch blocks return false or 0.
        /// </summary>
        ViaCan Via;
        /// <summary>
        /// Created on the first OpenPort(IntPtr) call for FTDT and kept for later calls.
        /// TransmitMessage and ReceiveMessage use it in their FTDT branches.
        /// </summary>
        ZQEOL zqeol;
        /// <summary>
        /// Positive count from the last FTDT send; TransmitMessage reports success only when it is
        /// above zero.
        /// </summary>
        int sendlen;                    
        /// <summary>
        /// Output buffer of ReceiveMessage. Each call writes from index 0 again, so only the first
        /// N entries, where N is the returned count, belong to that call.
        /// </summary>
        public CANMessage[] CAN_Message=new CANMessage[10000];
        /// <summary>
        /// Filled by KReceiveMessage through Via.KRead; the count it returns tells how many leading
        /// bytes are valid.
        /// </summary>
        public byte[] K_Message = new byte[256];
        /// <summary>
        /// Event text from the XL driver, one entry per received XL event, at the same index as the
        /// matching CAN_Message entry.
        /// </summary>
        public string[] receive_string = new string[10000];
        /// <summary>
        /// Counts XL receive waits that timed out. Once it reaches 5, ReceiveMessage returns 0 for
        /// XL without waiting. Nothing in this class sets it back to zero; the field is public.
        /// </summary>
        public int num_receive_null = 0;
        /// <summary>
        /// Set by the XL branch of TransmitMessage to whether the last id sent was above 0x7FF.
        /// </summary>
        bool exid=false;
        /// <summary>
        /// Software acceptance list for ValueCAN and viaCAN. Empty means every frame is passed on;
        /// AddBusFilter(int[]) replaces its contents and ResetBusFilter empties it.
        /// </summary>
        List<int> acceptance_id = new List<int>();
        /// <summary>
        /// neoVI device handle written by icsneoOpenNeoDevice and passed to the transmit, receive,
        /// timestamp and close calls.
        /// </summary>
        public int device_object;
        /// <summary>
        /// Receive buffer for icsneoGetMessages. Passing messages[0] by ref gives the DLL the start
        /// of the array, which it fills from index 0.
        /// </summary>
        public icsSpyMessage[] messages = new icsSpyMessage[10000];
        /// <summary>
        /// Only viaCAN gets its driver object here. XL drivers, the neoVI handle and zqeol are
        /// created by OpenPort instead.
        /// </summary>
        public CANDevice(USBDevice USB_Hardware)
        {
            Hardware = USB_Hardware;
            switch (USB_Hardware)
            {
                case USBDevice.viaCAN:
                    Via = new ViaCan();
                    break;
                
            }
            
        }
        
        /// <summary>
        /// Update K-Line baudrate
        /// </summary>
        /// <param name="uiBaudrate">baudrate</param>
        /// <returns>0x0:OK  0x1:ERROR</returns>
        public int UpdateKLineBaudrate(uint uiBaudrate)
        {
            try
            {
                uint Result;
                // The uint status from ViaCan is returned unchanged as an int, so 0 means success
                // as the summary says.
                Result = Via.UpdateKBaudrate(uiBaudrate);
                return Convert.ToInt32(Result);
            }
            catch
            {
                // Any exception, including Via being null when Hardware is not viaCAN, gives 8, a
                // value apart from the 0 and 1 listed in the summary.
                return 8;
            }
        }

        /// <summary>
        /// open device port
        /// </summary>
        /// <returns>
        /// true-success   flase-fail
        /// </returns>
        public bool OpenPort(int BaudRate)
        {
            try
            {
                switch (Hardware)
                {
                    case USBDevice.CANboardXL:
                    case USBDevice.CANcaseXL:
                        {
                            // The application name under which the XL driver keeps the channel
                            // assignment read below.
                            string appName = "CALTEZA";					// Application name which is displayed in VHWconf

                            // Variables required by XLDriver
                            uint hwType = 0;							// The drivers global hardware type
                            // hwType, hwIndex and hwChannel are outputs of XL_GetApplConfig; the
                            // zeros are only starting values.
                            uint hwIndex = 0;						    // The index for the hardware type
                            uint hwChannel = 0;                     	// The hardware channel for the application
                            uint busType = 1;                           // XL_BUS_TYPE_CAN
                            portHandle = -1;
                            // A new XLDriver replaces any earlier one each time this branch runs.
                            CANDriver = new XLDriver();

                            // Open XLDriver
                            if (CANDriver.XL_OpenDriver() != XLClass.XLstatus.XL_SUCCESS)
                                return false;

                            // Get application configuration
                            // Check if application is already present
                            if (CANDriver.XL_GetApplConfig(appName, 0, ref hwType, ref hwIndex, ref hwChannel, busType) != XLClass.XLstatus.XL_SUCCESS
                                || CANDriver.XL_GetApplConfig(appName, 1, ref hwType, ref hwIndex, ref hwChannel, busType) != XLClass.XLstatus.XL_SUCCESS)
                            {
                                // Both application channels, 0 and 1, are written with zero
                                // hardware type, index and channel on the XL CAN bus type, and the
                                // method reports failure.
                                CANDriver.XL_SetApplConfig(appName, 0, 0, 0, 0, 0);
                                CANDriver.XL_SetApplConfig(appName, 1, 0, 0, 0, 0);
                                // No port opens until channels are assigned to the application in
                                // the Vector hardware configuration.
                                return false;
                            }
                            else
                            {
                                // Get application configuration
                                XLClass.XLstatus xlStatus = CANDriver.XL_GetApplConfig(appName, 0, ref hwType, ref hwIndex, ref hwChannel, busType);

                                // Retreive channelMask 
                                channel_mask = CANDriver.XL_GetChannelMask((int)hwType, (int)hwIndex, (int)hwChannel);
                                // The re-read of application channel 0 just above is needed
                                // because the check before it ran channel 1 last, which left
                                // hwType, hwIndex and hwChannel holding channel 1's values. The
                                // permission mask starts equal to the channel mask and is passed
                                // by ref, so the driver may change it; it is not read afterwards.
                                UInt64 permissionMask = channel_mask;

                                // Open port
                                xlStatus = CANDriver.XL_OpenPort(ref portHandle, appName, channel_mask, ref permissionMask, 256, busType);
                                // Only the XL_OpenPort status decides failure. The bitrate,
                                // activate, clock reset, notification and acceptance calls that
                                // follow store their status in xlStatus, but none of them changes
                                // the value this method returns.
                                if (xlStatus != XLClass.XLstatus.XL_SUCCESS)
                                    return false;

                                // Set bitrate
                                xlStatus = CANDriver.XL_CanSetChannelBitrate(portHandle, channel_mask, (UInt32)BaudRate);

                                // Activate Channel
                                xlStatus = CANDriver.XL_ActivateChannel(portHandle, channel_mask, busType, 0);

                                // Reset time stamp clock
                                xlStatus = CANDriver.XL_ResetClock(portHandle);

                                // Get RX event handle
                                xlStatus = CANDriver.XL_SetNotification(portHandle, ref eventHandle, 1);

                                // Reset acceptance
                                xlStatus = CANDriver.XL_CanResetAcceptance(portHandle, channel_mask, 2);
                            }
                        }
                        break;
                    case USBDevice.ValueCAN:
                        //Define Variables
                        NeoDevice devToOpen = new NeoDevice();
                        // Starts at 1 because a single NeoDevice is passed by ref; the call
                        // replaces it with the number of devices found.
                        Int32 numDevices = 1;
                        // Filled with the values 0 to 63 and handed to icsneoOpenNeoDevice by its
                        // first element.
                        byte[] msgsToTX = new byte[64];
                        for (int i = 0; i < 64; i++)
                        {
                            msgsToTX[i] = Convert.ToByte(i);
                        }
                        //FindNeoDevices retuns true or false depending on if it can find a neoVI Device and
                        //also returns the number of devices found
                        Int32 returnValue = icsNeoDll.icsneoFindNeoDevices(0xFFFF, ref devToOpen, ref numDevices);
                        //If no devices, exit
                        if (returnValue == 0) //false
                        {
                            // A zero result from the search means no device, so nothing is opened.
                            return false;
                        }
                        //Should really not be 0 (True) unless number of devices is 0
                        if (numDevices < 1)
                        {
                            return false;
                        }                       
                        //Open neoVI, No network settings, No Error Buffer Specified, no Flags
                        returnValue = icsNeoDll.icsneoOpenNeoDevice(ref devToOpen, ref device_object, ref msgsToTX[0], 1, 0);
                        // The icsNeoDll calls here report success as 1.
                        if (returnValue == 1)
                        {
                            int Serset;
                            // icsneoSetBitRate runs here, and again with the same arguments in
                            // whichever branch follows; only this first result decides between
                            // continuing and returning false.
                            if (icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1) == 1)
                            {
                                Serset = icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1);
                            }
                            else
                            {
                                Serset = icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1);
                                return false;
                                
                            }
                        }
                        else
                        {
                            
                            return false;
                            
                        }
                        break;
                    case USBDevice.viaCAN:
                        // BaudRate is given in bit/s here but divided by 1000 first, so 500000
                        // becomes 500 and any remainder is dropped (33333 gives 33).
                        uint res= Via.OpenCanBus((uint)BaudRate / 1000);
                        if (res == 0)
                        { ;}
                        else
                        {
                            return false;
                        }
                        break;
                    // FTDT and any other kind without a case end here; FTDT is opened through
                    // OpenPort(IntPtr).
                    default:
                        return false;
                    
                }
                // Reached only through the break of a branch that did not return false.
                return true;
            }
            catch (Exception)
            {
                // Any exception, for instance a native library that fails to load, ends as false.
                return false;
            }
        }

        /// <summary>
        /// Matches OpenPort(int) branch for branch. channelIndex is not read anywhere in the body,
        /// so every kind opens the same channel as the one-argument overload does.
        /// </summary>
        public bool OpenPort(int BaudRate,int channelIndex)
        {
            try
            {
                switch (Hardware)
                {
                    case USBDevice.CANboardXL:
                    case USBDevice.CANcaseXL:
                        {
                            string appName = "CALTEZA";					// Application name which is displayed in VHWconf

                            // Variables required by XLDriver
                            uint hwType = 0;							// The drivers global hardware type
                            uint hwIndex = 0;						    // The index for the hardware type
                            uint hwChannel = 0;                     	// The hardware channel for the application
                            uint busType = 1;                           // XL_BUS_TYPE_CAN
                            // As in the one-argument overload, the port handle is cleared before
                            // XL_OpenPort writes it.
                            portHandle = -1;
                            CANDriver = new XLDriver();

                            // Open XLDriver
                            if (CANDriver.XL_OpenDriver() != XLClass.XLstatus.XL_SUCCESS)
                                return false;

                            // Get application configuration
                            // Check if application is already present
                            if (CANDriver.XL_GetApplConfig(appName, 0, ref hwType, ref hwIndex, ref hwChannel, busType) != XLClass.XLstatus.XL_SUCCESS
                                || CANDriver.XL_GetApplConfig(appName, 1, ref hwType, ref hwIndex, ref hwChannel, busType) != XLClass.XLstatus.XL_SUCCESS)
                            {
                                CANDriver.XL_SetApplConfig(appName, 0, 0, 0, 0, 0);
                                CANDriver.XL_SetApplConfig(appName, 1, 0, 0, 0, 0);
                                // No port opens until channels are assigned to the application in
                                // the Vector hardware configuration.
                                return false;
                            }
                            else
                            {
                                // Get application configuration
                                XLClass.XLstatus xlStatus = CANDriver.XL_GetApplConfig(appName, 0, ref hwType, ref hwIndex, ref hwChannel, busType);

                                // Retreive channelMask 
                                channel_mask = CANDriver.XL_GetChannelMask((int)hwType, (int)hwIndex, (int)hwChannel);
                                UInt64 permissionMask = channel_mask;

                                // Open port
                                xlStatus = CANDriver.XL_OpenPort(ref portHandle, appName, channel_mask, ref permissionMask, 256, busType);
                                // Only the XL_OpenPort status can make this overload return false;
                                // the steps after it are not checked.
                                if (xlStatus != XLClass.XLstatus.XL_SUCCESS)
                                    return false;

                                // Set bitrate
                                xlStatus = CANDriver.XL_CanSetChannelBitrate(portHandle, channel_mask, (UInt32)BaudRate);

                                // Activate Channel
                                xlStatus = CANDriver.XL_ActivateChannel(portHandle, channel_mask, busType, 0);

                                // Reset time stamp clock
                                xlStatus = CANDriver.XL_ResetClock(portHandle);

                                // Get RX event handle
                                xlStatus = CANDriver.XL_SetNotification(portHandle, ref eventHandle, 1);

                                // Reset acceptance
                                xlStatus = CANDriver.XL_CanResetAcceptance(portHandle, channel_mask, 2);
                            }
                        }
                        break;
                    case USBDevice.ValueCAN:
                        //Define Variables
                        NeoDevice devToOpen = new NeoDevice();
                        Int32 numDevices = 1;
                        byte[] msgsToTX = new byte[64];
                        for (int i = 0; i < 64; i++)
                        {
                            msgsToTX[i] = Convert.ToByte(i);
                        }
                        //FindNeoDevices retuns true or false depending on if it can find a neoVI Device and
                        //also returns the number of devices found
                        Int32 returnValue = icsNeoDll.icsneoFindNeoDevices(0xFFFF, ref devToOpen, ref numDevices);
                        //If no devices, exit
                        if (returnValue == 0) //false
                        {
                            return false;
                        }
                        //Should really not be 0 (True) unless number of devices is 0
                        if (numDevices < 1)
                        {
                            return false;
                        }                       
                        //Open neoVI, No network settings, No Error Buffer Specified, no Flags
                        returnValue = icsNeoDll.icsneoOpenNeoDevice(ref devToOpen, ref device_object, ref msgsToTX[0], 1, 0);
                        if (returnValue == 1)
                        {
                            int Serset;
                            if (icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1) == 1)
                            {
                                Serset = icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1);
                            }
                            else
                            {
                                Serset = icsNeoDll.icsneoSetBitRate(device_object, BaudRate, 1);
                                return false;
                                
                            }
                        }
                        else
                        {
                            
                            return false;
                            
                        }
                        break;
                    case USBDevice.viaCAN:
                        // The viaCAN bitrate is passed in kbit/s, e.g. 250000 becomes 250.
                        uint res= Via.OpenCanBus((uint)BaudRate / 1000);
                        if (res == 0)
                        { ;}
                        else
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;

                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        ///  open device port
        /// </summary>
        /// <param name="prt">SerialPort variable</param>
        /// <returns>true-success  flase-fail</returns>
        public bool OpenPort(IntPtr prt)
        {
            try
            {
                switch (Hardware)
                {
                    case USBDevice.FTDT:
                        {                           
                            // Only the first call creates the object. Later calls, even with a
                            // different prt, keep it and still return true.
                            if (zqeol == null)
                            {
                                zqeol = new ZQEOL(prt);
                            }
                        }
                        break;
                    default:
                        // Every kind except FTDT is rejected by this overload.
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
       /// <summary>
        /// transmit message
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="dlc">lenth of data</param>
        /// <param name="data">data</param>
        /// <returns>true-success   flase-fail</returns>
        public bool TransmitMessage(int id, int dlc, byte[] data)
        {
            try
            {
                switch (Hardware)
                {
                    case USBDevice.CANboardXL:
                    case USBDevice.CANcaseXL:
                        {
                            // create event collection
                            XLClass.xl_event_collection xlEventCollection = new XLClass.xl_event_collection(1);
                            XLClass.xl_event xlEvent = (XLClass.xl_event)xlEventCollection.xlEvent[0];

                            // generate a CAN event 
                            if (id > 0x7ff)
                            {
                                xlEvent.tagData.can_Msg.id = Convert.ToUInt32(id) + 0x80000000;
                                exid = true;
                            }
                            else
                            {
                                xlEvent.tagData.can_Msg.id = Convert.ToUInt32(id);
                                exid = false;
                            }
                            // dlc sets the frame length, but all eight bytes are copied below
                            // whatever dlc is. A data array shorter than 8 elements throws, and
                            // the outer catch returns false.
                            xlEvent.tagData.can_Msg.dlc = Convert.ToUInt16(dlc);
                            xlEvent.tagData.can_Msg.data[0] = data[0];
                            xlEvent.tagData.can_Msg.data[1] = data[1];
                            xlEvent.tagData.can_Msg.data[2] = data[2];
                            xlEvent.tagData.can_Msg.data[3] = data[3];
                            xlEvent.tagData.can_Msg.data[4] = data[4];
                            xlEvent.tagData.can_Msg.data[5] = data[5];
                            xlEvent.tagData.can_Msg.data[6] = data[6];
                            xlEvent.tagData.can_Msg.data[7] = data[7];
                            // A frame the driver rejects returns false.
                            xlEvent.tag = 10;   // XL_TRANSMIT_MSG
                            // Sends the one-event collection on the opened port and channel.
                            if (CANDriver.XL_CanTransmit(this.portHandle, channel_mask, xlEventCollection) != XLClass.XLstatus.XL_SUCCESS)
                                return false;
                        }
                        break;
                    case USBDevice.ValueCAN:
                        {
                            icsSpyMessage Message = new icsSpyMessage();
                            // The extended frame flag goes into StatusBitField, while
                            // ArbIDOrHeader gets the id unchanged, unlike the XL and viaCAN
                            // branches that add 0x80000000 to it.
                            if (id > 0x7ff)
                            {
                                Message.StatusBitField = Convert.ToInt16(eDATA_STATUS_BITFIELD_1.SPY_STATUS_XTD_FRAME);

                            }
                            Message.ArbIDOrHeader = id;
                            // Convert.ToByte throws for dlc outside 0 to 255, which the outer
                            // catch turns into false.
                            Message.NumberBytesData = Convert.ToByte(dlc);
                            Message.Data1 = data[0];
                            Message.Data2 = data[1];
                            Message.Data3 = data[2];
                            Message.Data4 = data[3];
                            Message.Data5 = data[4];
                            Message.Data6 = data[5];
                            Message.Data7 = data[6];
                            Message.Data8 = data[7];
                            //发送一帧报文
                            if (icsNeoDll.icsneoTxMessages(device_object, ref Message, Convert.ToByte(1), 1) != 1)
                                return false;
                        }
                        break;
                    case USBDevice.viaCAN:
                        {
                            tCanMsg Message = new tCanMsg();
                            // The same bit-31 marking as the XL branch: 0x18DAF110 becomes
                            // 0x98DAF110.
                            if (id > 0x7ff)
                            {
                                Message.id = (uint)(id + 0x80000000);
                            }
                            else
                            {
                                Message.id = (uint)id;
                            }
                            Message.dwTimeStamp = 1;
                            Message.channel = 1;
                            Message.canStatus = 1;
                            Message.ucLen = Convert.ToByte(dlc);
                            // A fresh eight-byte array is filled here, so data again needs at
                            // least 8 elements.
                            Message.data = new byte[8];
                            Message.data[0] = data[0];
                            Message.data[1] = data[1];
                            Message.data[2] = data[2];
                            Message.data[3] = data[3];
                            Message.data[4] = data[4];
                            Message.data[5] = data[5];
                            Message.data[6] = data[6];
                            Message.data[7] = data[7];
                            try
                            {
                                // A status of 0 from CanWrite is success; any other value, or an
                                // exception, returns false.
                                uint res = Via.CanWrite(Message);
                                if (res == 0)
                                { ; }
                                else
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                
                                return false;
                            }
                        }
                        break;
                    case USBDevice.FTDT:
                        byte[] ID_Byte = BitConverter.GetBytes(id);
                        sendlen = zqeol.SendVelmefenToPelvozo(new byte[]{0,0,0,0}, data);
                        // Success means the send returned a positive count. This branch returns
                        // directly instead of reaching the common return; a null zqeol throws and
                        // ends as false.
                        if (sendlen > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    
                }
                // XL, neoVI and viaCAN sends that did not fail reach this line. Kinds with no case
                // in this switch also reach it and return true without sending anything.
                return true;

            }
            catch
            {    
               return false;
            }
        }
        /// <summary>
        /// Receive message
        /// </summary>
        /// <param name="num_e">Number of receive</param>
        /// <returns>Number of receive</returns>
        public int ReceiveMessage(int num_e)
        {
             try
            {
                 // Total frames read this call; it is returned when acceptance_id is empty.
                 int CAN_num = 0;
                 // Next free slot for a frame that passes the software filter; it is returned when
                 // acceptance_id has entries.
                 int CAN_num_filter = 0;
                 switch (Hardware)
                {
                    
                    case USBDevice.CANboardXL:
                    case USBDevice.CANcaseXL:
                        {
                            XLClass.xl_event xlEvent = new XLClass.xl_event();
                            XLClass.XLstatus xlStatus=0;
                            // After five timed-out waits, later calls skip the wait and report no
                            // frames.
                            if (num_receive_null == 5)
                            {
                                return 0;
                            }
                            // wait for event
                            if (WaitForSingleObject(eventHandle,1000) != 258)
                            {
                                xlStatus = 0;
                                // Drains the driver queue until it reports empty. Each successful
                                // event fills the next slot, so more than 10000 queued events
                                // would overrun CAN_Message and receive_string, and the exception
                                // is caught as a return value of 0.
                                do
                                {
                                    // receive the event
                                    xlStatus = CANDriver.XL_Receive(portHandle, ref xlEvent);
                                    
                                    // Only successful receives fill a slot; the loop ends when the
                                    // driver reports XL_ERR_QUEUE_IS_EMPTY.
                                    if (xlStatus == XLClass.XLstatus.XL_SUCCESS)
                                    {
                                        
                                        // get the event string 
                                        receive_string[CAN_num] = CANDriver.XL_GetEventString(xlEvent);

                                        
                                        // is the event can data event         
                                        var splits = receive_string[CAN_num].Split(' ');
                                        // The XL timestamp is kept as its decimal string.
                                        CAN_Message[CAN_num].time = xlEvent.timeStamp.ToString();
                                        CAN_Message[CAN_num].direction = splits[0];
                                        // The 0x80000000 flag of an extended id is removed, e.g.
                                        // 0x98DAF110 gives 0x18DAF110. Values exactly equal to
                                        // 0x80000000 keep it.
                                        if (Convert.ToUInt64(xlEvent.tagData.can_Msg.id) > 0x80000000)
                                        {
                                            CAN_Message[CAN_num].id = Convert.ToInt32(xlEvent.tagData.can_Msg.id - 0x80000000);
                                        }
                                        else
                                        {
                                            CAN_Message[CAN_num].id = Convert.ToInt32(xlEvent.tagData.can_Msg.id);
                                        }
                                        CAN_Message[CAN_num].dlc = Convert.ToInt32(xlEvent.tagData.can_Msg.dlc);
                                        CAN_Message[CAN_num].data = xlEvent.tagData.can_Msg.data;
                                        // When the event text has a seventh token equal to "TX",
                                        // the direction becomes TX_MSG, the label the neoVI branch
                                        // uses for transmitted frames.
                                        if (splits.Length > 6)
                                        {
                                            if (splits[6] == "TX")
                                            {
                                                CAN_Message[CAN_num].direction = "TX_MSG";
                                            }
                                        }
                                        CAN_num++;
                                        
                                    }

                                } while (xlStatus != XLClass.XLstatus.XL_ERR_QUEUE_IS_EMPTY);
                            }
                            else
                            {
                                num_receive_null++;
                            }
                        }
                        break;
                    case USBDevice.ValueCAN:
                        {
                            int icsspymsgpointer = 0;
                            // Reads the pending messages into messages from index 0 and writes the
                            // number read into CAN_num.
                            icsNeoDll.icsneoGetMessages(device_object, ref messages[0], ref CAN_num, ref icsspymsgpointer);
                            // With nothing read, CAN_num is 0 and the method returns 0 whether or
                            // not a filter is set.
                            if (CAN_num == 0)
                            {
                                break;
                            }
                            double TimeStamp = 0;
                            for (int i = 0; i < CAN_num; i++)
                            {
                                // Asks icsNeoDll for the timestamp of each message and keeps it as
                                // a string.
                                icsNeoDll.icsneoGetTimeStampForMsg(device_object, ref messages[i], ref TimeStamp);
                                CAN_Message[i].time = TimeStamp.ToString();
                                // A set transmit bit in StatusBitField marks the frame as TX_MSG;
                                // every other frame is RX_MSG.
                                if ((messages[i].StatusBitField & Convert.ToInt32(eDATA_STATUS_BITFIELD_1.SPY_STATUS_TX_MSG)) > 0)
                                {
                                    CAN_Message[i].direction = "TX_MSG";
                                }
                                else
                                {
                                    CAN_Message[i].direction = "RX_MSG";
                                }
                                // With no acceptance list, every frame is copied. With a list, the
                                // matching frames are moved to the front and their count is returned.
                                if(acceptance_id.Count==0)
                                {
                                CAN_Message[i].id = messages[i].ArbIDOrHeader;
                                CAN_Message[i].dlc = messages[i].NumberBytesData;
                                CAN_Message[i].data = new byte[8] { messages[i].Data1, messages[i].Data2, messages[i].Data3, messages[i].Data4, messages[i].Data5, messages[i].Data6, messages[i].Data7, messages[i].Data8 };

                                }
                                else
                                {
                                    if (acceptance_id.Contains(messages[i].ArbIDOrHeader))
                                    {
                                        CAN_Message[i].id = messages[i].ArbIDOrHeader;
                                        CAN_Message[i].dlc = messages[i].NumberBytesData;
                                        CAN_Message[i].data = new byte[8] { messages[i].Data1, messages[i].Data2, messages[i].Data3, messages[i].Data4, messages[i].Data5, messages[i].Data6, messages[i].Data7, messages[i].Data8 };
                                        // Accepted frames move down to CAN_num_filter, which is
                                        // never above i, so no unread message is lost. Example:
                                        // ids 0x100, 0x200, 0x300 with acceptance {0x300} put the
                                        // 0x300 frame in slot 0, and the method returns 1; slots
                                        // from the returned count upward are not part of the
                                        // result.
                                        CAN_Message[CAN_num_filter++] = CAN_Message[i];
                                    }
                                }

                            }
                            num_e = icsspymsgpointer;
                        }
                        break;
                    case USBDevice.viaCAN:
                        {
                            
                            // One viaCAN read returns at most this many frames. The same filtering
                            // rule applies as for neoVI.
                            tCanMsg[] Messages = new tCanMsg[1000];
                            int count=0;
                            // Via fills Messages and sets count to how many frames it read.
                            uint res = Via.CanRead(ref Messages, ref count);
                            if (res == 0)
                            { 
                                int i=0;
                                for (i = 0; i < count; i++)
                                {
                                    if (acceptance_id.Count == 0)
                                    {
                                        CAN_Message[i].time = Messages[i].dwTimeStamp.ToString();
                                        CAN_Message[i].direction = "RX_MSG";
                                        // The extended flag is removed as in the XL branch:
                                        // 0x98DAF110 is stored as 0x18DAF110.
                                        if (Messages[i].id > 0x80000000)
                                        {
                                            CAN_Message[i].id = Convert.ToInt32(Messages[i].id - 0x80000000);
                                        }
                                        else
                                        {
                                            CAN_Message[i].id = (int)Messages[i].id;
                                        }
                                        CAN_Message[i].dlc = Convert.ToInt32(Messages[i].ucLen);
                                        CAN_Message[i].data = Messages[i].data;
                                    }
                                    else
                                    {
                                        // Bit 31 is masked off before the lookup, so acceptance_id
                                        // holds plain ids: 0x98DAF110 is checked as 0x18DAF110.
                                        if (acceptance_id.Contains((int)(Messages[i].id & 0x7FFFFFFF)))
                                        {
                                            CAN_Message[i].time = Messages[i].dwTimeStamp.ToString();
                                            CAN_Message[i].direction = "RX_MSG";
                                            if (Messages[i].id > 0x80000000)
                                            {
                                                CAN_Message[i].id = Convert.ToInt32(Messages[i].id - 0x80000000);
                                            }
                                            else
                                            {
                                                CAN_Message[i].id = (int)Messages[i].id;
                                            }
                                            CAN_Message[i].dlc = Convert.ToInt32(Messages[i].ucLen);
                                            CAN_Message[i].data = Messages[i].data;
                                            // The same compaction as the neoVI branch: accepted
                                            // frames are copied down to CAN_num_filter.
                                            CAN_Message[CAN_num_filter++] = CAN_Message[i];
                                        }
                                    }
                                 
                                }
                                // CAN_num is set only on a zero status, so a failed read returns 0
                                // when no filter is set.
                                CAN_num = count;
                            }
                        }
                        break;
                    case USBDevice.FTDT:
                        byte[] recivebyte = new byte[8];
                        byte[] receiveID = new byte[4];
                        int ReceiveID ;
                        int sendlen = zqeol.ReceiveVelmefenToPelvozo(ref receiveID, ref recivebyte, 20);
                        if (sendlen > 0)
                        {
                            ReceiveID = 0;
                            for (int i = 0; i < 4; i++)
                            {
                                // The four id bytes are read big-endian: 0x18, 0xDA, 0xF1, 0x10
                                // give 0x18DAF110.
                                ReceiveID += receiveID[i] << ((3 - i) * 8);//if value="4",<<2*8=16
                            }
                            CAN_Message[0].id = ReceiveID;
                            CAN_Message[0].direction = "RX_MSG";
                            // dlc is the length of recivebyte after the call; the array passed in
                            // has 8 elements.
                            CAN_Message[0].dlc = recivebyte.Length;
                            CAN_Message[0].data = recivebyte;
                            CAN_num++;
                        }                        
                         // FTDT returns here with 0 or 1 and skips the acceptance filtering below.
                         return CAN_num;
                   
                }
                // For XL, filtering happens in the hardware and AddBusFilter never fills
                // acceptance_id, so the count returned is CAN_num. Kinds with no case in this
                // switch return 0.
                if (acceptance_id.Count == 0)
                {
                    return CAN_num;
                }
                else
                {
                    return CAN_num_filter;
                }
            }
            catch
            {
                // A caught exception counts as nothing received.
                return 0;
            }
        }

        /// <summary>
        /// Close device port
        /// </summary>
        /// <returns>true-success flase-fail</returns>
        public bool ClosePort()
        {
            try
            {
                switch (Hardware)
                {
                    case USBDevice.CANboardXL:
                    case USBDevice.CANcaseXL:
                        {
                            // Close port, driver
                            if (CANDriver.XL_ClosePort(portHandle) == XLClass.XLstatus.XL_SUCCESS)
                            {
                                // The driver is closed only after its port closes. If the port
                                // close fails, the driver stays open and false is returned.
                                CANDriver.XL_CloseDriver();                                     
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    case USBDevice.ValueCAN:
                        {
                            Int32 uiNumberOfErrors = 0;
                            // Closes the neoVI handle; the DLL writes an error count into
                            // uiNumberOfErrors, which is not used.
                            if (icsNeoDll.icsneoClosePort(device_object, ref uiNumberOfErrors) == 1)
                            { ;}
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    case USBDevice.viaCAN:
                        try
                        {
                            // Stops the viaCAN bus; a status of 0 means success.
                            uint res = Via.StopCanBus();
                            if (res == 0)
                            { ;}
                            else
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            
                            return false;
                        }
                        break;
                }
                // Kinds with no case here, FTDT among them, return true without closing anything.
                return true;
            }
            catch
            {
               return false;
            }
        }
        /// <summary>
        /// set filter
        /// </summary>
        /// <param name="StartID">start id</param>
        /// <param name="EndID">end id</param>
        /// <returns></returns>
        public bool AddBusFilter(int StartID, int EndID)
        {
            switch (Hardware)
            {
                case USBDevice.CANboardXL:
                case USBDevice.CANcaseXL:
                    {
                        // StartID is the reference id, and the mask starts with all 29 extended-id
                        // bits set.
                        UInt32 id = (UInt32)StartID;
                        UInt32 mask = (UInt32)0x1fffffff;

                        // The loop runs from StartID to EndID. For StartID 0x100 and EndID 0x10F
                        // the mask becomes 0x1FFFFFF0, which matches 0x100 to 0x10F.
                        for (UInt32 i = (UInt32)StartID; i <= (UInt32)EndID; i++)
                        {
                            // Each id in the range clears the mask bits where it differs from
                            // StartID, so the filter can admit more ids than the range. Example:
                            // 0x0FF to 0x100 differ in the low nine bits, which gives mask
                            // 0x1FFFFE00 and admits 0x000 to 0x1FF. If EndID is below StartID the
                            // loop does not run, and only StartID matches.
                            mask = ~(i ^ id) & mask;
                        }

                        // There is no try block here, so calling this before OpenPort throws from
                        // the null CANDriver to the caller.
                        CANDriver.XL_CanSetChannelAcceptance(portHandle, channel_mask, id, mask, XLClass.XLacceptanceFilter.XL_CAN_EXT);
                    }
                    break;
                // For ValueCAN and viaCAN the range is ignored and acceptance_id keeps its
                // contents, yet the method returns true.
                case USBDevice.ValueCAN:
                    
                    break;
                case USBDevice.viaCAN:
                    break;
                default:
                    return false;

            }

            return true;
        }
        /// <summary>
        /// set filter
        /// </summary>
        /// <param name="AcceptanceID">ID</param>
        /// <returns></returns>
        public bool AddBusFilter(int[] AcceptanceID)
        {
            switch (Hardware)
            {
                case USBDevice.CANboardXL:
                case USBDevice.CANcaseXL:
                    {
                        // The first id is the reference, so an empty array throws an
                        // IndexOutOfRangeException, which nothing here catches.
                        UInt32 id = (UInt32)AcceptanceID[0];
                        UInt32 mask = (UInt32)0x1fffffff;

                        // The mask keeps the bits in which all ids agree, so every id in the array
                        // passes (and any other id that agrees with them in those bits).
                        foreach (UInt32 i in AcceptanceID)
                        {
                            // Example: ids 0x100, 0x101 and 0x104 differ from 0x100 in bits 0 and
                            // 2, so the mask becomes 0x1FFFFFFA and 0x105 is admitted as well.
                            mask = ~(i ^ id) & mask;
                        }

                        CANDriver.XL_CanSetChannelAcceptance(portHandle, channel_mask, id, mask, XLClass.XLacceptanceFilter.XL_CAN_EXT);
                    }
                    break;
                case USBDevice.ValueCAN:
                    // The list is replaced, not extended. Duplicate ids do no harm, since
                    // ReceiveMessage only asks whether an id is present.
                    acceptance_id.Clear();
                    foreach (int ap in AcceptanceID)
                    {
                        acceptance_id.Add(ap);
                    }
                    break;
                case USBDevice.viaCAN:
                    // viaCAN is matched in ReceiveMessage with bit 31 masked off, so plain ids
                    // belong in this array.
                    acceptance_id.Clear();
                    foreach (int ap in AcceptanceID)
                    {
                        acceptance_id.Add(ap);
                    }
                    break;
                default:
                    return false;

            }

            return true;
        }
        /// <summary>
        /// reset filter
        /// </summary>
        /// <returns></returns>
        public bool ResetBusFilter()
        {
            switch (Hardware)
            {
                case USBDevice.CANboardXL:
                case USBDevice.CANcaseXL:
                    {
                        // A zero mask makes no bit significant, so every extended id passes this
                        // filter.
                        UInt32 id = (UInt32)0x0;
                        UInt32 mask = (UInt32)0x0;                        
                        CANDriver.XL_CanSetChannelAcceptance(portHandle, channel_mask, id, mask, XLClass.XLacceptanceFilter.XL_CAN_EXT);
                        // The acceptance filter is reset after the open filter above, the same
                        // reset call OpenPort makes.
                        CANDriver.XL_CanResetAcceptance(portHandle, channel_mask, 2);
                    }
                    break;
                case USBDevice.ValueCAN:
                    // With the list empty, ReceiveMessage returns every frame it reads.
                    acceptance_id.Clear();
                    break;
                case USBDevice.viaCAN:
                    acceptance_id.Clear();
                    break;
                default:
                    // FTDT and other kinds without a case report false, and no filter is set.
                    return false;

            }

            return true;
        }
       /// <summary>
        /// K-Line: open device port
       /// </summary>
       /// <param name="BaudRate">baudrate</param>
       /// <returns>true-success flase-fail</returns>
        public bool KOpenPort(int BaudRate)
        {
            try
            {
                // Only viaCAN opens a K-line. BaudRate is not read here; UpdateKLineBaudrate is
                // the method that passes a K-line rate to Via.
                if (Hardware == USBDevice.viaCAN)
                {
                    uint res = Via.OpenKBus();
                    if (res == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (Hardware == USBDevice.DiagsmartUSBDLL)
                {
                    // DiagsmartUSBDLL gets false, the same result as every other kind.
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// K-Line: transmit message
        /// </summary>
        /// <param name="KData_byte">KData</param>
        /// <returns>true-success flase-fail</returns>
        public bool KTransmitMessage(byte[] KData_byte)
        {
            try
            {
                if (Hardware == USBDevice.viaCAN)
                {
                    // The bytes go to Via unchanged; a status of 0 is success.
                    uint res = Via.KWrite(KData_byte);
                    if (res == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (Hardware == USBDevice.DiagsmartUSBDLL)
                {
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
       /// <summary>
        /// K-Line: receive message
       /// </summary>
       /// <returns>the number of bytes received</returns>
        public int KReceiveMessage()
        {
            try
            {
                if (Hardware == USBDevice.viaCAN)
                {
                    byte count = 0;
                    // Via fills K_Message and sets count. Because count is a byte, at most 255
                    // bytes can be reported, which fits the 256-byte buffer.
                    uint res = Via.KRead(ref K_Message, ref count);
                    if (res == 0)
                    {
                        return Convert.ToInt32(count);
                    }
                }
                // A nonzero read status and any non-viaCAN kind both return 0, which cannot be
                // told apart from an empty read.
                return 0;
            }
            catch
            {
                // A caught exception counts as nothing received.
                return 0;
            }
        }
       /// <summary>
        /// K-Line: close device port
       /// </summary>
       /// <returns>true-success flase-fail</returns>
        public bool KClosePort()
        {
            try
            {
                if (Hardware == USBDevice.viaCAN)
                {
                    // Closes the K-line through Via; a status of 0 is success, and every other
                    // kind returns false.
                    uint res = Via.CloseKBus();
                    if (res == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adapter kinds that SAE1939.DeviceOpen tells apart: a Vector CANcase, or a Kvaser.
        /// </summary>
        public enum enCANType
        {
            vCanCAS = 0,
            kavser = 1
        }
    }
}
