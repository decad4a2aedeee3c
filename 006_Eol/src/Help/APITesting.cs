/*
 * Runs five server checks one after another and shows their progress in a window built in code.
 * StartAllInterfaceCheck opens the window and, for each check, adds a "testing" row, awaits the
 * check, then recolors that row. Each check runs its blocking service call on a pool thread, then
 * reports elapsed time and outcome through AppendLog, which turns each text into a row of its own.
 * The form, its panels and the name-to-status-label dictionary are shared state: CreateLogWindow
 * creates them once and reuses them while the form is not disposed. Row updates marshal to the UI
 * thread with Invoke when called from another thread.
 */
using Eol.DBHelper;
using Eol.eol_server1;
using Eol.SeasFile;
using Ft_xx2_dll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Eol.Help
{
    public class APITesting
    {
        #region 成员变量
        /// <summary>
        /// Service client used by the order, calibration and both data-entry checks; each of those
        /// checks sets its Timeout to 10000 on this shared instance before calling.
        /// </summary>
        private readonly Eol.eol_server.Service DDHGET = new Eol.eol_server.Service();
        /// <summary>
        /// Separate client used only by CheckGetZKS, which also sets its Timeout to 10000 before
        /// each call.
        /// </summary>
        private readonly Eol.eol_server1.Service DDHgetZKS = new Eol.eol_server1.Service();

        // 日志窗口（核心升级：表格化）
        // 日志内容显示控件
        private Form _logForm;
        /// <summary>
        /// Holds one row panel per logged item, stacked top to bottom; rows are never removed, so
        /// reopening the window after Hide still shows the rows of earlier runs.
        /// </summary>
        private FlowLayoutPanel _tablePanel; // 改用流布局，更易扩展
        private Panel _buttonPanel;          // 按钮面板（固定在底部）
        private Button _closeButton;

        private DataTable _orderResultTable; // 接口测试结果表
        /// <summary>
        /// Maps each row's text to that row's status label and is created together with the window.
        /// Adding a row with text already present replaces the entry, so later status updates go to
        /// the newest row of that name.
        /// </summary>
        private Dictionary<string, Label> _statusLabels;
        #endregion

        #region 核心方法 - 日志窗口（表格化）
        /// <summary>
        /// 创建日志窗口（表格化样式）- 优化按钮布局：不下压表格
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateLogWindow()
        {
            // The form is rebuilt only when missing or disposed; CloseButton_Click merely hides
            // it, so later calls reuse the same panels and dictionary.
            if (_logForm == null || _logForm.IsDisposed)
            {
                _logForm = new Form();
                _logForm.Padding = new System.Windows.Forms.Padding(10);
                _logForm.Text = "接口测试日志";
                _logForm.Size = new Size(800, 600);
                _logForm.FormBorderStyle = FormBorderStyle.Sizable;
                _logForm.MinimizeBox = false;
                _logForm.MaximizeBox = false;
                _logForm.ControlBox = false; // 隐藏右上角关闭按钮（可自定义按钮关闭）

                // 1. 按钮面板：固定在窗口底部（与表格分离）
                _buttonPanel = new Panel();
                _buttonPanel.Dock = DockStyle.Bottom; // 固定在底部，不影响表格
                _buttonPanel.Height = 50; // 按钮面板预留高度
                _buttonPanel.BackColor = SystemColors.ControlLight; // 与窗口风格区分，更美观
                _buttonPanel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10); // 面板内边距，避免按钮贴边

                // 关闭按钮：居右对齐
                _closeButton = new Button();
                _closeButton.Text = "关闭";
                _closeButton.Size = new Size(100, 35); // 固定按钮大小，美观统一
                _closeButton.BackColor = Color.LightCoral;
                _closeButton.Font = new Font("微软雅黑", 10, FontStyle.Regular);
                _closeButton.Dock = DockStyle.Right; // 关键：居右布局
                _closeButton.Margin = new System.Windows.Forms.Padding(0);
                _closeButton.Click += CloseButton_Click;

                // 将按钮添加到按钮面板
                _buttonPanel.Controls.Add(_closeButton);

                // 2. 表格面板：Fill填充整个窗口（除按钮面板外），无任何偏移
                _tablePanel = new FlowLayoutPanel(); // 改用FlowLayout，比GridLayout更灵活，无需预设行数
                _tablePanel.Dock = DockStyle.Fill; // 核心：填充除底部按钮面板外的所有空间
                _tablePanel.BackColor = SystemColors.Control; // 与窗口背景一致，更美观
                _tablePanel.AutoScroll = true; // 自动添加滚动条，支持大量行数
                _tablePanel.FlowDirection = FlowDirection.TopDown; // 从上到下排列，符合表格习惯
                _tablePanel.WrapContents = false; // 禁止换行，确保每行独立排列
                _tablePanel.Padding = new System.Windows.Forms.Padding(5); // 表格面板内边距，避免控件贴边

                // 3. 窗口层级：按钮放底部，表格放填充区域
                _logForm.Controls.Add(_buttonPanel); // 先添加按钮面板（底部停靠）
                _logForm.Controls.Add(_tablePanel);  // 再添加表格面板（填充剩余空间）
                _tablePanel.BringToFront(); // 填充面板置于最前，停靠计算时最后处理，不被按钮面板遮挡

                // 初始化状态集合
                _statusLabels = new Dictionary<string, Label>();
            }

            // Show is non-modal, so the caller continues at once and the checks fill the window
            // while it is visible.
            _logForm.Show();
        }

        /// <summary>
        /// 添加接口测试项（优化样式，更适配FlowLayout）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTestItem(string testName)
        {
            // Nothing is drawn until CreateLogWindow has built the panel.
            if (_tablePanel == null) return;

            // 跨线程调用时切换到界面线程
            if (_tablePanel.InvokeRequired)
            {
                // Invoke blocks until the UI thread has added the row, so a status update made
                // right after finds the label in the dictionary.
                _tablePanel.Invoke(new Action(() => AddTestItem(testName)));
                return;
            }

            // 外层容器：统一控制每行样式和宽度（与表格面板宽度一致，实现满行）
            Panel rowContainer = new Panel();
            // The width is read once from the panel's current width, and the row has no anchor or
            // dock, so resizing the window later leaves existing rows at their first width.
            rowContainer.Width = _tablePanel.Width - _tablePanel.Padding.Horizontal - 5; // 关键：行宽=表格面板宽-内边距，实现满行
            rowContainer.Height = 50; // 统一行高，更美观
            rowContainer.BackColor = Color.White;
            rowContainer.BorderStyle = BorderStyle.FixedSingle;
            rowContainer.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5); // 行间距（上下5px），避免拥挤

            // 1. 项名称控件（左侧，固定左浮动）
            Label lblName = new Label();
            lblName.Text = testName;
            lblName.Font = new Font("微软雅黑", 10, FontStyle.Bold);
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.Size = new Size(400, 50); // 固定宽度（可调整），高度与容器一致
            lblName.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            lblName.Dock = DockStyle.Left;
            rowContainer.Controls.Add(lblName);

            // 2. 状态控件（右侧，固定右浮动，避免越界）
            Label lblStatus = new Label();
            // Every row starts in the orange testing state until UpdateTestStatus or AppendLog
            // replaces the text.
            lblStatus.Text = "测试中...";
            lblStatus.Font = new Font("微软雅黑", 10, FontStyle.Regular);
            lblStatus.ForeColor = Color.Orange;
            lblStatus.TextAlign = ContentAlignment.MiddleRight;
            lblStatus.Size = new Size(200, 50); // 固定宽度（50~200px，适配常规状态文本）
            lblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            lblStatus.Dock = DockStyle.Right;
            rowContainer.Controls.Add(lblStatus);

            // 将外层容器添加到表格面板（核心：FlowLayout会自动排列，无需手动定位）
            _tablePanel.Controls.Add(rowContainer);
            _statusLabels[testName] = lblStatus;

            // 自动滚动到底部，最新行始终可见
            _tablePanel.ScrollControlIntoView(rowContainer);
        }

        /// <summary>
        /// 更新接口测试状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateTestStatus(string testName, bool passed)
        {
            // A name that has no row is ignored, so a status for a row that was never added is
            // dropped without error.
            if (_logForm == null || _logForm.IsDisposed || !_statusLabels.ContainsKey(testName))
                return;

            // 跨线程调用时切换到界面线程
            if (_logForm.InvokeRequired)
            {
                _logForm.Invoke(new Action(() => UpdateTestStatus(testName, passed)));
                return;
            }

            // passed chooses between the green pass text and the red fail text; there is no third
            // state.
            if (passed)
            {
                _statusLabels[testName].Text = "通过";
                _statusLabels[testName].ForeColor = Color.Green;
            }
            else
            {
                _statusLabels[testName].Text = "未通过";
                _statusLabels[testName].ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 向日志窗口追加文本（表格形式）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AppendLog(string text)
        {
            if (_logForm == null || _logForm.IsDisposed)
                return;

            // 跨线程调用时切换到界面线程
            if (_logForm.InvokeRequired)
            {
                _logForm.Invoke(new Action(() => AppendLog(text)));
                return;
            }

            // 判断是否有"=="分隔，有则拆分为列
            string[] parts = text.Split(new[] { "==" }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                // The fallback separator is the two-character sequence of an ASCII colon followed
                // by a full-width colon, so text that holds only one of the two colons does not
                // split.
                parts = text.Split(new[] { ":：" }, StringSplitOptions.RemoveEmptyEntries); // 兼容中文冒号
            }

            if (parts.Length >= 2)
            {
                AddTestItem(parts[0].Trim());
                UpdateTestStatus(parts[0].Trim(), parts[1].Trim() == "通过");
            }
            else
            {
                // Text without a separator, such as a check's time or its message with the error
                // detail, gets a row of its own with no status.
                AddTestItem(text);
                // Clears the testing text AddTestItem just set; the key exists because the row was
                // added under this same text a moment before.
                _statusLabels[text].Text = "";
            }
        }
        #endregion

        #region 核心方法 - 一键式检测
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task StartAllInterfaceCheck(string uname, string LLLLN)
        {
            // The window must exist before any row is added, since AddTestItem returns early while
            // the panel is null.
            CreateLogWindow();

            // isSuccess is set back to false once each row shows its result, so all five checks run.
            bool isSuccess = false;
            if (isSuccess == false)
            {
                //脱机号查单
                AddTestItem("1.脱机号查单接口");
                // While this await runs, the check appends its elapsed-time row and its outcome
                // row, so both sit below this name row, which UpdateTestStatus then recolors.
                isSuccess = await CheckOrderMethod(uname, LLLLN);
                UpdateTestStatus("1.脱机号查单接口", isSuccess);
                isSuccess = false;
            }

            if (isSuccess == false)
            {
                //GetZKS查密钥
                AddTestItem("2.脱机GetZKS");
                // Checks 2 to 5 read the token from Eol.Comm.CommFun.ls_token at call time; only
                // the first check uses this method's arguments.
                isSuccess = await CheckGetZKS(Eol.Comm.CommFun.ls_token);
                UpdateTestStatus("2.脱机GetZKS", isSuccess);
                isSuccess = false;
            }

            if (isSuccess == false)
            {
                //一键式标校
                AddTestItem("3.一键式标校");
                isSuccess = await CheckOneKeyCalibration(Eol.Comm.CommFun.ls_token);
                UpdateTestStatus("3.一键式标校", isSuccess);
                isSuccess = false;
            }

            if (isSuccess == false)
            {
                //效准/
                AddTestItem("4.效准录入JS_EN");
                isSuccess = await CheckGetQueryDBDataInfoEN_gps(Eol.Comm.CommFun.ls_token);
                UpdateTestStatus("4.效准录入JS_EN", isSuccess);
                isSuccess = false;
            }

            if (isSuccess == false)
            {
                //控制器编程电检录入
                AddTestItem("5.控制器编程电检录入");
                isSuccess = await CheckGetQueryDBDataInfoEN(Eol.Comm.CommFun.ls_token);
                UpdateTestStatus("5.控制器编程电检录入", isSuccess);
            }
        }
        #endregion

        #region 各接口的检测方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> CheckOrderMethod(string uname, string LookupCode)
        {
            var starttime = DateTime.Now;

            // The blocking service call runs on a pool thread. The task starts here, outside the
            // try, and any exception from the call surfaces at the await below, where the catch
            // turns it into a failed check.
            var task = Task.Run(() =>
            {
                DDHGET.Timeout = 10000;
                // uname is encrypted with the one-argument overload, while LookupCode is encrypted
                // with the extra numeric argument and sent in two positions.
                DataSet ddh_info = DDHGET.GetFDDHBZBYDDH(FoMatter.Encrypt(uname),
                    FoMatter.Encrypt((LookupCode), 100820100), FoMatter.Encrypt(LookupCode, 100820100),"1");

                // A result with no tables yields an empty table, so the row test below reports
                // failure instead of throwing.
                return ddh_info.Tables.Count > 0 ? ddh_info.Tables[0] : new DataTable();
            });

            bool result = false;
            string log = "【测试项目：脱机拉取订单】 检测开始.....";

            try
            {
                DataTable ddh_dt = await task;

                // Passes only when the first returned table has at least one row.
                if (ddh_dt.Rows.Count > 0)
                {
                    result = true;
                    log = "【测试项目：脱机拉取订单】 检测通过!" ;
                }
                else
                {
                    log = "【测试项目：脱机拉取订单】 检测失败，错误：拉取表头失败！" ;
                }
            }
            catch (Exception ex)
            {
                log = "【测试项目：脱机拉取订单】 检测失败!\r\n错误信息:" + ex.Message ;
            }

            var endtime = DateTime.Now;
            // Elapsed time uses wall-clock DateTime.Now and covers the whole wait, including a
            // call that ends by timing out.
            TimeSpan ts = endtime - starttime;

            // This text has no separator, so AppendLog gives it a row with no status.
            AppendLog("检测耗时⏰⏰⏰" + ts.TotalMilliseconds + "ms");

            // The outcome text holds no "==" separator, so it also becomes a row without status;
            // the pass or fail mark goes on the name row the caller added.
            AppendLog(log);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> CheckGetZKS(string token)
        {
            var starttime = DateTime.Now;

            var task = Task.Run(() =>
            {
                DDHgetZKS.Timeout = 10000;


                // Builds a new order string from the current time in yyyyMMddHHmmss form and a
                // random number from 1000 to 9998, since Random.Next excludes its upper bound.
                string fakeDingdan = $"TEST_DDH_{DateTime.Now:yyyyMMddHHmmss}_{new Random().Next(1000, 9999)}";
                string fakeUname = "fake000000";
                string fakeEcuType = "17VERS";
                // All four arguments are encrypted with the one-argument overload.
                DataSet ddh_info = DDHgetZKS.GetZKS(FoMatter.Encrypt(token), FoMatter.Encrypt(fakeDingdan), FoMatter.Encrypt(fakeUname), FoMatter.Encrypt(fakeEcuType));

                return ddh_info.Tables.Count > 0 ? ddh_info.Tables[0] : new DataTable();
            });

            bool result = false;
            string log = "【测试项目：脱机GetZKS】 检测开始.....";

            try
            {
                DataTable ddh_dt = await task;

                // This check passes whenever the call returns without an exception; the rows of
                // the returned table are not examined.
                result = true;
                log = "【测试项目：脱机GetZKS】 检测通过!"; 
            }
            catch (Exception ex)
            {
                log = "【测试项目：脱机GetZKS】 检测失败!\r\n错误信息:" + ex.Message;
            }

            var endtime = DateTime.Now;
            TimeSpan ts = endtime - starttime;

            AppendLog("检测耗时⏰⏰⏰" + ts.TotalMilliseconds + "ms");

            AppendLog(log);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> CheckOneKeyCalibration(string token)
        {
            var starttime = DateTime.Now;

            var task = Task.Run(() =>
            {
                DDHGET.Timeout = 10000;

                string ddh = "1001001561503555";

                // Queries a fixed order number; the check below passes only if the service returns
                // rows for it.
                DataTable ddh_dt = DDHGET.GetRecvDDH_SJHandON(FoMatter.Encrypt(ddh));

                return ddh_dt.Rows.Count > 0 ? ddh_dt : new DataTable();
            });

            bool result = false;
            string log = "【测试项目：一键式标校】 检测开始.....";

            try
            {
                DataTable ddh_dt = await task;

                if (ddh_dt.Rows.Count > 0)
                {
                    result = true;
                    log = "【测试项目：一键式标校】 检测通过!" ;
                }
                else
                {
                    log = "【测试项目：一键式标校】 检测失败，错误：拉取表头失败！" ;
                }
            }
            catch (Exception ex)
            {
                log = "【测试项目：一键式标校】 检测失败!\r\n错误信息:" + ex.Message ;
            }

            var endtime = DateTime.Now;
            TimeSpan ts = endtime - starttime;

            AppendLog("检测耗时⏰⏰⏰" + ts.TotalMilliseconds + "ms");

            AppendLog(log);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> CheckGetQueryDBDataInfoEN_gps(string ls_token)
        {
            var starttime = DateTime.Now;

            var task = Task.Run(() =>
            {
                DDHGET.Timeout = 10000;
                // The second argument is sent as plain text, while the first is encrypted.
                string fakeEncryptParam = "553023-6230190-02_17VERS";

                // The user comes from LgDataSystem.GlobalConstants.mrUser, not from a parameter.
                DataTable ddh_dt = DDHGET.QueryDBDataInfoEN_1_VERS_N(FoMatter.Encrypt(LgDataSystem.GlobalConstants.mrUser), fakeEncryptParam);

                return ddh_dt.Rows.Count > 0 ? ddh_dt : new DataTable();
            });

            bool result = false;
            string log = "【测试项目：效准录入JS_EN】 检测开始.....";

            try
            {
                DataTable ddh_dt = await task;

                if (ddh_dt.Rows.Count > 0)
                {
                    result = true;
                    log = "【测试项目：效准录入JS_EN】 检测通过!";
                }
                else
                {
                    log = "【测试项目：效准录入JS_EN】 检测失败，错误：拉取表头失败！" ;
                }
            }
            catch (Exception ex)
            {
                log = "【测试项目：效准录入JS_EN】 检测失败!\r\n错误信息:" + ex.Message ;
            }

            var endtime = DateTime.Now;
            TimeSpan ts = endtime - starttime;

            AppendLog("检测耗时⏰⏰⏰" + ts.TotalMilliseconds + "ms");

            AppendLog(log);

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<bool> CheckGetQueryDBDataInfoEN(string ls_token)
        {
            var starttime = DateTime.Now;

            var task = Task.Run(() =>
            {
                DDHGET.Timeout = 10000;
                string fake_aas = "KA_TEST_AAS_1";
                string fake_tab = "KA";
                int fake_key = 6230190;
                int fake_seed = 20779969;
                // All five arguments are encrypted; the two integers are first turned into decimal
                // strings.
                DataTable ddh_dt = DDHGET.QueryDBDataInfoEN(FoMatter.Encrypt(LgDataSystem.GlobalConstants.mrUser), FoMatter.Encrypt(fake_aas), FoMatter.Encrypt(fake_tab), FoMatter.Encrypt(fake_key.ToString()), FoMatter.Encrypt(fake_seed.ToString()));

                return ddh_dt.Rows.Count > 0 ? ddh_dt : new DataTable();
            });

            bool result = false;
            string log = "【测试项目：控制器编程校准数据录入EN】 检测开始.....";

            try
            {
                DataTable ddh_dt = await task;

                // Besides having rows, the first row must hold F_result "OK" and the expected
                // pubkey text. If either column is missing, the DataRow indexer throws
                // ArgumentException, and the catch below turns that into a failed check.
                if (ddh_dt.Rows.Count > 0 && ddh_dt.Rows[0]["F_result"].ToString() == "OK" && ddh_dt.Rows[0]["pubkey"].ToString() == "18324381")
                {
                    result = true;
                    log = "【测试项目：控制器编程校准数据录入EN】 检测通过!" ;
                }
                else
                {
                    log = "【测试项目：控制器编程校准数据录入EN】 检测失败，错误：拉取表头失败！" ;
                }
            }
            catch (Exception ex)
            {
                log = "【测试项目：控制器编程校准数据录入EN】 检测失败!\r\n错误信息:" + ex.Message ;
            }

            var endtime = DateTime.Now;
            TimeSpan ts = endtime - starttime;

            AppendLog("检测耗时⏰⏰⏰" + ts.TotalMilliseconds + "ms");

            AppendLog(log);

            return result;
        }
        #endregion

        #region 其他事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object s, EventArgs e)
        {
            // Hide keeps the form and its rows alive, so the next CreateLogWindow call reuses them
            // instead of starting empty.
            _logForm.Hide();
        }
        #endregion
    }
}
