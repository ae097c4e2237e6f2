// Stand-in for DevExpress.XtraGrid.GridControl: shows its main view in a DataGridView, with find box, filter row, footer and detail view.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly TextBox FindBox = new TextBox { Dock = DockStyle.Top, Visible = false };
        internal readonly Panel FilterRow = new Panel { Dock = DockStyle.Top, Visible = false, Height = 22 };
        internal readonly DataGridView DetailGrid = new DataGridView { Dock = DockStyle.Bottom, Visible = false };
        readonly Splitter detailSplitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        internal readonly Control Footer = new Control { Dock = DockStyle.Bottom, Visible = false, Height = 20 };
        BaseView mainView;
        Views.Grid.GridView detailView;
        object dataSource;
        bool syncPending;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(detailSplitter);
            Controls.Add(DetailGrid);
            Controls.Add(Footer);
            Controls.Add(FilterRow);
            Controls.Add(FindBox);
            Grid.Dock = DockStyle.Fill;
        }

        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
                value.Attach();
                value.SetDataSource(dataSource);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; mainView?.SetDataSource(value); }
        }

        /// <summary>Previews the main view's columns and rows for printing.</summary>
        public void ShowRibbonPrintPreview()
        {
            // Only a column view prints, as one line of captions and then one line per data row in
            // the view's sorted order, each column given an equal share of the page width. Group
            // rows, summaries and cell styles are left out. The window is a standard print preview
            // dialog rather than the ribbon preview that DevExpress opens.
            if (!(mainView is ColumnView v)) return;
            var cols = v.Columns.VisibleColumns;
            int row = 0;
            using (PrintDocument doc = new PrintDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = doc })
            {
                doc.BeginPrint += (s, e) => row = 0;
                doc.PrintPage += (s, e) =>
                {
                    Rectangle m = e.MarginBounds;
                    float y = m.Top, w = m.Width / (float)Math.Max(cols.Count, 1), h = Font.GetHeight(e.Graphics) + 2;
                    Action<Func<GridColumn, string>> line = text =>
                    {
                        for (int i = 0; i < cols.Count; i++) e.Graphics.DrawString(text(cols[i]), Font, Brushes.Black, new RectangleF(m.Left + i * w, y, w, h));
                        y += h;
                    };
                    line(c => c.Caption);
                    for (; row < v.DataRowCount && y + h <= m.Bottom; row++) { int r = row; line(c => v.GetDisplayText(c, v.GetRowCellValue(r, c.FieldName))); }
                    e.HasMorePages = row < v.DataRowCount;
                };
                dlg.ShowDialog(FindForm());
            }
        }

        /// <summary>
        /// Both do nothing here, so changes made between them take effect at once, whereas
        /// DevExpress holds layout and data updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Brings the DataGridView up to date with the main view on the next message loop turn.</summary>
        internal void RequestSync()
        {
            if (syncPending || !IsHandleCreated) return;
            syncPending = true;
            BeginInvoke((MethodInvoker)Sync);
        }

        void Sync() { syncPending = false; mainView?.Sync(); detailView?.Sync(); }

        /// <summary>Shows a detail view bound to a child list below the main view, or hides it (view null).</summary>
        internal void ShowDetail(Views.Grid.GridView view, object childList)
        {
            if (detailView != view)
            {
                detailView?.Detach(DetailGrid);
                detailView = view;
                if (view != null) { view.GridControl = this; view.Attach(DetailGrid); DetailGrid.Height = Height * 2 / 5; }
            }
            view?.SetDataSource(childList);
            DetailGrid.Visible = detailSplitter.Visible = view != null;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Sync(); }
    }

    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) Add(n); }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public virtual string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        internal GridColumn Column;
        // A column's summary counts its column's field unless another one is named.
        public override string FieldName { get { return base.FieldName ?? Column.FieldName; } set { base.FieldName = value; } }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem> { }
}

// Namespaces the program names in using directives only.
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.RepositoryItems { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Export { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceMarker { } }
