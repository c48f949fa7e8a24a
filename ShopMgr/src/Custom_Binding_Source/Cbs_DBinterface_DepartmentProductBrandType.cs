/*
 * Keeps a binding source's object lists in step with the global department, product view and brand
 * type tables by rebuilding them whenever any of those tables changes. Bind_ToTableData creates
 * one common helper per table, all sharing mBindingSource, and subscribes to the tables' change
 * events. Each handler only sets ReloadBindingSource, and only while SuspendDBsyncronization is
 * false. The rebuild itself happens in Perform_FullReload_DepartmentProductBrandTypeDBdata,
 * reached from Bind_ToTableData or Perform_DBsynchronization, and it clears ReloadBindingSource
 * again.
 */
using System;


using ShopMgr.DB;


namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DBinterface_DepartmentProductBrandType : Cbs_DBinterfaceBase
    {
        /// <summary>
        /// The three helpers are created together in Bind_ToTableData and stay null until it runs,
        /// so the reload method must not be reached before it.
        /// </summary>
        private Cbs_DBinterface_Department_Common mDepartmentCommon;
        private Cbs_DBinterface_Product_Common mProductCommon;
        private Cbs_DBinterface_BrandType_Common mBrandTypeCommon;

        protected override void Bind_ToTableData()
        {
            mDepartmentCommon = new Cbs_DBinterface_Department_Common(mBindingSource);
            mProductCommon = new Cbs_DBinterface_Product_Common(mBindingSource);
            mBrandTypeCommon = new Cbs_DBinterface_BrandType_Common(mBindingSource);

            // These display flags are set before any AddRange call, so the very first reload
            // already shows products and brand types with indented lineage and products without
            // product lineage.
            mProductCommon.IndentDisplayedLineage = true;
            mBrandTypeCommon.IndentDisplayedLineage = true;
            mProductCommon.DisplayProductLineage = false;

            // For the product view only the adapter fill is watched; department and brand type
            // also flag a reload on row added, row deleting and column modified.
            GlobalDBaccess.gDepartmentTableAdapter.DataTable_Filled += new EventHandler(gDepartmentTableAdapter_DataTable_Filled);
            GlobalDBaccess.gProductViewTableAdapter.DataTable_Filled += new EventHandler(gProductViewTableAdapter_DataTable_Filled);
            GlobalDBaccess.gBrandTypeTableAdapter.DataTable_Filled += new EventHandler(gBrandTypeTableAdapter_DataTable_Filled);
            GlobalDBaccess.gDepartmentTable.DepartmentRowAdded += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowAdded);
            GlobalDBaccess.gDepartmentTable.DepartmentRowDeleting += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowDeleting);
            GlobalDBaccess.gDepartmentTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gDepartmentTable_ColumnModified);
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowAdded += new LifeMgrDataSet.BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowAdded);
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowDeleting += new LifeMgrDataSet.BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowDeleting);
            GlobalDBaccess.gBrandTypeTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gBrandTypeTable_ColumnModified);


            // The initial load runs only when all three tables already hold rows; if any of them
            // is empty nothing is loaded here and the lists stay empty until a later reload.
            if (GlobalDBaccess.gDepartmentTable.Rows.Count != 0 && GlobalDBaccess.gProductViewTable.Rows.Count != 0 && GlobalDBaccess.gBrandTypeTable.Rows.Count != 0)
            {
                Perform_FullReload_DepartmentProductBrandTypeDBdata();
            }
        }

        /// <summary>
        /// Always performs a full rebuild rather than applying single changes, and is still skipped
        /// while SuspendDBsyncronization is set.
        /// </summary>
        public override void Perform_DBsynchronization()
        {
            Perform_FullReload_DepartmentProductBrandTypeDBdata();
        }
        
        private void Perform_FullReload_DepartmentProductBrandTypeDBdata()
        {      
            // While synchronization is suspended or no binding source is attached nothing is
            // rebuilt and ReloadBindingSource keeps its current value.
            if (!SuspendDBsyncronization && mBindingSource != null)
            {
                // The selection is saved as an object ID rather than a list index, since clearing
                // and refilling can move every entry; the saved ID is assigned back after
                // EndUpdate.
                int vOldSelectedObjectID = BindingSource.SelectedObjectID;
                BindingSource.BeginUpdate();
                BindingSource.Clear_ObjectLists();
                mDepartmentCommon.AddRange();                                // AddRange in the common interface is for adding to interface not binding source.                                                            
                mProductCommon.AddRange();
                mBrandTypeCommon.AddRange(false, true, false);
                BindingSource.EndUpdate();                                              // These two statements are so the list box doesn't flicker.
                BindingSource.SelectedObjectID = vOldSelectedObjectID;                  // These lines must be before the event code is enabled.
                ReloadBindingSource = false;
            }
        }

        /// <summary>
        /// The handlers below all do the same: no rebuild happens inside an event, they only flag
        /// that one is needed, so several events in a row just set the same flag again.
        /// </summary>
        private void gBrandTypeTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gProductViewTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        
        private void gDepartmentTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gDepartmentTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        
        private void gBrandTypeTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gDepartmentTable_DepartmentRowAdded(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gDepartmentTable_DepartmentRowDeleting(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gBrandTypeTable_BrandTypeRowDeleting(object sender, LifeMgrDataSet.BrandTypeRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gBrandTypeTable_BrandTypeRowAdded(object sender, LifeMgrDataSet.BrandTypeRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
    }
}
