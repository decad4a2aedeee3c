/*
 * Checks the shared helpers of Eol.Class one by one: SQLite table creation and row round-trips, a
 * checksum, a list-view sort comparer, a fault-text lookup, a hex-line parser and the CAN box
 * frame queues. Each test builds its input in memory or in a fresh temp folder. The SQLite test
 * also sets the static EtcValue database path, because Service01 takes only SQL text and reads the
 * path from there. The queue test writes config.ini beside the program and deletes it afterwards,
 * which is why the class is in the collection named for that file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Eol.Class;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so this class and
    /// QkswPFileListTests never write config.ini at the same time.
    /// </summary>
    [Collection("config.ini beside the program")]
    public class ClassTests
    {
        /// <summary>
        /// Returns a new empty folder with a unique name under the system temp path; nothing here
        /// deletes it.
        /// </summary>
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "eolclass_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SQLite_CreateInsertWithNullReadUpdateDelete()
        {
            string db = Path.Combine(TempDir(), "station.db");
            Assert.True(SQLiteHelper.CreateDBFile(db, ""));
            SQLiteHelper.NewTable(db, "T", new[] { "QCTM", "BEF", "Value" }, new[] { "TEXT", "TEXT", "TEXT" }, "");
            var dt = new DataTable();
            dt.Columns.Add("QCTM"); dt.Columns.Add("BEF"); dt.Columns.Add("Value");
            dt.Rows.Add("A1", "B", "x");
            // The second row's DBNull checks that a null value is stored and read back as DBNull,
            // not as an empty string.
            dt.Rows.Add("C", "D", DBNull.Value);
            var helper = new SQLiteHelper(db);
            Assert.True(helper.OpenDb(db, ""));
            helper.InsertDataIntoDB(db, "T", dt, "");
            helper.CloseDb();

            DataTable read = helper.ReadDataFromTable(db, "T", "");
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal(DBNull.Value, read.Select("QCTM = 'C'")[0]["Value"]);

            // The where text "QCTM=C" matches only the second row, so exactly one row then holds
            // "y".
            Assert.True(helper.UpdateValues(db, "T", "", new[] { "Value" }, new[] { "y" }, "QCTM=C"));
            Assert.Single(helper.ReadRowsFromTable1(db, "T", "", "y").Rows);

            EtcValue.dbpath = db;
            EtcValue.dbpassword = "";
            // Service01 gets only the SQL, so the static path and password set just above decide
            // which database it opens; this removes row A1.
            new Service01().update_allinfo("delete from T where QCTM = 'A1'");
            // After both deletes no row is left, which the next assertion checks.
            helper.DeleteROwsFromTable(db, "", "T", "CD");
            Assert.Empty(helper.ReadDataFromTable(db, "T", "").Rows);
        }

        [Fact]
        public void TncCheckSum_IsCrc32()
        {
            // 0xCBF43926 is the standard CRC-32 check value for the ASCII bytes "123456789".
            Assert.Equal(0xCBF43926u, new TncCheckSum().CheckSum(Encoding.ASCII.GetBytes("123456789")));
        }

        [Theory]
        [InlineData("9", "10")]
        [InlineData("9.255.255.255", "10.0.0.1")]
        [InlineData("alpha", "Beta")]
        public void ListViewColumnSorter_OrdersNumbersIpsText(string smaller, string larger)
        {
            var sorter = new ListViewColumnSorter { Order = SortOrder.Ascending };
            Assert.True(sorter.Compare(new ListViewItem(smaller), new ListViewItem(larger)) < 0);
            Assert.True(sorter.Compare(new ListViewItem(larger), new ListViewItem(smaller)) > 0);
        }

        [Fact]
        public void Ecu_Data_GetTroubleFromFile_ReadsGb2312Line()
        {
            string file = Path.Combine(TempDir(), "dtc.txt");
            // The file is GB2312-encoded and its fields are split at '@'; only the second line's
            // code matches P0200.
            File.WriteAllText(file, "P0100@空气流量计故障@检查线路\r\nP0200@喷油器故障@更换\r\n", Encoding.GetEncoding("GB2312"));
            Assert.Equal(new[] { "P0200", "喷油器故障", "更换" }, Ecu_Data.GetTroubleFromFile("P0200", file));
        }

        [Fact]
        public void Flash_Gethexdata_SplitsAddressAndBytes()
        {
            // The empty line and the address-only "80003" give no entry, and the '\r' after "80002
            // 255" does not reach the data, so two entries remain.
            new Flash().Gethexdata(new[] { "80000 18 52", "", "80002 255\r", "80003" }, out List<Flash.HexFileAnalysis> hfa, "false");
            Assert.Equal(2, hfa.Count);
            Assert.Equal(new byte[] { 18, 52 }, hfa.Find(h => h.address == "80000").data);
            Assert.Equal(new byte[] { 255 }, hfa.Find(h => h.address == "80002").data);
        }

        [Fact]
        public void ScanDevInfo_QueueModeFrames()
        {
            string ini = Path.Combine(Application.StartupPath, "config.ini");
            // ScanDevInfo reads DongLuQianh=1 from section [config]; the finally block removes the
            // file again.
            File.WriteAllText(ini, "[config]\r\nDongLuQianh=1\r\n");
            try
            {
                var frame = new byte[24];
                // Bytes 0x30 to 0x47, so frame[i] = 0x30 + i and each value shows its position.
                for (int i = 0; i < 24; i++) frame[i] = (byte)(0x30 + i);
                var dev = new ScanDevInfo();
                Assert.Equal(0, dev.CanWrite(frame, 24));
                // CanWrite puts a 21-byte item on the static syscan queue whose offsets 8 to 15
                // hold frame bytes 8 to 15.
                Assert.True(Ft_xx2_dll.Ftxx2dl.syscan.TryDequeue(out byte[] sent));
                Assert.Equal(21, sent.Length);
                Assert.Equal(new byte[] { 0x38, 0x39, 0x3A, 0x3B, 0x3C, 0x3D, 0x3E, 0x3F }, new ArraySegment<byte>(sent, 8, 8));
                // Traced with frame[i] = 0x30 + i: "3435363738393A3B" is frame[4..11] in hex, 46
                // and 47 are frame[22] and frame[23], "<=>?@ABCD" is frame[12..20] as characters
                // and 45 is frame[21].
                Assert.Equal("3435363738393A3B\t46\t47\t<=>?@ABCD\t45", dev.GetCanStr(frame, "Rx"));

                // A five-byte item waits on syscanBox; Read_2box gives back n = 4 and the item's
                // first four bytes in buf.
                Ft_xx2_dll.Ftxx2dl.syscanBox.Enqueue(new byte[] { 1, 2, 3, 4, 5 });
                var buf = new byte[25];
                int n = 0;
                Ft_xx2_dll.Ftxx2dl.busytime = 20;
                ScanDevInfo.Read_2box(IntPtr.Zero, buf, 22, ref n);
                Assert.Equal(4, n);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, new ArraySegment<byte>(buf, 0, 4));
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
