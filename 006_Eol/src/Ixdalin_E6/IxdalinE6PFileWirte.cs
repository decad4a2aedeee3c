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
        /// <summary>
        /// Holds which part of the controller image is written; the existing note gives 1 for code
        /// and 2 for data, which is a different numbering from the FlshTypeS enum below, so the two
        /// must not be cast into each other.
        /// </summary>
        private int FlashType;//选择刷写数据类型，1：代码；2：数据
        /// <summary>
        /// Member order fixes the underlying values: Data is 0, Code is 1 and Code_Data is 2, so
        /// reordering changes any stored or compared integer.
        /// </summary>
        public enum FlshTypeS { Data, Code, Code_Data };
        /// <summary>
        /// Start address and length pairs for each flash segment; the name with an L prefix is the
        /// length of the segment named without it, so ASW0 pairs with LASW0 and Data1 with LData1.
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
            /// <summary>
            /// CB and LCB follow the same start and length pairing as the other members.
            /// </summary>
            public uint CB { get; set; }
            public uint LCB { get; set; }
        }
        public IxdalinE6PFileWirte()
        {
            InitializeComponent();
            fw = new eol_server.Service();
            // The second group box starts disabled, so its controls cannot be used until the form
            // enables it.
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
        /// Static, so it can be called without an instance of the form; it currently always returns
        /// null, so callers must handle a null result.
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
        /// Kept as a count pair in the form "x/y", starting at zero of zero.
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
        /// Created once per form with a fixed category id and shared by every call from this form.
        /// </summary>
        private Eol.Help.LannefenEngineVersionCheck cevc = new Eol.Help.LannefenEngineVersionCheck() { CategoryId = "Calendar / CheckCalendar" };
        private Eol.Class.Flash pf = new Flash();
        /// <summary>
        /// Returns an error code and also reports through ecode, per and packagegetinto76times,
        /// which are passed by reference so the caller sees their latest values; type chooses what
        /// is written, and ftp supplies the segment addresses and lengths. It currently returns the
        /// default error code, which is the enum member with value zero.
        /// </summary>
        public Class.Flash.ErrorCode WriteECU_Ixdalin_CodeAndData_E6_700(string[] PFileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, int type, ref string packagegetinto76times, FlashComponent ftp)
        {
            return default(Class.Flash.ErrorCode);
        }

        private ulong timers;
        /// <summary>
        /// Takes hex file lines, a start address given as a string and a data length, and returns a
        /// file page; it currently always returns null.
        /// </summary>
        public Class.Flash.FilePage GetFilePageHexE6_General(string[] ls_line, string beginaddr, int datalen)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle obj = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = SystemColors.Control,
                Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = SystemColors.WindowText,
                SelectionBackColor = SystemColors.Highlight,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True
            };
            save = new Button();
            exit = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            groupBox2 = new GroupBox();
            dataGridView21 = new DataGridView2();
            panel2 = new Panel();
            label3 = new Label();
            textBox1 = new TextBox();
            save2 = new Button();
            btll1 = new Button();
            label4 = new Label();
            tb_pfiles = new TextBox();
            panel5 = new Panel();
            checkBox1 = new CheckBox();
            exit2 = new Button();
            tabPage2 = new TabPage();
            lb_state = new Label();
            lb_ts = new Label();
            bfb = new Label();
            usetime1 = new Label();
            progressBar1 = new ProgressBar();
            timer1 = new System.Windows.Forms.Timer(components);
            listView1 = new ListView();
            pfileno = new ColumnHeader();
            filename = new ColumnHeader();
            size = new ColumnHeader();
            datetime = new ColumnHeader();
            imageList1 = new ImageList(components);
            button1 = new Button();
            button2 = new Button();
            datecode = new RadioButton();
            dateset = new RadioButton();
            datacode2 = new RadioButton();
            datset2 = new RadioButton();
            label1 = new Label();
            button3 = new Button();
            ((ISupportInitialize)dataGridView21).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox2.SuspendLayout();
            panel2.SuspendLayout();
            panel5.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            save.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            save.BackColor = Color.Honeydew;
            save.Cursor = Cursors.Hand;
            save.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            save.Location = new Point(502, 7);
            save.Margin = new Padding(4, 5, 4, 5);
            save.Name = "save";
            save.Size = new Size(91, 32);
            save.TabIndex = 66;
            save.Text = "上  传";
            save.UseVisualStyleBackColor = false;
            save.Click += new EventHandler(save_Click);
            exit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            exit.BackColor = Color.Honeydew;
            exit.Cursor = Cursors.Hand;
            exit.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            exit.Location = new Point(592, 7);
            exit.Margin = new Padding(4, 5, 4, 5);
            exit.Name = "exit";
            exit.Size = new Size(79, 32);
            exit.TabIndex = 68;
            exit.Text = "退出";
            exit.UseVisualStyleBackColor = false;
            exit.Visible = false;
            exit.Click += new EventHandler(exit_Click);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabControl1.ItemSize = new Size(140, 32);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1022, 540);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 70;
            tabPage1.BackColor = Color.PowderBlue;
            tabPage1.Controls.Add(groupBox2);
            tabPage1.Controls.Add(panel2);
            tabPage1.Location = new Point(4, 36);
            tabPage1.Margin = new Padding(4, 5, 4, 5);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(4, 5, 4, 5);
            tabPage1.Size = new Size(1014, 500);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "PFile文件上传";
            groupBox2.Controls.Add(dataGridView21);
            groupBox2.Dock = DockStyle.Top;
            groupBox2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            groupBox2.Location = new Point(4, 37);
            groupBox2.Margin = new Padding(4, 5, 4, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4, 5, 4, 5);
            groupBox2.Size = new Size(1006, 221);
            groupBox2.TabIndex = 72;
            groupBox2.TabStop = false;
            groupBox2.Text = "Pfile文件解析";
            dataGridView21.AllowUserToAddRows = false;
            dataGridView21.AllowUserToResizeColumns = false;
            dataGridView21.AllowUserToResizeRows = false;
            dataGridView21.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            obj.Alignment = DataGridViewContentAlignment.MiddleLeft;
            obj.BackColor = SystemColors.Control;
            obj.Font = new Font("宋体", 11f, FontStyle.Regular, GraphicsUnit.Point, 134);
            obj.ForeColor = SystemColors.WindowText;
            obj.SelectionBackColor = SystemColors.Highlight;
            obj.SelectionForeColor = SystemColors.HighlightText;
            obj.WrapMode = DataGridViewTriState.True;
            dataGridView21.DefaultCellStyle = obj;
            dataGridView21.Dock = DockStyle.Fill;
            dataGridView21.Location = new Point(4, 31);
            dataGridView21.Margin = new Padding(4, 5, 4, 5);
            dataGridView21.Name = "dataGridView21";
            dataGridView21.RowHeadersWidth = 20;
            dataGridView21.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView21.RowTemplate.Height = 24;
            dataGridView21.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView21.Size = new Size(998, 185);
            dataGridView21.TabIndex = 1;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(label3);
            panel2.Controls.Add(textBox1);
            panel2.Controls.Add(save2);
            panel2.Controls.Add(btll1);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(tb_pfiles);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(4, 5);
            panel2.Margin = new Padding(4, 5, 4, 5);
            panel2.Name = "panel2";
            panel2.Size = new Size(1006, 32);
            panel2.TabIndex = 71;
            label3.AutoSize = true;
            label3.Cursor = Cursors.Hand;
            label3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.Location = new Point(4, 4);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(151, 20);
            label3.TabIndex = 69;
            label3.Text = "Pfile文件路径：";
            textBox1.BackColor = SystemColors.Window;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox1.ForeColor = SystemColors.WindowText;
            textBox1.Location = new Point(257, 3);
            textBox1.Margin = new Padding(0);
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.Size = new Size(225, 26);
            textBox1.TabIndex = 67;
            textBox1.TextAlign = HorizontalAlignment.Center;
            textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
            save2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            save2.BackColor = Color.Honeydew;
            save2.Cursor = Cursors.Hand;
            save2.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            save2.Location = new Point(668, 1);
            save2.Margin = new Padding(4, 5, 4, 5);
            save2.Name = "save2";
            save2.Size = new Size(120, 32);
            save2.TabIndex = 66;
            save2.Text = "搜  索";
            save2.UseVisualStyleBackColor = false;
            save2.Click += new EventHandler(save2_Click);
            btll1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btll1.BackColor = Color.FromArgb(255, 255, 192);
            btll1.Cursor = Cursors.Hand;
            btll1.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            btll1.Location = new Point(484, 1);
            btll1.Margin = new Padding(0);
            btll1.Name = "btll1";
            btll1.Size = new Size(21, 29);
            btll1.TabIndex = 68;
            btll1.Text = "...";
            btll1.UseVisualStyleBackColor = false;
            btll1.Click += new EventHandler(btll1_Click);
            label4.AutoSize = true;
            label4.Cursor = Cursors.Hand;
            label4.Font = new Font("微软雅黑", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.Red;
            label4.Location = new Point(149, 8);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(113, 16);
            label4.TabIndex = 69;
            label4.Text = "(支持多个文件)";
            tb_pfiles.BorderStyle = BorderStyle.FixedSingle;
            tb_pfiles.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            tb_pfiles.Location = new Point(0, 0);
            tb_pfiles.Margin = new Padding(4, 5, 4, 5);
            tb_pfiles.Name = "tb_pfiles";
            tb_pfiles.ReadOnly = true;
            tb_pfiles.Size = new Size(481, 26);
            tb_pfiles.TabIndex = 70;
            tb_pfiles.TextAlign = HorizontalAlignment.Center;
            panel5.BorderStyle = BorderStyle.Fixed3D;
            panel5.Controls.Add(checkBox1);
            panel5.Controls.Add(exit2);
            panel5.Controls.Add(exit);
            panel5.Controls.Add(save);
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(0, 540);
            panel5.Margin = new Padding(4, 5, 4, 5);
            panel5.Name = "panel5";
            panel5.Size = new Size(1022, 48);
            panel5.TabIndex = 71;
            checkBox1.AutoSize = true;
            checkBox1.BackColor = Color.Honeydew;
            checkBox1.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkBox1.Location = new Point(12, 11);
            checkBox1.Margin = new Padding(4, 5, 4, 5);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(130, 27);
            checkBox1.TabIndex = 74;
            checkBox1.Text = "覆盖上传";
            checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            checkBox1.UseVisualStyleBackColor = false;
            exit2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            exit2.BackColor = Color.Honeydew;
            exit2.Cursor = Cursors.Hand;
            exit2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            exit2.Location = new Point(775, 3);
            exit2.Margin = new Padding(4, 5, 4, 5);
            exit2.Name = "exit2";
            exit2.Size = new Size(79, 32);
            exit2.TabIndex = 68;
            exit2.Text = "关闭";
            exit2.UseVisualStyleBackColor = false;
            tabPage2.BackColor = Color.PowderBlue;
            tabPage2.Controls.Add(button3);
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(datacode2);
            tabPage2.Controls.Add(datset2);
            tabPage2.Controls.Add(lb_ts);
            tabPage2.Controls.Add(bfb);
            tabPage2.Controls.Add(usetime1);
            tabPage2.Controls.Add(progressBar1);
            tabPage2.Controls.Add(listView1);
            tabPage2.Controls.Add(button1);
            tabPage2.Controls.Add(button2);
            tabPage2.Controls.Add(datecode);
            tabPage2.Controls.Add(dateset);
            tabPage2.Location = new Point(4, 36);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(4);
            tabPage2.Size = new Size(1014, 500);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Pfile文件检查";
            lb_state.AutoSize = true;
            lb_state.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lb_state.ForeColor = Color.FromArgb(192, 0, 0);
            lb_state.Location = new Point(274, 435);
            lb_state.Name = "lb_state";
            lb_state.Size = new Size(0, 17);
            lb_state.TabIndex = 74;
            lb_ts.AutoSize = true;
            lb_ts.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lb_ts.ForeColor = Color.FromArgb(192, 0, 0);
            lb_ts.Location = new Point(758, 435);
            lb_ts.Name = "lb_ts";
            lb_ts.Size = new Size(0, 17);
            lb_ts.TabIndex = 71;
            bfb.AutoSize = true;
            bfb.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            bfb.Location = new Point(608, 484);
            bfb.Name = "bfb";
            bfb.Size = new Size(40, 15);
            bfb.TabIndex = 67;
            bfb.Text = "0%";
            usetime1.AutoSize = true;
            usetime1.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            usetime1.Location = new Point(7, 484);
            usetime1.Name = "usetime1";
            usetime1.Size = new Size(88, 15);
            usetime1.TabIndex = 69;
            usetime1.Text = "用时：0.2秒";
            timer1.Tick += new EventHandler(timer1_Tick);
            progressBar1.Location = new Point(5, 458);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(751, 15);
            progressBar1.TabIndex = 69;
            listView1.Columns.AddRange(new ColumnHeader[4] { pfileno, filename, size, datetime });
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(10, 46);
            listView1.Name = "listView1";
            listView1.Size = new Size(994, 384);
            listView1.SmallImageList = imageList1;
            listView1.TabIndex = 70;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;
            button1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button1.BackColor = Color.Honeydew;
            button1.Cursor = Cursors.Hand;
            button1.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            button1.Location = new Point(912, 3);
            button1.Margin = new Padding(4, 5, 4, 5);
            button1.Name = "button1";
            button1.Size = new Size(87, 32);
            button1.TabIndex = 68;
            button1.Text = "取消";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            button2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button2.BackColor = Color.Honeydew;
            button2.Cursor = Cursors.Hand;
            button2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            button2.Location = new Point(798, 6);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(98, 32);
            button2.TabIndex = 72;
            button2.Text = "Pfile检查";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(button2_Click);
            datecode.AutoSize = true;
            datecode.Cursor = Cursors.Hand;
            datecode.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            datecode.Location = new Point(195, 15);
            datecode.Margin = new Padding(0, 2, 0, 0);
            datecode.Name = "datecode";
            datecode.Size = new Size(91, 21);
            datecode.TabIndex = 71;
            datecode.Text = "按校验时间排序";
            datecode.CheckedChanged += new EventHandler(datecode_CheckedChanged);
            datecode.UseVisualStyleBackColor = true;
            datecode.Visible = false;
            dateset.AutoSize = true;
            dateset.Checked = true;
            dateset.Cursor = Cursors.Hand;
            dateset.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateset.Location = new Point(5, 15);
            dateset.Margin = new Padding(0, 2, 0, 0);
            dateset.Name = "dateset";
            dateset.Size = new Size(195, 21);
            dateset.TabIndex = 70;
            dateset.TabStop = true;
            dateset.Text = "按ECU刷写时间排序(升)";
            dateset.CheckedChanged += new EventHandler(dateset_CheckedChanged);
            dateset.UseVisualStyleBackColor = true;
            datacode2.AutoSize = true;
            datacode2.Cursor = Cursors.Hand;
            datacode2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            datacode2.Location = new Point(343, 15);
            datacode2.Margin = new Padding(0, 2, 0, 0);
            datacode2.Name = "datacode2";
            datacode2.Size = new Size(93, 21);
            datacode2.TabIndex = 71;
            datacode2.Text = "按操作时间序";
            datacode2.UseVisualStyleBackColor = true;
            datset2.AutoSize = true;
            datset2.Checked = true;
            datset2.Cursor = Cursors.Hand;
            datset2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            datset2.Location = new Point(169, 15);
            datset2.Margin = new Padding(0, 2, 0, 0);
            datset2.Name = "datset2";
            datset2.Size = new Size(167, 21);
            datset2.TabIndex = 70;
            datset2.TabStop = true;
            datset2.Text = "按刷写时间序(升)";
            datset2.UseVisualStyleBackColor = true;
            label1.AutoSize = true;
            label1.Location = new Point(656, 15);
            label1.Name = "label1";
            label1.Size = new Size(129, 15);
            label1.TabIndex = 77;
            label1.Text = "选中后直接进行刷写：";
            button3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button3.BackColor = Color.FromArgb(255, 255, 192);
            button3.Cursor = Cursors.Hand;
            button3.Font = new Font("微软雅黑", 13.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            button3.Location = new Point(790, 11);
            button3.Margin = new Padding(0);
            button3.Name = "button3";
            button3.Size = new Size(214, 32);
            button3.TabIndex = 76;
            button3.Text = "选中的Pfile直接刷写";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1022, 588);
            Controls.Add(panel5);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 5, 4, 5);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IxdalinE6PFileWirte";
            StartPosition = FormStartPosition.CenterParent;
            Text = "程序文件上传";
            Load += new EventHandler(w_pfile_wirte_Load);
            ((ISupportInitialize)dataGridView21).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }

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
    }
}
