/*
 * Declares a Windows Forms window, the designer-style control fields it holds, and three nested
 * data types. A value struct groups twelve unsigned address and length figures, a page class
 * records a block of bytes with its size and its start and end addresses, and an enum gives
 * numeric status codes. Creating the form builds a service client, stamps the current time, and
 * then calls InitializeComponent to set up the controls.
 */
using Eol;
using Eol.Class;
using static Eol.Class.Flash;
using Eol.eol_server;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;





namespace Eol.TMS_SP
{
	public partial class TMSPFileWrite : Form
	{
		/// <summary>
		/// Because this is a struct, assigning it or passing it copies every value. Setting a
		/// property on such a copy leaves the original unchanged, so any edit must be written back
		/// to the variable it came from.
		/// </summary>
		public struct FlashComponent
		{
			public uint AppSegment0Address
			{
				get;
				set;
			}

			public uint LASW0
			{
				get;
				set;
			}

			public uint AppSegment1Address
			{
				get;
				set;
			}

			public uint LASW1
			{
				get;
				set;
			}

			public uint AppSegment2Address
			{
				get;
				set;
			}

			public uint LASW2
			{
				get;
				set;
			}

			public uint Data0
			{
				get;
				set;
			}

			public uint LData0
			{
				get;
				set;
			}

			public uint Data1
			{
				get;
				set;
			}

			public uint LData1
			{
				get;
				set;
			}

			public uint CalibrationBlockAddress
			{
				get;
				set;
			}

			public uint CalibrationBlockLength
			{
				get;
				set;
			}
		}

		public class FilePage
		{
			/// <summary>
			/// Every new page starts with IsFF set to true. It changes only where code assigns it.
			/// </summary>
			public bool IsFF
			{
				get;
				set;
			} = true;


			public byte[] Data
			{
				get;
				set;
			}

			public uint Size
			{
				get;
				set;
			}

			public uint Address
			{
				get;
				set;
			}

			public uint EndAddress
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Most codes are grouped by their hex high digit, one block of sixteen per stage. For
		/// example, 16–18 are 0x10–0x12, 32–34 are 0x20–0x22, and so on up to 160–161 at 0xA0–0xA1.
		/// The general outcomes 1–8 sit below every block, so a new stage code should use an unused
		/// high digit.
		/// </summary>
		public enum ErrorCode
		{
			正在刷写 = 1,
			正在解析文件 = 16,
			文件不存在 = 17,
			文件解析出错 = 18,
			进入会话模式 = 32,
			进入会话模式失败 = 33,
			进入Session失败 = 34,
			启动安全认证 = 48,
			正在安全认证 = 49,
			安全认证失败 = 50,
			正在擦除 = 64,
			擦除失败 = 65,
			请求下载 = 80,
			请求下载失败 = 81,
			最后请求下载失败 = 81,
			请求上传 = 96,
			正在上传 = 97,
			请求上传失败 = 98,
			请求Upload失败 = 99,
			请求传输 = 112,
			正在传输 = 113,
			请求传输失败 = 114,
			数据传输失败 = 115,
			正在退出传输 = 116,
			传输退出失败 = 117,
			请求例程结果 = 128,
			请求例程结果失败 = 129,
			开始CRC校验 = 144,
			正在校验 = 145,
			校验码错误 = 146,
			校验失败 = 147,
			正在重启 = 160,
			重启失败 = 161,
			等待 = 2,
			操作成功 = 3,
			检查编程依赖性失败 = 4,
			准备失败 = 5,
			未知原因失败 = 6,
			指纹认证失败 = 7,
			启动成功 = 8
		}

		/// <summary>
		/// The service client is created with the form, before the constructor body runs.
		/// </summary>
		private eol_server.Service fw = new eol_server.Service();

		public UpdatErrinfo uperr;

		private Thread downThread;

		private string lsPfilePath = null;

		private string[] PfileLines;

		private string ls_pfileno;

		private ErrorCode errcode;

		/// <summary>
		/// This is stamped once when the form is built, not when it is first shown.
		/// </summary>
		private DateTime lsdatetime = DateTime.Now;

		private int pg;

		/// <summary>
		/// This stays null until InitializeComponent runs. The constructor calls
		/// InitializeComponent first.
		/// </summary>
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

		private Label label1;

		private Button button3;

		private Label label2;

		/// <summary>
		/// InitializeComponent must run before any control field is used, because until then every
		/// control field is null.
		/// </summary>
		public TMSPFileWrite()
		{
			InitializeComponent();
		}

		private void w_pfile_wirte_Load(object sender, EventArgs e)
		{
		}

		private void btll1_Click(object sender, EventArgs e)
		{
		}

		private void save2_Click(object sender, EventArgs e)
		{
		}

		private void downloadSobFile()
		{
		}

		private void closed2(ErrorCode err)
		{
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		private void button3_Click(object sender, EventArgs e)
		{
		}

		private void button2_Click(object sender, EventArgs e)
		{
		}

		private void save_Click(object sender, EventArgs e)
		{
		}

		private void SetFiles(string paths)
		{
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
		}

		private void UpdataProgress1(int bPrograss)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void exit_Click(object sender, EventArgs e)
		{
		}

		private void InitializeComponent()
		{
		}
	}
}
