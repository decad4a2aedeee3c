using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Eol.Help
{
    /// <summary>
    /// The program's configuration file Config.json beside the program (JSON, root "Config"); CDP_Start
    /// reads the CDP files of the control units from $.Config.Projects.ECU_Set.ECU[*].cdp_infile_path.
    /// </summary>
    public static class myConfigFile
    {
        public static ConfigFile ConfigFile = new ConfigFile(Application.StartupPath + "\\Config.json");
    }

    public class ConfigFile
    {
        public string FilePath;
        public readonly PublicFun myPublic_Fun;

        public ConfigFile(string filePath)
        {
            FilePath = filePath;
            myPublic_Fun = new PublicFun(this);
        }

        public class PublicFun
        {
            private readonly ConfigFile file;

            public PublicFun(ConfigFile file)
            {
                this.file = file;
            }

            /// <summary>
            /// The values the JSON path selects in the configuration file, in file order.
            /// </summary>
            public List<CanFaList_DTC> Select_XmlNode_DTC(string jsonPath)
            {
                var list = new List<CanFaList_DTC>();
                JToken root = JToken.Parse(File.ReadAllText(file.FilePath));
                foreach (JToken t in root.SelectTokens(jsonPath))
                    list.Add(new CanFaList_DTC { Config_Value = (string)t });
                return list;
            }
        }
    }

    /// <summary>
    /// One value read from the configuration file.
    /// </summary>
    public class CanFaList_DTC
    {
        public string Config_Value { get; set; }
    }

    public static class Variable
    {
        /// <summary>
        /// The bare name of a configured file: the file name without folder and extension, with only
        /// letters, digits and '_' kept (e.g. "D:\CDP\EBS-V1.json" gives "EBSV1").
        /// </summary>
        public static string RegularCharacter2(string text)
        {
            string name = text.Substring(text.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            int dot = name.LastIndexOf('.');
            if (dot > 0)
                name = name.Substring(0, dot);
            return Regex.Replace(name, @"[^\w]", "");
        }

        /// <summary>
        /// The first table of a DataSet written as XML text (rows as repeated elements under the root,
        /// a column per child element).
        /// </summary>
        public static DataTable ConvertXML(string xml)
        {
            DataSet ds = new DataSet();
            using (StringReader reader = new StringReader(xml))
                ds.ReadXml(reader);
            return ds.Tables[0];
        }
    }

    /// <summary>
    /// The active CDP JSON file: CDP_Start falls back to it when the configured file is missing.
    /// </summary>
    public static class JObject
    {
        public static string ActiveCDPPahtJsonFile;

        /// <summary>
        /// The key under "Value" of the active file whose "Type" chooses the grid level.
        /// </summary>
        public static string ActiveArea;

        /// <summary>
        /// The parsed active file when it exists and is the one of the named unit
        /// (Variable.RegularCharacter2 of its path equals ecu); otherwise null.
        /// </summary>
        public static object GetActiveJObject(string ecu)
        {
            if (string.IsNullOrEmpty(ActiveCDPPahtJsonFile) || !File.Exists(ActiveCDPPahtJsonFile))
                return null;
            if (Variable.RegularCharacter2(ActiveCDPPahtJsonFile) != ecu)
                return null;
            return JToken.Parse(File.ReadAllText(ActiveCDPPahtJsonFile));
        }
    }
}
