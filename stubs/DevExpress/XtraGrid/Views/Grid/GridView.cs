// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView: draws its rows in a DataGridView and raises the view events.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Imitates the grid view by driving a virtual-mode DataGridView. Attach hooks the grid's
    /// events. Sync rebuilds the columns whenever a layout key string changes, then resets row
    /// count, focus, filter boxes and footer. Cell callbacks read and write values through the
    /// display list of row handles. The syncing flag keeps the focus change that Sync makes from
    /// being written back into FocusedRowHandle.
    /// </summary>
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter, GroupRow }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsView
    {
        /// <summary>
        /// Never read in this stub, so no group panel appears; in DevExpress this property shows or
        /// hides the panel that columns are dragged to for grouping.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        internal Action AutoFilterRowChanged;
        bool autoFilterRow;
        public bool ShowAutoFilterRow { get { return autoFilterRow; } set { autoFilterRow = value; AutoFilterRowChanged?.Invoke(); } }
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// Neither appearance is read anywhere here, so setting them changes nothing drawn, unlike
        /// DevExpress, where they style the header panel and the data rows.
        /// </summary>
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public partial class GridView : ColumnView
    {
        DataGridView grid;
        string layout;
        bool syncing;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        /// <summary>
        /// Stored but never read, so this stub draws no group footers, whereas DevExpress shows
        /// them according to this mode.
        /// </summary>
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event RowStyleEventHandler RowStyle;
        public event GroupLevelStyleEventHandler GroupLevelStyle;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;
        public event RowObjectCustomDrawEventHandler CustomDrawRowFooter;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationDisplayCaption;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;

        public GridView() { OptionsView.AutoFilterRowChanged = OnAutoFilterRowChanged; }

        /// <summary>Shows or hides the filter row; hiding it drops its filter.</summary>
        void OnAutoFilterRowChanged()
        {
            if (GridControl == null) return;
            if (!OptionsView.ShowAutoFilterRow) foreach (Control box in GridControl.FilterRow.Controls) box.Text = "";
            LayoutChanged();
        }

        /// <summary>Shows below the main view the detail of its focused row: the child list the handlers give, in
        /// the view of the level whose relation name they give.</summary>
        internal override void FocusChanged()
        {
            GridControl gc = GridControl;
            if (gc == null || gc.MainView != this || gc.LevelTree.Nodes.Count == 0) return;
            int h = FocusedRowHandle;
            MasterRowGetRelationCountEventArgs count = new MasterRowGetRelationCountEventArgs(h);
            if (h >= 0) MasterRowGetRelationCount?.Invoke(this, count);
            GridLevelNode node = null;
            MasterRowGetChildListEventArgs child = new MasterRowGetChildListEventArgs(h);
            // The stub queries a single relation, the one the handler names, and shows its child
            // list outside the grid; DevExpress instead nests a detail view inside each expanded
            // master row and raises these events once for every relation index.
            if (count.RelationCount > 0)
            {
                MasterRowGetRelationNameEventArgs name = new MasterRowGetRelationNameEventArgs(h) { RelationName = gc.LevelTree.Nodes[0].RelationName };
                MasterRowGetRelationName?.Invoke(this, name);
                node = gc.LevelTree.Nodes.FirstOrDefault(n => n.RelationName == name.RelationName);
                if (node != null) MasterRowGetChildList?.Invoke(this, child);
            }
            gc.ShowDetail(node?.LevelTemplate as GridView, child.ChildList);
        }

        /// <summary>The filter row's text as a DataView row filter: each column's text begins its values.</summary>
        public string RowFilter
        {
            get
            {
                return string.Join(" AND ", Columns.Where(c => c.FilterText.Length > 0)
                    .Select(c => "Convert([" + c.FieldName + "], 'System.String') LIKE '" + c.FilterText.Replace("'", "''") + "*'"));
            }
        }

        public void ShowFindPanel() { if (GridControl != null) GridControl.FindBox.Visible = true; }

        public void HideFindPanel()
        {
            if (GridControl == null) return;
            GridControl.FindBox.Visible = false;
            GridControl.FindBox.Text = "";
        }

        internal override void Attach() { Attach(GridControl.Grid); GridControl.FindBox.TextChanged += OnFind; GridControl.Footer.Paint += OnFooterPaint; grid.ColumnWidthChanged += PlaceFilterRow; grid.Scroll += PlaceFilterRow; }
        internal override void Detach() { grid.ColumnWidthChanged -= PlaceFilterRow; grid.Scroll -= PlaceFilterRow; Detach(GridControl.Grid); GridControl.FindBox.TextChanged -= OnFind; GridControl.Footer.Paint -= OnFooterPaint; }
        void OnFind(object sender, EventArgs e) { FindText = GridControl.FindBox.Text; DataChanged(); }

        internal void Attach(DataGridView g)
        {
            grid = g;
            layout = null;
            g.VirtualMode = true;
            g.AllowUserToAddRows = g.AllowUserToDeleteRows = g.AllowUserToResizeRows = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.MultiSelect = false;
            g.RowHeadersWidth = 24;
            g.BackgroundColor = SystemColors.Window;
            g.CellValueNeeded += OnCellValueNeeded;
            g.CellValuePushed += OnCellValuePushed;
            g.CellFormatting += OnCellFormatting;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.CellMouseClick += OnCellMouseClick;
            g.ColumnHeaderMouseClick += OnHeaderClick;
            g.DoubleClick += OnDoubleClick;
            g.MouseDown += OnMouseDown;
            g.MouseUp += OnMouseUp;
            Sync();
        }

        internal void Detach(DataGridView g)
        {
            g.CellValueNeeded -= OnCellValueNeeded;
            g.CellValuePushed -= OnCellValuePushed;
            g.CellFormatting -= OnCellFormatting;
            g.CurrentCellChanged -= OnCurrentCellChanged;
            g.CellMouseClick -= OnCellMouseClick;
            g.ColumnHeaderMouseClick -= OnHeaderClick;
            g.DoubleClick -= OnDoubleClick;
            g.MouseDown -= OnMouseDown;
            g.MouseUp -= OnMouseUp;
            grid = null;
        }

        /// <summary>Brings columns, rows, focus and footer of the DataGridView up to date.</summary>
        internal override void Sync()
        {
            if (grid == null) return;
            syncing = true;
            try
            {
                var cols = Columns.VisibleColumns.Where(c => c.GroupIndex < 0).ToList();
                bool editable = OptionsBehavior.Editable;
                string now = string.Join("|", cols.Select(c => c.GetHashCode() + c.Caption + c.Width + c.OptionsColumn.FixedWidth + c.OptionsColumn.AllowEdit + c.OptionsColumn.ReadOnly)) + editable + OptionsView.ColumnAutoWidth;
                if (now != layout)
                {
                    layout = now;
                    grid.RowCount = 0;
                    grid.Columns.Clear();
                    if (grid == GridControl.Grid) GridControl.FilterRow.Controls.Clear();
                    foreach (GridColumn c in cols)
                    {
                        DataGridViewColumn d = GetFieldType(c) == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                        d.Tag = c;
                        d.HeaderText = c.Caption;
                        d.Width = Math.Max(c.Width, 5);
                        d.SortMode = DataGridViewColumnSortMode.Programmatic;
                        d.ReadOnly = !(editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly);
                        if (OptionsView.ColumnAutoWidth && !c.OptionsColumn.FixedWidth) { d.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; d.FillWeight = d.Width; }
                        grid.Columns.Add(d);
                        if (grid != GridControl.Grid) continue;
                        TextBox box = new TextBox { Text = c.FilterText };
                        box.TextChanged += (s, e) => { c.FilterText = box.Text; DataChanged(); };
                        GridControl.FilterRow.Controls.Add(box);
                    }
                }
                if (ColumnPanelRowHeight > 0) grid.ColumnHeadersHeight = ColumnPanelRowHeight;
                if (grid.ColumnCount > 0 && grid.RowCount != Display.Count) { grid.RowCount = 0; grid.RowCount = Display.Count; }
                int row = Display.IndexOf(FocusedRowHandle);
                if (row >= 0 && grid.ColumnCount > 0 && (grid.CurrentCell == null || grid.CurrentCell.RowIndex != row))
                    grid.CurrentCell = grid[grid.CurrentCell == null ? 0 : grid.CurrentCell.ColumnIndex, row];
                else if (row < 0) grid.CurrentCell = null;
                grid.Invalidate();
                if (grid == GridControl.Grid && (GridControl.FilterRow.Visible = OptionsView.ShowAutoFilterRow)) PlaceFilterRow(grid, EventArgs.Empty);
                if (grid == GridControl.Grid && (GridControl.Footer.Visible = OptionsView.ShowFooter))
                {
                    GridControl.Footer.Text = string.Join("   ", Columns.Where(c => c.SummaryItem.SummaryType != Data.SummaryItemType.None)
                        .Select(c => c.Caption + ": " + SummaryText(c.SummaryItem, Summary(c.SummaryItem, 0, DataRowCount))));
                    GridControl.Footer.Invalidate();
                }
            }
            finally { syncing = false; }
        }

        void OnFooterPaint(object sender, PaintEventArgs e)
        {
            Control f = (Control)sender;
            RowObjectCustomDrawEventArgs a = new RowObjectCustomDrawEventArgs { Appearance = new AppearanceObject(), Cache = new Utils.Drawing.GraphicsCache(e.Graphics), Bounds = f.ClientRectangle };
            CustomDrawFooter?.Invoke(this, a);
            // In DevExpress, setting Handled replaces the default footer drawing entirely; this
            // stub skips only the background fill and still draws the footer text over the
            // handler's drawing.
            if (!a.Handled) e.Graphics.Clear(SystemColors.Control);
            TextRenderer.DrawText(e.Graphics, f.Text, f.Font, f.ClientRectangle, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Puts each filter row box over its column.</summary>
        void PlaceFilterRow(object sender, EventArgs e)
        {
            Control row = GridControl.FilterRow;
            for (int i = 0; i < row.Controls.Count && i < grid.ColumnCount; i++)
            {
                Rectangle r = grid.GetColumnDisplayRectangle(i, false);
                row.Controls[i].Visible = r.Width > 0;
                row.Controls[i].SetBounds(r.X, 0, r.Width, row.Height);
            }
        }

        GridColumn ColumnAt(int index) { return (GridColumn)grid.Columns[index].Tag; }

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= Display.Count) return;
            int h = Display[e.RowIndex];
            GridColumn c = ColumnAt(e.ColumnIndex);
            GroupRow g = GetGroup(h);
            if (g != null)
            {
                GridSummaryItem s = GroupSummary.OfType<GridGroupSummaryItem>().FirstOrDefault(i => i.ShowInGroupColumnFooter == c);
                if (e.ColumnIndex == 0) e.Value = new string(' ', g.Level * 3) + g.Column.Caption + ": " + GetDisplayText(g.Column, g.Value) + " (" + g.Count + ")";
                else if (s != null) e.Value = SummaryText(s, Summary(s, g.First, g.Count));
                return;
            }
            object v = GetRowCellValue(h, c.FieldName);
            e.Value = grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (v is bool b && b) : (object)GetDisplayText(c, v);
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            SetRowCellValue(Display[e.RowIndex], ColumnAt(e.ColumnIndex).FieldName, e.Value);
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Display.Count) return;
            int h = Display[e.RowIndex];
            AppearanceObject a = new AppearanceObject();
            GroupRow g = GetGroup(h);
            if (g != null)
            {
                e.CellStyle.Font = new Font(grid.Font, FontStyle.Bold);
                GroupLevelStyle?.Invoke(this, new GroupLevelStyleEventArgs(a));
            }
            else RowStyle?.Invoke(this, new RowStyleEventArgs(h, a));
            if (a.BackColor.A > 0) e.CellStyle.BackColor = Opaque(a.BackColor);
            if (a.ForeColor.A > 0) e.CellStyle.ForeColor = Opaque(a.ForeColor);
            if (a.Font != null) e.CellStyle.Font = a.Font;
        }

        static Color Opaque(Color c)
        {
            Func<int, int> mix = v => (v * c.A + 255 * (255 - c.A)) / 255;
            return Color.FromArgb(mix(c.R), mix(c.G), mix(c.B));
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (!syncing && grid.CurrentCell != null && grid.CurrentCell.RowIndex < Display.Count)
                FocusedRowHandle = Display[grid.CurrentCell.RowIndex];
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.RowIndex >= Display.Count) return;
            GroupRow g = GetGroup(Display[e.RowIndex]);
            if (g != null) ToggleGroup(g);
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            GridColumn c = ColumnAt(e.ColumnIndex);
            Data.ColumnSortOrder next = c.SortOrder == Data.ColumnSortOrder.Ascending ? Data.ColumnSortOrder.Descending : Data.ColumnSortOrder.Ascending;
            // Each click clears the sort of every other ungrouped column, so only one sort column
            // remains; DevExpress adds a column to the existing sort when it is Shift+clicked.
            if (c.GroupIndex < 0) foreach (GridColumn o in Columns) if (o != c && o.GroupIndex < 0) o.SortOrder = Data.ColumnSortOrder.None;
            c.SortOrder = next;
        }

        void OnDoubleClick(object sender, EventArgs e) { RaiseDoubleClick(e); }

        void OnMouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hit.RowIndex >= 0 && hit.RowIndex < Display.Count) FocusedRowHandle = Display[hit.RowIndex];
        }

        void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            // Only Row, Column or User is ever chosen here; DevExpress also reports other menu
            // types such as Summary and Group.
            GridMenuType type = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader ? GridMenuType.Row
                : hit.Type == DataGridViewHitTestType.ColumnHeader ? GridMenuType.Column : GridMenuType.User;
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(type));
        }
    }

    /// <summary>
    /// Carries only the menu type; the DevExpress class also supplies the menu itself, the hit info
    /// and an Allow flag.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType) { MenuType = menuType; }
        public GridMenuType MenuType { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        /// <summary>
        /// Always 0 in this stub, so handlers cannot tell relations apart; DevExpress passes the
        /// index of the relation it is asking about.
        /// </summary>
        public int RelationIndex { get { return 0; } }
    }

    public class MasterRowGetRelationCountEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle) : base(rowHandle) { }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle) : base(rowHandle) { }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetChildListEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle) : base(rowHandle) { }
        public System.Collections.IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GroupLevelStyleEventArgs : EventArgs
    {
        public GroupLevelStyleEventArgs(AppearanceObject levelAppearance) { LevelAppearance = levelAppearance; }
        public AppearanceObject LevelAppearance { get; }
    }
    public delegate void GroupLevelStyleEventHandler(object sender, GroupLevelStyleEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceMarker { } }
