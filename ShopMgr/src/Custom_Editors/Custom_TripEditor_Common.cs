/*
 * Connects a base editor control's create, edit and delete requests to the shopping trip table,
 * whose rows the messages call lists. The constructor subscribes the three handlers and gives the
 * editor a trip DB interface sharing its binding source. Each handler gets input from a
 * confirmation or the trip dialog and writes through the global trip table. It then mirrors the
 * change in the editor's binding source, with DB synchronization suspended during the write and
 * cleared in finally.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;
using ShopMgr.DB;


namespace ShopMgr.Custom_Editors {
    public class Custom_TripEditor_Common {
        private readonly UcCustomBaseEditor mCustomEditor;


        /// <summary>
        /// Handed to the editor as its DB interface; its suspension flag is raised only around this
        /// class's own writes.
        /// </summary>
        private readonly Cbs_DBinterface_Trip mDBinterface = new Cbs_DBinterface_Trip();


        public Custom_TripEditor_Common(UcCustomBaseEditor pCustomEditor) {
            // At design time nothing is wired and mCustomEditor stays null.
            if (Global.DesignTime)
                return;

            // reference the class
            mCustomEditor = pCustomEditor;

            // tie in the events
            mCustomEditor.CreateNewItem += mCustomEditor_CreateNewItem;
            mCustomEditor.EditSelectedItem += mCustomEditor_EditSelectedItem;
            mCustomEditor.DeleteSelectedItem += mCustomEditor_DeleteSelectedItem;

            // initialize class
            mDBinterface.BindingSource = mCustomEditor.BindingSource;
            mCustomEditor.DBinterface = mDBinterface;
        }



        private void mCustomEditor_DeleteSelectedItem(object sender, EventArgs e) {
            try {
                DialogResult result =
                    XtraMessageBox.Show(
                        "Delete the list '" + mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?", "Confirm Delete",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);       
                // Only a Yes deletes; the selected ID is looked up in the trip table to find the
                // row to remove.
                if (result == DialogResult.Yes) {
                    mDBinterface.SuspendDBsyncronization = true;

                    var row = GlobalDBaccess.gShoppingTripTable.FindByTripID(mCustomEditor.BindingSource.SelectedObjectID);
                    // A failed database delete returns early and leaves the editor list unchanged,
                    // while finally still clears the suspension flag.
                    if (!GlobalDBaccess.gShoppingTripTable.Delete_Record_UpdateDB(row))
                        return;

                    // Refills the shopping item view table after the trip is gone and before the
                    // editor drops its entry.
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                    mCustomEditor.DeleteItem(mCustomEditor.BindingSource.SelectedObjectID);
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }

        
        /// <summary>
        /// Edits the selected trip's name and notes through the trip dialog in edit mode, which
        /// also receives the trip ID.
        /// </summary>
        private void mCustomEditor_EditSelectedItem(object sender, EventArgs e) {
            try {
                using (FmNewShoppingTrip fm = new FmNewShoppingTrip()) {
                    var row = GlobalDBaccess.gShoppingTripTable.FindByTripID(mCustomEditor.BindingSource.SelectedObjectID);

                    fm.ShoppingTripName = row.TripName;
                    fm.ShoppingTripNotes = row.Notes;

                    fm.Text = "Edit List";
                    fm.EditMode = true;
                    fm.EditTripID = row.TripID;

                    DialogResult result = fm.ShowDialog();

                    if (result == DialogResult.OK) {
                        // Writes only if the name or the notes differ; e.g. OK with only the notes
                        // changed still saves both fields in one edit.
                        if (fm.ShoppingTripName != row.TripName || fm.ShoppingTripNotes != row.Notes) {
                            mDBinterface.SuspendDBsyncronization = true;
                            
                            row.BeginEdit();
                            row.TripName = fm.ShoppingTripName;
                            row.Notes = fm.ShoppingTripNotes;
                            if (!row.EndEdit_UpdateDB())
                                return;

                            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                            // refresh the dataset's binding source for live updates in other included windows
                            mCustomEditor.BindingSource.Remove(row.TripID);
                            // Removing and re-adding under the same ID replaces the binding source
                            // entry, so the new name shows in other windows bound to it.
                            mCustomEditor.BindingSource.Add(row.TripID,
                                                                -1,
                                                                row.TripName,
                                                                row.TripName,
                                                                new[] { row.TripName },
                                                                null,
                                                                Global.TableType.SHOPPINGTRIP);
                            mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                            mCustomEditor.BindingSource.SelectedObjectID = row.TripID;
                            // Runs after the reload and reselection, passing the ID to the
                            // editor's edited-or-deleted tracking.
                            mCustomEditor.Add_ItemEditedOrDeleted(row.TripID);
                        }
                    }
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }

        
        /// <summary>
        /// Always shows the trip dialog for a new trip, prefilled with the filter text when there
        /// is any; no duplicate-name lookup is made.
        /// </summary>
        private void mCustomEditor_CreateNewItem(object sender, CreateNewEventArgs e) {
            var createdNew = false;
            try {
                using (FmNewShoppingTrip fm = new FmNewShoppingTrip()) {
                    if (mCustomEditor.txteFilter.Text.Length != 0)
                        fm.ShoppingTripName = mCustomEditor.txteFilter.Text;
                    
                    DialogResult result = fm.ShowDialog();

                    if (result == DialogResult.OK) {
                        mDBinterface.SuspendDBsyncronization = true;
                        var row = GlobalDBaccess.gShoppingTripTable.NewShoppingTripRowInitialize();
                        row.TripName = fm.ShoppingTripName;
                        row.Notes = fm.ShoppingTripNotes;
                        // A failed insert returns with createdNew still false, so finally handles
                        // it like a cancel.
                        if (!GlobalDBaccess.gShoppingTripTable.AddShoppingTripRow_UpdateDB(row))
                            return;

                        mCustomEditor.BindingSource.Add(row.TripID, -1, row.TripName, row.TripName, new[] { row.TripName }, null, Global.TableType.SHOPPINGTRIP);
                        mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                        mCustomEditor.BindingSource.SelectedObjectID = row.TripID;
                        createdNew = true;
                    }
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                mDBinterface.SuspendDBsyncronization = false;
                // When no trip was added, focus returns to the filter box with its text selected
                // and CancelLargerProcess tells the caller to stop its create process.
                if (!createdNew) {
                    mCustomEditor.txteFilter.Focus();
                    mCustomEditor.txteFilter.SelectAll();
                    e.CancelLargerProcess = true;
                }
            }
        }
    }
}
