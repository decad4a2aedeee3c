/*
 * Declares a Windows Forms window for writing files to the RECU over a DiagnosticClient passed in
 * by the caller, along with the types a flash run passes around: FlshTypeS, FlashComponent and
 * ErrorCode. Its diagnostic helpers mirror those on RECUMain but take the client as a parameter
 * instead of reading RECUMain.uds, so different connections can be used. WriteRECU_CodeAndData
 * receives file names, a FlashComponent array and ref slots for progress, error code and a counter
 * string. The ResponseError helpers return 读取失败 (0x00), RECUSession returns true, and the int
 * helpers return 0.
 */
using ICSharpCode.SharpZipLib.Zip;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.eol_server;
using Eol.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using Eol.eol_server;   

namespace Eol.RECU
{
    public partial class RECUPFileWirte : Form
    {
        /// <summary>
        /// Values 0–2 match the numbering of the int FlashType field, so (FlshTypeS)FlashType
        /// converts between them. Any other int casts without error but matches no member.
        /// </summary>
        public enum FlshTypeS:int
        {
            Data=0,
            Code=1,
            Code_Data=2,
        }
        /// <summary>
        /// Assigning this struct copies the numbers and string references but shares the
        /// routineRecord and routineVerify arrays between copies. Properties can be set in place on
        /// an array element such as ftp[i], but not on a value read from a List or a property.
        /// </summary>
        public  struct FlashComponent
        {
            public string address { get; set; }
            public uint length { get; set; }
            public int pageMark { get; set; }
            public int pageStart { get; set; }
            public byte[] routineRecord { get; set; }
            public byte[] routineVerify { get; set; }
            public string block { get; set; }
        }
        private Service fw = new Service();

        
        
        public class UpdatErrinfo { }
        public UpdatErrinfo uperr = new UpdatErrinfo();
        System.Threading.Thread downThread;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue.
        /// </summary>
        DateTime lsdatetime = new DateTime();
        

        
        private byte[] pfile;
        private  int i = 0;
        private  int pg = 0;
        private string[] PfileLines;
        private String eightnumbersvin = "";
       
        private String engineserialnumber = "";
        private string ls_pfileno = "";
        private string lscph = "";
        private string lsreason = "";
        private string lsPfilePath = "";
        int flahwrite = 0;
        int FlashType=0;//0：data  1:cod  2:data+code
        /// <summary>
        /// Both start at 准备失败 (0x20) rather than the enum's zero value 操作成功, so a run that never
        /// assigns them does not read as success.
        /// </summary>
        private RECUPFileWirte.ErrorCode ec = RECUPFileWirte.ErrorCode.准备失败;
        RECUPFileWirte.ErrorCode errcode = RECUPFileWirte.ErrorCode.准备失败;
        private string packageerrtimes;
        /// <summary>
        /// 操作成功 is 0x00, the type's default. The values are unique but sparse and unordered:
        /// nothing sits at 0x06–0x0F, 0x36–0x37 or 0x3A–0x3F. Treat them as discrete codes, not a
        /// contiguous index.
        /// </summary>
        public enum ErrorCode
        {
            操作成功 = (0x00),
            正在刷写 = (0x10),
            擦除失败 = (0x01),
            校验码错误 = (0x02),
            请求下载失败 = (0x03),
            最后请求下载失败 = (0x04),
            校验失败 = (0x05),
            数据传输失败 = (0x11),
            安全认证错误 = (0x12),
            请求上传 = (0x14),
            请求传输 = (0x15),
            请求上传失败 = (0x16),
            请求传输失败 = (0x17),
            请求Upload失败 = (0x18),
            正在上传 = (0x19),
            传输退出失败 = (0x1B),
            文件不存在 = (0x1C),
            正在擦除 = (0x13),
            请求下载 = (0x1D),
            正在校验 = (0x1E),
            正在传输 = (0x1F),
            准备失败 = (0x20),
            正在安全认证 = (0x21),
            正在重启 = (0x22),
            正在退出传输 = (0x23),
            重启失败 = (0x24),
            进入Session失败 = (0x1A),
            未知原因失败 = 0x33,

            刷写BT失败X_1 = (0x25),
            刷写BT失败X_2 = (0x26),
            配置参数失败X = (0x27),
            刷写BT失败1_1 = (0x28),
            刷写BT失败1_2 = (0x29),
            配置参数失败1 = (0x2A),
            读取配置信息失败1 = (0x2B),
            版本一 = (0x2C),
            未知版本或读取版本失败 = (0x2D),
            请关闭EOL软件重试 = (0x2E),
            操作成功版本一 = (0x2F),
            操作成功版本二 = (0x30),
            正在从服务器下载 = 0x32,
            版本三 = (0x31),



            硬件与软件版本不一致 = (0x34),
            解压文件失败 = (0x35),


            操作失败 = (0x38),
            AMTFingerprints失败 = (0x39),

            文件不存在或者网络错误 = (0x40),
           等待=(0x41),
           指纹认证失败=(0x42),
        }

       private List<HexFileAnalysis> youxiaoshuju = new List<HexFileAnalysis>();

        private List<HexFileAnalysis> youxiaoshuju1 = new List<HexFileAnalysis>();
        private HexFileAnalysis shujupage = new HexFileAnalysis();
        private ulong timers;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Button exit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DataGridView2 dataGridView21;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button save2;
        private System.Windows.Forms.Button btll1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_pfiles;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button exit2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lb_ts;
        private System.Windows.Forms.Label bfb;
        private System.Windows.Forms.Label usetime1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader pfileno;
        private System.Windows.Forms.ColumnHeader filename;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ColumnHeader datetime;
        private System.Windows.Forms.RadioButton datecode;
        private System.Windows.Forms.RadioButton dateset;
        private System.Windows.Forms.ColumnHeader size;
        private System.Windows.Forms.Label lb_state;
        private System.Windows.Forms.RadioButton datacode2;
        private System.Windows.Forms.RadioButton datset2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;

        public RECUPFileWirte()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same signature as RECUMain.seed2Key but loaded from a different library. Inside this
        /// class an unqualified seed2Key call binds here, so RECUMain's version must be named with
        /// its class.
        /// </summary>
        [DllImport("Dummyseeds17D.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key(string seed, byte[] key);
        private void exit_Click(object sender, EventArgs e)
        {
        }

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {

        }

        private void save_Click(object sender, EventArgs e)
        {

        }
        private void closed2(Eol.Class.Flash.ErrorCode err)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void btll1_Click(object sender, EventArgs e)
        {
        }

        private void SetFiles(string paths)
        {
        }

        private void save2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Takes the client explicitly, unlike RECUMain.Ixdalin_SecurityAccess_619. Neither AccMode
        /// nor uds is read, and the result is 读取失败 (0x00).
        /// </summary>
        public static RECUMain.ResponseError Ixdalin_SecurityAccess_Dyang(byte AccMode, Class.DiagnosticClient uds)
        {
            return default(RECUMain.ResponseError);
        }
        public static  RECUMain.ResponseError Ixdalin_SecurityAccess_619(byte AccMode,Class.DiagnosticClient uds)
        {
            return default(RECUMain.ResponseError);
        }
        private void downloadSobFile()
        {
        }

        public void shujupagefangfa( List<HexFileAnalysis> source, int flag, int start, int len)
        {
        }

        /// <summary>
        /// per, ecode and packagegetinto76times are ref so the caller would see values written into
        /// its own variables. None is assigned here: ecode keeps what the caller passed, and the
        /// return is default(ErrorCode), which is 操作成功 (0x00).
        /// </summary>
        public RECUPFileWirte.ErrorCode WriteRECU_CodeAndData(string[] PFileName, ref int per, Class.DiagnosticClient uds, RECU_UDS recuds, ref RECUPFileWirte.ErrorCode ecode,int type,ref string packagegetinto76times, RECUPFileWirte.FlashComponent[] ftp)
        {
            return default(RECUPFileWirte.ErrorCode);
        }


        private void UpdataProgress1(int bPrograss)
        {
           
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click_1(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same shape as RECUMain.RECUEraseMemory plus a client argument; flag and uds are not read
        /// and the result is 读取失败 (0x00).
        /// </summary>
        public static RECUMain.ResponseError RECUEraseMemory(byte flag,Class.DiagnosticClient uds)
        {
            return default(RECUMain.ResponseError);
        }
        /// <summary>
        /// Unlike its static neighbours, this is an instance method; index and uds are not read and
        /// it returns 读取失败 (0x00).
        /// </summary>
        public RECUMain.ResponseError CheckMemory(byte index,Class.DiagnosticClient uds)
        {
            return default(RECUMain.ResponseError);
        }
        /// <summary>
        /// Returns true for every type and client, including a null uds, since neither is
        /// dereferenced.
        /// </summary>
        public bool RECUSession(byte type,Class.DiagnosticClient uds)
        {
            return true;
        }
        /// <summary>
        /// Returns 0 without using uds, matching RECUMain.writeF199.
        /// </summary>
        public static int writeF199(Class.DiagnosticClient uds)
        {
            return 0;
        }
        public static int writeF198(Class.DiagnosticClient uds)
        {
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

    }
}
