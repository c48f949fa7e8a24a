using System;

using ShopMgr.DB;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// Binds a CbsBase to the BrandType table (the brand/type pickers). Each entry's parentDBID is
    /// its product, so a parent-ID filter narrows the list to one product. Table changes only mark
    /// the list for reload.
    /// </summary>
    public class Cbs_DBinterface_BrandType : Cbs_DBinterfaceBase
    {
        private Cbs_DBinterface_BrandType_Common mBrandTypeCommon;

        protected override void Bind_ToTableData()
        {
            mBrandTypeCommon = new Cbs_DBinterface_BrandType_Common(mBindingSource);
            GlobalDBaccess.gBrandTypeTableAdapter.DataTable_Filled += new EventHandler(TableChanged);
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowAdded += new LifeMgrDataSet.BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowChange);
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowDeleting += new LifeMgrDataSet.BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowChange);
            GlobalDBaccess.gBrandTypeTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gBrandTypeTable_ColumnModified);

            if (GlobalDBaccess.gBrandTypeTable.Rows.Count != 0)
                Perform_DBsynchronization();
        }

        /// <summary>
        /// Rebuilds the list (placeholder brand type included, shown without its product name),
        /// keeping the selected ID. Skipped while suspended or unbound.
        /// </summary>
        public override void Perform_DBsynchronization()
        {
            if (SuspendDBsyncronization || mBindingSource == null)
                return;

            int selectedID = mBindingSource.SelectedObjectID;
            mBindingSource.BeginUpdate();
            mBindingSource.Clear_ObjectLists();
            mBrandTypeCommon.AddRange(false, false, true);
            mBindingSource.EndUpdate();
            mBindingSource.SelectedObjectID = selectedID;
            ReloadBindingSource = false;
        }

        private void TableChanged(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }

        private void gBrandTypeTable_BrandTypeRowChange(object sender, LifeMgrDataSet.BrandTypeRowChangeEvent e)
        {
            TableChanged(sender, e);
        }

        private void gBrandTypeTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            TableChanged(sender, e);
        }
    }
}
