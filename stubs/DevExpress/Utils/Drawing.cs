// Stands in for DevExpress (DevExpress.Utils.Drawing and DevExpress.Utils.WXPaint): painters draw an object
// into the bounds of its info args through a graphics cache that keeps the brushes it hands out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> mBrushes = new Dictionary<Color, SolidBrush>();

        public GraphicsCache(Graphics g) { Graphics = g; }

        public Graphics Graphics { get; private set; }

        internal Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!mBrushes.TryGetValue(color, out b))
                mBrushes[color] = b = new SolidBrush(color);
            return b;
        }

        public void Dispose()
        {
            foreach (SolidBrush b in mBrushes.Values) b.Dispose();
            mBrushes.Clear();
        }
    }

    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }

        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
        public Rectangle Bounds { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { }
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
    }

    public abstract class ObjectPainter
    {
        public abstract void DrawObject(ObjectInfoArgs e);
    }

    namespace Animation { internal static class NamespaceMarker { } }
}

namespace DevExpress.Utils.WXPaint
{
    /// <summary>Reports whether the desktop draws with visual (XP) themes.</summary>
    public class WXPPainter
    {
        private static readonly WXPPainter mDefault = new WXPPainter();
        public static WXPPainter Default { get { return mDefault; } }
        public bool ThemesEnabled { get { return Application.RenderWithVisualStyles; } }
    }
}

// Namespaces that the code names in `using` lines only.
namespace DevExpress.Utils.Serializing { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Paint { internal static class NamespaceMarker { } }
