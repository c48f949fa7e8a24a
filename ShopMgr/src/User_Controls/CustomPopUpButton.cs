/*
 * Event argument types for a popup button: the chosen item, a validation payload that pairs the
 * item with its Cbs_DxCustomPopupControl source, and a flag a create-new handler can set.
 */
namespace ShopMgr.User_Controls
{
    using System;

    using ShopMgr.Custom_Binding_Source;

    public class CustomPopUpButtonArgs : EventArgs
    {
        public object SelectedItem;
    }

    public class ValidatingSelectionArgs : EventArgs
    {
        public Cbs_DxCustomPopupControl mBindingSource;
        public object SelectedItem;

        public ValidatingSelectionArgs(Cbs_DxCustomPopupControl pBindingSource, object pSelectedItem)
        {
            mBindingSource = pBindingSource;
            SelectedItem = pSelectedItem;
        }
    }

    public class CreateNewEventArgs : EventArgs
    {
        public bool CancelLargerProcess;
    }
}
