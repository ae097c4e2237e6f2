// Stand-in for DevExpress.XtraBars links and item collections: a link places an item in a menu, group, status bar or sub-menu.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public partial class BarItemLinkCollection : Collection<BarItemLink>
    {
        /// <summary>Called by the owner of the links to rebuild its view after a change.</summary>
        internal Action Changed;

        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            link.Item.links.Add(link);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Item.links.Remove(this[index]);
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            foreach (BarItemLink l in this) l.Item.links.Remove(l);
            base.ClearItems();
            Changed?.Invoke();
        }

        /// <summary>Empties a strip and returns its former views, so that a rebuild can reuse those of links still present.</summary>
        internal static ToolStripItem[] Take(ToolStripItemCollection to)
        {
            var old = new ToolStripItem[to.Count];
            to.CopyTo(old, 0);
            to.Clear();
            return old;
        }

        /// <summary>Disposes the former views a rebuild did not put back.</summary>
        internal static void Drop(ToolStripItemCollection to, ToolStripItem[] old)
        {
            foreach (ToolStripItem v in old) if (!to.Contains(v)) v.Dispose();
        }

        internal void AppendTo(ToolStripItemCollection to, bool inMenu, ToolStripItem[] old)
        {
            foreach (BarItemLink l in this)
            {
                if (l.BeginGroup && to.Count > 0) to.Add(l.Item.Track(new ToolStripSeparator()));
                to.Add(Array.Find(old, v => v.Tag == l) ?? l.Item.NewView(l, inMenu));
            }
        }

        internal void Fill(ToolStripItemCollection to, bool inMenu)
        {
            ToolStripItem[] old = Take(to);
            AppendTo(to, inMenu, old);
            Drop(to, old);
        }
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links; each one added becomes a link of the owner at once.</summary>
    public partial class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            links.Add(info.Item, info.BeginGroup);
        }
    }

    /// <summary>The items of a BarManager or RibbonControl; their clicks are raised on the owner too.</summary>
    public partial class BarItems : Collection<BarItem>
    {
        readonly Action<ItemClickEventArgs> ownerClick;
        internal BarItems(Action<ItemClickEventArgs> ownerClick) { this.ownerClick = ownerClick; }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.ownerClick = ownerClick;
        }
    }
}
