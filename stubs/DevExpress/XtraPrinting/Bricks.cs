// Stand-in for DevExpress (XtraPrinting): the printed-output building blocks (bricks) and IPrintable.
// Written minimal by the TreeList part; the printing part extends this file (BackColor is the style's).
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>A component that a printable link can print (the TreeList).</summary>
    public interface IPrintable { }

    /// <summary>One piece of printed output.</summary>
    public class Brick { }

    /// <summary>Font and colours of a brick.</summary>
    public class BrickStyle
    {
        internal BrickStyle(Font font, Color foreColor, Color backColor) { Font = font; ForeColor = foreColor; BackColor = backColor; }
        public Color BackColor { get; set; }
        public Font Font { get; internal set; }
        internal Color ForeColor { get; set; }
    }

    /// <summary>A brick that is drawn: its background, style and (for a text cell) the text.</summary>
    public class VisualBrick : Brick
    {
        internal VisualBrick(string text, BrickStyle style) { Text = text; Style = style; }
        /// <summary>The background colour (the style's).</summary>
        public Color BackColor { get { return Style.BackColor; } set { Style.BackColor = value; } }
        public BrickStyle Style { get; }
        internal string Text { get; set; }
    }

    /// <summary>A brick that shows a picture (e.g. a printed check box).</summary>
    public class ImageBrick : VisualBrick
    {
        internal ImageBrick(Image image, BrickStyle style) : base(null, style) { Image = image; }
        internal Image Image { get; set; }
    }
}
