// Stand-in for DevExpress.Utils.ImageCollection: a list of images that editors, grids and bars index.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace DevExpress.Utils
{
    public partial class ImageCollection : Component, ISupportInitialize
    {
        readonly Images images;
        ImageCollectionStreamer imageStream;
        public ImageCollection() { images = new Images(this); }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }
        public Images Images { get { return images; } }
        public Size ImageSize { get; set; } = new Size(16, 16);
        public void AddImage(Image image) { images.Add(image); }

        /// <summary>The images as a .resx stores them: one strip, cut into ImageSize pieces; null keeps none.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                images.Clear();
                var strip = value == null ? null : (Bitmap)value.Strip;
                if (strip == null) return;
                Size s = ImageSize;
                for (int x = 0; x + s.Width <= strip.Width; x += s.Width)
                    images.Add(strip.Clone(new Rectangle(x, 0, s.Width, Math.Min(s.Height, strip.Height)), strip.PixelFormat));
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection; naming an index past the end adds blank images up to it.</summary>
    public class Images : List<Image>
    {
        readonly ImageCollection owner;
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        internal Images(ImageCollection owner) { this.owner = owner; }

        public void SetKeyName(int index, string name)
        {
            while (Count <= index) Add(new Bitmap(owner.ImageSize.Width, owner.ImageSize.Height));
            keys[index] = name;
        }

        public Image this[string key]
        {
            get { foreach (var k in keys) if (k.Value == key) return this[k.Key]; return null; }
        }
    }

    /// <summary>A .resx value for ImageCollection.ImageStream: the bytes of one image holding all pieces side by side.</summary>
    [Serializable, TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(byte[] data) { Data = data; }
        public byte[] Data { get; }
        internal Image Strip { get { return Data == null || Data.Length == 0 ? null : Image.FromStream(new MemoryStream(Data)); } }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s) value = s.Trim().Length == 0 ? null : Convert.FromBase64String(s.Trim());
            return value == null || value is byte[] ? new ImageCollectionStreamer((byte[])value) : base.ConvertFrom(context, culture, value);
        }
    }
}
