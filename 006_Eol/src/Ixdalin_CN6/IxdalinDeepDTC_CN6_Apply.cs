/*
 * A Windows Forms dialog that declares the state and handlers for an ECU-related workflow: two web
 * service clients, three worker threads, two timers, a progress bar, input text boxes and an
 * imported native seed-to-key function. As shown, every method body is empty or returns a constant
 * default (0 or null), so no call changes fields or controls. Each method is marked NoInlining, so
 * the JIT keeps every one as a separate call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Eol.Ixdalin_CN6
{
    public partial class IxdalinDeepDTC_CN6_Apply : Form
    {
        /// <summary>
        /// Static, so one client is created when the type initializes and is shared by every
        /// instance of this form.
        /// </summary>
        private static eol_server1.Service gs = new eol_server1.Service();
        private Thread uploadcanmessage;
        private Thread Computermessage;
        /// <summary>
        /// Holds memory and CPU readings in the nested Computerstates type; nothing is assigned
        /// here, so it stays null until set.
        /// </summary>
        private Computerstates cpp;
        public UpdatErrinfo uperr;
        private eol_server.Service fw;
        private int FlashType;
        private int pg;
        private Thread downThread;
        private string[] PfileLines;
        private Eol.Class.Flash.ErrorCode ec;
        private Eol.Class.Flash.ErrorCode errcode;
        private DateTime lsdatetime;
        private ulong timers;
        private string ls_pfileno;
        private string lscph;
        private string lsreason;
        private int cstimes;
        private int Currcstimes;
        private int counter;
        private string edc17;
        private string ecu868;
        private byte[] errbyte;
        private string getnewpf;
        private string cjh;
        private DateTime dtapply;
        private string packageerrtimes;
        /// <summary>
        /// Has no initializer, so it holds the IntPtr default until something assigns it.
        /// </summary>
        private IntPtr INVALID_HANDLE_VALUE;
        private string FlashMemory;
        private IContainer components;
        private Button bt_up;
        private RadioButton datset2;
        private System.Windows.Forms.Timer timer1;
        private Label lb_state;
        private Label usetime1;
        private ProgressBar progressBar1;
        private Label bfb;
        private System.Windows.Forms.Timer timer2;
        private Label label1;
        private RadioButton datacode2;
        private Label label6;
        private Label label8;
        private Label label9;
        private TextBox tb_cjh;
        private Label label10;
        private TextBox tb_currpf;
        private TextBox tb_jxh;
        private TextBox tb_sw;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label4;
        private TextBox tb_fdjh;
        private NumericUpDown tb_licheng;
        private Label label3;
        private Label label5;
        private TextBox tb_fdjtm;
        private Button button1;
        private Label label12;
        private TextBox textBox1;
        private GroupBox groupBox3;
        private TextBox textBox2;
        private Label label2;
        private Button button2;
        private TextBox textBox3;
        private GroupBox groupBox4;
        private TextBox textBox4;
        private Label label22;
        private Label label21;

        /// <summary>
        /// The library is loaded from this absolute path on the first call, not when the form
        /// loads; if the file is missing, that first call throws DllNotFoundException. The byte
        /// arrays are blittable, so they are pinned and passed as pointers, and anything the native
        /// code writes into key or byteLengthOfKey is visible to the caller after return. The uint
        /// result is the native function's return value.
        /// </summary>
        [DllImport("C:\\Windows\\SeedNKeyXcp.dll", EntryPoint = "XCP_ComputeKeyFromSeed")]
        public static extern uint XCP_ComputeKeyFromSeed(byte requestedPrivilege, byte byteLengthSeed, byte[] seed, byte[] byteLengthOfKey, byte[] key);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IxdalinDeepDTC_CN6_Apply()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void datacode2_CheckedChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closed2(Eol.Class.Flash.ErrorCode err)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Uploadcan()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void computer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_up_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// UsbFlag and EcuFlag are passed by ref so the callee could update the caller's variables;
        /// as shown, neither is changed and dex and firdata are not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnlineSubStandardFrameCCP(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IxdalinTesterOnlineSubStandardFrameXCP(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata)
        {
        }

        /// <summary>
        /// Static, so it can be called without a form instance; errlog is by ref so the callee
        /// could replace the caller's array. As shown it returns 0 for any AccMode and leaves
        /// errlog unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetSeedUnlock(byte AccMode, ref byte[] errlog)
        {
            return 0;
        }

        /// <summary>
        /// Plain holder for readings kept as strings, except cpuusedpertotal, which is a nullable
        /// float so a missing reading can stay null rather than 0.
        /// </summary>
        private class Computerstates
        {
            public string totalmemory;
            public string usedmemory;
            public float? cpuusedpertotal;
            public string cputotal;

            public string computertest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void downloadSobFile()
        {
        }

        /// <summary>
        /// Returns null for any input as shown, so a caller that indexes the result must check for
        /// null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] decomzip(byte[] zipData, string password)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever lines are passed, including an empty or null array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<byte[]> ReadDataFromMemory(string[] data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IxdalinPFileWirte_At_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null, so anything shown in a text box from this result appears empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ReadSACVIN()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadData()
        {
        }

        /// <summary>
        /// Receives the progress value but, as shown, does not touch progressBar1 or bfb.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdataProgress1(int bPrograss)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer2_Tick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button1_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button2_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button2_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The disposing flag is true when called through Dispose() and false when called from a
        /// finalizer, the usual signal for whether managed members such as components may be
        /// released.
        /// </summary>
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
