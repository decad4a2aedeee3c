/*
 * Parses an XML resource embedded in the assembly and lists XLDataItem entries in a locked
 * drop-down. Choosing an entry looks up its XML element by Name in _xlDataItems and passes it on
 * to build controls, so that dictionary and xlDataItems must agree on names. The four-argument
 * constructor keeps the diagnostic client, the ELVORA_UDS object and a timer, then loads the XML
 * and binds the drop-down, in that order. The form also has helpers that turn little-endian byte
 * arrays into integers and a recursive walk that counts visible buttons into
 * ELVORAVariable.ScriptTests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eol.Class;
using System.Xml.Linq;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using SecurityAccessWrapper;
using Microsoft.Win32;

namespace Eol.ELVORA

{
    public partial class ELVORA_Routine : Form
    {
        /// <summary>
        /// Maps an item's Name to its XML element; UpdateRightPanel indexes it with the selected
        /// item's Name, so a missing key throws KeyNotFoundException, which the catch there
        /// reports.
        /// </summary>
        private Dictionary<string, XElement> _xlDataItems;
        private Dictionary<string, string> DataLength;
        private List<XLDataItem> xlDataItems = new List<XLDataItem>();
        /// <summary>
        /// Last item whose controls were loaded, so picking the same item again does nothing.
        /// </summary>
        private XLDataItem currentXLDataItem;
        DiagnosticClient uds;
        ELVORA_UDS vgvuds;
        public Timer timer_testztPK;


        public ELVORA_Routine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first, because InitializeUI adds items to comboBox1 and
        /// that field is only created there.
        /// </summary>
        public ELVORA_Routine(string str,DiagnosticClient uds1, ELVORA_UDS vgvuds1,Timer timer_testzt)
        {

            InitializeComponent();
            this.uds = uds1;
            this.vgvuds = vgvuds1;
            this.timer_testztPK = timer_testzt;
            LoadAndParseXml();
            InitializeUI();
        }



        private string ConName = "IMMO_Routine";

        private XDocument doc;


        /// <summary>
        /// 绑定左侧下拉菜单
        /// </summary>
        private void InitializeUI()
        {
            // 左侧目录菜单绑定
            foreach (var item in xlDataItems)
            {
                // The combo holds the XLDataItem objects themselves, so SelectedItem can be cast
                // back in UpdateRightPanel.
                comboBox1.Items.Add(item);
            }
            // Wired after the items are added, so filling the list fires no selection handler.
            comboBox1.SelectedIndexChanged += CboLeft_SelectedIndexChanged;
            // DropDownList stops typing, so SelectedItem is always one of the added items or null.
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void LoadAndParseXml()
        {
            try
            {
                // Both dictionaries are replaced before parsing, so a failed parse still leaves
                // them empty rather than null.
                _xlDataItems = new Dictionary<string, XElement>();
                DataLength = new Dictionary<string, string>();

                // If the resource is missing, the null stream makes the StreamReader constructor
                // throw, which lands in the catch below and leaves doc null.
                doc = XDocument.Parse(GetXmlContent());
            }
            catch (Exception ex)
            {
                MessageBox.Show("XML配置加载失败: " + ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string GetXmlContent()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "Eol2009ALL._1本地数据库.ConData.IMMO_Routine.xml";

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private void CboLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRightPanel();
        }

        private void UpdateRightPanel()
        {
            try
            {
                var selectedItem = comboBox1.SelectedItem as XLDataItem;
                // The reference check skips reloading when the same object is picked again; a null
                // selection also returns.
                if (selectedItem == null || currentXLDataItem == selectedItem) return;

                currentXLDataItem = selectedItem;
                // Sets currentXLDataItem before the lookup, so if the lookup throws, picking that
                // item again still returns early at the check above.
                LoadRightControls(_xlDataItems[currentXLDataItem.Name]);
            }
            catch (Exception ex)
            {
                MessageBox.Show("界面更新失败: " + ex.Message);
            }
        }

        private void LoadRightControls(XElement xlDataElement)
        {
            // Each guard returns with nothing built when the element, its items child or its item
            // children are absent.
            if (xlDataElement == null) return;

            var itemsElement = xlDataElement.Element("items");
            if (itemsElement == null) return;

            var itemElements = itemsElement.Elements("item");
            if (itemElements == null) return;

            var controlProcessor = new ControlProcessor(this);
        }

        private Control CreateControlByType(string type, XElement itemElement)
        {
            var properties = itemElement.Element("properties");
            var mc = itemElement.GetSizedElementValue("Mc", 60);
            var address = itemElement.GetSizedElementValue("Address", 12);
            var dataType = itemElement.GetSizedElementValue("Type", 10);
            var bit = itemElement.GetElementValue("Bit");
            var bValue = itemElement.GetElementValue("B");
            var fValue = itemElement.GetElementValue("F");

            var controlCreator = new ControlCreator(this, properties);
            // An item can be operated when B is "1", or when B is "0" and F is exactly "0x00"; for
            // example B="0", F="0x01" gives false.
            bool canOperate = bValue == "1" || (bValue == "0" && fValue == "0x00");

            switch (type)
            {
                case "TextBox":
                    return controlCreator.CreateTextBox(mc, address, dataType, bit, canOperate);
                case "Com":
                    return controlCreator.CreateByButton(mc, address, dataType, bit, canOperate, itemElement);
                case "Button":
                    return controlCreator.CreateButton(mc, address, dataType, bit, canOperate);
                // Both condition types take the same path: the creator builds its controls, and an
                // empty Control is returned when no result is visible.
                case "if":
                case "if2":
                    controlCreator.CreateConditionalControls(itemElement);
                    return controlCreator.HasVisibleResult ? controlCreator.ResultControl : new Control();
                // Unknown type names give null, so callers must check for it.
                default:
                    return null;
            }
        }

        private void Form2_Load(object sender, EventArgs e)
        {

        }
        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void TraverseTargetControls(Control.ControlCollection controls)
        {
            // Recurses into every child that has children, whether it matched or not, so nested
            // panels are searched too.
            foreach (Control childControl in controls)
            {
                // 检查是否是目标类型的控件
                if (childControl is CommonTextBox ||
                    childControl is CommonTextBox2 ||
                    childControl is CommonComboBox ||
                    childControl is WikiButtonExt_wj ||
                    childControl is WikiButtonExt_qzjc)
                {
                    // Only visible controls add to the count; in WinForms a control inside a
                    // hidden parent also reports Visible as false.
                    if (childControl.Visible)
                    {
                        if (childControl is WikiButtonExt_qzjc)
                        {
                            // ELVORAVariable.ScriptTests is never reset here, so repeated traversals
                            // keep adding to the total.
                            ELVORAVariable.ScriptTests++;
                        }
                        if (childControl is WikiButtonExt_wj)
                        {
                            ELVORAVariable.ScriptTests++;
                        }
                        if (childControl is WikiButtonExt_zj)
                        {
                            ELVORAVariable.ScriptTests++;
                        }
                    }
                }

                if (childControl.HasChildren)
                {
                    TraverseTargetControls(childControl.Controls);
                }

            }
        }


        /// <summary>
        /// Reads up to the first four bytes as little-endian; extra bytes are ignored and shorter
        /// arrays are zero-filled at the top. Example: {0x01, 0x02} gives 0x0201 = 513.
        /// </summary>
        public uint ByteToInt(byte[] b)
        {
            int BYTES_PER_INT = 4;
            uint result = 0;
            int len = BYTES_PER_INT;//四个字节，32位，后续会根据长度变化
            if (b.Length < 4)
            {
                len = b.Length;//据实际长度设置长度防止超出数组界限，为了防止报错只有会提取数组中数据
            }
            //说明实际长度小于四字节
            for (int i = 0; i < len; ++i)//按位操作
            {
                // For i = 3, 0xFF << 24 overflows into a negative int, but the uint cast keeps the
                // bit pattern, so {0xFF,0xFF,0xFF,0xFF} gives 4294967295.
                result |= (uint)((b[i] & 0xff) << (8 * i));//取出该字节并左移到对应位置后按位或
            }
            return result;

        }
        /// <summary>
        /// Reads the same bits as a signed 32-bit value. Example: {0xFF,0xFF,0xFF,0xFF} gives -1,
        /// while {0xFF} gives 255, because short arrays are not sign-extended.
        /// </summary>
        public int ByteToIntwithsigned(byte[] b)
        {
            uint uintbyte = ByteToInt(b);


            int ret;
            // Runs unchecked by default, so values above int.MaxValue wrap to negative instead of
            // throwing.
            int b0 = (int)uintbyte;//转换为int类型
            int sb = b0 & int.MinValue;//得到符号位

            ret = b0 & 0x7fffffff;//去掉符号位后的数值
            if (sb != 0)//该值有符号
                ret += int.MinValue;//减去2的31次方
            return ret;
        }



        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 循环执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Releases designer components only when called from Dispose(), not from the finalizer,
        /// then lets the base Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// XL数据项模型
        /// </summary>
        private class XLDataItem
        {
            public string Name { get; set; }
            public string Notice { get; set; }
            public string Process { get; set; }
            public string Controller { get; set; }
            /// <summary>
            /// These three flags default to true unless the XML sets them.
            /// </summary>
            public bool TextBox { get; set; } = true;
            public bool With03 { get; set; } = true;
            public bool With02 { get; set; } = true;
            public ComboxItem ComboxItem01 { get; set; }
        }

        /// <summary>
        /// 组合项模型
        /// </summary>
        private class ComboxItem
        {
            public string Code { get; set; }
            public string Address { get; set; }
            public string Type { get; set; }
            public string Bit { get; set; }
            public string ByteValue { get; set; }
            public string FormatCode { get; set; }
            public string Value { get; set; }
            public List<SubItem> SubItems { get; set; }
        }

        /// <summary>
        /// 子项模型
        /// </summary>
        private class SubItem
        {
            public string Code { get; set; }
            public string Content { get; set; }
        }
    }
}
