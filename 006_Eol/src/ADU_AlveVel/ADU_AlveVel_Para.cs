/*
 * Holds a Windows Forms parameter screen and the diagnostic helper it writes through. The form
 * declares its controls as fields, and in ADU_WritePara it sends one identifier-and-payload pair
 * from a NormalData to ADU_AlveVel_UDS.WriteDID. That write is gated by an Ini setting, and the
 * outcome is recorded in a signlist string and, on success, in an Ini timestamp. ADU_AlveVel_UDS
 * groups diagnostic services into regions: session control, security access, read and write by
 * identifier, routine control, DTC read and clear, and ECU reset. It reports results either as
 * ResponseError values or as int codes, where 3 marks success, matching ResponseError.成功.
 */
using Eol.Class;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace Eol.ADU_AlveVel
{
    public partial class ADU_AlveVel_Para : Form
    {
        SetCtrl setc;
        string DBConfigFilePath;
        string[] Ls_lines;
        bool opflag = false;
        DateTime lsdatetime;
        private System.ComponentModel.IContainer components;
        private Button button1;
        private TextBox tb_pfiles;
        private ListView listView1;
        private ColumnHeader pfileno;
        private ColumnHeader datetime;
        private ColumnHeader size;
        private ColumnHeader filename;
        private Button button2;
        private Button button3;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Button button10;
        private Button button12;
        private GroupBox groupBox1;
        private GroupBox groupBox12;
        private Panel dynPanelTop;
        private Panel dynPanel;
        private Panel dynBar;
        private PictureBox pbloading;
        private TabPage tabPage3;
        private GroupBox groupBox10;
        private TextBox textBox6;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox2;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private Button button15;
        private Label label6;
        private PictureBox pictureBox1;

        public ADU_AlveVel_Para()
        {
            InitializeComponent();
        }

        private void HRADAS_Para_Load(object sender, EventArgs e)
        {
      
        }

        private void InitVehicleConfig()
        {
           
        }


        private static string BuildControlName(XmlNode xn1)
        {
            return null;
        }

        private static ParamInfo ParseControlName(string name)
        {
            return null;
        }

        private static byte[] DIDStringToBytes(string did)
        {
            return null;
        }

        private static int ReadRawInt(byte[] data, ParamInfo pi)
        {
            return 0;
        }

        private static string ReadAsciiString(byte[] data, ParamInfo pi)
        {
            return null;
        }

        private static string ReadHexString(byte[] data, ParamInfo pi)
        {
            return null;
        }

        private static byte CombineRawToByte(byte current, int raw, int startbit, int bitlen)
        {
            return 0;
        }

        private static void WriteIntBE(byte[] payload, int begin, int len, int raw)
        {
        }

        private static double RawToPhysical(double raw, double b, double c)
        {
            return 0;
        }

        private static int PhysicalToRaw(double physical, double b, double c)
        {
            return 0;
        }

        private static double GetComboRawValue(ComboBox combo)
        {
            return 0;
        }

        private static void SetComboByRawValue(ComboBox combo, double rawValue)
        {
        }
        private void CollectControls(out Dictionary<string, List<Control>> groups, out Dictionary<Control, ParamInfo> infoMap)
        {
            groups =  null;
            infoMap = null;
        }


        private static byte[] BuildPayload(List<Control> controls, Dictionary<Control, ParamInfo> infoMap)
        {
            return null;
        }
        private void GenerateParamControls()
        {
        }

        private void AddParamControl(XmlNode xn1, Panel target, int labelX, int ctrlX, int y, Font labelFont, Color labelFore)
        {
        }
 



        private void button1_Click(object sender, EventArgs e)
        {
        }
        void SetFiles(string paths)
        {
        }
        private void button2_Click(object sender, EventArgs e)
        {
        }

        private ADU_AlveVel_UDS uds2 { get { return null; } }

        private void button10_Click(object sender, EventArgs e)
        {
        }

        private void button12_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes only the first NormalData in nds, using its DidBytes as the identifier and its
        /// data as the payload, so nds must hold at least one element and any later entries are
        /// ignored. The WriteDID code is returned unchanged, and signlist receives exactly one
        /// character per call: "4" when the code is 3 and "5" for every other code.
        /// </summary>
        int ADU_WritePara(NormalData[] nds, out string signlist)
        {
            signlist = "";
            // Returns 3 without sending anything when the "ReadStep" key in section
            // "ADU_AlveVel_Para" holds exactly "False". Any other value, a missing key included,
            // lets the write go ahead. Callers therefore see the success code even though no write
            // happened.
            if (Ini.getString("ADU_AlveVel_Para", "ReadStep") == "False")
                return 3;
            // The result is kept in rest so that the same value drives both the signlist marker
            // and the return, and the two can never disagree.
            var rest = uds2.WriteDID(nds[0].DidBytes, nds[0].data);
            if (rest == 3)
            {
                signlist += "4";
                // Only a code of 3 overwrites the ReadUID key in section UpLoad, storing the
                // current local time as HH:mm:ss behind a fixed text prefix; a write at 14:05:09
                // stores the prefix followed by 14:05:09.
                Ini.putString("UpLoad", "ReadUID", DateTime.Now.ToString("铠甲工程师HH:mm:ss"));
            }
            else
                signlist += "5";
            // Signlist folds every non-success code into "5", so a caller that must tell a send
            // failure (1) from a write failure (2) has to read this return value.
            return rest;
        }



        private void button15_Click(object sender, EventArgs e)
        {
        }


        void ReactivContr(int id)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        public ushort ComputeChecksum(byte[] data)
        {
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        void InitializeComponent()
        {
        }


  
        #endregion

        /// <summary>
        /// Plain data holder with public fields and no logic; CollectControls yields one instance
        /// per Control through infoMap, and the read, write and conversion helpers take it as their
        /// layout argument.
        /// </summary>
        private class ParamInfo
        {
            public string DID;
            public string BaseDID;
            public int ByteLen;
            public int Begin;
            public int Len;
            public bool IsBitField;
            public int StartBit;
            public int BitLen;
            public string Type;
            public double Factor;
            public double Offset;
        }

        /// <summary>
        /// Carries one write request, and ADU_WritePara passes exactly this pair of arrays to
        /// WriteDID.
        /// </summary>
        private class NormalData
        {
            public byte[] DidBytes;
            public byte[] data;
            public string Text;

            public NormalData(int dlen)
            {
            }

            public NormalData()
            {
            }
        }
    }
    public partial class ADU_AlveVel_UDS
    {
        /// <summary>
        /// Result codes shared by the diagnostic services: 0x00 to 0x03 cover the local read, send,
        /// write and success outcomes, and the higher values name response conditions.
        /// </summary>
        public enum ResponseError
        {
            写入失败 = 0x02,
            读取失败 = 0x00,
            发送失败 = 0x01,
            成功 = 0x03,
            错误ID = 0x7E,
            当前Session不支持ID服务 = 0x7F,
            出现错误的服务ID = 0x2E,
            条件不正确 = 0x22,
            请求超出范围 = 0x31,
            安全认证过期 = 0x33,
            /// <summary>
            /// This member has the same value, 0x31, as 请求超出范围, so a code of 0x31 compares equal to
            /// both names and ToString may print either one.
            /// </summary>
            请求ID范围错误 = 0x31
        }

        /// <summary>
        /// Being static, one DiagnosticClient is created along with the type and shared by every
        /// ADU_AlveVel_UDS instance in the process.
        /// </summary>
        public static Eol.Class.DiagnosticClient SharedUds = new Eol.Class.DiagnosticClient();
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        IntPtr INVALID_HANDLE_VALUE;
        int HRChannel;
        public static bool HRreadpvalve = false;
        #region 01、车辆设备是否在线调用_Globalslj
        public ADU_AlveVel_UDS(Eol.Class.DiagnosticClient uds)
        {
        }

        public void AlveVel_ADUTesterOnline(ref uint UsbFlag, ref uint EcuFlag)
        {
        }
        public void AlveVel_ADUTesterOnline(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud)
        {
        }

        void SendRequest(byte[] data)
        {
        }
        #endregion

        #region 10_诊断会话控制
        public ResponseError Session(byte s)
        {
            return ResponseError.读取失败;
        }
        #endregion

        #region 27_安全等级解锁
        /// <summary>
        /// 安全等级解锁
        /// </summary>
        /// <param name="level">等级</param>
        public ResponseError SecurityAccess(byte level)
        {
            return ResponseError.读取失败;
        }
        public static byte[] ComputeUnlockKey(byte[] seed8)
        {
            return null;
        }
        private static byte[] ExpandSeed4(byte[] seed, int off)
        {
            return null;
        }
        public static bool SelfTestUnlockKey()
        {
            return true;
        }
        #endregion

        #region 22_读数据标识符
        /// <summary>
        /// ReadDID and ReadDataByIdentifier make the identical countbyte call with the same fixed
        /// arguments and pass both its result and its data straight back, so they are
        /// interchangeable; a change to one should be mirrored in the other.
        /// </summary>
        public int ReadDID(byte[] did, out byte[] data)
        {
            return countbyte(did, 3, SetBottom: false, 100, 100, out data);
        }
        public int ReadDataByIdentifier(byte[] did, out byte[] data)
        {
            int result = countbyte(did, 3, SetBottom: false, 100, 100, out data);
            return result;
        }

        #endregion

        #region 2E_写数据标识符
        /// <summary>
        /// ADU_WritePara treats a return of 3 from this method as success and every other value as
        /// failure.
        /// </summary>
        public int WriteDID(byte[] did, byte[] payload)
        {
            return 0;
        }
        #endregion


        #region 31_例程控制及状态查询
        public int RoutineControl(ushort rid, byte ctrlType, byte[] option, out byte[] status)
        {
            status = null;
            return 0;
        }
        #endregion

        public int ReadDTC(out byte[] dtc)
        {
            dtc = null;
            return 0;
        }
        public int ClearDTC(out byte[] resp)
        {
            resp = null;
            return 0;
        }
        public ResponseError ECUReset(byte type)
        {
            return ResponseError.读取失败;
        }
    }
}
