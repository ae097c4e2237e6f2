// Stand-in for DevExpress.XtraBars.RibbonGalleryBarItem and its gallery: the gallery items drop down from the bar item.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public partial class RibbonGalleryBarItem : BarItem
    {
        readonly InRibbonGallery gallery = new InRibbonGallery();
        public InRibbonGallery Gallery { get { return gallery; } }

        public event GalleryItemClickEventHandler GalleryItemClick;

        protected override ToolStripItem CreateView(bool inMenu)
        {
            return inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripDropDownButton();
        }

        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var d = v as ToolStripDropDownItem;
            if (d == null) return;
            d.DropDownItems.Clear();
            foreach (GalleryItem gi in gallery.Items)
            {
                GalleryItem item = gi;
                d.DropDownItems.Add(item.Caption, null, (s, e) => PerformGalleryItemClick(item));
            }
        }

        /// <summary>Raises GalleryItemClick for a gallery item, as choosing it from the drop-down does.</summary>
        public void PerformGalleryItemClick(GalleryItem item) { GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(item)); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public partial class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public partial class GalleryItem
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
    }

    public partial class InRibbonGallery
    {
        readonly GalleryAppearances appearance = new GalleryAppearances();
        /// <summary>
        /// Items sit directly in the gallery in this stub; DevExpress keeps gallery items in the
        /// gallery's groups.
        /// </summary>
        internal readonly List<GalleryItem> Items = new List<GalleryItem>();
        public GalleryAppearances Appearance { get { return appearance; } }
        /// <summary>
        /// The hover, column, row, image size and image location settings are only stored in this
        /// stub, since the gallery is shown as a plain drop-down list; DevExpress lays out and
        /// draws the in-ribbon gallery by them.
        /// </summary>
        public bool AllowHoverImages { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
    }

    public partial class GalleryAppearances
    {
        readonly StateAppearances itemCaptionAppearance = new StateAppearances();
        public StateAppearances ItemCaptionAppearance { get { return itemCaptionAppearance; } }
    }

    public partial class StateAppearances
    {
        readonly AppearanceObject normal = new AppearanceObject();
        public AppearanceObject Normal { get { return normal; } }
    }
}
