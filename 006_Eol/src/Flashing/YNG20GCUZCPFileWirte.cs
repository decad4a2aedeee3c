using CefSharp;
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
		public enum FlshTypeS
		{
			Data = 0,
			Code = 1,
			Code_Data = 2
		}

		private Service fw = new Service();

		public UpdatErrinfo uperr;

		private Thread downThread = null;

		private DateTime lsdatetime;

		private byte[] pfile = null;

		private int i = 0;

		private int pg = 0;

		private YNG20GCUZCMain yng20;

		private string[] PfileLines = null;

		private string ls_pfileno = "";

		private string lscph = "";

		private string lsreason = "";

		private string lsPfilePath = "";

		private int FlashType = 0;

		private Eol.Class.Flash.ErrorCode ec = Eol.Class.Flash.ErrorCode.FlashCheckSumNG;

		private Eol.Class.Flash.ErrorCode errcode = Eol.Class.Flash.ErrorCode.FlashErrorNone;

		private uint[] k1;

		private uint[] k2;

		private uint[] k3;

		private uint[] k4;

		private uint[] k5;

		private ulong timers = 0uL;

		private Eol.Class.Flash Flash;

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
			// MSTDownLoadPackage wins whenever the key exists. If it is present but empty,
			// MSTPFileDownLoad is not consulted.
			if (fw.get_Gsxcf().server_gsxx.Count > 0)
			{
				textBox1.Text = fw.get_Gsxcf().Gsmc + "[" + fw.get_Gsxcf().Gsbm + "]";
				lscph = fw.get_Gsxcf().Gsbm;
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
				// Paths are joined with '|' because SetFiles splits on the same character. Windows
				// paths cannot contain it.
				text = (text.Equals("") ? (text2 ?? "") : (text + "|" + text2));
			}
			SetFiles(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetFiles(string paths)
		{
			string text = "";
			tb_pfiles.Text = "";
			try
			{
				string[] array = paths.Split('|');
				foreach (string text2 in array)
				{
					// pfile and PfileLines are overwritten for each file, so only the last file
					// read successfully is kept for flashing.
					pfile = File.ReadAllBytes(text2);
					// Splitting on both CR and LF leaves an empty entry for each CRLF pair. The
					// line count shown later includes these entries.
					PfileLines = Encoding.ASCII.GetString(pfile).Split('\r', '\n');
					string[] phaseSplit = fw.GetPhaseSplit(PfileLines, 0);
					fw.getFileInfo(PfileLines, out var pfileno, out var datetime);
					// tb_pfiles collects the file numbers joined by '|'. The save handlers split
					// it again to mark matching list items.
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
				fw.add_log("WpfileWirte error:" + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void save2_Click(object sender, EventArgs e)
		{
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
						listView1.FindItemWithText(filename).ImageIndex = 2;
					}
					listView1.EndUpdate();
				}
			}
			// Either code radio gives 1 (Code), either data radio gives 0 (Data), and neither
			// gives 2 (Code_Data), matching FlshTypeS.
			FlashType = ((!datecode.Checked && !datacode2.Checked) ? ((!dateset.Checked && !datset2.Checked) ? 2 : 0) : 1);
			// The last argument is 1 when the checkbox is clear and 2 when it is set.
			uperr("OK", 0, downThread, (!checkBox1.Checked) ? 1 : 2);
			button3.Enabled = false;
			save2.Enabled = false;
			btll1.Enabled = false;
			tb_pfiles.ReadOnly = true;
			timer1.Enabled = true;
			// Background thread, so an unfinished flash does not keep the process alive after the
			// form closes.
			downThread = new Thread(downloadSobFile);
			timers = 0uL;
			downThread.IsBackground = true;
			downThread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void downloadSobFile()
		{
			bool checkBox = false;
			// The checkbox is read once on the UI thread through Invoke. Changing it during a run
			// has no effect on that run.
			checkBox1.Invoke((MethodInvoker)delegate
			{
				checkBox = checkBox1.Checked;
			});
			i = 0;
			pg = 0;
			uperr("进入下载写文件,一共" + PfileLines.Length + "行", 0, downThread, 0);
			// The checkbox picks both how download mode is entered and, later, how the session is
			// restored. Keep the two choices paired with the restore call.
			if (!(checkBox ? yng20.yng200.Wirte02ORreqDownload3403(3) : yng20.yng200.C_DiagnosisSessionControl_03(20803)))
			{
				uperr("进入下载模式失败！", 1, downThread, 0);
				return;
			}
			uperr("进入下载模式成功....", 0, downThread, 0);
			uperr("正在下载P文件....", 0, downThread, 0);
			// Only STCD 1 selects WriteECU_CodeAndData2. Every other value uses the first writer.
			// The last argument is 1 when the checkbox is set, otherwise 8.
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
			// A failed write returns here without restoring the diagnostic session.
			if (ec != Eol.Class.Flash.ErrorCode.FlashSuccess)
			{
				uperr("写数据字节不正确,请重试...", 1, downThread, 0);
				return;
			}
			uperr("数据传输完成,进行校验操作....", 0, downThread, 0);
			// Progress is forced to 100 once the write reports success.
			pg = 100;
			uperr("升级完毕", 0, downThread, 1);
			// The reset and sync wait runs inside Invoke, so the UI thread is busy for the whole
			// loop. The counter adds 100 per 100 ms sleep, so it counts milliseconds and gives up
			// after about 500000 ms (roughly 500 s). A return inside this delegate only leaves the
			// delegate, so the session restore below still runs.
			checkBox1.Invoke((MethodInvoker)delegate
			{
				string text = "";
				int num = 0;
				int num2 = 0;
				if (yng20.yng200.uds3.VPPID30() == 0)
				{
					if (Reload.ReadNCurrentVin(out text, out num, out num2))
					{
						ReloadInfo reloadInfo = Reload.reloadInfo;
						// The casts to uint make negative counts compare as large, so they also
						// skip the sync wait.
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
								// The wait ends on 20571, but only a final result of 51659 is
								// reported as success. Any other value, including a timeout, is
								// reported with its number as an error.
								if (Reload.reloadInfo.MCU_Reload_Result == 20571)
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
			});
			uperr("恢复诊断会话中...", 0, downThread, 0);
			// This must mirror the entry call chosen at the start of the run.
			if (checkBox ? yng20.yng200.closeECUresponse850103() : yng20.yng200.C_DiagnosisSessionControl_03(20801))
			{
				uperr("系统正常", 0, downThread, 1);
			}
			else
			{
				uperr("恢复诊断会话异常!!!(请先检查电源是否关闭),请手动操作重试....", 0, downThread, 0);
			}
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
				// This shows the field pg, not the bPrograss argument.
				progressBar1.Value = pg;
				bfb.Text = ((pg == 200) ? "200%" : (pg + "%"));
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Until lsdatetime is set, zeros are shown. The cast to ulong drops fractional
			// seconds.
			lb_ts.Text = "已用时间:" + ((lsdatetime == DateTime.MinValue) ? "00:00:00" : TimeParse((ulong)TimeSpan.FromTicks(DateTime.Now.Ticks - lsdatetime.Ticks).TotalSeconds));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button3_Click(object sender, EventArgs e)
		{
			// Unlike save2, this path clears the stop flag and sets repair info first, and it
			// leaves button3 enabled.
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
			uperr("进入下载写文件,一共" + PfileLines.Length + "行", 0, downThread, 0);
			if (!(checkBox ? yng20.yng200.Wirte02ORreqDownload3403(3) : yng20.yng200.C_DiagnosisSessionControl_03(20803)))
			{
				uperr("进入下载模式失败！", 1, downThread, 0);
				return;
			}
			// SetCrc only decides whether the success message is shown. Flashing continues either
			// way.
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
				// In this path STCD 1 passes 2 instead of 8 when the checkbox is clear.
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 2));
			}
			else
			{
				ec = WriteECU_CodeAndData2(PfileLines, ref pg, yng20.yng200.uds, yng20.yng200.uds3, ref errcode, (checkBox ? 1 : 8));
			}
			if (ec != Eol.Class.Flash.ErrorCode.FlashSuccess)
			{
				// BGAacspEND is shown as a non-error prompt to reset the unit by hand. It still
				// returns without restoring the session.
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
			if (yng20.yng200.closeECUresponse850103())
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
	}
}
