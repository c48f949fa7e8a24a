// Stands in for DevExpress (DevExpress.XtraBars): the drawing of item links. One strip shows the links of a bar, a
// ribbon page group or a status bar as buttons; menus (popup menus, sub items, the application menu) are
// WinForms context menus built from the links each time they open.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>An item shown as a control of its own (an editor, an in-ribbon gallery).</summary>
    internal interface IHostedBarItem
    {
        Control GetControl();
        Size GetSize(bool inRibbon);
    }

    internal enum LinkStripKind { RibbonGroup, Toolbar, StatusBar }

    internal sealed class LinkStrip : Control
    {
        internal const int SmallHeight = 22, RibbonHeight = 66;
        private sealed class Cell { public BarItemLink Link; public Rectangle Bounds; public bool Large; public bool Separator; }

        private readonly LinkStripKind mKind;
        private readonly List<Cell> mCells = new List<Cell>();
        private readonly ToolTip mToolTip = new ToolTip();
        private readonly List<Control> mHosted = new List<Control>();
        private Cell mHot, mPressed;
        internal BarItemLinkCollection Links;
        internal IBarImagesOwner ImagesOwner;

        internal LinkStrip(LinkStripKind kind)
        {
            mKind = kind;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Height = kind == LinkStripKind.RibbonGroup ? RibbonHeight : SmallHeight + 2;
        }

        /// <summary>Width the links need (ribbon groups size themselves to it).</summary>
        internal int PreferredWidth { get; private set; }

        private bool ShowCaption(BarItemLink link, Image img)
        {
            if (mKind == LinkStripKind.RibbonGroup && link.Item.RibbonStyle == Ribbon.RibbonItemStyles.SmallWithoutText && img != null) return false;
            if (mKind != LinkStripKind.Toolbar || link.Item is BarStaticItem) return true;
            switch (link.UserPaintStyle ?? link.Item.PaintStyle)
            {
                case BarItemPaintStyle.Caption:
                case BarItemPaintStyle.CaptionGlyph: return true;
                default: return img == null;
            }
        }

        private static bool HasArrow(BarItem item)
        {
            return item is BarSubItem || (item is BarButtonItem b && b.HasDropDown);
        }

        private IEnumerable<BarItemLink> ShownLinks()
        {
            if (Links == null) yield break;
            foreach (BarItemLink link in Links)
            {
                if (!link.IsShown) { link.mStrip = null; continue; }
                if (link.Item is BarButtonGroup group)
                {
                    bool first = true;
                    foreach (BarItemLink inner in group.ItemLinks)
                    {
                        if (!inner.IsShown) continue;
                        if (first) inner.BeginGroup = true;
                        first = false;
                        yield return inner;
                    }
                    continue;
                }
                yield return link;
            }
        }

        /// <summary>Lays the links out again (after a change to the links or to their items).</summary>
        internal void Rebuild()
        {
            mCells.Clear();
            var keep = new List<Control>();
            {
                int x = 2;
                var column = new List<Cell>();
                Action flush = delegate
                {
                    if (column.Count == 0) return;
                    int w = 0;
                    foreach (Cell c in column) w = Math.Max(w, c.Bounds.Width);
                    for (int i = 0; i < column.Count; i++) column[i].Bounds = new Rectangle(x, i * SmallHeight, w, SmallHeight);
                    x += w;
                    column.Clear();
                };
                var right = new List<Cell>();
                foreach (BarItemLink link in ShownLinks())
                {
                    BarItem item = link.Item;
                    bool ribbon = mKind == LinkStripKind.RibbonGroup;
                    if (link.BeginGroup && x > 2)
                    {
                        flush();
                        mCells.Add(new Cell { Separator = true, Bounds = new Rectangle(x + 2, 2, 1, Height - 4) });
                        x += 6;
                    }
                    var cell = new Cell { Link = link };
                    if (item is IHostedBarItem hosted)
                    {
                        flush();
                        Size sz = hosted.GetSize(ribbon);
                        Control ctl = hosted.GetControl();
                        cell.Large = ribbon;
                        // Every hosted item here spans the full ribbon height and stands between
                        // columns, so an editor takes a column of its own; DevExpress puts an
                        // editor item in one of the three small rows, as it does small buttons,
                        // while in-ribbon galleries span the group.
                        cell.Bounds = new Rectangle(x, ribbon ? 0 : 1, sz.Width, ribbon ? RibbonHeight : Math.Min(sz.Height, Height - 2));
                        if (ctl != null)
                        {
                            keep.Add(ctl);
                            if (ctl.Parent != this) Controls.Add(ctl);
                            ctl.Bounds = Rectangle.Inflate(cell.Bounds, 0, ribbon ? -2 : 0);
                            ctl.Enabled = item.Enabled;
                        }
                        x += sz.Width + 2;
                        mCells.Add(cell);
                        link.mStrip = this; link.mStripBounds = cell.Bounds;
                        continue;
                    }
                    string caption = link.DisplayCaption;
                    int arrow = HasArrow(item) ? 12 : 0;
                    if (ribbon && item.IsLargeInRibbon)
                    {
                        flush();
                        int tw = TextRenderer.MeasureText(caption, Font).Width;
                        int w = Math.Max(42, Math.Min(tw, 90) + 10);
                        cell.Large = true;
                        cell.Bounds = new Rectangle(x, 0, w, RibbonHeight);
                        x += w;
                    }
                    else
                    {
                        Image img = item.GetImage(false, ImagesOwner);
                        int w = 6 + (img != null ? 18 : 0) + arrow;
                        if (ShowCaption(link, img)) w += TextRenderer.MeasureText(caption, Font).Width + 4;
                        cell.Bounds = new Rectangle(0, 0, w, SmallHeight);
                        if (ribbon)
                        {
                            column.Add(cell); mCells.Add(cell); link.mStrip = this;
                            if (column.Count == 3) flush();
                            continue;
                        }
                        else if (item.Alignment == BarItemLinkAlignment.Right) { right.Add(cell); }
                        else { cell.Bounds.X = x; cell.Bounds.Y = 1; x += w; }
                    }
                    mCells.Add(cell);
                    link.mStrip = this;
                }
                flush();
                // Nothing is hidden when the links are wider than the strip: they run past its
                // edge, and right-aligned links stop where the left ones end; a DevExpress bar
                // instead moves the links that don't fit into a drop-down at its end.
                PreferredWidth = x + 2;
                int rx = ClientSize.Width - 2;
                for (int i = right.Count - 1; i >= 0; i--)
                {
                    rx -= right[i].Bounds.Width;
                    right[i].Bounds = new Rectangle(Math.Max(rx, x), 1, right[i].Bounds.Width, SmallHeight);
                }
            }
            foreach (Cell c in mCells) if (c.Link != null) c.Link.mStripBounds = c.Bounds;
            foreach (Control c in mHosted) if (!keep.Contains(c) && c.Parent == this) Controls.Remove(c);
            mHosted.Clear();
            mHosted.AddRange(keep);
            mHot = mPressed = null;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (mKind != LinkStripKind.RibbonGroup && IsHandleCreated) Rebuild();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }

        private Cell HitTest(Point p)
        {
            foreach (Cell c in mCells) if (!c.Separator && c.Link != null && c.Bounds.Contains(p)) return c;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cell hit = HitTest(e.Location);
            if (hit == mHot) return;
            mHot = hit;
            mToolTip.SetToolTip(this, hit == null ? null : (hit.Link.Item.Hint ?? (hit.Link.Item is BarStaticItem ? null : hit.Link.Item.Description)));
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); mHot = null; Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            mPressed = HitTest(e.Location);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Cell pressed = mPressed;
            mPressed = null;
            Invalidate();
            if (e.Button != MouseButtons.Left || pressed == null || HitTest(e.Location) != pressed) return;
            Activate(pressed, e.Location);
        }

        private bool InArrow(Cell c, Point p)
        {
            return c.Large ? p.Y > c.Bounds.Bottom - 20 : p.X > c.Bounds.Right - 13;
        }

        private void Activate(Cell cell, Point p)
        {
            BarItemLink link = cell.Link;
            BarItem item = link.Item;
            if (!item.Enabled || item is IHostedBarItem) return;
            Point below = PointToScreen(new Point(cell.Bounds.Left, cell.Bounds.Bottom));
            if (item is BarSubItem sub)
            {
                sub.OnGetItemData();
                BarMenus.Show(sub.ItemLinks, ImagesOwner, below, this);
            }
            else if (item is BarButtonItem b && b.HasDropDown && (b.ActAsDropDown || InArrow(cell, p)))
                ((IBarDropDown)b.DropDownControl).ShowFromLink(link, below);
            else
                item.PerformClick(link);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (Cell c in mCells)
            {
                if (c.Separator) { g.DrawLine(SystemPens.ControlDark, c.Bounds.X, c.Bounds.Top, c.Bounds.X, c.Bounds.Bottom); continue; }
                // Hosted items get no caption from this strip, only their control; in a ribbon
                // group, DevExpress draws an editor item's caption beside its editor.
                if (c.Link.Item is IHostedBarItem) continue;
                DrawCell(g, c);
            }
        }

        private void DrawCell(Graphics g, Cell c)
        {
            BarItem item = c.Link.Item;
            Rectangle r = c.Bounds;
            bool down = item is BarBaseButtonItem bb && bb.IsCheckStyle && bb.Down;
            bool clickable = item.Enabled && !(item is BarStaticItem);
            if (clickable && (c == mPressed || down || c == mHot))
            {
                Color back = c == mPressed ? Color.FromArgb(251, 180, 100) : down ? Color.FromArgb(255, 200, 130) : Color.FromArgb(255, 231, 162);
                using (var b = new SolidBrush(back)) g.FillRectangle(b, r.X, r.Y, r.Width - 1, r.Height - 1);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            Color fore = item.Enabled ? ForeColor : SystemColors.GrayText;
            string caption = c.Link.DisplayCaption;
            bool arrow = HasArrow(item);
            if (c.Large)
            {
                Image img = item.GetImage(true, ImagesOwner);
                if (img != null) DrawImage(g, img, new Rectangle(r.X + (r.Width - 32) / 2, r.Y + 3, 32, 32), item.Enabled);
                var tr = new Rectangle(r.X + 2, r.Y + 36, r.Width - 4, r.Height - 36 - (arrow ? 8 : 0));
                TextRenderer.DrawText(g, caption, Font, tr, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                if (arrow) DrawArrow(g, r.X + r.Width / 2, r.Bottom - 6, fore);
                return;
            }
            Image small = item.GetImage(false, ImagesOwner);
            int x = r.X + 3;
            if (small != null) { DrawImage(g, small, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16), item.Enabled); x += 18; }
            if (ShowCaption(c.Link, small))
                TextRenderer.DrawText(g, caption, Font, new Rectangle(x, r.Y, r.Right - x - (arrow ? 12 : 0), r.Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            if (arrow) DrawArrow(g, r.Right - 7, r.Y + r.Height / 2, fore);
        }

        private static void DrawImage(Graphics g, Image img, Rectangle r, bool enabled)
        {
            if (img.Width <= r.Width && img.Height <= r.Height) r = new Rectangle(r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
            if (enabled) g.DrawImage(img, r);
            else using (var bmp = new Bitmap(img, r.Size)) ControlPaint.DrawImageDisabled(g, bmp, r.X, r.Y, Color.Transparent);
        }

        private static void DrawArrow(Graphics g, int cx, int cy, Color color)
        {
            using (var b = new SolidBrush(color))
                g.FillPolygon(b, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Builds WinForms menus from link collections; a click on an entry is a click on its link.</summary>
    internal static class BarMenus
    {
        internal static ContextMenuStrip Show(BarItemLinkCollection links, IBarImagesOwner images, Point screenPoint, Control owner)
        {
            var menu = new ContextMenuStrip();
            Fill(menu.Items, links, images);
            menu.Closed += delegate { menu.BeginInvokeDispose(); };
            menu.Show(screenPoint);
            return menu;
        }

        private static void BeginInvokeDispose(this ContextMenuStrip menu)
        {
            // Disposed after the clicked entry has run its handler.
            var t = new Timer { Interval = 1 };
            t.Tick += delegate { t.Dispose(); menu.Dispose(); };
            t.Start();
        }

        internal static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, IBarImagesOwner images)
        {
            target.Clear();
            foreach (BarItemLink link in links)
            {
                if (!link.IsShown) continue;
                BarItem item = link.Item;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                if (item is BarButtonGroup group) { Fill(target, group.ItemLinks, images, true); continue; }
                target.Add(CreateEntry(link, images));
            }
        }

        private static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, IBarImagesOwner images, bool append)
        {
            foreach (BarItemLink link in links) if (link.IsShown) target.Add(CreateEntry(link, images));
        }

        private static ToolStripItem CreateEntry(BarItemLink link, IBarImagesOwner images)
        {
            BarItem item = link.Item;
            // Ampersands are doubled, so a menu entry shows them as written and gets no mnemonic;
            // DevExpress reads a single & in a caption as the mnemonic prefix.
            var entry = new ToolStripMenuItem(link.DisplayCaption.Replace("&", "&&"), item.GetImage(false, images)) { Enabled = item.Enabled, ToolTipText = item.Hint };
            BarItemLinkCollection subLinks = (item as BarSubItem)?.ItemLinks
                ?? ((item as BarButtonItem)?.HasDropDown == true ? ((item as BarButtonItem).DropDownControl as PopupMenu)?.ItemLinks : null);
            if (subLinks != null)
            {
                entry.DropDownItems.Add(new ToolStripMenuItem(string.Empty));
                entry.DropDownOpening += delegate { (item as BarSubItem)?.OnGetItemData(); Fill(entry.DropDownItems, subLinks, images); };
                if (item is BarSubItem) return entry;
            }
            if (item is BarBaseButtonItem bb && bb.IsCheckStyle) entry.Checked = bb.Down;
            entry.Click += delegate { if (!entry.HasDropDownItems || item is BarButtonItem) item.PerformClick(link); };
            return entry;
        }
    }
}
