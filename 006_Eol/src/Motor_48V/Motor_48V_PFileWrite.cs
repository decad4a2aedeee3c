/*
 * A Windows Forms window with a file list view, a path box, a progress bar, percentage and time
 * labels, radio buttons, a timer and a worker Thread field. Its public methods that need a
 * DiagnosticClient take it as a parameter, and Write_File also takes an EcuDiagnostics, instead of
 * reading Motor_48V_Main's statics, so the caller picks which client is used. Results come back as
 * Flash.ErrorCode or DiagnosticClient.ResponseError, and some methods also write progress and a
 * detail code through ref parameters. The nested VCUFileInfo and FilePage classes are plain
 * property holders.
 */
namespace Eol.Motor_48V
{
    using Eol.Class;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Motor_48V_PFileWrite : Form
    {
        private Motor_48V_Main bty48v;
        /// <summary>
        /// Callers pass a Flash.ErrorCode through updata. The field starts null, so invoking it
        /// before a handler is assigned throws NullReferenceException.
        /// </summary>
        public delegate void Updatadata(Flash.ErrorCode msg);
        public Updatadata updata;
        public UpdatErrinfo uperr;
        private Thread downThread = null;
        private DateTime lsdatetime;
        private int i = 0;
        private byte[] pfile;
        private int per = 0;
        public static byte manufactory;
        /// <summary>
        /// These are separate from Motor_48V_Main's static fields of the same names. The two sets
        /// start with equal values but are not linked.
        /// </summary>
        public static uint ls_usb = 3;
        public static uint ls_cbcu = 3;
        public static uint choice = 0;
        private int pg;
        /// <summary>
        /// errcode, ErrCode and Ecode are three separate fields of the same enum type, all starting
        /// at 操作成功. Their names differ only by case or form, so the field being checked must be
        /// matched exactly.
        /// </summary>
        private Flash.ErrorCode errcode = Flash.ErrorCode.操作成功;
        private string lscph;
        private string lsreason;
        private ulong timers = 0;
        private string PFileNames;
        private Flash.ErrorCode ErrCode = Flash.ErrorCode.操作成功;
        private Class.Flash.ErrorCode Ecode = Class.Flash.ErrorCode.操作成功;
        /// <summary>
        /// This allocates ten list slots but no lists. Each element is null until assigned, and any
        /// index outside 0 to 9 throws IndexOutOfRangeException.
        /// </summary>
        private List<Eol.Class.Flash.HexFileAnalysis>[] hfaall = new List<Flash.HexFileAnalysis>[10];
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label1;
        private ListView listView1;
        private ColumnHeader pfileno;
        private ColumnHeader datetime;
        private ColumnHeader size;
        private ColumnHeader filename;
        private TextBox tb_pfiles;
        private Button btll1;
        private Label lb_state;
        private Label lb_ts;
        private Panel panel1;
        private ProgressBar progressBar1;
        private RadioButton radioButton4;
        private Label bfb;
        private RadioButton radioButton3;
        private Label usetime1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Button exit2;
        private Button save2;

        public Motor_48V_PFileWrite()
        {
        }

        private void LantenorCamera_PFileWrite_Load(object sender, EventArgs e)
        {
        }

        private void btll1_Click(object sender, EventArgs e)
        {
        }

        private void SetFiles(string paths)
        {
        }

        private void Exit2_Click(object sender, EventArgs e)
        {
        }

        private void UpdataProgress1(int bPrograss)
        {
        }

        private void closed2(int err)
        {
        }

        private void save2_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void exit2_Click_1(object sender, EventArgs e)
        {
        }

        private string GetMatchedFile(string dir, string matchKey)
        {
            return null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void downloadSobFile()
        {
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void downloadSobFile2()
        {
        }

        /// <summary>
        /// per and ecode are passed by ref, so the method can write progress and a detailed code
        /// into the caller's variables alongside its return value. Callers must therefore pass
        /// assignable, initialized variables, not literals or properties.
        /// </summary>
        public Flash.ErrorCode WriteBCU_Flash(string FileName, ref int per, DiagnosticClient uds, ref Flash.ErrorCode ecode)
        {
            return Flash.ErrorCode.操作成功;
        }

        /// <summary>
        /// Unlike the other write methods, this one takes raw bytes plus both a DiagnosticClient
        /// and an EcuDiagnostics, with the same ref contract for per and ecode.
        /// </summary>
        public Flash.ErrorCode Write_File(byte[] data, ref int per, DiagnosticClient uds, EcuDiagnostics uds2, ref Flash.ErrorCode ecode)
        {
            return Flash.ErrorCode.操作成功;
        }

        public Flash.ErrorCode WriteBCU_File(VCUFileInfo FileName, ref int per, DiagnosticClient uds, ref Flash.ErrorCode ecode)
        {
            return Flash.ErrorCode.操作成功;
        }

        public DiagnosticClient.ResponseError Motor_Check()
        {
            return DiagnosticClient.ResponseError.成功;
        }

        public DiagnosticClient.ResponseError SecurityAccess(byte AccMode)
        {
            return DiagnosticClient.ResponseError.成功;
        }

        private static uint SeedToKey(uint seed)
        {
            return 0;
        }

        public static int GenerateCustomKey(byte[] dwSeed)
        {
            return 0;
        }

        public DiagnosticClient.ResponseError RequestDownload(byte[] address)
        {
            return DiagnosticClient.ResponseError.成功;
        }

        public DiagnosticClient.ResponseError Motor_EraseFlash(byte[] address, byte[] size, DiagnosticClient uds)
        {
            return DiagnosticClient.ResponseError.成功;
        }

        public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
        {
            return null;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void bfb_Click(object sender, EventArgs e)
        {
        }

        private void save2_Click_1(object sender, EventArgs e)
        {
        }

        private void exit2_Click_2(object sender, EventArgs e)
        {
        }

        private void usetime1_Click(object sender, EventArgs e)
        {
        }

        private void radioButton3_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        public DiagnosticClient.ResponseError VCUCheckSum(byte[] address, byte[] size)
        {
            return DiagnosticClient.ResponseError.成功;
        }

        public static byte[] Int32ToByte(int u)
        {
            return null;
        }

        public int Motor_Flash(DiagnosticClient uds)
        {
            return 0;
        }

        /// <summary>
        /// Frees the designer's component container only when called through Dispose() and only if
        /// a container exists, then defers to Form.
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
        /// A plain holder for type, Fn, Size and Address with no validation. Size and Address are
        /// unsigned and default to 0, and the strings default to null.
        /// </summary>
        public class VCUFileInfo
        {
            public string type { get; set; }

            public string Fn { get; set; }

            public uint Size { get; set; }

            public uint Address { get; set; }
        }

        /// <summary>
        /// IsFF starts true through its property initializer, Data starts null and the three uint
        /// properties start at 0. EndAddress is stored independently, so nothing here derives it
        /// from Address and Size.
        /// </summary>
        public class FilePage
        {
            public bool IsFF { get; set; } = true;

            public byte[] Data { get; set; }

            public uint Size { get; set; }

            public uint Address { get; set; }

            public uint EndAddress { get; set; }
        }
    }
}
