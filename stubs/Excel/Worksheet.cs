// Stand-in for Microsoft.Office.Interop.Excel worksheets: the sheet's cells held in memory, keyed by row and column.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal readonly SortedDictionary<long, object> Data = new SortedDictionary<long, object>();
        internal _Workbook Book;

        public string Name { get; set; }
        public Range Cells => new Range((Worksheet)this, 1, 1, Range.MaxRow, Range.MaxCol);
        public Range Rows => Cells;
        public Range get_Range(object Cell1, object Cell2) => Cells.get_Range(Cell1, Cell2);
        /// <summary>
        /// Does nothing in this stub, unlike Excel, which selects the sheet.
        /// </summary>
        public void Select(object Replace) { }

        public void Copy(object Before, object After)
        {
            var copy = new Worksheet { Book = Book };
            foreach (var kv in Data) copy.Data[kv.Key] = kv.Value;
            for (int n = 2; copy.Name == null; n++)
                if (!Book.List.Exists(s => s.Name == Name + " (" + n + ")")) copy.Name = Name + " (" + n + ")";
            // With neither Before nor After, Excel puts the copy in a new workbook, while this
            // stub inserts it first in the same one.
            Book.List.Insert(Before is Worksheet b ? Book.List.IndexOf(b) : Book.List.IndexOf((Worksheet)After) + 1, copy);
        }

        public void Delete() { Book.List.Remove((Worksheet)this); }

        internal static long Key(int r, int c) => ((long)r << 16) | (uint)c;
        internal static string Text(object v) => v is DateTime d ? d.ToString("s") : Convert.ToString(v, CultureInfo.InvariantCulture);

        internal object Get(int r, int c) => Data.TryGetValue(Key(r, c), out object v) ? v : null;

        // As Excel does, a leading apostrophe only marks text and is dropped.
        internal void Set(int r, int c, object v)
        {
            if (v is string s && s.StartsWith("'")) v = s.Substring(1);
            if (v == null || v is DBNull || v as string == "") Data.Remove(Key(r, c));
            else Data[Key(r, c)] = v;
        }

        // Inserts (sign 1) or deletes (sign -1) the rows of g, or its columns when g spans whole columns, moving the cells beyond.
        internal void Shift(Range g, int sign)
        {
            bool cols = g.R1 == 1 && g.R2 == Range.MaxRow && g.C2 < Range.MaxCol;
            int lo = cols ? g.C1 : g.R1, n = cols ? g.C2 - g.C1 + 1 : g.R2 - g.R1 + 1;
            var old = new List<KeyValuePair<long, object>>(Data);
            Data.Clear();
            foreach (var kv in old)
            {
                int r = (int)(kv.Key >> 16), c = (int)(kv.Key & 0xFFFF);
                int a = cols ? c : r;
                if (cols ? r >= g.R1 && r <= g.R2 : c >= g.C1 && c <= g.C2)
                    if (a >= lo) { if (sign < 0 && a < lo + n) continue; a += sign * n; }
                Data[cols ? Key(r, a) : Key(a, c)] = kv.Value;
            }
        }
    }

    public class Worksheet : _Worksheet { }
}
