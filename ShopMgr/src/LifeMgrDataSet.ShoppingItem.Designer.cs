namespace ShopMgr {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LifeMgrDataSet : global::System.Data.DataSet {

        public partial class SellerBrandTypeUnitRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string QuantityDefault {
                get {
                    return ((string)(this[this.tableSellerBrandTypeUnit.QuantityDefaultColumn]));
                }
                set {
                    this[this.tableSellerBrandTypeUnit.QuantityDefaultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string SellerBrandTypeUnitNote {
                get {
                    return ((string)(this[this.tableSellerBrandTypeUnit.SellerBrandTypeUnitNoteColumn]));
                }
                set {
                    this[this.tableSellerBrandTypeUnit.SellerBrandTypeUnitNoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableSellerBrandTypeUnit.DeletedColumn]));
                }
                set {
                    this[this.tableSellerBrandTypeUnit.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSellerBrandTypeUnit.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'SellerBrandTypeUnit\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSellerBrandTypeUnit.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Favorite {
                get {
                    return ((bool)(this[this.tableSellerBrandTypeUnit.FavoriteColumn]));
                }
                set {
                    this[this.tableSellerBrandTypeUnit.FavoriteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BrandTypeRow BrandTypeRow {
                get {
                    return ((BrandTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerBrandTypeUnit_BrandType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerBrandTypeUnit_BrandType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerBrandTypeUnitPrice_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerBrandTypeUnitPrice_Seller"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public UnitsRow UnitsRow {
                get {
                    return ((UnitsRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerBrandTypeUnitPrice_Units"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerBrandTypeUnitPrice_Units"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableSellerBrandTypeUnit.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetDeletedDateNull() {
                this[this.tableSellerBrandTypeUnit.DeletedDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ShoppingItemRow : global::System.Data.DataRow {
            
            private ShoppingItemDataTable tableShoppingItem;
            
            public bool IsShoppingItemPurchased() {
                if (((Deleted == true) 
                            && (this.IsPurchasedDateNull() == false))) {
                    return true;
                }
                else {
                    return false;
                }
            }
            
            public bool IsShoppingItemReturned() {
                if (((Deleted == true) 
                            && (this.IsReturnedDateNull() == false))) {
                    return true;
                }
                else {
                    return false;
                }
            }

            /// <summary>
            /// End Edit and update the database.
            /// </summary>
            /// <returns>Row updated in the DB</returns>
            public bool EndEdit_UpdateDB() {
				this.EndEdit();
                try {
						ShopMgr.DB.GlobalDBaccess.gShoppingItemTableAdapter.Update(this);
						return true;
				} catch (global::System.Exception x) {
					Log.LogException(x);
					return false;
				}
			}
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ShoppingItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShoppingItem = ((ShoppingItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ItemID {
                get {
                    return ((int)(this[this.tableShoppingItem.ItemIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int BrandTypeID {
                get {
                    return ((int)(this[this.tableShoppingItem.BrandTypeIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.BrandTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ShoppingListID {
                get {
                    return ((int)(this[this.tableShoppingItem.ShoppingListIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.ShoppingListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableShoppingItem.SellerIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int UnitID {
                get {
                    return ((int)(this[this.tableShoppingItem.UnitIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.UnitIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ProjectID {
                get {
                    return ((int)(this[this.tableShoppingItem.ProjectIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.ProjectIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool BuyOnline {
                get {
                    return ((bool)(this[this.tableShoppingItem.BuyOnlineColumn]));
                }
                set {
                    this[this.tableShoppingItem.BuyOnlineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Coupon {
                get {
                    return ((bool)(this[this.tableShoppingItem.CouponColumn]));
                }
                set {
                    this[this.tableShoppingItem.CouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int TagID {
                get {
                    return ((int)(this[this.tableShoppingItem.TagIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.TagIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool ReturnItem {
                get {
                    return ((bool)(this[this.tableShoppingItem.ReturnItemColumn]));
                }
                set {
                    this[this.tableShoppingItem.ReturnItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableShoppingItem.DeletedColumn]));
                }
                set {
                    this[this.tableShoppingItem.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime PurchasedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItem.PurchasedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchasedDate\' in table \'ShoppingItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItem.PurchasedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public System.DateTime ReturnedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItem.ReturnedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnedDate\' in table \'ShoppingItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItem.ReturnedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int Quantity {
                get {
                    return ((int)(this[this.tableShoppingItem.QuantityColumn]));
                }
                set {
                    this[this.tableShoppingItem.QuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public decimal PricePaid {
                get {
                    return ((decimal)(this[this.tableShoppingItem.PricePaidColumn]));
                }
                set {
                    this[this.tableShoppingItem.PricePaidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string ShoppingItemNotes {
                get {
                    return ((string)(this[this.tableShoppingItem.ShoppingItemNotesColumn]));
                }
                set {
                    this[this.tableShoppingItem.ShoppingItemNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public int ShoppingTripID {
                get {
                    return ((int)(this[this.tableShoppingItem.ShoppingTripIDColumn]));
                }
                set {
                    this[this.tableShoppingItem.ShoppingTripIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public string ToDoBeforeTrip {
                get {
                    return ((string)(this[this.tableShoppingItem.ToDoBeforeTripColumn]));
                }
                set {
                    this[this.tableShoppingItem.ToDoBeforeTripColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public BrandTypeRow BrandTypeRow {
                get {
                    return ((BrandTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_BrandType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_BrandType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_Seller"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ShoppingItemTagRow ShoppingItemTagRow {
                get {
                    return ((ShoppingItemTagRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_ShoppingItemTag"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_ShoppingItemTag"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ListRow ListRowByFK_ShoppingItem_ShoppingList {
                get {
                    return ((ListRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_ShoppingList"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_ShoppingList"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ListRow ListRowByFK_ShoppingItem_ShoppingTrip {
                get {
                    return ((ListRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_ShoppingTrip"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_ShoppingTrip"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public UnitsRow UnitsRow {
                get {
                    return ((UnitsRow)(this.GetParentRow(this.Table.ParentRelations["FK_ShoppingItem_Units"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ShoppingItem_Units"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsPurchasedDateNull() {
                return this.IsNull(this.tableShoppingItem.PurchasedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetPurchasedDateNull() {
                this[this.tableShoppingItem.PurchasedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public bool IsReturnedDateNull() {
                return this.IsNull(this.tableShoppingItem.ReturnedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void SetReturnedDateNull() {
                this[this.tableShoppingItem.ReturnedDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ShoppingItemViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable, ShopMgrTable {
            
                        public bool FillingTable;
            
            private global::System.Data.DataColumn columnItemID;
            
            private global::System.Data.DataColumn columnBuyOnline;
            
            private global::System.Data.DataColumn columnCoupon;
            
            private global::System.Data.DataColumn columnDeleted;
            
            private global::System.Data.DataColumn columnDepartmentNotes;
            
            private global::System.Data.DataColumn columnListID;
            
            private global::System.Data.DataColumn columnListLineage;
            
            private global::System.Data.DataColumn columnListName;
            
            private global::System.Data.DataColumn columnListNotes;
            
            private global::System.Data.DataColumn columnListTypeID;
            
            private global::System.Data.DataColumn columnPrice;
            
            private global::System.Data.DataColumn columnPricePaid;
            
            private global::System.Data.DataColumn columnBrandTypeID;
            
            private global::System.Data.DataColumn columnBrandTypeName;
            
            private global::System.Data.DataColumn columnProductName;
            
            private global::System.Data.DataColumn columnBrandTypeNotes;
            
            private global::System.Data.DataColumn columnProduct_PicturePath;
            
            private global::System.Data.DataColumn columnProduct_PriceNotes;
            
            private global::System.Data.DataColumn columnProductID;
            
            private global::System.Data.DataColumn columnProductNotes;
            
            private global::System.Data.DataColumn columnProduct_ResearchNeeded;
            
            private global::System.Data.DataColumn columnProduct_ResearchNotes;
            
            private global::System.Data.DataColumn columnProduct_SeasonalAutoAddItem;
            
            private global::System.Data.DataColumn columnProduct_SeasonalEmailMe;
            
            private global::System.Data.DataColumn columnProduct_SeasonalNotes;
            
            private global::System.Data.DataColumn columnProduct_SeasonRemindDate;
            
            private global::System.Data.DataColumn columnProjectID;
            
            private global::System.Data.DataColumn columnPurchasedDate;
            
            private global::System.Data.DataColumn columnQuantity;
            
            private global::System.Data.DataColumn columnReturnItem;
            
            private global::System.Data.DataColumn columnReturnedDate;
            
            private global::System.Data.DataColumn columnSellerID;
            
            private global::System.Data.DataColumn columnSellerDeptID;
            
            private global::System.Data.DataColumn columnSellerDeptName;
            
            private global::System.Data.DataColumn columnSellerDeptLineage;
            
            private global::System.Data.DataColumn columnSellerName;
            
            private global::System.Data.DataColumn columnSellerIsOnline;
            
            private global::System.Data.DataColumn columnSellerNotes;
            
            private global::System.Data.DataColumn columnShoppingItemNotes;
            
            private global::System.Data.DataColumn columnTripID;
            
            private global::System.Data.DataColumn columnTagName;
            
            private global::System.Data.DataColumn columnTagID;
            
            private global::System.Data.DataColumn columnTripName;
            
            private global::System.Data.DataColumn columnTripNotes;
            
            private global::System.Data.DataColumn columnUnitID;
            
            private global::System.Data.DataColumn columnUnitName;

			public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
				if (pFilterExpression.Length == 0) {
					return this.Select("Deleted = 'False'");
				}
				return this.Select(pFilterExpression + " AND Deleted = 'False'");
			}
			
			/// <summary>
			/// Selects all items in Trip that are not deleted, or that were purchased or returned
			/// </summary>
			public global::System.Data.DataRow[] Select_InTrip(int pTripID, string pFilterExpression) {
				string strCriteria = "TripID = '" + pTripID.ToString() + "' AND (Deleted = false OR (Deleted = true AND (NOT(PurchasedDate Is Null) OR NOT(ReturnedDate Is Null))))";
				if (pFilterExpression.Length == 0) {
					return this.Select(strCriteria);
				}
				return this.Select(pFilterExpression + " AND " + strCriteria);
			}
			public global::System.Data.DataRow[] Select_InList(int pListID, string pFilterExpression) {
				string strCriteria = "(ListID = '" + pListID.ToString() + "' AND TripID = '" + 1.ToString() + "')";
				if (pFilterExpression.Length == 0) {
					return this.Select_NonDeleted(strCriteria);
				}
				return this.Select_NonDeleted(pFilterExpression + " AND " + strCriteria);
			}

			public ShoppingItemViewRow FindByItemID(int ItemID) {
				ShoppingItemViewRow[] rowsFound = (ShoppingItemViewRow[])this.Select(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + ItemID.ToString() + "'");
				if (rowsFound.Length == 0) {
					return null;
				}
				return rowsFound[0];
			}
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ShoppingItemViewDataTable() {
                this.TableName = "ShoppingItemView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal ShoppingItemViewDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected ShoppingItemViewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ItemIDColumn {
                get {
                    return this.columnItemID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BuyOnlineColumn {
                get {
                    return this.columnBuyOnline;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CouponColumn {
                get {
                    return this.columnCoupon;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DepartmentNotesColumn {
                get {
                    return this.columnDepartmentNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ListIDColumn {
                get {
                    return this.columnListID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ListLineageColumn {
                get {
                    return this.columnListLineage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ListNameColumn {
                get {
                    return this.columnListName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ListNotesColumn {
                get {
                    return this.columnListNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ListTypeIDColumn {
                get {
                    return this.columnListTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PricePaidColumn {
                get {
                    return this.columnPricePaid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BrandTypeIDColumn {
                get {
                    return this.columnBrandTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BrandTypeNameColumn {
                get {
                    return this.columnBrandTypeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BrandTypeNotesColumn {
                get {
                    return this.columnBrandTypeNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_PicturePathColumn {
                get {
                    return this.columnProduct_PicturePath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_PriceNotesColumn {
                get {
                    return this.columnProduct_PriceNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ProductNotesColumn {
                get {
                    return this.columnProductNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_ResearchNeededColumn {
                get {
                    return this.columnProduct_ResearchNeeded;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_ResearchNotesColumn {
                get {
                    return this.columnProduct_ResearchNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_SeasonalAutoAddItemColumn {
                get {
                    return this.columnProduct_SeasonalAutoAddItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_SeasonalEmailMeColumn {
                get {
                    return this.columnProduct_SeasonalEmailMe;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_SeasonalNotesColumn {
                get {
                    return this.columnProduct_SeasonalNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Product_SeasonRemindDateColumn {
                get {
                    return this.columnProduct_SeasonRemindDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ProjectIDColumn {
                get {
                    return this.columnProjectID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PurchasedDateColumn {
                get {
                    return this.columnPurchasedDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ReturnItemColumn {
                get {
                    return this.columnReturnItem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ReturnedDateColumn {
                get {
                    return this.columnReturnedDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerIDColumn {
                get {
                    return this.columnSellerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerDeptIDColumn {
                get {
                    return this.columnSellerDeptID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerDeptNameColumn {
                get {
                    return this.columnSellerDeptName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerDeptLineageColumn {
                get {
                    return this.columnSellerDeptLineage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerNameColumn {
                get {
                    return this.columnSellerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerIsOnlineColumn {
                get {
                    return this.columnSellerIsOnline;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerNotesColumn {
                get {
                    return this.columnSellerNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn ShoppingItemNotesColumn {
                get {
                    return this.columnShoppingItemNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TripIDColumn {
                get {
                    return this.columnTripID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TagNameColumn {
                get {
                    return this.columnTagName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TagIDColumn {
                get {
                    return this.columnTagID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TripNameColumn {
                get {
                    return this.columnTripName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn TripNotesColumn {
                get {
                    return this.columnTripNotes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UnitIDColumn {
                get {
                    return this.columnUnitID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UnitNameColumn {
                get {
                    return this.columnUnitName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public ShoppingItemViewRow this[int index] {
                get {
                    return ((ShoppingItemViewRow)(this.Rows[index]));
                }
            }
            
            public event ShoppingItemViewRowChangeEventHandler ShoppingItemViewRowChanging;
            
            public event ShoppingItemViewRowChangeEventHandler ShoppingItemViewRowChanged;
            
            public event ShoppingItemViewRowChangeEventHandler ShoppingItemViewRowDeleting;
            
            public event ShoppingItemViewRowChangeEventHandler ShoppingItemViewRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddShoppingItemViewRow(ShoppingItemViewRow row) {
                this.Rows.Add(row);
            }
        }
    }
}
