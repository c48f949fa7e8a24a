/*
 * Defines a flat, 46-column in-memory table whose rows join shopping item, list, product, brand
 * type, seller, trip, tag and unit fields, plus typed rows for the tag, trip and unit tables.
 * InitClass builds the columns and their null, length and read-only rules. InitVars rebinds the
 * cached column fields by name after cloning. Rows the table creates come back through
 * NewRowFromBuilder, so they are typed, and row events are re-raised as typed events after the
 * base handlers run. Each row class pairs typed accessors with EndEdit_UpdateDB, which commits the
 * edit, hands the row to a shared table adapter and reports failure as false.
 */
namespace ShopMgr {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LifeMgrDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ShoppingItemViewDataTable : global::System.Data.DataTable, LifeMgrDataSet.ShopMgrTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds and attaches a row in one call. A typed row is taken from NewRow, all 46
            /// values go into ItemArray in one assignment, and the row is appended to Rows.
            /// ItemArray is positional, so this array must list values in the exact order InitClass
            /// adds the columns. Swapping two parameters of the same type, such as ListID and
            /// ListTypeID, would store each value in the other's column without any error. The
            /// returned row is the one now held by the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemViewRow AddShoppingItemViewRow(int ItemID, bool BuyOnline, bool Coupon, bool Deleted, string DepartmentNotes, int ListID, string ListLineage, string ListName, string ListNotes, int ListTypeID, decimal Price, decimal PricePaid, int BrandTypeID, string BrandTypeName, string ProductName, string BrandTypeNotes, string Product_PicturePath, string Product_PriceNotes, int ProductID, string ProductNotes, bool Product_ResearchNeeded, string Product_ResearchNotes, bool Product_SeasonalAutoAddItem, bool Product_SeasonalEmailMe, string Product_SeasonalNotes, System.DateTime Product_SeasonRemindDate, int ProjectID, System.DateTime PurchasedDate, int Quantity, bool ReturnItem, System.DateTime ReturnedDate, int SellerID, int SellerDeptID, string SellerDeptName, string SellerDeptLineage, string SellerName, bool SellerIsOnline, string SellerNotes, string ShoppingItemNotes, int TripID, string TagName, int TagID, string TripName, string TripNotes, int UnitID, string UnitName) {
                // NewRow only creates a detached row with this table's schema. The cast holds
                // because NewRowFromBuilder below makes ShoppingItemViewRow instances.
                ShoppingItemViewRow rowShoppingItemViewRow = ((ShoppingItemViewRow)(this.NewRow()));
                // Element i of this array fills column i. An array longer than the table's column
                // count makes the ItemArray assignment throw.
                object[] columnValuesArray = new object[] {
                        ItemID,
                        BuyOnline,
                        Coupon,
                        Deleted,
                        DepartmentNotes,
                        ListID,
                        ListLineage,
                        ListName,
                        ListNotes,
                        ListTypeID,
                        Price,
                        PricePaid,
                        BrandTypeID,
                        BrandTypeName,
                        ProductName,
                        BrandTypeNotes,
                        Product_PicturePath,
                        Product_PriceNotes,
                        ProductID,
                        ProductNotes,
                        Product_ResearchNeeded,
                        Product_ResearchNotes,
                        Product_SeasonalAutoAddItem,
                        Product_SeasonalEmailMe,
                        Product_SeasonalNotes,
                        Product_SeasonRemindDate,
                        ProjectID,
                        PurchasedDate,
                        Quantity,
                        ReturnItem,
                        ReturnedDate,
                        SellerID,
                        SellerDeptID,
                        SellerDeptName,
                        SellerDeptLineage,
                        SellerName,
                        SellerIsOnline,
                        SellerNotes,
                        ShoppingItemNotes,
                        TripID,
                        TagName,
                        TagID,
                        TripName,
                        TripNotes,
                        UnitID,
                        UnitName};
                // The values are set while the row is still detached, so none of them is checked
                // against AllowDBNull until Rows.Add.
                rowShoppingItemViewRow.ItemArray = columnValuesArray;
                // Rows.Add attaches the row and checks the non-null rules from InitClass. A null
                // for SellerName, SellerNotes or ShoppingItemNotes, the string columns marked
                // AllowDBNull = false, leaves that column empty, so Add throws and the row is not
                // added.
                this.Rows.Add(rowShoppingItemViewRow);
                return rowShoppingItemViewRow;
            }

            /// <summary>
            /// Lets foreach run straight over the table. It yields the entries of Rows, which for
            /// this table are ShoppingItemViewRow objects typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone obtains the new table through CreateInstance and copies the schema, but
            /// no rows. InitVars then looks up each column field by name in the clone's own
            /// Columns, so the clone's typed members use the clone's columns and not this table's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ShoppingItemViewDataTable cln = ((ShoppingItemViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when it needs an empty table of the same type, as in Clone.
            /// Returning the derived type is what lets the cast in Clone succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ShoppingItemViewDataTable();
            }

            /// <summary>
            /// Refreshes every cached column field from Columns by name. The string indexer of
            /// DataColumnCollection returns null for a name it does not hold. A column renamed in
            /// InitClass but not here would leave its field null for any code that reads it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemID = base.Columns["ItemID"];
                this.columnBuyOnline = base.Columns["BuyOnline"];
                this.columnCoupon = base.Columns["Coupon"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnDepartmentNotes = base.Columns["DepartmentNotes"];
                this.columnListID = base.Columns["ListID"];
                this.columnListLineage = base.Columns["ListLineage"];
                this.columnListName = base.Columns["ListName"];
                this.columnListNotes = base.Columns["ListNotes"];
                this.columnListTypeID = base.Columns["ListTypeID"];
                this.columnPrice = base.Columns["Price"];
                this.columnPricePaid = base.Columns["PricePaid"];
                this.columnBrandTypeID = base.Columns["BrandTypeID"];
                this.columnBrandTypeName = base.Columns["BrandTypeName"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnBrandTypeNotes = base.Columns["BrandTypeNotes"];
                this.columnProduct_PicturePath = base.Columns["Product_PicturePath"];
                this.columnProduct_PriceNotes = base.Columns["Product_PriceNotes"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnProductNotes = base.Columns["ProductNotes"];
                this.columnProduct_ResearchNeeded = base.Columns["Product_ResearchNeeded"];
                this.columnProduct_ResearchNotes = base.Columns["Product_ResearchNotes"];
                this.columnProduct_SeasonalAutoAddItem = base.Columns["Product_SeasonalAutoAddItem"];
                this.columnProduct_SeasonalEmailMe = base.Columns["Product_SeasonalEmailMe"];
                this.columnProduct_SeasonalNotes = base.Columns["Product_SeasonalNotes"];
                this.columnProduct_SeasonRemindDate = base.Columns["Product_SeasonRemindDate"];
                this.columnProjectID = base.Columns["ProjectID"];
                this.columnPurchasedDate = base.Columns["PurchasedDate"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnReturnItem = base.Columns["ReturnItem"];
                this.columnReturnedDate = base.Columns["ReturnedDate"];
                this.columnSellerID = base.Columns["SellerID"];
                this.columnSellerDeptID = base.Columns["SellerDeptID"];
                this.columnSellerDeptName = base.Columns["SellerDeptName"];
                this.columnSellerDeptLineage = base.Columns["SellerDeptLineage"];
                this.columnSellerName = base.Columns["SellerName"];
                this.columnSellerIsOnline = base.Columns["SellerIsOnline"];
                this.columnSellerNotes = base.Columns["SellerNotes"];
                this.columnShoppingItemNotes = base.Columns["ShoppingItemNotes"];
                this.columnTripID = base.Columns["TripID"];
                this.columnTagName = base.Columns["TagName"];
                this.columnTagID = base.Columns["TagID"];
                this.columnTripName = base.Columns["TripName"];
                this.columnTripNotes = base.Columns["TripNotes"];
                this.columnUnitID = base.Columns["UnitID"];
                this.columnUnitName = base.Columns["UnitName"];
            }

            /// <summary>
            /// Builds the schema from nothing. Each column is created with its CLR type and
            /// MappingType.Element, which writes it as a child element in XML, then added to
            /// Columns in this fixed order and afterwards given its rules. The order of the Add
            /// calls is the order AddShoppingItemViewRow's value array depends on, so inserting or
            /// moving a column here requires the same change there. ItemID, the flags and most IDs
            /// are value-typed columns that the rules below also make non-nullable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnBuyOnline = new global::System.Data.DataColumn("BuyOnline", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuyOnline);
                this.columnCoupon = new global::System.Data.DataColumn("Coupon", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoupon);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnDepartmentNotes = new global::System.Data.DataColumn("DepartmentNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentNotes);
                this.columnListID = new global::System.Data.DataColumn("ListID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListID);
                this.columnListLineage = new global::System.Data.DataColumn("ListLineage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListLineage);
                this.columnListName = new global::System.Data.DataColumn("ListName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListName);
                this.columnListNotes = new global::System.Data.DataColumn("ListNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListNotes);
                this.columnListTypeID = new global::System.Data.DataColumn("ListTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListTypeID);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnPricePaid = new global::System.Data.DataColumn("PricePaid", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPricePaid);
                this.columnBrandTypeID = new global::System.Data.DataColumn("BrandTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandTypeID);
                this.columnBrandTypeName = new global::System.Data.DataColumn("BrandTypeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandTypeName);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnBrandTypeNotes = new global::System.Data.DataColumn("BrandTypeNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandTypeNotes);
                this.columnProduct_PicturePath = new global::System.Data.DataColumn("Product_PicturePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_PicturePath);
                this.columnProduct_PriceNotes = new global::System.Data.DataColumn("Product_PriceNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_PriceNotes);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnProductNotes = new global::System.Data.DataColumn("ProductNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductNotes);
                this.columnProduct_ResearchNeeded = new global::System.Data.DataColumn("Product_ResearchNeeded", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_ResearchNeeded);
                this.columnProduct_ResearchNotes = new global::System.Data.DataColumn("Product_ResearchNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_ResearchNotes);
                this.columnProduct_SeasonalAutoAddItem = new global::System.Data.DataColumn("Product_SeasonalAutoAddItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_SeasonalAutoAddItem);
                this.columnProduct_SeasonalEmailMe = new global::System.Data.DataColumn("Product_SeasonalEmailMe", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_SeasonalEmailMe);
                this.columnProduct_SeasonalNotes = new global::System.Data.DataColumn("Product_SeasonalNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_SeasonalNotes);
                this.columnProduct_SeasonRemindDate = new global::System.Data.DataColumn("Product_SeasonRemindDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct_SeasonRemindDate);
                this.columnProjectID = new global::System.Data.DataColumn("ProjectID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectID);
                this.columnPurchasedDate = new global::System.Data.DataColumn("PurchasedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchasedDate);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnReturnItem = new global::System.Data.DataColumn("ReturnItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnItem);
                this.columnReturnedDate = new global::System.Data.DataColumn("ReturnedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnedDate);
                this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerID);
                this.columnSellerDeptID = new global::System.Data.DataColumn("SellerDeptID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerDeptID);
                this.columnSellerDeptName = new global::System.Data.DataColumn("SellerDeptName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerDeptName);
                this.columnSellerDeptLineage = new global::System.Data.DataColumn("SellerDeptLineage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerDeptLineage);
                this.columnSellerName = new global::System.Data.DataColumn("SellerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerName);
                this.columnSellerIsOnline = new global::System.Data.DataColumn("SellerIsOnline", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerIsOnline);
                this.columnSellerNotes = new global::System.Data.DataColumn("SellerNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerNotes);
                this.columnShoppingItemNotes = new global::System.Data.DataColumn("ShoppingItemNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShoppingItemNotes);
                this.columnTripID = new global::System.Data.DataColumn("TripID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTripID);
                this.columnTagName = new global::System.Data.DataColumn("TagName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTagName);
                this.columnTagID = new global::System.Data.DataColumn("TagID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTagID);
                this.columnTripName = new global::System.Data.DataColumn("TripName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTripName);
                this.columnTripNotes = new global::System.Data.DataColumn("TripNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTripNotes);
                this.columnUnitID = new global::System.Data.DataColumn("UnitID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitID);
                this.columnUnitName = new global::System.Data.DataColumn("UnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitName);
                // The rules are set only after every column exists. AllowDBNull = false marks the
                // columns Rows.Add refuses to leave as DBNull: ItemID, the item flags, ListID,
                // PricePaid, BrandTypeID, ProjectID, Quantity, ReturnItem, SellerID, SellerName,
                // SellerIsOnline, SellerNotes, ShoppingItemNotes, TripID and UnitID.
                this.columnItemID.AllowDBNull = false;
                this.columnBuyOnline.AllowDBNull = false;
                this.columnCoupon.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                // 2147483647 is int.MaxValue, so the notes-style columns have no practical length
                // cap. Names such as ListName, SellerName, TagName, TripName and UnitName are
                // capped at 50 characters, and storing a longer string throws.
                this.columnDepartmentNotes.MaxLength = 2147483647;
                this.columnListID.AllowDBNull = false;
                this.columnListLineage.MaxLength = 1000;
                this.columnListName.MaxLength = 50;
                this.columnListNotes.MaxLength = 2147483647;
                // Price, SellerDeptID, SellerDeptName and SellerDeptLineage are read-only, so code
                // editing rows of this table must not assign to them.
                this.columnPrice.ReadOnly = true;
                this.columnPricePaid.AllowDBNull = false;
                this.columnBrandTypeID.AllowDBNull = false;
                this.columnBrandTypeName.MaxLength = 100;
                this.columnProductName.MaxLength = 100;
                this.columnBrandTypeNotes.MaxLength = 2147483647;
                // Product_PicturePath allows up to 200 characters, and SellerDeptLineage below
                // allows 250, against 1000 for ListLineage.
                this.columnProduct_PicturePath.MaxLength = 200;
                this.columnProduct_PriceNotes.MaxLength = 2147483647;
                this.columnProductNotes.MaxLength = 2147483647;
                this.columnProduct_ResearchNotes.MaxLength = 2147483647;
                this.columnProduct_SeasonalNotes.MaxLength = 2147483647;
                this.columnProjectID.AllowDBNull = false;
                this.columnQuantity.AllowDBNull = false;
                this.columnReturnItem.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
                this.columnSellerDeptID.ReadOnly = true;
                this.columnSellerDeptName.ReadOnly = true;
                this.columnSellerDeptName.MaxLength = 50;
                this.columnSellerDeptLineage.ReadOnly = true;
                this.columnSellerDeptLineage.MaxLength = 250;
                this.columnSellerName.AllowDBNull = false;
                this.columnSellerName.MaxLength = 50;
                this.columnSellerIsOnline.AllowDBNull = false;
                this.columnSellerNotes.AllowDBNull = false;
                this.columnSellerNotes.MaxLength = 2147483647;
                this.columnShoppingItemNotes.AllowDBNull = false;
                this.columnShoppingItemNotes.MaxLength = 2147483647;
                this.columnTripID.AllowDBNull = false;
                this.columnTagName.MaxLength = 50;
                this.columnTripName.MaxLength = 50;
                this.columnTripNotes.MaxLength = 2147483647;
                this.columnUnitID.AllowDBNull = false;
                this.columnUnitName.MaxLength = 50;
            }

            /// <summary>
            /// Same as NewRow but already typed. The row stays detached until it is passed to
            /// Rows.Add, so its values can be filled in first, and the non-null checks happen only
            /// on Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemViewRow NewShoppingItemViewRow() {
                return ((ShoppingItemViewRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable routes row creation here, including NewRow. That is why the casts in
            /// AddShoppingItemViewRow, NewShoppingItemViewRow and the event overrides hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShoppingItemViewRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class this table uses. DataTable relies on it when it
            /// builds typed row arrays, such as the ones Select returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ShoppingItemViewRow);
            }
            /// <summary>
            /// Runs the base handling first, so plain RowChanged subscribers hear of the change
            /// before ShoppingItemViewRowChanged subscribers. The typed event is raised only when
            /// it has a handler, which avoids invoking a null delegate. e.Action carries the kind
            /// of change, such as add, change or commit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ShoppingItemViewRowChanged != null)) {
                    this.ShoppingItemViewRowChanged(this, new ShoppingItemViewRowChangeEvent(((ShoppingItemViewRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a change is applied. A handler on either event can throw to stop the
            /// change, and the exception then reaches the code that made it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ShoppingItemViewRowChanging != null)) {
                    this.ShoppingItemViewRowChanging(this, new ShoppingItemViewRowChangeEvent(((ShoppingItemViewRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after Delete, when the row is in the Deleted state. Reading its current
            /// values then throws, so handlers that need its data must ask for
            /// DataRowVersion.Original.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ShoppingItemViewRowDeleted != null)) {
                    this.ShoppingItemViewRowDeleted(this, new ShoppingItemViewRowChangeEvent(((ShoppingItemViewRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before the row is marked deleted, while its current values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ShoppingItemViewRowDeleting != null)) {
                    this.ShoppingItemViewRowDeleting(this, new ShoppingItemViewRowChangeEvent(((ShoppingItemViewRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes and detaches the row at once instead of leaving it in the
            /// Deleted state. As a result, no pending delete remains for a data adapter to send.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveShoppingItemViewRow(ShoppingItemViewRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Describes this table for XML schema consumers. The returned complex type is a
            /// sequence of any elements from the XSD namespace followed by diffgram content, with
            /// two fixed attributes naming the data set namespace and this table type. As a side
            /// effect it makes sure the data set's own schema is in xs. It adds that schema unless
            /// xs already holds one for the same target namespace that compares equal byte for byte
            /// when both are written out.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh data set is created here only to read its Namespace and its serializable
                // schema.
                LifeMgrDataSet ds = new LifeMgrDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 with MaxOccurs decimal.MaxValue makes the XSD-namespace wildcard
                // optional and unbounded. The diffgram wildcard below sets MinOccurs 1 and keeps
                // the default MaxOccurs of 1, so it must appear exactly once. Lax processing
                // validates matched content only when a schema for it is known.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed values record, in the type itself, the data set namespace and the
                // table type name this schema belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ShoppingItemViewDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // When xs has no schema for the target namespace, the comparison is skipped
                // entirely and the schema is added at the end.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // The data set's schema is written once into s1. Each candidate for the same
                    // namespace is written into s2, which SetLength(0) clears first so bytes from
                    // a longer earlier candidate cannot linger. Lengths are compared before any
                    // bytes so that candidates of a different size are skipped cheaply.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The empty-bodied loop advances both streams together while their
                                // bytes agree. It stops at the end of s1 or right after the first
                                // differing pair.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 counts as a match, so the schema is not
                                // added a second time. The early return still runs the finally
                                // block that closes both streams.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // No candidate matched, including when the namespace held only different schemas.
                // In that case xs can end up with more than one schema for this namespace.
                xs.Add(dsSchema);
                return type;
            }

            /// <summary>
            /// Explicit implementation of ShopMgrTable.Select, so code that holds the table only
            /// through that interface can filter it. The expression uses DataTable filter syntax,
            /// and a malformed one throws from base.Select.
            /// </summary>
            global::System.Data.DataRow[] LifeMgrDataSet.ShopMgrTable.Select(string filterExpression) {
                return base.Select(filterExpression);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ShoppingItemTagRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cast once in the constructor. Every accessor reaches its column
            /// object through it.
            /// </summary>
            private ShoppingItemTagDataTable tableShoppingItemTag;

            /// <summary>
            /// Commits the pending edit and then writes the row through the shared
            /// gShoppingItemTagTableAdapter. EndEdit runs outside the try, so constraint errors it
            /// raises reach the caller. Any exception from Update is logged and turned into false,
            /// so callers must check the result. True only means Update returned without throwing.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                EndEdit();
                try {
                    ShopMgr.DB.GlobalDBaccess.gShoppingItemTagTableAdapter.Update(this);
                    return true;
                }
                catch (global::System.Exception e) {
                    Log.LogException(e);
                    return false;
                }
            }


            /// <summary>
            /// Rows are created by the owning table, which supplies the builder. The constructor
            /// requires that table to be a ShoppingItemTagDataTable, because it caches the cast
            /// Table for the accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShoppingItemTagRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShoppingItemTag = ((ShoppingItemTagDataTable)(this.Table));
            }

            /// <summary>
            /// The getters cast the stored object directly. A DBNull in TagID, TagName or Deleted
            /// therefore throws a plain InvalidCastException; only DeletedDate wraps that case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TagID {
                get {
                    return ((int)(this[this.tableShoppingItemTag.TagIDColumn]));
                }
                set {
                    this[this.tableShoppingItemTag.TagIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TagName {
                get {
                    return ((string)(this[this.tableShoppingItemTag.TagNameColumn]));
                }
                set {
                    this[this.tableShoppingItemTag.TagNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableShoppingItemTag.DeletedColumn]));
                }
                set {
                    this[this.tableShoppingItemTag.DeletedColumn] = value;
                }
            }

            /// <summary>
            /// Reading DeletedDate while it holds DBNull turns the InvalidCastException into a
            /// StrongTypingException that names the table and column. Check IsDeletedDateNull
            /// before reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItemTag.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'ShoppingItemTag\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemTag.DeletedDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableShoppingItemTag.DeletedDateColumn);
            }

            /// <summary>
            /// This is the only way to clear the date, because the DeletedDate setter takes a
            /// non-nullable DateTime and cannot store DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableShoppingItemTag.DeletedDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns the ShoppingItem rows linked to this tag as children through
            /// FK_ShoppingItem_ShoppingItemTag. If the table has no relation of that name,
            /// ChildRelations returns null and an empty array comes back instead of an exception.
            /// When the relation exists but no child matches, the result is also empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemRow[] GetShoppingItemRows() {
                if ((this.Table.ChildRelations["FK_ShoppingItem_ShoppingItemTag"] == null)) {
                    return new ShoppingItemRow[0];
                }
                else {
                    return ((ShoppingItemRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ShoppingItem_ShoppingItemTag"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ShoppingTripRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning trip table, cached by the constructor so the accessors need no cast on
            /// each call.
            /// </summary>
            private ShoppingTripDataTable tableShoppingTrip;

            /// <summary>
            /// Follows the same commit-then-write pattern with gShoppingTripTableAdapter. After a
            /// false result the edit is still committed in memory, even though the database write
            /// failed. The failure is visible only in the log and the return value.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                EndEdit();
                try {
                    ShopMgr.DB.GlobalDBaccess.gShoppingTripTableAdapter.Update(this);
                    return true;
                }
                catch (global::System.Exception e) {
                    Log.LogException(e);
                    return false;
                }
            }


            /// <summary>
            /// Requires the row's table to be a ShoppingTripDataTable, since the cast result is
            /// kept for every accessor below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShoppingTripRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShoppingTrip = ((ShoppingTripDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TripID {
                get {
                    return ((int)(this[this.tableShoppingTrip.TripIDColumn]));
                }
                set {
                    this[this.tableShoppingTrip.TripIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TripName {
                get {
                    return ((string)(this[this.tableShoppingTrip.TripNameColumn]));
                }
                set {
                    this[this.tableShoppingTrip.TripNameColumn] = value;
                }
            }

            /// <summary>
            /// Description and Notes are cast straight to string, so a DBNull value throws
            /// InvalidCastException. Callers can test the column with IsNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableShoppingTrip.DescriptionColumn]));
                }
                set {
                    this[this.tableShoppingTrip.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Notes {
                get {
                    return ((string)(this[this.tableShoppingTrip.NotesColumn]));
                }
                set {
                    this[this.tableShoppingTrip.NotesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableShoppingTrip.DeletedColumn]));
                }
                set {
                    this[this.tableShoppingTrip.DeletedColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull handling as the tag row: a null date surfaces as a StrongTypingException
            /// naming ShoppingTrip, so test IsDeletedDateNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingTrip.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'ShoppingTrip\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingTrip.DeletedDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableShoppingTrip.DeletedDateColumn);
            }

            /// <summary>
            /// Stores DBNull, which the DateTime-typed setter cannot express.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableShoppingTrip.DeletedDateColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class UnitsRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning units table, set once by the constructor and read by every accessor.
            /// </summary>
            private UnitsDataTable tableUnits;

            /// <summary>
            /// Commits the edit and writes the row through gUnitsTableAdapter. Errors from EndEdit
            /// propagate to the caller, while errors from Update are logged and reported as false.
            /// </summary>
            public bool EndEdit_UpdateDB() {
                EndEdit();
                try {
                    ShopMgr.DB.GlobalDBaccess.gUnitsTableAdapter.Update(this);
                    return true;
                }
                catch (global::System.Exception e) {
                    Log.LogException(e);
                    return false;
                }
            }


            /// <summary>
            /// Caches Table cast to UnitsDataTable, so this row must belong to a units table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal UnitsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUnits = ((UnitsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UnitID {
                get {
                    return ((int)(this[this.tableUnits.UnitIDColumn]));
                }
                set {
                    this[this.tableUnits.UnitIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitName {
                get {
                    return ((string)(this[this.tableUnits.UnitNameColumn]));
                }
                set {
                    this[this.tableUnits.UnitNameColumn] = value;
                }
            }

            /// <summary>
            /// UnitName and UnitNotes are cast straight to string, so a DBNull in either throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitNotes {
                get {
                    return ((string)(this[this.tableUnits.UnitNotesColumn]));
                }
                set {
                    this[this.tableUnits.UnitNotesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableUnits.DeletedColumn]));
                }
                set {
                    this[this.tableUnits.DeletedColumn] = value;
                }
            }

            /// <summary>
            /// A DBNull date raises StrongTypingException naming the Units table; IsDeletedDateNull
            /// avoids it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnits.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'Units\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableUnits.DeletedDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableUnits.DeletedDateColumn);
            }

            /// <summary>
            /// Clears the deleted date by storing DBNull, since the setter accepts only a DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableUnits.DeletedDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns the SellerBrandTypeUnit child rows linked to this unit through
            /// FK_SellerBrandTypeUnitPrice_Units. If no relation of that name is registered, an
            /// empty array comes back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerBrandTypeUnitRow[] GetSellerBrandTypeUnitRows() {
                if ((this.Table.ChildRelations["FK_SellerBrandTypeUnitPrice_Units"] == null)) {
                    return new SellerBrandTypeUnitRow[0];
                }
                else {
                    return ((SellerBrandTypeUnitRow[])(base.GetChildRows(this.Table.ChildRelations["FK_SellerBrandTypeUnitPrice_Units"])));
                }
            }
        }
    }
}
