/*
 * Shows a grid of CAN message rows for one connection, sets up that connection's measurement
 * channel, and sends the row the user double-clicks. The parameterless constructor creates the HEX
 * table and binds it to the grid. The three-argument constructor then supplies the diagnostic
 * client, the timer and the connection name. Load picks a CAN configuration INI from the
 * connection name and builds the ID table from param.dt. It appends one row to that table. A
 * double-click finds SM and MC for the row, passes the row index and table to continueSend and
 * instructionChange, then sends through the C3 executor or Send_RF. ControllNEW is a fixed pair of
 * a message name and its hex data.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eol.Class;
using Microsoft.VisualBasic;
using Newtonsoft.Json;


//集成进自动化系统必改的文件及要求
//ELVORA_Calibration文件 在构造函数中将传过来参数赋值与UDS

#region 修改此部分代码主界面给demo信息
//demo 信息s
namespace Eol.ELVORA
{
    public partial class ELVORA_Calibration: Form
    {
        #region 前面的代码不变
        /// <summary>
        /// Set only by the three-argument constructor, and Load calls InitMeasurement on it. A form
        /// built only with the parameterless constructor has it null when Load runs.
        /// </summary>
        private DiagnosticClient uds;
        private UdsTester uds3;
        /// <summary>
        /// Starts as the designer-created timer and is replaced by the caller's timer in the
        /// three-argument constructor; both Load branches disable it.
        /// </summary>
        public Timer timer_testztPK;
        /// <summary>
        /// "C1" and "C3" take the first CAN configuration in Load and any other value takes the
        /// second; "C3" also selects the executor send path on double-click.
        /// </summary>
        string ConName = "";
        public ELVORA_UDS ElvoraUds;
        private DataTable dt;
        /// <summary>
        /// Built in Load from param.dt plus one appended row; GetMcSm searches its ID column and
        /// instructionChange receives it.
        /// </summary>
        private DataTable allID;
        /// <summary>
        /// The CAN configuration INI files and param.dt are located under this folder.
        /// </summary>
        string paramatersFilePath;
        #endregion
        #region 构造函数增加默认值 ELVORA 2018.02.02
        public ELVORA_Calibration()
        {
            InitializeComponent();
            paramatersFilePath = "D:/Eol/Python/ELVORA";

            // The HEX table the grid shows and edits.
            dt = new DataTable("HEX");
            // Load colours grid columns and the double-click handler reads cells by names from
            // this schema, so renaming a column here breaks both.
            AddDatatableColumn(ref dt);
            DGW_HEX.DataSource = dt;
        }
        #endregion




        #region  ELVORA

        /// <summary>
        /// 2018.1.18 ELVORA
        /// 创建该整合版主界面给demo的 修改为3个
        /// </summary>
        /// <param name="str"></param>
        /// 



        public ELVORA_Calibration(string str, DiagnosticClient uds1, Timer timer_testzt) : this()
        {
            // Runs after this() has built the form and the HEX table, so the passed timer replaces
            // the designer's one.
            timer_testztPK = timer_testzt;
            uds = uds1;
            ConName = str;
        }
        private void demoCalibration_Load(object sender, EventArgs e)
        {
            //初始化uds控件对象，所有控件，不知道是放在这里还是放在主线程
            Lb_Tip.ForeColor = System.Drawing.Color.Red;
            Lb_Tip.Text = "提示：新添加一条ID，请点【新增ID】，并双击相应列进行编辑，\r\n                确认编辑请按【保存ID】，";
            Btn_ReWrite.Visible = false;//教学时不可见
            Btn_ReWriteall.Visible = false;
            Btn_ReWrite.Visible = false;

            // C1 and C3 share the first channel setup and gc_C1c; every other name goes to the
            // second branch.
            if (ConName == "C1" || ConName == "C3")
            {
                //ELVORA 20171030 0101 通道1的进程存在的情况下关闭上一次的进程.
                if (true)
                {
                    // Channel A is closed before InitMeasurement is called below.
                    UdsTester.CANPie_CloseChannel_A(UdsTester.CHN1_ID);//关闭CAN通道A
                }

                gc_C1c.SourceDataGridView = DGW_HEX;//要显示的datatable
                string CanConfigpathC1 = paramatersFilePath + @"\SubSys\边缘计算\校准\CANCFG_C1.INI";
                uds.InitMeasurement(ZhongQiApi.CAN, CanConfigpathC1, ConName);
                //开始显示时就进行一次查询
                allID = GetSingleFromFile(paramatersFilePath + @"\SubSys\刷写\param\param.dt") ?? new DataTable("allID");//这个表格自动变成大写
                // GetSingleFromFile gives null for a missing file or an IOException, replaced
                // above by an empty table, and an empty file gives a table with no columns. Either
                // case gets the 19-column HEX schema here, while a file with a header keeps its
                // seven-column schema.
                if (allID.Columns.Count == 0) AddDatatableColumn(ref allID);
                DataRow row = allID.NewRow();
                // The appended row takes uds.fs as its ID with fixed MC "CAN" and SM "BMS", so
                // GetMcSm can resolve a 类型 equal to that value.
                row["ID"] = uds.fs;
                row["MC"] = "CAN";
                row["SM"] = "BMS";
                row["循环间隔"] = "0";
                row["时间"] = "0";
                row[@"是否发送"] = "Y";
                allID.Rows.Add(row);
                timer_testztPK.Enabled = false;
                // Accepting marks the appended row unchanged rather than a pending addition.
                allID.AcceptChanges();
            }
            else
            {
                //dgv用来显示HEx的表格
                //  ELVORA 20171031 1号通道确定后，此处为第二个Form申请一个通道，两个from使用两个通道
                string CanConfigpathC2 = paramatersFilePath + @"\SubSys\边缘计算\校准\CANCFG_C2.INI";
                uds.InitMeasurement(ZhongQiApi.CAN, CanConfigpathC2, ConName);
                gc_C2.SourceDataGridView = DGW_HEX;//要显示的datatable
                                                 //开始显示时就进行一次查询
                allID = GetSingleFromFile(paramatersFilePath + @"\SubSys\刷写\param\param.dt") ?? new DataTable("allID");//这个表格自动变成大写
                if (allID.Columns.Count == 0) AddDatatableColumn(ref allID);
                DataRow row = allID.NewRow();
                row["ID"] = uds.fs;
                row["MC"] = "CAN";
                row["SM"] = "BMS";
                row["循环间隔"] = "0";
                row["时间"] = "0";
                row[@"是否发送"] = "Y";
                allID.Rows.Add(row);
                timer_testztPK.Enabled = false;
                // These lookups rely on the grid having generated columns from the HEX table bound
                // in the constructor; the colouring is applied only on this branch.
                DGW_HEX.Columns["循环间隔"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                DGW_HEX.Columns["时间"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                DGW_HEX.Columns["是否发送"].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                //设置DGV的显示
                DGW_HEX.Columns["测试结果"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                DGW_HEX.Columns["期望结果"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);
                DGW_HEX.Columns["数值"].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 153);

                allID.AcceptChanges();

            }
        }
        /// <summary>
        /// Adds 19 string columns. Adding an existing name throws, so it is called only on a new or
        /// column-less table.
        /// </summary>
        private void AddDatatableColumn(ref DataTable dt)
        {

            dt.Columns.Add("SM", typeof(System.String));
            dt.Columns.Add("MC", typeof(System.String));
            dt.Columns.Add("ID", typeof(System.String));
            dt.Columns.Add("数据域", typeof(System.String));
            dt.Columns.Add("响应数据", typeof(System.String));
            dt.Columns.Add("请求结果", typeof(System.String));//0512增加该列
            dt.Columns.Add("期望结果", typeof(System.String));
            dt.Columns.Add("循环间隔", typeof(System.String));
            dt.Columns.Add("时间", typeof(System.String));
            dt.Columns.Add("是否发送", typeof(System.String));//checkbox
            dt.Columns.Add("子系统名", typeof(System.String));
            dt.Columns.Add("远程帧/数据帧", typeof(System.String));
            dt.Columns.Add("报文格式", typeof(System.String));
            dt.Columns.Add("报文长度", typeof(System.String));
            dt.Columns.Add("详细描述", typeof(System.String));
            dt.Columns.Add("备注", typeof(System.String));
            dt.Columns.Add("数值", typeof(System.String));
            dt.Columns.Add("测试结果", typeof(System.String));
            dt.Columns.Add("类型", typeof(System.String));

        }
        /// <summary>
        /// Handles a grid double-click. For example, the third row with 子系统名 "BMS" and a 类型 absent
        /// from allID gives SM "BMS", MC "CAN" and NUM "2".
        /// </summary>
        private void idSingleWrite(object sender, EventArgs e)
        {
            Btn_ReWriteall.Visible = false;
            Btn_ReWrite.Visible = false;
            Btn_ReWriteall.Enabled = true;
            Btn_ReWrite.Enabled = true;
            string SM = "";
            string MC = "";
            // Any 子系统名 other than IC, BMS or AFS leaves SM and MC empty unless the lookup below
            // matches.
            if ((string)DGW_HEX.Rows[DGW_HEX.CurrentRow.Index].Cells["子系统名"].Value == "IC")
            {
                SM = "IC";
                MC = "LIN";
            }
            else if ((string)DGW_HEX.Rows[DGW_HEX.CurrentRow.Index].Cells["子系统名"].Value == "BMS")
            {
                SM = "BMS";
                MC = "CAN";
            }
            else if ((string)DGW_HEX.Rows[DGW_HEX.CurrentRow.Index].Cells["子系统名"].Value == "AFS")
            {
                SM = "AFS";
                MC = "CAN";
            }
            string btName = (string)DGW_HEX.Rows[DGW_HEX.CurrentRow.Index].Cells["类型"].Value;//ELVORA 0803触发方式 右击时候给它自动赋值为触发方式1
            // A match on the row's 类型 in allID overrides the values chosen from 子系统名.
            string[] qqwwee = GetMcSm(btName);
            if (qqwwee != null)
            {
                SM = qqwwee[1];
                MC = qqwwee[0];
            }
            string NUM = DGW_HEX.Rows[DGW_HEX.CurrentRow.Index].Index.ToString();
            // The row index and HEX table are published through continueSend's static fields, with
            // ifSending and SINGLENO set to true.
            continueSend.hexNum = Convert.ToInt32(NUM);
            continueSend.Hextable = dt;
            continueSend.ifSending = true;
            continueSend.SINGLENO=true;
            // ControllInstruction runs with the client before either send path below.
            instructionChange IC = new instructionChange(ConName, allID,SM, MC, NUM);
            IC.ControllInstruction(uds);
            if (ConName == "C3")
            {
                // When the grid's double-click raises this, sender is the grid, so the file part
                // is "DGW_HEX.txt".
                string message = "SynSend:CAN-1/BMS/02EBF222/0/" + ((Control)sender).Name + ".txt";

                // Only instructions whose command text equals this message exactly are flagged
                // Handled; others stay untouched.
                foreach (var instruction in DtoInstructionEngineData.instructions)
                {
                    // 添加检查，确保命令匹配
                    if (instruction.Command == message)
                    {
                        instruction.Handled = true;
                    }
                }
                // On success the response text goes to HandleDataNew with no field array. On
                // failure only a message box appears and the table is not updated.
                if (!ELVORAInstructionExecutor.SendInstructionApi_C3(uds, message, out string wqwqerqe))
                {
                    MessageBox.Show("报文无响应");
                }
                else
                {
                    // 更新表格结果
                    HandleDataNew(wqwqerqe, (string[])null);
                }
            }
            else
            {
                //ELVORA 20171019 双帧发送， dt可在本窗体中直接使用
                //继续发送
                dt.AcceptChanges();//更新Datatable
                                   // ELVORA 0323 更改此时的格式-----因为用的send函数是从INI读取的id，所以在INI文件中确定ID
                if (((UDS04)uds).Send_RF((int)(Convert.ToInt32(NUM))) == false)
                {
                    // On non-C3 connections uds must be a UDS04 or the cast throws. Send_RF gets
                    // the row index after dt's edits are accepted, and a false result shows this
                    // message.
                    MessageBox.Show("报文无响应");

                }
            }

        }
        private string[] GetMcSm(string btname)
        {
            // Quotes are doubled so the filter stays a valid literal, and null becomes an empty
            // string; for example 1A'B gives ID='1A''B'.
            DataRow[] rows = allID.Select("ID=" + "'" + (btname ?? string.Empty).Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                string[] qwrr = new string[2];
                // Values are read by column name, so the column order of allID does not change
                // MC and SM here.
                qwrr[0] = rows[0]["MC"].ToString();//这个头是MC
                qwrr[1] = rows[0]["SM"].ToString();//这个是SM
                // Returns MC then SM from the first match. Null on no match leaves the caller's
                // values.
                return qwrr;//子系统名
            }
            else return null;
        }
        #endregion



        #region function code

        /// <summary>
        /// 从文件夹读取参数，并返回该Table
        /// </summary>
        /// <param name="Filenames"></param>
        /// <returns></returns>
        public static DataTable GetSingleFromFile(string Filenames)
        {
            //ms 读取文件名称            

            if (File.Exists(Filenames))
            {
                // Opened read-only with read sharing; the finally block disposes it on every exit
                // from the try.
                FileStream fs = new FileStream(Filenames, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    StreamReader sr = new StreamReader(fs);
                    string str;
                    int i = 0;
                    DataTable dt = new DataTable("allID");
                    while ((str = sr.ReadLine()) != null)
                    {
                        i++;
                        // The first line's text is ignored and only the schema is created, its
                        // first column named "1" and holding Booleans.
                        if (i == 1)
                        {

                            dt.Columns.Add(i.ToString(), typeof(System.Boolean));
                            dt.Columns.Add("SM", typeof(System.String));
                            dt.Columns.Add("MC", typeof(System.String));
                            dt.Columns.Add("ID", typeof(System.String));
                            dt.Columns.Add("循环间隔", typeof(System.String));
                            // 时间 is Int32 here, unlike the string column in the HEX schema.
                            dt.Columns.Add("时间", typeof(System.Int32));
                            dt.Columns.Add("是否发送", typeof(System.String));
                            continue;
                        }
                        //20170706这里加上一个判断去添加子网的名称
                        string[] s2 = str.Split(',');
                        // For example bms,can,18ff50e5,100,20,Y becomes false, BMS, CAN, 18FF50E5,
                        // 100, 20, Y; fields past the sixth are ignored.
                        if (s2.Length < 6 || !int.TryParse(s2[4], out int time)) continue;
                        //ELVORA 增加是否发送这一列
                        modrefesh(ref  dt, "是否发送");
                        // Each data line needs at least six comma-separated fields, and the fifth
                        // must parse as an integer; lines that do not are skipped.
                        dt.Rows.Add(false, s2[0].ToUpper(), s2[1].ToUpper(), s2[2].ToUpper(), s2[3], time, s2[5]);//这个表格自动变成大写
                        // Each row is accepted at once, so the returned table has no pending
                        // changes.
                        dt.AcceptChanges();
                    }
                    sr.Close();
                    // An empty file returns a table with no columns; a header-only file returns
                    // columns with no rows.
                    return dt;
                }
                catch (IOException e)
                {

                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                }

            }
            // Reached for a missing file or after an IOException; other exceptions propagate once
            // the stream is disposed.
            return null;
        }


        #endregion
    }


    //报文传入到VGV_Calibration中的结构
    // 存储CAN指令的解析结果
    internal class ControllNEW
    {
        /// <summary>
        /// Both values are set only by the constructor and exposed through get-only properties, so
        /// an instance never changes after creation.
        /// </summary>
        private string _name;       // 报文名称
        private string _xorbytes;   // 十六进制数据

        // 构造函数
        public ControllNEW(string Name, string Xorbytes)
        {
            _name = Name;
            _xorbytes = Xorbytes;
        }


        public string Name
        {
            get { return _name; }
        }


        public string Xorbytes
        {
            get { return _xorbytes; }
        }
    }
}
#endregion
