// The Row classes and Row members that the other LifeMgrDataSet files lack.
#pragma warning disable 1591

namespace ShopMgr {
    
    public partial class LifeMgrDataSet : global::System.Data.DataSet {

        public partial class DepartmentRow {
            /// <summary>
            /// The typed table this row belongs to, kept so the row reaches its DataColumn objects
            /// without casting Table on every access.
            /// </summary>
            private DepartmentDataTable tableDepartment;
        }

        public partial class DBChangeLogRow {
            private DBChangeLogDataTable tableDBChangeLog;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DBChangeLogRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because DBChangeLogDataTable builds every one of its rows through
                // NewRowFromBuilder, so the builder's table is always that typed table.
                this.tableDBChangeLog = ((DBChangeLogDataTable)(this.Table));
            }
        }

        public partial class ShoppingItemViewRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPurchasedDateNull() {
                // True when PurchasedDate holds DBNull, that is, when no purchase date is
                // recorded; test this before reading the column as a DateTime.
                return this.IsNull(this.tableShoppingItemView.PurchasedDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnedDateNull() {
                // The same test for ReturnedDate: an item that was never returned holds DBNull
                // there.
                return this.IsNull(this.tableShoppingItemView.ReturnedDateColumn);
            }
        }

        public partial class SellerBrandTypeUnitRow {
            private SellerBrandTypeUnitDataTable tableSellerBrandTypeUnit;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerBrandTypeUnitRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSellerBrandTypeUnit = ((SellerBrandTypeUnitDataTable)(this.Table));
            }

            public int ID {
                // No setter: the ID is the row's key, and code never assigns it through the row.
                get { return ((int)(this[this.tableSellerBrandTypeUnit.IDColumn])); }
            }

            public int SellerID {
                get { return ((int)(this[this.tableSellerBrandTypeUnit.SellerIDColumn])); }
                set { this[this.tableSellerBrandTypeUnit.SellerIDColumn] = value; }
            }

            public int BrandTypeID {
                get { return ((int)(this[this.tableSellerBrandTypeUnit.BrandTypeIDColumn])); }
                set { this[this.tableSellerBrandTypeUnit.BrandTypeIDColumn] = value; }
            }

            public int UnitID {
                get { return ((int)(this[this.tableSellerBrandTypeUnit.UnitIDColumn])); }
                set { this[this.tableSellerBrandTypeUnit.UnitIDColumn] = value; }
            }

            public decimal Price {
                get { return ((decimal)(this[this.tableSellerBrandTypeUnit.PriceColumn])); }
                set { this[this.tableSellerBrandTypeUnit.PriceColumn] = value; }
            }

            /// <summary>
            /// Ends the edit and saves the row; false (and the error logged) when the save fails.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                // EndEdit closes an edit opened with BeginEdit, so a group of column changes
                // becomes a single Modified state before the adapter sends it; with no edit open
                // the call does nothing.
                this.EndEdit();
                try {
                    // Passing one row makes the adapter send only this row's pending change, not
                    // the rest of the table. When the save throws, the row keeps its new values
                    // and stays Modified in the table, and the caller gets false.
                    ShopMgr.DB.GlobalDBaccess.gSellerBrandTypeUnitTableAdapter.Update(this);
                    return true;
                } catch (global::System.Exception x) {
                    Log.LogException(x);
                    return false;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SellerRow : global::System.Data.DataRow {
            private SellerDataTable tableSeller;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSeller = ((SellerDataTable)(this.Table));
            }

            public int SellerID {
                get { return ((int)(this[this.tableSeller.SellerIDColumn])); }
            }

            public string SellerName {
                get { return ((string)(this[this.tableSeller.SellerNameColumn])); }
                set { this[this.tableSeller.SellerNameColumn] = value; }
            }

            public string SellerNotes {
                get { return ((string)(this[this.tableSeller.SellerNotesColumn])); }
                set { this[this.tableSeller.SellerNotesColumn] = value; }
            }

            public bool OnlineSeller {
                get { return ((bool)(this[this.tableSeller.OnlineSellerColumn])); }
                set { this[this.tableSeller.OnlineSellerColumn] = value; }
            }

            public bool Deleted {
                get { return ((bool)(this[this.tableSeller.DeletedColumn])); }
                set { this[this.tableSeller.DeletedColumn] = value; }
            }

            public global::System.DateTime DeletedDate {
                get {
                    // DeletedDate allows DBNull and NewSellerRowInitialize never sets it, so a
                    // seller that was never soft-deleted holds DBNull here. The cast then throws
                    // InvalidCastException, which is rethrown as a StrongTypingException naming
                    // the column; read Deleted first.
                    try {
                        return ((global::System.DateTime)(this[this.tableSeller.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'Seller\' is DBNull.", e);
                    }
                }
                set { this[this.tableSeller.DeletedDateColumn] = value; }
            }

            /// <summary>
            /// Ends the edit and saves the row; false (and the error logged) when the save fails.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                this.EndEdit();
                try {
                    // SellerDataTable.Delete_Record_UpdateDB depends on this call: it opens an
                    // edit, sets Deleted and DeletedDate, and leaves it to this method to end the
                    // edit and save both columns together.
                    ShopMgr.DB.GlobalDBaccess.gSellerTableAdapter.Update(this);
                    return true;
                } catch (global::System.Exception x) {
                    Log.LogException(x);
                    return false;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SellerAisleRow : global::System.Data.DataRow {
            private SellerAisleDataTable tableSellerAisle;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerAisleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSellerAisle = ((SellerAisleDataTable)(this.Table));
            }

            /// <summary>
            /// Read-only here: the key is handed out by the table's AutoIncrement (-1, -2, ...)
            /// until the insert brings back the database value.
            /// </summary>
            public int AisleID {
                get { return ((int)(this[this.tableSellerAisle.AisleIDColumn])); }
            }

            public int SellerID {
                get { return ((int)(this[this.tableSellerAisle.SellerIDColumn])); }
                set { this[this.tableSellerAisle.SellerIDColumn] = value; }
            }

            public string AisleName {
                get { return ((string)(this[this.tableSellerAisle.AisleNameColumn])); }
                set { this[this.tableSellerAisle.AisleNameColumn] = value; }
            }

            public string AisleNotes {
                get { return ((string)(this[this.tableSellerAisle.AisleNotesColumn])); }
                set { this[this.tableSellerAisle.AisleNotesColumn] = value; }
            }

            /// <summary>
            /// Ends the edit and saves the row; false (and the error logged) when the save fails.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                this.EndEdit();
                try {
                    ShopMgr.DB.GlobalDBaccess.gSellerAisleTableAdapter.Update(this);
                    return true;
                } catch (global::System.Exception x) {
                    Log.LogException(x);
                    return false;
                }
            }

            /// <summary>
            /// Deletes the aisle from the table and the database (aisles have no Deleted flag).
            /// </summary>
            public bool Delete_UpdateDB() {
                // Delete on a row that is still Added takes it out of the table at once; on a
                // saved row it marks the row Deleted so the adapter sends a delete.
                // SellerAisleDataTable.OnRowDeleting raises SellerAisleRowDeleting during this
                // call, before the outcome of the save is known.
                this.Delete();
                try {
                    ShopMgr.DB.GlobalDBaccess.gSellerAisleTableAdapter.Update(this);
                    return true;
                } catch (global::System.Exception x) {
                    // RejectChanges turns a Deleted row back into an Unchanged one holding its
                    // last saved values, so after a failed delete the table again shows the aisle
                    // that the database still holds.
                    this.RejectChanges();
                    Log.LogException(x);
                    return false;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BrandRow : global::System.Data.DataRow {
            private BrandDataTable tableBrand;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BrandRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // BrandDataTable.NewRowFromBuilder constructs its rows through this constructor,
                // which is why every row of that table is a BrandRow.
                this.tableBrand = ((BrandDataTable)(this.Table));
            }
        }
    }
}
#pragma warning restore 1591
