using Newtonsoft.Json;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Eol.QKSWCWise13
{
    public class ZENLAROWise13TroubleCode : Form
    {
        private DataTable ls_TroubleData = null;
        private string[] version = new string[]
       {
         "1.06",
         "1.11",
         "1.30"
       };



        private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)null;
        private Panel groupBox1;
        private Button button4;
        private Button button3;
        private Button readtrouble;
        private Timer timer1;
        private Button exit;
        private System.Windows.Forms.ToolTip toolTip1;
        private ListView listView1;
        private ColumnHeader 故障码;
        private ColumnHeader 状态;
        private ColumnHeader 故障描述;
        private ColumnHeader xuhao;
        private ImageList imageList1;
        private GroupBox groupBox2;
        private ImageList imageList2;
        private ColumnHeader spn;
        private ColumnHeader fmi;
        private ColumnHeader mil;
        private ColumnHeader faultType;

        public ZENLAROWise13TroubleCode()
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

        private void AddData2(byte[] b)
        {
        }

        private void AddData(byte[] b)
        {
        }

        private void AddDataV106(byte[] b)
        {
        }

        private void AddDataV111(byte[] b)
        {
        }

        private void AddDataV130(byte[] b)
        {
        }

        private string GetDtc2(byte b1, byte b2)
        {
            string fault = "";
            for (int i = 0; i < this.ls_TroubleData.Rows.Count; i++)
            {
                int num = int.Parse(this.ls_TroubleData.Rows[i]["faultcode"].ToString().Trim());
                int num2 = int.Parse(this.ls_TroubleData.Rows[i]["faulttype"].ToString().Trim());
                if (num == b1 && num2 == (int)b2)
                {
                    return this.ls_TroubleData.Rows[i]["detail"].ToString();
                }
            }
            return fault;
        }

        public static string[] GetTroubleFromFile(string code, DataTable Filename, int faultType)
        {
            string fault = "";
            string spn = "";
            string fmi = "";
            string zt = "";
            string reverse = "";
            string text = code.Substring(0, 6);
            string text2 = code.Substring(6, 2);
            string text3 = code.Substring(8, 2);
            string text4 = code.Substring(10, 2);
            string text5 = code.Substring(12, 2);
            string text6 = code.Substring(14, 2);
            zt = FaultManager.GetFaultTypeDescription(faultType);
            reverse = FaultManager.GetFaultReverse(faultType);
            return new string[] { fault, spn, fmi, zt, reverse };
        }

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

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
