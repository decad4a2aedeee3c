/*
 * Shows a window describing a diagnostic fault for a given code and failure mode, with the text
 * looked up in an XML parameter file under the current path. GetTroubleFromFile loads that file,
 * compares the code and mode against one configured fault entry, and picks one of two lookups. A
 * match shows the description stored under the code. Any other pair shows the mode's description
 * followed by a suffix taken from the shared WorkFlowForm.uds string. The close button only hides
 * the window, so the same instance can be filled and shown again.
 */
using Eol.Document;
using Eol.LogControl;
using Eol.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eol.Ixdalin_CN6
{
    /// <summary>
    /// 故障码完整描述信息界面
    /// </summary>
    public class Ixdalin_CN6_TroubleMX : Form
    {
        private IContainer components;
        private Label label4;
        private PictureBox pictureBox1;
        private TextBox tb_ps;
        private Label label3;
        private TextBox tb_ci;
        private Label label2;
        private TextBox tb_pcs;
        private Label label1;
        private Button button1;
        private TextBox textBox1;
        private Label label6;
        private Label label5;
        public string SignalID { get; set; }
        public string FMI { get; set; }
        public string DTCSnapshotRecord { get; set; }

        public Ixdalin_CN6_TroubleMX()
        {
            this.InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every path that returns normally writes tb_pcs and then calls Show. An exception is only
        /// logged, and the window stays as it was.
        /// </summary>
        public void GetTroubleFromFile(string code, string FMI)
        {
            string text = Ft_GlobalVar.getInstance().CurrentPath + "EOL2009TestParam\\Obvavex_EP52_DCT_Param.xml";
            if (File.Exists(text))
            {
                try
                {
                    EolDocument eolDocument = new EolDocument(text);
                    // GetParameterList returns a Hashtable, and the casts below assume string
                    // values. A missing key yields null, which leads to the fallback messages
                    // further down.
                    Hashtable parameterList = eolDocument.GetParameterList("DCT_OCUDS_Fault");
                    string text2 = (string)parameterList["SignalID"];
                    string code2 = (string)parameterList["FMI"];
                    Hashtable hashtable;
                    // The non-short-circuit & evaluates both comparisons. If code is null, Equals
                    // throws and the catch handles it.
                    if (code.Equals(text2) & string.Equals(FMI, code2))
                    {
                        hashtable = eolDocument.GetParameterList("TroubleDes");
                        // The description is keyed by the code itself. A null or empty entry shows
                        // the "no information" text instead.
                        string text3 = (string)hashtable[code];
                        bool flag = !string.IsNullOrEmpty(text3);
                        if (flag)
                        {
                            this.tb_pcs.Text = text3;
                        }
                        else
                        {
                            this.tb_pcs.Text = "没有当前故障码的信息！";
                        }
                        base.Show();
                    }
                    else
                    {
                        // The mode description is keyed by FMI, and text5 is appended to it.
                        hashtable = eolDocument.GetParameterList("FMI");
                        string text4 = (string)hashtable[FMI];
                        string text5 = "";
                        // A '|' in uds means it holds several "key:value" segments, for example
                        // "A1:x?y|B2:z". With code "A1" this gives text5 = "x·y".
                        bool flag2 = WorkFlowForm.uds.IndexOf("|") > -1;
                        if (flag2)
                        {
                            string[] array = WorkFlowForm.uds.Split(new char[]
                            {
                                '|'
                            });
                            int num = 0;
                            while (num < array.Length)
                            {
                                // The key before ':' must equal code exactly; the first such
                                // segment wins.
                                bool flag3 = string.Equals(array[num].Split(new char[]
                                {
                                    ':'
                                })[0].Trim(), code);
                                if (flag3)
                                {
                                    // Only the text between the first and second ':' is kept.
                                    text5 = array[num].Split(new char[]
                                    {
                                        ':'
                                    })[1];
                                    bool flag4 = text5.IndexOf("?") >= 0;
                                    if (flag4)
                                    {
                                        text5 = text5.Replace("?", "·");
                                    }
                                    break;
                                }
                                num++;
                            }
                        }
                        else
                        {
                            // Without '|', the value after the first ':' is taken whatever its key
                            // is. If uds has no ':', indexing [1] throws, and the catch logs it.
                            text5 = WorkFlowForm.uds.Split(new char[]
                            {
                                ':'
                            })[1];
                        }
                        // If the mode description is missing, the suffix is discarded along with
                        // it.
                        bool flag5 = !string.IsNullOrEmpty(text4);
                        if (flag5)
                        {
                            this.tb_pcs.Text = text4 + text5;
                        }
                        else
                        {
                            this.tb_pcs.Text = "没有当前故障诊断模式的信息！";
                        }
                        base.Show();
                    }
                }
                catch (Exception theEx)
                {
                    // Any failure while parsing or looking up is logged with the exception, and
                    // the window is not shown.
                    EOLLog.Default.Error("故障诊断【ObdTroubleMX.GetTroubleFromFile】 读取故障信息出错！", theEx);
                }
            }
            else
            {
                this.tb_pcs.Text = "没有读取到相应的参数配置文件！";
                base.Show();
            }
        }

        /// <summary>
        /// Hide keeps the form and its controls alive, so a later GetTroubleFromFile call can show
        /// it again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            base.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the window at a fixed 594×562 client size, with minimize and maximize turned
        /// off. Only the close button has a click handler, and only tb_pcs is written by the code
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new Label();
            this.pictureBox1 = new PictureBox();
            this.tb_ps = new TextBox();
            this.label3 = new Label();
            this.tb_ci = new TextBox();
            this.label2 = new Label();
            this.tb_pcs = new TextBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.Location = new Point(71, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(199, 27);
            this.label4.TabIndex = 22;
            this.label4.Text = "故障诊断码明细";
            this.pictureBox1.Image = Resources._250110;
            this.pictureBox1.Location = new Point(12, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(42, 39);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.tb_ps.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tb_ps.Location = new Point(13, 217);
            this.tb_ps.Multiline = true;
            this.tb_ps.Name = "tb_ps";
            this.tb_ps.Size = new Size(567, 178);
            this.tb_ps.TabIndex = 17;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 198);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 14);
            this.label3.TabIndex = 16;
            this.label3.Text = "故障诊断码:";
            this.tb_ci.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tb_ci.Location = new Point(94, 192);
            this.tb_ci.Name = "tb_ci";
            this.tb_ci.Size = new Size(123, 23);
            this.tb_ci.TabIndex = 15;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 400);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "故障信息：";
            this.tb_pcs.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tb_pcs.Location = new Point(17, 420);
            this.tb_pcs.Multiline = true;
            this.tb_pcs.Name = "tb_pcs";
            this.tb_pcs.Size = new Size(569, 100);
            this.tb_pcs.TabIndex = 13;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(12, 81);
            this.label1.Name = "label1";
            this.label1.Size = new Size(588, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "故障诊断码: 故障诊断码Bosch_CN6_LDevCtrl_DisplayCAN_LPI_FuelLevelLow(23452)故障环境数据集：\t\t\t\t\t\t\t";
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.button1.Location = new Point(504, 529);
            this.button1.Name = "button1";
            this.button1.Size = new Size(81, 28);
            this.button1.TabIndex = 11;
            this.button1.Text = "关闭";
            this.button1.Click += this.button1_Click;
            this.textBox1.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.textBox1.Location = new Point(318, 191);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(123, 23);
            this.textBox1.TabIndex = 23;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(257, 198);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 14);
            this.label6.TabIndex = 24;
            this.label6.Text = "故障模式:";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label5.Location = new Point(267, 80);
            this.label5.Name = "label5";
            this.label5.Size = new Size(220, 23);
            this.label5.TabIndex = 25;
            this.label5.Text = "文档中没有找到对应的填入描述";
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(594, 562);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.tb_ps);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.tb_ci);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tb_pcs);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.button1);
            base.Icon = (Icon)Resources.ResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Ixdalin_CN6_TroubleMX";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "故障诊断码明细";
            base.Load += this.Form1_Load;
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
