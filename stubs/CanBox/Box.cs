// Stand-in for the station's network CAN box: the TCP server and the box's command framing
// (FC | length (2 bytes, big-endian) | cmd | ... | checksum; a reply carries cmd + 0x40).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace CanBox
{
    public class Box : IDisposable
    {
        readonly EcuTable _table;
        readonly TcpListener _listener;
        readonly List<TcpClient> _clients = new List<TcpClient>();

        /// <summary>Connections accepted so far.</summary>
        public int Connections;

        /// <summary>Older firmware: bus frames without the type byte (FC LL LL 45 CH ID(4) DATA CHK).</summary>
        public bool OldLayout;

        public Box(EcuTable table, int port)
        {
            _table = table;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch { return; }
                Interlocked.Increment(ref Connections);
                lock (_clients) _clients.Add(client);
                Console.WriteLine("connected: " + client.Client.RemoteEndPoint);
                new Thread(new Session(client, _table, Port, OldLayout).Run) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients) foreach (var c in _clients) c.Close();
        }
    }

    /// <summary>One connection: splits the stream into frames, answers commands, and carries CAN frames to and from the ECU.</summary>
    class Session
    {
        readonly TcpClient _client;
        readonly Stream _stream;
        readonly Ecu _ecu;
        readonly int _port;
        readonly bool _oldLayout;
        readonly object _writeLock = new object();
        readonly HashSet<byte> _openChannels = new HashSet<byte>();
        readonly Dictionary<string, DateTime> _seen = new Dictionary<string, DateTime>();

        public Session(TcpClient client, EcuTable table, int port, bool oldLayout)
        {
            _oldLayout = oldLayout;
            _client = client;
            _stream = client.GetStream();
            _port = port;
            _ecu = new Ecu(table, ToTester);
        }

        public void Run()
        {
            var buf = new List<byte>();
            var chunk = new byte[4096];
            try
            {
                int n;
                while ((n = _stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buf.AddRange(chunk.Take(n));
                    while (buf.Count > 0)
                    {
                        int len;
                        if (buf[0] == 0xFC || buf[0] == 0xFD) len = buf.Count < 3 ? -1 : ((buf[1] << 8) | buf[2]) + 3;
                        else if (buf[0] == 0x55) len = buf.Count < 6 ? -1 : ((buf[4] << 8) | buf[5]) + 7;
                        else { buf.RemoveAt(0); continue; }
                        if (len < 0 || buf.Count < len) break;
                        byte[] frame = buf.Take(len).ToArray();
                        buf.RemoveRange(0, len);
                        Handle(frame);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            Console.WriteLine("disconnected");
            _client.Close();
        }

        void Handle(byte[] f)
        {
            // 55 AA ...: the jump into the FC command set.
            if (f[0] == 0x55) { Reply(0x74); return; }
            if (f.Length < 5 || (byte)f.Take(f.Length - 1).Sum(b => (int)b) != f[f.Length - 1])
            {
                Console.WriteLine("bad frame ignored: " + Hex(f));
                return;
            }
            byte cmd = f[3];
            byte[] p = f.Skip(4).Take(f.Length - 5).ToArray();
            switch (cmd)
            {
                case 0x05: // CAN send: CH TYPE [ID(4) DATA]..., acknowledged with 0x85
                    Reply(0x85, p[0]);
                    byte[] recs = p.Skip(2).ToArray();
                    int size = recs.Length % 12 == 0 ? 12 : recs.Length;
                    for (int i = 0; i + 4 <= recs.Length; i += size)
                    {
                        uint id = (uint)(recs[i] << 24 | recs[i + 1] << 16 | recs[i + 2] << 8 | recs[i + 3]);
                        byte[] data = recs.Skip(i + 4).Take(size - 4).ToArray();
                        if (!Open(p[0])) continue;
                        Seen(p[0], id);
                        Console.WriteLine("ch" + p[0] + " tester " + id.ToString("X8") + "  " + Hex(data));
                        _ecu.FromTester(p[0], p[1] == 1, id, data);
                    }
                    break;
                case 0x01: lock (_openChannels) _openChannels.Add(p[0]); Reply(0x41, 0); break;
                case 0x0A: lock (_openChannels) _openChannels.Remove(p[0]); Reply(0x4A, 0); break;
                case 0x0F: lock (_openChannels) _openChannels.Clear(); Reply(0x4F, 0); break;
                case 0x20: Task.Run(() => States(p)); break;
                case 0x35: Reply(0x75, Ascii("CanBox 1.0")); break;
                case 0x36: Reply(0x76, Ascii("CANBOX STANDIN 1")); break;
                case 0x37: // hardware: date at frame bytes 9..16, serial at 22..33
                    string date = File.GetLastWriteTime(typeof(Box).Assembly.Location).ToString("yyyyMMdd");
                    Reply(0x77, Ascii("HW1.0" + date + "  SN " + ("CANBOX" + _port.ToString("D6"))));
                    break;
                case 0x08: KLine(p); break;
                default: Reply((byte)(cmd + 0x40), 0); break;
            }
        }

        bool Open(byte ch) { lock (_openChannels) return _openChannels.Contains(ch); }

        void Seen(byte ch, uint id) { lock (_seen) _seen[ch + ":" + id] = DateTime.Now; }

        /// <summary>0x20: for each entry CH ID(4), state 0 when a frame with that ID passed on the channel within the timeout (before or after the request), else 1 (no answer).</summary>
        void States(byte[] p)
        {
            int timeout = p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3];
            int count = p[4];
            DateTime from = DateTime.Now.AddMilliseconds(-timeout), until = DateTime.Now.AddMilliseconds(timeout);
            var states = new byte[count];
            while (true)
            {
                for (int i = 0; i < count; i++)
                {
                    byte[] e = p.Skip(5 + i * 5).Take(5).ToArray();
                    string key = e[0] + ":" + (uint)(e[1] << 24 | e[2] << 16 | e[3] << 8 | e[4]);
                    lock (_seen) states[i] = (byte)(_seen.TryGetValue(key, out var t) && t >= from ? 0 : 1);
                }
                if (states.All(s => s == 0) || DateTime.Now >= until) break;
                Thread.Sleep(10);
            }
            var reply = new List<byte> { (byte)count };
            for (int i = 0; i < count; i++) reply.AddRange(p.Skip(5 + i * 5).Take(5).Concat(new[] { states[i] }));
            Reply(0x60, reply.ToArray());
        }

        /// <summary>0x08: CFG 80+n TGT SRC DATA(n) KCHK; the ECU's answers come back as 0x48 frames 80+m SRC TGT DATA(m) KCHK.</summary>
        void KLine(byte[] p)
        {
            int n = p[1] - 0x80;
            var replies = n >= 0 && p.Length >= n + 4 ? _ecu.Table.Find(p.Skip(4).Take(n).ToArray()) : null;
            if (replies == null) { Reply(0x48); return; }
            foreach (var r in replies)
            {
                var k = new List<byte> { (byte)(0x80 + r.Length), p[3], p[2] };
                k.AddRange(r);
                k.Add((byte)k.Sum(b => (int)b));
                Reply(0x48, k.ToArray());
            }
        }

        /// <summary>A CAN frame from the ECU to the tester: FC 00 LL 45 CH TYPE ID(4) DATA CHK, TYPE 1 standard or 2 extended
        /// as in the filter command (005 takes 00 or 18 there for the older firmware's ID, which has no TYPE).</summary>
        void ToTester(byte ch, bool ext, uint id, byte[] data)
        {
            if (!Open(ch)) return;
            Seen(ch, id);
            Console.WriteLine("ch" + ch + " ecu    " + id.ToString("X8") + "  " + Hex(data));
            var head = new List<byte> { ch, (byte)(ext ? 2 : 1), (byte)(id >> 24), (byte)(id >> 16), (byte)(id >> 8), (byte)id };
            if (_oldLayout) head.RemoveAt(1);
            Reply(0x45, head.Concat(data).ToArray());
        }

        void Reply(byte cmd, params byte[] data)
        {
            int len = data.Length + 2;
            var f = new List<byte> { 0xFC, (byte)(len >> 8), (byte)len, cmd };
            f.AddRange(data);
            f.Add((byte)f.Sum(b => (int)b));
            lock (_writeLock)
            {
                try { _stream.Write(f.ToArray(), 0, f.Count); }
                catch (Exception) { }
            }
        }

        static byte[] Ascii(string s) => System.Text.Encoding.ASCII.GetBytes(s);

        static string Hex(byte[] b) => BitConverter.ToString(b).Replace("-", " ");
    }
}
