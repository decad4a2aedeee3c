/*
 * Exercises the CALTEZA and TorleDor code: the A2L parser, and Data's reading, patching, composing
 * and cutting of Intel HEX and Motorola S-record files. It also covers Module's decoding of DTC,
 * freeze-frame and data-flow replies against XML tables, the CAN adapters and Device over the ECU
 * table, J1939 transport in both directions, and MimeBex's parameter access through the FTDI box.
 * Helpers build S3 records, a level-1 seed/key table and its key, and play a J1939 node on a
 * second CANcaseXL port while the code under test uses another. Files written beside the
 * application are put back or deleted in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CALTEZA;
using TorleDor;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// Shares the EcuTable collection, so these tests never run at the same time as the other
    /// classes that use the ECU table.
    /// </summary>
    [Collection("EcuTable")]
    public class CaltezaTests : EcuTableTest
    {
        /// <summary>S3 records of 16 bytes from address on.</summary>
        static string S3(uint address, byte[] data)
        {
            // Each record has the count 0x15 = 21 bytes: four address bytes, 16 data bytes and the
            // checksum. The 256 words of the level-1 table give 1024 bytes, which makes 64 full
            // records.
            var sb = new StringBuilder();
            for (int at = 0; at < data.Length; at += 16)
            {
                var rec = new List<byte> { 0x15 };
                // BitConverter gives the bytes of the host order. On a little-endian host,
                // reversing them puts the address high byte first, as S3 records need.
                rec.AddRange(Enumerable.Reverse(BitConverter.GetBytes(address + (uint)at)));
                rec.AddRange(data.Skip(at).Take(16));
                // The checksum is the ones' complement of the low byte of the sum of count,
                // address and data bytes.
                rec.Add((byte)~rec.Sum(b => b));
                sb.Append("S3").Append(string.Concat(rec.Select(b => b.ToString("X2")))).Append("\r\n");
            }
            return sb.ToString();
        }

        [Fact]
        public void A2L_ReadsHeaderNamesAndCharacteristic()
        {
            // An A2L with one CHARACTERISTIC and one MEASUREMENT, one token per line.
            var a2l = new A2L(Write("t.a2l",
                "ASAP2_VERSION 1 60\n/begin PROJECT\n  DEMO\n  \"Demo project\"\n  /begin MODULE ECU \"\"\n" +
                "    /begin CHARACTERISTIC\n      KL_Idle_Speed\n      \"Idle speed set point\"\n      VALUE\n      0x80032000\n" +
                "      RL_UWORD\n      0\n      CM_RPM\n      0\n      3000\n      FORMAT \"%6.1\"\n    /end CHARACTERISTIC\n" +
                "    /begin MEASUREMENT\n      nEng\n      \"Engine speed\"\n      UWORD\n    /end MEASUREMENT\n  /end MODULE\n/end PROJECT\n"));
            // The header fields keep their text as written: the whole version line, and the
            // description with its quotes.
            Assert.Equal(new[] { "ASAP2_VERSION 1 60", "DEMO", "\"Demo project\"" },
                new[] { a2l.attribute.version, a2l.attribute.project_id, a2l.attribute.description });
            // GetList returns the count of the given kind and appends the names to the list passed
            // in. After both calls the list holds both names in order.
            var names = new System.Collections.ArrayList();
            Assert.Equal(1, a2l.GetList("CHARACTERISTIC", names));
            Assert.Equal(1, a2l.GetList("MEASUREMENT", names));
            Assert.Equal(new object[] { "KL_Idle_Speed", "nEng" }, names.ToArray());
            a2l_CHARACTERISTIC c = a2l.GetCharacteristicDetail("KL_Idle_Speed");
            // The address is parsed from the hex text 0x80032000. The format keeps its quotes, and
            // upper_limit is the 3000 that follows the lower limit 0.
            Assert.Equal(0x80032000u, c.address);
            Assert.Equal(new[] { "VALUE", "RL_UWORD", "CM_RPM", "\"%6.1\"" }, new[] { c.type, c.layout, c.conversion, c.format });
            Assert.Equal(3000.0, c.upper_limit);
        }

        [Fact]
        public void A2L_MeasurementAndConversionStayInTheirBlocks()
        {
            // nVirt has no ECU_ADDRESS and CM_TAB has no COEFFS, while the block after each has
            // one. The asserts check that neither takes a value from the following block.
            var a2l = new A2L(Write("v.a2l",
                "/begin PROJECT DEMO \"Demo project\"\n" +
                "/begin MEASUREMENT\n nVirt\n \"virtual\"\n UWORD\n CM_TAB\n 1\n 0\n 0\n 3\n/end MEASUREMENT\n" +
                "/begin MEASUREMENT\n nEng\n \"speed\"\n UWORD\n CM_LIN\n 1\n 0\n 0\n 8000\n ECU_ADDRESS 0x80001000\n/end MEASUREMENT\n" +
                "/begin COMPU_METHOD\n CM_TAB\n \"\"\n TAB_VERB\n \"%4.0\"\n \"\"\n COMPU_TAB_REF VT_STATE\n/end COMPU_METHOD\n" +
                "/begin COMPU_METHOD\n CM_LIN\n \"\"\n RAT_FUNC\n \"%6.1\"\n \"rpm\"\n COEFFS 0 1 0 0 0 0.25\n/end COMPU_METHOD\n"));
            Assert.Equal("\"Demo project\"", a2l.attribute.description);
            // With no ECU_ADDRESS in its own block, the address stays 0.
            Assert.Equal(0u, a2l.GetMeasurementDetail("nVirt").address);
            Assert.Null(a2l.GetConversionDetail("CM_TAB").coefficients);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE reads a comma as the decimal separator. Getting 0.25 back shows that COEFFS
            // are parsed without regard to the thread culture. The old culture is restored in
            // finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(0.25, a2l.GetConversionDetail("CM_LIN").coefficients[5]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Data_AreasReadPatchMergeAndCut()
        {
            // The 04 record sets the upper address 8003. The two 16-byte records at 2000 and 2010
            // join into one area, 80032000..8003201F.
            string hex = Write("a.hex", ":02000004800377\n:10200000000102030405060708090A0B0C0D0E0F58\n:10201000101112131415161718191A1B1C1D1E1F48\n:00000001FF\n");
            // The patch holds the four bytes A1..A4 at 80032008.
            string patch = Write("b.hex", ":02000004800377\n:04200800A1A2A3A4A5\n:00000001FF\n");
            // An S0 header, one S3 record of sixteen 11 bytes at 80032000, and an S7 end record.
            string s19 = Write("a.s19", "S00600004844521B\nS315800320001111111111111111111111111111111137\nS70500000000FA\n");
            var data = new Data(hex);
            Assert.Equal(new object[] { "80032000", "8003201F" }, data.DataAreaArraylist(hex).ToArray());
            var words = new string[4];
            // Reads four words of two bytes each from 80032004 as hex text, returning 0.
            Assert.Equal(0, data.GetContent("80032004", 2, 4, words));
            Assert.Equal(new[] { "0405", "0607", "0809", "0A0B" }, words);
            Assert.Equal(0, data.SaveModifiedFile("80032004", "CAFE", hex));
            // The result goes to a-modify.hex beside the input. 04 05 become CA FE, so the data
            // sum grows by CA+FE−04−05 = 0x1BF, and the checksum drops from 58 to 58−BF = 99 (mod
            // 256).
            Assert.Contains(":1020000000010203CAFE060708090A0B0C0D0E0F99", File.ReadAllLines(Path.Combine(dir, "a-modify.hex")));
            Assert.Equal(2, data.SaveComposeFile(hex, patch));
            // In a-compose.hex, bytes 08..0B of the 2000 record are replaced by the patch.
            Assert.Contains(":102000000001020304050607A1A2A3A40C0D0E0FF4", File.ReadAllLines(Path.Combine(dir, "a-compose.hex")));
            Assert.Equal(0, data.CutFile("80032004", "80032013", hex));
            // The cut keeps both ends: 80032004..80032013 is 16 bytes, written as 12 bytes from
            // 2004 and 4 from 2010 after the 04 record. The asserted lines show no end record
            // written.
            Assert.Equal(new[] { ":02000004800377", ":0C2004000405060708090A0B0C0D0E0F5E", ":042010001011121386" },
                File.ReadAllLines(Path.Combine(dir, "a-cutfile.hex")));

            var srec = new Data(s19);
            Assert.Equal(new object[] { "80032000", "8003200F" }, srec.DataAreaArraylist(s19).ToArray());
            Assert.Equal(0, srec.SaveModifiedFile("80032002", "ABCD", s19));
            // AB CD raise the data sum by 0x156 over 11 11, so the checksum falls from 37 to E1.
            Assert.Contains("S315800320001111ABCD111111111111111111111111E1", File.ReadAllLines(Path.Combine(dir, "a-modify.s19")));
        }

        [Fact]
        public void Data_RefusesAGInAddressOrData()
        {
            string hex = Write("a.hex", ":02000004800377\n:10200000000102030405060708090A0B0C0D0E0F58\n:00000001FF\n");
            var data = new Data(hex);
            // A G in an address gives 3 from GetContent, and 4 from SaveModifiedFile and from
            // CutFile's start address. A G in the data or in CutFile's end address gives 5.
            Assert.Equal(3, data.GetContent("8003200G", 1, 1, new string[1]));
            Assert.Equal(4, data.SaveModifiedFile("8003200G", "CAFE", hex));
            Assert.Equal(5, data.SaveModifiedFile("80032004", "CAGE", hex));
            Assert.Equal(4, data.CutFile("8003200G", "8003200F", hex));
            Assert.Equal(5, data.CutFile("80032000", "8003200G", hex));
        }

        [Theory]
        [InlineData("hex", ":02000004800377", ":10200000000102030405060708090A0B0C0D0E0F58", ":10300000101112131415161718191A1B1C1D1E1F48", ":00000001FF",
            ":04200800A1A2A3A44A", ":102000000001020304050607A1A2A3A40C0D0E0FF4")]
        [InlineData("s19", "S00600004844521B", "S31580032000000102030405060708090A0B0C0D0E0FCF", "S31580033000101112131415161718191A1B1C1D1E1FBF", "S70500000000FA",
            "S30980032008A1A2A3A4C1", "S315800320000001020304050607A1A2A3A40C0D0E0F6B")]
        public void Data_ComposesIntoTheFirstOfTwoAreas(string ext, string head, string area1, string area2, string end, string patch, string patched)
        {
            // area2 at 3000 leaves a gap after area1's 2000..200F, so the file has two areas; the
            // patch at 2008 falls in the first one.
            string one = Write("a." + ext, string.Join("\n", head, area1, area2, end) + "\n");
            string two = Write("b." + ext, string.Join("\n", head, patch, end) + "\n");
            Assert.Equal(2, new Data(one).SaveComposeFile(one, two));
            // Only the first area's record changes. area2 and the end record keep their text and
            // their order, in both formats.
            Assert.Equal(new[] { head, patched, area2, end }, File.ReadAllLines(Path.Combine(dir, "a-compose." + ext)));
        }

        [Fact]
        public void Data_PatchesAnUpperCaseHexFileWithAStartAddressRecord()
        {
            // An upper-case .HEX extension, plus a type 05 start-address record before the end
            // record.
            string hex = Write("a.HEX", ":02000004800377\n:10200000000102030405060708090A0B0C0D0E0F58\n:10201000101112131415161718191A1B1C1D1E1F48\n" +
                ":040000058003200054\n:00000001FF\n");
            var data = new Data(hex);
            // Runs on a task with a 10 s wait, so a parse loop that never ends fails the test
            // instead of hanging it.
            var patched = System.Threading.Tasks.Task.Run(() => data.SaveModifiedFile("80032018", "A191290D5B0045FF", hex));
            Assert.True(patched.Wait(10000), "the area parse loop does not end");
            Assert.Equal(0, patched.Result);
            // The 05 record adds no area; the file still has the single area 80032000..8003201F.
            Assert.Equal(new object[] { "80032000", "8003201F" }, data.DataAreaArraylist(hex).ToArray());
            // The eight bytes at 80032018 replace bytes 8..15 of the 2010 record. The 05 record
            // stays where it was.
            Assert.Equal(new[] { ":02000004800377", ":10200000000102030405060708090A0B0C0D0E0F58", ":102010001011121314151617A191290D5B0045FF00",
                ":040000058003200054", ":00000001FF" }, File.ReadAllLines(Path.Combine(dir, "a-modify.hex")));
        }

        [Fact]
        public void Data_ComposesAcrossTheFirstArea()
        {
            // The target has records at 2000 and 3000 only. The patch has three full records at
            // 1FF0, 2000 and 2010, reaching before the first area and past its end.
            string one = Write("a.hex", ":02000004800377\n:10200000000102030405060708090A0B0C0D0E0F58\n:10300000101112131415161718191A1B1C1D1E1F48\n:00000001FF\n");
            string two = Write("b.hex", ":02000004800377\n:101FF000A0A191290D5B0045FFA9AAABACADAEAF69\n:10200000B0B1B2B3B4B5B6B7B8B9BABBBCBDBEBF58\n" +
                ":10201000C0C1C2C3C4C5C6C7C8C9CACBCCCDCECF48\n:00000001FF\n");
            Assert.Equal(0, new Data(one).SaveComposeFile(one, two));
            // The patch's three records stand in place of the old 2000 record. The 3000 record and
            // the end record follow them unchanged.
            Assert.Equal(new[] { ":02000004800377", ":101FF000A0A191290D5B0045FFA9AAABACADAEAF69", ":10200000B0B1B2B3B4B5B6B7B8B9BABBBCBDBEBF58",
                ":10201000C0C1C2C3C4C5C6C7C8C9CACBCCCDCECF48", ":10300000101112131415161718191A1B1C1D1E1F48", ":00000001FF" },
                File.ReadAllLines(Path.Combine(dir, "a-compose.hex")));
        }

        [Theory]
        [InlineData("hex", ":02000004800377", ":10200000000102030405060708090A0B0C0D0E0F58", ":10201000101112131415161718191A1B1C1D1E1F48", ":00000001FF",
            ":08201800A0A1A2A3A4A5A6A7A4", ":10202000A8A9AAABACADAEAFB0B1B2B3B4B5B6B7B8", ":102010001011121314151617A0A1A2A3A4A5A6A708")]
        [InlineData("s19", "S00600004844521B", "S31580032000000102030405060708090A0B0C0D0E0FCF", "S31580032010101112131415161718191A1B1C1D1E1FBF", "S70500000000FA",
            "S30D80032018A0A1A2A3A4A5A6A71B", "S31580032020A8A9AAABACADAEAFB0B1B2B3B4B5B6B72F", "S315800320101011121314151617A0A1A2A3A4A5A6A77F")]
        public void Data_ComposesPastTheEndOfTheLastArea(string ext, string head, string line1, string line2, string end, string patch, string added, string patched)
        {
            // The patch record ends at 201F inside the last area, and the added record starts at
            // 2020, just past it.
            string one = Write("a." + ext, string.Join("\n", head, line1, line2, end) + "\n");
            string two = Write("b." + ext, string.Join("\n", head, patch, added, end) + "\n");
            // The same 10 s guard as above, against a compose loop that never ends.
            var composed = System.Threading.Tasks.Task.Run(() => new Data(one).SaveComposeFile(one, two));
            Assert.True(composed.Wait(10000), "the compose loop does not end");
            // The 2018 bytes are patched into line2, and the 2020 record is inserted after it,
            // before the end record.
            Assert.Equal(new[] { head, line1, patched, added, end }, File.ReadAllLines(Path.Combine(dir, "a-compose." + ext)));
        }

        /// <summary>Module reads its tables from the application directory: put test tables there for a while.</summary>
        static void WithModuleTables(Action run, params string[] nameAndText)
        {
            // Arguments alternate file name and text. Each named file must already exist in the
            // application directory, because its text is read and saved first. Every saved file is
            // written back in finally, even when an assert fails.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var saved = new Dictionary<string, string>();
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                string path = Path.Combine(baseDir, nameAndText[i]);
                saved[path] = File.ReadAllText(path);
                File.WriteAllText(path, nameAndText[i + 1]);
            }
            try { run(); }
            finally
            {
                foreach (var kv in saved)
                    File.WriteAllText(kv.Key, kv.Value);
            }
        }

        [Fact]
        public void Module_DecodesDtcRepliesAndFreezeFrame()
        {
            WithModuleTables(() =>
            {
                var module = new Module();
                DtcCode[] dtcs = null;
                // 4-byte records: 0123 current, 4567 (sporadic bit, code 0567) historic and not in the table.
                Assert.Equal(0, module.Convert_Dtc(new byte[] { 0x01, 0x23, 0x00, 0x04, 0x45, 0x67, 0x00, 0x08 }, ref dtcs, "732"));
                // Status 04 of the first record gives 当前故障, and its text and service come from the
                // V732 entry for 0123.
                Assert.Equal(new[] { "0123", "Rail pressure low", "Check rail sensor", "当前故障" },
                    new[] { dtcs[0].dtc_string, dtcs[0].data, dtcs[0].service, dtcs[0].data_DtcStatus.DtcStorageState_string });
                Assert.Equal(new[] { "0567", "0001", "未知错误", "历史故障" },
                    new[] { dtcs[1].dtc_string, dtcs[1].sporadicflag_string, dtcs[1].data, dtcs[1].data_DtcStatus.DtcStorageState_string });
                // 3-byte record against the EDC7 table: code from bits 4..13, fault type in the low nibble.
                Assert.Equal(1, module.Convert_Dtc(new byte[] { 0x12, 0x34, 0x21 }, "EDC7-46", ref dtcs));
                // 0x1234 shifted right by 4 is 0x123, which gives "0123" and matches the code
                // "123" in the EDC7 table; this form of Convert_Dtc returns 1.
                Assert.Equal(new[] { "0123", "0100", "Boost sensor", "超过最大上限" },
                    new[] { dtcs[0].dtc_string, dtcs[0].faulttype_string, dtcs[0].data, dtcs[0].data_DtcStatus.DtcFaultSymptom_string });

                FreezeFrame[] frame = null;
                // coff holds the six coefficients a..f of the ASAP2 rational function raw =
                // (a·x²+b·x+c)/(d·x²+e·x+f). Speed {0,4,0,0,0,1} turns 0x1F40 = 8000 into 8000/4 =
                // 2000, and coolant {0,1,40,0,0,1} turns 0x5A = 90 into 90−40 = 50.
                var content = new[]
                {
                    new value_content { name = "Epm_nEng", c_name = "speed", unit = "rpm", length = 2, coff = new double[] { 0, 4, 0, 0, 0, 1 } },
                    new value_content { name = "CEngDsT_tSens", c_name = "coolant", unit = "C", length = 1, coff = new double[] { 0, 1, 40, 0, 0, 1 } }
                };
                Assert.Equal(1, module.Convert_FreezeFrame(new byte[] { 0x1F, 0x40, 0x5A }, ref frame, content));
                Assert.Equal(new[] { "2000", "50" }, frame.Select(f => f.Data));
                Assert.Equal("rpm", frame[0].Unit);
                // Fixed EDC7 layout: one leading byte, then speed (2 bytes, 0.25 rpm), pedal and boost pressure.
                Assert.Equal(1, module.Convert_FreezeFrame_dead(new byte[] { 0, 0x1F, 0x40, 0, 0x64, 0, 0, 0, 0, 0, 0, 0, 0 }, "EDC7-46", ref frame));
                // The 0x1F40 after the leading byte is 8000 × 0.25 = 2000 rpm.
                Assert.Equal(new[] { "2000", "100" }, new[] { frame[0].Data, frame[2].Data });
            },
            "EDC17dtc.xml", "<strtDTC><V732><dtc><id>1</id><code>0123</code><text>Rail pressure low</text><service>Check rail sensor</service>" +
                "<reason/><result/><method/><method1/></dtc></V732><x/><x/><V420/><V500/></strtDTC>",
            "dtc.xml", "<strtDTC><EDC7><dtc><id>1</id><code>123</code><text>Boost sensor</text></dtc></EDC7></strtDTC>");
        }

        [Fact]
        public void Module_DataFlowReadsItsTable()
        {
            WithModuleTables(() =>
            {
                Value[] values = null;
                string[,] curve = null;
                // Record: value at byte 1, 2 bytes (low byte first), data-flow address F190.
                Assert.Equal(0, new Module().Convert_DataFlow(new byte[] { 0x10, 0x27 }, new byte[] { 0x00, 0x01, 0x02, 0x00, 0xF1, 0x90 }, "732", ref values, ref curve));
                Assert.Equal(new[] { "2500", "rpm", "nEng" }, new[] { values[0].data, values[0].unit, values[0].name });
                // A 4-byte DID record (address F190) on a new Module: its value is the whole reply.
                values = null;
                // Here 27 10 is read high byte first, giving 0x2710 again and the same 2500.
                Assert.Equal(0, new Module().Convert_DataFlow(new byte[] { 0x27, 0x10 }, new byte[] { 0x22, 0xF1, 0x90, 0x00 }, "732", ref values, ref curve));
                Assert.Equal("2500", values[0].data);
            },
            "dataflow.xml", "<WEOL><V732><item><name>nEng</name><x/><address>0x00F190</address><layout>L</layout><method>COEFFS 0 4 0 0 0 1</method>" +
                "<length>1</length><datalength>2</datalength><datatype>SWORD</datatype><unit>rpm</unit></item></V732><x/><x/></WEOL>");
        }

        static CANDevice OpenXl()
        {
            // Opens a CANcaseXL port at 250 kbit/s and fails the test unless OpenPort succeeds.
            var device = new CANDevice(USBDevice.CANcaseXL);
            Assert.True(device.OpenPort(250000));
            return device;
        }

        static List<CANMessage> Received(CANDevice device)
        {
            // ReceiveMessage returns how many messages it put into CAN_Message; only that many
            // leading entries belong to this read.
            int n = device.ReceiveMessage(0);
            return device.CAN_Message.Take(n).ToList();
        }

        [Fact]
        public void CanDevice_SendsReceivesAndFiltersOnVectorXl()
        {
            // Two ports on the same XL bus. What one sends, the other receives as RX_MSG, and the
            // sender reads its own frames back as TX_MSG.
            CANDevice tester = OpenXl(), ecu = OpenXl();
            try
            {
                Assert.True(ecu.TransmitMessage(0x18DAF100, 8, new byte[] { 3, 0x62, 0xF1, 0x90, 0, 0, 0, 0 }));
                Assert.True(ecu.TransmitMessage(0x7E8, 8, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }));
                var got = Received(tester);
                Assert.Equal(new[] { 0x18DAF100, 0x7E8 }, got.Select(m => m.id));
                Assert.Equal(new byte[] { 3, 0x62, 0xF1, 0x90, 0, 0, 0, 0 }, got[0].data);
                Assert.All(got, m => Assert.Equal("RX_MSG", m.direction));
                Assert.All(Received(ecu), m => Assert.Equal("TX_MSG", m.direction));

                // A range filter takes 18DAF100..18DAF10F, a list filter the ids listed.
                Assert.True(tester.AddBusFilter(0x18DAF100, 0x18DAF10F));
                // The range filter passes both ends, 105 and 10F, and drops 200.
                foreach (int id in new[] { 0x18DAF105, 0x18DAF200, 0x18DAF10F })
                    ecu.TransmitMessage(id, 8, new byte[8]);
                Assert.Equal(new[] { 0x18DAF105, 0x18DAF10F }, Received(tester).Select(m => m.id));
                // The list filter replaces the range: 105 is now dropped, and the listed ids
                // arrive in the order they were sent.
                Assert.True(tester.AddBusFilter(new[] { 0x18DAF100, 0x18DAF200 }));
                foreach (int id in new[] { 0x18DAF105, 0x18DAF200, 0x18DAF100 })
                    ecu.TransmitMessage(id, 8, new byte[8]);
                Assert.Equal(new[] { 0x18DAF200, 0x18DAF100 }, Received(tester).Select(m => m.id));
                // After the reset every id passes again.
                Assert.True(tester.ResetBusFilter());
                ecu.TransmitMessage(0x18DAF105, 8, new byte[8]);
                Assert.Equal(new[] { 0x18DAF105 }, Received(tester).Select(m => m.id));
            }
            finally
            {
                tester.ClosePort();
                ecu.ClosePort();
            }
            // The driver refuses a frame on a closed port, and the send says so.
            Assert.False(tester.TransmitMessage(0x7E0, 8, new byte[8]));
            // A receive that fails (here the serial box was never opened) counts as nothing received.
            Assert.Equal(0, new CANDevice(USBDevice.FTDT).ReceiveMessage(0));
        }

        [Fact]
        public void CanDevice_XlOpenFailsWhileTheApplicationHasNoChannel()
        {
            // The application is known to the driver but has no channel assigned, as the first start leaves it.
            var driver = new vxlapi_NET20.XLDriver();
            // Leaves the "CALTEZA" application with no channel. finally gives it one back so the
            // other XL tests can open their ports.
            driver.XL_SetApplConfig("CALTEZA", 0, 0, 0, 0, 0);
            try
            {
                // Both OpenPort overloads fail while no channel is assigned.
                Assert.False(new CANDevice(USBDevice.CANcaseXL).OpenPort(250000));
                Assert.False(new CANDevice(USBDevice.CANcaseXL).OpenPort(250000, 0));
            }
            finally
            {
                driver.XL_SetApplConfig("CALTEZA", 0, 1, 0, 0, 0);
            }
        }

        [Theory]
        [InlineData(USBDevice.ValueCAN)]
        [InlineData(USBDevice.viaCAN)]
        public void CanDevice_ListFilterOnNeoViAndViaCan(USBDevice adapter)
        {
            // The ECU answers 22 F1 90 with 62 F1 90 41.
            Ecu("22 F1 90 = 62 F1 90 41\n");
            var device = new CANDevice(adapter);
            Assert.True(device.OpenPort(500000));
            try
            {
                // The request (and neoVI's echo of it) is filtered out, the ECU's reply is read first.
                Assert.True(device.AddBusFilter(new[] { 0x18DAF100 }));
                device.TransmitMessage(0x18DA00F1, 8, new byte[] { 3, 0x22, 0xF1, 0x90, 0, 0, 0, 0 });
                var got = Received(device);
                Assert.Equal(new[] { 0x18DAF100 }, got.Select(m => m.id));
                // The 04 is the ISO-TP single-frame length of the four reply bytes 62 F1 90 41.
                Assert.Equal(new byte[] { 4, 0x62, 0xF1, 0x90, 0x41 }, got[0].data.Take(5));
            }
            finally
            {
                Assert.True(device.ClosePort());
            }
            // After ClosePort returns true, sending fails.
            Assert.False(device.TransmitMessage(0x18DA00F1, 8, new byte[8]));
        }

        [Theory]
        [InlineData(USBDevice.ValueCAN)]
        [InlineData(USBDevice.viaCAN)]
        public void Device_TalksToTheEcuThroughNeoViAndViaCan(USBDevice adapter)
        {
            // The 22 F1 90 reply is 11 bytes, more than one ISO-TP single frame holds (7).
            // TransmitReceive must take a first frame and consecutive frames and join them. The 31
            // entry answers with response pending before the final reply.
            Ecu("22 F1 90 = 62 F1 90 41 42 43 44 45 46 47 48\n31 01 FF 00 = 7F 31 78 ; 71 01 FF 00\n");
            var device = new Device(adapter);
            Assert.True(device.OpenPort(500000));
            try
            {
                var reply = new List<byte>();
                Assert.Equal(0, device.TransmitReceive(0x18DA00F1, new byte[] { 0x22, 0xF1, 0x90 }, ref reply));
                // reply holds the whole UDS reply from 62 on, without transport bytes.
                Assert.Equal("62F190" + "4142434445464748", string.Concat(reply.Select(b => b.ToString("X2"))));
                // Response pending and the final reply in one read.
                Assert.Equal(0, device.TransmitReceive(0x18DA00F1, new byte[] { 0x31, 0x01, 0xFF, 0x00 }, ref reply));
                // The pending reply is passed over; only the final 71 reply is returned.
                Assert.Equal("7101FF00", string.Concat(reply.Select(b => b.ToString("X2"))));
            }
            finally
            {
                Assert.True(device.ClosePort());
            }
        }

        /// <summary>
        /// A J1939 node at address 00 that answers a request for PGN FEEC with the payload, either
        /// peer to peer (RTS allowing perCts packets per CTS, FF: no limit, then data packets per CTS
        /// until the end-of-message ack, which it returns; a CTS or ack that names another PGN is
        /// ignored) or as a BAM.
        /// </summary>
        static byte[] J1939Node(CANDevice node, byte[] payload, bool bam, byte perCts)
        {
            // The payload is split into 7-byte packets, rounded up: 18 bytes give (18+6)/7 = 3
            // packets, and 14 bytes give exactly 2.
            int packets = (payload.Length + 6) / 7;
            // Sends packets first..first+count−1, but none past the last. Each frame is the
            // sequence number followed by up to 7 payload bytes, padded with FF.
            Action<int, int, int> send = (id, first, count) =>
            {
                for (int seq = first; seq < first + count && seq <= packets; seq++)
                {
                    byte[] dt = Enumerable.Repeat((byte)0xFF, 8).ToArray();
                    dt[0] = (byte)seq;
                    Array.Copy(payload, (seq - 1) * 7, dt, 1, Math.Min(7, payload.Length - (seq - 1) * 7));
                    node.TransmitMessage(id, 8, dt);
                }
            };
            // Waits at most 10 s and returns null if no transfer finishes by then.
            for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; )
            {
                // Frames the node sent itself come back as TX_MSG and are skipped.
                foreach (CANMessage m in Received(node).Where(m => m.direction != "TX_MSG"))
                {
                    // The PDU format is bits 16..23 of the 29-bit id. In J1939, EA is a request,
                    // EC transport connection management and EB transport data.
                    int pf = (m.id >> 16) & 0xFF;
                    // A request for PGN FEEC, which is sent low byte first as EC FE 00.
                    if (pf == 0xEA && m.data[0] == 0xEC && m.data[1] == 0xFE && m.data[2] == 0x00)
                    {
                        // Control byte 20 announces a BAM and 10 an RTS. It is followed by the
                        // size (low and high byte), the packet count, the packets allowed per CTS,
                        // and the PGN.
                        byte[] cm = { (byte)(bam ? 0x20 : 0x10), (byte)payload.Length, 0, (byte)packets, perCts, 0xEC, 0xFE, 0x00 };
                        // A BAM goes to the global address FF, an RTS to the requester F9.
                        node.TransmitMessage(bam ? 0x1CECFF00 : 0x1CECF900, 8, cm);
                        if (!bam)
                            continue;
                        // A BAM sends every packet without waiting for a CTS and leaves nothing to
                        // return.
                        send(0x1CEBFF00, 1, packets);
                        return null;
                    }
                    // From here on, only connection-management frames that name PGN FEEC count.
                    if (pf != 0xEC || m.data[5] != 0xEC || m.data[6] != 0xFE || m.data[7] != 0x00)
                        continue;
                    // In a CTS, data[1] is the number of packets granted and data[2] the next
                    // sequence number.
                    if (m.data[0] == 0x11)
                        send(0x1CEBF900, m.data[2], m.data[1]);
                    // The end-of-message ack ends the transfer and is handed back for the test to
                    // check.
                    if (m.data[0] == 0x13)
                        return m.data.ToArray();
                }
            }
            return null;
        }

        [Theory]
        [InlineData(false, 3, "VIN LFWADRJF1J1001")]
        [InlineData(false, 2, "VIN LFWADRJF1J1001")]
        [InlineData(false, 1, "VIN LFWADRJF1J1001 ENGINE 01234")]
        [InlineData(false, 0xFF, "VIN LFWADRJF1J1001")]
        [InlineData(false, 0xFF, "LFWADRJF1J1001")]
        [InlineData(true, 0xFF, "VIN LFWADRJF1J1001")]
        public void Sae1939_ReceivesMultiPacketReply(bool bam, byte perCts, string text)
        {
            // The payloads are 18, 14 and 31 bytes, making 3, 2 and 5 packets. The RTS allows 3,
            // 2, 1 or, with FF, any number of packets per CTS.
            byte[] payload = Encoding.ASCII.GetBytes(text);
            // The tester's port is opened by j1939.DeviceOpen, and only the node's port by OpenXl.
            CANDevice tester = new CANDevice(USBDevice.CANcaseXL), node = OpenXl();
            var j1939 = new SAE1939(tester);
            try
            {
                Assert.Equal((int)enResult.OK, j1939.DeviceOpen((int)CANDevice.enCANType.vCanCAS, 250));
                // The node runs on a task while SAERec sends the request and waits.
                var answer = System.Threading.Tasks.Task.Run(() => J1939Node(node, payload, bam, perCts));
                // 18EA00F9 is a request (PF EA) from F9 to 00. After the call, id holds the id of
                // the reply, 18FEEC00.
                int id = 0x18EA00F9;
                var rx = new List<byte>();
                Assert.Equal((int)enResult.OK, j1939.SAERec(new byte[] { 0xEC, 0xFE, 0x00 }, ref id, ref rx, 0x00));
                Assert.Equal(payload, rx);
                Assert.Equal(0x18FEEC00, id);
                // Peer to peer, the end-of-message ack repeats the size, the packet count and the PGN.
                if (!bam)
                    Assert.Equal(new byte[] { 0x13, (byte)payload.Length, 0, (byte)((payload.Length + 6) / 7), 0xFF, 0xEC, 0xFE, 0x00 }, answer.Result);
                // In the BAM case Result is never read, so Wait lets the node finish before the
                // ports close.
                answer.Wait();
            }
            finally
            {
                tester.ClosePort();
                node.ClosePort();
            }
        }

        [Fact]
        public void Wise15_CaliEolFillsTheBufferThatDownloadDataFlashes()
        {
            // 34 00 44 asks to download to 80032000 a size of 6 bytes, with four address and four
            // size bytes. The single 36 01 block must carry A1 A2 FF FF B1 B2, and 37 ends the
            // transfer.
            Ecu("10 02 = 50 02\n27 01 = 67 01 12 34\n27 02 ED CB = 67 02\n31 01 FF 00 05 = 71 01 FF 00\n" +
                "34 00 44 80 03 20 00 00 00 00 06 = 74 20 01 02\n36 01 A1 A2 FF FF B1 B2 = 76 01\n37 = 77\n11 01 = 51 01\n");
            // WISE15CFlashFunction and ParaStruct are reached by name from the assembly of MimeBex
            // and used through reflection.
            Type flashType = typeof(MimeBex).Assembly.GetType("TorleDor.WISE15CFlashFunction");
            Type paraType = typeof(MimeBex).Assembly.GetType("TorleDor.ParaStruct");
            // The flash function talks through a Device on the FTDI box.
            object flash = Activator.CreateInstance(flashType, new Device(USBDevice.FTDT));
            var paras = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(paraType));
            Action<string, byte[]> add = (address, values) =>
            {
                object para = Activator.CreateInstance(paraType);
                paraType.GetField("addressFlash").SetValue(para, address);
                paraType.GetField("values").SetValue(para, values.ToList());
                paras.Add(para);
            };
            // Two parameters with a gap of two bytes, which keep the erased value FF.
            add("80032000", new byte[] { 0xA1, 0xA2 });
            // The gap at 80032002..80032003 lies between the two parameters.
            add("80032004", new byte[] { 0xB1, 0xB2 });
            // The base address 0x80032000 exceeds int.MaxValue, so it is cast unchecked to a
            // negative int. CaliEOL returns "0".
            Assert.Equal("0", flashType.GetMethod("CaliEOL").Invoke(flash, new object[] { paras, "", unchecked((int)0x80032000) }));
            // 80032000..80032005 inclusive is the six bytes that the 34 entry announces.
            Assert.Equal("0", flashType.GetMethod("DownloadData").Invoke(flash, new object[] { "80032000", "80032005" }));
        }

        /// <summary>
        /// A J1939 node at address 00 that takes a peer-to-peer transfer: it grants the packets the RTS
        /// announces two per CTS, acknowledges the end of the message and, a moment later, the PGN.
        /// Returns the data packets received.
        /// </summary>
        static List<byte[]> J1939Receiver(CANDevice node)
        {
            var packets = new List<byte[]>();
            byte[] rts = null;
            for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; )
            {
                foreach (CANMessage m in Received(node).Where(m => m.direction != "TX_MSG"))
                {
                    int pf = (m.id >> 16) & 0xFF;
                    // PF EC with control 10 is the RTS. rts[3] is its packet count, rts[1..2] its
                    // size and rts[5..7] its PGN.
                    if (pf == 0xEC && m.data[0] == 0x10)
                        rts = m.data.ToArray();
                    else if (pf == 0xEB && rts != null)
                        packets.Add(m.data.ToArray());
                    else
                        continue;
                    // Once the count reaches rts[3], the node sends the end-of-message ack 13
                    // repeating size, count and PGN.
                    if (packets.Count == rts[3])
                    {
                        node.TransmitMessage(0x1CECF900, 8, new byte[] { 0x13, rts[1], rts[2], rts[3], 0xFF, rts[5], rts[6], rts[7] });
                        System.Threading.Thread.Sleep(300);
                        // After 300 ms, a J1939 acknowledgement (PGN E8) with control 00 follows
                        // for the same PGN.
                        node.TransmitMessage(0x18E8F900, 8, new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xF9, rts[5], rts[6], rts[7] });
                        return packets;
                    }
                    // A CTS goes out at the RTS, when no packet is in yet, and after every second
                    // packet. For 3 packets that is CTS (2, from 1), then CTS (1, from 3), then
                    // the end ack.
                    if (packets.Count % 2 == 0)
                        node.TransmitMessage(0x1CECF900, 8, new byte[] { 0x11, (byte)Math.Min(2, rts[3] - packets.Count), (byte)(packets.Count + 1), 0xFF, 0xFF, rts[5], rts[6], rts[7] });
                }
            }
            // Returns whatever packets arrived if the 5 s pass first.
            return packets;
        }

        [Theory]
        [InlineData("VIN LFWADRJF1J1001")]
        [InlineData("LFWADRJF1J1001")]
        public void Sae1939_SendsEachPacketTheClearToSendGrants(string text)
        {
            byte[] payload = Encoding.ASCII.GetBytes(text);
            CANDevice tester = new CANDevice(USBDevice.CANcaseXL), node = OpenXl();
            var j1939 = new SAE1939(tester);
            try
            {
                Assert.Equal((int)enResult.OK, j1939.DeviceOpen((int)CANDevice.enCANType.vCanCAS, 250));
                var received = System.Threading.Tasks.Task.Run(() => J1939Receiver(node));
                // 18EF00F9 sends the payload from F9 to 00 (PF EF). After SAERec, id holds
                // 18E8F900, the node's acknowledgement.
                int id = 0x18EF00F9;
                var rx = new List<byte>();
                Assert.Equal((int)enResult.OK, j1939.SAERec(payload, ref id, ref rx, 0x00));
                Assert.Equal(0x18E8F900, id);
                // The packets are 1, 2, ... in turn, as many as the payload fills.
                Assert.Equal(Enumerable.Range(1, (payload.Length + 6) / 7), received.Result.Select(p => (int)p[0]));
                // The payload is rebuilt by dropping each sequence byte and cutting off the FF
                // padding.
                Assert.Equal(payload, received.Result.SelectMany(p => p.Skip(1)).Take(payload.Length));
            }
            finally
            {
                tester.ClosePort();
                node.ClosePort();
            }
        }

        /// <summary>Level 1 seed/key table: 256 big-endian words at 0x00010000 of Support\WISE15C_EOL_1.mot.</summary>
        static string WriteLevel1Table(out uint[] words)
        {
            // Each word is i × 0x01000193 XOR 0xA5A5A5A5; for example, i = 0x11 gives 0x11001AC3 ^
            // 0xA5A5A5A5 = 0xB4A5BF66.
            words = Enumerable.Range(0, 256).Select(i => (uint)i * 0x01000193u ^ 0xA5A5A5A5u).ToArray();
            string support = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support");
            string mot = Path.Combine(support, "WISE15C_EOL_1.mot");
            Directory.CreateDirectory(support);
            // The words are written high byte first as 1024 bytes from 0x00010000, in 64 S3
            // records plus an S7 end record. The file goes to Support under the application
            // directory, and each caller deletes it in finally.
            File.WriteAllText(mot, S3(0x00010000, words.SelectMany(w => Enumerable.Reverse(BitConverter.GetBytes(w))).ToArray()) + "S70500000000FA\r\n");
            return mot;
        }

        static uint Level1Key(uint[] words, params byte[] seed)
        {
            // The key starts at 0. For each seed byte, the key's low byte XOR the byte picks a
            // word, which is XORed with the key shifted right by 16. The first byte 0x11 thus
            // gives words[0x11] = 0xB4A5BF66.
            uint key = 0;
            foreach (byte b in seed)
                key = (key >> 16) ^ words[(key ^ b) & 0xFF];
            return key;
        }

        [Fact]
        public void MimeBex_WritesAndReadsParametersThroughTheFtdiBox()
        {
            string mot = WriteLevel1Table(out uint[] words);
            // The four seed bytes are those of the 27 01 entry.
            uint key = Level1Key(words, 0x11, 0x22, 0x33, 0x44);

            // 23 14 is UDS read memory by address with format 14: one size byte and four address
            // bytes. Here that asks for 10 bytes at 80032010, answered pending first.
            Ecu("3E 00 = 7E 00\n" +
                "10 61 = 50 61\n" +
                "27 01 = 67 01 11 22 33 44\n" +
                "27 02 " + key.ToString("X8") + " = 67 02   # only the right key unlocks\n" +
                "2E F1 90 31 32 33 34 35 36 37 38 = 6E F1 90\n" +
                "11 01 = 51 01\n" +
                "22 F1 90 = 62 F1 90 41 42 43 44 45 46 47 48\n" +
                "23 14 80 03 20 10 0A = 7F 23 78 ; 63 00 01 02 03 04 05 06 07 08 09\n");
            try
            {
                // MimeBex is built over a zero handle.
                var api = new MimeBex(IntPtr.Zero);
                Assert.Equal(0, api.PelvozoToVelmefentoWrite(new List<ParameterWrite>
                {
                    new ParameterWrite { method = writeMethod.ID, addressOrID = "F190", data = "3132333435363738" }
                }));
                var read = new List<ParameterRead>
                {
                    new ParameterRead { method = writeMethod.ID, addressOrID = "F190" },
                    new ParameterRead { method = writeMethod.address, addressOrID = "80032010", length = 10 }
                };
                Assert.Equal(0, api.PelvozoToVelmefentoRead(ref read));
                Assert.Equal("4142434445464748", read[0].data);
                // The 10 bytes read by address come back as 20 hex digits.
                Assert.Equal("00010203040506070809", read[1].data);
            }
            finally
            {
                File.Delete(mot);
            }
        }

        [Fact]
        public void MimeBex_KeyAfterADelayIsComputedFromTheNewSeedOnly()
        {
            string mot = WriteLevel1Table(out uint[] words);
            // A three-byte seed. Its key comes from the same table, and only the low three bytes
            // are sent (X6).
            uint key = Level1Key(words, 0x11, 0x22, 0x33);
            string table = "3E 00 = 7E 00\n10 61 = 50 61\n27 01 = 67 01 11 22 33\n22 F1 90 = 62 F1 90 41\n" +
                "27 02 " + (key & 0xFFFFFF).ToString("X6") + " = ";
            // The first key is answered "required time delay not expired"; the one sent after the
            // five tester-present messages unlocks.
            Ecu(table + "7F 27 37\n");
            try
            {
                // After 2.5 s the timer overwrites ecu.txt with the same table, but with 67 02 as
                // the reply to the key. The using block disposes the timer once the read returns.
                using (new System.Threading.Timer(_ => Write("ecu.txt", table + "67 02\n"), null, 2500, System.Threading.Timeout.Infinite))
                {
                    var read = new List<ParameterRead> { new ParameterRead { method = writeMethod.ID, addressOrID = "F190" } };
                    Assert.Equal(0, new MimeBex(IntPtr.Zero).PelvozoToVelmefentoRead(ref read));
                    Assert.Equal("41", read[0].data);
                }
            }
            finally
            {
                File.Delete(mot);
            }
        }
    }
}
