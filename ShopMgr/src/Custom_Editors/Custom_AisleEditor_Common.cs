/*
 * Connects a generic list editor control to seller aisle records. Its create, edit and delete
 * events are handled here by changing the SellerAisle table (and, on delete, the
 * seller/department/aisle link table), saving to the database, and then mirroring the change into
 * the editor's binding source. SellerID chooses whose aisles are shown by resetting the binding
 * source filter to that seller. Database syncronization of the aisle interface is suspended around
 * each change and restored in a finally block. Deleted link rows and aisle IDs are collected in
 * two lists that callers can read afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr.Custom_Editors
{
    /// <summary>
    /// This is like the TabPage if using Tabbed document
    /// </summary>
    public class Custom_AisleEditor_Common
    {
        #region variables...
        private readonly UcCustomBaseEditor mCustomEditor;
        public LabelControl lblSellerName;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SellerID
        {
            get { return mSellerID; }
            set
            {
                // Setting the same ID again does nothing, so the filter is not rebuilt needlessly.
                if (mSellerID != value)
                {
                    mSellerID = value;

                    LifeMgrDataSet.SellerRow s = GlobalDBaccess.gSellerTable.FindBySellerID(mSellerID);
                    // If no seller row matches, the ID still changes, but the label and the filter
                    // keep showing the previous seller.
                    if (s != null)
                    {
                        lblSellerName.Text = "Seller: " + s.SellerName;
                        // While paused, the clear and the add each skip their own filter pass, and
                        // the list is refiltered once when the pause ends. Filter key -1 tags this
                        // filter, which drops items whose parent ID is not this seller, so only
                        // this seller's aisles remain.
                        mCustomEditor.BindingSource.Filter.BeginPauseFiltering();
                        mCustomEditor.BindingSource.Filter.Clear_AllFilters();
                        mCustomEditor.BindingSource.Filter.AddFilter_RemoveAllExceptParentID(new List<int>() { mSellerID }, -1);
                        mCustomEditor.BindingSource.Filter.EndPauseFiltering();
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DepartmentID
        {
            get { return mDepartmentID; }
            set
            {
                mDepartmentID = value;
            }
        }
        /// <summary>
        /// Both IDs start at 1 until a caller sets them. DepartmentID is stored but not read
        /// anywhere in this class.
        /// </summary>
        private int mSellerID = 1;
        private int mDepartmentID = 1;
        private readonly ShopMgr.Custom_Binding_Source.Cbs_DBinterface_Aisle mDBinterface = new Cbs_DBinterface_Aisle();
        private readonly System.Collections.Generic.List<DeletedSellerDeptAisle> mDeletedSellerDeptAisleData = new System.Collections.Generic.List<DeletedSellerDeptAisle>();
        private readonly System.Collections.Generic.List<int> mDeletedSellerAisleIDs = new System.Collections.Generic.List<int>();
        #endregion

        public Custom_AisleEditor_Common(UcCustomBaseEditor pCustomEditor)
        {
            // At design time no events are wired and mCustomEditor stays null.
            if (!ShopMgr.Global.DesignTime)
            {
                this.mCustomEditor = pCustomEditor;
                this.mCustomEditor.CreateNewItem += new CreateNewEventHandler(mCustomEditor_CreateNewItem);
                this.mCustomEditor.EditSelectedItem += new EventHandler(mCustomEditor_EditSelectedItem);
                this.mCustomEditor.DeleteSelectedItem += new EventHandler(mCustomEditor_DeleteSelectedItem);
                // The aisle interface and the editor share the same binding source.
                this.mDBinterface.BindingSource = mCustomEditor.BindingSource;
                mCustomEditor.DBinterface = mDBinterface;
            }
        }
        /// <summary>
        /// Entries are appended on each delete, and link entries are removed again if their save
        /// fails. This class never clears either list.
        /// </summary>
        public System.Collections.Generic.List<DeletedSellerDeptAisle> DeletedSellerDeptAisleData { get { return mDeletedSellerDeptAisleData; } }
        public System.Collections.Generic.List<int> DeletedSellerAisleIDs { get { return mDeletedSellerAisleIDs; } }

        #region editor functionality...
        void mCustomEditor_DeleteSelectedItem(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = XtraMessageBox.Show(
                    "Delete the " + ShopMgr.Strings.SellerAisleDeptName + " '" + this.mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?",
                    "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Stays suspended for the whole delete. The finally block turns it back on,
                    // even after the early return below.
                    mDBinterface.SuspendDBsyncronization = true;
                    int selectedID = mCustomEditor.BindingSource.SelectedObjectID;
                    // The seller/department link rows for this aisle are removed and saved before
                    // the aisle row itself. If that save fails, the link rows it did not delete
                    // are restored and dropped from the deleted list, and the aisle row is left
                    // untouched.
                    System.Data.DataRow[] dataRows =
                        GlobalDBaccess.gSellerDeptAisleTable.Select(Strings.DBSellerAisleTablePrimaryIDfield +
                        " = '" + selectedID.ToString() + "'");
                    foreach (System.Data.DataRow dataRow in dataRows)
                    {
                        // Values are copied before Delete because a deleted row's current values
                        // can no longer be read through ItemArray.
                        DeletedSellerDeptAisle d = new DeletedSellerDeptAisle();
                        d.AisleID = (int)dataRow.ItemArray[GlobalDBaccess.gSellerDeptAisleTable.AisleIDColumn.Ordinal];
                        d.SellerID = (int)dataRow.ItemArray[GlobalDBaccess.gSellerDeptAisleTable.SellerIDColumn.Ordinal];
                        d.DepartmentID = (int)dataRow.ItemArray[GlobalDBaccess.gSellerDeptAisleTable.DeptIDColumn.Ordinal];
                        mDeletedSellerDeptAisleData.Add(d);
                        dataRow.Delete();
                    }
                    try
                    {
                        GlobalDBaccess.gSellerDeptAisleTableAdapter.Update(dataRows);
                    }
                    catch (Exception ee)
                    {
                        Log.LogException(ee);
                        // This batch's entries were appended last, in the same order as dataRows,
                        // so row i sits at start + i. For example, 3 earlier entries plus 2 rows
                        // gives a Count of 5 and a start of 3.
                        int start = mDeletedSellerDeptAisleData.Count - dataRows.Length;
                        // Walking backwards keeps the indexes of entries not yet removed valid
                        // after each RemoveAt. Only rows still marked Deleted were not saved, so
                        // only those are restored and have their entries dropped.
                        for (int i = dataRows.Length - 1; i >= 0; i--)
                        {
                            if (dataRows[i].RowState == System.Data.DataRowState.Deleted)
                            {
                                dataRows[i].RejectChanges();
                                mDeletedSellerDeptAisleData.RemoveAt(start + i);
                            }
                        }
                        // Returning here leaves the aisle row and the editor list unchanged.
                        return;
                    }

                    {
                        // This is reached only after the link rows have saved. The aisle ID is
                        // recorded before the row is deleted from the table and database and then
                        // dropped from the editor list.
                        LifeMgrDataSet.SellerAisleRow aisleRow = GlobalDBaccess.gSellerAisleTable.FindByAisleID(selectedID);
                        this.mDeletedSellerAisleIDs.Add(aisleRow.AisleID);
                        aisleRow.Delete_UpdateDB();
                        this.mCustomEditor.DeleteItem(selectedID);
                        //   Force the item table to refill with the new state of the deleted item
                        ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(
                            ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable);
                    }
                }
            }
            catch (Exception ee) { Log.LogException(ee); }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }

        void mCustomEditor_EditSelectedItem(object sender, EventArgs e)
        {
            try
            {
                // The dialog is filled from the selected aisle row and opened in edit mode for the
                // current seller. The using block disposes it however the method exits.
                using (FmNewAisle agu = new FmNewAisle())
                {
                    LifeMgrDataSet.SellerAisleRow aisleRow =
                        GlobalDBaccess.gSellerAisleTable.FindByAisleID(mCustomEditor.BindingSource.SelectedObjectID);
                    agu.AisleName = aisleRow.AisleName;
                    agu.AisleNotes = aisleRow.AisleNotes;
                    agu.AisleID = aisleRow.AisleID;
                    agu.Text = "Edit " + Strings.SellerAisleDeptName;
                    agu.EditMode = true;
                    agu.SellerID = this.mSellerID;

                    DialogResult result = agu.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // Nothing is written when neither the name nor the notes changed, so OK
                        // without edits leaves the row and the list untouched.
                        if ((agu.AisleName != aisleRow.AisleName) ||
                            (agu.AisleNotes != aisleRow.AisleNotes))
                        {
                            mDBinterface.SuspendDBsyncronization = true;
                            aisleRow.BeginEdit();
                            aisleRow.AisleName = agu.AisleName;
                            aisleRow.AisleNotes = agu.AisleNotes;
                            // If the save fails, the method returns before touching the binding
                            // source.
                            if (!aisleRow.EndEdit_UpdateDB())
                            { return; }
                            // The item is removed and added again rather than updated, because its
                            // display text and search strings are taken from the name at Add time.
                            // It is then reloaded into the control and reselected.
                            mCustomEditor.BindingSource.Remove(aisleRow.AisleID);
                            mCustomEditor.BindingSource.Add(aisleRow.AisleID, mSellerID, aisleRow.AisleName,
                                aisleRow.AisleName, new string[] { aisleRow.AisleName }, null, Global.TableType.AISLE);
                            mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                            mCustomEditor.BindingSource.SelectedObjectID = aisleRow.AisleID;
                            //   Force the item table to refill with the new name
                            ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(
                                ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable);
                            this.mCustomEditor.Add_ItemEditedOrDeleted(aisleRow.AisleID);
                        }
                    }
                }
            }
            catch (Exception ee) { Log.LogException(ee); }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }

        void mCustomEditor_CreateNewItem(object sender, CreateNewEventArgs e)
        {
            bool success = false;
            try
            {
                // Single quotes are doubled so the typed text can sit inside the quoted
                // DataTable.Select expression; for example, Joe's becomes Joe''s.
                string str = this.mCustomEditor.txteFilter.Text.Replace("'", "''");
                // A name this seller already uses opens the dialog, prefilled with the typed text,
                // so another name can be chosen. A free name is saved at once with empty notes.
                if (GlobalDBaccess.gSellerAisleTable.Select("AisleName = '" + str + "' AND " +
                    "SellerID = '" + this.SellerID.ToString() + "'").Length > 0)
                {
                    FmNewAisle agt = new FmNewAisle();
                    try
                    {
                        if (this.mCustomEditor.txteFilter.Text.Length != 0)
                        {
                            agt.AisleName = this.mCustomEditor.txteFilter.Text;
                        }
                        agt.SellerID = this.mSellerID;

                        DialogResult result = agt.ShowDialog();
                        // Cancelling leaves success false, so the finally block below refocuses
                        // the filter box.
                        if (result == DialogResult.OK)
                        {
                            success = Create_New_Aisle_DBrecord(agt.AisleName, agt.AisleNotes);
                            return;
                        }
                    }
                    finally
                    {
                        if (agt != null) { agt.Dispose(); }
                    }
                    return;
                }
                success = Create_New_Aisle_DBrecord(this.mCustomEditor.txteFilter.Text, string.Empty);
            }
            catch (Exception ee) { Log.LogException(ee); }
            finally
            {
                // Any failure, cancel or exception puts focus back in the filter box with its text
                // selected and sets CancelLargerProcess on the event args.
                if (!success)
                {
                    mCustomEditor.txteFilter.Focus();
                    mCustomEditor.txteFilter.SelectAll();
                    e.CancelLargerProcess = true;
                }
            }
        }
        /// <summary>
        /// Saves a new aisle for the current seller, then adds it to the binding source, reloads
        /// the output control and selects it. Returns false, with nothing added to the list, when
        /// the save fails or throws. Syncronization is turned back on in every case.
        /// </summary>
        private bool Create_New_Aisle_DBrecord(string pAisleName, string pAisleNotes)
        {
            try
            {
                mDBinterface.SuspendDBsyncronization = true;
                LifeMgrDataSet.SellerAisleRow aisleRow = ShopMgr.DB.GlobalDBaccess.gSellerAisleTable.NewSellerAisleRowInitialize();
                aisleRow.SellerID = this.mSellerID;
                aisleRow.AisleName = pAisleName;
                aisleRow.AisleNotes = pAisleNotes;

                if (!ShopMgr.DB.GlobalDBaccess.gSellerAisleTable.AddSellerAisleRow_UpdateDB(aisleRow))
                { return false; }

                // AisleID is read only after AddSellerAisleRow_UpdateDB succeeds, so the list
                // entry uses the ID the saved row holds.
                mCustomEditor.BindingSource.Add(aisleRow.AisleID, this.mSellerID, aisleRow.AisleName,
                    aisleRow.AisleName, new string[] { aisleRow.AisleName }, null, Global.TableType.AISLE);
                mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                mCustomEditor.BindingSource.SelectedObjectID = aisleRow.AisleID;
                return true;
            }
            catch (Exception e) { Log.LogException(e); return false; }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }
        #endregion
    }
}
