/*
 * Plain data model laid out as a tree: a controller type holds groups, each group holds IO items,
 * and each item holds its byte control values with display text; ComboBoxItem pairs a label with a
 * byte value for a list control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Eol.Properties;

namespace Eol.C7_DCU
{
    /// <summary>
    /// 控制器类型
    /// </summary>
    public class IOControllerType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts as an empty list, so groups can be added or enumerated without a null check.
        /// </summary>
        public List<IOGroup> Groups { get; set; } = new List<IOGroup>();
    }

    /// <summary>
    /// 功能组
    /// </summary>
    public class IOGroup
    {
        public string Name { get; set; }
        public List<IOItem> Items { get; set; } = new List<IOItem>();
    }

    /// <summary>
    /// IO功能项
    /// </summary>
    public class IOItem
    {
        public string DID { get; set; }
        public string Name { get; set; }
        public byte InputOutputParam { get; set; }
        /// <summary>
        /// Also starts empty, so enumeration is safe before any values are added.
        /// </summary>
        public List<IOControlValue> ControlValues { get; set; } = new List<IOControlValue>();
    }

    /// <summary>
    /// 控制值
    /// </summary>
    public class IOControlValue
    {
        public byte Value { get; set; }
        public string Display { get; set; }
    }

    /// <summary>
    /// ComboBox显示项
    /// </summary>
    public class ComboBoxItem
    {
        public string Text { get; set; }
        public byte Value { get; set; }

        public ComboBoxItem(string text, byte value)
        {
            Text = text;
            Value = value;
        }

        /// <summary>
        /// A WinForms ComboBox shows each item's ToString result when no DisplayMember is set, so
        /// Text becomes the visible label while Value stays hidden.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
