/*
 * Builds the product entries shown by a custom binding source from the global product view, brand
 * type and department tables. Cbs_DBinterface_Product subscribes to fill and change events on
 * those tables, and each handler only marks the source for reload. The rebuild happens in
 * Perform_FullReload_ProductDBdata, which runs at bind time when all three tables have rows, or
 * through Perform_DBsynchronization. It clears the object lists and hands row conversion to
 * Cbs_DBinterface_Product_Common, which turns each non-deleted product row into a DBLstObject with
 * display text, search strings and a parent department ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using LifeMgrUtils;
using static ShopMgr.LifeMgrDataSet;

using DevExpress.XtraEditors.Repository;
using ShopMgr.LifeMgrDataSetTableAdapters;
using ShopMgr.DB;

namespace ShopMgr.Custom_Binding_Source {
    public class Cbs_DBinterface_Product : Cbs_DBinterfaceBase {
        private Cbs_DBinterface_Product_Common mProductCommon;

        /// <summary>
        /// The helper is created before any event is wired or any reload runs, because
        /// Perform_FullReload_ProductDBdata calls into it.
        /// </summary>
        protected override void Bind_ToTableData() {
            mProductCommon = new Cbs_DBinterface_Product_Common(mBindingSource);
            GlobalDBaccess.gProductViewTableAdapter.DataTable_Filled += new EventHandler(gProductViewTableAdapter_DataTable_Filled);
            GlobalDBaccess.gBrandTypeTableAdapter.DataTable_Filled += new EventHandler(gBrandTypeTableAdapter_DataTable_Filled);
            GlobalDBaccess.gDepartmentTableAdapter.DataTable_Filled += new EventHandler(gDepartmentTableAdapter_DataTable_Filled);

            GlobalDBaccess.gBrandTypeTable.BrandTypeRowAdded += new BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowAdded);
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowDeleting += new BrandTypeRowChangeEventHandler(gBrandTypeTable_BrandTypeRowDeleting);
            GlobalDBaccess.gBrandTypeTable.ColumnModified += new DataColumnModifiedEventHandler(gBrandTypeTable_ColumnModified);

            // if all the tables we may need are loaded - fire the initial DBSync
            if (GlobalDBaccess.gProductViewTable.Rows.Count != 0
                && GlobalDBaccess.gBrandTypeTable.Rows.Count != 0
                && GlobalDBaccess.gDepartmentTable.Rows.Count != 0) {
                // If any of the three tables is still empty, no objects are built here, and the
                // list stays empty until Perform_DBsynchronization is called.
                Perform_FullReload_ProductDBdata();
            }
        }

        public override void Perform_DBsynchronization() {
            Perform_FullReload_ProductDBdata();
        }

        private void Perform_FullReload_ProductDBdata() {
            if (!SuspendDBsyncronization && mBindingSource != null) {
                int mCurrentSelectionID;
                // The selection is kept by object ID, not by position, because the lists are
                // rebuilt from new objects. The ID is written back after EndUpdate.
                mCurrentSelectionID = BindingSource.SelectedObjectID;
                BindingSource.BeginUpdate();
                BindingSource.Clear_ObjectLists();
                mProductCommon.AddRange();
                BindingSource.EndUpdate();
                BindingSource.SelectedObjectID = mCurrentSelectionID; //make sure default objects are set to reflect the new data
                // Clearing the flag after the rebuild means reload requests raised by the table
                // events up to this point count as served.
                ReloadBindingSource = false;
            }
        }

        /// <summary>
        /// Appends one object without clearing the existing lists, so it does not remove an object
        /// that is already there.
        /// </summary>
        public void AddObject(ProductViewRow pProductViewRow) {
            mProductCommon.Add(pProductViewRow);
        }

        /// <summary>
        /// These handlers only set ReloadBindingSource and defer the rebuild. While
        /// SuspendDBsyncronization is set, table changes leave the flag untouched.
        /// </summary>
        private void gBrandTypeTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }

        private void gProductViewTableAdapter_DataTable_Filled(object sender, EventArgs e) {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }

        private void gDepartmentTableAdapter_DataTable_Filled(object sender, EventArgs e) {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }

        private void gBrandTypeTable_ColumnModified(object sender, DataColumnModifiedEventArgs e) {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }

        private void gBrandTypeTable_BrandTypeRowDeleting(object sender, BrandTypeRowChangeEvent e)
        {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }

        private void gBrandTypeTable_BrandTypeRowAdded(object sender, BrandTypeRowChangeEvent e)
        {
            if (!SuspendDBsyncronization) {
                ReloadBindingSource = true;
            }
        }
    }

    public class Cbs_DBinterface_Product_Common {
        public CbsBase BindingSource;
        /// <summary>
        /// When set, each DisplayText gets a prefix of five spaces. DisplayProductLineage chooses
        /// between the full lineage path and the bare product name.
        /// </summary>
        public Boolean IndentDisplayedLineage;
        public Boolean DisplayProductLineage = true;

        public Cbs_DBinterface_Product_Common(CbsBase pBindingSource) {
            BindingSource = pBindingSource;
        }

        /// <summary>
        /// Any exception is logged and the loop stops. Objects added before the failure stay in the
        /// binding source, and the finally block always matches the BeginUpdate.
        /// </summary>
        public void AddRange() {
            try {
                BindingSource.BeginUpdate();

                DataRow[] dbRows = GlobalDBaccess.gProductViewTable.Select_NonDeleted(String.Empty);
                Int32 RowKeyID;

                foreach (DataRow dbRow in dbRows) {
                    RowKeyID = (Int32)dbRow[GlobalDBaccess.gProductViewTable.ProductIDColumn.Ordinal];

                    // Rows with ProductID 0 are skipped unless DevFlags.ShowTestDBData is set.
                    if (RowKeyID != 0 || DevFlags.ShowTestDBData) {
                        Create_Product_Object(dbRow);
                    }
                }
            } catch (Exception ex) {
                Log.LogException(ex);
            } finally {
                BindingSource.EndUpdate();
            }
        }

        /// <summary>
        /// Unlike AddRange, this does not filter out ProductID 0. It only skips rows flagged as
        /// deleted.
        /// </summary>
        public void Add(ProductViewRow pProductViewRow) {
            try {
                BindingSource.BeginUpdate();
                if (!pProductViewRow.Deleted) {
                    Create_Product_Object(pProductViewRow);
                }
                BindingSource.EndUpdate();
            } catch (Exception ex) {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Example: lineage "Food/Dairy" and name "Milk" give "Food/Dairy/Milk", or that text after
        /// five spaces when IndentDisplayedLineage is true. With an empty lineage no slash is
        /// added, so the text is just "Milk".
        /// </summary>
        private void Create_Product_Object(DataRow dbRow) {
            DBLstObject dbObject = new DBLstObject();
            String Dept_DepartmentLineage = String.Empty;
            String ProductName = String.Empty;
            String LineageDisplayText = String.Empty;

            Dept_DepartmentLineage = dbRow[GlobalDBaccess.gProductViewTable.Dept_DepartmentLineageColumn.Ordinal].ToString();
            dbObject.parentDBID = (Int32)dbRow[GlobalDBaccess.gProductViewTable.DepartmentIDColumn.Ordinal];

            if (Dept_DepartmentLineage.Length != 0) {
                Dept_DepartmentLineage += "/";
            }

            ProductName = dbRow[GlobalDBaccess.gProductViewTable.ProductNameColumn.Ordinal].ToString();

            LineageDisplayText = Dept_DepartmentLineage + ProductName;

            if (IndentDisplayedLineage) {
                if (DisplayProductLineage) {
                    dbObject.DisplayText = new String(' ', 5) + LineageDisplayText;
                } else {
                    dbObject.DisplayText = new String(' ', 5) + ProductName;
                }
            } else {
                if (DisplayProductLineage) {
                    dbObject.DisplayText = LineageDisplayText;
                } else {
                    dbObject.DisplayText = ProductName;
                }
            }
            // RawDisplayText always holds the full lineage path, whatever the two display flags
            // say.
            dbObject.RawDisplayText = LineageDisplayText;

            Int32 ProductID = (Int32)dbRow[GlobalDBaccess.gProductViewTable.ProductIDColumn.Ordinal];
            String RowKeyID = ProductID.ToString();

            String[] tPrimarySearchText = new String[4] { "", "", "", "" };

            // Product 1 still gets its alternate names as primary search text, and it gets
            // SortPriority 1 below.
            if (ProductID != 1) { // the object which represents nothing
                tPrimarySearchText[0] = ProductName;
            }

            // A DBNull in an alternate-name column makes this cast throw. Under AddRange, that
            // exception is logged and the remaining rows are not added.
            tPrimarySearchText[1] = (String)dbRow[GlobalDBaccess.gProductViewTable.AlternateName1Column.Ordinal];
            tPrimarySearchText[2] = (String)dbRow[GlobalDBaccess.gProductViewTable.AlternateName2Column.Ordinal];
            tPrimarySearchText[3] = (String)dbRow[GlobalDBaccess.gProductViewTable.AlternateName3Column.Ordinal];

            List<String> tSecondarySearchStrings = new List<String>();

            // The names of all non-deleted brand types linked to this product become secondary
            // search text, so a product can be found by one of its brands.
            DataRow[] tBrandTypeRows = GlobalDBaccess.gBrandTypeTable.Select_NonDeleted("ProductID = '" + RowKeyID + "'");

            foreach (DataRow tRow in tBrandTypeRows) {
                tSecondarySearchStrings.Add((String)tRow[GlobalDBaccess.gBrandTypeTable.BrandTypeNameColumn.Ordinal]);
            }

            // The full lineage path and the department's three alternate names are also added to
            // the secondary search text, so a search on department names finds its products.
            DepartmentRow tDeptRow = GlobalDBaccess.gDepartmentTable.FindByDeptID((Int32)dbRow[GlobalDBaccess.gProductViewTable.DepartmentIDColumn.Ordinal]);

            tSecondarySearchStrings.Add(LineageDisplayText);
            tSecondarySearchStrings.Add(tDeptRow.AlternateName1);
            tSecondarySearchStrings.Add(tDeptRow.AlternateName2);
            tSecondarySearchStrings.Add(tDeptRow.AlternateName3);

            if (ProductID == 1) {
                dbObject.SortPriority = 1;
            }

            dbObject.PrimarySearchText = tPrimarySearchText;
            dbObject.SecondarySearchText = tSecondarySearchStrings.ToArray();
            dbObject.ID = ProductID;
            dbObject.TableType = Global.TableType.PRODUCT;
            // The ID set here is what SelectedObjectID matches against when the selection is
            // restored after a full reload.
            BindingSource.Add(dbObject);
        }
    }
}
