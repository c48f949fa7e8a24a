/*
 * Handles a seller pick-list editor's create, edit and delete requests against the shared seller
 * table, then patches the editor's binding source and reselects the affected seller. Creation and
 * deletion write through gSellerTable's _UpdateDB methods with SuspendDBsyncronization set on the
 * editor's Cbs_DBinterface_Seller, and a finally block clears it again. Editing is handed to
 * SellerMgr.ShowEditSellerDialog together with that interface. Creation can also copy a default
 * department-aisle layout for the new seller through gQueriesTableAdapter.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr.Custom_Editors
{
    public class SelectSellerCommon
    {
        private readonly UcCustomBaseEditor        mCustomEditor;
        /// <summary>
        /// The constructor gives it the editor's binding source before handing it to the editor.
        /// </summary>
        private readonly Cbs_DBinterface_Seller  mDBinterface       = new Cbs_DBinterface_Seller();


        public SelectSellerCommon(UcCustomBaseEditor pCustomEditor)
        {
            if (Global.DesignTime == false)
            {
                mCustomEditor = pCustomEditor;
                this.mCustomEditor.CreateNewItem      += mSelectSellerCreateNewItem;
                mCustomEditor.EditSelectedItem        += EditSeller;
                mCustomEditor.DeleteSelectedItem      += mSelectSeller_DeleteSelectedItem;
                mDBinterface.BindingSource                 = mCustomEditor.BindingSource;
                mCustomEditor.DBinterface             = mDBinterface;            //------ Wire up control BindingSource to pDBinterface data table
                //(3) Bind the DBinterface last so it will not try any data operations until it is fully created
            }
        }

        private void mSelectSeller_DeleteSelectedItem(Object sender, EventArgs e)
        {
            try
            {
                // ID 0 is refused with an error message before any confirmation; it is also the ID
                // the seller list hides unless test data is shown.
                if (mCustomEditor.BindingSource.SelectedObjectID == 0)
                {
                    XtraMessageBox.Show("You cannot delete the 'Default' seller.", "Cannot Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DialogResult dlgResult = XtraMessageBox.Show("Delete the seller '" + mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    mDBinterface.SuspendDBsyncronization = true;
                    //... data table updated in Delete_Record_UpdateDB(), but child tables are not.
                    LifeMgrDataSet.SellerRow deleteRecord = GlobalDBaccess.gSellerTable.FindBySellerID(mCustomEditor.BindingSource.SelectedObjectID);
                    // When the delete returns false, the method returns and the list is left as it
                    // was.
                    if (GlobalDBaccess.gSellerTable.Delete_Record_UpdateDB(deleteRecord) == false)
                    { return; }
                    // Unlike the unit editor, the shopping item view is refilled before the editor
                    // is notified and the item removed; all three steps use the still-selected ID.
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    mCustomEditor.Add_ItemEditedOrDeleted(mCustomEditor.BindingSource.SelectedObjectID);

                    mCustomEditor.BindingSource.Remove(mCustomEditor.BindingSource.SelectedObjectID);
                }
            }
            catch (Exception ex)
            { Log.LogException(ex); }
            finally
            { mDBinterface.SuspendDBsyncronization = false; }
        }

        /// <summary>
        /// Edit the custom editor's selected seller.  If seller is changed, resets the custom editor's binding source items.
        /// </summary>
        public void EditSeller(Object sender, EventArgs e)
        {
            Custom_Binding_Source.CbsBase  bindingSource      = mCustomEditor.BindingSource;
            // ShowEditSellerDialog receives mDBinterface and returns the edited row or null; on
            // null the list is left unchanged.
            LifeMgrDataSet.SellerRow         editSellerRecord   = SellerMgr.ShowEditSellerDialog(bindingSource.SelectedObjectID, mDBinterface);
            if (editSellerRecord != null)
            {
                // Removing and re-adding under the same SellerID puts the new name in as display,
                // raw and search text; the full reload and the reselection then show the edited
                // seller as selected.
                bindingSource.Remove(editSellerRecord.SellerID);
                bindingSource.Add(editSellerRecord.SellerID, (Int32)Global.CommonItemIDs.NO_ITEM_SELECTED,
                                             editSellerRecord.SellerName, editSellerRecord.SellerName,
                                             new String[] { editSellerRecord.SellerName }, null,
                                             Global.TableType.SELLER);

                bindingSource.Reload_OutputControl_FullData(true);
                bindingSource.SelectedObjectID = editSellerRecord.SellerID;
                mCustomEditor.Add_ItemEditedOrDeleted(editSellerRecord.SellerID);
            }
        }

        private void mSelectSellerCreateNewItem(Object sender, CreateNewEventArgs e)
        {
            bool itemCreated = false;
            try
            {
                using (FmNewSeller sellerDlg = new FmNewSeller())
                {
                    //--------  Set seller name text to the 'current filter edit text'  --------
                    if (mCustomEditor.txteFilter.Text.Length != 0)
                    { sellerDlg.SellerName = mCustomEditor.txteFilter.Text; }
                    DialogResult result = sellerDlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        mDBinterface.SuspendDBsyncronization = true;
                        LifeMgrDataSet.SellerRow newSellerRow = GlobalDBaccess.gSellerTable.NewSellerRowInitialize();
                        newSellerRow.SellerName = sellerDlg.SellerName;
                        newSellerRow.SellerNotes = sellerDlg.SellerNotes;
                        newSellerRow.OnlineSeller = sellerDlg.OnlineSeller;
                        // A false result returns early with itemCreated still false, so the
                        // finally block refocuses the filter and sets CancelLargerProcess.
                        if (GlobalDBaccess.gSellerTable.AddSellerRow_UpdateDB(newSellerRow) == false)
                        { return; }
                        mCustomEditor.BindingSource.Add(newSellerRow.SellerID, (Int32)Global.CommonItemIDs.NO_ITEM_SELECTED, newSellerRow.SellerName, newSellerRow.SellerName, new String[] { newSellerRow.SellerName }, null, Global.TableType.SELLER);
                        mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                        mCustomEditor.BindingSource.SelectedObjectID = newSellerRow.SellerID;
                        // The aisle copy runs only after the insert, because it needs the new
                        // SellerID; the query method takes it as a nullable Int32.
                        if (sellerDlg.CreateDefaultAisles)
                        {
                            Int32?  iSellerID = (Int32?)newSellerRow.SellerID;
                            GlobalDBaccess.gQueriesTableAdapter.CloneSellerDeptAisle_Default_RefetchTables(iSellerID);
                        }
                        itemCreated = true;
                    }
                }//-------- (End: using)  --------
            }
            catch (Exception ex)
            { Log.LogException(ex); }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
                if (itemCreated == false)
                {//--------  Errors occurred. Stay on dlg  --------
                    mCustomEditor.txteFilter.Focus();
                    mCustomEditor.txteFilter.SelectAll();
                    e.CancelLargerProcess = true;
                }
            }
        }
    }
}
