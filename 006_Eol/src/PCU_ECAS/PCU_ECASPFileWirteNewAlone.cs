/*
 * A Windows Forms form class that holds the state and the call surface for writing code and data
 * blocks to a controller through an Eol.Class.DiagnosticClient. Each diagnostic method takes the
 * client as a parameter and does not read a field, so the caller decides which connection each
 * call uses. Results come back through ResponseError or ErrorCode return values. They also come
 * back through ref parameters such as progress, USB/ECU flags and returned bytes, which update the
 * caller's own variables. Flash segments are described by FlashComponent values, and two native
 * seed2Key exports are imported through P/Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web;
using MdiTabStrip;

namespace Eol.PCU_ECAS
{
    public partial class PCU_ECASPFileWirteNewAlone : System.Windows.Forms.Form
    {
        public UpdatErrinfo uperr;
        /// <summary>
        /// Form-level byte buffer. The pcuecasaloneTesterOnline overloads and
        /// WritePCU_CodeAndDataAlone each take a parameter with the same name, which hides this
        /// field inside those methods, so code there must write this.phyLow to reach it.
        /// </summary>
        private byte[] phyLow;

        private Eol.eol_server.Service fw;
        /// <summary>
        /// Worker thread field. Code running on such a thread must send control updates back
        /// through Invoke or BeginInvoke, because WinForms controls may only be touched from the
        /// thread that created them.
        /// </summary>
        private System.Threading.Thread downThread;
        private DateTime lsdatetime;

        /// <summary>
        /// Imported with the Cdecl calling convention, so the caller cleans the stack as the native
        /// export expects. By default the seed string is marshaled as an ANSI char pointer. The
        /// byte[] key is passed as a pointer to the pinned array, so bytes the native side writes
        /// into it are visible to the caller afterwards. No length goes with it, so the caller must
        /// allocate the key array large enough beforehand.
        /// </summary>
        [DllImport("Dummyseeds17.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2Key(string seed, byte[] key);
        /// <summary>
        /// Same export name loaded from a second native library. EntryPoint keeps the native name,
        /// while the C# name seed2KeyD keeps the two imports distinct. Its arguments are marshaled
        /// the same way as seed2Key.
        /// </summary>
        [DllImport("Dummyseeds17D.dll", EntryPoint = "seed2Key", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint seed2KeyD(string seed, byte[] key);

        /// <summary>
        /// The explicit values 0, 1 and 2 let an integer flag be cast straight to this enum. An
        /// integer outside that range still casts without error but matches no named member.
        /// </summary>
        public enum FlshTypeS
        {
            Data = 0,
            Code = 1,
            Code_Data = 2
        }

        /// <summary>
        /// Describes one flash segment; an array of these goes to WritePCU_CodeAndDataAlone.
        /// Because this is a struct, setting a property through an array element such as
        /// ftp[0].length changes the element itself. Copying the element into a local first and
        /// changing the local leaves the array untouched.
        /// </summary>
        public struct FlashComponent
        {
            public string address
            {
                get;
                set;
            }

            /// <summary>
            /// Unsigned, so a segment length cannot be negative. In unchecked arithmetic,
            /// subtracting past zero wraps to a very large value and does not go below zero.
            /// </summary>
            public uint length
            {
                get;
                set;
            }

            public int pageMark
            {
                get;
                set;
            }

            public int pageStart
            {
                get;
                set;
            }

            /// <summary>
            /// Array properties hold references. Copying a FlashComponent copies only the
            /// reference, so both copies share the same routine bytes and see each other's changes
            /// to them.
            /// </summary>
            public byte[] routineRecord
            {
                get;
                set;
            }

            public byte[] routineVerify
            {
                get;
                set;
            }

            public string block
            {
                get;
                set;
            }
        }

        private byte[] pfile;
        private int i;
        private int pg;
        private string[] PfileLines;
        private string eightnumbersvin;
        private string engineserialnumber;
        private string ls_pfileno;
        private string lscph, lsreason;
        private string lsPfilePath;



        /// <summary>刷写指示位 1代码 2数据 12代码+数据 </summary>
        private int flahwrite;

        private int FlashType; //标定类型



        public PCU_ECASPFileWirteNewAlone()
        {
             
        }

        private void exit_Click(object sender, System.EventArgs e)
        {
        }

        private void w_pfile_wirte_Load(object sender, System.EventArgs e)
        {
        }

        private void save_Click(object sender, System.EventArgs e)
        {
        }

        private void closed2(Eol.Class.Flash.ErrorCode err)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void btll1_Click(object sender, EventArgs e)
        {

        }

        private void SetFiles(string paths)
        {
           
        }


        private Eol.Class.Flash.ErrorCode ec;
        private Eol.Class.Flash.ErrorCode errcode;
        /// <summary>保存修次 下载标定</summary> 
        private void save2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>匹配软件版本并 下载标定 </summary> 
        private void downloadSobFile()
        {
           
        }

        string packageerrtimes;
        ulong timers;


        private void UpdataProgress1(int bPrograss)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
           
        }

        private void button3_Click(object sender, EventArgs e)
        {
           
        }
     
        private void button3_Click_1(object sender, EventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
         

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }


        private void button4_Click(object sender, EventArgs e)
        {
        }

        #region 刷写

        /// <summary>
        /// pcuecas alone诊断仪在线
        /// </summary>
        /// <param name="UsbFlag">USB状态</param>
        /// <param name="EcuFlag">ECU状态</param>
        public void pcuecasaloneTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte[] phyLow)
        {
        }
        /// <summary>
        /// pcuecas alone诊断仪在线
        /// </summary>
        /// <param name="UsbFlag">USB状态</param>
        /// <param name="EcuFlag">ECU状态</param>
        public void pcuecasaloneTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte IAMTbaud, byte[] phyLow)
        {
            
        }

        /// <summary>
        /// 博世安全访问服务SecurityAccess0x27:07/05-08/06seed-key
        /// </summary>
        public Eol.Class.DiagnosticClient.ResponseError Ixdalin_SecurityAccess_619(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }

        /// <summary>
        /// PCUECAS安全访问服务SecurityAccess0x27:07/05-08/06seed-key
        /// </summary>
        public Eol.Class.DiagnosticClient.ResponseError PCU_ECAS_SecurityAccess_Renvalio(byte AccMode, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }


        /// <summary>
        /// 擦除Flash31:0x55-0x67
        /// </summary>
        /// <param name="flag">1代码2数据3code+data</param>
        public Eol.Class.DiagnosticClient.ResponseError PCUEraseMemory(byte flag, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }


        /// <summary>
        /// 校验memory：0x31
        /// </summary> 
        public Eol.Class.DiagnosticClient.ResponseError CheckMemory(byte index, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }

        /// <summary>
        /// DXXX请求下载服务:34
        /// </summary>
        /// <param name="StartAddress">起始地址</param>
        /// <param name="Size">源文件大小</param>
        /// <param name="ReturnByte">返回数据</param>
        /// <param name="uds">UDS协议</param>
        public Eol.Class.DiagnosticClient.ResponseError IxdalinRequestDownload_E6(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }
        /// <summary>
        /// Request Down，填入压缩bool参数
        /// </summary>
        public Eol.Class.DiagnosticClient.ResponseError IxdalinRequestDownload_E6_Compress(byte[] StartAddress, byte[] Size, ref byte[] ReturnByte, Eol.Class.DiagnosticClient uds)
        {
            return default;
        }

        /// <summary>
        /// DXXX会话更改DefaultSession（Extendsession)
        /// </summary>
        /// <param name="type">1:Default,3:Extend,4:SW,7:FBL_secondary,40:FBL,6:F186</param>
        public bool SessionLx(byte type, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        /// <summary>
        /// 对发送的首帧/连续帧/签收帧第二字节补充0xcc
        /// </summary>
        /// <param name="buffer">数据缓冲区</param>
        public void VCUSendConsecutiveFrameDeal(byte[] buffer, int sleeps30, double SendSleepTime, Eol.Class.DiagnosticClient uds, byte[] skipFramePattern)
        {

        }

        /// <summary>
         /// 软件写VIN号F199:2E
         /// </summary>
        public int writeF199(Eol.Class.DiagnosticClient uds)
        {
            int readid = 0;
            return readid;
        }
        
        /// <summary>
        /// 0xF198写维修日期F198:2E
        /// </summary>
        public int writeF198(Eol.Class.DiagnosticClient uds)
        {
            int readid = 0;
            return readid;
        }


     
        /// <summary>
        /// DXXX会话更改DefaultSession（Extendsession)
        /// </summary>
        /// <param name="type">0x10:Default,0x03:Extend,0x04,0x02,0x01</param>
        public bool Session(byte type, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        /// <summary>
        /// 收发数据-跳过第一字节
        /// </summary>
        /// <param name="skipFirstByte">跳过字节的值</param>
        /// <param name="maxReadTimes">读取次数</param>
        /// <param name="timeout">超时时间(单位秒)</param>
        /// <param name="readParam">配置参数(0-不接收数据0x22,1-接收成功等于结果0X62,2-接收成功不等于结果0X62,5-接收直到报错)</param>
        /// <param name="uds">UDS</param>
        public byte[] ReadSingleFrameSkipByte(byte skipFirstByte, int maxReadTimes, double timeout, int readParam, Eol.Class.DiagnosticClient uds)
        {
            return null;
        }

        /// <summary>
        /// 单帧数据处理
        /// </summary>
        public byte[] BeginReadSingleFrameDealSingle(double TimeOutSecend, int Time, Eol.Class.DiagnosticClient uds, byte[] skipFramePattern)
        {
            return null;
        }
     

        /// <summary>
        /// 重启ECUMode=01/02/03
        /// </summary>
        /// <param name="type">01,02,03</param>
        public bool ECUReset(byte type, byte TimeLen, Eol.Class.DiagnosticClient uds)
        {
            return true;
        }

        #endregion
        /// <summary>
        /// 刷写PCU及数据
        /// </summary>
        /// <param name="PFileName">路径</param>
        /// <param name="per">进度</param>
        /// <param name="uds">UDS协议</param>
        public Eol.Class.Flash.ErrorCode WritePCU_CodeAndDataAlone(string[] PFileName, ref int per, Eol.Class.DiagnosticClient uds, ref Eol.Class.Flash.ErrorCode ecode, int type, ref string packagegetinto76times, FlashComponent[] ftp, byte[] phyLow)
        {
            return default;
        }


   
        /// <summary>
        /// The diagnostic methods in this class take their client as an argument, so this field
        /// does not reach them unless a caller passes it in explicitly.
        /// </summary>
        public Eol.Class.DiagnosticClient addalone_uds;
        public int pcuecasalone_Channel = 0;

        bool pcuecasalone_setauto = false;
        /// <summary>
        /// nint is the native-sized integer, so these handles are 32 bits in a 32-bit process and
        /// 64 bits in a 64-bit one. Each starts at 0, which equals INVALID_HANDLE_VALUE as set
        /// below, so a new form compares as holding no open handle.
        /// </summary>
        public nint hDevice = 0;
        public nint hWrite = 0;
        public nint hRead = 0;
        public uint ls_usb = 0;
        public uint ls_cbcu = 0;
        string type;  //区别客户代码的标识 

        nint INVALID_HANDLE_VALUE = IntPtr.Zero;
        public bool IsSP = false;
        public bool IsAMT = false;
        public Byte IsRepeatByte = 0X00;
        public bool IsRepeat = false;
        public int ls_countindex;
        public int ls_count = 0;



        /// <summary>
        /// Two separate list fields plus a single current HexFileAnalysis entry. Reference fields
        /// start as null, so both lists must be assigned before any Add or enumeration, or a
        /// NullReferenceException follows.
        /// </summary>
        List<Eol.Class.Flash.HexFileAnalysis> youxiaoshuju;
        List<Eol.Class.Flash.HexFileAnalysis> youxiaoshuju1;
        Eol.Class.Flash.HexFileAnalysis shujupage;
        public void shujupagefangfa(List<Eol.Class.Flash.HexFileAnalysis> source, int flag, int start, int len)
        {
           
        }



        /// <summary>
        /// Standard designer disposal. The component container is released only when disposing is
        /// true, meaning a call from Dispose() rather than from the finalizer. The null check
        /// covers a form whose container was never created. base.Dispose then releases the window
        /// handle and the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {components.Dispose();}
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container for non-visual components; the Dispose override releases whatever has been
        /// added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button save;
        private Button exit;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private Eol.Class.DataGridView2 dataGridView21;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and declares its own Timer,
        /// which would make the bare name ambiguous. This Timer raises Tick on the UI thread
        /// through the message loop, so its handlers may touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private void InitializeComponent()
        {
        }

        Panel panel2;
        Label label3;
        TextBox textBox1;
        Button save2;
        Button btll1;
        Label label4;
        TextBox tb_pfiles;
        Panel panel5;
        CheckBox checkBox1;
        Button exit2;
        TabPage tabPage2;
        Label lb_ts;
        private Label bfb;
        private Label usetime1;
        ProgressBar progressBar1;
        ListView listView1;
        ColumnHeader pfileno;
        ColumnHeader filename;
        ImageList imageList1;
        Button button1;
        Button button2;
        ColumnHeader datetime;
        private RadioButton datecode;
        private RadioButton dateset;
        ColumnHeader size;
        Label lb_state;
        private RadioButton datacode2;
        private RadioButton datset2;
        private Label label1;
        private Button button3;
        private Label label2;
        private Button button4;
    }
   
}
