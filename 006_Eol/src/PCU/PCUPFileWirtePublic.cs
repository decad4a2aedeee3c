/*
 * A Windows Forms window whose fields hold its controls and its working state, and whose nested
 * types describe the data its flash-writing signature exchanges. WritePCU_CodeAndData is the
 * widest entry point. It takes file names, two diagnostic clients and an array of FlashComponent
 * records, and it can report back through its ErrorCode return value and also through ref
 * arguments for progress, error code and a status string. Each method here that returns a value
 * yields the default of its return type, except PCUSession, which yields true. The ErrorCode enum
 * is numbered out of declaration order, so stored or compared values must be handled by number,
 * not by position.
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
	public partial class PCUPFileWirtePublic : Form
	{
		/// <summary>
		/// A new Service is created with each form instance, so every open window holds its own
		/// rather than sharing one.
		/// </summary>
		private Service fw = new Service();

		public UpdatErrinfo uperr;

		/// <summary>
		/// Holds no thread until one is assigned, so any use of it needs a null check first.
		/// </summary>
		private Thread downThread = null;

		private DateTime lsdatetime;

		/// <summary>
		/// Null until assigned, so code reading its length or bytes must check for null first.
		/// </summary>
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

		private int flahwrite = 0;

		private int FlashType = 0;

		/// <summary>
		/// Both fields start at 0, which is the member 操作成功 of the nested ErrorCode enum, because
		/// an enum field defaults to whichever member has the value 0.
		/// </summary>
		private PCUPFileWirtePublic.ErrorCode ec;

		private PCUPFileWirtePublic.ErrorCode errcode;

		private string packageerrtimes = "";

		private List<HexFileAnalysis> youxiaoshuju;

		private List<HexFileAnalysis> youxiaoshuju1;

		private HexFileAnalysis shujupage;

		/// <summary>
		/// Unsigned 64-bit, so in the default unchecked context a decrement from 0 wraps to
		/// ulong.MaxValue instead of going negative.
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
		/// Bound to a native export that uses the C calling convention. The seed string is
		/// marshalled by default as a null-terminated ANSI string. The key array is passed as a
		/// bare pointer with no length, so the caller must size it for everything the native side
		/// writes. The uint result comes back unchanged.
		/// </summary>
		[DllImport("Dummyseeds17D.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint seed2Key(string seed, byte[] key);

		/// <summary>
		/// NoInlining, placed on every method here that has a body, makes the JIT keep each one as
		/// a separate call with its own stack frame, so stack traces show each method by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PCUPFileWirtePublic()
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
		/// The full name is needed because inside this class a bare ErrorCode means the nested enum
		/// below, which hides the one brought in by the using static directive. The two are
		/// separate types, so moving a value between them takes an explicit cast.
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
		/// Callers must pass variables, not values, for per, ecode and packagegetinto76times, since
		/// the method may write to all three through ref. Because ftp holds structs, ftp[i].address
		/// can be set in place inside the array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PCUPFileWirtePublic.ErrorCode WritePCU_CodeAndData(string[] PFileName, ref int per, Class.DiagnosticClient uds, Class.UdsTester uds3, ref PCUPFileWirtePublic.ErrorCode ecode, int type, ref string packagegetinto76times, PCUPFileWirtePublic.FlashComponent[] ftp)
		{
			// default(ErrorCode) is 0, which is the member 操作成功.
			return default(PCUPFileWirtePublic.ErrorCode);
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
		public static PCUPublicMain.ResponseError PCUEraseMemory(byte flag)
		{
			return default(PCUPublicMain.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PCUPublicMain.ResponseError CheckMemory(byte index)
		{
			return default(PCUPublicMain.ResponseError);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PCUSession(byte type, Class.DiagnosticClient uds)
		{
			// The result is true for any type and uds, including a null client, because neither
			// argument is read.
			return true;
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
		/// A value type. Assigning one or copying it out of an array duplicates address, length,
		/// the page fields and block. routineRecord and routineVerify still point to the same
		/// arrays, so changing bytes through one copy shows in every copy.
		/// </summary>
		public struct FlashComponent
		{
			/// <summary>
			/// Kept as text, so it must be parsed before any arithmetic with length.
			/// </summary>
			public string address { get; set; }

			/// <summary>
			/// Unsigned, so it ranges from 0 to 4294967295 and can never be negative.
			/// </summary>
			public uint length { get; set; }

			public int pageMark { get; set; }

			public int pageStart { get; set; }

			public byte[] routineRecord { get; set; }

			public byte[] routineVerify { get; set; }

			public string block { get; set; }
		}

		/// <summary>
		/// Values leave gaps at 6 to 15, 54, 55 and 58 to 63. An int cast from a gap still gives an
		/// ErrorCode, and ToString then shows only the bare number.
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
		/// Data is 0, so a field of this type that is never set reads as Data.
		/// </summary>
		public enum FlshTypeS
		{
			Data = 0,
			Code = 1,
			Code_Data = 2
		}
	}
}
