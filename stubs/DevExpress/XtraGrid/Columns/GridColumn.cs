// Stand-in for DevExpress.XtraGrid.Columns: a grid column (field, caption, place, format, sort, group, summary).
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool FixedWidth { get; set; }
    }

    public partial class GridColumn : Component
    {
        string caption;
        int width = 75, visibleIndex = -1, groupIndex = -1;
        ColumnSortOrder sortOrder;
        internal int SortIndex = -1;
        internal string FilterText = "";

        public GridColumn() { SummaryItem = new GridColumnSummaryItem { Column = this }; }

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public string Caption { get { return caption ?? FieldName; } set { caption = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; }

        /// <summary>Visible columns hold indexes 0..n-1 in display order; a hidden column has -1.</summary>
        public int VisibleIndex
        {
            get { return View == null ? visibleIndex : View.Columns.VisibleIndexOf(this); }
            set { if (View == null) visibleIndex = value; else View.Columns.MoveVisible(this, value); }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                SortIndex = value == ColumnSortOrder.None ? -1 : SortIndex >= 0 ? SortIndex : (View == null ? 0 : View.NextSortIndex());
                View?.DataChanged();
            }
        }

        internal int GroupIndex { get { return groupIndex; } }

        /// <summary>
        /// The column can only be added to the grouping here, and a column already grouped keeps
        /// its level; DevExpress also exposes a settable GroupIndex, where -1 removes the column
        /// from the grouping.
        /// </summary>
        public void Group()
        {
            if (groupIndex >= 0) return;
            groupIndex = View == null ? 0 : View.GroupCount;
            View?.DataChanged();
        }

        void Changed() { View?.LayoutChanged(); }
        internal int PendingVisibleIndex { get { return visibleIndex; } }
    }

    public partial class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        readonly System.Collections.Generic.List<GridColumn> visible = new System.Collections.Generic.List<GridColumn>();
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in this) if (c.FieldName == fieldName) return c;
                foreach (GridColumn c in this) if (c.Name == fieldName) return c;
                return null;
            }
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        internal System.Collections.Generic.List<GridColumn> VisibleColumns { get { return visible; } }
        internal int VisibleIndexOf(GridColumn c) { return visible.IndexOf(c); }

        internal void MoveVisible(GridColumn c, int index)
        {
            visible.Remove(c);
            if (index >= 0) visible.Insert(System.Math.Min(index, visible.Count), c);
            view.LayoutChanged();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = view;
            if (item.PendingVisibleIndex >= 0) MoveVisible(item, item.PendingVisibleIndex);
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index) { Removed(new[] { this[index] }); base.RemoveItem(index); }
        protected override void ClearItems() { GridColumn[] all = new GridColumn[Count]; CopyTo(all, 0); Removed(all); base.ClearItems(); }

        void Removed(GridColumn[] columns)
        {
            bool reorder = false;
            foreach (GridColumn c in columns)
            {
                visible.Remove(c);
                c.View = null;
                reorder |= c.GroupIndex >= 0 || c.SortOrder != ColumnSortOrder.None;
            }
            if (reorder) view.DataChanged(); else view.LayoutChanged();
        }
    }
}
