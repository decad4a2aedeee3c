/*
 * Defines a Windows Forms dialog that keeps its state in fields: static line and result strings
 * shared by every instance, a thread reference, error-code fields, and its own ALVALOR_Main
 * created at construction. Its two buttons route to click handlers, and construction goes through
 * InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using static Eol.Class.Flash;

namespace Eol.ALVALOR
{
    public class ALVALOR_DATAnew : Form
    {
        private Thread callibratesas;
        private byte[] DiagLearningState;
        /// <summary>
        /// Because they are static, these six sLine/result pairs are shared by all dialog instances
        /// and outlive any one form; each starts as an empty string rather than null.
        /// </summary>
        public static string sLine1 = "", result1 = string.Empty, sLine2 = "", result2 = string.Empty, sLine3 = "", result3 = string.Empty, sLine4 = "", result4 = string.Empty, sLine5 = "", result5 = string.Empty, sLine6 = "", result6 = string.Empty;
        private ErrorCode errcode;
        private RECU.RECUMain.ResponseError CHECKERROR;
        int ret;
        /// <summary>
        /// This field initializer builds a new ALVALOR_Main each time the dialog is constructed,
        /// before the constructor body runs.
        /// </summary>
        private ALVALOR_Main ebsm = new ALVALOR_Main();
        private System.ComponentModel.IContainer components;
        private Button exit2;
        private Button save2;
        private Label label1;
        private Label label2;

        /// <summary>
        /// Field initializers, including the ALVALOR_Main one, run before InitializeComponent here,
        /// so they cannot depend on the controls existing.
        /// </summary>
        public ALVALOR_DATAnew()
        {
            InitializeComponent();
        }

        public void ALVALOR_DATA_Load(object sender, EventArgs e)
        {
        }

        private static void Thread1()
        {
        }

        public void save2_Click(object sender, EventArgs e)
        {
        }

        protected void senddata1()
        {
        }

        public void sendAdata()
        {
        }

        public void sendBdata()
        {

        }

        public void sendCdata()
        {
        }

        public void sendDdata()
        {
        }

        public void sendEdata()
        {


        }

        public void sendFdata()
        {


        }

        public void Idetc()
        {
        }

        public void FINISH()
        {
        }

        public void alight()
        {


        }

        private void exit2_Click(object sender, EventArgs e)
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
