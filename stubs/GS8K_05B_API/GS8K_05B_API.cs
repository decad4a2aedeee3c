// Stand-in for the vendor CAN box library GS8K_05B_API (a USB box of four CAN channels), which can't
// be had here: the calls SELTATEC makes, on a box that is always plugged in. Handles are small
// numbers; -1 is the invalid handle. Open hands out a device handle, pFile_Write/pFile_Read a write
// or read handle for channel 0..3 of an open device, Write_Init gives the channel of a write
// handle (1 done, 0 not: unknown handle).
using System;
using System.Collections.Generic;

public static class GS8K_05B_API
{
    const int Channels = 4;
    static readonly object gate = new object();
    static readonly HashSet<long> devices = new HashSet<long>();
    // write or read handle -> its channel
    static readonly Dictionary<long, uint> channels = new Dictionary<long, uint>();
    static long next = 0x100;

    static readonly IntPtr Invalid = new IntPtr(-1);

    public static IntPtr Open()
    {
        lock (gate)
        {
            long h = next++;
            devices.Add(h);
            return new IntPtr(h);
        }
    }

    public static IntPtr pFile_Write(IntPtr device, uint channel) => Channel(device, channel);

    public static IntPtr pFile_Read(IntPtr device, uint channel) => Channel(device, channel);

    static IntPtr Channel(IntPtr device, uint channel)
    {
        lock (gate)
        {
            if (!devices.Contains(device.ToInt64()) || channel >= Channels)
                return Invalid;
            long h = next++;
            channels[h] = channel;
            return new IntPtr(h);
        }
    }

    /// <summary>The write handle's channel: 1 with channel its index, 0 for an unknown handle.</summary>
    public static int Write_Init(IntPtr write, ref uint channel)
    {
        lock (gate)
        {
            return channels.TryGetValue(write.ToInt64(), out channel) ? 1 : 0;
        }
    }
}
