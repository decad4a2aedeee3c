// Stand-in for the plant MES: answers, on 127.0.0.1, POST /api/mes/FinalJudgement (a JSON object
// of strings: 工位, 软件编码, VIN, 版本, 最终判定) from its store, a text file with one record a line
// ('#' starts a comment; no spaces inside values):
//   unit vin=LZGJLN528KX012345 order=TJ0001
// A judgement for a VIN the store holds is answered {"Result":"OK",...} and appended to the store:
//   judgement vin=... station=... soft=... ver=... result=OK time=2026-01-01T08:00:00
// any other VIN gets {"Result":"NG","Message":"..."}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Mes
{
    public sealed class MesServer : Stubs.LoopbackHttpServer
    {
        private readonly string store;
        private readonly object storeLock = new object();

        public MesServer(int port, string store) : base(port)
        {
            this.store = store;
        }

        protected override void Handle(HttpListenerContext ctx)
        {
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            string answer = string.Equals(path, "/api/mes/FinalJudgement", StringComparison.OrdinalIgnoreCase)
                ? Judge(JsonConvert.DeserializeObject<Dictionary<string, string>>(body)) : null;
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + path + " -> " + (answer ?? "404"));
            ctx.Response.StatusCode = answer == null ? 404 : 200;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "not found");
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private string Judge(Dictionary<string, string> data)
        {
            string vin = Field(data, "VIN");
            lock (storeLock)
            {
                bool known = File.ReadAllLines(store, Encoding.UTF8)
                    .Select(l => (l.IndexOf('#') >= 0 ? l.Substring(0, l.IndexOf('#')) : l).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    .Any(p => p.Length > 0 && p[0] == "unit" && p.Contains("vin=" + vin));
                if (!known)
                    return JsonConvert.SerializeObject(new { Result = "NG", Message = "VIN " + vin + " 不在MES中" });
                File.AppendAllText(store, "judgement vin=" + vin + " station=" + Field(data, "工位") + " soft=" + Field(data, "软件编码")
                    + " ver=" + Field(data, "版本") + " result=" + Field(data, "最终判定") + " time=" + DateTime.Now.ToString("s") + "\n", Encoding.UTF8);
            }
            return JsonConvert.SerializeObject(new { Result = "OK", Message = "已记录" });
        }

        /// <summary>The value as the store keeps it: spaces become '_', none is "-".</summary>
        private static string Field(Dictionary<string, string> data, string name)
        {
            string v;
            return data != null && data.TryGetValue(name, out v) && !string.IsNullOrWhiteSpace(v) ? v.Trim().Replace(' ', '_') : "-";
        }
    }
}
