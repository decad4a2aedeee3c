/*
 * A Windows Forms window that shows fault entries in a four-column list view and holds the working
 * fault table behind it. The visible button4 and readtrouble buttons both reset ls_TroubleData to
 * an empty table with a fixed 19-column schema and clear ls_Dtcs. Double-clicking a selected row
 * takes a snapshot of that table into Dt_FFDSingle. The static helpers work without any form
 * state: one turns bytes into characters, and one looks up a fault code in a caller-supplied
 * DataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Eol.GALMEMEX_G20;

public class YNG20Trouble : Form
{
	/// <summary>
	/// Working fault table, replaced by a new empty one on each reset; the double-click handler
	/// copies it only when it has rows.
	/// </summary>
	private DataTable ls_TroubleData;

	/// <summary>
	/// Set to a one-byte array holding zero by button3_Click when it is still null.
	/// </summary>
	private byte[] ffd;

	private byte[] ls_Dtcs;

	private DataTable Dt_FFDSingle;

	private IContainer components;

	private Panel groupBox1;

	private Button button4;

	private Button button3;

	private Button readtrouble;

	private Timer timer1;

	private Button exit;

	private ToolTip toolTip1;

	private ListView listView1;

	private ColumnHeader 故障码;

	private ColumnHeader columnHeader1;

	private ImageList imageList1;

	private GroupBox groupBox2;

	private ImageList imageList2;

	private ColumnHeader 闪码;

	private CheckBox checkBox1;

	private ColumnHeader 故障名称;

	public YNG20Trouble()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Each byte becomes one char through Convert.ToChar, so {0x41, 0x42} gives "AB"; a null array
	/// gives an empty string.
	/// </summary>
	public static string ByteToString(byte[] lschar)
	{
		string text = "";
		if (lschar == null)
		{
			return text;
		}
		for (int i = 0; i < lschar.Length; i++)
		{
			text += Convert.ToChar(lschar[i]);
		}
		return text;
	}

	/// <summary>
	/// The first matching row wins. Codetype "C" matches on Title and returns issue, fmi, message.
	/// "DTC" matches on dtc and returns issue, fmi, spn. Any other codetype, or no match, returns
	/// three empty strings, and a null or empty code returns null. The required columns must exist
	/// or the row indexer throws.
	/// </summary>
	public static string[] GetTroubleFromFile(string code, string codetype, DataTable Filename)
	{
		if (code == null)
		{
			return null;
		}
		if (code.Length == 0)
		{
			return null;
		}
		// Only the input is normalised, so " p0101 " is compared as "P0101" against the stored
		// values exactly as they are.
		code = code.ToUpper().Trim();
		string[] array = new string[3] { "", "", "" };
		if (!(codetype == "C"))
		{
			if (codetype == "DTC")
			{
				for (int index = 0; index < Filename.Rows.Count; index++)
				{
					if (Filename.Rows[index]["dtc"].ToString() == code)
					{
						array[0] = Filename.Rows[index]["issue"].ToString();
						array[1] = Filename.Rows[index]["fmi"].ToString();
						array[2] = Filename.Rows[index]["spn"].ToString();
						break;
					}
				}
			}
		}
		else
		{
			for (int i = 0; i < Filename.Rows.Count; i++)
			{
				if (Filename.Rows[i]["Title"].ToString() == code)
				{
					array[0] = Filename.Rows[i]["issue"].ToString();
					array[1] = Filename.Rows[i]["fmi"].ToString();
					array[2] = Filename.Rows[i]["message"].ToString();
					break;
				}
			}
		}
		if (array != null && array.Length == 3)
		{
			return array;
		}
		return null;
	}

	private void w_troublecode_Load(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// InitializeComponent also attaches this handler to readtrouble's Click.
	/// </summary>
	private void button3_Click(object sender, EventArgs e)
	{
		if (this.ffd == null)
		{
			this.ffd = new byte[1] { 0 };
		}
		ls_TroubleData = new DataTable();
		ls_TroubleData.Columns.Add("ampcount");
		ls_TroubleData.Columns.Add("hex");
		ls_TroubleData.Columns.Add("hex0");
		ls_TroubleData.Columns.Add("hex1");
		ls_TroubleData.Columns.Add("hex2");
		ls_TroubleData.Columns.Add("hex3");
		ls_TroubleData.Columns.Add("dtc");
		ls_TroubleData.Columns.Add("2222");
		ls_TroubleData.Columns.Add("message");
		ls_TroubleData.Columns.Add("mode");
		ls_TroubleData.Columns.Add("index");
		ls_TroubleData.Columns.Add("issue2");
		ls_TroubleData.Columns.Add("spn");
		ls_TroubleData.Columns.Add("fmi");
		ls_TroubleData.Columns.Add("occur_count");
		ls_TroubleData.Columns.Add("hexto");
		ls_TroubleData.Columns.Add("issue");
		ls_TroubleData.Columns.Add("hide");
		ls_TroubleData.Columns.Add("decimalist");
		ls_Dtcs = null;
	}

	private void button4_Click(object sender, EventArgs e)
	{
		ls_TroubleData = new DataTable();
		ls_TroubleData.Columns.Add("ampcount");
		ls_TroubleData.Columns.Add("hex");
		ls_TroubleData.Columns.Add("hex0");
		ls_TroubleData.Columns.Add("hex1");
		ls_TroubleData.Columns.Add("hex2");
		ls_TroubleData.Columns.Add("hex3");
		ls_TroubleData.Columns.Add("dtc");
		ls_TroubleData.Columns.Add("2222");
		ls_TroubleData.Columns.Add("message");
		ls_TroubleData.Columns.Add("mode");
		ls_TroubleData.Columns.Add("index");
		ls_TroubleData.Columns.Add("issue2");
		ls_TroubleData.Columns.Add("spn");
		ls_TroubleData.Columns.Add("fmi");
		ls_TroubleData.Columns.Add("occur_count");
		ls_TroubleData.Columns.Add("hexto");
		ls_TroubleData.Columns.Add("issue");
		ls_TroubleData.Columns.Add("hide");
		ls_TroubleData.Columns.Add("decimalist");
		ls_Dtcs = null;
	}

	private void exit_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Returns "findok" for the first row whose dtc column equals ids exactly and "" otherwise; sdt
	/// needs a dtc column.
	/// </summary>
	private string GetIDSM(string ids, DataTable sdt)
	{
		foreach (DataRow dataRow in sdt.Rows)
		{
			if (dataRow["dtc"].ToString() == ids)
			{
				return "findok";
			}
		}
		return "";
	}

	private void listView1_DoubleClick(object sender, EventArgs e)
	{
		if (listView1.SelectedItems.Count == 0)
		{
			return;
		}
		if (ls_TroubleData == null || ls_TroubleData.Rows.Count == 0)
		{
			return;
		}
		// DataTable.Copy duplicates schema and rows, so a later reset that replaces ls_TroubleData
		// leaves this snapshot intact.
		Dt_FFDSingle = ls_TroubleData.Copy();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// button3, button4 and readtrouble start disabled, and button3 and exit start hidden.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.groupBox1 = new System.Windows.Forms.Panel();
		this.button4 = new System.Windows.Forms.Button();
		this.button3 = new System.Windows.Forms.Button();
		this.readtrouble = new System.Windows.Forms.Button();
		this.exit = new System.Windows.Forms.Button();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.listView1 = new System.Windows.Forms.ListView();
		this.故障码 = new System.Windows.Forms.ColumnHeader();
		this.故障名称 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.闪码 = new System.Windows.Forms.ColumnHeader();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.imageList2 = new System.Windows.Forms.ImageList(this.components);
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		base.SuspendLayout();
		this.groupBox1.BackColor = System.Drawing.Color.FromArgb(255, 209, 225);
		this.groupBox1.Controls.Add(this.button4);
		this.groupBox1.Controls.Add(this.button3);
		this.groupBox1.Controls.Add(this.readtrouble);
		this.groupBox1.Controls.Add(this.exit);
		this.groupBox1.Location = new System.Drawing.Point(1, -2);
		this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
		this.groupBox1.Size = new System.Drawing.Size(257, 78);
		this.groupBox1.TabIndex = 29;
		this.groupBox1.TabStop = false;
		this.button4.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
		this.button4.Enabled = false;
		this.button4.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		this.button4.Location = new System.Drawing.Point(9, 14);
		this.button4.Name = "button4";
		this.button4.Size = new System.Drawing.Size(110, 50);
		this.button4.TabIndex = 25;
		this.button4.Text = "复检";
		this.button4.UseVisualStyleBackColor = false;
		this.button4.Click += new System.EventHandler(button4_Click);
		this.button3.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
		this.button3.Enabled = false;
		this.button3.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		this.button3.Location = new System.Drawing.Point(249, 46);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(28, 21);
		this.button3.TabIndex = 24;
		this.button3.UseVisualStyleBackColor = false;
		this.button3.Visible = false;
		this.button3.Click += new System.EventHandler(button3_Click);
		this.readtrouble.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
		this.readtrouble.Enabled = false;
		this.readtrouble.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		this.readtrouble.Location = new System.Drawing.Point(132, 16);
		this.readtrouble.Margin = new System.Windows.Forms.Padding(2);
		this.readtrouble.Name = "readtrouble";
		this.readtrouble.Size = new System.Drawing.Size(116, 48);
		this.readtrouble.TabIndex = 23;
		this.readtrouble.Text = "清码";
		this.readtrouble.UseVisualStyleBackColor = false;
		this.readtrouble.Click += new System.EventHandler(button3_Click);
		this.exit.BackColor = System.Drawing.Color.FromArgb(255, 255, 137);
		this.exit.Font = new System.Drawing.Font("微软雅黑", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		this.exit.Location = new System.Drawing.Point(26, 70);
		this.exit.Name = "exit";
		this.exit.Size = new System.Drawing.Size(240, 0);
		this.exit.TabIndex = 22;
		this.exit.Text = "退出";
		this.toolTip1.SetToolTip(this.exit, "退出模式，终止当前诊断操作，回到功能选则界面");
		this.exit.UseVisualStyleBackColor = false;
		this.exit.Visible = false;
		this.exit.Click += new System.EventHandler(exit_Click);
		this.groupBox2.Controls.Add(this.listView1);
		this.groupBox2.Location = new System.Drawing.Point(5, 78);
		this.groupBox2.Margin = new System.Windows.Forms.Padding(1);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
		this.groupBox2.Size = new System.Drawing.Size(253, 229);
		this.groupBox2.TabIndex = 30;
		this.groupBox2.TabStop = false;
		this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[4] { this.故障码, this.故障名称, this.columnHeader1, this.闪码 });
		this.listView1.Cursor = System.Windows.Forms.Cursors.Arrow;
		this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.listView1.FullRowSelect = true;
		this.listView1.GridLines = true;
		this.listView1.Location = new System.Drawing.Point(1, 1);
		this.listView1.Margin = new System.Windows.Forms.Padding(1);
		this.listView1.MultiSelect = false;
		this.listView1.Name = "listView1";
		this.listView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.listView1.Size = new System.Drawing.Size(251, 227);
		this.listView1.SmallImageList = this.imageList1;
		this.listView1.TabIndex = 6;
		this.listView1.UseCompatibleStateImageBehavior = false;
		this.listView1.View = System.Windows.Forms.View.Details;
		this.listView1.DoubleClick += new System.EventHandler(listView1_DoubleClick);
		this.故障码.Text = "故障码";
		this.故障码.Width = 56;
		this.故障名称.Text = "故障名称";
		this.故障名称.Width = 123;
		this.columnHeader1.Text = "发生数";
		this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.columnHeader1.Width = 45;
		this.闪码.Text = "MIL";
		this.闪码.Width = 31;
		this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList1.ImageSize = new System.Drawing.Size(10, 10);
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.timer1.Interval = 500;
		this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList2.ImageSize = new System.Drawing.Size(10, 10);
		this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
		this.checkBox1.AutoSize = true;
		this.checkBox1.Location = new System.Drawing.Point(390, 10);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new System.Drawing.Size(15, 14);
		this.checkBox1.TabIndex = 31;
		this.checkBox1.UseVisualStyleBackColor = true;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(255, 209, 225);
		base.ClientSize = new System.Drawing.Size(262, 313);
		base.Controls.Add(this.checkBox1);
		base.Controls.Add(this.groupBox1);
		base.Controls.Add(this.groupBox2);
		base.Margin = new System.Windows.Forms.Padding(2);
		base.Name = "YNG20Trouble";
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "读取故障码";
		base.Load += new System.EventHandler(w_troublecode_Load);
		this.groupBox1.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
