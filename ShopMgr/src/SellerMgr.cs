using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using LifeMgrDBUtils;
using LifeMgrUtils;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr
{
    /// <summary>
    /// A static class that provides services for Seller actions. 
    /// </summary>
    public static class SellerMgr
    {
        /// <summary>
        /// Brings up the Edit Seller dialog and handles the response values.
        /// </summary>
        /// <param name="sellerId">The seller that will be modified.</param>
        /// <param name="cbsDBInterfaceSeller">The seller binding source whose synchronization is suspended during the update.</param>
        /// <returns>Returns the edited seller record. Returns null if the dialog is cancelled, or the data values havent' been modified.</returns>
        public static LifeMgrDataSet.SellerRow ShowEditSellerDialog(int sellerId, Cbs_DBinterface_Seller cbsDBInterfaceSeller)
        {
            // The finally block clears the suspension on every exit, including the default-seller
            // refusal, a cancelled dialog and a caught exception.
            try
            {
                // Stays null unless a change is actually saved, so cancelling and leaving values
                // unchanged give the same result.
                LifeMgrDataSet.SellerRow editedSellerRow = null;
                // Handle the Default seller differently
                if (sellerId == 0)
                {
                    // Seller ID 0 is the default seller. It is refused before the dialog is
                    // created.
                    XtraMessageBox.Show("You cannot edit the 'Default' seller.", "Cannot Edit"
                                        , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }
                // Create the edit seller dialog
                using (FmNewSeller fmSeller = new FmNewSeller())
                {
                    // Find the current seller
                    LifeMgrDataSet.SellerRow sellerRow = GlobalDBaccess.gSellerTable.FindBySellerID(sellerId);
                    // Copy seller information to the dialog
                    fmSeller.SellerName = sellerRow.SellerName;
                    fmSeller.SellerNotes = sellerRow.SellerNotes;
                    fmSeller.OnlineSeller = sellerRow.OnlineSeller;
                    // Set the dialog parameters
                    fmSeller.Text = "Edit Seller";
                    fmSeller.EditMode = true;
                    // Show the dialog
                    fmSeller.EditSellerID = sellerRow.SellerID;
                    // Values are compared only after OK. An unchanged seller gets no database
                    // write and no view refresh.
                    DialogResult rslt = fmSeller.ShowDialog();
                    // Get changed values
                    if (rslt == DialogResult.OK)
                    {
                        // Check for modification
                        if (fmSeller.SellerName != sellerRow.SellerName
                            || fmSeller.SellerNotes != sellerRow.SellerNotes
                            || fmSeller.OnlineSeller != sellerRow.OnlineSeller)
                        {
                            // Stop dataset synchronization on the Seller CstmBindingSrc
                            cbsDBInterfaceSeller.SuspendDBsyncronization = true;
                            // Asign the edited seller
                            sellerRow.BeginEdit();
                            // The new values are assigned between BeginEdit and EndEdit_UpdateDB.
                            // If that save reports failure, null is returned and the item view is
                            // not refilled.
                            sellerRow.SellerName = fmSeller.SellerName;
                            sellerRow.SellerNotes = fmSeller.SellerNotes;
                            sellerRow.OnlineSeller = fmSeller.OnlineSeller;
                            // Update the database
                            if (!sellerRow.EndEdit_UpdateDB())
                                return null;
                            // Update ShoppingItemViewTable
                            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(
                               GlobalDBaccess.gShoppingItemViewTable);
                            // Get the seller record
                            editedSellerRow = sellerRow;
                        }
                    } // End changed valued if
                } // End dialog using
                return editedSellerRow;
            } // End try
            catch (Exception Ex)
            {
                // Any exception is logged and turned into null, so the caller cannot tell a
                // failure from a cancel.
                Log.LogException(Ex);
                return null;
            }
            finally
            {
                // Re-start dataset synchronization on the Seller CstmBindingSrc
                cbsDBInterfaceSeller.SuspendDBsyncronization = false;
            }
        }
    }
}
