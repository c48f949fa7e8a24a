// Stands in for DevExpress (DevExpress.XtraLayout): a layout control that places real controls from a tree of
// groups and captioned items. The designer's item rectangles give the arrangement (rows and columns); the
// control fills its client area from them, honouring size constraints, hidden items and rotated groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Only two values here; the DevExpress enum also has OnlyInCustomization and OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) : this() { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; private set; }
        public int Right { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
    }
}

namespace DevExpress.XtraLayout
{
    using Padding = DevExpress.XtraLayout.Utils.Padding;

    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren }
    public enum TextAlignModeItem { UseParentOptions, CustomSize }

    public class LayoutAppearanceCollection
    {
        private readonly AppearanceObject mGroupCaption = new AppearanceObject(), mItem = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get { return mGroupCaption; } }
        public AppearanceObject DisabledLayoutItem { get { return mItem; } }
    }

    public class LayoutControlGroupOptionsItemText
    {
        private readonly LayoutGroup mOwner;
        private TextAlignModeGroup mMode;
        internal LayoutControlGroupOptionsItemText(LayoutGroup owner) { mOwner = owner; }
        public TextAlignModeGroup TextAlignMode { get { return mMode; } set { mMode = value; mOwner.Changed(); } }
    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        private readonly LayoutGroup mOwner;
        internal LayoutGroupItemCollection(LayoutGroup owner) { mOwner = owner; }

        internal BaseLayoutItem this[int index] { get { return (BaseLayoutItem)InnerList[index]; } }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) List.Add(i); }

        protected override void OnInsertComplete(int index, object value) { ((BaseLayoutItem)value).Parent = mOwner; mOwner.Changed(); }
        protected override void OnRemoveComplete(int index, object value) { ((BaseLayoutItem)value).Parent = null; mOwner.Changed(); }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string mText = string.Empty;
        private Point mLocation;
        private Size mSize, mMinSize, mMaxSize, mTextSize;
        private Padding mSpacing;
        private Locations mTextLocation = Locations.Default;
        private bool mTextVisible = true;
        private LayoutVisibility mVisibility = LayoutVisibility.Always;
        private Image mImage;

        internal LayoutGroup Parent { get; set; }
        /// <summary>Where the item was last placed, in the layout control's client coordinates.</summary>
        internal Rectangle Bounds { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Stored but never read in this stub, whereas DevExpress shows this text for the item in
        /// its customization form.
        /// </summary>
        public string CustomizationFormText { get; set; }
        public string Text { get { return mText; } set { mText = value ?? string.Empty; Changed(); } }
        public Image Image { get { return mImage; } set { mImage = value; Changed(); } }
        /// <summary>Designer place and size inside the parent group; they tell which items share a row or column.</summary>
        public Point Location { get { return mLocation; } set { mLocation = value; Changed(); } }
        public Size Size { get { return mSize; } set { mSize = value; Changed(); } }
        public Size MinSize { get { return mMinSize; } set { mMinSize = value; Changed(); } }
        public Size MaxSize { get { return mMaxSize; } set { mMaxSize = value; Changed(); } }
        public Padding Spacing { get { return mSpacing; } set { mSpacing = value; Changed(); } }
        public Locations TextLocation { get { return mTextLocation; } set { mTextLocation = value; Changed(); } }
        public Size TextSize { get { return mTextSize; } set { mTextSize = value; Changed(); } }
        public bool TextVisible { get { return mTextVisible; } set { mTextVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get { return mVisibility; } set { mVisibility = value; Changed(); } }

        internal Rectangle DesignBounds { get { return new Rectangle(mLocation, mSize); } }
        internal bool IsVisible { get { return mVisibility == LayoutVisibility.Always && (Parent == null || Parent.IsVisible); } }
        internal virtual bool SizeCustom { get { return false; } }

        internal virtual LayoutControl Owner { get { return Parent == null ? null : Parent.Owner; } }

        internal void Changed() { var o = Owner; if (o != null) o.Relayout(); }

        internal void SwapAxes() { mLocation = new Point(mLocation.Y, mLocation.X); mSize = new Size(mSize.Height, mSize.Width); }

        /// <summary>Smallest and largest extent along one axis (0 when hidden).</summary>
        internal virtual void GetLimits(bool horizontal, out int min, out int max)
        {
            min = 0;
            max = LayoutControl.Unlimited;
            if (!SizeCustom) return;
            min = horizontal ? mMinSize.Width : mMinSize.Height;
            int m = horizontal ? mMaxSize.Width : mMaxSize.Height;
            if (m > 0) max = Math.Max(m, min);
        }

        internal virtual void Arrange(Rectangle r, bool visible) { Bounds = r; }
        internal virtual void Paint(Graphics g, LayoutControl owner) { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        internal const int Pad = 5;
        private Control mControl;
        private Size mControlSize;
        private SizeConstraintsType mConstraints;
        private TextAlignModeItem mTextAlignMode;
        private int mTextToControlDistance = 5;
        private Rectangle mTextBounds;

        public Control Control
        {
            get { return mControl; }
            set
            {
                mControl = value;
                if (value != null)
                {
                    // A control designed no taller than a text box keeps its height; taller ones stretch.
                    mControlSize = value.Size;
                    value.EnabledChanged += delegate { var o = Owner; if (o != null) o.Invalidate(); };
                }
                Changed();
            }
        }

        public bool FillControlToClientArea { get; set; }
        public SizeConstraintsType SizeConstraintsType { get { return mConstraints; } set { mConstraints = value; Changed(); } }
        public TextAlignModeItem TextAlignMode { get { return mTextAlignMode; } set { mTextAlignMode = value; Changed(); } }
        public int TextToControlDistance { get { return mTextToControlDistance; } set { mTextToControlDistance = value; Changed(); } }

        public LayoutControlItem() { FillControlToClientArea = true; }

        internal override bool SizeCustom { get { return mConstraints == SizeConstraintsType.Custom; } }
        private int DesignHeight { get { return mControlSize.Height; } }
        private bool FixedHeight { get { return mControl != null && DesignHeight > 0 && DesignHeight <= 25; } }
        private bool TextTop { get { return TextVisible && TextLocation == Locations.Top; } }
        /// <summary>
        /// A caption at Locations.Right or Locations.Bottom gets no text area and is never drawn in
        /// this stub, unlike DevExpress, which places the caption on that side of the control.
        /// </summary>
        private bool TextLeft { get { return TextVisible && (TextLocation == Locations.Left || TextLocation == Locations.Default); } }

        internal int TextHeight(Font font) { return TextAlignMode == TextAlignModeItem.CustomSize && TextSize.Height > 0 ? TextSize.Height : font.Height + 4; }

        internal int MeasureText(Font font) { return TextRenderer.MeasureText(Text, font).Width + (Image == null ? 0 : Image.Width + 4); }

        internal override void GetLimits(bool horizontal, out int min, out int max)
        {
            base.GetLimits(horizontal, out min, out max);
            if (!horizontal && !SizeCustom && FixedHeight)
            {
                var o = Owner;
                min = max = 2 * Pad + DesignHeight + (TextTop && o != null ? TextHeight(o.Font) + mTextToControlDistance : 0);
            }
        }

        internal override void Arrange(Rectangle r, bool visible)
        {
            int minW, maxW, minH, maxH;
            GetLimits(true, out minW, out maxW);
            GetLimits(false, out minH, out maxH);
            r.Width = Math.Min(r.Width, maxW);
            r.Height = Math.Min(r.Height, maxH);
            base.Arrange(r, visible);
            LayoutControl owner = Owner;
            Rectangle c = Rectangle.FromLTRB(r.Left + Pad + Spacing.Left, r.Top + Pad + Spacing.Top, r.Right - Pad - Spacing.Right, r.Bottom - Pad - Spacing.Bottom);
            mTextBounds = Rectangle.Empty;
            if (TextLeft)
            {
                int w = owner.TextWidth(this);
                mTextBounds = new Rectangle(c.X, c.Y, w, FixedHeight ? c.Height : owner.Font.Height + 6);
                c = Rectangle.FromLTRB(c.X + w + mTextToControlDistance, c.Y, c.Right, c.Bottom);
            }
            else if (TextTop)
            {
                int h = TextHeight(owner.Font);
                mTextBounds = new Rectangle(c.X, c.Y, c.Width, h);
                c = Rectangle.FromLTRB(c.X, c.Y + h + mTextToControlDistance, c.Right, c.Bottom);
            }
            if (mControl == null) return;
            if (mControl.Parent != owner) owner.Controls.Add(mControl);
            if (!FillControlToClientArea)
                c.Size = new Size(Math.Min(c.Width, mControlSize.Width), Math.Min(c.Height, mControlSize.Height));
            if (FixedHeight)
            {
                // Single-line controls keep their height (at least what their font needs), centred in the item.
                int h = Math.Max(DesignHeight, Math.Min(mControl.PreferredSize.Height, 25));
                mControl.Bounds = new Rectangle(c.X, c.Y, Math.Max(0, c.Width), h);
                mControl.Top = c.Y + (c.Height - mControl.Height) / 2;
            }
            else
                mControl.Bounds = new Rectangle(c.X, c.Y, Math.Max(0, c.Width), Math.Max(0, c.Height));
            mControl.Visible = visible;
        }

        /// <summary>
        /// Captions are drawn here with TextRenderer and system colours, not through the DevExpress
        /// skin painters, so their look differs from the real control.
        /// </summary>
        internal override void Paint(Graphics g, LayoutControl owner)
        {
            if (mTextBounds.IsEmpty || !IsVisible) return;
            Rectangle t = mTextBounds;
            if (Image != null)
            {
                g.DrawImage(Image, t.X, t.Y + (t.Height - Image.Height) / 2, Image.Width, Image.Height);
                t = Rectangle.FromLTRB(t.X + Image.Width + 4, t.Y, t.Right, t.Bottom);
            }
            AppearanceObject disabled = owner.Appearance.DisabledLayoutItem;
            Color color = mControl == null || mControl.Enabled ? owner.ForeColor
                        : (disabled.Options.UseForeColor ? disabled.ForeColor : SystemColors.GrayText);
            TextRenderer.DrawText(g, Text, owner.Font, t, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class LayoutGroup : BaseLayoutItem
    {
        private readonly LayoutGroupItemCollection mItems;
        private readonly LayoutControlGroupOptionsItemText mOptionsItemText;
        private Image mCaptionImage;
        private bool mGroupBordersVisible = true;

        public LayoutGroup()
        {
            mItems = new LayoutGroupItemCollection(this);
            mOptionsItemText = new LayoutControlGroupOptionsItemText(this);
        }

        internal LayoutControl RootOwner { get; set; }
        internal override LayoutControl Owner { get { return RootOwner ?? base.Owner; } }

        public LayoutGroupItemCollection Items { get { return mItems; } }
        public LayoutControlGroupOptionsItemText OptionsItemText { get { return mOptionsItemText; } }
        public Image CaptionImage { get { return mCaptionImage; } set { mCaptionImage = value; Changed(); } }
        public bool GroupBordersVisible { get { return mGroupBordersVisible; } set { mGroupBordersVisible = value; Changed(); } }

        /// <summary>Turns rows into columns and columns into rows (in the child groups too when asked).</summary>
        public void RotateLayout(bool processChildGroups)
        {
            foreach (BaseLayoutItem item in mItems)
            {
                item.SwapAxes();
                var group = item as LayoutGroup;
                if (processChildGroups && group != null) group.RotateLayout(true);
            }
            Changed();
        }

        private bool IsRoot { get { return RootOwner != null; } }
        private bool HasCaption { get { return mGroupBordersVisible && TextVisible; } }

        private System.Windows.Forms.Padding Inner(Font font)
        {
            int border = !mGroupBordersVisible ? 0 : IsRoot ? 1 : 3;
            int top = HasCaption ? font.Height + 9 : border;
            return new System.Windows.Forms.Padding(border + Spacing.Left, top + Spacing.Top, border + Spacing.Right, border + Spacing.Bottom);
        }

        internal List<BaseLayoutItem> Children { get { var l = new List<BaseLayoutItem>(); foreach (BaseLayoutItem i in mItems) l.Add(i); return l; } }

        internal override void GetLimits(bool horizontal, out int min, out int max)
        {
            LayoutControl.Limits(Children, horizontal, out min, out max);
            var o = Owner;
            System.Windows.Forms.Padding p = Inner(o != null ? o.Font : Control.DefaultFont);
            int pad = horizontal ? p.Horizontal : p.Vertical;
            min += pad;
            if (max < LayoutControl.Unlimited) max += pad;
            int cmin, cmax;
            base.GetLimits(horizontal, out cmin, out cmax);
            min = Math.Max(min, cmin);
            max = Math.Min(max, cmax);
        }

        internal override void Arrange(Rectangle r, bool visible)
        {
            base.Arrange(r, visible);
            System.Windows.Forms.Padding p = Inner(Owner.Font);
            Rectangle content = Rectangle.FromLTRB(r.Left + p.Left, r.Top + p.Top, r.Right - p.Right, r.Bottom - p.Bottom);
            LayoutControl.Partition(Children, content, visible);
        }

        /// <summary>
        /// Borders and group captions are plain GDI drawing in this stub, while DevExpress paints
        /// groups through its skins and look-and-feel settings.
        /// </summary>
        internal override void Paint(Graphics g, LayoutControl owner)
        {
            if (!IsVisible) return;
            Rectangle r = Bounds;
            if (mGroupBordersVisible && !IsRoot && r.Width > 1 && r.Height > 1)
                g.DrawRectangle(SystemPens.ControlDark, r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3);
            if (HasCaption)
            {
                int x = r.X + 6;
                if (mCaptionImage != null)
                {
                    g.DrawImage(mCaptionImage, x, r.Y + 3, 16, 16);
                    x += 20;
                }
                AppearanceObject disabled = owner.Appearance.DisabledLayoutGroupCaption;
                Color color = owner.Enabled ? owner.ForeColor : (disabled.Options.UseForeColor ? disabled.ForeColor : SystemColors.GrayText);
                using (var f = new Font(owner.Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, Text, f, new Rectangle(x, r.Y + 2, r.Right - x - 4, owner.Font.Height + 5), color,
                                          TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            foreach (BaseLayoutItem item in mItems)
                item.Paint(g, owner);
        }
    }

    public class LayoutControlGroup : LayoutGroup { }

    /// <summary>
    /// Unlike DevExpress, this stub offers no runtime layout customization: there is no right-click
    /// customization menu or customization form, and users cannot drag items.
    /// </summary>
    public class LayoutControl : ContainerControl, IStyleController, ISupportInitialize
    {
        internal const int Unlimited = int.MaxValue / 4;
        private readonly LayoutAppearanceCollection mAppearance = new LayoutAppearanceCollection();
        private LayoutControlGroup mRoot;
        private bool mInit, mArranging;

        public LayoutControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public LayoutAppearanceCollection Appearance { get { return mAppearance; } }

        public LayoutControlGroup Root
        {
            get { return mRoot; }
            set
            {
                if (mRoot != null) mRoot.RootOwner = null;
                mRoot = value;
                if (value != null) value.RootOwner = this;
                Relayout();
            }
        }

        internal void Relayout()
        {
            if (mInit || mArranging) return;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (mRoot == null || mInit || mArranging) return;
            mArranging = true;
            try { mRoot.Arrange(ClientRectangle, mRoot.Visibility == LayoutVisibility.Always); }
            finally { mArranging = false; }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mRoot != null) mRoot.Paint(e.Graphics, this);
        }

        /// <summary>Width of a left-hand item caption: its own size, or the widest caption it is aligned with.</summary>
        internal int TextWidth(LayoutControlItem item)
        {
            if (item.TextAlignMode == TextAlignModeItem.CustomSize)
                return item.TextSize.Width;
            LayoutGroup scope = item.Parent;
            while (scope != null && scope.OptionsItemText.TextAlignMode == TextAlignModeGroup.UseParentOptions && scope.Parent != null)
                scope = scope.Parent;
            bool local = scope != null && scope.OptionsItemText.TextAlignMode == TextAlignModeGroup.AlignLocal;
            int width = item.MeasureText(Font);
            foreach (LayoutControlItem other in AlignedItems(local ? item.Parent : scope, !local))
                width = Math.Max(width, other.MeasureText(Font));
            return width;
        }

        private static IEnumerable<LayoutControlItem> AlignedItems(LayoutGroup group, bool deep)
        {
            if (group == null) yield break;
            foreach (BaseLayoutItem i in group.Items)
            {
                var item = i as LayoutControlItem;
                if (item != null && item.IsVisible && item.TextVisible && item.TextAlignMode != TextAlignModeItem.CustomSize &&
                    (item.TextLocation == Locations.Left || item.TextLocation == Locations.Default))
                    yield return item;
                var sub = i as LayoutGroup;
                if (deep && sub != null && sub.OptionsItemText.TextAlignMode == TextAlignModeGroup.UseParentOptions)
                    foreach (LayoutControlItem s in AlignedItems(sub, true)) yield return s;
            }
        }

        #region Arrangement (designer rectangles cut into rows and columns)

        /// <summary>Splits items into bands along one axis where no item crosses the cut; null when no cut exists.</summary>
        private static List<List<BaseLayoutItem>> Cut(List<BaseLayoutItem> items, bool horizontal)
        {
            var sorted = new List<BaseLayoutItem>(items);
            sorted.Sort((a, b) => Start(a, horizontal).CompareTo(Start(b, horizontal)));
            var bands = new List<List<BaseLayoutItem>>();
            int end = int.MinValue;
            foreach (BaseLayoutItem i in sorted)
            {
                if (bands.Count == 0 || Start(i, horizontal) >= end)
                    bands.Add(new List<BaseLayoutItem>());
                bands[bands.Count - 1].Add(i);
                end = Math.Max(end, Start(i, horizontal) + Extent(i.DesignBounds, horizontal));
            }
            return bands.Count > 1 ? bands : null;
        }

        private static int Start(BaseLayoutItem i, bool horizontal) { return horizontal ? i.Location.X : i.Location.Y; }
        private static int Extent(Rectangle r, bool horizontal) { return horizontal ? r.Width : r.Height; }

        private static Rectangle Union(List<BaseLayoutItem> items)
        {
            Rectangle u = items[0].DesignBounds;
            foreach (BaseLayoutItem i in items) u = Rectangle.Union(u, i.DesignBounds);
            return u;
        }

        private static bool AnyVisible(List<BaseLayoutItem> items)
        {
            foreach (BaseLayoutItem i in items) if (i.Visibility == LayoutVisibility.Always) return true;
            return false;
        }

        internal static void Limits(List<BaseLayoutItem> items, bool horizontal, out int min, out int max)
        {
            min = 0;
            max = 0;
            if (items.Count == 1)
            {
                if (items[0].Visibility == LayoutVisibility.Always) items[0].GetLimits(horizontal, out min, out max);
                return;
            }
            List<List<BaseLayoutItem>> along = items.Count == 0 ? null : Cut(items, horizontal);
            List<List<BaseLayoutItem>> across = along != null || items.Count == 0 ? null : Cut(items, !horizontal);
            if (along == null && across == null)
            {
                max = items.Count == 0 ? 0 : Unlimited;
                return;
            }
            foreach (List<BaseLayoutItem> band in along ?? across)
            {
                int bmin, bmax;
                Limits(band, horizontal, out bmin, out bmax);
                if (along != null) { min += bmin; max = Math.Min(Unlimited, max + bmax); }
                else { min = Math.Max(min, bmin); max = Math.Max(max, bmax); }
            }
        }

        /// <summary>Places items inside a rectangle: bands share the space by their designer sizes within their limits.</summary>
        internal static void Partition(List<BaseLayoutItem> items, Rectangle r, bool visible)
        {
            if (items.Count == 0) return;
            if (items.Count == 1)
            {
                BaseLayoutItem item = items[0];
                bool shown = visible && item.Visibility == LayoutVisibility.Always;
                item.Arrange(shown ? r : new Rectangle(r.Location, Size.Empty), shown);
                return;
            }
            bool horizontal = true;
            List<List<BaseLayoutItem>> bands = Cut(items, true);
            if (bands == null) { horizontal = false; bands = Cut(items, false); }
            if (bands == null)
            {
                // Overlapping designer rectangles: scale them into the space.
                Rectangle u = Union(items);
                foreach (BaseLayoutItem i in items)
                {
                    Rectangle d = i.DesignBounds;
                    var s = new Rectangle(r.X + (d.X - u.X) * r.Width / Math.Max(1, u.Width), r.Y + (d.Y - u.Y) * r.Height / Math.Max(1, u.Height),
                                          d.Width * r.Width / Math.Max(1, u.Width), d.Height * r.Height / Math.Max(1, u.Height));
                    Partition(new List<BaseLayoutItem> { i }, s, visible);
                }
                return;
            }
            int n = bands.Count;
            var size = new int[n];
            var min = new int[n];
            var max = new int[n];
            var shownBand = new bool[n];
            for (int k = 0; k < n; k++)
            {
                shownBand[k] = AnyVisible(bands[k]);
                Limits(bands[k], horizontal, out min[k], out max[k]);
                size[k] = shownBand[k] ? Math.Max(min[k], Math.Min(max[k], Extent(Union(bands[k]), horizontal))) : 0;
            }
            int avail = Extent(r, horizontal);
            for (int pass = 0; pass <= n; pass++)
            {
                int delta = avail;
                foreach (int s in size) delta -= s;
                var open = new List<int>();
                for (int k = 0; k < n; k++)
                    if (shownBand[k] && (delta > 0 ? size[k] < max[k] : size[k] > min[k])) open.Add(k);
                if (delta == 0 || open.Count == 0) break;
                for (int j = 0; j < open.Count; j++)
                {
                    int k = open[j];
                    int share = delta / open.Count + (j == open.Count - 1 ? delta % open.Count : 0);
                    size[k] = Math.Max(min[k], Math.Min(max[k], size[k] + share));
                }
            }
            int pos = horizontal ? r.X : r.Y;
            for (int k = 0; k < n; k++)
            {
                Rectangle band = horizontal ? new Rectangle(pos, r.Y, size[k], r.Height) : new Rectangle(r.X, pos, r.Width, size[k]);
                Partition(bands[k], band, visible && shownBand[k]);
                pos += size[k];
            }
        }

        #endregion

        void ISupportInitialize.BeginInit() { mInit = true; }
        void ISupportInitialize.EndInit() { mInit = false; Relayout(); }
    }
}
