/*
 * Subclasses the generated shopping item table adapter to wrap fills and updates. Fill sets the
 * shared DataSetInterface.fetchingTable flag and the table's FillingTable flag, runs the base
 * fill, clears both flags, then raises DataTable_Filled. The row, row-array and table update
 * overloads call the base update, raise ShoppingItemTable_DoneUpdating on success, and on an
 * exception reject pending changes and rethrow. The dataset overload and both long parameter
 * overloads skip the database and return -1.
 */
using System.Data;  
using ShopMgr.LifeMgrDataSetTableAdapters;
using System;
using ShopMgr;
using ShopMgr.Properties;
using LifeMgrDBUtils;
using LifeMgrUtils;

namespace ShopMgr.LifeMgrDataSetTableAdapters
{

    /// <summary>
    /// This class is to override some of TA's methods.
    /// </summary>
    public class ShopMgrShoppingItemTableAdapter : ShoppingItemTableAdapter
    {
        public override int Fill(LifeMgrDataSet.ShoppingItemDataTable pDataTable)
        {
            // Both flags are set before the base fill and cleared after it, so code checking them
            // can tell that rows are being loaded rather than edited.
            DataSetInterface.fetchingTable = true;
            pDataTable.FillingTable = true;
            int lRetVal = base.Fill(pDataTable);
            pDataTable.FillingTable = false;
            DataSetInterface.fetchingTable = false;
            // Raised only once the flags are cleared, so handlers see the table in its normal
            // state; the null check skips the call when nobody has subscribed.
            if (DataTable_Filled != null)
                DataTable_Filled(this, EventArgs.Empty);
            return lRetVal;
        }

        public event System.EventHandler DataTable_Filled;

        public override int Update(DataRow dataRow)
        {
            try
            {
                int lRetVal;
                // The completion event is raised only if the base update returns without throwing.
                lRetVal = base.Update(dataRow);
                RaiseShoppingItemTable_DoneUpdating();
                return lRetVal;
            }
            catch (Exception ex)
            {
                // Reverts the row to its last accepted values, so the UI no longer shows edits
                // that failed to save, before the exception is passed on.
                dataRow.RejectChanges();
                throw ex;
            }
        }
        public override int Update(DataRow[] dataRows)
        {
            try
            {
                int lRetVal;
                lRetVal = base.Update(dataRows);
                RaiseShoppingItemTable_DoneUpdating();
                return lRetVal;
            }
            catch (Exception ex)
            {
                // Every row in the array is rejected, including any the base update may already
                // have saved.
                foreach (DataRow dataRow in dataRows)
                    dataRow.RejectChanges();
                throw ex;
            }
        }

        public override int Update(int BrandTypeID, int ShoppingListID, int SellerID, int UnitID, int ProjectID, bool BuyOnline, bool Coupon, int TagID, bool ReturnItem, bool Deleted, global::System.Nullable<global::System.DateTime> PurchasedDate, global::System.Nullable<global::System.DateTime> ReturnedDate, int Quantity, decimal PricePaid, string ShoppingItemNotes, int ShoppingTripID, string ToDoBeforeTrip, int Original_ItemID, int Original_BrandTypeID, int Original_ShoppingListID, int Original_SellerID, int Original_UnitID, int Original_ProjectID, bool Original_BuyOnline, bool Original_Coupon, int Original_TagID, bool Original_ReturnItem, bool Original_Deleted, global::System.Nullable<global::System.DateTime> Original_PurchasedDate, global::System.Nullable<global::System.DateTime> Original_ReturnedDate, int Original_Quantity, decimal Original_PricePaid, int Original_ShoppingTripID)
        {
            // Returns -1 without touching the database, so callers get -1 rather than an
            // affected-row count.
            return -1;
        }
        public override int Update(int BrandTypeID, int ShoppingListID, int SellerID, int UnitID, int ProjectID, bool BuyOnline, bool Coupon, int TagID, bool ReturnItem, bool Deleted, global::System.Nullable<global::System.DateTime> PurchasedDate, global::System.Nullable<global::System.DateTime> ReturnedDate, int Quantity, decimal PricePaid, string ShoppingItemNotes, int ShoppingTripID, string ToDoBeforeTrip, int Original_ItemID, int Original_BrandTypeID, int Original_ShoppingListID, int Original_SellerID, int Original_UnitID, int Original_ProjectID, bool Original_BuyOnline, bool Original_Coupon, int Original_TagID, bool Original_ReturnItem, bool Original_Deleted, global::System.Nullable<global::System.DateTime> Original_PurchasedDate, global::System.Nullable<global::System.DateTime> Original_ReturnedDate, int Original_Quantity, decimal Original_PricePaid, int Original_ShoppingTripID, int ItemID)
        {
            return -1;
        }
        public override int Update(LifeMgrDataSet dataSet)
        {
            return -1;
        }
        public override int Update(LifeMgrDataSet.ShoppingItemDataTable dataTable)
        {
            try
            {
                int lRetVal;
                lRetVal = base.Update(dataTable);
                RaiseShoppingItemTable_DoneUpdating();
                return lRetVal;
            }
            catch (Exception ex)
            {
                // Rejects pending changes on every row in the table, not only the row that caused
                // the failure.
                dataTable.RejectChanges();
                throw ex;
            }
        }

        public event System.EventHandler ShoppingItemTable_DoneUpdating;
        /// <summary>
        /// Shared by the three update overloads that call the base update.
        /// </summary>
        private void RaiseShoppingItemTable_DoneUpdating()
        {
            if (ShoppingItemTable_DoneUpdating != null)
                ShoppingItemTable_DoneUpdating(this, EventArgs.Empty);
        }

    }
}
