// Stand-in for the P-file cloud server: answers, on 127.0.0.1, the three POSTs the P-file flash
// window makes, each from its store, a text file read again on every request:
//   pfile no=P0001 file=ICU_A_2.txt desc=ICU_X0210901+K2Q_TQ1 times=3 code=NK01 note=- added=2021-09-01
// one P file a line ('#' starts a comment; no spaces inside values); file= names the P file's
// text, relative to the store's folder; its size and last write time are the listed 文件大小 and
// 最后修改日期.
//   /api/v1/P_Files                    -> "SuccessData\r\nSchema" + {"Data":[...]} + "\r\n\r\ndata: <n>"
//   /api/v1/Security/SecurityKeyQuery  -> "SuccessData" + {"id":[...]}
//   /api/v1/P_Files/Content {"P文件号":...} -> {"content":[{"fileContent":...}]} (empty list when unknown)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PFileCloud
{
    public sealed class CloudServer
    {
        // A plain TCP listener, not HttpListener: the program posts some requests with no body and
        // no Content-Length, which Mono's HttpListener turns away (411).
        private readonly TcpListener listener;
        private readonly string store;

        public CloudServer(int port, string store)
        {
            this.store = Path.GetFullPath(store);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Starts listening and serves requests on a background thread.</summary>
        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Listens and serves requests on the calling thread until stopped.</summary>
        public void Run()
        {
            listener.Start();
            Serve();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                {
                    try { Handle(client.GetStream()); }
                    catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
                }
            }
        }

        /// <summary>One HTTP/1.1 request (its body as long as Content-Length says, none without it); the answer closes the connection.</summary>
        private void Handle(NetworkStream stream)
        {
            string head = "";
            while (!head.EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0) return;
                head += (char)b;
            }
            string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
            string path = new Uri("http://127.0.0.1" + lines[0].Split(' ')[1]).AbsolutePath;
            string length = lines.Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                .Select(l => l.Substring(15).Trim()).FirstOrDefault();
            byte[] body = new byte[length == null ? 0 : int.Parse(length)];
            for (int at = 0, n; at < body.Length; at += n)
                if ((n = stream.Read(body, at, body.Length - at)) == 0) return;
            string answer = Answer(path, Encoding.UTF8.GetString(body));
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + path + (answer == null ? " -> 404" : " -> ok"));
            byte[] content = Encoding.UTF8.GetBytes(answer ?? "not found");
            byte[] header = Encoding.ASCII.GetBytes((answer == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK")
                + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(header, 0, header.Length);
            stream.Write(content, 0, content.Length);
        }

        private string Answer(string path, string body)
        {
            List<Dictionary<string, string>> files = Load();
            switch (path.TrimEnd('/').ToLowerInvariant())
            {
                case "/api/v1/p_files":
                    var list = files.Select(f => new JObject
                    {
                        ["P文件号"] = f["no"], ["文件名"] = f["file"], ["文件大小"] = f["size"],
                        ["最后修改日期"] = f["modified"], ["描述"] = f["desc"], ["刷写次数"] = f["times"],
                    });
                    return "SuccessData\r\nSchema" + new JObject { ["Data"] = new JArray(list) }.ToString(Formatting.None)
                        + "\r\n\r\ndata: " + files.Count;
                case "/api/v1/security/securitykeyquery":
                    var ids = files.Select(f => new JObject
                    {
                        ["P文件号"] = f["no"], ["内控号"] = f["code"], ["描述"] = f["desc"], ["备注"] = f["note"],
                        ["添加日期"] = f["added"], ["最后修改日期"] = f["modified"], ["刷写次数"] = f["times"],
                    });
                    return "SuccessData" + new JObject { ["id"] = new JArray(ids) }.ToString(Formatting.None);
                case "/api/v1/p_files/content":
                    string no = (string)JObject.Parse(body)["P文件号"];
                    var content = files.Where(f => f["no"] == no)
                        .Select(f => new JObject { ["fileContent"] = File.ReadAllText(f["path"], Encoding.UTF8) });
                    return new JObject { ["content"] = new JArray(content) }.ToString(Formatting.None);
                default:
                    return null;
            }
        }

        /// <summary>The store's P files, with the size and date of each file.</summary>
        private List<Dictionary<string, string>> Load()
        {
            var files = new List<Dictionary<string, string>>();
            foreach (string raw in File.ReadAllLines(store, Encoding.UTF8))
            {
                int hash = raw.IndexOf('#');
                string[] parts = (hash >= 0 ? raw.Substring(0, hash) : raw).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts[0] != "pfile")
                    continue;
                var f = new Dictionary<string, string> { ["no"] = "", ["file"] = "", ["desc"] = "", ["times"] = "0", ["code"] = "", ["note"] = "", ["added"] = "" };
                foreach (string p in parts.Skip(1))
                {
                    int eq = p.IndexOf('=');
                    if (eq <= 0) throw new InvalidDataException("bad field '" + p + "' in line: " + raw);
                    f[p.Substring(0, eq)] = p.Substring(eq + 1);
                }
                f["path"] = Path.Combine(Path.GetDirectoryName(store), f["file"]);
                var info = new FileInfo(f["path"]);
                f["size"] = info.Exists ? info.Length.ToString() : "0";
                f["modified"] = info.Exists ? info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") : "";
                files.Add(f);
            }
            return files;
        }
    }
}
