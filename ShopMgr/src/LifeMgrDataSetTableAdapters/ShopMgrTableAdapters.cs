// The ShopMgr adapters that GlobalDBaccess creates: each Fill marks the table (and DataSetInterface) as
// filling while it runs and then raises DataTable_Filled, like the ShopMgr adapters beside this file.
#pragma warning disable 1591

namespace ShopMgr.LifeMgrDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Adds a DataTable_Filled event to the generated ShoppingItemView adapter, plus a query that
    /// reads one item by ItemID.
    /// </summary>
    public class ShopMgrShoppingItemViewTableAdapter : ShoppingItemViewTableAdapter {

        /// <summary>
        /// Raised after each Fill once both filling flags are back to false, so handlers see a
        /// table that is no longer marked as filling.
        /// </summary>
        public event EventHandler DataTable_Filled;

        /// <summary>
        /// The select-by-ID command used by GetDataBy. It sits beside the base's select-all command
        /// rather than replacing it.
        /// </summary>
        protected SqlCommand ShopMgrSqlCommand;

        public ShopMgrShoppingItemViewTableAdapter() {
            this.ShopMgrSqlCommand = new SqlCommand();
            this.ShopMgrSqlCommand.Connection = this.Connection;
            // Reading Adapter here makes the base build its commands, so the text is the view's
            // select-all plus a filter: "SELECT ItemID, ... FROM ShoppingItemView WHERE (ItemID =
            // @ItemID)". The base's Connection setter updates only the base's own commands, so
            // this command keeps the connection given here.
            this.ShopMgrSqlCommand.CommandText = this.Adapter.SelectCommand.CommandText + " WHERE (ItemID = @ItemID)";
            this.ShopMgrSqlCommand.Parameters.Add(new SqlParameter("@ItemID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "ItemID", DataRowVersion.Current, false, null, "", "", ""));
        }

        public override int Fill(LifeMgrDataSet.ShoppingItemViewDataTable pDataTable) {
            // Both flags are set before base.Fill and cleared after it returns, before the event
            // fires.
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }

        /// <summary>
        /// A new table holding the one row of that ID read from the database (none when it is absent).
        /// </summary>
        public virtual LifeMgrDataSet.ShoppingItemViewDataTable GetDataBy(int ItemID) {
            // Leaves this command in Adapter.SelectCommand until the base's FillTable puts the
            // select-all command back on the next Fill. The row goes into a new table, not the
            // data set's table, so no filling flags are set and no DataTable_Filled event is
            // raised.
            this.Adapter.SelectCommand = this.ShopMgrSqlCommand;
            this.Adapter.SelectCommand.Parameters[0].Value = ItemID;
            LifeMgrDataSet.ShoppingItemViewDataTable dataTable = new LifeMgrDataSet.ShoppingItemViewDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }

    /// <summary>
    /// Adds a query that reads one product by ProductID, and an update that undoes a row's changes
    /// when saving fails. Unlike most ShopMgr adapters here, it raises no fill event.
    /// </summary>
    public class ShopMgrProductTableAdapter : ProductTableAdapter {

        protected SqlCommand ShopMgrSqlCommand;

        public ShopMgrProductTableAdapter() {
            this.ShopMgrSqlCommand = new SqlCommand();
            this.ShopMgrSqlCommand.Connection = this.Connection;
            // Built the same way as in the ShoppingItemView adapter, giving "SELECT ProductID, ...
            // FROM Product WHERE (ProductID = @ProductID)".
            this.ShopMgrSqlCommand.CommandText = this.Adapter.SelectCommand.CommandText + " WHERE (ProductID = @ProductID)";
            this.ShopMgrSqlCommand.Parameters.Add(new SqlParameter("@ProductID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "ProductID", DataRowVersion.Current, false, null, "", "", ""));
        }

        public override int Fill(LifeMgrDataSet.ProductDataTable pDataTable) {
            // Same flag order as the other Fill overrides, but with no event afterwards.
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            return rowCount;
        }

        /// <summary>
        /// A new table holding the one row of that ID read from the database (none when it is absent).
        /// </summary>
        public virtual LifeMgrDataSet.ProductDataTable GetDataBy(int ProductID) {
            // As in the ShoppingItemView adapter, the by-ID command stays selected until the next
            // Fill restores the select-all command, and the result is a new table outside the data
            // set.
            this.Adapter.SelectCommand = this.ShopMgrSqlCommand;
            this.Adapter.SelectCommand.Parameters[0].Value = ProductID;
            LifeMgrDataSet.ProductDataTable dataTable = new LifeMgrDataSet.ProductDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>
        /// Saves the row; on a database error its changes are rejected and the error thrown.
        /// </summary>
        public int ShopMgr_Update(DataRow dataRow) {
            // Saves through the generated INSERT, UPDATE or DELETE, chosen by the row's state, and
            // returns the number of rows affected.
            try {
                return base.Update(dataRow);
            }
            catch (Exception) {
                // RejectChanges restores the row's original values (an added row is detached), so
                // the row no longer holds the unsaved edits. The bare throw then passes the same
                // exception on with its stack trace intact.
                dataRow.RejectChanges();
                throw;
            }
        }
    }

    /// <summary>
    /// Product view rows are loaded with the same sequence: flags set, base Fill, flags cleared,
    /// then DataTable_Filled.
    /// </summary>
    public class ShopMgrProductViewTableAdapter : ProductViewTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.ProductViewDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// Seller rows are loaded with the same flag and event sequence as the other ShopMgr adapters.
    /// </summary>
    public class ShopMgrSellerTableAdapter : SellerTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.SellerDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// Shopping trip rows use the same sequence; handlers of DataTable_Filled run after both flags
    /// are false.
    /// </summary>
    public class ShopMgrShoppingTripTableAdapter : ShoppingTripTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.ShoppingTripDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// List rows use the same sequence of flags, base Fill and event.
    /// </summary>
    public class ShopMgrListTableAdapter : ListTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.ListDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// This adapter has no DataTable_Filled event; only the two flags are set around the load.
    /// </summary>
    public class ShopMgrBrandTableAdapter : BrandTableAdapter {

        public override int Fill(LifeMgrDataSet.BrandDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            return rowCount;
        }
    }

    /// <summary>
    /// Unit rows use the same flags and event as the other ShopMgr adapters.
    /// </summary>
    public class ShopMgrUnitsTableAdapter : UnitsTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.UnitsDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// Tag rows use the same flags and event.
    /// </summary>
    public class ShopMgrShoppingItemTagTableAdapter : ShoppingItemTagTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.ShoppingItemTagDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// No DataTable_Filled event here; the load is only bracketed by the two flags.
    /// </summary>
    public class ShopMgrSellerBrandTypeUnitTableAdapter : SellerBrandTypeUnitTableAdapter {

        public override int Fill(LifeMgrDataSet.SellerBrandTypeUnitDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            return rowCount;
        }
    }

    /// <summary>
    /// No event either; the flags bracket the base Fill as in the other overrides.
    /// </summary>
    public class ShopMgrSellerProductCustomDeptTableAdapter : SellerProductCustomDeptTableAdapter {

        public override int Fill(LifeMgrDataSet.SellerProductCustomDeptDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            return rowCount;
        }
    }

    /// <summary>
    /// Aisle rows use the same flags, then DataTable_Filled.
    /// </summary>
    public class ShopMgrSellerAisleTableAdapter : SellerAisleTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.SellerAisleDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }

    /// <summary>
    /// Seller-department-aisle rows use the same flags, then DataTable_Filled once the table is no
    /// longer marked as filling.
    /// </summary>
    public class ShopMgrSellerDeptAisleTableAdapter : SellerDeptAisleTableAdapter {

        public event EventHandler DataTable_Filled;

        public override int Fill(LifeMgrDataSet.SellerDeptAisleDataTable pDataTable) {
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            if ((this.DataTable_Filled != null)) {
                this.DataTable_Filled(this, EventArgs.Empty);
            }
            return rowCount;
        }
    }
}
#pragma warning restore 1591
