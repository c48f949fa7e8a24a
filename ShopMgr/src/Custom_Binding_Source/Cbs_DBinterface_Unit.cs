/*
 * Keeps a binding source's list of units in step with the global units table. Table fills, row
 * adds, row deletes and column edits only mark the source for reload, unless synchronization is
 * suspended. Perform_DBsynchronization then rebuilds the whole list from non-deleted rows and
 * keeps the previously selected unit ID selected.
 */
using System;

using ShopMgr.DB;

namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DBinterface_Unit : Cbs_DBinterfaceBase
    {
        protected override void Bind_ToTableData()
        {
            //Subscribe to the adapter event
            GlobalDBaccess.gUnitsTableAdapter.DataTable_Filled += new EventHandler(gUnitsTableAdapter_DataTable_Filled);
            GlobalDBaccess.gUnitsTable.UnitsRowAdded += new LifeMgrDataSet.UnitsRowChangeEventHandler(gUnitsTable_UnitsRowAdded);
            GlobalDBaccess.gUnitsTable.UnitsRowDeleting += new LifeMgrDataSet.UnitsRowChangeEventHandler(gUnitsTable_UnitsRowDeleting);
            GlobalDBaccess.gUnitsTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gUnitsTable_ColumnModified);
            // An immediate rebuild happens only when the table already holds rows; an empty table
            // is left for the fill event to flag.
            if (GlobalDBaccess.gUnitsTable.Rows.Count != 0)
            {
                Perform_FullReload_UnitDBdata();
            }
        }

        public override void Perform_DBsynchronization()
        {            
            Perform_FullReload_UnitDBdata();
        }
        //Reload all the contexts of the binding source (reference table data)
        private void Perform_FullReload_UnitDBdata()
        {
            // Does nothing while synchronization is suspended or before a binding source exists,
            // and in that case ReloadBindingSource is not cleared.
            if (!this.SuspendDBsyncronization && this.mBindingSource != null)
            {
                // The selected ID is captured before the lists are cleared and written back
                // afterwards. For example, ID 7 selected before the rebuild is set back to 7 after
                // it.
                int selectedID = this.BindingSource.SelectedObjectID;
                this.BindingSource.BeginUpdate();
                BindingSource.Clear_ObjectLists();
                AddRange();
                this.BindingSource.EndUpdate();
                this.BindingSource.SelectedObjectID = selectedID;
                ReloadBindingSource = false;
            }
        }

        /// <summary>
        /// Builds one DBLstObject per non-deleted unit row inside its own BeginUpdate/EndUpdate
        /// pair, nested in the caller's pair. Any exception is logged rather than rethrown.
        /// </summary>
        private void AddRange()
        {
            try
            {
                BindingSource.BeginUpdate();
                LifeMgrDataSet.UnitsRow[] lRow = (LifeMgrDataSet.UnitsRow[])ShopMgr.DB.GlobalDBaccess.gUnitsTable.Select_NonDeleted(String.Empty);
                int lDataTableID;
                DBLstObject objLstDataToShow;

                foreach (LifeMgrDataSet.UnitsRow rowData in lRow)
                {
                    lDataTableID = rowData.UnitID;
                    #region Only Add Non-test db entries to the list by defualt, otherwise add all.
                    if ((lDataTableID == 0) && !LifeMgrUtils.DevFlags.ShowTestDBData)
                    {
                        continue;
                    }
                    #endregion
                    else
                    {
                        objLstDataToShow = new DBLstObject();
                        // lPrimary starts as a single empty entry. Every ID other than 1 replaces
                        // it with UnitName, so it can be found by name, while ID 1 instead gets
                        // SortPriority 1 and still displays its name.
                        string[] lPrimary = { "" };

                        //Add all the data.
                        if (lDataTableID != 1)
                        {
                            lPrimary[0] = rowData.UnitName;
                        }
                        else
                        {
                            objLstDataToShow.SortPriority = 1;
                        }
                        objLstDataToShow.PrimarySearchText = lPrimary;
                        objLstDataToShow.DisplayText = rowData.UnitName;
                        objLstDataToShow.RawDisplayText = rowData.UnitName;
                        objLstDataToShow.ID = lDataTableID;
                        objLstDataToShow.TableType = Global.TableType.UNITS;

                        //we make sure a very limited amount of info gets added here because we start, will place a delay on the whole application.
                        this.BindingSource.Add(objLstDataToShow);
                    }
                }
                BindingSource.EndUpdate();
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #region DB Subscription Events
        /// <summary>
        /// All four handlers only raise ReloadBindingSource and never touch the list, so rebuild
        /// work is left to Perform_DBsynchronization rather than done once per table event.
        /// </summary>
        private void gUnitsTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        private void gUnitsTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        private void gUnitsTable_UnitsRowDeleting(object sender, LifeMgrDataSet.UnitsRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        private void gUnitsTable_UnitsRowAdded(object sender, LifeMgrDataSet.UnitsRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        #endregion
    }
}
