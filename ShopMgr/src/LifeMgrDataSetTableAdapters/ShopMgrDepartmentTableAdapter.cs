/*
 * Extends the department table adapter so that a full load marks both a static flag and the
 * table's own flag as filling while rows arrive, then notifies DataTable_Filled subscribers.
 * GetDataBy reads a single department by its ID through a separate parameterised command built in
 * the constructor. Every public Update overload is overridden to throw, so writes go only through
 * ShopMgr_Update, which calls the base row update and rolls the row back if the database rejects
 * it.
 */
namespace ShopMgr.LifeMgrDataSetTableAdapters {
    
    public class ShopMgrDepartmentTableAdapter : DepartmentTableAdapter {
        
        /// <summary>
        /// Backing delegate for DataTable_Filled; it is null while nobody is subscribed.
        /// </summary>
        private System.EventHandler dataTableFilledHandler;
        
        protected System.Data.SqlClient.SqlCommand ShopMgrSqlCommand;

        public override int Fill(LifeMgrDataSet.DepartmentDataTable pDataTable) {
            // Both flags are raised before the base fill and cleared after it, so code reacting to
            // row events can tell a load from user edits; subscribers run only after both are
            // cleared.
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int myValue = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.dataTableFilledHandler != null)) {
                this.dataTableFilledHandler(this, System.EventArgs.Empty);
            }
            // Row count reported by the base fill.
            return myValue;
        }
        
        public event System.EventHandler DataTable_Filled {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.dataTableFilledHandler = ((System.EventHandler)(System.Delegate.Combine(this.dataTableFilledHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.dataTableFilledHandler = ((System.EventHandler)(System.Delegate.Remove(this.dataTableFilledHandler, value)));
            }
        }

        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual LifeMgrDataSet.DepartmentDataTable GetDataBy(int DeptID) {
            // Points the adapter's select command at the by-ID query before filling; a new table
            // is returned, so the caller's existing tables are left untouched.
            this.Adapter.SelectCommand = this.ShopMgrSqlCommand;
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(DeptID));
            LifeMgrDataSet.DepartmentDataTable dataTable = new LifeMgrDataSet.DepartmentDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        public ShopMgrDepartmentTableAdapter() {
            this.ShopMgrSqlCommand = new System.Data.SqlClient.SqlCommand();
            // The connection is read once here, so the command uses whatever Connection the base
            // adapter has at construction.
            this.ShopMgrSqlCommand.Connection = this.Connection;
            this.ShopMgrSqlCommand.CommandText = "SELECT     DeptID, DepartmentName, DepartmentLineage, Description, \r\n                        ParentDepartmentID, AlternateName1, AlternateName2, AlternateName3, LineageDepth, LineageIDs, \r\n                        Deleted, DeletedDate, DepartmentNotes\r\n                    FROM         Department\r\n                    WHERE     (DeptID = @DeptID)";
            this.ShopMgrSqlCommand.CommandType = System.Data.CommandType.Text;
            // Int parameter of size 4, input only, mapped to the DeptID source column.
            this.ShopMgrSqlCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeptID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "DeptID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Updates the specified row in the database, rejecting the changes upon a database update error
        /// </summary>
        public int ShopMgr_Update(System.Data.DataRow dataRow) {
            try {
                // Calls the base overload directly, bypassing this class's own Update(DataRow),
                // which always throws.
                return base.Update(dataRow);
            }
            catch (System.Exception lException) {
                // Restores the row's original values so the in-memory row matches the database
                // again, then passes the error on.
                dataRow.RejectChanges();
                throw lException;
            }
        }

        /// <summary>
        /// Every public Update overload throws, leaving ShopMgr_Update as the only write path.
        /// </summary>
        public override int Update(LifeMgrDataSet dataSet) {
            throw new System.Exception("Access of method \'Update\' attempted when not allowed!");
        }

        public override int Update(LifeMgrDataSet.DepartmentDataTable dataTable) {
            throw new System.Exception("Access of method \'Update\' attempted when not allowed!");
        }

        public override int Update(System.Data.DataRow dataRow) {
            throw new System.Exception("Access of method \'Update\' attempted when not allowed!");
        }

        public override int Update(System.Data.DataRow[] dataRows) {
            throw new System.Exception("Access of method \'Update\' attempted when not allowed!");
        }
    }
}
