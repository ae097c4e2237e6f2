// Stand-in for the DevExpress.XtraEditors plain controls (label, buttons, panels, split container, list
// boxes) on the real Windows Forms controls; styling properties only keep their value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public partial class LabelControl : Label
    {
        // Like the original's default AutoSizeMode: the label takes the size of its text.
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new object ImageList { get; set; }
        public string ToolTip { get; set; }

        // Mono draws no caption on a button lower than 23 px: the caption is drawn here then.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Height < 23) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText);
        }
    }

    public partial class CheckButton : SimpleButton
    {
        bool isChecked;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler CheckedChanged;
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel that draws its Text as a caption above its content.</summary>
    public partial class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); BorderStyle = BorderStyle.FixedSingle; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 3), ForeColor);
        }
    }

    /// <summary>DevExpress's Horizontal = true puts the panels side by side; SplitterPosition is the size of
    /// the fixed panel (Panel1 unless Panel2 is fixed), applied once the control has its first size.</summary>
    public partial class SplitContainerControl : SplitContainer
    {
        bool horizontal = true;
        int requested = -1;
        SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public SplitContainerControl() { Orientation = Orientation.Vertical; }

        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; PlaceSplitter(); }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set { fixedPanel = value; base.FixedPanel = (FixedPanel)value; PlaceSplitter(); }
        }

        int Extent { get { return horizontal ? Width : Height; } }

        public int SplitterPosition
        {
            get { return fixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance; }
            set { requested = value; PlaceSplitter(); }
        }

        void PlaceSplitter()
        {
            if (requested < 0 || Extent <= 0) return;
            int d = fixedPanel == SplitFixedPanel.Panel2 ? Extent - requested - SplitterWidth : requested;
            d = Math.Max(Panel1MinSize, Math.Min(Extent - Panel2MinSize - SplitterWidth, d));
            if (d >= Panel1MinSize && d != SplitterDistance) SplitterDistance = d;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (!IsHandleCreated) PlaceSplitter(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PlaceSplitter(); }
    }

    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        public object ImageList { get; set; }
        public int ItemCount { get { return Items.Count; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ImageListBoxControl : ListBoxControl
    {
        public ImageListBoxControl() { Items = new ImageListBoxItemCollection(base.Items); }
        public new ImageListBoxItemCollection Items { get; }
    }

    /// <summary>Like the original, its first two child controls are its scroll bars; content added to
    /// Controls scrolls.</summary>
    public partial class CheckedListBoxControl : Panel, ISupportInitialize
    {
        public CheckedListBoxControl()
        {
            AutoScroll = true;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(new VScrollBar { Visible = false });
            Controls.Add(new HScrollBar { Visible = false });
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    /// <summary>The items of an ImageListBoxControl, kept in its real list box.</summary>
    public class ImageListBoxItemCollection
    {
        readonly ListBox.ObjectCollection items;
        internal ImageListBoxItemCollection(ListBox.ObjectCollection items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)items[index]; } }
        public int Add(object value, int imageIndex) { return items.Add(new ImageListBoxItem(value, imageIndex)); }
        public void Remove(object item) { items.Remove(item); }
    }
}
