/*
 * Editor class of the shopping list item. Its static constructor registers the custom items,
 * EditorTypeName ties it to the registered name of RepositoryItemCustomListPopUpEdit, and
 * Properties returns that item typed, or null when the item is of another kind.
 */
using System.ComponentModel;

namespace CustomXtraEditor
{
    /// <summary>
    /// Shopping list picker, stand-alone or the cell editor of RepositoryItemCustomListPopUpEdit.
    /// </summary>
    public class CustomListPopUpEditor : DevExpress.XtraEditors.PopupContainerEdit
    {
        static CustomListPopUpEditor()
        {
            RepositoryItemCustomPopUpEdit.RegisterCustomEdits();
        }

        public override string EditorTypeName { get { return ShopMgr.RepositoryItemCustomListPopUpEdit.CustomEditName; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ShopMgr.RepositoryItemCustomListPopUpEdit Properties
        {
            get { return base.Properties as ShopMgr.RepositoryItemCustomListPopUpEdit; }
        }
    }
}
