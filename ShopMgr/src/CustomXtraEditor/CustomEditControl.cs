using System;
using DevExpress.XtraEditors;
using System.Windows.Forms; 


namespace CustomXtraEditor 
{
    //When the user chooses to create a new row in the edit combo
    public class CreateNewEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set by a handler to stop the wider operation that raised the create-new request.
        /// </summary>
        public bool CancelLargerProcess;
    }

    //Validate if the selected item is proper and allowed - OTHERWISE CANCEL
    public class ValidatingSelectionArgs : EventArgs
    {
        public ShopMgr.Custom_Binding_Source.Cbs_DxCustomPopupControl mBindingSource;
        public object SelectedItem;

        public ValidatingSelectionArgs(ShopMgr.Custom_Binding_Source.Cbs_DxCustomPopupControl pBindingSource, object pSelectedItem)
        {
            mBindingSource = pBindingSource;
            SelectedItem = pSelectedItem;
        }

        /// <summary>
        /// Carries the item under check so handlers can inspect it before it is accepted.
        /// </summary>
        public ValidatingSelectionArgs(object pSelectedItem)
        {
            SelectedItem = pSelectedItem;
        }
    }

    //when the Popup closes - this return status for further actions
    public class CustomPopUpClosedArgs : EventArgs
    {
        public bool SelectionMade;
    }

    //when the Popup button is pressed - this return status for further actions
    public class CustomPopUpButtonArgs : EventArgs
    {
        public object SelectedItem;
    }
}
