using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Eol.SProject
{
    /// <summary>
    /// Reads the station's check-item file, SourceFile\Configuration\检查项目.xml in the program's
    /// run folder. Each element under the root is a section (e.g. ICU_总成); each element under a
    /// section is one item: its name is the item's mode, its attributes are its fields.
    /// <code>
    /// &lt;检查项目&gt;
    ///   &lt;ICU_软硬件匹配校验文件信息&gt;
    ///     &lt;ICU 描述="SWHWFileChangeen" PN="3801010-XX" EC循环次数="3" CMP_EDT="a;b" /&gt;
    ///   &lt;/ICU_软硬件匹配校验文件信息&gt;
    /// &lt;/检查项目&gt;
    /// </code>
    /// </summary>
    public static class Read
    {
        private static XElement section;
        private static XElement item;
        private static string error = "";

        /// <summary>Loads the file and selects the section; 0 when found, otherwise -1 (DllErrorInfo tells why).</summary>
        public static int ReadFromXML(string name)
        {
            section = null;
            item = null;
            string path = Run.ProRunPath + @"SourceFile\Configuration\检查项目.xml";
            try
            {
                section = XDocument.Load(path).Root.Element(name);
            }
            catch (Exception ex)
            {
                error = "读取" + path + "失败：" + ex.Message;
                return -1;
            }
            if (section == null)
            {
                error = path + "中没有" + name;
                return -1;
            }
            return 0;
        }

        /// <summary>The modes (item names) of the selected section.</summary>
        public static void GetModeList(out List<string> modes)
        {
            modes = section == null ? new List<string>() : section.Elements().Select(e => e.Name.LocalName).ToList();
        }

        /// <summary>Selects the first item of the section whose fields hold all the given values.</summary>
        public static bool FindItem(string name, Dictionary<string, string> values)
        {
            item = null;
            if (section == null || section.Name.LocalName != name)
            {
                error = "未读取" + name;
                return false;
            }
            item = section.Elements().FirstOrDefault(e => values.All(v => (string)e.Attribute(v.Key) == v.Value));
            if (item == null)
                error = name + "中没有" + string.Join(",", values.Select(v => v.Key + "=" + v.Value));
            return item != null;
        }

        /// <summary>A field of the selected item; "" when it has none.</summary>
        public static string GetValue(string field)
        {
            return item == null ? "" : ((string)item.Attribute(field) ?? "");
        }

        public static string DllErrorInfo()
        {
            return error;
        }

        public static void Close()
        {
            section = null;
            item = null;
        }
    }
}
