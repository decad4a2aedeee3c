/*
 * Window for creating or editing one repair order. It keeps the order's progress in private
 * fields: the mode, the current stage, whether the pre-repair controls are locked, and the
 * operator and read time for the readings before and after the repair. It also holds the USB
 * device handles and a diagnostic client shared by every instance. To edit a record, a caller
 * constructs the form and then calls OutEditRecord, which turns the record into a RepairData and
 * switches the mode to Edit. The outcome is exposed through ResultData, and IsSaved is derived
 * from it.
 */
using Eol.Class;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Eol.QiTa
{
    public class RepairOrderForm : Form
    {
        private FormMode _mode;
        private RepairData _editData;
        /// <summary>
        /// A HashSet, so membership checks take constant time and an order number that appears
        /// twice is stored only once.
        /// </summary>
        private HashSet<string> _existingOrderNos;
        private bool _orderCreated;
        /// <summary>
        /// Kept as a DateTime, apart from the string read times below, so it can be compared and
        /// used in arithmetic without parsing.
        /// </summary>
        private DateTime _preRepairReadTime;
        private RepairStage _currentStage;
        private bool _preRepairLocked;
        private string _beforeOperator;
        private string _afterOperator;
        private string _beforeReadTime;
        private string _afterReadTime;

        private uint ls_usb;
        private uint ls_cbcu;
        public IntPtr hDevice;
        public IntPtr hWrite;
        public IntPtr hRead;
        private IntPtr INVALID_HANDLE_VALUE;
        private int Channel;
        /// <summary>
        /// Static and created when the type initializes, so every RepairOrderForm, and any code
        /// using RepairOrderForm.uds, talks through the same DiagnosticClient. Connection state
        /// left by one form is still there for the next.
        /// </summary>
        public static DiagnosticClient uds = new DiagnosticClient();
        private string PhysicalID;

        /// <summary>
        /// Container for designer-created components. It is released in Dispose and may be null
        /// when no such component exists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panelTop;
        private Label label1;
        private TextBox txtOrderNo;
        private Button btnCreateOrder;
        private Label label2;
        private TextBox txtVIN;
        private Button btnReadVIN;
        private GroupBox groupBox1;
        private Button btnReadBefore;
        private TextBox txtCALIDBefore;
        private TextBox txtCVNBefore;
        private Label label4;
        private Label label3;
        private GroupBox groupBox2;
        private Button btnReadAfter;
        private TextBox txtCALIDAfter;
        private TextBox txtCVNAfter;
        private Label label6;
        private Label label5;
        private Panel panelBottom;
        private Panel panelContent;
        private Button btnModify;
        private Button btnClose;
        private Panel panelStatus;
        private Label lblStatusTitle;
        private Label lblStatus;
        private Label lblOperatorTitle;
        private Label lblOperator;

        /// <summary>
        /// Only the form can assign it. IsSaved reads it, so a null value means the form produced
        /// no result.
        /// </summary>
        public RepairData ResultData { get; private set; }

        public RepairOrderForm(List<string> existingOrderNos)
        {
        }
        public RepairOrderForm(RepairData data, FormMode mode)
        {
        }

        /// <summary>
        /// Constructor for a new order when no order numbers are given (the record manager's add and
        /// double-click; an edited record comes through OutEditRecord).
        /// </summary>
        public RepairOrderForm() : this(new List<string>())
        {
        }

        /// <summary>
        /// True once the form has built its result (ResultData), i.e. the order was saved.
        /// </summary>
        public bool IsSaved
        {
            // Computed from ResultData rather than stored, so it can never disagree with it. It
            // stays false until ResultData is assigned.
            get { return ResultData != null; }
        }

        /// <summary>
        /// Takes a record of the record manager (ORDER_NO, VIN, CREATE_TIME, EndDate, BEFORE_CVN,
        /// BEFORE_CALID, AFTER_CVN, AFTER_CALID, IS_UPLOADED) as the order to edit.
        /// </summary>
        public void OutEditRecord(object record)
        {
            // Treated as dynamic, so the member names below are bound at run time. A record that
            // lacks any of them throws a RuntimeBinderException here instead of failing to
            // compile.
            dynamic r = record;
            // Replaces any earlier edit data with a new object. Remark, Txt4 and Txt5 stay null
            // because the record supplies no values for them, and CompleteTime is filled from
            // EndDate. When IS_UPLOADED is a string, every value except "0" counts as uploaded.
            // For example, "1" gives true, "0" gives false, and an empty string or null also gives
            // true.
            _editData = new RepairData
            {
                RepairOrderNo = r.ORDER_NO,
                VIN = r.VIN,
                CreateTime = r.CREATE_TIME,
                CompleteTime = r.EndDate,
                CVN_Before = r.BEFORE_CVN,
                CALID_Before = r.BEFORE_CALID,
                CVN_After = r.AFTER_CVN,
                CALID_After = r.AFTER_CALID,
                IsUploaded = r.IS_UPLOADED != "0"
            };
            // Set after the data is filled in, and set whichever constructor built the form, so a
            // form first made for a new order becomes an edit form.
            _mode = FormMode.Edit;
        }

        private void RepairOrderForm_Load(object sender, EventArgs e)
        {
        }

        private void ApplyMode()
        {
        }

        private void UpdateStatusDisplay()
        {
        }

        private void LockPreRepairControls()
        {
        }

        private bool ValidateCanReadBefore()
        {
            return true;
        }

        private bool ValidateCanReadAfter()
        {
            return true;
        }


        private void btnCreateOrder_Click(object sender, EventArgs e)
        {
        }

        private void btnReadBefore_Click(object sender, EventArgs e)
        {
        }

        private void btnReadVIN_Click(object sender, EventArgs e)
        {
        }

        private void btnReadAfter_Click(object sender, EventArgs e)
        {
        }

        private RepairData BuildResultData()
        {
            return null;
        }

        private void RepairOrderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            return null;
        }

        #region 连接逻辑

        private bool ConnectToEcuBasedOnPhysicalId()
        {
            return true;
        }

        private bool ConnectToEcu()
        {
            return true;
        }

        private bool TryExtendConnection()
        {
            return true;
        }

        private bool ConnectWithStandardProtocol()
        {
            return true;
        }

        private bool ConnectWithExtendProtocol()
        {
            return true;
        }

        private bool VerifyConnection()
        {
            return true;
        }

        /// <summary>
        /// 读取数据标识符
        /// </summary>
        private string ReadDataByIdentifier(byte identifier, int length)
        {
            return null;
        }
        #endregion

        #region IxdalinTesterOnline方法
        public void IxdalinTesterOnline_E6(ref uint UsbFlag, ref uint EcuFlag, DiagnosticClient uds)
        {
        }

        public void IxdalinTesterOnline_E6Sub(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte firdata, byte baud, DiagnosticClient uds)
        {
        }

        public void TesterOnlineExtend(ref uint UsbFlag, ref uint EcuFlag, DiagnosticClient uds)
        {
        }

        public void TesterOnlineExtend(ref uint UsbFlag, ref uint EcuFlag, byte dex, byte sendflag, byte baud, DiagnosticClient uds)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The null check guards against forms whose designer code created no container. Only
            // managed components are released, and only when called from Dispose rather than from
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in every case so the underlying window handle and base Form resources are
            // freed even when disposing is false.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
