// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl: a caption and an editor per row for a property of SelectedObject.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// These appearances are kept but never applied to any row in this stub.
    /// </summary>
    public class VGridAppearanceCollection
    {
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject CategoryExpandButton { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ExpandButton { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public partial class PropertyGridControl : UserControl, ISupportInitialize
    {
        readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        object selectedObject;
        bool rebuildPending, loading;

        public PropertyGridControl()
        {
            Rows = new VGridRows(this);
            AutoScroll = true;
            Controls.Add(table);
        }

        public VGridRows Rows { get; }
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public new BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// Used by this stub as percent weights of the two table columns, not as widths in pixels
        /// as in the real control.
        /// </summary>
        public int RecordWidth { get; set; } = 100;
        public int RowHeaderWidth { get; set; } = 100;
        /// <summary>
        /// Setting it only stores the row, and no editor gets focus.
        /// </summary>
        public BaseRow FocusedRow { get; set; }

        public object SelectedObject
        {
            get { return selectedObject; }
            // Rows come only from Rows in this stub, while the real control can also create rows
            // for the object's properties by itself.
            set { selectedObject = value; Changed(); }
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public void BeginInit() { }
        public void EndInit() { }

        internal PropertyDescriptor Property(string fieldName)
        {
            return selectedObject == null || fieldName == null ? null : TypeDescriptor.GetProperties(selectedObject).Find(fieldName, false);
        }

        internal void Changed()
        {
            if (rebuildPending || !IsHandleCreated) return;
            rebuildPending = true;
            BeginInvoke((MethodInvoker)Rebuild);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        void Rebuild()
        {
            rebuildPending = false;
            loading = true;
            table.SuspendLayout();
            while (table.Controls.Count > 0) table.Controls[0].Dispose();
            table.RowStyles.Clear();
            table.ColumnStyles.Clear();
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, RowHeaderWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, RecordWidth));
            table.RowCount = 0;
            foreach (BaseRow r in Rows) AddRow(r);
            table.ResumeLayout();
            loading = false;
        }

        void AddRow(BaseRow row)
        {
            Label caption = new Label { Text = row.Properties.Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            if (row is CategoryRow)
            {
                caption.Font = new Font(Font, FontStyle.Bold);
                table.Controls.Add(caption, 0, table.RowCount);
                table.SetColumnSpan(caption, 2);
            }
            else
            {
                Control editor = (Control)row.Properties.RowEdit?.CreateEditor() ?? new TextBox();
                editor.Dock = DockStyle.Fill;
                editor.Enter += (s, e) => FocusedRow = row;
                if (editor is BaseEdit be)
                {
                    be.EditValue = row.Properties.Value;
                    be.EditValueChanged += (s, e) => Commit(row, be.EditValue);
                }
                else
                {
                    editor.Text = Convert.ToString(row.Properties.Value);
                    editor.Validated += (s, e) => { if (editor.Text != Convert.ToString(row.Properties.Value)) Commit(row, editor.Text); };
                }
                table.Controls.Add(caption, 0, table.RowCount);
                table.Controls.Add(editor, 1, table.RowCount);
            }
            table.RowCount++;
            foreach (BaseRow child in row.ChildRows) AddRow(child);
        }

        void Commit(BaseRow row, object value)
        {
            if (loading) return;
            FocusedRow = row;
            row.Properties.Value = value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs());
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        internal BaseRow Row;
        object value;
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public RepositoryItem RowEdit { get; set; }

        /// <summary>The row's value: the SelectedObject's property of FieldName when there is one.</summary>
        public object Value
        {
            get { PropertyDescriptor p = Row.Grid?.Property(FieldName); return p == null ? value : p.GetValue(Row.Grid.SelectedObject); }
            set
            {
                PropertyDescriptor p = Row.Grid?.Property(FieldName);
                if (p == null) { this.value = value; return; }
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (value != null && !t.IsInstanceOfType(value))
                    value = value is string s ? p.Converter.ConvertFromString(s) : Convert.ChangeType(value, t);
                p.SetValue(Row.Grid.SelectedObject, value);
            }
        }
    }

    public abstract class BaseRow
    {
        protected BaseRow(string fieldName)
        {
            Properties = new RowProperties { Row = this, FieldName = fieldName, Caption = fieldName };
            ChildRows = new VGridRows(null) { Parent = this };
        }
        public RowProperties Properties { get; }
        public VGridRows ChildRows { get; }
        internal PropertyGridControl Grid;
    }

    public class CategoryRow : BaseRow
    {
        /// <summary>
        /// A category row is always shown expanded here, with no expand button.
        /// </summary>
        public CategoryRow(string caption) : base(null) { Properties.Caption = caption; }
    }

    public class EditorRow : BaseRow
    {
        public EditorRow(string fieldName) : base(fieldName) { }
    }

    public class VGridRows : Collection<BaseRow>
    {
        PropertyGridControl grid;
        internal BaseRow Parent;
        internal VGridRows(PropertyGridControl grid) { this.grid = grid; }
        PropertyGridControl Grid { get { return grid ?? Parent?.Grid; } }

        protected override void InsertItem(int index, BaseRow item)
        {
            base.InsertItem(index, item);
            SetGrid(item, Grid);
            Grid?.Changed();
        }

        protected override void ClearItems() { base.ClearItems(); Grid?.Changed(); }

        internal static void SetGrid(BaseRow row, PropertyGridControl grid)
        {
            row.Grid = grid;
            foreach (BaseRow c in row.ChildRows) SetGrid(c, grid);
        }
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    /// <summary>
    /// Carries no data in this stub, while the real arguments name the changed row and its new
    /// value.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
