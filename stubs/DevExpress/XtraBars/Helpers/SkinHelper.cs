// Stand-in for DevExpress.XtraBars.Helpers.SkinHelper: the stand-in has one skin, the program's default one.
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars.Helpers
{
    public static partial class SkinHelper
    {
        public static void InitSkinGallery(RibbonGalleryBarItem item, bool useDefaultCustomization)
        {
            item.Gallery.Items.Clear();
            item.Gallery.Items.Add(new GalleryItem { Caption = "DevExpress Style", Tag = "DevExpress Style" });
            item.Update();
        }
    }
}
