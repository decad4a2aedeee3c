/*
 * Declares a Windows Forms window with toolbar and status-bar controls and handler methods, and
 * publishes static state to other classes: send and receive ID arrays, ECU type and file-name
 * strings, a timer, and a DiagnosticClient with a UdsTester built over it. The timer field has no
 * initializer, so it stays null until assigned, and sendid and receiveid behave the same way. As
 * written, the ResponseError methods return default(ResponseError), which is 读取失败 (0x00); the int
 * methods return 0; and Session returns true for any input. Seed-to-key conversion is declared as
 * two native DLL entry points.
 */
using System;
using System.Data.SQLite;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Eol;
using Eol.Class;
using ICSharpCode.SharpZipLib.Zip;

namespace Eol.PCU
{
    /// <summary>
    /// The statics here are independent of PCUJCKKMain's statics of the same names, so each class
    /// holds its own client, strings and counters.
    /// </summary>
    public class PCUPublicMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// sendid and receiveid are shared by all instances and read null until some code assigns
        /// them, so callers must set them before use.
        /// </summary>
        public static byte[] sendid;
        public static byte[] receiveid;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tl_begin;
        private System.Windows.Forms.ToolStripButton tl_end;
        private System.Windows.Forms.ToolStripButton tl_trouble;
        private System.Windows.Forms.ToolStripButton tl_dy;
        private System.Windows.Forms.ToolStripButton tb_TMS;

        /// <summary>
        /// formshowecutype, ecutype and ecutype619 start null, while Pfilenamepublic, UploadEcuType
        /// and Pversion start as empty strings.
        /// </summary>
        public static string formshowecutype;
        //ECU Type
        public static string ecutype;
        public static string ecutype619;//619刷新

        //定时器
        public static System.Windows.Forms.Timer timer_testzt;

        //ixdalin
        EcuTool ixdalin_ecutool;

        // 文件名 全局变量
        public static string Pfilenamepublic = "";
        public static string UploadEcuType = "";

        /// <summary>
        /// uds must stay above uds3: static initializers run in textual order, and moving it below
        /// would construct the UdsTester with a null client.
        /// </summary>
        public static DiagnosticClient uds = new DiagnosticClient();
        public static UdsTester uds3 = new UdsTester(uds);
        public static string Pversion = "";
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
        private ToolStripButton tb_VCU;
        private ToolStripStatusLabel cannet_cur;
        private ToolStripButton toolStripButton3;
        private ToolStripButton HRCU_trouble;

        //定时器2 检测刷新状态
        public static uint ls_usb = 3;
        /// <summary>
        /// ls_usb and ls_cbcu start at 3; as uint they cannot hold negative numbers, and
        /// decrementing past zero in unchecked code wraps to a large value.
        /// </summary>
        public static uint ls_cbcu = 3;
        /// <summary>
        /// The flag field is per instance; the static PCUEraseMemory cannot see it, and that
        /// method's flag parameter is unrelated to it.
        /// </summary>
        private int flag = 0;

        //全局变量，用来记录刷写次数
        int ls_spqcount = 0;
        /// <summary>
        /// ls_spqcount and ls_ecucount are per-instance counters starting at 0, so every new window
        /// counts from zero.
        /// </summary>
        int ls_ecucount = 0;
        /// <summary>
        /// Disposed in Dispose only when disposing is true and it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PCUCAN_Tools cantool;

        /// <summary>
        /// Bound lazily on the first call, so a missing DLL shows up as DllNotFoundException there.
        /// seed is marshalled as an ANSI C string by default, and the native side fills key, so the
        /// caller must pass an array large enough for the key.
        /// </summary>
        [DllImport("Dummyseeds17.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 seed2Key(string seed, byte[] key);
        /// <summary>
        /// Distinct from seed2Key only by letter case and library, so the exact spelling chosen at
        /// a call site selects the DLL.
        /// </summary>
        [DllImport(@"LANNEFEN_PCU_EOL_Test_seed_V01.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 seed2key(string Seed, byte[] Key);

        public PCUPublicMain()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

        }

        /// <summary>
        /// 请求超出范围 and 请求ID范围错误 both equal 0x31 and cannot be told apart once stored; 读取失败 equals 0,
        /// so it is what default(ResponseError) yields.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 0x02,
            读取失败 = 0x00,
            发送失败 = 0x01,
            成功 = 0x03,
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            请求ID范围错误 = 0x31,
            安全认证失败 = 0x34,
        }

        /// <summary>
        /// Returns 读取失败 for every AccMode, since that member is the zero value.
        /// </summary>
        public static ResponseError Ixdalin_SecurityAccess_619(byte AccMode)
        {
            return default;
        }

        //安全认证6D
        public static ResponseError PCU_SecurityAccess(byte AccMode)
        {
            // Gives 读取失败 (0) whatever AccMode is.
            return default;
        }

        private void CBCUMain_Load(object sender, EventArgs e)
        {
        }

        //定时器2 检测刷新状态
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

        //写入F199 生产线编号
        public static int writeF199()
        {
            // Returns 0 on every call.
            return 0;
        }

        //写入F198 诊断仪序列号
        public static int writeF198()
        {
            return 0;
        }

        //读指令
        public static ResponseError PCU31read(byte id)
        {
            return default;
        }
        //检查指令
        public static ResponseError PCU31after(byte id)
        {
            return default;
        }
        /// <summary>
        /// Returns true for any type value, so any check on its result succeeds.
        /// </summary>
        public static bool Session(byte type)
        {
            return true;
        }
        //写指令
        public static ResponseError PCU31write()
        {
            return default;
        }

        //cbcu专用
        public static ResponseError PCUread35(byte[] address, byte[] len)
        {
            return default;
        }

        //cbcu专用
        public static ResponseError PCUwrite34(byte[] address, byte[] len)
        {
            return default;
        }

        //cbcu专用
        public static Int32 PCUread36(ref byte[] bss, int Sleep)
        {
            // bss is by ref so the caller's array could be swapped; here it is left unchanged and
            // 0 is returned.
            return 0;
        }

        //cbcu专用
        public static Int32 PCUwrite36(byte[] data, int Sleep)
        {
            return 0;
        }

        //cbcu专用
        public static Int32 PCUreset(int Sleep)
        {
            return 0;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {

        }
        //功能号PCU调整
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {

        }

        private void HRCU_trouble_Click(object sender, EventArgs e)
        {

        }

        //清除码
        public static int PCU37()
        {
            return 0;
        }

        //擦除
        public static ResponseError PCUEraseMemory(byte flag)
        {
            // Returns 读取失败 (0) for any flag value.
            return default;
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, so owned components are not
            // touched from a finalizer; base.Dispose always runs last.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion


        #endregion
    }
}
