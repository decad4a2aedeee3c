/*
 * Tests a group of windows and helper classes: a variant table window fed by JSON, engine version
 * checks on Intel-HEX lines, a key/value log file, a blinking wait window, a file-number builder,
 * and a repair-record window that merges, filters, uploads and deletes through a local HTTP repair
 * server. Each instance works in its own temp directory, which Dispose removes. The helpers read
 * private fields by reflection, pump the message loop until a condition holds, and build Intel-HEX
 * records. Several tests redirect static paths or settings and restore them in finally blocks. The
 * WebService collection keeps these tests from running in parallel with other classes in that
 * collection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eol.Class;
using Eol.Help;
using Eol.QiTa;
using Xunit;

namespace Eol.Tests
{
    /// <summary>The Help and QiTa windows and classes.</summary>
    [Collection("WebService")]
    public class HelpTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so the JSON, CSV and log files of parallel test instances never
        /// collide.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "help-" + Guid.NewGuid().ToString("N"));

        public HelpTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for a wrong name, and the cast then fails with a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Pump(Func<bool> until)
        {
            // Returns quietly after 15 s even if the condition never held, leaving the following
            // asserts to report it.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        // An Intel-HEX record with its checksum.
        static string Rec(int type, int addr, params byte[] data)
        {
            // The record is its length, address high byte, address low byte, type, data and
            // checksum. For example, Rec(0x01, 0) sums to 1, so its checksum is FF and it yields
            // ":00000001FF".
            byte[] all = new byte[] { (byte)data.Length, (byte)(addr >> 8), (byte)addr, (byte)type }.Concat(data).ToArray();
            // The checksum is the two's complement of the byte sum. Negating the int and casting
            // keeps only its low 8 bits.
            byte sum = (byte)(-all.Sum(b => b));
            return ":" + BitConverter.ToString(all.Concat(new[] { sum }).ToArray()).Replace("-", "");
        }

        [Fact]
        public void CdpStart_ShowsTheConfiguredVariantTableWithItsTitles()
        {
            string cdp = Path.Combine(dir, "EBS.json");
            // Each row has 56 cells C0 to C55; only C0 differs between the two rows.
            string row(string c0) => "<Row>" + string.Concat(Enumerable.Range(0, 56).Select(i => $"<C{i}>{(i == 0 ? c0 : "v" + i)}</C{i}>")) + "</Row>";
            var titles = string.Join(",", Enumerable.Range(0, 56).Select(i => $"\"TableOfContentID_{i}\":\"T{i}\""));
            File.WriteAllText(cdp, "{\"Value\":{\"Variant_data_set\":\"<Set>" + row("P0100") + row("C0200") + "</Set>\",\"Variant_data_string_id\":{\"title\":{" + titles + "}}}}");
            string config = Path.Combine(dir, "Config.json");
            // Backslashes are doubled so that the Windows path is valid inside the JSON string.
            File.WriteAllText(config, "{\"Config\":{\"Projects\":{\"ECU_Set\":{\"ECU\":[{\"cdp_infile_path\":\"" + cdp.Replace("\\", "\\\\") + "\"}]}}}}");
            // A static path that every later reader of the configuration file also sees.
            myConfigFile.ConfigFile.FilePath = config;

            var form = new CDP_Start();
            form.Show();
            var grid = Field<DataGridView2>(form, "dataGridView21");
            Assert.Equal("T0", grid.Columns[0].HeaderText);
            Assert.Equal("T54", grid.Columns[54].HeaderText);
            Assert.Equal(new[] { "P0100", "C0200" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            form.Dispose();
        }

        [Theory]
        [InlineData("A1B2", false, "Success")]
        [InlineData("A1B2", true, "NG:A1B2-")]
        public void EngineVersionCheck_FindsTheTableVersionsInTheHexData(string data, bool badChecksum, string expected)
        {
            string single = Path.Combine(dir, "single.txt");
            // A CSV with a header. Only the row whose first column begins with "E6-ENG" is kept,
            // and its last three columns are returned.
            File.WriteAllText(single, "Container_to_number,File_name,description,remake\nE6-ENG-01,A1B2-01,engine,ok\nOTHER,FFFF-02,x,y\n");
            var check = new LannefenEngineVersionCheck();
            var versions = check.GetVersionsFromFile(check.GetSingleFromFile(single), "E6-ENG");
            Assert.Equal(new[] { "A1B2-01", "engine", "ok" }, versions.Single());

            // The hex text "A1B2" becomes bytes A1 B2 plus 12 zero bytes, a 14-byte data record at
            // 0x0020.
            string line = Rec(0x00, 0x0020, Enumerable.Range(0, data.Length / 2).Select(i => Convert.ToByte(data.Substring(2 * i, 2), 16)).Concat(new byte[12]).ToArray());
            // Replacing the checksum with 00 makes the record invalid; that case yields "NG:A1B2-"
            // instead of "Success".
            if (badChecksum)
                line = line.Substring(0, line.Length - 2) + "00";
            // The type 04 record with 00 01 sets the upper address to 0x0001, so the data records
            // land at 0x10010 and up. The type 01 record ends the file.
            string[] hex = { Rec(0x04, 0, 0x00, 0x01), Rec(0x00, 0x0010, 0x00, 0x11), line, Rec(0x01, 0) };
            Assert.Equal(expected, check.CheckVer(hex, versions.Select(v => v[0]).ToArray()));
        }

        [Fact]
        public void EngineHex_ParsesIntoAnAddressMapAndReads64Bytes()
        {
            string[] hex = { Rec(0x04, 0, 0x00, 0x01), Rec(0x00, 0x0010, 0xDE, 0xAD, 0xBE, 0xEF), Rec(0x01, 0) };
            var check = new LannefenEngineVersionCheck();
            var map = check.ParseHexFile(hex);
            // Each data byte gets its own key: the base 0x10000 plus the record address plus its
            // index.
            Assert.Equal(new uint[] { 0x10010, 0x10011, 0x10012, 0x10013 }, map.Keys.OrderBy(k => k));
            // Returns 64 bytes starting at the address; addresses missing from the map read as 0,
            // hence the 0 after EF.
            byte[] bytes = LannefenEngineVersionCheck.Extract64Bytes(map, 0x10010);
            Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF, 0 }, bytes.Take(5));
            Assert.StartsWith("o_", LannefenEngineVersionCheck.ConvertBytesToAscii(bytes));

            // Without a type 04 record, and with the second argument 0, addresses keep the
            // record's own value.
            var low = check.ParseHexFile(new[] { Rec(0x00, 0x0010, 1, 2, 3) }, 0);
            Assert.Equal(new uint[] { 0x10, 0x11, 0x12 }, low.Keys.OrderBy(k => k));
        }

        [Fact]
        public void EngineHex_Reads64BytesBackFromTheMarkerLine()
        {
            // The 43-character records are too short for the 64 characters taken from a line, so they are skipped.
            string rec = Rec(0x00, 0x0000, new byte[16]);
            string marker = ":2000000" + "11223344" + new string('F', 56) + "  EDU1B    64 56 01 11";
            string[] lines = new[] { rec, marker }.Concat(Enumerable.Repeat(rec, 8)).ToArray();
            byte[] bytes = new LannefenEngineVersionCheck().ReadHex64Bytes(lines, 0);
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44, 0 }, bytes.Take(5));
            // The line before the marker line gives bytes 32 on.
            string full = ":2000000" + string.Concat(Enumerable.Repeat("11", 32)) + "  EDU1B    64 56 01 11";
            lines = new[] { rec, ":2000000" + "55667788" + new string('F', 56), full }.Concat(Enumerable.Repeat(rec, 8)).ToArray();
            bytes = new LannefenEngineVersionCheck().ReadHex64Bytes(lines, 0);
            Assert.Equal(new byte[] { 0x11, 0x55, 0x66, 0x77, 0x88, 0 }, bytes.Skip(31).Take(6));
        }

        /// <summary>
        /// Only checks that the window can be shown and disposed.
        /// </summary>
        [Fact]
        public void CdpDtcNew_DisposesItsWindow()
        {
            var form = new CDP_DTC_NEW();
            form.Show();
            form.Dispose();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void BcuFileLog_WritesKeyValuesAndFindsThem()
        {
            string path = Path.Combine(dir, "log.txt");
            var dt = new DataTable();
            dt.Columns.Add("k");
            dt.Columns.Add("v");
            dt.Rows.Add("K_A0", "CONS");
            dt.Rows.Add("K_A1", "Cyl_stage");
            // Writes one line per row from the named key and value columns.
            Query_BCUFileLog.WriteKeyValueToTxt(dt, "k", "v", path);
            Assert.Equal("Cyl_stage", Query_BCUFileLog.GetValueByKey(path, "K_A1"));
            // A key that is not in the file gives "0".
            Assert.Equal("0", Query_BCUFileLog.GetValueByKey(path, "K_B7"));
        }

        [Fact]
        public void BcuFileLog_FindsTheExactKeyAndTheDashedValue()
        {
            string path = Path.Combine(dir, "log.txt");
            // K_A10 comes first, so a lookup that matched a key prefix would return "Dynamic". A
            // "--" line counts as a key/value entry too: key 12 returns the text after the second
            // "--".
            File.WriteAllText(path, "K_A10=Dynamic\nK_A1=Cyl_stage\nCAN--12--0x1F\n");
            Assert.Equal("Cyl_stage", Query_BCUFileLog.GetValueByKey(path, "K_A1"));
            Assert.Equal("0x1F", Query_BCUFileLog.GetValueByKey(path, "12"));
        }

        [Fact]
        public void Waiting_BlinksItsExecutingNotice()
        {
            var parent = new Form();
            var waiting = new Waiting(parent);
            waiting.Show();
            var label = Field<Label>(waiting, "label1");
            Assert.Equal("正在执行...", label.Text);
            int changes = 0;
            bool last = label.Visible;
            // Counts each change of the label's visibility and stops after three changes or 15 s.
            Pump(() => { if (label.Visible != last) { last = label.Visible; changes++; } return changes >= 3; });
            // The timer is static, so it is switched off here and does not keep ticking after this
            // window is gone.
            Waiting.timer_testzt.Enabled = false;
            Assert.True(changes >= 3);
            Assert.True(parent.UseWaitCursor);
            waiting.Dispose();
            parent.Dispose();
        }

        [Theory]
        [InlineData("", "WP13H550E6VI1A01")]
        [InlineData("P123", "P123")]
        public void PFileNo_IsTheMakerOrThePiecesJoined(string maker, string expected)
        {
            // With no Maker, the pieces are joined in this order: WP13 + H + 550 + E6 + V + I + 1
            // + A + 01 = "WP13H550E6VI1A01". A non-empty Maker is returned as it is.
            var no = new IxdalinPFileNo { Maker = maker, FDJ = "WP13", Edzs = "H", Qms = "550", Qgs = "E6", Xsqy = "V", Cx = "I", Hclyr = "1", VerState = "A", Ver = "01" };
            Assert.Equal(expected, no.GetPfileno());
        }

        // The repair server holds order 1001, the local file 1001 and 1002; returns the running server.
        RepairServer.RepairHttpServer StartRepairServer()
        {
            string store = Path.Combine(dir, "store.json");
            // The server store uses its own field names (FIXORDERNO, NEW_CVN, FIXRESULT), and
            // order 1001 there carries CVN 9F8E and IS_UPLOADED 1. The local file's 1001 has CVN
            // 1A2B.
            File.WriteAllText(store, "[{\"FIXORDERNO\":\"1001\",\"VIN\":\"LVIN1\",\"REPAIRTIME\":\"2024/03/06\",\"OLD_CVN\":\"1A2B\",\"OLD_CALID\":\"C1\",\"NEW_CVN\":\"9F8E\",\"NEW_CALID\":\"C2\",\"CREATETIME\":\"2024/3/5\",\"FIXRESULT\":\"2\",\"IS_UPLOADED\":\"1\"}]");
            // A static path, so every RepairRecordSystemE6 created afterwards reads and writes
            // this file.
            RepairRecordSystemConfig.DefaultConfigPath = Path.Combine(dir, "local.json");
            File.WriteAllText(RepairRecordSystemConfig.DefaultConfigPath, "{\"Records\":[" +
                "{\"ORDER_NO\":\"1001\",\"VIN\":\"LVIN1\",\"REPAIR_TIME\":\"2024/03/06\",\"BEFORE_CVN\":\"1A2B\",\"BEFORE_CALID\":\"C1\",\"AFTER_CVN\":\"1A2B\",\"AFTER_CALID\":\"C1\",\"CREATE_TIME\":\"2024/3/5\",\"IS_UPLOADED\":\"0\"}," +
                "{\"ORDER_NO\":\"1002\",\"VIN\":\"LVIN2\",\"REPAIR_TIME\":\"2024/03/08\",\"BEFORE_CVN\":\"55AA\",\"BEFORE_CALID\":\"C3\",\"AFTER_CVN\":\"55AA\",\"AFTER_CALID\":\"C3\",\"CREATE_TIME\":\"2024/3/7\",\"IS_UPLOADED\":\"0\"}]}");
            int port = WebServiceTests.FreePort();
            var server = new RepairServer.RepairHttpServer(port, store);
            server.Start();
            // A settings entry shared by the whole process; the window takes the server address
            // from it.
            Eol.Properties.Settings.Default["RepairServerUrl"] = "http://127.0.0.1:" + port + "/";
            return server;
        }

        // Shows the repair window and waits until its first fetch from the server is merged.
        static void ShowMerged(RepairRecordSystemE6 form)
        {
            form.Show();
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "_bgWorker");
            var loading = Field<Panel>(form, "_loadingPanel");
            // Times out silently after 15 s, like Pump.
            Pump(() => !worker.IsBusy && !loading.Visible);
        }

        // Clicks the button while each modal box that opens is answered with its first button (Yes, OK).
        static void ClickAnswering(ToolStripButton button)
        {
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()
                .ForEach(f => f.Controls.OfType<Button>().FirstOrDefault()?.PerformClick());
            answer.Start();
            button.PerformClick();
            answer.Dispose();
        }

        [Fact]
        public void RepairRecords_MergeTheServerRowsFilterAndUpload()
        {
            string dbpath = EtcValue.dbpath;
            // The database path is static; it is restored in finally so later tests use the usual
            // path.
            EtcValue.dbpath = Path.Combine(dir, "eol.db");
            var server = StartRepairServer();
            var form = new RepairRecordSystemE6();
            try
            {
                ShowMerged(form);
                var grid = Field<DataGridView>(form, "dgvRepairRecords");
                var table = (DataTable)grid.DataSource;
                DataRow merged = table.Select("ORDER_NO = '1001'").Single();
                // The merged 1001 row takes the server's CVN 9F8E and IS_UPLOADED 2 as an int, not
                // the local "0".
                Assert.Equal("9F8E", merged["AFTER_CVN"]);
                Assert.Equal(2, merged["IS_UPLOADED"]);
                Assert.Equal(new object[] { "清空", "未清除" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RepairStatus"].FormattedValue));

                // The filter ignores case: "vin2" leaves only LVIN2, order 1002.
                Field<ToolStripTextBox>(form, "tstSearchVIN").Text = "vin2";
                Assert.Equal("1002", table.DefaultView.Cast<DataRowView>().Single()["ORDER_NO"]);
                Field<ToolStripTextBox>(form, "tstSearchVIN").Text = "";

                ClickAnswering(Field<ToolStripButton>(form, "tsbUpload"));
                string stored = File.ReadAllText(Path.Combine(dir, "store.json"));
                // Only 1002 was missing on the server, so the upload adds it. After that upload,
                // the next order number in SQLite is 1003.
                Assert.Contains("\"FIXORDERNO\": \"1002\"", stored);
                using (var conn = new SQLiteConnection("Data Source=" + EtcValue.dbpath))
                {
                    conn.Open();
                    Assert.Equal(1003L, new SQLiteCommand("SELECT NEXT_ORDER_NO FROM REPAIR_ORDER_NO", conn).ExecuteScalar());
                }
            }
            finally
            {
                form.Dispose();
                server.Stop();
                EtcValue.dbpath = dbpath;
            }
        }

        [Fact]
        public void RepairRecords_AnUnreadableLocalFileIsKeptOnClosing()
        {
            var server = StartRepairServer();
            // JSON cut off in the middle of a record, which the window cannot read.
            string broken = "{\"Records\":[{\"ORDER_NO\":\"1001\",";
            File.WriteAllText(RepairRecordSystemConfig.DefaultConfigPath, broken);
            var form = new RepairRecordSystemE6();
            try
            {
                ShowMerged(form);
                form.Close();
                // Closing must leave the unreadable file untouched instead of writing the merged
                // rows over it.
                Assert.Equal(broken, File.ReadAllText(RepairRecordSystemConfig.DefaultConfigPath));
            }
            finally
            {
                form.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void RepairRecords_DeleteRemovesTheRowFromTheFileAndTheServer()
        {
            var server = StartRepairServer();
            var form = new RepairRecordSystemE6();
            try
            {
                ShowMerged(form);
                var grid = Field<DataGridView>(form, "dgvRepairRecords");
                grid.ClearSelection();
                // Selects only the 1001 row, so the delete applies to that one row.
                grid.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["ORDER_NO"] == "1001").Selected = true;
                ClickAnswering(Field<ToolStripButton>(form, "tsbDelete"));
                string local = File.ReadAllText(RepairRecordSystemConfig.DefaultConfigPath);
                Assert.DoesNotContain("1001", local);
                Assert.Contains("1002", local);
                Assert.DoesNotContain("1001", File.ReadAllText(Path.Combine(dir, "store.json")));
            }
            finally
            {
                form.Dispose();
                server.Stop();
            }
        }
    }
}
