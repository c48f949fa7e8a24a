// Stands in for DevExpress (DevExpress.Utils appearances): an appearance holds colours, font and text options
// that the controls read when they paint; its Options say which of them override the control's own.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        private bool mUseBackColor, mUseForeColor, mUseFont, mUseTextOptions;
        internal event EventHandler Changed;

        public bool UseBackColor { get { return mUseBackColor; } set { mUseBackColor = value; OnChanged(); } }
        public bool UseForeColor { get { return mUseForeColor; } set { mUseForeColor = value; OnChanged(); } }
        public bool UseFont { get { return mUseFont; } set { mUseFont = value; OnChanged(); } }
        public bool UseTextOptions { get { return mUseTextOptions; } set { mUseTextOptions = value; OnChanged(); } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class TextOptions
    {
        private WordWrap mWordWrap;
        private Trimming mTrimming;
        internal event EventHandler Changed;

        public WordWrap WordWrap { get { return mWordWrap; } set { mWordWrap = value; OnChanged(); } }
        public Trimming Trimming { get { return mTrimming; } set { mTrimming = value; OnChanged(); } }

        /// <summary>The string format these options describe (used when drawing and measuring text).</summary>
        internal StringFormat CreateStringFormat()
        {
            var sf = new StringFormat();
            if (mWordWrap == WordWrap.NoWrap)
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            switch (mTrimming)
            {
                case Trimming.None: sf.Trimming = StringTrimming.None; break;
                case Trimming.Word: sf.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisCharacter: sf.Trimming = StringTrimming.EllipsisCharacter; break;
                case Trimming.EllipsisWord: sf.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: sf.Trimming = StringTrimming.EllipsisPath; break;
                default: sf.Trimming = StringTrimming.Character; break;
            }
            return sf;
        }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class AppearanceObject
    {
        private Color mBackColor = Color.Empty, mBackColor2 = Color.Empty, mForeColor = Color.Empty;
        private Font mFont;
        private FontStyle mFontStyleDelta;
        private LinearGradientMode mGradientMode = LinearGradientMode.Horizontal;
        private readonly AppearanceOptions mOptions = new AppearanceOptions();
        private readonly TextOptions mTextOptions = new TextOptions();

        /// <summary>Raised whenever a value or option changes, so that the owner repaints.</summary>
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            mOptions.Changed += delegate { OnChanged(); };
            mTextOptions.Changed += delegate { OnChanged(); };
        }

        public Color BackColor { get { return mBackColor; } set { mBackColor = value; mOptions.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get { return mBackColor2; } set { mBackColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return mForeColor; } set { mForeColor = value; mOptions.UseForeColor = !value.IsEmpty; } }
        public Font Font { get { return mFont ?? Control.DefaultFont; } set { mFont = value; mOptions.UseFont = value != null; } }
        public FontStyle FontStyleDelta { get { return mFontStyleDelta; } set { mFontStyleDelta = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return mGradientMode; } set { mGradientMode = value; OnChanged(); } }
        public AppearanceOptions Options { get { return mOptions; } }
        public TextOptions TextOptions { get { return mTextOptions; } }

        /// <summary>The font to draw with: this appearance's font (or the control's one) plus FontStyleDelta.</summary>
        internal Font GetFont(Font controlFont)
        {
            Font f = mOptions.UseFont && mFont != null ? mFont : (controlFont ?? Font);
            return mFontStyleDelta == FontStyle.Regular ? f : new Font(f, f.Style | mFontStyleDelta);
        }

        /// <summary>Fills a rectangle with BackColor, or with a gradient to BackColor2 when that is set.</summary>
        internal void FillBackground(Graphics g, Rectangle r)
        {
            if (!mOptions.UseBackColor || mBackColor.IsEmpty || r.Width <= 0 || r.Height <= 0)
                return;
            if (mBackColor2.IsEmpty)
                using (var b = new SolidBrush(mBackColor)) g.FillRectangle(b, r);
            else
                using (var b = new LinearGradientBrush(r, mBackColor, mBackColor2, mGradientMode)) g.FillRectangle(b, r);
        }

        /// <summary>Size of the text drawn with this appearance's font and the given format, wrapped at the given width.</summary>
        public SizeF CalcTextSize(Graphics g, StringFormat format, string text, int width)
        {
            Font f = GetFont(null);
            try
            {
                return g.MeasureString(text ?? string.Empty, f, width > 0 ? width : int.MaxValue, format);
            }
            finally
            {
                if (!ReferenceEquals(f, Font)) f.Dispose();
            }
        }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }
}
