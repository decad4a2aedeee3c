/*
 * A borderless Windows Forms page with three test panels, each holding a start button, option
 * controls and a nested group of result text boxes. UpdateValueToWindow moves text onto the UI
 * thread through the updatevalue delegate. A single static UdsTester, shared by every instance of
 * this form, is stopped and disposed on closing, but only while a test is marked as begun.
 */
using Eol.Class;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace Eol.DCU70
{
    public class SCRActiveTest : Form
    {
        /// <summary>
        /// Signature the UI-thread writer must match; updatevalue has to be assigned before
        /// UpdateValueToWindow posts through it.
        /// </summary>
        public delegate void UpdateValue(TextBox ctrl, string txt);
        public UpdateValue updatevalue;
        /// <summary>
        /// Static, so every SCRActiveTest instance shares this one tester and its open state.
        /// </summary>
        public static UdsTester uds3 = new UdsTester("SCRActiveTest");
        bool isbegin = false;
        /// <summary>
        /// Background thread whose liveness FormClosing checks before waiting on it.
        /// </summary>
        Thread td;
        byte ABchoiceindex = 0xFF; byte Abchoice = 0x01;

        private IContainer components = null;
        private GroupBox gb_byx;
        private Label label2;
        private RadioButton rb2;
        private RadioButton rb1;
        private ComboBox bzkb;
        private Label label1;
        private Label label3;
        private Button byxcs;
        private Label label4;
        private TextBox tb_zkb;
        private Label label5;
        private TextBox tb_byl;
        private GroupBox groupBox1;
        private Label label6;
        private TextBox tb_zdfx;
        private TextBox tb_cssj;
        private Label label7;
        private GroupBox gb_pzcs;
        private Label label10;
        private Button bt_pzcs;
        private ComboBox cb_pzzkb;
        private Label label8;
        private GroupBox groupBox2;
        private TextBox tb_pzzkb;
        private Label label9;
        private GroupBox gb_jrcs;
        private Button bt_jrcs;
        private CheckBox cb_nsxjr;
        private CheckBox cb_bjrqjr;
        private CheckBox cb_nsgljr;
        private TextBox tb_pzgzzt;
        private Label label11;
        private Label label14;
        private GroupBox groupBox3;
        private TextBox tb_jrcssj;
        private Label label15;
        private TextBox tb_jrgzzt;
        private Label label13;
        private TextBox tb_jrbj;
        private Label label12;
        private TextBox tb_pzsj;
        private Label label16;

        public SCRActiveTest()
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;
            // Runs after InitializeComponent so the styling reaches controls that already exist.
            SetForm.ChangeControlStyle(this);
        }
        private void SCRActiveTest_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pairs tb[i] with value[i], so value needs at least as many entries as tb. BeginInvoke
        /// queues each write and returns at once. If the handle is not yet created or was lost
        /// mid-loop, the remaining writes are dropped silently.
        /// </summary>
        private void UpdateValueToWindow(TextBox[] tb, string[] value)
        {
            for (int i = 0; i < tb.Length; i++)
            {
                if (!this.IsHandleCreated) return;
                this.BeginInvoke(updatevalue, tb[i], value[i]);
            }
        }
        private void byxcs_Click(object sender, EventArgs e)
        {

        }
        private void Thread_byx()
        {
        }

        private void bt_pzcs_Click(object sender, EventArgs e)
        {
        }

        private void Thread_pzcs()
        {
        }

        private void bt_jrcs_Click(object sender, EventArgs e)
        {
        }

        private void Thread_jrcs()
        {
        }

        private void SetEnable(bool b)
        {
        }
        private void SCRActiveTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing does nothing unless a test was marked as begun, so the shared tester stays
            // open otherwise.
            if (isbegin)
            {
                isbegin = false;
                if (td!=null && td.IsAlive)
                {
                    // Join blocks the closing UI thread until td finishes.
                    td.Join();
                    td.Abort();
                }
                // The shared tester is released only when it reports itself open.
                if (uds3.isopen)
                {
                    uds3.StopThread();
                    uds3.Dispose();
                }
            }
        }

        private void SCRActiveTest_Deactivate(object sender, EventArgs e)
        {
        }

        private void SCRActiveTest_Activated(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three panels and wires each button's Click, plus the form's Load, Activated,
        /// Deactivate and FormClosing events. Layout is suspended while children are added and
        /// resumed inner groups first.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_byx = new GroupBox();
            this.label2 = new Label();
            this.rb2 = new RadioButton();
            this.rb1 = new RadioButton();
            this.bzkb = new ComboBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.byxcs = new Button();
            this.label4 = new Label();
            this.tb_zkb = new TextBox();
            this.label5 = new Label();
            this.tb_byl = new TextBox();
            this.groupBox1 = new GroupBox();
            this.label6 = new Label();
            this.tb_zdfx = new TextBox();
            this.tb_cssj = new TextBox();
            this.label7 = new Label();
            this.gb_pzcs = new GroupBox();
            this.label10 = new Label();
            this.bt_pzcs = new Button();
            this.cb_pzzkb = new ComboBox();
            this.label8 = new Label();
            this.groupBox2 = new GroupBox();
            this.tb_pzzkb = new TextBox();
            this.label9 = new Label();
            this.gb_jrcs = new GroupBox();
            this.bt_jrcs = new Button();
            this.cb_nsxjr = new CheckBox();
            this.cb_bjrqjr = new CheckBox();
            this.cb_nsgljr = new CheckBox();
            this.tb_pzgzzt = new TextBox();
            this.label11 = new Label();
            this.label14 = new Label();
            this.groupBox3 = new GroupBox();
            this.tb_jrcssj = new TextBox();
            this.label15 = new Label();
            this.tb_jrgzzt = new TextBox();
            this.label13 = new Label();
            this.tb_jrbj = new TextBox();
            this.label12 = new Label();
            this.tb_pzsj = new TextBox();
            this.label16 = new Label();
            this.gb_byx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_pzcs.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_jrcs.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tb_zkb);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tb_byl);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tb_zdfx);
            this.groupBox1.Controls.Add(this.tb_cssj);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            this.byxcs.Name = "byxcs";
            this.byxcs.UseVisualStyleBackColor = true;
            this.byxcs.Click += new EventHandler(this.byxcs_Click);

            this.gb_byx.Controls.Add(this.label2);
            this.gb_byx.Controls.Add(this.rb2);
            this.gb_byx.Controls.Add(this.rb1);
            this.gb_byx.Controls.Add(this.bzkb);
            this.gb_byx.Controls.Add(this.label1);
            this.gb_byx.Controls.Add(this.label3);
            this.gb_byx.Controls.Add(this.byxcs);
            this.gb_byx.Controls.Add(this.groupBox1);
            this.gb_byx.Name = "gb_byx";
            this.gb_byx.TabStop = false;

            this.groupBox2.Controls.Add(this.tb_pzzkb);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tb_pzgzzt);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.tb_pzsj);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;

            this.bt_pzcs.Name = "bt_pzcs";
            this.bt_pzcs.UseVisualStyleBackColor = true;
            this.bt_pzcs.Click += new EventHandler(this.bt_pzcs_Click);

            this.gb_pzcs.Controls.Add(this.label10);
            this.gb_pzcs.Controls.Add(this.bt_pzcs);
            this.gb_pzcs.Controls.Add(this.cb_pzzkb);
            this.gb_pzcs.Controls.Add(this.label8);
            this.gb_pzcs.Controls.Add(this.groupBox2);
            this.gb_pzcs.Name = "gb_pzcs";
            this.gb_pzcs.TabStop = false;

            this.groupBox3.Controls.Add(this.tb_jrcssj);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.tb_jrgzzt);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.tb_jrbj);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;

            this.bt_jrcs.Name = "bt_jrcs";
            this.bt_jrcs.UseVisualStyleBackColor = true;
            this.bt_jrcs.Click += new EventHandler(this.bt_jrcs_Click);

            this.gb_jrcs.Controls.Add(this.bt_jrcs);
            this.gb_jrcs.Controls.Add(this.cb_nsxjr);
            this.gb_jrcs.Controls.Add(this.cb_bjrqjr);
            this.gb_jrcs.Controls.Add(this.cb_nsgljr);
            this.gb_jrcs.Controls.Add(this.label14);
            this.gb_jrcs.Controls.Add(this.groupBox3);
            this.gb_jrcs.Name = "gb_jrcs";
            this.gb_jrcs.TabStop = false;

            this.Controls.Add(this.gb_byx);
            this.Controls.Add(this.gb_pzcs);
            this.Controls.Add(this.gb_jrcs);
            this.Name = "SCRActiveTest";
            this.Text = "SCRActiveTest";
            this.Activated += new EventHandler(this.SCRActiveTest_Activated);
            this.Deactivate += new EventHandler(this.SCRActiveTest_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.SCRActiveTest_FormClosing);
            this.Load += new EventHandler(this.SCRActiveTest_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_jrcs.ResumeLayout(false);
            this.gb_jrcs.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_pzcs.ResumeLayout(false);
            this.gb_pzcs.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_byx.ResumeLayout(false);
            this.gb_byx.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
