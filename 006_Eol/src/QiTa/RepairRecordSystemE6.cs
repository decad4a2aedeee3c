/*
 * A Windows Forms window that lists repair records held in one DataTable, which is filled from a
 * local config file and from a server and is written back to that file. On construction the
 * loading overlay is shown. When the form is first shown, a BackgroundWorker fetches server rows;
 * on completion they are merged by ORDER_NO into the table, the table is saved, and the file is
 * loaded into the grid again. Toolbar buttons add or edit records through RepairOrderForm, delete
 * one record from the file, the table and the server, upload all rows, or fetch again. A
 * _loadFailed flag set by LoadSavedData stops SaveCurrentData from writing after a failed read,
 * and a status column is computed from the before and after CVN and CALID values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;

namespace Eol.QiTa
{
    /// <summary>
    /// E6 维修记录管理界面
    /// </summary>
    public class RepairRecordSystemE6 : Form
    {
        /// <summary>
        /// Single store shared by every handler. The grid is bound to it, LoadSavedData merges file
        /// records into it, MergeServerData overwrites fields from server rows, and SaveCurrentData
        /// serialises it. Its columns come from InitializeDataTable, plus three display columns
        /// added by ConfigureGridColumns.
        /// </summary>
        private DataTable repairRecordsTable;
        /// <summary>
        /// True after the last LoadSavedData threw. While it is set, SaveCurrentData writes
        /// nothing, so an emptied table cannot replace the records on disk. The next successful
        /// load clears it.
        /// </summary>
        private bool _loadFailed;
        private DateTimePicker dtpStartDate;
        private DateTimePicker dtpEndDate;
        private CheckBox cbDateFilter;
        /// <summary>
        /// Runs FetchFromServer off the UI thread, and its completion handler hides the overlay,
        /// merges and refreshes. The IsBusy checks in the Shown handler and in tsbRefresh_Click
        /// keep a second fetch from starting while one is running.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bgWorker;
        private Label _loadingLabel;
        private Panel _loadingPanel;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbAdd;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbUpload;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbSelectBox;
        private ToolStripSeparator toolStripSeparatorSelect;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel tslSearch;
        private ToolStripTextBox tstSearchOrderNo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel tslSearchVIN;
        private ToolStripTextBox tstSearchVIN;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel tslStartDate;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripLabel tslEndDate;
        private DataGridView dgvRepairRecords;
        private ToolTip toolTip1;

        /// <summary>
        /// The order here matters. InitializeComponent must create the controls before anything
        /// uses them, InitializeLoadingUI must create _loadingPanel before ShowLoading touches it,
        /// and the fetch waits for Shown so it starts after Form1_Load has bound and configured the
        /// grid.
        /// </summary>
        public RepairRecordSystemE6()
        {
            InitializeComponent();
            InitializeDataTable();
            this.KeyPreview = true; // 必须设置，否则KeyDown不触发
            // Ctrl+N opens the same add dialog as the toolbar button, and marking the key handled
            // keeps it from reaching the focused control.
            this.KeyDown += (s, e) =>
            {
                if (e.Control && e.KeyCode == Keys.N)
                {
                    tsbAdd_Click(s, e);
                    e.Handled = true;   // 阻止事件继续冒泡
                }
            };

            // 后台加载服务器数据
            _bgWorker = new System.ComponentModel.BackgroundWorker();
            _bgWorker.DoWork += LoadWorker_DoWork;
            _bgWorker.RunWorkerCompleted += LoadWorker_RunWorkerCompleted;

            // 立即显示加载界面（在构造函数结尾）
            InitializeLoadingUI();
            ShowLoading();
            // The server fetch starts only here, after Load, so MergeServerData and RefreshRecords
            // always find the grid already bound.
            this.Shown += (s, e) =>
            {
                if (!_bgWorker.IsBusy)
                    _bgWorker.RunWorkerAsync();
            };
        }
        //初始化日期选择器
        private void InitializeDatePickers()
        {
            // By default the start picker shows seven days before today and the end picker shows
            // today.
            this.dtpStartDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) };
            this.dtpEndDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            this.cbDateFilter = new CheckBox { Text = "启用日期过滤" };

            // 将控件添加到工具栏
            this.toolStrip1.Items.Add(new ToolStripLabel("开始日期："));
            // Each picker and the checkbox are wrapped in a ToolStripControlHost so they can sit
            // on the toolbar, after the items InitializeComponent placed there.
            this.toolStrip1.Items.Add(new ToolStripControlHost(this.dtpStartDate));
            this.toolStrip1.Items.Add(new ToolStripLabel("结束日期："));
            this.toolStrip1.Items.Add(new ToolStripControlHost(this.dtpEndDate));
            this.toolStrip1.Items.Add(new ToolStripControlHost(this.cbDateFilter));
        }

        /// <summary>
        /// 初始化数据表，创建所有需要的列
        /// </summary>
        private void InitializeDataTable()
        {
            // Every column except IS_UPLOADED holds strings, so dates and codes are stored as
            // text, and the date checks in MergeServerData compare formatted strings.
            repairRecordsTable = new DataTable();

            // 按用户期望的顺序添加列
            repairRecordsTable.Columns.Add("ORDER_NO", typeof(string));        // 维修码
            repairRecordsTable.Columns.Add("VIN", typeof(string));             // VIN
            repairRecordsTable.Columns.Add("CREATE_TIME", typeof(string));     // 创建时间
            repairRecordsTable.Columns.Add("REPAIR_TIME", typeof(string));     // 维修时间
            repairRecordsTable.Columns.Add("BEFORE_CVN", typeof(string));      // 维修前CVN
            repairRecordsTable.Columns.Add("BEFORE_CALID", typeof(string));    // 维修前选刷
            repairRecordsTable.Columns.Add("AFTER_CVN", typeof(string));       // 维修后CVN
            repairRecordsTable.Columns.Add("AFTER_CALID", typeof(string));     // 维修后选刷
            repairRecordsTable.Columns.Add("REPAIR_RESULT", typeof(string));   // 维修结果（数据库字段名）
            // IS_UPLOADED is typed as int. MergeServerData casts it to int and sets it to 2 on
            // rows changed by server data.
            repairRecordsTable.Columns.Add("IS_UPLOADED", typeof(int));        // 是否上传
        }
        /// <summary>
        /// 计算逻辑维修状态：根据CVN和选刷判断是否清空、未清除
        /// </summary>
        /// <param name="cvnBefore">维修前CVN</param>
        /// <param name="calidBefore">维修前选刷</param>
        /// <param name="cvnAfter">维修后CVN</param>
        /// <param name="calidAfter">维修后选刷</param>
        /// <returns>"清空"、"未清除" 或空</returns>
        private string ComputeRepairStatus(string cvnBefore, string calidBefore, string cvnAfter, string calidAfter)
        {
            // 创建有效的CVN列表
            var validBeforeCvn = new System.Collections.Generic.List<string>();
            // Empty strings and the values "是" and "否" count as absent, for both CVN and CALID.
            // Each list holds at most one entry, so the count and position checks below reduce to
            // whether the two single values are present and equal.
            if (!string.IsNullOrEmpty(cvnBefore) && cvnBefore != "是" && cvnBefore != "否")
                validBeforeCvn.Add(cvnBefore);

            var validAfterCvn = new System.Collections.Generic.List<string>();
            if (!string.IsNullOrEmpty(cvnAfter) && cvnAfter != "是" && cvnAfter != "否")
                validAfterCvn.Add(cvnAfter);

            // 获取选刷值
            string calidBeforeVal = !string.IsNullOrEmpty(calidBefore) && calidBefore != "是" && calidBefore != "否" ? calidBefore : "";
            string calidAfterVal = !string.IsNullOrEmpty(calidAfter) && calidAfter != "是" && calidAfter != "否" ? calidAfter : "";

            // 如果维修前和维修后的CVN和选刷都为空，返回空值
            if (validBeforeCvn.Count == 0 && validAfterCvn.Count == 0 && calidBeforeVal == "" && calidAfterVal == "")
                return "";

            // 比较CVN
            bool cvnChanged = false;
            // Worked cases: before CVN "A1", after CVN "A1" and both CALIDs "X" mean no change,
            // giving "未清除". An after CVN of "B2" instead gives "清空". A before CVN of "是" with an
            // after CVN of "C3" leaves one list empty, which also gives "清空". If all four values
            // are absent, the early return gives "".
            if (validBeforeCvn.Count > 0 || validAfterCvn.Count > 0)
            {
                // 至少有一个存在
                if (validBeforeCvn.Count == 0 || validAfterCvn.Count == 0)
                    cvnChanged = true; // 一方存在一方不存在
                else if (validBeforeCvn.Count != validAfterCvn.Count)
                    cvnChanged = true; // 数量不同
                else
                {
                    // 比较每个CVN（不排序，位置对应）
                    for (int i = 0; i < validBeforeCvn.Count; i++)
                    {
                        if (validBeforeCvn[i] != validAfterCvn[i])
                        {
                            cvnChanged = true;
                            break;
                        }
                    }
                }
            }

            // 比较选刷
            bool calidChanged = calidBeforeVal != calidAfterVal;

            // 如果 cvnChanged 或 calidChanged，则返回"清空"，否则返回"未清除"
            return (cvnChanged || calidChanged) ? "清空" : "未清除";
        }

        /// <summary>
        /// 配置列标头的显示名称和顺序
        /// </summary>
        private void ConfigureGridColumns()
        {
            // 设置自动生成列关闭
            dgvRepairRecords.AutoGenerateColumns = false;
            // 顺便固定行高，避免每次都资源查找
            dgvRepairRecords.RowTemplate.Height = 26;

            // 移除已存在的列（如果有）
            if (dgvRepairRecords.Columns.Contains("DisplayCVN"))
                dgvRepairRecords.Columns.Remove("DisplayCVN");
            if (dgvRepairRecords.Columns.Contains("DisplayCALID"))
                dgvRepairRecords.Columns.Remove("DisplayCALID");
            if (dgvRepairRecords.Columns.Contains("RepairStatus"))
                dgvRepairRecords.Columns.Remove("RepairStatus");

            // 确保原始列存在（用于保存数据）
            if (!repairRecordsTable.Columns.Contains("DisplayCVN"))
                repairRecordsTable.Columns.Add("DisplayCVN", typeof(string));
            // The three display names are also added to the table, beside the ten columns from
            // InitializeDataTable. SaveCurrentData copies only named fields, so these extra
            // columns are never written to the file.
            if (!repairRecordsTable.Columns.Contains("DisplayCALID"))
                repairRecordsTable.Columns.Add("DisplayCALID", typeof(string));
            if (!repairRecordsTable.Columns.Contains("RepairStatus"))
                repairRecordsTable.Columns.Add("RepairStatus", typeof(string));

            // 显示列（用于显示）
            DataGridViewTextBoxColumn colDispCVN = new DataGridViewTextBoxColumn
            {
                Name = "DisplayCVN",
                HeaderText = "维修后CVN",  // 显示为维修后CVN
                DataPropertyName = "AFTER_CVN",  // 绑定到维修后CVN字段
                Visible = true
            };

            // Like DisplayCVN, this column binds to an existing after-value field, so it shows the
            // same text as the AFTER_CALID column. CellFormatting then sets that same value again.
            DataGridViewTextBoxColumn colDispCALID = new DataGridViewTextBoxColumn
            {
                Name = "DisplayCALID",
                HeaderText = "维修后选刷",  // 显示为维修后选刷
                DataPropertyName = "AFTER_CALID",  // 绑定到维修后选刷字段
                Visible = true
            };

            // Only RepairStatus binds to a column this method added, and that table column stays
            // empty. Its visible text comes from CellFormatting, which calls ComputeRepairStatus
            // for each painted cell.
            DataGridViewTextBoxColumn colStatus = new DataGridViewTextBoxColumn
            {
                Name = "RepairStatus",
                HeaderText = "维修结果",  // 显示为维修结果
                DataPropertyName = "RepairStatus",  // 绑定到维修状态字段
                Visible = true
            };

            dgvRepairRecords.Columns.Add(colDispCVN);
            dgvRepairRecords.Columns.Add(colDispCALID);
            dgvRepairRecords.Columns.Add(colStatus);
        }
       
        /// <summary>
        /// 自定义单元格格式化：计算维修状态和维修后CVN（干净比较维修前后）
        /// </summary>
        private void DgvRepairRecords_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells and out-of-range row indexes are skipped.
            if (e.RowIndex < 0 || e.RowIndex >= dgvRepairRecords.Rows.Count)
                return;

            var row = dgvRepairRecords.Rows[e.RowIndex];
            // Cells are looked up by column name. This works because Form1_Load binds the grid
            // before AutoGenerateColumns is turned off, which gives the grid one column per table
            // column, each named after it.
            string colName = dgvRepairRecords.Columns[e.ColumnIndex].Name;

            // 处理维修后CVN显示（用于比较）
            if (colName == "DisplayCVN")
            {
                string cvnAfter = row.Cells["AFTER_CVN"].Value?.ToString() ?? "";

                // 直接显示原始值，不进行额外的"是/否"转换
                e.Value = cvnAfter;
                return;
            }

            // 处理维修后选刷显示（用于比较）
            if (colName == "DisplayCALID")
            {
                string calidAfter = row.Cells["AFTER_CALID"].Value?.ToString() ?? "";

                // 直接显示原始值，不进行额外的"是/否"转换
                e.Value = calidAfter;
                return;
            }

            // 处理维修状态
            if (colName == "RepairStatus")
            {
                // 计算维修状态
                string cvnBefore = row.Cells["BEFORE_CVN"].Value?.ToString() ?? "";
                string calidBefore = row.Cells["BEFORE_CALID"].Value?.ToString() ?? "";
                string cvnAfter = row.Cells["AFTER_CVN"].Value?.ToString() ?? "";
                string calidAfter = row.Cells["AFTER_CALID"].Value?.ToString() ?? "";

                // 提取有效值绕过"是/否"
                string beforeCvn = cvnBefore != "是" && cvnBefore != "否" ? cvnBefore : "";
                string beforeCalid = calidBefore != "是" && calidBefore != "否" ? calidBefore : "";
                string afterCvn = cvnAfter != "是" && cvnAfter != "否" ? cvnAfter : "";
                string afterCalid = calidAfter != "是" && calidAfter != "否" ? calidAfter : "";

                string status = ComputeRepairStatus(beforeCvn, beforeCalid, afterCvn, afterCalid);
                e.Value = status; // 可能是"清空"、"未清除"或空（如果维修前后信息都不存在）
            }
        }
        /// <summary>
        /// 窗体加载事件：绑定数据源、配置表格列
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            dgvRepairRecords.DataSource = repairRecordsTable;
            this.dgvRepairRecords.CellDoubleClick += dgvRepairRecords_CellDoubleClick;
            this.dgvRepairRecords.CellFormatting += DgvRepairRecords_CellFormatting;
            ConfigureGridColumns();
            InitializeToolbarIcons();
            this.dgvRepairRecords.CellToolTipTextNeeded += dgvRepairRecords_CellToolTipTextNeeded;
            // tsbSelectBox_Click does not read its sender or args, so null is passed for both. The
            // call loads the saved file into the already-bound table.
            tsbSelectBox_Click(null, null);
        }
        private void ShowLoading()
        {
            _loadingPanel.Visible = true;
            _loadingPanel.BringToFront();
            // DoEvents processes pending window messages so the overlay paints before the
            // constructor returns. Any queued input is processed here too.
            Application.DoEvents();          // 可选：确保界面立即刷新
        }

        private void HideLoading()
        {
            // The overlay is only hidden; it stays among the form's controls for the next refresh.
            _loadingPanel.Visible = false;
        }

        /// <summary>
        /// 加载旋转动画界面
        /// </summary>
        private void InitializeLoadingUI()
        {
            // 创建半透明遮罩面板
            _loadingPanel = new Panel
            {
                Dock = DockStyle.Fill,
                BackColor = Color.FromArgb(200, 0, 0, 0),  // 半透明黑色
                Visible = false
            };

            // 创建旋转进度条（使用蓝色）
            var progressBar = new ProgressBar
            {
                Style = ProgressBarStyle.Marquee,
                MarqueeAnimationSpeed = 40,
                Width = 200,
                Height = 8,
                ForeColor = Color.FromArgb(0, 56, 147)  // 蓝色
            };

            // 创建加载文字
            _loadingLabel = new Label
            {
                Text = "正在加载维修记录...",
                AutoSize = true,
                ForeColor = Color.White,
                Font = new Font("微软雅黑", 10, FontStyle.Bold)
            };

            // 将控件添加到面板
            _loadingPanel.Controls.Add(progressBar);
            _loadingPanel.Controls.Add(_loadingLabel);

            // 添加到表单
            this.Controls.Add(_loadingPanel);
            // The panel is added last and brought to the front so that, while visible, it covers
            // the grid and the toolbar.
            _loadingPanel.BringToFront();

            // 设置控件位置（居中）
            _loadingPanel.Layout += (s, e) =>
            {
                // The controls are recentred on every layout pass, so resizing keeps them in the
                // middle. For a 1000 by 600 panel, the 200-wide bar sits at x 400, y 270, and the
                // label sits 50 pixels lower at y 320.
                int centerX = _loadingPanel.Width / 2;
                int centerY = _loadingPanel.Height / 2;
                progressBar.Location = new Point(centerX - progressBar.Width / 2, centerY - 30);
                _loadingLabel.Location = new Point(centerX - _loadingLabel.Width / 2, centerY + 20);
            };
        }
        /// <summary>
        /// 初始化工具栏图标 - 彩色几何图形
        /// </summary>
        private void InitializeToolbarIcons()
        {
            // 设置工具栏样式
            this.toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip1.BackColor = Color.FromArgb(240, 240, 245);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Padding = new Padding(5, 2, 5, 2);
            // This multiplies the current width, so the designer's 1000 becomes 5000.
            this.toolStrip1.Width *= 5;
            // Each call widens the form by 20 pixels. Form1_Load calls this method once per load.
            this.Size = new System.Drawing.Size(this.Size.Width + 20, this.Size.Height);
            // 设置统一高度
            tsbAdd.Height = 28;
            tsbDelete.Height = 28;
            tsbUpload.Height = 28;
            tsbRefresh.Height = 28;
            tsbAdd.Width = 60;
            tsbDelete.Width = 60;
            tsbUpload.Width = 100;
            tsbRefresh.Width = 60;

            // 创建彩色图标
            tsbAdd.Image = CreateColoredIcon(Color.FromArgb(72, 187, 120));      // 绿色（新增）
            tsbDelete.Image = CreateColoredIcon(Color.FromArgb(245, 101, 101));  // 红色（删除）
            tsbUpload.Image = CreateColoredIcon(Color.FromArgb(49, 130, 206));   // 蓝色（上传）
            tsbRefresh.Image = CreateColoredIcon(Color.LightSeaGreen ); // 青色（刷新）

            // 添加工具提示
            tsbAdd.ToolTipText = "新增记录 (Ctrl+N)";
            tsbDelete.ToolTipText = "删除选中记录";
            tsbUpload.ToolTipText = "上传选中记录到服务器";
            tsbRefresh.ToolTipText = "刷新数据";

            // 统一设置样式
            ToolStripItem[] buttons = { tsbAdd, tsbDelete, tsbUpload, tsbRefresh };
            // The array holds only ToolStripButton instances, so the type check passes for all
            // four buttons.
            foreach (var btn in buttons)
            {
                if (btn is ToolStripButton)
                {
                    btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    btn.ImageScaling = ToolStripItemImageScaling.None;
                    btn.Margin = new Padding(3, 2, 3, 2);
                    btn.Padding = new Padding(8, 4, 8, 4);
                }
            }
        }

        /// <summary>
        /// 创建彩色图标 - 粗线T图标
        /// </summary>
        private Image CreateColoredIcon(Color color)
        {
            // The 32 by 32 bitmap is returned to the caller, which keeps it as a button image.
            // ImageScaling None in InitializeToolbarIcons shows it at this size.
            Bitmap bmp = new Bitmap(32, 32);  // 增大尺寸
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // 透明背景
                g.Clear(Color.Transparent);

                // With a 10-pixel pen, the bar from (8,8) to (24,8) and the stem from (16,8) to
                // (16,25) overlap into a thick T.
                using (Pen pen = new Pen(color, 10))  // 线条更粗
                {
                    // 绘制横线
                    g.DrawLine(pen, 8, 8, 24, 8);

                    // 绘制竖线
                    g.DrawLine(pen, 16, 8, 16, 25);
                }
            }
            return bmp;
        }
        /// <summary>
        /// 查看记录按钮点击
        /// </summary>
        private void tsbSelectBox_Click(object sender, EventArgs e)
        {
            // Merges the config file into the current table without contacting the server.
            LoadSavedData();
        }
        /// <summary>
        /// 从配置文件加载记录
        /// </summary>
        private void LoadSavedData()
        {
            try
            {
                string configPath = RepairRecordSystemConfig.DefaultConfigPath;
                System.Diagnostics.Debug.WriteLine($"开始加载本地数据，配置文件路径: {configPath}");

                // 阅读配置
                var cfg = RepairRecordSystemConfig.Load(configPath);
                System.Diagnostics.Debug.WriteLine($"读取配置文件完成，配置对象: {cfg != null}, 配置文件中记录数: {cfg?.Records?.Length ?? 0}");

                // 归并进 repairRecordsTable，相同 ORDER_NO 覆盖
                RepairRecordSystemConfig.MergeIntoDataTable(cfg, repairRecordsTable);
                // Reset on success so that saving resumes after an earlier failed load.
                _loadFailed = false;

                System.Diagnostics.Debug.WriteLine($"加载完成，repairRecordsTable 当前记录数: {repairRecordsTable.Rows.Count}");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"读取配置文件异常: {ex.Message}\n{ex.StackTrace}");
                // On any read or merge failure the table is emptied. SaveCurrentData then skips
                // writing until a later load succeeds, so the file keeps its records.
                repairRecordsTable.Clear();
                _loadFailed = true;
            }
        }

        /// <summary>
        /// 保存当前数据到配置文件
        /// </summary>
        private void SaveCurrentData()
        {
            // After a failed load this returns without writing and without any message to the
            // caller.
            if (_loadFailed) return;
            try
            {
                // 1. 从 DataTable 按原顺序转成数组
                var arr = new RepairRecord1[repairRecordsTable.Rows.Count];
                for (int i = 0; i < repairRecordsTable.Rows.Count; i++)
                {
                    var row = repairRecordsTable.Rows[i];
                    // Calling ToString on a DBNull cell yields an empty string, so missing values
                    // are written as "". IS_UPLOADED is written as the text of its int value.
                    arr[i] = new RepairRecord1
                    {
                        ORDER_NO = row["ORDER_NO"].ToString(),
                        VIN = row["VIN"].ToString(),
                        REPAIR_TIME = row["REPAIR_TIME"].ToString(),
                        BEFORE_CVN = row["BEFORE_CVN"].ToString(),
                        BEFORE_CALID = row["BEFORE_CALID"].ToString(),
                        AFTER_CVN = row["AFTER_CVN"].ToString(),
                        AFTER_CALID = row["AFTER_CALID"].ToString(),
                        CREATE_TIME = row["CREATE_TIME"].ToString(),
                        REPAIR_RESULT = row["REPAIR_RESULT"].ToString(), 
                        IS_UPLOADED = row["IS_UPLOADED"]?.ToString() ?? "",
                    };
                }

                // 2. 包装成 Config 并设置默认值
                var cfg = new RepairRecordSystemConfig.RepairRecordConfig
                {
                    Records = arr,
                    DefaultFixerName = "工具箱",
                    DefaultFixerNum = "8888888888",
                    DefaultNewRepairTimes = 2,
                    DefaultTechNo = "1503",
                    DefaultCalid = "",
                    DefaultCvn = ""
                };

                // 3. 序列化并写入文件（Save 方法内部已按 ORDER_NO 归并）
                string configPath = RepairRecordSystemConfig.DefaultConfigPath;
                // Errors from building or writing the file are shown in a message box rather than
                // thrown, so a close that triggered the save still goes ahead.
                cfg.Save(configPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close runs this save, including a close after a failed load, in which case
            // SaveCurrentData skips the write.
            SaveCurrentData();
        }
        /// <summary>
        /// 新增维修记录
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // The dialog is modeless, so this method returns at once and all follow-up work
            // happens in FormClosed.
            var form = new RepairOrderForm();
            form.StartPosition = FormStartPosition.CenterParent;
            form.FormClosed += (s2, e2) =>
            {
                if (form.IsSaved)          // ← 真正保存成功才刷新
                    SaveCurrentData();
                // When the dialog saved, the table is first written to the file and then reloaded
                // from it. RefreshRecords then loads the file once more and repaints.
                LoadSavedData();
                RefreshRecords();
            };
            form.Show();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and full-row selection, at most one row can be selected, so
            // only SelectedRows[0] is used.
            if (dgvRepairRecords.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择要删除的记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // 获取选中行的主键
            var row = dgvRepairRecords.SelectedRows[0].DataBoundItem as DataRowView;
            // For rows bound to the table, DataBoundItem is a DataRowView. Anything else ends the
            // delete without a message.
            if (row == null) return;

            string orderNo = row["ORDER_NO"].ToString();
            DialogResult result = MessageBox.Show(
                "确定要删除【" + orderNo + "】这条记录吗？",
                "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes) return;

            // ---------- 同时删内存 + 文件 ----------
            // 1. 先删配置文件（ini 会重新序列化）
            RepairRecordSystemConfig.Delete(RepairRecordSystemConfig.DefaultConfigPath, orderNo);

            // 2. 再删内存表
            repairRecordsTable.Rows.Remove(row.Row);

            // A non-numeric or oversized ORDER_NO cannot be sent to the server, so a warning is
            // shown instead of the server delete.
            string error = "维修码无效";
            // Example: ORDER_NO "12345" parses and is passed to DeleteOnServer. "A-12" fails
            // TryParse, the server is not called, and the warning shows "维修码无效". In either case
            // the success box follows, because the file and table deletes have already happened.
            if (!int.TryParse(orderNo, out int orderId) || !RepairUploadHelper.DeleteOnServer(orderId, out error))
                MessageBox.Show("同步删除服务器失败：" + error, "警告");
            MessageBox.Show("删除成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsbUpload_Click(object sender, EventArgs e)
        {
            // 收集所有有效记录（ORDER_NO 不为空）
            var records = new System.Collections.Generic.List<RepairRecord1>();
            foreach (DataRow row in repairRecordsTable.Rows)
            {
                // Null propagation and Trim make a null or blank ORDER_NO count as empty, which
                // stops the scan.
                string orderNo = row["ORDER_NO"]?.ToString()?.Trim();
                if (string.IsNullOrEmpty(orderNo)) break;  // 空行之后不再遍历

                DateTime createDt;
                // CREATE_TIME must match "yyyy/M/d" under the invariant culture. Any other text,
                // including an empty cell, is replaced by today's date, and the result is written
                // back out in the same pattern.
                if (!DateTime.TryParseExact(
                        row["CREATE_TIME"]?.ToString().Trim(),
                        "yyyy/M/d",                // 确保格式正确
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out createDt))
                    createDt = DateTime.Now.Date;           // 万一解析失败默认今天

                // Each value is trimmed only in the upload copy; the local table is not changed.
                records.Add(new RepairRecord1
                {
                    AFTER_CALID = row["AFTER_CALID"]?.ToString().Trim(),
                    AFTER_CVN = row["AFTER_CVN"]?.ToString().Trim(),
                    BEFORE_CALID = row["BEFORE_CALID"]?.ToString().Trim(),
                    BEFORE_CVN = row["BEFORE_CVN"]?.ToString().Trim(),
                    CREATE_TIME = createDt.ToString("yyyy/M/d"),
                    IS_UPLOADED = row["IS_UPLOADED"]?.ToString().Trim(),
                    ORDER_NO = row["ORDER_NO"]?.ToString().Trim(),
                    REPAIR_TIME = row["REPAIR_TIME"]?.ToString().Trim(),
                    REPAIR_RESULT = "2",//默认2修好了
                    VIN = row["VIN"]?.ToString().Trim()
                });
            }

            // An empty table, or a blank ORDER_NO in the first row, leaves nothing to send.
            if (records.Count == 0)
            {
                MessageBox.Show("没有可上传的记录！", "提示");
                return;
            }

            // 调用服务器上传
            bool ok = RepairUploadHelper.SaveToServer(records.ToArray(), out string error);
            if (ok)
            {
                // Every table row is scanned, not only the uploaded ones, for the largest ORDER_NO
                // that parses as a positive int. For example, "5", "12" and "abc" give 12, so 13
                // is passed on. With no positive numeric ORDER_NO the value is 1.
                int nextOrderNo =0;
                foreach (DataRow dr in repairRecordsTable.Rows)
                {
                    int num;
                    if (int.TryParse(dr["ORDER_NO"].ToString(), out num) && num > nextOrderNo)
                        nextOrderNo = num;
                }
                nextOrderNo++;   // 再加 1 作为下一个可用号码

                // 一次性更新变量
                    ChDataToSQL.AddRecord(nextOrderNo);
                MessageBox.Show("上传成功！", "提示");
            }
            else
            {
                // The error text from SaveToServer is shown as it is, and nothing in the table is
                // marked.
                MessageBox.Show(error, "失败");
            }
        }

        /// <summary>
        /// 从服务器获取数据（纯网络请求，不合并）
        /// </summary>
        private DataSet FetchFromServer(string orderNo = "",
                                             string startDate = "",
                                             string endDate = "")
        {
            try
            {
                // This runs on the worker thread when called from DoWork. Only a thrown exception
                // reaches the catch; it then returns null, which MergeServerData treats as nothing
                // to merge.
                return RepairUploadHelper.GetFromServer(orderNo, startDate, endDate, out string errorMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show("服务器连接失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Diagnostics.Debug.WriteLine($"从服务器获取数据失败: {ex.Message}");
                return null;
            }
        }
        private void MergeServerData(DataSet ds)
        {
            // A null DataSet or one without tables merges nothing. Because this early return skips
            // SaveCurrentData, nothing is written either.
            if (ds == null || ds.Tables.Count == 0)
                return;

            var serverData = ds.Tables[0];
            var rows = new List<DataRow>();
            foreach (DataRow r in serverData.Rows)
                rows.Add(r);

            // 字段映射
            var map = new[] {
                Tuple.Create("FIXORDERNO", "ORDER_NO"),
                Tuple.Create("VIN", "VIN"),
                Tuple.Create("REPAIRTIME", "REPAIR_TIME"),
                Tuple.Create("OLD_CVN", "BEFORE_CVN"),
                Tuple.Create("OLD_CALID", "BEFORE_CALID"),
                Tuple.Create("NEW_CVN", "AFTER_CVN"),
                Tuple.Create("NEW_CALID", "AFTER_CALID"),
                Tuple.Create("CREATETIME", "CREATE_TIME"),
                Tuple.Create("FIXRESULT", "REPAIR_RESULT"),
                Tuple.Create("IS_UPLOADED", "IS_UPLOADED"),

            };

            // Server rows only update local rows that already share their ORDER_NO. Server rows
            // with no local match are not added.
            foreach (var srow in rows)
            {
                // 读取服务器字段值（字段不存在时返回空）
                string GetServerValue(string col) =>
                    serverData.Columns.Contains(col) ? srow[col]?.ToString()?.Trim() : "";

                var srowRef = srow;

                // Server rows without a FIXORDERNO value are skipped.
                string orderNo = srowRef["FIXORDERNO"]?.ToString()?.Trim();
                if (string.IsNullOrEmpty(orderNo)) continue;

                // 查找本地相同 ORDER_NO 的行
                foreach (DataRow lrow in repairRecordsTable.Select($"ORDER_NO = '{orderNo.Replace("'", "''")}'"))
                {
                    // Rows whose IS_UPLOADED text is anything other than "false" pass through two
                    // date checks before they are overwritten.
                    if (!(lrow["IS_UPLOADED"]?.ToString().Trim() == "false"))
                    {
                        // If CREATE_TIME or REPAIR_TIME equals today in "yyyy/MM/dd" form, a
                        // message is shown, but the row is still overwritten below.
                        if ((DateTime.Now.ToString("yyyy/MM/dd")==lrow["CREATE_TIME"].ToString())||(DateTime.Now.ToString("yyyy/MM/dd")== lrow["REPAIR_TIME"].ToString()))
                        {
                            MessageBox.Show($"维修码：{lrow["ORDER_NO"]?.ToString()?.Trim()}保存时间因与改日期一致，无法查看");

                        }
                        else
                        {
                            // Otherwise both stored dates are compared with today through
                            // funAPI.DateCompare. A positive result for either date shows a
                            // message and leaves that row untouched.
                            int ret = funAPI.DateCompare(lrow["CREATE_TIME"].ToString(), DateTime.Now.ToString("yyyy/MM/dd"));
                            int ret1 = funAPI.DateCompare(lrow["REPAIR_TIME"].ToString(), DateTime.Now.ToString("yyyy/MM/dd"));
                            if (ret > 0 || ret1 > 0)
                            {
                                MessageBox.Show($"维修码：{lrow["ORDER_NO"]?.ToString()?.Trim()}保存时间因与改计算机不同，无法查看");
                                continue;
                            }
                        }
                    }

                    // 逐字段覆盖
                    bool updaterow = false;
                    // Example: a server row with FIXORDERNO "123" and NEW_CVN "E5", matched to a
                    // local row whose AFTER_CVN is "", overwrites AFTER_CVN and sets updaterow.
                    // Server columns missing from the DataSet yield "", which overwrites the local
                    // values with empty strings.
                    foreach (var (serverKey, localKey) in map)
                    {
                        string value = GetServerValue(serverKey);
                        // The comparison is exact and ordinal, so a difference in case counts as a
                        // change. Server values are trimmed before they are compared.
                        if (!string.Equals(lrow[localKey]?.ToString(), value, StringComparison.Ordinal))
                        {
                            lrow[localKey] = value;          // 真正变更
                            updaterow = true;
                        }
                    }

                    // After any change, the row's IS_UPLOADED becomes 2, replacing whatever the
                    // IS_UPLOADED mapping wrote.
                    if (updaterow && (int)lrow["IS_UPLOADED"] != 2)
                        lrow["IS_UPLOADED"] = 2; // 已下载
                }
            }

            // 落盘
            SaveCurrentData();
        }

        private void LoadWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The DataSet, or null, is handed to RunWorkerCompleted through e.Result.
            e.Result = FetchFromServer();
        }

        private void LoadWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            HideLoading();
            // When DoWork threw, e.Error is set and the merge is skipped, but the table is still
            // reloaded from the file.
            if (e.Error == null)
                MergeServerData(e.Result as DataSet);
            RefreshRecords();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // A refresh requested while a fetch is running is ignored.
            if (_bgWorker.IsBusy) return;

            // The overlay is shown directly rather than through ShowLoading, so neither
            // BringToFront nor DoEvents runs here.
            _loadingPanel.Visible = true;
            _bgWorker.RunWorkerAsync();
        }

        private void tstSearchOrderNo_TextChanged(object sender, EventArgs e)
        {
            // Both search boxes rebuild the whole filter from both texts, so a change in either
            // box applies both conditions.
            ApplyLocalFilter();
        }

        private void tstSearchVIN_TextChanged(object sender, EventArgs e)
        {
            ApplyLocalFilter();
        }
        /// <summary>
        /// 应用本地查询过滤器
        /// </summary>
        private void ApplyLocalFilter()
        {
            // The filter is set on the table's DefaultView, which the bound grid displays. The
            // method returns early if the grid is not bound to a DataTable.
            var table = dgvRepairRecords.DataSource as DataTable;
            if (table == null) return;

            // Quotes are doubled for the RowFilter literal, and %, *, [ and ] are bracketed so
            // they match literally in LIKE. Lower-casing is harmless because DataTable
            // comparisons are case-insensitive by default.
            string orderNo = EscapeLikeValue(tstSearchOrderNo.Text.Trim().ToLower().Replace("'", "''"));
            string vin = EscapeLikeValue(tstSearchVIN.Text.Trim().ToLower().Replace("'", "''"));

            // Example: order text "12%" and VIN "ab" give "ORDER_NO LIKE '%12[%]%' AND VIN LIKE
            // '%ab%'". With both boxes empty the filter stays empty, which shows every row.
            string filter = "";
            if (!string.IsNullOrEmpty(orderNo))
                filter += $"ORDER_NO LIKE '%{orderNo}%'";
            if (!string.IsNullOrEmpty(vin))
            {
                if (!string.IsNullOrEmpty(filter)) filter += " AND ";
                filter += $"VIN LIKE '%{vin}%'";
            }

            table.DefaultView.RowFilter = filter;
        }

        private static string EscapeLikeValue(string value)
        {
            var sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Bracketing makes a RowFilter LIKE treat these characters literally; for example
                // "a*b" becomes "a[*]b". Single quotes pass through unchanged here.
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void dgvRepairRecords_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
        }

        private void dgvRepairRecords_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < dgvRepairRecords.Rows.Count)
            {
                var row = dgvRepairRecords.Rows[e.RowIndex];
                
                {
                    // 从 DataRowView 读取数据
                    var rowView = row.DataBoundItem as DataRowView;
                    // Rows not bound to a DataRowView give null here, and nothing is opened.
                    var dataRow = rowView?.Row;

                    if (dataRow != null)
                    {
                        // 提取完整数据进自定义类型（必须在闭包外）
                        var recordCopy = new
                        {
                            ORDER_NO = dataRow["ORDER_NO"]?.ToString(),
                            VIN = dataRow["VIN"]?.ToString(),
                            CREATE_TIME = dataRow["CREATE_TIME"]?.ToString(),
                            EndDate = dataRow["REPAIR_TIME"]?.ToString(),
                            BEFORE_CVN = dataRow["BEFORE_CVN"]?.ToString(),
                            BEFORE_CALID = dataRow["BEFORE_CALID"]?.ToString(),
                            AFTER_CVN = dataRow["AFTER_CVN"]?.ToString(),
                            AFTER_CALID = dataRow["AFTER_CALID"]?.ToString(),
                            REPAIR_RESULT = dataRow["REPAIR_RESULT"]?.ToString(),
                            IS_UPLOADED = dataRow["IS_UPLOADED"]?.ToString()
                        };

                        // ORDER_NO is captured in a local so the FormClosed handler can reselect
                        // the same record after the reload and repaint.
                        string orderNo = recordCopy.ORDER_NO;
                        RepairOrderForm form = new RepairOrderForm();
                        form.FormClosed += (s2, e2) =>
                        {
                            if (form.IsSaved)          // ← 真正保存成功才刷新
                                LoadSavedData();        // 与“新增”使用同一刷新方法
                            RefreshRecords();           // 刷新数据显示
                            SelectDgvRowByOrderNo(orderNo);
                        };


                        // 使用匿名类型传递数据（表单扩展时可重构为专门的类）
                        form.OutEditRecord(recordCopy);
                       
                        // The dialog is modeless, like the add dialog, so the grid can still be
                        // used while it is open.
                        form.Show();           // 弹窗
                    }
                }
            }
        }

        private void RefreshRecords()
        {
            // This reloads from the config file, not the server. Refresh only repaints the grid,
            // which runs CellFormatting again for the visible cells.
            LoadSavedData();
            dgvRepairRecords.Refresh();   // 确保立即刷新显示
        }

        /// <summary>
        /// 按维修码选中表格中的行
        /// </summary>
        private void SelectDgvRowByOrderNo(string orderNo)
        {
            // A null or empty ORDER_NO selects nothing.
            if (string.IsNullOrEmpty(orderNo)) return;

            foreach (DataGridViewRow r in dgvRepairRecords.Rows)
            {
                if (r.IsNewRow) continue;
                // Only the first row whose ORDER_NO text matches exactly is selected.
                if (r.Cells["ORDER_NO"].Value?.ToString() == orderNo)
                {
                    dgvRepairRecords.ClearSelection();
                    r.Selected = true;
                    // Scrolling happens only for visible rows; a hidden match is selected but not
                    // scrolled into view.
                    if (r.Visible)
                        dgvRepairRecords.FirstDisplayedScrollingRowIndex = r.Index;
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, which InitializeComponent created with it. The child
            // controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The grid is read-only, single-select with whole-row selection and
        /// no user-added rows, which tsbDelete_Click and SelectDgvRowByOrderNo rely on. Load and
        /// FormClosing are wired here to Form1_Load and Form1_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.tsbAdd = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsbUpload = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsbRefresh = new ToolStripButton();
            this.toolStripSeparatorSelect = new ToolStripSeparator();
            this.tsbSelectBox = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tslSearch = new ToolStripLabel();
            this.tstSearchOrderNo = new ToolStripTextBox();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tslSearchVIN = new ToolStripLabel();
            this.tstSearchVIN = new ToolStripTextBox();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tslStartDate = new ToolStripLabel();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tslEndDate = new ToolStripLabel();
            this.dgvRepairRecords = new DataGridView();
            this.toolTip1 = new ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepairRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.tsbAdd,
                this.toolStripSeparator1,
                this.tsbDelete,
                this.toolStripSeparator2,
                this.tsbUpload,
                this.toolStripSeparator3,
                this.tsbRefresh,
                this.toolStripSeparatorSelect,
                this.tsbSelectBox,
                this.toolStripSeparator4,
                this.tslSearch,
                this.tstSearchOrderNo,
                this.toolStripSeparator5,
                this.tslSearchVIN,
                this.tstSearchVIN,
                this.toolStripSeparator6,
                this.tslStartDate,
                this.toolStripSeparator7,
                this.tslEndDate});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1000, 32);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbAdd
            // 
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Text = "新增";
            this.tsbAdd.Click += new EventHandler(this.tsbAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbDelete
            // 
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbUpload
            // 
            this.tsbUpload.Name = "tsbUpload";
            this.tsbUpload.Text = "上传";
            this.tsbUpload.Click += new EventHandler(this.tsbUpload_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparatorSelect
            // 
            this.toolStripSeparatorSelect.Name = "toolStripSeparatorSelect";
            // 
            // tsbSelectBox
            // 
            this.tsbSelectBox.Name = "tsbSelectBox";
            this.tsbSelectBox.Text = "查看记录";
            this.tsbSelectBox.Click += new EventHandler(this.tsbSelectBox_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // tslSearch
            // 
            this.tslSearch.Name = "tslSearch";
            this.tslSearch.Text = "维修码：";
            // 
            // tstSearchOrderNo
            // 
            this.tstSearchOrderNo.Name = "tstSearchOrderNo";
            this.tstSearchOrderNo.Size = new Size(100, 32);
            this.tstSearchOrderNo.TextChanged += new EventHandler(this.tstSearchOrderNo_TextChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tslSearchVIN
            // 
            this.tslSearchVIN.Name = "tslSearchVIN";
            this.tslSearchVIN.Text = "VIN：";
            // 
            // tstSearchVIN
            // 
            this.tstSearchVIN.Name = "tstSearchVIN";
            this.tstSearchVIN.Size = new Size(150, 32);
            this.tstSearchVIN.TextChanged += new EventHandler(this.tstSearchVIN_TextChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // tslStartDate
            // 
            this.tslStartDate.Name = "tslStartDate";
            this.tslStartDate.Text = "开始日期：";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // tslEndDate
            // 
            this.tslEndDate.Name = "tslEndDate";
            this.tslEndDate.Text = "结束日期：";
            // 
            // dgvRepairRecords
            // 
            this.dgvRepairRecords.AllowUserToAddRows = false;
            this.dgvRepairRecords.AllowUserToDeleteRows = false;
            this.dgvRepairRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvRepairRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRepairRecords.Dock = DockStyle.Fill;
            this.dgvRepairRecords.Location = new Point(0, 32);
            this.dgvRepairRecords.MultiSelect = false;
            this.dgvRepairRecords.Name = "dgvRepairRecords";
            this.dgvRepairRecords.ReadOnly = true;
            this.dgvRepairRecords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRepairRecords.Size = new Size(1000, 568);
            this.dgvRepairRecords.TabIndex = 1;
            // 
            // RepairRecordSystemE6
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.dgvRepairRecords);
            this.Controls.Add(this.toolStrip1);
            this.Name = "RepairRecordSystemE6";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "维修记录";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRepairRecords)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
