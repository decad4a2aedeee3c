using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace Eol.Document
{
    /// <summary>
    /// A parameter file of the test station (e.g. EOL2009TestParam\Obvavex_EP52_DCT_Param.xml): XML
    /// whose sections are elements named after the section, each holding its parameters as
    /// &lt;Parameter Name="..." Value="..."/&gt; children.
    /// </summary>
    public class EolDocument
    {
        private readonly XDocument doc;

        public EolDocument(string path)
        {
            doc = XDocument.Load(path);
        }

        /// <summary>
        /// The parameters of the first section with that name, by name; empty when there is none.
        /// </summary>
        public Hashtable GetParameterList(string section)
        {
            Hashtable list = new Hashtable();
            XElement sec = doc.Descendants(section).FirstOrDefault();
            if (sec == null)
                return list;
            foreach (XElement p in sec.Elements("Parameter"))
            {
                string name = (string)p.Attribute("Name");
                if (name != null && !list.ContainsKey(name))
                    list[name] = (string)p.Attribute("Value") ?? p.Value;
            }
            return list;
        }
    }
}
