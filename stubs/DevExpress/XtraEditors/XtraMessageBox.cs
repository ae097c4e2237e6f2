// Stand-in for DevExpress.XtraEditors.XtraMessageBox: shows a real message box and returns its answer.
// A box asked for on a worker thread is shown on the main window's thread (XtraForm.OnUiThread).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return XtraForm.OnUiThread(() => MessageBox.Show(text)); }
        public static DialogResult Show(string text, string caption) { return XtraForm.OnUiThread(() => MessageBox.Show(text, caption)); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return XtraForm.OnUiThread(() => MessageBox.Show(owner, text, caption)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return XtraForm.OnUiThread(() => MessageBox.Show(text, caption, buttons)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return XtraForm.OnUiThread(() => MessageBox.Show(text, caption, buttons, icon)); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraForm.OnUiThread(() => MessageBox.Show(text, caption, buttons, icon, defaultButton));
        }
    }
}
