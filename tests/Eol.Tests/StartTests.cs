/*
 * Runs the program's start-up and its login window and checks the language chosen from config.ini,
 * the main window opened after login, and a line written to log.txt. RunMain starts Main on its
 * own thread and closes the login window so that Main returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Eol.sys;
using Xunit;

namespace Eol.Tests
{
    /// <summary>
    /// Tests in this collection never run in parallel, so they cannot clash over config.ini or
    /// log.txt in the startup folder.
    /// </summary>
    [CollectionDefinition("config.ini beside the program", DisableParallelization = true)]
    public class ConfigIniCollection { }

    [Collection("config.ini beside the program")]
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main as the program does (its config.ini beside the program), closes the
        /// login window once it shows, and returns the Lan value Main chose.
        /// </summary>
        static string RunMain()
        {
            // Main is non-public and static, so it is found by reflection.
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var thread = new Thread(() => main.Invoke(null, null));
            // WinForms windows need a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Polls up to 200 times at 50 ms, about 10 s, for a visible login window.
            for (int i = 0; i < 200; i++)
            {
                Form shown = Application.OpenForms.OfType<login>().FirstOrDefault(f => f.Visible);
                if (shown != null)
                {
                    // Close runs on the thread that owns the form, letting that thread finish
                    // within the 10 s Join.
                    shown.Invoke(new Action(shown.Close));
                    break;
                }
                Thread.Sleep(50);
            }
            Assert.True(thread.Join(10000));
            return Program.ls_dir;
        }

        [Fact]
        public void Main_WritesDefaultConfigThenReadsLan()
        {
            string ini = Path.Combine(Application.StartupPath, "config.ini");
            // With no config.ini present, the first run covers the default that Main writes.
            File.Delete(ini);
            try
            {
                RunMain();
                Assert.Equal("Chinese", new IniFile().GetValString("Lan", "Lan", "", ini));
                Assert.EndsWith("Chinese", Program.lan_dir);

                // A hand-written English value must win over that default on the second run.
                File.WriteAllText(ini, "[Lan]\r\nLan=English\r\n");
                Assert.Equal("English", RunMain());
                Assert.EndsWith("English", Program.lan_dir);
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void LogIn_OpensMdiMain()
        {
            var form = new login();
            form.Show();
            // button1 is private, so reflection fetches it.
            var button1 = (Button)typeof(login).GetField("button1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            button1.PerformClick();
            Application.DoEvents();
            MdiMain main = Application.OpenForms.OfType<MdiMain>().Single();
            Assert.True(main.Visible && main.IsMdiContainer);
            Assert.False(form.Visible);

            string log = Path.Combine(Application.StartupPath, "log.txt");
            // The last line of log.txt must end with the three arguments, each after a tab.
            main.bll.insertlog("CAN1", "通讯协议", "10 03");
            Assert.EndsWith("\tCAN1\t通讯协议\t10 03", File.ReadAllLines(log).Last());
            File.Delete(log);
            main.Dispose();
            form.Dispose();
        }
    }
}
