// Stand-in for DevExpress.Utils.Drawing.GraphicsCache: the surface a custom-draw handler paints on.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }
    }
}
