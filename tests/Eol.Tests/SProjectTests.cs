/*
 * Runs SProject's P-file flash windows end to end. The constructor builds a temp run folder with
 * cloud and MES data files, a P file and its HEX image, the check XML, an ECU reply table and a
 * station database. It also resets the static Run state and starts local HTTP servers for the
 * cloud and MES, pointing the settings at them. Each test opens a window, either from the main
 * window's menu or on its own, and checks what it left in Run, in the P file, in the MES file or
 * in its controls. Dispose stops both servers, clears EOL_ECU_TABLE and restores the working
 * directory before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Eol.SProject;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// SProject's P-file flash window against the cloud and MES stand-ins and the ECU behind the
    /// FTDI CAN box, on a run folder, station database and P file made here.
    /// </summary>
    [Collection("EcuTable")]
    public class SProjectTests : IDisposable
    {
        const string Vin = "LZGJLN528KX0149435531";
        /// <summary>
        /// The ten P-file lines; field 8 is the VIN and field 9 names the HEX file written below.
        /// </summary>
        static readonly string[] PFile = { "SN20260001", "3820010-K2Q", "A1", "V1.02", "B", "C", "D", "E", Vin, "ICU.hex" };
        /// <summary>
        /// Sixteen bytes 0x30 to 0x3F: the single data record of ICU.hex and the payload of the 36
        /// 01 request in the reply table.
        /// </summary>
        static readonly byte[] Image = Enumerable.Range(0x30, 16).Select(b => (byte)b).ToArray();

        readonly string dir = Path.Combine(Path.GetTempPath(), "sproject-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Directory.GetCurrentDirectory();
        readonly PFileCloud.CloudServer cloud;
        readonly Mes.MesServer mes;

        public SProjectTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "SourceFile", "Configuration"));
            Directory.SetCurrentDirectory(dir);   // Load keeps the cloud's reply under SourceFile\Configuration here
            Write("cloud.txt", "pfile no=P0001 file=ICU_K2Q_1.txt desc=ICU_X0210901+K2_TQ1 times=3\n" +
                "pfile no=P0002 file=ICU_K2Q_2.txt desc=ICU_X0210901+K2_TQ1 times=5\n");
            Write("ICU_K2Q_1.txt", string.Join("\r\n", PFile));
            Write("ICU_K2Q_2.txt", string.Join("\r\n", PFile));
            Write("mes.txt", "unit vin=" + Vin + " order=TJ0001\n");
            Write("ICU.mdx", "");
            Write("ICU.DBX", "");
            Write("ICU.hex", Hex(4, 0, new byte[] { 0, 1 }) + Hex(0, 0, Image) + Hex(1, 0, new byte[0]));
            Write("SourceFile/Configuration/检查项目.xml", "<检查项目><ICU_总成><K2Q1/><K2Q2/></ICU_总成>" +
                "<ICU_软硬件匹配校验文件信息><ICU 描述=\"SWHWFileChangeen\" PN=\"3801010\" CMP_EDT=\"1.5;2.5\"/></ICU_软硬件匹配校验文件信息></检查项目>");
            // The F1 A0 writes are built from P-file fields 7 down to 4 and field 2, ending in
            // "V;ICU.hex" or "A;V1.02". The 34 request carries address 00 01 00 00, from the
            // type-4 record 00 01, and length 00 00 00 10, the 16 image bytes.
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", Write("ecu.txt", string.Join("\n",
                "10 03 = 50 03 00 32 01 F4", Did("F1 90", Vin), Did("F1 8C", PFile[0]), Did("F1 87", PFile[1]),
                Did("F1 A0", "E;D;C;B;A1;V;ICU.hex"), Did("F1 A0", "E;D;C;B;A1;A;V1.02"),
                "10 02 = 50 02 00 32 01 F4", "34 00 44 00 01 00 00 00 00 00 10 = 74 20 00 12",
                "36 01 " + BitConverter.ToString(Image).Replace("-", " ") + " = 76 01", "37 = 77",
                "31 01 FF 01 = 71 01 FF 01 00", "11 01 = 51 01")));

            // The static path is set before the tables are made, so this setup and the windows use
            // the same file.
            Class.EtcValue.dbpath = Path.Combine(dir, "eol.db");
            using (var db = new SQLiteConnection("Data Source=" + Class.EtcValue.dbpath))
            {
                db.Open();
                new SQLiteCommand("CREATE TABLE 属性检查信息表 (测试站名称 TEXT, MA1509 TEXT); CREATE TABLE 总成EOL数据临时表 (P1601a TEXT, P1900 TEXT);" +
                    "INSERT INTO 属性检查信息表 VALUES ('ICU刷写', 'MA1'); INSERT INTO 总成EOL数据临时表 VALUES ('20210901', 'K2Q3X7M9X');", db).ExecuteNonQuery();
            }
            // Run's fields are static and outlive each test, so the ones the tests use are set
            // again here; Register starts false so the first test can see that Load set it.
            Run.ProRunPath = Run.打开文件路径 = dir + Path.DirectorySeparatorChar;
            Run.FileName = Path.Combine(dir, "P文件.txt");
            Run.MO = new List<string> { "X0210901+K2" };
            Run.dic_TQProject = new Dictionary<string, string> { { "TQ1", "TQ1" } };
            Run.dc.Clear();
            Run.Register = false;

            // Each server gets a free port from WebServiceTests, so the two do not clash with
            // ports already in use.
            int cloudPort = WebServiceTests.FreePort(), mesPort = WebServiceTests.FreePort();
            cloud = new PFileCloud.CloudServer(cloudPort, Path.Combine(dir, "cloud.txt"));
            mes = new Mes.MesServer(mesPort, Path.Combine(dir, "mes.txt"));
            cloud.Start();
            mes.Start();
            // The settings point at the local servers before any window is made.
            Properties.Settings.Default["PFileCloudUrl"] = "http://127.0.0.1:" + cloudPort;
            Properties.Settings.Default["MesUrl"] = "http://127.0.0.1:" + mesPort;
        }

        public void Dispose()
        {
            // The working directory is restored before the delete because Windows cannot remove a
            // process's current directory.
            cloud.Stop();
            mes.Stop();
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", null);
            Directory.SetCurrentDirectory(cwd);
            Directory.Delete(dir, true);
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        static string Hex(byte type, int address, byte[] data)
        {
            // Builds an Intel HEX record from the byte count, the 16-bit address, the type, the
            // data and the two's complement of the byte sum; Hex(1, 0, empty) sums to 1 and gives
            // ":00000001FF".
            byte[] r = new[] { (byte)data.Length, (byte)(address >> 8), (byte)address, type }.Concat(data).ToArray();
            return ":" + BitConverter.ToString(r).Replace("-", "") + ((byte)-r.Sum(b => b)).ToString("X2") + "\n";
        }

        static string Did(string did, string value)
        {
            // One reply-table row for a 2E write of value's ASCII bytes, answered with 6E and the
            // same DID; Did("F1 50", "20") gives "2E F1 50 32 30 = 6E F1 50".
            return "2E " + did + " " + BitConverter.ToString(Encoding.ASCII.GetBytes(value)).Replace("-", " ") + " = 6E " + did;
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Opens 工具 > SProject > entry in a main window and returns the child it shows.</summary>
        static Form OpenFromMenu(MdiMain main, string entry)
        {
            main.Show();
            var sproject = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "工具")
                .DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "SProject");
            sproject.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == entry).PerformClick();
            Application.DoEvents();
            // Single fails the test unless the click left exactly one child open.
            return main.MdiChildren.Single();
        }

        [Fact]
        public void CloudPFile_LoadPicksAndConfigures_QueryAndFlashReachTheUnitAndMes()
        {
            using (var main = new MdiMain())
            {
                Form form = OpenFromMenu(main, "CANFlashPFile");
                // Load: the newer of the two matching P files is chosen, downloaded and configured.
                Assert.Equal("P0002", Field<ListView>(form, "listView1").SelectedItems[0].Text);
                Assert.Equal(PFile, File.ReadAllLines(Run.FileName));
                Assert.True(Run.Register);

                // The query tab's 查询 button asks the cloud for the P files.
                Field<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Field<TextBox>(form, "textBox1").Text = "KEY1";
                Field<Button>(form, "button2").PerformClick();
                // The query with KEY1 shows P0001 on checkBox1.
                Assert.Equal("P0001", Field<CheckBox>(form, "checkBox1").Text);

                // 刷写: configure, flash, MES judgement, verify on the unit, close.
                Field<TabControl>(form, "tabControl1").SelectedIndex = 0;
                // One click configures, flashes and closes the window, which is disposed by the
                // time of the check.
                Field<Button>(form, "bt_write").PerformClick();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                // MesServer has appended a judgement line with the VIN and Run.MesStationName to
                // mes.txt.
                Assert.Contains("judgement vin=" + Vin + " station=" + Run.MesStationName, File.ReadAllText(Path.Combine(dir, "mes.txt")));
            }
        }

        [Fact]
        public void NoCloudMatch_ConfiguresFromTheLocalPFileAndReadsTheCheckFile()
        {
            // TQ9 matches no cloud description, so the window works from the P file written below.
            Run.dic_TQProject = new Dictionary<string, string> { { "TQ9", "TQ9" } };
            File.WriteAllLines(Run.FileName, PFile);
            // Shown on its own: under Mono an MDI child that closes itself while loading ends the program.
            using (var form = new CANFlashPFile())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
            }
            // These come from the check XML's ICU element: PN, 描述, and CMP_EDT "1.5;2.5" split at
            // ';' into CMPEDT1 and CMPEDT2.
            Assert.Equal(new[] { "3801010", "SWHWFileChangeen", "1.5", "2.5" }, new[] { "PN", "描述", "CMPEDT1", "CMPEDT2" }.Select(k => Run.dc[k]));
            Assert.Equal(ECycleState.NORMAL, Run.Ec循环状态);
        }

        [Fact]
        public void NetFlashPFile_OpensFromTheMenuAndCancelCloses()
        {
            using (var main = new MdiMain())
            {
                Form form = OpenFromMenu(main, "NetFlashPFile");
                Assert.Equal("下载P文件", form.Text);
                // Clicking cancle disposes the window.
                Field<Button>(form, "cancle").PerformClick();
                Assert.True(form.IsDisposed);
            }
        }
    }
}
