using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System;

namespace Eol.ELVORA
{
    partial class ELVORA_Routine
    {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(1, 92);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Gray;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Silver;
            this.splitContainer1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(5, 0);
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

            // comboBox1
            this.comboBox1.Name = "comboBox1";

            // label2
            this.label2.Text = "6378";
            this.label2.Location = new System.Drawing.Point(755, 23);
            this.label2.Size = new System.Drawing.Size(78, 15);
            this.label2.Font = new Font("Arial", 9);
            this.label2.Visible = false;

            // textBox1
            this.textBox1.Text = "5";
            this.textBox1.Location = new System.Drawing.Point(571, 22);
            this.textBox1.Size = new System.Drawing.Size(178, 18);
            this.textBox1.Font = new Font("Arial", 9);
            this.textBox1.Visible = false;

            // label1
            this.label1.Text = "周期";
            this.label1.Location = new System.Drawing.Point(487, 23);
            this.label1.Size = new System.Drawing.Size(78, 15);
            this.label1.Font = new Font("Arial", 9);
            this.label1.Visible = false;

            // button3
            this.button3.Text = "Repeat";
            this.button3.Location = new System.Drawing.Point(363, 14);
            this.button3.Size = new System.Drawing.Size(112, 44);
            this.button3.BackColor = System.Drawing.Color.Gainsboro;
            this.button3.Click += new System.EventHandler(this.button3_Click);

            // button2
            this.button2.Text = "数据读取";
            this.button2.Location = new System.Drawing.Point(232, 14);
            this.button2.Size = new System.Drawing.Size(112, 44);
            this.button2.BackColor = System.Drawing.Color.Gainsboro;
            this.button2.Click += new System.EventHandler(this.button2_Click);

            // button1
            this.button1.Text = "新增";
            this.button1.Location = new System.Drawing.Point(101, 14);
            this.button1.Size = new System.Drawing.Size(112, 44);
            this.button1.BackColor = System.Drawing.Color.Gainsboro;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            // ELVORA_Routine
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 23F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1141, 680);
            this.Font = new System.Drawing.Font("宋体", 10F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ELVORA_Routine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请参数";
            this.Load += new System.EventHandler(this.Form2_Load);
        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
    }
}
