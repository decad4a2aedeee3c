/*
 * A WinForms dialog for writing a P file to an ECU. The user picks a file path, a timer shows
 * elapsed time, and closed2 turns a result code into progress-bar, status and log updates. Text is
 * sent to labels through the public updata delegate, which the constructor sets to a no-op, so it
 * shows nothing unless the owner assigns a handler. Fields such as pg and errcode must be set
 * before closed2 runs.
 */
using Eol.Class;
using Eol.Class.FrameWork;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Eol.ECASRL;

public partial class ECASRLPFileWirte : Form
{
    /// <summary>
    /// Signature for pushing display text to a given control, used by the updata field.
    /// </summary>
    public delegate void Updatadata(Control c, string text);

    public Updatadata updata;

    public UpdatErrinfo uperr;

    private Thread downThread;

    private int i;

    private byte[] pfile;

    private byte AcessDateID;

    private byte[] AcessDate;

    private byte WokShopID;

    private byte[] WorkShop;

    private int pg;

    private Eol.Class.Flash.ErrorCode ec;

    private Eol.Class.Flash.ErrorCode errcode;

    private uint FlashbyteCount;

    private string[] Ls_lines;

    private Eol.Class.Flash flash;

    private string lscph;

    private string lsreason;

    private DateTime lsdatetime;

    private ulong timers;

    private IContainer components = null;

    private Button btll1;

    private Button save2;

    private Button exit2;

    private Label bfb;

    private Label usetime1;

    private ProgressBar progressBar1;

    private Label lb_ts;

    private System.Windows.Forms.Timer timer1;

    private Label lb_state;

    private RadioButton radioButton2;

    private TabControl tabControl1;

    private TabPage tabPage1;

    private TextBox tb_pfiles;

    private ListView listView1;

    private ColumnHeader pfileno;

    private ColumnHeader datetime;

    private ColumnHeader size;

    private ColumnHeader filename;

    private Label label1;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ECASRLPFileWirte()
    {
        WorkShop = Encoding.ASCII.GetBytes("WORKSHOP_ID_PLACEHOLDER");
        // Default no-op handlers, so calls to updata and uperr never hit a null delegate.
        updata = delegate
        {
        };
        uperr = delegate
        {
        };
        InitializeComponent();
        updata(lb_ts, "准备加载应用\u3000" + Class.DEV.cClass.lsecm.Name);
        (bool, int) thisDLInfo = cn.sqlCarDLInfo.DLDevInit();
        if (thisDLInfo.Item1)
        {
            // Appends directly to the label text, e.g. "ready..." becomes "ready......[D:3]
            // [N:name]" followed by a line break, but only when DLDevInit reports success in
            // Item1.
            lb_ts.Text = string.Concat(lb_ts.Text, "......[D:", thisDLInfo.Item2, "] [N:", Class.DEV.cClass.ecuname, "]\r\n");
        }
        // Logs an empty info line, then the USB connection description for the current download
        // device.
        Eol.cn.Method.printInfo("", Eol.cn.Method.printinfotype.infolog, 2, writecombox: false);
        Eol.cn.Method.printInfo(Class.USB_API.ls_connectusbinfo(Class.DEV.cClass.usbdown), Eol.cn.Method.printinfotype.infolog, 2, writecombox: false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AMT_PFileWirte2_Load(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetFiles(string paths)
    {
        tb_pfiles.Text = paths;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btll1_Click(object sender, EventArgs e)
    {
        // Overwrites the path box with whatever the file picker returns.
        tb_pfiles.Text = Class.FrameWork.File.AddFileReturnFilePath();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void save2_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdataProgress1(int bPrograss)
    {
        // Invoke marshals the update onto the UI thread, so this can be called from a worker
        // thread.
        bfb.Invoke((MethodInvoker)delegate
        {
            string oldValue = bfb.Text;
            string newValue = bPrograss + "%";
            // oldValue is the whole current text, so the replace swaps all of it, e.g. "0%"
            // becomes "42%".
            bfb.Text = bfb.Text.Replace(oldValue, newValue);
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void closed2(int err)
    {
        if (err == 0)
        {
            // The bar is set to pg minus 24, e.g. pg 124 gives 100; the result must lie within the
            // bar's Minimum and Maximum or setting Value throws.
            pg = pg + 1 - 25;
            progressBar1.Invoke((MethodInvoker)delegate
            {
                progressBar1.Value = pg;
            });
            pg = 0;
            timer1.Stop();
            updata(lb_ts, "P文件写入完成");
            updata(lb_state, "完成");
            return;
        }

        // The failure branch uses the errcode field, not err; err only appears in the messages.
        ec = errcode;
        Eol.cn.Method.printInfo("P_File_Writefail!errcode:" + ec, Eol.cn.Method.printinfotype.infoerror);
        progressBar1.Invoke((MethodInvoker)delegate
        {
            progressBar1.Value = 0;
        });
        // Both voltage errors lead to the same setvoltage call and message.
        if ((ec == Eol.Class.Flash.ErrorCode.lowvoltageerr) | (ec == Eol.Class.Flash.ErrorCode.peakvoltageerr))
        {
            flash.setvoltage(14.0, 8.0);
            updata(lb_ts, "电压异常!请检查电源! code:" + err);
        }
        else if (ec == Eol.Class.Flash.ErrorCode.ChangeModeErr)
        {
            updata(lb_ts, "请检查硬件连接! code:" + err);
        }
        else
        {
            updata(lb_ts, "P文件写入失败!\r\n请确认文件路径及参数是否正确    code:" + err);
        }

        updata(lb_state, "失败");
        timer1.Stop();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void timer1_Tick(object sender, EventArgs e)
    {
        TimeSpan timeSpan = DateTime.Now - lsdatetime;
        // Days and hours are whole totals, not remainders, while minutes, seconds and milliseconds
        // wrap; 26 h 5 m gives "1天:26时5分…".
        string text = "本次执行时间:" + (uint)timeSpan.TotalDays + "天:" + (uint)timeSpan.TotalHours + "时" + (uint)(timeSpan.TotalMinutes % 60.0) + "分" + (uint)(timeSpan.TotalSeconds % 60.0) + "秒" + (uint)(timeSpan.TotalMilliseconds % 1000.0) + "毫秒";
        if (Class.DEV.cClass.lsecm.ToString().StartsWith("STD16"))
        {
            // Remaining seconds is 1798 minus timers/6, e.g. timers 60 gives "还需1788秒"; this is
            // shown only for STD16 modules.
            ulong num = timers / 6;
            text += $"   还需{1798u - num}秒";
        }

        // Set directly because a Forms timer ticks on the UI thread.
        usetime1.Text = text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void exit2_Click(object sender, EventArgs e)
    {
        if (DEV.cClass.lsecm.Name.Contains("HyRFT"))
        {
            // The diagnostic session is ended first only for modules whose name contains "HyRFT".
            ZalvirioFun.ExitDiagSession(0);
        }

        Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        // Releases designer components such as timer1 only on an explicit dispose.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        save2 = new Button();
        exit2 = new Button();
        lb_ts = new Label();
        progressBar1 = new ProgressBar();
        timer1 = new System.Windows.Forms.Timer(components);
        bfb = new Label();
        usetime1 = new Label();
        radioButton2 = new RadioButton();
        btll1 = new Button();
        lb_state = new Label();
        tabControl1 = new TabControl();
        tabPage1 = new TabPage();
        label1 = new Label();
        tb_pfiles = new TextBox();
        tb_pfiles.BackColor = System.Drawing.Color.White;
        tb_pfiles.BorderStyle = BorderStyle.FixedSingle;
        tb_pfiles.Font = new System.Drawing.Font("微软雅黑", 12f);
        tb_pfiles.Location = new System.Drawing.Point(176, 41);
        tb_pfiles.Name = "tb_pfiles";
        tb_pfiles.Size = new System.Drawing.Size(466, 31);
        tb_pfiles.TabIndex = 27;
        tb_pfiles.Text = "选择P文件";
        listView1 = new ListView();
        pfileno = new ColumnHeader();
        datetime = new ColumnHeader();
        size = new ColumnHeader();
        filename = new ColumnHeader();
        SuspendLayout();
        save2.BackColor = System.Drawing.Color.White;
        save2.FlatStyle = FlatStyle.Flat;
        save2.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        save2.Location = new System.Drawing.Point(333, 561);
        save2.Name = "save2";
        save2.Size = new System.Drawing.Size(85, 36);
        save2.TabIndex = 2;
        save2.Text = "开始";
        save2.UseVisualStyleBackColor = false;
        save2.Click += save2_Click;
        exit2.BackColor = System.Drawing.Color.White;
        exit2.BackgroundImageLayout = ImageLayout.None;
        exit2.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        exit2.Location = new System.Drawing.Point(578, 561);
        exit2.Name = "exit2";
        exit2.Size = new System.Drawing.Size(85, 36);
        exit2.TabIndex = 4;
        exit2.TabStop = false;
        exit2.Text = "退出";
        exit2.UseVisualStyleBackColor = false;
        exit2.Click += exit2_Click;
        lb_ts.BackColor = System.Drawing.Color.White;
        lb_ts.BorderStyle = BorderStyle.FixedSingle;
        lb_ts.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        lb_ts.Location = new System.Drawing.Point(6, 487);
        lb_ts.Name = "lb_ts";
        lb_ts.Size = new System.Drawing.Size(784, 61);
        lb_ts.TabIndex = 1;
        lb_ts.Text = "ready...";
        progressBar1.Location = new System.Drawing.Point(7, 554);
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new System.Drawing.Size(582, 23);
        progressBar1.Style = ProgressBarStyle.Continuous;
        progressBar1.TabIndex = 57;
        progressBar1.Value = 50;
        timer1.Tick += timer1_Tick;
        bfb.Font = new System.Drawing.Font("宋体", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        bfb.Location = new System.Drawing.Point(591, 561);
        bfb.Name = "bfb";
        bfb.Size = new System.Drawing.Size(69, 25);
        bfb.TabIndex = 59;
        bfb.Text = "0%";
        usetime1.BackColor = System.Drawing.Color.White;
        usetime1.Font = new System.Drawing.Font("宋体", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        usetime1.Location = new System.Drawing.Point(7, 638);
        usetime1.Name = "usetime1";
        usetime1.Size = new System.Drawing.Size(585, 21);
        usetime1.TabIndex = 61;
        usetime1.Text = "总计用时:";
        usetime1.Visible = false;
        radioButton2.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        radioButton2.Location = new System.Drawing.Point(305, 731);
        radioButton2.Name = "radioButton2";
        radioButton2.Size = new System.Drawing.Size(221, 21);
        radioButton2.TabIndex = 62;
        radioButton2.TabStop = true;
        radioButton2.Text = "同一台车多条配置重写P文件";
        radioButton2.UseVisualStyleBackColor = true;
        radioButton2.Visible = false;
        btll1.BackColor = System.Drawing.Color.White;
        btll1.FlatStyle = FlatStyle.Flat;
        btll1.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        btll1.Location = new System.Drawing.Point(13, 40);
        btll1.Name = "btll1";
        btll1.Size = new System.Drawing.Size(157, 31);
        btll1.TabIndex = 3;
        btll1.Text = "选择P文件";
        btll1.UseVisualStyleBackColor = false;
        btll1.Click += btll1_Click;
        lb_state.BackColor = System.Drawing.Color.White;
        lb_state.BorderStyle = BorderStyle.FixedSingle;
        lb_state.Font = new System.Drawing.Font("微软雅黑", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        lb_state.Location = new System.Drawing.Point(447, 627);
        lb_state.Name = "lb_state";
        lb_state.Size = new System.Drawing.Size(160, 52);
        lb_state.TabIndex = 5;
        lb_state.Text = "state";
        lb_state.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        tabControl1.Controls.Add(tabPage1);
        tabControl1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        tabControl1.Location = new System.Drawing.Point(7, 6);
        tabControl1.Name = "tabControl1";
        tabControl1.SelectedIndex = 0;
        tabControl1.Size = new System.Drawing.Size(782, 477);
        tabControl1.TabIndex = 63;
        tabPage1.Controls.Add(label1);
        tabPage1.Controls.Add(tb_pfiles);
        tabPage1.Controls.Add(exit2);
        tabPage1.Controls.Add(btll1);
        tabPage1.Controls.Add(save2);
        tabPage1.Controls.Add(listView1);
        tabPage1.Location = new System.Drawing.Point(4, 31);
        tabPage1.Name = "tabPage1";
        tabPage1.Padding = new System.Windows.Forms.Padding(3);
        tabPage1.Size = new System.Drawing.Size(774, 442);
        tabPage1.TabIndex = 0;
        tabPage1.Text = "P文件下装";
        tabPage1.UseVisualStyleBackColor = true;
        label1.BackColor = System.Drawing.Color.Transparent;
        label1.Font = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
        label1.ForeColor = System.Drawing.Color.Red;
        label1.Location = new System.Drawing.Point(7, 102);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(761, 326);
        label1.TabIndex = 63;
        label1.Text = "在P文件下载之前，请确保未给ECU上电";
        label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        listView1.BackColor = System.Drawing.Color.WhiteSmoke;
        listView1.BorderStyle = BorderStyle.FixedSingle;
        listView1.Columns.AddRange(new ColumnHeader[4] { pfileno, datetime, size, filename });
        listView1.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        listView1.FullRowSelect = true;
        listView1.HeaderStyle = ColumnHeaderStyle.Clickable;
        listView1.HideSelection = false;
        listView1.Location = new System.Drawing.Point(-3, 78);
        listView1.MultiSelect = false;
        listView1.Name = "listView1";
        listView1.Size = new System.Drawing.Size(785, 378);
        listView1.TabIndex = 10;
        listView1.UseCompatibleStateImageBehavior = false;
        listView1.View = View.Details;
        pfileno.Text = "编号";
        pfileno.Width = 70;
        datetime.Text = "最后修改时间";
        datetime.Width = 182;
        size.Text = "大小";
        size.Width = 80;
        filename.Text = "文件名";
        filename.Width = 399;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(801, 688);
        base.Controls.Add(tabControl1);
        base.Controls.Add(radioButton2);
        base.Controls.Add(usetime1);
        base.Controls.Add(bfb);
        base.Controls.Add(progressBar1);
        base.Controls.Add(lb_state);
        base.Controls.Add(lb_ts);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        base.Name = "ECASRLPFileWirte";
        Text = "P文件下装";
        base.Load += AMT_PFileWirte2_Load;
        tabControl1.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        tabPage1.PerformLayout();
        ResumeLayout(false);
    }
}
