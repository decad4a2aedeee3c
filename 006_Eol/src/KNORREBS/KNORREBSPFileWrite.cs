/*
 * Declares a Windows Forms window for a KNORREBS flashing screen, with fields for a worker thread,
 * a WinForms timer, a raw byte buffer, progress counters and the list, progress and button
 * controls. It also declares an ErrorCode enum for status, a FilePage type for address and size
 * data, and a delegate that carries one ErrorCode. Of its members, only Dispose contains logic: it
 * releases the designer component container and then the base form.
 */
using CheckVIN;
using Eol.Class;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Eol.KNORREBS
{
	public partial class KNORREBSPFileWrite : Form
	{
		/// <summary>
		/// Each member has an explicit value, not in declaration order, and no two members share a
		/// value. The numbers 6–15, 54–55 and 58–63 are unused. Code that stores or compares the
		/// integer therefore depends on these numbers, not on a member's position, so reordering
		/// members is harmless but changing a value is not.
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

		public class FilePage
		{
			private bool _IsFF;

			private byte[] _Data;

			private uint _Size;

			private uint _Address;

			private uint _EndAddress;

			public bool IsFF
			{
				get
				{
					return true;
				}
				set
				{
				}
			}

			public byte[] Data
			{
				get
				{
					return null;
				}
				set
				{
				}
			}

			public uint Size
			{
				get
				{
					return default(uint);
				}
				set
				{
				}
			}

			public uint Address
			{
				get
				{
					return default(uint);
				}
				set
				{
				}
			}

			public uint EndAddress
			{
				get
				{
					return default(uint);
				}
				set
				{
				}
			}
		}

		/// <summary>
		/// A subscriber gets status as one ErrorCode value, with no other arguments.
		/// </summary>
		public delegate void Updatadata(KNORREBSPFileWrite.ErrorCode msg);

		/// <summary>
		/// updata is a plain public field, not an event. Assigning with = replaces any earlier
		/// handler, while += adds another to the chain.
		/// </summary>
		public Updatadata updata;

		public UpdatErrinfo uperr;

		private System.Threading.Thread downThread;

		private System.DateTime lsdatetime;

		private int i;

		private byte[] pfile;

		/// <summary>
		/// manufactory is static, so every instance of this form shares one value.
		/// </summary>
		public static byte manufactory;

		private bool writeflag;

		private int pg;

		private KNORREBSPFileWrite.ErrorCode ec;

		private KNORREBSPFileWrite.ErrorCode errcode;

		private uint FlashbyteCount;

		private string[] Ls_lines;

		private string[] Ls_lines1;

		private string FileName;

		private string lscph;

		private string lsreason;

		private ulong timers;

		private IContainer components;

		/// <summary>
		/// timer1 is a WinForms timer, so its Tick handler runs on the UI thread, unlike work done
		/// on downThread.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private SplitContainer splitContainer1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private Label label1;
		private ListView listView1;
		private ColumnHeader pfileno;
		private ColumnHeader datetime;
		private ColumnHeader size;
		private ColumnHeader filename;
		private TextBox tb_pfiles;
		private Button btll1;
		private Label lb_state;
		private Label bfb;
		private Label usetime1;
		private ProgressBar progressBar1;
		private Label lb_ts;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private Button save2;
		private Button exit2;
		private CheckBox checkBox1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KNORREBSPFileWrite()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HHBCMPFileWrite_Load(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btll1_Click(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFiles1(string paths)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFiles(string paths)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exit2_Click(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdataProgress1(int bPrograss)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void closed2(int err)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void save2_Click(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timer1_Tick(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void downloadSobFile()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KNORREBSPFileWrite.FilePage GetFilePageKNORREBSFlash(string[] ls_line)
		{
			return null;
		}

		/// <summary>
		/// per and ecode are passed by ref, so a progress value and a second status can come back
		/// alongside the returned ErrorCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KNORREBSPFileWrite.ErrorCode WriteKNORRABSFlash(string[] ls_line, ref int per, DiagnosticClient uds, IxdalinEBS.IxdalinEBS_UDS udsebs, ref KNORREBSPFileWrite.ErrorCode ecode)
		{
			return default(KNORREBSPFileWrite.ErrorCode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The container is released only on the explicit-dispose path. When disposing is
			// false, or no designer components were created, this step is skipped.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// base.Dispose runs in every case, so the form's own handle and child controls are
			// released even when components is null.
			base.Dispose(disposing);

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{

		}
	}
}
