// Stand-in for DevExpress.XtraEditors ComboBoxEdit, ImageComboBoxEdit and LookUpEdit, on a real ComboBox.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor whose hosted ComboBox lists entries; each entry stands for a value.</summary>
    public abstract partial class ListedEdit : PopupBaseEdit
    {
        protected ComboBox Combo { get { return (ComboBox)Inner; } }

        protected override Control CreateInner()
        {
            var c = new ComboBox();
            c.SelectedIndexChanged += (s, e) =>
            {
                if (c.SelectedIndex >= 0) SetValueFromUser(EntryValue(c.SelectedItem));
                if (!Showing) SelectedIndexChanged?.Invoke(this, e);
            };
            return c;
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>The entries shown, in order.</summary>
        protected abstract IList Entries();
        protected virtual object EntryValue(object entry) { return entry; }
        protected virtual bool FreeText { get { return false; } }

        protected override object ParseText(string text)
        {
            if (Combo.SelectedItem != null && Combo.SelectedItem.ToString() == text) return EntryValue(Combo.SelectedItem);
            foreach (object o in Combo.Items) if (o != null && o.ToString() == text) return EntryValue(o);
            return FreeText && text.Length > 0 ? text : null;
        }

        protected override void ShowValue()
        {
            Showing = true;
            try
            {
                int i = Combo.Items.Count - 1;
                while (i >= 0 && !Equals(EntryValue(Combo.Items[i]), EditValue)) i--;
                Combo.SelectedIndex = i;
                if (i < 0) Combo.Text = FreeText && EditValue != null ? EditValue.ToString() : "";
            }
            finally { Showing = false; }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            // The TextEditStyles HideTextEditor style is handled like DisableTextEditor here. The
            // result is a drop-down list that still shows the selected entry's text, whereas
            // DevExpress hides the text box for that style.
            ComboBoxStyle style = FreeText ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style) Combo.DropDownStyle = style;
            // ReadOnly disables the hosted ComboBox, so the editor looks greyed and cannot take
            // focus. In DevExpress, a read-only editor stays enabled and focusable and only
            // refuses edits.
            Combo.Enabled = !Properties.ReadOnly;
            Showing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object o in Entries()) Combo.Items.Add(o);
                Combo.EndUpdate();
            }
            finally { Showing = false; }
            ShowValue();
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { Combo.SelectedIndex = value; }
        }
    }

    public partial class ComboBoxEdit : ListedEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        protected override IList Entries() { return Properties.ShownItems; }
        protected override bool FreeText { get { return Properties.TextEditStyle == TextEditStyles.Standard && !(Properties is RepositoryItemImageComboBox); } }

        public object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : Properties.ShownItems[SelectedIndex]; }
            set { SelectedIndex = Properties.ShownItems.IndexOf(value); }
        }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        protected override object EntryValue(object entry) { return ((ImageComboBoxItem)entry).Value; }
        public new ImageComboBoxItem SelectedItem { get { return (ImageComboBoxItem)base.SelectedItem; } set { base.SelectedItem = value; } }
    }

    public partial class LookUpEdit : ListedEdit
    {
        /// <summary>One row of the data source, shown by its display member.</summary>
        sealed class Entry
        {
            public object Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
        protected override object EntryValue(object entry) { return ((Entry)entry).Value; }

        /// <summary>
        /// Each row becomes one entry in a plain list, shown by the text of its DisplayMember. The
        /// real LookUpEdit drops down a grid with a column for each LookUpColumnInfo instead.
        /// </summary>
        protected override IList Entries()
        {
            var list = new ArrayList();
            object src = Properties.DataSource;
            IList rows = src is IListSource ls ? ls.GetList() : src as IList;
            if (rows == null) return list;
            PropertyDescriptorCollection props = rows is ITypedList tl ? tl.GetItemProperties(null) : null;
            foreach (object row in rows)
            {
                PropertyDescriptorCollection p = props ?? TypeDescriptor.GetProperties(row);
                object display = Field(p, row, Properties.DisplayMember);
                list.Add(new Entry { Value = Field(p, row, Properties.ValueMember), Text = display == null ? "" : display.ToString() });
            }
            return list;
        }

        static object Field(PropertyDescriptorCollection p, object row, string member)
        {
            PropertyDescriptor d = string.IsNullOrEmpty(member) ? null : p.Find(member, true);
            return d == null ? row : d.GetValue(row);
        }
    }
}
