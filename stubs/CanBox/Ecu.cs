// Stand-in for the station's network CAN box: the ECU on its bus. Its answers come only from the
// ECU reply table; it does the ISO 15765-2 segmentation (single, first, consecutive frames and flow
// control) and answers J1939 requests (PGN EA00) with the requested PGN, by BAM when over 8 bytes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CanBox
{
    class Ecu
    {
        /// <summary>ISO-TP state of one tester request ID on one channel.</summary>
        class Link
        {
            public byte Ch;
            public bool Ext;
            public uint ReplyId;
            public List<byte> Rx;
            public int RxLength;
            public readonly BlockingCollection<byte[]> FlowControls = new BlockingCollection<byte[]>();
        }

        public readonly EcuTable Table;
        readonly Action<byte, bool, uint, byte[]> _toTester;
        readonly ConcurrentDictionary<string, Link> _links = new ConcurrentDictionary<string, Link>();

        public Ecu(EcuTable table, Action<byte, bool, uint, byte[]> toTester)
        {
            Table = table;
            _toTester = toTester;
        }

        public void FromTester(byte ch, bool ext, uint id, byte[] data)
        {
            if (data.Length == 0) return;
            if (ext && (id & 0xFF0000) == 0xEA0000 && data.Length >= 3)
            {
                J1939Request(ch, id, data.Take(3).ToArray());
                return;
            }
            uint replyId;
            // Diagnostic IDs 18DA/18DB <target> <source> are answered from 18DA <source> <target>,
            // standard IDs from ID + 8 (7E0 -> 7E8, functional 7DF -> 7E8).
            if (ext && (id & 0xFFFE0000) == 0x18DA0000) replyId = 0x18DA0000 | (id & 0xFF) << 8 | (id >> 8) & 0xFF;
            else if (!ext && id <= 0x7FF) replyId = id == 0x7DF ? 0x7E8u : id + 8;
            else return;

            var link = _links.GetOrAdd(ch + ":" + id, k => new Link { Ch = ch, Ext = ext, ReplyId = replyId });
            switch (data[0] >> 4)
            {
                case 0: // single frame
                    int len = data[0] & 0x0F;
                    if (len > 0 && len < data.Length) Request(link, data.Skip(1).Take(len).ToArray());
                    break;
                case 1: // first frame: answer with flow control "continue, no block limit, no gap"
                    if (data.Length < 2) break;
                    link.RxLength = (data[0] & 0x0F) << 8 | data[1];
                    link.Rx = data.Skip(2).ToList();
                    Send(link, new byte[] { 0x30, 0x00, 0x00 });
                    break;
                case 2: // consecutive frame
                    if (link.Rx == null) break;
                    link.Rx.AddRange(data.Skip(1));
                    if (link.Rx.Count >= link.RxLength)
                    {
                        byte[] request = link.Rx.Take(link.RxLength).ToArray();
                        link.Rx = null;
                        Request(link, request);
                    }
                    break;
                case 3: // flow control for a reply being sent
                    link.FlowControls.Add(data);
                    break;
            }
        }

        void Request(Link link, byte[] request)
        {
            var replies = Table.Find(request);
            if (replies == null) return;
            Task.Run(() =>
            {
                foreach (var reply in replies) SendMessage(link, reply);
            });
        }

        void SendMessage(Link link, byte[] msg)
        {
            if (msg.Length <= 7)
            {
                Send(link, new[] { (byte)msg.Length }.Concat(msg).ToArray());
                return;
            }
            while (link.FlowControls.TryTake(out _)) { }
            Send(link, new[] { (byte)(0x10 | msg.Length >> 8), (byte)msg.Length }.Concat(msg.Take(6)).ToArray());
            int pos = 6, seq = 1;
            while (pos < msg.Length)
            {
                if (!link.FlowControls.TryTake(out var fc, 2000)) return; // N_Bs timeout: the tester sent no flow control
                int status = fc[0] & 0x0F;
                if (status == 1) continue;  // wait
                if (status != 0) return;    // overflow / abort
                int blockSize = fc.Length > 1 ? fc[1] : 0;
                int stMin = fc.Length > 2 ? fc[2] : 0;
                for (int n = 0; pos < msg.Length && (blockSize == 0 || n < blockSize); n++)
                {
                    if (stMin > 0) Thread.Sleep(stMin <= 0x7F ? stMin : 1);
                    Send(link, new[] { (byte)(0x20 | seq++ & 0x0F) }.Concat(msg.Skip(pos).Take(7)).ToArray());
                    pos += 7;
                }
            }
        }

        /// <summary>Pads to 8 bytes and hands the frame to the box.</summary>
        void Send(Link link, byte[] data)
        {
            _toTester(link.Ch, link.Ext, link.ReplyId, data.Concat(new byte[8 - data.Length]).ToArray());
        }

        /// <summary>J1939 request (PGN EA00): the table line of the 3 requested PGN bytes gives the PGN's data.</summary>
        void J1939Request(byte ch, uint id, byte[] pgnBytes)
        {
            var replies = Table.Find(pgnBytes);
            if (replies == null) return;
            uint pgn = (uint)(pgnBytes[0] | pgnBytes[1] << 8 | pgnBytes[2] << 16);
            uint requester = id & 0xFF, target = (id >> 8) & 0xFF;
            uint source = target == 0xFF ? 0x00 : target;
            Task.Run(() =>
            {
                foreach (var data in replies)
                {
                    if (data.Length <= 8)
                    {
                        // PDU1 PGNs (PF below F0) are addressed back to the requester.
                        uint pgnField = (pgn >> 8 & 0xFF) < 0xF0 ? (pgn & 0x3FF00) | requester : pgn & 0x3FFFF;
                        _toTester(ch, true, 0x18000000 | pgnField << 8 | source, data.Concat(Enumerable.Repeat((byte)0xFF, 8 - data.Length)).ToArray());
                        continue;
                    }
                    int packets = (data.Length + 6) / 7;
                    _toTester(ch, true, 0x18ECFF00 | source, new byte[] { 0x20, (byte)data.Length, (byte)(data.Length >> 8), (byte)packets, 0xFF, pgnBytes[0], pgnBytes[1], pgnBytes[2] });
                    for (int i = 0; i < packets; i++)
                    {
                        Thread.Sleep(50); // BAM packets are 50 to 200 ms apart
                        byte[] chunk = data.Skip(i * 7).Take(7).ToArray();
                        _toTester(ch, true, 0x18EBFF00 | source, new[] { (byte)(i + 1) }.Concat(chunk).Concat(Enumerable.Repeat((byte)0xFF, 7 - chunk.Length)).ToArray());
                    }
                }
            });
        }
    }
}
