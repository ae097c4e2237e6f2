// Stand-in for DevExpress.XtraEditors TextEdit, MemoEdit, ButtonEdit, PopupBaseEdit and SpinEdit, on a real
// TextBox (buttons as real Buttons beside it) or NumericUpDown.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Control c = CreateInner();
            c.TextChanged += (s, e) => SetValueFromUser(ParseText(c.Text));
            Host(c);
        }

        protected virtual Control CreateInner() { return new TextBox(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        MaskProperties Mask { get { return Properties.Mask; } }

        /// <summary>The text shown for a value: a numeric or date mask formats it.</summary>
        protected virtual string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            if (v is IFormattable f && Mask.EditMask.Length > 0 && (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTime))
                try { return f.ToString(Mask.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            // EditFormat formats the text here whether or not the editor has focus, while
            // DevExpress uses DisplayFormat when the editor is not focused.
            return Properties.EditFormat.GetDisplayText(v);
        }

        /// <summary>The value for a text the user typed: a number under a numeric mask, else the text.</summary>
        protected virtual object ParseText(string text)
        {
            // Only a numeric mask turns typed text into another kind of value here; under any
            // other mask the typed text itself becomes the value, whereas DevExpress converts the
            // input by the mask type, so that a DateTime mask gives a DateTime.
            if (Mask.MaskType != MaskType.Numeric) return text;
            if (text.Trim().Length == 0) return null;
            decimal d;
            if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return text;
            object old = EditValue;
            try { return old is IConvertible && !(old is string) ? Convert.ChangeType(d, old.GetType()) : d; }
            catch (OverflowException) { return d; }
        }

        protected override void ShowValue() { ShowText(FormatValue(EditValue)); }

        protected internal override void ApplyProperties()
        {
            if (Inner is TextBoxBase tb)
            {
                tb.ReadOnly = Properties.ReadOnly || TextLocked;
                if (tb is TextBox t) t.PasswordChar = Properties.PasswordChar;
            }
        }

        protected virtual bool TextLocked { get { return false; } }

        public override string Text
        {
            get { return base.Text; }
            set { EditValue = ParseText(value ?? ""); }
        }

        public void SelectAll()
        {
            if (Inner is TextBoxBase tb) tb.SelectAll();
            else if (Inner is ComboBox cb) cb.SelectAll();
        }

        public void Select(int start, int length)
        {
            if (Inner is TextBoxBase tb) tb.Select(start, length);
            else if (Inner is ComboBox cb) cb.Select(start, length);
        }
    }

    public partial class MemoEdit : TextEdit
    {
        protected override Control CreateInner() { return new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }; }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            ((TextBox)Inner).ScrollBars = Properties.ScrollBars;
        }
    }

    public partial class ButtonEdit : TextEdit
    {
        readonly Panel buttons = new Panel { Dock = DockStyle.Right, Width = 0 };

        public ButtonEdit() { Controls.Add(buttons); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public void PerformClick(EditorButton button) { Properties.RaiseButtonClick(this, button); }

        protected override bool TextLocked { get { return Properties.TextEditStyle != TextEditStyles.Standard; } }

        /// <summary>Buttons the hosted control draws itself (a combo's or date picker's arrow).</summary>
        protected virtual bool InnerShows(EditorButton b) { return false; }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            // a combo without its text editor still shows its list (DropDownList) and arrow
            Inner.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor || Inner is ComboBox;
            buttons.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (InnerShows(b)) continue;
                var btn = new Button { Text = Glyph(b.Kind), Tag = b, Width = 20, Dock = Inner.Visible ? DockStyle.Right : DockStyle.Fill };
                btn.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                btn.Paint += PaintGlyph;
                buttons.Controls.Add(btn);
            }
            buttons.Width = 20 * buttons.Controls.Count;
            buttons.Dock = Inner.Visible ? DockStyle.Right : DockStyle.Fill;
        }

        // Mono leaves a button's text out when the button is lower than about 23 pixels.
        static void PaintGlyph(object sender, PaintEventArgs e)
        {
            var b = (Button)sender;
            if (b.Height < 23) TextRenderer.DrawText(e.Graphics, b.Text, b.Font, b.ClientRectangle, b.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        static string Glyph(ButtonPredefines k)
        {
            switch (k)
            {
                case ButtonPredefines.Ellipsis: return "...";
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.OK: return "OK";
                // Any other kind gets an empty caption here, while DevExpress draws its own
                // picture for each predefined button kind.
                default: return "";
            }
        }
    }

    public partial class PopupBaseEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }
        protected override bool InnerShows(EditorButton b) { return b.Kind == ButtonPredefines.Combo; }
    }

    public partial class SpinEdit : ButtonEdit
    {
        protected override Control CreateInner()
        {
            var n = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            n.ValueChanged += (s, e) => SetValueFromUser(n.Value);
            return n;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }
        protected override bool InnerShows(EditorButton b) { return b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.SpinUp || b.Kind == ButtonPredefines.SpinDown; }
        /// <summary>
        /// Text set on a spin edit is ignored here, and the value stays as it was, whereas
        /// DevExpress parses the given text into the value.
        /// </summary>
        protected override object ParseText(string text) { return Value; }

        public decimal Value
        {
            get { return EditValue == null ? 0 : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        protected override void ShowValue()
        {
            var n = (NumericUpDown)Inner;
            Showing = true;
            try
            {
                // The decimal places follow the scale of the value itself, capped at 4 (2.50m
                // shows two places), rather than any mask or format setting of the editor as in
                // DevExpress.
                n.DecimalPlaces = Math.Min(4, (decimal.GetBits(Value)[3] >> 16) & 0xFF);
                n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, Value));
            }
            finally { Showing = false; }
        }

        protected internal override void ApplyProperties()
        {
            base.ApplyProperties();
            var n = (NumericUpDown)Inner;
            n.ReadOnly = Properties.ReadOnly;
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Showing = true;
            try
            {
                n.Minimum = limited ? Properties.MinValue : decimal.MinValue;
                n.Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
            }
            finally { Showing = false; }
            ShowValue();
        }
    }
}
