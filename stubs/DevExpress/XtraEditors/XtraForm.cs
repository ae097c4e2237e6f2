// Stand-in for DevExpress.XtraEditors.XtraForm: a plain Windows Forms form.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Shown on the main window's thread when a worker thread asks for it (OnUiThread).</summary>
        public new DialogResult ShowDialog() { return OnUiThread(() => base.ShowDialog()); }

        /// <summary>Runs show on the thread of the first open form when called on another thread: Mono's Windows
        /// Forms corrupt memory or deadlock when two threads make windows at once.</summary>
        internal static DialogResult OnUiThread(Func<DialogResult> show)
        {
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            return main != null && main.InvokeRequired ? (DialogResult)main.Invoke(show) : show();
        }
    }

    public partial class XtraUserControl : UserControl
    {
    }
}
