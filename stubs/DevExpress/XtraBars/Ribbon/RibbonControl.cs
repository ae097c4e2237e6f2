// Stand-in for the DevExpress ribbon: RibbonControl (a header strip and a TabControl with a tab per page), pages, groups,
// the application menu, the status bar (a StatusStrip) and RibbonForm.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2010 }

    public partial class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public partial class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        readonly ToolStripButton appButton = new ToolStripButton("Файл");
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly BarItems items;
        readonly RibbonPageCollection pages;
        readonly BarItemLinkCollection pageHeaderItemLinks = new BarItemLinkCollection();
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        readonly BarButtonItem expandCollapseItem = new BarButtonItem { Caption = "^" };
        int expandedHeight;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            items = new BarItems(e => ItemClick?.Invoke(this, e));
            pages = new RibbonPageCollection(tabs);
            appButton.Click += (s, e) => ApplicationButtonDropDownControl?.ShowPopup(header.PointToScreen(new Point(appButton.Bounds.Left, appButton.Bounds.Bottom)));
            expandCollapseItem.ItemClick += (s, e) =>
            {
                if (tabs.Visible) expandedHeight = Height;
                tabs.Visible = !tabs.Visible;
                Height = tabs.Visible ? expandedHeight : header.Height;
            };
            pageHeaderItemLinks.Changed = () =>
            {
                ToolStripItem[] old = BarItemLinkCollection.Take(header.Items);
                header.Items.Add(appButton);
                for (int i = pageHeaderItemLinks.Count - 1; i >= 0; i--)
                {
                    BarItemLink l = pageHeaderItemLinks[i];
                    ToolStripItem v = Array.Find(old, x => x.Tag == l) ?? l.Item.NewView(l, false);
                    v.Alignment = ToolStripItemAlignment.Right;
                    header.Items.Add(v);
                }
                BarItemLinkCollection.Drop(header.Items, old);
            };
            header.Items.Add(appButton);
            Controls.Add(tabs);
            Controls.Add(header);
        }

        public BarItems Items { get { return items; } }
        public RibbonPageCollection Pages { get { return pages; } }
        public BarItemLinkCollection PageHeaderItemLinks { get { return pageHeaderItemLinks; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public BarButtonItem ExpandCollapseItem { get { return expandCollapseItem; } }
        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get { return appButton.Text; } set { appButton.Text = value ?? "Файл"; } }
        /// <summary>
        /// Images and LargeImages are only stored in this stub, and no ribbon item shows an image;
        /// DevExpress takes item images from these lists.
        /// </summary>
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle is only stored in this stub and the look never changes; DevExpress paints
        /// the ribbon in the chosen style.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public RibbonPage SelectedPage
        {
            get { foreach (RibbonPage p in pages) if (p.tab == tabs.SelectedTab) return p; return null; }
            set { tabs.SelectedTab = value.tab; }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, and each change rebuilds at once;
        /// DevExpress holds back ribbon updates between the two calls.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly TabControl tabs;
        internal RibbonPageCollection(TabControl tabs) { this.tabs = tabs; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
        protected override void InsertItem(int index, RibbonPage page)
        {
            base.InsertItem(index, page);
            tabs.TabPages.Insert(index, page.tab);
        }
    }

    /// <summary>A tab holding one strip: each visible group is its caption followed by its items.</summary>
    public partial class RibbonPage : Component
    {
        internal readonly TabPage tab = new TabPage();
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly RibbonPageGroupCollection groups;

        public RibbonPage()
        {
            groups = new RibbonPageGroupCollection(this);
            tab.Controls.Add(strip);
        }

        public RibbonPageGroupCollection Groups { get { return groups; } }
        public string Name { get; set; }
        public string Text { get { return tab.Text; } set { tab.Text = value; } }

        internal void Rebuild()
        {
            ToolStripItem[] old = BarItemLinkCollection.Take(strip.Items);
            foreach (RibbonPageGroup g in groups)
            {
                if (!g.Visible) continue;
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                if (!string.IsNullOrEmpty(g.Text)) strip.Items.Add(new ToolStripLabel(g.Text + ":") { ForeColor = SystemColors.GrayText });
                g.ItemLinks.AppendTo(strip.Items, false, old);
            }
            BarItemLinkCollection.Drop(strip.Items, old);
        }
    }

    public partial class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup group)
        {
            base.InsertItem(index, group);
            group.page = page;
            page.Rebuild();
        }
    }

    public partial class RibbonPageGroup : Component
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        internal RibbonPage page;
        string text;
        bool visible = true;

        public RibbonPageGroup() { itemLinks.Changed = () => page?.Rebuild(); }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public string Name { get; set; }
        /// <summary>
        /// ShowCaptionButton is only stored in this stub, and no caption button is shown;
        /// DevExpress draws a button in the group's caption.
        /// </summary>
        public bool ShowCaptionButton { get; set; }
        public string Text { get { return text; } set { text = value; page?.Rebuild(); } }
        public bool Visible { get { return visible; } set { visible = value; page?.Rebuild(); } }
    }

    public partial class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// ShowRightPane is only stored in this stub, and the menu has no right pane; DevExpress
        /// shows a pane beside the application menu's items.
        /// </summary>
        public bool ShowRightPane { get; set; }
    }

    public partial class RibbonStatusBar : StatusStrip
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public RibbonStatusBar()
        {
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            itemLinks.Changed = () => itemLinks.Fill(Items, false);
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        public RibbonControl Ribbon { get; set; }
    }
}
