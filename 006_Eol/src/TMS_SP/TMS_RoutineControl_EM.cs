/*
 * Runs a set of component routine tests over CAN from a WinForms window. Each row sends a start
 * command, and a timer then drains received frames, matches replies to routines by their 16-bit id
 * and moves each routine through started, polling and stopped states. RoutineDefs fixes the
 * routines and their order, and BuildRoutineRows builds one RoutineContext per entry at the same
 * index; that routine's table row is the index plus one, which SetStatus relies on. The timer runs
 * while any routine is Started or Polling and queries at most one Polling routine per tick. It
 * turns a 30 s timeout into a final failure only once a routine has three failed replies. Header
 * column boundaries can be dragged to resize columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Locale.Helpers;

namespace Eol.TMS_SP
{
    public class TMS_RoutineControl_EM : Form
    {
        /// <summary>
        /// Started = command sent and no "running" reply yet; Polling = device answered 0x02, or
        /// 0x01/0x03 (failed, asked again). Only these two states count as active.
        /// </summary>
        private enum RoutineState
        {
            Idle,
            Started,
            Polling,
            Success,
            Failed,
            /// <summary>
            /// Pass, final failure and a manual stop all end in Stopped, because each goes through
            /// StopRoutine; the outcome is kept only in the status label's text and colour.
            /// </summary>
            Stopped,
            Error
        }

        private class RoutineDef
        {
            /// <summary>
            /// Sent as four upper-case hex digits after the FD 01/02/03 command byte pair, and
            /// matched against bytes 2 and 3 of a reply.
            /// </summary>
            public ushort Id;
            public string Name;
            public bool HasResult;
        }

        /// <summary>
        /// Order matters: index 0 is started automatically when the form opens, each index gives
        /// the table row (index + 1), and _pollIndex walks this array to pick which routine may be
        /// queried on a tick.
        /// </summary>
        private static readonly RoutineDef[] RoutineDefs = new[]
        {
            new RoutineDef { Id = 0xFC23, Name = "四通阀", HasResult = true },
            new RoutineDef { Id = 0xFC24, Name = "电池回路水泵", HasResult = true },
            new RoutineDef { Id = 0xFC27, Name = "暖风回路水泵", HasResult = true },
            new RoutineDef { Id = 0xFC29, Name = "压缩机", HasResult = true },
            new RoutineDef { Id = 0xFC2A, Name = "电池侧电子膨胀阀", HasResult = true },
            new RoutineDef { Id = 0xFC2B, Name = "PTC(8kw)", HasResult = true },
            new RoutineDef { Id = 0xFC2C, Name = "PTC(24kw)", HasResult = true },
            new RoutineDef { Id = 0xFC2D, Name = "座舱侧电子膨胀阀", HasResult = true }
        };

        /// <summary>
        /// Runtime state for one table row, created in BuildRoutineRows at the same index as its
        /// RoutineDef.
        /// </summary>
        private class RoutineContext
        {
            public RoutineDef Def;
            public RoutineState State = RoutineState.Idle;
            public Label LblStatus;
            public Button BtnStart;
            public Button BtnStop;
            /// <summary>
            /// Timeout base while Started; both times are set together on start and reset together
            /// when a timeout is ignored.
            /// </summary>
            public DateTime StartTime;
            /// <summary>
            /// Timeout base while Polling; a 0x02 (running) reply moves it forward, so a routine
            /// that keeps answering "running" does not time out.
            /// </summary>
            public DateTime PollStartTime;
            /// <summary>
            /// Failed replies (0x01/0x03) since the last start; only StartRoutine resets it, so the
            /// statistics cell keeps the last count after a routine ends.
            /// </summary>
            public int FailCount;
        }

        /// <summary>
        /// Parallel to RoutineDefs: _routines[i] belongs to RoutineDefs[i] and to table row i + 1.
        /// </summary>
        private RoutineContext[] _routines;
        /// <summary>
        /// Advanced by one each tick, modulo RoutineDefs.Length; with 8 routines it cycles 0..7.
        /// </summary>
        private int _pollIndex;
        /// <summary>
        /// Both reads received frames and checks timeouts; it stops itself once no routine is
        /// active, so replies are processed only while some routine is Started or Polling.
        /// </summary>
        private readonly Timer _timer;
        private bool _offlineStarted;
        /// <summary>
        /// -1 means no column drag is in progress; otherwise the index of the column being resized.
        /// </summary>
        private int _dragCol = -1;
        private int _dragStartX;
        private float _dragStartWidth;
        /// <summary>
        /// The order is required: rows must exist before FindContext can find the first routine,
        /// and _timer must be created before StartRoutine calls EnsureTimer and _timer.Start.
        /// </summary>
        public TMS_RoutineControl_EM()
        {
            InitializeComponent();
            TranslateUI();
            BuildRoutineRows();

            // Starts every routine that is not already active; StartRoutine would skip active ones
            // anyway.
            btnStartAll.Click += (_, __) =>
            {
                foreach (var ctx in _routines)
                {
                    if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                        StartRoutine(ctx);
                }
            };

            _timer = new Timer();
            _timer.Tick += Timer_Tick;

            // 程序启动后自动开始离线检测流程
            EnsureTimer();
            _timer.Start();
            // RoutineDefs[0] is always in _routines, so FindContext does not return null here.
            var ctxOffline = FindContext(RoutineDefs[0]);
            StartRoutine(ctxOffline);
            _offlineStarted = true;
        }

        /// <summary>
        /// Replaces the designer texts with their translations; BuildRoutineRows translates its own
        /// texts as it creates them.
        /// </summary>
        private void TranslateUI()
        {
            this.Text = LocaleHelper.Tr(this.Text);
            lblTitle.Text = LocaleHelper.Tr(lblTitle.Text);
            lblTip.Text = LocaleHelper.Tr(lblTip.Text);
            btnStartAll.Text = LocaleHelper.Tr(btnStartAll.Text);
            btnStopAll.Text = LocaleHelper.Tr(btnStopAll.Text);
            btnClearLog.Text = LocaleHelper.Tr(btnClearLog.Text);
            grpRoutines.Text = LocaleHelper.Tr(grpRoutines.Text);
            grpLog.Text = LocaleHelper.Tr(grpLog.Text);
        }

        private void BuildRoutineRows()
        {
            // Rebuilds the table from scratch, overriding the designer's four columns with five:
            // name, status, operations, command text and failure statistics.
            tblRoutines.Controls.Clear();
            tblRoutines.RowStyles.Clear();
            tblRoutines.ColumnStyles.Clear();
            tblRoutines.ColumnCount = 5;
            tblRoutines.RowCount = 1;

            tblRoutines.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22));
            tblRoutines.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26));
            tblRoutines.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16));
            tblRoutines.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26));
            tblRoutines.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            // Row 0 is the header; Header_MouseDown uses its height to tell header clicks from
            // body clicks.
            tblRoutines.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));

            AddHeaderCell("名称");
            AddHeaderCell("状态");
            AddHeaderCell("操作");
            AddHeaderCell("说明");
            AddHeaderCell("统计");

            _routines = new RoutineContext[RoutineDefs.Length];
            for (var i = 0; i < RoutineDefs.Length; i++)
            {
                var def = RoutineDefs[i];
                // A copy per iteration is needed: a C# for-loop variable is shared by all
                // closures, so capturing i would make every button use the final value 8 and index
                // past the end of _routines.
                var index = i;
                tblRoutines.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                tblRoutines.RowCount = tblRoutines.RowStyles.Count;

                var lblName = new Label
                {
                    Text = LocaleHelper.Tr(def.Name),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    Location = new Point(0, 0),
                    ForeColor = Color.WhiteSmoke,
                    BackColor = Color.FromArgb(55, 60, 65),
                    Margin = new Padding(2),
                    Dock = DockStyle.Fill
                };

                var lblStatus = new Label
                {
                    Text = LocaleHelper.Tr("未启动"),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    Location = new Point(0, 0),
                    Margin = new Padding(2),
                    Dock = DockStyle.Fill
                };

                var btnStart = new Button
                {
                    Text = LocaleHelper.Tr("启动"),
                    Width = 60,
                    Margin = new Padding(2)
                };
                // _routines[index] is looked up at click time, because that element is only
                // assigned further down in this iteration.
                btnStart.Click += (_, __) => StartRoutine(_routines[index]);

                var btnStop = new Button
                {
                    Text = LocaleHelper.Tr("停止"),
                    Width = 60,
                    Margin = new Padding(2)
                };
                btnStop.Click += (_, __) => StopRoutine(_routines[index], true);

                var lblDesc = new Label
                {
                    Text = LocaleHelper.Tr("FD 01 " + def.Id.ToString("X4")),
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = false,
                    Location = new Point(0, 0),
                    Margin = new Padding(2),
                    Dock = DockStyle.Fill,
                    ForeColor = Color.DimGray
                };

                tblRoutines.Controls.Add(lblName, 0, i + 1);
                tblRoutines.Controls.Add(lblStatus, 1, i + 1);
                // Start and stop share the 操作 cell, side by side.
                var pnlOps = new FlowLayoutPanel { Dock = DockStyle.Fill };
                pnlOps.Controls.Add(btnStart);
                pnlOps.Controls.Add(btnStop);
                tblRoutines.Controls.Add(pnlOps, 2, i + 1);
                tblRoutines.Controls.Add(lblDesc, 3, i + 1);

                // Shows "-/-" until the first reply for this routine arrives; Timer_Tick then
                // writes "failures/3".
                var lblStat = new Label
                {
                    Text = "-/-",
                    TextAlign = ContentAlignment.MiddleCenter,
                    AutoSize = false,
                    Location = new Point(0, 0),
                    Margin = new Padding(2),
                    Dock = DockStyle.Fill,
                    Font = new Font(this.Font, FontStyle.Bold),
                    ForeColor = Color.White,
                    BackColor = Color.FromArgb(0, 122, 204)
                };
                tblRoutines.Controls.Add(lblStat, 4, i + 1);
                _routines[i] = new RoutineContext
                {
                    Def = def,
                    LblStatus = lblStatus,
                    BtnStart = btnStart,
                    BtnStop = btnStop
                };
            }

            // The table itself gets these events only where no child control covers it, such as
            // the margins between cells, which the 6-pixel hit zone in GetBoundaryColumn reaches.
            tblRoutines.MouseDown += Header_MouseDown;
            tblRoutines.MouseMove += Header_MouseMove;
            tblRoutines.MouseUp += Header_MouseUp;
        }

        private void AddHeaderCell(string text)
        {
            var lbl = new Label
            {
                Text = LocaleHelper.Tr(text),
                AutoSize = false,
                Dock = DockStyle.Fill,
                Margin = new Padding(2),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(this.Font, FontStyle.Bold),
                ForeColor = Color.White,
                BackColor = Color.FromArgb(0, 122, 204)
            };
            // The column comes from the number of controls already in the table, so headers must
            // be added before any other cell: the five calls fill columns 0 to 4 of row 0.
            tblRoutines.Controls.Add(lbl, tblRoutines.Controls.Count, 0);
        }

        /// <summary>
        /// Starts every routine that is not Started or Polling, as the start-all lambda does.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            foreach (var ctx in _routines)
            {
                if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                    StartRoutine(ctx);
            }
        }

        /// <summary>
        /// Sends a stop for every routine that is Started or Polling.
        /// </summary>
        private void BtnStop_Click(object sender, EventArgs e)
        {
            foreach (var ctx in _routines)
            {
                if (ctx.State == RoutineState.Started || ctx.State == RoutineState.Polling)
                    StopRoutine(ctx, true);
            }
        }

        /// <summary>
        /// Queues a fixed sequence of CAN frames, with 7000 and 2000 delay entries between them, as
        /// one package, then sends it and clears _offlineStarted. The frame data is sent as given
        /// and is not parsed here.
        /// </summary>
        private void btnOfflineDetect_Click(object sender, EventArgs e)
        {
            // 离线检测
            TxPackage txPkg = new TxPackage();
            txPkg.FrameList.Clear();

            // 设备断电,离线检测开始
            CanFrame offlineFrame1 = new CanFrame("00.00.01", 0x0760);
            offlineFrame1.SetData("10 7F BF DD 5F A1 01 FF");
            txPkg.FrameList.Add(offlineFrame1);

            // 设备断电,离线检测开始2
            CanFrame offlineFrame2 = new CanFrame("00.00.01", 0x07DF);
            offlineFrame2.SetData("01 01 00 00 00 00 00 00");
            txPkg.FrameList.Add(offlineFrame2);

            // 开启设备上电：发送0x70D测试报文
            CanFrame canFrame1 = new CanFrame("10.33.01", 0x70D);
            canFrame1.SetData("43 61 6D 30 00 FF FF FF");
            txPkg.FrameList.Add(canFrame1);

            DelayFrame dFrame1 = new DelayFrame(7000);
            txPkg.FrameList.Add(dFrame1);

            CanFrame frameDoOff = new CanFrame("00.00.01", 0x70D);
            frameDoOff.SetData("10 32 2F 44 6F 6E 65 00");
            txPkg.FrameList.Add(frameDoOff);

            DelayFrame dFrame2 = new DelayFrame(2000);
            txPkg.FrameList.Add(dFrame2);

            // 开启设备上电：发送0x76D测试报文
            CanFrame canFrame2 = new CanFrame("10.33.01", 0x76D);
            canFrame2.SetData("01 A1 A9 4F 76 00 FF FF");
            txPkg.FrameList.Add(canFrame2);

            EOLMainControl.Instance.SendPackage(txPkg);
            _offlineStarted = false;
            Log(LocaleHelper.Tr("已发送离线检测报文"));
        }

        private void btnStopAll_Click(object sender, EventArgs e)
        {
            foreach (var ctx in _routines)
            {
                if (ctx.State == RoutineState.Started || ctx.State == RoutineState.Polling)
                    StopRoutine(ctx, true);
            }
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
        }

        /// <summary>
        /// Idle and Stopped routines can be started again, including after a pass or failure; an
        /// active routine is left untouched.
        /// </summary>
        private void StartRoutine(RoutineContext ctx)
        {
            if (ctx.State == RoutineState.Started || ctx.State == RoutineState.Polling)
                return;

            // X4 pads the id to four upper-case hex digits, e.g. 0xFC23 gives "FD 01 FC23".
            var cmd = "FD 01 " + ctx.Def.Id.ToString("X4");

            // 发送启动命令
            var txPkg = new TxPackage();
            txPkg.FrameList.Clear();
            // Start, stop and query use the same CAN id 0x4F2 and routing strings; only the second
            // command byte differs (01, 02, 03).
            var frame = new CanFrame("610.31.01", 0x4F2);
            frame.StrWayOfSend = "ECU{1.31.01}";
            frame.SetData(cmd);            
            txPkg.FrameList.Add(frame);
            EOLMainControl.Instance.SendPackage(txPkg.Clone());
            Log("启动" + ctx.Def.Name + ": " + cmd);

            ctx.State = RoutineState.Started;
            ctx.StartTime = DateTime.Now;
            ctx.PollStartTime = DateTime.Now;
            // 每次启动新一轮检测时，清空失败计数
            ctx.FailCount = 0;
            ctx.BtnStart.Enabled = false;
            ctx.BtnStop.Enabled = true;
            SetStatus(ctx, LocaleHelper.Tr("已启动"), Color.Blue);

            EnsureTimer();
            _timer.Start();
        }

        /// <summary>
        /// Only an active routine is stopped, so a repeated stop sends nothing. It always sets the
        /// label to 已停止; callers that record a pass or failure overwrite that text afterwards.
        /// </summary>
        private void StopRoutine(RoutineContext ctx, bool showResult)
        {
            if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                return;

            var cmd = "FD 02 " + ctx.Def.Id.ToString("X4");

            var txPkg = new TxPackage();
            txPkg.FrameList.Clear();
            var frame = new CanFrame("610.31.01", 0x4F2);
            frame.StrWayOfSend = "ECU{1.31.01}";
            frame.SetData(cmd);
            txPkg.FrameList.Add(frame);
            EOLMainControl.Instance.SendPackage(txPkg.Clone());
            Log("停止" + ctx.Def.Name + ": " + cmd);

            ctx.State = RoutineState.Stopped;
            ctx.BtnStart.Enabled = true;
            ctx.BtnStop.Enabled = false;
            SetStatus(ctx, LocaleHelper.Tr("已停止"), Color.DimGray);
        }

        /// <summary>
        /// Sends FD 03 for an active routine. Timer_Tick calls it only for Polling routines, so a
        /// Started routine is not queried; it moves to Polling only when a reply with its id
        /// arrives.
        /// </summary>
        private void QueryRoutine(RoutineContext ctx)
        {
            if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                return;

            var cmd = "FD 03 " + ctx.Def.Id.ToString("X4");

            var txPkg = new TxPackage();
            txPkg.FrameList.Clear();
            var frame = new CanFrame("610.31.01", 0x4F2);
            frame.StrWayOfSend = "ECU{1.31.01}";
            frame.SetData(cmd);
            txPkg.FrameList.Add(frame);
            EOLMainControl.Instance.SendPackage(txPkg.Clone());

            if (ctx.State == RoutineState.Started)
                Log("轮询" + ctx.Def.Name + "结果: " + cmd);
        }

        /// <summary>
        /// Each tick first handles every buffered reply, then checks each active routine for the 30
        /// s timeout and sends at most one query. The timer stops once no routine is active.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // 1. 消费缓存的帧
            while (EOLMainControl.Instance.CanBuffer.Pick())
            {
                var data = EOLMainControl.Instance.CanBuffer.FrameData;
                // Shorter frames cannot carry the two id bytes, so they are dropped without being
                // logged.
                if (data.DLC < 4)
                    continue;

                var frameText = FormatFrame(data.Data);
                Log("收到: " + frameText + "  DLC=" + data.DLC);

                // 解析响应: 68 FD xx xx <res> checksum
                if (data.Data.Length >= 4 && data.Data[0] == 0x68 && data.Data[1] == 0xFD)
                {
                    // Big-endian id: for a reply 68 FD FC 2A 00, rid = 0xFC2A and res = 0x00
                    // (pass).
                    ushort rid = (ushort)((data.Data[2] << 8) | data.Data[3]);
                    // A missing result byte becomes 0xFF, which matches no branch below, so the
                    // state is unchanged and only the statistics cell is refreshed.
                    byte res = data.Data.Length >= 5 ? data.Data[4] : (byte)0xFF;
                    foreach (var ctx in _routines)
                    {
                        if (ctx.Def.Id != rid)
                            continue;
                        // Replies for routines that are not active, such as late replies after a
                        // stop, are ignored.
                        if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                            continue;

                        if (res == 0x00)
                        {
                            // StopRoutine sends FD 02 and marks the routine Stopped with 已停止
                            // first; the next line replaces that text with the pass result.
                            StopRoutine(ctx, false);
                            SetStatus(ctx, LocaleHelper.Tr("通过"), Color.Green);
                            Log(ctx.Def.Name + " 检测通过");
                        }
                        else if (res == 0x01 || res == 0x03)
                        {
                            // 失败：累加失败计数，但不终止测试，继续轮询
                            ctx.State = RoutineState.Polling;
                            ctx.FailCount++;
                            SetStatus(ctx, LocaleHelper.Tr("轮询中"), Color.Blue);
                            Log(ctx.Def.Name + " 返回失败 res=" + res.ToString("X2") + "，继续等待/轮询，失败累计=" + ctx.FailCount);
                        }
                        else if (res == 0x02)
                        {
                            // 执行中
                            ctx.State = RoutineState.Polling;
                            ctx.PollStartTime = DateTime.Now;
                            SetStatus(ctx, LocaleHelper.Tr("轮询中"), Color.Blue);
                        }

                        // 更新统计显示：当前失败次数/尝试次数
                        foreach (var ctxCtrl in _routines)
                            if (ctxCtrl.Def.Id == rid)
                            {
                                var statCell = tblRoutines.GetControlFromPosition(4, tblRoutines.GetRow(ctxCtrl.LblStatus));
                                if (statCell != null)
                                    statCell.Text = ctxCtrl.FailCount.ToString() + "/" + "3";
                            }

                        // Only the first active routine with this id is handled for each frame.
                        break;
                    }
                }
            }

            // 2. 超时检查
            bool anyActive = false;
            // Advanced before the loop, so each tick offers the query to exactly one index.
            _pollIndex = (_pollIndex + 1) % RoutineDefs.Length;
            foreach (var ctx in _routines)
            {
                if (ctx.State != RoutineState.Started && ctx.State != RoutineState.Polling)
                    continue;

                anyActive = true;
                TimeSpan elapsed;
                // A Started routine is timed from its start, a Polling one from its last 0x02
                // reply.
                if (ctx.State == RoutineState.Started)
                    elapsed = DateTime.Now - ctx.StartTime;
                else
                    elapsed = DateTime.Now - ctx.PollStartTime;

                // Once past 30 s with fewer than 3 failures, the timeout is ignored: the window
                // starts again, so a Polling routine is queried on later ticks and the line is
                // logged once per 30 s.
                if (elapsed.TotalSeconds > 30)
                {
                    // Three failures do not end a routine at once; it is judged failed only when
                    // the 30 s window then runs out.
                    if (ctx.FailCount >= 3)
                    {
                        // 只有在累计失败达到 3 次后才最终判定为失败
                        StopRoutine(ctx, false);
                        SetStatus(ctx, LocaleHelper.Tr("失败"), Color.Red);
                        Log(ctx.Def.Name + " 累计失败=" + ctx.FailCount + "，30s后续仍失败，判定失败");
                    }
                    else
                    {
                        // 未满 3 次，忽略 30s 超时，下轮继续
                        Log(ctx.Def.Name + " 超过30s未返回通过，忽略本次（失败累计=" + ctx.FailCount + "）");
                        ctx.StartTime = ctx.PollStartTime = DateTime.Now;
                    }

                    // No query is sent on the tick a timeout is handled.
                    continue;
                }

                // 3. 节流发送查询，向组件发送查询命令
                if (ctx.State == RoutineState.Polling)
                {
                    // _pollIndex advances once per tick (before the loop), so each Polling routine
                    // is queried in turn, on ticks where the index lands on its own entry.
                    var pending = RoutineDefs[_pollIndex];
                    // With 8 routines each Polling routine is queried once every 8 ticks, whatever
                    // the number of routines actually polling.
                    if (pending != null && ctx.Def.Id == pending.Id)
                        QueryRoutine(ctx);
                }
            }

            if (!anyActive)
                _timer.Stop();
        }

        /// <summary>
        /// Starts the timer only if it is not already running.
        /// </summary>
        private void EnsureTimer()
        {
            if (_timer.Enabled)
                return;
            _timer.Start();
        }

        /// <summary>
        /// Maps the mouse position from the sender's coordinates into the table's client
        /// coordinates; a sender that is not a Control gives (-1, -1), which GetBoundaryColumn then
        /// treats as no boundary.
        /// </summary>
        private Point ToTablePoint(object sender, MouseEventArgs e)
        {
            if (!(sender is Control ctl))
                return new Point(-1, -1);
            var screen = ctl.PointToScreen(new Point(e.X, e.Y));
            return tblRoutines.PointToClient(screen);
        }

        /// <summary>
        /// Returns the column whose right edge lies within 6 px of x, e.g. with a first column 189
        /// px wide, x from 183 to 195 returns 0. The last column is skipped because its right edge
        /// is the table edge; -1 means no boundary was hit.
        /// </summary>
        private int GetBoundaryColumn(int x)
        {
            const int hit = 6;
            float pos = 0;
            for (int i = 0; i < tblRoutines.ColumnCount; i++)
            {
                var w = tblRoutines.GetColumnWidths()[i];
                if (i != tblRoutines.ColumnCount - 1 && x >= pos + w - hit && x <= pos + w + hit)
                    return i;
                pos += w;
            }

            return -1;
        }

        /// <summary>
        /// A drag starts only in the header row (y up to row 0's height) and on a column boundary;
        /// it records the start x and width that Header_MouseMove measures from.
        /// </summary>
        private void Header_MouseDown(object sender, MouseEventArgs e)
        {
            var p = ToTablePoint(sender, e);
            if (p.Y > tblRoutines.GetRowHeights()[0])
                return;
            var col = GetBoundaryColumn(p.X);
            if (col < 0)
                return;

            _dragCol = col;
            _dragStartX = p.X;
            _dragStartWidth = tblRoutines.GetColumnWidths()[col];
            tblRoutines.Refresh();
        }

        /// <summary>
        /// The new width is the start width plus the mouse movement, e.g. 189 px dragged 30 px
        /// right gives 219. Widths under 40 px are ignored, so the column keeps its last accepted
        /// width.
        /// </summary>
        private void Header_MouseMove(object sender, MouseEventArgs e)
        {
            var p = ToTablePoint(sender, e);
            if (_dragCol >= 0 && e.Button == MouseButtons.Left)
            {
                var delta = p.X - _dragStartX;
                var min = 40;
                var w = _dragStartWidth + delta;
                if (w >= min)
                {
                    // The dragged column takes the width in pixels; the percent columns share
                    // the rest.
                    tblRoutines.ColumnStyles[_dragCol].SizeType = SizeType.Absolute;
                    tblRoutines.ColumnStyles[_dragCol].Width = w;
                    tblRoutines.Refresh();
                    tblRoutines.PerformLayout();
                }

                return;
            }
        }

        /// <summary>
        /// Ends the drag; a resized column keeps its absolute width.
        /// </summary>
        private void Header_MouseUp(object sender, MouseEventArgs e)
        {
            _dragCol = -1;
            tblRoutines.Refresh();
        }

        /// <summary>
        /// Compares by reference, so def must be an element of RoutineDefs; returns null when none
        /// matches.
        /// </summary>
        private RoutineContext FindContext(RoutineDef def)
        {
            foreach (var ctx in _routines)
                if (ctx.Def == def)
                    return ctx;
            return null;
        }

        /// <summary>
        /// Can be called from any thread: it re-invokes itself on the UI thread. Pass, fail and
        /// polling texts get fixed background colours; any other text clears the background and
        /// uses the given colour.
        /// </summary>
        private void SetStatus(RoutineContext ctx, string text, Color color)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => SetStatus(ctx, text, color)));
                return;
            }

            ctx.LblStatus.Text = text;
            ctx.LblStatus.ForeColor = color;
            try
            {
                if (tblRoutines != null && ctx.Def != null)
                {
                    for (int i = 0; i < RoutineDefs.Length; i++)
                    {
                        if (_routines[i] == ctx)
                        {
                            var rowIdx = i + 1;
                            foreach (Control c in tblRoutines.Controls)
                            {
                                // Row i + 1, column 1 holds the routine's status label, the same
                                // control as ctx.LblStatus.
                                if (tblRoutines.GetRow(c) == rowIdx && tblRoutines.GetColumn(c) == 1)
                                {
                                    if (c is Label lbl)
                                    {
                                        // Matching is done on the translated text, so callers must
                                        // pass the same LocaleHelper.Tr strings.
                                        if (text == LocaleHelper.Tr("通过"))
                                        {
                                            lbl.BackColor = Color.FromArgb(34, 177, 76);
                                            lbl.ForeColor = Color.White;
                                        }
                                        else if (text == LocaleHelper.Tr("失败"))
                                        {
                                            lbl.BackColor = Color.FromArgb(231, 76, 60);
                                            lbl.ForeColor = Color.White;
                                        }
                                        else if (text == LocaleHelper.Tr("轮询中"))
                                        {
                                            lbl.BackColor = Color.FromArgb(255, 165, 0);
                                            lbl.ForeColor = Color.White;
                                        }
                                        else
                                        {
                                            lbl.BackColor = Color.Transparent;
                                            lbl.ForeColor = color;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prefixes each line with the time as HH:mm:ss and appends it on the UI thread; any
        /// exception, such as one raised after the form is closed, is swallowed.
        /// </summary>
        private void Log(string msg)
        {
            try
            {
                var line = DateTime.Now.ToString("HH:mm:ss") + LocaleHelper.Tr(" ") + LocaleHelper.Tr(msg);
                if (txtLog.InvokeRequired)
                {
                    txtLog.Invoke((MethodInvoker)delegate
                    {
                        txtLog.AppendText(line + Environment.NewLine);
                    });
                }
                else
                {
                    txtLog.AppendText(line + Environment.NewLine);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns "(empty)" for null or empty data, otherwise hyphen-separated upper-case hex such
        /// as "68-FD-FC-2A-00".
        /// </summary>
        private static string FormatFrame(byte[] data)
        {
            if (data == null || data.Length == 0)
                return "(empty)";
            try
            {
                return BitConverter.ToString(data);
            }
            catch
            {
                var sb = new System.Text.StringBuilder();
                foreach (var b in data)
                    sb.Append(b.ToString("X2") + " ");
                return sb.ToString().TrimEnd();
            }
        }

        /// <summary>
        /// Stops the timer so no tick runs while the form is closing.
        /// </summary>
        private void TMS_RoutineControl_EM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_timer != null && _timer.Enabled)
                _timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the designer layout: a top bar with title, hint and buttons, the routine table
        /// and the log box. BuildRoutineRows later replaces the table's columns and rows, and the
        /// start-all button is wired in the constructor rather than here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnStopAll = new System.Windows.Forms.Button();
            this.btnStartAll = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpRoutines = new System.Windows.Forms.GroupBox();
            this.pnlRoutines = new System.Windows.Forms.Panel();
            this.tblRoutines = new System.Windows.Forms.TableLayoutPanel();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.pnlTop.SuspendLayout();
            this.grpRoutines.SuspendLayout();
            this.pnlRoutines.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(40, 45, 50);
            this.pnlTop.Controls.Add(this.lblTip);
            this.pnlTop.Controls.Add(this.btnClearLog);
            this.pnlTop.Controls.Add(this.btnStopAll);
            this.pnlTop.Controls.Add(this.btnStartAll);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 70);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Size = new System.Drawing.Size(79, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "TMS 阀泵例行控制";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(200, 205, 210);
            this.lblTip.Location = new System.Drawing.Point(12, 40);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(330, 14);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "向BMS发送启动/停止/查询命令（68 FD开头报文），驱动阀泵例行控制检测。";
            // 
            // btnStartAll
            // 
            this.btnStartAll.Location = new System.Drawing.Point(650, 28);
            this.btnStartAll.Name = "btnStartAll";
            this.btnStartAll.Size = new System.Drawing.Size(110, 26);
            this.btnStartAll.TabIndex = 2;
            this.btnStartAll.Text = "一键启动";
            this.btnStartAll.UseVisualStyleBackColor = true;
            // 
            // btnStopAll
            // 
            this.btnStopAll.Location = new System.Drawing.Point(770, 28);
            this.btnStopAll.Name = "btnStopAll";
            this.btnStopAll.Size = new System.Drawing.Size(110, 26);
            this.btnStopAll.TabIndex = 3;
            this.btnStopAll.Text = "一键停止";
            this.btnStopAll.UseVisualStyleBackColor = true;
            this.btnStopAll.Click += new System.EventHandler(this.btnStopAll_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(530, 28);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(110, 26);
            this.btnClearLog.TabIndex = 4;
            this.btnClearLog.Text = "清除日志";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // grpRoutines
            // 
            this.grpRoutines.Controls.Add(this.pnlRoutines);
            this.grpRoutines.Location = new System.Drawing.Point(12, 80);
            this.grpRoutines.Name = "grpRoutines";
            this.grpRoutines.Size = new System.Drawing.Size(880, 240);
            this.grpRoutines.TabIndex = 1;
            this.grpRoutines.TabStop = false;
            this.grpRoutines.Text = "阀泵例行控制任务";
            // 
            // pnlRoutines
            // 
            this.pnlRoutines.Controls.Add(this.tblRoutines);
            this.pnlRoutines.Location = new System.Drawing.Point(10, 20);
            this.pnlRoutines.Name = "pnlRoutines";
            this.pnlRoutines.Size = new System.Drawing.Size(860, 210);
            this.pnlRoutines.TabIndex = 0;
            // 
            // tblRoutines
            // 
            this.tblRoutines.ColumnCount = 4;
            this.tblRoutines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblRoutines.Location = new System.Drawing.Point(0, 0);
            this.tblRoutines.Name = "tblRoutines";
            this.tblRoutines.RowCount = 0;
            this.tblRoutines.Size = new System.Drawing.Size(860, 210);
            this.tblRoutines.TabIndex = 0;
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.txtLog);
            this.grpLog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpLog.Location = new System.Drawing.Point(13, 311);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(875, 376);
            this.grpLog.TabIndex = 2;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "通信日志";
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.Black;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            this.txtLog.ForeColor = System.Drawing.Color.Lime;
            this.txtLog.Location = new System.Drawing.Point(3, 16);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(869, 357);
            this.txtLog.TabIndex = 0;
            // 
            // TMS_RoutineControl_EM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.grpLog);
            this.Controls.Add(this.grpRoutines);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "TMS_RoutineControl_EM";
            this.Text = "TMS例行控制";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(
                this.TMS_RoutineControl_EM_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.grpRoutines.ResumeLayout(false);
            this.pnlRoutines.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Button btnStartAll;
        private System.Windows.Forms.Button btnStopAll;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.GroupBox grpRoutines;
        private System.Windows.Forms.Panel pnlRoutines;
        private System.Windows.Forms.TableLayoutPanel tblRoutines;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.TextBox txtLog;
    }
}
