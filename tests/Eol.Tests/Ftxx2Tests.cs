/*
 * Runs the Ftxx2dl CAN driver, and the J1939 and UDS classes built on it, against a Box started in
 * this process that answers requests from a request/reply table. The constructor writes the table
 * to a temp directory, starts the box and sets three environment variables so that every driver
 * made later connects to that box at 127.0.0.1. Connect does the SetConfigBox2 handshake and then
 * writes the channel setup. Write and Read wrap 8-byte CAN payloads in the driver's 11-byte
 * FT_Write and FT_Read buffers. Dispose closes the driver's socket, stops the box and removes the
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CanBox;
using Ft_xx2_dll;
using Xunit;

namespace Eol.Tests
{
    /// <summary>005_Ftxx2dll against the stand-in box (stubs/CanBox), started in-process on a free port.</summary>
    public class Ftxx2Tests : IDisposable
    {
        /// <summary>
        /// Seventeen ASCII characters that the table returns for the VIN reads and accepts in the
        /// VIN write; the tests compare the bytes they read back with it.
        /// </summary>
        const string Vin = "LZGJLN528KX012345";
        /// <summary>
        /// The VIN's ASCII bytes as hex pairs separated by spaces, the same form as the table
        /// lines. BitConverter gives "4C-5A-…" and the dashes become spaces.
        /// </summary>
        static readonly string VinHex = BitConverter.ToString(Encoding.ASCII.GetBytes(Vin)).Replace("-", " ");

        /// <summary>
        /// A fresh directory for each test instance, so the table, trace and log files of one test
        /// never mix with another's.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ftxx2-" + Guid.NewGuid().ToString("N"));
        readonly Box _box;
        /// <summary>
        /// Set by Connect or directly by a test, so that Dispose can close its socket; it stays
        /// null in the tests that use only Msg1939Handler.
        /// </summary>
        Ftxx2dl _ft;

        public Ftxx2Tests()
        {
            Directory.CreateDirectory(_dir);
            // Each line is "request = reply", and "#" starts a remark. The 2E line matches only
            // when the written data is exactly this VIN. The J1939 requests carry the PGN lowest
            // byte first: 04 F0 00 is PGN 0xF004, and EC FE 00 is PGN 0xFEEC, whose 18-byte reply
            // needs a multi-packet transfer.
            File.WriteAllText(Path.Combine(_dir, "ecu.txt"),
                "3E 00 = 7E 00\n" +
                "10 03 = 50 03 00 32 01 F4   # session\n" +
                "22 F1 90 = 62 F1 90 " + VinHex + "\n" +
                "2E F1 90 " + VinHex + " = 6E F1 90\n" +
                "22 01 02 = 62 01 02 01 2C\n" +
                "04 F0 00 = FF FF FF 40 1F FF FF FF   # J1939 EEC1\n" +
                "EC FE 00 = " + VinHex + " 2A   # J1939 VIN, 18 bytes\n");
            // The driver learns the box's port only through _box.Port, which the environment
            // variable is set from after Start.
            _box = new Box(EcuTable.Load(Path.Combine(_dir, "ecu.txt")), 0);
            _box.Start();
            // These variables belong to the whole process, so every test's constructor writes them
            // again with its own box's port.
            Environment.SetEnvironmentVariable("EOL_CANBOX_IP", "127.0.0.1");
            Environment.SetEnvironmentVariable("EOL_CANBOX_LOCAL_IP", "127.0.0.1");
            Environment.SetEnvironmentVariable("EOL_CANBOX_PORT", _box.Port.ToString());
        }

        public void Dispose()
        {
            // Null-conditional because tests that never create a driver leave _ft null.
            _ft?.CloseSocket();
            _box.Dispose();
            // An IOException here is swallowed, so a file still held open does not fail the test;
            // the directory is then left in temp.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Stores the driver in _ft for Dispose and asserts that the handshake set resultTag before
        /// it sends the setup. Both IDs are written lowest byte first, so 18DA00F1 becomes F1 00 DA
        /// 18.
        /// </summary>
        Ftxx2dl Connect()
        {
            _ft = new Ftxx2dl();
            _ft.SetConfigBox2();
            Assert.True(_ft.resultTag);
            // FT_Write configuration: channel 1 (0x45), TX 18DA00F1 and RX 18DAF100 lowest byte first, 500k.
            byte[] cfg = { 0x45, 0xF1, 0x00, 0xDA, 0x18, 0x00, 0xF1, 0xDA, 0x18, 1, 0 };
            int n = 0;
            _ft.FT_Write(IntPtr.Zero, cfg, cfg.Length, ref n);
            return _ft;
        }

        /// <summary>
        /// The buffer is 00 01 0B followed by the CAN payload at offset 3, zero padded to 8 bytes.
        /// For example, Write(ft, 02, 10, 03) sends 00 01 0B 02 10 03 00 00 00 00 00. A payload
        /// longer than 8 bytes makes CopyTo throw.
        /// </summary>
        static void Write(Ftxx2dl ft, params byte[] frame)
        {
            var buf = new byte[11];
            buf[1] = 0x01; buf[2] = 0x0B;
            frame.CopyTo(buf, 3);
            int n = 0;
            ft.FT_Write(IntPtr.Zero, buf, buf.Length, ref n);
        }

        /// <summary>
        /// Polls FT_Read every 2 ms and treats a return of 1 as a frame. It drops the 3 header
        /// bytes and returns the 8 data bytes. After 3 s it throws TimeoutException, which the
        /// close-port test expects.
        /// </summary>
        static byte[] Read(Ftxx2dl ft)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 3000)
            {
                var buf = new byte[11];
                int n = 0;
                if (ft.FT_Read(IntPtr.Zero, ref buf, 11, ref n) == 1) return buf.Skip(3).ToArray();
                Thread.Sleep(2);
            }
            throw new TimeoutException("no CAN frame");
        }

        [Fact]
        public void SetConfigBox_connects_configures_and_finds_the_bus()
        {
            // Uses the other handshake, SetConfigBox, and records the last CmdDataID raised by
            // AddDataJieshou. The hardware PSN is "CANBOX" plus the port padded to six digits,
            // e.g. port 50123 gives "CANBOX050123".
            _ft = new Ftxx2dl();
            var pcan = new Ftxx2dl.CmdDataID();
            _ft.AddDataJieshou += (p, d, ok) => pcan = p;
            _ft.SetConfigBox();
            Assert.True(_ft.resultTag);
            Assert.Equal(0x48, pcan.ChlTagDex);
            Assert.Equal("CanBox 1.0", _ft.softversion.Trim());
            Assert.Equal("CANBOX" + _box.Port.ToString("D6"), _ft.hardversionpsn);
        }

        [Fact]
        public void SetConfigBox2_again_ends_the_earlier_monitor()
        {
            var ft = Connect();
            // Reads the private field thread1s by reflection. If that field is renamed, GetField
            // returns null and the test fails with a NullReferenceException.
            var monitor = typeof(Ftxx2dl).GetField("thread1s", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var first = (Thread)monitor.GetValue(ft);
            ft.SetConfigBox2();
            // The first monitor sleeps 2 s between checks; it must end then, not go on beside the new one.
            Assert.True(first.Join(4000), "two monitors run");
        }

        [Fact]
        public void FT_Write_and_FT_Read_carry_a_request_and_its_reply()
        {
            var ft = Connect();
            // A single frame (PCI 02) for session 10 03. The reply 50 03 00 32 01 F4 comes back
            // with PCI 06 and one padding byte 00.
            Write(ft, 0x02, 0x10, 0x03);
            Assert.Equal(new byte[] { 0x06, 0x50, 0x03, 0x00, 0x32, 0x01, 0xF4, 0x00 }, Read(ft));
            // A frame queued right after the last flush leaves within the sender's short waits.
            var sw = Stopwatch.StartNew();
            Write(ft, 0x02, 0x10, 0x03);
            Read(ft);
            Assert.True(sw.ElapsedMilliseconds < 500, "lone frame held back");
        }

        [Fact]
        public void Uds_request_gets_a_multi_frame_reply()
        {
            var ft = Connect();
            // A first frame has 0x1 in its high nibble, the total length in byte 1 and the first 6
            // data bytes. The 20-byte reply (62 F1 90 plus 17 VIN bytes) therefore needs 6 + 7 + 7
            // bytes: one first frame and two consecutive frames.
            Write(ft, 0x03, 0x22, 0xF1, 0x90);
            byte[] first = Read(ft);
            Assert.Equal(0x10, first[0] & 0xF0);
            var msg = new List<byte>(first.Skip(2));
            // Flow control 30 00 00 lets the ECU send every consecutive frame; the loop then adds
            // 7 bytes from each of them. The padding may push msg past 20 bytes, but only the
            // first 20 are checked.
            Write(ft, 0x30, 0x00, 0x00);
            while (msg.Count < first[1]) msg.AddRange(Read(ft).Skip(1));
            Assert.Equal(new byte[] { 0x62, 0xF1, 0x90 }, msg.Take(3).ToArray());
            Assert.Equal(Vin, Encoding.ASCII.GetString(msg.ToArray(), 3, 17));
        }

        [Fact]
        public void SendMilPackV2_is_acknowledged_and_reaches_the_ecu()
        {
            var ft = Connect();
            // The request is 2E F1 90 plus the VIN, 20 bytes. The first frame is 10 14 with bytes
            // 0–5. The loop then builds 21 with bytes 6–12 and 22 with bytes 13–19, each zero
            // padded to 8 bytes.
            byte[] req = new byte[] { 0x2E, 0xF1, 0x90 }.Concat(Encoding.ASCII.GetBytes(Vin)).ToArray();
            var frames = new List<byte[]> { new byte[] { 0x10, (byte)req.Length }.Concat(req.Take(6)).ToArray() };
            for (int i = 6, seq = 1; i < req.Length; i += 7, seq++)
                frames.Add(new[] { (byte)(0x20 | seq) }.Concat(req.Skip(i).Take(7)).Concat(new byte[8]).Take(8).ToArray());
            // The elapsed time covers only SendMilPackV2, which must return once the box sends its
            // acknowledgement rather than wait out a timeout.
            var sw = Stopwatch.StartNew();
            ft.SendMilPackV2(frames.ToArray());
            Assert.True(sw.ElapsedMilliseconds < 2000, "no 0x85 acknowledgement");
            byte[] reply;
            // Skips the flow-control frames (0x30) that arrive before the positive reply 03 6E F1
            // 90.
            while ((reply = Read(ft))[0] == 0x30) { }
            Assert.Equal(new byte[] { 0x03, 0x6E, 0xF1, 0x90 }, reply.Take(4).ToArray());
        }

        [Fact]
        public void GetCANStates_tells_which_ids_answer()
        {
            var ft = Connect();
            // A request and reply first, so that 18DAF100 has traffic before the states are asked
            // for. The two 5-byte entries differ only in their last ID byte, and the result is
            // checked at byte 3 and at bytes 10 and 16.
            Write(ft, 0x02, 0x10, 0x03);
            Read(ft);
            byte[] r = ft.GetCANStates(new byte[] { 1, 0x18, 0xDA, 0xF1, 0x00, 1, 0x18, 0xDA, 0xF1, 0x22 }, new byte[] { 0, 0, 0x01, 0xF4 }, 3);
            Assert.Equal(0x60, r[3]);
            Assert.Equal(new byte[] { 0, 1 }, new[] { r[10], r[16] });
        }

        [Fact]
        public void Trace_file_holds_sent_and_received_frames()
        {
            var ft = Connect();
            string path = Path.Combine(_dir, "trace.txt");
            // The trace must record a frame in both directions; both lines carry the "->:" tag,
            // and the ID bytes are reversed between the request and the reply.
            ft.OpenFile(path);
            Write(ft, 0x02, 0x10, 0x03);
            Read(ft);
            // Gives the driver time to write the received frame to the trace before CloseFile.
            Thread.Sleep(100);
            ft.CloseFile();
            string text = File.ReadAllText(path);
            Assert.Contains("->:  FC 00 10 05 01 01 18 DA 00 F1 02 10 03 ", text);
            Assert.Contains("->:  FC 00 10 45 01 02 18 DA F1 00 06 50 03 ", text);
        }

        [Fact]
        public void Reply_on_a_standard_id_reaches_FT_Read()
        {
            var ft = Connect();
            // TX 7E0, RX 7E8: an 11-bit ID sits in the upper two bytes, lowest byte first.
            byte[] cfg = { 0x45, 0, 0, 0xE0, 0x07, 0, 0, 0xE8, 0x07, 1, 0 };
            int n = 0;
            ft.FT_Write(IntPtr.Zero, cfg, cfg.Length, ref n);
            Write(ft, 0x02, 0x10, 0x03);
            Assert.Equal(new byte[] { 0x06, 0x50, 0x03, 0x00, 0x32, 0x01, 0xF4, 0x00 }, Read(ft));
        }

        [Fact]
        public void Close_port_stops_the_bus_traffic()
        {
            var ft = Connect();
            // After SetClosePort no reply reaches FT_Read, so Read runs its full 3 s and throws.
            ft.SetClosePort();
            Write(ft, 0x02, 0x10, 0x03);
            Assert.Throws<TimeoutException>(() => Read(ft));
        }

        [Fact]
        public void SendData_reaches_the_ecu_and_a_zero_gap_update_is_sent()
        {
            var ft = Connect();
            // The box drops a frame whose checksum leaves out the last data byte, and the ECU never answers.
            ft.sendData(1, new byte[] { 0x18, 0xDA, 0x00, 0xF1 }, new byte[] { 0x02, 0x3E, 0x00, 0, 0, 0, 0, 0x55 });
            Assert.Equal(new byte[] { 0x02, 0x7E, 0x00 }, Read(ft).Take(3));
            // A gap of 0 is sent as STmin 0; the sub-millisecond digit of "0" threw.
            ft.ls_VCUSendConsecutiveFrame(new byte[] { 0, 0, 0x02, 0x3E, 0x00 }, 0);
        }

        [Fact]
        public void Eight_byte_frame_in_the_older_layout_is_read()
        {
            // Switches the box to the older layout before the driver connects. Only 8 bytes follow
            // the header, so the length byte takes the first place and the last padding byte of
            // the reply is cut off.
            _box.OldLayout = true;
            var ft = Connect();
            Write(ft, 0x02, 0x10, 0x03);
            // The older layout queues the length first, then the payload.
            Assert.Equal(new byte[] { 0x08, 0x06, 0x50, 0x03, 0x00, 0x32, 0x01, 0xF4 }, Read(ft));
        }

        static Msg1939Handler StartHandler()
        {
            // Init runs on a pool thread and the caller blocks until it finishes.
            var handler = new Msg1939Handler(true, 500000, false, 250000);
            Task.Run(() => handler.Init()).Wait();
            return handler;
        }

        /// <summary>
        /// Calls Application.DoEvents on each round so queued window messages are handled, then
        /// reads the signal's current value. It returns as soon as the value equals expected, or
        /// returns the last value (possibly null) after 5 s. Single throws if the signal is missing
        /// or listed twice.
        /// </summary>
        static string Pump(BindingSource source, string signal, string expected)
        {
            var sw = Stopwatch.StartNew();
            string value = null;
            while (sw.ElapsedMilliseconds < 5000 && value != expected)
            {
                Application.DoEvents();
                value = source.List.Cast<SignalModel>().Single(m => m.SignalName == signal).SignalValue;
                Thread.Sleep(20);
            }
            return value;
        }

        [Fact]
        public void Msg1939Handler_logs_single_frames_and_StopConnect_stays_closed()
        {
            var handler = StartHandler();
            string asc = Path.Combine(_dir, "bus.asc");
            handler.StartLog(asc);
            // The 29-bit ID is priority 0x18, request PGN EA, destination 00 and source F9. Its
            // data asks for PGN F004, whose reply the log must show as an Rx line of the 18F00400
            // frame.
            handler.SendUDSSingleCmd(1, 0x18EA00F9, new byte[] { 0x04, 0xF0, 0x00 });
            Thread.Sleep(300);
            Task.Run(() => handler.StopConnect()).Wait();
            Thread.Sleep(300);
            Assert.Contains("18F00400x\t\tRx\td 8 FF FF FF 40 1F FF FF FF", File.ReadAllText(asc));
            // One connection for the whole test: the handler opened only one, and stopping it did
            // not open another.
            Assert.Equal(1, _box.Connections);
        }

        [Fact]
        public void Msg1939Handler_reassembles_multi_packet_messages()
        {
            var handler = StartHandler();
            // Byte 16 of the 18-byte VIN message is in its third packet.
            var signals = new SignalHandler(handler, new List<SignalItem> { new SignalItem { SignalName = "VinChar17", CanId = 0x18FEEC00, StartBit = 128, BitLen = 8, B = 1 } });
            signals.StartParse();
            handler.SendUDSSingleCmd(1, 0x18EAFFF9, new byte[] { 0xEC, 0xFE, 0x00 });
            Assert.Equal("53", Pump(signals.SignalValueDataSource, "VinChar17", "53"));
            signals.StopParse();
            Task.Run(() => handler.StopConnect()).Wait();
        }

        [Fact]
        public void SignalHandler_decodes_signals_of_a_dbc_table()
        {
            var handler = StartHandler();
            var dbc = new DataTable();
            // Columns.Add(string) makes string columns, so the numbers are stored as text and the
            // handler parses them itself.
            foreach (string c in new[] { "CanId", "SignalName", "DisplayName", "StartBit", "BitLen", "B", "C", "Unit", "Description" }) dbc.Columns.Add(c);
            dbc.Rows.Add("18F00400", "EngSpeed", "Engine speed", 24, 16, 0.125, 0, "rpm", DBNull.Value);
            var signals = new SignalHandler(handler, dbc);
            signals.StartParse();
            handler.SendUDSSingleCmd(1, 0x18EA00F9, new byte[] { 0x04, 0xF0, 0x00 });
            // Bytes 3–4 of the EEC1 reply are 40 1F, read lowest byte first as 0x1F40 = 8000; 8000
            // × 0.125 = 1000.
            Assert.Equal("1000", Pump(signals.SignalValueDataSource, "EngSpeed", "1000"));
            signals.StopParse();
            Task.Run(() => handler.StopConnect()).Wait();
        }

        [Fact]
        public void UDSReadDataService_polls_dids()
        {
            var handler = StartHandler();
            // Sends on 18DA00F1 and reads replies on 18DAF100. VIN is decoded as ASCII from DID
            // F190. Volt is 2 bytes from DID 0102: reply 01 2C is 300, and 300 × 0.1 = 30.
            var service = new UDSReadDataService(0x18DA00F1, 0x18DAF100, 1, new List<UDSReadModel>
            {
                new UDSReadModel { SignalName = "VIN", DID = new byte[] { 0xF1, 0x90 }, ParseType = ParseType.ASCII },
                new UDSReadModel { SignalName = "Volt", DID = new byte[] { 0x01, 0x02 }, b = 0.1, ByteLen = 2 },
            }, handler);
            service.StartRead();
            Assert.Equal(Vin, Pump(service.SignalValueDataSource, "VIN", Vin));
            Assert.Equal("30", Pump(service.SignalValueDataSource, "Volt", "30"));
            // Stops the polling before the handler closes its connection.
            Task.Run(() => service.StopRead()).Wait();
            Task.Run(() => handler.StopConnect()).Wait();
        }
    }
}
