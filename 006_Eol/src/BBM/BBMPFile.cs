/*
 * A modal dialog that flashes a P file over USB on a background thread and reports the result to
 * its caller. On load it lists the subfolders of MyDataFile, and Browse copies a chosen file into
 * GlobalParameter.Ppath before listing that folder's subfolders. Write or Start launch one thread
 * that runs Flash.WriteBBM_WDH, marshals progress and result onto the UI thread, raises updata,
 * then queues closed2. closed2 stores the result in UciMicroBbm.BBMPfileret and closes the form.
 * Every close goes through a confirmation prompt, which aborts a running thread and writes a
 * cancellation record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Eol.Class;
using static Eol.Class.Flash;
using System.Threading;
using System.IO;
using System.Media;

namespace Eol.BBM
{
    /// <summary>
    /// form to flash P
    /// </summary>
    public partial class BBMPFile : Form
    {
        /// <summary>
        /// updata receives the final ErrorCode from the write thread, or TerminateByForce when a
        /// confirmed close aborts a running write.
        /// </summary>
        public delegate void Updatadata(Eol.Class.Flash.ErrorCode msg);
        public delegate void UpdatErrinfo(string msg);

        public Updatadata updata;
        /// <summary>
        /// Background write thread; WriteDcu_USB starts a new one only when none is alive, and
        /// FormClosing may abort it.
        /// </summary>
        private Thread m_WriteDcu;
        /// <summary>
        /// Start time for the elapsed seconds shown after a write and for log entries; reset on
        /// Load and after Browse.
        /// </summary>
        private DateTime CurrDateTime = DateTime.Now;

        private string PFileNames = "";
        /// <summary>
        /// Progress percent, written by WriteBBM_WDH through its ref parameter and read once after
        /// the call for display.
        /// </summary>
        int per = 0;

        /// <summary>
        /// 文件路径
        /// </summary>
        public string MyDataFile { get; set; }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string MyDBPath { get; set; }

        /// <summary>
        /// Result of the last write, shown in lb_state and passed to updata and closed2.
        /// </summary>
        private ErrorCode ec = ErrorCode.操作成功;
        public UpdatErrinfo uperr;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label lb_WriteTag;
        private System.Windows.Forms.TextBox tb_file;
        private System.Windows.Forms.Label WriteProgressLabel;
        private System.Windows.Forms.ProgressBar WriteProgressBar;
        private System.Windows.Forms.Button bt_write;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cancle;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lb_times;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader pfileno;
        private System.Windows.Forms.ColumnHeader filename;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader date;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ColumnHeader size;
        private System.Windows.Forms.Label lb_state;

        /// <summary>
        /// Close raises FormClosing, so the confirmation prompt also appears here; if the user
        /// picks Cancel the dialog stays open, though BBMPfileret is already set.
        /// </summary>
        public void closed2(ErrorCode err)
        {
            UciMicroBbm.BBMPfileret = err;
            this.Close();
        }

        public BBMPFile()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 开始刷写数据按钮事件处理程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WriteDcuButton_Click(object sender, EventArgs e)
        {
            // Disabling the buttons blocks further clicks on them while the write runs.
            bt_write.Text = "Stop";
            bt_write.Enabled = false;
            button1.Enabled = false;
            button2.Enabled = false;
            WriteDcu_USB();
        }

        //USB 读写
        private void WriteDcu_USB()
        {
            // At most one write thread runs; a second request while one is alive is ignored.
            if ((this.m_WriteDcu != null) && this.m_WriteDcu.IsAlive)
            {
                return;
            }
            this.m_WriteDcu = new Thread(new System.Threading.ThreadStart(this.WriteDcu_Steps));
            this.m_WriteDcu.Start();
        }

        /// <summary>
        /// The write thread: flashes the chosen P file (MyDataFile) through Flash.WriteBBM_WDH,
        /// shows its progress, result and time, reports the result through updata and closes the
        /// dialog through closed2.
        /// </summary>
        private void WriteDcu_Steps()
        {
            // Kept in a field so FormClosing can name the file in its cancellation record.
            PFileNames = MyDataFile;
            ErrorCode ecode = ErrorCode.操作成功;
            // Blocks this thread until flashing ends; the return value becomes ec, and per is
            // filled through ref.
            ec = new Flash().WriteBBM_WDH(ref per, PFileNames, new DiagnosticClient(), ref ecode);
            // FormClosing writes this text to the log if the write is later aborted.
            UciBbm.message = ec.ToString();
            // Controls may only be touched on the UI thread; Invoke waits until these updates are
            // done.
            this.Invoke((MethodInvoker)delegate
            {
                // Clamped to the bar's range, which is 0–100 by default: per 105 shows 100, and
                // per −3 shows 0.
                WriteProgressBar.Value = Math.Max(WriteProgressBar.Minimum, Math.Min(WriteProgressBar.Maximum, per));
                WriteProgressLabel.Text = per + "%";
                lb_state.Text = ec.ToString();
                // Seconds since CurrDateTime with one decimal, e.g. 12.34 s shows as "12.3 s".
                lb_times.Text = (DateTime.Now - this.CurrDateTime).TotalSeconds.ToString("0.0") + " s";
            });
            updata?.Invoke(ec);
            // BeginInvoke queues the close without waiting, so this thread can finish while the UI
            // thread runs closed2.
            this.BeginInvoke((MethodInvoker)delegate { closed2(ec); });
        }

        private void CANFlashData_Load(object sender, EventArgs e)
        {
            per = 0;
            this.CurrDateTime = DateTime.Now;
            // Here MyDataFile is read as a directory whose subfolders are listed.
            SetRoot(MyDataFile);       //USB 写 p file
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds one row per subfolder that holds at least one file. Each row shows the folder
        /// name, then the name, size and last write time of the first file from GetFiles; the break
        /// stops after that file. Folders with no files get no row.
        /// </summary>
        private void SetRoot(string filename)
        {
            this.listView1.Items.Clear();
            // GetDirectories runs outside the try, so a missing path throws to the caller instead
            // of showing a message box.
            DirectoryInfo[] infos = new DirectoryInfo(filename).GetDirectories();
            try
            {
                foreach (var item in infos)
                {
                    ListViewItem vit = new ListViewItem();
                    //第一列内容，字体，颜色
                    vit.Text = item.Name;
                    vit.ImageIndex = 0;
                    //创建列
                    foreach (FileInfo fff in item.GetFiles())
                    {
                        ListViewItem.ListViewSubItem subitem1 = new ListViewItem.ListViewSubItem();
                        subitem1.Text = fff.Name;
                        vit.SubItems.Add(subitem1);

                        ListViewItem.ListViewSubItem subitem2 = new ListViewItem.ListViewSubItem();
                        subitem2.Text = FindCtl.FormatFileSize(fff.Length);
                        vit.SubItems.Add(subitem2);

                        ListViewItem.ListViewSubItem subitem3 = new ListViewItem.ListViewSubItem();
                        subitem3.Text = fff.LastWriteTime.ToString();
                        vit.SubItems.Add(subitem3);
                        this.listView1.Items.Add(vit);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the progress labels and uses the same guarded start as Write, but leaves the
        /// buttons enabled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.lb_WriteTag.Visible = true;
            this.WriteProgressLabel.Visible = true;
            WriteDcu_USB();
        }

        private void cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void CANFlashPFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including closed2 and the Cancel button; choosing Cancel keeps
            // the form open.
            if (DialogResult.OK == MessageBox.Show("Stopping refreshes may cause damage to the controller" + "," + " Would you like to ?", "", MessageBoxButtons.OKCancel))
            {
                // The abort and the cancellation record happen only when a write thread is still
                // alive; otherwise OK simply closes.
                if ((this.m_WriteDcu != null) && this.m_WriteDcu.IsAlive)
                {
                    //允许此线程被立马终止
                    this.m_WriteDcu.Abort();
                    //强制释放内存
                    this.m_WriteDcu = null;
                    //音频提示刷写被强制终止
                    SystemSounds.Asterisk.Play();
                    ErrorCode result = new ErrorCode();
                    result = ErrorCode.TerminateByForce;
                    updata(result);

                    // The file is deleted and then created again, so afterwards it holds only this
                    // cancellation entry.
                    if (File.Exists(GlobalParameter.DllPath + GlobalParameter.StrNewData))
                    {
                        File.Delete(GlobalParameter.DllPath + GlobalParameter.StrNewData);
                    }
                    MyCommon.Common.LogWriter.LogAction("USB writting Pfile  ", "failed result =" + "" + UciBbm.message, DateTime.Now, this.CurrDateTime);
                    FileStream fs1 = new FileStream(GlobalParameter.DllPath + GlobalParameter.StrNewData, FileMode.Create);
                    // Encoding.Unicode writes UTF-16 text.
                    StreamWriter sw = new StreamWriter(fs1, Encoding.Unicode);
                    sw.WriteLine("BBmPFileflash @ " + this.CurrDateTime + "  -File@: " + this.PFileNames);
                    sw.WriteLine("@@@@@@@@@@@@@@@@@@");
                    sw.WriteLine("BBmPFileflash Canceled...... ");
                    sw.WriteLine("\t\t\t\t  ------------------ " + DateTime.Now.ToString());
                    sw.Close();
                    fs1.Close();

                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //获取或设置对话框标题
            openFileDialog.Title = "Open File";
            //获取或设置表示所选文件是否只能为只读的值
            openFileDialog.ReadOnlyChecked = false;
            // Returns without changes when the file dialog is dismissed.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return; //没有选择路径
            }
            MyDataFile = openFileDialog.FileName;
            per = 0;
            FileInfo info = new FileInfo(MyDataFile);
            DateTime LastWriteTime = new DateTime();
            LastWriteTime = info.LastWriteTime;
            WriteExamine.WriteLogFile("当前刷写P文件路径:" + MyDataFile + "路径创建日期:" + LastWriteTime + "当前刷写P文件目录:" + GlobalParameter.Ppath + info.Name);
            // The copy is made only when Ppath has no file of that name, so an existing file with
            // the same name is left unchanged.
            if (!File.Exists(GlobalParameter.Ppath + info.Name))
            {
                File.Copy(MyDataFile, GlobalParameter.Ppath + info.Name, true);
            }
            this.CurrDateTime = DateTime.Now;
            // Trailing backslashes are removed before the subfolders of Ppath are listed.
            SetRoot(GlobalParameter.Ppath.TrimEnd('\\'));
        }

        /// <summary>
        /// Disposes the designer components container (timer and image list) along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it wires Browse, Write, Start, Cancel, the 1000 ms timer, and the
        /// FormClosing and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label85 = new System.Windows.Forms.Label();
            this.lb_WriteTag = new System.Windows.Forms.Label();
            this.tb_file = new System.Windows.Forms.TextBox();
            this.WriteProgressLabel = new System.Windows.Forms.Label();
            this.WriteProgressBar = new System.Windows.Forms.ProgressBar();
            this.bt_write = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cancle = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lb_times = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.pfileno = new System.Windows.Forms.ColumnHeader();
            this.filename = new System.Windows.Forms.ColumnHeader();
            this.size = new System.Windows.Forms.ColumnHeader();
            this.date = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.lb_state = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(12, 15);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(29, 12);
            this.label85.TabIndex = 0;
            this.label85.Text = "File:";
            // 
            // tb_file
            // 
            this.tb_file.Location = new System.Drawing.Point(60, 12);
            this.tb_file.Name = "tb_file";
            this.tb_file.ReadOnly = true;
            this.tb_file.Size = new System.Drawing.Size(420, 21);
            this.tb_file.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(490, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Browse";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pfileno,
            this.filename,
            this.size,
            this.date});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 45);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(568, 200);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // pfileno
            // 
            this.pfileno.Text = "No.";
            this.pfileno.Width = 100;
            // 
            // filename
            // 
            this.filename.Text = "File Name";
            this.filename.Width = 220;
            // 
            // size
            // 
            this.size.Text = "Size";
            this.size.Width = 80;
            // 
            // date
            // 
            this.date.Text = "Date";
            this.date.Width = 160;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lb_WriteTag
            // 
            this.lb_WriteTag.AutoSize = true;
            this.lb_WriteTag.Location = new System.Drawing.Point(12, 258);
            this.lb_WriteTag.Name = "lb_WriteTag";
            this.lb_WriteTag.Size = new System.Drawing.Size(41, 12);
            this.lb_WriteTag.TabIndex = 4;
            this.lb_WriteTag.Text = "Write:";
            this.lb_WriteTag.Visible = false;
            // 
            // WriteProgressBar
            // 
            this.WriteProgressBar.Location = new System.Drawing.Point(60, 255);
            this.WriteProgressBar.Name = "WriteProgressBar";
            this.WriteProgressBar.Size = new System.Drawing.Size(460, 20);
            this.WriteProgressBar.TabIndex = 5;
            // 
            // WriteProgressLabel
            // 
            this.WriteProgressLabel.AutoSize = true;
            this.WriteProgressLabel.Location = new System.Drawing.Point(530, 258);
            this.WriteProgressLabel.Name = "WriteProgressLabel";
            this.WriteProgressLabel.Size = new System.Drawing.Size(17, 12);
            this.WriteProgressLabel.TabIndex = 6;
            this.WriteProgressLabel.Text = "0%";
            this.WriteProgressLabel.Visible = false;
            // 
            // lb_times
            // 
            this.lb_times.AutoSize = true;
            this.lb_times.Location = new System.Drawing.Point(12, 288);
            this.lb_times.Name = "lb_times";
            this.lb_times.Size = new System.Drawing.Size(0, 12);
            this.lb_times.TabIndex = 7;
            // 
            // lb_state
            // 
            this.lb_state.AutoSize = true;
            this.lb_state.Location = new System.Drawing.Point(200, 288);
            this.lb_state.Name = "lb_state";
            this.lb_state.Size = new System.Drawing.Size(0, 12);
            this.lb_state.TabIndex = 8;
            // 
            // bt_write
            // 
            this.bt_write.Location = new System.Drawing.Point(300, 315);
            this.bt_write.Name = "bt_write";
            this.bt_write.Size = new System.Drawing.Size(90, 28);
            this.bt_write.TabIndex = 9;
            this.bt_write.Text = "Write";
            this.bt_write.UseVisualStyleBackColor = true;
            this.bt_write.Click += new System.EventHandler(this.WriteDcuButton_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(395, 315);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.TabIndex = 10;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cancle
            // 
            this.cancle.Location = new System.Drawing.Point(490, 315);
            this.cancle.Name = "cancle";
            this.cancle.Size = new System.Drawing.Size(90, 28);
            this.cancle.TabIndex = 11;
            this.cancle.Text = "Cancel";
            this.cancle.UseVisualStyleBackColor = true;
            this.cancle.Click += new System.EventHandler(this.cancle_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // BBMPFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 356);
            this.Controls.Add(this.label85);
            this.Controls.Add(this.tb_file);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lb_WriteTag);
            this.Controls.Add(this.WriteProgressBar);
            this.Controls.Add(this.WriteProgressLabel);
            this.Controls.Add(this.lb_times);
            this.Controls.Add(this.lb_state);
            this.Controls.Add(this.bt_write);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cancle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BBMPFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "P File Flash";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CANFlashPFile_FormClosing);
            this.Load += new System.EventHandler(this.CANFlashData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
