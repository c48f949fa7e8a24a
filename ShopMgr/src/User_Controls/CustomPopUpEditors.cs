using System.ComponentModel;

using CustomXtraEditor;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// Seller picker, stand-alone or the cell editor of RepositoryItemSelectSellerPopUpEdit.
    /// </summary>
    public class SelectSellerPopUpEditor : DevExpress.XtraEditors.PopupContainerEdit
    {
        static SelectSellerPopUpEditor()
        {
            RepositoryItemCustomPopUpEdit.RegisterCustomEdits();
        }

        public override string EditorTypeName { get { return RepositoryItemSelectSellerPopUpEdit.CustomEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSelectSellerPopUpEdit Properties
        {
            get { return base.Properties as RepositoryItemSelectSellerPopUpEdit; }
        }
    }

    /// <summary>
    /// ShopMgr.CustomDepartmentPopUpEditor under the name the info panes use.
    /// </summary>
    public class CustomDepartmentPopUpEditor : ShopMgr.CustomDepartmentPopUpEditor
    {
    }
}
