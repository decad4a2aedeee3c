/*
 * Tests several ECU windows and diagnostic classes against ECU replies given through Ecu as
 * "request = reply" lines. The EcuTable collection keeps these tests from running in parallel with
 * other classes in that collection. Field and Call reach private fields and methods by reflection,
 * so renaming those members breaks the tests. Several tests write files under
 * Application.StartupPath or change static lists and names, and remove them in finally blocks so
 * later tests start from the same state.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eol.Class;
using Eol.IxdalinEBS;
using Eol.Model;
using Xunit;

namespace Eol.Tests
{
    /// <summary>Ixdalin_CN6, Ixdalin_E6, Ixdalin, IxdalinEBS, ADCU, CYDEVIA.</summary>
    [Collection("EcuTable")]
    public class IxdalinTests : EcuTableTest
    {
        /// <summary>KNORR angle calibration: routine 31 01 00, its status byte decides the result.</summary>
        [Theory]
        [InlineData("31 01 00 = 71 01 00 31", 0)]
        [InlineData("31 01 00 = 71 01 00 12", 4)]
        [InlineData("31 01 00 = 7F 31 22", 3)]
        [InlineData("", 1)]
        public void KNORRAngleCallibrate_maps_the_routine_reply(string table, int expected)
        {
            // An empty table gives no reply to the routine, which maps to 1. Status 31 gives 0,
            // status 12 gives 4, and the negative reply 7F 31 22 gives 3.
            Ecu(table + "\n");
            var ebs = new IxdalinEBS_UDS(new DiagnosticClient());
            Assert.Equal(expected, ebs.KNORRAngleCallibrate(1, out byte[] rt));
        }
        static object Field(object o, string name)
        {
            // GetField returns null for a wrong name, and GetValue then throws
            // NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            // Exceptions thrown by the invoked method come back wrapped in
            // TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// ADCU: read DTCs (raw ADCU frames: length byte, 4 header bytes, 7-byte records), the texts
        /// of type GS43DCT (its table gets the unlisted fault), list, log.
        /// </summary>
        [Fact]
        public void ADCU_ReadsDescribesAndLogsTroubleCodes()
        {
            // The reply's first byte 0x13 = 19 counts the whole frame including itself: 1 length
            // byte, 4 header bytes, and two 7-byte records, one per list item.
            Ecu("raw 13 00 00 FF 00 = 13 53 02 00 00 01 40 40 05 00 20 00 01 41 47 83 02 60 00\n");
            string db = Path.Combine(Application.StartupPath, "database");
            string table = Path.Combine(db, "GS43DCT", "database.txt");
            string log = Path.Combine(Application.StartupPath, "log.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(table));
            // The table lists only code 32800. Code 33315 is missing, so the window appends it as
            // "33315,03,," with empty texts.
            File.WriteAllText(table, "SPN,FMI,错误名称,维修建议\r\n32800,05,油压低,检查油泵\r\n");
            Public.name.ADCU.ADCUTypename = "GS43DCT";
            var main = new MdiMain();
            try
            {
                var form = new ADCU.ADCUTroubleCode();
                main.ShowChild(form);
                // The click handler is invoked directly with a null sender; it reads, lists and
                // logs in one call.
                Call(form, "button1_Click", null, EventArgs.Empty);
                var items = ((ListView)Field(form, "listView1")).Items.Cast<ListViewItem>()
                    .Select(it => string.Join("|", it.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                Assert.Equal(new[] { "32800|Active|油压低|1|YELLOW|05|检查油泵", "33315|Active||3|RED|03|" }, items);
                Assert.EndsWith("33315,03,,", File.ReadAllText(table).Trim());
                Assert.EndsWith("\tCAN1\t通讯协议\t车辆存在整车故障码：33315_03;现象：无MC;SM：无SM", File.ReadAllLines(log).Last());
            }
            finally
            {
                main.Dispose();
                Directory.Delete(db, true);
            }
        }

        /// <summary>ADCU code bytes whose second byte is small: its bits and digits keep their places.</summary>
        [Theory]
        [InlineData("80 05 00", "1010", "2D")]
        [InlineData("40 03 05", "8001", "E0")]
        [InlineData("20 05 00", "202A", "00")]
        public void ADCU_DecodesASmallSecondCodeByte(string raw, string code, string rest)
        {
            using (var form = new ADCU.ADCUTroubleCode())
            {
                byte[] dtc = raw.Split(' ').Select(x => Convert.ToByte(x, 16)).ToArray();
                var hex = (string[])form.GetType().GetMethod("GetHexCode", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { dtc });
                Assert.Equal(new[] { code, rest }, hex);
            }
        }

        /// <summary>CN6 fault text: the DCT fault's own text, else the FMI text plus the work flow's text for that very code.</summary>
        [Theory]
        [InlineData("23452", "4", "燃油液位低")]
        [InlineData("1234", "2", "信号不可信：冷却液温度")]
        [InlineData("234", "2", "信号不可信：")]
        public void CN6_TroubleMX_TakesTheTextFromTheParameterFile(string code, string fmi, string expected)
        {
            // The window reads the parameter XML from the EOL2009TestParam folder under
            // CurrentPath.
            Directory.CreateDirectory(Path.Combine(dir, "EOL2009TestParam"));
            File.WriteAllText(Path.Combine(dir, "EOL2009TestParam", "Obvavex_EP52_DCT_Param.xml"),
                "<Param><DCT_OCUDS_Fault><Parameter Name=\"SignalID\" Value=\"23452\"/><Parameter Name=\"FMI\" Value=\"4\"/></DCT_OCUDS_Fault>" +
                "<TroubleDes><Parameter Name=\"23452\" Value=\"燃油液位低\"/></TroubleDes>" +
                "<FMI><Parameter Name=\"2\" Value=\"信号不可信：\"/></FMI></Param>");
            // The path ends with a separator because the window appends the folder name straight
            // after it.
            Ixdalin_CN6.Ft_GlobalVar.getInstance().CurrentPath = dir + Path.DirectorySeparatorChar;
            // Pairs of "code:text" separated by "|". Code 1234 finds 冷却液温度, while 234 matches no
            // pair and so gets only the FMI text.
            Ixdalin_CN6.WorkFlowForm.uds = "5678:油压|1234:冷却液温度";
            using (var form = new Ixdalin_CN6.Ixdalin_CN6_TroubleMX())
            {
                form.GetTroubleFromFile(code, fmi);
                Assert.Equal(expected, ((TextBox)Field(form, "tb_pcs")).Text);
                // GetTroubleFromFile also shows the window.
                Assert.True(form.Visible);
            }
        }

        /// <summary>
        /// E6 stop-engine dialog: a stop-engine code is shown and looked up (SQL Server, not here:
        /// the lookup fails and the fault stays listed); any other code is left alone.
        /// </summary>
        [Theory]
        [InlineData("P0601", "P0601-5")]
        [InlineData("P0100", "")]
        public void E6_TroubleMX_ShowsStopEngineCodes(string code, string shown)
        {
            var fault = new IxdalinE6DTCClass { DTCCode = code, FMI = "5" };
            // Static lists shared across windows; the finally block removes both entries so later
            // tests do not see them.
            Ixdalin_E6.IxdalinE6Control.E6TroubleMX.Add(fault);
            Ixdalin_E6.IxdalinE6Control.UDS_22_DTCCode.Add(code);
            try
            {
                using (var form = new Ixdalin_E6.IxdalinE6TroubleMX())
                {
                    form.GetTroubleFromFile(code, "5");
                    // P0601 is shown as code and FMI joined by "-", while P0100 leaves the box
                    // empty. Either way the fault stays in E6TroubleMX.
                    Assert.Equal(shown, ((TextBox)Field(form, "tb_ci")).Text);
                    Assert.True(Ixdalin_E6.IxdalinE6Control.E6TroubleMX.Contains(fault));
                }
            }
            finally
            {
                Ixdalin_E6.IxdalinE6Control.E6TroubleMX.Remove(fault);
                Ixdalin_E6.IxdalinE6Control.UDS_22_DTCCode.Remove(code);
            }
        }

        /// <summary>CYDEVIA 确定: the table from SPSX_V92, each row written at its default; 读取: the VIN read.</summary>
        [Fact]
        public void CYDEVIA_BuildsAndWritesTheParameterTable()
        {
            string ini = Path.Combine(Application.StartupPath, "ProcConfig.ini");
            // SPSX_V92 holds entries separated by ";", each an id, a name and, after ":", its
            // default. Each entry becomes one grid row that ends in 1.
            File.WriteAllText(ini, "[CYDEVIA]\r\nSPSX_V92=320,VIN:5;321,转速:7\r\n");
            // A static name, also passed to the window.
            ProcStations.procedureName = "CYDEVIA";
            try
            {
                using (var form = new CYDEVIA.CYDEVIA_VTCU_PARA(ProcStations.procedureName))
                {
                    form.Show();
                    Call(form, "button1Work");
                    Application.DoEvents();
                    var rows = ((DataGridView)Field(form, "dataGridView1")).Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                    Assert.Equal(new[] { "320|VIN|5|1", "321|转速|7|1" }, rows);
                    // 读取 shows the ECU's reply to 22 01 40.
                    Ecu("22 01 40 = 62 01 40 4C 5A 47\n");
                    Call(form, "read_Click", null, EventArgs.Empty);
                    var vin = (TextBox)Field(form, "tb_vin");
                    // The reply arrives later, so this pumps messages for up to 10 s until the box
                    // is filled. The bytes 4C 5A 47 are shown as hex text, not as ASCII.
                    for (var end = DateTime.Now.AddSeconds(10); vin.Text == "" && DateTime.Now < end; Application.DoEvents())
                        System.Threading.Thread.Sleep(20);
                    Assert.Equal("4C5A47", vin.Text);
                }
            }
            finally
            {
                // Only the ini file is removed; the grid values are not written anywhere else.
                File.Delete(ini);
            }
        }
    }
}
