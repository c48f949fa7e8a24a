// Stands in for DevExpress (DevExpress.XtraBars): BarManager with its bars and dock controls, the link holders and
// popup menus.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class BarManagerProperties
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public string PaintStyleName { get; set; } = "Skin";
        public BarManagerProperties PropertiesBar { get; } = new BarManagerProperties();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar: its links are drawn in the manager's dock control on its DockStyle side.</summary>
    public class Bar : ILinksHolder
    {
        private BarDockStyle mDockStyle = BarDockStyle.Top;
        internal BarManager mManager;
        internal LinkStrip mStrip;

        public Bar() { ItemLinks = new BarItemLinkCollection(this, null); }

        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get { return mDockStyle; } set { mDockStyle = value; mManager?.LayoutBars(); } }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get { return ItemLinks.PersistInfo; } }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public BarManager Manager { get { return mManager; } }

        void ILinksHolder.OnLinksChanged() { mStrip?.Rebuild(); }
        IBarImagesOwner ILinksHolder.ImagesOwner { get { return mManager; } }
    }

    public class Bars : CollectionBase
    {
        private readonly BarManager mManager;
        internal Bars(BarManager manager) { mManager = manager; }
        public Bar this[int index] { get { return (Bar)InnerList[index]; } }
        public int Add(Bar bar) { bar.mManager = mManager; int i = InnerList.Add(bar); mManager.LayoutBars(); return i; }
        public void AddRange(Bar[] bars) { foreach (Bar b in bars) Add(b); }
    }

    /// <summary>The strip along one side of the form where the manager's bars dock.</summary>
    public class BarDockControl : Control, IBarHostRoot
    {
        internal BarDockStyle mSide = BarDockStyle.Top;
        public BarDockControl() { TabStop = false; Size = Size.Empty; }

        /// <summary>Stacks the strips of the bars docked on this side and sizes itself to them.</summary>
        internal void Arrange(BarManager manager)
        {
            SuspendLayout();
            Controls.Clear();
            int extent = 0;
            // Bars stack in the order of the Bars collection, one full row each. DockRow and
            // DockCol are not read here, unlike DevExpress, which places each bar by them.
            foreach (Bar bar in manager.Bars)
            {
                // Bars docked Left or Right are never shown, and neither are floating (None) or
                // Standalone bars, since no dock control has those sides. DevExpress shows side
                // bars vertically and floating bars in their own windows.
                if (bar.DockStyle != mSide || mSide == BarDockStyle.Left || mSide == BarDockStyle.Right) continue;
                if (bar.mStrip == null) bar.mStrip = new LinkStrip(LinkStripKind.Toolbar) { Links = bar.ItemLinks, ImagesOwner = manager };
                bar.mStrip.Dock = System.Windows.Forms.DockStyle.Top;
                Controls.Add(bar.mStrip);
                bar.mStrip.BringToFront();
                extent += bar.mStrip.Height;
            }
            ResumeLayout();
            if (mSide == BarDockStyle.Top || mSide == BarDockStyle.Bottom) Height = extent;
            else Width = 0;
        }
    }

    public class BarDockControls : CollectionBase
    {
        private readonly BarManager mManager;
        private static readonly BarDockStyle[] kSides = { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right };
        internal BarDockControls(BarManager manager) { mManager = manager; }
        public BarDockControl this[int index] { get { return (BarDockControl)InnerList[index]; } }

        /// <summary>Dock controls are added top, bottom, left, right, as the designer writes them.</summary>
        public int Add(BarDockControl control)
        {
            // The side comes from the order of adding (first Top, then Bottom, Left, and Right for
            // the fourth and any later one), and the control's own Dock is overwritten to match;
            // in DevExpress a dock control's side follows its own Dock setting.
            BarDockStyle side = kSides[Math.Min(Count, 3)];
            control.mSide = side;
            control.Dock = side == BarDockStyle.Top ? DockStyle.Top : side == BarDockStyle.Bottom ? DockStyle.Bottom
                : side == BarDockStyle.Left ? DockStyle.Left : DockStyle.Right;
            int i = InnerList.Add(control);
            mManager.LayoutBars();
            return i;
        }
    }

    public class BarManager : Component, ISupportInitialize, IBarImagesOwner
    {
        private object mImages, mLargeImages;
        private int mInit;
        internal RibbonControl mRibbon;

        public BarManager() { Bars = new Bars(this); Items = new BarItems(this); DockControls = new BarDockControls(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; }
        public BarAndDockingController Controller { get; set; }
        public Docking.DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>An ImageCollection or ImageList that items pick from by ImageIndex.</summary>
        public object Images { get { return mImages ?? mRibbon?.Images; } set { mImages = value; LayoutBars(); } }
        public object LargeImages { get { return mLargeImages ?? mRibbon?.LargeImages; } set { mLargeImages = value; LayoutBars(); } }

        internal void LayoutBars()
        {
            if (mInit > 0) return;
            foreach (BarDockControl dc in DockControls) dc.Arrange(this);
        }

        void ISupportInitialize.BeginInit() { mInit++; }
        void ISupportInitialize.EndInit() { if (mInit > 0) mInit--; LayoutBars(); }
    }

    /// <summary>A component that holds links (popup menus, ribbon page groups).</summary>
    public class BarLinksHolder : Component, ILinksHolder
    {
        public BarLinksHolder() { ItemLinks = new BarItemLinkCollection(this, null); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get { return ItemLinks.PersistInfo; } }
        public virtual BarManager Manager { get; set; }
        internal virtual IBarImagesOwner ImagesOwner { get { return Manager; } }
        internal virtual void OnLinksChanged() { }
        void ILinksHolder.OnLinksChanged() { OnLinksChanged(); }
        IBarImagesOwner ILinksHolder.ImagesOwner { get { return ImagesOwner; } }
    }

    public class PopupMenuBase : BarLinksHolder, PopupControl, IBarDropDown, DevExpress.XtraEditors.IDropDownControl, ISupportInitialize
    {
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        public string Name { get; set; }
        internal ContextMenuStrip mMenu;

        /// <summary>Shows the menu at a screen point unless a BeforePopup handler cancels it.</summary>
        public void ShowPopup(Point p)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            mMenu = BarMenus.Show(ItemLinks, ImagesOwner, p, Manager?.Form);
            mMenu.Closed += delegate { CloseUp?.Invoke(this, EventArgs.Empty); };
        }

        public void HidePopup() { mMenu?.Close(); }

        void IBarDropDown.ShowFromLink(BarItemLink link, Point screenPoint) { ShowPopup(screenPoint); }
        void DevExpress.XtraEditors.IDropDownControl.ShowDropDown(Control owner, Point screenPoint) { ShowPopup(screenPoint); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class PopupMenu : PopupMenuBase
    {
        private RibbonControl mRibbon;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        /// <summary>The ribbon whose images and manager the menu uses.</summary>
        public RibbonControl Ribbon { get { return mRibbon; } set { mRibbon = value; if (value != null) Manager = value.Manager; } }
        internal override IBarImagesOwner ImagesOwner { get { return (IBarImagesOwner)mRibbon ?? Manager; } }
    }
}
