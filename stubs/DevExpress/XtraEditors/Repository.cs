// Stand-in for DevExpress (XtraEditors): DevExpress.XtraEditors.Repository — repository items, the settings and
// events shared by an editor (its Properties) and by the in-place editors a container creates from them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings and events of one editor kind. Events subscribed here fire for every editor that uses the item,
    /// with that editor as sender. Handlers are kept in Component.Events so Assign can copy them.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private static readonly object kDoubleClick = new object(), kEditValueChanged = new object(), kKeyDown = new object(),
            kKeyUp = new object(), kLeave = new object(), kMouseUp = new object();
        internal BaseEdit mOwner;
        private int mUpdateCount;
        private bool mReadOnly;
        private BorderStyles mBorderStyle;

        public RepositoryItem() { Appearance = new AppearanceObject(); }

        /// <summary>Name under which the editor kind is registered in EditorRegistrationInfo.</summary>
        public virtual string EditorTypeName { get { return "BaseEdit"; } }
        public BaseEdit OwnerEdit { get { return mOwner; } }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public bool ReadOnly { get { return mReadOnly; } set { mReadOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return mBorderStyle; } set { mBorderStyle = value; OnPropertiesChanged(); } }

        public event EventHandler DoubleClick { add { Events.AddHandler(kDoubleClick, value); } remove { Events.RemoveHandler(kDoubleClick, value); } }
        public event EventHandler EditValueChanged { add { Events.AddHandler(kEditValueChanged, value); } remove { Events.RemoveHandler(kEditValueChanged, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(kKeyDown, value); } remove { Events.RemoveHandler(kKeyDown, value); } }
        public event KeyEventHandler KeyUp { add { Events.AddHandler(kKeyUp, value); } remove { Events.RemoveHandler(kKeyUp, value); } }
        public event EventHandler Leave { add { Events.AddHandler(kLeave, value); } remove { Events.RemoveHandler(kLeave, value); } }
        public event MouseEventHandler MouseUp { add { Events.AddHandler(kMouseUp, value); } remove { Events.RemoveHandler(kMouseUp, value); } }

        /// <summary>Copies the settings and the event handlers of another item of the same kind.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            // Appearance is not copied here, unlike DevExpress, where Assign also copies the
            // item's appearance settings.
            BeginUpdate();
            try
            {
                Name = item.Name;
                AutoHeight = item.AutoHeight;
                AllowFocused = item.AllowFocused;
                EditValueChangedFiringMode = item.EditValueChangedFiringMode;
                ReadOnly = item.ReadOnly;
                BorderStyle = item.BorderStyle;
                Events.AddHandlers(item.Events);
            }
            finally { EndUpdate(); }
        }

        public void BeginUpdate() { mUpdateCount++; }
        public void EndUpdate() { if (--mUpdateCount <= 0) { mUpdateCount = 0; OnPropertiesChanged(); } }
        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Lets the owning editor re-apply the settings (read-only state, buttons, items...).</summary>
        internal void OnPropertiesChanged() { if (mUpdateCount == 0) mOwner?.OnPropertiesChangedCore(); }

        /// <summary>Creates a new editor of this kind that works on this very item (for in-place editing).</summary>
        internal BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null) throw new InvalidOperationException("No editor registered as '" + EditorTypeName + "'.");
            BaseEdit edit = (BaseEdit)Activator.CreateInstance(info.EditorType);
            edit.AttachProperties(this);
            return edit;
        }

        internal void Raise(object key, object sender, EventArgs e) { (Events[key] as EventHandler)?.Invoke(sender, e); }
        internal Delegate Handler(object key) { return Events[key]; }
        internal void RaiseDoubleClick(object sender, EventArgs e) { Raise(kDoubleClick, sender, e); }
        internal void RaiseEditValueChanged(object sender, EventArgs e) { Raise(kEditValueChanged, sender, e); }
        internal void RaiseLeave(object sender, EventArgs e) { Raise(kLeave, sender, e); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { (Events[kKeyDown] as KeyEventHandler)?.Invoke(sender, e); }
        internal void RaiseKeyUp(object sender, KeyEventArgs e) { (Events[kKeyUp] as KeyEventHandler)?.Invoke(sender, e); }
        internal void RaiseMouseUp(object sender, MouseEventArgs e) { (Events[kMouseUp] as MouseEventHandler)?.Invoke(sender, e); }
    }

    public class RepositoryItemCollection : System.Collections.CollectionBase
    {
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem item in items) List.Add(item); }
        /// <summary>
        /// Add is internal in this stub, so outside code can fill the collection only through
        /// AddRange; DevExpress's RepositoryItemCollection.Add is public.
        /// </summary>
        internal int Add(RepositoryItem item) { return List.Add(item); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int mMaxLength;
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }
        public override string EditorTypeName { get { return "TextEdit"; } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public MaskProperties Mask { get; }
        public int MaxLength { get { return mMaxLength; } set { mMaxLength = value; OnPropertiesChanged(); } }
        public bool UseParentBackground { get; set; }
        public bool ValidateOnEnterKey { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit src)
            {
                AllowNullInput = src.AllowNullInput; MaxLength = src.MaxLength; UseParentBackground = src.UseParentBackground;
                ValidateOnEnterKey = src.ValidateOnEnterKey; Mask.EditMask = src.Mask.EditMask; Mask.BeepOnError = src.Mask.BeepOnError;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        internal static readonly object kButtonClick = new object(), kButtonPressed = new object();
        private TextEditStyles mTextEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += delegate { OnPropertiesChanged(); };
        }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get; }
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get { return mTextEditStyle; } set { mTextEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick { add { Events.AddHandler(kButtonClick, value); } remove { Events.RemoveHandler(kButtonClick, value); } }
        public event ButtonPressedEventHandler ButtonPressed { add { Events.AddHandler(kButtonPressed, value); } remove { Events.RemoveHandler(kButtonPressed, value); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit src)
            {
                ButtonsStyle = src.ButtonsStyle; TextEditStyle = src.TextEditStyle;
                Buttons.Clear();
                // Each copied button keeps only its kind, caption, visibility and fixed width,
                // unlike DevExpress, which copies every setting of a button (image, tooltip,
                // enabled state and the rest).
                foreach (EditorButton b in src.Buttons)
                    Buttons.Add(new EditorButton(b.Kind, b.Caption) { Visible = b.Visible, Width = b.FixedWidth });
            }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        internal static readonly object kClosed = new object(), kPopup = new object(), kQueryCloseUp = new object(), kQueryPopUp = new object();
        public RepositoryItemPopupBase() { AppearanceDropDown = new AppearanceObject(); }
        public AppearanceObject AppearanceDropDown { get; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public event ClosedEventHandler Closed { add { Events.AddHandler(kClosed, value); } remove { Events.RemoveHandler(kClosed, value); } }
        public event EventHandler Popup { add { Events.AddHandler(kPopup, value); } remove { Events.RemoveHandler(kPopup, value); } }
        public event CancelEventHandler QueryCloseUp { add { Events.AddHandler(kQueryCloseUp, value); } remove { Events.RemoveHandler(kQueryCloseUp, value); } }
        public event CancelEventHandler QueryPopUp { add { Events.AddHandler(kQueryPopUp, value); } remove { Events.RemoveHandler(kQueryPopUp, value); } }
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase { }

    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        internal static readonly object kSelectedIndexChanged = new object(), kDrawListItem = new object(), kDropDownMouseMove = new object();
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.Changed += delegate { OnPropertiesChanged(); };
        }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get; }
        public new ComboBoxEdit OwnerEdit { get { return mOwner as ComboBoxEdit; } }
        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(kSelectedIndexChanged, value); } remove { Events.RemoveHandler(kSelectedIndexChanged, value); } }
        /// <summary>Modified build: raised before the drop-down list paints, so handlers can set each visible item's state.</summary>
        public event EventHandler<RALTALOR_Control_Binding_Source.RALTALOR_DrawListItemProperties> RALTALOR_DrawListItemProperties
        { add { Events.AddHandler(kDrawListItem, value); } remove { Events.RemoveHandler(kDrawListItem, value); } }
        /// <summary>Modified build: the mouse moved over the open drop-down list.</summary>
        public event MouseEventHandler RALTALOR_DropDown_OnMouseMove { add { Events.AddHandler(kDropDownMouseMove, value); } remove { Events.RemoveHandler(kDropDownMouseMove, value); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox src) { Items.Clear(); foreach (object o in src.Items) Items.Add(o); }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { VistaTimeProperties = new RepositoryItemTimeEdit(); }
        public override string EditorTypeName { get { return "DateEdit"; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get; }
    }

    public class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemMemoExEdit : RepositoryItemBlobBaseEdit
    {
        public override string EditorTypeName { get { return "MemoExEdit"; } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        /// <summary>The control shown in the drop-down window.</summary>
        public PopupContainerControl PopupControl { get; set; }
        public bool UsePopupControlMinSize { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += delegate { OnPropertiesChanged(); };
        }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get; }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        /// <summary>
        /// Minimum and Maximum are internal fields in this stub, so outside code cannot change them
        /// from 0 and 100; in DevExpress they are public properties that callers can set.
        /// </summary>
        internal int Minimum = 0, Maximum = 100;
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal static readonly object kCheckedChanged = new object(), kModifyImageBrick = new object();
        private string mCaption = "Check";
        private Image mPictureChecked, mPictureUnchecked;

        public override string EditorTypeName { get { return "CheckEdit"; } }
        public string Caption { get { return mCaption; } set { mCaption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public bool FullFocusRect { get; set; }
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;
        public StyleIndeterminate NullStyle { get; set; }
        /// <summary>Glyphs drawn instead of the standard check box (CheckStyle Style14 in the original suite).</summary>
        public Image PictureChecked { get { return mPictureChecked; } set { mPictureChecked = value; OnPropertiesChanged(); } }
        public Image PictureUnchecked { get { return mPictureUnchecked; } set { mPictureUnchecked = value; OnPropertiesChanged(); } }
        public event EventHandler CheckedChanged { add { Events.AddHandler(kCheckedChanged, value); } remove { Events.RemoveHandler(kCheckedChanged, value); } }
        /// <summary>Modified build: raised while printing a check cell, before its image brick is filled.</summary>
        public event FWJ_ModifyImageBrickEventHandler FWJ_ModifyImageBrick { add { Events.AddHandler(kModifyImageBrick, value); } remove { Events.RemoveHandler(kModifyImageBrick, value); } }

        /// <summary>Raises FWJ_ModifyImageBrick (the printing code calls this); true when a handler took over.</summary>
        internal bool RaiseModifyImageBrick(object sender, RALTALOR_ModifyImageBrickProperties e)
        {
            (Events[kModifyImageBrick] as FWJ_ModifyImageBrickEventHandler)?.Invoke(sender, e);
            return e.Handled;
        }

        /// <summary>The glyph for a state: the matching picture when set, otherwise null (draw the standard box).</summary>
        internal Image GetPicture(CheckState state) { return state == CheckState.Checked ? mPictureChecked : mPictureUnchecked; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit src)
            {
                Caption = src.Caption; CheckStyle = src.CheckStyle; FullFocusRect = src.FullFocusRect; GlyphAlignment = src.GlyphAlignment;
                NullStyle = src.NullStyle; PictureChecked = src.PictureChecked; PictureUnchecked = src.PictureUnchecked;
            }
        }

        public delegate void FWJ_ModifyImageBrickEventHandler(object sender, RALTALOR_ModifyImageBrickProperties e);

        public class RALTALOR_ModifyImageBrickProperties : EventArgs
        {
            internal RALTALOR_ModifyImageBrickProperties(DevExpress.XtraPrinting.ImageBrick brick, CheckObjectInfoArgs info)
            {
                ImageBrick = brick; CheckInfoArgs = info;
            }
            public CheckObjectInfoArgs CheckInfoArgs { get; }
            public DevExpress.XtraPrinting.ImageBrick ImageBrick { get; }
            public bool Handled { get; set; }
        }
    }
}

namespace RALTALOR_Control_Binding_Source
{
    /// <summary>Modified build: arguments of RepositoryItemComboBox.RALTALOR_DrawListItemProperties.</summary>
    public class RALTALOR_DrawListItemProperties : EventArgs
    {
        internal RALTALOR_DrawListItemProperties(DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo viewInfo) { vi = viewInfo; }
        /// <summary>The drop-down list's visible items (bounds, index, drawing state) and mouse position.</summary>
        public DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo vi;
    }
}
