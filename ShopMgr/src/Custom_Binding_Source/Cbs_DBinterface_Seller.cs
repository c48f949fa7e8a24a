/*
 * Keeps a seller pick list in step with the shared seller table. Any fill, row add, row delete or
 * column change on that table or its adapter marks the list stale by setting ReloadBindingSource,
 * unless SuspendDBsyncronization is set. The rebuild itself happens in Perform_DBsynchronization:
 * it clears the attached binding source and refills it from the non-deleted seller rows, keeping
 * the selected ID.
 */
using System;
using ShopMgr;
using ShopMgr.DB;
using LifeMgrUtils;
using ShopMgr.LifeMgrDataSetTableAdapters;

namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DBinterface_Seller : Cbs_DBinterfaceBase
    {
        /// <summary>
        /// Subscribes to the shared table's events, then loads at once if rows are already there,
        /// since those rows would otherwise not show until a later change set the reload flag.
        /// </summary>
        protected override void Bind_ToTableData()
        {
            GlobalDBaccess.gSellerTableAdapter.DataTable_Filled             += new EventHandler(              gSellerTableAdapter_DataTable_Filled);
            GlobalDBaccess.gSellerTable.SellerRowAdded                      += new LifeMgrDataSet.SellerRowChangeEventHandler(gSellerTable_SellerRowAdded);
            GlobalDBaccess.gSellerTable.SellerRowDeleting                   += new LifeMgrDataSet.SellerRowChangeEventHandler(gSellerTable_SellerRowDeleting);
            GlobalDBaccess.gSellerTable.ColumnModified                      += new LifeMgrDataSet.DataColumnModifiedEventHandler(gSellerTable_ColumnModified);

            //--------  Reload all BindingSources with full data (if it already has data)
            if (GlobalDBaccess.gSellerTable.Rows.Count != 0)
            { Perform_FullReload_SellerDBdata(); }
        }

        public override void Perform_DBsynchronization()
        {
            Perform_FullReload_SellerDBdata();
        }

        private void Perform_FullReload_SellerDBdata()
        {
            // Nothing happens while writes are suspended or before a binding source is attached,
            // and ReloadBindingSource is left as it was, so a pending reload is kept.
            if (!SuspendDBsyncronization)
            {
                if (mBindingSource != null)
                {
                    // The selected ID is read before the lists are cleared, because clearing drops
                    // the selection; it is set back after the rebuild.
                    int  selectedObjectID = this.BindingSource.SelectedObjectID;
                    BindingSource.BeginUpdate();
                        BindingSource.Clear_ObjectLists();
                        AddRange();
                    BindingSource.EndUpdate();
                    //--------  Restore selected item  --------
                    BindingSource.SelectedObjectID = selectedObjectID;
                    // Cleared only after a completed rebuild; the event handlers below are what
                    // set it.
                    ReloadBindingSource = false;
                }
            }
        }

        private void AddRange()
        {
            try
            {
                BindingSource.BeginUpdate();
                foreach (LifeMgrDataSet.SellerRow row in GlobalDBaccess.gSellerTable.Select_NonDeleted(String.Empty))
                {
                    int iD = row.SellerID;
                    // ID 0 is left out unless DevFlags.ShowTestDBData is on; the seller delete
                    // handler also refuses ID 0.
                    if (iD != 0 || LifeMgrUtils.DevFlags.ShowTestDBData)
                    {
                        DBLstObject lstItem = new DBLstObject();
                        String[] searchText;

                        // ID 1 gets an empty search text and SortPriority 1 instead of its name;
                        // every other seller is searched by its name.
                        if (iD != 1) { searchText = new String[] { row.SellerName }; }
                        else
                        { searchText = new String[] { "" }; lstItem.SortPriority = 1; }

                        lstItem.PrimarySearchText = searchText;
                        lstItem.DisplayText = row.SellerName;
                        lstItem.RawDisplayText = row.SellerName;
                        lstItem.ID = iD;

                        lstItem.TableType = Global.TableType.SELLER;
                        BindingSource.Add(lstItem);
                    }
                }
                BindingSource.EndUpdate();
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        //--------  Events wired to GlobalDBaccess tables  --------
        private void gSellerTableAdapter_DataTable_Filled(Object sender, EventArgs e)
        {
            // Each handler only marks the list stale, so several changes in a row lead to one
            // rebuild when Perform_DBsynchronization next runs.
            if (!SuspendDBsyncronization) { ReloadBindingSource = true; }
        }

        private void gSellerTable_ColumnModified(Object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization) { ReloadBindingSource = true; }
        }

        private void gSellerTable_SellerRowDeleting(Object sender, LifeMgrDataSet.SellerRowChangeEvent e)
        {
            if (!SuspendDBsyncronization) { ReloadBindingSource = true; }
        }

        private void gSellerTable_SellerRowAdded(Object sender, LifeMgrDataSet.SellerRowChangeEvent e)
        {
            if (!SuspendDBsyncronization) { ReloadBindingSource = true; }
        }
        //--------   (End: Events wired to GlobalDBaccess tables)  --------
    }
}
