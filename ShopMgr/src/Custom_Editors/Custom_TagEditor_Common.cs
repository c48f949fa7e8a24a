/*
 * Connects a base editor control's create, edit and delete requests to the tag table. Each handler
 * takes the selected ID or the filter text and asks for confirmation or opens a tag dialog. It
 * then writes through the global tag table and mirrors the change in the editor's binding source,
 * which the tag DB interface shares. The constructor must run first because it subscribes the
 * handlers and installs that interface. Each handler turns the interface's synchronization
 * suspension on before its database write and clears it in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;
using ShopMgr.DB;


namespace ShopMgr.Custom_Editors {
    public class Custom_TagEditor_Common {
        /// <summary>
        /// Editor whose events are handled here and whose binding source and filter box are
        /// updated; stays null when constructed at design time.
        /// </summary>
        private readonly UcCustomBaseEditor mCustomEditor;


        /// <summary>
        /// Handed to the editor as its DB interface; the handlers toggle its
        /// SuspendDBsyncronization around their own writes.
        /// </summary>
        private readonly Cbs_DBinterface_Tag mDBinterface = new Cbs_DBinterface_Tag();


        public Custom_TagEditor_Common(UcCustomBaseEditor pCustomEditor) {
            // At design time the constructor returns before subscribing anything, so none of the
            // handlers ever run.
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
                if (XtraMessageBox.Show("Delete the tag '" + mCustomEditor.BindingSource.SelectedObject.DisplayText + "'?",
                                        "Confirm Delete",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // Suspension starts only after a Yes answer; finally clears it on every exit,
                    // including the early return after a failed delete.
                    mDBinterface.SuspendDBsyncronization = true;

                    var row = GlobalDBaccess.gShoppingItemTagTable.FindByTagID(mCustomEditor.BindingSource.SelectedObjectID);
                    if (!GlobalDBaccess.gShoppingItemTagTable.Delete_Record_UpdateDB(row))
                        return;

                    // Refills the shopping item view table before the editor drops the entry, so
                    // data built from it no longer shows the tag.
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
        /// Opens the tag dialog in edit mode with the selected row's name and ID, and writes only
        /// when it returns OK with a different name; OK with the same name writes nothing.
        /// </summary>
        private void mCustomEditor_EditSelectedItem(object sender, EventArgs e) {
            try {
                using (FmNewTag fm = new FmNewTag()) {
                    var row = GlobalDBaccess.gShoppingItemTagTable.FindByTagID(mCustomEditor.BindingSource.SelectedObjectID);

                    fm.TagName = row.TagName;

                    fm.Text = "Edit Tag";
                    fm.EditMode = true;
                    fm.EditTagID = row.TagID;

                    var result = fm.ShowDialog();

                    if (result == DialogResult.OK && fm.TagName != row.TagName) {
                        mDBinterface.SuspendDBsyncronization = true;

                        // The change is committed by EndEdit_UpdateDB; if that fails, the method
                        // returns without touching the binding source.
                        row.BeginEdit();
                        row.TagName = fm.TagName;
                        if (!row.EndEdit_UpdateDB())
                            return;

                        GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                        // refresh the dataset's binding source for live updates in other included windows
                        mCustomEditor.BindingSource.Remove(row.TagID);
                        // Removing and re-adding under the same ID replaces the entry, so the new
                        // name reaches other windows bound to this source.
                        mCustomEditor.BindingSource.Add(row.TagID,
                                                            -1,
                                                            row.TagName,
                                                            row.TagName,
                                                            new[] { row.TagName },
                                                            null,
                                                            Global.TableType.TAG);
                        mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                        // Reselects the tag so the selection survives the remove and add, then
                        // passes its ID to the editor's edited-or-deleted tracking.
                        mCustomEditor.BindingSource.SelectedObjectID = row.TagID;
                        mCustomEditor.Add_ItemEditedOrDeleted(row.TagID);
                    }
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                mDBinterface.SuspendDBsyncronization = false;
            }
        }


        /// <summary>
        /// When a tag with the filter text's exact name exists, a blank tag dialog asks for another
        /// name; otherwise the filter text is saved directly.
        /// </summary>
        private void mCustomEditor_CreateNewItem(object sender, CreateNewEventArgs e) {
            var createdNew = false;
            try {
                // Doubles single quotes for the DataTable.Select filter, e.g. Kid's becomes
                // 'Kid''s', so the quote does not end the string literal.
                var text = mCustomEditor.txteFilter.Text.Replace("'", "''");
                var rows = GlobalDBaccess.gShoppingItemTagTable.Select("TagName = '" + text + "'");

                // if the tag name already exists, open the editor window for changing it and let them re-enter another, otherwise just save it
                if (rows.Length != 0) {
                    using (FmNewTag fm = new FmNewTag()) {
                        var result = fm.ShowDialog();

                        if (result == DialogResult.OK) {
                            mDBinterface.SuspendDBsyncronization = true;
                            var row = GlobalDBaccess.gShoppingItemTagTable.NewShoppingItemTagRowInitialize();
                            row.TagName = fm.TagName;
                            if (!GlobalDBaccess.gShoppingItemTagTable.AddShoppingItemTagRow_UpdateDB(row))
                                return;

                            mCustomEditor.BindingSource.Add(row.TagID, -1, row.TagName, row.TagName, new[] { row.TagName }, null, Global.TableType.TAG);
                            mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                            mCustomEditor.BindingSource.SelectedObjectID = row.TagID;
                            createdNew = true;
                        }
                    }
                } else {
                    mDBinterface.SuspendDBsyncronization = true;
                    var row = GlobalDBaccess.gShoppingItemTagTable.NewShoppingItemTagRowInitialize();
                    // The raw text is stored, since the quote doubling only applies to the filter
                    // expression.
                    row.TagName = mCustomEditor.txteFilter.Text;
                    if (!GlobalDBaccess.gShoppingItemTagTable.AddShoppingItemTagRow_UpdateDB(row))
                        return;

                    mCustomEditor.BindingSource.Add(row.TagID, -1, row.TagName, row.TagName, new[] { row.TagName }, null, Global.TableType.TAG);
                    mCustomEditor.BindingSource.Reload_OutputControl_FullData(true);
                    mCustomEditor.BindingSource.SelectedObjectID = row.TagID;
                    createdNew = true;
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                mDBinterface.SuspendDBsyncronization = false;
                // Any path that added no tag, such as a cancelled dialog, a failed write or an
                // exception, refocuses the filter box with its text selected and sets
                // CancelLargerProcess for the caller.
                if (!createdNew) {
                    mCustomEditor.txteFilter.Focus();
                    mCustomEditor.txteFilter.SelectAll();
                    e.CancelLargerProcess = true;
                }
            }
        }
    }
}
