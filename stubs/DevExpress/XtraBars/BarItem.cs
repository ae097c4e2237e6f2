// Stand-in for the DevExpress.XtraBars items: each link of an item is shown as a real ToolStripItem; a click on it raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }
    public enum BarItemLinkAlignment { Default, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public partial class BarItem : Component
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        internal readonly List<BarItemLink> links = new List<BarItemLink>();
        internal Action<ItemClickEventArgs> ownerClick;
        string caption;
        BarItemVisibility visibility;
        bool enabled = true;

        public string Name { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// ImageIndex and LargeImageIndex are only stored in this stub, and no view is given an
        /// image; DevExpress draws the indexed image from the owner's image list on each link.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Guid CategoryGuid { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public string Caption { get { return caption; } set { caption = value; Update(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick on the item and on its BarManager/RibbonControl, as a user's click on a link does.</summary>
        public void PerformClick() { OnClick(links.Count > 0 ? links[0] : null); }

        internal void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            ownerClick?.Invoke(e);
        }

        internal ToolStripItem NewView(BarItemLink link, bool inMenu)
        {
            ToolStripItem v = CreateView(inMenu);
            v.Tag = link;
            v.Click += (s, e) => OnClick(link);
            if (Alignment == BarItemLinkAlignment.Right) v.Alignment = ToolStripItemAlignment.Right;
            return Track(v);
        }

        internal ToolStripItem Track(ToolStripItem v)
        {
            views.RemoveAll(x => x.IsDisposed);
            views.Add(v);
            UpdateView(v);
            return v;
        }

        /// <summary>The live views (ToolStripItems) of this item's links.</summary>
        internal IEnumerable<ToolStripItem> Views { get { return views.FindAll(x => !x.IsDisposed); } }

        protected virtual ToolStripItem CreateView(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            v.Available = visibility != BarItemVisibility.Never;
            if (v is ToolStripSeparator) return;
            v.Enabled = enabled;
            v.Text = caption;
        }

        internal void Update()
        {
            foreach (ToolStripItem v in Views)
            {
                // the program sets captions from its worker threads too: the view changes on its own thread
                ToolStrip owner = v.Owner;
                if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
                    owner.BeginInvoke((MethodInvoker)delegate { UpdateView(v); owner.PerformLayout(); });
                else
                {
                    UpdateView(v);
                    owner?.PerformLayout();
                }
            }
        }
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class BarStaticItem : BarItem
    {
        /// <summary>
        /// TextAlignment is only stored in this stub, and the status label keeps its default
        /// alignment; DevExpress aligns the static item's text by it.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }
        protected override ToolStripItem CreateView(bool inMenu) { return new ToolStripStatusLabel(); }
    }

    public partial class BarSubItem : BarItem
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        readonly LinksInfo linksPersistInfo;

        public BarSubItem()
        {
            itemLinks.Changed = Update;
            linksPersistInfo = new LinksInfo(itemLinks);
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        protected override ToolStripItem CreateView(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripDropDownButton();
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var d = v as ToolStripDropDownItem;
            if (d != null) itemLinks.Fill(d.DropDownItems, true);
        }
    }
}
