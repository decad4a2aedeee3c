// Stand-in for the plant's EOL SOAP web service (binding ServiceSoap, namespace http://tempuri.org/):
// answers, in SOAP 1.1 document/literal, the operations the interface self-test (Help/APITesting)
// calls, each from the data store (DataStore.cs). Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace PlantService
{
    public sealed class PlantServer : Stubs.LoopbackHttpServer
    {
        private const string Ns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        // Parameters the client sends encrypted with FoMatter.Encrypt use this key (the one the program names).
        private const int CipherKey = 100820100;

        private readonly string dataFile;

        public PlantServer(int port, string dataFile) : base(port)
        {
            this.dataFile = dataFile;
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            string op = "?";
            object result;
            int status = 200;
            try
            {
                XDocument req;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    req = XDocument.Load(reader);
                XElement call = req.Root.Element(XName.Get("Body", SoapNs)).Elements().First();
                op = call.Name.LocalName;
                var args = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                result = Answer(op, args);
            }
            catch (Exception ex)
            {
                status = 500;
                result = ex.Message;
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + op + " -> " + (status == 200 ? "ok" : "fault: " + result));

            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (var w = XmlWriter.Create(ctx.Response.OutputStream, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                if (status == 200)
                {
                    w.WriteStartElement(op + "Response", Ns);
                    new XmlSerializer(result.GetType(), new XmlRootAttribute(op + "Result") { Namespace = Ns })
                        .Serialize(w, result);
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", (string)result);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        private object Answer(string op, Dictionary<string, string> a)
        {
            var store = new DataStore(dataFile);
            switch (op)
            {
                case "GetFDDHBZBYDDH": // the order found by its number
                    return InSet(store.Select("order", "Table", Eq("ddh", Decrypt(Arg(a, "ddh")))));
                case "GetZKS": // the keys of an order for one ECU type
                    return InSet(store.Select("key", "Table", Eq("ddh", Decrypt(Arg(a, "ddh"))),
                        Eq("ecutype", Decrypt(Arg(a, "ecutype")))));
                case "GetRecvDDH_SJHandON": // the order received under this number
                    return store.Select("order", "Table", Eq("ddh", Decrypt(Arg(a, "ddh"))));
                case "QueryDBDataInfoEN_1_VERS_N": // calibration records under this code (sent in clear)
                    return store.Select("calib", "Table", Eq("code", Arg(a, "vers")));
                case "QueryDBDataInfoEN": // calibration entry: OK and the public key when the record matches
                    DataTable found = store.Select("calib", "Table", Eq("aas", Decrypt(Arg(a, "aas"))),
                        Eq("tab", Decrypt(Arg(a, "tab"))), Eq("key", Decrypt(Arg(a, "key"))),
                        Eq("seed", Decrypt(Arg(a, "seed"))));
                    var answer = new DataTable("Table");
                    answer.Columns.Add("F_result", typeof(string));
                    answer.Columns.Add("pubkey", typeof(string));
                    if (found.Rows.Count > 0 && found.Columns.Contains("pubkey"))
                        answer.Rows.Add("OK", found.Rows[0]["pubkey"]);
                    else
                        answer.Rows.Add("NG", "");
                    return answer;
                default:
                    throw new InvalidOperationException("unknown operation " + op);
            }
        }

        private static DataSet InSet(DataTable t)
        {
            var ds = new DataSet("NewDataSet");
            ds.Tables.Add(t);
            return ds;
        }

        private static KeyValuePair<string, string> Eq(string field, string value)
        {
            return new KeyValuePair<string, string>(field, value);
        }

        private static string Arg(Dictionary<string, string> a, string name)
        {
            string v;
            if (!a.TryGetValue(name, out v)) throw new ArgumentException("missing parameter " + name);
            return v;
        }

        // Inverse of the client's FoMatter.Encrypt: Base64 of the UTF-8 bytes XORed with the key's bytes.
        private static string Decrypt(string text)
        {
            byte[] key = BitConverter.GetBytes(CipherKey);
            byte[] data = Convert.FromBase64String(text);
            for (int i = 0; i < data.Length; i++) data[i] ^= key[i % key.Length];
            return Encoding.UTF8.GetString(data);
        }
    }
}
