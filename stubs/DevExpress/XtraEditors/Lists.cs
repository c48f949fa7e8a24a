// Stand-in for DevExpress (XtraEditors): list boxes — BaseListBoxControl (a custom-drawn, scrollable list with
// DrawItem, hot tracking and data binding), ListBoxControl and CheckedListBoxControl.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        internal ListBoxDrawItemEventArgs(Graphics g, AppearanceObject appearance, Rectangle bounds, int index, DrawItemState state)
        {
            Graphics = g; Appearance = appearance; Bounds = bounds; Index = index; State = state;
        }
        public Graphics Graphics { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    /// <summary>
    /// A scrollable list that draws its items itself. Items come from Items or, when set, from DataSource (shown
    /// through DisplayMember). Before painting, the visible items' view info goes to BeforeDrawItems (the combo box
    /// drop-down passes it to its RALTALOR hook), then each item goes to DrawItem.
    /// </summary>
    public class BaseListBoxControl : BaseStyleControl, ISupportInitialize
    {
        private readonly VScrollBar mScroll;
        private int mTop, mSelected = -1, mItemHeight;
        private object mDataSource;
        private IList mDataList;
        private string mDisplayMember;
        internal bool mTakesFocus = true;

        public event ListBoxDrawItemEventHandler DrawItem;
        public event EventHandler SelectedIndexChanged;
        internal event Action<BaseListBoxViewInfo> BeforeDrawItems;

        public BaseListBoxControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            mScroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            mScroll.Scroll += delegate { TopIndex = mScroll.Value; };
            Controls.Add(mScroll);
            Size = new Size(120, 95);
        }

        /// <summary>The designer's initialization: layout is held back until EndInit.</summary>
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        /// <summary>
        /// HighlightedItemStyle is only stored here and never changes how an item is painted,
        /// unlike DevExpress, which uses it to choose how the hot-tracked item is drawn.
        /// </summary>
        public HighlightStyle HighlightedItemStyle { get; set; }
        /// <summary>
        /// HorizontalScrollbar is only stored in this stub and no horizontal bar is ever shown,
        /// whereas DevExpress adds one when items are wider than the list.
        /// </summary>
        public bool HorizontalScrollbar { get; set; }
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; } = HotTrackSelectMode.SelectItemOnClick;

        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                if (mDataList is IBindingList old) old.ListChanged -= DataList_ListChanged;
                mDataSource = value;
                mDataList = value == null ? null : ListBindingHelper.GetList(value) as IList;
                if (mDataList is IBindingList bl) bl.ListChanged += DataList_ListChanged;
                OnItemsChanged();
            }
        }

        public string DisplayMember { get { return mDisplayMember; } set { mDisplayMember = value; Invalidate(); } }

        private void DataList_ListChanged(object sender, ListChangedEventArgs e) { OnItemsChanged(); }

        internal virtual int ItemCountCore { get { return mDataList != null ? mDataList.Count : 0; } }
        internal virtual object GetItemCore(int index) { return mDataList[index]; }

        public int ItemCount { get { return ItemCountCore; } }

        internal string GetItemText(int index)
        {
            object item = GetItemCore(index);
            if (item != null && !string.IsNullOrEmpty(mDisplayMember))
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(mDisplayMember, true);
                if (pd != null) item = pd.GetValue(item);
            }
            return item == null ? string.Empty : item.ToString();
        }

        public int ItemHeight
        {
            get { return mItemHeight > 0 ? mItemHeight : Font.Height + 3; }
            set { mItemHeight = value; OnItemsChanged(); }
        }

        private int VisibleRows { get { return Math.Max(1, ClientSize.Height / ItemHeight); } }

        public int TopIndex
        {
            get { return mTop; }
            set
            {
                int top = Math.Max(0, Math.Min(value, ItemCount - VisibleRows));
                if (top == mTop) return;
                mTop = top;
                UpdateScroll();
                Invalidate();
            }
        }

        public int SelectedIndex
        {
            get { return mSelected; }
            set
            {
                int index = value < 0 || value >= ItemCount ? -1 : value;
                if (index == mSelected) return;
                mSelected = index;
                if (index >= 0) MakeItemVisible(index);
                Invalidate();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get { return mSelected >= 0 ? GetItemCore(mSelected) : null; }
            set
            {
                for (int i = 0; i < ItemCount; i++)
                    if (Equals(GetItemCore(i), value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        /// <summary>The selected item itself (no value member is used).</summary>
        public object SelectedValue { get { return SelectedItem; } }

        public int FindStringExact(string s)
        {
            for (int i = 0; i < ItemCount; i++)
                if (string.Equals(GetItemText(i), s, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }

        public int IndexFromPoint(Point p)
        {
            if (p.X < 0 || p.Y < 0 || p.X >= ClientSize.Width || p.Y >= ClientSize.Height) return -1;
            int index = mTop + p.Y / ItemHeight;
            return index < ItemCount ? index : -1;
        }

        public void MakeItemVisible(int index)
        {
            if (index < 0 || index >= ItemCount) return;
            if (index < mTop) TopIndex = index;
            else if (index >= mTop + VisibleRows) TopIndex = index - VisibleRows + 1;
        }

        /// <summary>Items were added, removed or replaced: keep the selection and scroll position in range.</summary>
        internal void OnItemsChanged()
        {
            if (mSelected >= ItemCount) { mSelected = -1; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
            mTop = Math.Max(0, Math.Min(mTop, ItemCount - VisibleRows));
            UpdateScroll();
            Invalidate();
        }

        private void UpdateScroll()
        {
            bool need = ItemCount > VisibleRows;
            mScroll.Visible = need;
            if (!need) return;
            mScroll.Maximum = ItemCount - 1;
            mScroll.LargeChange = VisibleRows;
            mScroll.Value = Math.Min(mTop, mScroll.Maximum);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); OnItemsChanged(); }

        private Rectangle ItemBounds(int index)
        {
            int w = ClientSize.Width - (mScroll.Visible ? mScroll.Width : 0);
            return new Rectangle(0, (index - mTop) * ItemHeight, w, ItemHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            Appearance.FillBackground(e.Graphics, ClientRectangle);
            BaseListBoxViewInfo vi = new BaseListBoxViewInfo(PointToClient(MousePosition));
            int last = Math.Min(ItemCount - 1, mTop + VisibleRows);
            for (int i = mTop; i <= last; i++)
                vi.VisibleItems.Add(new BaseListBoxViewInfo.ItemInfo(i, ItemBounds(i),
                    i == mSelected ? DrawItemState.Selected | (Focused ? DrawItemState.Focus : 0) : DrawItemState.None));
            BeforeDrawItems?.Invoke(vi);
            foreach (BaseListBoxViewInfo.ItemInfo info in vi.VisibleItems)
            {
                bool selected = (info.State & DrawItemState.Selected) != 0;
                AppearanceObject a = new AppearanceObject();
                a.Font = Appearance.GetFont(Font);
                a.ForeColor = selected ? SystemColors.HighlightText : Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor;
                ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(e.Graphics, a, info.Bounds, info.Index, info.State);
                DrawItem?.Invoke(this, args);
                if (!args.Handled) DrawItemDefault(e.Graphics, info.Index, info.Bounds, selected, a);
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        internal virtual void DrawItemDefault(Graphics g, int index, Rectangle bounds, bool selected, AppearanceObject a)
        {
            if (selected) g.FillRectangle(SystemBrushes.Highlight, bounds);
            TextRenderer.DrawText(g, GetItemText(index), a.Font, Rectangle.Inflate(bounds, -2, 0), a.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (mTakesFocus) Focus();
            int index = IndexFromPoint(e.Location);
            if (index >= 0) { SelectedIndex = index; OnItemPressed(index, e.Location); }
        }

        internal virtual void OnItemPressed(int index, Point p) { }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HotTrackItems) return;
            int index = IndexFromPoint(e.Location);
            if (index >= 0 && HotTrackSelectMode != HotTrackSelectMode.SelectItemOnClick) SelectedIndex = index;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (AllowMouseWheelScroll) TopIndex -= e.Delta / 120 * 3;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.PageUp || k == Keys.PageDown || k == Keys.Home || k == Keys.End
                || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ItemCount == 0) return;
            int index = mSelected;
            switch (e.KeyCode)
            {
                case Keys.Up: index--; break;
                case Keys.Down: index++; break;
                case Keys.PageUp: index -= VisibleRows; break;
                case Keys.PageDown: index += VisibleRows; break;
                case Keys.Home: index = 0; break;
                case Keys.End: index = ItemCount - 1; break;
                default: return;
            }
            SelectedIndex = Math.Max(0, Math.Min(ItemCount - 1, index));
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }

    public class ListBoxControl : BaseListBoxControl
    {
        private readonly ListBoxItemCollection mItems = new ListBoxItemCollection();

        public ListBoxControl() { mItems.Changed += delegate { OnItemsChanged(); }; }

        public ListBoxItemCollection Items { get { return mItems; } }
        internal override int ItemCountCore { get { return DataSource != null ? base.ItemCountCore : mItems.Count; } }
        internal override object GetItemCore(int index) { return DataSource != null ? base.GetItemCore(index) : mItems[index]; }
    }

    /// <summary>A list whose items carry a check state; clicking the box (or the item with CheckOnClick) toggles it.</summary>
    public class BaseCheckedListBoxControl : ListBoxControl
    {
        private readonly CheckedListBoxItemCollection mCheckedItems = new CheckedListBoxItemCollection();

        public BaseCheckedListBoxControl() { mCheckedItems.Changed += delegate { OnItemsChanged(); }; }

        public bool CheckOnClick { get; set; }
        public new CheckedListBoxItemCollection Items { get { return mCheckedItems; } }
        /// <summary>
        /// This stub always counts and reads items from the checked collection, so a DataSource set
        /// on a checked list is ignored, whereas the DevExpress checked list box can take its items
        /// from a bound data source.
        /// </summary>
        internal override int ItemCountCore { get { return mCheckedItems.Count; } }
        internal override object GetItemCore(int index) { return mCheckedItems[index]; }

        private static Rectangle GlyphRect(Rectangle bounds) { return new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13); }

        internal override void DrawItemDefault(Graphics g, int index, Rectangle bounds, bool selected, AppearanceObject a)
        {
            if (selected) g.FillRectangle(SystemBrushes.Highlight, bounds);
            CheckState s = mCheckedItems[index].CheckState;
            ControlPaint.DrawCheckBox(g, GlyphRect(bounds), s == CheckState.Checked ? ButtonState.Checked
                : s == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
            Rectangle t = new Rectangle(bounds.X + 18, bounds.Y, bounds.Width - 18, bounds.Height);
            TextRenderer.DrawText(g, GetItemText(index), a.Font, t, a.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void Toggle(int index)
        {
            CheckedListBoxItem item = mCheckedItems[index];
            item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        internal override void OnItemPressed(int index, Point p)
        {
            if (CheckOnClick || GlyphRect(new Rectangle(0, (index - TopIndex) * ItemHeight, Width, ItemHeight)).Contains(p)) Toggle(index);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Space && SelectedIndex >= 0) { Toggle(SelectedIndex); e.Handled = true; }
        }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
        public CheckedListBoxControl() { }
    }
}
