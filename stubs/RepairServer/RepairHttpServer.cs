// Stand-in for the repair server of the E6 repair records: answers the requests of the program's
// Eol.QiTa.RepairUploadHelper over HTTP with JSON, from its store (RecordStore.cs). Listens on 127.0.0.1 only.
//   GET    /records?orderNo=&start=&end=  -> 200, the matching records as an array of objects (all columns)
//   POST   /records   body: array of RepairRecord1 -> 200 {"saved":n}; 400 {"error":...} for a bad record
//   DELETE /records/N -> 200 {"deleted":"N"}; 404 {"error":...} when there is no record N
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RepairServer
{
    public sealed class RepairHttpServer : Stubs.LoopbackHttpServer
    {
        private readonly RecordStore store;

        public RepairHttpServer(int port, string storeFile) : base(port)
        {
            store = new RecordStore(storeFile);
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string[] parts = req.Url.AbsolutePath.Trim('/').Split('/');
            int status = 200;
            object reply;
            try
            {
                if (parts[0] != "records" || parts.Length > 2)
                {
                    status = 404;
                    reply = new { error = "no such resource " + req.Url.AbsolutePath };
                }
                else if (req.HttpMethod == "GET" && parts.Length == 1)
                {
                    reply = store.Select(req.QueryString["orderNo"] ?? "", req.QueryString["start"] ?? "",
                        req.QueryString["end"] ?? "").Select(r => RecordStore.Columns.ToDictionary(c => c, c => r.ContainsKey(c) ? r[c] : ""));
                }
                else if (req.HttpMethod == "POST" && parts.Length == 1)
                {
                    string body;
                    using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    reply = new { saved = store.Save(JArray.Parse(body)) };
                }
                else if (req.HttpMethod == "DELETE" && parts.Length == 2)
                {
                    string orderNo = Uri.UnescapeDataString(parts[1]);
                    if (store.Delete(orderNo))
                        reply = new { deleted = orderNo };
                    else
                    {
                        status = 404;
                        reply = new { error = "no repair record " + orderNo };
                    }
                }
                else
                {
                    status = 405;
                    reply = new { error = req.HttpMethod + " not allowed here" };
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is JsonException || ex is InvalidCastException)
            {
                status = 400;
                reply = new { error = ex.Message };
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + req.HttpMethod + " " + req.Url.PathAndQuery + " -> " + status);
            byte[] bytes = new UTF8Encoding(false).GetBytes(JsonConvert.SerializeObject(reply));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
