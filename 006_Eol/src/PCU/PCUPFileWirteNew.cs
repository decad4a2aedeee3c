/*
 * Declares a Windows Forms dialog for writing flash files to a PCU over diagnostic clients,
 * together with its types: FlashComponent describes one memory region, ErrorCode lists numeric
 * status values and FlshTypeS picks data, code or both. Fields hold the dialog's controls and the
 * state of a flash run. Every method body here is empty, and each method with a result returns a
 * fixed value, such as default, true or 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.eol_server;

namespace Eol.PCU;

public partial class PCUPFileWirteNew : Form
{
    /// <summary>
    /// A value type, so each array element or variable holds its own copy, and changing a copy
    /// taken from a FlashComponent[] leaves the array element unchanged.
    /// </summary>
    public struct FlashComponent
    {
        public string address { get; set; }

        public uint length { get; set; }

        public int pageMark { get; set; }

        public int pageStart { get; set; }

        public byte[] routineRecord { get; set; }

        public byte[] routineVerify { get; set; }

        public string block { get; set; }
    }

    /// <summary>
    /// Each value is distinct, so casting an int back to ErrorCode gives one name. Numbers with no
    /// name, such as 6 or 0x36, still cast but print as plain numbers. 操作成功 is 0, the default, so
    /// an unset ErrorCode field reads as that value.
    /// </summary>
    public enum ErrorCode
    {
        操作成功 = 0,
        正在刷写 = 0x10,
        擦除失败 = 1,
        校验码错误 = 2,
        请求下载失败 = 3,
        最后请求下载失败 = 4,
        校验失败 = 5,
        数据传输失败 = 0x11,
        安全认证错误 = 0x12,
        请求上传 = 0x14,
        请求传输 = 0x15,
        请求上传失败 = 0x16,
        请求传输失败 = 0x17,
        请求Upload失败 = 0x18,
        正在上传 = 0x19,
        传输退出失败 = 0x1B,
        文件不存在 = 0x1C,
        正在擦除 = 0x13,
        请求下载 = 0x1D,
        正在校验 = 0x1E,
        正在传输 = 0x1F,
        准备失败 = 0x20,
        正在安全认证 = 0x21,
        正在重启 = 0x22,
        正在退出传输 = 0x23,
        重启失败 = 0x24,
        进入Session失败 = 0x1A,
        未知原因失败 = 0x33,
        刷写BT失败X_1 = 0x25,
        刷写BT失败X_2 = 0x26,
        配置参数失败X = 0x27,
        刷写BT失败1_1 = 0x28,
        刷写BT失败1_2 = 0x29,
        配置参数失败1 = 0x2A,
        读取配置信息失败1 = 0x2B,
        版本一 = 0x2C,
        未知版本或读取版本失败 = 0x2D,
        请关闭EOL软件重试 = 0x2E,
        操作成功版本一 = 0x2F,
        操作成功版本二 = 0x30,
        正在从服务器下载 = 0x32,
        版本三 = 0x31,
        硬件与软件版本不一致 = 0x34,
        解压文件失败 = 0x35,
        操作失败 = 0x38,
        AMTFingerprints失败 = 0x39,
        文件不存在或者网络错误 = 0x40,
        等待 = 0x41,
        指纹认证失败 = 0x42
    }

    /// <summary>
    /// With no explicit values, Data is 0, Code is 1 and Code_Data is 2, and Data is the default.
    /// </summary>
    public enum FlshTypeS
    {
        Data,
        Code,
        Code_Data
    }

    private Service fw;

    public UpdatErrinfo uperr;

    private Thread downThread;

    private DateTime lsdatetime;

    private byte[] pfile;

    private int i;

    private int pg;

    private string[] PfileLines;

    private string eightnumbersvin;

    private string engineserialnumber;

    private string ls_pfileno;

    private string lscph;

    private string lsreason;

    private string lsPfilePath;

    private int flahwrite;

    private int FlashType;

    /// <summary>
    /// Within this class, ErrorCode means the nested enum above, not the Flash one brought in by
    /// the using static directive.
    /// </summary>
    private ErrorCode ec;

    private ErrorCode errcode;

    private string packageerrtimes;

    private List<HexFileAnalysis> youxiaoshuju;

    private List<HexFileAnalysis> youxiaoshuju1;

    private HexFileAnalysis shujupage;

    private ulong timers;

    private IContainer components;

    private Button save;

    private Button exit;

    private TabControl tabControl1;

    private TabPage tabPage1;

    private GroupBox groupBox2;

    private DataGridView2 dataGridView21;

    private Panel panel2;

    private Label label3;

    private TextBox textBox1;

    private Button save2;

    private Button btll1;

    private Label label4;

    private TextBox tb_pfiles;

    private Panel panel5;

    private CheckBox checkBox1;

    private Button exit2;

    private TabPage tabPage2;

    private Label lb_ts;

    private Label bfb;

    private Label usetime1;

    private ProgressBar progressBar1;

    /// <summary>
    /// Both System.Threading and System.Windows.Forms declare a Timer, so the name is written in
    /// full to avoid an ambiguous reference. This timer raises Tick on the UI thread.
    /// </summary>
    private System.Windows.Forms.Timer timer1;

    private ListView listView1;

    private ColumnHeader pfileno;

    private ColumnHeader filename;

    private ImageList imageList1;

    private Button button1;

    private Button button2;

    private ColumnHeader datetime;

    private RadioButton datecode;

    private RadioButton dateset;

    private ColumnHeader size;

    private Label lb_state;

    private RadioButton datacode2;

    private RadioButton datset2;

    private Label label1;

    private Button button3;

    /// <summary>
    /// The C string takes ANSI marshalling by default, and the byte[] goes in as a pointer to its
    /// first element with no length. The caller must size key before the call, and bytes written by
    /// the native code show up in the managed array.
    /// </summary>
    [DllImport("Dummyseeds17D.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern uint seed2Key(string seed, byte[] key);

    /// <summary>
    /// NoInlining stops the JIT from inlining the method, so it keeps its own call frame. The same
    /// attribute is on every method in this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PCUPFileWirteNew()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void exit_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void w_pfile_wirte_Load(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void save_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The parameter names Eol.Class.Flash.ErrorCode in full, because the bare name would resolve
    /// to this class's own nested ErrorCode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void closed2(Eol.Class.Flash.ErrorCode err)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void textBox1_TextChanged(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btll1_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SetFiles(string paths)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void save2_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static PCUPublicMain.ResponseError Ixdalin_SecurityAccess_Dyang(byte AccMode, DiagnosticClient uds)
    {
        // Returns the default of ResponseError, which is zero for a struct or enum and null for a
        // class.
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static PCUPublicMain.ResponseError Ixdalin_SecurityAccess_619(byte AccMode, DiagnosticClient uds)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void downloadSobFile()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void shujupagefangfa(List<HexFileAnalysis> source, int flag, int start, int len)
    {
    }

    /// <summary>
    /// per, ecode and packagegetinto76times are ref parameters, so a caller's variables can be
    /// changed in place. As written, none of them is assigned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ErrorCode WritePCU_CodeAndData(string[] PFileName, ref int per, DiagnosticClient uds, UdsTester uds3, ref ErrorCode ecode, int type, ref string packagegetinto76times, FlashComponent[] ftp)
    {
        // default(ErrorCode) is 0, which is 操作成功.
        return default(ErrorCode);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdataProgress1(int bPrograss)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void timer1_Tick(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void button3_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void button3_Click_1(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void button1_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void button2_Click(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static PCUPublicMain.ResponseError PCUEraseMemory(byte flag, DiagnosticClient uds)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PCUPublicMain.ResponseError CheckMemory(byte index, DiagnosticClient uds)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool PCUSession(byte type, DiagnosticClient uds)
    {
        // Returns true for any type and any uds.
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int writeF199(DiagnosticClient uds)
    {
        // Returns 0 for any uds, and writeF198 below does the same.
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int writeF198(DiagnosticClient uds)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
    }
}
