using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Eol.Tests
{
    // The self-test pumps WinForms messages on its thread; under Mono that disturbs other tests'
    // WinForms timers and pumps, so these run alone.
    [CollectionDefinition("WebService", DisableParallelization = true)]
    public class WebServiceCollection { }

    [Collection("WebService")]
    public class WebServiceTests
    {
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void PointProxiesAt(int port)
        {
            string url = "http://127.0.0.1:" + port + "/Service.asmx";
            Eol.Properties.Settings.Default["Eol_eol_server_Service"] = url;
            Eol.Properties.Settings.Default["Eol_eol_server1_Service"] = url;
        }

        // Stands in for the UI thread's message loop: the self-test's awaits come back to the thread
        // that started it, as they do when the Help menu starts it.
        private sealed class LoopContext : SynchronizationContext
        {
            private readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state) { posted.Add(() => d(state)); }

            public void RunUntil(Task task)
            {
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!task.IsCompleted && DateTime.Now < end)
                {
                    Action a;
                    if (posted.TryTake(out a, 50)) a();
                    Application.DoEvents();
                }
            }
        }

        // Runs the self-test and returns the rows of its log window ("name status", joined by '|').
        private static string RunSelfTest(string lookupCode)
        {
            SynchronizationContext before = SynchronizationContext.Current;
            var loop = new LoopContext();
            SynchronizationContext.SetSynchronizationContext(loop);
            try
            {
                Task check = new Eol.Help.APITesting().StartAllInterfaceCheck("op1", lookupCode);
                loop.RunUntil(check);
                Assert.True(check.IsCompleted, "self-test did not finish");
                Form log = Application.OpenForms.Cast<Form>().Last(f => f.Text == "接口测试日志");
                string rows = string.Join("|", log.Controls.Cast<Control>().SelectMany(p => p.Controls.Cast<Control>())
                    .Where(r => r.Controls.Count == 2).Select(r => r.Controls[0].Text + " " + r.Controls[1].Text));
                log.Dispose();
                return rows;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }
        }

        /// <summary>
        /// All five checks run whatever the earlier ones gave: an order in the store passes check 1, one
        /// not in it fails it; check 2 (GetZKS with a random order) passes on any answer; checks 3 to 5
        /// pass on the store's fixed order and calibration record; with the server down all five fail.
        /// </summary>
        [Theory]
        [InlineData("TJ0001", true, "1.脱机号查单接口 通过|2.脱机GetZKS 通过|3.一键式标校 通过|4.效准录入JS_EN 通过|5.控制器编程电检录入 通过")]
        [InlineData("TJ0002", true, "1.脱机号查单接口 未通过|2.脱机GetZKS 通过|3.一键式标校 通过|4.效准录入JS_EN 通过|5.控制器编程电检录入 通过")]
        [InlineData("TJ0001", false, "1.脱机号查单接口 未通过|2.脱机GetZKS 未通过|3.一键式标校 未通过|4.效准录入JS_EN 未通过|5.控制器编程电检录入 未通过")]
        public void SelfTest_RunsAllFiveChecks(string lookupCode, bool serverUp, string expected)
        {
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "order ddh=TJ0001 vin=LTEST000000000001\norder ddh=1001001561503555 vin=LTEST000000000002\n"
                + "calib code=553023-6230190-02_17VERS aas=KA_TEST_AAS_1 tab=KA key=6230190 seed=20779969 pubkey=18324381\n");
            int port = FreePort();
            var server = serverUp ? new PlantService.PlantServer(port, data) : null;
            server?.Start();
            try
            {
                PointProxiesAt(port);
                string rows = RunSelfTest(lookupCode);
                Assert.Equal(expected, string.Join("|", rows.Split('|').Where(r => !r.EndsWith(" "))));
                // Each check's time and message get rows with no status; a failure keeps its error detail.
                Assert.Contains(serverUp ? "【测试项目：脱机GetZKS】 检测通过! |" : "错误信息:", rows);
            }
            finally
            {
                server?.Stop();
                File.Delete(data);
            }
        }
    }
}
