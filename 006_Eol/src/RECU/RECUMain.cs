/*
 * Builds the main Windows Forms window of the RECU module and exposes static members that other
 * forms use directly. These are two native seed-to-key imports, the ResponseError result codes,
 * one shared DiagnosticClient with the RECU_UDS built around it, and static diagnostic-step
 * methods. Because the client and wrapper are type-level statics, every caller works on the same
 * connection object. The ResponseError methods return default(ResponseError), the int methods
 * return 0, and Session returns true.
 */
using Eol.Class;
using Eol.eol_server;
using Eol.Properties;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Eol.RECU
{
    public class RECUMain : Form
    {
        /// <summary>
        /// Cdecl import bound by method name, so the export must be spelled seed2Key exactly. The
        /// string is marshalled as an ANSI C string by default. The byte array is blittable and
        /// pinned, so bytes the native code writes into key are visible to the caller, who must
        /// allocate it large enough.
        /// </summary>
        [DllImport("Dummyseeds17.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key(
               string seed,
               byte[] key);
        /// <summary>
        /// Differs from seed2Key above only in letter case and library. C# treats the two names as
        /// separate members, and each binds to the export whose casing matches its own name.
        /// </summary>
        [DllImport("LANNEFEN_PCU_EOL_Test_seed_V01.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2key(
               string Seed,
               byte[] Key);

        /// <summary>
        /// 读取失败 is 0x00, so default(ResponseError) and any unset field of this type read as 读取失败,
        /// not 成功 (0x03). 请求超出范围 and 请求ID范围错误 share 0x31, so a 0x31 value cannot tell them apart
        /// and ToString may return either name.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = (0x02),
            读取失败 = (0x00),
            发送失败 = (0x01),
            成功 = 0x03,


            错误ID = (0x7E),
            当前Session不支持ID服务 = (0x7F),
            出现错误的服务ID = (0x2E),
            条件不正确 = ((0x22)),
            请求超出范围 = ((0x31)),
            安全认证过期 = ((0x33)),
            请求ID范围错误 = ((0x31)),
            安全认证失败 = ((0x34))
        }
        public static string formshowecutype = null;
        public static string ecutype;
        public static string ecutype619;
        /// <summary>
        /// Created once during type initialisation and shared by every instance of the form; a
        /// WinForms timer raises Tick on the UI thread that pumps messages.
        /// </summary>
        public static System.Windows.Forms.Timer timer_testzt = new System.Windows.Forms.Timer();
        private EcuTool ixdalin_ecutool = null;
        public static string Pfilenamepublic = "";
        public static string UploadEcuType = "";
        /// <summary>
        /// Static initialisers run in textual order, so uds exists before the next line hands it to
        /// RECU_UDS. Placing recuds above uds would pass null into the wrapper.
        /// </summary>
        public static Eol.Class.DiagnosticClient uds = new Class.DiagnosticClient();
        public static RECU_UDS recuds = new RECU_UDS(uds);
        public static string Pversion = "";
        public static uint ls_usb = 3;
        public static uint ls_cbcu = 3;
        private int flag = 2;
        private int ls_spqcount = 0;
        private int ls_ecucount = 0;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tl_begin;
        private ToolStripButton tl_end;
        private ToolStripButton tl_trouble;
        private ToolStripButton tl_dy;
        private ToolStripButton tl_ls;
        private ToolStripButton toolStripButton10;
        private MdiTabStrip.MdiTabStrip mdiTabStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel shipeiqi;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tl_CBCU;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton5;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tls_ecuswno;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel tls_pfile;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel toolStripStatusLabel7;
        private ToolStripStatusLabel enginetype;
        private ToolStripStatusLabel toolStripStatusLabel8;
        private ToolStripStatusLabel toolStripStatusLabel9;
        private ToolStripStatusLabel renzhenghao;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton7;
        private ToolStripStatusLabel cannet_cur;

        public RECUMain()
        {
            InitializeComponent();
        }

        private void CBCUMain_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// AccMode is not read; the result is 读取失败 (0x00), so a caller testing for 成功 sees a
        /// failure.
        /// </summary>
        public static ResponseError Ixdalin_SecurityAccess_619(byte AccMode)
        {
            return default(ResponseError);
        }

        public static ResponseError RECU_SecurityAccess(byte AccMode)
        {
            return default(ResponseError);
        }

        private void timer_testzt_Tick(object sender, EventArgs e)
        {
        }

        private void TestZt()
        {
        }

        private void tl_begin_Click(object sender, EventArgs e)
        {

        }

        private void tl_end_Click(object sender, EventArgs e)
        {
        }

        private void tl_trouble_Click(object sender, EventArgs e)
        {

        }

        private void tl_dy_Click(object sender, EventArgs e)
        {

        }

        private void tl_ls_Click(object sender, EventArgs e)
        {

        }


        private void toolStripButton10_Click(object sender, EventArgs e)
        {

        }

        private void CBCUMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {


        }

        private void toolStripButton5_Click_1(object sender, EventArgs e)
        {
        }

        public static int writeF199()
        {
            return 0;
        }
        public static int writeF198()
        {
            return 0;
        }


        public static ResponseError RECU31read(byte id)
        {
            return default(ResponseError);
        }
        public static ResponseError RECU31after(byte id)
        {
            return default(ResponseError);
        }


        /// <summary>
        /// Returns true for every type value, so a caller's branch for a failed session switch is
        /// never taken.
        /// </summary>
        public static bool Session( byte type)
        {
            return true;
        }
        public static ResponseError RECU31write()
        {

            return default(ResponseError);
        }
        public static ResponseError RECUread35(byte[] address, byte[] len)
        {
            return default(ResponseError);
        }
        public static ResponseError RECUwrite34(byte[] address, byte[] len)
        {
            return default(ResponseError);
        }
        /// <summary>
        /// ref lets the method replace the caller's array reference; here bss is left untouched and
        /// Sleep is ignored.
        /// </summary>
        public static int RECUread36(ref byte[] bss, int Sleep)
        {
            return 0;
        }
        public static int RECUwrite36(byte[] data, int Sleep)
        {
            return 0;
        }
        public static int RECUreset(int Sleep)
        {
            return 0;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
        }

        public static int RECU37()
        {
            return 0;
        }
        public static ResponseError RECUEraseMemory(byte flag)
        {
            return default(ResponseError);
        }

        /// <summary>
        /// Only the disposing path releases the designer container, and the null check covers a
        /// form that created none. base.Dispose runs on both paths so the window handle is freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
