// Stand-in for DevExpress.XtraEditors.DateEdit, CheckEdit and ProgressBarControl, on a real DateTimePicker
// (its check box empties the value), CheckBox and ProgressBar.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class DateEdit : PopupBaseEdit
    {
        DateTimePicker Picker { get { return (DateTimePicker)Inner; } }

        protected override Control CreateInner()
        {
            var d = new TypedPicker { CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, Format = DateTimePickerFormat.Custom, ShowCheckBox = true, Checked = false };
            d.ValueChanged += (s, e) => SetValueFromUser(ParseText(null));
            return d;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }
        /// <summary>
        /// The text argument is ignored, and the value comes from the picker alone. It is null
        /// while the check box is unticked; otherwise it is the picked date with the time of day
        /// dropped.
        /// </summary>
        protected override object ParseText(string text) { return Picker.Checked ? (object)Picker.Value.Date : null; }

        public override string Text
        {
            get { return EditValue == null ? "" : base.Text; }
            // Text that DateTime.TryParse cannot read in the current culture empties the value to
            // null rather than leaving it unchanged.
            set { DateTime d; EditValue = DateTime.TryParse(value, out d) ? d : (object)null; }
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void ShowValue()
        {
            Showing = true;
            try
            {
                object v = EditValue;
                if (v is string s && s.Length > 0) v = Convert.ToDateTime(s);
                Picker.Checked = v is DateTime;
                // A date outside the picker's MinDate to MaxDate range is shown at the nearer
                // limit, while EditValue keeps the date as given. In Windows Forms these limits
                // are the years 1753 to 9998 by default.
                if (v is DateTime d) Picker.Value = d < Picker.MinDate ? Picker.MinDate : d > Picker.MaxDate ? Picker.MaxDate : d;
            }
            finally { Showing = false; }
        }

        /// <summary>
        /// As in the combo editors, ReadOnly disables the hosted picker. DevExpress instead keeps a
        /// read-only editor enabled and focusable.
        /// </summary>
        protected internal override void ApplyProperties() { base.ApplyProperties(); Picker.Enabled = !Properties.ReadOnly; }

        // Mono's picker shows the short date of the UI culture, raises no ValueChanged when its check box is ticked or
        // unticked (by mouse or space bar), and takes typed digits a part at a time without moving on at a separator:
        // here a separator moves on to the next part, and a date typed whole in the short form (or without its
        // separators) becomes the value, whichever part the typing began in, ticking the check box.
        class TypedPicker : DateTimePicker
        {
            string typed = "";

            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); OnValueChanged(e); }
            protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); OnValueChanged(e); }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                base.OnKeyPress(e);
                string separator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
                if (e.KeyChar.ToString() == separator) OnKeyDown(new KeyEventArgs(Keys.Right));
                typed += e.KeyChar;
                DateTime d;
                foreach (string f in new[] { CustomFormat, CustomFormat.Replace(separator, "") })
                    if (typed.Length >= f.Length && DateTime.TryParseExact(typed.Substring(typed.Length - f.Length), f, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                    {
                        Checked = true;
                        Value = d;
                    }
            }
        }
    }

    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) => { SetValueFromUser(c.Checked); CheckedChanged?.Invoke(this, e); };
            Host(c);
            EditValue = false;
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return EditValue is bool b && b; }
            set { EditValue = value; }
        }

        public override string Text
        {
            get { return base.Properties == null ? "" : Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override void ShowValue()
        {
            Showing = true;
            try { ((CheckBox)Inner).Checked = Checked; } finally { Showing = false; }
        }

        protected internal override void ApplyProperties()
        {
            var c = (CheckBox)Inner;
            c.Text = Properties.Caption;
            c.AutoCheck = !Properties.ReadOnly;
        }
    }

    public partial class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl() { Host(new ProgressBar()); EditValue = 0; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }
        ProgressBar Bar { get { return (ProgressBar)Inner; } }

        public int Position
        {
            get { return Convert.ToInt32(EditValue); }
            set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        }

        public void PerformStep() { Position += Properties.Step; }

        protected override void ShowValue() { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, Position)); }

        protected internal override void ApplyProperties()
        {
            Bar.Minimum = Properties.Minimum;
            Bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            ShowValue();
        }
    }
}
