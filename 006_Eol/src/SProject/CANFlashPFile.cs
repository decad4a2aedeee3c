/*
 * Loads a list of P files from a cloud service, picks one whose description matches the current
 * product mode and date information, downloads its lines and sends them to the unit in a
 * configuration step, then flashes and verifies the unit's software. CANFlashData_Load does the
 * fetching, matching and a first configuration call. It stores the downloaded lines in
 * alllinesfromnet and the allowed flash count in flashttime, and the write methods read both
 * later, so Load has to have run first. Flashing goes through Run_DSProject2, and verification
 * goes through FlashConsistencyAsync, which can call closed2 when it finishes. When no cloud entry
 * matches, a local check file decides whether the form closes or the whole process exits.
 */
using Eol.Class;
using static Eol.Class.Flash;
using Eol.Sqlite;
using Eol.Tool;
using Ft_xx2_dll;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Eol;

namespace Eol.SProject
{
    /// <summary>
    /// Outcomes go back through shared Run members such as updatesuccess, Register, writerSatae and
    /// Ec循环状态 rather than through return values, and uperr keeps the log text of the last
    /// verification.
    /// </summary>
    public class CANFlashPFile : Form
    {
        /// <summary>
        /// Record shape for one entry of the security key query reply; button3_Click reads only
        /// P文件号 of the first entry.
        /// </summary>
        public class ID
        {
            public string P文件号 { get; set; }

            public string 内控号 { get; set; }

            public string 描述 { get; set; }

            public string 备注 { get; set; }

            public string 添加日期 { get; set; }

            public string 最后修改日期 { get; set; }

            public string 刷写次数 { get; set; }
        }

        /// <summary>
        /// JSON root of the security key query reply: an id list of ID records.
        /// </summary>
        public class RootObject
        {
            public List<ID> id { get; set; }
        }

        /// <summary>
        /// JSON root holding a content list whose items each carry one fileContent string.
        /// </summary>
        public class RootObjectContent
        {
            public List<Content> content { get; set; }
        }

        public class Content
        {
            public string fileContent { get; set; }
        }

        /// <summary>
        /// Set in Load to the name G_GetFilesName returns for ".mdx" under Run.ProRunPath with its
        /// last four characters cut, so a name ending in ".mdx" loses that extension; it is passed
        /// to r_X01_S0222 and copied to Run.writerSatae.
        /// </summary>
        public string MyDataFile { get; set; }

        /// <summary>
        /// Set in Load to the name G_GetFilesName returns for ".DBX" under Run.ProRunPath, kept
        /// whole, and passed to r_X01_S0222.
        /// </summary>
        public string MyDBPath { get; set; }

        /// <summary>
        /// Null until Load's download returns lines; both write methods test it for null and then
        /// read fixed positions 0 to 8, and the download variant also reads 9.
        /// </summary>
        private string[] alllinesfromnet = null;

        private DateTime CurrDateTime;//系统时间

        /// <summary>
        /// Allowed flash count, taken in Load from the chosen entry's 刷写次数; WriteDcu_USB refuses to
        /// run when it is 0 or less, and FlashTimesAddOne raises it by one after each attempt.
        /// </summary>
        private int flashttime = 0;

        /// <summary>
        /// P文件号 of the chosen entry, set only when Load's configuration call returns 操作成功.
        /// </summary>
        private string PFileNames = "";
        /// <summary>
        /// Cleared by closed2 when verification reports 操作成功.
        /// </summary>
        string CurrAddress = "";
        /// <summary>
        /// Replaced at the start of each write; its Texts receives the 下位机型号 label text and it is
        /// handed to Hex2Char after a successful verification.
        /// </summary>
        public Updatadata updata = new Updatadata();

        /// <summary>
        /// Checked by the click handler before a write starts and aborted by the cancel button when
        /// set.
        /// </summary>
        private Thread m_WriteDcu = null;
        /// <summary>
        /// Replaced by FlashConsistencyAsync.GetResult; its Log is then pointed at the per-run
        /// Updatadata so the outcome text and colour stay with it.
        /// </summary>
        public UpdatErrinfo uperr = new UpdatErrinfo();

        /// <summary>
        /// Reset to 0 by closed2.
        /// </summary>
        int per = 0;

        private IContainer components = null;
        private Label label85;
        private Label lb_WriteTag;
        private TextBox tb_file;
        private Label WriteProgressLabel;
        private ProgressBar WriteProgressBar;
        private Button bt_write;
        private Button button1;
        private Button cancle;
        private System.Windows.Forms.Timer timer1;
        private Label label1;
        private Label lb_times;
        private ListView listView1;
        private ColumnHeader pfileno;
        private ColumnHeader filename;
        private ImageList imageList1;
        private ColumnHeader date;
        private Button button2;
        private ColumnHeader size;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel2;
        private CheckBox checkBox1;
        private Label label3;
        private TextBox textBox1;
        private DataGridView2 dataGridView21;

        /// <summary>
        /// Only builds the controls; network access and file selection start in the Load handler
        /// that InitializeComponent wires up.
        /// </summary>
        public CANFlashPFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Completion callback that WriteDcu_USB hands to FlashConsistencyAsync. It clears per and
        /// RGMES_Interface, then runs Filetransformation.Restore_S19 on each file in Run.ProRunPath
        /// whose full path contains ".S19"; the test is case-sensitive, so ".s19" paths are
        /// skipped. Only 操作成功 also clears CurrAddress.
        /// </summary>
        public void closed2(ErrorCode err)
        {
            per = 0;
            RGMES_Interface.Clear();
            foreach (string file in Directory.GetFiles(Run.ProRunPath))//判断是否存在此文件
            {
                if (file.Contains(".S19"))
                {
                    Filetransformation.Restore_S19(file);
                }
            }
            if (err == ErrorCode.操作成功)
            {
                CurrAddress = "";
                return;
            }
        }

        /// <summary>
        /// Result of the latest step: set from the configuration call, overwritten by GetResult's
        /// out value, or forced to 操作失败 in a default branch.
        /// </summary>
        ErrorCode ec = ErrorCode.操作失败;

        /// <summary>
        /// A write starts only while m_WriteDcu is null, with the bar reset to a 0–100 range first.
        /// WriteDcu_USB runs synchronously on the UI thread, so the form stays busy until it
        /// returns.
        /// </summary>
        private void WriteDcuButton_Click(object sender, EventArgs e)
        {
            Run.Writelog_Info("刷写按钮单击");
            if (m_WriteDcu == null)
            {
                WriteProgressBar.Maximum = 100;
                WriteProgressBar.Value = 0;
       
                WriteDcu_USB();
                 
            }
        }

        /// <summary>
        /// Runs one configure, flash and verify pass on the lines Load downloaded. With flashttime
        /// at 0 or below it only logs and shows a message. It is called from the click handler on
        /// the UI thread, so each BeginInvoke here only queues its action until the message loop
        /// gets control back.
        /// </summary>
        private void WriteDcu_USB()
        {
            // Fresh objects for each run: updata takes the model label text, and update collects
            // the status lines that end up in uperr.Log.
            updata = new Updatadata();
            Updatadata update = new Updatadata();

            if (flashttime > 0)
            {
                string by = ""; string by1 = ""; string by2 = ""; string by3 = ""; string by4 = ""; string by5 = ""; string vin = "";
                string pzh = ""; string bb = ""; string xlh = "";
                // With alllinesfromnet null every field stays an empty string, and the
                // configuration call below still runs with them.
                if (alllinesfromnet != null)
                {
                    // Field layout: [0] xlh, [1] pzh, [2] by1 whole and by as its first character,
                    // [3] bb. For modes containing FBD2 or CBDA, by2 to by5 are the first
                    // characters of [3] to [6] and vin is [7]; otherwise they come from [4] to [7]
                    // and vin is [8]. Each read assumes the line exists and is not empty.
                    xlh = alllinesfromnet[0];
                    pzh = alllinesfromnet[1];
                    by1 = alllinesfromnet[2];
                    bb = alllinesfromnet[3];
                    by = alllinesfromnet[2].Substring(0, 1);

                    if (Run.MO.Contains("FBD2") || Run.MO.Contains("CBDA"))
                    {
                        by2 = alllinesfromnet[3].Substring(0, 1);
                        by3 = alllinesfromnet[4].Substring(0, 1);
                        by4 = alllinesfromnet[5].Substring(0, 1);
                        by5 = alllinesfromnet[6].Substring(0, 1);
                        vin = alllinesfromnet[7];
                    }
                    else
                    {
                        by2 = alllinesfromnet[4].Substring(0, 1);
                        by3 = alllinesfromnet[5].Substring(0, 1);
                        by4 = alllinesfromnet[6].Substring(0, 1);
                        by5 = alllinesfromnet[7].Substring(0, 1);
                        vin = alllinesfromnet[8];
                    }
                    Run.Writelog_Info("VIN为：" + vin);

                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "获取临时文件列表成功！";
                        WriteProgressLabel.ForeColor = Color.Green;
                        lb_WriteTag.Text = "下位机型号：" + alllinesfromnet[8].Substring(13, 8).ToUpper();
                        update.Texts = update.Texts + "\r\n" + "获取临时文件列表成功！";
                        update.Color = Color.Green;
                        updata.Texts = lb_WriteTag.Text;
                        updata.Color = Color.Black;
                    }));
                }

                // Set directly, not through BeginInvoke, because this method already runs on the
                // UI thread.
                WriteProgressBar.Value = 2;
                WriteProgressBar.Refresh();
                this.BeginInvoke(new Action(() =>
                {
                    WriteProgressLabel.Text = "正在配置参数！";
                }));
                Run_DSProject2 q7test = new Run_DSProject2();
                // The configuration call must return 操作成功 before r_X01_S0222 flashes; any other
                // result only queues 参数配置失败, and the flash count is still raised at the end.
                ErrorCode kFlash = q7test.k_P5c76_FlashBF7L(pzh, by5, by4, by3, by2, by1, by, xlh, vin, bb);//刷写
                ec = kFlash;
                if (kFlash == ErrorCode.操作成功)
                {
                    Run.Writelog_Info("参数配置成功!");

                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "配置成功,正在更新软件！";
                    }));
                    Run.Writelog_Info("刷写4");
                    // Flashes from the MyDataFile and MyDBPath set in Load over Run.NETDCU2; the
                    // returned code picks the branch below.
                    kFlash = q7test.r_X01_S0222(MyDataFile, MyDBPath, Run.NETDCU2);
                    switch (kFlash)
                    {

                        case ErrorCode.操作成功:
                            Run.Writelog_Info("刷写成功");
                            this.WriteProgressBar.Value = 100;
                            this.WriteProgressBar.Refresh();
                            // Only an MA1509 value longer than one character triggers the MES
                            // upload with the unit's soft code, the VIN and "5.4".
                            string by6 = MySqlite.G_ReadSql("SELECT MA1509 FROM 属性检查信息表 WHERE 测试站名称 <> 'RTC精度刷写测试'");
                            if (by6.Length > 1)
                            {
                                P_code p_Code4 = new P_code();
                                p_Code4.hP_最终判定上传MES(Eol.Run.DCUCode.SoftCode, vin, "5.4");
                            }
                            // Stops the elapsed-time display once flashing has succeeded, before
                            // verification starts.
                            timer1.Stop();
                            this.BeginInvoke(new Action(() =>
                            {
                                WriteProgressLabel.Text = "软件更新成功,正在校验软件！";
                            }));
                            P_code pcodefind = new P_code();
                            // closed2 is passed as the completion callback; GetResult delivers the
                            // verification code through ec, which decides the branch below.
                            FlashConsistencyAsync fts = new FlashConsistencyAsync(Eol.Run.MesStationName, closed2);
                            uperr = fts.GetResult(out ec);//写文件进行校验
                            // Both outcomes close the form, and both show 软件更新成功; a failure also
                            // sets Run.updatesuccess to false and marks update red.
                            if (ec == ErrorCode.操作成功)
                            {
                                Run.Writelog_Info("刷写完成！");
                                // Hex2Char receives updata once here and once more inside the
                                // queued action.
                                pcodefind.Hex2Char(updata);
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "软件更新成功！";
                                    update.Texts = update.Texts + "\r\n" + "软件校验成功！";
                                    uperr.Log = update;
                                    pcodefind.Hex2Char(updata);
                                }));
                                this.Close();
                            }
                            else
                            {
                                Eol.Run.updatesuccess = false;
                                update.Texts = update.Texts + "\r\n" + "软件校验失败！";
                                update.Color = Color.Red;
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "软件更新成功！";
                                    uperr.Log = update;
                                }));
                                Run.Writelog_Info("刷写完成！");
                                this.Close();
                            }

                            break;
                        // PFileError, 文件不存在或者网络错误 and 文件不存在 only log or show text. They
                        // leave updatesuccess and ec untouched, apart from ec holding the update
                        // result.
                        case ErrorCode.PFileError:
                            Run.Writelog_Info("P文件未下载遗失字段\r\n");
                            break;
                        case ErrorCode.文件不存在或者网络错误:
                            Run.Writelog_Info("下载服务器上刷写程序失败，删除下载链接库\r\n");
                            break;
                        case ErrorCode.文件不存在://没找到Hex文件
                            Run.DwLog.WriteLog1("没有找到符合此型号的Hex文件");
                            this.BeginInvoke(new Action(() =>
                            {
                                WriteProgressLabel.Text = "没有找到符合此型号的Hex文件";
                            }));
                            break;
                        // On 校验码错误 the form stays open and uperr.Log takes the current update
                        // text.
                        case ErrorCode.校验码错误:
                            Run.Writelog_Info("Hex文件校验失败");
                            this.BeginInvoke(new Action(() =>
                            {
                                WriteProgressLabel.Text = "校验失败！";
                                uperr.Log = update;
                            }));
                            P_code p_code = new P_code();
                            break;
                        // Any other code counts as a failed update: ec becomes 操作失败, updatesuccess
                        // false and the text 通信出错 is queued.
                        default:
                            ec = ErrorCode.操作失败;
                            Eol.Run.updatesuccess = false;
                            update.Texts = update.Texts + "\r\n" + "软件更新失败！";
                            update.Color = Color.Red;

                            Run.Writelog_Info("刷写完成！");
                            this.BeginInvoke(new Action(() =>
                            {
                                WriteProgressLabel.Text = "通信出错";
                                uperr.Log = update;
                            }));
                            break;
                    }
                }
                else
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "参数配置失败";
                    }));
                }
                // Runs after every attempt that passed the count check, whatever the outcome.
                FlashTimesAddOne();
            }
            else
            {
                Run.Writelog_Info("刷写失败");
                Run.DwLog.WriteLog1("P文件可用刷写次数为0，请重新制作P文件");
                MessageBox.Show("P文件可用刷写次数为0，请重新制作P文件");
            }
        }
        /// <summary>
        /// Variant of WriteDcu_USB that fetches the program with r_X09_S0222DownLoad instead of
        /// flashing from MyDataFile. It has no flashttime check and clears .S19 and .s19 files from
        /// Run.打开文件路径 first. It passes no completion callback to FlashConsistencyAsync, so closed2
        /// does not run and S19 files are not restored here.
        /// </summary>
        private void WriteDcu_USB_Down()
        {
            updata = new Updatadata();

            Updatadata update = new Updatadata();
            string ss1 = "";
            // One pass deletes S19 files and records an .RSU file name; with several .RSU files
            // the last one listed wins.
            foreach (string file in Directory.GetFiles(Eol.Run.打开文件路径))//判断是否存在此文件
            {
                if (file.Contains(".S19") || file.Contains(".s19"))
                {
                    File.Delete(file);
                }
                if (file.Contains(".RSU"))
                {
                    // Keeps only the part after the last backslash: for "D:\a\b.RSU" the last
                    // backslash is at 4, so the substring from 5 with length 10 − 5 gives "b.RSU".
                    ss1 = file.Substring(file.LastIndexOf("\\") + 1, file.Length - (file.LastIndexOf("\\") + 1));
                }
            }
            {
                string by = ""; string by1 = ""; string by2 = ""; string by3 = ""; string by4 = ""; string by5 = ""; string vin = "";
                string pzh = ""; string bb = ""; string xlh = "";
                if (alllinesfromnet != null)
                {
                    xlh = alllinesfromnet[0];
                    pzh = alllinesfromnet[1];

                    by1 = alllinesfromnet[2];
                    by = alllinesfromnet[2].Substring(0, 1);
                    bb = alllinesfromnet[3];


                    if (Run.MO.Contains("FBD2") || Run.MO.Contains("CBDA"))
                    {
                        by2 = alllinesfromnet[3].Substring(0, 1);
                        by3 = alllinesfromnet[4].Substring(0, 1);
                        by4 = alllinesfromnet[5].Substring(0, 1);
                        by5 = alllinesfromnet[6].Substring(0, 1);
                        vin = alllinesfromnet[7];
                    }
                    else
                    {
                        by2 = alllinesfromnet[4].Substring(0, 1);
                        by3 = alllinesfromnet[5].Substring(0, 1);
                        by4 = alllinesfromnet[6].Substring(0, 1);
                        by5 = alllinesfromnet[7].Substring(0, 1);
                        vin = alllinesfromnet[8];
                    }
                    Run.Writelog_Info("VIN为：" + vin);

                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "获取临时文件列表成功！";
                        WriteProgressLabel.ForeColor = Color.Green;
                        lb_WriteTag.Text = "下位机型号：" + alllinesfromnet[8].Substring(13, 8).ToUpper();

                        update.Texts = update.Texts + "\r\n" + "获取临时文件列表成功！";
                        update.Color = Color.Green;
                        updata.Texts = lb_WriteTag.Text;
                        updata.Color = Color.Black;
                    }));
                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "正在配置参数！";
                    }));
                    Run_DSProject2 q7test = new Run_DSProject2();
                    ErrorCode kFlash = q7test.k_P5c76_FlashBF7L(pzh, by5, by4, by3, by2, by1, by, xlh, vin, bb);//刷写
                    ec = kFlash;
                    if (kFlash == ErrorCode.操作成功)
                    {
                        Run.Writelog_Info("参数配置成功!");
                        this.BeginInvoke(new Action(() =>
                        {
                            WriteProgressLabel.Text = "配置成功,正在更新软件！";
                        }));

                        // These lb_WriteTag writes go straight to the label and replace its text
                        // each time; the markers 12, 13 and 14 show how far the success branch
                        // got.
                        lb_WriteTag.Text = " lb_WriteTag.Text " + "写MBD软件";
                        Run.Writelog_Info(lb_WriteTag.Text);

                        kFlash = q7test.r_X09_S0222DownLoad(ss1);

                        if (!File.Exists(Run.ProRunPath + alllinesfromnet[9]))
                        {
                            kFlash = ErrorCode.APIFailed;
                        }
                        switch (kFlash)
                        {
                            case ErrorCode.操作成功:
                                lb_WriteTag.Text = " lb_WriteTag.Text " + "12";
                                Run.Writelog_Info("刷写成功");
                                WriteProgressBar.Value = 100;
                                WriteProgressBar.Refresh();
                                string by6 = MySqlite.G_ReadSql("SELECT MA1509 FROM 属性检查信息表 WHERE 测试站名称 <> 'RTC精度刷写测试'");
                                if (by6.Length > 1)
                                {
                                    P_code p_Code4 = new P_code();
                                    p_Code4.hP_最终判定上传MES(Eol.Run.DCUCode.SoftCode, vin, "5.4");
                                }
                                timer1.Stop();
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "软件更新成功,正在校验软件！";
                                }));
                                P_code pcodefind = new P_code();
                                lb_WriteTag.Text = " lb_WriteTag.Text " + "13";
                                FlashConsistencyAsync fts = new FlashConsistencyAsync(Eol.Run.MesStationName, null);
                                uperr = fts.GetResult(out ec);//写文件进行校验
                                lb_WriteTag.Text = " lb_WriteTag.Text " + "14";
                                if (ec == ErrorCode.操作成功)
                                {
                                    Run.Writelog_Info("刷写完成！");
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        WriteProgressLabel.Text = "软件更新成功！";
                                        update.Texts = update.Texts + "\r\n" + "软件校验成功！";
                                        uperr.Log = update;
                                        pcodefind.Hex2Char(updata);
                                    }));
                                    this.Close();
                                }
                                else
                                {
                                    Eol.Run.updatesuccess = false;
                                    update.Texts = update.Texts + "\r\n" + "软件校验失败！";
                                    update.Color = Color.Red;
                                    this.BeginInvoke(new Action(() =>
                                    {
                                        WriteProgressLabel.Text = "软件更新成功！";
                                        uperr.Log = update;
                                    }));
                                    Run.Writelog_Info("刷写完成！");
                                    this.Close();
                                }

                                break;
                            case ErrorCode.PFileError:
                                Run.Writelog_Info("P文件未下载遗失字段\r\n");
                                break;
                            case ErrorCode.文件不存在或者网络错误:
                                Run.Writelog_Info("下载服务器上刷写程序失败，删除下载链接库\r\n");
                                break;
                            case ErrorCode.文件不存在://没找到Hex文件
                                Run.DwLog.WriteLog1("没有找到符合此型号的Hex文件");
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "没有找到符合此型号的Hex文件";
                                }));
                                break;
                            case ErrorCode.校验码错误:
                                Run.Writelog_Info("Hex文件校验失败");
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "校验失败！";
                                    uperr.Log = update;
                                }));
                                P_code p_code = new P_code();
                                break;
                            default:
                                ec = ErrorCode.操作失败;
                                Eol.Run.updatesuccess = false;
                                update.Texts = update.Texts + "\r\n" + "软件更新失败！";
                                update.Color = Color.Red;

                                Run.Writelog_Info("刷写完成！");
                                this.BeginInvoke(new Action(() =>
                                {
                                    WriteProgressLabel.Text = "通信出错";
                                    uperr.Log = update;
                                }));
                                break;
                        }
                    }
                    else
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            WriteProgressLabel.Text = "参数配置失败";
                        }));
                    }
                    // Counted as in WriteDcu_USB, but only when alllinesfromnet was present.
                    FlashTimesAddOne();
                }
                else
                {
                    // Without downloaded lines nothing is sent to the unit, and only the failure
                    // text is queued.
                    Run.Writelog_Info("刷写失败");
                    this.BeginInvoke(new Action(() =>
                    {
                        WriteProgressLabel.Text = "获取临时文件列表失败！";
                        WriteProgressLabel.ForeColor = Color.Red;
                        update.Texts = update.Texts + "\r\n" + "获取临时文件列表失败！";
                        update.Color = Color.Red;
                    }));
                }
            }
        }

        DataTable dt = new DataTable();

        /// <summary>
        /// Shows the working folder, fetches the P file list, matches an entry, downloads it and
        /// runs the configuration call; with no match it falls back to the local check file. Each
        /// failure path shows a message and returns, closes the form, or ends the process with
        /// Environment.Exit.
        /// </summary>
        private void CANFlashData_Load(object sender, EventArgs e)
        {
            tb_file.Text = Run.打开文件路径;
            // Cuts the path after its last backslash and keeps that backslash: "D:\w\a.txt"
            // becomes "D:\w\".
            tb_file.Text = tb_file.Text.Substring(0, tb_file.Text.LastIndexOf("\\") + 1);
            // Start time for the elapsed display in timer1_Tick.
            CurrDateTime = DateTime.Now;//刷写开始时间

            this.tabControl1.SelectedTab = this.tabPage1;
            string url = Eol.Properties.Settings.Default.PFileCloudUrl + "/api/v1/P_Files";

            if (string.IsNullOrWhiteSpace(url))
            {
                System.Windows.Forms.MessageBox.Show("当前检查项目未设置P文件云平台地址，请联系管理员！");
                return;
            }

            // Makes up to three POSTs with an empty body, and a reply counts only if it contains
            // "SuccessData". PostData returns "" when an exception occurs, so a network failure
            // also fails this test.
            string presult = PostData(url, "");
            if (presult.Contains("SuccessData") == false)
            {
                string s1 = "P文件云平台连接失败或返回格式错误：\r\n" + presult;
                presult = PostData(url, "");
                if (presult.Contains("SuccessData") == false)
                {
                    presult = PostData(url, "");
                    if (presult.Contains("SuccessData") == false)
                    {
                        s1 = "P文件云平台连接失败或返回格式错误：\r\n" + presult;
                        System.Windows.Forms.MessageBox.Show(s1);
                        return;
                    }

                }

            }
            // The raw reply is saved to P文件云平台.txt under SourceFile\Configuration next to the
            // working directory. When the path contains "Debug", \bin\Debug is replaced by
            // \Application\SourceFile\Configuration instead.
            string path = Directory.GetCurrentDirectory();
            if (path.Contains("Debug"))
                path = path.Replace(@"\bin\Debug", @"\Application\SourceFile\Configuration");
            else
                path = path + @"\SourceFile\Configuration";
            path += @"\P文件云平台.txt";
            File.WriteAllText(path, presult);

            // Takes the JSON from six characters after where "Schema" starts up to four characters
            // before where "data" starts. With "Schema" at 10 and "data" at 40, the start is 16
            // and the length is 40 − 10 − 10 = 20, ending at 35. Both markers must be present,
            // with "data" at least ten characters after "Schema", or Substring throws.
            string json = presult.Substring( presult.IndexOf("Schema") + 6, presult.IndexOf("data") - presult.IndexOf("Schema") - 10);

            SuccessData_P_Files p_Files = JsonHelper.FromJson<SuccessData_P_Files>(json);

            if (p_Files == null)
            {
                System.Windows.Forms.MessageBox.Show("P文件解析失败：" + presult);
                return;
            }

            // Row i mirrors p_Files.data[i], and its Tag keeps the whole record so that later code
            // can read 刷写次数 and P文件号 from it through dynamic.
            int i = 0;
            listView1.Items.Clear();
            for (i = 0; i < p_Files.data.Length; ++i)
            {
                listView1.Items.Add(p_Files.data[i].P文件号);
                listView1.Items[i].Tag = p_Files.data[i];
                listView1.Items[i].SubItems.Add(p_Files.data[i].文件名);
                listView1.Items[i].SubItems.Add(p_Files.data[i].文件大小);
                listView1.Items[i].SubItems.Add(p_Files.data[i].最后修改日期);
            }

            P_Code_Info pfileinfo;
            pfileinfo = new P_Code_Info();
            pfileinfo.PartNumber = "ICU_总成";
            List<string> modeList = new List<string>();
            int index = -1;

            // Matching walks p_Files.data from position length-1 down to 0, where length is the
            // count of the mode list, capped at the count of data.
            if (Read.ReadFromXML("ICU_总成") == 0)
            {
                Read.GetModeList(out modeList);
                // Matching needs the XML read to return 0; otherwise index stays −1 and the local
                // fallback runs.
                int length = Math.Min(modeList.Count, p_Files.data.Length);
                int maxlen = 0;

                // The comparisons below read characters of this text up to index 17, so they
                // depend on at least 18 characters.
                string sg_YYMMDD = MySqlite.G_ReadSql("SELECT P1601a,P1900 FROM 总成EOL数据临时表");
                // Six characters or fewer counts as a failed P1601a/P1900 read. Manual input
                // shorter than 18 characters ends the process.
                if (sg_YYMMDD.Length <= 6)
                {
                    string enteredDate = Microsoft.VisualBasic.Interaction.InputBox("P1601a和P1900检查失败：\r\n" + sg_YYMMDD + "!\r\n请输入相应的P文件年月日信息！", "请输入文件年月：", "20210901+产品码");
                    if (enteredDate.Length < 18)
                    {
                        System.Windows.Forms.MessageBox.Show("请按格式输入文件年月：20210901+产品码");
                        Environment.Exit(0);
                    }
                    else
                        sg_YYMMDD = enteredDate;
                }

                char[] chs = sg_YYMMDD.ToCharArray();


                // Candidates are tried from data[length − 1] back to data[0], and the first one
                // that passes sets index.
                for (int i2 = 0; i2 < length; i2++)
                {
                    // Only the first element of Run.MO is split on '_'. The first part found in
                    // the candidate's 描述 is compared, and the break skips the rest.
                    string[] nums = Run.MO.ToArray()[0].Split('_');
                    for (int j = 0; j < nums.Length; j++)
                    {
                        if (p_Files.data[length - 1 - i2].描述.Contains(nums[j]))
                        {

                            // If that part's first two characters equal characters 0–1, 8–9, 10–11
                            // or 14–15 of sg_YYMMDD, the whole Load handler returns with no
                            // selection and no message; each part compared here needs at least two
                            // characters.
                            for (int k = 0; k < nums[j].Length; k++)
                            {
                                for (int m = 0; m < nums[j].Length; m++)
                                {
                                    if (nums[j][0] == chs[0] && nums[j][1] == chs[1])
                                        return;
                                    if (nums[j][0] == chs[8] && nums[j][1] == chs[9])
                                        return;
                                    if (nums[j][0] == chs[10] && nums[j][1] == chs[11])
                                        return;
                                    if (nums[j][0] == chs[14] && nums[j][1] == chs[15])
                                        return;
                                }
                                string str1 = nums[j][k].ToString();
                                // Position k of the part adds one to maxlen when it equals chs[k],
                                // is '+', or equals chs[16] or chs[17] ignoring case. For part
                                // "AB+" against chs starting "AX" with chs[16] = 'B', k = 0
                                // matches chs[0], k = 1 matches chs[16] and k = 2 is '+', so
                                // maxlen grows by 3.
                                if (chs[k] == nums[j][k] || nums[j][k] == '+' || str1.ToUpper() == chs[17].ToString().ToUpper() || str1.ToUpper() == chs[16].ToString().ToUpper())
                                {
                                    maxlen++;
                                }
                            }
                            break;
                        }
                    }

                    // maxlen is not reset between candidates, so counts from earlier candidates
                    // carry over. A candidate is taken once maxlen is at least 11 and its 描述
                    // contains any key of Run.dic_TQProject.
                    foreach (var item in Eol.Run.dic_TQProject.Keys)
                    {
                        if (maxlen >= 11 && Convert.ToBoolean(p_Files.data[length - 1 - i2].描述.Contains(item)))
                        {
                            index = length - 1 - i2;
                            break;
                        }
                    }
                    if (index > -1)
                        break;
                }
            }

            int j1 = 0;
            // index only signals that a match exists; the file that is downloaded is picked below
            // from the whole cleaned list by version digit, not taken from data[index].
            if (index > -1)
            {
                Run.Writelog_Info("在本地未读到P文件，从云平台寻找P文件");

                // In file names, U+FF1F becomes '-', and rows whose name is blank or contains
                // "LOST" in any case are dropped; i-- makes the loop revisit the slot the next row
                // moved into.
                for (i = 0; i < listView1.Items.Count; ++i)
                {
                    if (listView1.Items[i].SubItems[1].Text.Contains("\xFF1F"))//UTF-8：3F  字体矩形框：AC03
                        listView1.Items[i].SubItems[1].Text = listView1.Items[i].SubItems[1].Text.Replace('\xFF1F', '-');
                    if (string.IsNullOrWhiteSpace(listView1.Items[i].SubItems[1].Text) || listView1.Items[i].SubItems[1].Text.ToUpper().Contains("LOST"))
                        listView1.Items.RemoveAt(i--);
                }

                // Picks the row with the highest version digit among rows whose last path segment
                // lacks lower-case ".s19". The digit is the one character after the last '_',
                // parsed with int.Parse, so a non-digit there throws. For "X_2.bin" and "X_5.bin"
                // the digits are 2 and 5, so the second row wins; ties keep the earlier row, and
                // row 0 is replaced when it is an .s19 name. At least one row must remain, because
                // row j1 is selected and read below.
                for (i = 0; i < listView1.Items.Count; ++i)
                {
                    if (listView1.Items[i].SubItems[1].Text.Substring(listView1.Items[i].SubItems[1].Text.LastIndexOf('\\') + 1).Contains(".s19") == false)
                    {
                        int tmp_version = int.Parse(listView1.Items[i].SubItems[1].Text.Substring(listView1.Items[i].SubItems[1].Text.LastIndexOf('_') + 1, 1));//旧版P文件版本号
                        if (listView1.Items[j1].SubItems[1].Text.Substring(listView1.Items[j1].SubItems[1].Text.LastIndexOf('\\') + 1).Contains(".s19") == false)
                        {
                            int this_version = int.Parse(listView1.Items[j1].SubItems[1].Text.Substring(listView1.Items[j1].SubItems[1].Text.LastIndexOf('_') + 1, 1));//新版P文件版本号
                            if (this_version < tmp_version)
                                j1 = i;//跳至更新的文件
                        }
                        else
                            j1 = i;//跳至更新的文件
                    }
                }
                listView1.SelectedIndices.Clear();
                listView1.SelectedIndices.Add(j1);

                Run.Writelog_Info("从" + url + "下，下载:" + listView1.Items[j1].SubItems[1].Text);
                // A null result takes the branch below that deletes S19 files and returns.
                alllinesfromnet = NetFileReuse.GetFiles(listView1.Items[j1], Eol.Run.FileName);

                if (alllinesfromnet != null)
                {
                    // 刷写次数 is read from the Tag through dynamic, so it must exist on the record
                    // and hold an integer string, or the lookup or Convert throws.
                    flashttime = Convert.ToInt32(((dynamic)listView1.Items[j1].Tag).刷写次数);

                    string by5 = ""; string by6 = ""; string by7 = ""; string by8 = ""; string by9 = ""; string bya = ""; string byb = "";
                    string byc = ""; string byd = ""; string bye = "";
                    if (alllinesfromnet != null)
                    {
                        byc = alllinesfromnet[0];
                        byd = alllinesfromnet[1];

                        if (Run.MO.Contains("FBD2") || Run.MO.Contains("CBDA"))
                        {
                            byb = alllinesfromnet[3].Substring(0, 1);
                            by5 = alllinesfromnet[2];
                            by6 = alllinesfromnet[4].Substring(0, 1);
                            by7 = alllinesfromnet[5].Substring(0, 1);
                            by8 = alllinesfromnet[6].Substring(0, 1);
                            by9 = alllinesfromnet[7].Substring(0, 1);
                            bya = alllinesfromnet[8];
                            bye = alllinesfromnet[9];
                        }
                        else
                        {
                            by5 = alllinesfromnet[2];
                            byb = alllinesfromnet[3].Substring(0, 1);
                            by6 = alllinesfromnet[4].Substring(0, 1);
                            by7 = alllinesfromnet[5].Substring(0, 1);
                            by8 = alllinesfromnet[6].Substring(0, 1);
                            by9 = alllinesfromnet[7].Substring(0, 1);
                            bya = alllinesfromnet[8];
                            bye = alllinesfromnet[9];
                        }
                    }
                    label85.Text = Run.DCUName + "程序刷写(当前强度:" + Run.MO + "   P文件：" + listView1.Items[j1].SubItems[1].Text + ")";
                    this.MyDataFile = Tool.FileCl.G_GetFilesName(Eol.Run.ProRunPath, ".mdx");
                    this.MyDataFile = this.MyDataFile.Substring(0, this.MyDataFile.Length - 4);
                    this.MyDBPath = Tool.FileCl.G_GetFilesName(Eol.Run.ProRunPath, ".DBX");
                    Run_DSProject2 q7test = new Run_DSProject2();
                    ErrorCode errorCode1 = q7test.k_P5c76_FlashBF7L(byd, by9, by8, by7, by6, by5, byb, byc, bya, bye);//刷写
                    switch (errorCode1)
                    {
                        // Success is published through Run: writerSatae gets MyDataFile,
                        // writerStatetime gets the current time as yyyy-MM-dd HH:mm:ss, and
                        // updatesuccess, ConnectESBSuccess and Register become true; the form
                        // stays open for the 刷写 button.
                        case ErrorCode.操作成功:
                            Run.writerSatae = MyDataFile;
                            Run.writerStatetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            Run.updatesuccess = true;
                            Run.ConnectESBSuccess = true;
                            this.PFileNames = ((dynamic)listView1.Items[j1].Tag).P文件号;
                            Run.Register = true;
                            break;
                        // These two codes only log, and Load ends with the form open.
                        case ErrorCode.PFileError:
                            Run.Writelog_Info("P文件未下载遗失字段\r\n");
                            break;
                        case ErrorCode.文件不存在或者网络错误:
                            Run.Writelog_Info("下载服务器上刷写程序失败，删除下载链接库\r\n");
                            break;
                        // Any other code deletes files whose name part, taken from the last
                        // backslash on, contains ".S19", then shows a message and returns.
                        default:
                            pfileinfo.PFileState = "未在云服务器找到P文件";
                            foreach (var item in Directory.GetFiles(Run.ProRunPath))
                            {
                                if (item.Substring(item.LastIndexOf("\\")).Contains(".S19"))
                                {
                                    File.Delete(item);
                                }
                            }
                            System.Windows.Forms.MessageBox.Show("未在云服务器找到P文件!", "提示");
                            return;
                    }
                }
                else
                {
                    Run.Writelog_Info("云服务器获取文件失败!");
                    foreach (var item in Directory.GetFiles(Run.ProRunPath))
                    {
                        if (item.Substring(item.LastIndexOf("\\")).Contains(".S19"))
                        {
                            File.Delete(item);
                        }
                    }
                    System.Windows.Forms.MessageBox.Show("云服务器获取文件失败!", "提示");
                    return;
                }
            }
            else
            {
                // A blank result from ConfigureICU_CheckFile lets the local path continue; any
                // other text is shown, S19 files are deleted and the process exits.
                Run.Writelog_Info("在云平台寻找不到任何P文件，从本地寻找P文件");
                string s5 = ICU_ConfigureMsg.ConfigureICU_CheckFile();
                if (string.IsNullOrWhiteSpace(s5))
                {
                    // Needs the XML section read to return 0 and an item whose 描述 is
                    // SWHWFileChangeen; otherwise the read error is logged and the form closes.
                    if (!(Read.ReadFromXML("ICU_软硬件匹配校验文件信息") == 0 && Read.FindItem("ICU_软硬件匹配校验文件信息", new System.Collections.Generic.Dictionary<string, string> { { "描述", "SWHWFileChangeen" } })))
                    {
                        Eol.Run.Writelog_Info(Read.DllErrorInfo());
                        this.Close();
                        return;
                    }
                    // An empty 描述 makes the operator type a date that must pass the checks below.
                    // The typed date is not stored: a valid one only sets Ec循环状态 to NONE before
                    // the form closes.
                    if (Read.GetValue("描述") == "")
                    {
                        Eol.Run.Writelog_Info("未定义软件硬件版本匹配检查文件!");
                        string enteredDate = Microsoft.VisualBasic.Interaction.InputBox("P1601a和P1900检查失败,请如实输入当前被测单元的年月日信息！", "请输入文件年月：", "20210901");
                        // Rules for the typed text: at least 8 characters starting "20"; the first
                        // six digits as a number within 200000–399999; characters 5–6 as a month
                        // from 1 to 12; characters 7–8 as a day from 1 to 31. A slice that fails
                        // TryParse does not flag the input by itself. "20210901" gives 202109,
                        // month 9 and day 1, all in range.
                        bool b5 = true;
                        char[] chs = enteredDate.ToCharArray();
                        if (enteredDate.Length < 8)
                            b5 = false;
                        if (enteredDate.Length >= 8 && chs[0] != '2')
                            b5 = false;
                        if (enteredDate.Length >= 8 && chs[1] != '0')
                            b5 = false;
                        if (enteredDate.Length >= 8 && int.TryParse(enteredDate.Substring(0,6),out int year) && (year < 200000 || year > 399999))
                            b5 = false;
                        if (enteredDate.Length >= 8 && int.TryParse(enteredDate.Substring(4, 2), out int month) && (month < 1 || month > 12))
                            b5 = false;
                        if (enteredDate.Length >= 8 && int.TryParse(enteredDate.Substring(6, 2), out int day) && (day < 1 || day > 31))
                            b5 = false;
                        if (b5 == false)
                        {
                            Run.Writelog_Info("你输入的文件年月不正确:文件年月需大于20000101 且小于39991231,如果当前测试数据不在此范围，请通知Admin修改:" + enteredDate);
                            System.Windows.Forms.MessageBox.Show("你输入的文件年月不正确，文件年月需大于20000101 且小于39991231,如果当前测试数据不在此范围，请通知Admin修改", "提示");
                            this.Close();
                            return;
                        }
                        Run.Ec循环状态 = ECycleState.NONE;
                    }
                    else
                    {
                        // Copies the item's values into Run.dc under fixed keys. CMP_EDT is split
                        // on ';' into CMPEDT1 and CMPEDT2, with a missing second part stored as
                        // "", so "5;7" gives "5" and "7"; "us" is appended to EDT精度.
                        Eol.Run.dc.Add("PN", Read.GetValue("PN"));
                        Eol.Run.dc.Add("描述", Read.GetValue("描述"));
                        Eol.Run.dc.Add("循环次数", Read.GetValue("EC循环次数"));
                        string[] ss = Read.GetValue("CMP_EDT").Split(';');
                        if (ss.Length > 0)
                            Eol.Run.dc.Add("CMPEDT1", ss[0]);
                        else
                            Eol.Run.dc.Add("CMPEDT1", "");
                        if (ss.Length > 1)
                            Eol.Run.dc.Add("CMPEDT2", ss[1]);
                        else
                            Eol.Run.dc.Add("CMPEDT2", "");
                        Eol.Run.dc.Add("EDT精度", Read.GetValue("EDT精度") + "us");
                        Eol.Run.dc.Add("P_CODE的正则表达式", Read.GetValue("Pcode正则表达式"));
                        Eol.Run.dc.Add("P_CODE的预期状态", Read.GetValue("Pcode预期状态"));
                        Run.Ec循环状态 = ECycleState.NORMAL;
                    }
                    this.Close();
                }
                else
                {
                    // A non-blank message is recorded, shown, S19 files are removed, and the
                    // process ends.
                    pfileinfo.PFileState = s5;
                    System.Windows.Forms.MessageBox.Show(s5, "提示");
                    foreach (var item in Directory.GetFiles(Run.ProRunPath))
                    {
                        if (item.Substring(item.LastIndexOf("\\")).Contains(".S19"))
                        {
                            File.Delete(item);
                        }
                    }
                    Environment.Exit(0);//退出程序
                }
            }
        }

        /// <summary>
        /// The chosen path only replaces tb_file's text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string s = Ft.OpenFileDialog1();
            SetFiles(s);
        }

        private void SetFiles(string paths)
        {
            tb_file.Text = paths;
        }

        /// <summary>
        /// Closes Read, clears Run.CloseFlashwell, aborts m_WriteDcu when it is set, and closes the
        /// form; Close raises FormClosing, which runs Read.Close and the flag reset again.
        /// </summary>
        private void cancle_Click(object sender, EventArgs e)
        {
            Read.Close();
            Run.CloseFlashwell = false;
            m_WriteDcu?.Abort();
            this.Close();
        }

        /// <summary>
        /// timer1 is enabled at construction and ticks every 1000 ms, showing the time since
        /// CurrDateTime as mm:ss with seconds rounded by Convert. 125 s gives "02:05"; minutes are
        /// not capped, so 6000 s shows "100:00".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                TimeSpan span = DateTime.Now - CurrDateTime;
                int s = Convert.ToInt32(span.TotalSeconds);
                lb_times.Text = (s / 60).ToString().PadLeft(2, '0') + ":" + (s % 60).ToString().PadLeft(2, '0');
            }));
        }
        /// <summary>
        /// Runs on every close path, including the Close calls in Load and the write methods.
        /// </summary>
        private void CANFlashPFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            Read.Close();
            Run.CloseFlashwell = false;
        }
        /// <summary>
        /// Log starts as an empty Updatadata, so it is non-null before any run.
        /// </summary>
        public class UpdatErrinfo
        {
            public Updatadata Log { get; set; } = new Updatadata();
        }
        /// <summary>
        /// Text and colour pair; status lines are appended to Texts with "\r\n" between them.
        /// </summary>
        public class Updatadata
        {
            public string Texts { get; set; }
            public Color Color { get; set; }
        }
        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handler of the 查询 button (button2). textBox1 only has to be non-blank, because the
        /// request itself posts an empty body to SecurityKeyQuery. The piece of the reply after the
        /// first "SuccessData" is parsed as RootObject, whose id list must hold at least one entry.
        /// The first entry's P文件号 becomes checkBox1's text, and the box is unchecked.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBox1.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("APIKey码不能为空！", "提示");
                return;
            }

            string s = textBox1.Text.Trim();
            if (string.IsNullOrWhiteSpace(s))
                return;

            string presult_P;
            string url_P = Eol.Properties.Settings.Default.PFileCloudUrl + "/api/v1/Security/SecurityKeyQuery";
            presult_P = PostData(url_P, "");

            if (string.IsNullOrWhiteSpace(presult_P))
                return;

            List<string> presults_P = presult_P.Split(new string[] { "SuccessData" }, StringSplitOptions.None).ToList();
            if (presults_P.Count < 2)
                return;

            string json1_P = presults_P[1];
            RootObject rootObject = JsonHelper.FromJson<RootObject>(json1_P);
            if (rootObject != null)
            {
                checkBox1.Text = rootObject.id[0].P文件号;
                checkBox1.Checked = false;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// POSTs to url with a JSON content type and an optional UTF-8 body; an empty postData
        /// sends no body. The reply is decoded with the charset the response declares. An exception
        /// is written to the console and leaves the result as "", so callers see an empty string on
        /// failure, and the finally block echoes the result to the console.
        /// </summary>
        private string PostData(string url, string postData)
        {
            string result = "";//请求接口后返回的数据

            try
            {
                //1.创建HTTPWebRequest对象,并设置url

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(url));

                //2.构建请求头数据
                request.Method = "POST";//请求的方式

                //2-3指定实体类的类型(我们传JSON字符数据)
                request.ContentType = "application/json;charset=UTF-8";

                //2-2 构建请求体数据
                if (postData != "")
                {
                    var buffer = Encoding.UTF8.GetBytes(postData);

                    using (Stream stream = request.GetRequestStream())//请求体数据
                    {
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();

                    };
                }

                //3.获得响应报文对象
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    //4.获得响应的流对象 编码获取
                    StreamReader reader = new StreamReader(response.GetResponseStream(),
                        Encoding.GetEncoding(response.CharacterSet));

                    result = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("测试请求问题：" + ex.Message);
            }
            finally
            {
                Console.WriteLine("请求结果:" + result);
            }



            return result;

        }

        /// <summary>
        /// Together with the assignment in Load, this is the only change to flashttime.
        /// </summary>
        private void FlashTimesAddOne()
        {
            flashttime++;
        }

        /// <summary>
        /// Releases components, which owns timer1 and imageList1, when disposing.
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
        /// Builds two tabs. 程序刷写 holds the path box, the P file list, progress and buttons, and
        /// P文件查询 holds the key box and the grid. It wires 查询 (button2) to button3_Click, plus the
        /// Load and FormClosing handlers, and starts timer1 enabled at a 1000 ms interval.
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
            this.label1 = new System.Windows.Forms.Label();
            this.lb_times = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.pfileno = new System.Windows.Forms.ColumnHeader();
            this.filename = new System.Windows.Forms.ColumnHeader();
            this.size = new System.Windows.Forms.ColumnHeader();
            this.date = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dataGridView21 = new DataGridView2();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold);
            this.label85.Location = new System.Drawing.Point(20, 15);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(90, 22);
            this.label85.TabIndex = 0;
            this.label85.Text = "程序刷写";
            // 
            // tb_file
            // 
            this.tb_file.Location = new System.Drawing.Point(20, 55);
            this.tb_file.Name = "tb_file";
            this.tb_file.Size = new System.Drawing.Size(600, 21);
            this.tb_file.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(630, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "浏览";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pfileno
            // 
            this.pfileno.Text = "P文件号";
            this.pfileno.Width = 150;
            // 
            // filename
            // 
            this.filename.Text = "文件名";
            this.filename.Width = 300;
            // 
            // size
            // 
            this.size.Text = "文件大小";
            this.size.Width = 100;
            // 
            // date
            // 
            this.date.Text = "最后修改日期";
            this.date.Width = 160;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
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
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(20, 90);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(740, 220);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // WriteProgressBar
            // 
            this.WriteProgressBar.Location = new System.Drawing.Point(20, 325);
            this.WriteProgressBar.Name = "WriteProgressBar";
            this.WriteProgressBar.Size = new System.Drawing.Size(740, 23);
            this.WriteProgressBar.TabIndex = 4;
            // 
            // WriteProgressLabel
            // 
            this.WriteProgressLabel.AutoSize = true;
            this.WriteProgressLabel.Location = new System.Drawing.Point(20, 360);
            this.WriteProgressLabel.Name = "WriteProgressLabel";
            this.WriteProgressLabel.Size = new System.Drawing.Size(53, 12);
            this.WriteProgressLabel.TabIndex = 5;
            this.WriteProgressLabel.Text = "等待刷写";
            // 
            // lb_WriteTag
            // 
            this.lb_WriteTag.AutoSize = true;
            this.lb_WriteTag.Location = new System.Drawing.Point(20, 390);
            this.lb_WriteTag.Name = "lb_WriteTag";
            this.lb_WriteTag.Size = new System.Drawing.Size(77, 12);
            this.lb_WriteTag.TabIndex = 6;
            this.lb_WriteTag.Text = "下位机型号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(560, 390);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "用时：";
            // 
            // lb_times
            // 
            this.lb_times.AutoSize = true;
            this.lb_times.Location = new System.Drawing.Point(610, 390);
            this.lb_times.Name = "lb_times";
            this.lb_times.Size = new System.Drawing.Size(35, 12);
            this.lb_times.TabIndex = 8;
            this.lb_times.Text = "00:00";
            // 
            // bt_write
            // 
            this.bt_write.Location = new System.Drawing.Point(560, 420);
            this.bt_write.Name = "bt_write";
            this.bt_write.Size = new System.Drawing.Size(95, 30);
            this.bt_write.TabIndex = 9;
            this.bt_write.Text = "刷写";
            this.bt_write.UseVisualStyleBackColor = true;
            this.bt_write.Click += new System.EventHandler(this.WriteDcuButton_Click);
            // 
            // cancle
            // 
            this.cancle.Location = new System.Drawing.Point(665, 420);
            this.cancle.Name = "cancle";
            this.cancle.Size = new System.Drawing.Size(95, 30);
            this.cancle.TabIndex = 10;
            this.cancle.Text = "取消";
            this.cancle.UseVisualStyleBackColor = true;
            this.cancle.Click += new System.EventHandler(this.cancle_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "APIKey：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(70, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(390, 15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(66, 16);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "P文件号";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(600, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 27);
            this.button2.TabIndex = 3;
            this.button2.Text = "查询";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(770, 48);
            this.panel2.TabIndex = 0;
            // 
            // dataGridView21
            // 
            this.dataGridView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView21.Location = new System.Drawing.Point(3, 51);
            this.dataGridView21.Name = "dataGridView21";
            this.dataGridView21.Size = new System.Drawing.Size(770, 413);
            this.dataGridView21.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label85);
            this.tabPage1.Controls.Add(this.tb_file);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Controls.Add(this.WriteProgressBar);
            this.tabPage1.Controls.Add(this.WriteProgressLabel);
            this.tabPage1.Controls.Add(this.lb_WriteTag);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lb_times);
            this.tabPage1.Controls.Add(this.bt_write);
            this.tabPage1.Controls.Add(this.cancle);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(776, 467);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "程序刷写";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView21);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(776, 467);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "P文件查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 493);
            this.tabControl1.TabIndex = 0;
            // 
            // CANFlashPFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 493);
            this.Controls.Add(this.tabControl1);
            this.Name = "CANFlashPFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "P文件刷写";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CANFlashPFile_FormClosing);
            this.Load += new System.EventHandler(this.CANFlashData_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
