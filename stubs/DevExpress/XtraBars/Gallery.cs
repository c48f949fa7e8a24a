// Stands in for DevExpress (DevExpress.XtraBars.Ribbon galleries): RibbonGalleryBarItem shows its gallery's items
// in the ribbon and the whole gallery in a drop-down; a click on an item raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Holds a gallery's groups and items and draws them in a grid inside the ribbon and in a
    /// drop-down window. Adding or removing items or groups, and changing an item's caption or
    /// images, raises the owning gallery's Changed event, which makes each view lay its cells out
    /// again. RibbonGalleryBarItem creates its in-ribbon view on the first GetControl call. A click
    /// on its arrow builds a fresh InDropDownGallery, filled by the GalleryInitDropDownGallery
    /// handler or else copied through CreateFrom. A click on an item in either view is traced back
    /// through mSource to the ribbon gallery's own item, which then goes to the gallery's ItemClick
    /// and to GalleryItemClick, in that order.
    /// </summary>
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item, BaseGallery gallery) { Item = item; Gallery = gallery; }
        public GalleryItem Item { get; }
        public BaseGallery Gallery { get; }
    }

    public class InplaceGalleryEventArgs : EventArgs
    {
        internal InplaceGalleryEventArgs(InDropDownGallery popupGallery) { PopupGallery = popupGallery; }
        public InDropDownGallery PopupGallery { get; }
    }

    public class GalleryItem
    {
        private string mCaption = string.Empty;
        private Image mImage, mHoverImage;
        private int mImageIndex = -1;
        internal GalleryItemGroup mGroup;
        internal GalleryItem mSource;

        public GalleryItem() { }
        public string Caption { get { return mCaption; } set { mCaption = value ?? string.Empty; Changed(); } }
        public string Hint { get; set; }
        public Image Image { get { return mImage; } set { mImage = value; Changed(); } }
        public Image HoverImage { get { return mHoverImage; } set { mHoverImage = value; Changed(); } }
        public int ImageIndex { get { return mImageIndex; } set { mImageIndex = value; Changed(); } }
        public object Tag { get; set; }

        private void Changed() { mGroup?.mGallery?.OnChanged(); }

        internal Image GetImage(BaseGallery gallery) { return mImage ?? BarImages.Get(gallery?.Images, mImageIndex); }
    }

    public class GalleryItemCollection : CollectionBase
    {
        private readonly GalleryItemGroup mGroup;
        internal GalleryItemCollection(GalleryItemGroup group) { mGroup = group; }
        public GalleryItem this[int index] { get { return (GalleryItem)List[index]; } }
        public int Add(GalleryItem item) { return List.Add(item); }
        public void AddRange(GalleryItem[] items) { foreach (GalleryItem i in items) Add(i); }
        public void Insert(int index, GalleryItem item) { List.Insert(index, item); }
        public void Remove(GalleryItem item) { List.Remove(item); }
        protected override void OnInsertComplete(int index, object value) { ((GalleryItem)value).mGroup = mGroup; mGroup.mGallery?.OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((GalleryItem)value).mGroup = null; mGroup.mGallery?.OnChanged(); }
        protected override void OnClearComplete() { mGroup.mGallery?.OnChanged(); }
    }

    public class GalleryItemGroup
    {
        internal BaseGallery mGallery;
        public GalleryItemGroup() { Items = new GalleryItemCollection(this); }
        public string Caption { get; set; } = string.Empty;
        public GalleryItemCollection Items { get; }
    }

    public class GalleryItemGroupCollection : CollectionBase
    {
        private readonly BaseGallery mGallery;
        internal GalleryItemGroupCollection(BaseGallery gallery) { mGallery = gallery; }
        public GalleryItemGroup this[int index] { get { return (GalleryItemGroup)List[index]; } }
        public int Add(GalleryItemGroup group) { return List.Add(group); }
        public void AddRange(GalleryItemGroup[] groups) { foreach (GalleryItemGroup g in groups) Add(g); }
        protected override void OnInsertComplete(int index, object value) { ((GalleryItemGroup)value).mGallery = mGallery; mGallery.OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { mGallery.OnChanged(); }
    }

    public class BaseGallery
    {
        private Size mImageSize = new Size(32, 32);
        internal event EventHandler Changed;

        internal BaseGallery() { Groups = new GalleryItemGroupCollection(this); }

        public event GalleryItemClickEventHandler ItemClick;

        public GalleryItemGroupCollection Groups { get; }
        public object Images { get; set; }
        public bool AllowHoverImages { get; set; }
        public int ColumnCount { get; set; }
        public Size ImageSize { get { return mImageSize; } set { mImageSize = value; OnChanged(); } }
        public bool ShowGroupCaption { get; set; }
        public bool ShowItemText { get; set; }

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        internal void RaiseItemClick(GalleryItem item) { ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item, this)); }

        internal IEnumerable<GalleryItem> AllItems()
        {
            foreach (GalleryItemGroup g in Groups) foreach (GalleryItem i in g.Items) yield return i;
        }

        internal Size CellSize(Font font)
        {
            int textWidth = 0;
            if (ShowItemText) foreach (GalleryItem i in AllItems()) textWidth = Math.Max(textWidth, TextRenderer.MeasureText(i.Caption, font).Width + 6);
            return new Size(mImageSize.Width + 6 + textWidth, Math.Max(mImageSize.Height, ShowItemText ? font.Height : 0) + 6);
        }
    }

    public class InRibbonGallery : BaseGallery
    {
        internal InRibbonGallery() { }
    }

    public class InDropDownGallery : BaseGallery
    {
        internal InDropDownGallery() { }
        /// <summary>
        /// AllowFilter is only stored and nothing here reads it, so the drop-down never shows a
        /// filter, unlike DevExpress, where it adds filtering to the drop-down gallery.
        /// </summary>
        public bool AllowFilter { get; set; }

        /// <summary>Copies the groups and items (and settings) of another gallery into this one.</summary>
        public void CreateFrom(BaseGallery gallery)
        {
            Groups.Clear();
            Images = gallery.Images;
            ImageSize = gallery.ImageSize;
            ColumnCount = gallery.ColumnCount;
            ShowItemText = gallery.ShowItemText;
            ShowGroupCaption = gallery.ShowGroupCaption;
            AllowHoverImages = gallery.AllowHoverImages;
            foreach (GalleryItemGroup g in gallery.Groups)
            {
                var copy = new GalleryItemGroup { Caption = g.Caption };
                foreach (GalleryItem i in g.Items)
                    copy.Items.Add(new GalleryItem { Caption = i.Caption, Hint = i.Hint, Image = i.Image, HoverImage = i.HoverImage, ImageIndex = i.ImageIndex, Tag = i.Tag, mSource = i.mSource ?? i });
                Groups.Add(copy);
            }
        }
    }

    /// <summary>Draws a gallery's items in a grid; a click on an item calls back with it.</summary>
    internal sealed class GalleryView : Control
    {
        private readonly BaseGallery mGallery;
        private readonly bool mInRibbon;
        private readonly List<KeyValuePair<Rectangle, GalleryItem>> mCells = new List<KeyValuePair<Rectangle, GalleryItem>>();
        private readonly ToolTip mToolTip = new ToolTip();
        private GalleryItem mHot;
        private Form mHoverWindow;
        internal Action<GalleryItem> ItemClicked;
        internal Action DropDownClicked;
        private const int ArrowWidth = 14;

        internal GalleryView(BaseGallery gallery, bool inRibbon)
        {
            mGallery = gallery;
            mInRibbon = inRibbon;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            gallery.Changed += delegate { LayoutCells(); };
        }

        /// <summary>Lays the cells out; for a drop-down returns the height the whole gallery needs.</summary>
        internal int LayoutCells()
        {
            mCells.Clear();
            Size cell = mGallery.CellSize(Font);
            int columns = mGallery.ColumnCount > 0 ? mGallery.ColumnCount : 4;
            int x = 0, y = 0, col = 0;
            int width = mInRibbon ? Width - ArrowWidth : Width;
            foreach (GalleryItemGroup g in mGallery.Groups)
            {
                if (!mInRibbon && mGallery.ShowGroupCaption && g.Items.Count > 0)
                {
                    if (col > 0) { y += cell.Height; col = 0; }
                    mCells.Add(new KeyValuePair<Rectangle, GalleryItem>(new Rectangle(0, y, width, Font.Height + 4), null));
                    y += Font.Height + 4;
                }
                foreach (GalleryItem item in g.Items)
                {
                    x = col * cell.Width;
                    // The in-ribbon view keeps only the first row of items that fit and has no way
                    // to scroll to later rows; the rest are reached only through the drop-down.
                    // DevExpress in-ribbon galleries instead show scroll buttons next to the
                    // drop-down button.
                    if (mInRibbon && (x + cell.Width > width || y > 0)) break;
                    mCells.Add(new KeyValuePair<Rectangle, GalleryItem>(new Rectangle(x, y, cell.Width, cell.Height), item));
                    if (++col >= columns) { col = 0; y += cell.Height; }
                }
            }
            Invalidate();
            return y + (col > 0 ? cell.Height : 0);
        }

        private string GroupCaptionAt(int index)
        {
            int n = 0;
            foreach (GalleryItemGroup g in mGallery.Groups)
            {
                if (g.Items.Count == 0) continue;
                if (n++ == index) return g.Caption;
            }
            return string.Empty;
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutCells(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int groupIndex = 0;
            foreach (var c in mCells)
            {
                Rectangle r = c.Key;
                if (c.Value == null)
                {
                    g.FillRectangle(SystemBrushes.Control, r);
                    TextRenderer.DrawText(g, GroupCaptionAt(groupIndex++), new Font(Font, FontStyle.Bold), r, ForeColor, TextFormatFlags.VerticalCenter);
                    continue;
                }
                if (c.Value == mHot) using (var b = new SolidBrush(Color.FromArgb(255, 231, 162))) g.FillRectangle(b, r);
                Image img = c.Value.GetImage(mGallery);
                var ir = new Rectangle(r.X + 3, r.Y + 3, mGallery.ImageSize.Width, mGallery.ImageSize.Height);
                if (img != null) g.DrawImage(img, ir);
                if (mGallery.ShowItemText)
                    TextRenderer.DrawText(g, c.Value.Caption, Font, new Rectangle(ir.Right + 3, r.Y, r.Right - ir.Right - 3, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (mInRibbon)
            {
                var a = new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height);
                g.FillRectangle(SystemBrushes.Control, a);
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                int cx = a.X + a.Width / 2, cy = Height - 8;
                g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
            }
        }

        private GalleryItem ItemAt(Point p)
        {
            foreach (var c in mCells) if (c.Value != null && c.Key.Contains(p)) return c.Value;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GalleryItem hit = ItemAt(e.Location);
            if (hit == mHot) return;
            mHot = hit;
            mToolTip.SetToolTip(this, hit?.Hint);
            ShowHoverImage(hit);
            Invalidate();
        }

        /// <summary>With AllowHoverImages, the hovered item's HoverImage shows in a window under the gallery.</summary>
        private void ShowHoverImage(GalleryItem item)
        {
            mHoverWindow?.Close();
            mHoverWindow = null;
            if (item?.HoverImage == null || !mGallery.AllowHoverImages) return;
            Point at = PointToScreen(new Point(0, Height + 2));
            mHoverWindow = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                Location = at, ClientSize = item.HoverImage.Size, BackgroundImage = item.HoverImage, TopMost = true };
            mHoverWindow.Show();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); mHot = null; ShowHoverImage(null); Invalidate(); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            ShowHoverImage(null);
            if (mInRibbon && e.X >= Width - ArrowWidth) { DropDownClicked?.Invoke(); return; }
            GalleryItem hit = ItemAt(e.Location);
            if (hit != null) ItemClicked?.Invoke(hit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { mToolTip.Dispose(); mHoverWindow?.Close(); }
            base.Dispose(disposing);
        }
    }

    public class RibbonGalleryBarItem : BarItem, IHostedBarItem
    {
        private GalleryView mView;

        public RibbonGalleryBarItem() { Gallery = new InRibbonGallery(); }

        public InRibbonGallery Gallery { get; }
        public event GalleryItemClickEventHandler GalleryItemClick;
        public event InplaceGalleryEventHandler GalleryInitDropDownGallery;

        private void OnItemClick(GalleryItem item)
        {
            GalleryItem source = item.mSource ?? item;
            Gallery.RaiseItemClick(source);
            GalleryItemClick?.Invoke(this, new GalleryItemClickEventArgs(source, Gallery));
        }

        Control IHostedBarItem.GetControl()
        {
            if (mView == null)
            {
                mView = new GalleryView(Gallery, true);
                mView.ItemClicked = OnItemClick;
                mView.DropDownClicked = ShowDropDown;
            }
            return mView;
        }

        Size IHostedBarItem.GetSize(bool inRibbon)
        {
            Size cell = Gallery.CellSize(Control.DefaultFont);
            int columns = Gallery.ColumnCount > 0 ? Gallery.ColumnCount : 4;
            // In the ribbon the gallery keeps the width the ribbon gives it, its columns at the default cell (a 32-pixel
            // image) whatever size its items take: it shows the items that fit there and its drop-down shows them all.
            return new Size((inRibbon ? 32 + 6 : cell.Width) * columns + 16, cell.Height + 2);
        }

        /// <summary>Opens the whole gallery (as GalleryInitDropDownGallery sets it up) under the in-ribbon part.</summary>
        private void ShowDropDown()
        {
            var popup = new InDropDownGallery();
            if (GalleryInitDropDownGallery != null) GalleryInitDropDownGallery(this, new InplaceGalleryEventArgs(popup));
            else popup.CreateFrom(Gallery);
            var view = new GalleryView(popup, false) { Dock = DockStyle.Fill };
            Size cell = popup.CellSize(view.Font);
            int columns = popup.ColumnCount > 0 ? popup.ColumnCount : 4;
            view.Width = cell.Width * columns;
            int height = Math.Min(view.LayoutCells(), Screen.PrimaryScreen.WorkingArea.Height / 2);
            var window = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Padding = new Padding(1),
                BackColor = SystemColors.ControlDark, Location = mView.PointToScreen(new Point(0, 0)), AutoScroll = true,
                ClientSize = new Size(cell.Width * columns + SystemInformation.VerticalScrollBarWidth + 2, height + 2)
            };
            Rectangle screen = Screen.FromControl(mView).WorkingArea;
            window.Left = Math.Max(screen.Left, Math.Min(window.Left, screen.Right - window.Width));
            view.Dock = DockStyle.Top;
            view.Height = view.LayoutCells();
            window.Controls.Add(view);
            view.ItemClicked = item => { window.Close(); OnItemClick(item); };
            window.Deactivate += delegate { window.Close(); };
            OuterClickWatcher.Watch(window, delegate { if (!window.IsDisposed) window.Close(); });
            window.Show(mView.FindForm());
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    /// <summary>Marks the namespace, which the code names in using directives only.</summary>
    internal static class NamespaceMarker { }
}
