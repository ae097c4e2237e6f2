// Stand-in for DevExpress.XtraBars.BarEditItem: each link hosts its own editor (Edit.CreateEditor()) beside the caption.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class BarEditItem : BarItem
    {
        object editValue;
        RepositoryItem edit;

        public RepositoryItem Edit
        {
            get { return edit; }
            set
            {
                edit = value;
                foreach (EditView v in Views.OfType<EditView>()) v.SetEditor();
            }
        }
        int width = 100;
        public int Width { get { return width; } set { width = value; Update(); } }
        /// <summary>
        /// CaptionAlignment is only stored in this stub, and the caption is always drawn at the
        /// left of the editor; DevExpress uses it to place the caption beside the editor.
        /// </summary>
        public HorzAlignment CaptionAlignment { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (EditView v in Views.OfType<EditView>()) v.Editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        public void Reset() { EditValue = null; }

        protected override ToolStripItem CreateView(bool inMenu) { return new EditView(this); }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            (v as EditView)?.Arrange(Caption, Width);
        }

        /// <summary>The view of one link: the caption and the editor in a panel.</summary>
        internal sealed class EditView : ToolStripControlHost
        {
            readonly Label label = new Label { AutoSize = true, Location = new Point(0, 4) };
            readonly BarEditItem item;
            internal BaseEdit Editor;

            internal EditView(BarEditItem item) : base(new Panel())
            {
                this.item = item;
                Control.Controls.Add(label);
                AutoSize = false;
                SetEditor();
            }

            /// <summary>Hosts a new editor made by the item's repository item.</summary>
            internal void SetEditor()
            {
                Editor?.Dispose();
                Editor = item.Edit != null ? item.Edit.CreateEditor() : new BaseEdit();
                Editor.EditValue = item.EditValue;
                BaseEdit ed = Editor;
                ed.EditValueChanged += (s, e) => item.EditValue = ed.EditValue;
                Control.Controls.Add(Editor);
                Arrange(item.Caption, item.Width);
            }

            internal void Arrange(string caption, int width)
            {
                label.Text = caption;
                int x = string.IsNullOrEmpty(caption) ? 0 : label.PreferredWidth;
                Editor.SetBounds(x, 1, width, 20);
                Size = Control.Size = new Size(x + width, 22);
            }
        }
    }
}
