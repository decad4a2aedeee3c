/*
 * Holds process-wide static state for talking to remote services. CommFun creates two web service
 * proxies and fixes several endpoint strings once, in its static constructor, which runs before
 * any static member is first used; the token strings start empty for other code to fill.
 * SleepSettingsyz is a settings form whose fields hold its controls and an IniFile, plus
 * properties for a key string and a diagnostic connection.
 */
using Eol.Class;
using Eol.sys;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Eol.Comm
{
    public class CommFun
    {
        public static byte[] keykey;

        public static Eol.eol_server.Service EolServer;

        public static Eol.eol_server1.Service EolServer1;

        private static string url;

        private static string urlpk;

        public static string getaas;

        private static string token_url;

        public static string ls_token;

        public static string token_seed;

        public static string token_result;

        /// <summary>
        /// Token fields start as empty strings rather than null, so they can be read or
        /// concatenated before any token is obtained.
        /// </summary>
        static CommFun()
        {
            CommFun.EolServer = new Eol.eol_server.Service();
            CommFun.EolServer1 = new Eol.eol_server1.Service();
            CommFun.url = "http://www.truckservice.example/DIEBOAGDILGDAJEGDDIC/jkluio.aspx";
            CommFun.urlpk = "http://10.100.114.72:88/ScQKInterfaceBLL.svc/Web/SelectByBarcodeToVinPzyq";
            CommFun.token_url = "http://www.mobapp.truckservice.example:17861/linshi/Service.aspx";
            CommFun.ls_token = "";
            CommFun.token_seed = "";
            CommFun.token_result = "";
        }
    }

    public class SleepSettingsyz : Form
    {
        private IniFile ls_ini;

        private string configstr;

        private IContainer components;

        private Label label1;

        private Button ok;

        private Button close;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private TextBox xs;

        private TextBox cf;

        private Label label2;

        private Label label3;

        /// <summary>
        /// Reads always return true, and assigned values are not stored.
        /// </summary>
        public bool Islog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string KeyStr { get; set; }

        public DiagnosticClient UdsConnection { get; set; }
    }
}
