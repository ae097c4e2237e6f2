// Stand-in for DevExpress.XtraGrid.Views.Base: views holding the found, sorted and grouped rows of a data source by row handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";

        public event EventHandler DoubleClick;

        /// <summary>
        /// As on the grid control, these do nothing here, unlike DevExpress, which defers the
        /// view's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void Focus() { GridControl?.Grid.Focus(); }

        internal virtual void Attach() { }
        internal virtual void Detach() { }
        internal virtual void SetDataSource(object dataSource) { }
        internal virtual void Sync() { }
        internal virtual void FocusChanged() { }

        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
    }

    public partial class ColumnView : BaseView
    {
        internal class GroupRow
        {
            public int Level, First, Count, Handle;
            public GridColumn Column;
            public object Value;
            public string Key;
            public List<GroupRow> Children;
        }

        IList list;
        PropertyDescriptorCollection props;
        int[] dataRows = new int[0];
        readonly List<GroupRow> groups = new List<GroupRow>();
        List<GroupRow> topGroups = new List<GroupRow>();
        readonly HashSet<string> expanded = new HashSet<string>();
        int focused = GridControl.InvalidRowHandle, sortCounter;
        internal readonly List<int> Display = new List<int>();
        internal string FindText = "";

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsFind OptionsFind { get; } = new OptionsFind();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;

        internal int NextSortIndex() { return ++sortCounter; }
        internal int GroupCount { get { return Columns.Count(c => c.GroupIndex >= 0); } }
        public int DataRowCount { get { return dataRows.Length; } }

        internal override void SetDataSource(object dataSource)
        {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            object src = dataSource is IListSource ls ? ls.GetList() : dataSource;
            list = src as IList ?? (src is IEnumerable en ? en.Cast<object>().ToList() : null);
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            if (list != null && Columns.Count == 0) PopulateColumns();
            int prev = focused;
            focused = GridControl.InvalidRowHandle;
            Rebuild();
            SetFocus(Display.Count > 0 ? Display[0] : GridControl.InvalidRowHandle, prev);
            if (focused == prev) FocusChanged();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) LayoutChanged(); else DataChanged();
        }

        void PopulateColumns()
        {
            foreach (PropertyDescriptor p in props)
                if (p.PropertyType == typeof(string) || !typeof(IList).IsAssignableFrom(p.PropertyType))
                    Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, VisibleIndex = Columns.Count });
        }

        /// <summary>Finds, sorts and groups the rows again after a change of data, sort or grouping.</summary>
        internal void DataChanged()
        {
            int row = focused;
            object focusedRow = GetRow(focused);
            Rebuild();
            int h = focusedRow == null ? -1 : Array.IndexOf(dataRows, list.IndexOf(focusedRow));
            focused = GridControl.InvalidRowHandle;
            SetFocus(h >= 0 ? h : IsValidRowHandle(row) ? row : Display.Count > 0 ? Display[0] : GridControl.InvalidRowHandle, row);
        }

        internal void LayoutChanged() { GridControl?.RequestSync(); }

        void Rebuild()
        {
            IEnumerable<int> rows = Enumerable.Range(0, list == null ? 0 : list.Count);
            if (FindText.Length > 0)
                rows = rows.Where(i => Columns.VisibleColumns.Any(c =>
                    GetDisplayText(c, GetValue(list[i], c.FieldName)).IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase) >= 0));
            if (Columns.Any(c => c.FilterText.Length > 0))
                rows = rows.Where(i => Columns.All(c => c.FilterText.Length == 0 || GetDisplayText(c, GetValue(list[i], c.FieldName)).StartsWith(c.FilterText, StringComparison.CurrentCultureIgnoreCase)));
            List<GridColumn> grouped = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            IOrderedEnumerable<int> ordered = rows.OrderBy(i => 0);
            foreach (GridColumn c in grouped.Concat(Columns.Where(c => c.GroupIndex < 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex)))
            {
                GridColumn col = c;
                Func<int, object> key = i => GetValue(list[i], col.FieldName);
                ordered = col.SortOrder == ColumnSortOrder.Descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
            }
            dataRows = ordered.ToArray();
            groups.Clear();
            topGroups = Split(grouped, 0, 0, dataRows.Length, "");
            Display.Clear();
            AddDisplay(topGroups, 0, dataRows.Length);
            LayoutChanged();
        }

        List<GroupRow> Split(List<GridColumn> grouped, int level, int start, int end, string parentKey)
        {
            List<GroupRow> result = new List<GroupRow>();
            if (level >= grouped.Count) return result;
            for (int s = start, i = start + 1; s < end; i++)
            {
                if (i < end && ValueComparer.Instance.Compare(GetRowCellValue(i, grouped[level].FieldName), GetRowCellValue(s, grouped[level].FieldName)) == 0) continue;
                GroupRow g = new GroupRow { Level = level, Column = grouped[level], First = s, Count = i - s, Value = GetRowCellValue(s, grouped[level].FieldName) };
                g.Key = parentKey + "\u0001" + g.Value;
                groups.Add(g);
                g.Handle = -groups.Count;
                result.Add(g);
                g.Children = Split(grouped, level + 1, s, i, g.Key);
                s = i;
            }
            return result;
        }

        void AddDisplay(List<GroupRow> level, int start, int end)
        {
            if (level.Count == 0) { for (int i = start; i < end; i++) Display.Add(i); return; }
            foreach (GroupRow g in level)
            {
                Display.Add(g.Handle);
                if (expanded.Contains(g.Key)) AddDisplay(g.Children, g.First, g.First + g.Count);
            }
        }

        internal GroupRow GetGroup(int rowHandle)
        {
            int i = -1 - rowHandle;
            return rowHandle < 0 && i < groups.Count ? groups[i] : null;
        }

        public int RowCount { get { return Display.Count; } }
        bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 ? rowHandle < dataRows.Length : GetGroup(rowHandle) != null; }
        public object GetRow(int rowHandle) { return rowHandle >= 0 && rowHandle < dataRows.Length && dataRows[rowHandle] < list.Count ? list[dataRows[rowHandle]] : null; }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GroupRow g = GetGroup(rowHandle);
            if (g != null) return g.Column.FieldName == fieldName ? g.Value : null;
            object row = GetRow(rowHandle);
            return row == null ? null : GetValue(row, fieldName);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }

        internal void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null) return;
            int dot = fieldName.LastIndexOf('.');
            PropertyDescriptor p = props?.Find(fieldName, false) ?? Find(row, fieldName);
            if (p == null && dot > 0 && (row = GetValue(row, fieldName.Substring(0, dot))) != null) p = Find(row, fieldName.Substring(dot + 1));
            if (p == null || p.IsReadOnly) return;
            Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            p.SetValue(row, value == null || value == DBNull.Value || t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t));
            LayoutChanged();
        }

        public void DeleteRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row is System.Data.DataRowView drv) drv.Delete();
            else if (row != null && !list.IsFixedSize && !list.IsReadOnly) list.Remove(row);
            if (!(list is IBindingList)) DataChanged();
        }

        public int LocateByValue(string fieldName, object value)
        {
            for (int h = 0; h < dataRows.Length; h++)
                if (ValueComparer.Instance.Compare(GetRowCellValue(h, fieldName), value) == 0) return h;
            return GridControl.InvalidRowHandle;
        }

        public object GetGroupRowValue(int rowHandle, GridColumn column)
        {
            GroupRow g = GetGroup(rowHandle);
            return g == null ? null : g.Column == column ? g.Value : GetRowCellValue(g.First, column.FieldName);
        }

        public void ExpandAllGroups() { foreach (GroupRow g in groups) expanded.Add(g.Key); RebuildDisplay(); }

        public void ExpandGroupRow(int rowHandle, bool recursive = false)
        {
            GroupRow g = GetGroup(rowHandle);
            if (g == null) return;
            expanded.Add(g.Key);
            if (recursive) foreach (GroupRow c in groups.Where(c => c.Key.StartsWith(g.Key + "\u0001"))) expanded.Add(c.Key);
            RebuildDisplay();
        }

        internal void ToggleGroup(GroupRow g)
        {
            if (!expanded.Remove(g.Key)) expanded.Add(g.Key);
            RebuildDisplay();
            if (!Display.Contains(focused)) SetFocus(g.Handle, focused);
        }

        void RebuildDisplay()
        {
            Display.Clear();
            AddDisplay(topGroups, 0, dataRows.Length);
            LayoutChanged();
        }

        public int FocusedRowHandle
        {
            get { return focused; }
            set { if (IsValidRowHandle(value)) SetFocus(value, focused); }
        }

        void SetFocus(int rowHandle, int prev)
        {
            if (rowHandle >= 0)
                foreach (GroupRow g in groups)
                    if (rowHandle >= g.First && rowHandle < g.First + g.Count && expanded.Add(g.Key)) RebuildDisplay();
            focused = rowHandle;
            LayoutChanged();
            if (rowHandle == prev) return;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
            FocusChanged();
        }

        internal static PropertyDescriptor Find(object row, string name)
        {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(row);
            return pdc.Find(name, false) ?? pdc.Find(name, true);
        }

        /// <summary>The value of a field of a row; a dotted name walks the references one property at a time.</summary>
        internal object GetValue(object row, string fieldName)
        {
            PropertyDescriptor p = props?.Find(fieldName, false) ?? Find(row, fieldName);
            if (p != null) return p.GetValue(row);
            foreach (string part in fieldName.Split('.'))
            {
                if (row == null || row == DBNull.Value || (p = Find(row, part)) == null) return null;
                row = p.GetValue(row);
            }
            return row;
        }

        internal Type GetFieldType(GridColumn c)
        {
            PropertyDescriptor p = props?.Find(c.FieldName, false);
            return p == null ? typeof(object) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
        }

        /// <summary>The text of a cell: an image combo editor's item description, else the value in the column's format.</summary>
        internal string GetDisplayText(GridColumn c, object value)
        {
            if (c.ColumnEdit is XtraEditors.Repository.RepositoryItemImageComboBox ic)
                foreach (XtraEditors.Controls.ImageComboBoxItem i in ic.Items)
                    if (ValueComparer.Instance.Compare(i.Value, value) == 0) return i.Description;
            // Only an image combo editor changes the text here. Any other ColumnEdit, including a
            // lookup editor, shows the value in the column's format, whereas the DevExpress grid
            // asks the column's editor for its display text. This text also feeds the find box,
            // the filter row and printing.
            return c.DisplayFormat.GetDisplayText(value);
        }

        /// <summary>A summary over the data rows first..first+count-1, or null when the item has no kind.</summary>
        internal object Summary(GridSummaryItem item, int first, int count)
        {
            IEnumerable<int> rows = Enumerable.Range(first, count);
            string field = item.FieldName ?? (item as GridColumnSummaryItem)?.Column.FieldName;
            List<object> values = rows.Select(h => GetRowCellValue(h, field)).Where(v => v != null && v != DBNull.Value).ToList();
            Func<IEnumerable<decimal>> nums = () => values.Select(v => Convert.ToDecimal(v));
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return count;
                case SummaryItemType.Sum: return nums().Sum();
                case SummaryItemType.Average: return values.Count == 0 ? 0m : nums().Average();
                case SummaryItemType.Min: return values.OrderBy(v => v, ValueComparer.Instance).FirstOrDefault();
                case SummaryItemType.Max: return values.OrderBy(v => v, ValueComparer.Instance).LastOrDefault();
                case SummaryItemType.Custom:
                    CustomSummaryEventArgs e = new CustomSummaryEventArgs { Item = item, SummaryProcess = CustomSummaryProcess.Start };
                    CustomSummaryCalculate?.Invoke(this, e);
                    e.SummaryProcess = CustomSummaryProcess.Calculate;
                    foreach (int h in rows) { e.RowHandle = h; CustomSummaryCalculate?.Invoke(this, e); }
                    e.SummaryProcess = CustomSummaryProcess.Finalize;
                    CustomSummaryCalculate?.Invoke(this, e);
                    return e.TotalValue;
            }
            return null;
        }

        internal static string SummaryText(GridSummaryItem item, object value)
        {
            if (value == null) return "";
            try { return string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, value); }
            catch (FormatException) { return value.ToString(); }
        }
    }

    /// <summary>Orders cell values: nulls first, numbers by value, anything else by its text.</summary>
    internal class ValueComparer : IComparer<object>
    {
        public static readonly ValueComparer Instance = new ValueComparer();
        public int Compare(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
        static bool IsNumber(object v) { return v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool) && !(v is char); }
    }

    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class OptionsFind
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>
    /// These arguments carry no row handles here, unlike DevExpress, whose arguments give the
    /// previous and the new focused row handle, so a handler must read FocusedRowHandle from the
    /// view.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public Utils.AppearanceObject Appearance { get; internal set; }
        public Utils.Drawing.GraphicsCache Cache { get; internal set; }
        public System.Drawing.Rectangle Bounds { get; internal set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
}
