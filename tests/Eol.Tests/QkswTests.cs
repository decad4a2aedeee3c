/*
 * Exercises the ZENLARO WISE15 and WISE13 routines, the G20 session and flash helpers, and the
 * YNG20 trouble and P-file windows against reply tables named with Ecu. Static methods are called
 * directly. Private fields, methods and click handlers are reached through Field and Call, which
 * QkswPFileListTests reuses. Tests that check logging first count the lines already in today's log
 * and look only at lines added after. Window tests poll lb_state with Application.DoEvents under a
 * time limit. QkswPFileListTests writes company settings into config.ini and puts back the old
 * file when done.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Eol.Class;
using Eol.QKSWCWise15;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// The WISE15/WISE13 windows, the G20 session helpers and the YNG20 windows, against the
    /// ECU behind the station's box (the ftd2xx stand-in answering from EOL_ECU_TABLE).
    /// </summary>
    [Collection("EcuTable")]
    public class QkswTests : EcuTableTest
    {
        /// <summary>
        /// Returns a private instance field by name; it is internal static so the second class in
        /// the file can use it.
        /// </summary>
        internal static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a private instance method by name; click handlers get null and EventArgs.Empty.
        /// </summary>
        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        [Fact]
        public void Wise15_SeedKey13G_Routine0212_EolWrite_ReadAddress()
        {
            // G131 stand-in: key[i] = (seed[i] ^ A5) + 13*i.
            Ecu("27 01 = 67 01 11 22 33 44\n27 02 B4 9A BC 1A = 67 02\n" +
                "31 01 02 12 = 71 01 02 12\n31 03 02 12 = 71 03 02 12 00 5A 3C\n" +
                "10 03 = 50 03 00 32 01 F4\n2E F1 A0 57 50 31 = 6E F1 A0\n" +
                "23 14 00 10 20 30 04 = 63 DE AD BE EF\n");
            // The table accepts key B4 9A BC 1A for seed 11 22 33 44. With the formula's 13 read
            // as hex 0x13, byte 1 is (0x22 ^ 0xA5) + 0x13 = 0x87 + 0x13 = 0x9A, and byte 3 is 0xE1
            // + 0x39 = 0x11A, kept as 0x1A.
            Assert.Equal(UdsTester.ResponseError.成功, ZENLAROWise15Main.VelmeFen13GReadSecurityAccess(0));
            Assert.Equal(1, ZENLAROWise15Main.RoutineControlLoginWrite13G(0));

            // "WP1" is the ASCII bytes 57 50 31, the data part of the 2E F1 A0 request that the
            // table answers.
            var value = new[] { new Flash.EolData { Address = 0xF1A0, Data = "WP1" } };
            int pg = 0;
            Assert.Equal(Flash.ErrorCode.操作成功, ZENLAROWise15Main.VelmeFen13G_Write(ZENLAROWise15Main.UdsService, ZENLAROWise15Main.Uds3Service, ref value, ref pg));
            // On success the ref array's Data is replaced by its hex text, and the progress ends
            // at 100.
            Assert.Equal("575031", value[0].Data);
            Assert.Equal(100, pg);

            byte[] data = null;
            // The table answers 23 14, then the four address bytes and the length 04; the bytes
            // after 63 come back in data, and the call returns 0.
            Assert.Equal(0, ZENLAROWise15Main.WCWise13EReadAddress(new byte[] { 0x00, 0x10, 0x20, 0x30 }, 4, ref data));
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, data);
        }

        [Fact]
        public void Wise15_LoadLogsTheToolAndTheComputer()
        {
            // Today's log under the program folder is shared by tests, so the lines already in it
            // are counted and skipped.
            string log = Path.Combine(Application.StartupPath, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            using (var form = new ZENLAROWise15Main())
                form.Show();
            string[] lines = File.ReadAllLines(log).Skip(before).ToArray();
            Assert.Contains(lines, l => l.EndsWith("INFO  工具名称：ZENLARO   WC-CBCU"));
            Assert.Contains(lines, l => l.Contains("INFO  电脑名称：" + Environment.MachineName + "     IP："));
        }

        /// <summary>
        /// The status byte after 71 03 02 12 picks the result: 00 gives OK, 01 gives pending, 02
        /// gives NotResponseFromATS; the negative reply 7F 31 22 also reads as pending.
        /// </summary>
        [Theory]
        [InlineData("31 03 02 12 = 71 03 02 12 00\n", "OK")]
        [InlineData("31 03 02 12 = 71 03 02 12 01\n", "ReqCorrectlyRcvd_RspPend")]
        [InlineData("31 03 02 12 = 71 03 02 12 02\n", "NotResponseFromATS")]
        [InlineData("31 03 02 12 = 7F 31 22\n", "ReqCorrectlyRcvd_RspPend")]
        public void Wise15_RoutineResultStatus(string table, string expected)
        {
            Ecu(table);
            Assert.Equal(expected, ZENLAROWise15Main.QuestRoutineResults13G().ToString());
        }

        [Fact]
        public void Wise13_GetDtc2_LooksUpCodeAndType()
        {
            // The form is never shown; its table is put in by reflection, so the lookup needs no
            // file.
            var form = new QKSWCWise13.ZENLAROWise13TroubleCode();
            var table = new DataTable();
            table.Columns.Add("faultcode"); table.Columns.Add("faulttype"); table.Columns.Add("detail");
            table.Rows.Add("5", "1", "轨压过高");
            table.Rows.Add("5", "2", "轨压过低");
            form.GetType().GetField("ls_TroubleData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, table);
            // Code and type must both match: (5, 2) finds the second row, and code 6 finds no row
            // and gives "".
            Assert.Equal("轨压过低", Call(form, "GetDtc2", (byte)5, (byte)2));
            Assert.Equal("", Call(form, "GetDtc2", (byte)6, (byte)2));
            form.Dispose();
        }

        [Fact]
        public void G20_KeysChecksumVerifyAndOnline()
        {
            var session = new Ecu.EcuUdsSession(new DiagnosticClient());
            // The seed is the 12 bytes 17, 34, ..., 204; the expected key is SHA-256 over the seed
            // and four fixed bytes, reversed, then bytes 8 to 23: 16 bytes.
            byte[] seed = Enumerable.Range(1, 12).Select(i => (byte)(i * 17)).ToArray();
            byte[] blind = seed.Concat(new byte[] { 82, 88, 87, 93 }).ToArray();
            byte[] hash = Enumerable.Reverse(SHA256.Create().ComputeHash(blind)).ToArray();
            Assert.Equal(hash.Skip(8).Take(16).ToArray(), session.SecM_ComputeKey(seed, 1));

            // The data after 71 02 FF 02, AB CD, is copied into the caller's two-byte crc.
            Ecu("31 02 FF 02 = 71 02 FF 02 AB CD\n3E 00 = 7E 00\n");
            var crc = new byte[2];
            Assert.Equal(DiagnosticClient.ResponseError.None, session.FlashDriverCheckSumVCU(0, crc));
            Assert.Equal(new byte[] { 0xAB, 0xCD }, crc);
            // 0x00123000 + 0x400 + 0x50 = 0x00123450: bits 19..12 and 11..4.
            Assert.Equal(new byte[] { 0x23, 0x45 }, session.VerifyMemory(new byte[] { 0, 0x00, 0x12, 0x30, 0x00, 0, 2 },
                new byte[] { 0, 0, 0, 0x04, 0x00, 0, 0, 0, 0x50 }));

            // With the table above both flags come back 1; after Ecu("") names an empty table, ecu
            // drops to 0, and usb is not checked.
            uint usb = 0, ecu = 0;
            new GALMEMEX_G20ZC.EcuFlashService(new DiagnosticClient()).YNG20ZCTesterOnline(ref usb, ref ecu, null);
            Assert.Equal(new uint[] { 1, 1 }, new[] { usb, ecu });
            Ecu("");
            new GALMEMEX_G20ZC.EcuFlashService(new DiagnosticClient()).YNG20ZCTesterOnline(ref usb, ref ecu, null);
            Assert.Equal(0u, ecu);
        }

        [Fact]
        public void Yng20Trouble_LooksUpCodesAndResetsItsTable()
        {
            var table = new DataTable();
            foreach (string c in new[] { "dtc", "Title", "issue", "fmi", "spn", "message" })
                table.Columns.Add(c);
            table.Rows.Add("P0100", "C12", "进气流量", "3", "132", "检查传感器");
            // The code matches despite its leading space and lower case; "DTC" searches the dtc
            // column and returns issue, fmi and spn, while "C" searches Title and returns issue,
            // fmi and message.
            Assert.Equal(new[] { "进气流量", "3", "132" }, GALMEMEX_G20.YNG20Trouble.GetTroubleFromFile(" p0100", "DTC", table));
            Assert.Equal(new[] { "进气流量", "3", "检查传感器" }, GALMEMEX_G20.YNG20Trouble.GetTroubleFromFile("c12", "C", table));

            var form = new GALMEMEX_G20.YNG20Trouble();
            // The reset in button4_Click leaves ls_TroubleData with 19 columns.
            Call(form, "button4_Click", null, EventArgs.Empty);
            Assert.Equal(19, ((DataTable)Field(form, "ls_TroubleData")).Columns.Count);
            form.Dispose();
        }

        [Fact]
        public void Yng20PFileWriter_DownloadRunsAndDidsArePrinted()
        {
            Ecu("10 03 = 50 03 00 32 01 F4\n22 00 30 = 62 00 30 00\n" +
                "22 F1 90 = 62 F1 90 4C 5A 47 4A 4C 4E 35 32 38 4B 58 30 31 32 33 34 35 C9 00 00 00\n" +
                "22 F1 2A = 62 F1 2A 47 43 55\n22 F1 2B = 62 F1 2B 01 02\n22 F1 50 = 62 F1 50 32 30\n");
            string p1 = Path.Combine(dir, "a.P1");
            // A minimal P1 file: PFILENO and DATE headers and the Intel HEX end-of-file record
            // :00000001FF as its only data.
            File.WriteAllText(p1, "PFILENO=G20ZC0001\r\nDATE=2026-01-15\r\n:00000001FF\r\n");
            var form = new Flashing.YNG20GCUZCPFileWirte();
            form.Show();
            Call(form, "SetFiles", p1);
            Call(form, "save2_Click", null, EventArgs.Empty);
            var state = (Label)Field(form, "lb_state");
            var clock = Stopwatch.StartNew();
            // The write reports on lb_state; DoEvents keeps the form's messages running until 系统正常
            // appears or 20 s pass, and the assertion then decides.
            while (state.Text != "系统正常" && clock.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            Assert.Equal("系统正常", state.Text);
            Assert.Equal(100, ((ProgressBar)Field(form, "progressBar1")).Value);

            string log = Path.Combine(Application.StartupPath, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            // button1_Click prints each DID it reads as "DID_xxxx -- bytes"; for example, the F1
            // 2A reply 47 43 55 appears as "DID_F12A -- 47 43 55".
            int before = File.ReadAllLines(log).Length;
            Call(form, "button1_Click", null, EventArgs.Empty);
            string[] lines = File.ReadAllLines(log).Skip(before).ToArray();
            Assert.Contains(lines, l => l.EndsWith("DID_F12A -- 47 43 55"));
            Assert.Contains(lines, l => l.EndsWith("DID_F150 -- 32 30"));
            form.Close();
        }

        /// <summary>
        /// After the download the writer waits for the ECU's reload result; C9 CB (synchronised)
        /// ends the wait at once and the session is restored.
        /// </summary>
        [Fact]
        public void Yng20PFileWriter_SyncResultEndsTheReloadWait()
        {
            // Unlike the table in the test above, the F1 90 reply here ends in C9 CB, which ends
            // the reload wait at once.
            Ecu("10 03 = 50 03 00 32 01 F4\n22 00 30 = 62 00 30 00\n" +
                "22 F1 90 = 62 F1 90 4C 5A 47 4A 4C 4E 35 32 38 4B 58 30 31 32 33 34 35 00 00 C9 CB\n");
            string p1 = Write("a.P1", "PFILENO=G20ZC0001\r\nDATE=2026-01-15\r\n:00000001FF\r\n");
            var form = new Flashing.YNG20GCUZCPFileWirte();
            form.Show();
            Call(form, "SetFiles", p1);
            Call(form, "save2_Click", null, EventArgs.Empty);
            var state = (Label)Field(form, "lb_state");
            var clock = Stopwatch.StartNew();
            while (state.Text != "系统正常" && clock.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            Assert.Equal("系统正常", state.Text);
            Assert.InRange(clock.ElapsedMilliseconds, 0, 20000);
            form.Close();
        }

        /// <summary>
        /// 写入 before any P file is chosen reports it; the program goes on.
        /// </summary>
        [Fact]
        public void Yng20PFileWriter_WriteWithoutAFileIsReported()
        {
            // SetFiles is never called, so no P file is loaded when 写入 runs.
            var form = new Flashing.YNG20GCUZCPFileWirte();
            form.Show();
            Call(form, "save2_Click", null, EventArgs.Empty);
            var state = (Label)Field(form, "lb_state");
            var clock = Stopwatch.StartNew();
            while (state.Text != "未加载P文件,请先选择文件" && clock.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            Assert.Equal("未加载P文件,请先选择文件", state.Text);
            form.Close();
        }
    }

    /// <summary>
    /// The YNG20 P-file writer as the main window opens it, with the company settings in config.ini.
    /// </summary>
    [Collection("config.ini beside the program")]
    public class QkswPFileListTests
    {
        [Fact]
        public void Yng20PFileWriter_ShowsCompanyAndListsP1Files()
        {
            string ini = Path.Combine(Application.StartupPath, "config.ini");
            // The existing config.ini is kept in memory and written back in finally; if there was
            // none, the file is deleted instead.
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string dir = Path.Combine(Path.GetTempPath(), "qksw-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var main = new MdiMain();
            try
            {
                // Gsmc and Gsbm under [Gsxcf] appear in textBox1 as name[code].
                File.WriteAllText(ini, "[Gsxcf]\r\nGsmc=演示工厂\r\nGsbm=WF01\r\n");
                string a = Path.Combine(dir, "a.P1"), b = Path.Combine(dir, "b.P1");
                File.WriteAllText(a, "PFILENO=G20ZC0001\r\nDATE=2026-01-15\r\n:00000001FF\r\n");
                // b lists DATE before PFILENO and holds one data record, so the header keys are
                // found in either order.
                File.WriteAllText(b, "DATE=2026-02-20\r\nPFILENO=G20ZC0002\r\n:0400000011223344AA\r\n");
                main.Show();
                var tools = (ToolStripMenuItem)QkswTests.Field(main, "toolsToolStripMenuItem");
                var flashing = (ToolStripMenuItem)tools.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Flashing");
                // The first entry under 工具's Flashing menu opens the writer as the main window's
                // only child.
                flashing.DropDownItems[0].PerformClick();
                var form = (Flashing.YNG20GCUZCPFileWirte)main.MdiChildren.Single();

                Assert.Equal("演示工厂[WF01]", ((TextBox)QkswTests.Field(form, "textBox1")).Text);
                // Several files go in as one string joined by '|'; tb_pfiles then joins their
                // PFILENO values the same way, in the same order.
                QkswTests.Call(form, "SetFiles", a + "|" + b);
                Assert.Equal("G20ZC0001|G20ZC0002", ((TextBox)QkswTests.Field(form, "tb_pfiles")).Text);
                var rows = ((DataGridView)QkswTests.Field(form, "dataGridView21")).Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                // Each grid row holds the file name, PFILENO, DATE and the file's length in bytes.
                Assert.Equal(new[] { "a.P1;G20ZC0001;2026-01-15;" + new FileInfo(a).Length, "b.P1;G20ZC0002;2026-02-20;" + new FileInfo(b).Length }, rows);
            }
            finally
            {
                // The main window is disposed first; then config.ini and the temp folder are put
                // back.
                main.Dispose();
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
                Directory.Delete(dir, true);
            }
        }
    }
}
