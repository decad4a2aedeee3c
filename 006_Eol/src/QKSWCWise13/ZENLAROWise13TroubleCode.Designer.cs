using Newtonsoft.Json;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Eol.QKSWCWise13
{
    public class ZENLAROWise13TroubleCode : Form
    {
        private DataTable ls_TroubleData = null;
        private string[] version = new string[]
       {
         "1.06",
         "1.11",
         "1.30"
       };



        private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)null;
        private Panel groupBox1;
        private Button button4;
        private Button button3;
        private Button readtrouble;
        private Timer timer1;
        private Button exit;
        private System.Windows.Forms.ToolTip toolTip1;
        private ListView listView1;
        private ColumnHeader 故障码;
        private ColumnHeader 状态;
        private ColumnHeader 故障描述;
        private ColumnHeader xuhao;
        private ImageList imageList1;
        private GroupBox groupBox2;
        private ImageList imageList2;
        private ColumnHeader spn;
        private ColumnHeader fmi;
        private ColumnHeader mil;
        private ColumnHeader faultType;

        public ZENLAROWise13TroubleCode()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void ReadTroubleCode()
        {
        }

        private void CreateTroubleData()
        {
        }

        private void AddData2(byte[] b)
        {
        }

        private void AddData(byte[] b)
        {
        }

        private void AddDataV106(byte[] b)
        {
        }

        private void AddDataV111(byte[] b)
        {
        }

        private void AddDataV130(byte[] b)
        {
        }

        private string GetDtc2(byte b1, byte b2)
        {
            string fault = "";
            for (int i = 0; i < this.ls_TroubleData.Rows.Count; i++)
            {
                int num = int.Parse(this.ls_TroubleData.Rows[i]["faultcode"].ToString().Trim());
                int num2 = int.Parse(this.ls_TroubleData.Rows[i]["faulttype"].ToString().Trim());
                if (num == b1 && num2 == (int)b2)
                {
                    return this.ls_TroubleData.Rows[i]["detail"].ToString();
                }
            }
            return fault;
        }

        public static string[] GetTroubleFromFile(string code, DataTable Filename, int faultType)
        {
            string fault = "";
            string spn = "";
            string fmi = "";
            string zt = "";
            string reverse = "";
            string text = code.Substring(0, 6);
            string text2 = code.Substring(6, 2);
            string text3 = code.Substring(8, 2);
            string text4 = code.Substring(10, 2);
            string text5 = code.Substring(12, 2);
            string text6 = code.Substring(14, 2);
            zt = FaultManager.GetFaultTypeDescription(faultType);
            reverse = FaultManager.GetFaultReverse(faultType);
            return new string[] { fault, spn, fmi, zt, reverse };
        }

        private void w_troublecode_Load(object sender, EventArgs e)
        {
     
        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void exit_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.readtrouble = new System.Windows.Forms.Button();
            this.exit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.xuhao = new System.Windows.Forms.ColumnHeader();
            this.故障码 = new System.Windows.Forms.ColumnHeader();
            this.状态 = new System.Windows.Forms.ColumnHeader();
            this.故障描述 = new System.Windows.Forms.ColumnHeader();
            this.spn = new System.Windows.Forms.ColumnHeader();
            this.fmi = new System.Windows.Forms.ColumnHeader();
            this.mil = new System.Windows.Forms.ColumnHeader();
            this.faultType = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(255, 209, 225);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.readtrouble);
            this.groupBox1.Controls.Add(this.exit);
            this.groupBox1.Location = new System.Drawing.Point(1, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 70);
            this.groupBox1.TabIndex = 29;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
            this.button4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.button4.Location = new System.Drawing.Point(9, 10);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 50);
            this.button4.TabIndex = 25;
            this.button4.Text = "复检";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 21);
            this.button3.TabIndex = 24;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // readtrouble
            // 
            this.readtrouble.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
            this.readtrouble.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.readtrouble.Location = new System.Drawing.Point(132, 10);
            this.readtrouble.Name = "readtrouble";
            this.readtrouble.Size = new System.Drawing.Size(116, 50);
            this.readtrouble.TabIndex = 23;
            this.readtrouble.Text = "清码";
            this.readtrouble.UseVisualStyleBackColor = false;
            this.readtrouble.Click += new System.EventHandler(this.button3_Click);
            // 
            // exit
            // 
            this.exit.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
            this.exit.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.exit.Location = new System.Drawing.Point(260, 10);
            this.exit.Name = "exit";
            this.exit.Size = new System.Drawing.Size(116, 50);
            this.exit.TabIndex = 22;
            this.exit.Text = "退出";
            this.toolTip1.SetToolTip(this.exit, "退出模式，终止当前诊断操作，回到功能选则界面");
            this.exit.UseVisualStyleBackColor = false;
            this.exit.Click += new System.EventHandler(this.exit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Location = new System.Drawing.Point(5, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(596, 280);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.xuhao,
            this.故障码,
            this.状态,
            this.故障描述,
            this.spn,
            this.fmi,
            this.mil,
            this.faultType});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.xuhao.Text = "序号";
            this.xuhao.Width = 40;
            this.故障码.Text = "故障码";
            this.故障码.Width = 70;
            this.状态.Text = "状态";
            this.状态.Width = 80;
            this.故障描述.Text = "故障描述";
            this.故障描述.Width = 180;
            this.spn.Text = "SPN";
            this.spn.Width = 50;
            this.fmi.Text = "FMI";
            this.fmi.Width = 40;
            this.mil.Text = "MIL";
            this.mil.Width = 40;
            this.faultType.Text = "故障类型";
            this.faultType.Width = 70;
            // 
            // imageList1, imageList2
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(10, 10);
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(10, 10);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            // 
            // ZENLAROWise13TroubleCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 209, 225);
            this.ClientSize = new System.Drawing.Size(606, 360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "ZENLAROWise13TroubleCode";
            this.Text = "读取故障码";
            this.Load += new System.EventHandler(this.w_troublecode_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
