/*
 * Builds a fixed-size Windows Forms dialog whose layout comes entirely from InitializeComponent: a
 * read-only grid, a progress bar with a numeric label beside it, a status label, a count label, a
 * text box and three buttons wired to click handlers. The close button calls Close, and Dispose
 * releases the component container, which owns timer1. Nested classes describe data shapes:
 * RootObject wraps a list of ID records whose properties are all strings, and RootObjectContent
 * wraps a list of Content items that each carry one fileContent string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.SProject;
using System.Net.Http;
using Newtonsoft.Json;

namespace Eol.SProject
{
    public class NetFlashPFile : System.Windows.Forms.Form
    {
        System.Data.DataTable dt;
        int flashttime;
        /// <summary>
        /// Public so the code that opens this form can assign a callback that takes an ErrorCode.
        /// </summary>
        public UpdatErrinfo uperr;
        string[] alllinesfromnet;
        public delegate void UpdatErrinfo(ErrorCode err);
        System.DateTime CurrDateTime;
        string PFileNames="";
        string CurrAddress;
        int per;
        Eol.Class.Flash.ErrorCode ec;
        /// <summary>
        /// Created with the components container in InitializeComponent, so Dispose stops and
        /// releases it along with the container.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ProgressBar WriteProgressBar;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lb_times;
        private System.Windows.Forms.Button cancle;
        private Eol.Class.DataGridView2 dataGridView21;
        private System.Windows.Forms.Button bt_write;
        private System.Windows.Forms.Label lb_WriteTag;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label WriteProgressLabel;

        public NetFlashPFile()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }



        private void NetFlashPFile_Load(object sender, System.EventArgs e)
        {


        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {

        }


        private void button2_Click(object sender, System.EventArgs e)
        {

        }


        private void GetPFileInfoFromDB()
        {


        }

        private void cancle_Click(object sender, System.EventArgs e)
        {
            // For a form shown with Show, Close also disposes it; for one shown with ShowDialog,
            // it only hides the form and sets DialogResult.
            this.Close();
        }

        private void bt_write_Click(object sender, System.EventArgs e)
        {

        }

        private void FlashTimesAddOne()
        {

        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {

        }

        public void closed2(ErrorCode err)
        {

        }

        private void WriteDcu_USB_Down()
        {

        }

        public class ID
        {
            public string P文件号 { get; set; }
            public string 内控号 { get; set; }
            public string 描述 { get; set; }
            public string 备注 { get; set; }
            public string 添加日期 { get; set; }
            public string 最后修改日期 { get; set; }
            /// <summary>
            /// Numeric and date-like values are kept as strings here, so any arithmetic or
            /// comparison must parse them first.
            /// </summary>
            public string 刷写次数 { get; set; }
        }
        public class RootObject
        {
            public List<ID> id { get; set; }
        }
        public class RootObjectContent
        {
            public List<Content> content { get; set; }
        }
        public class Content
        {
            public string fileContent { get; set; }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing)
            {
                // components is assigned first in InitializeComponent, so it is null only if
                // construction failed before that point.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.WriteProgressBar = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.lb_times = new System.Windows.Forms.Label();
            this.cancle = new System.Windows.Forms.Button();
            this.bt_write = new System.Windows.Forms.Button();
            this.lb_WriteTag = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.WriteProgressLabel = new System.Windows.Forms.Label();
            this.dataGridView21 = new Eol.Class.DataGridView2();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(168, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(205, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "（请在批量刷写软件刷写前配置P文件）";
            // 
            // WriteProgressBar
            // 
            this.WriteProgressBar.Location = new System.Drawing.Point(207, 97);
            this.WriteProgressBar.Name = "WriteProgressBar";
            this.WriteProgressBar.Size = new System.Drawing.Size(228, 23);
            this.WriteProgressBar.TabIndex = 22;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(368, 157);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 23);
            this.button2.TabIndex = 23;
            this.button2.Text = "浏览刷写文件";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lb_times
            // 
            this.lb_times.Location = new System.Drawing.Point(435, 68);
            this.lb_times.MinimumSize = new System.Drawing.Size(120, 15);
            this.lb_times.Name = "lb_times";
            this.lb_times.Size = new System.Drawing.Size(120, 15);
            this.lb_times.TabIndex = 29;
            // 
            // cancle
            // 
            this.cancle.Location = new System.Drawing.Point(435, 249);
            this.cancle.Name = "cancle";
            this.cancle.Size = new System.Drawing.Size(96, 23);
            this.cancle.TabIndex = 33;
            this.cancle.Text = "关闭";
            this.cancle.UseVisualStyleBackColor = true;
            this.cancle.Click += new System.EventHandler(this.cancle_Click);
            // 
            // bt_write
            // 
            this.bt_write.Location = new System.Drawing.Point(331, 249);
            this.bt_write.Name = "bt_write";
            this.bt_write.Size = new System.Drawing.Size(96, 23);
            this.bt_write.TabIndex = 32;
            this.bt_write.Text = "刷　新";
            this.bt_write.UseVisualStyleBackColor = true;
            this.bt_write.Click += new System.EventHandler(this.bt_write_Click);
            // 
            // lb_WriteTag
            // 
            this.lb_WriteTag.Location = new System.Drawing.Point(78, 97);
            this.lb_WriteTag.Name = "lb_WriteTag";
            this.lb_WriteTag.Size = new System.Drawing.Size(54, 15);
            this.lb_WriteTag.TabIndex = 39;
            this.lb_WriteTag.Text = "未刷写";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 38;
            this.label1.Text = "刷写状态";
            // 
            // WriteProgressLabel
            // 
            this.WriteProgressLabel.Location = new System.Drawing.Point(455, 101);
            this.WriteProgressLabel.Name = "WriteProgressLabel";
            this.WriteProgressLabel.Size = new System.Drawing.Size(100, 15);
            this.WriteProgressLabel.TabIndex = 37;
            this.WriteProgressLabel.Text = "0";
            // 
            // dataGridView21
            // 
            this.dataGridView21.AllowUserToAddRows = false;
            this.dataGridView21.AllowUserToDeleteRows = false;
            this.dataGridView21.AllowUserToOrderColumns = true;
            this.dataGridView21.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView21.Location = new System.Drawing.Point(16, 118);
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.ReadOnly = true;
            this.dataGridView21.RowHeadersVisible = false;
            this.dataGridView21.RowTemplate.Height = 23;
            this.dataGridView21.Size = new System.Drawing.Size(740, 108);
            this.dataGridView21.TabIndex = 1;
            // 
            // NetFlashPFile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(782, 286);
            this.Controls.Add(this.WriteProgressBar);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cancle);
            this.Controls.Add(this.bt_write);
            this.Controls.Add(this.lb_WriteTag);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.WriteProgressLabel);
            this.Controls.Add(this.lb_times);
            this.Controls.Add(this.dataGridView21);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetFlashPFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "下载P文件";
            this.Load += new System.EventHandler(this.NetFlashPFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView21)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
