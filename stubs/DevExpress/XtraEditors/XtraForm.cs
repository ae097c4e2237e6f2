// Stand-in for DevExpress.XtraEditors.XtraForm: a plain Windows Forms form.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class XtraUserControl : UserControl
    {
    }
}
