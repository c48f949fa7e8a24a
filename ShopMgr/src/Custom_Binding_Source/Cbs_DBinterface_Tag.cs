/*
 * Keeps a binding source's object list in step with the shopping-item tag table. Bind_ToTableData
 * subscribes to the adapter's fill event and to the table's row added, row deleting and column
 * modified events. Each handler only sets ReloadBindingSource while synchronization is not
 * suspended, and the rebuild itself happens in Perform_DBsynchronization. A rebuild clears the
 * binding source, adds one DBLstObject per non-deleted tag row and restores the previously
 * selected object ID.
 */
using System;
using ShopMgr.DB;
using LifeMgrUtils;
using LifeMgrDBUtils;

namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DBinterface_Tag :Cbs_DBinterfaceBase
    {
        protected override void Bind_ToTableData()
        {
            GlobalDBaccess.gShoppingItemTagTableAdapter.DataTable_Filled += 
                                    new EventHandler(gShoppingItemTagTableAdapter_DataTable_Filled);
            GlobalDBaccess.gShoppingItemTagTable.ShoppingItemTagRowAdded +=
                                    new LifeMgrDataSet.ShoppingItemTagRowChangeEventHandler(gShoppingItemTagTable_ShoppingItemTagRowAdded);
            GlobalDBaccess.gShoppingItemTagTable.ShoppingItemTagRowDeleting += 
                                    new LifeMgrDataSet.ShoppingItemTagRowChangeEventHandler(gShoppingItemTagTable_ShoppingItemTagRowDeleting);
            GlobalDBaccess.gShoppingItemTagTable.ColumnModified +=
                                    new LifeMgrDataSet.DataColumnModifiedEventHandler(gShoppingItemTagTable_ColumnModified);

            // Loads right away when the table already holds rows, so the list is filled without
            // waiting for the next change event.
            if(GlobalDBaccess.gShoppingItemTagTable.Rows.Count != 0)
                Perform_FullReload_TagDBdata();
        }

        public override void Perform_DBsynchronization()
        {
            Perform_FullReload_TagDBdata();
        }

        private void Perform_FullReload_TagDBdata()
        {
            // Does nothing while synchronization is suspended or no binding source is attached; in
            // that case ReloadBindingSource keeps its current value.
            if (!SuspendDBsyncronization && mBindingSource != null)
            {
                // Saved as an object ID rather than a list position, because the rebuild can
                // change positions.
                int origSelectedIndex = BindingSource.SelectedObjectID;
                BindingSource.BeginUpdate();
                BindingSource.Clear_ObjectLists();

                AddRange();
                BindingSource.EndUpdate();

                BindingSource.SelectedObjectID = origSelectedIndex;
                // Clearing the flag marks the list as matching the table until one of the handlers
                // below sets it again.
                ReloadBindingSource = false;
            }
        }

        private void AddRange()
        {
            try
            {
                BindingSource.BeginUpdate();

                LifeMgrDataSet.ShoppingItemTagRow[] origRows = (LifeMgrDataSet.ShoppingItemTagRow[])
                            GlobalDBaccess.gShoppingItemTagTable.Select_NonDeleted(string.Empty);

                int tagID;
                foreach (LifeMgrDataSet.ShoppingItemTagRow origRow in origRows)
                {
                    tagID = origRow.TagID;
                    // Tag ID 0 is left out unless DevFlags.ShowTestDBData is set.
                    if (tagID != 0 || LifeMgrUtils.DevFlags.ShowTestDBData)
                    {
                        DBLstObject obj = new DBLstObject();
                        string[] primarySearchStrings = new string[] { string.Empty };
                        
                        // Tag ID 1 keeps a single empty primary search string, so no non-empty
                        // typed text matches it through primary strings, and it gets SortPriority
                        // 1. Every other tag is searched by its name.
                        if (tagID != 1)
                            primarySearchStrings[0] = origRow.TagName;
                        else
                            obj.SortPriority = 1;

                        obj.PrimarySearchText = primarySearchStrings;
                        obj.DisplayText = origRow.TagName;
                        obj.RawDisplayText = origRow.TagName;
                        obj.ID = tagID;
                        obj.TableType = Global.TableType.TAG;
                        BindingSource.Add(obj);
                    }
                }
                BindingSource.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Each of these four handlers only marks the list as stale, so several changes in a row
        /// cost a single rebuild at the next Perform_DBsynchronization.
        /// </summary>
        private void gShoppingItemTagTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }
        private void gShoppingItemTagTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }
        private void gShoppingItemTagTable_ShoppingItemTagRowDeleting(object sender, LifeMgrDataSet.ShoppingItemTagRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }
        private void gShoppingItemTagTable_ShoppingItemTagRowAdded(object sender, LifeMgrDataSet.ShoppingItemTagRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }
    }
}
