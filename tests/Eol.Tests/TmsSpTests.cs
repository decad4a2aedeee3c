using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Eol.TMS_SP;
using Xunit;

namespace Eol.Tests
{
    [Collection("EcuTable")]
    public class TmsSpTests
    {
        /// <summary>
        /// The form starts routine FC23 when it opens (FD 01 FC23 on the bus); the ECU answers
        /// 68 FD FC 23 00, and the one-second tick judges the routine passed. FC2D, started by its
        /// button, answers 01 (failed): it is polled (FD 03 FC2D) until it answers 00 and passes.
        /// </summary>
        [Fact]
        public void RoutineControl_PassesOnReplyAndPollsAFailingRoutine()
        {
            string table = Path.Combine(Path.GetTempPath(), "tms-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(table, "raw FD 01 FC 23 = 68 FD FC 23 00\nraw FD 01 FC 2D = 68 FD FC 2D 01\nraw FD 03 FC 2D = 68 FD FC 2D 00\n");
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", table);
            try
            {
                using (var form = new TMS_RoutineControl_EM())
                {
                    var tick = typeof(TMS_RoutineControl_EM).GetMethod("Timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                    var tbl = (TableLayoutPanel)typeof(TMS_RoutineControl_EM).GetField("tblRoutines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var log = (TextBox)typeof(TMS_RoutineControl_EM).GetField("txtLog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tbl.GetControlFromPosition(2, 8), new object[] { EventArgs.Empty });
                    for (int i = 0; i < 100 && tbl.GetControlFromPosition(1, 8).Text != "通过"; i++)
                    {
                        Thread.Sleep(100);
                        tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    Assert.Equal("通过", tbl.GetControlFromPosition(1, 1).Text);
                    Assert.Contains("收到: 68-FD-FC-23-00", log.Text);
                    Assert.Contains("停止四通阀: FD 02 FC23", log.Text);
                    Assert.Equal("通过", tbl.GetControlFromPosition(1, 8).Text);
                    Assert.Contains("座舱侧电子膨胀阀 返回失败 res=01", log.Text);
                }
                // The sender still sends FD 02 and listens after it; wait for it to end so it takes
                // no frame meant for a later test.
                ((Thread)typeof(EOLMainControl).GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EOLMainControl.Instance))?.Join();
            }
            finally
            {
                Environment.SetEnvironmentVariable("EOL_ECU_TABLE", null);
                File.Delete(table);
            }
        }
    }
}
