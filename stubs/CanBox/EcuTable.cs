// Stand-in for the station's network CAN box: the ECU reply table (request hex = reply hex ; reply hex ...),
// read again for each request; `raw` lines (frames outside ISO-TP, for the other stand-ins) are skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CanBox
{
    public class EcuTable
    {
        string _path;
        readonly List<KeyValuePair<byte[], List<byte[]>>> _lines = new List<KeyValuePair<byte[], List<byte[]>>>();

        public static EcuTable Load(string path)
        {
            var table = new EcuTable { _path = path };
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0];
                int eq = line.IndexOf('=');
                if (eq < 0 || line.TrimStart().StartsWith("raw")) continue;
                var replies = line.Substring(eq + 1).Split(';').Select(Hex).Where(r => r.Length > 0).ToList();
                table._lines.Add(new KeyValuePair<byte[], List<byte[]>>(Hex(line.Substring(0, eq)), replies));
            }
            return table;
        }

        /// <summary>The replies of the first line of the file as it is now whose request equals <paramref name="request"/>, or null.</summary>
        public List<byte[]> Find(byte[] request)
        {
            foreach (var line in Load(_path)._lines)
                if (line.Key.SequenceEqual(request)) return line.Value;
            return null;
        }

        static byte[] Hex(string text)
        {
            string s = new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
            var bytes = new byte[s.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
