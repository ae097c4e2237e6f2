// Stand-in for Microsoft.Office.Interop.Excel.Range: a block of cells on a sheet; formatting members keep nothing.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal const int MaxRow = 1048576, MaxCol = 16384;
        static Range clip;
        static bool clipCut;
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2) { Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2; }

        public int Row => R1;
        public int Column => C1;
        public Range EntireRow => new Range(Sheet, R1, 1, R2, MaxCol);
        public Range EntireColumn => new Range(Sheet, 1, C1, MaxRow, C2);
        public Interior Interior => new Interior();
        public Characters Characters => new Characters();

        public object Value
        {
            // This stub gives only the first cell's value, where Excel returns an object[,] of all
            // the cells when the range holds more than one.
            get { return Sheet.Get(R1, C1); }
            set
            {
                if (value is object[,] a)
                {
                    for (int i = 0; i < a.GetLength(0) && R1 + i <= R2; i++)
                        for (int j = 0; j < a.GetLength(1) && C1 + j <= C2; j++)
                            Sheet.Set(R1 + i, C1 + j, a[i + a.GetLowerBound(0), j + a.GetLowerBound(1)]);
                }
                else
                    for (int r = R1; r <= R2; r++)
                        for (int c = C1; c <= C2; c++) Sheet.Set(r, c, value);
            }
        }

        public void set_Value(object RangeValueDataType, object value) { Value = value; }

        // Cells[row, column] counts from this range's corner; Rows["a:b", missing] gives those rows; Cells[n, missing] the n-th cell of the first row.
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string s)
                {
                    string[] p = s.Split(':');
                    return new Range(Sheet, R1 + int.Parse(p[0]) - 1, C1, R1 + int.Parse(p[p.Length - 1]) - 1, C2);
                }
                int r = R1, c = C1 + Convert.ToInt32(RowIndex) - 1;
                if (!(ColumnIndex is Missing)) { r = R1 + Convert.ToInt32(RowIndex) - 1; c = C1 + Convert.ToInt32(ColumnIndex) - 1; }
                return new Range(Sheet, r, c, r, c);
            }
        }

        // Spans two corners given as ranges or as "A1" addresses; a missing second corner gives the first alone.
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = Corner(Cell1), b = Cell2 is Missing ? a : Corner(Cell2);
            return new Range(Sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        Range Corner(object cell)
        {
            if (cell is Range g) return g;
            Match m = Regex.Match(((string)cell).ToUpperInvariant(), "^([A-Z]+)([0-9]+)$");
            int c = m.Groups[1].Value.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1), r = int.Parse(m.Groups[2].Value);
            return new Range(Sheet, r, c, r, c);
        }

        public Range get_Resize(object RowSize, object ColumnSize) =>
            new Range(Sheet, R1, C1, R1 + Convert.ToInt32(RowSize) - 1, C1 + Convert.ToInt32(ColumnSize) - 1);

        // Searches by rows from the cell after After, wrapping round; What is matched against the whole cell text with * and ? wildcards.
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder, XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat)
        {
            // LookIn, LookAt, SearchOrder and SearchDirection are ignored, so the search always
            // runs forward by rows over whole cell texts, while Excel honours them, for example
            // matching part of a cell under xlPart.
            var rx = new Regex("^" + Regex.Escape(Convert.ToString(What)).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                               RegexOptions.Singleline | (MatchCase is bool b && b ? RegexOptions.None : RegexOptions.IgnoreCase));
            long after = After is Range a ? Worksheet.Key(a.R1, a.C1) : 0;
            var hits = Sheet.Data.Where(kv => Inside(kv.Key) && rx.IsMatch(Worksheet.Text(kv.Value))).Select(kv => kv.Key).ToList();
            if (hits.Count == 0) return null;
            long k = hits.Any(h => h > after) ? hits.First(h => h > after) : hits[0];
            return new Range(Sheet, (int)(k >> 16), (int)(k & 0xFFFF), (int)(k >> 16), (int)(k & 0xFFFF));
        }

        bool Inside(long key)
        {
            int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
            return r >= R1 && r <= R2 && c >= C1 && c <= C2;
        }

        // Only the last used cell of the sheet is asked for.
        public Range SpecialCells(XlCellType Type, object Value)
        {
            int r = 1, c = 1;
            foreach (long k in Sheet.Data.Keys) { r = Math.Max(r, (int)(k >> 16)); c = Math.Max(c, (int)(k & 0xFFFF)); }
            return new Range(Sheet, r, c, r, c);
        }

        /// <summary>
        /// Select and AutoFit change nothing in this stub.
        /// </summary>
        public object Select() => true;
        public object AutoFit() => true;
        /// <summary>
        /// The Shift and CopyOrigin arguments are ignored, and Sheet.Shift picks rows or columns
        /// from the range's shape.
        /// </summary>
        public object Insert(object Shift, object CopyOrigin) { Sheet.Shift(this, 1); return true; }
        public object Delete(object Shift) { Sheet.Shift(this, -1); return true; }
        /// <summary>
        /// Copy and Cut ignore Destination and only remember the range for a later PasteSpecial,
        /// while Excel pastes straight into a given Destination.
        /// </summary>
        public object Copy(object Destination) { clip = this; clipCut = false; return true; }
        public object Cut(object Destination) { clip = this; clipCut = true; return true; }

        // Pastes the values last copied or cut (a cut moves them); pasting formats changes no value.
        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            if (Paste == XlPasteType.xlPasteFormats || clip == null) return true;
            Range src = clip;
            var cells = src.Sheet.Data.Where(kv => src.Inside(kv.Key)).ToList();
            if (clipCut) { foreach (var kv in cells) src.Sheet.Data.Remove(kv.Key); clip = null; }
            foreach (var kv in cells)
                Sheet.Set(R1 + (int)(kv.Key >> 16) - src.R1, C1 + (int)(kv.Key & 0xFFFF) - src.C1, kv.Value);
            return true;
        }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
        public object Pattern { get; set; }
        public object PatternColorIndex { get; set; }
    }

    // Characters[start, length] of a cell; its font keeps nothing.
    public class Characters
    {
        public Characters this[object Start, object Length = null] => this;
        public Font Font => new Font();
    }

    public class Font
    {
        public object Name { get; set; }
        public object FontStyle { get; set; }
        public object Size { get; set; }
        public object Strikethrough { get; set; }
        public object Superscript { get; set; }
        public object Subscript { get; set; }
        public object OutlineFont { get; set; }
        public object Shadow { get; set; }
        public object Underline { get; set; }
        public object ThemeColor { get; set; }
        public object TintAndShade { get; set; }
        public XlThemeFont ThemeFont { get; set; }
    }
}
