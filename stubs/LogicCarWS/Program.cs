// Stand-in for the plant's MES web service LogicCarWS (SOAP 1.1, namespace http://tempuri.org/), which
// hands out the VIN for a key (PullMesVin). The EHPS P-file tool (Eol.MIVITOR) calls it.
// Data file: one "key = VIN" per line, '#' starts a comment; read again on every request.
// Start: mono LogicCarWS.exe <data file> [port]  (port 18084 by default, 127.0.0.1 only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LogicCarWS
{
    internal sealed class Program : Stubs.LoopbackHttpServer
    {
        private const string Ns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly string dataFile;

        private Program(int port, string dataFile) : base(port)
        {
            this.dataFile = dataFile;
        }

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: LogicCarWS.exe <data file> [port]");
                return 2;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 18084;
            var server = new Program(port, args[0]);
            Console.WriteLine("MES service on http://127.0.0.1:" + port + "/ , data from " + args[0]);
            server.Run();
            return 0;
        }

        /// <summary>The VIN of each key in the data file.</summary>
        private static Dictionary<string, string> Load(string dataFile)
        {
            var vins = new Dictionary<string, string>();
            foreach (string raw in File.ReadAllLines(dataFile, Encoding.UTF8))
            {
                string line = raw.Split('#')[0];
                int eq = line.IndexOf('=');
                if (eq > 0)
                    vins[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return vins;
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            XDocument req;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                req = XDocument.Load(reader);
            XElement call = req.Root.Element(XName.Get("Body", SoapNs)).Elements().First();
            string op = call.Name.LocalName;
            string key = (string)call.Element(XName.Get("key", Ns)) ?? "";
            string src = (string)call.Element(XName.Get("src", Ns)) ?? "";

            ctx.Response.ContentType = "text/xml; charset=utf-8";
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (var w = XmlWriter.Create(ctx.Response.OutputStream, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                if (op != "PullMesVin")
                {
                    ctx.Response.StatusCode = 500;
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Client");
                    w.WriteElementString("faultstring", "unknown operation " + op);
                    w.WriteEndElement();
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + op + " -> fault");
                }
                else
                {
                    // A key with a VIN: its ASCII bytes and status "0 ..."; else no bytes and status "1 ...".
                    Load(dataFile).TryGetValue(key, out string vin);
                    w.WriteStartElement("PullMesVinResponse", Ns);
                    if (vin != null)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(vin);
                        w.WriteStartElement("PullMesVinResult", Ns);
                        w.WriteBase64(bytes, 0, bytes.Length);
                        w.WriteEndElement();
                    }
                    w.WriteElementString("status", Ns, vin != null ? "0 OK" : "1 no VIN for " + key);
                    w.WriteEndElement();
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " PullMesVin(" + key + ", " + src + ") -> " + (vin ?? "none"));
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }
    }
}
