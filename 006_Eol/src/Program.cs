/*
 * Starts the program by picking a language folder from config.ini, loading that language's jm.dat
 * table into landt and applying it to the login form before it runs. When config.ini is missing,
 * the Chinese folder is used and a config.ini naming Chinese is written, so later starts read that
 * file instead. Any exception along the way runs a fresh login form with no language texts
 * applied.
 */
using Eol.Class;
using Eol.sys;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace Eol
{
    static class Program
    {
        public static string lan_dir="";
        public static string ls_dir = "";
        /// <summary>
        /// Shared language table; it stays an empty DataTable when the chosen language folder does
        /// not exist.
        /// </summary>
        public static DataTable landt = new DataTable();
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            try
            {
                #region 判断语言
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                login loginmain = new login();
                if (File.Exists(Application.StartupPath + "\\config.ini"))
                {
                    IniFile ini = new IniFile();
                    ls_dir = ini.GetValString("Lan", "Lan", "", Application.StartupPath + "\\config.ini");
                    // An empty Lan value falls back to Chinese, so lan_dir is never empty after
                    // this branch.
                    if (ls_dir == "")
                        ls_dir = "Chinese";
                    lan_dir = Application.StartupPath + "\\language\\" + ls_dir + "";
                }
                else
                {
                    lan_dir = Application.StartupPath + "\\language\\Chinese";
                    StringBuilder lanini = new StringBuilder();
                    lanini.AppendLine("[Lan]");
                    lanini.AppendLine("Lan=Chinese");
                    lanini.AppendLine("Lan_lan=Chinese");
                    System.IO.File.WriteAllText(Application.StartupPath + "\\config.ini", lanini.ToString());
                }
                #endregion
                #region 加载语言
                if (lan_dir.Trim() != "") 
                {
                    if (Directory.Exists(lan_dir))
                    {
                        landt = EcuTool.GetSingleFromFile(lan_dir + "\\jm.dat");
                        Class.Comm.SetFormTextFromXml(landt, loginmain);
                    }
                }
                #endregion
               
                Application.Run(loginmain);
            }
            catch (Exception)
            {
                // This fallback form gets no texts from landt.
                login loginmain = new login();
                Application.Run(loginmain);
            }
           
        }
    }
}
