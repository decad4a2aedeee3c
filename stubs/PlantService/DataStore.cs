// Stand-in for the plant's EOL SOAP web service: its data store, a text file the user fills.
// One record a line: a kind, then field=value pairs (no spaces in values); '#' starts a comment.
//   order ddh=1001001561503555 vin=LFWSRXSJ0N1A00001 cx=J6P
//   key   ddh=1001001561503555 ecutype=17VERS zks=5A3C91
//   calib code=553023-6230190-02_17VERS aas=KA_TEST_AAS_1 tab=KA key=6230190 seed=20779969 pubkey=18324381
// The file is read again on every request, so edits take effect at once.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace PlantService
{
    internal sealed class DataStore
    {
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> records =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public DataStore(string path)
        {
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                int hash = raw.IndexOf('#');
                string line = (hash >= 0 ? raw.Substring(0, hash) : raw).Trim();
                if (line.Length == 0) continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                var fields = new List<KeyValuePair<string, string>>();
                foreach (string p in parts.Skip(1))
                {
                    int eq = p.IndexOf('=');
                    if (eq <= 0) throw new InvalidDataException("bad field '" + p + "' in line: " + raw);
                    fields.Add(new KeyValuePair<string, string>(p.Substring(0, eq), p.Substring(eq + 1)));
                }
                records.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(parts[0], fields));
            }
        }

        /// <summary>The records of one kind whose fields equal all the given values, as a table whose
        /// columns are the fields the records of that kind carry.</summary>
        public DataTable Select(string kind, string tableName, params KeyValuePair<string, string>[] where)
        {
            var table = new DataTable(tableName);
            var ofKind = records.Where(r => r.Key == kind).Select(r => r.Value).ToList();
            foreach (var f in ofKind.SelectMany(r => r))
                if (!table.Columns.Contains(f.Key)) table.Columns.Add(f.Key, typeof(string));
            foreach (var r in ofKind)
            {
                if (!where.All(w => r.Any(f => f.Key == w.Key && f.Value == w.Value))) continue;
                DataRow row = table.NewRow();
                foreach (var f in r) row[f.Key] = f.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
