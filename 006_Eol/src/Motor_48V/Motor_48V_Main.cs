/*
 * A Windows Forms window with a toolbar, a tab strip and a status bar. Its static fields hold a
 * single DiagnosticClient plus an EcuDiagnostics and a Motor_48V_UDS, both built on that same
 * client instance. Because these fields are static, every instance of the form, and any class that
 * reaches them through Motor_48V_Main, works with the same three objects and the same flag fields.
 * It also defines the ResponseError enum that its security-access method returns.
 */
namespace Eol.Motor_48V
{
    using Eol.Class;
    using SecurityAccessWrapper;
    using System;
    using System.Management;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public class Motor_48V_Main : Form
    {
        /// <summary>
        /// This Timer is created once, when the class is first used, and every instance of the form
        /// shares it rather than getting its own.
        /// </summary>
        public static Timer timer_testzt = new Timer();
        /// <summary>
        /// Static initializers run in textual order, so uds exists before uds2 and mto_uds receive
        /// it in their constructors. If this line moved below them, they would be handed null.
        /// </summary>
        public static DiagnosticClient uds = new DiagnosticClient();
        public static EcuDiagnostics uds2 = new EcuDiagnostics(uds);
        public static Motor_48V_UDS mto_uds = new Motor_48V_UDS(uds);
        public static string lakermvp = "";
        public static bool IsNewVer = false;
        public static int selection;
        /// <summary>
        /// These are shared across the whole process. Motor_48V_PFileWrite declares its own static
        /// fields with these same names, so a change made here is not seen there.
        /// </summary>
        public static uint ls_usb = 3;
        public static uint ls_cbcu = 3;
        public static uint choice = 0;
        private int ls_ecucount;
        private int ls_spqcount;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tl_begin;
        private ToolStripButton tl_end;
        private ToolStripButton toolStripButton10;
        private MdiTabStrip.MdiTabStrip mdiTabStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel shipeiqi;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tl_CBCU;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        public ToolStripStatusLabel HRBBH;
        private ToolStripButton toolStripButton2;
        private ToolStripButton tl_ls;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel RJBBH;

        public Motor_48V_Main()
        {
        }

        private void Battery_48V_Main_Load(object sender, EventArgs e)
        {
        }

        public int test()
        {
            return 0;
        }

        /// <summary>
        /// Returns this class's ResponseError, which is a different type from the
        /// DiagnosticClient.ResponseError used in Motor_48V_PFileWrite. Values pass between the two
        /// only by explicit cast.
        /// </summary>
        public ResponseError Battery_48V_SecurityAccess(byte sty)
        {
            return ResponseError.成功;
        }

        public byte[] AesEncrypt(string str, string key)
        {
            return null;
        }

        public byte[] GetByteArray(string s)
        {
            return null;
        }

        public static string ConvertSeedToString(byte[] seed)
        {
            return null;
        }

        private void timer_testzt_Tick(object sender, EventArgs e)
        {
        }

        private void session021001()
        {
        }

        private void TestZt()
        {
        }

        public int HRReadIdentification(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        public int HRReadIdentification1(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        private void tl_begin_Click(object sender, EventArgs e)
        {
        }

        private void tl_end_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
        }

        private void CBCUMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void statusStrip1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
        }

        private void tl_ls_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton2_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container only on an explicit Dispose and only if a
        /// container was created, then lets Form free its own resources.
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

        /// <summary>
        /// 请求超出范围 and 请求ID范围错误 share the value 0x31. They therefore compare equal, cannot both be
        /// case labels in one switch, and Enum.ToString on 0x31 yields only one of the two names.
        /// </summary>
        public enum ResponseError
        {
            写入失败 =  2,
            读取失败 = 0,
            发送失败 = 1,
            成功 = 3,
            错误ID = 126,
            当前Session不支持ID服务 = 127,
            出现错误的服务ID = 0x2e,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            请求ID范围错误 = 0x31
        }
    }
}
