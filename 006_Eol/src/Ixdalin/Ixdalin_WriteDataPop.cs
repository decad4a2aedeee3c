/*
 * Defines a small borderless dialog with a caption label, one text box and two buttons, centred
 * over its parent window. InitializeComponent creates the controls and wires both buttons' Click
 * events and the form's Load event to handlers. The public properties hold strings and a length
 * byte that a caller can set or read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Eol.Ixdalin
{
    public class Ixdalin_WriteDataPop : Form
    {
        private IContainer components;
        private Label lb_pid;
        private TextBox textBox1;
        private Button btwrite;
        private Button exit;

        public Ixdalin_WriteDataPop()
        {
            this.InitializeComponent();
        }

        public string IDNames
        {
            get;
            set;
        }

        public string Command1
        {
            get;
            set;
        }

        public string Command2
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        public byte len
        {
            get;
            set;
        }

        public string code
        {
            get;
            set;
        }

        private void exit_Click(object sender, EventArgs e)
        {
        }

        private int SetIDString(string com1, string com2, byte len, string names)
        {
            return default(int);
        }

        private void btwrite_Click(object sender, EventArgs e)
        {
        }

        private void VCU_WriteData_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Owned components are released only on explicit disposal (disposing is true), while the
        /// base class is always given the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are configured so it is computed once at the end.
        /// FormBorderStyle.None removes the title bar and close box, so the Text caption is never
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_pid = new Label();
            this.textBox1 = new TextBox();
            this.btwrite = new Button();
            this.exit = new Button();
            base.SuspendLayout();
            this.lb_pid.AutoSize = true;
            this.lb_pid.BackColor = Color.Transparent;
            this.lb_pid.Location = new Point(29, 42);
            this.lb_pid.Name = "lb_pid";
            this.lb_pid.Size = new Size(41, 12);
            this.lb_pid.TabIndex = 0;
            this.lb_pid.Text = "条码：";
            this.textBox1.Location = new Point(90, 39);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(170, 21);
            this.textBox1.TabIndex = 19;
            this.btwrite.Location = new Point(35, 100);
            this.btwrite.Name = "btwrite";
            this.btwrite.Size = new Size(80, 30);
            this.btwrite.TabIndex = 20;
            this.btwrite.Text = "设置相连";
            this.btwrite.UseVisualStyleBackColor = true;
            this.btwrite.Click += new EventHandler(this.btwrite_Click);
            this.exit.Location = new Point(160, 100);
            this.exit.Name = "exit";
            this.exit.Size = new Size(80, 30);
            this.exit.TabIndex = 21;
            this.exit.Text = "退出";
            this.exit.UseVisualStyleBackColor = true;
            this.exit.Click += new EventHandler(this.exit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(208, 213, 234);
            base.ClientSize = new Size(284, 141);
            base.Controls.Add(this.exit);
            base.Controls.Add(this.btwrite);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.lb_pid);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Ixdalin_WriteDataPop";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "样例VCU写入某DID";
            base.Load += new EventHandler(this.VCU_WriteData_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
