// Stand-in for DevExpress.XtraBars.BarManager, its categories, dock controls and PopupMenu (a real ContextMenuStrip).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public partial class BarManager : Component, ISupportInitialize
    {
        readonly BarItems items;
        readonly BarManagerCategoryCollection categories;
        readonly Collection<BarDockControl> dockControls = new Collection<BarDockControl>();

        public BarManager() { items = new BarItems(e => ItemClick?.Invoke(this, e)); categories = new BarManagerCategoryCollection(this); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public BarItems Items { get { return items; } }
        public BarManagerCategoryCollection Categories { get { return categories; } }
        public Collection<BarDockControl> DockControls { get { return dockControls; } }
        public Control Form { get; set; }
        /// <summary>
        /// Images is only stored in this stub, and no item shows an image; DevExpress takes item
        /// images from this list.
        /// </summary>
        public object Images { get; set; }
        public int MaxItemId { get; set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, and each change takes effect at once;
        /// DevExpress's BarManager holds back updates between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class BarManagerCategory
    {
        internal BarManager manager;
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; }

        public int GetItemCount() { return manager.Items.Count(i => i.CategoryGuid == Guid); }
        public BarItem GetItem(int index) { return manager.Items.Where(i => i.CategoryGuid == Guid).ElementAt(index); }
    }

    public partial class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        readonly BarManager manager;
        internal BarManagerCategoryCollection(BarManager manager) { this.manager = manager; }
        public BarManagerCategory this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }
        public void AddRange(BarManagerCategory[] categories) { foreach (BarManagerCategory c in categories) Add(c); }
        protected override void InsertItem(int index, BarManagerCategory category)
        {
            base.InsertItem(index, category);
            category.manager = manager;
        }
    }

    /// <summary>An edge of the form where DevExpress docks bars; the program docks none, so it stays empty.</summary>
    public partial class BarDockControl : Control
    {
    }

    public partial class PopupMenu : Component, ISupportInitialize
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        public PopupMenu() { itemLinks.Changed = () => itemLinks.Fill(menu.Items, true); }
        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void ClearLinks() { itemLinks.Clear(); }

        /// <summary>Shows the links as a context menu at a point in screen coordinates.</summary>
        public void ShowPopup(Point p) { menu.Show(p); }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
