/*
 * Handles a unit pick-list editor's create, edit and delete requests by writing to gUnitsTable
 * through its _UpdateDB methods, then patches the editor's binding source by hand and reselects
 * the affected unit. Around each write it sets SuspendDBsyncronization on its own
 * Cbs_DBinterface_Unit, so the table events from that write do not also mark the list for a full
 * reload. A finally block clears the flag on every exit path, including the early returns taken
 * when a database write reports failure.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Binding_Source;
using System.Data;
using ShopMgr.DB;

namespace ShopMgr.Custom_Editors
{
    public class Custom_UnitEditor_Common
    {//================================================================================

        private UcCustomBaseEditor mCustomEditor;
        /// <summary>
        /// The constructor gives this interface the editor's binding source, and each handler
        /// toggles its suspend flag.
        /// </summary>
        private Cbs_DBinterface_Unit mDBinterface = new Cbs_DBinterface_Unit();


        public Custom_UnitEditor_Common(UcCustomBaseEditor pCustomEditor)
        {
            // At design time nothing is wired, so mCustomEditor stays null and no handler is
            // attached.
            if (Global.DesignTime == false)
            {
                mCustomEditor = pCustomEditor;
                //--------- Wire events to standard functions -------
                mCustomEditor.CreateNewItem        += mCustomEditor_CreateNewItem;
                mCustomEditor.EditSelectedItem     += mCustomEditor_EditSelectedItem;
                mCustomEditor.DeleteSelectedItem   += mCustomEditor_DeleteSelectedItem;
                mDBinterface.BindingSource              = mCustomEditor.BindingSource;
                mCustomEditor.DBinterface          = mDBinterface;            //------ Wire up control BindingSource to pDBinterface data table
                //(3) Bind the DBinterface last so it will not try any data operations until it is fully created
            }
        }

        private void mCustomEditor_DeleteSelectedItem(Object sender, EventArgs e)
        {
            try
            {
                // Uses the selected item's display text; any answer other than Yes leaves the
                // table and the list unchanged.
                DialogResult dlgResult = XtraMessageBox.Show("Delete the unit '" + mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    mDBinterface.SuspendDBsyncronization = true;
                    //... data table updated in Delete_Record_UpdateDB(), but child tables are not.
                    LifeMgrDataSet.UnitsRow deleteRecord = GlobalDBaccess.gUnitsTable.FindByUnitID(mCustomEditor.BindingSource.SelectedObjectID);
                    // When the delete returns false, the method returns before the list is
                    // touched; the finally block still resumes synchronization.
                    if (GlobalDBaccess.gUnitsTable.Delete_Record_UpdateDB(deleteRecord) == false)
                    { return; }
                    // SelectedObjectID is read again for each call, and both calls run while the
                    // deleted unit is still in the list.
                    mCustomEditor.Add_ItemEditedOrDeleted(mCustomEditor.BindingSource.SelectedObjectID);

                    mCustomEditor.BindingSource.Remove(mCustomEditor.BindingSource.SelectedObjectID);
                    //--------  Refresh table.  --------
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    mDBinterface.SuspendDBsyncronization = false;
                }
            }
            catch (Exception ex)
            { Log.LogException(ex); }
            finally
            { mDBinterface.SuspendDBsyncronization = false; }
        }

        private void mCustomEditor_EditSelectedItem(Object sender, EventArgs e)
        {
            try
            {
                using (FmNewUnit dlg = new FmNewUnit())
                {
                    // The dialog starts with the current name and notes of the row for the
                    // selected ID; EditMode and EditUnitID are passed along with them.
                    LifeMgrDataSet.UnitsRow editRecord = GlobalDBaccess.gUnitsTable.FindByUnitID(mCustomEditor.BindingSource.SelectedObjectID);
                    dlg.UnitName  = editRecord.UnitName;
                    dlg.UnitNotes = editRecord.UnitNotes;
                    dlg.Text = "Edit Unit";
                    dlg.EditMode = true;
                    dlg.EditUnitID = editRecord.UnitID;
                    DialogResult result = dlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // A write happens only if the name or notes changed, so OK with both
                        // unchanged touches neither the database nor the list.
                        if (dlg.UnitName != editRecord.UnitName || dlg.UnitNotes != editRecord.UnitNotes)
                        {//--------  Unit changed -> Update unit record  --------
                            mDBinterface.SuspendDBsyncronization = true;
                            editRecord.BeginEdit();
                            editRecord.UnitName  = dlg.UnitName;
                            editRecord.UnitNotes = dlg.UnitNotes;
                            // A false result returns early, and the list keeps showing the old
                            // name.
                            if (editRecord.EndEdit_UpdateDB() == false)
                            { return; }
                            // The entry is replaced by removing it and adding it back under the
                            // same ID, with the new name as display text, raw text and only search
                            // text; the full reload then redraws the control and the unit is
                            // selected again.
                            mCustomEditor.BindingSource.Remove(editRecord.UnitID);
                            mCustomEditor.BindingSource.Add(editRecord.UnitID,
                                                (Int32)Global.CommonItemIDs.NO_ITEM_SELECTED,
                                                 editRecord.UnitName, editRecord.UnitName,
                                                 new String[] { editRecord.UnitName }, null,
                                                 Global.TableType.UNITS);
                            mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                            mCustomEditor.BindingSource.SelectedObjectID = editRecord.UnitID;
                            // gShoppingItemViewTable is refilled from the database after the edit
                            // so it reflects the changed unit.
                            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                            mCustomEditor.Add_ItemEditedOrDeleted(editRecord.UnitID);
                        }
                    }
                }//------------- (End: using) -------------
            }
            catch (Exception ex)
            { Log.LogException(ex); }
            finally
            { mDBinterface.SuspendDBsyncronization = false; }
        }

        private void mCustomEditor_CreateNewItem(Object sender, CreateNewEventArgs e)
        {
            bool itemCreated = false;
            try
            {
                // Single quotes are doubled because the name sits between quotes in a
                // DataTable.Select filter; for example Baker's becomes 'Baker''s'. This escaped
                // copy is used only for the lookup.
                String editText = mCustomEditor.txteFilter.Text.Replace("'", "''");
                DataRow[] dr = GlobalDBaccess.gUnitsTable.Select("UnitName = '" + editText + "'");
                // A unit with the typed name already exists, so a dialog opens for the new unit
                // instead of adding the filter text again.
                if (dr.Length != 0)
                {
                    using (FmNewUnit dlg = new FmNewUnit())
                    {
                        DialogResult result = dlg.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            mDBinterface.SuspendDBsyncronization = true;
                            // UnitID is read only after AddUnitsRow_UpdateDB succeeds, and it
                            // becomes the list item's ID and the new selection.
                            LifeMgrDataSet.UnitsRow newPaintRow = GlobalDBaccess.gUnitsTable.NewUnitsRowInitialize();
                            newPaintRow.UnitName  = dlg.UnitName;
                            newPaintRow.UnitNotes = dlg.UnitNotes;
                            if (GlobalDBaccess.gUnitsTable.AddUnitsRow_UpdateDB(newPaintRow) == false)
                            { return; }
                            mCustomEditor.BindingSource.Add      (newPaintRow.UnitID, (int)Global.CommonItemIDs.NO_ITEM_SELECTED, newPaintRow.UnitName, newPaintRow.UnitName, new String[] { newPaintRow.UnitName }, null, Global.TableType.UNITS);
                            mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);  mCustomEditor.BindingSource.SelectedObjectID = newPaintRow.UnitID;
                            itemCreated = true;
                        }
                    }
                }
                else
                {
                    // No unit has this name, so it is created straight from the unescaped filter
                    // text without a dialog; UnitNotes is not set on this path.
                    mDBinterface.SuspendDBsyncronization = true;
                    LifeMgrDataSet.UnitsRow newPaintRow = GlobalDBaccess.gUnitsTable.NewUnitsRowInitialize();
                    newPaintRow.UnitName = mCustomEditor.txteFilter.Text;
                    if (GlobalDBaccess.gUnitsTable.AddUnitsRow_UpdateDB(newPaintRow) == false)
                    { return; }
                    mCustomEditor.BindingSource.Add      (newPaintRow.UnitID, (int)Global.CommonItemIDs.NO_ITEM_SELECTED, newPaintRow.UnitName, newPaintRow.UnitName, new String[] { newPaintRow.UnitName }, null, Global.TableType.UNITS);
                    mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);  mCustomEditor.BindingSource.SelectedObjectID = newPaintRow.UnitID;
                    itemCreated = true;
                }
            }
            catch (Exception ex)
            { Log.LogException(ex); }
            finally
            {
                mDBinterface.SuspendDBsyncronization = false;
                // itemCreated is still false after a cancelled dialog, a failed write or an
                // exception; the filter text is then focused and selected, and CancelLargerProcess
                // is set on the event args.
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
