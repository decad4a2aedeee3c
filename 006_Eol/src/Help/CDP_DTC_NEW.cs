/*
 * A Windows Forms window with a tree view, a list view, tab pages and picture boxes, whose
 * instances all share three static diagnostic objects. The static constructor creates one
 * DiagnosticClient and hands that same instance to an EcuDiagnostics and a UdsTester, so all three
 * work through one client. The instance constructor builds the controls, and Dispose releases the
 * component container before the base form is disposed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Eol.Ixdalin;
using Eol.Ixdalin_E6;
using Eol.Class;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Eol.Help;

public partial class CDP_DTC_NEW : Form
{
	/// <summary>
	/// Plain holder pairing an ECU type label with a raw byte array; both properties have public
	/// setters and start as null until assigned.
	/// </summary>
	public class EcuMessage
	{
		public string ECUType { get; set; }

		public byte[] DTCList { get; set; }
	}

	private ImageList imagelist;

	private eol_server.Service fw;

	/// <summary>
	/// Static, so every open instance of the form sees the same object; it is built in the static
	/// constructor around the shared uds client.
	/// </summary>
	public static EcuDiagnostics uds2;

	public static UdsTester uds3;

	private ShowallMessage showinlistview;

	/// <summary>
	/// Single client for the whole process: uds2 and uds3 wrap this same instance, so any state it
	/// keeps is visible through all three.
	/// </summary>
	public static DiagnosticClient uds;

	/// <summary>
	/// Static byte with no initializer, so it reads as 0 until something assigns it.
	/// </summary>
	public static byte manufactory;

	private IxdalinTroubleCode boschtrouble;

	private Thread ReadDtc;

	private TreeNode TopTree;

	private string VIN;

	private Hashtable hasht;

	private string[] Controlerlist;

	private int index;

	private DataTable ls_TroubleData;

	private eol_server1.Service DDHgetZKS;

	private Hashtable hashstring;

	private string[] VehicleECU;

	/// <summary>
	/// Static and set to an empty string by the static constructor, so it is not null when first
	/// read.
	/// </summary>
	public static string OpenEcuForm;

	private IxdalinE6Main boschmain6;

	private IContainer components;

	private TreeView treeView1;

	private SplitContainer splitContainer1;

	private SplitContainer splitContainer2;

	private ToolStrip toolStrip1;

	private TabControl tabControl1;

	private TabPage tabPage1;

	private TabPage tabPage2;

	private TabPage tabPage3;

	private TabPage tabPage4;

	private TabPage tabPage5;

	private ToolStripButton toolStripButton1;

	private ToolStripButton toolStripButton2;

	private ListView listView1;

	private ColumnHeader columnHeader1;

	private ColumnHeader columnHeader2;

	private ColumnHeader columnHeader3;

	private ColumnHeader columnHeader4;

	private ImageList imageList1;

	private ToolStripTextBox toolStripTextBox1;

	private ToolStripButton toolStripButton3;

	private SplitContainer splitContainer3;

	private SplitContainer splitContainer4;

	private Button button1;

	private TabControl tabControl2;

	private TabPage tabPage8;

	private GroupBox groupBox1;

	private ToolStrip toolStrip2;

	private TabPage tabPage9;

	private ToolStripSplitButton toolStripSplitButton1;

	private SplitContainer splitContainer5;

	private SplitContainer splitContainer6;

	private Panel panel1;

	private Panel panel2;

	private Panel panel3;

	private PictureBox pictureBox1;

	private ComboBox comboBox1;

	private PictureBox pictureBox2;

	private SplitContainer splitContainer7;

	private SplitContainer splitContainer8;

	private Button button3;

	private Button button2;

	private ToolStripButton toolStripButton4;

	private PictureBox pictureBox3;

	private PictureBox pictureBox4;

	private PictureBox pictureBox5;

	private GroupBox groupBox2;

	private GroupBox groupBox3;

	/// <summary>
	/// By C# rules the static constructor has already run by this point, so the shared clients
	/// exist before the controls are built.
	/// </summary>
	public CDP_DTC_NEW()
	{
		InitializeComponent();
	}

	private void CDP_DTC_Load(object sender, EventArgs e)
	{
	}

	private DataTable JArrayToDatable(JArray dataArr)
	{
		return null;
	}

	private void CreatTable(DataTable dt)
	{
	}

	private void ShowinList()
	{
	}

	private string GetDtc2(byte b1, byte b2)
	{
		return null;
	}

	private string[] GetMcSm(string[] spnfmi)
	{
		return null;
	}

	private string[] GetMcSmECAS(string[] spnfmi)
	{
		return null;
	}

	private string[] GetHexCode(byte[] dtc)
	{
		return null;
	}

	private string[] GetMcSmSAM(string[] spnfmi)
	{
		return null;
	}

	private string GetDtc2GateWay(byte b0, byte b1, byte b2)
	{
		return null;
	}

	public static string[] GetTroubleFromFile(string code, string codetype, DataTable Filename)
	{
		return null;
	}

	private int ReadDTC(byte[] command, ref int ls_nums, ref byte[] dtccode)
	{
		return 0;
	}

	private string[] GetMcSmADCU(string[] spnfmi)
	{
		return null;
	}

	private string[] GetMcSm(string dtc)
	{
		return null;
	}

	private string[] GetMcSmNano(string[] spnfmi)
	{
		return null;
	}

	private void Readdtc()
	{
	}

	private void toolStripButton3_Click(object sender, EventArgs e)
	{
	}

	public void LoadTreeView(string VIN, DataTable dt)
	{
	}

	public static DataTable GetSingleFromFile(string Filenames)
	{
		return null;
	}

	public static string GetMessageFromFile(DataTable file, string VIN, string biaoshi1, string biaoshi2)
	{
		return null;
	}

	public static string GetMessageFromECUList(DataTable file, string VIN)
	{
		return null;
	}

	public void ChangePicture(string name, int imageindex)
	{
	}

	private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
	{
	}

	private void resetformshow()
	{
	}

	private void showralationmaterial(string ecu, string parts)
	{
	}

	private void button3_Click(object sender, EventArgs e)
	{
	}

	private void button2_Click(object sender, EventArgs e)
	{
	}

	private void button1_Click(object sender, EventArgs e)
	{
	}

	private void toolStripButton4_Click(object sender, EventArgs e)
	{
	}

	private void ReaddtcNew()
	{
	}

	private void ShowinListNew()
	{
	}

	/// <summary>
	/// Standard dispose pattern: managed components are released only on an explicit dispose, while
	/// base.Dispose runs on every path so the form's own resources are always freed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
	}

	/// <summary>
	/// Runs once per process, before the first instance is created or any static member is touched.
	/// </summary>
	static CDP_DTC_NEW()
	{
		// Must come first: the next two lines pass uds to their constructors, and if the order
		// were swapped they would receive null.
		uds = new DiagnosticClient();
		uds2 = new EcuDiagnostics(uds);
		uds3 = new UdsTester(uds);
		OpenEcuForm = "";
	}
}
