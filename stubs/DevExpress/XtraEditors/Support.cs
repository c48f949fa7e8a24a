// Stand-in for DevExpress (XtraEditors): the small namespaces around the editors — masks, editor registration,
// view infos, painters — and the namespaces the code only names in `using` lines.
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>An edit mask: a regular expression that the whole text must match while typing.</summary>
    public class MaskProperties
    {
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; }

        /// <summary>True when the text is allowed (no mask, empty text, or text matching the mask).</summary>
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(EditMask) || string.IsNullOrEmpty(text)) return true;
            return Regex.IsMatch(text, "^(?:" + EditMask + ")$");
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>One registered editor kind: its name, editor class and repository item class.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType,
            DevExpress.XtraEditors.Drawing.BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType;
            Painter = painter; DesignTimeVisible = designTimeVisible; Image = image;
        }
        internal string Name { get; }
        internal Type EditorType { get; }
        internal Type PropertiesType { get; }
        internal Type ViewInfoType { get; }
        internal DevExpress.XtraEditors.Drawing.BaseEditPainter Painter { get; }
        internal bool DesignTimeVisible { get; }
        internal Image Image { get; }
    }

    public class EditorClassInfoCollection : CollectionBase
    {
        /// <summary>Adds a kind; a later registration under the same name replaces the earlier one.</summary>
        public int Add(EditorClassInfo info)
        {
            EditorClassInfo old = this[info.Name];
            if (old != null) List.Remove(old);
            return List.Add(info);
        }
        internal EditorClassInfo this[string name]
        {
            get { foreach (EditorClassInfo i in List) if (i.Name == name) return i; return null; }
        }
    }

    /// <summary>The editor registry: maps an EditorTypeName to the editor and repository item classes.</summary>
    public class EditorRegistrationInfo
    {
        private static EditorRegistrationInfo sDefault;
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        public static EditorRegistrationInfo Default
        {
            get
            {
                if (sDefault == null)
                {
                    sDefault = new EditorRegistrationInfo();
                    Reg("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
                    Reg("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
                    Reg("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
                    Reg("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit));
                    Reg("TimeEdit", typeof(ButtonEdit), typeof(RepositoryItemTimeEdit));
                    Reg("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
                    Reg("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
                    Reg("MemoExEdit", typeof(MemoExEdit), typeof(RepositoryItemMemoExEdit));
                    Reg("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit));
                    Reg("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
                    Reg("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
                    Reg("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar));
                }
                return sDefault;
            }
        }

        private static void Reg(string name, Type edit, Type item)
        {
            sDefault.Editors.Add(new EditorClassInfo(name, edit, item, null, null, true, null));
        }

        /// <summary>A new repository item for the named kind (a plain RepositoryItem when the name is unknown).</summary>
        internal RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            EditorClassInfo info = Editors[editorTypeName];
            return info == null ? new RepositoryItem() : (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }
    }

    /// <summary>Names the static method that registers a custom editor (used by design tools).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        internal string RegisterMethodName { get; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo { }
    public class TextEditViewInfo : BaseEditViewInfo { }
    public class ButtonEditViewInfo : TextEditViewInfo { }

    /// <summary>The items a list box is about to paint, with their bounds and drawing state.</summary>
    public class BaseListBoxViewInfo
    {
        internal BaseListBoxViewInfo(Point mousePosition) { MousePosition = mousePosition; }
        /// <summary>Mouse position in the list's client coordinates.</summary>
        public Point MousePosition { get; }
        public ItemInfoCollection VisibleItems { get; } = new ItemInfoCollection();

        public class ItemInfo
        {
            internal ItemInfo(int index, Rectangle bounds, DrawItemState state) { Index = index; Bounds = bounds; State = state; }
            public int Index { get; }
            public Rectangle Bounds { get; }
            public DrawItemState State { get; set; }
        }

        public class ItemInfoCollection : CollectionBase
        {
            internal void Add(ItemInfo item) { List.Add(item); }
            internal ItemInfo this[int index] { get { return (ItemInfo)List[index]; } }
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>Paints an editor's frame into ObjectInfoArgs.Bounds.</summary>
    public class BaseEditPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.SunkenOuter);
        }
    }

    public class TextEditPainter : BaseEditPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
            base.DrawObject(e);
        }
    }

    /// <summary>A text editor frame with one drop-down button at its right edge.</summary>
    public class ButtonEditPainter : TextEditPainter
    {
        public ButtonEditPainter() { }
        public override void DrawObject(ObjectInfoArgs e)
        {
            base.DrawObject(e);
            Rectangle b = new Rectangle(e.Bounds.Right - 18, e.Bounds.Top + 1, 17, e.Bounds.Height - 2);
            if (b.Width > 0 && b.Height > 0) ControlPaint.DrawComboButton(e.Graphics, b, ButtonState.Normal);
        }
    }

    /// <summary>A check glyph about to be drawn or printed.</summary>
    public class CheckObjectInfoArgs : StyleObjectInfoArgs
    {
        internal CheckObjectInfoArgs(Graphics g, Rectangle glyphRect, CheckState state) : base(new GraphicsCache(g))
        {
            GlyphRect = glyphRect; CheckState = state; Bounds = glyphRect;
        }
        public CheckState CheckState { get; }
        public Rectangle GlyphRect { get; }
    }
}

// Namespaces that ShopMgr and DevExpressXtraEditors only name in `using` lines; each needs one type to exist.
namespace DevExpress.XtraEditors.Drawing.Filters { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Container { internal static class NamespaceMarker { } }
