using System.Windows.Forms;
using System.Xml.Linq;

namespace Eol.ELVORA
{
    /// <summary>
    /// Lays out the controls of a routine panel on its form.
    /// </summary>
    public class ControlProcessor
    {
        public ControlProcessor(Form form)
        {
        }
    }

    /// <summary>
    /// Makes the controls of one routine item (its Mc text, Address, Type and Bit) in the form's
    /// font and the Width/Height of the item's properties; an item the station may not operate
    /// comes disabled.
    /// </summary>
    public class ControlCreator
    {
        private readonly Form form;
        private readonly XElement properties;

        public ControlCreator(Form form, XElement properties)
        {
            this.form = form;
            this.properties = properties;
        }

        /// <summary>
        /// Whether CreateConditionalControls made any control; ResultControl holds them.
        /// </summary>
        public bool HasVisibleResult { get; private set; }

        public Control ResultControl { get; private set; }

        public Control CreateTextBox(string mc, string address, string type, string bit, bool canOperate)
        {
            return Setup(new CommonTextBox(), mc, address, type, bit, canOperate);
        }

        /// <summary>
        /// A choice of the item's options (its option elements).
        /// </summary>
        public Control CreateByButton(string mc, string address, string type, string bit, bool canOperate, XElement itemElement)
        {
            CommonComboBox combo = (CommonComboBox)Setup(new CommonComboBox(), mc, address, type, bit, canOperate);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (XElement option in itemElement.Elements("option"))
                combo.Items.Add(option.Value);
            return combo;
        }

        public Control CreateButton(string mc, string address, string type, string bit, bool canOperate)
        {
            Control button = Setup(new WikiButtonExt_wj(), mc, address, type, bit, canOperate);
            button.Text = mc;
            return button;
        }

        /// <summary>
        /// The items of a condition ("if" item) as text boxes in one panel.
        /// </summary>
        public void CreateConditionalControls(XElement itemElement)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true };
            foreach (XElement item in itemElement.Elements("item"))
                panel.Controls.Add(Setup(new CommonTextBox2(), item.GetSizedElementValue("Mc", 60), item.GetSizedElementValue("Address", 12),
                    item.GetSizedElementValue("Type", 10), item.GetElementValue("Bit"), true));
            HasVisibleResult = panel.Controls.Count > 0;
            ResultControl = panel;
        }

        private Control Setup(Control control, string mc, string address, string type, string bit, bool canOperate)
        {
            control.Font = form.Font;
            if (properties != null && int.TryParse(properties.GetElementValue("Width"), out int width))
                control.Width = width;
            if (properties != null && int.TryParse(properties.GetElementValue("Height"), out int height))
                control.Height = height;
            control.Name = mc;
            control.Tag = address + "|" + type + "|" + bit;
            control.Enabled = canOperate;
            return control;
        }
    }

    public class CommonTextBox : TextBox
    {
    }

    /// <summary>
    /// The text box of an item inside a condition.
    /// </summary>
    public class CommonTextBox2 : TextBox
    {
    }

    public class CommonComboBox : ComboBox
    {
    }

    public class WikiButtonExt_wj : Button
    {
    }

    public class WikiButtonExt_qzjc : Button
    {
    }

    public class WikiButtonExt_zj : Button
    {
    }

    public static class ELVORAVariable
    {
        /// <summary>
        /// Script test buttons counted on the routine panels.
        /// </summary>
        public static int ScriptTests;
    }

    public static class XElementExtensions
    {
        /// <summary>
        /// The value of child name, "" when there is none.
        /// </summary>
        public static string GetElementValue(this XElement element, string name)
        {
            return (string)element.Element(name) ?? "";
        }

        /// <summary>
        /// The value of child name cut to size characters.
        /// </summary>
        public static string GetSizedElementValue(this XElement element, string name, int size)
        {
            string value = element.GetElementValue(name);
            return value.Length > size ? value.Substring(0, size) : value;
        }
    }
}
