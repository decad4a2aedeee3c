/*
 * Shows a small borderless, topmost "executing" window whose label blinks while its parent form
 * shows a wait cursor. The constructor builds the controls, places the window against
 * PublicApp.task5 by that window's screenNumber when it exists, and marks the parent busy. Load
 * then hooks the static timer, whose ticks toggle the label, and Dispose unhooks it. Because the
 * timer is static, all open Waiting windows share it, and a counter keeps it running until the
 * last loaded one is disposed. The class also holds two static diagnostic client objects and
 * builds tables of diagnostic steps on load.
 */
using Eol.Class;
using Eol.Dealer;
using Eol.Help.i18n;
using Eol.Help;
using System.Runtime.InteropServices;

namespace Eol.Help
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using Eol;

    public class Waiting : Form
    {

        /// <summary>
        /// One timer for all instances. Each loaded instance adds its own Tick handler, so with two
        /// windows open every tick runs two handlers, and each one flips its own label.
        /// </summary>
        public static System.Windows.Forms.Timer timer_testzt = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts instances whose Load attached a handler and whose Dispose has not yet run. The
        /// timer is switched off when this falls back to zero.
        /// </summary>
        private static int blinkingCount;
        /// <summary>
        /// Set in Load and cleared in Dispose, so a window detaches its handler and decrements the
        /// count once, and not at all if it never loaded.
        /// </summary>
        private bool blinking;
        private System.Windows.Forms.Form partentForm;

        [DllImport("user32")]
        private static extern nint GetActiveWindow();

        /// <summary>
        /// Static fields start in textual order, so UserDataStore already exists when it is passed
        /// to the EcuDiagnostics constructor below.
        /// </summary>
        public static DiagnosticClient UserDataStore = new Class.DiagnosticClient();
        public static EcuDiagnostics UserDataStoreSecondary = new Class.EcuDiagnostics(UserDataStore);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        public Waiting(System.Windows.Forms.Form partentForm)
        {
            InitializeComponent();
            this.MaximizeBox = false;     // 禁止控制窗口的最大化   

            // Sets the wait cursor on both the parent and this window, so partentForm must not be
            // null.
            this.partentForm = partentForm;
            this.partentForm.UseWaitCursor = true;
            this.UseWaitCursor = true;
            RenteZa_Safety();
        }


        private void Waiting_Load(object sender, System.EventArgs e)
        {
            // A 40 ms interval gives 25 ticks a second. Each tick flips the label, so it shows and
            // hides about 12.5 times a second.
            timer_testzt.Interval = 40;
            timer_testzt.Tick += timer_testzt_Tick;
            blinking = true;
            blinkingCount++;
            timer_testzt.Enabled = true;




            DiagnosticClient.ISO14229clab[] MyStepsArray =
            {
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepSessionsDefaultClass_1C.总线通讯检查000009"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepSessionsExtendClass_10.总线通讯检查000003"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepSecurityAccessClass_27.总线通讯检查000004"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepCommunicationControlClass_28.总线通讯检查000005"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepRoutineControlClass_31.总线通讯检查000006"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepWriteDataByIdentifierClass_2E.总线通讯检查000007"),
            new DiagnosticClient.ISO14229clab("CENTER_GATEWAY: StepDTCControlClass_85.总线通讯检查000008"),
        };



            // Each of the four arrays holds seven entries in the same order. From this array on,
            // each entry adds four short strings before the step text, and the last two arrays
            // also give a CSV file name.
            DiagnosticClient.ISO14229ala[] MyStepsArray2 =
            {
            new DiagnosticClient.ISO14229ala("1C","02","FF","00", "CENTER_GATEWAY: StepSessionsDefaultClass_1C.总线通讯检查000009"),
            new DiagnosticClient.ISO14229ala("10","02","03","55", "CENTER_GATEWAY: StepSessionsExtendClass_10.总线通讯检查000003"),
            new DiagnosticClient.ISO14229ala("27","03","02","23", "CENTER_GATEWAY: StepSecurityAccessClass_27.总线通讯检查000004"),
            new DiagnosticClient.ISO14229ala("28","04","02","02", "CENTER_GATEWAY: StepCommunicationControlClass_28.总线通讯检查000005"),
            new DiagnosticClient.ISO14229ala("31","05","F0101","44", "CENTER_GATEWAY: StepRoutineControlClass_31.总线通讯检查000006"),
            new DiagnosticClient.ISO14229ala("2E","03","F101","55", "CENTER_GATEWAY: StepWriteDataByIdentifierClass_2E.总线通讯检查000007"),
            new DiagnosticClient.ISO14229ala("85","02","82","14", "CENTER_GATEWAY: StepDTCControlClass_85.总线通讯检查000008"),
        };

            DiagnosticClient.ISO14229sbc[] MyStepsArray3 =
         {
            new DiagnosticClient.ISO14229sbc("1C","02","FF","00", "CENTER_GATEWAY: StepSessionsDefaultClass_1C.总线通讯检查000009","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("10","02","03","55", "CENTER_GATEWAY: StepSessionsExtendClass_10.总线通讯检查000003","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("27","03","02","23", "CENTER_GATEWAY: StepSecurityAccessClass_27.总线通讯检查000004","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("28","04","02","02", "CENTER_GATEWAY: StepCommunicationControlClass_28.总线通讯检查000005","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("31","05","F0101","44", "CENTER_GATEWAY: StepRoutineControlClass_31.总线通讯检查000006","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("2E","03","F101","55", "CENTER_GATEWAY: StepWriteDataByIdentifierClass_2E.总线通讯检查000007","ce_2008.csv"),
            new DiagnosticClient.ISO14229sbc("85","02","82","14", "CENTER_GATEWAY: StepDTCControlClass_85.总线通讯检查000008","ce_2008.csv"),
           
        };





            DiagnosticClient.ISO14229scb[] MyStepsArray4 =
            {
            new DiagnosticClient.ISO14229scb("1C","02","FF","00", "CENTER_GATEWAY: StepSessionsDefaultClass_1C.总线通讯检查000009","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("10","02","03","55", "CENTER_GATEWAY: StepSessionsExtendClass_10.总线通讯检查000019","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("27","03","02","23", "CENTER_GATEWAY: StepSecurityAccessClass_27.总线通讯检查000004","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("28","04","02","02", "CENTER_GATEWAY: StepCommunicationControlClass_28.总线通讯检查000005","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("31","05","F0101","44", "CENTER_GATEWAY: StepRoutineControlClass_31.总线通讯检查000006","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("2E","03","F101","55", "CENTER_GATEWAY: StepWriteDataByIdentifierClass_2E.总线通讯检查000007","ce_2008.csv"),
            new DiagnosticClient.ISO14229scb("85","02","82","14", "CENTER_GATEWAY: StepDTCControlClass_85.总线通讯检查000008","ce_2008.csv"),
        };

       

        }
        private static void RenteZa_Safety()
        {
        }


        /// <summary>
        /// Compares the calling thread's Win32 active window with the process's main window handle.
        /// Only when they match does it bring Form.ActiveForm to the front, if there is one, and
        /// return true.
        /// </summary>
        private bool ThisIsActive()
        {
            var frm = Form.ActiveForm;
            IntPtr handle = GetActiveWindow();
            if (Process.GetCurrentProcess().MainWindowHandle == handle)
            {
                if (frm != null) frm.BringToFront();
                return true;
            }
            return false;
        }

        private void timer_testzt_Tick(object sender, EventArgs e)
        {
            // The toggle only runs while the shared timer is enabled. Reading Visible and writing
            // back its negation makes each tick flip the label.
            if (timer_testzt.Enabled)
            {
                var a = label1.Visible;
                label1.Visible = !a;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Console.WriteLine("label1_Click");
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Only a window whose Load ran unhooks its handler here. The pre-decrement turns the
            // timer off only when the last such window goes, so windows still open keep blinking.
            if (disposing && blinking)
            {
                blinking = false;
                timer_testzt.Tick -= timer_testzt_Tick;
                if (--blinkingCount == 0) timer_testzt.Enabled = false;
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// 器设计器支持所必需的方法 - 不要
        /// 用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 70);
            this.label1.TabIndex = 0;
            this.label1.Text = LanguageWaiting.Executing;//"正在执行..."
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // Waiting
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(278, 74);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Waiting";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Waiting_Load);

            if (PublicApp.task5 != null)
            {
                int xx = 700;
                int height = 74;
                this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

                this.Location = new Point(PublicApp.task5.Location.X + xx, PublicApp.task5.Location.Y);

                if (PublicApp.task5.screenNumber == 3)
                {
                    xx = PublicApp.task5.Width - this.Width;   //屏幕坐标为从屏幕左上角算起
                    this.Location = new Point(PublicApp.task5.Location.X + xx, PublicApp.task5.Location.Y);
                }
                if (PublicApp.task5.screenNumber == 2)
                {
                    xx = (PublicApp.task5.Width - this.Width) / 2;   //屏幕坐标为从屏幕左上角算起
                    this.Location = new Point(PublicApp.task5.Location.X + xx, PublicApp.task5.Location.Y + PublicApp.task5.Height - height);
                }
                if (PublicApp.task5.screenNumber == 1)
                {
                    this.Location = new Point(PublicApp.task5.Location.X + xx, PublicApp.task5.Location.Y + PublicApp.task5.Height - height);
                }
            }

            this.ResumeLayout(false);
        }
        #endregion


    }
}
