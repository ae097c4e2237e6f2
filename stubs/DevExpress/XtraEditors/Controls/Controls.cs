// Stand-in for DevExpress.XtraEditors.Controls: editor buttons, combo items and their collections, editor enums.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, Delete, OK, Close, Plus, Minus, Search, Clear, Undo, Redo, Left, Right, Up, Down, SpinUp, SpinDown, SpinLeft, SpinRight, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;
        protected void Changed() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        public void AddRange(T[] items) { foreach (T i in items) Add(i); }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public EditorButtonCollection Collection { get; internal set; }
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem(object value) : this(value, -1) { }
        public ImageComboBoxItem(object value, int imageIndex) : this(value == null ? "" : value.ToString(), value, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Description ?? ""; }
    }

    /// <summary>Holds the values of the ComboBoxItems added to it; an image combo keeps its items whole.</summary>
    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        protected virtual object Prepare(object item) { return item is ComboBoxItem c ? c.Value : item; }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, Prepare(item)); }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        protected override object Prepare(object item) { return item as ImageComboBoxItem ?? new ImageComboBoxItem(item); }
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } set { base[index] = value; } }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; Caption = fieldName; Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
    }
}
