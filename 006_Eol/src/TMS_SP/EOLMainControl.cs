using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Threading;
using Eol.Class;
using Eol.Function;

namespace Eol.TMS_SP
{
    /// <summary>
    /// The station's CAN sender and receive buffer. SendPackage queues a package; a background
    /// thread sends the queued frames in order through the program's CAN box
    /// (DiagnosticClient.CanBox), then keeps every frame received in CanBuffer until the bus has
    /// been silent for one receive wait, and ends; the next package starts it again.
    /// </summary>
    public sealed class EOLMainControl
    {
        public static EOLMainControl Instance { get; } = new EOLMainControl();

        public CanBuffer CanBuffer { get; } = new CanBuffer();

        private readonly ConcurrentQueue<TxPackage> packages = new ConcurrentQueue<TxPackage>();
        private Thread worker;

        private EOLMainControl()
        {
        }

        public void SendPackage(TxPackage package)
        {
            lock (packages)
            {
                packages.Enqueue(package);
                if (worker == null)
                {
                    worker = new Thread(Run) { IsBackground = true, Name = "EOLMainControl" };
                    worker.Start();
                }
            }
        }

        private void Run()
        {
            bool listening = false;
            while (true)
            {
                if (packages.TryDequeue(out TxPackage package))
                {
                    Send(package);
                    listening = true;
                }
                else if (listening)
                {
                    listening = Receive();
                }
                else
                {
                    lock (packages)
                    {
                        if (packages.IsEmpty)
                        {
                            worker = null;
                            return;
                        }
                    }
                }
            }
        }

        private static void Send(TxPackage package)
        {
            CALTEZA.Device box = DiagnosticClient.CanBox;
            foreach (object frame in package.FrameList)
            {
                if (frame is DelayFrame delay)
                    Thread.Sleep(delay.Milliseconds);
                else if (frame is CanFrame can && box != null)
                    box.TransmitMessage(can.CanId, can.Data.Length, can.Data);
            }
        }

        /// <summary>
        /// One receive call of the box; false when nothing came.
        /// </summary>
        private bool Receive()
        {
            CALTEZA.Device box = DiagnosticClient.CanBox;
            if (box == null)
                return false;
            bool received = false;
            int n = box.ReceiveMessage(0);
            for (int k = 0; k < n && k < box.CAN_Message.Length; k++)
            {
                CALTEZA.CANMessage message = box.CAN_Message[k];
                if (message.data == null || message.direction == "TX_MSG")
                    continue;
                CanBuffer.Put(new FrameData { DLC = message.dlc, Data = (byte[])message.data.Clone() });
                received = true;
            }
            return received;
        }
    }

    /// <summary>
    /// Frames received from the bus, oldest first. Pick takes the next one into FrameData.
    /// </summary>
    public class CanBuffer
    {
        private readonly ConcurrentQueue<FrameData> frames = new ConcurrentQueue<FrameData>();

        public FrameData FrameData { get; private set; }

        public bool Pick()
        {
            if (!frames.TryDequeue(out FrameData frame))
                return false;
            FrameData = frame;
            return true;
        }

        internal void Put(FrameData frame)
        {
            frames.Enqueue(frame);
        }
    }

    public class FrameData
    {
        public int DLC;
        public byte[] Data;
    }

    /// <summary>
    /// Frames sent in order: a CanFrame goes on the bus, a DelayFrame waits before the next one.
    /// </summary>
    public class TxPackage
    {
        public System.Collections.IList FrameList { get; } = new ArrayList();

        public TxPackage Clone()
        {
            TxPackage copy = new TxPackage();
            foreach (object frame in FrameList)
                copy.FrameList.Add(frame);
            return copy;
        }
    }

    /// <summary>
    /// One CAN frame. way and StrWayOfSend name the station's route for it; the box has one
    /// channel, so they go unused.
    /// </summary>
    public class CanFrame
    {
        public int CanId { get; }
        public string StrWayOfSend { get; set; }
        public byte[] Data { get; private set; } = new byte[0];

        public CanFrame(string way, int canId)
        {
            CanId = canId;
        }

        /// <summary>
        /// Hex digits, spaces anywhere: "FD 01 FC23" gives FD 01 FC 23.
        /// </summary>
        public void SetData(string hex)
        {
            Data = jc.StringToByteArray(hex, true);
        }
    }

    public class DelayFrame
    {
        public int Milliseconds { get; }

        public DelayFrame(int ms)
        {
            Milliseconds = ms;
        }
    }
}
