/*
 * Connects the create, edit and delete commands of a custom editor control to product records. The
 * constructor hooks the editor's three events and shares the editor's binding source with a
 * product DB interface, which it also hands to the editor; at design time it does neither. Each
 * handler shows a dialog, writes the change through the product table's update-to-DB helpers,
 * refills the product view table (and, for edit and delete, the shopping item view table too), and
 * then updates the binding source directly. While writing, each handler sets
 * SuspendDBsyncronization on the DB interface and clears it in finally, so table events raised by
 * its own changes don't start a full reload. Setting Enable_AutomaticActionHandling to false makes
 * all three handlers return at once.
 */
using System;
using System.Windows.Forms;
using ShopMgr.DB;
using Custom_Controls = ShopMgr.Custom_Controls;
using Cbs_DBinterface_Product = ShopMgr.Custom_Binding_Source.Cbs_DBinterface_Product;
using DevExpress.XtraEditors;

namespace ShopMgr.Custom_Editors
{
    public class Custom_ProductEditor_Common
    {
        private readonly Custom_Controls.UcCustomBaseEditor mCustomEditor;

        /// <summary>
        /// Created with the instance; the constructor attaches it to the editor's binding source so
        /// the objects it adds appear in the editor.
        /// </summary>
        private readonly Cbs_DBinterface_Product mDBinterface = new Cbs_DBinterface_Product();

        /// <summary>
        /// Defaults to true, so the handlers act unless a caller turns them off.
        /// </summary>
        private bool mEnable_AutomaticActionHandling = true;
        public bool Enable_AutomaticActionHandling { get => mEnable_AutomaticActionHandling;
            set => mEnable_AutomaticActionHandling = value;
        }

        public Custom_ProductEditor_Common(Custom_Controls.UcCustomBaseEditor pCustomEditor)
        {
            // At design time the constructor returns before anything is assigned, leaving
            // mCustomEditor null and no events hooked.
            if (Global.DesignTime)
                return;


            mCustomEditor = pCustomEditor;
            mCustomEditor.CreateNewItem += mCustomEditor_CreateNewItem;
            mCustomEditor.EditSelectedItem += mCustomEditor_EditSelectedItem;
            mCustomEditor.DeleteSelectedItem += mCustomEditor_DeleteSelectedItem;

            mDBinterface.BindingSource = mCustomEditor.BindingSource;
            mCustomEditor.DBinterface = mDBinterface;
        }

        private void mCustomEditor_DeleteSelectedItem(object sender, EventArgs e)
        {
            if (!Enable_AutomaticActionHandling)
                return;

            try
            {
                // The prompt uses the display text of the selected object; the delete below looks
                // the row up by the selected object's ID.
                DialogResult dialogResult = XtraMessageBox.Show("Delete the product '" + mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?",
                    "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Suspension starts only after the user confirms, so choosing No leaves the
                    // flag untouched (finally still sets it to false).
                    mDBinterface.SuspendDBsyncronization = true;

                    LifeMgrDataSet.ProductRow prow = GlobalDBaccess.gProductTable.FindByProductID(mCustomEditor.BindingSource.SelectedObjectID);
                    
                    // When the delete helper returns false, the view tables and the editor list
                    // are left as they were; finally still clears the suspension.
                    if (!GlobalDBaccess.gProductTable.Delete_Record_UpdateDB(prow))
                    {
                        return;
                    }
                    
                    // Both views are refilled so they no longer contain the deleted product.
                    GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

     
                    // The editor list is updated directly because table events are suppressed
                    // while suspension is on.
                    mCustomEditor.DeleteItem(mCustomEditor.BindingSource.SelectedObjectID);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }


        private void mCustomEditor_EditSelectedItem(object sender, EventArgs e)
        {
            if (!Enable_AutomaticActionHandling)
                return;


            try
            {
                using (FmEditProduct fm = new FmEditProduct(false))
                {
                    LifeMgrDataSet.ProductRow prow = GlobalDBaccess.gProductTable.FindByProductID(mCustomEditor.BindingSource.SelectedObjectID);

                    fm.EditProductID = prow.ProductID;
                    fm.Text = "Edit " + prow.ProductName;
                    fm.ProductName = prow.ProductName;
                    fm.ProductNotes = prow.ProductNotes;
                    fm.DepartmentID = prow.DepartmentID;
                    fm.ResearchNeeded = prow.ResearchNeeded;
                    fm.AlternateName1 = prow.AlternateName1;
                    fm.AlternateName2 = prow.AlternateName2;
                    fm.AlternateName3 = prow.AlternateName3;
                    fm.PicturePath = prow.PicturePath;
                    fm.SeasonalNotes = prow.SeasonalNotes;

                    // The null check is needed because reading a DBNull value through a typed
                    // DataSet property throws, so the dialog receives a C# null instead.
                    if (prow.IsSeasonRemindDateNull())
                    {
                        fm.SeasonalRemindDate = null;
                    }
                    else
                    {
                        fm.SeasonalRemindDate = prow.SeasonRemindDate;
                    }

                    fm.SeasonalEmailMe = prow.SeasonalEmailMe;
                    fm.SeasonalAutoAddItem = prow.SeasonalAutoAddItem;
                    fm.ResearchNotes = prow.ResearchNotes;
                    
                    DialogResult result = fm.ShowDialog();
                    
                    // Cancelling returns before suspension or BeginEdit, so the row is not
                    // touched.
                    if (result != DialogResult.OK)
                        return;

                    
                    mDBinterface.SuspendDBsyncronization = true;
                    
                    // All field assignments sit between BeginEdit and EndEdit_UpdateDB, so they
                    // are committed together.
                    prow.BeginEdit();

                    prow.ProductName = fm.ProductName;
                    prow.ProductNotes = fm.ProductNotes;
                    prow.DepartmentID = fm.DepartmentID;
                    prow.ResearchNeeded = fm.ResearchNeeded;
                    prow.AlternateName1 = fm.AlternateName1;
                    prow.AlternateName2 = fm.AlternateName2;
                    prow.AlternateName3 = fm.AlternateName3;
                    prow.PicturePath = fm.PicturePath;
                    prow.SeasonalNotes = fm.SeasonalNotes;

                    // A date chosen in the dialog is copied into the row; no date sets the column
                    // to DBNull.
                    if (fm.SeasonalRemindDate != null)
                    {
                        if (fm.SeasonalRemindDate != null)
                        {
                            prow.SeasonRemindDate = (DateTime)fm.SeasonalRemindDate;
                        }
                    }
                    else
                    {
                        prow.SetSeasonRemindDateNull();
                    }

                    prow.SeasonalEmailMe = fm.SeasonalEmailMe;
                    prow.SeasonalAutoAddItem = fm.SeasonalAutoAddItem;
                    prow.ResearchNotes = fm.ResearchNotes;


                    // When the update fails, the method returns before the view tables are
                    // refilled or the list object is replaced.
                    if (!prow.EndEdit_UpdateDB())
                        return;
                    
                    GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    // The old object is removed and then rebuilt from the refreshed view row, so
                    // its text reflects the edited values.
                    mCustomEditor.BindingSource.Remove(prow.ProductID);

                    LifeMgrDataSet.ProductViewRow pViewrow = GlobalDBaccess.gProductViewTable.FindByProductID(prow.ProductID);
                    mDBinterface.AddObject(pViewrow);

                    // After the full output reload, the edited product is selected again and
                    // reported to the editor as edited.
                    mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                    mCustomEditor.BindingSource.SelectedObjectID = prow.ProductID;
                    mCustomEditor.Add_ItemEditedOrDeleted(prow.ProductID);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }
        


        private void mCustomEditor_CreateNewItem(object sender, Custom_Controls.CreateNewEventArgs e)
        {
            if (!Enable_AutomaticActionHandling)
                return;


            // Stays false on every path except full success; finally uses it to decide whether to
            // cancel the surrounding process.
            bool AddedRow = false;

            try
            {
                using (FmEditProduct fm = new FmEditProduct(false))
                {
                    // Department can always be edited for new products.
                    fm.EnableDepartmentEditing = true;

                    // Text typed in the editor's filter box is offered as the starting product
                    // name.
                    if (mCustomEditor.txteFilter.Text.Length > 0)
                    {
                        fm.ProductName = mCustomEditor.txteFilter.Text;
                    }

                    DialogResult result = fm.ShowDialog();
                    if (result != DialogResult.OK)
                        return;

                    mDBinterface.SuspendDBsyncronization = true;

                    // The new row comes from the table's own initialize helper; the form's values
                    // are then copied in.
                    LifeMgrDataSet.ProductRow prow = GlobalDBaccess.gProductTable.NewProductRowInitialize();

                    prow.ProductName = fm.ProductName;
                    prow.ProductNotes = fm.ProductNotes;
                    prow.DepartmentID = fm.DepartmentID;
                    prow.ResearchNeeded = fm.ResearchNeeded;
                    prow.AlternateName1 = fm.AlternateName1;
                    prow.AlternateName2 = fm.AlternateName2;
                    prow.AlternateName3 = fm.AlternateName3;
                    prow.PicturePath = fm.PicturePath;
                    prow.SeasonalNotes = fm.SeasonalNotes;

                    if (fm.SeasonalRemindDate != null)
                    {
                        prow.SeasonRemindDate = (DateTime)fm.SeasonalRemindDate;
                    }
                    else
                    {
                        prow.SetSeasonRemindDateNull();
                    }

                    prow.SeasonalEmailMe = fm.SeasonalEmailMe;
                    prow.SeasonalAutoAddItem = fm.SeasonalAutoAddItem;
                    prow.ResearchNotes = fm.ResearchNotes;


                    // When the add fails, the method returns with AddedRow still false, so finally
                    // cancels the process.
                    if (!GlobalDBaccess.gProductTable.AddProductRow_UpdateDB(prow))
                        return;

                    GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                    
                    // The list object is built from the view row matching the new product's ID,
                    // found in the view just refilled above.
                    LifeMgrDataSet.ProductViewRow pViewrow = GlobalDBaccess.gProductViewTable.FindByProductID(prow.ProductID);
                    mDBinterface.AddObject(pViewrow);

                    mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                    mCustomEditor.BindingSource.SelectedObjectID = prow.ProductID;
                    AddedRow = true;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
                // Cancelling the dialog, a failed add or an exception all return focus to the
                // filter box with its text selected, and set CancelLargerProcess on the event
                // args.
                if (!AddedRow)
                {
                    mCustomEditor.txteFilter.Focus();
                    mCustomEditor.txteFilter.SelectAll();
                    e.CancelLargerProcess = true;
                }
            }
        }

    }

}
