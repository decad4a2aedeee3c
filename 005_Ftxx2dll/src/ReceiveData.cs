/*
 * Declares a receive-data callback signature, an Rx/Tx direction enum and a CAN frame header
 * struct.
 */
using System.Collections.Concurrent;

namespace Ft_xx2_dll
{
    public delegate void ReceiveDataHandler(string ID, byte[] buffer, uint chn, byte externFlag);
    enum TranDir
    {
        Rx,
        Tx
    }
    public struct VCI_CAN_OBJ
    {
        public uint ID;
        public uint TimeStamp;
        public byte ExternFlag;
    }
}
