// Stand-in for Vector's XL Driver Library .NET wrapper (vxlapi_NET20.dll, over vxlapi.dll and a
// Vector CANcase/CANboard). It is one virtual CAN device with two channels inside the process:
// every application channel is assigned to the virtual channel of the same number, a frame sent on
// a port reaches every other port that has that channel (through its acceptance filter) and comes
// back to the sender as a transmit receipt ("TX" in the event string). The receive notification is
// a kernel32 event, as the real driver gives.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace vxlapi_NET20
{
    public class XLClass
    {
        public enum XLstatus
        {
            XL_SUCCESS = 0,
            XL_ERR_QUEUE_IS_EMPTY = 10,
            XL_ERR_WRONG_PARAMETER = 101,
            XL_ERR_INVALID_PORT = 118,
            XL_ERR_DRIVER_NOT_OPENED = 120
        }

        public enum XLacceptanceFilter
        {
            XL_CAN_STD = 1,
            XL_CAN_EXT = 2
        }

        public class xl_can_msg
        {
            public uint id;
            public ushort flags;
            public ushort dlc;
            public byte[] data = new byte[8];
        }

        public class xl_tag_data
        {
            public xl_can_msg can_Msg = new xl_can_msg();
        }

        public class xl_event
        {
            public byte tag;
            public byte chanIndex;
            public ulong timeStamp;
            public xl_tag_data tagData = new xl_tag_data();
        }

        public class xl_event_collection
        {
            public xl_event[] xlEvent;

            public xl_event_collection(uint count)
            {
                xlEvent = new xl_event[count];
                for (int i = 0; i < count; i++)
                    xlEvent[i] = new xl_event();
            }
        }
    }

    public class XLDriver
    {
        const uint HwTypeVirtual = 1;
        const int Channels = 2;
        const uint ExtFlag = 0x80000000;
        const byte ReceiveMsg = 1;
        const ushort TxCompleted = 0x40;

        [DllImport("kernel32.dll")]
        static extern IntPtr CreateEvent(IntPtr attributes, bool manualReset, bool initialState, string name);

        [DllImport("kernel32.dll")]
        static extern bool SetEvent(IntPtr handle);

        class Port
        {
            public int handle;
            public ulong accessMask;
            public bool active;
            public IntPtr notify = IntPtr.Zero;
            public long clockStart = Stopwatch.GetTimestamp();
            public Queue<XLClass.xl_event> queue = new Queue<XLClass.xl_event>();
            // Acceptance code and mask for standard and extended frames; a zero mask lets all pass.
            public uint stdCode, stdMask, extCode, extMask;
        }

        static readonly object bus = new object();
        static readonly Dictionary<int, Port> ports = new Dictionary<int, Port>();
        static readonly Dictionary<string, uint[]> applConfig = new Dictionary<string, uint[]>();
        static int nextHandle = 1;
        bool opened;

        public XLClass.XLstatus XL_OpenDriver()
        {
            opened = true;
            return XLClass.XLstatus.XL_SUCCESS;
        }

        public XLClass.XLstatus XL_CloseDriver()
        {
            opened = false;
            return XLClass.XLstatus.XL_SUCCESS;
        }

        public XLClass.XLstatus XL_GetApplConfig(string appName, uint appChannel, ref uint hwType, ref uint hwIndex, ref uint hwChannel, uint busType)
        {
            if (!opened)
                return XLClass.XLstatus.XL_ERR_DRIVER_NOT_OPENED;
            uint[] cfg;
            lock (bus)
            {
                if (!applConfig.TryGetValue(appName + "/" + appChannel, out cfg))
                {
                    if (appChannel >= Channels)
                        return XLClass.XLstatus.XL_ERR_WRONG_PARAMETER;
                    cfg = new uint[] { HwTypeVirtual, 0, appChannel };
                }
            }
            hwType = cfg[0];
            hwIndex = cfg[1];
            hwChannel = cfg[2];
            return XLClass.XLstatus.XL_SUCCESS;
        }

        /// <summary>
        /// The assignment is kept only in this process, keyed by application name and channel; the
        /// real driver writes it to its hardware configuration, where it outlasts the process.
        /// </summary>
        public XLClass.XLstatus XL_SetApplConfig(string appName, uint appChannel, uint hwType, uint hwIndex, uint hwChannel, uint busType)
        {
            lock (bus)
                applConfig[appName + "/" + appChannel] = new uint[] { hwType, hwIndex, hwChannel };
            return XLClass.XLstatus.XL_SUCCESS;
        }

        /// <summary>
        /// Only virtual device index 0 with two channels is known and anything else gives 0,
        /// whereas the real call looks the channel up among the hardware the driver has found.
        /// </summary>
        public ulong XL_GetChannelMask(int hwType, int hwIndex, int hwChannel)
        {
            if (hwType != HwTypeVirtual || hwIndex != 0 || hwChannel < 0 || hwChannel >= Channels)
                return 0;
            return 1UL << hwChannel;
        }

        /// <summary>
        /// rxQueueSize is ignored and the whole accessMask comes back as permissionMask for every
        /// port, while the real driver gives init access to a channel to only one port at a time.
        /// </summary>
        public XLClass.XLstatus XL_OpenPort(ref int portHandle, string appName, ulong accessMask, ref ulong permissionMask, uint rxQueueSize, uint busType)
        {
            if (!opened)
                return XLClass.XLstatus.XL_ERR_DRIVER_NOT_OPENED;
            if (accessMask == 0)
                return XLClass.XLstatus.XL_ERR_WRONG_PARAMETER;
            lock (bus)
            {
                Port p = new Port { handle = nextHandle++, accessMask = accessMask };
                ports[p.handle] = p;
                portHandle = p.handle;
            }
            permissionMask = accessMask;
            return XLClass.XLstatus.XL_SUCCESS;
        }

        public XLClass.XLstatus XL_ClosePort(int portHandle)
        {
            lock (bus)
                return ports.Remove(portHandle) ? XLClass.XLstatus.XL_SUCCESS : XLClass.XLstatus.XL_ERR_INVALID_PORT;
        }

        Port Find(int portHandle)
        {
            Port p;
            ports.TryGetValue(portHandle, out p);
            return p;
        }

        /// <summary>Runs act on the port under the bus lock; XL_ERR_INVALID_PORT when there is no such port.</summary>
        XLClass.XLstatus OnPort(int portHandle, Action<Port> act)
        {
            lock (bus)
            {
                Port p = Find(portHandle);
                if (p == null)
                    return XLClass.XLstatus.XL_ERR_INVALID_PORT;
                act(p);
            }
            return XLClass.XLstatus.XL_SUCCESS;
        }

        /// <summary>
        /// The bitrate and access mask are ignored and only the port handle is checked; the real
        /// call sets the channel's bit rate, so here frames pass between ports whatever rate each
        /// asked for.
        /// </summary>
        public XLClass.XLstatus XL_CanSetChannelBitrate(int portHandle, ulong accessMask, uint bitrate)
        {
            return OnPort(portHandle, p => { });
        }

        /// <summary>
        /// The whole port is marked active whatever accessMask names, where the real call activates
        /// just the channels in that mask.
        /// </summary>
        public XLClass.XLstatus XL_ActivateChannel(int portHandle, ulong accessMask, uint busType, uint flags)
        {
            return OnPort(portHandle, p => p.active = true);
        }

        public XLClass.XLstatus XL_ResetClock(int portHandle)
        {
            return OnPort(portHandle, p => p.clockStart = Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// queueLevel is ignored: the auto-reset event is set on every delivered event (and at
        /// creation when events wait), while the real driver signals once the queue holds
        /// queueLevel events.
        /// </summary>
        public XLClass.XLstatus XL_SetNotification(int portHandle, ref int eventHandle, int queueLevel)
        {
            int handle = 0;
            XLClass.XLstatus status = OnPort(portHandle, p =>
            {
                if (p.notify == IntPtr.Zero)
                    p.notify = CreateEvent(IntPtr.Zero, false, p.queue.Count > 0, null);
                handle = (int)p.notify;
            });
            if (status == XLClass.XLstatus.XL_SUCCESS)
                eventHandle = handle;
            return status;
        }

        public XLClass.XLstatus XL_CanResetAcceptance(int portHandle, ulong accessMask, uint idRange)
        {
            return OnPort(portHandle, p =>
            {
                if ((idRange & (uint)XLClass.XLacceptanceFilter.XL_CAN_STD) != 0)
                    p.stdCode = p.stdMask = 0;
                if ((idRange & (uint)XLClass.XLacceptanceFilter.XL_CAN_EXT) != 0)
                    p.extCode = p.extMask = 0;
            });
        }

        public XLClass.XLstatus XL_CanSetChannelAcceptance(int portHandle, ulong accessMask, uint code, uint mask, XLClass.XLacceptanceFilter idRange)
        {
            return OnPort(portHandle, p =>
            {
                if (idRange == XLClass.XLacceptanceFilter.XL_CAN_STD)
                {
                    p.stdCode = code & 0x7FF;
                    p.stdMask = mask & 0x7FF;
                }
                else
                {
                    p.extCode = code & 0x1FFFFFFF;
                    p.extMask = mask & 0x1FFFFFFF;
                }
            });
        }

        static bool Accepts(Port p, uint id)
        {
            if ((id & ExtFlag) != 0)
                return ((id & 0x1FFFFFFF) & p.extMask) == (p.extCode & p.extMask);
            return ((id & 0x7FF) & p.stdMask) == (p.stdCode & p.stdMask);
        }

        static void Deliver(Port p, XLClass.xl_can_msg msg, ulong channelMask, bool receipt)
        {
            XLClass.xl_event ev = new XLClass.xl_event();
            ev.tag = ReceiveMsg;
            for (byte c = 0; c < Channels; c++)
                if ((channelMask & (1UL << c)) != 0)
                    ev.chanIndex = c;
            ev.timeStamp = (ulong)((Stopwatch.GetTimestamp() - p.clockStart) * (1000000000.0 / Stopwatch.Frequency));
            ev.tagData.can_Msg.id = msg.id;
            ev.tagData.can_Msg.dlc = msg.dlc;
            ev.tagData.can_Msg.flags = receipt ? TxCompleted : (ushort)0;
            Array.Copy(msg.data, ev.tagData.can_Msg.data, 8);
            p.queue.Enqueue(ev);
            if (p.notify != IntPtr.Zero)
                SetEvent(p.notify);
        }

        public XLClass.XLstatus XL_CanTransmit(int portHandle, ulong accessMask, XLClass.xl_event_collection xlEventCollection)
        {
            lock (bus)
            {
                Port sender = Find(portHandle);
                if (sender == null)
                    return XLClass.XLstatus.XL_ERR_INVALID_PORT;
                ulong mask = accessMask & sender.accessMask;
                if (mask == 0 || !sender.active)
                    return XLClass.XLstatus.XL_ERR_WRONG_PARAMETER;
                foreach (XLClass.xl_event ev in xlEventCollection.xlEvent)
                {
                    XLClass.xl_can_msg msg = ev.tagData.can_Msg;
                    if (msg.dlc > 8)
                        return XLClass.XLstatus.XL_ERR_WRONG_PARAMETER;
                    foreach (Port p in ports.Values)
                    {
                        if (p == sender)
                            Deliver(p, msg, mask, true);
                        else if (p.active && (p.accessMask & mask) != 0 && Accepts(p, msg.id))
                            Deliver(p, msg, p.accessMask & mask, false);
                    }
                }
            }
            return XLClass.XLstatus.XL_SUCCESS;
        }

        public XLClass.XLstatus XL_Receive(int portHandle, ref XLClass.xl_event xlEvent)
        {
            lock (bus)
            {
                Port p = Find(portHandle);
                if (p == null)
                    return XLClass.XLstatus.XL_ERR_INVALID_PORT;
                if (p.queue.Count == 0)
                    return XLClass.XLstatus.XL_ERR_QUEUE_IS_EMPTY;
                xlEvent = p.queue.Dequeue();
            }
            return XLClass.XLstatus.XL_SUCCESS;
        }

        /// <summary>
        /// "RX_MSG c=1, t=123, id=18DAF100 l=8, 0102030405060708 tid=00"; a transmit receipt has
        /// "TX" before the tid, as the seventh word.
        /// </summary>
        public string XL_GetEventString(XLClass.xl_event xlEvent)
        {
            XLClass.xl_can_msg msg = xlEvent.tagData.can_Msg;
            StringBuilder data = new StringBuilder();
            for (int i = 0; i < msg.dlc && i < 8; i++)
                data.Append(msg.data[i].ToString("X2"));
            return string.Format("RX_MSG c={0}, t={1}, id={2:X4} l={3}, {4}{5} tid=00", xlEvent.chanIndex + 1, xlEvent.timeStamp,
                msg.id & 0x1FFFFFFF, msg.dlc, data, (msg.flags & TxCompleted) != 0 ? " TX" : "");
        }
    }
}
