/*
 * A Windows Forms dialog that declares storage for trouble-code data (two DataTables and two byte
 * arrays) and a list view with image lists, buttons, a timer and a check box. The constructor only
 * runs InitializeComponent, whose body is empty, so no control is created and every field stays
 * null. Every handler and helper has an empty body or returns null or its type's default, so
 * nothing here reads, fills or displays data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Eol.PCU_ECAS
{
    public class PCU_ECASTroubleCode : Form
    {
        private System.Data.DataTable ls_TroubleData;
        private byte[] ffd;
        private byte[] ls_Dtcs;
        private System.Data.DataTable Dt_FFDSingle;
        /// <summary>
        /// Starts null, and nothing in this class assigns it.
        /// </summary>
        private IContainer components = null;
        private Panel groupBox1;
        private Button button4;
        private Button button3;
        private Button readtrouble;
        private Timer timer1;
        private Button exit;
        private ToolTip toolTip1;
        private ListView listView1;
        private ColumnHeader 故障码;
        private ColumnHeader 状态;
        private ColumnHeader 故障描述;
        private ColumnHeader columnHeader1;
        private ImageList imageList1;
        private GroupBox groupBox2;
        private ImageList imageList2;
        private ColumnHeader 闪码;
        private ColumnHeader dfc;
        private CheckBox checkBox1;
        private ColumnHeader columnHeader3;
        private Button button1;
        private ColumnHeader columnHeader2;

        public PCU_ECASTroubleCode()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void ReadTroubleCode()
        {
        }

        private void CreateTroubleData()
        {
        }

        private void AddData(byte[] b, int decnums, string state, int image)
        {
        }

        /// <summary>
        /// Returns default(string), which is null, for any three bytes.
        /// </summary>
        private string ReadDTCSnapshotRecord(byte hsnop, byte msnop, byte lsnop)
        {
			return default(string);
        }

        private void AddData2(byte[] b, int decnums, string state, int image)
        {
        }

        private string GetDtc(byte b1, byte b2)
        {
            // Returns null for any pair of bytes, so callers get no code text from it.
            return null;
        }

        private string GetDtc2(byte b1, byte b2)
        {
            return null;
        }

        public static string ByteToString(byte[] lschar)
        {
            return null;
        }

        /// <summary>
        /// Static, so it can be called without a form instance; it returns null whatever code, type
        /// or table is passed.
        /// </summary>
        public static string[] GetTroubleFromFile(string code, string codetype, System.Data.DataTable Filename)
        {
            return null;
        }

        /// <summary>
        /// Nothing in this class subscribes it to an event, and its body is empty, so loading the
        /// form runs nothing here.
        /// </summary>
        private void w_troublecode_Load(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void exit_Click(object sender, EventArgs e)
        {
        }

        private string GetIDSM(string ids, System.Data.DataTable sdt)
        {
            return default(string);
        }

        private string GetFFDSingleName(string singleID)
        {
            return default(string);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
		}

        private void button1_Click_1(object sender, EventArgs e)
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
