// Stands in for DevExpress (DevExpress.XtraBars): bar items, their links and link collections, and the click
// arguments. An item is the command; a link is one place where the item is shown (a bar, a ribbon group, a menu).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemCaptionAlignment { Default, Left, Right, Top, Bottom }
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Glyph = 4, Width = 8 }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    /// <summary>Marks the controls a bar button can drop down (PopupMenu, PopupControlContainer).</summary>
    public interface PopupControl { }

    /// <summary>What a bar button's drop-down control does when its link opens it.</summary>
    internal interface IBarDropDown
    {
        void ShowFromLink(BarItemLink link, Point screenPoint);
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>Where a holder's images come from (the BarManager or the ribbon).</summary>
    internal interface IBarImagesOwner
    {
        object Images { get; }
        object LargeImages { get; }
    }

    internal static class BarImages
    {
        /// <summary>The image at index in an ImageCollection or an ImageList, or null.</summary>
        internal static Image Get(object list, int index)
        {
            if (index < 0) return null;
            if (list is ImageCollection ic) return index < ic.Images.Count ? ic.Images[index] : null;
            if (list is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            return null;
        }
    }

    public class BarItem : Component
    {
        private string mCaption = string.Empty, mHint;
        private Image mGlyph, mLargeGlyph;
        private int mImageIndex = -1, mLargeImageIndex = -1;
        private bool mEnabled = true;
        private BarItemVisibility mVisibility = BarItemVisibility.Always;
        private readonly BarItemLinkCollection mLinks;
        internal IBarImagesOwner mImagesOwner;

        public BarItem() { mLinks = new BarItemLinkCollection(null, null); }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public string Description { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BorderStyles Border { get; set; }
        public BarItemCaptionAlignment CaptionAlignment { get; set; }
        /// <summary>How a ribbon draws the item: Large uses the large image; the small styles the small one.</summary>
        public Ribbon.RibbonItemStyles RibbonStyle { get { return mRibbonStyle; } set { mRibbonStyle = value; OnChanged(); } }
        private Ribbon.RibbonItemStyles mRibbonStyle = Ribbon.RibbonItemStyles.All;
        public BarItemPaintStyle PaintStyle { get { return mPaintStyle; } set { mPaintStyle = value; OnChanged(); } }
        private BarItemPaintStyle mPaintStyle;
        public string Caption { get { return mCaption; } set { mCaption = value ?? string.Empty; OnChanged(); } }
        public string Hint { get { return mHint; } set { mHint = value; OnChanged(); } }
        public Image Glyph { get { return mGlyph; } set { mGlyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return mLargeGlyph; } set { mLargeGlyph = value; OnChanged(); } }
        public int ImageIndex { get { return mImageIndex; } set { mImageIndex = value; OnChanged(); } }
        public int LargeImageIndex { get { return mLargeImageIndex; } set { mLargeImageIndex = value; OnChanged(); } }
        public bool Enabled { get { return mEnabled; } set { if (mEnabled == value) return; mEnabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return mVisibility; } set { if (mVisibility == value) return; mVisibility = value; OnChanged(); } }

        /// <summary>Every link that shows this item.</summary>
        public BarItemLinkCollection Links { get { return mLinks; } }

        internal bool IsVisible { get { return mVisibility == BarItemVisibility.Always || mVisibility == BarItemVisibility.OnlyInRuntime; } }

        internal virtual BarItemLink CreateLink() { return new BarItemLink(); }

        /// <summary>The small or large image, from the glyph or from the images of the manager or ribbon.</summary>
        internal Image GetImage(bool large, IBarImagesOwner fallback)
        {
            IBarImagesOwner owner = mImagesOwner ?? fallback;
            if (large)
            {
                Image img = mLargeGlyph ?? BarImages.Get(owner?.LargeImages, mLargeImageIndex);
                if (img != null) return img;
            }
            return mGlyph ?? BarImages.Get(owner?.Images, mImageIndex);
        }

        internal bool HasLargeImage { get { return mLargeGlyph != null || mLargeImageIndex >= 0; } }

        /// <summary>Whether a ribbon group draws the item as a large button.</summary>
        internal bool IsLargeInRibbon
        {
            get
            {
                bool auto = this is BarLargeButtonItem || HasLargeImage;
                if (mRibbonStyle == Ribbon.RibbonItemStyles.Default || mRibbonStyle == Ribbon.RibbonItemStyles.All) return auto;
                if ((mRibbonStyle & Ribbon.RibbonItemStyles.Large) == 0) return false;
                return mRibbonStyle == Ribbon.RibbonItemStyles.Large || auto;
            }
        }

        /// <summary>Redraws every place this item is shown.</summary>
        internal void OnChanged()
        {
            foreach (BarItemLink link in mLinks)
            {
                if (link.Collection?.Holder != null) link.Collection.Holder.OnLinksChanged();
                else link.OwnerItem?.OnChanged();
            }
        }

        /// <summary>A click on one of the item's links: state changes first, then ItemClick.</summary>
        internal virtual void PerformClick(BarItemLink link)
        {
            if (!mEnabled) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (BarItemLink link in new ArrayList(mLinks)) link.Collection?.Remove(link);
            base.Dispose(disposing);
        }
    }

    public class BarBaseButtonItem : BarItem
    {
        private bool mDown;
        public bool DropDownEnabled { get; set; } = true;
        public BarButtonStyle ButtonStyle { get; set; }
        internal bool IsCheckStyle { get { return ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown; } }

        public event ItemClickEventHandler DownChanged;

        /// <summary>The pressed state of a check-style button; a change raises DownChanged.</summary>
        public bool Down
        {
            get { return mDown; }
            set
            {
                if (mDown == value) return;
                mDown = value;
                OnChanged();
                OnDownChanged(null);
            }
        }

        internal virtual void OnDownChanged(BarItemLink link) { DownChanged?.Invoke(this, new ItemClickEventArgs(this, link)); }

        internal override void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            if (IsCheckStyle)
            {
                mDown = !mDown;
                OnChanged();
                OnDownChanged(link);
            }
            base.PerformClick(link);
        }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        /// <summary>The popup menu or popup container that the arrow part shows (ButtonStyle DropDown).</summary>
        public PopupControl DropDownControl { get; set; }
        /// <summary>A click on any part of the button shows the drop-down control.</summary>
        public bool ActAsDropDown { get; set; }
        internal override BarItemLink CreateLink() { return new BarButtonItemLink(); }
        internal bool HasDropDown { get { return ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown ? DropDownControl != null && DropDownEnabled : false; } }
    }

    public class BarLargeButtonItem : BarButtonItem { }

    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { ButtonStyle = BarButtonStyle.Check; }
        public event ItemClickEventHandler CheckedChanged;
        public bool Checked { get { return Down; } set { Down = value; } }
        internal override void OnDownChanged(BarItemLink link)
        {
            base.OnDownChanged(link);
            CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, link));
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Near;
        public bool AutoSize { get; set; } = true;
        public int Width { get; set; }
    }

    /// <summary>An editor shown in a bar or status bar, made from its repository item.</summary>
    public class BarEditItem : BarItem, IHostedBarItem
    {
        private object mEditValue;
        private RepositoryItem mEdit;
        internal DevExpress.XtraEditors.BaseEdit mEditor;
        public RepositoryItem Edit { get { return mEdit; } set { mEdit = value; mEditor = null; OnChanged(); } }
        public int Width { get; set; } = 100;
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                if (Equals(mEditValue, value)) return;
                mEditValue = value;
                if (mEditor != null && !Equals(mEditor.EditValue, value)) mEditor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        Control IHostedBarItem.GetControl() { return GetEditor(); }
        Size IHostedBarItem.GetSize(bool inRibbon) { return new Size(Width, 20); }

        /// <summary>The editor shown for this item (one, moved to wherever the item is laid out).</summary>
        internal Control GetEditor()
        {
            if (mEditor == null && mEdit != null)
            {
                mEditor = mEdit.CreateEditor();
                mEditor.EditValue = mEditValue;
                mEditor.EditValueChanged += delegate { EditValue = mEditor.EditValue; };
            }
            return mEditor;
        }
    }

    public class BarLinkContainerItem : BarItem
    {
        private readonly BarItemLinkCollection mItemLinks;
        public BarLinkContainerItem() { mItemLinks = new BarItemLinkCollection(null, this); }
        public BarItemLinkCollection ItemLinks { get { return mItemLinks; } }
        public LinksInfo LinksPersistInfo { get { return mItemLinks.PersistInfo; } }
        public void AddItem(BarItem item) { mItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (BarItem i in items) mItemLinks.Add(i); }
    }

    public class BarCustomContainerItem : BarLinkContainerItem { }

    /// <summary>A menu item whose links drop down as a submenu.</summary>
    public class BarSubItem : BarCustomContainerItem
    {
        /// <summary>Raised just before the submenu opens, so its links can be brought up to date.</summary>
        public event EventHandler GetItemData;
        internal void OnGetItemData() { GetItemData?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Buttons drawn side by side as one group.</summary>
    public class BarButtonGroup : BarLinkContainerItem { }

    public class BarItemLink
    {
        internal BarItemLinkCollection Collection;
        internal Rectangle mStripBounds;
        internal Control mStrip;
        private bool mVisible = true;

        internal BarItemLink() { }

        public BarItem Item { get; internal set; }
        /// <summary>The container item (sub item, button group) whose ItemLinks hold this link.</summary>
        public BarItem OwnerItem { get { return Collection?.OwnerItem; } }
        public bool BeginGroup { get; set; }
        public bool Visible { get { return mVisible; } set { if (mVisible == value) return; mVisible = value; Item?.OnChanged(); } }
        internal BarItemPaintStyle? UserPaintStyle;
        internal string UserCaption;

        internal ILinksHolder Holder { get { return Collection?.Holder; } }
        internal bool IsShown { get { return mVisible && Item != null && Item.IsVisible; } }
        internal string DisplayCaption { get { return UserCaption ?? Item?.Caption ?? string.Empty; } }

        /// <summary>Where the link is drawn, in the coordinates of the bar or ribbon that shows it.</summary>
        public Rectangle Bounds
        {
            get
            {
                if (mStrip == null || mStripBounds.IsEmpty) return Rectangle.Empty;
                Rectangle r = mStripBounds;
                for (Control c = mStrip; c != null && !(c is IBarHostRoot); c = c.Parent) r.Offset(c.Left, c.Top);
                return r;
            }
        }
    }

    /// <summary>The control whose client coordinates link bounds are given in (the ribbon, a bar dock, a status bar).</summary>
    internal interface IBarHostRoot { }

    public class BarButtonItemLink : BarItemLink
    {
        internal bool mPopupOpen;
        public new BarButtonItem Item { get { return (BarButtonItem)base.Item; } }
        /// <summary>True while the link's drop-down control is open.</summary>
        public bool IsPopupVisible { get { return mPopupOpen; } }
    }

    /// <summary>Whatever shows a link collection; it is told when its links or their items change.</summary>
    internal interface ILinksHolder
    {
        void OnLinksChanged();
        IBarImagesOwner ImagesOwner { get; }
    }

    public class ReadOnlyCollectionBase_ : CollectionBase { }

    public class BarItemLinkCollection : ReadOnlyCollectionBase_
    {
        internal ILinksHolder Holder;
        internal readonly BarItem OwnerItem;
        internal readonly LinksInfo PersistInfo;

        internal BarItemLinkCollection(ILinksHolder holder, BarItem ownerItem)
        {
            Holder = holder;
            OwnerItem = ownerItem;
            PersistInfo = new LinksInfo(this);
        }

        private bool IsItemsOwnLinks { get { return OwnerItem == null && Holder == null; } }

        public BarItemLink this[int index] { get { return (BarItemLink)InnerList[index]; } }

        public BarItemLink Add(BarItem item) { return Insert(Count, item); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = Add(item);
            link.BeginGroup = beginGroup;
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            BarItemLink link = item.CreateLink();
            link.Item = item;
            link.Collection = this;
            InnerList.Insert(Math.Max(0, Math.Min(index, Count)), link);
            item.Links.InnerList.Add(link);
            Changed();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (link == null || !InnerList.Contains(link)) return;
            InnerList.Remove(link);
            Detach(link);
            Changed();
        }

        public new void Clear()
        {
            foreach (BarItemLink link in InnerList) Detach(link);
            InnerList.Clear();
            Changed();
        }

        public bool Contains(BarItemLink link) { return InnerList.Contains(link); }

        private void Detach(BarItemLink link)
        {
            if (IsItemsOwnLinks) return;
            link.Item?.Links.InnerList.Remove(link);
            link.Collection = null;
            link.mStrip = null;
        }

        private void Changed()
        {
            if (IsItemsOwnLinks) return;
            Holder?.OnLinksChanged();
            if (OwnerItem != null) OwnerItem.OnChanged();
        }
    }

    /// <summary>How the designer lists a bar's or menu's links: each entry becomes a link when added.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(item, false) { UserDefine = userDefine; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(item, beginGroup)
        {
            UserDefine = userDefine; Caption = caption; Visible = visible; PaintStyle = paintStyle;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarLinkUserDefines UserDefine { get; }
        public BarItemPaintStyle PaintStyle { get; }
        public string Caption { get; }
        public bool Visible { get; } = true;
    }

    public class LinksInfo : CollectionBase
    {
        private readonly BarItemLinkCollection mLinks;
        internal LinksInfo(BarItemLinkCollection links) { mLinks = links; }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                InnerList.Add(info);
                if (info.Item == null) continue;
                BarItemLink link = mLinks.Add(info.Item, info.BeginGroup);
                link.Visible = info.Visible;
                if ((info.UserDefine & BarLinkUserDefines.PaintStyle) != 0) link.UserPaintStyle = info.PaintStyle;
                if ((info.UserDefine & BarLinkUserDefines.Caption) != 0 && !string.IsNullOrEmpty(info.Caption)) link.UserCaption = info.Caption;
            }
        }
    }

    public class BarItems : CollectionBase
    {
        private readonly IBarImagesOwner mOwner;
        internal BarItems(IBarImagesOwner owner) { mOwner = owner; }
        public BarItem this[int index] { get { return (BarItem)InnerList[index]; } }
        public int Add(BarItem item) { item.mImagesOwner = mOwner; return InnerList.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem item in items) if (!InnerList.Contains(item)) Add(item); }
    }
}
