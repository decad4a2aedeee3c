/*
 * Loads one or more P1 program files, lists them, and writes their lines into an ECU through the
 * diagnostic clients held by yng20.yng200. Browsing reads each chosen file, gets its number and
 * date from PFileHelper, adds a grid row, and keeps the lines of the last file in PfileLines.
 * Either write button locks the inputs, starts timer1 and launches a background thread,
 * downloadSobFile or downloadSobFile2. That thread enters a download session, passes PfileLines to
 * Flash's NG writer and then restores the diagnostic session; the first path also runs a
 * reset-and-sync wait. Progress is shared through the field pg, and messages go through the uperr
 * delegate, which puts the text on lb_state and the progress bar with Invoke.
 */
using Eol;
using Eol.Class;
using Eol.eol_server;
using Microsoft.VisualBasic;
using SecurityAccessWrapper;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Eol.Flashing
{
	public partial class YNG20GCUZCPFileWirte : Form
	{
		/// <summary>
		/// Its values match the FlashType numbers the write buttons choose: 0 for a data radio, 1
		/// for a code radio and 2 when none is checked.
		/// </summary>
		public enum FlshTypeS
		{
			Data = 0,
			Code = 1,
			Code_Data = 2
		}

		private PFileHelper fw = new PFileHelper();

		/// <summary>
		/// Reports a step of the download: its text, level 1 for an error, the run's thread and a
		/// state.
		/// </summary>
		public delegate void UpdatErrinfo(string msg, int level, Thread th, int state);

		/// <summary>
		/// Bound to errmessage in the constructor, and called from both the UI thread and the
		/// download thread.
		/// </summary>
		public UpdatErrinfo uperr;

		private Thread downThread = null;

		/// <summary>
		/// Start time read by timer1_Tick; it stays DateTime.MinValue, shown as 00:00:00, until the
		/// first run starts the clock.
		/// </summary>
		private DateTime lsdatetime;

		/// <summary>
		/// Raw bytes of the file read most recently; they are decoded as ASCII, so any byte above
		/// 127 becomes '?'.
		/// </summary>
		private byte[] pfile = null;

		private int i = 0;

		/// <summary>
		/// Progress percent, passed by ref to the Flash writer, which advances it, and read by
		/// UpdataProgress1 on every message.
		/// </summary>
		private int pg = 0;

		private YNG20GCUZCMain yng20 = new YNG20GCUZCMain();

		/// <summary>
		/// Splitting on '\r' and '\n' separately turns "A\r\nB" into "A", "", "B", so empty entries
		/// lie between lines and count in the reported line total.
		/// </summary>
		private string[] PfileLines = null;

		private string ls_pfileno = "";

		private string lscph = "";

		private string lsreason = "";

		private string lsPfilePath = "";

		private int FlashType = 0;

		/// <summary>
		/// Result of the last write; only Flash.ErrorCode.操作成功 lets a run go on to the session
		/// restore.
		/// </summary>
		private Eol.Class.Flash.ErrorCode ec = Eol.Class.Flash.ErrorCode.校验失败;

		private Eol.Class.Flash.ErrorCode errcode = Eol.Class.Flash.ErrorCode.操作成功;

		private uint[] k1;

		private uint[] k2;

		private uint[] k3;

		private uint[] k4;

		private uint[] k5;

		private ulong timers = 0uL;

		private Eol.Class.Flash Flash = new Eol.Class.Flash();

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

		private Button button3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public YNG20GCUZCPFileWirte()
		{
			InitializeComponent();
			uperr = errmessage;
			// Company text and file path are set only when the server info has entries; otherwise
			// textBox1 and lsPfilePath stay empty.
			if (fw.get_Gsxcf().server_gsxx.Count > 0)
			{
				textBox1.Text = fw.get_Gsxcf().Gsmc + "[" + fw.get_Gsxcf().Gsbm + "]";
				lscph = fw.get_Gsxcf().Gsbm;
				// MSTDownLoadPackage wins whenever the key exists; if it exists but is empty,
				// MSTPFileDownLoad is not read, because of the else-if.
				if (fw.get_Gsxcf().server_gsxx.ContainsKey("MSTDownLoadPackage"))
				{
					if (fw.get_Gsxcf().server_gsxx["MSTDownLoadPackage"].ToString() != "")
					{
						lsPfilePath = fw.get_Gsxcf().server_gsxx["MSTDownLoadPackage"].ToString();
					}
				}
				else if (fw.get_Gsxcf().server_gsxx.ContainsKey("MSTPFileDownLoad") && fw.get_Gsxcf().server_gsxx["MSTPFileDownLoad"].ToString() != "")
				{
					lsPfilePath = fw.get_Gsxcf().server_gsxx["MSTPFileDownLoad"].ToString();
				}
			}
			// One tick per second for the elapsed-time label; the timer is only enabled when a
			// write starts.
			timer1.Interval = 1000;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void exit_Click(object sender, EventArgs e)
		{
			Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void w_pfile_wirte_Load(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btll1_Click(object sender, EventArgs e)
		{
			string text = "";
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = fw.getAppPath();
			openFileDialog.Filter = "程序文件(*.P1)|*.P1";
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string[] fileNames = openFileDialog.FileNames;
			foreach (string text2 in fileNames)
			{
				// Joins the chosen paths with '|', for example "a.P1|b.P1", which SetFiles splits
				// back apart.
				text = (text.Equals("") ? (text2 ?? "") : (text + "|" + text2));
			}
			SetFiles(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFiles(string paths)
		{
			string text = "";
			// The grid is not cleared, so each browse adds rows after the earlier ones, while
			// tb_pfiles is rebuilt from scratch.
			tb_pfiles.Text = "";
			try
			{
				string[] array = paths.Split('|');
				foreach (string text2 in array)
				{
					pfile = File.ReadAllBytes(text2);
					PfileLines = Encoding.ASCII.GetString(pfile).Split('\r', '\n');
					string[] phaseSplit = fw.GetPhaseSplit(PfileLines, 0);
					fw.getFileInfo(PfileLines, out var pfileno, out var datetime);
					// Builds a '|'-joined list of file numbers, for example "P1|P2" for two files;
					// the write buttons split this list again.
					text = (tb_pfiles.Text.Equals("") ? (pfileno ?? "") : (tb_pfiles.Text + "|" + pfileno));
					tb_pfiles.Text = text;
					FileInfo fileInfo = new FileInfo(text2);
					DataGridViewRow dataGridViewRow = new DataGridViewRow();
					dataGridViewRow.Height = 36;
					dataGridViewRow.CreateCells(dataGridView21);
					dataGridViewRow.Cells[0].Value = fileInfo.Name;
					dataGridViewRow.Cells[1].Value = pfileno;
					dataGridViewRow.Cells[2].Value = datetime;
					dataGridViewRow.Cells[3].Value = fileInfo.Length;
					dataGridView21.Rows.Add(dataGridViewRow);
				}
			}
			catch (Exception ex)
			{
				// A failure on one file stops the loop: files already read keep their rows and
				// numbers, and PfileLines keeps the last file that succeeded.
				fw.add_log("WpfileWirte error:" + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void save2_Click(object sender, EventArgs e)
		{
			save.Enabled = false;
			string[] array = tb_pfiles.Text.Split('|');
			ls_pfileno = tb_pfiles.Text;
			// When the form's Tag is "1", each list item found for a file number, matched by
			// leading text, gets image 2.
			if (base.Tag != null && base.Tag.ToString().Equals("1"))
			{
				string[] array2 = array;
				foreach (string filename in array2)
				{
					listView1.BeginUpdate();
					ListViewItem listViewItem = listView1.FindItemWithText(filename);
					if (listViewItem != null)
					{
						listView1.FindItemWithText(filename).ImageIndex = 2;
					}
					listView1.EndUpdate();
				}
			}
			// A code radio takes priority: datecode or datacode2 gives 1, otherwise dateset or
			// datset2 gives 0, and no selection gives 2.
			FlashType = ((!datecode.Checked && !datacode2.Checked) ? ((!dateset.Checked && !datset2.Checked) ? 2 : 0) : 1);
			// Sent from the UI thread with the previous run's thread (or null), so errmessage sees
			// a foreign thread and restarts the elapsed-time clock.
			uperr("OK", 0, downThread, (!checkBox1.Checked) ? 1 : 2);
			button3.Enabled = false;
			save2.Enabled = false;
			btll1.Enabled = false;
			tb_pfiles.ReadOnly = true;
			timer1.Enabled = true;
			// A new background thread per click, so closing the process does not wait for an
			// unfinished download.
			downThread = new Thread(downloadSobFile);
			timers = 0uL;
			downThread.IsBackground = true;
			downThread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void downloadSobFile()
		{
			bool checkBox = false;
			// Controls may only be read on the UI thread, so the checkbox is read through Invoke.
			// Checked selects the programming-session calls and writer type 1; unchecked selects
			// session codes 20803/20801 and type 8.
			checkBox1.Invoke((MethodInvoker)delegate
			{
				checkBox = checkBox1.Checked;
			});
			i = 0;
			pg = 0;
			// With no file loaded, the run ends before any request is sent to the ECU.
			if (PfileLines == null)
			{
				uperr("未加载P文件,请先选择文件", 1, downThread, 0);
				return;
			}
			uperr("进入下载写文件,一共" + PfileLines.Length + "行", 0, downThread, 0);
			if (!(checkBox ? yng20.yng200.Wirte02ORreqDownload3403(3) : yng20.yng200.C_DiagnosisSessionControl_03(20803)))
			{
				uperr("进入下载模式失败！", 1, downThread, 0);
				return;
			}
			uperr("进入下载模式成功....", 0, downThread, 0);
			uperr("正在下载P文件....", 0, downThread, 0);
			// Both wrappers forward to the same Flash method, so get_STCD only picks which wrapper
			// is called here.
			if (fw.get_STCD() == 0)
			{
				ec = WriteECU_CodeAndData(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			else if (fw.get_STCD() == 1)
			{
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			else
			{
				ec = WriteECU_CodeAndData(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			// A failed write returns at once, skipping the reset wait and the session restore.
			if (ec != Eol.Class.Flash.ErrorCode.操作成功)
			{
				uperr("写数据字节不正确,请重试...", 1, downThread, 0);
				return;
			}
			uperr("数据传输完成,进行校验操作....", 0, downThread, 0);
			// Forces the bar to 100 before the final message, whatever value the writer left in
			// pg.
			pg = 100;
			uperr("升级完毕", 0, downThread, 1);
			// The reset and sync wait runs on this worker thread, so the UI stays responsive.
			// The counter adds 100 per 100 ms sleep, so it counts milliseconds and gives up
			// after about 500000 ms (roughly 500 s). A return inside this delegate only leaves the
			// delegate, so the session restore below still runs.
			((MethodInvoker)delegate
			{
				string text = "";
				int num = 0;
				int num2 = 0;
				// The wait runs only when VPPID30 returns 0 and the first read succeeds. A reload
				// count above 200 or PF_Verify above 5 leaves without any message.
				if (yng20.yng200.uds3.VPPID30() == 0)
				{
					if (Reload.ReadNCurrentVin(out text, out num, out num2))
					{
						ReloadInfo reloadInfo = Reload.reloadInfo;
						if ((uint)reloadInfo.ReloadCount > 200u || (uint)reloadInfo.PF_Verify > 5u)
						{
							return;
						}
						uint num3 = 0u;
						while (num3 <= 500000)
						{
							Thread.Sleep(100);
							if (Reload.ReadNCurrentVin(out text, out num, out num2))
							{
								// The wait ends on 20571 or 51659, but only a final result of 51659 is
								// reported as success. Any other value, including a timeout, is
								// reported with its number as an error.
								if (Reload.reloadInfo.MCU_Reload_Result == 20571 || Reload.reloadInfo.MCU_Reload_Result == 51659)
								{
									break;
								}
							}
							else
							{
								uperr("Error: 发送复位指令失败", 1, downThread, 0);
							}
							num3 += 100;
						}
						if (Reload.reloadInfo.MCU_Reload_Result == 51659)
						{
							uperr("同步数据成功", 0, downThread, 1);
						}
						else
						{
							uperr("Error: 复位同步结果" + Reload.reloadInfo.MCU_Reload_Result, 1, downThread, 0);
						}
					}
					else
					{
						uperr("Error: 发送复位指令失败", 1, downThread, 0);
					}
				}
				else
				{
					uperr("Error: 清除复位状态失败", 1, downThread, 0);
				}
			})();
			uperr("恢复诊断会话中...", 0, downThread, 0);
			// The restore runs after the wait whatever the wait's outcome; the checkbox picks
			// closeECUresponse850103 or session code 20801.
			if (checkBox ? yng20.yng200.closeECUresponse850103() : yng20.yng200.C_DiagnosisSessionControl_03(20801))
			{
				uperr("系统正常", 0, downThread, 1);
			}
			else
			{
				// Reported at level 0, so this failure shows in black, not red.
				uperr("恢复诊断会话异常!!!(请先检查电源是否关闭),请手动操作重试....", 0, downThread, 0);
			}
		}

		/// <summary>
		/// Writes the P-file's code and data into the ECU (the NG P-file download of Flash).
		/// </summary>
		private Eol.Class.Flash.ErrorCode WriteECU_CodeAndData(string[] lines, ref int per, DiagnosticClient uds, UdsTester uds3, ref Eol.Class.Flash.ErrorCode ecode, int type)
		{
			return Flash.WriteECU_Ixdalin_NG_CodeAndData(lines, ref per, uds, uds3, ref ecode, type);
		}

		/// <summary>
		/// The writer of the second download path (button3); it is the same NG P-file download.
		/// </summary>
		private Eol.Class.Flash.ErrorCode WriteECU_CodeAndData2(string[] lines, ref int per, DiagnosticClient uds, UdsTester uds3, ref Eol.Class.Flash.ErrorCode ecode, int type)
		{
			return Flash.WriteECU_Ixdalin_NG_CodeAndData(lines, ref per, uds, uds3, ref ecode, type);
		}

		/// <summary>
		/// Shows a step of the download in lb_state (an error, level 1, in red) with the progress,
		/// and writes it to the log. A message that does not come from the run's own thread (the
		/// "OK" that starts a run) starts the clock timer1 shows.
		/// </summary>
		private void errmessage(string msg, int level, Thread th, int state)
		{
			if (th != Thread.CurrentThread)
			{
				lsdatetime = DateTime.Now;
			}
			fw.add_log(msg);
			// Invoke waits until the UI thread has applied the text, so messages appear in the
			// order they were sent.
			lb_state.Invoke((MethodInvoker)delegate
			{
				lb_state.Text = msg;
				lb_state.ForeColor = ((level == 1) ? System.Drawing.Color.Red : System.Drawing.Color.Black);
			});
			// Always redraws from the field pg, so each message also refreshes the bar.
			UpdataProgress1(pg);
		}

		/// <summary>
		/// seconds as hh:mm:ss.
		/// </summary>
		private string TimeParse(ulong seconds)
		{
			// Hours are not wrapped: 3725 gives "01:02:05" and 90000 gives "25:00:00".
			return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Flash.FilePage Ixdalin_NGGetFilePageHex1(string[] ls_line, int isCode)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] CopyArray(byte[] SourcArray, byte[] TagerArray, uint SourceStartIndex, uint TagerStartIndex)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadIdentifier28()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdataProgress1(int bPrograss)
		{
			progressBar1.Invoke((MethodInvoker)delegate
			{
				// The bar and label use the field pg, not the bPrograss argument; for example, 42
				// shows as "42%".
				progressBar1.Value = pg;
				bfb.Text = ((pg == 200) ? "200%" : (pg + "%"));
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Whole elapsed seconds since lsdatetime, for example 75 s shows as "00:01:15".
			lb_ts.Text = "已用时间:" + ((lsdatetime == DateTime.MinValue) ? "00:00:00" : TimeParse((ulong)TimeSpan.FromTicks(DateTime.Now.Ticks - lsdatetime.Ticks).TotalSeconds));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button3_Click(object sender, EventArgs e)
		{
			// Unlike save2_Click, this clears the app stop flag and calls SetBGrepairInfo(1)
			// first, and it leaves button3 enabled.
			fw.setAppStop(IsStop: false);
			fw.SetBGrepairInfo(1);
			save.Enabled = false;
			string[] array = tb_pfiles.Text.Split('|');
			ls_pfileno = tb_pfiles.Text;
			if (base.Tag != null && base.Tag.ToString().Equals("1"))
			{
				string[] array2 = array;
				foreach (string filename in array2)
				{
					listView1.BeginUpdate();
					ListViewItem listViewItem = listView1.FindItemWithText(filename);
					if (listViewItem != null)
					{
						listViewItem.ImageIndex = 2;
					}
					listView1.EndUpdate();
				}
			}
			FlashType = ((!datecode.Checked && !datacode2.Checked) ? ((!dateset.Checked && !datset2.Checked) ? 2 : 0) : 1);
			uperr("OK", 0, downThread, (!checkBox1.Checked) ? 1 : 2);
			save2.Enabled = false;
			btll1.Enabled = false;
			tb_pfiles.ReadOnly = true;
			timer1.Enabled = true;
			downThread = new Thread(downloadSobFile2);
			timers = 0uL;
			downThread.IsBackground = true;
			downThread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void downloadSobFile2()
		{
			bool checkBox = false;
			checkBox1.Invoke((MethodInvoker)delegate
			{
				checkBox = checkBox1.Checked;
			});
			i = 0;
			pg = 0;
			if (PfileLines == null)
			{
				uperr("未加载P文件,请先选择文件", 1, downThread, 0);
				return;
			}
			uperr("进入下载写文件,一共" + PfileLines.Length + "行", 0, downThread, 0);
			if (!(checkBox ? yng20.yng200.Wirte02ORreqDownload3403(3) : yng20.yng200.C_DiagnosisSessionControl_03(20803)))
			{
				uperr("进入下载模式失败！", 1, downThread, 0);
				return;
			}
			// SetCrc only decides whether the success line is shown; a false result does not stop
			// the download.
			if (SignalASB.SetCrc())
			{
				uperr("进入下载模式成功....", 0, downThread, 0);
			}
			uperr("正在下载P文件....", 0, downThread, 0);
			if (fw.get_STCD() == 0)
			{
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			else if (fw.get_STCD() == 1)
			{
				// With STCD 1 and the checkbox clear, this path passes writer type 2 instead of 8.
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 2));
			}
			else
			{
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			if (ec != Eol.Class.Flash.ErrorCode.操作成功)
			{
				// BGAacspEND is shown as finished but needing an ECU reset, at level 0. The run
				// still returns without restoring the session.
				if (ec == Flash.ErrorCode.BGAacspEND)
				{
					uperr("请复位ECU,写P文件完毕....", 0, downThread, 0);
					uperr("PLEASE reset ecu and make sure write OK....", 0, downThread, 0);
				}
				else
				{
					uperr("写数据字节不正确,请重试...", 1, downThread, 0);
				}
				return;
			}
			uperr("数据传输完成????", 0, downThread, 0);
			pg = 100;
			uperr("BB升级完毕", 0, downThread, 1);
			// This path has no reset-and-sync wait; it goes straight from the write to the session
			// restore.
			if (checkBox ? yng20.yng200.closeECUresponse850103() : yng20.yng200.C_DiagnosisSessionControl_03(20801))
			{
				uperr("系统正常", 0, downThread, 1);
			}
			else
			{
				uperr("恢复诊断会话异常!!!,请手动操作重试....", 0, downThread, 0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetFilePageCaldeNex8ATFlash(string[] ls_line, ref Flash.FilePage[] fps)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button1_Click(object sender, EventArgs e)
		{
			// Each of the three identifiers is read and printed on its own line, prefixed with its
			// name.
			string ls_temp = "DID_F12A -- " + yng20.yng200.getdataIdentifier(DiagnosticClient.DID.DID_F12A);
			tool.PrintString(ls_temp);
			ls_temp = "DID_F12B -- " + yng20.yng200.getdataIdentifier(DiagnosticClient.DID.DID_F12B);
			tool.PrintString(ls_temp);
			ls_temp = "DID_F150 -- " + yng20.yng200.getdataIdentifier(DiagnosticClient.DID.DID_F150);
			tool.PrintString(ls_temp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button2_Click(object sender, EventArgs e)
		{
			tool.PrintString("illDone");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Builds two tabs: the write tab, with inputs on top, the file grid filling the middle and
		/// the status panel at the bottom, and the list tab with listView1. Both exit buttons share
		/// exit_Click, and timer1's Tick drives the elapsed-time label.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dataGridView21 = new Eol.Class.DataGridView2();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_pfiles = new System.Windows.Forms.TextBox();
			this.btll1 = new System.Windows.Forms.Button();
			this.save2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.datecode = new System.Windows.Forms.RadioButton();
			this.dateset = new System.Windows.Forms.RadioButton();
			this.datacode2 = new System.Windows.Forms.RadioButton();
			this.datset2 = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.exit2 = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lb_state = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.bfb = new System.Windows.Forms.Label();
			this.lb_ts = new System.Windows.Forms.Label();
			this.usetime1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.pfileno = new System.Windows.Forms.ColumnHeader();
			this.filename = new System.Windows.Forms.ColumnHeader();
			this.datetime = new System.Windows.Forms.ColumnHeader();
			this.size = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.save = new System.Windows.Forms.Button();
			this.exit = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dataGridView21).BeginInit();
			this.panel2.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.TabIndex = 0;
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.panel5);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "P文件写入";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.dataGridView21);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "P文件";
			this.dataGridView21.AllowUserToAddRows = false;
			this.dataGridView21.Columns.Add("filename", "文件名");
			this.dataGridView21.Columns.Add("pfileno", "P文件号");
			this.dataGridView21.Columns.Add("datetime", "日期");
			this.dataGridView21.Columns.Add("size", "大小");
			this.dataGridView21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView21.Name = "dataGridView21";
			this.dataGridView21.ReadOnly = true;
			this.dataGridView21.RowHeadersVisible = false;
			this.dataGridView21.TabIndex = 0;
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.textBox1);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.tb_pfiles);
			this.panel2.Controls.Add(this.btll1);
			this.panel2.Controls.Add(this.save2);
			this.panel2.Controls.Add(this.button3);
			this.panel2.Controls.Add(this.datecode);
			this.panel2.Controls.Add(this.dateset);
			this.panel2.Controls.Add(this.datacode2);
			this.panel2.Controls.Add(this.datset2);
			this.panel2.Controls.Add(this.checkBox1);
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.button2);
			this.panel2.Controls.Add(this.exit2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(780, 110);
			this.panel2.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 12);
			this.label3.Name = "label3";
			this.label3.Text = "公司:";
			this.textBox1.Location = new System.Drawing.Point(60, 8);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(300, 21);
			this.textBox1.TabIndex = 1;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 42);
			this.label4.Name = "label4";
			this.label4.Text = "P文件:";
			this.tb_pfiles.Location = new System.Drawing.Point(60, 38);
			this.tb_pfiles.Name = "tb_pfiles";
			this.tb_pfiles.Size = new System.Drawing.Size(300, 21);
			this.tb_pfiles.TabIndex = 2;
			this.btll1.Location = new System.Drawing.Point(370, 36);
			this.btll1.Name = "btll1";
			this.btll1.Size = new System.Drawing.Size(75, 25);
			this.btll1.TabIndex = 3;
			this.btll1.Text = "浏览";
			this.btll1.Click += new System.EventHandler(this.btll1_Click);
			this.save2.Location = new System.Drawing.Point(455, 36);
			this.save2.Name = "save2";
			this.save2.Size = new System.Drawing.Size(75, 25);
			this.save2.TabIndex = 4;
			this.save2.Text = "写入";
			this.save2.Click += new System.EventHandler(this.save2_Click);
			this.button3.Location = new System.Drawing.Point(540, 36);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 25);
			this.button3.TabIndex = 5;
			this.button3.Text = "写入2";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.datecode.Location = new System.Drawing.Point(60, 72);
			this.datecode.Size = new System.Drawing.Size(55, 20);
			this.datecode.Name = "datecode";
			this.datecode.Text = "程序";
			this.dateset.Location = new System.Drawing.Point(120, 72);
			this.dateset.Size = new System.Drawing.Size(55, 20);
			this.dateset.Name = "dateset";
			this.dateset.Text = "数据";
			this.datacode2.Location = new System.Drawing.Point(180, 72);
			this.datacode2.Size = new System.Drawing.Size(65, 20);
			this.datacode2.Name = "datacode2";
			this.datacode2.Text = "程序2";
			this.datset2.Location = new System.Drawing.Point(250, 72);
			this.datset2.Size = new System.Drawing.Size(65, 20);
			this.datset2.Name = "datset2";
			this.datset2.Text = "数据2";
			this.checkBox1.Location = new System.Drawing.Point(330, 72);
			this.checkBox1.Size = new System.Drawing.Size(90, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Text = "编程会话";
			this.button1.Location = new System.Drawing.Point(455, 68);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 25);
			this.button1.TabIndex = 6;
			this.button1.Text = "读DID";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.button2.Location = new System.Drawing.Point(540, 68);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 25);
			this.button2.TabIndex = 7;
			this.button2.Text = "打印";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.exit2.Location = new System.Drawing.Point(625, 36);
			this.exit2.Name = "exit2";
			this.exit2.Size = new System.Drawing.Size(75, 25);
			this.exit2.TabIndex = 8;
			this.exit2.Text = "退出";
			this.exit2.Click += new System.EventHandler(this.exit_Click);
			this.panel5.Controls.Add(this.lb_state);
			this.panel5.Controls.Add(this.progressBar1);
			this.panel5.Controls.Add(this.bfb);
			this.panel5.Controls.Add(this.lb_ts);
			this.panel5.Controls.Add(this.usetime1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(780, 60);
			this.panel5.TabIndex = 1;
			this.lb_state.AutoSize = true;
			this.lb_state.Location = new System.Drawing.Point(8, 8);
			this.lb_state.Name = "lb_state";
			this.progressBar1.Location = new System.Drawing.Point(8, 32);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(500, 20);
			this.bfb.AutoSize = true;
			this.bfb.Location = new System.Drawing.Point(515, 36);
			this.bfb.Name = "bfb";
			this.bfb.Text = "0%";
			this.lb_ts.AutoSize = true;
			this.lb_ts.Location = new System.Drawing.Point(570, 36);
			this.lb_ts.Name = "lb_ts";
			this.lb_ts.Text = "已用时间:00:00:00";
			this.usetime1.AutoSize = true;
			this.usetime1.Location = new System.Drawing.Point(570, 8);
			this.usetime1.Name = "usetime1";
			this.tabPage2.Controls.Add(this.listView1);
			this.tabPage2.Controls.Add(this.save);
			this.tabPage2.Controls.Add(this.exit);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "P文件列表";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.pfileno, this.filename, this.datetime, this.size });
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(8, 8);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(600, 300);
			this.listView1.SmallImageList = this.imageList1;
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.pfileno.Text = "编号";
			this.pfileno.Width = 120;
			this.filename.Text = "文件名";
			this.filename.Width = 200;
			this.datetime.Text = "日期";
			this.datetime.Width = 150;
			this.size.Text = "大小";
			this.size.Width = 80;
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.save.Location = new System.Drawing.Point(620, 8);
			this.save.Name = "save";
			this.save.Size = new System.Drawing.Size(75, 25);
			this.save.TabIndex = 1;
			this.save.Text = "保存";
			this.exit.Location = new System.Drawing.Point(620, 40);
			this.exit.Name = "exit";
			this.exit.Size = new System.Drawing.Size(75, 25);
			this.exit.TabIndex = 2;
			this.exit.Text = "退出";
			this.exit.Click += new System.EventHandler(this.exit_Click);
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(800, 500);
			base.Controls.Add(this.tabControl1);
			base.Name = "YNG20GCUZCPFileWirte";
			this.Text = "YNG20 GCU-ZC P文件写入";
			base.Load += new System.EventHandler(this.w_pfile_wirte_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dataGridView21).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
