/*
 * Defines two fixed-size WinForms dialogs for PFile files. The first has an upload tab, with a
 * path box and a parse grid, and a check tab, with a file list, progress bar, timing labels and
 * sort radio buttons. The second has only the check tab, with the path box and search button moved
 * onto it. Each form builds its whole control tree in InitializeComponent, which its constructor
 * calls once, and that method also attaches the Click, TextChanged and Load handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.eol_server;

namespace Eol.Ixdalin_CN6
{
    public partial class Ixdalin_CN6_PFileWirte : Form
    {
        /// <summary>
        /// The members take the default values 0, 1 and 2, so Code_Data casts to 2.
        /// </summary>
        public enum FlshTypeS
        {
            Data,
            Code,
            Code_Data
        }

        private Service fw;

        public UpdatErrinfo uperr;

        private Thread downThread;

        private DateTime lsdatetime;

        private byte[] pfile;

        private int i;

        private int pg;

        private string[] PfileLines;

        private Thread uploadcanmessage;

        private Thread Computermessage;

        private Computerstates cpp;

        private string eightnumbersvin;

        private string engineserialnumber;

        private DateTime ls_opdate;

        private string ls_pfileno;

        private ErrorFile errf;

        private string lscph;

        private string lsreason;

        private string lsPfilePath;

        private int FlashType;

        private ErrorCode ec;

        private ErrorCode errcode;

        private string packageerrtimes;

        private ulong timers;

        /// <summary>
        /// The cpuusedpertotal field is a nullable float, so it can hold "no value", which is
        /// distinct from a reading of 0.
        /// </summary>
        private class Computerstates
        {
            public string computertest
            {
                get;
                set;
            }

            public string totalmemory;

            public string usedmemory;

            public float? cpuusedpertotal;

            public string cputotal;
        }
        /// <summary>
        /// A struct of twelve uint properties, each 0 by default; assigning one FlashComponent to
        /// another copies all twelve values.
        /// </summary>
        public struct FlashComponent
        {
            public uint AswZero
            {
                get;
                set;
            }

            public uint LASW0
            {
                get;
                set;
            }

            public uint AswOne
            {
                get;
                set;
            }

            public uint LASW1
            {
                get;
                set;
            }

            public uint AswTwo
            {
                get;
                set;
            }

            public uint LASW2
            {
                get;
                set;
            }

            public uint Data0
            {
                get;
                set;
            }

            public uint LData0
            {
                get;
                set;
            }

            public uint Data1
            {
                get;
                set;
            }

            public uint LData1
            {
                get;
                set;
            }

            public uint CodeBlock
            {
                get;
                set;
            }

            public uint LastCodeBlock
            {
                get;
                set;
            }
        }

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
        /// Every control field stays null until InitializeComponent runs, so nothing may touch a
        /// control before this call.
        /// </summary>
        public Ixdalin_CN6_PFileWirte()
        {
            InitializeComponent();
        }



        /// <summary>
        /// In this form the handler is attached to the exit button, which InitializeComponent
        /// creates hidden (Visible = false).
        /// </summary>
        private void exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void save_Click(object sender, EventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void save2_Click(object sender, EventArgs e)
        {
        }

        private void btll1_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The components container holds only timer1 and imageList1, because those were
        /// constructed with it. The other controls are disposed by base.Dispose through the
        /// Controls tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All layout is suspended before properties are set and resumed at the end, so the
        /// controls are arranged once instead of after every change. dataGridView21 is likewise
        /// bracketed by BeginInit and EndInit so its settings apply as a batch.
        /// </summary>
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
            Name = "Ixdalin_CN6_PFileWirte";
            StartPosition = FormStartPosition.CenterParent;
            Text = "波箱程序文件上传";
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
    }
    public partial class Ixdalin_CN6_PFileWirte_LF : Form
    {
        /// <summary>
        /// This enum is a separate nested type from the other form's FlshTypeS, although its
        /// members and values are the same. Converting between the two needs a cast through int.
        /// </summary>
        public enum FlshTypeS
        {
            Data,
            Code,
            Code_Data
        }

        private Service fw;

        public UpdatErrinfo uperr;

        /// <summary>
        /// Filled by the static constructor, so it already holds the full path before any instance
        /// or static member of this class is used.
        /// </summary>
        public static string CJHPath;

        private Thread downThread;

        private DateTime lsdatetime;

        private byte[] pfile;

        private int i;

        private int pg;

        private string[] PfileLines;

        private string eightnumbersvin;

        private string engineserialnumber;

        private int tryagain;

        private string ls_pfileno;

        private string cjh;

        private bool isECU_000;

        private string ls_oldpfileno;

        private string lscph;

        private string lsreason;

        private string lsPfilePath;

        private string ls_sobPFilePath;

        private int FlashType;

        private ErrorCode ec;

        private ErrorCode errcode;

        private string packageerrtimes;

        private string zczflag;

        private string v685flag;

        private ulong timers;



        private IContainer components;

        private TabControl tabControl1;

        private Button save2;

        private Button btll1;

        private Label label4;

        private TextBox tb_pfiles;

        private Panel panel5;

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

        private ColumnHeader datetime;

        private ColumnHeader size;

        private Label lb_state;

        private RadioButton datacode2;

        private RadioButton datset2;

        private Label label1;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// </summary>
        public Ixdalin_CN6_PFileWirte_LF()
        {
            InitializeComponent();
        }



        private void exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void save2_Click(object sender, EventArgs e)
        {
        }

        private void btll1_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
        }








        /// <summary>
        /// Only timer1 and imageList1 are registered in components; the child controls are released
        /// by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single tab. tabControl1 is anchored on all four sides, and tb_pfiles, btll1,
        /// label4 and save2 are placed directly on tabPage2 instead of on a separate panel. Layout
        /// is suspended for tabControl1, panel5, tabPage2 and the form while the properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tabControl1 = new TabControl();
            save2 = new Button();
            btll1 = new Button();
            label4 = new Label();
            tb_pfiles = new TextBox();
            panel5 = new Panel();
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
            datacode2 = new RadioButton();
            datset2 = new RadioButton();
            label1 = new Label();
            tabControl1.SuspendLayout();
            panel5.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            tabControl1.ItemSize = new Size(140, 32);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1143, 458);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 70;
            save2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            save2.BackColor = Color.Honeydew;
            save2.Cursor = Cursors.Hand;
            save2.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            save2.Location = new Point(452, 9);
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
            btll1.Location = new Point(4, 9);
            btll1.Margin = new Padding(0);
            btll1.Name = "btll1";
            btll1.Size = new Size(30, 29);
            btll1.TabIndex = 68;
            btll1.Text = "...";
            btll1.UseVisualStyleBackColor = false;
            btll1.Click += new EventHandler(btll1_Click);
            label4.AutoSize = true;
            label4.Cursor = Cursors.Hand;
            label4.Font = new Font("微软雅黑", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.Red;
            label4.Location = new Point(57, 16);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(113, 16);
            label4.TabIndex = 69;
            label4.Text = "(支持多个文件)";
            tb_pfiles.BackColor = Color.FromArgb(255, 255, 192);
            tb_pfiles.BorderStyle = BorderStyle.FixedSingle;
            tb_pfiles.Font = new Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            tb_pfiles.Location = new Point(0, 11);
            tb_pfiles.Margin = new Padding(4, 5, 4, 5);
            tb_pfiles.Name = "tb_pfiles";
            tb_pfiles.ReadOnly = true;
            tb_pfiles.Size = new Size(448, 26);
            tb_pfiles.TabIndex = 70;
            tb_pfiles.TextAlign = HorizontalAlignment.Center;
            panel5.BorderStyle = BorderStyle.Fixed3D;
            panel5.Controls.Add(exit2);
            panel5.Dock = DockStyle.Bottom;
            panel5.Location = new Point(0, 458);
            panel5.Margin = new Padding(4, 5, 4, 5);
            panel5.Name = "panel5";
            panel5.Size = new Size(1143, 48);
            panel5.TabIndex = 71;
            exit2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            exit2.BackColor = Color.Honeydew;
            exit2.Cursor = Cursors.Hand;
            exit2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            exit2.Location = new Point(502, 5);
            exit2.Margin = new Padding(4, 5, 4, 5);
            exit2.Name = "exit2";
            exit2.Size = new Size(79, 32);
            exit2.TabIndex = 68;
            exit2.Text = "关闭";
            exit2.UseVisualStyleBackColor = false;
            exit2.Visible = false;
            tabPage2.BackColor = Color.PowderBlue;
            tabPage2.Controls.Add(label1);
            tabPage2.Controls.Add(datacode2);
            tabPage2.Controls.Add(datset2);
            tabPage2.Controls.Add(lb_state);
            tabPage2.Controls.Add(lb_ts);
            tabPage2.Controls.Add(bfb);
            tabPage2.Controls.Add(usetime1);
            tabPage2.Controls.Add(progressBar1);
            tabPage2.Controls.Add(listView1);
            tabPage2.Controls.Add(button1);
            tabPage2.Controls.Add(tb_pfiles);
            tabPage2.Controls.Add(btll1);
            tabPage2.Controls.Add(label4);
            tabPage2.Controls.Add(save2);
            tabPage2.Location = new Point(4, 36);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(4);
            tabPage2.Size = new Size(1135, 418);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Pfile文件检查";
            lb_state.AutoSize = true;
            lb_state.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lb_state.ForeColor = Color.FromArgb(192, 0, 0);
            lb_state.Location = new Point(270, 369);
            lb_state.Name = "lb_state";
            lb_state.Size = new Size(0, 17);
            lb_state.TabIndex = 74;
            lb_ts.AutoSize = true;
            lb_ts.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lb_ts.ForeColor = Color.FromArgb(192, 0, 0);
            lb_ts.Location = new Point(934, 369);
            lb_ts.Name = "lb_ts";
            lb_ts.Size = new Size(0, 17);
            lb_ts.TabIndex = 71;
            bfb.AutoSize = true;
            bfb.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            bfb.Location = new Point(791, 382);
            bfb.Name = "bfb";
            bfb.Size = new Size(40, 15);
            bfb.TabIndex = 67;
            bfb.Text = "0%";
            usetime1.AutoSize = true;
            usetime1.Font = new Font("微软雅黑", 10.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            usetime1.Location = new Point(5, 383);
            usetime1.Name = "usetime1";
            usetime1.Size = new Size(88, 15);
            usetime1.TabIndex = 69;
            usetime1.Text = "用时：0.2秒";
            progressBar1.Location = new Point(5, 357);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(934, 15);
            progressBar1.TabIndex = 69;
            listView1.Columns.AddRange(new ColumnHeader[4] { pfileno, filename, size, datetime });
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(3, 41);
            listView1.Name = "listView1";
            listView1.Size = new Size(987, 291);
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
            button1.Location = new Point(1005, 338);
            button1.Margin = new Padding(4, 5, 4, 5);
            button1.Name = "button1";
            button1.Size = new Size(100, 33);
            button1.TabIndex = 68;
            button1.Text = "取消";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(button1_Click);
            datacode2.AutoSize = true;
            datacode2.Cursor = Cursors.Hand;
            datacode2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            datacode2.Location = new Point(212, 11);
            datacode2.Margin = new Padding(4);
            datacode2.Name = "datacode2";
            datacode2.Size = new Size(102, 21);
            datacode2.TabIndex = 71;
            datacode2.Text = "按操作时间序";
            datacode2.UseVisualStyleBackColor = true;
            datset2.AutoSize = true;
            datset2.Checked = true;
            datset2.Cursor = Cursors.Hand;
            datset2.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Point, 134);
            datset2.Location = new Point(731, 11);
            datset2.Margin = new Padding(4);
            datset2.Name = "datset2";
            datset2.Size = new Size(194, 21);
            datset2.TabIndex = 70;
            datset2.TabStop = true;
            datset2.Text = "按刷写时间排序(升)";
            datset2.UseVisualStyleBackColor = true;
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 9.75f, FontStyle.Italic, GraphicsUnit.Point, 134);
            label1.Location = new Point(331, 15);
            label1.Name = "label1";
            label1.Size = new Size(381, 16);
            label1.TabIndex = 77;
            label1.Text = "已更改PFile文件检查规则：只检查最后一次校验结果是否刷写。";
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(1143, 506);
            Controls.Add(panel5);
            Controls.Add(tabControl1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Ixdalin_CN6_PFileWirte_LF";
            StartPosition = FormStartPosition.CenterParent;
            Text = "波箱程序文件上传(统计)";
            Load += new EventHandler(w_pfile_wirte_Load);
            tabControl1.ResumeLayout(false);
            panel5.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs once per application domain, before the first instance is created or a static
        /// member is accessed. The path is built by plain string concatenation, so the relative
        /// part must keep its leading backslash. For example, an ApplicationData folder of D:\Data
        /// gives D:\Data\Common Files\EOL\EolDataSysE6.dll.
        /// </summary>
        static Ixdalin_CN6_PFileWirte_LF()
        {
            CJHPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Common Files\\EOL\\EolDataSysE6.dll";
        }
    }
}
