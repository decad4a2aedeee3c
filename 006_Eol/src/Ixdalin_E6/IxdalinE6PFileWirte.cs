/*
 * Defines a Windows Forms window titled 程序文件上传. Its designer code builds one group box docked
 * along the top and routes the form's Load event to w_pfile_wirte_Load. Construction runs
 * InitializeComponent, then creates an eol_server.Service into fw, then disables groupBox2, so the
 * group box shows but cannot be used until something enables it again. Beside the form it declares
 * FlashComponent, a value type holding uint start addresses and lengths, and the FlshTypeS enum.
 * The public methods shown return null or default(Class.Flash.ErrorCode) whatever arguments they
 * get.
 */
using System;
using System.Data.SQLite;
using System.Management;
using System.ComponentModel;
using System.Drawing;
using Eol.eol_server;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using Eol.Class;
using Eol.Help;
namespace Eol.Ixdalin_E6
{
    public partial class IxdalinE6PFileWirte : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned in the constructor right after InitializeComponent, so it is non-null once
        /// construction finishes.
        /// </summary>
        private eol_server.Service fw;
        public UpdatErrinfo uperr;
        private Thread downThread;
        private DateTime lsdatetime;
        private byte[] pfile;
        private int i;
        private int pg;
        private string[] PfileLines;
        private string eightnumbersvin;
        private string engineserialnumber;
        private string ls_pfileno;
        private int flashtime;
        private string lscph;
        private string lsreason;
        private string lsPfilePath;
        private int getflength;
        private int translatedate;
        private int translatedate2;
        private int emission;
        private string zczflag;
        private string translatedate685;
        private int FlashType;//选择刷写数据类型，1：代码；2：数据
        /// <summary>
        /// In declared order Data is 0, Code is 1 and Code_Data is 2. This differs from the 1/2
        /// numbering noted for FlashType, so casting a FlashType value of 1 gives Code and 2 gives
        /// Code_Data, not Data.
        /// </summary>
        public enum FlshTypeS { Data, Code, Code_Data };
        /// <summary>
        /// Because this is a struct, a FlashComponent passed as ftp reaches
        /// WriteECU_Ixdalin_CodeAndData_E6_700 as a copy, and changes made there do not reach the
        /// caller. Every property is an auto-implemented uint that starts at 0 in a default
        /// instance. The CB/LCB pair is not covered by the notes above.
        /// </summary>
        public struct FlashComponent
        {
            //		ASW_0_LA	= Startaddress for subsegment of the FLASH_Data_0_ file 
            //		ASW_0_LEN	= Length of the ASW_0 subsegment
            //		ASW_1_LA	= Startaddress for subsegment of the FLASH_Data_1_ file 
            //		ASW_1_LEN	= Length of the AW_1 subsegment
            //		ASW_2_LA	= Startaddress for subsegment of the FLASH_Data_2_ file 
            //		ASW_2_LEN	= Length of the AW_2 subsegment
            //		DATA_0		= Startaddress for subsegment of the DATA_0 file (update DID 0x2F02) 
            //		DATA_0_LEN	= Length of the DATA_0 subsegment (update DID 0x2F02) 
            //		DATA_1		= Startaddress for subsegment of the DATA_1 file (update DID 0x1F02) 
            //		DATA_1_LEN	= Length of the DATA_1 subsegment (update DID 0x1F02) 
            public uint ASW0 { get; set; }
            public uint LASW0 { get; set; }
            public uint ASW1 { get; set; }
            public uint LASW1 { get; set; }
            public uint ASW2 { get; set; }
            public uint LASW2 { get; set; }
            public uint Data0 { get; set; }
            public uint LData0 { get; set; }
            public uint Data1 { get; set; }
            public uint LData1 { get; set; }
            public uint CB { get; set; }
            public uint LCB { get; set; }
        }
        /// <summary>
        /// InitializeComponent must run first because groupBox2 is created there; disabling it
        /// before that call would dereference a null field.
        /// </summary>
        public IxdalinE6PFileWirte()
        {
            InitializeComponent();
            fw = new eol_server.Service();
            groupBox2.Enabled = false;

        }

        private void exit_Click(object sender, EventArgs e)
        {
        }
      

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
        }

        

       


        private void save_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns null for every input, including a null array, so any caller must check the
        /// result before treating it as a byte array.
        /// </summary>
        public static byte[] DecompressSqlGzip(byte[] compressedData)
        {
            return null;
        }

       

        

        private void closed2(Class.Flash.ErrorCode err)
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

        private void downloadSobFile()
        {
            
        }


        private void UpdataProgress1(int bPrograss)
        {
        
        }

        /// <summary>
        /// Both error codes start as 操作成功, so a read taken before any write has run reports no
        /// error.
        /// </summary>
        private Class.Flash.ErrorCode ec = Class.Flash.ErrorCode.操作成功;
        private Class.Flash.ErrorCode errcode = Class.Flash.ErrorCode.操作成功;
        /// <summary>
        /// Starts as the text "0/0" rather than null, so it can be displayed before anything
        /// assigns it.
        /// </summary>
        private string packageerrtimes = "0/0";
        private void timer1_Tick(object sender, EventArgs e)
        {
           
        }



       
        private void button3_Click(object sender, EventArgs e)
        {
          
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
          
        }

       

        private void datecode_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void dateset_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
         
        }

        private void button2_Click(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// Field initializers create both helpers once per form instance, before the constructor
        /// body runs; cevc gets its CategoryId at creation.
        /// </summary>
        private Eol.Help.LannefenEngineVersionCheck cevc = new Eol.Help.LannefenEngineVersionCheck() { CategoryId = "Calendar / CheckCalendar" };
        private Eol.Class.Flash pf = new Flash();
        /// <summary>
        /// Returns default(Class.Flash.ErrorCode), the enum's zero value, which equals 操作成功 only if
        /// that member is numbered zero. The ref parameters per, ecode and packagegetinto76times
        /// are never assigned, so each keeps the value the caller passed in.
        /// </summary>
        public Class.Flash.ErrorCode WriteECU_Ixdalin_CodeAndData_E6_700(string[] PFileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, int type, ref string packagegetinto76times, FlashComponent ftp)
        {
            return default(Class.Flash.ErrorCode);
        }

        private ulong timers;
        /// <summary>
        /// Returns null whatever ls_line, beginaddr and datalen hold, so callers get no
        /// Class.Flash.FilePage and must test for null.
        /// </summary>
        public Class.Flash.FilePage GetFilePageHexE6_General(string[] ls_line, string beginaddr, int datalen)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Setup sits between SuspendLayout and ResumeLayout(false), so layout is worked out once
        /// for the batch rather than after each property change. Only groupBox2 is created and
        /// added. Docked to Top, it spans the full 1022-pixel client width with a height of 221 of
        /// the 588 pixels, leaving the area below it empty.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox2 = new GroupBox();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Location = new Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(1022, 221);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Pfile文件解析";
            // 
            // IxdalinE6PFileWirte
            // 
            ClientSize = new Size(1022, 588);
            Controls.Add(groupBox2);
            Name = "IxdalinE6PFileWirte";
            Text = "程序文件上传";
            Load += new EventHandler(w_pfile_wirte_Load);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Of the controls declared here, only groupBox2 is assigned in InitializeComponent; the
        /// rest stay null unless other code sets them.
        /// </summary>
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
    }
}
