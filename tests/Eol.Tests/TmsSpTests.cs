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
        /// Runs body with the ECU answering from replies (an ECU reply table), then waits for the
        /// sender to end so it takes no frame meant for a later test.
        /// </summary>
        static void WithReplies(string replies, Action body)
        {
            string table = Path.Combine(Path.GetTempPath(), "tms-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(table, replies);
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", table);
            try
            {
                body();
            }
            finally
            {
                ((Thread)typeof(EOLMainControl).GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EOLMainControl.Instance))?.Join();
                Environment.SetEnvironmentVariable("EOL_ECU_TABLE", null);
                File.Delete(table);
            }
        }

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
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tbl.GetControlFromPosition(2, 8).Controls[0], new object[] { EventArgs.Empty });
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

        /// <summary>
        /// FC29 (position 3) is started and polled alone for one tick, then FC2C (position 6) is
        /// started; both answer 01/03 (failed) to their start and to each poll. One routine is
        /// polled per tick, in turn, so both are asked again: each one's failure count passes 1.
        /// </summary>
        [Fact]
        public void RoutineControl_PollsTwoFailingRoutinesInTurn()
        {
            WithReplies("raw FD 01 FC 29 = 68 FD FC 29 01\nraw FD 03 FC 29 = 68 FD FC 29 01\nraw FD 01 FC 2C = 68 FD FC 2C 03\nraw FD 03 FC 2C = 68 FD FC 2C 03\n", () =>
            {
                var frames = (System.Collections.ICollection)typeof(CanBuffer).GetField("frames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EOLMainControl.Instance.CanBuffer);
                Action awaitReply = () => { for (int i = 0; i < 200 && frames.Count == 0; i++) Thread.Sleep(100); };
                while (EOLMainControl.Instance.CanBuffer.Pick()) { }
                using (var form = new TMS_RoutineControl_EM())
                {
                    var tick = typeof(TMS_RoutineControl_EM).GetMethod("Timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                    var tbl = (TableLayoutPanel)typeof(TMS_RoutineControl_EM).GetField("tblRoutines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    click.Invoke(tbl.GetControlFromPosition(2, 4).Controls[0], new object[] { EventArgs.Empty });
                    awaitReply();
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    click.Invoke(tbl.GetControlFromPosition(2, 7).Controls[0], new object[] { EventArgs.Empty });
                    awaitReply();
                    Func<int, int> fails = row => int.TryParse(tbl.GetControlFromPosition(4, row).Text.Split('/')[0], out int n) ? n : 0;
                    for (int i = 0; i < 200 && (fails(4) < 2 || fails(7) < 2); i++)
                    {
                        tick.Invoke(form, new object[] { null, EventArgs.Empty });
                        Thread.Sleep(100);
                    }
                    int fc29 = fails(4), fc2c = fails(7);
                    // 全部停止 leaves no routine active, so the next tick stops the form's timer; it
                    // would otherwise poll on in later tests that pump messages.
                    click.Invoke(typeof(TMS_RoutineControl_EM).GetField("btnStopAll", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), new object[] { EventArgs.Empty });
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.True(fc29 > 1, "FC29 " + fc29);
                    Assert.True(fc2c > 1, "FC2C " + fc2c);
                }
            });
        }

        /// <summary>
        /// FC2D answers 02 (running) to its start; no pass comes for 30 s (its window is set back)
        /// with no failure counted, so the timeout is ignored once and FC2D is polled on: FD 03 FC2D
        /// is answered 00 and it passes. FC23 is then stopped by the stop button in its row.
        /// </summary>
        [Fact]
        public void RoutineControl_PollsOnAfterAnIgnoredTimeoutAndStopsFromTheRow()
        {
            WithReplies("raw FD 01 FC 2D = 68 FD FC 2D 02\nraw FD 03 FC 2D = 68 FD FC 2D 00\n", () =>
            {
                var frames = (System.Collections.ICollection)typeof(CanBuffer).GetField("frames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EOLMainControl.Instance.CanBuffer);
                while (EOLMainControl.Instance.CanBuffer.Pick()) { }
                using (var form = new TMS_RoutineControl_EM())
                {
                    var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    var tick = typeof(TMS_RoutineControl_EM).GetMethod("Timer_Tick", flags);
                    var tbl = (TableLayoutPanel)typeof(TMS_RoutineControl_EM).GetField("tblRoutines", flags).GetValue(form);
                    var log = (TextBox)typeof(TMS_RoutineControl_EM).GetField("txtLog", flags).GetValue(form);
                    var click = typeof(Control).GetMethod("OnClick", flags);
                    click.Invoke(tbl.GetControlFromPosition(2, 8).Controls[0], new object[] { EventArgs.Empty });
                    for (int i = 0; i < 200 && frames.Count == 0; i++) Thread.Sleep(100);
                    typeof(TMS_RoutineControl_EM).GetField("_pollIndex", flags).SetValue(form, 0);
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal("轮询中", tbl.GetControlFromPosition(1, 8).Text);
                    var fc2d = ((Array)typeof(TMS_RoutineControl_EM).GetField("_routines", flags).GetValue(form)).GetValue(7);
                    fc2d.GetType().GetField("PollStartTime").SetValue(fc2d, DateTime.Now.AddSeconds(-31));
                    for (int i = 0; i < 100 && tbl.GetControlFromPosition(1, 8).Text != "通过"; i++)
                    {
                        tick.Invoke(form, new object[] { null, EventArgs.Empty });
                        Thread.Sleep(100);
                    }
                    Assert.Equal("通过", tbl.GetControlFromPosition(1, 8).Text);
                    Assert.Single(log.Lines, l => l.Contains("座舱侧电子膨胀阀 超过30s未返回通过"));
                    // 四通阀 (row 1), started when the form opened and never answered, is stopped from
                    // its own row.
                    click.Invoke(tbl.GetControlFromPosition(2, 1).Controls[1], new object[] { EventArgs.Empty });
                    Assert.Equal("已停止", tbl.GetControlFromPosition(1, 1).Text);
                    Assert.Contains("停止四通阀: FD 02 FC23", log.Text);
                    // Nothing is active now: this tick stops the form's timer.
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                }
            });
        }

        /// <summary>
        /// Dragging the right edge of the 名称 header 50 px to the right makes that column 50 px
        /// wider; the other columns share what is left of the table's width.
        /// </summary>
        [Fact]
        public void RoutineControl_HeaderDragWidensTheColumnByTheDrag()
        {
            using (var form = new TMS_RoutineControl_EM())
            {
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                var tbl = (TableLayoutPanel)typeof(TMS_RoutineControl_EM).GetField("tblRoutines", flags).GetValue(form);
                Action<string, int> mouse = (handler, x) => typeof(TMS_RoutineControl_EM).GetMethod(handler, flags).Invoke(form, new object[] { tbl, new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0) });
                int[] before = tbl.GetColumnWidths();
                mouse("Header_MouseDown", before[0]);
                mouse("Header_MouseMove", before[0] + 50);
                mouse("Header_MouseUp", before[0] + 50);
                int[] after = tbl.GetColumnWidths();
                // 全部停止 and one tick stop the routine started on opening and the form's timer.
                typeof(Control).GetMethod("OnClick", flags).Invoke(typeof(TMS_RoutineControl_EM).GetField("btnStopAll", flags).GetValue(form), new object[] { EventArgs.Empty });
                typeof(TMS_RoutineControl_EM).GetMethod("Timer_Tick", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(before[0] + 50, after[0]);
                Assert.Equal(before[0] + before[1] + before[2] + before[3] + before[4], after[0] + after[1] + after[2] + after[3] + after[4]);
            }
            ((Thread)typeof(EOLMainControl).GetField("worker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EOLMainControl.Instance))?.Join();
        }
    }
}
