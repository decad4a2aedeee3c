/*
 * A Windows Forms window whose static constructor creates one shared Class.DiagnosticClient and
 * hands that same instance to four other static diagnostic objects, so every instance of the form
 * works through one client. The two-argument constructor sets the window title and parses a JSON
 * file into Construction_received_all. The nested FormCreator can embed one form inside another as
 * a filling child control. Several small nested types group ECU-related values: an ECU type string
 * with bytes and state numbers, an index with a name, and a VIN with a table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Web;
using System.Web.Services.Description;
using System.Windows.Forms;
using Eol;
using Eol.Ixdalin;
using Eol.Ixdalin_E6;
using Eol.Class;
using Eol.eol_server;
using Eol.eol_server1;
using Ft_xx2_dll;
using MdiTabStrip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfiumViewer;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using DataColumn = System.Data.DataColumn;
using DataGridView = System.Windows.Forms.DataGridView;
using DataSet = System.Data.DataSet;
using FontStyle = System.Drawing.FontStyle;
using Form = System.Windows.Forms.Form;
using Image = System.Drawing.Image;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;

namespace Eol.Help
{
    public partial class DtcReadForm : Form
    {
        /// <summary>
        /// Property bag that groups an ECU type string, a byte array and two integers,
        /// ConnectStates and Picture. Every property is a settable auto-property, so an instance
        /// starts with null references and zeros until a caller fills it.
        /// </summary>
        public class EcuMessage
        {
            public string ECUType { get; set; }

            public byte[] DTCList { get; set; }

            public int ConnectStates { get; set; }

            public int Picture { get; set; }
        }

        /// <summary>
        /// Private pair of an integer index and a string. Because it is nested as private, only
        /// code inside DtcReadForm can create or read it, for example through the PRlist field.
        /// </summary>
        private class PictureRecord
        {
            public int Pindex { get; set; }

            public string Ecuecu { get; set; }
        }

        /// <summary>
        /// Helper whose OpenForm places an existing form inside another form instead of showing it
        /// as a separate window.
        /// </summary>
        public class FormCreator
        {
            public string formName { get; set; }

            public Form CreateForm(string formClassName)
            {
                return null;
            }

            /// <summary>
            /// Turns myForm into a child control of fform and shows it. The steps must run in this
            /// order: WinForms refuses to add a top-level form to another control's Controls
            /// collection, so TopLevel has to be false before the Add call. Calling it twice with
            /// the same pair adds the form to the same collection again.
            /// </summary>
            public void OpenForm(Form myForm, Form fform)
            {
                myForm.TopLevel = false; //把子窗体设置成控件
                // Fill docking makes the child take all of the parent's client area and resize
                // with it.
                myForm.Dock = DockStyle.Fill;
                fform.Controls.Add(myForm);  //把子窗体添加到父窗体中
                // A form added as a control starts hidden, so without Show it would sit in the
                // parent's Controls but not appear.
                myForm.Show();  //显示子窗体
            }
        }

        /// <summary>
        /// Value type pairing a VIN string with a DataTable. Copying the struct copies the string
        /// reference and the table reference, so both copies still point to the same DataTable
        /// rows.
        /// </summary>
        private struct VinAndEcu
        {
            public string vin;

            public DataTable allecu;
        }

        private ImageList imagelist;

        /// <summary>
        /// Static, so one DiagnosticClient is shared by every DtcReadForm and by the wrappers built
        /// on it in the static constructor. Assigning a new client here later does not rebuild
        /// uds2, uds3, ebsuds or ecas4uds.
        /// </summary>
        public static Class.DiagnosticClient uds;

        private eol_server.Service fw;

        public static Class.EcuDiagnostics uds2;

        public static Class.UdsTester uds3;

        private ShowallMessage showinlistview;

        /// <summary>
        /// Static byte shared by all instances. It is 0 until some code assigns it.
        /// </summary>
        public static byte manufactory;

        private IxdalinTroubleCode boschtrouble;

        private Thread ReadDtc;

        private Hashtable hasht;

        private string[] Controlerlist;

        private double timeflag;

        private Thread VehiclePrepare;

        private ShowVehicleAllECU showallecu;

        private DataTable TruckAllEcuList;

        private string VehicleVINFromMeter;

        private double index;

        private DataTable ls_TroubleData;

        private eol_server1.Service DDHgetZKS;

        private Hashtable hashstring;

        private string[] VehicleECU;

        private DataTable listview1dt;

        /// <summary>
        /// Static, so its value is shared across all instances of the form, like the diagnostic
        /// objects.
        /// </summary>
        public static string OpenEcuForm;

        private IxdalinE6Main boschmain6;

        public static IxdalinEBS.IxdalinEBS_UDS ebsuds;

        public static ECAS4PLUS.ECAS4PLUS_UDS ecas4uds;

        private int ecutest;

        private bool firststart;

        /// <summary>
        /// List of PictureRecord entries. It stays null until some code creates it.
        /// </summary>
        private List<PictureRecord> PRlist;

        private Thread ClearAllEcuDTC;

        private ClearDTCReturn cleardtcrt;

        private IContainer components;

        private System.Windows.Forms.TreeView treeView1;

        private System.Windows.Forms.SplitContainer splitContainer1;

        private System.Windows.Forms.SplitContainer splitContainer2;

        private System.Windows.Forms.ToolStrip toolStrip1;

        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage tabPage1;

        private System.Windows.Forms.TabPage tabPage2;

        private System.Windows.Forms.TabPage tabPage3;

        private System.Windows.Forms.TabPage tabPage4;

        private System.Windows.Forms.TabPage tabPage5;

        private System.Windows.Forms.ToolStripButton toolStripButton1;

        private System.Windows.Forms.ToolStripButton toolStripButton2;

        private System.Windows.Forms.ListView listView1;

        private System.Windows.Forms.ColumnHeader columnHeader1;

        private System.Windows.Forms.ColumnHeader columnHeader2;

        private System.Windows.Forms.ColumnHeader columnHeader3;

        private System.Windows.Forms.ColumnHeader columnHeader4;

        private System.Windows.Forms.ImageList imageList1;

        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;

        private System.Windows.Forms.SplitContainer splitContainer3;

        private System.Windows.Forms.TabControl tabControl2;

        private System.Windows.Forms.TabPage tabPage8;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.ToolStrip toolStrip2;

        private System.Windows.Forms.TabPage tabPage9;

        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;

        private System.Windows.Forms.SplitContainer splitContainer5;

        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.SplitContainer splitContainer7;

        private System.Windows.Forms.SplitContainer splitContainer8;

        private System.Windows.Forms.Button button3;

        private System.Windows.Forms.Button button2;

        private System.Windows.Forms.ToolStripButton toolStripButton4;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.GroupBox groupBox3;

        private System.Windows.Forms.PictureBox pictureBox3;

        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;

        private System.Windows.Forms.ToolStripLabel toolStripLabel1;

        private System.Windows.Forms.Timer timer1;

        private System.Windows.Forms.Button button4;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripLabel toolStripLabel2;

        private System.Windows.Forms.SplitContainer splitContainer6;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.SplitContainer splitContainer4;

        private System.Windows.Forms.ComboBox comboBox1;

        private System.Windows.Forms.Button button1;

        private System.Windows.Forms.PictureBox pictureBox4;

        private System.Windows.Forms.RichTextBox richTextBox1;

        private System.Windows.Forms.PictureBox pictureBox5;

        private System.Windows.Forms.ColumnHeader columnHeader5;

        private System.Windows.Forms.ColumnHeader columnHeader6;

        private System.Windows.Forms.ColumnHeader columnHeader7;

        private System.Windows.Forms.ColumnHeader columnHeader8;

        private PdfiumViewer.PdfRenderer pdfRenderer1;

        private System.Windows.Forms.SplitContainer splitContainer9;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label4;

        public event ScrollValueChangedEventHandler ScrollValueChanged;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. It builds
        /// the shared client and then the four objects that take it as a constructor argument.
        /// </summary>
        static DtcReadForm()
        {
            // The client must be created first because the four lines after it each pass uds in.
            // If one of them ran earlier, it would receive null instead of the shared client.
            uds = new Class.DiagnosticClient();
            uds2 = new Class.EcuDiagnostics(uds);
            uds3 = new Class.UdsTester(uds);
            OpenEcuForm = "";
            ebsuds = new IxdalinEBS.IxdalinEBS_UDS(uds);
            ecas4uds = new ECAS4PLUS.ECAS4PLUS_UDS(uds);
        }

        public DtcReadForm()
        {
        }

        /// <summary>
        /// The CDP JSON file named by path, read into Construction_received_all; name is the window's title.
        /// </summary>
        public DtcReadForm(string fileName, string path) : this()
        {
            Text = fileName;
            // File.ReadAllText throws if the path is missing or unreadable, and JToken.Parse
            // throws on malformed JSON. Either failure aborts the constructor, so no form is
            // returned to the caller. The title has already been set at that point, but the object
            // is discarded.
            Construction_received_all = new CdpFile { json = JToken.Parse(System.IO.File.ReadAllText(path)) };
        }

        /// <summary>
        /// A CDP file as read: its JSON content.
        /// </summary>
        public class CdpFile
        {
            /// <summary>
            /// Root of the parsed document. JToken.Parse accepts any JSON value, so this may be an
            /// object, an array or a single primitive. Callers must check its type before indexing
            /// into it.
            /// </summary>
            public JToken json;
        }

        /// <summary>
        /// Assigned only by the two-argument constructor in this class. When the parameterless
        /// constructor is used it stays null, and because the field is public, outside code can
        /// also replace it.
        /// </summary>
        public CdpFile Construction_received_all;

        private void DtcReadForm_Load(object sender, EventArgs e)
        {
        }

        private void Showecuinform(string str)
        {
        }

        private void PrepareForTest()
        {
        }

        private void Translation(DataTable dt, string lan)
        {
        }

        private void CreateDirectory(string folderPath)
        {
        }

        private void DownloadECUFile(DataTable dt)
        {
        }

        public void DeleteAllFiles(string folderPath)
        {
        }

        private void CreateDataTable(DataTable dts)
        {
        }

        private void CreatePiTable(DataTable dts)
        {
        }

        private void NonoBCUActualEcuLayer()
        {
        }

        /// <summary>
        /// bss is passed by ref, so the method can hand the caller a different array, not just
        /// change the contents of the one passed in. Sleep is a plain int value.
        /// </summary>
        public int HRReadIdentification(byte[] IDs, ref byte[] bss, int Sleep)
        {
            return 0;
        }

        private void CamActualEcuLayer()
        {
        }

        private string GetVinFromVehice()
        {
            return null;
        }

        private string GetVinFromVehiceECU()
        {
            return null;
        }

        private void Getvehiclestates(string VIN)
        {
        }

        /// <summary>
        /// Takes a Newtonsoft JArray and declares a DataTable result, converting from the JSON
        /// array form to the table form used by the other DataTable members of this form.
        /// </summary>
        private DataTable JArrayToDatable(JArray dataArr)
        {
            return null;
        }

        private void CreatTable(DataTable dt)
        {
        }

        private string GetDTC_Standard(byte[] dtc)
        {
            return null;
        }

        private string[] GetMcSmEBS(string spnfmi)
        {
            return null;
        }

        private string[] GetMcSmecas4(string[] spnfmi)
        {
            return null;
        }

        private string GetDtcabs(byte b0, byte b1, byte b2)
        {
            return null;
        }

        public static string[] GetTroubleFromFileabs(string code)
        {
            return null;
        }

        private string[] GetMcSmelc(string spnfmi)
        {
            return null;
        }

        /// <summary>
        /// GetDtc is overloaded by parameter count. There are versions taking one, two, three or
        /// four bytes, and the number of byte arguments at a call site decides which body runs.
        /// </summary>
        private string GetDtc(byte b0, byte b1, byte b2)
        {
            return null;
        }

        public static string[] GetTroubleFromFileEPB(string code)
        {
            return null;
        }

        private string[] GetMcSmALVALOR(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSmabs(string[] spnfmi)
        {
            return null;
        }

        private string GetDtcair(byte b0, byte b1, byte b2)
        {
            return null;
        }

        private string[] GetMcSmAGS(string dtc)
        {
            return null;
        }

        private string GetDtcPCU(byte b1, byte b2)
        {
            return null;
        }

        private string[] GetHexCode1(byte[] dtc)
        {
            return null;
        }

        private string[] GetMcSm1(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSm2(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSmvcu(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSmnbbm(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSmbcm(string[] spnfmi)
        {
            return null;
        }

        private string GetDtcPEPS(byte b0, byte b1, byte b2)
        {
            return null;
        }

        private string[] GetMcSmNanoBCU(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSmRetar(string[] spnfmi)
        {
            return null;
        }

        private string[] GetHexCode2(byte[] dtc)
        {
            return null;
        }

        private string[] GetMcSm3(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSm4(string[] spnfmi)
        {
            return null;
        }

        private string GetDtc(byte b0, byte b1, byte b2, byte b3)
        {
            return null;
        }

        private string[] GetMcSm5(string spnfmi)
        {
            return null;
        }

        private string[] GetMcSm6(string spnfmi)
        {
            return null;
        }

        private string GetDtc3(byte b1, byte b2)
        {
            return null;
        }

        private string[] GetMcSm7(string spnfmi)
        {
            return null;
        }

        private string GetDtc(byte b1, byte b2)
        {
            return null;
        }

        private string GetDtc4(byte b1, byte b2)
        {
            return null;
        }

        private string GetDtc(byte b1)
        {
            return null;
        }

        private string GetDtc5(byte high, byte low)
        {
            return null;
        }

        private string[] GetMcSm8(string dtc)
        {
            return null;
        }

        private string[] GetMcSm10(string dtc)
        {
            return null;
        }

        private string[] GetMcSm9(string dtc)
        {
            return null;
        }

        private string GetDtcbcm(byte b0, byte b1, byte b2)
        {
            return null;
        }

        private string[] GetMcSm11(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSm12(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSm13(string[] spnfmi)
        {
            return null;
        }

        private string[] GetMcSm14(string[] spnfmi)
        {
            return null;
        }

        /// <summary>
        /// GetDtc1 has a three-byte and a four-byte overload. The argument count selects between
        /// them, just as with GetDtc.
        /// </summary>
        private string GetDtc1(byte b0, byte b1, byte b2)
        {
            return null;
        }

        private string GetDtc1(byte b0, byte b1, byte b2, byte b3)
        {
            return null;
        }

        private string GetDtcNEW(byte b1, byte b2)
        {
            return null;
        }

        private string GetDtc2(byte b1, byte b2)
        {
            return null;
        }

        /// <summary>
        /// GetMcSm has two overloads: this one takes a string array, and a second further down
        /// takes a single string. The compiler picks one from the argument's static type.
        /// </summary>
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

        /// <summary>
        /// Static, so it can be called without a form instance. The DataTable it searches is passed
        /// in by the caller instead of being read from instance state.
        /// </summary>
        public static string[] GetTroubleFromFile(string code, string codetype, DataTable Filename)
        {
            return null;
        }

        /// <summary>
        /// Apart from its int return value, ls_nums and dtccode are ref parameters, so the caller's
        /// variables can be replaced. Callers should pass variables they expect to be overwritten.
        /// </summary>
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

        public void LoadTreeView(string VIN, DataTable dt)
        {
        }

        /// <summary>
        /// Static lookup that takes a file name string and declares a DataTable result. It can be
        /// called before any form exists.
        /// </summary>
        public static DataTable GetSingleFromFile(string Filenames)
        {
            return null;
        }

        /// <summary>
        /// Static helper taking a DataTable, a VIN and two further strings. Like its neighbour
        /// below, it works only on its arguments, not on instance fields.
        /// </summary>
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

        private void CreateListviewTable()
        {
        }

        private void FilterListview(string ecu)
        {
        }

        private void resetformshow()
        {
        }

        private void showralationmaterial(string ecu, string parts)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
        }

        private void DesTrouble(int ls_nums, byte[] VCUDTC, string state)
        {
        }

        private void ReaddtcNew()
        {
        }

        private void ChangeEcuPicture(string ECU, int ecustates)
        {
        }

        private void ShowinListNew(string ecutype)
        {
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void clearresult(int rt)
        {
        }

        /// <summary>
        /// Returns the ResponseError type nested in Class.DiagnosticClient, the same client type
        /// held in the static uds field. The byte sty is its only input.
        /// </summary>
        public Class.DiagnosticClient.ResponseError AbsESC_SecurityAccess(byte sty)
        {
            return default(Class.DiagnosticClient.ResponseError);
        }

        public static void Idetc1()
        {
        }

        private int ClearDTC()
        {
            return 0;
        }

        /// <summary>
        /// Has the same signature shape as AbsESC_SecurityAccess: one byte in and a
        /// DiagnosticClient.ResponseError out.
        /// </summary>
        public Class.DiagnosticClient.ResponseError Ebs_SecurityAccess(byte sty)
        {
            return default(Class.DiagnosticClient.ResponseError);
        }

        private void ClearallDTC()
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button_Click(object sender, EventArgs e)
        {
        }

        private void ZoomInPicture()
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void listView1_Click(object sender, EventArgs e)
        {
        }

        private void richTextBox1_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void DtcReadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
