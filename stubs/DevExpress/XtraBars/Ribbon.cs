// Stands in for DevExpress (DevExpress.XtraBars.Ribbon and .Ribbon.ViewInfo): RibbonForm, the ribbon with its
// application button, page tabs and page groups of item links, the ribbon status bar, the application menu, and
// the view info that tells where each link is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// A plain XtraForm with the usual window frame, where setting Ribbon only adds the control if
    /// it has no parent; DevExpress's RibbonForm instead draws its ribbon's header into the form's
    /// title bar.
    /// </summary>
    public class RibbonForm : XtraForm
    {
        private RibbonControl mRibbon;
        public RibbonForm() { }
        public RibbonControl Ribbon { get { return mRibbon; } set { mRibbon = value; if (value != null && value.Parent == null) Controls.Add(value); } }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        internal RibbonCustomizationMenuEventArgs() { }
        /// <summary>Set to false to keep the ribbon's right-click menu from opening.</summary>
        public bool ShowCustomizationMenu { get; set; } = true;
    }

    /// <summary>
    /// Adds nothing to PopupMenu here, so it opens as a plain menu; DevExpress's ApplicationMenu
    /// also has a right pane and a bottom pane (RightPaneControlContainer,
    /// BottomPaneControlContainer).
    /// </summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    public class RibbonPage : Component
    {
        private string mText = string.Empty;
        private bool mVisible = true;
        internal RibbonControl mRibbon;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { mText = text; }
        public string Name { get; set; }
        public string Text { get { return mText; } set { mText = value ?? string.Empty; mRibbon?.LayoutRibbon(); } }
        public bool Visible { get { return mVisible; } set { mVisible = value; mRibbon?.LayoutRibbon(); } }
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageCollection : CollectionBase
    {
        private readonly RibbonControl mRibbon;
        internal RibbonPageCollection(RibbonControl ribbon) { mRibbon = ribbon; }
        public RibbonPage this[int index] { get { return (RibbonPage)InnerList[index]; } }
        public int Add(RibbonPage page) { page.mRibbon = mRibbon; int i = InnerList.Add(page); mRibbon.LayoutRibbon(); return i; }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }
    }

    public class RibbonPageGroup : BarLinksHolder
    {
        private string mText = string.Empty;
        private bool mVisible = true;
        internal RibbonPage mPage;
        internal RibbonGroupControl mControl;
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { mText = text; }
        public string Name { get; set; }
        public string Text { get { return mText; } set { mText = value ?? string.Empty; OnLinksChanged(); } }
        public bool Visible { get { return mVisible; } set { mVisible = value; Ribbon?.LayoutRibbon(); } }
        /// <summary>
        /// Only stored: no caption button is drawn or clicked here, whereas DevExpress shows a
        /// small button in the group caption when this is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; }
        internal RibbonControl Ribbon { get { return mPage?.mRibbon; } }
        public override BarManager Manager { get { return Ribbon?.Manager ?? base.Manager; } set { base.Manager = value; } }
        internal override IBarImagesOwner ImagesOwner { get { return (IBarImagesOwner)Ribbon ?? base.Manager; } }
        internal override void OnLinksChanged()
        {
            if (mControl == null) return;
            mControl.Rebuild();
            Ribbon?.ArrangeGroups();
        }
    }

    public class RibbonPageGroupCollection : CollectionBase
    {
        private readonly RibbonPage mPage;
        internal RibbonPageGroupCollection(RibbonPage page) { mPage = page; }
        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)InnerList[index]; } }
        public int Add(RibbonPageGroup group) { group.mPage = mPage; int i = InnerList.Add(group); mPage.mRibbon?.LayoutRibbon(); return i; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }
    }

    /// <summary>One page group on screen: its links above, its caption below.</summary>
    internal sealed class RibbonGroupControl : Control
    {
        internal readonly RibbonPageGroup Group;
        internal readonly LinkStrip Strip;
        private const int CaptionHeight = 18;

        internal RibbonGroupControl(RibbonPageGroup group, RibbonControl ribbon)
        {
            Group = group;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Strip = new LinkStrip(LinkStripKind.RibbonGroup) { Links = group.ItemLinks, ImagesOwner = ribbon, Location = new Point(2, 2) };
            Controls.Add(Strip);
            Height = LinkStrip.RibbonHeight + CaptionHeight + 4;
            group.mControl = this;
        }

        internal void Rebuild()
        {
            Strip.Rebuild();
            Strip.Width = Strip.PreferredWidth;
            int captionWidth = TextRenderer.MeasureText(Group.Text, Font).Width + 12;
            Width = Math.Max(Strip.PreferredWidth + 4, captionWidth);
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); Parent?.Parent?.PerformLayout(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var cap = new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Group.Text, Font, cap, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }

    /// <summary>The ribbon: the application button and page tabs on top, the selected page's groups below.</summary>
    public class RibbonControl : Control, IBarImagesOwner, IBarHostRoot, ISupportInitialize
    {
        private const int HeaderHeight = 26, AppButtonWidth = 44;
        private readonly Panel mPanel;
        private RibbonPage mSelectedPage;
        private bool mMinimized;
        private object mImages, mLargeImages;
        private Image mApplicationIcon;
        private int mInit;
        private readonly List<KeyValuePair<Rectangle, RibbonPage>> mTabs = new List<KeyValuePair<Rectangle, RibbonPage>>();

        public RibbonControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Pages = new RibbonPageCollection(this);
            Manager = new BarManager { mRibbon = this };
            Items = new BarItems(this);
            RepositoryItems = new RepositoryItemCollection();
            mPanel = new Panel { Location = new Point(0, HeaderHeight), BackColor = SystemColors.ControlLightLight };
            Controls.Add(mPanel);
            Dock = DockStyle.Top;
            Height = 0; // the ribbon sets its own height
        }

        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        /// <summary>The ribbon's height is its own: the header, plus the page panel unless minimized.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, HeaderHeight + (mMinimized ? 0 : LinkStrip.RibbonHeight + 24), specified);
        }

        public RibbonPageCollection Pages { get; }
        public BarItems Items { get; }
        public BarManager Manager { get; }
        public RepositoryItemCollection RepositoryItems { get; }
        public int MaxItemId { get; set; }
        public PopupControl ApplicationButtonDropDownControl { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public object Images { get { return mImages; } set { mImages = value; LayoutRibbon(); } }
        public object LargeImages { get { return mLargeImages; } set { mLargeImages = value; LayoutRibbon(); } }
        public Image ApplicationIcon { get { return mApplicationIcon; } set { mApplicationIcon = value; Invalidate(); } }

        /// <summary>A minimized ribbon shows only its page tabs.</summary>
        public bool Minimized
        {
            get { return mMinimized; }
            set { mMinimized = value; mPanel.Visible = !value; Height = 0; } // SetBoundsCore applies the new height
        }

        public RibbonPage SelectedPage
        {
            get { return mSelectedPage; }
            set { mSelectedPage = value; LayoutRibbon(); }
        }

        /// <summary>Where the groups and links of the shown page are drawn.</summary>
        [Browsable(false)]
        public RibbonViewInfo ViewInfo { get { return new RibbonViewInfo(this, mPanel); } }

        internal void LayoutRibbon()
        {
            if (mInit > 0) return;
            if (mSelectedPage == null || !((IList)Pages).Contains(mSelectedPage) || !mSelectedPage.Visible)
            {
                mSelectedPage = null;
                foreach (RibbonPage p in Pages) if (p.Visible) { mSelectedPage = p; break; }
            }
            mPanel.SuspendLayout();
            foreach (Control c in mPanel.Controls) ((RibbonGroupControl)c).Group.mControl = null;
            mPanel.Controls.Clear();
            if (mSelectedPage != null)
                foreach (RibbonPageGroup g in mSelectedPage.Groups)
                    if (g.Visible) mPanel.Controls.Add(new RibbonGroupControl(g, this));
            mPanel.ResumeLayout(false);
            foreach (Control c in mPanel.Controls) ((RibbonGroupControl)c).Rebuild();
            ArrangeGroups();
            Invalidate();
        }

        internal void ArrangeGroups()
        {
            int x = 2;
            // Groups always keep their full widths, side by side from the left, and those past the
            // panel's width are cut off; DevExpress instead reduces groups, or collapses them into
            // single drop-down buttons, when the page is too narrow.
            foreach (Control c in mPanel.Controls) { c.Location = new Point(x, 0); x += c.Width + 2; }
            mPanel.Invalidate(true);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            mPanel.SetBounds(0, HeaderHeight, ClientSize.Width, LinkStrip.RibbonHeight + 24);
            ArrangeGroups();
        }

        private Rectangle AppButtonRect { get { return new Rectangle(2, 2, AppButtonWidth, HeaderHeight - 4); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle app = AppButtonRect;
            using (var b = new SolidBrush(Color.FromArgb(43, 87, 154))) g.FillRectangle(b, app);
            if (mApplicationIcon != null) g.DrawImage(mApplicationIcon, new Rectangle(app.X + (app.Width - 20) / 2, app.Y + (app.Height - 20) / 2, 20, 20));
            else TextRenderer.DrawText(g, "\u2261", Font, app, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            mTabs.Clear();
            int x = app.Right + 6;
            foreach (RibbonPage page in Pages)
            {
                if (!page.Visible) continue;
                int w = TextRenderer.MeasureText(g, page.Text, Font).Width + 20;
                var r = new Rectangle(x, 4, w, HeaderHeight - 4);
                mTabs.Add(new KeyValuePair<Rectangle, RibbonPage>(r, page));
                if (page == mSelectedPage)
                {
                    g.FillRectangle(SystemBrushes.ControlLightLight, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                }
                TextRenderer.DrawText(g, page.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x += w + 2;
            }
            g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
        }

        private RibbonPage TabAt(Point p)
        {
            foreach (var t in mTabs) if (t.Key.Contains(p)) return t.Value;
            return null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                var args = new RibbonCustomizationMenuEventArgs();
                ShowCustomizationMenu?.Invoke(this, args);
                if (!args.ShowCustomizationMenu) return;
                var menu = new ContextMenuStrip();
                // This is the menu's only entry; DevExpress's customization menu also offers Quick
                // Access Toolbar entries.
                var item = new ToolStripMenuItem("Minimize the Ribbon") { Checked = mMinimized };
                item.Click += delegate { Minimized = !mMinimized; };
                menu.Items.Add(item);
                menu.Show(this, e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (AppButtonRect.Contains(e.Location))
            {
                Point below = PointToScreen(new Point(AppButtonRect.Left, AppButtonRect.Bottom));
                if (ApplicationButtonDropDownControl is IBarDropDown dd) dd.ShowFromLink(null, below);
                return;
            }
            RibbonPage page = TabAt(e.Location);
            if (page != null && page != mSelectedPage) SelectedPage = page;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Point p = PointToClient(Cursor.Position);
            if (TabAt(p) != null) Minimized = !mMinimized;
            base.OnDoubleClick(e);
        }

        void ISupportInitialize.BeginInit() { mInit++; }
        void ISupportInitialize.EndInit() { if (mInit > 0) mInit--; LayoutRibbon(); }
    }

    /// <summary>The status bar under a ribbon form: its links in one row, right-aligned ones on the right.</summary>
    public class RibbonStatusBar : Control, IBarHostRoot, ILinksHolder
    {
        private readonly LinkStrip mStrip;
        private RibbonControl mRibbon;

        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this, null);
            mStrip = new LinkStrip(LinkStripKind.StatusBar) { Links = ItemLinks, Dock = DockStyle.Fill };
            Controls.Add(mStrip);
            Dock = DockStyle.Bottom;
            Height = 0; // the status bar sets its own height
        }

        public BarItemLinkCollection ItemLinks { get; }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, LinkStrip.SmallHeight + 4, specified);
        }

        public RibbonControl Ribbon { get { return mRibbon; } set { mRibbon = value; mStrip.ImagesOwner = value; OnLinksChanged(); } }

        private void OnLinksChanged() { mStrip.Rebuild(); }
        void ILinksHolder.OnLinksChanged() { OnLinksChanged(); }
        IBarImagesOwner ILinksHolder.ImagesOwner { get { return mRibbon; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonViewInfo
    {
        internal RibbonViewInfo(RibbonControl ribbon, Control panel) { Panel = new RibbonPanelViewInfo(panel); }
        public RibbonPanelViewInfo Panel { get; }
    }

    public class RibbonPanelViewInfo
    {
        internal RibbonPanelViewInfo(Control panel)
        {
            Groups = new RibbonPageGroupViewInfoCollection();
            foreach (Control c in panel.Controls)
                if (c is RibbonGroupControl gc) Groups.Add(new RibbonPageGroupViewInfo(gc));
        }
        public RibbonPageGroupViewInfoCollection Groups { get; }
    }

    public class RibbonPageGroupViewInfoCollection : CollectionBase
    {
        public RibbonPageGroupViewInfo this[int index] { get { return (RibbonPageGroupViewInfo)InnerList[index]; } }
        internal void Add(RibbonPageGroupViewInfo info) { InnerList.Add(info); }
    }

    public class RibbonPageGroupViewInfo
    {
        internal RibbonPageGroupViewInfo(RibbonGroupControl control)
        {
            PageGroup = control.Group;
            Items = new RibbonItemViewInfoCollection();
            foreach (BarItemLink link in control.Group.ItemLinks)
                if (link.IsShown && link.mStrip != null) Items.Add(new RibbonItemViewInfo(link));
        }
        public RibbonPageGroup PageGroup { get; }
        public RibbonItemViewInfoCollection Items { get; }
    }

    public class RibbonItemViewInfoCollection : CollectionBase
    {
        public RibbonItemViewInfo this[int index] { get { return (RibbonItemViewInfo)InnerList[index]; } }
        internal void Add(RibbonItemViewInfo info) { InnerList.Add(info); }
    }

    public class RibbonItemViewInfo
    {
        internal RibbonItemViewInfo(BarItemLink link) { Item = link; Bounds = link.Bounds; }
        /// <summary>The link drawn here.</summary>
        public object Item { get; }
        public Rectangle Bounds { get; }
    }
}
