// Stand-in for DevExpress (XtraEditors): DevExpress.XtraEditors.Controls — editor enums, event args and item
// collections (editor buttons, combo/list/radio/checked-list items) used by ShopMgr.
using System;
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// These enums hold only the values listed here. The DevExpress enums have more: BorderStyles
    /// also has Flat, HotFlat, UltraFlat and Style3D, and ButtonPredefines also has kinds such as
    /// Close, Plus, Minus, Search and Delete. Code that relies on any other value won't compile
    /// against this stub.
    /// </summary>
    public enum BorderStyles { Default, NoBorder, Simple, Office2003 }
    public enum ButtonPredefines { Glyph, Combo, Down, Ellipsis }
    public enum CheckStyles { Standard, Style14 }
    public enum StyleIndeterminate { Inactive, Unchecked }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    /// <summary>How a popup closed: Normal accepts the popup's value, Cancel keeps the old one.</summary>
    public enum PopupCloseMode { Normal, Cancel }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    /// <summary>Collection base that reports every change to its owner; BeginUpdate/EndUpdate batch them.</summary>
    public class NotifyingCollection : CollectionBase
    {
        private int mUpdateCount;
        internal event EventHandler Changed;
        public void BeginUpdate() { mUpdateCount++; }
        public void EndUpdate() { if (--mUpdateCount <= 0) { mUpdateCount = 0; OnChanged(); } }
        internal void OnChanged() { if (mUpdateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
        internal void AddRangeCore(IEnumerable items)
        {
            BeginUpdate();
            try { foreach (object o in items) List.Add(o); }
            finally { EndUpdate(); }
        }
        internal object GetAt(int index) { return List[index]; }
        internal int IndexOfItem(object item) { return List.IndexOf(item); }
    }

    public class EditorButton
    {
        private int mWidth = -1;
        internal int ActualWidth = 17;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) : this(kind, string.Empty) { }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>The button's width on screen: the set width, or the laid-out width when left automatic.</summary>
        public int Width
        {
            get { return mWidth > 0 ? mWidth : ActualWidth; }
            set { mWidth = value; }
        }
        internal int FixedWidth { get { return mWidth; } }
    }

    public class EditorButtonCollection : NotifyingCollection
    {
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { AddRangeCore(buttons); }
    }

    public class ComboBoxItemCollection : NotifyingCollection
    {
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { AddRangeCore(items); }
        public int IndexOf(object item) { return List.IndexOf(item); }
    }

    public class ListBoxItemCollection : NotifyingCollection
    {
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { AddRangeCore(items); }
    }

    public class CheckedListBoxItem
    {
        private CheckState mCheckState;
        internal CheckedListBoxItemCollection Owner;
        public CheckedListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public CheckState CheckState
        {
            get { return mCheckState; }
            set { if (mCheckState != value) { mCheckState = value; Owner?.OnChanged(); } }
        }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class CheckedListBoxItemCollection : NotifyingCollection
    {
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public int Add(CheckedListBoxItem item) { return List.Add(item); }
        public void AddRange(CheckedListBoxItem[] items) { AddRangeCore(items); }
        protected override void OnInsert(int index, object value) { ((CheckedListBoxItem)value).Owner = this; }
    }

    public class RadioGroupItem
    {
        private string mDescription;
        internal RadioGroupItemCollection Owner;
        public RadioGroupItem(object value, string description) { Value = value; mDescription = description; }
        public object Value { get; set; }
        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; Owner?.OnChanged(); }
        }
    }

    public class RadioGroupItemCollection : NotifyingCollection
    {
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
        public int Add(RadioGroupItem item) { return List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { AddRangeCore(items); }
        protected override void OnInsert(int index, object value) { ((RadioGroupItem)value).Owner = this; }
    }
}
