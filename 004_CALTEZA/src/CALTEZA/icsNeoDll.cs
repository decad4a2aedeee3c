using System.Runtime.InteropServices;

namespace CALTEZA
{
    /// <summary>
    /// Declarations of the Intrepid neoVI driver icsneo40.dll that CANDevice calls (the other half of
    /// the vendor declarations in VectorCommon.cs). Each call returns 1 on success.
    /// </summary>
    public static class icsNeoDll
    {
        [DllImport("icsneo40.dll")]
        public static extern int icsneoFindNeoDevices(int DeviceTypes, ref NeoDevice pNeoDevice, ref int pNumDevices);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoOpenNeoDevice(ref NeoDevice pNeoDevice, ref int hObject, ref byte bNetworkIDs, int bConfigRead, int bSyncToPC);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoSetBitRate(int hObject, int BitRate, int NetworkID);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoTxMessages(int hObject, ref icsSpyMessage pMsg, int lNetworkID, int lNumMessages);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoGetMessages(int hObject, ref icsSpyMessage pMsg, ref int pNumberOfMessages, ref int pNumberOfErrors);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoGetTimeStampForMsg(int hObject, ref icsSpyMessage pMsg, ref double pTimeStamp);
        [DllImport("icsneo40.dll")]
        public static extern int icsneoClosePort(int hObject, ref int pNumberOfErrors);
    }

    /// <summary>
    /// One neoVI frame. Arrays of it are filled in place by icsneoGetMessages, so the layout is
    /// sequential and blittable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct icsSpyMessage
    {
        public int StatusBitField;
        public int TimeHardware;
        public int ArbIDOrHeader;
        public byte NumberBytesData;
        public byte Data1;
        public byte Data2;
        public byte Data3;
        public byte Data4;
        public byte Data5;
        public byte Data6;
        public byte Data7;
        public byte Data8;
    }

    /// <summary>
    /// Settings blocks named by SFireSettings and SVCAN3Settings, which nothing fills or reads.
    /// </summary>
    public struct CAN_SETTINGS { }
    public struct SWCAN_SETTINGS { }
    public struct ISO9141_KEYWORD2000_SETTINGS { }
}
