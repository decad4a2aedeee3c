/*
 * Loads semicolon-delimited .pfile text files into a list, then runs a diagnostic sequence against
 * the connected unit for each listed file on a background thread. btll1 hands a path to SetFiles,
 * which reads the lines, shows them, pulls a VIN or BARCODE value and adds a row keyed by the MD5
 * of the lines. save2 starts downloadSobFile, which calls PFileFlash per row: session control,
 * re-reading the file, GetHexData, MIVITOR.Authorization and then a hash or checksum verification.
 * PfileLines is written both by SetFiles on the UI thread and by PFileFlash on the worker, and
 * every UI update from the worker goes through Invoke.
 */
using static Eol.Class.Flash;
using Eol.MIVITOR;
using Eol.eol_server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Eol.MIVITOR
{
    public partial class EHPS_PFileWrite : Form
    {
        private Service fw = new Service();

        /// <summary>
        /// Optional progress hook. PFileFlash passes it the name of an ErrorCode at each stage, and
        /// every call uses ?.Invoke, so a null hook is simply skipped.
        /// </summary>
        public UpdatErrinfo uperr;

        /// <summary>
        /// Worker created by save2_Click for downloadSobFile. It is marked as a background thread,
        /// so it does not keep the process alive once the forms close.
        /// </summary>
        private Thread downThread = null;

        /// <summary>
        /// Assigned only in button3_Click and not read elsewhere in this form.
        /// </summary>
        private string lsPfilePath = "";

        /// <summary>
        /// Lines of the most recently read file. SetFiles fills it on the UI thread and PFileFlash
        /// refills it on the worker, then sets it to null once GetHexData has consumed it.
        /// </summary>
        private string[] PfileLines = null;

        /// <summary>
        /// MD5 of the last parsed file's lines, as computed by Utils.GetMd5String. It is also shown
        /// as the first column of that file's row.
        /// </summary>
        private string ls_pfileno = "";

        /// <summary>
        /// Receives the final ErrorCode of each PFileFlash call through its ref parameter, which is
        /// set in that method's finally block.
        /// </summary>
        private ErrorCode errcode;

        /// <summary>
        /// Start time of the file currently being processed. downloadSobFile sets it before
        /// PFileFlash and subtracts it afterwards to get the elapsed time.
        /// </summary>
        private DateTime lsdatetime;

        private int pg = 0;

        private System.ComponentModel.IContainer components = null;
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
        private ImageList imageList1;
        private Button button1;
        private ColumnHeader datetime;
        private ColumnHeader size;
        private Label lb_state;
        private Label label1;
        private Label label2;

        public EHPS_PFileWrite()
        {
            InitializeComponent();
        }

        private void w_pfile_wirte_Load(object sender, EventArgs e)
        {
            setTitle(this);
        }

        /// <summary>
        /// Lets the user pick a single .pfile, starting in the data folder under the startup path.
        /// SetFiles also accepts several paths joined with '&amp;', but this dialog only ever
        /// supplies one.
        /// </summary>
        private void btll1_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "二进制数据文件(*.pfile)|*.pfile";
                openFileDialog.InitialDirectory = Application.StartupPath + @"\data";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                SetFiles(openFileDialog.FileName);
            }
            catch(Exception ex)
            {
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
            }
        }

        /// <summary>
        /// Replaces the text box and list contents with the files in paths, a '&amp;'-separated
        /// list. A missing file shows a warning and moves on to the next path. An empty file stops
        /// the whole batch, and any exception ends the loop in the catch block.
        /// </summary>
        private void SetFiles(string paths)
        {
            try
            {
                int line_i = 0;
                tb_pfiles.Clear();
                listView1.Items.Clear(); 
                // The string is re-split on each use. For "a.pfile&&b.pfile" the split yields
                // three entries, and the empty middle entry is skipped by the whitespace check.
                for (int i = 0; i < paths.Split('&').Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(paths.Split('&')[i]))
                        continue;
                    string ls_path = paths.Split('&')[i].TextSplit(0, "&").Trim();
                    if (ls_path == "")
                    {
                        continue;
                    }
                    lb_state.Text = "正在解析文件……";
                    Application.DoEvents();
                    if (!File.Exists(ls_path))
                    {
                        lb_state.Text = "文件解析出错！";
                        MessageBox.ShowWarning("文件不存在");
                        continue;
                    }
                    // Reads with the system default encoding. The Chinese keys compared below only
                    // match if the file was written in that same encoding.
                    PfileLines = File.ReadAllLines(ls_path, Encoding.Default);
                    // Unlike the missing-file case above, this uses return rather than continue,
                    // so any paths after an empty file are not processed.
                    if (PfileLines.Length <= 0)
                    {
                        lb_state.Text = "文件解析出错！";
                        MessageBox.ShowWarning("文件解析出错！");
                        return;
                    }
                    for (int j = 0; j < PfileLines.Length; j++)
                        tb_pfiles.AppendText(PfileLines[j] + "\r\n");
                    Application.DoEvents();
                    string filename_pfile = "";
                    string versionnum4 = "";
                    string vincode = "";
                    string barcode = "";
                    // First pass: collects the 文件名 and 四位版本号 values (field 2 is the key, field 3
                    // the value) so the second pass can use them. Every non-# line needs at least
                    // four ';' fields, or the index throws and the catch block ends the batch.
                    for (int j = 0; j < PfileLines.Length; j++)
                    {
                        if (PfileLines[j].StartsWith("#")) continue;
                        string[] text = PfileLines[j].Split(';');
                        if (text[2] == "文件名")
                        {
                            filename_pfile = text[3];
                        }
                        if (text[2] == "四位版本号")
                        {
                            versionnum4 = text[3];
                        }
                    }
                    // Second pass: the file name picks the field to extract. For example, with
                    // version "1234" and a VIN line value "VIN:1234ABCDEFG", vincode becomes
                    // "ABCDEFG". The row shows vincode when it is non-empty and barcode otherwise.
                    for (int j = 0; j < PfileLines.Length; j++)
                    {
                        if (PfileLines[j].StartsWith("#")) continue;
                        string[] text = PfileLines[j].Split(';');
                        if (filename_pfile.Contains("用户数据库烧录文件"))
                        {
                            if (text[2] == "VIN码")
                            {
                                vincode = text[3].Replace("VIN:" + versionnum4, "");
                            }
                        }
                        else if (filename_pfile.Contains("生产数据库烧录文件"))
                        {
                            if (text[2] == "BARCODE")
                            {
                                barcode = text[3].Replace("BARCODE:" + versionnum4 + ";", "");
                            }
                        }
                    }
                    // Hashes the file's lines so that identical content produces the same file
                    // number in the first column.
                    ls_pfileno = Utils.GetMd5String(PfileLines);
                    listView1.Items.Add(new ListViewItem(new string[]
                    {
                        ls_pfileno,
                        paths.Split('&')[i],
                        vincode==""?barcode:vincode
                        ,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        PfileLines.Length.ToString()
                    }));
                    lb_state.Text = "文件解析完成！";
                }
            }
            catch (Exception ex)
            {
                lb_state.Text = "文件解析出错！";
                
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
            }
        }

        /// <summary>
        /// Starts processing of every listed row on a worker thread, so the form stays responsive.
        /// All UI changes from that thread go through Invoke.
        /// </summary>
        private void save2_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.Items.Count <= 0)
                {
                    MessageBox.ShowWarning("请选择要刷写的文件");
                    {
                        return;
                    }
                }
                // The worker starts unless MIVITOR_Form.cmIsBatchingBeforeWriting is set and the
                // text box is empty. With the flag set and a file already loaded, it still starts;
                // only the flag-set, empty-box case reaches the warning below.
                if (!MIVITOR_Form.cmIsBatchingBeforeWriting || tb_pfiles.Text.Trim() != "")
                {
                    downThread = new Thread(new ThreadStart(downloadSobFile));
                    downThread.IsBackground = true;
                    downThread.Start();
                    return;
                }



                MessageBox.ShowWarning("请检查参数设置，配置参数MES拼批必须为空");
            }
            catch (Exception ex)
            {
                lb_state.Text = "文件解析出错！";
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
            }

        }

        /// <summary>
        /// Runs on downThread. It processes the rows in list order, colours each successful row
        /// green with its elapsed time, and asks after each failure whether to go on.
        /// </summary>
        private void downloadSobFile()
        {
            // Checks the device connection once, before any file is touched. If there is no
            // device, nothing is processed and a warning is shown from the worker thread.
            if (!MIVITOR_Form.devState)
            {
                MessageBox.ShowWarning("缺失，连接设备，设备选择不正确");
                return;
            }
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (lb_state.InvokeRequired)
                    lb_state.Invoke(new Action(() => { 
                    lb_state.Text = "";
                    lb_state.Text = "开始刷写文件" + (i + 1);
                    }));
                else
                    lb_state.Text = "开始刷写文件" + (i + 1);
                lsdatetime = DateTime.Now;
                string path = listView1.Items[i].SubItems[1].Text.Trim();
                int per = 0;
                ErrorCode eCode = new ErrorCode();
                // The path comes from the second subitem of each row. The per value returned here
                // is not used afterwards.
                eCode = PFileFlash(path, ref per, MIVITOR_Form.eps_uds, ref errcode);
                if (eCode == ErrorCode.操作成功)
                {
                    // The "lasttime" subitem is added only once per row, so processing the same
                    // row again overwrites the previous time instead of adding another column.
                    if (!listView1.Items[i].SubItems.ContainsKey("lasttime"))
                        listView1.Items[i].SubItems.Add(new ListViewItem.ListViewSubItem(listView1.Items[i], "") { Name = "lasttime" });
                    if (this.listView1.InvokeRequired)
                        listView1.Invoke(new Action(() => {
                            
                            // TimeSpan text is cut at the first '.'. For example,
                            // "00:01:23.4567890" is shown as "00:01:23", while the full TimeSpan
                            // is kept in Tag.
                            listView1.Items[i].SubItems["lasttime"].Text = (DateTime.Now - lsdatetime).ToString().TextSplit(0, ".");
                            listView1.Items[i].SubItems["lasttime"].Tag = DateTime.Now - lsdatetime;
                            listView1.Items[i].ForeColor = Color.Green;

                            listView1.Items[i].EnsureVisible();
                        }));
                    else
                    {

                        listView1.Items[i].SubItems["lasttime"].Text = (DateTime.Now - lsdatetime).ToString().TextSplit(0, ".");
                        listView1.Items[i].SubItems["lasttime"].Tag = DateTime.Now - lsdatetime;
                        listView1.Items[i].ForeColor = Color.Green;

                        listView1.Items[i].EnsureVisible();
                    }

                }
                else
                {
                    // On failure, closed2 shows the error name. Choosing OK moves on to the next
                    // row and Cancel stops the remaining rows.
                    closed2(eCode);
                    if (MessageBox.Show(lb_state, "刷写失败,继续刷写吗？", "Warning", MessageBoxButtons.OKCancel) == DialogResult.Cancel) break;
                }
            }
        }

        /// <summary>
        /// Runs the per-file sequence and returns the final ErrorCode, copying it into ecode as
        /// well. Each stage announces itself through uperr, and an early failure returns that
        /// stage's code at once. The checks run in this order: file existence, session control,
        /// parsing, authorization and verification.
        /// </summary>
        public ErrorCode PFileFlash(string pfilepath, ref int per, MIVITOR_UDS uds, ref ErrorCode ecode)
        {
            ErrorCode eCode = new ErrorCode();
            // Stops before any exchange with the device when the file has been removed since it
            // was listed.
            if (!File.Exists(pfilepath))
            {
                eCode = ErrorCode.文件不存在;
                uperr?.Invoke(eCode.ToString());
                return eCode;
            }
            uperr?.Invoke(ErrorCode.进入会话模式.ToString());
            try
            {
                if (lb_ts.InvokeRequired)
                    lb_ts.Invoke(new Action(() => { lb_ts.Text = ""; }));
                else
                    lb_ts.Text = "";
                // Requests diagnostic session 0x01. The reply text is shown as-is in lb_state.
                string sessionReply = uds.DiagnosticSessionControl(0x01).ToString();
                if (lb_state.InvokeRequired)
                    lb_state.Invoke(new Action(() => { lb_state.Text = sessionReply; }));
                else
                    lb_state.Text = sessionReply;
                
                // A positive reply leaves eCode at 0. For a negative reply, the two hex characters
                // at offset 5 of the response byte string become the code; for example, "2A"
                // becomes 42, and any nonzero value ends the call with 进入Session失败.
                if (!sessionReply.Contains(EHPS.NegativeResponce))
                { }
                else if ((eCode = (ErrorCode)Convert.ToInt32(Utils.GetBytesString(uds.SessionReply.Response).Substring(5, 2), 16)) != 0)
                {
                    uperr?.Invoke(eCode.ToString());
                    return ErrorCode.进入Session失败;
                }
                // Re-reads the file from the path in the row, so the worker does not depend on
                // what SetFiles last left in PfileLines.
                PfileLines = File.ReadAllLines(pfilepath, Encoding.Default);
                if (eCode != 0)
                {
                    uperr?.Invoke(eCode.ToString());
                    return eCode;
                }

                uperr?.Invoke(ErrorCode.正在解析文件.ToString());
                List<HexFileAnalysis> hexList = new List<HexFileAnalysis>(); 
                // Passes an empty merge list, so only 数据段 and VX2000指令 rows are considered while
                // parsing.
                GetHexData(PfileLines, out hexList,string.Empty);
                PfileLines = null;
                uperr?.Invoke(ErrorCode.启动安全认证.ToString());
                // Authorization must return 操作成功 before any verification is attempted; any other
                // result is returned unchanged.
                eCode = MIVITOR.Authorization(uds);
                if (eCode != ErrorCode.操作成功)
                {
                    uperr?.Invoke(eCode.ToString());
                    return eCode;
                }

                uperr?.Invoke(ErrorCode.正在校验.ToString());
                // Builds the address/length pairs for the six regions in a fixed order: ASW0,
                // ASW1, ASW2, Data0, Data1, CB. The struct is freshly constructed, so each entry
                // holds its default value.
                EHPS_PFileWrite.FlashComponent flashComponent = new EHPS_PFileWrite.FlashComponent();
                List<uint> list2 = new List<uint>();
                list2.Add(flashComponent.ASW0);
                list2.Add(flashComponent.LASW0);
                list2.Add(flashComponent.ASW1);
                list2.Add(flashComponent.LASW1);
                list2.Add(flashComponent.ASW2);
                list2.Add(flashComponent.LASW2);
                list2.Add(flashComponent.Data0);
                list2.Add(flashComponent.LData0);
                list2.Add(flashComponent.Data1);
                list2.Add(flashComponent.LData1);
                list2.Add(flashComponent.CB);
                list2.Add(flashComponent.LCB);

                {//校验hash
                    // EHPS.DataVerification of 3 or more selects the hash check (passing 0x5);
                    // lower values select the checksum routine path.
                    if (EHPS.DataVerification >= 3)
                    {
                        if (this.lb_state.InvokeRequired)
                            lb_state.Invoke(new Action(() => { lb_state.Text = "DataVerification"; }));
                        else
                            lb_state.Text = "DataVerification";
                        if ((eCode = MIVITOR.DataVerification(uds, list2, hexList, 0x5)) != ErrorCode.操作成功)
                        {
                            if (this.lb_state.InvokeRequired)
                                lb_state.Invoke(new Action(() => { lb_state.Text = eCode.ToString() + " DataVerification"; }));
                            else
                                lb_state.Text = eCode.ToString() + " DataVerification";

                            uperr?.Invoke(eCode.ToString());
                        }
                    }
                    else
                    {
                        if (this.lb_state.InvokeRequired)
                            lb_state.Invoke(new Action(() => { lb_state.Text = "IsCheckSumDataBlockRoutine"; }));
                        else
                            lb_state.Text = "IsCheckSumDataBlockRoutine";

                        if ((eCode = MIVITOR.IsCheckSumDataBlockRoutine(uds, list2, false)) != ErrorCode.操作成功)
                        {

                            if (this.lb_state.InvokeRequired)
                                lb_state.Invoke(new Action(() => { lb_state.Text = eCode.ToString() + " IsCheckSumDataBlockRoutine"; }));
                            else
                                lb_state.Text = eCode.ToString() + " IsCheckSumDataBlockRoutine";

                            // The loop body runs at most once, because both the failure branch and
                            // the success branch end with break. It issues
                            // CheckSumDataBlockRoutine a single time after
                            // IsCheckSumDataBlockRoutine fails.
                            while (true)
                            {

                                if (this.lb_state.InvokeRequired)
                                    lb_state.Invoke(new Action(() => { lb_state.Text = "CheckSumDataBlockRoutine"; }));
                                else
                                    lb_state.Text = "CheckSumDataBlockRoutine";

                                if ((eCode = MIVITOR.CheckSumDataBlockRoutine(uds, list2)) != ErrorCode.操作成功)
                                {
                                    if (this.lb_state.InvokeRequired)
                                        lb_state.Invoke(new Action(() => { lb_state.Text = eCode.ToString() + " CheckSumDataBlockRoutine"; }));
                                    else
                                        lb_state.Text = eCode.ToString() + " CheckSumDataBlockRoutine";
                                    break;

                                }


                                if (this.lb_state.InvokeRequired)
                                    lb_state .Invoke(new Action(() => { lb_state.Text = " 成功"; }));
                                else
                                    lb_state.Text =  " 成功";
                                break;
                            }
                        }
                    }
                }

                // per is set to 100 here, but the finally block resets it to 0, so the caller
                // always sees 0.
                per = 100;
                uperr?.Invoke(ErrorCode.操作成功.ToString());
                // Returns the code left by the last verification step. downloadSobFile treats only
                // 操作成功 as success, even though 操作成功 has just been reported through uperr.
                return eCode;
            }
            catch (Exception ex)
            {
                // An exception is shown to the user, and the method returns whatever eCode held at
                // that moment. That can be 0 if the exception occurred before any stage had set
                // it.
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
                return eCode;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so ecode always ends up
                // equal to the value being returned.
                per = 0;
                ecode = eCode;
            }
        }

        /// <summary>
        /// Called from the worker thread, so the updates are marshalled to the form with Invoke.
        /// The progress bar drops to 0 unless it is already full, and the error name replaces the
        /// percentage text.
        /// </summary>
        private void closed2(ErrorCode err)
        {
            this.Invoke(new Action(() =>
            {
                if (progressBar1.Value< progressBar1.Maximum)
                    progressBar1.Value = 0;
                bfb.Text = err.ToString();
            }));
        }

        /// <summary>
        /// Builds a FilePage from the key/value fields of the lines and, depending on settings,
        /// checks the VIN against MES and rewrites the BARCODE line. Any failure, including a VIN
        /// mismatch, is caught and the method returns null.
        /// </summary>
        public FilePage GetFilePageHex(string[] ls_line)
        {
            try
            {
                FilePage filePage = new FilePage();
                string text = "";
                string text2 = "";
                string text3 = "";
                string pfilename = "";
                string versionnum4 = "";
                for (int i = 0; i < ls_line.Length; i++)
                {
                    // Fields 1 and 2 are read for every line, so each line needs at least three
                    // ';' fields. Fields 3 and later are read only when they exist.
                    string[] text5 = ls_line[i].Split(';');
                    text = text + text5[1] + " ";
                    text2 = text2 + text5[2] + " ";
                    if (text5.Length > 3)
                    {
                        if (text5[2] == "文件名")
                        {
                            pfilename = text5[3];
                        }
                        if (text5[2] == "四位版本号")
                        {
                            versionnum4 = text5[3];
                        }
                        if (text5[2] == "段结束字" && text5[3] == "1")
                        {
                            filePage.IsFF = true;
                        }
                        if (text5[2] == "地址")
                        {
                            // Only the first space-separated token is parsed, as hex. For example,
                            // "1F00 xx" gives an Address of 7936.
                            filePage.Address = Convert.ToUInt32(text5[3].Split(' ')[0], 16);
                        }
                        if (text5[2] == "结束地址")
                        {
                            filePage.EndAddress = Convert.ToUInt32(text5[3].Split(' ')[0], 16);
                        }
                        if (text5[2] == "长度")
                        {
                            filePage.Size = Convert.ToUInt32(text5[3].Split(' ')[0], 16);
                        }
                        if (text5[2] == "VX2000指令")
                        {
                            filePage.Data = GblApi.StrToHex(text5[3]);
                        }
                        text3 = text3 + text5.Length + ".";
                    }
                }

                #region VIN码

                #region VIN
                // Runs only when the 烧录练习 profile entry 是否查询VIN is exactly "true". It first shows
                // a notice that must be acknowledged before the query continues.
                if (Profiles.Section("烧录练习").DValue("是否查询VIN") == "true")
                {
                    Utils.msgboxShow(null, "目前焊装车间传输的VIN码和传输给体系采的车身编号、产品序列号不一致，程序李明刷写过程中必须查询MES系统传输给体系采VIN码再刷", "click OK to continue");
                    for (int i = 0; i < ls_line.Length; i++)
                    {
                        string[] text4 = ls_line[i].Split(';');
                        if (text4.Length > 3 && text4[2] == "VIN码")
                        {
                            string str = "";
                            // The file's VIN is the value field without its "VIN:" and four-digit version prefix.
                            string vin = text4[3].Replace("VIN:" + versionnum4, "");
                            // The query counts as successful only when bytes are returned and the
                            // status text starts with "0". Otherwise a message is shown and the
                            // exception sends control to the catch block.
                            byte[] bytes = MIVITOR_Form.LogicCarWS.PullMesVin(MIVITOR_Form.cmVinSet, "文件", out str);
                            if (bytes == null || !str.StartsWith("0"))
                            {
                                Utils.msgboxShow(0, "查询MES异常", "异常原因\n" + str);
                                throw new Exception("查询MES异常\n异常原因\n" + str);
                            }
                            string vinstr = Encoding.ASCII.GetString(bytes);
                            // The MES bytes are decoded as ASCII and compared exactly with the
                            // file's VIN. A mismatch throws, so the method returns null.
                            if (vinstr != vin)
                            {
                                Utils.msgboxShow(0, "VIN码不一致", "配置文件中VIN\n" + vin + "\nMES提供VIN\n" + vinstr + "\n");
                                throw new Exception("VIN码不一致,配置文件中VIN:" + vin + "     MES提供VIN:" + vinstr);
                            }
                            else
                            {
                                GblApi.WriteLog(new Exception("MES提供VIN:" + vinstr));
                            }
                        }
                    }
                }
                #endregion

                #region 数据库文件

                #region 生产数据库烧录文件BARCODE处理
                // For 生产数据库烧录文件 files, the MES VIN is merged into the first BARCODE line, and that
                // line is rewritten in ls_line. Because arrays are references, the caller's array
                // is the one that gets modified.
                if (pfilename.Contains("生产数据库烧录文件"))
                {
                    for (int i = 0; i < ls_line.Length; i++)
                    {
                        string[] text4 = ls_line[i].Split(';');
                        if (text4.Length <= 3 || !(text4[2] == "BARCODE"))
                        {
                            continue;
                        }
                        string str = "";
                        byte[] bytes = MIVITOR_Form.LogicCarWS.PullMesVin("VIN", "文件", out str);
                        if (bytes == null || !str.StartsWith("0"))
                        {
                            Utils.msgboxShow(0, "查询MES异常", "异常原因\n" + str);
                            throw new Exception("查询MES异常\n异常原因\n" + str);
                        }
                        string vinstr = Encoding.ASCII.GetString(bytes);
                        int bacodeposition = Configs.cmBarcodeModVINPosition;
                        // Takes the text after the first ':' in the value. For example,
                        // "BARCODE:ABCDEF" gives "ABCDEF".
                        string barcodevlaue = text4[3].Split(':')[1];
                        // A position past the end of the barcode only shows a message. In that
                        // case the line is left unchanged and the loop still stops at the break
                        // below.
                        if (bacodeposition > barcodevlaue.Length)
                        {
                            Utils.msgboxShow(0, "VIN站位，位置大于barcode长度", text4[3]);
                        }
                        else
                        {
                            var vinvalue = vinstr.Substring(bacodeposition, 1);
                            var replacevalue = barcodevlaue;
                            // Replaces the single character at the configured position with the
                            // VIN character at the same index. For example, position 3, barcode
                            // "ABCDEF" and VIN character 'X' give "ABCXEF".
                            replacevalue = replacevalue.Remove(bacodeposition < 0 ? 0 : bacodeposition, 1).Insert(bacodeposition < 0 ? 0 : bacodeposition, vinvalue);
                            // For hosts whose site contains "SZ" or "IN", VIN characters 8 to 13
                            // are written at 201 to 206, and characters 9 to 11 are then written
                            // again at 202 to 204. Characters 12 to 14 go to 34 to 36. This
                            // requires a barcode of at least 207 characters and a VIN of at least
                            // 15.
                            if (Configs.cmHostInfosite.Contains("SZ") || Configs.cmHostInfosite.Contains("IN"))
                            {
                                var sh_vinvalue = vinstr.Substring(8, 6);

                                replacevalue = replacevalue.Remove(201, 6).Insert(201, sh_vinvalue);

                                var sh2_vinvalue = vinstr.Substring(9, 1);
                                replacevalue = replacevalue.Remove(202, 1).Insert(202, sh2_vinvalue);

                                var sh3_vinvalue = vinstr.Substring(10, 1);
                                replacevalue = replacevalue.Remove(203, 1).Insert(203, sh3_vinvalue);

                                var sh4_vinvalue = vinstr.Substring(11, 1);
                                replacevalue = replacevalue.Remove(204, 1).Insert(204, sh4_vinvalue);

                                var sh5_vinvalue = vinstr.Substring(12, 1);
                                replacevalue = replacevalue.Remove(34, 1).Insert(34, sh5_vinvalue);

                                var sh6_vinvalue = vinstr.Substring(13, 1);
                                replacevalue = replacevalue.Remove(35, 1).Insert(35, sh6_vinvalue);

                                var sh7_vinvalue = vinstr.Substring(14, 1);
                                replacevalue = replacevalue.Remove(36, 1).Insert(36, sh7_vinvalue);
                            }
                            // Rebuilds the line from fields 0, 1 and 2, field 3 after TextTakeout,
                            // field 4 and the new barcode. The line therefore needs at least five
                            // fields.
                            ls_line[i] = text4[0] + ";" + text4[1] + ";" + text4[2] + ";" + text4[3].TextTakeout("0", 0) + ";" + text4[4] + ";" + replacevalue;
                            Utils.msgboxShow(0, "生产数据库烧录文件已更新", text4[1] + ";" + text4[2] + ";" + "barcode" + ";" + vinvalue + ";" + barcodevlaue + ";" + text4[4] + ";" + replacevalue);
                        }
                        // Only the first BARCODE line is handled; any later ones stay as they are.
                        break;
                    }
                }
                #endregion
                #endregion
                #endregion



                return filePage;
            }
            catch (Exception ex)
            {
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
            }
            return null;
        }

        /// <summary>
        /// Joins two byte arrays. SourceStartIndex only acts as a flag, because its value is used
        /// only in the &gt; 0 tests. When neither branch applies, the method returns null.
        /// </summary>
        public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
        {
            byte[] array = new byte[TagerArray.Length];
            if (array == null)
            {
                return null;
            }
            try
            {
                // Returns a new array made of the source followed by the whole target in its
                // original order. For example, source [A,B], target [1,2,3] and TagerStartIndex 1
                // give [A,B,1,2,3].
                if (SourceStartIndex > 0 && TagerStartIndex > 0)
                {
                    uint num = 0u;
                    byte[] array2 = new byte[TagerStartIndex];
                    byte[] array3 = new byte[TagerArray.Length - TagerStartIndex];
                    if (array2 == null) return null;
                    if (array3 == null) return null;
                    for (uint num2 = 0u; num2 < TagerStartIndex; num2++)
                    {
                        array2[num] = TagerArray[num2];
                        num++;
                    }
                    byte[] array4 = new byte[SourcArray.Length + array2.Length + array3.Length];
                    SourcArray.CopyTo(array4, 0);
                    array2.CopyTo(array4, SourcArray.Length);
                    for (uint num3 = 0u; num3 < array3.Length; num3++)
                    {
                        array4[SourcArray.Length + array2.Length + num3] = TagerArray[num3 + TagerStartIndex];
                    }
                    return array4;
                }
                // Overwrites the start of TagerArray in place and returns that same array, so the
                // target must be at least as long as the source.
                if (SourceStartIndex > 0 && TagerStartIndex == 0)
                {
                    for (int i = 0; i < SourcArray.Length; i++)
                    {
                        TagerArray[i] = SourcArray[i];
                    }
                    return TagerArray;
                }
            }
            catch (Exception ex)
            {
                GblApi.WriteLog(new Exception("系统异常，请联系管理员" + ex.Message));
                MessageBox.ShowException(ex);
            }
            return null;
        }

        /// <summary>
        /// Calling SetFiles("") clears the text box and the list. The empty string splits into a
        /// single empty entry, which is skipped, so no row is added.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            lsPfilePath = Application.StartupPath + "\\Data\\45PAC\\";
            SetFiles("");
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void save_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires every 1000 ms, as set in InitializeComponent, and mirrors lb_ts into the time
        /// label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            usetime1.Text = lb_ts.Text;
        }

        /// <summary>
        /// Clamps the value into 0..100 before showing it. For example, 120 shows as 100% and -5
        /// shows as 0%.
        /// </summary>
        private void UpdataProgress1(int bPrograss)
        {
            if (bPrograss > 100)
                bPrograss = 100;
            if (bPrograss < 0)
                bPrograss = 0;
            progressBar1.Value = bPrograss;
            bfb.Text = Convert.ToString(bPrograss) + "%";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns pfile lines into HexFileAnalysis entries: one per VX2000指令 row (or per merge-list
        /// match), skipping # comment lines. Entries sharing an address have their command text
        /// chained, the command count is checked against the source, and the last entry is flagged
        /// IsFF when an end-of-section row is found.
        /// </summary>
        public void GetHexData(string[] hexfile, out List<HexFileAnalysis> hfa, string mergecontinueparts)
        {
            hfa = new List<HexFileAnalysis>();
            // Splitting an empty string yields a single empty entry, so PFileFlash's string.Empty
            // leaves the dictionary empty and every dict check below fails.
            var mct = mergecontinueparts.Split(','); Dictionary<int, string> dict = new Dictionary<int, string>();
            if (mct.Length == 1 && mct[0] == string.Empty)
            { }
            else
            {
                foreach (var str in mct)
                {
                    // Only the listed tokens are accepted. Their key comes from the 烧录练习 profile
                    // section, read through ToPlusInt.
                    if (str == "27010017" || str == "3402001f" || str == "27010017CB" || str == "3402001fCB" || str == "3003001f" || str == "3101001f" || str == "2b02001f")
                    {
                        var cs = str.Split(';');
                        dict.Add(Profiles.Section("烧录练习").DValue(cs[0]).ToPlusInt(), cs[1]);
                    }

                }
            }

            // A single object collects values across rows, so a later row overwrites the values of
            // an earlier one.
            HexFileAnalysis hfas = new HexFileAnalysis();
            for (int i = 0; i < hexfile.Length; i++)
            {
                string[] array = hexfile[i].Split(';');
                if (hexfile[i].StartsWith("#"))
                    continue;
                if (array[2] == "数据段")
                {
                    hfas.Index = array[1].ToPlusInt();
                }
                else if (dict.ContainsKey(array[1].ToPlusInt()) && array[2] == dict[array[1].ToPlusInt()])
                {
                    hfas.Index = array[1].ToPlusInt();
                }
                else
                {
                    continue;
                }
                if (array[2] == "文件名")
                {
                    hfas.FileName = hfas.FileName + array[1] + ";" + array[2] + ";" + array[3] + "\n";
                }
                // Strips punctuation from the first token of field 4 and parses the rest as hex.
                // For example, "1A-2B" becomes "1A2B", which is 6699.
                if (array[2] == "数据段")
                    hfas.Affect = Convert.ToInt64(Regex.Replace(array[4].Split(' ')[0], @"[~'!@#$%^&*()\-=_+`\[\];,./{}|:<>\? ]", ""), 16);
                if (array[2] == "地址")
                    hfas.Address = Regex.Replace(array[3], @"[~'!@#$%^&*()-=_+`\[\];,./{}|:<>\? ]", "");
                if (array[2] == "长度")
                    hfas.Length = Regex.Replace(array[3], @"[~'!@#$%^&*()-=_+`\[\];,./{}|:<>\? ]", "");
                if (array[2] == "VX2000指令")
                    hfas.ModuleString = Regex.Replace(array[3], @"[~'!@#$%^&*()-=_+`\[\];,./{}|:<>\? ]", "");
            }
            HexFileAnalysis hexFileAnalysis;
            string nextaddress;
            // Covers every line, so a command on the final row is collected too.
            for (int j = 0; j < hexfile.Length; j = j + 1)
            { 
                string[] strarray = hexfile[j].Split(';');
                if (hexfile[j].StartsWith("#"))
                    continue;

                if (strarray[2] == "VX2000指令")
                {
                    hexFileAnalysis = new HexFileAnalysis();
                    // When Configs.cmEHPS is 3, a row is dropped if cmEHPSMS is 2 or if the part
                    // number read from the device fails or differs from its ECU data ID. The
                    // device is queried once for each command row.
                    if (Configs.cmEHPS == 3)
                    {
                        if (Configs.cmEHPSMS == 2) continue;
                        if (bcMethod.ProductionPartNumber(MIVITOR_Form.cmPARET, MIVITOR_Form.eps_uds, out string str, out string ECUDataID) !=0) continue;
                        if(str!= ECUDataID) continue;
                    }                        
                    hexFileAnalysis.Address = strarray[3].TextSplit(0, "@ ");
                    hexFileAnalysis.ModuleString = strarray[3];
                    // Chains onto the new entry the command text of any entry already in hfa, from
                    // index j onward, that has the same address.
                    mergehexnodeaddition(hfa, ref hexFileAnalysis, j, nextaddress = hexFileAnalysis.Address);
                    hfa.Add(hexFileAnalysis);
                }
                else if (dict.ContainsKey(strarray[1].ToPlusInt()) && strarray[2] == dict[strarray[1].ToPlusInt()])
                {
                    hexFileAnalysis = new HexFileAnalysis();
                    if (Configs.cmEHPS == 3)
                    {
                        if (Configs.cmEHPSMS == 2) continue;
                        if (bcMethod.ProductionPartNumber(MIVITOR_Form.cmPARET, MIVITOR_Form.eps_uds, out string str, out string ECUDataID) != 0) continue;
                        if (str != ECUDataID) continue;
                    }
                    hexFileAnalysis.Address = strarray[3].TextSplit(0, "@ ");
                    // Entries from merge-list matches get their module text prefixed with "024CB @
                    // ".
                    hexFileAnalysis.ModuleString =@"024CB @ " + strarray[3];
                    mergehexnodeaddition(hfa, ref hexFileAnalysis, j, nextaddress = hexFileAnalysis.Address);
                    hfa.Add(hexFileAnalysis);
                }
                else
                {
                    continue;
                }
            }

            // Counts the command rows again without the cmEHPS filter. Rows dropped by that filter
            // therefore make the two counts differ, and both counts are shown.
            int num5 = 0;
            for (int j = 0; j < hexfile.Length; j = j + 1)
            {
                string[] strarray = hexfile[j].Split(';');
                if (hexfile[j].StartsWith("#"))
                    continue;
                if (strarray[2] == "VX2000指令")
                {
                    num5++;
                }
                else if (dict.ContainsKey(strarray[1].ToPlusInt()) && strarray[2] == dict[strarray[1].ToPlusInt()])
                {
                    num5++;
                }
            }
            if (num5 != hfa.Count)
            {
                Utils.msgboxShow(null, "数据校准", "源文件个数=" + num5);
                Utils.msgboxShow(null, "数据校准", "个数=" + hfa.Count);
            }
            // Stops before the final line and acts only on the first end-of-section row with value
            // "1" (or merge-list match). That marks the last entry IsFF, so hfa must not be empty
            // at that point.
            for (int j = 0; j < hexfile.Length - 1; j = j + 1)
            {
                string[] strarray = hexfile[j].Split(';');
                if (hexfile[j].StartsWith("#"))
                    continue;
                if (strarray[2] == "段结束字" && strarray[3] == "1")
                {

                    hfa[hfa.Count - 1].IsFF = true;
                    break;

                }
                else if (dict.ContainsKey(strarray[1].ToPlusInt()) && strarray[2] == dict[strarray[1].ToPlusInt()])
                {

                    hfa[hfa.Count - 1].IsFF = true;
                    break;

                }
            }

        }

        /// <summary>
        /// Appends, with a newline, the ModuleString of each entry from desindex onward whose
        /// Address equals the destination's. For example, "A @ x" followed by a match "A @ y" gives
        /// "A @ x\nA @ y".
        /// </summary>
        private void mergehexnodeaddition(List<HexFileAnalysis> source, ref HexFileAnalysis destination, int desindex, string adds)
        {
            for (int i = desindex; i < source.Count; i++)
            {
                if (source[i].Address == destination.Address)
                {
                    destination.ModuleString = string.Concat(new object[]
                    {
                        destination.ModuleString,
                        "\n",
                        source[i].ModuleString
                    });
                }
            }
        }

        /// <summary>
        /// Releases the components container (the image list and timer) along with the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a single tab holding the file list, a read-only text box showing the
        /// file contents, and a top panel with buttons, labels and a progress bar. It wires the
        /// button clicks, the form Load handler and the one-second timer, which starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new TabControl();
            this.tabPage2 = new TabPage();
            this.listView1 = new ListView();
            this.pfileno = new ColumnHeader();
            this.filename = new ColumnHeader();
            this.datetime = new ColumnHeader();
            this.size = new ColumnHeader();
            this.imageList1 = new ImageList(this.components);
            this.tb_pfiles = new TextBox();
            this.panel5 = new Panel();
            this.btll1 = new Button();
            this.save2 = new Button();
            this.exit2 = new Button();
            this.button1 = new Button();
            this.label1 = new Label();
            this.lb_state = new Label();
            this.label2 = new Label();
            this.usetime1 = new Label();
            this.label4 = new Label();
            this.lb_ts = new Label();
            this.progressBar1 = new ProgressBar();
            this.bfb = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();

            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(800, 560);
            this.tabControl1.TabIndex = 0;

            this.tabPage2.Controls.Add(this.listView1);
            this.tabPage2.Controls.Add(this.tb_pfiles);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(792, 534);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "文件刷写";
            this.tabPage2.UseVisualStyleBackColor = true;

            this.listView1.Columns.AddRange(new ColumnHeader[] {
                this.pfileno,
                this.filename,
                this.datetime,
                this.size});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new Point(3, 103);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(786, 278);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;

            this.pfileno.Text = "文件编号";
            this.pfileno.Width = 220;
            this.filename.Text = "文件名";
            this.filename.Width = 300;
            this.datetime.Text = "时间";
            this.datetime.Width = 150;
            this.size.Text = "大小";
            this.size.Width = 80;

            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;

            this.tb_pfiles.Dock = DockStyle.Bottom;
            this.tb_pfiles.Location = new Point(3, 381);
            this.tb_pfiles.Multiline = true;
            this.tb_pfiles.Name = "tb_pfiles";
            this.tb_pfiles.ReadOnly = true;
            this.tb_pfiles.ScrollBars = ScrollBars.Both;
            this.tb_pfiles.Size = new Size(786, 150);
            this.tb_pfiles.TabIndex = 2;
            this.tb_pfiles.WordWrap = false;

            this.panel5.Controls.Add(this.btll1);
            this.panel5.Controls.Add(this.save2);
            this.panel5.Controls.Add(this.exit2);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.lb_state);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.usetime1);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.lb_ts);
            this.panel5.Controls.Add(this.progressBar1);
            this.panel5.Controls.Add(this.bfb);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(786, 100);
            this.panel5.TabIndex = 0;

            this.btll1.Location = new Point(10, 10);
            this.btll1.Name = "btll1";
            this.btll1.Size = new Size(90, 30);
            this.btll1.TabIndex = 0;
            this.btll1.Text = "选择文件";
            this.btll1.UseVisualStyleBackColor = true;
            this.btll1.Click += new EventHandler(this.btll1_Click);

            this.save2.Location = new Point(110, 10);
            this.save2.Name = "save2";
            this.save2.Size = new Size(90, 30);
            this.save2.TabIndex = 1;
            this.save2.Text = "刷写";
            this.save2.UseVisualStyleBackColor = true;
            this.save2.Click += new EventHandler(this.save2_Click);

            this.exit2.Location = new Point(210, 10);
            this.exit2.Name = "exit2";
            this.exit2.Size = new Size(90, 30);
            this.exit2.TabIndex = 2;
            this.exit2.Text = "退出";
            this.exit2.UseVisualStyleBackColor = true;
            this.exit2.Click += new EventHandler(this.exit_Click);

            this.button1.Location = new Point(310, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 30);
            this.button1.TabIndex = 3;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 52);
            this.label1.Name = "label1";
            this.label1.Text = "状态：";

            this.lb_state.AutoSize = true;
            this.lb_state.Location = new Point(60, 52);
            this.lb_state.Name = "lb_state";
            this.lb_state.Text = "";

            this.label2.AutoSize = true;
            this.label2.Location = new Point(420, 18);
            this.label2.Name = "label2";
            this.label2.Text = "用时：";

            this.usetime1.AutoSize = true;
            this.usetime1.Location = new Point(470, 18);
            this.usetime1.Name = "usetime1";
            this.usetime1.Text = "";

            this.label4.AutoSize = true;
            this.label4.Location = new Point(560, 18);
            this.label4.Name = "label4";
            this.label4.Text = "提示：";

            this.lb_ts.AutoSize = true;
            this.lb_ts.Location = new Point(610, 18);
            this.lb_ts.Name = "lb_ts";
            this.lb_ts.Text = "";

            this.progressBar1.Location = new Point(10, 72);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(700, 20);
            this.progressBar1.TabIndex = 4;

            this.bfb.AutoSize = true;
            this.bfb.Location = new Point(720, 75);
            this.bfb.Name = "bfb";
            this.bfb.Text = "0%";

            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.tabControl1);
            this.Name = "EHPS_PFileWrite";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.w_pfile_wirte_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Six address/length pairs, each region's value followed by its L-prefixed partner.
        /// PFileFlash adds them to the verification list in that order.
        /// </summary>
        public struct FlashComponent
        {
            public uint ASW0 { get; set; }

            public uint LASW0 { get; set; }

            public uint ASW1 { get; set; }

            public uint LASW1 { get; set; }

            public uint ASW2 { get; set; }

            public uint LASW2 { get; set; }

            public uint Data0 { get; set; }

            public uint LData0 { get; set; }

            public uint Data1 { get; set; }

            public uint LData1 { get; set; }

            public uint CB { get; set; }

            public uint LCB { get; set; }
        }

        /// <summary>
        /// Result of GetFilePageHex: the parsed Address, EndAddress and Size, the command bytes in
        /// Data, and IsFF set by an end-of-section row with value "1".
        /// </summary>
        public class FilePage
        {
            public bool IsFF { get; set; }

            public byte[] Data { get; set; }

            public uint Size { get; set; }

            public uint Address { get; set; }

            public uint EndAddress { get; set; }
        }

        /// <summary>
        /// Status and result codes. Stage codes are grouped by their high nibble: 16 for file, 32
        /// for session, 48 for security, and so on up to 160 for reset; small values are general
        /// outcomes. A default ErrorCode is 0, which has no name.
        /// </summary>
        public enum ErrorCode : int
        {
            正在刷写 = 1,
            正在解析文件 = 16,
            文件不存在 = 17,
            文件解析出错 = 18,
            进入会话模式 = 32,
            进入会话模式失败 = 33,
            进入Session失败 = 34,
            启动安全认证 = 48,
            正在安全认证 = 49,
            安全认证失败 = 50,
            正在擦除 = 64,
            擦除失败 = 65,
            请求下载 = 80,
            请求下载失败 = 81,
            /// <summary>
            /// Shares 81 with 请求下载失败, so ToString on the value 81 may give either name.
            /// </summary>
            最后请求下载失败 = 81,
            请求上传 = 96,
            正在上传 = 97,
            请求上传失败 = 98,
            请求Upload失败 = 99,
            请求传输 = 112,
            正在传输 = 113,
            请求传输失败 = 114,
            数据传输失败 = 115,
            正在退出传输 = 116,
            传输退出失败 = 117,
            请求例程结果 = 128,
            请求例程结果失败 = 129,
            开始CRC校验 = 144,
            正在校验 = 145,
            校验码错误 = 146,
            校验失败 = 147,
            正在重启 = 160,
            重启失败 = 161,
            等待 = 2,
            操作成功 = 3,
            检查编程依赖性失败 = 4,
            准备失败 = 5,
            未知原因失败 = 6,
            指纹认证失败 = 7,
            启动成功 = 8,
        }
    }
}
