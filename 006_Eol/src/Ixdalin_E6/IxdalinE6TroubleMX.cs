/*
 * Shows a borderless fault-detail dialog for a fault code and FMI pair. For codes in a fixed list,
 * it fills the dialog with signal names read from a SQL table, then moves matching fault objects
 * from one shared list to another. GetTroubleFromFile is the entry point: it checks the code
 * against StopEngineCodes, queries SYS_IXDALIN_63TROUBLECODE and closes the dialog with
 * DialogResult.OK. It then edits the static collections on IxdalinE6Control (E6TroubleMX,
 * UDS_22_DTCCode, lsdtcclass, lsdtcview), so every other user of that class sees the results.
 * IxdalinE6PFileWirte_LF holds the fields and handler signatures of a second form; its constructor
 * runs InitializeComponent and its Load handler calls Readvinandengineserialnumber.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using Eol.Class;
using Eol.eol_server;
using Eol.Model;

namespace Eol.Ixdalin_E6
{
    public class IxdalinE6TroubleMX : Form
    {
        /// <summary>
        /// IsStopEngineCode searches this with Array.IndexOf, so order is irrelevant and repeated
        /// entries such as P2564 don't change the result. Matching is exact and case-sensitive, so
        /// "p0601" is not found.
        /// </summary>
        private static readonly string[] StopEngineCodes = new string[]
        {
            "P0601", "P0602", "P0613", "P0614", "P062F", "P06A0", "P06A1", "P06A2", "P06A3", "P06A4",
            "P06A5", "P06A6", "P06C4", "P06C5", "P06CF", "P06D0", "P06DC", "P06DD", "P06EE", "P06EF",
            "P2563", "P2564", "P255D", "P255E", "P255F", "P2560", "P2565", "P2566", "P256F", "P2A88",
            "P2A89", "P2A86", "P2A87", "P266D", "P266E", "P266B", "P2667", "P266A", "P2662", "P2663",
            "P2666", "P2668", "P2669", "P2664", "P2665", "P266C", "P266F", "P2674", "P261C", "P261D",
            "P2564", "P2567", "P2568", "P2569", "P2621", "P2622", "P2623", "P2624", "P2625", "P2626",
            "P2631", "P2634", "P2635", "P2643", "P2644", "P2645", "P1508", "P1516", "P0078", "P0079",
            "P2614", "P2615", "P2638", "P2646", "P2637", "P2636", "P0646", "P0645", "P0648", "P064A",
            "P0651", "P0652", "P10AF", "P10B6", "P10B8", "P0562", "P0563", "P06D5", "P06D6", "P0527",
            "P060A", "P0634", "P068A", "P0685", "P0A08", "P0AE4", "P1523", "P0253", "P0254", "P0256",
            "P0258", "P025A", "P025C", "P025E", "P2146", "P2149", "P214C", "P214F", "P230A", "P230C",
            "P230D", "P230E", "P230F", "P2618", "P06F4", "P06FA", "P1385", "P1635", "P1636", "P0191",
            "P0192", "P0262", "P0263", "P0265", "P0266", "P0268", "P0269", "P0271", "P0272", "P0274",
            "P0275", "P0277", "P0278", "P025F", "P2564", "P2565", "P2567", "P2568", "P2569", "P2577",
            "P2578", "P0602", "P1516", "P0611", "P0575", "P0584", "P0564", "P0565", "P0571", "P0572",
            "P0582", "P0583", "P0585", "P0589", "P058E", "P058F", "P0704", "P0710", "P0711", "P0717",
            "P0720", "P0721", "P0722", "P0723", "P0724", "P0725", "P0726", "P0727", "P0728", "P0729",
            "P073A", "P0753", "P0758", "P0778", "P07A1", "P10AF", "P10B0", "P10B3", "P10BE", "P10BF",
            "P10E7", "P10E8", "P0527", "P0625", "P0626", "P062F", "P0631", "P0633", "P0685", "P0688",
            "P06A5", "P06A6", "P06DA", "P06DB", "P0B80", "P0B81", "P0C10", "P0C11", "P0A08", "P0AA6",
            "P0AA7", "P0AE5", "P1523", "P2146", "P2147", "P2149", "P214A", "P214C", "P214D", "P214F",
            "P2150", "P215C", "P215D", "P215F", "P2160", "P216C", "P216D", "P216F", "P2170", "P2184",
            "P2185", "P2187", "P2188", "P218A", "P218F", "P218C", "P2191", "P2254", "P2255", "P20EE",
            "P242F", "P2618", "P26C2", "P26C3", "P26C4", "P26C5", "P26C6", "P26C7", "P26D6", "P26E5"
        };

        /// <summary>
        /// Backing field of SignalID; no other member of this class reads or writes it.
        /// </summary>
        private string fff;

        /// <summary>
        /// Backing field of the FMI property. GetTroubleFromFile has a parameter of the same name
        /// that hides this property, so that method never reads or sets ffg.
        /// </summary>
        private string ffg;

        /// <summary>
        /// Backing field of DTCSnapshotRecord; nothing else in the class uses it.
        /// </summary>
        private string ffh;

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it unless
        /// something else sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        public string SignalID
        {
            get
            {
                return this.fff;
            }
            set
            {
                this.fff = value;
            }
        }
        public string FMI
        {
            get
            {
                return this.ffg;
            }
            set
            {
                this.ffg = value;
            }
        }
        public string DTCSnapshotRecord
        {
            get
            {
                return this.ffh;
            }
            set
            {
                this.ffh = value;
            }
        }
        public IxdalinE6TroubleMX()
        {
            this.InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Works only on codes in StopEngineCodes. For those it shows the pair, loads signal names,
        /// closes the form and then moves matching entries of E6TroubleMX into lsdtcclass. The form
        /// is closed before the list is edited, but the method keeps running to the end.
        /// </summary>
        public void GetTroubleFromFile(string code, string FMI)
        {
            // Every exception, whether from SQL, a cast or a null, is caught and discarded below.
            // Callers get no sign of failure, and any text already placed in the controls stays.
            try
            {
                // A null code returns false here, because the array holds no null, so the method
                // does nothing at all.
                bool flag = IxdalinE6TroubleMX.IsStopEngineCode(code);
                if (flag)
                {
                    // tb_ci is created hidden, so label5 and label6 are what actually show the
                    // code and FMI.
                    this.tb_ci.Text = code + "-" + FMI;
                    this.label5.Text = code;
                    this.label6.Text = FMI;
                    // E6TroubleMX holds fault objects, so a code_FMI string is never found in it:
                    // every stop-engine code is looked up and closes the dialog.
                    bool flag2 = !IxdalinE6Control.E6TroubleMX.Contains(code + "_" + FMI);
                    if (flag2)
                    {
                        // The connection is disposed when the using block ends, even after
                        // Close().
                        using (SqlConnection sqlConnection = new SqlConnection(Class.SYSConnection.UIconn))
                        {
                            sqlConnection.Open();
                            // Rows are appended after this text with "|" separators. For example,
                            // two rows with StringName "A" and "B" give "stop-engine|A|B".
                            this.textBox1.Text = "stop-engine";
                            // Set to true by the first row read; it decides whether the database
                            // warning below is shown.
                            bool flag3 = false;
                            using (SqlCommand sqlCommand = new SqlCommand("select * from SYS_IXDALIN_63TROUBLECODE where TroubleCode=@code and FMI=@fmi", sqlConnection))
                            {
                                // code cannot be null at this point. A null FMI is sent as "",
                                // which matches only rows whose FMI is an empty string.
                                sqlCommand.Parameters.AddWithValue("@code", code ?? "");
                                sqlCommand.Parameters.AddWithValue("@fmi", FMI ?? "");
                                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                                {
                                    while (sqlDataReader.Read())
                                    {
                                        string text = this.textBox1.Text;
                                        this.textBox1.Text = string.Format("{0}|{1}", text, sqlDataReader["StringName"].ToString());
                                        flag3 = true;
                                    }
                                }
                            }
                            bool flag4 = !flag3;
                            if (flag4)
                            {
                                // Shown when no row matches the pair. The UI connection is then
                                // closed, yet the dialog still closes with OK just below.
                                MessageBox.Show("Are you sure you read the new UIDataBase.mdb? \r\nRead the old database. \r\n Please use the latest database.Copy the file directly to the EolMdb file.", "Prompt");
                                Class.SYSConnection.Close_UIconn();
                            }
                            // Close() does not leave this method: after the using block ends,
                            // control falls through to the loop over E6TroubleMX.
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                    }
                    // Walking from the end lets RemoveAt(i) run without skipping entries. With
                    // Count 3, removing index 2 leaves indexes 0 and 1 where the loop still
                    // expects them.
                    for (int i = IxdalinE6Control.E6TroubleMX.Count - 1; i >= 0; i--)
                    {
                        // Every element is cast to IxdalinE6DTCClass. An element of another type
                        // throws InvalidCastException, which the outer catch swallows, ending the
                        // loop early with earlier moves already done.
                        bool flag5 = IxdalinE6Control.UDS_22_DTCCode.Contains(((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).DTCCode);
                        if (flag5)
                        {
                            bool flag6 = ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).DTCCode.Equals(code);
                            if (flag6)
                            {
                                bool flag7 = ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).FMI.Equals(FMI);
                                // An entry moves only when all three checks hold: its DTCCode is
                                // in UDS_22_DTCCode, it equals code and its FMI equals FMI. Its
                                // detail fields are blanked to "" first.
                                if (flag7)
                                {
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Status = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).SYSID = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Count = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Km = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Time = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Bm = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Jz = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).Dz = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).BMStatus = "";
                                    ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).BMDCM = "";
                                    // The same object is added, not a copy, so lsdtcclass holds
                                    // the blanked entry.
                                    IxdalinE6Control.lsdtcclass.Add(IxdalinE6Control.E6TroubleMX[i]);
                                    // Each moved entry appends "code fmi;". For example, P0601
                                    // with FMI 3 adds "P0601 3;".
                                    IxdalinE6Control.lsdtcview += ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).DTCCode + " " + ((IxdalinE6DTCClass)IxdalinE6Control.E6TroubleMX[i]).FMI + ";";
                                    // Removal comes after both appends because the element is read
                                    // through E6TroubleMX[i].
                                    IxdalinE6Control.E6TroubleMX.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// button1 is created hidden, so this runs only after the button is made visible and
        /// clicked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// Lays out a 370x272 form with no border. tb_ps, label1, label2, label3, tb_ci, tb_pcs and
        /// button1 start hidden, leaving pictureBox1, label5, label6 and the disabled textBox1
        /// visible. textBox1 has the same location and size as the hidden tb_ps.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IxdalinE6TroubleMX));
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
            base.SuspendLayout();
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(23, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0, 12);
            this.label4.TabIndex = 6;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Eol.Properties.Resources._1312122;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(3, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(65, 68);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.tb_ps.BorderStyle = BorderStyle.FixedSingle;
            this.tb_ps.Location = new Point(119, 135);
            this.tb_ps.Multiline = true;
            this.tb_ps.Name = "tb_ps";
            this.tb_ps.Size = new Size(229, 125);
            this.tb_ps.TabIndex = 12;
            this.tb_ps.TextAlign = HorizontalAlignment.Center;
            this.tb_ps.Visible = false;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(31, 154);
            this.label3.Name = "label3";
            this.label3.Size = new Size(83, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "Signal Name:";
            this.label3.Visible = false;
            this.tb_ci.BorderStyle = BorderStyle.FixedSingle;
            this.tb_ci.Location = new Point(88, 41);
            this.tb_ci.Name = "tb_ci";
            this.tb_ci.Size = new Size(92, 21);
            this.tb_ci.TabIndex = 14;
            this.tb_ci.TextAlign = HorizontalAlignment.Center;
            this.tb_ci.Visible = false;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(32, 44);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "DTC Code:";
            this.label2.Visible = false;
            this.tb_pcs.BorderStyle = BorderStyle.FixedSingle;
            this.tb_pcs.Location = new Point(272, 41);
            this.tb_pcs.Name = "tb_pcs";
            this.tb_pcs.Size = new Size(76, 21);
            this.tb_pcs.TabIndex = 16;
            this.tb_pcs.TextAlign = HorizontalAlignment.Center;
            this.tb_pcs.Visible = false;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(215, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "FMI Code";
            this.label1.Visible = false;
            this.button1.Location = new Point(227, 110);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Enter";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.textBox1.BackColor = SystemColors.Window;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(119, 135);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(229, 125);
            this.textBox1.TabIndex = 18;
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(311, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(11, 12);
            this.label6.TabIndex = 20;
            this.label6.Text = "0";
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(143, 45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(11, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "0";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(370, 272);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.tb_pcs);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tb_ci);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tb_ps);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.textBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "IxdalinE6TroubleMX";
            this.Text = "Fault detail";
            base.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returns true only for an exact entry of StopEngineCodes; null or unlisted codes give
        /// false.
        /// </summary>
        private static bool IsStopEngineCode(string code)
        {
            return Array.IndexOf(StopEngineCodes, code) >= 0;
        }
    }
    public partial class IxdalinE6PFileWirte_LF : Form
    {
        /// <summary>
        /// Implicit values: Data = 0, Code = 1, Code_Data = 2.
        /// </summary>
        public enum FlshTypeS
        {

            Data,

            Code,

            Code_Data
        }

        /// <summary>
        /// Held as an int, not as FlshTypeS, so any int can be stored.
        /// </summary>
        private int FlashType;

        private Eol.Class.Flash.ErrorCode ec;

        private Eol.Class.Flash.ErrorCode errcode;

        private string packageerrtimes;

        private string zczflag;

        private string v685flag;

        private ulong timers;

        private System.ComponentModel.IContainer components;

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

        private ColumnHeader datetime;

        private ColumnHeader size;

        private ImageList imageList1;

        private Button button1;

        private Label lb_state;

        private RadioButton datacode2;

        private RadioButton datset2;

        private Label label1;
        private Service fw;
        public delegate void UpdatErrinfo(string msg);
        /// <summary>
        /// Starts as null; invoking it before a handler is assigned throws NullReferenceException,
        /// so callers must check it first.
        /// </summary>
        public IxdalinE6PFileWirte_LF.UpdatErrinfo uperr = null;

        /// <summary>
        /// Built once when the type is first used, from the current user's roaming application-data
        /// folder followed by Common Files\EOL\EolDataSysE6.dll.
        /// </summary>
        public static string CJHPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Common Files\\EOL\\EolDataSysE6.dll";

        /// <summary>
        /// No thread exists until one is assigned; the field stays null after construction.
        /// </summary>
        private Thread downThread = null;

        /// <summary>
        /// Holds the moment this form instance was constructed.
        /// </summary>
        private DateTime lsdatetime = DateTime.Now;

        private byte[] pfile;

        /// <summary>
        /// Starts at 0 for each new instance, like pg, tryagain and flashtime below.
        /// </summary>
        private int i = 0;

        private int pg = 0;

        /// <summary>
        /// Stays null until assigned, so readers must check it before indexing.
        /// </summary>
        private string[] PfileLines = null;

        private string eightnumbersvin = "";

        private string engineserialnumber = "";

        private int tryagain = 0;

        private string ls_pfileno = "";

        private int flashtime = 0;

        private string cjh = "";

        private bool isECU_000 = false;

        private string ls_oldpfileno = "";

        private string lscph = "";

        private string lsreason = "";

        private string lsPfilePath;

        private string ls_sobPFilePath;

        public IxdalinE6PFileWirte_LF()
        {
            this.InitializeComponent();
        }
        private void exit_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Runs Readvinandengineserialnumber when the form loads.
        /// </summary>
        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
            this.Readvinandengineserialnumber();
        }
        private void Readvinandengineserialnumber()
        {
        }
        private void closed2(Eol.Class.Flash.ErrorCode err)
        {
        }
        private void btll1_Click(object sender, EventArgs e)
        {
            // Passes an empty path to SetFiles.
            this.SetFiles("");
        }
        private void SetFiles(string paths)
        {
        }
        private string ReadSACVIN()
        {
            return null;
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
        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Disposes components only when called from Dispose() and the container exists;
        /// base.Dispose always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
        }
    }
}
