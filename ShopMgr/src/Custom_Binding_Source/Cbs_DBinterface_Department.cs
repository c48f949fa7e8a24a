using System;
using System.Collections.Generic;

using ShopMgr.DB;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// Binds a CbsBase to the Department table alone (a department or parent-department picker).
    /// Table changes only mark the list for reload.
    /// </summary>
    public class Cbs_DBinterface_Department : Cbs_DBinterfaceBase
    {
        private Cbs_DBinterface_Department_Common mDepartmentCommon;

        protected override void Bind_ToTableData()
        {
            mDepartmentCommon = new Cbs_DBinterface_Department_Common(mBindingSource);
            GlobalDBaccess.gDepartmentTableAdapter.DataTable_Filled += new EventHandler(gDepartmentTableAdapter_DataTable_Filled);
            GlobalDBaccess.gDepartmentTable.DepartmentRowAdded += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowChange);
            GlobalDBaccess.gDepartmentTable.DepartmentRowDeleting += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowChange);
            GlobalDBaccess.gDepartmentTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gDepartmentTable_ColumnModified);

            // An empty table loads later, when its Fill marks the list for reload.
            if (GlobalDBaccess.gDepartmentTable.Rows.Count != 0)
                Perform_DBsynchronization();
        }

        /// <summary>
        /// Rebuilds the list from the table, keeping the selected ID. Skipped while suspended or
        /// unbound, and the pending reload then stays pending.
        /// </summary>
        public override void Perform_DBsynchronization()
        {
            if (SuspendDBsyncronization || mBindingSource == null)
                return;

            int selectedID = mBindingSource.SelectedObjectID;
            mBindingSource.BeginUpdate();
            mBindingSource.Clear_ObjectLists();
            mDepartmentCommon.AddRange();
            mBindingSource.EndUpdate();
            mBindingSource.SelectedObjectID = selectedID;
            ReloadBindingSource = false;
        }

        private void gDepartmentTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }

        private void gDepartmentTable_DepartmentRowChange(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }

        private void gDepartmentTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
                ReloadBindingSource = true;
        }
    }

    /// <summary>
    /// Adds one entry per non-deleted department to a binding source. Shared by the binding-source
    /// interfaces that list departments.
    /// </summary>
    public class Cbs_DBinterface_Department_Common
    {
        public CbsBase BindingSource;

        public Cbs_DBinterface_Department_Common(CbsBase pBindingSource)
        {
            BindingSource = pBindingSource;
        }

        /// <summary>
        /// The entry shows the department's lineage ("Food/Dairy"), or its name when the lineage
        /// is empty (the root department). It is found by its lineage, name and alternate names;
        /// slot 1 holds the name, which linked searching uses. Department 0 is listed only with
        /// DevFlags.ShowTestDBData; department 1 (the root) sorts first.
        /// </summary>
        public void AddRange()
        {
            try
            {
                BindingSource.BeginUpdate();
                foreach (LifeMgrDataSet.DepartmentRow row in GlobalDBaccess.gDepartmentTable.Select_NonDeleted(String.Empty))
                {
                    if (row.DeptID == Global.GTESTING_DB_RECORD && !LifeMgrUtils.DevFlags.ShowTestDBData)
                        continue;

                    string lineageText = row.DepartmentLineage.Length != 0 ? row.DepartmentLineage : row.DepartmentName;
                    DBLstObject obj = new DBLstObject();
                    obj.ID = row.DeptID;
                    obj.parentDBID = row.ParentDepartmentID;
                    obj.DisplayText = lineageText;
                    obj.RawDisplayText = lineageText;
                    obj.PrimarySearchText = new string[] { lineageText, row.DepartmentName, row.AlternateName1, row.AlternateName2, row.AlternateName3 };
                    if (row.DeptID == Global.GNO_DB_RECORD)
                        obj.SortPriority = (int)Global.SortPriorty.SPECIAL;
                    obj.TableType = Global.TableType.DEPARTMENT;
                    BindingSource.Add(obj);
                }
                BindingSource.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Adds one entry per non-deleted brand type to a binding source; parentDBID is the brand
    /// type's product, so a parent-ID filter narrows the list to one product's brand types.
    /// </summary>
    public class Cbs_DBinterface_BrandType_Common
    {
        public CbsBase BindingSource;
        /// <summary>
        /// Indents the shown text, so brand types read as children of the product listed above.
        /// </summary>
        public bool IndentDisplayedLineage;

        public Cbs_DBinterface_BrandType_Common(CbsBase pBindingSource)
        {
            BindingSource = pBindingSource;
        }

        /// <param name="pDisplayProductName">Show "Product BrandType" rather than the brand type alone.</param>
        /// <param name="pSearchProductName">Also find a brand type by its product's name (secondary text).</param>
        /// <param name="pIncludePlaceholder">List brand type 1 (the "none" placeholder), sorted first.</param>
        public void AddRange(bool pDisplayProductName, bool pSearchProductName, bool pIncludePlaceholder)
        {
            try
            {
                BindingSource.BeginUpdate();
                foreach (LifeMgrDataSet.BrandTypeRow row in GlobalDBaccess.gBrandTypeTable.Select_NonDeleted(String.Empty))
                {
                    if (row.BrandTypeID == Global.GTESTING_DB_RECORD && !LifeMgrUtils.DevFlags.ShowTestDBData)
                        continue;
                    if (row.BrandTypeID == Global.GNO_DB_RECORD && !pIncludePlaceholder)
                        continue;

                    LifeMgrDataSet.ProductRow productRow = GlobalDBaccess.gProductTable.FindByProductID(row.ProductID);
                    string productName = productRow != null ? productRow.ProductName : String.Empty;
                    string text = pDisplayProductName && productName.Length != 0 ? productName + " " + row.BrandTypeName : row.BrandTypeName;

                    DBLstObject obj = new DBLstObject();
                    obj.ID = row.BrandTypeID;
                    obj.parentDBID = row.ProductID;
                    obj.DisplayText = IndentDisplayedLineage ? new String(' ', CbsBase.DISPLAYTEXT_CHAR_INDENT) + text : text;
                    obj.RawDisplayText = text;
                    obj.PrimarySearchText = new string[] { row.BrandTypeName };
                    if (pSearchProductName)
                        obj.SecondarySearchText = new string[] { productName };
                    if (row.BrandTypeID == Global.GNO_DB_RECORD)
                        obj.SortPriority = (int)Global.SortPriorty.SPECIAL;
                    obj.TableType = Global.TableType.BRANDTYPE;
                    BindingSource.Add(obj);
                }
                BindingSource.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
    }
}
