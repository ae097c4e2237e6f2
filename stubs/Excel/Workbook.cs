// Stand-in for Microsoft.Office.Interop.Excel workbooks and sheet lists, read from and written to a plain text file.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        readonly Workbooks owner;
        string path;

        internal _Workbook(Workbooks owner, string path) { this.owner = owner; this.path = path; }

        public Sheets Sheets => new Sheets(List);
        public Sheets Worksheets => Sheets;

        internal Worksheet AddSheet(string name)
        {
            var ws = new Worksheet { Name = name, Book = this };
            List.Add(ws);
            return ws;
        }

        // File format: a line "[sheet name]" starts a sheet, then one line per non-empty cell "row<TAB>column<TAB>value" (\\ \t \n \r escaped).
        internal void Load()
        {
            Worksheet ws = null;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.StartsWith("[") && line.EndsWith("]")) { ws = AddSheet(line.Substring(1, line.Length - 2)); continue; }
                string[] p = line.Split(new[] { '\t' }, 3);
                if (p.Length == 3)
                    ws.Set(int.Parse(p[0]), int.Parse(p[1]), Regex.Replace(p[2], @"\\(.)", m => m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value));
            }
        }

        /// <summary>
        /// The format arguments are ignored, and the file is always written in the text format.
        /// </summary>
        public void SaveAs(object Filename, params object[] options)
        {
            path = (string)Filename;
            Save();
        }

        public void Save()
        {
            var sb = new StringBuilder();
            foreach (Worksheet ws in List)
            {
                sb.Append('[').Append(ws.Name).Append("]\n");
                foreach (var kv in ws.Data)
                    sb.Append(kv.Key >> 16).Append('\t').Append(kv.Key & 0xFFFF).Append('\t')
                      .Append(Worksheet.Text(kv.Value).Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r")).Append('\n');
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>
        /// SaveChanges and the other arguments are ignored, so changes are dropped unsaved, where
        /// Excel may save them or ask.
        /// </summary>
        public void Close(params object[] options) { owner.List.Remove((Workbook)this); }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Workbooks owner, string path) : base(owner, path) { }
    }

    public class Sheets
    {
        readonly List<Worksheet> list;
        internal Sheets(List<Worksheet> list) { this.list = list; }
        public int Count => list.Count;
        /// <summary>
        /// This stub takes only a number, while Excel also accepts a sheet name.
        /// </summary>
        public object this[object Index] => list[System.Convert.ToInt32(Index) - 1];
    }
}
