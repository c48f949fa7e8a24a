/*
 * Builds the aisle list shown by a binding source from three in-memory tables: seller aisles,
 * seller-department-aisle links and departments. Bind_ToTableData subscribes to fill, add, delete
 * and column-change events on all three tables. Each of those handlers only sets
 * ReloadBindingSource, and only while synchronization isn't suspended, so the rebuild itself is
 * deferred. The rebuild runs in Perform_FullReload_SellerAisleDBdata, called at bind time when all
 * three tables have rows and whenever Perform_DBsynchronization is called; it clears the binding
 * source's lists, re-adds one object per aisle row through AddRange, and restores the previous
 * selection. Each aisle object carries its name as primary search text, and the names and
 * alternate names of departments linked to that seller and aisle as secondary search text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
using ShopMgr.DB;
using Global = ShopMgr.Global;
using System.Linq;

namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DBinterface_Aisle : Cbs_DBinterfaceBase
    {
        
        protected override void Bind_ToTableData()
        {
            // The three Filled handlers cover whole-table refills from the adapters; the row and
            // column handlers below cover single-row edits made in memory.
            GlobalDBaccess.gSellerAisleTableAdapter.DataTable_Filled += new EventHandler(gSellerAisleTableAdapter_DataTable_Filled);
            GlobalDBaccess.gSellerDeptAisleTableAdapter.DataTable_Filled += new EventHandler(gSellerDeptAisleTableAdapter_DataTable_Filled);
            GlobalDBaccess.gDepartmentTableAdapter.DataTable_Filled += new EventHandler(gDepartmentTableAdapter_DataTable_Filled);

            //
            // When ever the DB is changed, do a full reload of the data
            //
            GlobalDBaccess.gSellerAisleTable.SellerAisleRowAdded += new LifeMgrDataSet.SellerAisleRowChangeEventHandler(gSellerAisleTable_SellerAisleRowAdded);
            GlobalDBaccess.gSellerAisleTable.SellerAisleRowDeleting += new LifeMgrDataSet.SellerAisleRowChangeEventHandler(gSellerAisleTable_SellerAisleRowDeleting);
            GlobalDBaccess.gSellerAisleTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gSellerAisleTable_ColumnModified);
            GlobalDBaccess.gSellerDeptAisleTable.SellerDeptAisleRowAdded += new LifeMgrDataSet.SellerDeptAisleRowChangeEventHandler(gSellerDeptAisleTable_SellerDeptAisleRowAdded);
            GlobalDBaccess.gSellerDeptAisleTable.SellerDeptAisleRowDeleting += new LifeMgrDataSet.SellerDeptAisleRowChangeEventHandler(gSellerDeptAisleTable_SellerDeptAisleRowDeleting);
            GlobalDBaccess.gSellerDeptAisleTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gSellerDeptAisleTable_ColumnModified);
            GlobalDBaccess.gDepartmentTable.DepartmentRowAdded += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowAdded);
            GlobalDBaccess.gDepartmentTable.DepartmentRowDeleting += new LifeMgrDataSet.DepartmentRowChangeEventHandler(gDepartmentTable_DepartmentRowDeleting);
            GlobalDBaccess.gDepartmentTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gDepartmentTable_ColumnModified);

            //
            // Only add descriptions if there are sellers & DepartmentID
            // If there are no sellers and events, the event adding the description above 
            // will not have any values to bind to and will throw an exception.
            //
            if ((GlobalDBaccess.gSellerAisleTable.Rows.Count != 0) && 
                (GlobalDBaccess.gSellerDeptAisleTable.Rows.Count != 0) &&
                (GlobalDBaccess.gDepartmentTable.Rows.Count != 0))
            {
                // This is the only place that loads data at bind time; otherwise the list stays
                // empty until a reload is triggered through Perform_DBsynchronization.
                Perform_FullReload_SellerAisleDBdata();
            }
        }
        
        
        /// <summary>
        /// Display text used for an aisle row whose name is an empty string, so the entry is still
        /// visible and selectable.
        /// </summary>
        public const string NOAISLE_NAME = "<NoAisle>";

        
        
        /// <summary>
        /// Public entry for the deferred reload; it does nothing while SuspendDBsyncronization is
        /// set or before a binding source is attached.
        /// </summary>
        public override void Perform_DBsynchronization()
        {
            Perform_FullReload_SellerAisleDBdata();
        }
        
        /// <summary>
        /// Full rebuild: nothing is patched in place, every aisle object is discarded and recreated
        /// from the current table rows.
        /// </summary>
        private void Perform_FullReload_SellerAisleDBdata()
        {
            if (SuspendDBsyncronization) return;
            if (mBindingSource is null) return;

            // The selected ID is read before the lists are cleared because Clear_ObjectLists
            // discards the selected object; it is written back afterwards.
            int lstCurrentobjectID = mBindingSource.SelectedObjectID;

            // AddRange opens its own BeginUpdate/EndUpdate pair inside this one, so the two calls
            // nest.
            mBindingSource.BeginUpdate();
            mBindingSource.Clear_ObjectLists();
            AddRange();
            mBindingSource.EndUpdate();


            mBindingSource.SelectedObjectID = lstCurrentobjectID;
            // Clearing the flag marks the list as current until the next table event sets it
            // again.
            ReloadBindingSource = false;
        }


        /// <summary>
        /// Turns each seller-aisle row into a list object; any exception is logged and the rows not
        /// yet processed are not added.
        /// </summary>
        private void AddRange()
        {
            try
            {
                mBindingSource.BeginUpdate();

                DataRowCollection aisleRows = GlobalDBaccess.gSellerAisleTable.Rows;
                foreach (DataRow dr in aisleRows)
                {
                    // Values are read through ItemArray by column ordinal rather than through
                    // typed row properties.
                    int AisleID = (int)dr.ItemArray[GlobalDBaccess.gSellerAisleTable.AisleIDColumn.Ordinal];

                    // Aisle ID 0 is skipped unless the ShowTestDBData developer flag is on; for
                    // example, a row with AisleID 0 and the flag off produces no object.
                    if (AisleID != 0 || LifeMgrUtils.DevFlags.ShowTestDBData)
                    {
                        DBLstObject AisleData = new DBLstObject();
                        string[] primarySearchTextArry = { "" };
                        string AisleName = (string)dr.ItemArray[GlobalDBaccess.gSellerAisleTable.AisleNameColumn.Ordinal];
                        primarySearchTextArry[0] = AisleName;

                        // An aisle named "" is shown as "<NoAisle>", while its primary search text
                        // stays "".
                        if (AisleName.Length == 0)
                        {
                            AisleData.DisplayText = NOAISLE_NAME;
                            AisleData.RawDisplayText = NOAISLE_NAME;
                        }
                        else
                        {
                            AisleData.DisplayText = AisleName;
                            AisleData.RawDisplayText = AisleName;
                        }
                        
                        var SellerID = (int)dr.ItemArray[GlobalDBaccess.gSellerAisleTable.SellerIDColumn.Ordinal];
                        List<string> secondarySearchTextList = new List<string>();

                        // The filter string is built from the two IDs; for SellerID 3 and AisleID
                        // 7 it reads "SellerID = '3' AND AisleID = '7'", and the result is cast to
                        // the typed row array.
                        LifeMgrDataSet.SellerDeptAisleRow[] SellerDeptAisleRows =
                            (LifeMgrDataSet.SellerDeptAisleRow[])(GlobalDBaccess.gSellerDeptAisleTable.Select(
                                "SellerID = '" + SellerID + "' AND AisleID = '" + AisleID + "'"));
                        foreach (LifeMgrDataSet.SellerDeptAisleRow SDArow in SellerDeptAisleRows)
                        {
                            // Each linked department contributes four strings: its name and three
                            // alternate names. An aisle linked to two departments therefore gets
                            // eight secondary search entries.
                            LifeMgrDataSet.DepartmentRow Deptrow = GlobalDBaccess.gDepartmentTable.FindByDeptID(SDArow.DeptID);
                            secondarySearchTextList.Add(Deptrow.DepartmentName);
                            secondarySearchTextList.Add(Deptrow.AlternateName1);
                            secondarySearchTextList.Add(Deptrow.AlternateName2);
                            secondarySearchTextList.Add(Deptrow.AlternateName3);
                        }

                        AisleData.PrimarySearchText = primarySearchTextArry;
                        AisleData.SecondarySearchText = secondarySearchTextList.ToArray();
                        AisleData.ID = AisleID;
                        // parentDBID ties the aisle object to its seller, because the same aisle
                        // ID can appear under more than one seller row.
                        AisleData.parentDBID = SellerID;
                        // Only the special aisle ID gets the SPECIAL sort priority; every other
                        // object keeps the default priority.
                        if (AisleID == (int)Global.SpecialDBid.SPECIAL_AISLEid)
                        {
                            //
                            // Make sure the <No Aisle> is the first in the list of items 
                            //
                            AisleData.SortPriority = (int)Global.SortPriorty.SPECIAL;
                        }

                        AisleData.TableType = Global.TableType.AISLE;
                        mBindingSource.Add(AisleData);
                    }
                }
                mBindingSource.EndUpdate();

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// This handler and all those below share one body. Each marks the list as stale and
        /// nothing more, so the actual rebuild waits for Perform_DBsynchronization. While code
        /// holding SuspendDBsyncronization makes its own changes, these events are ignored.
        /// </summary>
        private void gSellerAisleTableAdapter_DataTable_Filled(object sender, EventArgs e)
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
        
        private void gSellerDeptAisleTableAdapter_DataTable_Filled(object sender, EventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gSellerDeptAisleTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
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
        
        /// <summary>
        /// RowDeleting is raised before the department row leaves the table, so the flag is set
        /// before the deletion completes.
        /// </summary>
        private void gDepartmentTable_DepartmentRowDeleting(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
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

        private void gSellerDeptAisleTable_SellerDeptAisleRowDeleting(object sender, LifeMgrDataSet.SellerDeptAisleRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
        
        private void gSellerDeptAisleTable_SellerDeptAisleRowAdded(object sender, LifeMgrDataSet.SellerDeptAisleRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }


        /// <summary>
        /// The seller-aisle handlers watch the table that supplies the list's own rows; the other
        /// handlers watch the tables that supply search text.
        /// </summary>
        private void gSellerAisleTable_SellerAisleRowAdded(object sender, LifeMgrDataSet.SellerAisleRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gSellerAisleTable_SellerAisleRowDeleting(object sender, LifeMgrDataSet.SellerAisleRowChangeEvent e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }

        private void gSellerAisleTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            if (!SuspendDBsyncronization)
            {
                ReloadBindingSource = true;
            }
        }
    }
}
