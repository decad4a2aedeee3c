using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eol.CYDEVIA
{
    public partial class CYDEVIA_VTCU_PARA
    {
        /// <summary>
        /// Layout: the vehicle box (VIN, read) on top, the parameter grid, the buttons (确定 builds
        /// and writes the parameter table, 保存 writes it again), and a status line at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.groupBox1 = new GroupBox();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.lb_cjh = new Label();
            this.tb_vin = new TextBox();
            this.read = new Button();
            this.groupBox2 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.panel2 = new Panel();
            this.button1 = new Button();
            this.save = new Button();
            this.button2 = new Button();
            this.exit = new Button();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tls_ver = new Label();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(900, 574);
            this.splitContainer1.SplitterDistance = 80;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(900, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆信息";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.lb_cjh);
            this.panel3.Controls.Add(this.tb_vin);
            this.panel3.Controls.Add(this.read);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(894, 60);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(90, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "VTCU参数";
            // 
            // lb_cjh
            // 
            this.lb_cjh.AutoSize = true;
            this.lb_cjh.Location = new Point(150, 22);
            this.lb_cjh.Name = "lb_cjh";
            this.lb_cjh.Size = new Size(53, 12);
            this.lb_cjh.TabIndex = 1;
            this.lb_cjh.Text = "车架号：";
            // 
            // tb_vin
            // 
            this.tb_vin.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tb_vin.Location = new Point(210, 16);
            this.tb_vin.Name = "tb_vin";
            this.tb_vin.Size = new Size(300, 26);
            this.tb_vin.TabIndex = 2;
            this.tb_vin.TextChanged += new EventHandler(this.tb_vin_TextChanged);
            // 
            // read
            // 
            this.read.Location = new Point(530, 14);
            this.read.Name = "read";
            this.read.Size = new Size(100, 30);
            this.read.TabIndex = 3;
            this.read.Text = "读取";
            this.read.UseVisualStyleBackColor = true;
            this.read.Click += new EventHandler(this.read_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Size = new Size(900, 490);
            this.splitContainer2.SplitterDistance = 420;
            this.splitContainer2.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(900, 420);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参数";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.Add("ID", "ID");
            this.dataGridView1.Columns.Add("Name", "名称");
            this.dataGridView1.Columns.Add("RealVal", "实际值");
            this.dataGridView1.Columns.Add("DefvalState", "默认值状态");
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(894, 400);
            this.dataGridView1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.save);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.exit);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(900, 66);
            this.panel2.TabIndex = 0;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // button1
            // 
            this.button1.Location = new Point(20, 14);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 34);
            this.button1.TabIndex = 0;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // save
            // 
            this.save.Location = new Point(140, 14);
            this.save.Name = "save";
            this.save.Size = new Size(100, 34);
            this.save.TabIndex = 1;
            this.save.Text = "保存";
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new EventHandler(this.save_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(260, 14);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 34);
            this.button2.TabIndex = 2;
            this.button2.Text = "备用";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // exit
            // 
            this.exit.Location = new Point(380, 14);
            this.exit.Name = "exit";
            this.exit.Size = new Size(100, 34);
            this.exit.TabIndex = 3;
            this.exit.Text = "退出";
            this.exit.UseVisualStyleBackColor = true;
            this.exit.Click += new EventHandler(this.exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tls_ver);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 574);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(900, 26);
            this.panel1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "保存时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(80, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0, 12);
            this.label3.TabIndex = 1;
            // 
            // tls_ver
            // 
            this.tls_ver.AutoSize = true;
            this.tls_ver.Location = new Point(700, 7);
            this.tls_ver.Name = "tls_ver";
            this.tls_ver.Size = new Size(0, 12);
            this.tls_ver.TabIndex = 2;
            // 
            // CYDEVIA_VTCU_PARA
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "CYDEVIA_VTCU_PARA";
            this.Text = "CYDEVIA VTCU参数";
            this.Load += new EventHandler(this.SACWrite_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
