/*
 * Drives two ELVORA panels without a user. The calibration window gets a temp parameter folder and
 * an ECU reply table, then a row is added to its HEX grid and sent through its private handler;
 * the routine panel is only constructed. Private fields and methods are reached by reflection. The
 * temp folder, the Ecu reply-table helper and their cleanup come from EcuTableTest, and the
 * EcuTable collection keeps other tests from changing EOL_ECU_TABLE meanwhile.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Eol.Class;
using Eol.ELVORA;
using Xunit;

namespace Eol.Tests
{
    [Collection("EcuTable")]
    public class ElvoraTests : EcuTableTest
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Opening loads param.dt into the ID table (plus the row of the configured send ID); a
        /// double click on a HEX row sends its data field and judges the ECU's reply.
        /// </summary>
        [Fact]
        public void Calibration_LoadsIdsAndSendsRow()
        {
            // param.dt supplies the ID list, and the INI file's name carries the form's name "C1".
            Directory.CreateDirectory(Path.Combine(dir, "SubSys", "刷写", "param"));
            Directory.CreateDirectory(Path.Combine(dir, "SubSys", "边缘计算", "校准"));
            File.WriteAllText(Path.Combine(dir, "SubSys", "刷写", "param", "param.dt"), "SM,MC,ID,循环间隔,时间,是否发送\nbms,can,7e0,0,0,Y\n");
            File.WriteAllText(Path.Combine(dir, "SubSys", "边缘计算", "校准", "CANCFG_C1.INI"), "[CAN]\nID=7E0\n");
            Ecu("22 F1 90 = 62 F1 90 41 42 43\n");

            using (var form = new ELVORA_Calibration("C1", new UDS04(), new Timer()))
            {
                // Set before Show, so the Load that Show raises reads the temp folder.
                typeof(ELVORA_Calibration).GetField("paramatersFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir);
                form.Show();
                var allID = (DataTable)Field(form, "allID");
                // param.dt holds "7e0" in lower case, yet both rows read "7E0".
                Assert.Equal(new[] { "7E0", "7E0" }, new[] { allID.Rows[0]["ID"], allID.Rows[1]["ID"] });

                var dt = (DataTable)Field(form, "dt");
                DataRow row = dt.NewRow();
                row["子系统名"] = "BMS";
                row["类型"] = "7E0";
                row["数据域"] = "22 F1 90";
                row["期望结果"] = "62 F1 90";
                dt.Rows.Add(row);
                // Lets the grid take in the new row before its first row is made current.
                Application.DoEvents();
                var grid = (DataGridView)Field(form, "DGW_HEX");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // idSingleWrite works on the grid's current row; the reply 62 F1 90 41 42 43 is
                // longer than the expected 62 F1 90 and is still judged OK.
                typeof(ELVORA_Calibration).GetMethod("idSingleWrite", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, EventArgs.Empty });
                Assert.Equal("62 F1 90 41 42 43", dt.Rows[0]["响应数据"]);
                Assert.Equal("OK", dt.Rows[0]["测试结果"]);
            }
        }

        /// <summary>
        /// The routine panel parses its embedded IMMO_Routine.xml.
        /// </summary>
        [Fact]
        public void Routine_ParsesEmbeddedXml()
        {
            // The XML is parsed while the form is built; the form is never shown.
            using (var form = new ELVORA_Routine("IMMO_Routine", new DiagnosticClient(), new ELVORA_UDS(), new Timer()))
                Assert.Equal("IMMO_Routine", ((XDocument)Field(form, "doc")).Root.Name.LocalName);
        }
    }
}
