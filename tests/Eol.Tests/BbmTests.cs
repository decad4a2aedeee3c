/*
 * Runs the BBM, GBCM, gateway and RegulationAEBLDW code against an ECU whose replies come from a
 * text table passed to Ecu. Each table line is a "request = reply" pair, and "7F xx 78 ; reply"
 * answers first with response pending and then with the final reply. Each test sets up its table
 * and any files under dir, drives one client or form, and checks the answer or the file written.
 * Static settings a test changes are set back to false or empty in finally. Classes sharing the
 * EcuTable collection run one after another, so they do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eol.Class;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// BBM, GBCM, the two gateways, RegulationAEBLDW(_M). The ECU behind the station's CAN box (and the
    /// gateway box) answers from a table.
    /// </summary>
    [Collection("EcuTable")]
    public class BbmTests : EcuTableTest
    {
        /// <summary>
        /// Reads a field of any visibility by name through reflection, so a test can look into a
        /// form's controls. With a wrong name GetField returns null and the call ends in a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        [Fact]
        public void BbmPFile_ListsEachPFileFolderWithItsFile()
        {
            // One P-file folder holding one 3000-byte file; the size column then shows 3000 / 1024
            // = 2.9296875, rounded to "2.93 KB".
            Directory.CreateDirectory(Path.Combine(dir, "P1234567"));
            File.WriteAllBytes(Path.Combine(dir, "P1234567", "BBM_V12.bin"), new byte[3000]);
            using (var form = new BBM.BBMPFile { MyDataFile = dir })
            {
                // The load handler is called through reflection because the form is never shown,
                // so its Load event never fires.
                typeof(BBM.BBMPFile).GetMethod("CANFlashData_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                // Single also asserts that exactly one folder was listed.
                var row = Field<ListView>(form, "listView1").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "P1234567", "BBM_V12.bin", "2.93 KB" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
            }
        }

        [Fact]
        public void Gbcm_SecurityAccessSendsTheKeyOfTheSeedKeyLibrary()
        {
            // stand-in rule: key[i] = seed[i] ^ (level + i) ^ 5A over the seed record 00 00 11 22 33 05
            Ecu("27 01 = 67 01 11 22 33\n27 02 5B 58 48 7C = 67 02\n");
            // At level 1 the rule gives 00^01^5A = 5B, 00^02^5A = 58, 11^03^5A = 48 and 22^04^5A =
            // 7C, the one key the table lists for 27 02.
            var answer = new GBCM.GbcmUdsClient().GBCM_SecurityAccess(1);
            Assert.Equal(DiagnosticClient.ResponseCodeType.ACK, answer.ResponseCodeType);
        }

        [Fact]
        public void Gbcm_SingleDataLoopReadsEachRowAndJudgesItsLimits()
        {
            // F190 gets the negative reply 7F 22 31, F191 gets 00 2A and F192 gets 05.
            Ecu("22 F1 90 = 7F 22 31\n22 F1 91 = 62 F1 91 00 2A\n22 F1 92 = 62 F1 92 05\n");
            var list = new DataTable();
            foreach (string c in new[] { "source", "name", "data", "bit", "lower", "up", "result", "lib" })
                list.Columns.Add(c);
            // This row names two sources. F190 is refused, so the value comes from F191: 0x002A =
            // 42, above the upper limit 40, and the result is "ng".
            list.Rows.Add("F190,F191", "speed", "", "", "0", "40", "", "L");
            // This row takes bit 2 of 0x05 (binary 101), which is 1; with no limits given its
            // result stays empty.
            list.Rows.Add("F192", "flag", "", "2", "", "", "", "L");
            var results = new DataTable();
            foreach (string c in new[] { "name", "data", "lib", "result", "bit" })
                results.Columns.Add(c);
            results.Columns.Add("n", typeof(int));
            // Fills one results row per list row and writes one name=value line per row to
            // single.txt.
            new GBCM.GbcmUdsClient().GetSingleDataGBCM(list, results, DateTime.Now, Path.Combine(dir, "single.txt"));
            Assert.Equal(new[] { "speed 42 ng", "flag 1 " }, results.Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["data"] + " " + r["result"]));
            Assert.Equal(new[] { "speed=42", "flag=1" }, File.ReadAllLines(Path.Combine(dir, "single.txt")));
        }

        [Fact]
        public void GatewayIxdalin_SecurityAccessSendsAFourByteKey()
        {
            // The table also answers 27 04, and its 27 02 entry holds a four-byte key, so NoError
            // requires a key of exactly that length and content.
            Ecu("27 04 = 67 04\n27 01 = 67 01 00 12 34 56 78\n27 02 00 00 00 00 = 67 02\n");
            var gateway = new GatewayIxdalin.Gatewayyaxun_UDS(new DiagnosticClient());
            Assert.Same(DiagnosticClient.ResponseError.NoError, gateway.SecurityAccess(1));
        }

        [Fact]
        public void GatewayRenteZa_HandshakeSendsTheDongleTokenAndReadsTheUnitToken()
        {
            // The 27 01 request carries the tester token 12 34 56 78 after 25 3E B5 00 00 00 01,
            // and the reply carries the unit token 0A 0B 0C 0D after 25 3E B5.
            Ecu("10 03 = 50 03 00 32 01 F4\n27 01 25 3E B5 00 00 00 01 12 34 56 78 = 67 01 25 3E B5 0A 0B 0C 0D\n");
            var uds = new DiagnosticClient();
            // ECUSET is static, so it is cleared in finally to keep it from leaking into other
            // tests.
            DiagnosticClient.ECUSET = true;
            try
            {
                // Bytes 12..15 of bUSBDNumber become the tester token, read high byte first as
                // 0x12345678.
                new byte[] { 0x12, 0x34, 0x56, 0x78 }.CopyTo(uds.ProtectPart.bUSBDNumber, 12);
                uint usb = 0, ecu = 0;
                byte manufactory = 0;
                new Gateway_RenteZaNew.Gateway_RenteZaNew_UDS(uds).Gateway_TesterOnline(ref usb, ref ecu, ref manufactory);
                Assert.Equal(0x12345678u, usb);
                Assert.Equal(0x0A0B0C0Du, ecu);
            }
            finally
            {
                DiagnosticClient.ECUSET = false;
            }
        }

        [Theory]
        [InlineData("TSP1959CHINA")]
        [InlineData("")]
        public void GatewayRenteZa_HandshakeWithoutDongleSendsARandomTokenAndReadsTheUnitToken(string station)
        {
            // without the dongle setting the tester token is drawn from FF00..FFFE
            Ecu("10 03 = 50 03 00 32 01 F4\n" + string.Concat(Enumerable.Range(0, 255).Select(b => $"27 01 25 3E B5 00 00 00 01 00 00 FF {b:X2} = 67 01 25 3E B5 0A 0B 0C 0D\n")));
            // The table holds one 27 01 entry for each token FF00..FFFE (Range(0, 255) gives the
            // low bytes 00..FE), so any token drawn is answered. A station text and an empty one
            // both take this path. NewFormText1 is static and is emptied in finally.
            EolBase.EolWinForm.NewFormText1 = station;
            try
            {
                uint usb = 0, ecu = 0;
                byte manufactory = 0;
                new Gateway_RenteZaNew.Gateway_RenteZaNew_UDS(new DiagnosticClient()).Gateway_TesterOnline(ref usb, ref ecu, ref manufactory);
                Assert.InRange(usb, 0xFF00u, 0xFFFEu);
                Assert.Equal(0x0A0B0C0Du, ecu);
            }
            finally
            {
                EolBase.EolWinForm.NewFormText1 = "";
            }
        }

        [Fact]
        public void RegulationAEBLDW_WriteTakesTheRegionFromTheIniAndReachesTheProgrammingSession()
        {
            // The write reads regionAddress from the [APP] section of
            // Flash\BuildScriptFileAEBLDW.ini under the directory passed as its last argument,
            // here dir.
            Directory.CreateDirectory(Path.Combine(dir, "Flash"));
            File.WriteAllText(Path.Combine(dir, "Flash", "BuildScriptFileAEBLDW.ini"), "[APP]\nregionAddress=A0010000\n");
            // A hex file with one four-byte data record and the end record.
            File.WriteAllText(Path.Combine(dir, "app.hex"), ":0400000001020304F2\n:00000001FF\n");
            // Only the extended and the programming session requests are answered, the programming
            // one after a response-pending 7F 10 78.
            Ecu("10 03 3C 03 03 = 50 03\n10 02 3C 03 03 = 7F 10 78 ; 50 02\n");
            var uds = new DiagnosticClient();
            var ecode = Flash.ErrorCode.操作成功;
            int per = 0;
            Assert.Equal(Flash.ErrorCode.操作成功, new RegulationAEBLDW_M.RegulationAEBLDW_UDS(uds).WriteRegulationAEBLDW(Path.Combine(dir, "app.hex"), ref per, uds, ref ecode, new Flash(), dir));
        }

        [Fact]
        public void RegulationAEBLDW_SecurityAccessAndRoutine()
        {
            // The 27 56 entry accepts only the key A4 A4 A4 AC for the seed 01 02 03 04. The
            // routine F0 01 is answered with response pending first, then with its final reply.
            Ecu("27 55 = 67 55 01 02 03 04\n27 56 A4 A4 A4 AC = 67 56\n31 01 F0 01 AA = 7F 31 78 ; 71 01 F0 01 AA 05\n");
            var uds = new DiagnosticClient();
            var camera = new RegulationAEBLDW_M.RegulationAEBLDW_UDS(uds);
            Assert.Same(DiagnosticClient.ResponseError.OK, camera.QZ_SecurityAccess(0x55, uds));
            byte[] ret = null;
            // Routine returns 1, and ret holds the reply bytes after 71 01 F0 01, namely AA 05.
            Assert.Equal(1, camera.Routine(new byte[] { 0xAA }, ref ret));
            Assert.Equal(new byte[] { 0xAA, 0x05 }, ret);
        }

        [Fact]
        public void CustomMessageBox_ShowsTheMessageAndPicture()
        {
            string png = Path.Combine(dir, "p.png");
            using (var bmp = new System.Drawing.Bitmap(4, 4))
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            string seen = null;
            // Show blocks until the box closes. This WinForms timer ticks in the modal box's
            // message loop on the same thread. There it finds the box, records its label text and
            // whether the picture loaded, and closes it so Show returns.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<RegulationAEBLDW.CustomMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                // Stopped first so that no further Tick reads or closes the box again.
                timer.Stop();
                seen = Field<Label>(box, "messageLabel").Text + " " + (Field<PictureBox>(box, "pictureBox").Image != null);
                box.Close();
            };
            timer.Start();
            RegulationAEBLDW.CustomMessageBox.Show("请连接相机", png);
            timer.Dispose();
            // "True" means the PictureBox got an image loaded from p.png.
            Assert.Equal("请连接相机 True", seen);
        }
    }
}
