/*
 * Three picker editors, one for each of three repository item kinds. Each registers every custom
 * popup item in its static constructor, names its own item through EditorTypeName and exposes that
 * item, typed, through Properties. The popup's filtering, selection and closing are handled by the
 * repository item, not here.
 */
using System.ComponentModel;

using CustomXtraEditor;

namespace ShopMgr
{
    /// <summary>
    /// Stand-alone department picker (see RepositoryItemCustomPopUpEdit).
    /// </summary>
    public class CustomDepartmentPopUpEditor : DevExpress.XtraEditors.PopupContainerEdit
    {
        /// <summary>
        /// Runs once before the type is first used, so the name-to-item registration exists before
        /// DevExpress creates this editor's Properties item.
        /// </summary>
        static CustomDepartmentPopUpEditor()
        {
            RepositoryItemCustomPopUpEdit.RegisterCustomEdits();
        }

        /// <summary>
        /// Must equal the name RegisterCustomEdits registers for
        /// RepositoryItemCustomDepartmentPopUpEdit, since DevExpress finds the item type to create
        /// by this name.
        /// </summary>
        public override string EditorTypeName { get { return RepositoryItemCustomDepartmentPopUpEdit.CustomEditName; } }

        /// <summary>
        /// Content makes the designer write the item's settings into the form instead of a
        /// reference; the as cast yields null when the base item is of another type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomDepartmentPopUpEdit Properties
        {
            get { return base.Properties as RepositoryItemCustomDepartmentPopUpEdit; }
        }
    }

    /// <summary>
    /// Stand-alone product picker (see RepositoryItemCustomPopUpEdit).
    /// </summary>
    public class CustomProductPopUpEditor : DevExpress.XtraEditors.PopupContainerEdit
    {
        static CustomProductPopUpEditor()
        {
            RepositoryItemCustomPopUpEdit.RegisterCustomEdits();
        }

        public override string EditorTypeName { get { return RepositoryItemCustomProductPopUpEdit.CustomEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomProductPopUpEdit Properties
        {
            get { return base.Properties as RepositoryItemCustomProductPopUpEdit; }
        }
    }

    /// <summary>
    /// Brand/type picker, stand-alone or the cell editor of RepositoryItemCustomBrandTypePopUpEdit.
    /// </summary>
    public class CustomBrandTypePopUpEditor : DevExpress.XtraEditors.PopupContainerEdit
    {
        static CustomBrandTypePopUpEditor()
        {
            RepositoryItemCustomPopUpEdit.RegisterCustomEdits();
        }

        public override string EditorTypeName { get { return RepositoryItemCustomBrandTypePopUpEdit.CustomEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomBrandTypePopUpEdit Properties
        {
            get { return base.Properties as RepositoryItemCustomBrandTypePopUpEdit; }
        }
    }
}
