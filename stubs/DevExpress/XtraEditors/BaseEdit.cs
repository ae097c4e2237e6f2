// Stand-in for DevExpress.XtraEditors.BaseEdit: the base of every editor, a real Windows Forms control
// holding an EditValue and the repository item (Properties) that configures it; most editors host a
// real Windows Forms control (Inner) that shows and edits the value.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit : Control
    {
        RepositoryItem properties;
        object editValue;
        bool fromInner;
        protected bool Showing;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.Attach(this);
        }

        /// <summary>Derived editors return their own repository item kind.</summary>
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        /// <summary>Derived editors hide this with a typed property of the same name.</summary>
        public RepositoryItem Properties { get { return properties; } }

        /// <summary>Shows the given settings instead of its own (RepositoryItem.CreateEditor).</summary>
        internal void Bind(RepositoryItem item)
        {
            properties.Detach(this);
            properties = item;
            item.Attach(this);
            ApplyProperties();
        }

        /// <summary>The hosted control that shows the value, or null.</summary>
        protected Control Inner { get; private set; }

        protected void Host(Control c)
        {
            Inner = c;
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.TextChanged += (s, e) => OnTextChanged(e);
        }

        /// <summary>Takes the settings of Properties into the hosted control.</summary>
        protected internal virtual void ApplyProperties() { }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected virtual void ShowValue() { }

        protected void ShowText(string text)
        {
            Showing = true;
            try { Inner.Text = text; } finally { Showing = false; }
        }

        /// <summary>A value the user entered in the hosted control.</summary>
        protected void SetValueFromUser(object value)
        {
            if (Showing) return;
            fromInner = true;
            try { EditValue = value; } finally { fromInner = false; }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (!fromInner) ShowValue();
                fromInner = false; // a value that the program sets while it handles the user's change is shown
                OnEditValueChanged();
            }
        }

        public string ToolTip { get; set; }
        public object MenuManager { get; set; }

        public override string Text
        {
            get { return Inner != null ? Inner.Text : base.Text; }
            set { if (Inner != null) Inner.Text = value; else base.Text = value; }
        }

        public new bool Focus() { return Inner != null ? Inner.Focus() : base.Focus(); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus) Inner.Focus();
        }

        protected override System.Drawing.Size DefaultSize { get { return new System.Drawing.Size(100, 20); } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyProperties();
        }

        // Mono lays a multiline hosted box out at one line's height until a layout after it shows.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PerformLayout();
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }
    }
}
