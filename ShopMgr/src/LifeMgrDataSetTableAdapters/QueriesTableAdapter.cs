// The generated adapter of LifeMgr's stored procedures (SetSellerDeptAisle, CloneSellerDeptAisle_Default,
// GetSellerAisle, ChangeShoppingItemSeller), and the generated parameter-list Update of ShoppingItem.
#pragma warning disable 1591

namespace ShopMgr.LifeMgrDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class QueriesTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// The four stored-procedure commands, created once and reused by every call. The public
        /// methods pick them by position (0 SetSellerDeptAisle, 1 CloneSellerDeptAisle_Default, 2
        /// GetSellerAisle, 3 ChangeShoppingItemSeller), so the array order in InitCommandCollection
        /// must not change.
        /// </summary>
        private SqlCommand[] _commandCollection;

        /// <summary>
        /// Builds the array on the first read only. Later calls get the same command objects, so
        /// the parameter values left by one call remain until the next call to that procedure
        /// overwrites them.
        /// </summary>
        protected SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        private void InitCommandCollection() {
            // Each entry gets its own connection from Procedure, so these procedures do not run on
            // a TableAdapter's connection or inside its Transaction. The parameters listed here
            // land at positions 1 and up, after @RETURN_VALUE, which matches the indexes the
            // methods below write to and read back.
            this._commandCollection = new SqlCommand[] {
                Procedure("SetSellerDeptAisle", Param("@sellerID", SqlDbType.Int, 4, false), Param("@deptID", SqlDbType.Int, 4, false), Param("@aisleID", SqlDbType.Int, 4, false),
                    Param("@updatedRecord", SqlDbType.Bit, 1, true), Param("@recordAdded", SqlDbType.Bit, 1, true), Param("@isInvalidInput", SqlDbType.Bit, 1, true)),
                Procedure("CloneSellerDeptAisle_Default", Param("@sellerIDToCopyTo", SqlDbType.Int, 4, false)),
                Procedure("GetSellerAisle", Param("@sellerID", SqlDbType.Int, 4, false), Param("@deptID", SqlDbType.Int, 4, false),
                    Param("@aisleID", SqlDbType.Int, 4, true), Param("@aisleName", SqlDbType.NVarChar, 50, true), Param("@aisleNotes", SqlDbType.NVarChar, 4000, true)),
                Procedure("ChangeShoppingItemSeller", Param("@itemID", SqlDbType.Int, 4, false), Param("@newSellerID", SqlDbType.Int, 4, false), Param("@price", SqlDbType.Money, 8, false))};
        }

        /// <summary>
        /// Creates the connection from the LifeMgrConnectionString setting without opening it;
        /// Execute opens and closes it around each run.
        /// </summary>
        private static SqlCommand Procedure(string pName, params SqlParameter[] pParameters) {
            SqlCommand command = new SqlCommand(pName, new SqlConnection(global::ShopMgr.Properties.Settings.Default.LifeMgrConnectionString));
            command.CommandType = CommandType.StoredProcedure;
            // Added before the caller's parameters so that it always sits at index 0, which is why
            // the methods start their own parameters at index 1.
            command.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, 10, 0, null, DataRowVersion.Current, false, null, "", "", ""));
            command.Parameters.AddRange(pParameters);
            return command;
        }

        private static SqlParameter Param(string pName, SqlDbType pType, int pSize, bool pOutput) {
            SqlParameter parameter = new SqlParameter(pName, pType, pSize);
            parameter.Direction = pOutput ? ParameterDirection.InputOutput : ParameterDirection.Input;
            return parameter;
        }

        /// <summary>
        /// A nullable without a value becomes DBNull.Value, which is how SqlClient sends a SQL
        /// NULL; a parameter whose Value is plain null is not sent as NULL. For example,
        /// Value&lt;int&gt;(null) gives DBNull.Value and Value&lt;int&gt;(7) gives a boxed 7.
        /// </summary>
        private static object Value<T>(T? pValue) where T : struct {
            return pValue.HasValue ? (object)pValue.Value : DBNull.Value;
        }

        /// <summary>
        /// Reads an output back after execution: null or DBNull gives null, and anything else is
        /// unboxed as T. T must therefore match the parameter's type exactly: bool for Bit and int
        /// for Int.
        /// </summary>
        private static T? Output<T>(SqlParameter pParameter) where T : struct {
            return ((pParameter.Value == null) || (pParameter.Value == DBNull.Value)) ? (T?)null : (T)pParameter.Value;
        }

        /// <summary>
        /// Runs the procedure on its own connection (opened here when closed) and returns ExecuteNonQuery's
        /// row count, as generated query methods do.
        /// </summary>
        private static int Execute(SqlCommand pCommand) {
            // Remembers whether the connection was closed, so that only a connection opened here
            // is closed again.
            ConnectionState previousConnectionState = pCommand.Connection.State;
            // Tests the Open bit of the state; a connection that is already open is used as it is.
            if (((pCommand.Connection.State & ConnectionState.Open) != ConnectionState.Open)) {
                pCommand.Connection.Open();
            }
            try {
                return pCommand.ExecuteNonQuery();
            }
            finally {
                // Runs in finally, so the connection is closed even when the procedure throws; a
                // connection the caller left open stays open.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    pCommand.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Sends the three ids and the current flag values, runs the procedure, then overwrites
        /// each ref flag with what the procedure wrote, or with null when it wrote NULL. The value
        /// returned is the ExecuteNonQuery row count, not the procedure's RETURN value.
        /// </summary>
        public virtual int SetSellerDeptAisle(int? sellerID, int? deptID, int? aisleID, ref bool? updatedRecord, ref bool? recordAdded, ref bool? isInvalidInput) {
            SqlCommand command = this.CommandCollection[0];
            command.Parameters[1].Value = Value(sellerID);
            command.Parameters[2].Value = Value(deptID);
            command.Parameters[3].Value = Value(aisleID);
            command.Parameters[4].Value = Value(updatedRecord);
            command.Parameters[5].Value = Value(recordAdded);
            command.Parameters[6].Value = Value(isInvalidInput);
            int returnValue = Execute(command);
            // Output values are only available once ExecuteNonQuery has finished, so these reads
            // must come after Execute.
            updatedRecord = Output<bool>(command.Parameters[4]);
            recordAdded = Output<bool>(command.Parameters[5]);
            isInvalidInput = Output<bool>(command.Parameters[6]);
            return returnValue;
        }

        /// <summary>
        /// Passes the seller id (null goes as DBNull) and returns the row count that
        /// ExecuteNonQuery reports.
        /// </summary>
        public virtual int CloneSellerDeptAisle_Default(int? sellerIDToCopyTo) {
            SqlCommand command = this.CommandCollection[1];
            command.Parameters[1].Value = Value(sellerIDToCopyTo);
            return Execute(command);
        }

        /// <summary>
        /// The aisle id, name and notes go in as their current values, with null ones sent as
        /// DBNull. They come back as the procedure leaves them, with DBNull turned into null, so
        /// any of the three can return null.
        /// </summary>
        public virtual int GetSellerAisle(int? sellerID, int? deptID, ref int? aisleID, ref string aisleName, ref string aisleNotes) {
            SqlCommand command = this.CommandCollection[2];
            command.Parameters[1].Value = Value(sellerID);
            command.Parameters[2].Value = Value(deptID);
            command.Parameters[3].Value = Value(aisleID);
            // Strings are reference types and cannot go through Value, so they are mapped to
            // DBNull here instead.
            command.Parameters[4].Value = (aisleName == null) ? (object)DBNull.Value : aisleName;
            command.Parameters[5].Value = (aisleNotes == null) ? (object)DBNull.Value : aisleNotes;
            int returnValue = Execute(command);
            aisleID = Output<int>(command.Parameters[3]);
            // A non-null result is cast straight to string, which holds because @aisleName and
            // @aisleNotes are NVarChar parameters.
            aisleName = (command.Parameters[4].Value == DBNull.Value) ? null : (string)command.Parameters[4].Value;
            aisleNotes = (command.Parameters[5].Value == DBNull.Value) ? null : (string)command.Parameters[5].Value;
            return returnValue;
        }

        /// <summary>
        /// All three inputs are sent, with null ones as DBNull; the price goes as a Money
        /// parameter.
        /// </summary>
        public virtual int ChangeShoppingItemSeller(int? itemID, int? newSellerID, decimal? price) {
            SqlCommand command = this.CommandCollection[3];
            command.Parameters[1].Value = Value(itemID);
            command.Parameters[2].Value = Value(newSellerID);
            command.Parameters[3].Value = Value(price);
            return Execute(command);
        }
    }

    public partial class ShoppingItemTableAdapter {

        /// <summary>
        /// Forwards every argument to the overload below and passes Original_ItemID a second time
        /// as its last argument, ItemID.
        /// </summary>
        public virtual int Update(int BrandTypeID, int ShoppingListID, int SellerID, int UnitID, int ProjectID, bool BuyOnline, bool Coupon, int TagID, bool ReturnItem, bool Deleted, global::System.Nullable<global::System.DateTime> PurchasedDate, global::System.Nullable<global::System.DateTime> ReturnedDate, int Quantity, decimal PricePaid, string ShoppingItemNotes, int ShoppingTripID, string ToDoBeforeTrip, int Original_ItemID, int Original_BrandTypeID, int Original_ShoppingListID, int Original_SellerID, int Original_UnitID, int Original_ProjectID, bool Original_BuyOnline, bool Original_Coupon, int Original_TagID, bool Original_ReturnItem, bool Original_Deleted, global::System.Nullable<global::System.DateTime> Original_PurchasedDate, global::System.Nullable<global::System.DateTime> Original_ReturnedDate, int Original_Quantity, decimal Original_PricePaid, int Original_ShoppingTripID) {
            return this.Update(BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, PurchasedDate, ReturnedDate, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip, Original_ItemID, Original_BrandTypeID, Original_ShoppingListID, Original_SellerID, Original_UnitID, Original_ProjectID, Original_BuyOnline, Original_Coupon, Original_TagID, Original_ReturnItem, Original_Deleted, Original_PurchasedDate, Original_ReturnedDate, Original_Quantity, Original_PricePaid, Original_ShoppingTripID, Original_ItemID);
        }

        /// <summary>
        /// Updates the item whose stored values still equal the Original_ values (notes excepted) and
        /// returns the number of rows changed: 0 when another change came first.
        /// </summary>
        public virtual int Update(int BrandTypeID, int ShoppingListID, int SellerID, int UnitID, int ProjectID, bool BuyOnline, bool Coupon, int TagID, bool ReturnItem, bool Deleted, global::System.Nullable<global::System.DateTime> PurchasedDate, global::System.Nullable<global::System.DateTime> ReturnedDate, int Quantity, decimal PricePaid, string ShoppingItemNotes, int ShoppingTripID, string ToDoBeforeTrip, int Original_ItemID, int Original_BrandTypeID, int Original_ShoppingListID, int Original_SellerID, int Original_UnitID, int Original_ProjectID, bool Original_BuyOnline, bool Original_Coupon, int Original_TagID, bool Original_ReturnItem, bool Original_Deleted, global::System.Nullable<global::System.DateTime> Original_PurchasedDate, global::System.Nullable<global::System.DateTime> Original_ReturnedDate, int Original_Quantity, decimal Original_PricePaid, int Original_ShoppingTripID, int ItemID) {
            // Three parallel arrays: position i of names, values and originals describes the same
            // column. A column added to one array must be added at the same place in the other
            // two.
            string[] names = { "BrandTypeID", "ShoppingListID", "SellerID", "UnitID", "ProjectID", "BuyOnline", "Coupon", "TagID", "ReturnItem", "Deleted", "PurchasedDate", "ReturnedDate", "Quantity", "PricePaid", "ShoppingItemNotes", "ShoppingTripID", "ToDoBeforeTrip" };
            object[] values = { BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, PurchasedDate, ReturnedDate, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip };
            // The two notes columns get null here and are skipped by the loop. A DateTime? without
            // a value boxes to null, which the loop turns into an IS NULL test.
            object[] originals = { Original_BrandTypeID, Original_ShoppingListID, Original_SellerID, Original_UnitID, Original_ProjectID, Original_BuyOnline, Original_Coupon, Original_TagID, Original_ReturnItem, Original_Deleted, Original_PurchasedDate, Original_ReturnedDate, Original_Quantity, Original_PricePaid, null, Original_ShoppingTripID, null };
            // A fresh command is built on each call, on the adapter's Connection and Transaction,
            // so it takes part in any transaction set on this adapter.
            SqlCommand command = new SqlCommand();
            command.Connection = this.Connection;
            command.Transaction = this.Transaction;
            string sets = null;
            // The row is found first by its original key; each compared column then adds one more
            // AND condition.
            string filter = "ItemID = @Original_ItemID";
            command.Parameters.AddWithValue("@Original_ItemID", Original_ItemID);
            for (int i = 0; i < names.Length; i++) {
                // Builds the SET list. The first pass starts from null, so there is no leading
                // comma: "BrandTypeID = @BrandTypeID, ShoppingListID = @ShoppingListID, ...".
                sets = ((sets == null) ? "" : sets + ", ") + names[i] + " = @" + names[i];
                // Null strings and DateTime? values without a value are sent as DBNull, which sets
                // the column to NULL.
                command.Parameters.AddWithValue("@" + names[i], (values[i] == null) ? DBNull.Value : values[i]);
                // The notes columns are written but never compared. A change made meanwhile only
                // to them does not stop this update, and it is overwritten.
                if ((names[i] == "ShoppingItemNotes") || (names[i] == "ToDoBeforeTrip")) {
                    continue;
                }
                // In SQL, "= NULL" is never true, so a null original has to be matched with IS
                // NULL. For example, a missing Original_PurchasedDate gives " AND PurchasedDate IS
                // NULL", while a date gives " AND PurchasedDate = @Original_PurchasedDate" plus
                // that parameter.
                if ((originals[i] == null)) {
                    filter += " AND " + names[i] + " IS NULL";
                }
                else {
                    filter += " AND " + names[i] + " = @Original_" + names[i];
                    command.Parameters.AddWithValue("@Original_" + names[i], originals[i]);
                }
            }
            // Produces, for example, "UPDATE ShoppingItem SET BrandTypeID = @BrandTypeID, ...
            // WHERE (ItemID = @Original_ItemID AND BrandTypeID = @Original_BrandTypeID AND ...)".
            command.CommandText = "UPDATE ShoppingItem SET " + sets + " WHERE (" + filter + ")";
            // Same open and close rule as Execute: the connection is closed again, even on error,
            // only if it was closed before this call.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) != ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
    }
}
#pragma warning restore 1591
