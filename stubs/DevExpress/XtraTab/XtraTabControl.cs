// Stands in for DevExpress (DevExpress.XtraTab): a tab control that draws its page headers (image, text and
// an optional close button), shows the selected page, lets the user select, close and drag-reorder pages.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// This stub offers only two modes, while the DevExpress enum has more, such as showing the
    /// close button only on the active page's header.
    /// </summary>
    public enum ClosePageButtonShowMode { Default, InAllTabPageHeaders }
    public enum TabButtons { Default, None }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : Panel
    {
        private Image mImage;
        private bool mPageVisible = true;
        private DefaultBoolean mShowCloseButton = DefaultBoolean.Default;
        private string mTooltip = string.Empty;

        internal XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

        public Image Image { get { return mImage; } set { mImage = value; Changed(); } }
        public DefaultBoolean ShowCloseButton { get { return mShowCloseButton; } set { mShowCloseButton = value; Changed(); } }
        public string Tooltip { get { return mTooltip; } set { mTooltip = value ?? string.Empty; } }

        /// <summary>A hidden page has no header and is never the selected page.</summary>
        public bool PageVisible
        {
            get { return mPageVisible; }
            set
            {
                if (mPageVisible == value) return;
                mPageVisible = value;
                if (TabControl != null) TabControl.PagesChanged();
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Changed(); }

        private void Changed() { if (TabControl != null) TabControl.PerformLayout(); }
    }

    public class XtraTabPageCollection : CollectionBase
    {
        private readonly XtraTabControl mOwner;
        internal XtraTabPageCollection(XtraTabControl owner) { mOwner = owner; }

        public XtraTabPage this[int index] { get { return (XtraTabPage)InnerList[index]; } }
        public void Add(XtraTabPage page) { List.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) List.Add(p); }
        public int IndexOf(XtraTabPage page) { return InnerList.IndexOf(page); }
        public void Remove(XtraTabPage page) { if (InnerList.Contains(page)) List.Remove(page); }
        internal bool Contains(XtraTabPage page) { return InnerList.Contains(page); }

        /// <summary>Moves a page to a new index; the pages from there on shift one place.</summary>
        public void Move(int newIndex, XtraTabPage page)
        {
            if (!InnerList.Contains(page)) return;
            InnerList.Remove(page);
            InnerList.Insert(Math.Max(0, Math.Min(newIndex, InnerList.Count)), page);
            mOwner.PagesChanged();
        }

        protected override void OnInsertComplete(int index, object value) { mOwner.PageAdded((XtraTabPage)value); }
        protected override void OnRemoveComplete(int index, object value) { mOwner.PageRemoved((XtraTabPage)value, index); }
        protected override void OnClear() { foreach (XtraTabPage p in InnerList) mOwner.Controls.Remove(p); }
        protected override void OnClearComplete() { mOwner.PagesChanged(); }
    }

    public class XtraTabControl : Control, ISupportInitialize, ISupportLookAndFeel
    {
        private const int HeaderPad = 6, CloseSize = 11;
        private readonly XtraTabPageCollection mPages;
        private readonly UserLookAndFeel mLookAndFeel;
        private readonly BaseTabControlViewInfo mViewInfo = new BaseTabControlViewInfo();
        private readonly ToolTip mHeaderToolTip = new ToolTip();
        private ClosePageButtonShowMode mCloseMode;
        private XtraTabPage mSelected, mPending, mDragPage, mDragOver, mTipPage;

        public XtraTabControl()
        {
            mPages = new XtraTabPageCollection(this);
            mLookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event EventHandler CloseButtonClick;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler TabPageMoved;

        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel; } }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get { return mCloseMode; } set { mCloseMode = value; Invalidate(); } }
        /// <summary>
        /// This stub only stores HeaderButtons and draws or handles no header buttons, while in
        /// DevExpress the value decides which buttons the header area shows.
        /// </summary>
        public TabButtons HeaderButtons { get; set; }
        public XtraTabPageCollection TabPages { get { return mPages; } }

        /// <summary>The header bounds of the shown pages, in this control's client coordinates.</summary>
        public BaseTabControlViewInfo ViewInfo { get { CalcHeaders(); return mViewInfo; } }

        /// <summary>Selecting another page raises SelectedPageChanging (which may cancel) and SelectedPageChanged.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return mSelected; }
            set
            {
                if (value == mSelected) return;
                if (value != null && !mPages.Contains(value)) { mPending = value; return; }  // designer order: pages come later
                if (value == null) return;
                if (!value.PageVisible) return;
                var changing = new TabPageChangingEventArgs(mSelected, value);
                if (SelectedPageChanging != null) SelectedPageChanging(this, changing);
                if (changing.Cancel) return;
                Select(value, true);
            }
        }

        public int SelectedTabPageIndex
        {
            get { return mSelected == null ? -1 : mPages.IndexOf(mSelected); }
            set { if (value >= 0 && value < mPages.Count) SelectedTabPage = mPages[value]; }
        }

        private void Select(XtraTabPage page, bool raise)
        {
            XtraTabPage prev = mSelected;
            mSelected = page;
            foreach (XtraTabPage p in mPages) p.Visible = p == page;
            PerformLayout();
            Invalidate();
            if (raise && SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
        }

        /// <summary>Keeps a shown page selected: when the selected one went away or was hidden, the nearest shown page.</summary>
        private void EnsureSelection(int nearIndex, bool raise)
        {
            if (mSelected != null && mPages.Contains(mSelected) && mSelected.PageVisible) { Select(mSelected, false); return; }
            XtraTabPage next = null;
            for (int i = Math.Min(nearIndex, mPages.Count - 1); i >= 0 && next == null; i--)
                if (mPages[i].PageVisible) next = mPages[i];
            for (int i = Math.Max(nearIndex, 0); i < mPages.Count && next == null; i++)
                if (mPages[i].PageVisible) next = mPages[i];
            Select(next, raise && next != mSelected);
        }

        internal void PageAdded(XtraTabPage page)
        {
            page.Visible = false;
            Controls.Add(page);
            if (page == mPending) { mPending = null; mSelected = page; }
            EnsureSelection(0, false);
        }

        internal void PageRemoved(XtraTabPage page, int index)
        {
            Controls.Remove(page);
            EnsureSelection(index - 1, true);
        }

        internal void PagesChanged() { EnsureSelection(SelectedTabPageIndex, true); }

        private int HeaderHeight { get { return Font.Height + 2 * HeaderPad; } }

        private bool HasCloseButton(XtraTabPage p)
        {
            return p.ShowCloseButton == DefaultBoolean.True ||
                   (ClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPageHeaders && p.ShowCloseButton == DefaultBoolean.Default);
        }

        /// <summary>
        /// The stub lays out headers in one left-to-right row with no scrolling or wrapping, so
        /// headers past the right edge are cut off, while the DevExpress control can scroll or wrap
        /// them.
        /// </summary>
        private void CalcHeaders()
        {
            mViewInfo.HeaderInfo.AllPages.Clear();
            int x = 2;
            foreach (XtraTabPage p in mPages)
            {
                if (!p.PageVisible) continue;
                int w = 2 * HeaderPad + TextRenderer.MeasureText(p.Text ?? string.Empty, Font).Width;
                if (p.Image != null) w += 16 + 4;
                if (HasCloseButton(p)) w += CloseSize + 4;
                mViewInfo.HeaderInfo.AllPages.Add(new BaseTabPageViewInfo(p, new Rectangle(x, 2, w, HeaderHeight - 2)));
                x += w;
            }
        }

        private BaseTabPageViewInfo HeaderAt(Point pt)
        {
            foreach (BaseTabPageViewInfo h in ViewInfo.HeaderInfo.AllPages)
                if (h.Bounds.Contains(pt)) return h;
            return null;
        }

        private Rectangle CloseBounds(BaseTabPageViewInfo h)
        {
            return new Rectangle(h.Bounds.Right - HeaderPad - CloseSize, h.Bounds.Top + (h.Bounds.Height - CloseSize) / 2, CloseSize, CloseSize);
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(1, HeaderHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 2)); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (XtraTabPage p in mPages) p.Bounds = DisplayRectangle;
            base.OnLayout(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Parent != null ? Parent.BackColor : SystemColors.Control);
            Rectangle page = DisplayRectangle;
            page.Inflate(1, 1);
            g.DrawRectangle(SystemPens.ControlDark, page.X, page.Y, page.Width - 1, page.Height - 1);
            foreach (BaseTabPageViewInfo h in ViewInfo.HeaderInfo.AllPages)
            {
                XtraTabPage p = h.Page;
                Rectangle r = h.Bounds;
                if (p == mSelected) r = new Rectangle(r.X, r.Y - 2, r.Width, r.Height + 3);
                DevExpress.Skins.SkinContainer skin = mLookAndFeel.ActiveSkin;
                Color back = p == mSelected ? (skin != null ? skin.ButtonColor : SystemColors.Window) : (skin != null ? skin.BackColor : SystemColors.Control);
                using (var brush = new SolidBrush(back)) g.FillRectangle(brush, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - (p == mSelected ? 2 : 1));
                int x = r.X + HeaderPad;
                if (p.Image != null)
                {
                    g.DrawImage(p.Image, x, r.Y + (r.Height - 16) / 2, 16, 16);
                    x += 20;
                }
                TextRenderer.DrawText(g, p.Text, Font, new Rectangle(x, r.Y, r.Right - x, r.Height), ForeColor,
                                      TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                if (HasCloseButton(p))
                {
                    Rectangle c = CloseBounds(h);
                    using (var pen = new Pen(ForeColor, 1.6f))
                    {
                        g.DrawLine(pen, c.Left + 2, c.Top + 2, c.Right - 2, c.Bottom - 2);
                        g.DrawLine(pen, c.Right - 2, c.Top + 2, c.Left + 2, c.Bottom - 2);
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BaseTabPageViewInfo h = HeaderAt(e.Location);
            if (h == null || e.Button != MouseButtons.Left) return;
            if (HasCloseButton(h.Page) && CloseBounds(h).Contains(e.Location))
            {
                if (CloseButtonClick != null) CloseButtonClick(this, new ClosePageButtonEventArgs(h.Page));
                return;
            }
            SelectedTabPage = h.Page;
            mDragPage = mSelected == h.Page ? h.Page : null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            BaseTabPageViewInfo h = HeaderAt(e.Location);
            XtraTabPage over = h == null ? null : h.Page;
            if (over != mTipPage)
            {
                mTipPage = over;
                mHeaderToolTip.SetToolTip(this, over == null ? null : over.Tooltip);
            }
            // Dragging a header over another one moves the page to that place.
            if (over == mDragPage) mDragOver = null;
            if (mDragPage != null && e.Button == MouseButtons.Left && over != null && over != mDragPage && over != mDragOver)
            {
                mDragOver = over;
                mPages.Move(mPages.IndexOf(over), mDragPage);
                Invalidate();
                if (TabPageMoved != null) TabPageMoved(this, new TabPageChangedEventArgs(null, mDragPage));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); mDragPage = null; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { EnsureSelection(0, false); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mHeaderToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(object page) { Page = page; }
        public object Page { get; private set; }
    }

    public class BaseTabPageViewInfo
    {
        internal BaseTabPageViewInfo(XtraTabPage page, Rectangle bounds) { Page = page; Bounds = bounds; }
        internal XtraTabPage Page { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class BaseTabPageViewInfoCollection : CollectionBase
    {
        internal void Add(BaseTabPageViewInfo info) { InnerList.Add(info); }
    }

    public class BaseTabHeaderViewInfo
    {
        private readonly BaseTabPageViewInfoCollection mAllPages = new BaseTabPageViewInfoCollection();
        public BaseTabPageViewInfoCollection AllPages { get { return mAllPages; } }
    }

    public class BaseTabControlViewInfo
    {
        private readonly BaseTabHeaderViewInfo mHeaderInfo = new BaseTabHeaderViewInfo();
        public BaseTabHeaderViewInfo HeaderInfo { get { return mHeaderInfo; } }
    }
}
