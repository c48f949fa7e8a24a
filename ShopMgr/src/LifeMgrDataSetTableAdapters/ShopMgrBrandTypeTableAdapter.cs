/*
 * A brand type table adapter that loads rows with flags marking a load in progress and raises
 * DataTable_Filled afterwards. It adds a lookup of one row by ID through its own SQL command. Its
 * public Update overloads all throw, so writes go through ShopMgr_Update, which calls the base
 * update for one row and reverts that row if the save fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace ShopMgr.LifeMgrDataSetTableAdapters
{
    public class ShopMgrBrandTypeTableAdapter : BrandTypeTableAdapter
    {
        private const int mUNIQUE_TABLEKEY = -908090;
        private EventHandler mDataTable_Filled;
        protected SqlCommand ShopMgrSqlCommand;

        public override int Fill(LifeMgrDataSet.BrandTypeDataTable pDataTable)
        {
            // The static flag and the table's own flag are both raised before base.Fill, so code
            // reacting to rows as they arrive can tell a bulk load from user edits. They are
            // cleared in reverse order once base.Fill returns.
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int rowCount = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            // Subscribers are notified only after both flags are cleared. The null check covers
            // the case of no subscribers.
            if (mDataTable_Filled != null)
            {
                mDataTable_Filled.Invoke(this, EventArgs.Empty);
            }
            return rowCount;
        }

        public event EventHandler DataTable_Filled
        {
            // Synchronized add and remove accessors serialize subscription changes on this
            // instance.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mDataTable_Filled += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mDataTable_Filled -= value;
            }
        }

        [System.ComponentModel.Design.HelpKeyword("vs.data.TableAdapter")]
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public virtual LifeMgrDataSet.BrandTypeDataTable GetDataBy(int BrandTypeID)
        {
            // The ID query replaces Adapter.SelectCommand and is not put back after the fill.
            Adapter.SelectCommand = ShopMgrSqlCommand;
            // Index 0 is the @BrandTypeID parameter added in the constructor. The returned table
            // is newly created and is empty when no row has that ID.
            Adapter.SelectCommand.Parameters[0].Value = BrandTypeID;
            LifeMgrDataSet.BrandTypeDataTable dataTable = new LifeMgrDataSet.BrandTypeDataTable();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        public ShopMgrBrandTypeTableAdapter()
        {
            ShopMgrSqlCommand = new SqlCommand();
            // The command takes the Connection that exists at construction time.
            ShopMgrSqlCommand.Connection = Connection;
            ShopMgrSqlCommand.CommandText = "SELECT     BrandTypeID, BrandTypeName, ProductID, BrandTypeNotes, \r\n                                        BrandID, MfgID, Deleted, DeletedDate\r\n                                FROM         BrandType\r\n                                WHERE     (BrandTypeID = @BrandTypeID)";
            ShopMgrSqlCommand.CommandType = CommandType.Text;
            ShopMgrSqlCommand.Parameters.Add(new SqlParameter("@BrandTypeID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "BrandTypeID", DataRowVersion.Current, false, null, "", "", ""));
        }

        public int ShopMgr_Update(DataRow dataRow)
        {
            try
            {
                // Calling base.Update reaches the inherited implementation, skipping the throwing
                // overrides below.
                return base.Update(dataRow);
            }
            catch (Exception ex)
            {
                // On failure the row goes back to its original values, dropping the edit, and the
                // exception is rethrown to the caller.
                dataRow.RejectChanges();
                throw ex;
            }
        }

        public override int Update(LifeMgrDataSet dataSet)
        {
            // Every public Update overload throws, so generic saves can't be used on this adapter.
            throw new Exception("Access of method 'Update' attempted when not allowed!");
        }

        public override int Update(LifeMgrDataSet.BrandTypeDataTable dataTable)
        {
            throw new Exception("Access of method 'Update' attempted when not allowed!");
        }

        public override int Update(DataRow dataRow)
        {
            throw new Exception("Access of method 'Update' attempted when not allowed!");
        }

        public override int Update(DataRow[] dataRows)
        {
            throw new Exception("Access of method 'Update' attempted when not allowed!");
        }
    }
}
