/*
 * A Windows Forms window class that holds its controls and working state in fields and declares
 * its own ErrorCode and FlshTypeS enums. WritePCU_CodeAndData takes file names and one diagnostic
 * client, and can pass results back through its return value and through ref arguments for
 * progress, error code and a status string. Each method here that returns a value yields the
 * default of its type. ErrorCode members are declared out of numeric order, so values must be
 * handled by number.
 */
using Eol.Class;
using static Eol.Class.Flash;
using Eol.eol_server;
using Eol.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Eol.PCU
{
	public partial class PCUPFileWirteTMS : Form
	{
		/// <summary>
		/// Each form instance builds its own Service when it is constructed.
		/// </summary>
		private Service fw = new Service();

		public UpdatErrinfo uperr;

		/// <summary>
		/// Null until a thread is assigned, so any use must be guarded by a null check.
		/// </summary>
		private Thread downThread = null;

		private DateTime lsdatetime;

		private byte[] pfile = null;

		private int i = 0;

		private int pg = 0;

		private string[] PfileLines;

		private string eightnumbersvin = "";

		private string engineserialnumber = "";

		private string ls_pfileno;

		private string lscph;

		private string lsreason;

		private string lsPfilePath = "";

		private int FlashType = 0;

		/// <summary>
		/// Both start at 0, which is 操作成功, the member of the nested ErrorCode with value 0.
		/// </summary>
		private PCUPFileWirteTMS.ErrorCode ec;

		private PCUPFileWirteTMS.ErrorCode errcode;

		private string packageerrtimes = "";

		private List<HexFileAnalysis> youxiaoshuju;

		private List<HexFileAnalysis> youxiaoshuju1;

		private HexFileAnalysis shujupage;

		/// <summary>
		/// Unsigned, so an unchecked decrement from 0 wraps to ulong.MaxValue.
		/// </summary>
		private ulong timers = 0UL;

		private IContainer components = null;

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
		/// Uses the C calling convention. The string is marshalled as null-terminated ANSI by
		/// default, and key goes across as a pointer with no length, so the array must already be
		/// large enough for whatever the native side writes.
		/// </summary>
		[DllImport("Dummyseeds17D.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint seed2Key(string seed, byte[] key);

		/// <summary>
		/// NoInlining on each method with a body keeps that method as its own stack frame, so it
		/// appears by name in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PCUPFileWirteTMS()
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
		/// Spelled out in full because the bare ErrorCode inside this class resolves to the nested
		/// enum, which hides the Flash one imported by using static. Converting between the two
		/// needs a cast.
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
		public static PCUPublicMain.ResponseError Ixdalin_SecurityAccess_Dyang(byte AccMode)
		{
			return default(PCUPublicMain.ResponseError);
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
		/// per, ecode and packagegetinto76times are passed by ref, so callers must supply variables
		/// that the method can update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PCUPFileWirteTMS.ErrorCode WritePCU_CodeAndData(string[] PFileName, ref int per, Class.DiagnosticClient uds, ref PCUPFileWirteTMS.ErrorCode ecode, int type, ref string packagegetinto76times)
		{
			// The default here is ErrorCode 0, the member 操作成功.
			return default(PCUPFileWirteTMS.ErrorCode);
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
		protected override void Dispose(bool disposing)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Values skip 6 to 15, 54, 55 and 58 to 63. Casting one of those ints still yields an
		/// ErrorCode, and its ToString is just the number.
		/// </summary>
		public enum ErrorCode
		{
			操作成功 = 0,
			正在刷写 = 16,
			擦除失败 = 1,
			校验码错误 = 2,
			请求下载失败 = 3,
			最后请求下载失败 = 4,
			校验失败 = 5,
			数据传输失败 = 17,
			安全认证错误 = 18,
			请求上传 = 20,
			请求传输 = 21,
			请求上传失败 = 22,
			请求传输失败 = 23,
			请求Upload失败 = 24,
			正在上传 = 25,
			传输退出失败 = 27,
			文件不存在 = 28,
			正在擦除 = 19,
			请求下载 = 29,
			正在校验 = 30,
			正在传输 = 31,
			准备失败 = 32,
			正在安全认证 = 33,
			正在重启 = 34,
			正在退出传输 = 35,
			重启失败 = 36,
			进入Session失败 = 26,
			未知原因失败 = 51,
			刷写BT失败X_1 = 37,
			刷写BT失败X_2 = 38,
			配置参数失败X = 39,
			刷写BT失败1_1 = 40,
			刷写BT失败1_2 = 41,
			配置参数失败1 = 42,
			读取配置信息失败1 = 43,
			版本一 = 44,
			未知版本或读取版本失败 = 45,
			请关闭EOL软件重试 = 46,
			操作成功版本一 = 47,
			操作成功版本二 = 48,
			正在从服务器下载 = 50,
			版本三 = 49,
			硬件与软件版本不一致 = 52,
			解压文件失败 = 53,
			操作失败 = 56,
			AMTFingerprints失败 = 57,
			文件不存在或者网络错误 = 64,
			等待 = 65,
			指纹认证失败 = 66
		}

		/// <summary>
		/// Data has value 0, so an unset field of this type reads as Data.
		/// </summary>
		public enum FlshTypeS
		{
			Data = 0,
			Code = 1,
			Code_Data = 2
		}
	}
}
