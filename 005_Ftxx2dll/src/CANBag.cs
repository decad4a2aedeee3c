/*
 * Carries one received CAN frame as its CANID, channel byte, timestamp, ExternFlag byte and
 * payload bytes: the object CANMessageEvent subscribers receive.
 */
using System.Net.Sockets;

namespace Ft_xx2_dll
{
    class CANBag
    {
        public uint CANID;
        public byte Chn;
        public long TimeStamp;
        public byte ExternFlag;
        public byte[] Data;

        public CANBag(uint canid, byte chn, long timeStamp, byte externFlag, byte[] data)
        {
            this.CANID = canid;
            this.Chn = chn;
            this.TimeStamp = timeStamp;
            this.ExternFlag = externFlag;
            this.Data = data;
        }

    }
}
