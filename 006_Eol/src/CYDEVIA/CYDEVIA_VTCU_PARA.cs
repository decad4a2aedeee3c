/*
 * Windows Forms screen that reads a vehicle's VIN over a shared diagnostic client and builds a
 * parameter table from a procedure parameter. It passes each table row through WriteToGroup to
 * derive its written value and default-match state, then lists the rows in the grid. The Read,
 * Confirm and Save buttons each start a background thread, and those threads reach the controls
 * only through Invoke. The threads share VTCUTable, savedata and the static uds client. Confirm
 * (button1Work) must run before Save, because SaveWork returns at once while VTCUTable is still
 * null. ReadWork also clears task.flag, which button1Work checks before doing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Eol.Function;
using Eol.Class;

namespace Eol.CYDEVIA
{
    public partial class CYDEVIA_VTCU_PARA : System.Windows.Forms.Form
    {
        #region 变量定义
        /// <summary>
        /// Static, so every instance of this form and the uds2 wrapper below share one diagnostic
        /// connection.
        /// </summary>
        public static Eol.Class.DiagnosticClient uds = new Eol.Class.DiagnosticClient();
        public static Eol.Class.EcuDiagnostics uds2 = new Eol.Class.EcuDiagnostics(uds);
        public static uint ls_usb = 3;
        public static uint ls_cbcu = 3;
        public string ECUtype;

        string DBConfigFilePath;
        Eol.eol_server1.Service fw;
        Eol.eol_server1.Service DDHgetZKS;
        DataTable VTCUTable;
        int lsld=0;
        String ddh;
        DataTable dt;
        string[] sqllog;
        int ls_ecucount;
        string pfvstr;
        string kversion;

        /// <summary>
        /// Maps a DID in hex text, such as "F190", to its raw bytes. ReadWork fills it from the ECU
        /// reply, and SetStates fills it from a parsed parameter value.
        /// </summary>
        public Dictionary<string, byte[]> savedata = new Dictionary<string, byte[]>();
        private System.ComponentModel.IContainer components;
        private Button read;
        private Button exit;
        private Button save;
        private Panel panel1;
        private Panel panel2;
        private TextBox tb_vin;
        private Label lb_cjh;
        private Button button1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel3;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Label label1;
        private DataGridView dataGridView1;
        private Label tls_ver;
        private Button button2;
        private Label label2;
        private Label label3;
        #endregion

        public CYDEVIA_VTCU_PARA(string jctlist)
        {
            InitializeComponent();
            this.tb_vin.MaxLength = 17;

            // Only the first ';'-separated entry is used, cut at its first '.'. For example,
            // "ABC.x;DEF" yields "ABC" as the sub-folder of the database folder under the
            // application base directory.
            string[] ss = jctlist.Split(';');
            string[] sk = ss[0].Split('.');
            DBConfigFilePath = System.AppDomain.CurrentDomain.BaseDirectory + @"資料庫\" + sk[0] + "\\ID_服務專案.txt";

        }
        /// <summary>
        /// The diagnostic request and the delays run on a background thread so the UI stays
        /// responsive. The thread is marked background so it does not keep the process alive after
        /// the form closes.
        /// </summary>
        private void read_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(ReadWork);
            thread.IsBackground = true;
            thread.Start();
        }
        #region 按钮
        
        private void button1_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(button1Work);
            thread.IsBackground = true;
            thread.Start();
        }
        
        private void save_Click(object sender, EventArgs e)
        {
            System.Threading.Thread thread = new System.Threading.Thread(SaveWork);
            thread.IsBackground = true;
            thread.Start();
            
        }
        #endregion
        /// <summary>
        /// Shows the VIN in tb_vin. In simulation mode the VIN comes from ddh. Otherwise it comes
        /// from a live DID request.
        /// </summary>
        private void ReadWork()
        {
            // Clearing the flag lets a later button1Work run, since that method returns early
            // while task.flag is true.
            task.flag = false;
            this.Invoke(new MethodInvoker(delegate () { tb_vin.Text = ""; }));
            if (dt != null)
                dt.Clear();

            if (jc.simulation == true)
            {

                this.Invoke(new MethodInvoker(delegate () { this.tb_vin.Text = ddh; }));
                
            }
            else
            {
                try
                {
                    // DID 320 is read here. Its reply is kept in savedata["F190"], where SetStates
                    // also keeps the value written for DID "320", and the VIN is shown from it.
                    uds.ds2.request(320);
                    savedata["F190"] = uds.ds2.response(ref ls_ecucount);
                    string vin = jc.ToHexString(savedata["F190"]);
                    this.Invoke(new MethodInvoker(delegate () { this.tb_vin.Text = vin; }));
                }
                catch
                {
                    // Any failure in the request or the response (no positive reply) ends up
                    // here. The text box is then left empty.
                    MessageBox.Show("读取VCU错误，检查状态！");
                    return;
                }
            }
        }
        #region 确定， 读取VCU参数并写入TLS的DID

        /// <summary>
        /// Builds VTCUTable from the SPSX_V92 procedure parameter and runs each row through
        /// WriteToGroup. It then reloads the grid on the UI thread with ID, display name, RealVal
        /// and DefvalState.
        /// </summary>
        private void button1Work()
        {
            if (task.flag == true) return;
            Thread.Sleep(50);
            DataSet eol1 = new DataSet();
            // A new DataSet holds no tables, so in simulation the "SPSX" lookup returns null and
            // the check after this block ends the method.
            if (jc.simulation == true)
            {
                VTCUTable = eol1.Tables["SPSX"];

            }
            else
            {
                // The expected format is "ID,IDMC:DEF,...;ID,IDMC:DEF,...;". Only the first value
                // after ':' is used.
                string jbs = Eol.Class.ProcConfig.GetProcPara(Eol.Class.ProcStations.procedureName, "SPSX_V92");
                DataTable ew = new DataTable();
                ew.TableName = "SPSX";
                ew.Columns.Add("ID", System.Type.GetType("System.String"));
                ew.Columns.Add("IDMC", System.Type.GetType("System.String"));
                ew.Columns.Add("RealVal", System.Type.GetType("System.Decimal"));
                ew.Columns.Add("DefvalState", System.Type.GetType("System.Decimal"));
                ew.Columns.Add("Right", System.Type.GetType("System.Int32"));
                // WriteToGroup also reads these. SPSX_V92 gives each parameter's default only, so the
                // value written is that default, as one byte (Length 1, Sgin 1) at scale 1.
                foreach (string column in new[] { "Length", "Sgin", "vartype", "Val", "DefVal", "Vale", "vxishu", "CanSignal" })
                    ew.Columns.Add(column, typeof(string));
                 // A trailing ';' leaves an empty last entry, and the empty check below stops
                 // there. An entry without ':' or without a comma in its ID part throws
                 // IndexOutOfRangeException.
                 string[] SsplitSPSXs = jbs.Trim().Split(';');
                foreach (string VARs in SsplitSPSXs)
                {
                    if (VARs == "") break;
                    DataRow DataRow = ew.NewRow();
                    // For the entry "320,VIN:5", ids is ["320","VIN"] and defs is ["5"]. The row
                    // gets ID "320", IDMC "VIN", and DefVal, Vale and DefvalState all set to 5.
                    string[] ids = VARs.Trim().Split(':')[0].Split(',');
                    string[] defs = VARs.Trim().Split(':')[1].Split(',');


                    DataRow["ID"] = ids[0];
                    DataRow["IDMC"] = ids[1];
                    DataRow["RealVal"] = 0;
                    DataRow["DefvalState"] = defs[0];
                    DataRow["DefVal"] = defs[0];
                    DataRow["Vale"] = defs[0];
                    DataRow["Length"] = "1";
                    DataRow["Sgin"] = "1";
                    DataRow["vxishu"] = "1";
                    // Right holds the count of split entries, including any empty trailing one.
                    // For example, "a:1;b:2;" gives 3.
                    DataRow["Right"] = SsplitSPSXs.Length;
                    ew.Rows.Add(DataRow);
                }
                eol1.Tables.Add(ew);


                VTCUTable = eol1.Tables["SPSX"];


            }

            // Null here means the simulation path ran, because the live path always adds the SPSX
            // table.
            if (VTCUTable == null) return;
          
            // b is only a placeholder: WriteToGroup replaces it with a new array of the row's
            // Length. b1 stays all zeros, so UpdateLableState always reads two zero bytes from it.
            byte[] b = new byte[10240];
            byte[] b1 = new byte[10240];
            foreach (DataRow dr in VTCUTable.Rows)
            {
                String ss = dr["id"].ToString();
                WriteToGroup(dr, ss, ref b);
                // A 200 ms pause between rows.
                Task.Delay(200).Wait();
                UpdateLableState(ss, 0, b1);

            }


            string Name;
            // The grid must be changed on the UI thread, hence Invoke.
            this.dataGridView1.Invoke(new MethodInvoker(delegate ()
            {


                dataGridView1.Rows.Clear();


                for (int i = 0; i < VTCUTable.Rows.Count; i++)
                {
                    Name = jc.GetName(VTCUTable.Rows[i]["IDMC"].ToString());
                    // DataRow column lookup ignores case when the name matches only one column, so
                    // "REALVal" and "id" find RealVal and ID.
                    dataGridView1.Rows.Add(VTCUTable.Rows[i]["ID"].ToString(), Name, VTCUTable.Rows[i]["REALVal"].ToString(), VTCUTable.Rows[i]["DefvalState"].ToString());

                }
                dataGridView1.Font = new Font("Times New Roman", 9, FontStyle.Bold);
                dataGridView1.Refresh();

            }));



        }

        /// <summary>
        /// Shows the current time in zh-CN general format, then runs WriteToGroup again on every
        /// row of the table that Confirm built.
        /// </summary>
        private void SaveWork()
        {
            string ls_Part = "";
            // "G" is the short date plus long time pattern of the zh-CN culture.
            CultureInfo cul = new CultureInfo("zh-CN");
            DateTime dt = System.DateTime.Now;
            String ok = dt.ToString("G", cul);
            this.Invoke(new MethodInvoker(delegate () { label3.Text = ok; }));



            int ld_result = 100;
            int ls_ReadResult = 0;
            byte[] VcuIDByte = { 0xf1, 0x90 };//VIN
            byte[] CbcuIdByte = { 0xf1, 0x81 };
            byte[] k0xfdyByte = { 0x52, 0x35 };

            //**************** CBCU_ID下载给VTCU

            byte[] b = new byte[10240];
            // Returns without doing anything until button1Work has built VTCUTable.
            if (VTCUTable == null) return;
            for (int p = 0; p < VTCUTable.Rows.Count; p++)
            {
                String temp = VTCUTable.Rows[p]["id"].ToString();
                WriteToGroup(VTCUTable.Rows[p], temp, ref b);
            }
        }
        #endregion

        #region Form载入记录
        /// <summary>
        /// Resets the shared task status, display, parameter and result fields to their starting
        /// values each time the form loads.
        /// </summary>
        private void SACWrite_Load(object sender, EventArgs e)
        {
            ////////////////////////////////////////////////////////////////////////////////////优化启动的时候，对话框不显示的问题//////////////////////////////////////////////////////////////////////////////////
            task.sign1 = "";
            task.display1 = "";
            task.msgstatus1 = 1;
            task.sign2 = "";
            task.display2 = "";
            task.msgstatus2 = 1;
            task.sign3 = "";
            task.display3 = "";
            task.msgstatus3 = 1;
            task.sign4 = "";
            task.display4 = "";
            task.msgstatus4 = 1;

            task.btnEnable1 = false;
            /**********************启动EL，执行压测，不读取跳线*******************/
            task.readFixLinkStatus = false;
            /***************获取料番后台控制的参数**********************/
            task.parameterA = "";
            task.parameterB = "";
            task.parameterC = "";
            task.parameterD = "";
            //启停上报标志，默认是false，表示需要上报启停结果信息
            task.ReportFlag = false;
            /********************切换显示完成文本标志位***************************/
            task.switch_completeText_flag = false;

            task.time_flag = false;

            /*******************多工位显示结果*********************/
            task.More_And_Failed_Ret = false;
            task.More_And_mergeinto_station1Result = "";
            task.More_And_mergeinto_station2Result = "";
            task.More_And_mergeinto_station3Result = "";
            task.More_And_mergeinto_station4Result = "";
            ////////////////////////////////////////////////////////////////////////////////////优化启动的时候，对话框不显示的问题//////////////////////////////////////////////////////////////////////////////////
        }
        #endregion
        #region 测试状态
        
        private void timer_testzt_Tick(object sender, EventArgs e)
        {
            TestZt();
        }
        private void TestZt()
        {
           
        }
        #endregion

        #region 更新载入状态
        /// <summary>
        /// Parses the first two bytes of data. Each byte is turned into hex text and parsed back in
        /// base 16, so 0x1A becomes 26. data needs at least two bytes.
        /// </summary>
        private void UpdateLableState(string id, int tag,byte[] data)
        {
             int ioInt = jc.StrToInt(jc.ToHexString(Eol.Function.ByteArrayCopy.Subcopybyte(data, 0, 1)), 16);
                int ioInt1 = jc.StrToInt(jc.ToHexString(Eol.Function.ByteArrayCopy.Subcopybyte(data, 1, 1)), 16);


            }
        #endregion

        #region 解析VCU参数并写入数据库
        /// <summary>
        /// Computes RealVal, DefvalState, Vale and CanSignal for one row, in place. On the numeric
        /// path it also replaces data with a new array of the row's Length.
        /// </summary>
        private void WriteToGroup(DataRow dr, string did, ref byte[] data)
        {
            // ID is parsed as hex, so "320" gives 0x320, which is 800.
            int did_len = jc.StrToInt(dr["ID"].ToString(),16);
            int len = jc.StrToInt(dr["Length"].ToString(), 10);
            byte[] buf = new byte[data.Length];
            decimal b = 0m, c = 0m, RealValue;//写入的值
            int info = 0;
            int Sgin = jc.StrToInt(dr["Sgin"].ToString(), 10);
            int kg = 1;
            // Digits are pulled out of IDMC and leading zeros dropped. For example, "DID0320"
            // becomes "320". GetBC gives b = 1 and c = 0 for every key.
            GetBC(Regex.Replace(Regex.Replace(dr["idmc"].ToString(), @"\D", ""), "^0*", ""), ref b, ref c);

            // Type "2" rows carry a ';'-separated list of choices in Val. Rows built by
            // button1Work have no vartype, so they take the Sgin branch.
            if (dr["vartype"].ToString() == "2")
            {
                string[] SsplitSPSX = dr["Val"].ToString().Trim().Split(';');
                // The last two split entries are never compared. With Val "A;B;C;", only "A" and
                // "B" are checked. If none of them occurs in DefVal, info stays 0 and the first
                // choice is used.
                for (int i = 0; i < SsplitSPSX.Length - 2; i++)
                {
                    if (dr["DefVal"].ToString().Contains(SsplitSPSX[i]) == true)
                    {
                        info = i;
                        break;
                    }
                }
                dr["RealVal"] = SsplitSPSX[info];
                dr["DefvalState"] = 1;
                dr["Vale"] = SsplitSPSX[info];

                // Passes the first choice in Val, not the matched one, to SetStates.
                SetStates(did, dr["val"].ToString().Split(';')[0]);

               
            }
            else if (Sgin == 1)
            {
               
                // kg is always 1 here, so the else branch below is never taken.
                if (kg == 1)
                {
                    data = new byte[len];

                    // RealVal = Vale × vxishu. With Vale "5" and vxishu "1", RealVal is "5".
                    // Convert.ToDecimal throws if either value is not a number.
                    dr["RealVal"] = (Convert.ToDecimal(dr["Vale"].ToString()) * Convert.ToDecimal(dr["vxishu"].ToString())).ToString();
                    RealValue = Convert.ToDecimal(dr["vxishu"].ToString()) * Convert.ToDecimal(dr["Vale"].ToString());
                    dr["RealVal"] = RealValue.ToString();

                    // This is a string comparison, so DefVal "5" and RealVal "5.0" count as
                    // different and give state 0.
                    if (dr["DefVal"].ToString() == dr["RealVal"].ToString())
                        dr["DefvalState"] = 1;
                    else
                        dr["DefvalState"] = 0;
                    // GetBC always sets c to 0, so the byte fill below is the path taken.
                    if (c != 0)
                    {
                        byte vsize = (byte)b;
                        buf = new byte[vsize];
                        

                        dr["CanSignal"] = uds.xld.GetValue((double)RealValue, (double)b, (double)c, buf, false, 0).ToString();




                    }
                    else
                    {
                        for (int i = 0; i < len; i++)
                        {

                            // Every byte gets the same value. Convert.ToByte throws for text that
                            // is not a whole number or lies outside 0–255, and nothing here
                            // catches it.
                            data[i] = Convert.ToByte(dr["Vale"].ToString());

                        }
                    }


                }
               
                else
                    dr["DefvalState"] = 1;//0开关
            }
        }
        #endregion

        #region 数据转换
        #region 状态
        /// <summary>
        /// Stores parsed bytes in savedata for known DIDs. Only "320" is handled, under key "F190";
        /// other DIDs are ignored.
        /// </summary>
        private void SetStates(string cts,string str)
        {
            switch (cts)
            {
                
                case "320":

                            savedata["F190"] = jc.StringToByteArray(str,true);
                    
                    break;
               
                default:
                    break;
            }
        }
        private string GetNameStates(string cts)
        {
            return "";

        }
        /// <summary>
        /// Returns the scale b and offset c for a DID given as digits without leading zeros. Both
        /// the "320" case and the default give b = 1 and c = 0.
        /// </summary>
        private void GetBC(string DID, ref decimal b, ref decimal c)
        {
            switch (DID)
            {
               
                case "320":
                   
                    b = 1;
                    c = 0m;
           
                    break;
               
                default:
                    b = 1m;
                    c = 0;
                    break;
            }
        }
        public class Getstates
        {
            public string vin { get; set; }
        }

        #endregion

        #endregion

        #region 将下拉框的大小调整到最长内容的长度
        /// <summary>
        /// 调整下拉框的大小以适应内容
        /// </summary>
        /// <param name="cmb"></param>
        public void cmbDropDownWidth(System.Windows.Forms.ComboBox cmb)
        {
            // Starts from the current width, so the drop-down can grow but never shrinks.
            int width = cmb.DropDownWidth;

            foreach (var s in cmb.Items)
            {

                int newWidth = TextRenderer.MeasureText(s.ToString(), cmb.Font).Width;
                if (width < newWidth)
                    width = newWidth;
            }

            cmb.DropDownWidth = width;
        }
        #endregion

        #region VIN
        private void tb_vin_TextChanged(object sender, EventArgs e)
        {
            // Setting Text moves the caret to the start, so the caret position is saved first and
            // put back after upper-casing.
            int pos = tb_vin.SelectionStart;
            tb_vin.Text = tb_vin.Text.ToUpper();
            tb_vin.SelectionStart = pos;
        }
        #endregion

        #region 退出
        private void exit_Click(object sender, EventArgs e)
        {
            this.Close();
            Close();
            GC.Collect();

        }
        #endregion

       
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        // 辅助方法：在指定面板中的第31个ComboBox和文本框后添加横线
        private void AddLineAfter31stComboBoxAndTextBox(Panel parentPanel)
        {
            int comboBoxCount = 0; // ComboBox 计数器
            TextBox targetTextBox = null; // 用于保存符合条件的 TextBox

            // Controls are visited in collection order, which is not necessarily their on-screen
            // order.
            foreach (Control control in parentPanel.Controls)
            {
                if (control is ComboBox comboBox)
                {
                    comboBoxCount++; // 累计 ComboBox 数量

                    if (comboBoxCount == 31)
                    {
                        // The line panel is only created and brought to front here.
                        Panel line = new Panel
                        {
                            Height = 2,
                            Width = Math.Max(comboBox.Width, 200), // 横线的最小宽度
                            BackColor = Color.Red,
                            Left = comboBox.Left,
                            Top = comboBox.Bottom + 5
                        };
                        line.BringToFront();

                        // 数据存储项
                        var dataItem = (DataRowView)comboBox.SelectedItem;
                        // A null SelectedItem gives "". A selected item that is not a DataRowView
                        // makes the cast above throw InvalidCastException.
                        string comboBoxValue = dataItem?["DisplayText"]?.ToString() ?? "";
                        task.test_result_panel.Add(comboBoxValue);
                    }
                }
                else if (comboBoxCount == 31 && control is TextBox textBox)
                {
                    // 找到第 31 个 ComboBox 后的第一个文本框
                    targetTextBox = textBox;
                    // Stops at the first TextBox that follows the 31st ComboBox.
                    break; // 找到后结束遍历
                }
            }
        }

        // 辅助方法：禁用面板中 ComboBox 的滚轮事件
        private void DisableComboBoxWheelInPanel(Panel parentPanel)
        {
            // Only direct children are checked; combo boxes inside nested containers are not
            // hooked.
            foreach (Control control in parentPanel.Controls)
            {
                if (control is ComboBox comboBox)
                {
                    // 禁用 ComboBox 的滚轮事件
                    comboBox.MouseWheel += Control_MouseWheel;
                }
            }
        }

        // 处理控件的鼠标滚轮事件
        private void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            // 屏蔽滚轮事件
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private async void button2_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Always returns 0.
        /// </summary>
        public int VCUWriteDataByIdentifier(byte[] IDs, byte[] bss)
        {
            return 0;
        }
       

        /// <summary>
        /// Disposes the designer component container, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
