/*
 * Provides a Windows Forms window for writing P files to a PCU. On load it shows the PCU
 * generation chosen by ComParameter.PCULOG and lists each file in the working-directory folder
 * "PFile" with its number, name, date and size. InitializeComponent builds two button-style tabs
 * and wires their controls to the handlers. The four sort radio buttons and button1 share the
 * button1_Click handler. The nested ErrorCode enum gives the numeric status and failure codes, and
 * FlshTypeS names the data, code and combined flash kinds.
 */
using Eol;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.PCU;
using Eol.public_static;
using SecurityAccessWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Eol.PCU
{
    public partial class PCUPFileWirte : Form
    {
        private Eol.eol_server.Service fw;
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
        private string lscph;
        private string lsreason;
        private string lsPfilePath;
        private int FlashType;
        private PCUPFileWirte.ErrorCode ec;
        private PCUPFileWirte.ErrorCode errcode;
        private string packageerrtimes;
        private List<HexFileAnalysis> youxiaoshuju;
        private List<HexFileAnalysis> youxiaoshuju1;
        private HexFileAnalysis shujupage;
        private ulong timers;
        private IContainer components;
        private Button save;
        private Button exit;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private DataGridView2 dataGridView21;
        private Panel panel2;
        private Label label3;
        private TextBox textBox1;
        private Button save2;
        private Button btll1;
        private Label label4;
        private TextBox tb_pfiles;
        private Panel panel5;
        private CheckBox checkBox1;
        private Button exit2;
        private TabPage tabPage2;
        private Label lb_ts;
        private Label bfb;
        private Label usetime1;
        private ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer1;
        private ListView listView1;
        private ColumnHeader pfileno;
        private ColumnHeader filename;
        private ImageList imageList1;
        private Button button1;
        private Button button2;
        private ColumnHeader datetime;
        private RadioButton datecode;
        private RadioButton dateset;
        private ColumnHeader size;
        private Label lb_state;
        private RadioButton datacode2;
        private RadioButton datset2;
        private Label label1;
        private Button button3;

        /// <summary>
        /// Native seed-to-key routine using the Cdecl convention. It takes the seed as a string and
        /// a caller-allocated byte buffer for the key.
        /// </summary>
        [DllImport("Dummyseeds17D.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key(string seed, byte[] key);

        public PCUPFileWirte()
        {
            this.InitializeComponent();
        }

        private void exit_Click(object sender, EventArgs e) => this.Close();

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
            // A PCULOG of 0 selects the first-generation label; any other value selects the
            // second-generation label.
            this.lb_state.Text = ComParameter.PCULOG == 0 ? "一代 64块（3Mb）" : "二代 S2000块（16Mb）";
            this.bfb.Text = "0";
            this.progressBar1.Value = 0;
            this.listView1.Items.Clear();
            // The relative path resolves against the current working directory, so a missing
            // "PFile" folder there makes GetFiles throw before any row is added.
            foreach (FileInfo file in new DirectoryInfo("PFile").GetFiles())
            {
                // The order of the items matches the column headers pfileno, filename, datetime
                // and size. For the date, ".excp" files are matched case-insensitively and use the
                // last write time; other files take a date parsed from their name. The size uses
                // integer division, so a 1536-byte file shows "1 kb" and anything under 1024 bytes
                // shows "0 kb".
                string[] items = new string[4]
                {
          Eol.Function.MyString.getPfileName(file.Name),
          file.Name,
          Path.GetExtension(file.Name).ToLower() == ".excp" ? file.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") : Eol.Function.MyString.getDateTimePfile(file.Name),
          (file.Length / 1024L).ToString() + " kb"
                };
                this.listView1.Items.Add((ListViewItem)new ListViewItem(items)
                {
                    // Index 0 is the first image of imageList1, which serves as listView1's
                    // SmallImageList.
                    ImageIndex = 0
                });
            }
        }

        private void save_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The error code is ignored and the form closes for any value.
        /// </summary>
        private void closed2(Eol.Class.Flash.ErrorCode err) => this.Close();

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

        public static PCUPublicMain.ResponseError Ixdalin_SecurityAccess_Dyang(byte AccMode) => default;

        private void downloadSobFile()
        {
        }

        public void shujupagefangfa(List<HexFileAnalysis> source, int flag, int start, int len)
        {
        }

        public PCUPFileWirte.ErrorCode WritePCU_CodeAndData(
          string[] PFileName,
          ref int per,
          DiagnosticClient uds,
          ref PCUPFileWirte.ErrorCode ecode,
          int type,
          ref string packagegetinto76times)
        {
            // default(ErrorCode) is the member whose value is 0, 操作成功. The ref arguments keep
            // whatever the caller passed.
            return default(PCUPFileWirte.ErrorCode);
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

        protected override void Dispose(bool disposing)
        {
            // The components container owns imageList1 and timer1, so disposing it releases both.
            // Child controls are disposed by the base class.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// datset2 starts checked. A radio button raises CheckedChanged both when it is cleared and
        /// when it is set, so each change of sort choice calls button1_Click twice. timer1 ticks
        /// every 20 ms once enabled. progressBar1 runs from 0 to 64 in steps of 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PCUPFileWirte));
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.dataGridView21 = new DataGridView2();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.save2 = new Button();
            this.btll1 = new Button();
            this.label4 = new Label();
            this.tb_pfiles = new TextBox();
            this.panel5 = new Panel();
            this.checkBox1 = new CheckBox();
            this.lb_state = new Label();
            this.label1 = new Label();
            this.exit2 = new Button();
            this.save = new Button();
            this.exit = new Button();
            this.tabPage2 = new TabPage();
            this.datacode2 = new RadioButton();
            this.datset2 = new RadioButton();
            this.button2 = new Button();
            this.button1 = new Button();
            this.dateset = new RadioButton();
            this.datecode = new RadioButton();
            this.listView1 = new ListView();
            this.pfileno = new ColumnHeader();
            this.filename = new ColumnHeader();
            this.datetime = new ColumnHeader();
            this.size = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.lb_ts = new Label();
            this.bfb = new Label();
            this.usetime1 = new Label();
            this.progressBar1 = new ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button3 = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Alignment = TabAlignment.Left;
            this.tabControl1.Appearance = TabAppearance.Buttons;
            this.tabControl1.Controls.Add((Control)this.tabPage1);
            this.tabControl1.Controls.Add((Control)this.tabPage2);
            this.tabControl1.ItemSize = new Size(40, 100);
            this.tabControl1.Location = new Point(-1, 4);
            this.tabControl1.Margin = new Padding(2, 3, 2, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(897, 539);
            this.tabControl1.TabIndex = 24;
            this.tabPage1.Controls.Add((Control)this.groupBox2);
            this.tabPage1.Controls.Add((Control)this.panel5);
            this.tabPage1.Location = new Point(104, 4);
            this.tabPage1.Margin = new Padding(2, 3, 2, 3);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(2, 3, 2, 3);
            this.tabPage1.Size = new Size(789, 531);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "刷写";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add((Control)this.dataGridView21);
            this.groupBox2.Controls.Add((Control)this.panel2);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(2, 3);
            this.groupBox2.Margin = new Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(2, 3, 2, 3);
            this.groupBox2.Size = new Size(785, 466);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据";
            this.dataGridView21.Dock = DockStyle.Fill;
            this.dataGridView21.Location = new Point(2, 54);
            this.dataGridView21.Margin = new Padding(2, 3, 2, 3);
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.RowTemplate.Height = 23;
            this.dataGridView21.Size = new Size(781, 409);
            this.dataGridView21.TabIndex = 9;
            this.panel2.Controls.Add((Control)this.label3);
            this.panel2.Controls.Add((Control)this.textBox1);
            this.panel2.Controls.Add((Control)this.save2);
            this.panel2.Controls.Add((Control)this.btll1);
            this.panel2.Controls.Add((Control)this.label4);
            this.panel2.Controls.Add((Control)this.tb_pfiles);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(2, 17);
            this.panel2.Margin = new Padding(2, 3, 2, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(781, 37);
            this.panel2.TabIndex = 26;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(-1, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 17);
            this.label3.TabIndex = 23;
            this.label3.Text = "VIN：";
            this.textBox1.Location = new Point(56, 9);
            this.textBox1.Margin = new Padding(2, 3, 2, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(158, 23);
            this.textBox1.TabIndex = 22;
            this.textBox1.Text = "LSGKA5PR1DP000426";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.save2.Location = new Point(460, 8);
            this.save2.Margin = new Padding(2, 3, 2, 3);
            this.save2.Name = "save2";
            this.save2.Size = new Size(71, 28);
            this.save2.TabIndex = 24;
            this.save2.Text = "读取VIN[A]";
            this.save2.UseVisualStyleBackColor = true;
            this.save2.Click += new EventHandler(this.save2_Click);
            this.btll1.Location = new Point(487, 85);
            this.btll1.Margin = new Padding(2, 3, 2, 3);
            this.btll1.Name = "btll1";
            this.btll1.Size = new Size(203, 197);
            this.btll1.TabIndex = 19;
            this.btll1.Text = "确定[A]";
            this.btll1.UseVisualStyleBackColor = true;
            this.btll1.Visible = false;
            this.btll1.Click += new EventHandler(this.btll1_Click);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(220, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(62, 17);
            this.label4.TabIndex = 16;
            this.label4.Text = "P文件号";
            this.tb_pfiles.Location = new Point(287, 9);
            this.tb_pfiles.Margin = new Padding(2, 3, 2, 3);
            this.tb_pfiles.Name = "tb_pfiles";
            this.tb_pfiles.ReadOnly = true;
            this.tb_pfiles.Size = new Size(166, 23);
            this.tb_pfiles.TabIndex = 17;
            this.panel5.Controls.Add((Control)this.checkBox1);
            this.panel5.Controls.Add((Control)this.lb_state);
            this.panel5.Controls.Add((Control)this.label1);
            this.panel5.Controls.Add((Control)this.exit2);
            this.panel5.Controls.Add((Control)this.save);
            this.panel5.Controls.Add((Control)this.exit);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(2, 469);
            this.panel5.Margin = new Padding(2, 3, 2, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(785, 59);
            this.panel5.TabIndex = 5;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(203, 37);
            this.checkBox1.Margin = new Padding(2, 3, 2, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(149, 21);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "配置参数寸动态显示";
            this.lb_state.AutoSize = true;
            this.lb_state.Location = new Point(419, 9);
            this.lb_state.Name = "lb_state";
            this.lb_state.Size = new Size(129, 17);
            this.lb_state.TabIndex = 22;
            this.lb_state.Text = "一代 64块（3Mb）";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f);
            this.label1.Location = new Point(198, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(212, 20);
            this.label1.TabIndex = 21;
            this.label1.Text = "当前软件刷写对象类型：";
            this.exit2.Location = new Point(609, 6);
            this.exit2.Margin = new Padding(2, 3, 2, 3);
            this.exit2.Name = "exit2";
            this.exit2.Size = new Size(76, 47);
            this.exit2.TabIndex = 10;
            this.exit2.Text = "Close[A]";
            this.exit2.UseVisualStyleBackColor = true;
            this.save.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.save.Location = new Point(5, 6);
            this.save.Margin = new Padding(2, 3, 2, 3);
            this.save.Name = "save";
            this.save.Size = new Size(196, 47);
            this.save.TabIndex = 4;
            this.save.Text = "自动匹配软件";
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new EventHandler(this.save_Click);
            this.exit.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.exit.Location = new Point(690, 3);
            this.exit.Margin = new Padding(2, 3, 2, 3);
            this.exit.Name = "exit";
            this.exit.Size = new Size(87, 47);
            this.exit.TabIndex = 3;
            this.exit.Text = "关闭";
            this.exit.UseVisualStyleBackColor = true;
            this.exit.Click += new EventHandler(this.exit_Click);
            this.tabPage2.BackColor = Color.FromArgb(250, 250, 250);
            this.tabPage2.Controls.Add((Control)this.datacode2);
            this.tabPage2.Controls.Add((Control)this.datset2);
            this.tabPage2.Controls.Add((Control)this.button2);
            this.tabPage2.Controls.Add((Control)this.button1);
            this.tabPage2.Controls.Add((Control)this.dateset);
            this.tabPage2.Controls.Add((Control)this.datecode);
            this.tabPage2.Controls.Add((Control)this.listView1);
            this.tabPage2.Controls.Add((Control)this.lb_ts);
            this.tabPage2.Controls.Add((Control)this.bfb);
            this.tabPage2.Controls.Add((Control)this.usetime1);
            this.tabPage2.Controls.Add((Control)this.progressBar1);
            this.tabPage2.Location = new Point(104, 4);
            this.tabPage2.Margin = new Padding(2, 3, 2, 3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(2, 3, 2, 3);
            this.tabPage2.Size = new Size(789, 531);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "P文件";
            this.datacode2.AutoSize = true;
            this.datacode2.Font = new Font("微软雅黑", 12f);
            this.datacode2.Location = new Point(260, 6);
            this.datacode2.Name = "datacode2";
            this.datacode2.Size = new Size(127, 26);
            this.datacode2.TabIndex = 30;
            this.datacode2.Text = "编码日期降序";
            this.datacode2.UseVisualStyleBackColor = true;
            this.datacode2.CheckedChanged += new EventHandler(this.button1_Click);
            this.datset2.AutoSize = true;
            this.datset2.Checked = true;
            this.datset2.Font = new Font("微软雅黑", 12f);
            this.datset2.Location = new Point(122, 6);
            this.datset2.Name = "datset2";
            this.datset2.Size = new Size(127, 26);
            this.datset2.TabIndex = 29;
            this.datset2.TabStop = true;
            this.datset2.Text = "设置日期降序";
            this.datset2.UseVisualStyleBackColor = true;
            this.datset2.CheckedChanged += new EventHandler(this.button1_Click);
            this.button2.Enabled = false;
            this.button2.Location = new Point(437, 5);
            this.button2.Margin = new Padding(2, 3, 2, 3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(95, 30);
            this.button2.TabIndex = 28;
            this.button2.Text = "删除所有Prefix[A]";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.Location = new Point(536, 5);
            this.button1.Margin = new Padding(2, 3, 2, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(121, 29);
            this.button1.TabIndex = 27;
            this.button1.Text = "从\"Prefix\"导入[A]";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.dateset.AutoSize = true;
            this.dateset.Font = new Font("微软雅黑", 12f);
            this.dateset.Location = new Point(10, 6);
            this.dateset.Name = "dateset";
            this.dateset.Size = new Size(127, 26);
            this.dateset.TabIndex = 26;
            this.dateset.Text = "设置日期升序";
            this.dateset.UseVisualStyleBackColor = true;
            this.dateset.CheckedChanged += new EventHandler(this.button1_Click);
            this.datecode.AutoSize = true;
            this.datecode.Font = new Font("微软雅黑", 12f);
            this.datecode.Location = new Point(140, 6);
            this.datecode.Name = "datecode";
            this.datecode.Size = new Size(127, 26);
            this.datecode.TabIndex = 25;
            this.datecode.Text = "编码日期升序";
            this.datecode.UseVisualStyleBackColor = true;
            this.datecode.CheckedChanged += new EventHandler(this.button1_Click);
            this.listView1.BorderStyle = BorderStyle.None;
            this.listView1.Columns.AddRange(new ColumnHeader[4]
            {
        this.pfileno,
        this.filename,
        this.datetime,
        this.size
            });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(1, 36);
            this.listView1.Margin = new Padding(2, 3, 2, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(782, 488);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 24;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.pfileno.Text = "编号";
            this.pfileno.Width = 80;
            this.filename.Text = "P文件名称";
            this.filename.Width = 190;
            this.datetime.Text = "编码日期";
            this.datetime.Width = 130;
            this.size.Text = "大小";
            this.size.Width = 150;
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Trans64-32.PNG");
            this.imageList1.Images.SetKeyName(1, "TransSoftToolV4.11.0005.png");
            this.lb_ts.BackColor = Color.Transparent;
            this.lb_ts.BorderStyle = BorderStyle.FixedSingle;
            this.lb_ts.Font = new Font("Segoe UI Light", 11f);
            this.lb_ts.Location = new Point(2, 1025);
            this.lb_ts.Margin = new Padding(2, 0, 2, 0);
            this.lb_ts.Name = "lb_ts";
            this.lb_ts.Size = new Size(623, 27);
            this.lb_ts.TabIndex = 23;
            this.lb_ts.TextAlign = ContentAlignment.MiddleLeft;
            this.bfb.AutoSize = true;
            this.bfb.Location = new Point(509, 154);
            this.bfb.Name = "bfb";
            this.bfb.Size = new Size(14, 17);
            this.bfb.TabIndex = 6;
            this.bfb.Text = "0";
            this.usetime1.AutoSize = true;
            this.usetime1.Font = new Font("宋体", 51f);
            this.usetime1.Location = new Point(121, 381);
            this.usetime1.Margin = new Padding(4, 0, 4, 0);
            this.usetime1.Name = "usetime1";
            this.usetime1.Size = new Size(452, 60);
            this.usetime1.TabIndex = 21;
            this.usetime1.Text = "00:00:00.000";
            this.progressBar1.Location = new Point(121, 314);
            this.progressBar1.Maximum = 64;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(452, 49);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 5;
            this.timer1.Interval = 20;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.button3.Location = new Point(212, 14);
            this.button3.Margin = new Padding(2, 3, 2, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(179, 28);
            this.button3.TabIndex = 25;
            this.button3.Text = "1234";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click_1);
            this.AutoScaleDimensions = new SizeF(8f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(895, 535);
            this.ControlBox = false;
            this.Controls.Add((Control)this.tabControl1);
            this.Margin = new Padding(2, 3, 2, 3);
            this.Name = nameof(PCUPFileWirte);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PCU下载";
            this.Load += new EventHandler(this.w_pfile_wirte_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The members are not declared in numeric order; for example, 数据传输失败 = 17 follows 正在擦除 =
        /// 19. Conversions from int therefore depend on the explicit values, and numbers with no
        /// member, such as 54, still cast without error.
        /// </summary>
        public enum ErrorCode
        {
            操作成功 = 0,
            擦除失败 = 1,
            校验码错误 = 2,
            请求下载失败 = 3,
            最后请求下载失败 = 4,
            校验失败 = 5,
            正在刷写 = 16,
            正在擦除 = 19,
            数据传输失败 = 17,
            安全认证错误 = 18,
            请求下载 = 29,
            正在校验 = 30,
            正在传输 = 31,
            准备失败 = 32,
            正在安全认证 = 33,
            正在重启 = 34,
            正在退出传输 = 35,
            重启失败 = 36,
            请求上传 = 20,
            请求传输 = 21,
            请求上传失败 = 22,
            请求传输失败 = 23,
            请求Upload失败 = 24,
            正在上传 = 25,
            进入Session失败 = 26,
            传输退出失败 = 27,
            文件不存在 = 28,
            未知原因失败 = 51,
            刷写BT失败X_1 = 37,
            刷写BT失败X_2 = 38,
            配置参数失败X = 39,
            刷写BT失败1_1 = 40,
            刷写BT失败1_2 = 41,
            配置参数失败1 = 42,
            读取配置信息失败1 = 43,
            版本一 = 44,
            未知版本或读取版本失败 = 45,
            请关闭EOL软件重试 = 46,
            操作成功版本一 = 47,
            操作成功版本二 = 48,
            正在从服务器下载 = 50,
            版本三 = 49,
            硬件与软件版本不一致 = 52,
            解压文件失败 = 53,
            操作失败 = 56,
            AMTFingerprints失败 = 57,
            文件不存在或者网络错误 = 64,
            等待 = 65,
            指纹认证失败 = 66,
        }

        /// <summary>
        /// The members take the implicit values Data = 0, Code = 1 and Code_Data = 2.
        /// </summary>
        public enum FlshTypeS
        {
            Data,
            Code,
            Code_Data,
        }
    }
}
