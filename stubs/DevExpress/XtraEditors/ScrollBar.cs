// Stands in for DevExpress (XtraEditors scroll bars): the scroll-bar base whose orientation a subclass reports,
// and the thumb painters that draw a scroll-bar thumb in one look-and-feel style each.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.ScrollBar;

namespace DevExpress.XtraEditors.ScrollBar
{
    public enum ScrollBarType { Horizontal, Vertical }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Only the orientation exists here; DevExpress's ScrollBarBase also carries Value, Minimum,
    /// Maximum and scrolling events.
    /// </summary>
    public abstract class ScrollBarBase : Control
    {
        public abstract ScrollBarType ScrollBarType { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Draws a thumb filling the bounds of the info args.</summary>
    public abstract class ScrollBarThumbPainterBase : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            if (e.Graphics != null && e.Bounds.Width > 0 && e.Bounds.Height > 0)
                DrawThumb(e.Graphics, e.Bounds);
        }

        protected abstract void DrawThumb(Graphics g, Rectangle r);
    }

    public class Style3DScrollBarThumbPainter : ScrollBarThumbPainterBase
    {
        protected override void DrawThumb(Graphics g, Rectangle r) { ControlPaint.DrawButton(g, r, ButtonState.Normal); }
    }

    public class UltraFlatScrollBarThumbPainter : ScrollBarThumbPainterBase
    {
        protected override void DrawThumb(Graphics g, Rectangle r)
        {
            g.FillRectangle(SystemBrushes.ControlLightLight, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }

    public class FlatScrollBarThumbPainter : ScrollBarThumbPainterBase
    {
        protected override void DrawThumb(Graphics g, Rectangle r) { ControlPaint.DrawButton(g, r, ButtonState.Flat); }
    }

    public class XPScrollBarThumbPainter : ScrollBarThumbPainterBase
    {
        protected override void DrawThumb(Graphics g, Rectangle r)
        {
            using (var b = new LinearGradientBrush(r, SystemColors.ControlLightLight, SystemColors.ControlDark, LinearGradientMode.Horizontal))
                g.FillRectangle(b, r);
            g.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }
}
