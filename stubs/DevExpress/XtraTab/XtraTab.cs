// Stand-in for DevExpress.XtraTab: XtraTabControl and XtraTabPage on the real TabControl and TabPage.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Left, Bottom, Right }

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        public TabHeaderLocation HeaderLocation { get; set; }

        XtraTabPage pending;

        /// <summary>A page not added yet is selected when it is added (the designer sets this first).</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { if (TabPages.Contains(value)) SelectedTab = value; else pending = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == pending) { SelectedTab = pending; pending = null; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class XtraTabPage : TabPage
    {
        TabControl owner;

        /// <summary>A hidden page leaves its tab control's pages and comes back at the end.</summary>
        public bool PageVisible
        {
            get { return owner == null || Parent == owner; }
            set
            {
                if (Parent is TabControl tc) owner = tc;
                if (owner == null) return;
                if (!value) owner.TabPages.Remove(this);
                else if (Parent != owner) owner.TabPages.Add(this);
            }
        }
    }
}
