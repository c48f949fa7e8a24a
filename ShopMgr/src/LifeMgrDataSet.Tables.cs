// The typed DataSet's own members, its helper types and the DataTable classes that the other
// LifeMgrDataSet files lack (the existing parts: LifeMgrDataSet.cs, .Designer.cs, .ShoppingItem.Designer.cs,
// .ShoppingItemViewTable.cs, .LookupRows.Designer.cs, .ViewRows.Designer.cs).
#pragma warning disable 1591

namespace ShopMgr {
    
    public partial class LifeMgrDataSet : global::System.Data.DataSet {

        /// <summary>
        /// One field per table. InitClass assigns each exactly once and adds it to Tables, and the
        /// properties below return that same instance every time, so all code using one
        /// LifeMgrDataSet shares a single table object together with its events and its
        /// FillingTable and AddingNewRecord flags.
        /// </summary>
        private BrandDataTable tableBrand;
        private BrandTypeDataTable tableBrandType;
        private DBChangeLogDataTable tableDBChangeLog;
        private DepartmentDataTable tableDepartment;
        private DeptLocalizationDataTable tableDeptLocalization;
        private GiftCardDataTable tableGiftCard;
        private LanguageDataTable tableLanguage;
        private ListDataTable tableList;
        private ListSellerDataTable tableListSeller;
        private ListTypeDataTable tableListType;
        private ProductDataTable tableProduct;
        private ProjectDataTable tableProject;
        private SellerDataTable tableSeller;
        private SellerAisleDataTable tableSellerAisle;
        private SellerBrandTypeUnitDataTable tableSellerBrandTypeUnit;
        private SellerDeptAisleDataTable tableSellerDeptAisle;
        private SellerProductCustomDeptDataTable tableSellerProductCustomDept;
        private ShoppingItemDataTable tableShoppingItem;
        private ShoppingItemTagDataTable tableShoppingItemTag;
        private ShoppingTripDataTable tableShoppingTrip;
        private UnitsDataTable tableUnits;
        /// <summary>
        /// The view tables, from ShoppingItemView through SellerDeptAisleView, are members of the
        /// set like the others, but no relation in InitClass names any of their columns, so their
        /// rows have no parent or child rows.
        /// </summary>
        private ShoppingItemViewDataTable tableShoppingItemView;
        private ProductViewDataTable tableProductView;
        private BrandTypeViewDataTable tableBrandTypeView;
        private SellerDeptAisleViewDataTable tableSellerDeptAisleView;

        /// <summary>
        /// Builds the schema: every table and the relations between them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LifeMgrDataSet() {
            // BeginInit and EndInit bracket the whole schema build, so the tables, the relations
            // and the EnforceConstraints setting are all in place before the constructor returns
            // and before any row can be added.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Each accessor returns the table that InitClass stored and never creates one, so a
        /// handler attached through one caller is seen by every other caller of the same set.
        /// </summary>
        public BrandDataTable Brand { get { return this.tableBrand; } }
        public BrandTypeDataTable BrandType { get { return this.tableBrandType; } }
        public DBChangeLogDataTable DBChangeLog { get { return this.tableDBChangeLog; } }
        public DepartmentDataTable Department { get { return this.tableDepartment; } }
        public DeptLocalizationDataTable DeptLocalization { get { return this.tableDeptLocalization; } }
        public GiftCardDataTable GiftCard { get { return this.tableGiftCard; } }
        public LanguageDataTable Language { get { return this.tableLanguage; } }
        public ListDataTable List { get { return this.tableList; } }
        public ListSellerDataTable ListSeller { get { return this.tableListSeller; } }
        public ListTypeDataTable ListType { get { return this.tableListType; } }
        public ProductDataTable Product { get { return this.tableProduct; } }
        public ProjectDataTable Project { get { return this.tableProject; } }
        public SellerDataTable Seller { get { return this.tableSeller; } }
        public SellerAisleDataTable SellerAisle { get { return this.tableSellerAisle; } }
        public SellerBrandTypeUnitDataTable SellerBrandTypeUnit { get { return this.tableSellerBrandTypeUnit; } }
        public SellerDeptAisleDataTable SellerDeptAisle { get { return this.tableSellerDeptAisle; } }
        public SellerProductCustomDeptDataTable SellerProductCustomDept { get { return this.tableSellerProductCustomDept; } }
        public ShoppingItemDataTable ShoppingItem { get { return this.tableShoppingItem; } }
        public ShoppingItemTagDataTable ShoppingItemTag { get { return this.tableShoppingItemTag; } }
        public ShoppingTripDataTable ShoppingTrip { get { return this.tableShoppingTrip; } }
        public UnitsDataTable Units { get { return this.tableUnits; } }
        public ShoppingItemViewDataTable ShoppingItemView { get { return this.tableShoppingItemView; } }
        public ProductViewDataTable ProductView { get { return this.tableProductView; } }
        public BrandTypeViewDataTable BrandTypeView { get { return this.tableBrandTypeView; } }
        public SellerDeptAisleViewDataTable SellerDeptAisleView { get { return this.tableSellerDeptAisleView; } }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName, Prefix and Namespace only name the set in its XML form; Select filters,
            // relations and adapters do not use them.
            this.DataSetName = "LifeMgrDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/LifeMgrDataSet.xsd";
            // With EnforceConstraints on, Rows.Add and EndEdit throw when a row repeats a primary
            // key or leaves a non-null column empty. For example, a second SellerDeptAisle row for
            // seller 3 and department 8 is rejected by that table's two-column key.
            this.EnforceConstraints = true;
            // IncludeSchema makes a serialized copy of the set carry its full schema alongside the
            // data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Every table is created and added to Tables before any relation is added, because a
            // DataRelation can only join columns of tables that already belong to this set; the
            // order of the tables among themselves carries no meaning.
            this.tableBrand = new BrandDataTable();
            base.Tables.Add(this.tableBrand);
            this.tableBrandType = new BrandTypeDataTable();
            base.Tables.Add(this.tableBrandType);
            this.tableDBChangeLog = new DBChangeLogDataTable();
            base.Tables.Add(this.tableDBChangeLog);
            this.tableDepartment = new DepartmentDataTable();
            base.Tables.Add(this.tableDepartment);
            this.tableDeptLocalization = new DeptLocalizationDataTable();
            base.Tables.Add(this.tableDeptLocalization);
            this.tableGiftCard = new GiftCardDataTable();
            base.Tables.Add(this.tableGiftCard);
            this.tableLanguage = new LanguageDataTable();
            base.Tables.Add(this.tableLanguage);
            this.tableList = new ListDataTable();
            base.Tables.Add(this.tableList);
            this.tableListSeller = new ListSellerDataTable();
            base.Tables.Add(this.tableListSeller);
            this.tableListType = new ListTypeDataTable();
            base.Tables.Add(this.tableListType);
            this.tableProduct = new ProductDataTable();
            base.Tables.Add(this.tableProduct);
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableSeller = new SellerDataTable();
            base.Tables.Add(this.tableSeller);
            this.tableSellerAisle = new SellerAisleDataTable();
            base.Tables.Add(this.tableSellerAisle);
            this.tableSellerBrandTypeUnit = new SellerBrandTypeUnitDataTable();
            base.Tables.Add(this.tableSellerBrandTypeUnit);
            this.tableSellerDeptAisle = new SellerDeptAisleDataTable();
            base.Tables.Add(this.tableSellerDeptAisle);
            this.tableSellerProductCustomDept = new SellerProductCustomDeptDataTable();
            base.Tables.Add(this.tableSellerProductCustomDept);
            this.tableShoppingItem = new ShoppingItemDataTable();
            base.Tables.Add(this.tableShoppingItem);
            this.tableShoppingItemTag = new ShoppingItemTagDataTable();
            base.Tables.Add(this.tableShoppingItemTag);
            this.tableShoppingTrip = new ShoppingTripDataTable();
            base.Tables.Add(this.tableShoppingTrip);
            this.tableUnits = new UnitsDataTable();
            base.Tables.Add(this.tableUnits);
            // The view tables go into the same Tables collection, so set-wide calls such as Clear
            // or AcceptChanges reach them as well.
            this.tableShoppingItemView = new ShoppingItemViewDataTable();
            base.Tables.Add(this.tableShoppingItemView);
            this.tableProductView = new ProductViewDataTable();
            base.Tables.Add(this.tableProductView);
            this.tableBrandTypeView = new BrandTypeViewDataTable();
            base.Tables.Add(this.tableBrandTypeView);
            this.tableSellerDeptAisleView = new SellerDeptAisleViewDataTable();
            base.Tables.Add(this.tableSellerDeptAisleView);
            // The relations carry no constraints: a table may be filled without its parents.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Department_Department", new global::System.Data.DataColumn[] {this.tableDepartment.DeptIDColumn}, new global::System.Data.DataColumn[] {this.tableDepartment.ParentDepartmentIDColumn}, false));
            // The parent column comes first and the child column second. A Product row's
            // DepartmentID points at Department.DeptID, so GetParentRow over this relation returns
            // the product's department, and a department's GetChildRows returns its products.
            this.Relations.Add(new global::System.Data.DataRelation("FK_Product_Department", new global::System.Data.DataColumn[] {this.tableDepartment.DeptIDColumn}, new global::System.Data.DataColumn[] {this.tableProduct.DepartmentIDColumn}, false));
            // Ties each seller's aisle placement of a department to that department. A department
            // can have at most one child row per seller here, because SellerDeptAisle is keyed on
            // SellerID plus DeptID.
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDeptAisle_Department", new global::System.Data.DataColumn[] {this.tableDepartment.DeptIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerDeptAisle.DeptIDColumn}, false));
            // This relation and the next two tie SellerProductCustomDept to its department,
            // product and seller. DeptID may be DBNull in that table, and a child row with a null
            // DeptID simply has no department parent.
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDepartment_Department", new global::System.Data.DataColumn[] {this.tableDepartment.DeptIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerProductCustomDept.DeptIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDepartment_ProductType", new global::System.Data.DataColumn[] {this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerProductCustomDept.ProductIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDepartment_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerProductCustomDept.SellerIDColumn}, false));
            // A product's brand/types are its child rows over this relation;
            // BrandTypeDataTable.Get_Unique_NewName can limit name uniqueness to exactly these
            // rows, those sharing one ProductID.
            this.Relations.Add(new global::System.Data.DataRelation("FK_BrandType_Product", new global::System.Data.DataColumn[] {this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {this.tableBrandType.ProductIDColumn}, false));
            // SellerBrandTypeUnit rows, a seller's price for a brand/type in a unit, hang from
            // three parents: BrandType here, then Seller and Units.
            // DataSetInterface.Create_New_SellerBrandTypeUnit adds such rows from a purchase.
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerBrandTypeUnit_BrandType", new global::System.Data.DataColumn[] {this.tableBrandType.BrandTypeIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerBrandTypeUnit.BrandTypeIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerBrandTypeUnitPrice_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerBrandTypeUnit.SellerIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerBrandTypeUnitPrice_Units", new global::System.Data.DataColumn[] {this.tableUnits.UnitIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerBrandTypeUnit.UnitIDColumn}, false));
            // This relation and the four after it place each ShoppingItem under its brand/type,
            // seller, tag, list and trip; the list and the trip both point into the List table.
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_BrandType", new global::System.Data.DataColumn[] {this.tableBrandType.BrandTypeIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.BrandTypeIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.SellerIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_ShoppingItemTag", new global::System.Data.DataColumn[] {this.tableShoppingItemTag.TagIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.TagIDColumn}, false));
            // ShoppingListID and ShoppingTripID both refer to List.ListID, so one List row can be
            // the list parent of some items and the trip parent of others; only the relation name
            // tells the two roles apart.
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_ShoppingList", new global::System.Data.DataColumn[] {this.tableList.ListIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.ShoppingListIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_ShoppingTrip", new global::System.Data.DataColumn[] {this.tableList.ListIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.ShoppingTripIDColumn}, false));
            // The unit parent of an item; SellerBrandTypeUnit uses the same Units key through
            // FK_SellerBrandTypeUnitPrice_Units.
            this.Relations.Add(new global::System.Data.DataRelation("FK_ShoppingItem_Units", new global::System.Data.DataColumn[] {this.tableUnits.UnitIDColumn}, new global::System.Data.DataColumn[] {this.tableShoppingItem.UnitIDColumn}, false));
            // ListSeller rows join lists to sellers; this relation and the next end at the two
            // columns that together form that table's key.
            this.Relations.Add(new global::System.Data.DataRelation("FK_ListSeller_List", new global::System.Data.DataColumn[] {this.tableList.ListIDColumn}, new global::System.Data.DataColumn[] {this.tableListSeller.ListIDColumn}, false));
            this.Relations.Add(new global::System.Data.DataRelation("FK_ListSeller_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableListSeller.SellerIDColumn}, false));
            // Each GiftCard row belongs to a single seller through SellerID, which that table
            // keeps non-null.
            this.Relations.Add(new global::System.Data.DataRelation("FK_GiftCard_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableGiftCard.SellerIDColumn}, false));
            // SellerDeptAisle rows sit under their seller here and under the aisle they name in
            // the next relation.
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDeptAisle_Seller", new global::System.Data.DataColumn[] {this.tableSeller.SellerIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerDeptAisle.SellerIDColumn}, false));
            // Over this relation an aisle's GetChildRows lists the departments placed in it for
            // its seller, since each SellerDeptAisle row carries the aisle's AisleID.
            this.Relations.Add(new global::System.Data.DataRelation("FK_SellerDeptAisle_SellerAisle", new global::System.Data.DataColumn[] {this.tableSellerAisle.AisleIDColumn}, new global::System.Data.DataColumn[] {this.tableSellerDeptAisle.AisleIDColumn}, false));
        }

        /// <summary>
        /// The searches that Utilities.Get_Unique_DB_RecordName runs on a table.
        /// </summary>
        public interface ShopMgrTable {
            /// <summary>
            /// Select is DataTable's own method, so every implementing table satisfies this member
            /// without any code of its own; only Select_NonDeleted needs a body in each table.
            /// </summary>
            global::System.Data.DataRow[] Select(string filterExpression);
            /// <summary>
            /// Each implementation shown here ANDs the caller's filter with Deleted = 'False', so
            /// soft-deleted rows never come back from it.
            /// </summary>
            global::System.Data.DataRow[] Select_NonDeleted(string filterExpression);
        }

        /// <summary>
        /// The handler type of the ColumnModified event that most tables below declare.
        /// </summary>
        public delegate void DataColumnModifiedEventHandler(object sender, DataColumnModifiedEventArgs e);

        /// <summary>
        /// A column of a saved (Modified) row changed: the value before, the row, the column and the new value.
        /// </summary>
        public class DataColumnModifiedEventArgs : global::System.EventArgs {
            /// <summary>
            /// All four values are fixed by the constructor, so the args object is a snapshot of
            /// one column change that later edits to the row cannot alter.
            /// </summary>
            private readonly object mOldValue;
            private readonly global::System.Data.DataRow mRow;
            private readonly global::System.Data.DataColumn mColumn;
            private readonly object mProposedValue;

            /// <summary>
            /// Public, so a caller can build args for a change it reports itself; the tables build
            /// them through FromChange instead.
            /// </summary>
            public DataColumnModifiedEventArgs(object oldValue, global::System.Data.DataRow row, global::System.Data.DataColumn column, object proposedValue) {
                this.mOldValue = oldValue;
                this.mRow = row;
                this.mColumn = column;
                this.mProposedValue = proposedValue;
            }

            /// <summary>
            /// The old value is the row's original (last saved) value of the column.
            /// </summary>
            internal static DataColumnModifiedEventArgs FromChange(global::System.Data.DataColumnChangeEventArgs e) {
                // HasVersion(Original) is false for a row that was never saved (Added), so
                // OldValue is null there. For a saved row the original version stays at the last
                // loaded or saved value until AcceptChanges: if a name goes "A" to "B" to "C"
                // without a save, the second event reports OldValue "A" and ProposedValue "C".
                object oldValue = e.Row.HasVersion(global::System.Data.DataRowVersion.Original) ? e.Row[e.Column, global::System.Data.DataRowVersion.Original] : null;
                // In the ColumnChanged stage the proposed value is the value now stored in the
                // row.
                return new DataColumnModifiedEventArgs(oldValue, e.Row, e.Column, e.ProposedValue);
            }

            public object OldValue { get { return this.mOldValue; } }
            public global::System.Data.DataRow Row { get { return this.mRow; } }
            public global::System.Data.DataColumn Column { get { return this.mColumn; } }
            public object ProposedValue { get { return this.mProposedValue; } }
        }

        /// <summary>
        /// The columns of a saved record whose values changed, with the values before and after;
        /// position i of DBfieldNames, OldValues and NewValues describes the same column.
        /// </summary>
        public class RecordChangedArgs<TRow> : global::System.EventArgs where TRow : global::System.Data.DataRow {
            /// <summary>
            /// The three lists are filled once by the constructor, and the properties hand out
            /// these same list objects, so a handler that edits them changes what later handlers of
            /// the same event see.
            /// </summary>
            private readonly TRow mRow;
            private readonly global::System.Collections.Generic.List<global::System.Data.DataColumn> mDBfieldNames = new global::System.Collections.Generic.List<global::System.Data.DataColumn>();
            private readonly global::System.Collections.Generic.List<object> mOldValues = new global::System.Collections.Generic.List<object>();
            private readonly global::System.Collections.Generic.List<object> mNewValues = new global::System.Collections.Generic.List<object>();

            /// <summary>
            /// pColumns is normally the table's Columns and both arrays ItemArray copies of one
            /// row, so index i names the same column everywhere. An array shorter than
            /// pColumns.Count makes the loop throw IndexOutOfRangeException.
            /// </summary>
            public RecordChangedArgs(TRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) {
                this.mRow = pRow;
                for (int i = 0; i < pColumns.Count; i++) {
                    // object.Equals compares boxed values by value and DBNull.Value equals itself,
                    // so an unchanged null counts as unchanged. Example: old {5, "Milk", false}
                    // and new {5, "Whole Milk", false} yield one entry: the name column, OldValues
                    // "Milk", NewValues "Whole Milk".
                    if (!object.Equals(pOldValues[i], pNewValues[i])) {
                        this.mDBfieldNames.Add(pColumns[i]);
                        this.mOldValues.Add(pOldValues[i]);
                        this.mNewValues.Add(pNewValues[i]);
                    }
                }
            }

            /// <summary>
            /// The row as passed in; Commit_ChangesToDB passes the row after it has been saved.
            /// </summary>
            public TRow Row { get { return this.mRow; } }
            public global::System.Collections.Generic.List<global::System.Data.DataColumn> DBfieldNames { get { return this.mDBfieldNames; } }
            public global::System.Collections.Generic.List<object> OldValues { get { return this.mOldValues; } }
            public global::System.Collections.Generic.List<object> NewValues { get { return this.mNewValues; } }
        }

        /// <summary>
        /// Handler type of DepartmentDataTable.RecordChanged.
        /// </summary>
        public delegate void DepartmentRecordChangedEventHandler(object sender, DepartmentRecordChangedArgs e);

        /// <summary>
        /// A typed subclass only, so a Department handler reads e.Row as a DepartmentRow without
        /// casting; all of the column comparison happens in RecordChangedArgs.
        /// </summary>
        public class DepartmentRecordChangedArgs : RecordChangedArgs<DepartmentRow> {
            public DepartmentRecordChangedArgs(DepartmentRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) : base(pRow, pColumns, pOldValues, pNewValues) {
            }
        }

        public delegate void ProductRecordChangedEventHandler(object sender, ProductRecordChangedArgs e);

        /// <summary>
        /// The same typing for ProductDataTable.RecordChanged, which
        /// ProductDataTable.Commit_ChangesToDB raises.
        /// </summary>
        public class ProductRecordChangedArgs : RecordChangedArgs<ProductRow> {
            public ProductRecordChangedArgs(ProductRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) : base(pRow, pColumns, pOldValues, pNewValues) {
            }
        }

        public delegate void BrandTypeRecordChangedEventHandler(object sender, BrandTypeRecordChangedArgs e);

        /// <summary>
        /// The same typing for BrandTypeDataTable.RecordChanged.
        /// </summary>
        public class BrandTypeRecordChangedArgs : RecordChangedArgs<BrandTypeRow> {
            public BrandTypeRecordChangedArgs(BrandTypeRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) : base(pRow, pColumns, pOldValues, pNewValues) {
            }
        }

        /// <summary>
        /// Saves a row just added to its table through the given adapter Update; on a database error
        /// the row is taken back out of the table, the error logged with pTableName, and false returned.
        /// </summary>
        internal static bool GetRowAdded(global::System.Data.DataRow pRow, global::System.Func<global::System.Data.DataRow, int> pUpdate, string pTableName) {
            // pUpdate is an adapter method that takes one row; its int result is not read, so
            // success here means only that no exception was thrown. Any exception is caught, not
            // only database errors.
            try {
                pUpdate(pRow);
                return true;
            }
            catch (global::System.Exception ex) {
                // The state check keeps RejectChanges from running on a row that is no longer part
                // of any table.
                if ((pRow.RowState != global::System.Data.DataRowState.Detached)) {
                    // RejectChanges on a row in the Added state removes it from its table, so a
                    // failed insert leaves the cached table as it was before the Add.
                    pRow.RejectChanges();
                }
                // With pTableName "Units" and a database message "Timeout expired" the log reads
                // "Adding a Units record failed: Timeout expired"; the exception that was thrown
                // is kept as the inner exception.
                Log.LogException(new global::System.Exception("Adding a " + pTableName + " record failed: " + ex.Message, ex));
                return false;
            }
        }

        /// <summary>
        /// pBaseName, or pBaseName(1), pBaseName(2), ... : the first that no row matching pFilter holds in pColumn.
        /// </summary>
        internal static string Get_Unique_Name(global::System.Data.DataTable pTable, string pColumn, string pBaseName, string pFilter) {
            // The bare base name is tried first, so when it is free it comes back unchanged.
            string uniqueName = pBaseName;
            // The loop has no upper bound and ends only when a name is free; count numbers the
            // tries and supplies the suffix for the next one.
            for (int count = 1; ; count++) {
                // Single quotes are doubled so the name stays inside the filter literal: "Joe's"
                // becomes AisleName = 'Joe''s'.
                string condition = pColumn + " = '" + uniqueName.Replace("'", "''") + "'";
                if (!string.IsNullOrEmpty(pFilter)) {
                    // pFilter is appended without parentheses, so it should be one condition such
                    // as "Deleted = 'False'" or "ProductID = 7"; a null or empty filter searches
                    // all rows of the table.
                    condition += " AND " + pFilter;
                }
                // Select with only a filter sees current rows, so a row that has been Deleted by
                // Row.Delete but not yet saved does not block its name.
                if (pTable.Select(condition).Length == 0) {
                    return uniqueName;
                }
                // With "New Unit" and "New Unit(1)" taken: try 1 finds "New Unit" and moves to
                // "New Unit(1)", try 2 finds that and moves to "New Unit(2)", try 3 finds nothing
                // and returns it. There is no space before the parenthesis.
                uniqueName = pBaseName + "(" + count.ToString() + ")";
            }
        }

        /// <summary>
        /// Handler type shared by DepartmentRowChanged, DepartmentRowDeleting and
        /// DepartmentRowAdded.
        /// </summary>
        public delegate void DepartmentRowChangeEventHandler(object sender, DepartmentRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DepartmentRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// Row and action are fixed at construction; handlers only read them.
            /// </summary>
            private DepartmentRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Action carries what DataTable reported (Add, Change, Commit, Rollback, Delete) or,
            /// when an _UpdateDB method raises the event itself after a save, Add for a new record
            /// and Delete for a soft delete.
            /// </summary>
            public DepartmentRowChangeEvent(DepartmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Typed as DepartmentRow, so handlers read columns directly; for a soft delete the row
            /// is still in the table with Deleted true.
            /// </summary>
            public DepartmentRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by ListRowChanged, ListRowDeleting and ListRowAdded.
        /// </summary>
        public delegate void ListRowChangeEventHandler(object sender, ListRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ListRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The row and action of one List event, fixed when it is raised.
            /// </summary>
            private ListRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// After Delete_ShopMgrRecord_UpdateDB the row passed here already carries its
            /// "(Completed)" name and Deleted true, with Action Delete.
            /// </summary>
            public ListRowChangeEvent(ListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The List row of the event; a list and a trip are both List rows and differ by
            /// ListTypeID.
            /// </summary>
            public ListRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by BrandTypeRowChanged, BrandTypeRowDeleting and BrandTypeRowAdded.
        /// </summary>
        public delegate void BrandTypeRowChangeEventHandler(object sender, BrandTypeRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class BrandTypeRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one BrandType event.
            /// </summary>
            private BrandTypeRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Action Add arrives both from DataTable when a row joins the table and from
            /// AddBrandTypeRow_UpdateDB after its insert succeeds, so a handler may see Add twice
            /// for one new record.
            /// </summary>
            public BrandTypeRowChangeEvent(BrandTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The BrandType row of the event, still readable when Action is Delete because the
            /// events here fire before or instead of removal.
            /// </summary>
            public BrandTypeRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by ProductRowChanged and ProductRowAdded; ProductDataTable declares
        /// no Deleting event.
        /// </summary>
        public delegate void ProductRowChangeEventHandler(object sender, ProductRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ProductRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one Product event.
            /// </summary>
            private ProductRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// ProductDataTable raises this from OnRowChanged with DataTable's action and from
            /// AddProductRow_UpdateDB with Add after a successful insert.
            /// </summary>
            public ProductRowChangeEvent(ProductRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Typed as ProductRow, so handlers read its columns without a cast.
            /// </summary>
            public ProductRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by ShoppingItemRowChanged, ShoppingItemRowDeleting and
        /// ShoppingItemRowAdded.
        /// </summary>
        public delegate void ShoppingItemRowChangeEventHandler(object sender, ShoppingItemRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ShoppingItemRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one ShoppingItem event.
            /// </summary>
            private ShoppingItemRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// ShoppingItemRowAdded arrives only after AddShoppingItemRow_UpdateDB saved the row,
            /// so by then its ItemID is whatever the save left in the row.
            /// </summary>
            public ShoppingItemRowChangeEvent(ShoppingItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The ShoppingItem row of the event.
            /// </summary>
            public ShoppingItemRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by the three ShoppingItemTag row events.
        /// </summary>
        public delegate void ShoppingItemTagRowChangeEventHandler(object sender, ShoppingItemTagRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ShoppingItemTagRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one ShoppingItemTag event.
            /// </summary>
            private ShoppingItemTagRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// For a tag soft-deleted through Delete_Record_UpdateDB the action is Delete and the
            /// row stays in the table with Deleted true.
            /// </summary>
            public ShoppingItemTagRowChangeEvent(ShoppingItemTagRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The ShoppingItemTag row of the event.
            /// </summary>
            public ShoppingItemTagRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type of ShoppingTripRowDeleting and ShoppingTripRowAdded; ShoppingTripDataTable
        /// has no RowChanged event.
        /// </summary>
        public delegate void ShoppingTripRowChangeEventHandler(object sender, ShoppingTripRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ShoppingTripRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one ShoppingTrip event.
            /// </summary>
            private ShoppingTripRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Raised with Delete both on a real Row.Delete and after a successful soft delete; in
            /// the second case the row remains in the table.
            /// </summary>
            public ShoppingTripRowChangeEvent(ShoppingTripRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The ShoppingTrip row of the event.
            /// </summary>
            public ShoppingTripRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by UnitsRowChanged, UnitsRowDeleting and UnitsRowAdded.
        /// </summary>
        public delegate void UnitsRowChangeEventHandler(object sender, UnitsRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class UnitsRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one Units event.
            /// </summary>
            private UnitsRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Action values come from DataTable or, after a successful add or soft delete through
            /// the _UpdateDB methods, are set to Add or Delete.
            /// </summary>
            public UnitsRowChangeEvent(UnitsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The Units row of the event.
            /// </summary>
            public UnitsRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type of the Seller row events, whose subscriptions SellerDataTable keeps in
        /// private delegate fields.
        /// </summary>
        public delegate void SellerRowChangeEventHandler(object sender, SellerRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SellerRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one Seller event.
            /// </summary>
            private SellerRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// SellerDataTable.Delete_Record_UpdateDB raises the Deleting handler with Action
            /// Delete after the soft delete is saved.
            /// </summary>
            public SellerRowChangeEvent(SellerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The Seller row of the event.
            /// </summary>
            public SellerRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by the three SellerAisle row events.
        /// </summary>
        public delegate void SellerAisleRowChangeEventHandler(object sender, SellerAisleRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SellerAisleRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one SellerAisle event.
            /// </summary>
            private SellerAisleRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// For a real aisle delete SellerAisleRowDeleting fires from OnRowDeleting before the
            /// save, so a handler cannot tell from this event whether the delete will succeed.
            /// </summary>
            public SellerAisleRowChangeEvent(SellerAisleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The SellerAisle row of the event.
            /// </summary>
            public SellerAisleRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type shared by the SellerDeptAisle row events, including those raised through
        /// RaiseSellerDeptAisleRowAdded and RaiseSellerDeptAisleRowChanged.
        /// </summary>
        public delegate void SellerDeptAisleRowChangeEventHandler(object sender, SellerDeptAisleRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SellerDeptAisleRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one SellerDeptAisle event.
            /// </summary>
            private SellerDeptAisleRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// When a caller raises the event through the table's Raise methods, Action is whatever
            /// that caller passes in.
            /// </summary>
            public SellerDeptAisleRowChangeEvent(SellerDeptAisleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The SellerDeptAisle row of the event: one seller's placement of one department in
            /// one aisle.
            /// </summary>
            public SellerDeptAisleRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type for events that carry a SellerBrandTypeUnit row.
        /// </summary>
        public delegate void SellerBrandTypeUnitRowChangeEventHandler(object sender, SellerBrandTypeUnitRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SellerBrandTypeUnitRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one SellerBrandTypeUnit event.
            /// </summary>
            private SellerBrandTypeUnitRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action as given; nothing is copied from the row.
            /// </summary>
            public SellerBrandTypeUnitRowChangeEvent(SellerBrandTypeUnitRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The SellerBrandTypeUnit row of the event.
            /// </summary>
            public SellerBrandTypeUnitRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type for events that carry a ShoppingItemView row.
        /// </summary>
        public delegate void ShoppingItemViewRowChangeEventHandler(object sender, ShoppingItemViewRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ShoppingItemViewRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one ShoppingItemView event.
            /// </summary>
            private ShoppingItemViewRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action as given.
            /// </summary>
            public ShoppingItemViewRowChangeEvent(ShoppingItemViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The ShoppingItemView row of the event.
            /// </summary>
            public ShoppingItemViewRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Handler type for events that carry a ProductView row.
        /// </summary>
        public delegate void ProductViewRowChangeEventHandler(object sender, ProductViewRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ProductViewRowChangeEvent : global::System.EventArgs {
            /// <summary>
            /// The typed row and action of one ProductView event.
            /// </summary>
            private ProductViewRow eventRow;
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action as given.
            /// </summary>
            public ProductViewRowChangeEvent(ProductViewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The ProductView row of the event.
            /// </summary>
            public ProductViewRow Row { get { return this.eventRow; } }
            public global::System.Data.DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BrandDataTable : global::System.Data.DataTable {

            /// <summary>
            /// Two columns only, both non-null.
            /// </summary>
            private global::System.Data.DataColumn columnBrandID;
            private global::System.Data.DataColumn columnBrandName;

            /// <summary>
            /// "Brand" is also the name under which the table sits in the set's Tables collection.
            /// </summary>
            public BrandDataTable() {
                this.TableName = "Brand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn BrandIDColumn { get { return this.columnBrandID; } }
            public global::System.Data.DataColumn BrandNameColumn { get { return this.columnBrandName; } }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder below, which is why the cast to BrandRow
            /// holds; the row stays detached until it is added.
            /// </summary>
            public BrandRow NewBrandRow() {
                return ((BrandRow)(this.NewRow()));
            }

            /// <summary>
            /// Rows.Add checks the key and the non-null rules and raises DataTable's RowChanged
            /// with Add; nothing is saved to the database.
            /// </summary>
            public void AddBrandRow(BrandRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnBrandID = new global::System.Data.DataColumn("BrandID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandName = new global::System.Data.DataColumn("BrandName", typeof(string), null, global::System.Data.MappingType.Element));
                // The true argument makes BrandID the primary key, which Rows.Find needs. Unlike
                // most tables here BrandID is not AutoIncrement, so every new row must be given
                // its ID before it is added.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnBrandID}, true));
                this.columnBrandID.AllowDBNull = false;
                this.columnBrandName.AllowDBNull = false;
            }

            /// <summary>
            /// DataTable calls this override to construct each row, so every row of the table is a
            /// BrandRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BrandRow(builder);
            }

            /// <summary>
            /// Reports BrandRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(BrandRow);
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BrandTypeDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Eight columns; DeletedDate is the only one left nullable and holds a value only
            /// after a soft delete.
            /// </summary>
            private global::System.Data.DataColumn columnBrandTypeID;
            private global::System.Data.DataColumn columnBrandTypeName;
            private global::System.Data.DataColumn columnProductID;
            private global::System.Data.DataColumn columnBrandTypeNotes;
            private global::System.Data.DataColumn columnBrandID;
            private global::System.Data.DataColumn columnMfgID;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public BrandTypeDataTable() {
                this.TableName = "BrandType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The column accessors give typed rows, filters and relations the DataColumn objects;
            /// LifeMgrDataSet.InitClass reads BrandTypeIDColumn and ProductIDColumn to build its
            /// relations.
            /// </summary>
            public global::System.Data.DataColumn BrandTypeIDColumn { get { return this.columnBrandTypeID; } }
            public global::System.Data.DataColumn BrandTypeNameColumn { get { return this.columnBrandTypeName; } }
            public global::System.Data.DataColumn ProductIDColumn { get { return this.columnProductID; } }
            public global::System.Data.DataColumn BrandTypeNotesColumn { get { return this.columnBrandTypeNotes; } }
            public global::System.Data.DataColumn BrandIDColumn { get { return this.columnBrandID; } }
            public global::System.Data.DataColumn MfgIDColumn { get { return this.columnMfgID; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// Raised from OnRowChanged for each DataTable row change with DataTable's action: Add
            /// when a row joins the table by fill or Rows.Add, Change after an edit ends, Commit on
            /// AcceptChanges, Rollback on RejectChanges.
            /// </summary>
            public event BrandTypeRowChangeEventHandler BrandTypeRowChanged;

            /// <summary>
            /// Raised by a real Row.Delete through OnRowDeleting and by Delete_Record_UpdateDB
            /// after a successful soft delete, so one handler covers both; in the second case the
            /// row is still in the table with Deleted true.
            /// </summary>
            public event BrandTypeRowChangeEventHandler BrandTypeRowDeleting;

            /// <summary>
            /// Raised by AddBrandTypeRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event BrandTypeRowChangeEventHandler BrandTypeRowAdded;

            /// <summary>
            /// A detached row of the right type with no values set; NewBrandTypeRowInitialize fills
            /// the non-null columns on top of it.
            /// </summary>
            public BrandTypeRow NewBrandTypeRow() {
                return ((BrandTypeRow)(this.NewRow()));
            }

            /// <summary>
            /// A plain Rows.Add: no save and no BrandTypeRowAdded. AddBrandTypeRow_UpdateDB wraps
            /// this call with both.
            /// </summary>
            public void AddBrandTypeRow(BrandTypeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Looks the ID up through the primary key and returns null when no row has it.
            /// Soft-deleted rows stay in the table, so Find still returns them; check Deleted when
            /// only live rows are wanted.
            /// </summary>
            public BrandTypeRow FindByBrandTypeID(int BrandTypeID) {
                return ((BrandTypeRow)(this.Rows.Find(new object[] {BrandTypeID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnBrandTypeID = new global::System.Data.DataColumn("BrandTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandTypeName = new global::System.Data.DataColumn("BrandTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandTypeNotes = new global::System.Data.DataColumn("BrandTypeNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandID = new global::System.Data.DataColumn("BrandID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnMfgID = new global::System.Data.DataColumn("MfgID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // The primary key on BrandTypeID makes FindByBrandTypeID possible and rejects a
                // second row with the same ID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnBrandTypeID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnBrandTypeID.AutoIncrement = true;
                this.columnBrandTypeID.AutoIncrementSeed = -1;
                this.columnBrandTypeID.AutoIncrementStep = -1;
                // ReadOnly stops code from assigning the ID through the row; the value comes from
                // AutoIncrement and then from the database.
                this.columnBrandTypeID.ReadOnly = true;
                this.columnBrandTypeID.AllowDBNull = false;
                this.columnBrandTypeName.AllowDBNull = false;
                this.columnProductID.AllowDBNull = false;
                this.columnBrandTypeNotes.AllowDBNull = false;
                this.columnBrandID.AllowDBNull = false;
                this.columnMfgID.AllowDBNull = false;
                // Deleted must always hold a value, which is why NewBrandTypeRowInitialize sets it
                // to false.
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BrandTypeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(BrandTypeRow);
            }

            /// <summary>
            /// base runs first, so DataTable's own RowChanged subscribers are called before the
            /// typed event, which passes e.Action on unchanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BrandTypeRowChanged != null)) {
                    this.BrandTypeRowChanged(this, new BrandTypeRowChangeEvent(((BrandTypeRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted, so handlers can still read its current
            /// values.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BrandTypeRowDeleting != null)) {
                    this.BrandTypeRowDeleting(this, new BrandTypeRowChangeEvent(((BrandTypeRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddBrandTypeRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Subscribers hear about edits to saved rows column by column, with the saved value
            /// and the new one.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // An Added row reads Added, so a row that was never saved never raises this;
                // AddingNewRecord silences the whole span of AddBrandTypeRow_UpdateDB. Example:
                // renaming a saved brand/type from "Cola" to "Diet Cola" raises once, with
                // OldValue "Cola" and ProposedValue "Diet Cola".
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    // FromChange reads the saved value from the row's original version.
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public BrandTypeRow NewBrandTypeRowInitialize() {
                BrandTypeRow newRow = this.NewBrandTypeRow();
                newRow.BrandTypeName = string.Empty;
                // ProductID, BrandID and MfgID start at 1, the first record of their tables, so
                // the row passes the non-null rules even before the caller sets the real product,
                // brand and maker.
                newRow.ProductID = 1;
                newRow.BrandTypeNotes = string.Empty;
                newRow.BrandID = 1;
                newRow.MfgID = 1;
                newRow.Deleted = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; BrandTypeRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddBrandTypeRow_UpdateDB(BrandTypeRow pBrandTypeRow) {
                // The flag is set before the Add, so column changes made while the row is added
                // and saved raise no ColumnModified.
                this.AddingNewRecord = true;
                this.AddBrandTypeRow(pBrandTypeRow);
                // gBrandTypeTableAdapter.ShopMgr_Update performs the insert; on an exception
                // GetRowAdded takes the row back out and logs the error.
                bool rowAddedOK = GetRowAdded(pBrandTypeRow, ShopMgr.DB.GlobalDBaccess.gBrandTypeTableAdapter.ShopMgr_Update, "BrandType");
                // BrandTypeRowAdded is raised with Add only after a successful insert, so handlers
                // never see a row the database lacks.
                if (rowAddedOK && (this.BrandTypeRowAdded != null)) {
                    this.BrandTypeRowAdded(this, new BrandTypeRowChangeEvent(pBrandTypeRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome, so later edits to saved rows raise ColumnModified
                // again.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Only the empty string takes this branch; a null filter is not tested and throws
                // when Length is read.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep the caller's filter whole: "BrandID = 2 OR BrandID = 5"
                // becomes "(BrandID = 2 OR BrandID = 5) AND Deleted = 'False'", so the Deleted
                // test applies to both alternatives instead of binding to the last one.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(BrandTypeRow pDataRow) {
                // BeginEdit holds both column changes in one edit, so EndEdit_UpdateDB commits and
                // saves them together.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                // DateTime.Now records local time.
                pDataRow.DeletedDate = global::System.DateTime.Now;
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // Reuses the Deleting event with Action Delete once the save has succeeded; a
                // failed save raises nothing and the result is false.
                if (deletedOK && (this.BrandTypeRowDeleting != null)) {
                    this.BrandTypeRowDeleting(this, new BrandTypeRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName(bool pWithinProduct, int pProductID) {
                // With pWithinProduct true and pProductID 7 only rows with "ProductID = 7" are
                // searched, so two products can each hold a "New" brand/type of the same name;
                // with false the whole table is searched, soft-deleted rows included.
                return LifeMgrDataSet.Get_Unique_Name(this, "BrandTypeName", "New " + Strings.BrandTypeUIName, pWithinProduct ? "ProductID = " + pProductID.ToString() : null);
            }

            public string Get_Unique_Name(bool pWithinProduct, int pProductID, string pName) {
                // Same search for a name the caller supplies, e.g. "Cola" comes back as "Cola(1)"
                // when "Cola" is taken in that scope.
                return LifeMgrDataSet.Get_Unique_Name(this, "BrandTypeName", pName, pWithinProduct ? "ProductID = " + pProductID.ToString() : null);
            }

            /// <summary>
            /// Raised by Commit_ChangesToDB after a save, listing only the columns whose value
            /// actually changed.
            /// </summary>
            public event BrandTypeRecordChangedEventHandler RecordChanged;

            /// <summary>
            /// Raises RecordChanged with the columns whose value differs between the two value arrays.
            /// </summary>
            public void RaiseRecordChanged(BrandTypeRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) {
                // With no subscribers nothing is built and the comparison is skipped.
                if ((this.RecordChanged != null)) {
                    this.RecordChanged(this, new BrandTypeRecordChangedArgs(pRow, pColumns, pOldValues, pNewValues));
                }
            }

            /// <summary>
            /// Saves a row whose edit has ended; a database error (e.g. a unique key violation) is thrown
            /// after the row's changes are rejected.
            /// </summary>
            public void Commit_ChangesToDB(BrandTypeRow pRow) {
                // GetDataBy returns a new table holding the copy the database has now, not the
                // cached row, so the comparison is against what is stored.
                BrandTypeDataTable oldTable = ShopMgr.DB.GlobalDBaccess.gBrandTypeTableAdapter.GetDataBy(pRow.BrandTypeID);
                // When the database has no row for this ID the row's own values stand in as old
                // values, so every column compares equal and RecordChanged reports an empty change
                // list.
                object[] oldValues = (oldTable.Rows.Count == 0) ? pRow.ItemArray : oldTable.Rows[0].ItemArray;
                // If this save throws, the exception leaves the method before RecordChanged is
                // raised.
                ShopMgr.DB.GlobalDBaccess.gBrandTypeTableAdapter.ShopMgr_Update(pRow);
                // New values are read after the save, so they include anything the save wrote back
                // into the row.
                this.RaiseRecordChanged(pRow, this.Columns, oldValues, pRow.ItemArray);
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DBChangeLogDataTable : global::System.Data.DataTable {

            /// <summary>
            /// ScriptVersion identifies a row; the dates and notes describe that version.
            /// </summary>
            private global::System.Data.DataColumn columnScriptVersion;
            private global::System.Data.DataColumn columnDateStart;
            private global::System.Data.DataColumn columnDateEnd;
            private global::System.Data.DataColumn columnDateScriptApplied;
            private global::System.Data.DataColumn columnScriptChangeNotes;

            public DBChangeLogDataTable() {
                this.TableName = "DBChangeLog";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public global::System.Data.DataColumn ScriptVersionColumn { get { return this.columnScriptVersion; } }
            public global::System.Data.DataColumn DateStartColumn { get { return this.columnDateStart; } }
            public global::System.Data.DataColumn DateEndColumn { get { return this.columnDateEnd; } }
            public global::System.Data.DataColumn DateScriptAppliedColumn { get { return this.columnDateScriptApplied; } }
            public global::System.Data.DataColumn ScriptChangeNotesColumn { get { return this.columnScriptChangeNotes; } }

            public DBChangeLogRow NewDBChangeLogRow() {
                return ((DBChangeLogRow)(this.NewRow()));
            }

            public void AddDBChangeLogRow(DBChangeLogRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                // ScriptVersion is a double and the key, so 1.5 and 1.6 are separate rows; there
                // is no AutoIncrement, and each row must carry its version.
                base.Columns.Add(this.columnScriptVersion = new global::System.Data.DataColumn("ScriptVersion", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDateStart = new global::System.Data.DataColumn("DateStart", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDateEnd = new global::System.Data.DataColumn("DateEnd", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDateScriptApplied = new global::System.Data.DataColumn("DateScriptApplied", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnScriptChangeNotes = new global::System.Data.DataColumn("ScriptChangeNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // The primary key on ScriptVersion rejects a second row for the same version.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnScriptVersion}, true));
                this.columnScriptVersion.AllowDBNull = false;
                this.columnDateStart.AllowDBNull = false;
                // DateEnd and ScriptChangeNotes are left nullable; the other three columns must
                // hold values.
                this.columnDateScriptApplied.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a DBChangeLogRow, whose constructor keeps this typed
                // table.
                return new DBChangeLogRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DBChangeLogRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DepartmentDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Thirteen columns. A department names its parent through ParentDepartmentID and
            /// carries its place in the tree in DepartmentLineage, LineageDepth and LineageIDs.
            /// </summary>
            private global::System.Data.DataColumn columnDeptID;
            private global::System.Data.DataColumn columnDepartmentName;
            private global::System.Data.DataColumn columnDepartmentLineage;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnParentDepartmentID;
            private global::System.Data.DataColumn columnAlternateName1;
            private global::System.Data.DataColumn columnAlternateName2;
            private global::System.Data.DataColumn columnAlternateName3;
            private global::System.Data.DataColumn columnLineageDepth;
            private global::System.Data.DataColumn columnLineageIDs;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;
            private global::System.Data.DataColumn columnDepartmentNotes;

            public DepartmentDataTable() {
                this.TableName = "Department";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// DeptIDColumn and ParentDepartmentIDColumn are the two ends of the
            /// FK_Department_Department relation that makes this table a tree.
            /// </summary>
            public global::System.Data.DataColumn DeptIDColumn { get { return this.columnDeptID; } }
            public global::System.Data.DataColumn DepartmentNameColumn { get { return this.columnDepartmentName; } }
            public global::System.Data.DataColumn DepartmentLineageColumn { get { return this.columnDepartmentLineage; } }
            public global::System.Data.DataColumn DescriptionColumn { get { return this.columnDescription; } }
            public global::System.Data.DataColumn ParentDepartmentIDColumn { get { return this.columnParentDepartmentID; } }
            public global::System.Data.DataColumn AlternateName1Column { get { return this.columnAlternateName1; } }
            public global::System.Data.DataColumn AlternateName2Column { get { return this.columnAlternateName2; } }
            public global::System.Data.DataColumn AlternateName3Column { get { return this.columnAlternateName3; } }
            public global::System.Data.DataColumn LineageDepthColumn { get { return this.columnLineageDepth; } }
            public global::System.Data.DataColumn LineageIDsColumn { get { return this.columnLineageIDs; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }
            public global::System.Data.DataColumn DepartmentNotesColumn { get { return this.columnDepartmentNotes; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change, with DataTable's action.
            /// </summary>
            public event DepartmentRowChangeEventHandler DepartmentRowChanged;

            /// <summary>
            /// Raised on a real Row.Delete and by Delete_Record_UpdateDB after a saved soft delete.
            /// </summary>
            public event DepartmentRowChangeEventHandler DepartmentRowDeleting;

            /// <summary>
            /// Raised by AddDepartmentRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event DepartmentRowChangeEventHandler DepartmentRowAdded;

            /// <summary>
            /// A detached, empty row; NewDepartmentRowInitialize supplies the eleven values that
            /// may not be null.
            /// </summary>
            public DepartmentRow NewDepartmentRow() {
                return ((DepartmentRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no DepartmentRowAdded event.
            /// </summary>
            public void AddDepartmentRow(DepartmentRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; null when absent. FmSellerDepartmentEditor's Load relies on the
            /// null result to skip its custom title when the department is unknown.
            /// </summary>
            public DepartmentRow FindByDeptID(int DeptID) {
                return ((DepartmentRow)(this.Rows.Find(new object[] {DeptID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnDeptID = new global::System.Data.DataColumn("DeptID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDepartmentName = new global::System.Data.DataColumn("DepartmentName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDepartmentLineage = new global::System.Data.DataColumn("DepartmentLineage", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element));
                // ParentDepartmentID is a plain int pointing at another DeptID through
                // FK_Department_Department; that relation does not stop a parent from being
                // missing.
                base.Columns.Add(this.columnParentDepartmentID = new global::System.Data.DataColumn("ParentDepartmentID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName1 = new global::System.Data.DataColumn("AlternateName1", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName2 = new global::System.Data.DataColumn("AlternateName2", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName3 = new global::System.Data.DataColumn("AlternateName3", typeof(string), null, global::System.Data.MappingType.Element));
                // LineageDepth is a byte, so depths range from 0 to 255.
                base.Columns.Add(this.columnLineageDepth = new global::System.Data.DataColumn("LineageDepth", typeof(byte), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnLineageIDs = new global::System.Data.DataColumn("LineageIDs", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDepartmentNotes = new global::System.Data.DataColumn("DepartmentNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // The primary key on DeptID backs FindByDeptID and the parent end of the four
                // department relations.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnDeptID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnDeptID.AutoIncrement = true;
                this.columnDeptID.AutoIncrementSeed = -1;
                this.columnDeptID.AutoIncrementStep = -1;
                this.columnDeptID.ReadOnly = true;
                // Only DeletedDate stays nullable; every other column must hold a value when the
                // row is added.
                this.columnDeptID.AllowDBNull = false;
                this.columnDepartmentName.AllowDBNull = false;
                this.columnDepartmentLineage.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
                this.columnParentDepartmentID.AllowDBNull = false;
                this.columnAlternateName1.AllowDBNull = false;
                this.columnAlternateName2.AllowDBNull = false;
                this.columnAlternateName3.AllowDBNull = false;
                this.columnLineageDepth.AllowDBNull = false;
                this.columnLineageIDs.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                this.columnDepartmentNotes.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DepartmentRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DepartmentRow);
            }

            /// <summary>
            /// base first, then the typed event with e.Action unchanged.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DepartmentRowChanged != null)) {
                    this.DepartmentRowChanged(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted, so handlers still read the department's
            /// values.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DepartmentRowDeleting != null)) {
                    this.DepartmentRowDeleting(this, new DepartmentRowChangeEvent(((DepartmentRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddDepartmentRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved departments column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Fires only for rows already saved (state Modified) and never during
                // AddDepartmentRow_UpdateDB; e.g. moving a saved department to a new parent raises
                // once for ParentDepartmentID with its saved value as OldValue.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public DepartmentRow NewDepartmentRowInitialize() {
                DepartmentRow newRow = this.NewDepartmentRow();
                newRow.DepartmentName = string.Empty;
                newRow.DepartmentLineage = string.Empty;
                newRow.Description = string.Empty;
                // ParentDepartmentID 1 places a new department under record 1 of the table until
                // the caller sets its real parent.
                newRow.ParentDepartmentID = 1;
                newRow.AlternateName1 = string.Empty;
                newRow.AlternateName2 = string.Empty;
                newRow.AlternateName3 = string.Empty;
                // Depth 0 and empty lineage strings are placeholders; the row is not placed in the
                // tree until these are filled.
                newRow.LineageDepth = 0;
                newRow.LineageIDs = string.Empty;
                newRow.Deleted = false;
                newRow.DepartmentNotes = string.Empty;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; DepartmentRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddDepartmentRow_UpdateDB(DepartmentRow pDepartmentRow) {
                // Flag set before the Add so the add and save raise no ColumnModified.
                this.AddingNewRecord = true;
                this.AddDepartmentRow(pDepartmentRow);
                // Inserted through gDepartmentTableAdapter.ShopMgr_Update; on failure the row
                // leaves the table again.
                bool rowAddedOK = GetRowAdded(pDepartmentRow, ShopMgr.DB.GlobalDBaccess.gDepartmentTableAdapter.ShopMgr_Update, "Department");
                // DepartmentRowAdded only after a successful insert.
                if (rowAddedOK && (this.DepartmentRowAdded != null)) {
                    this.DepartmentRowAdded(this, new DepartmentRowChangeEvent(pDepartmentRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                if (pFilterExpression.Length == 0) {
                    // An empty filter gives every live department; a null filter throws on Length.
                    return this.Select("Deleted = 'False'");
                }
                // The caller's filter is wrapped in parentheses so an OR inside it cannot escape
                // the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(DepartmentRow pDataRow) {
                // BeginEdit groups the two column changes into one edit for EndEdit_UpdateDB.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                // The department stays in the table; only its flag and date change.
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // DepartmentRowDeleting with Delete follows only a successful save.
                if (deletedOK && (this.DepartmentRowDeleting != null)) {
                    this.DepartmentRowDeleting(this, new DepartmentRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // The null filter makes soft-deleted departments count too, so a new "New"
                // department cannot take the name of a deleted one; the second new one becomes
                // "New" name plus "(1)".
                return LifeMgrDataSet.Get_Unique_Name(this, "DepartmentName", "New " + Strings.DepartmentName, null);
            }

            public event DepartmentRecordChangedEventHandler RecordChanged;

            /// <summary>
            /// Raises RecordChanged with the columns whose value differs between the two value arrays.
            /// </summary>
            public void RaiseRecordChanged(DepartmentRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) {
                // Nothing is built when no handler is attached.
                if ((this.RecordChanged != null)) {
                    this.RecordChanged(this, new DepartmentRecordChangedArgs(pRow, pColumns, pOldValues, pNewValues));
                }
            }

            /// <summary>
            /// Saves a row whose edit has ended; a database error (e.g. a unique key violation) is thrown
            /// after the row's changes are rejected.
            /// </summary>
            public void Commit_ChangesToDB(DepartmentRow pRow) {
                // Reads the stored copy of this department before the save, for the old values.
                DepartmentDataTable oldTable = ShopMgr.DB.GlobalDBaccess.gDepartmentTableAdapter.GetDataBy(pRow.DeptID);
                // No stored row means old and new values are the same array contents, so no column
                // is reported.
                object[] oldValues = (oldTable.Rows.Count == 0) ? pRow.ItemArray : oldTable.Rows[0].ItemArray;
                // An exception from the save propagates and RecordChanged is not raised.
                ShopMgr.DB.GlobalDBaccess.gDepartmentTableAdapter.ShopMgr_Update(pRow);
                // The change list compares the stored copy with the row after the save, column by
                // column.
                this.RaiseRecordChanged(pRow, this.Columns, oldValues, pRow.ItemArray);
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DeptLocalizationDataTable : global::System.Data.DataTable {

            /// <summary>
            /// One row per translated name set of a department: the department, the language, the
            /// translated name, three alternative names and a description.
            /// </summary>
            private global::System.Data.DataColumn columnDeptLocID;
            private global::System.Data.DataColumn columnDeptID;
            private global::System.Data.DataColumn columnLanguageID;
            private global::System.Data.DataColumn columnDeptNameLoc;
            private global::System.Data.DataColumn columnAltDeptName1Loc;
            private global::System.Data.DataColumn columnAltDeptName2Loc;
            private global::System.Data.DataColumn columnAltDeptName3Loc;
            private global::System.Data.DataColumn columnDescriptionLoc;

            public DeptLocalizationDataTable() {
                this.TableName = "DeptLocalization";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// DeptIDColumn and LanguageIDColumn name the department and language of a translation;
            /// no relation in InitClass uses them.
            /// </summary>
            public global::System.Data.DataColumn DeptLocIDColumn { get { return this.columnDeptLocID; } }
            public global::System.Data.DataColumn DeptIDColumn { get { return this.columnDeptID; } }
            public global::System.Data.DataColumn LanguageIDColumn { get { return this.columnLanguageID; } }
            public global::System.Data.DataColumn DeptNameLocColumn { get { return this.columnDeptNameLoc; } }
            public global::System.Data.DataColumn AltDeptName1LocColumn { get { return this.columnAltDeptName1Loc; } }
            public global::System.Data.DataColumn AltDeptName2LocColumn { get { return this.columnAltDeptName2Loc; } }
            public global::System.Data.DataColumn AltDeptName3LocColumn { get { return this.columnAltDeptName3Loc; } }
            public global::System.Data.DataColumn DescriptionLocColumn { get { return this.columnDescriptionLoc; } }

            /// <summary>
            /// A detached, empty DeptLocalizationRow.
            /// </summary>
            public DeptLocalizationRow NewDeptLocalizationRow() {
                return ((DeptLocalizationRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; the table has no save method of its own here.
            /// </summary>
            public void AddDeptLocalizationRow(DeptLocalizationRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnDeptLocID = new global::System.Data.DataColumn("DeptLocID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeptID = new global::System.Data.DataColumn("DeptID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeptNameLoc = new global::System.Data.DataColumn("DeptNameLoc", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAltDeptName1Loc = new global::System.Data.DataColumn("AltDeptName1Loc", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAltDeptName2Loc = new global::System.Data.DataColumn("AltDeptName2Loc", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAltDeptName3Loc = new global::System.Data.DataColumn("AltDeptName3Loc", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDescriptionLoc = new global::System.Data.DataColumn("DescriptionLoc", typeof(string), null, global::System.Data.MappingType.Element));
                // Only DeptLocID is the key, so the schema itself does not stop two rows for the
                // same department and language.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnDeptLocID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnDeptLocID.AutoIncrement = true;
                this.columnDeptLocID.AutoIncrementSeed = -1;
                this.columnDeptLocID.AutoIncrementStep = -1;
                this.columnDeptLocID.ReadOnly = true;
                // Every column must hold a value, all three alternative names included.
                this.columnDeptLocID.AllowDBNull = false;
                this.columnDeptID.AllowDBNull = false;
                this.columnLanguageID.AllowDBNull = false;
                this.columnDeptNameLoc.AllowDBNull = false;
                this.columnAltDeptName1Loc.AllowDBNull = false;
                this.columnAltDeptName2Loc.AllowDBNull = false;
                this.columnAltDeptName3Loc.AllowDBNull = false;
                this.columnDescriptionLoc.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a DeptLocalizationRow.
                return new DeptLocalizationRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(DeptLocalizationRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class GiftCardDataTable : global::System.Data.DataTable {

            /// <summary>
            /// A gift card belongs to one seller and has a value, an optional expiration and a
            /// soft-delete flag.
            /// </summary>
            private global::System.Data.DataColumn columnGiftCardID;
            private global::System.Data.DataColumn columnGiftCardNotes;
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnGiftCardValue;
            private global::System.Data.DataColumn columnGiftCardExpiration;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public GiftCardDataTable() {
                this.TableName = "GiftCard";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// SellerIDColumn is the child end of FK_GiftCard_Seller.
            /// </summary>
            public global::System.Data.DataColumn GiftCardIDColumn { get { return this.columnGiftCardID; } }
            public global::System.Data.DataColumn GiftCardNotesColumn { get { return this.columnGiftCardNotes; } }
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn GiftCardValueColumn { get { return this.columnGiftCardValue; } }
            public global::System.Data.DataColumn GiftCardExpirationColumn { get { return this.columnGiftCardExpiration; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// A detached, empty GiftCardRow.
            /// </summary>
            public GiftCardRow NewGiftCardRow() {
                return ((GiftCardRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddGiftCardRow(GiftCardRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnGiftCardID = new global::System.Data.DataColumn("GiftCardID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnGiftCardNotes = new global::System.Data.DataColumn("GiftCardNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                // GiftCardValue is decimal, keeping money amounts exact.
                base.Columns.Add(this.columnGiftCardValue = new global::System.Data.DataColumn("GiftCardValue", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnGiftCardExpiration = new global::System.Data.DataColumn("GiftCardExpiration", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // Primary key on GiftCardID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnGiftCardID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnGiftCardID.AutoIncrement = true;
                this.columnGiftCardID.AutoIncrementSeed = -1;
                this.columnGiftCardID.AutoIncrementStep = -1;
                this.columnGiftCardID.ReadOnly = true;
                // GiftCardExpiration and DeletedDate are nullable, so a card may have no
                // expiration date.
                this.columnGiftCardID.AllowDBNull = false;
                this.columnGiftCardNotes.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
                this.columnGiftCardValue.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a GiftCardRow.
                return new GiftCardRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(GiftCardRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LanguageDataTable : global::System.Data.DataTable {

            /// <summary>
            /// A language's ID, its name in English, its own name, and whether it is written right
            /// to left.
            /// </summary>
            private global::System.Data.DataColumn columnLanguageID;
            private global::System.Data.DataColumn columnLanguageNameInEnglish;
            private global::System.Data.DataColumn columnLanguageNameLocalized;
            private global::System.Data.DataColumn columnRightToLeft;

            public LanguageDataTable() {
                this.TableName = "Language";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for filters and typed rows.
            /// </summary>
            public global::System.Data.DataColumn LanguageIDColumn { get { return this.columnLanguageID; } }
            public global::System.Data.DataColumn LanguageNameInEnglishColumn { get { return this.columnLanguageNameInEnglish; } }
            public global::System.Data.DataColumn LanguageNameLocalizedColumn { get { return this.columnLanguageNameLocalized; } }
            public global::System.Data.DataColumn RightToLeftColumn { get { return this.columnRightToLeft; } }

            /// <summary>
            /// A detached, empty LanguageRow.
            /// </summary>
            public LanguageRow NewLanguageRow() {
                return ((LanguageRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddLanguageRow(LanguageRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnLanguageNameInEnglish = new global::System.Data.DataColumn("LanguageNameInEnglish", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnLanguageNameLocalized = new global::System.Data.DataColumn("LanguageNameLocalized", typeof(string), null, global::System.Data.MappingType.Element));
                // RightToLeft is a bool that may not be null, so each language states its
                // direction.
                base.Columns.Add(this.columnRightToLeft = new global::System.Data.DataColumn("RightToLeft", typeof(bool), null, global::System.Data.MappingType.Element));
                // Primary key on LanguageID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnLanguageID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnLanguageID.AutoIncrement = true;
                this.columnLanguageID.AutoIncrementSeed = -1;
                this.columnLanguageID.AutoIncrementStep = -1;
                this.columnLanguageID.ReadOnly = true;
                // All four columns must hold values.
                this.columnLanguageID.AllowDBNull = false;
                this.columnLanguageNameInEnglish.AllowDBNull = false;
                this.columnLanguageNameLocalized.AllowDBNull = false;
                this.columnRightToLeft.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a LanguageRow.
                return new LanguageRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(LanguageRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ListDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Lists and trips share this table: ListTypeID tells them apart, ParentListID and the
            /// lineage columns place a list in a tree, and Recurring marks lists that repeat.
            /// </summary>
            private global::System.Data.DataColumn columnListID;
            private global::System.Data.DataColumn columnListName;
            private global::System.Data.DataColumn columnListNotes;
            private global::System.Data.DataColumn columnParentListID;
            private global::System.Data.DataColumn columnListLineage;
            private global::System.Data.DataColumn columnLineageDepth;
            private global::System.Data.DataColumn columnLineageIDs;
            private global::System.Data.DataColumn columnListTypeID;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;
            private global::System.Data.DataColumn columnRecurring;

            public ListDataTable() {
                this.TableName = "List";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// ListIDColumn is the parent end of three relations: an item's list, an item's trip,
            /// and ListSeller.
            /// </summary>
            public global::System.Data.DataColumn ListIDColumn { get { return this.columnListID; } }
            public global::System.Data.DataColumn ListNameColumn { get { return this.columnListName; } }
            public global::System.Data.DataColumn ListNotesColumn { get { return this.columnListNotes; } }
            public global::System.Data.DataColumn ParentListIDColumn { get { return this.columnParentListID; } }
            public global::System.Data.DataColumn ListLineageColumn { get { return this.columnListLineage; } }
            public global::System.Data.DataColumn LineageDepthColumn { get { return this.columnLineageDepth; } }
            public global::System.Data.DataColumn LineageIDsColumn { get { return this.columnLineageIDs; } }
            public global::System.Data.DataColumn ListTypeIDColumn { get { return this.columnListTypeID; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }
            public global::System.Data.DataColumn RecurringColumn { get { return this.columnRecurring; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event ListRowChangeEventHandler ListRowChanged;

            /// <summary>
            /// Raised on a real Row.Delete and by Delete_ShopMgrRecord_UpdateDB when a list is
            /// marked completed.
            /// </summary>
            public event ListRowChangeEventHandler ListRowDeleting;

            /// <summary>
            /// Raised by AddListRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event ListRowChangeEventHandler ListRowAdded;

            /// <summary>
            /// A detached, empty ListRow.
            /// </summary>
            public ListRow NewListRow() {
                return ((ListRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no ListRowAdded.
            /// </summary>
            public void AddListRow(ListRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; completed lists stay in the table and are found too.
            /// </summary>
            public ListRow FindByListID(int ListID) {
                return ((ListRow)(this.Rows.Find(new object[] {ListID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnListID = new global::System.Data.DataColumn("ListID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnListName = new global::System.Data.DataColumn("ListName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnListNotes = new global::System.Data.DataColumn("ListNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnParentListID = new global::System.Data.DataColumn("ParentListID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnListLineage = new global::System.Data.DataColumn("ListLineage", typeof(string), null, global::System.Data.MappingType.Element));
                // LineageDepth is a byte, 0 to 255.
                base.Columns.Add(this.columnLineageDepth = new global::System.Data.DataColumn("LineageDepth", typeof(byte), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnLineageIDs = new global::System.Data.DataColumn("LineageIDs", typeof(string), null, global::System.Data.MappingType.Element));
                // ListTypeID holds Global.ListType values: 1 for a shopping list, or the trip
                // value for a trip.
                base.Columns.Add(this.columnListTypeID = new global::System.Data.DataColumn("ListTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnRecurring = new global::System.Data.DataColumn("Recurring", typeof(bool), null, global::System.Data.MappingType.Element));
                // Primary key on ListID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnListID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnListID.AutoIncrement = true;
                this.columnListID.AutoIncrementSeed = -1;
                this.columnListID.AutoIncrementStep = -1;
                this.columnListID.ReadOnly = true;
                // Only DeletedDate is nullable.
                this.columnListID.AllowDBNull = false;
                this.columnListName.AllowDBNull = false;
                this.columnListNotes.AllowDBNull = false;
                this.columnParentListID.AllowDBNull = false;
                this.columnListLineage.AllowDBNull = false;
                this.columnLineageDepth.AllowDBNull = false;
                this.columnLineageIDs.AllowDBNull = false;
                this.columnListTypeID.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                this.columnRecurring.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ListRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ListRow);
            }

            /// <summary>
            /// base first, then the typed event with DataTable's action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ListRowChanged != null)) {
                    this.ListRowChanged(this, new ListRowChangeEvent(((ListRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ListRowDeleting != null)) {
                    this.ListRowDeleting(this, new ListRowChangeEvent(((ListRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddListRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved lists column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddListRow_UpdateDB; e.g. renaming a saved
                // list raises once for ListName.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ListRow NewListRowInitialize() {
                ListRow newRow = this.NewListRow();
                newRow.ListName = string.Empty;
                newRow.ListNotes = string.Empty;
                // ParentListID 1 puts a new list under record 1 until the caller sets its parent.
                newRow.ParentListID = 1;
                newRow.ListLineage = string.Empty;
                newRow.LineageDepth = 0;
                newRow.LineageIDs = string.Empty;
                // ListTypeID 1 is Global.ListType.SHOPPING_LIST, so a new row is a shopping list
                // unless the caller makes it a trip.
                newRow.ListTypeID = 1;
                newRow.Deleted = false;
                // New lists start not recurring.
                newRow.Recurring = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ListRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddListRow_UpdateDB(ListRow pListRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddListRow(pListRow);
                // This table saves through gListTableAdapter.Update rather than a ShopMgr_Update
                // method.
                bool rowAddedOK = GetRowAdded(pListRow, ShopMgr.DB.GlobalDBaccess.gListTableAdapter.Update, "List");
                // ListRowAdded only after a successful insert.
                if (rowAddedOK && (this.ListRowAdded != null)) {
                    this.ListRowAdded(this, new ListRowChangeEvent(pListRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every list and trip not completed; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            public string Get_Unique_NewName() {
                // Only live lists are searched, so a completed list does not block reusing its old
                // name for a new one.
                return LifeMgrDataSet.Get_Unique_Name(this, "ListName", "New " + Strings.ListName, "Deleted = 'False'");
            }

            public string Get_Unique_NewTripName() {
                // The same search with the trip base name; lists and trips share one name space
                // since both live in this table.
                return LifeMgrDataSet.Get_Unique_Name(this, "ListName", "New " + Strings.TripName, "Deleted = 'False'");
            }

            public string Get_Unique_Name(string pName) {
                // A caller-supplied name made unique among live lists, e.g. "Groceries" becomes
                // "Groceries(1)" when a live "Groceries" exists.
                return LifeMgrDataSet.Get_Unique_Name(this, "ListName", pName, "Deleted = 'False'");
            }

            /// <summary>
            /// Marks a list or trip completed: Deleted set, dated, and "(Completed)" added to its name.
            /// </summary>
            public bool Delete_ShopMgrRecord_UpdateDB(ListRow pDataRow) {
                // BeginEdit holds the rename and both flag columns in one edit.
                pDataRow.BeginEdit();
                // The completed name only has to be unique among completed lists: "Groceries"
                // becomes "Groceries(Completed)", or "Groceries(Completed)(1)" when an earlier
                // completed "Groceries" already holds that name.
                pDataRow.ListName = LifeMgrDataSet.Get_Unique_Name(this, "ListName", pDataRow.ListName + "(Completed)", "Deleted = 'True'");
                // Completing a list is this table's soft delete; the row stays with Deleted true.
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                // All three changes are saved together through EndEdit_UpdateDB.
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // ListRowDeleting with Delete follows only a successful save, and its row already
                // shows the completed name.
                if (deletedOK && (this.ListRowDeleting != null)) {
                    this.ListRowDeleting(this, new ListRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ListSellerDataTable : global::System.Data.DataTable {

            /// <summary>
            /// Two columns that together form the key: one row per list and seller pair.
            /// </summary>
            private global::System.Data.DataColumn columnListID;
            private global::System.Data.DataColumn columnSellerID;

            public ListSellerDataTable() {
                this.TableName = "ListSeller";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Both columns are child ends of relations, to List and to Seller.
            /// </summary>
            public global::System.Data.DataColumn ListIDColumn { get { return this.columnListID; } }
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }

            /// <summary>
            /// A detached, empty ListSellerRow.
            /// </summary>
            public ListSellerRow NewListSellerRow() {
                return ((ListSellerRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddListSellerRow(ListSellerRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The key values go in key order, ListID then SellerID; null when the pair is absent.
            /// </summary>
            public ListSellerRow FindByListIDSellerID(int ListID, int SellerID) {
                return ((ListSellerRow)(this.Rows.Find(new object[] {ListID, SellerID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnListID = new global::System.Data.DataColumn("ListID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                // A two-column primary key, so the same seller cannot be added twice to one list.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnListID, this.columnSellerID}, true));
                // Both parts of the key must hold values.
                this.columnListID.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
            }

            /// <summary>
            /// Every row is built as a ListSellerRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ListSellerRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ListSellerRow);
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ListSellerRow NewListSellerRowInitialize() {
                ListSellerRow newRow = this.NewListSellerRow();
                // Both IDs start at 1 only to satisfy the non-null rule; the caller sets the real
                // list and seller before adding.
                newRow.ListID = 1;
                newRow.SellerID = 1;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ListSellerRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddListSellerRow_UpdateDB(ListSellerRow pListSellerRow) {
                // The row goes into the table first; no AddingNewRecord flag is set because this
                // table declares no ColumnModified event.
                this.AddListSellerRow(pListSellerRow);
                // Saved through gListSellerTableAdapter.Update; on failure GetRowAdded removes the
                // row and the method returns false.
                bool rowAddedOK = GetRowAdded(pListSellerRow, ShopMgr.DB.GlobalDBaccess.gListSellerTableAdapter.Update, "ListSeller");
                return rowAddedOK;
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ListTypeDataTable : global::System.Data.DataTable {

            /// <summary>
            /// List types: ID, name, notes and a soft-delete flag.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            private global::System.Data.DataColumn columnListTypeName;
            private global::System.Data.DataColumn columnListTypeNotes;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public ListTypeDataTable() {
                this.TableName = "ListType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for filters and typed rows.
            /// </summary>
            public global::System.Data.DataColumn IDColumn { get { return this.columnID; } }
            public global::System.Data.DataColumn ListTypeNameColumn { get { return this.columnListTypeName; } }
            public global::System.Data.DataColumn ListTypeNotesColumn { get { return this.columnListTypeNotes; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// A detached, empty ListTypeRow.
            /// </summary>
            public ListTypeRow NewListTypeRow() {
                return ((ListTypeRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddListTypeRow(ListTypeRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnListTypeName = new global::System.Data.DataColumn("ListTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnListTypeNotes = new global::System.Data.DataColumn("ListTypeNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // ID is the key but not AutoIncrement, so each row must be given its ID before it
                // is added.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnID}, true));
                // Only DeletedDate is nullable.
                this.columnID.AllowDBNull = false;
                this.columnListTypeName.AllowDBNull = false;
                this.columnListTypeNotes.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a ListTypeRow.
                return new ListTypeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ListTypeRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProductDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// A product sits in one department and carries names, notes, research and seasonal
            /// reminder settings, a picture path and price notes.
            /// </summary>
            private global::System.Data.DataColumn columnProductID;
            private global::System.Data.DataColumn columnProductName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnProductNotes;
            private global::System.Data.DataColumn columnDepartmentID;
            private global::System.Data.DataColumn columnResearchNeeded;
            private global::System.Data.DataColumn columnAlternateName1;
            private global::System.Data.DataColumn columnAlternateName2;
            private global::System.Data.DataColumn columnAlternateName3;
            private global::System.Data.DataColumn columnPicturePath;
            private global::System.Data.DataColumn columnSeasonalNotes;
            private global::System.Data.DataColumn columnSeasonRemindDate;
            private global::System.Data.DataColumn columnSeasonalEmailMe;
            private global::System.Data.DataColumn columnSeasonalAutoAddItem;
            private global::System.Data.DataColumn columnResearchNotes;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;
            private global::System.Data.DataColumn columnPriceNotes;

            public ProductDataTable() {
                this.TableName = "Product";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// ProductIDColumn is the parent end of the BrandType and SellerProductCustomDept
            /// relations; DepartmentIDColumn is the child end of FK_Product_Department.
            /// </summary>
            public global::System.Data.DataColumn ProductIDColumn { get { return this.columnProductID; } }
            public global::System.Data.DataColumn ProductNameColumn { get { return this.columnProductName; } }
            public global::System.Data.DataColumn DescriptionColumn { get { return this.columnDescription; } }
            public global::System.Data.DataColumn ProductNotesColumn { get { return this.columnProductNotes; } }
            public global::System.Data.DataColumn DepartmentIDColumn { get { return this.columnDepartmentID; } }
            public global::System.Data.DataColumn ResearchNeededColumn { get { return this.columnResearchNeeded; } }
            public global::System.Data.DataColumn AlternateName1Column { get { return this.columnAlternateName1; } }
            public global::System.Data.DataColumn AlternateName2Column { get { return this.columnAlternateName2; } }
            public global::System.Data.DataColumn AlternateName3Column { get { return this.columnAlternateName3; } }
            public global::System.Data.DataColumn PicturePathColumn { get { return this.columnPicturePath; } }
            public global::System.Data.DataColumn SeasonalNotesColumn { get { return this.columnSeasonalNotes; } }
            public global::System.Data.DataColumn SeasonRemindDateColumn { get { return this.columnSeasonRemindDate; } }
            public global::System.Data.DataColumn SeasonalEmailMeColumn { get { return this.columnSeasonalEmailMe; } }
            public global::System.Data.DataColumn SeasonalAutoAddItemColumn { get { return this.columnSeasonalAutoAddItem; } }
            public global::System.Data.DataColumn ResearchNotesColumn { get { return this.columnResearchNotes; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }
            public global::System.Data.DataColumn PriceNotesColumn { get { return this.columnPriceNotes; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event ProductRowChangeEventHandler ProductRowChanged;

            /// <summary>
            /// Raised by AddProductRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event ProductRowChangeEventHandler ProductRowAdded;

            /// <summary>
            /// A detached, empty ProductRow.
            /// </summary>
            public ProductRow NewProductRow() {
                return ((ProductRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no ProductRowAdded.
            /// </summary>
            public void AddProductRow(ProductRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; soft-deleted products stay in the table and are found.
            /// </summary>
            public ProductRow FindByProductID(int ProductID) {
                return ((ProductRow)(this.Rows.Find(new object[] {ProductID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductNotes = new global::System.Data.DataColumn("ProductNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // DepartmentID must hold a value, so every product belongs to some department.
                base.Columns.Add(this.columnDepartmentID = new global::System.Data.DataColumn("DepartmentID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnResearchNeeded = new global::System.Data.DataColumn("ResearchNeeded", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName1 = new global::System.Data.DataColumn("AlternateName1", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName2 = new global::System.Data.DataColumn("AlternateName2", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAlternateName3 = new global::System.Data.DataColumn("AlternateName3", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnPicturePath = new global::System.Data.DataColumn("PicturePath", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSeasonalNotes = new global::System.Data.DataColumn("SeasonalNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // SeasonRemindDate and DeletedDate are the only nullable columns, so a product may
                // have no reminder date.
                base.Columns.Add(this.columnSeasonRemindDate = new global::System.Data.DataColumn("SeasonRemindDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSeasonalEmailMe = new global::System.Data.DataColumn("SeasonalEmailMe", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSeasonalAutoAddItem = new global::System.Data.DataColumn("SeasonalAutoAddItem", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnResearchNotes = new global::System.Data.DataColumn("ResearchNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnPriceNotes = new global::System.Data.DataColumn("PriceNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // Primary key on ProductID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnProductID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnProductID.AutoIncrement = true;
                this.columnProductID.AutoIncrementSeed = -1;
                this.columnProductID.AutoIncrementStep = -1;
                this.columnProductID.ReadOnly = true;
                this.columnProductID.AllowDBNull = false;
                this.columnProductName.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
                this.columnProductNotes.AllowDBNull = false;
                this.columnDepartmentID.AllowDBNull = false;
                this.columnResearchNeeded.AllowDBNull = false;
                this.columnAlternateName1.AllowDBNull = false;
                this.columnAlternateName2.AllowDBNull = false;
                this.columnAlternateName3.AllowDBNull = false;
                this.columnPicturePath.AllowDBNull = false;
                this.columnSeasonalNotes.AllowDBNull = false;
                this.columnSeasonalEmailMe.AllowDBNull = false;
                this.columnSeasonalAutoAddItem.AllowDBNull = false;
                this.columnResearchNotes.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                this.columnPriceNotes.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProductRow);
            }

            /// <summary>
            /// base first, then the typed event with DataTable's action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProductRowChanged != null)) {
                    this.ProductRowChanged(this, new ProductRowChangeEvent(((ProductRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddProductRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved products column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddProductRow_UpdateDB; e.g. moving a saved
                // product to department 12 raises once for DepartmentID with the saved department
                // as OldValue.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ProductRow NewProductRowInitialize() {
                ProductRow newRow = this.NewProductRow();
                newRow.ProductName = string.Empty;
                newRow.Description = string.Empty;
                newRow.ProductNotes = string.Empty;
                // DepartmentID 1 places a new product in record 1 of Department until the caller
                // sets its real department.
                newRow.DepartmentID = 1;
                newRow.ResearchNeeded = false;
                newRow.AlternateName1 = string.Empty;
                newRow.AlternateName2 = string.Empty;
                newRow.AlternateName3 = string.Empty;
                newRow.PicturePath = string.Empty;
                newRow.SeasonalNotes = string.Empty;
                // Both seasonal options start off.
                newRow.SeasonalEmailMe = false;
                newRow.SeasonalAutoAddItem = false;
                newRow.ResearchNotes = string.Empty;
                newRow.Deleted = false;
                newRow.PriceNotes = string.Empty;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ProductRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddProductRow_UpdateDB(ProductRow pProductRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddProductRow(pProductRow);
                // Inserted through gProductTableAdapter.ShopMgr_Update; on failure the row leaves
                // the table again.
                bool rowAddedOK = GetRowAdded(pProductRow, ShopMgr.DB.GlobalDBaccess.gProductTableAdapter.ShopMgr_Update, "Product");
                // ProductRowAdded only after a successful insert.
                if (rowAddedOK && (this.ProductRowAdded != null)) {
                    this.ProductRowAdded(this, new ProductRowChangeEvent(pProductRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every live product; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(ProductRow pDataRow) {
                // BeginEdit groups both column changes into one edit.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                // The result of the save is returned as it is; this table raises no event here.
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // The null filter counts soft-deleted products too, so a new product never reuses
                // a deleted product's name.
                return LifeMgrDataSet.Get_Unique_Name(this, "ProductName", "New " + Strings.ProductUIName, null);
            }

            public string Get_Unique_Name(string pName) {
                // A caller-supplied name made unique across all products, deleted ones included.
                return LifeMgrDataSet.Get_Unique_Name(this, "ProductName", pName, null);
            }

            /// <summary>
            /// Raised by Commit_ChangesToDB with the columns the save changed.
            /// </summary>
            public event ProductRecordChangedEventHandler RecordChanged;

            /// <summary>
            /// Raises RecordChanged with the columns whose value differs between the two value arrays.
            /// </summary>
            public void RaiseRecordChanged(ProductRow pRow, global::System.Data.DataColumnCollection pColumns, object[] pOldValues, object[] pNewValues) {
                // Nothing is built when no handler is attached.
                if ((this.RecordChanged != null)) {
                    this.RecordChanged(this, new ProductRecordChangedArgs(pRow, pColumns, pOldValues, pNewValues));
                }
            }

            /// <summary>
            /// Saves a row whose edit has ended; a database error (e.g. a unique key violation) is thrown
            /// after the row's changes are rejected.
            /// </summary>
            public void Commit_ChangesToDB(ProductRow pRow) {
                // Reads the stored copy of the product before saving.
                ProductDataTable oldTable = ShopMgr.DB.GlobalDBaccess.gProductTableAdapter.GetDataBy(pRow.ProductID);
                // No stored row means the row's own values are used, and no column is reported.
                object[] oldValues = (oldTable.Rows.Count == 0) ? pRow.ItemArray : oldTable.Rows[0].ItemArray;
                // An exception here propagates and skips the event.
                ShopMgr.DB.GlobalDBaccess.gProductTableAdapter.ShopMgr_Update(pRow);
                // Compares the stored copy with the row after the save.
                this.RaiseRecordChanged(pRow, this.Columns, oldValues, pRow.ItemArray);
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProjectDataTable : global::System.Data.DataTable {

            /// <summary>
            /// Projects: ID, name, notes and a Deleted flag, with no deletion date column.
            /// </summary>
            private global::System.Data.DataColumn columnProjectID;
            private global::System.Data.DataColumn columnProjectName;
            private global::System.Data.DataColumn columnNotes;
            private global::System.Data.DataColumn columnDeleted;

            public ProjectDataTable() {
                this.TableName = "Project";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for filters and typed rows.
            /// </summary>
            public global::System.Data.DataColumn ProjectIDColumn { get { return this.columnProjectID; } }
            public global::System.Data.DataColumn ProjectNameColumn { get { return this.columnProjectName; } }
            public global::System.Data.DataColumn NotesColumn { get { return this.columnNotes; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }

            /// <summary>
            /// A detached, empty ProjectRow.
            /// </summary>
            public ProjectRow NewProjectRow() {
                return ((ProjectRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddProjectRow(ProjectRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnProjectID = new global::System.Data.DataColumn("ProjectID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProjectName = new global::System.Data.DataColumn("ProjectName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnNotes = new global::System.Data.DataColumn("Notes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                // Primary key on ProjectID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnProjectID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnProjectID.AutoIncrement = true;
                this.columnProjectID.AutoIncrementSeed = -1;
                this.columnProjectID.AutoIncrementStep = -1;
                this.columnProjectID.ReadOnly = true;
                // Every column, Notes included, must hold a value.
                this.columnProjectID.AllowDBNull = false;
                this.columnProjectName.AllowDBNull = false;
                this.columnNotes.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a ProjectRow.
                return new ProjectRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProjectRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SellerDataTable {

            /// <summary>
            /// Seller columns; DeletedDate is the one a SellerRow guards with StrongTypingException
            /// when it holds DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnSellerName;
            private global::System.Data.DataColumn columnSellerNotes;
            private global::System.Data.DataColumn columnOnlineSeller;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;
            /// <summary>
            /// Subscriptions to the four Seller row events live in these delegate fields, because
            /// events with custom add/remove accessors cannot be invoked by their own name.
            /// </summary>
            private SellerRowChangeEventHandler sellerRowChangingHandler;
            private SellerRowChangeEventHandler sellerRowChangedHandler;
            private SellerRowChangeEventHandler sellerRowDeletingHandler;
            private SellerRowChangeEventHandler sellerRowDeletedHandler;

            public SellerDataTable() {
                this.TableName = "Seller";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// SellerIDColumn is the parent end of six relations: SellerProductCustomDept,
            /// SellerBrandTypeUnit, ShoppingItem, ListSeller, GiftCard and SellerDeptAisle.
            /// </summary>
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn SellerNameColumn { get { return this.columnSellerName; } }
            public global::System.Data.DataColumn SellerNotesColumn { get { return this.columnSellerNotes; } }
            public global::System.Data.DataColumn OnlineSellerColumn { get { return this.columnOnlineSeller; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// Each accessor only adds or removes the handler in its field; of these fields, only
            /// the Deleting one is invoked in this code, by Delete_Record_UpdateDB.
            /// </summary>
            public event SellerRowChangeEventHandler SellerRowChanging { add { this.sellerRowChangingHandler += value; } remove { this.sellerRowChangingHandler -= value; } }
            public event SellerRowChangeEventHandler SellerRowChanged { add { this.sellerRowChangedHandler += value; } remove { this.sellerRowChangedHandler -= value; } }
            public event SellerRowChangeEventHandler SellerRowDeleting { add { this.sellerRowDeletingHandler += value; } remove { this.sellerRowDeletingHandler -= value; } }
            public event SellerRowChangeEventHandler SellerRowDeleted { add { this.sellerRowDeletedHandler += value; } remove { this.sellerRowDeletedHandler -= value; } }

            /// <summary>
            /// Raised by AddSellerRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event SellerRowChangeEventHandler SellerRowAdded;

            /// <summary>
            /// Plain Rows.Add: no save and no SellerRowAdded.
            /// </summary>
            public void AddSellerRow(SellerRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; soft-deleted sellers stay in the table and are found.
            /// </summary>
            public SellerRow FindBySellerID(int SellerID) {
                return ((SellerRow)(this.Rows.Find(new object[] {SellerID})));
            }

            /// <summary>
            /// foreach over the table walks Rows in their order, giving each row as an object to
            /// cast to SellerRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddSellerRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved sellers column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddSellerRow_UpdateDB; e.g. setting
                // OnlineSeller on a saved seller raises once with OldValue false.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public SellerRow NewSellerRowInitialize() {
                // SellerName, SellerNotes, OnlineSeller and Deleted get values; DeletedDate stays
                // DBNull, which is why SellerRow.DeletedDate throws for a seller never deleted.
                SellerRow newRow = this.NewSellerRow();
                newRow.SellerName = string.Empty;
                newRow.SellerNotes = string.Empty;
                newRow.OnlineSeller = false;
                newRow.Deleted = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; SellerRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddSellerRow_UpdateDB(SellerRow pSellerRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddSellerRow(pSellerRow);
                // Inserted through gSellerTableAdapter.Update; on failure the row leaves the table
                // again.
                bool rowAddedOK = GetRowAdded(pSellerRow, ShopMgr.DB.GlobalDBaccess.gSellerTableAdapter.Update, "Seller");
                // SellerRowAdded only after a successful insert.
                if (rowAddedOK && (this.SellerRowAdded != null)) {
                    this.SellerRowAdded(this, new SellerRowChangeEvent(pSellerRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every live seller; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(SellerRow pDataRow) {
                // BeginEdit groups both changes; SellerRow.EndEdit_UpdateDB ends the edit and
                // saves the row.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                // On a failed save SellerRow.EndEdit_UpdateDB logs the error and returns false,
                // and no event follows.
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                if (deletedOK && (this.sellerRowDeletingHandler != null)) {
                    // The handler is called through its backing field with Action Delete, after
                    // the save.
                    this.sellerRowDeletingHandler(this, new SellerRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // Only live sellers are searched, so a soft-deleted seller's name can be reused.
                return LifeMgrDataSet.Get_Unique_Name(this, "SellerName", "New " + Strings.SellerName, "Deleted = 'False'");
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SellerAisleDataTable : global::System.Data.DataTable {

            /// <summary>
            /// An aisle belongs to one seller and has a name and notes; aisles have no Deleted flag
            /// and are removed outright.
            /// </summary>
            private global::System.Data.DataColumn columnAisleID;
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnAisleName;
            private global::System.Data.DataColumn columnAisleNotes;

            public SellerAisleDataTable() {
                this.TableName = "SellerAisle";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// AisleIDColumn is the parent end of FK_SellerDeptAisle_SellerAisle.
            /// </summary>
            public global::System.Data.DataColumn AisleIDColumn { get { return this.columnAisleID; } }
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn AisleNameColumn { get { return this.columnAisleName; } }
            public global::System.Data.DataColumn AisleNotesColumn { get { return this.columnAisleNotes; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event SellerAisleRowChangeEventHandler SellerAisleRowChanged;

            /// <summary>
            /// Raised from OnRowDeleting when SellerAisleRow.Delete_UpdateDB calls Delete, before
            /// the database delete is tried.
            /// </summary>
            public event SellerAisleRowChangeEventHandler SellerAisleRowDeleting;

            /// <summary>
            /// Raised by AddSellerAisleRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event SellerAisleRowChangeEventHandler SellerAisleRowAdded;

            /// <summary>
            /// A detached, empty SellerAisleRow.
            /// </summary>
            public SellerAisleRow NewSellerAisleRow() {
                return ((SellerAisleRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no SellerAisleRowAdded.
            /// </summary>
            public void AddSellerAisleRow(SellerAisleRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; an aisle removed and saved is no longer in the table.
            /// </summary>
            public SellerAisleRow FindByAisleID(int AisleID) {
                return ((SellerAisleRow)(this.Rows.Find(new object[] {AisleID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnAisleID = new global::System.Data.DataColumn("AisleID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleName = new global::System.Data.DataColumn("AisleName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleNotes = new global::System.Data.DataColumn("AisleNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // Primary key on AisleID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnAisleID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnAisleID.AutoIncrement = true;
                this.columnAisleID.AutoIncrementSeed = -1;
                this.columnAisleID.AutoIncrementStep = -1;
                this.columnAisleID.ReadOnly = true;
                // Every column must hold a value.
                this.columnAisleID.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
                this.columnAisleName.AllowDBNull = false;
                this.columnAisleNotes.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SellerAisleRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SellerAisleRow);
            }

            /// <summary>
            /// base first, then the typed event with DataTable's action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SellerAisleRowChanged != null)) {
                    this.SellerAisleRowChanged(this, new SellerAisleRowChangeEvent(((SellerAisleRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted, so handlers still read the aisle's name and
            /// seller.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SellerAisleRowDeleting != null)) {
                    this.SellerAisleRowDeleting(this, new SellerAisleRowChangeEvent(((SellerAisleRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddSellerAisleRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved aisles column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddSellerAisleRow_UpdateDB; e.g. renaming a
                // saved aisle raises once for AisleName.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public SellerAisleRow NewSellerAisleRowInitialize() {
                SellerAisleRow newRow = this.NewSellerAisleRow();
                // SellerID 1 only satisfies the non-null rule; the caller sets the aisle's real
                // seller before adding.
                newRow.SellerID = 1;
                newRow.AisleName = string.Empty;
                newRow.AisleNotes = string.Empty;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; SellerAisleRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddSellerAisleRow_UpdateDB(SellerAisleRow pSellerAisleRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddSellerAisleRow(pSellerAisleRow);
                // Inserted through gSellerAisleTableAdapter.Update; on failure the row leaves the
                // table again.
                bool rowAddedOK = GetRowAdded(pSellerAisleRow, ShopMgr.DB.GlobalDBaccess.gSellerAisleTableAdapter.Update, "SellerAisle");
                // SellerAisleRowAdded only after a successful insert.
                if (rowAddedOK && (this.SellerAisleRowAdded != null)) {
                    this.SellerAisleRowAdded(this, new SellerAisleRowChangeEvent(pSellerAisleRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            public string Get_Unique_NewName() {
                // The filter is null, so the name is made unique across every seller's aisles, not
                // only the current seller's: if seller 2 has "New Aisle", seller 5's first new
                // aisle is "New Aisle(1)".
                return LifeMgrDataSet.Get_Unique_Name(this, "AisleName", "New Aisle", null);
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SellerDeptAisleDataTable : global::System.Data.DataTable {

            /// <summary>
            /// One row places one department of one seller in one aisle.
            /// </summary>
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnDeptID;
            private global::System.Data.DataColumn columnAisleID;

            public SellerDeptAisleDataTable() {
                this.TableName = "SellerDeptAisle";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// SellerIDColumn and DeptIDColumn form the key; AisleIDColumn is the child end of
            /// FK_SellerDeptAisle_SellerAisle.
            /// </summary>
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn DeptIDColumn { get { return this.columnDeptID; } }
            public global::System.Data.DataColumn AisleIDColumn { get { return this.columnAisleID; } }

            /// <summary>
            /// Raised from OnRowChanged for DataTable changes and by RaiseSellerDeptAisleRowChanged
            /// with the caller's action.
            /// </summary>
            public event SellerDeptAisleRowChangeEventHandler SellerDeptAisleRowChanged;

            /// <summary>
            /// Raised from OnRowDeleting on a real Row.Delete.
            /// </summary>
            public event SellerDeptAisleRowChangeEventHandler SellerDeptAisleRowDeleting;

            /// <summary>
            /// Raised by AddSellerDeptAisleRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event SellerDeptAisleRowChangeEventHandler SellerDeptAisleRowAdded;

            /// <summary>
            /// A detached, empty SellerDeptAisleRow.
            /// </summary>
            public SellerDeptAisleRow NewSellerDeptAisleRow() {
                return ((SellerDeptAisleRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved and no Added event is raised.
            /// </summary>
            public void AddSellerDeptAisleRow(SellerDeptAisleRow row) {
                this.Rows.Add(row);
            }

            public SellerDeptAisleRow FindBySellerIDDeptID(int SellerID, int DeptID) {
                // Key values in key order, SellerID then DeptID; null when that seller has no
                // aisle for the department, which FmSellerDepartmentEditor's Load takes as no
                // preselected aisle.
                return ((SellerDeptAisleRow)(this.Rows.Find(new object[] {SellerID, DeptID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeptID = new global::System.Data.DataColumn("DeptID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleID = new global::System.Data.DataColumn("AisleID", typeof(int), null, global::System.Data.MappingType.Element));
                // The two-column key allows at most one aisle per seller and department; placing a
                // department in another aisle means changing AisleID, not adding a row.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnSellerID, this.columnDeptID}, true));
                // All three columns must hold values.
                this.columnSellerID.AllowDBNull = false;
                this.columnDeptID.AllowDBNull = false;
                this.columnAisleID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SellerDeptAisleRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SellerDeptAisleRow);
            }

            /// <summary>
            /// base first, then the typed event with DataTable's action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SellerDeptAisleRowChanged != null)) {
                    this.SellerDeptAisleRowChanged(this, new SellerDeptAisleRowChangeEvent(((SellerDeptAisleRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SellerDeptAisleRowDeleting != null)) {
                    this.SellerDeptAisleRowDeleting(this, new SellerDeptAisleRowChangeEvent(((SellerDeptAisleRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddSellerDeptAisleRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved placements column by column, e.g. moving a department to
            /// another aisle raises once for AisleID.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for rows not yet saved and while AddingNewRecord is set.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// Lets code outside the table raise SellerDeptAisleRowAdded once it has added and
            /// saved a placement itself; pAction is passed to handlers as it is.
            /// </summary>
            public void RaiseSellerDeptAisleRowAdded(SellerDeptAisleRow pRow, global::System.Data.DataRowAction pAction) {
                if ((this.SellerDeptAisleRowAdded != null)) {
                    this.SellerDeptAisleRowAdded(this, new SellerDeptAisleRowChangeEvent(pRow, pAction));
                }
            }

            /// <summary>
            /// Raises SellerDeptAisleRowChanged on the caller's request, in addition to the calls
            /// from OnRowChanged.
            /// </summary>
            public void RaiseSellerDeptAisleRowChanged(SellerDeptAisleRow pRow, global::System.Data.DataRowAction pAction) {
                if ((this.SellerDeptAisleRowChanged != null)) {
                    this.SellerDeptAisleRowChanged(this, new SellerDeptAisleRowChangeEvent(pRow, pAction));
                }
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SellerProductCustomDeptDataTable : global::System.Data.DataTable {

            /// <summary>
            /// One row gives a seller's own department for a product: SellerID, ProductID, an
            /// optional DeptID and a soft-delete flag.
            /// </summary>
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnProductID;
            private global::System.Data.DataColumn columnDeptID;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public SellerProductCustomDeptDataTable() {
                this.TableName = "SellerProductCustomDept";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The three ID columns are child ends of relations to Seller, Product and Department.
            /// </summary>
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn ProductIDColumn { get { return this.columnProductID; } }
            public global::System.Data.DataColumn DeptIDColumn { get { return this.columnDeptID; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// A detached, empty SellerProductCustomDeptRow.
            /// </summary>
            public SellerProductCustomDeptRow NewSellerProductCustomDeptRow() {
                return ((SellerProductCustomDeptRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddSellerProductCustomDeptRow(SellerProductCustomDeptRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeptID = new global::System.Data.DataColumn("DeptID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // Keyed on SellerID and ProductID, so a seller holds at most one custom department
                // per product.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnSellerID, this.columnProductID}, true));
                // DeptID and DeletedDate are left nullable.
                this.columnSellerID.AllowDBNull = false;
                this.columnProductID.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a SellerProductCustomDeptRow.
                return new SellerProductCustomDeptRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SellerProductCustomDeptRow);
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ShoppingItemDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Eighteen columns: what is bought (brand/type, unit, quantity), where and for which
            /// list and trip, the price paid, purchase and return dates, flags and notes.
            /// </summary>
            private global::System.Data.DataColumn columnItemID;
            private global::System.Data.DataColumn columnBrandTypeID;
            private global::System.Data.DataColumn columnShoppingListID;
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnUnitID;
            private global::System.Data.DataColumn columnProjectID;
            private global::System.Data.DataColumn columnBuyOnline;
            private global::System.Data.DataColumn columnCoupon;
            private global::System.Data.DataColumn columnTagID;
            private global::System.Data.DataColumn columnReturnItem;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnPurchasedDate;
            private global::System.Data.DataColumn columnReturnedDate;
            private global::System.Data.DataColumn columnQuantity;
            private global::System.Data.DataColumn columnPricePaid;
            private global::System.Data.DataColumn columnShoppingItemNotes;
            private global::System.Data.DataColumn columnShoppingTripID;
            private global::System.Data.DataColumn columnToDoBeforeTrip;

            public ShoppingItemDataTable() {
                this.TableName = "ShoppingItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// ShoppingListIDColumn and ShoppingTripIDColumn both point into the List table through
            /// separate relations.
            /// </summary>
            public global::System.Data.DataColumn ItemIDColumn { get { return this.columnItemID; } }
            public global::System.Data.DataColumn BrandTypeIDColumn { get { return this.columnBrandTypeID; } }
            public global::System.Data.DataColumn ShoppingListIDColumn { get { return this.columnShoppingListID; } }
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn UnitIDColumn { get { return this.columnUnitID; } }
            public global::System.Data.DataColumn ProjectIDColumn { get { return this.columnProjectID; } }
            public global::System.Data.DataColumn BuyOnlineColumn { get { return this.columnBuyOnline; } }
            public global::System.Data.DataColumn CouponColumn { get { return this.columnCoupon; } }
            public global::System.Data.DataColumn TagIDColumn { get { return this.columnTagID; } }
            public global::System.Data.DataColumn ReturnItemColumn { get { return this.columnReturnItem; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn PurchasedDateColumn { get { return this.columnPurchasedDate; } }
            public global::System.Data.DataColumn ReturnedDateColumn { get { return this.columnReturnedDate; } }
            public global::System.Data.DataColumn QuantityColumn { get { return this.columnQuantity; } }
            public global::System.Data.DataColumn PricePaidColumn { get { return this.columnPricePaid; } }
            public global::System.Data.DataColumn ShoppingItemNotesColumn { get { return this.columnShoppingItemNotes; } }
            public global::System.Data.DataColumn ShoppingTripIDColumn { get { return this.columnShoppingTripID; } }
            public global::System.Data.DataColumn ToDoBeforeTripColumn { get { return this.columnToDoBeforeTrip; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event ShoppingItemRowChangeEventHandler ShoppingItemRowChanged;

            /// <summary>
            /// Raised from OnRowDeleting on a real Row.Delete; this table has no soft-delete
            /// method.
            /// </summary>
            public event ShoppingItemRowChangeEventHandler ShoppingItemRowDeleting;

            /// <summary>
            /// Raised by AddShoppingItemRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event ShoppingItemRowChangeEventHandler ShoppingItemRowAdded;

            /// <summary>
            /// A detached, empty ShoppingItemRow.
            /// </summary>
            public ShoppingItemRow NewShoppingItemRow() {
                return ((ShoppingItemRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no ShoppingItemRowAdded.
            /// </summary>
            public void AddShoppingItemRow(ShoppingItemRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; null when the ItemID is absent.
            /// </summary>
            public ShoppingItemRow FindByItemID(int ItemID) {
                return ((ShoppingItemRow)(this.Rows.Find(new object[] {ItemID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnItemID = new global::System.Data.DataColumn("ItemID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandTypeID = new global::System.Data.DataColumn("BrandTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnShoppingListID = new global::System.Data.DataColumn("ShoppingListID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnUnitID = new global::System.Data.DataColumn("UnitID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProjectID = new global::System.Data.DataColumn("ProjectID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBuyOnline = new global::System.Data.DataColumn("BuyOnline", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnCoupon = new global::System.Data.DataColumn("Coupon", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnTagID = new global::System.Data.DataColumn("TagID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnReturnItem = new global::System.Data.DataColumn("ReturnItem", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                // PurchasedDate and ReturnedDate are nullable, so an item can exist before it is
                // bought or returned.
                base.Columns.Add(this.columnPurchasedDate = new global::System.Data.DataColumn("PurchasedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnReturnedDate = new global::System.Data.DataColumn("ReturnedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element));
                // PricePaid is decimal; NewShoppingItemRowInitialize starts it at 0.
                base.Columns.Add(this.columnPricePaid = new global::System.Data.DataColumn("PricePaid", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnShoppingItemNotes = new global::System.Data.DataColumn("ShoppingItemNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnShoppingTripID = new global::System.Data.DataColumn("ShoppingTripID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnToDoBeforeTrip = new global::System.Data.DataColumn("ToDoBeforeTrip", typeof(string), null, global::System.Data.MappingType.Element));
                // Primary key on ItemID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnItemID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnItemID.AutoIncrement = true;
                this.columnItemID.AutoIncrementSeed = -1;
                this.columnItemID.AutoIncrementStep = -1;
                this.columnItemID.ReadOnly = true;
                // Every column except the two dates must hold a value.
                this.columnItemID.AllowDBNull = false;
                this.columnBrandTypeID.AllowDBNull = false;
                this.columnShoppingListID.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
                this.columnUnitID.AllowDBNull = false;
                this.columnProjectID.AllowDBNull = false;
                this.columnBuyOnline.AllowDBNull = false;
                this.columnCoupon.AllowDBNull = false;
                this.columnTagID.AllowDBNull = false;
                this.columnReturnItem.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                this.columnQuantity.AllowDBNull = false;
                this.columnPricePaid.AllowDBNull = false;
                this.columnShoppingItemNotes.AllowDBNull = false;
                this.columnShoppingTripID.AllowDBNull = false;
                this.columnToDoBeforeTrip.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShoppingItemRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ShoppingItemRow);
            }

            /// <summary>
            /// base first, then the typed event with DataTable's action.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ShoppingItemRowChanged != null)) {
                    this.ShoppingItemRowChanged(this, new ShoppingItemRowChangeEvent(((ShoppingItemRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ShoppingItemRowDeleting != null)) {
                    this.ShoppingItemRowDeleting(this, new ShoppingItemRowChangeEvent(((ShoppingItemRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddShoppingItemRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved items column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddShoppingItemRow_UpdateDB; e.g. changing a
                // saved item's Quantity from 1 to 3 raises once with OldValue 1.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ShoppingItemRow NewShoppingItemRowInitialize() {
                ShoppingItemRow newRow = this.NewShoppingItemRow();
                // Every reference starts at record 1 of its table;
                // DataSetInterface.Create_NewBasic_ShoppingItem then sets brand/type, unit, trip,
                // list and seller.
                newRow.BrandTypeID = 1;
                newRow.ShoppingListID = 1;
                newRow.SellerID = 1;
                newRow.UnitID = 1;
                newRow.ProjectID = 1;
                newRow.BuyOnline = false;
                newRow.Coupon = false;
                newRow.TagID = 1;
                newRow.ReturnItem = false;
                newRow.Deleted = false;
                // Quantity 1 stays when the price record's QuantityDefault does not parse as an
                // int: "3" gives 3, while "abc" or an empty string leaves 1.
                newRow.Quantity = 1;
                // A new item has no price paid yet.
                newRow.PricePaid = 0;
                newRow.ShoppingItemNotes = string.Empty;
                newRow.ShoppingTripID = 1;
                newRow.ToDoBeforeTrip = string.Empty;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ShoppingItemRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddShoppingItemRow_UpdateDB(ShoppingItemRow pShoppingItemRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddShoppingItemRow(pShoppingItemRow);
                // Inserted through gShoppingItemTableAdapter.Update; on failure the row leaves the
                // table again, and Create_NewBasic_ShoppingItem returns null.
                bool rowAddedOK = GetRowAdded(pShoppingItemRow, ShopMgr.DB.GlobalDBaccess.gShoppingItemTableAdapter.Update, "ShoppingItem");
                // ShoppingItemRowAdded only after a successful insert.
                if (rowAddedOK && (this.ShoppingItemRowAdded != null)) {
                    this.ShoppingItemRowAdded(this, new ShoppingItemRowChangeEvent(pShoppingItemRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every item not deleted; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ShoppingItemTagDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Tags have an ID, a name and a soft-delete flag; ShoppingItem.TagID points here.
            /// </summary>
            private global::System.Data.DataColumn columnTagID;
            private global::System.Data.DataColumn columnTagName;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public ShoppingItemTagDataTable() {
                this.TableName = "ShoppingItemTag";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// TagIDColumn is the parent end of FK_ShoppingItem_ShoppingItemTag.
            /// </summary>
            public global::System.Data.DataColumn TagIDColumn { get { return this.columnTagID; } }
            public global::System.Data.DataColumn TagNameColumn { get { return this.columnTagName; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event ShoppingItemTagRowChangeEventHandler ShoppingItemTagRowChanged;

            /// <summary>
            /// Raised on a real Row.Delete and by Delete_Record_UpdateDB after a saved soft delete.
            /// </summary>
            public event ShoppingItemTagRowChangeEventHandler ShoppingItemTagRowDeleting;

            /// <summary>
            /// Raised by AddShoppingItemTagRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event ShoppingItemTagRowChangeEventHandler ShoppingItemTagRowAdded;

            /// <summary>
            /// A detached, empty ShoppingItemTagRow.
            /// </summary>
            public ShoppingItemTagRow NewShoppingItemTagRow() {
                return ((ShoppingItemTagRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no ShoppingItemTagRowAdded.
            /// </summary>
            public void AddShoppingItemTagRow(ShoppingItemTagRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; soft-deleted tags are still found.
            /// </summary>
            public ShoppingItemTagRow FindByTagID(int TagID) {
                return ((ShoppingItemTagRow)(this.Rows.Find(new object[] {TagID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnTagID = new global::System.Data.DataColumn("TagID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnTagName = new global::System.Data.DataColumn("TagName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // Primary key on TagID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnTagID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnTagID.AutoIncrement = true;
                this.columnTagID.AutoIncrementSeed = -1;
                this.columnTagID.AutoIncrementStep = -1;
                this.columnTagID.ReadOnly = true;
                // Only DeletedDate is nullable.
                this.columnTagID.AllowDBNull = false;
                this.columnTagName.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShoppingItemTagRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ShoppingItemTagRow);
            }

            /// <summary>
            /// base first, then the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ShoppingItemTagRowChanged != null)) {
                    this.ShoppingItemTagRowChanged(this, new ShoppingItemTagRowChangeEvent(((ShoppingItemTagRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ShoppingItemTagRowDeleting != null)) {
                    this.ShoppingItemTagRowDeleting(this, new ShoppingItemTagRowChangeEvent(((ShoppingItemTagRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddShoppingItemTagRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved tags column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddShoppingItemTagRow_UpdateDB.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ShoppingItemTagRow NewShoppingItemTagRowInitialize() {
                ShoppingItemTagRow newRow = this.NewShoppingItemTagRow();
                // A new tag starts with an empty name; Get_Unique_NewName supplies a default.
                newRow.TagName = string.Empty;
                newRow.Deleted = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ShoppingItemTagRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddShoppingItemTagRow_UpdateDB(ShoppingItemTagRow pShoppingItemTagRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddShoppingItemTagRow(pShoppingItemTagRow);
                // Inserted through gShoppingItemTagTableAdapter.Update; on failure the row leaves
                // the table again.
                bool rowAddedOK = GetRowAdded(pShoppingItemTagRow, ShopMgr.DB.GlobalDBaccess.gShoppingItemTagTableAdapter.Update, "ShoppingItemTag");
                // ShoppingItemTagRowAdded only after a successful insert.
                if (rowAddedOK && (this.ShoppingItemTagRowAdded != null)) {
                    this.ShoppingItemTagRowAdded(this, new ShoppingItemTagRowChangeEvent(pShoppingItemTagRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every live tag; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(ShoppingItemTagRow pDataRow) {
                // BeginEdit groups both changes into one edit.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                // The tag stays in the table with Deleted true, so items that still point to it
                // keep a parent row.
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // ShoppingItemTagRowDeleting with Delete follows only a successful save.
                if (deletedOK && (this.ShoppingItemTagRowDeleting != null)) {
                    this.ShoppingItemTagRowDeleting(this, new ShoppingItemTagRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // Only live tags are searched: with live "New Tag" and "New Tag(1)" the next is
                // "New Tag(2)", while a deleted "New Tag" blocks nothing.
                return LifeMgrDataSet.Get_Unique_Name(this, "TagName", "New Tag", "Deleted = 'False'");
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ShoppingTripDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Trips have an ID, name, description, notes and a soft-delete flag.
            /// </summary>
            private global::System.Data.DataColumn columnTripID;
            private global::System.Data.DataColumn columnTripName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnNotes;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public ShoppingTripDataTable() {
                this.TableName = "ShoppingTrip";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for filters and typed rows.
            /// </summary>
            public global::System.Data.DataColumn TripIDColumn { get { return this.columnTripID; } }
            public global::System.Data.DataColumn TripNameColumn { get { return this.columnTripName; } }
            public global::System.Data.DataColumn DescriptionColumn { get { return this.columnDescription; } }
            public global::System.Data.DataColumn NotesColumn { get { return this.columnNotes; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// Raised on a real Row.Delete and by Delete_Record_UpdateDB after a saved soft delete;
            /// the table declares no RowChanged event.
            /// </summary>
            public event ShoppingTripRowChangeEventHandler ShoppingTripRowDeleting;

            /// <summary>
            /// Raised by AddShoppingTripRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event ShoppingTripRowChangeEventHandler ShoppingTripRowAdded;

            /// <summary>
            /// A detached, empty ShoppingTripRow.
            /// </summary>
            public ShoppingTripRow NewShoppingTripRow() {
                return ((ShoppingTripRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no ShoppingTripRowAdded.
            /// </summary>
            public void AddShoppingTripRow(ShoppingTripRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; soft-deleted trips are still found.
            /// </summary>
            public ShoppingTripRow FindByTripID(int TripID) {
                return ((ShoppingTripRow)(this.Rows.Find(new object[] {TripID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnTripID = new global::System.Data.DataColumn("TripID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnTripName = new global::System.Data.DataColumn("TripName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnNotes = new global::System.Data.DataColumn("Notes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // Primary key on TripID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnTripID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnTripID.AutoIncrement = true;
                this.columnTripID.AutoIncrementSeed = -1;
                this.columnTripID.AutoIncrementStep = -1;
                this.columnTripID.ReadOnly = true;
                // Only DeletedDate is nullable.
                this.columnTripID.AllowDBNull = false;
                this.columnTripName.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
                this.columnNotes.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShoppingTripRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ShoppingTripRow);
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ShoppingTripRowDeleting != null)) {
                    this.ShoppingTripRowDeleting(this, new ShoppingTripRowChangeEvent(((ShoppingTripRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddShoppingTripRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved trips column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddShoppingTripRow_UpdateDB.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public ShoppingTripRow NewShoppingTripRowInitialize() {
                ShoppingTripRow newRow = this.NewShoppingTripRow();
                // A new trip starts with empty name, description and notes and not deleted.
                newRow.TripName = string.Empty;
                newRow.Description = string.Empty;
                newRow.Notes = string.Empty;
                newRow.Deleted = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; ShoppingTripRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddShoppingTripRow_UpdateDB(ShoppingTripRow pShoppingTripRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddShoppingTripRow(pShoppingTripRow);
                // Inserted through gShoppingTripTableAdapter.Update; on failure the row leaves the
                // table again.
                bool rowAddedOK = GetRowAdded(pShoppingTripRow, ShopMgr.DB.GlobalDBaccess.gShoppingTripTableAdapter.Update, "ShoppingTrip");
                // ShoppingTripRowAdded only after a successful insert.
                if (rowAddedOK && (this.ShoppingTripRowAdded != null)) {
                    this.ShoppingTripRowAdded(this, new ShoppingTripRowChangeEvent(pShoppingTripRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every live trip; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(ShoppingTripRow pDataRow) {
                // BeginEdit groups both changes into one edit.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // ShoppingTripRowDeleting with Delete follows only a successful save; the row
                // remains in the table.
                if (deletedOK && (this.ShoppingTripRowDeleting != null)) {
                    this.ShoppingTripRowDeleting(this, new ShoppingTripRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // Only live trips are searched for the new name.
                return LifeMgrDataSet.Get_Unique_Name(this, "TripName", "New " + Strings.TripName, "Deleted = 'False'");
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class UnitsDataTable : global::System.Data.DataTable, ShopMgrTable {

            /// <summary>
            /// Units have an ID, name, notes and a soft-delete flag; items and seller prices both
            /// point here.
            /// </summary>
            private global::System.Data.DataColumn columnUnitID;
            private global::System.Data.DataColumn columnUnitName;
            private global::System.Data.DataColumn columnUnitNotes;
            private global::System.Data.DataColumn columnDeleted;
            private global::System.Data.DataColumn columnDeletedDate;

            public UnitsDataTable() {
                this.TableName = "Units";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// UnitIDColumn is the parent end of FK_ShoppingItem_Units and
            /// FK_SellerBrandTypeUnitPrice_Units.
            /// </summary>
            public global::System.Data.DataColumn UnitIDColumn { get { return this.columnUnitID; } }
            public global::System.Data.DataColumn UnitNameColumn { get { return this.columnUnitName; } }
            public global::System.Data.DataColumn UnitNotesColumn { get { return this.columnUnitNotes; } }
            public global::System.Data.DataColumn DeletedColumn { get { return this.columnDeleted; } }
            public global::System.Data.DataColumn DeletedDateColumn { get { return this.columnDeletedDate; } }

            /// <summary>
            /// Raised from OnRowChanged for every DataTable row change.
            /// </summary>
            public event UnitsRowChangeEventHandler UnitsRowChanged;

            /// <summary>
            /// Raised on a real Row.Delete and by Delete_Record_UpdateDB after a saved soft delete.
            /// </summary>
            public event UnitsRowChangeEventHandler UnitsRowDeleting;

            /// <summary>
            /// Raised by AddUnitsRow_UpdateDB once the new row is saved; a plain Rows.Add never raises it.
            /// </summary>
            public event UnitsRowChangeEventHandler UnitsRowAdded;

            /// <summary>
            /// A detached, empty UnitsRow.
            /// </summary>
            public UnitsRow NewUnitsRow() {
                return ((UnitsRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add: no save and no UnitsRowAdded.
            /// </summary>
            public void AddUnitsRow(UnitsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Primary-key lookup; soft-deleted units are still found, so old items keep their
            /// unit.
            /// </summary>
            public UnitsRow FindByUnitID(int UnitID) {
                return ((UnitsRow)(this.Rows.Find(new object[] {UnitID})));
            }

            private void InitClass() {
                base.Columns.Add(this.columnUnitID = new global::System.Data.DataColumn("UnitID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnUnitName = new global::System.Data.DataColumn("UnitName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnUnitNotes = new global::System.Data.DataColumn("UnitNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                // Primary key on UnitID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnUnitID}, true));
                // New rows get IDs -1, -2, ... until the insert brings back the identity value.
                this.columnUnitID.AutoIncrement = true;
                this.columnUnitID.AutoIncrementSeed = -1;
                this.columnUnitID.AutoIncrementStep = -1;
                this.columnUnitID.ReadOnly = true;
                // Only DeletedDate is nullable.
                this.columnUnitID.AllowDBNull = false;
                this.columnUnitName.AllowDBNull = false;
                this.columnUnitNotes.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UnitsRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UnitsRow);
            }

            /// <summary>
            /// base first, then the typed event.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.UnitsRowChanged != null)) {
                    this.UnitsRowChanged(this, new UnitsRowChangeEvent(((UnitsRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.UnitsRowDeleting != null)) {
                    this.UnitsRowDeleting(this, new UnitsRowChangeEvent(((UnitsRow)(e.Row)), e.Action));
                }
            }

            #region ShopMgr additions

            /// <summary>
            /// True while the table adapter fills this table.
            /// </summary>
            public bool FillingTable;

            /// <summary>
            /// True while AddUnitsRow_UpdateDB adds and saves a row; ColumnModified stays silent meanwhile.
            /// </summary>
            public bool AddingNewRecord;

            /// <summary>
            /// Reports edits to saved units column by column.
            /// </summary>
            public event DataColumnModifiedEventHandler ColumnModified;

            /// <summary>
            /// Raises ColumnModified for a change to a row that reads Modified (not while a row is added).
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) {
                base.OnColumnChanged(e);
                // Silent for unsaved rows and during AddUnitsRow_UpdateDB; e.g. renaming a saved
                // unit raises once for UnitName.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !this.AddingNewRecord && (this.ColumnModified != null)) {
                    this.ColumnModified(this, DataColumnModifiedEventArgs.FromChange(e));
                }
            }

            /// <summary>
            /// A new row (not yet added) with a value in every column that rejects DBNull: the placeholder
            /// records (ID 1), empty text, false and 0.
            /// </summary>
            public UnitsRow NewUnitsRowInitialize() {
                UnitsRow newRow = this.NewUnitsRow();
                // A new unit starts with empty name and notes and not deleted.
                newRow.UnitName = string.Empty;
                newRow.UnitNotes = string.Empty;
                newRow.Deleted = false;
                return newRow;
            }

            /// <summary>
            /// Adds the row and inserts it in the database; UnitsRowAdded is raised only when the insert succeeds.
            /// </summary>
            public bool AddUnitsRow_UpdateDB(UnitsRow pUnitsRow) {
                // Flag set before the Add.
                this.AddingNewRecord = true;
                this.AddUnitsRow(pUnitsRow);
                // Inserted through gUnitsTableAdapter.Update; on failure the row leaves the table
                // again.
                bool rowAddedOK = GetRowAdded(pUnitsRow, ShopMgr.DB.GlobalDBaccess.gUnitsTableAdapter.Update, "Units");
                // UnitsRowAdded only after a successful insert.
                if (rowAddedOK && (this.UnitsRowAdded != null)) {
                    this.UnitsRowAdded(this, new UnitsRowChangeEvent(pUnitsRow, global::System.Data.DataRowAction.Add));
                }
                // Cleared after either outcome.
                this.AddingNewRecord = false;
                return rowAddedOK;
            }

            /// <summary>
            /// Select limited to the rows whose Deleted flag is false; an empty filter gives them all.
            /// </summary>
            public global::System.Data.DataRow[] Select_NonDeleted(string pFilterExpression) {
                // Empty filter: every live unit; a null filter throws.
                if (pFilterExpression.Length == 0) {
                    return this.Select("Deleted = 'False'");
                }
                // The parentheses keep an OR in the caller's filter inside the Deleted test.
                return this.Select("(" + pFilterExpression + ") AND Deleted = 'False'");
            }

            /// <summary>
            /// Soft delete: sets Deleted and DeletedDate and saves the row, which stays in the table.
            /// </summary>
            public bool Delete_Record_UpdateDB(UnitsRow pDataRow) {
                // BeginEdit groups both changes into one edit.
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = global::System.DateTime.Now;
                bool deletedOK = pDataRow.EndEdit_UpdateDB();
                // UnitsRowDeleting with Delete follows only a successful save.
                if (deletedOK && (this.UnitsRowDeleting != null)) {
                    this.UnitsRowDeleting(this, new UnitsRowChangeEvent(pDataRow, global::System.Data.DataRowAction.Delete));
                }
                return deletedOK;
            }

            public string Get_Unique_NewName() {
                // Only live units are searched, so "New Unit" can be reused once the unit holding
                // it is soft-deleted.
                return LifeMgrDataSet.Get_Unique_Name(this, "UnitName", "New Unit", "Deleted = 'False'");
            }
            #endregion
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BrandTypeViewDataTable : global::System.Data.DataTable {

            /// <summary>
            /// A flat row per brand/type carrying its own columns together with product and
            /// department columns side by side.
            /// </summary>
            private global::System.Data.DataColumn columnBrandTypeID;
            private global::System.Data.DataColumn columnProductID;
            private global::System.Data.DataColumn columnBrandTypeName;
            private global::System.Data.DataColumn columnProduct_DepartmentID;
            private global::System.Data.DataColumn columnProduct_ResearchNeeded;
            private global::System.Data.DataColumn columnProductName;
            private global::System.Data.DataColumn columnProduct_AltName1;
            private global::System.Data.DataColumn columnProduct_AltName2;
            private global::System.Data.DataColumn columnProduct_AltName3;
            private global::System.Data.DataColumn columnProduct_PicturePath;
            private global::System.Data.DataColumn columnBrandTypeNotes;
            private global::System.Data.DataColumn columnProduct_ResearchNotes;
            private global::System.Data.DataColumn columnProduct_SeasonalNotes;
            private global::System.Data.DataColumn columnProduct__SeasonRemindDate;
            private global::System.Data.DataColumn columnProduct_SeasonalEmailMe;
            private global::System.Data.DataColumn columnProduct_SeasonalAutoAddItem;
            private global::System.Data.DataColumn columnDept_DepartmentLineage;
            private global::System.Data.DataColumn columnDepartmentName;
            private global::System.Data.DataColumn columnDept_AlternateName1;
            private global::System.Data.DataColumn columnDept_AlternateName2;
            private global::System.Data.DataColumn columnDept_AlternateName3;

            public BrandTypeViewDataTable() {
                this.TableName = "BrandTypeView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for binding and filters; no relation uses them.
            /// </summary>
            public global::System.Data.DataColumn BrandTypeIDColumn { get { return this.columnBrandTypeID; } }
            public global::System.Data.DataColumn ProductIDColumn { get { return this.columnProductID; } }
            public global::System.Data.DataColumn BrandTypeNameColumn { get { return this.columnBrandTypeName; } }
            public global::System.Data.DataColumn Product_DepartmentIDColumn { get { return this.columnProduct_DepartmentID; } }
            public global::System.Data.DataColumn Product_ResearchNeededColumn { get { return this.columnProduct_ResearchNeeded; } }
            public global::System.Data.DataColumn ProductNameColumn { get { return this.columnProductName; } }
            public global::System.Data.DataColumn Product_AltName1Column { get { return this.columnProduct_AltName1; } }
            public global::System.Data.DataColumn Product_AltName2Column { get { return this.columnProduct_AltName2; } }
            public global::System.Data.DataColumn Product_AltName3Column { get { return this.columnProduct_AltName3; } }
            public global::System.Data.DataColumn Product_PicturePathColumn { get { return this.columnProduct_PicturePath; } }
            public global::System.Data.DataColumn BrandTypeNotesColumn { get { return this.columnBrandTypeNotes; } }
            public global::System.Data.DataColumn Product_ResearchNotesColumn { get { return this.columnProduct_ResearchNotes; } }
            public global::System.Data.DataColumn Product_SeasonalNotesColumn { get { return this.columnProduct_SeasonalNotes; } }
            public global::System.Data.DataColumn Product__SeasonRemindDateColumn { get { return this.columnProduct__SeasonRemindDate; } }
            public global::System.Data.DataColumn Product_SeasonalEmailMeColumn { get { return this.columnProduct_SeasonalEmailMe; } }
            public global::System.Data.DataColumn Product_SeasonalAutoAddItemColumn { get { return this.columnProduct_SeasonalAutoAddItem; } }
            public global::System.Data.DataColumn Dept_DepartmentLineageColumn { get { return this.columnDept_DepartmentLineage; } }
            public global::System.Data.DataColumn DepartmentNameColumn { get { return this.columnDepartmentName; } }
            public global::System.Data.DataColumn Dept_AlternateName1Column { get { return this.columnDept_AlternateName1; } }
            public global::System.Data.DataColumn Dept_AlternateName2Column { get { return this.columnDept_AlternateName2; } }
            public global::System.Data.DataColumn Dept_AlternateName3Column { get { return this.columnDept_AlternateName3; } }

            /// <summary>
            /// A detached, empty BrandTypeViewRow.
            /// </summary>
            public BrandTypeViewRow NewBrandTypeViewRow() {
                return ((BrandTypeViewRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddBrandTypeViewRow(BrandTypeViewRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnBrandTypeID = new global::System.Data.DataColumn("BrandTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandTypeName = new global::System.Data.DataColumn("BrandTypeName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_DepartmentID = new global::System.Data.DataColumn("Product_DepartmentID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_ResearchNeeded = new global::System.Data.DataColumn("Product_ResearchNeeded", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_AltName1 = new global::System.Data.DataColumn("Product_AltName1", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_AltName2 = new global::System.Data.DataColumn("Product_AltName2", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_AltName3 = new global::System.Data.DataColumn("Product_AltName3", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_PicturePath = new global::System.Data.DataColumn("Product_PicturePath", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnBrandTypeNotes = new global::System.Data.DataColumn("BrandTypeNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_ResearchNotes = new global::System.Data.DataColumn("Product_ResearchNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_SeasonalNotes = new global::System.Data.DataColumn("Product_SeasonalNotes", typeof(string), null, global::System.Data.MappingType.Element));
                // The reminder date column is nullable, as is Dept_DepartmentLineage; the other
                // columns must hold values.
                base.Columns.Add(this.columnProduct__SeasonRemindDate = new global::System.Data.DataColumn("Product__SeasonRemindDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_SeasonalEmailMe = new global::System.Data.DataColumn("Product_SeasonalEmailMe", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnProduct_SeasonalAutoAddItem = new global::System.Data.DataColumn("Product_SeasonalAutoAddItem", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDept_DepartmentLineage = new global::System.Data.DataColumn("Dept_DepartmentLineage", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDepartmentName = new global::System.Data.DataColumn("DepartmentName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDept_AlternateName1 = new global::System.Data.DataColumn("Dept_AlternateName1", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDept_AlternateName2 = new global::System.Data.DataColumn("Dept_AlternateName2", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDept_AlternateName3 = new global::System.Data.DataColumn("Dept_AlternateName3", typeof(string), null, global::System.Data.MappingType.Element));
                // BrandTypeID is the key, so the view holds one row per brand/type.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnBrandTypeID}, true));
                // BrandTypeID is a plain key here, neither AutoIncrement nor read-only.
                this.columnBrandTypeID.AllowDBNull = false;
                this.columnProductID.AllowDBNull = false;
                this.columnBrandTypeName.AllowDBNull = false;
                this.columnProduct_DepartmentID.AllowDBNull = false;
                this.columnProduct_ResearchNeeded.AllowDBNull = false;
                this.columnProductName.AllowDBNull = false;
                this.columnProduct_AltName1.AllowDBNull = false;
                this.columnProduct_AltName2.AllowDBNull = false;
                this.columnProduct_AltName3.AllowDBNull = false;
                this.columnProduct_PicturePath.AllowDBNull = false;
                this.columnBrandTypeNotes.AllowDBNull = false;
                this.columnProduct_ResearchNotes.AllowDBNull = false;
                this.columnProduct_SeasonalNotes.AllowDBNull = false;
                this.columnProduct_SeasonalEmailMe.AllowDBNull = false;
                this.columnProduct_SeasonalAutoAddItem.AllowDBNull = false;
                this.columnDepartmentName.AllowDBNull = false;
                this.columnDept_AlternateName1.AllowDBNull = false;
                this.columnDept_AlternateName2.AllowDBNull = false;
                this.columnDept_AlternateName3.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a BrandTypeViewRow.
                return new BrandTypeViewRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(BrandTypeViewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SellerDeptAisleViewDataTable : global::System.Data.DataTable {

            /// <summary>
            /// One flat row per seller and department, with the seller's name, the department's
            /// name and the aisle's ID, name and notes.
            /// </summary>
            private global::System.Data.DataColumn columnSellerName;
            private global::System.Data.DataColumn columnDepartmentName;
            private global::System.Data.DataColumn columnAisleName;
            private global::System.Data.DataColumn columnAisleNotes;
            private global::System.Data.DataColumn columnDeptID;
            private global::System.Data.DataColumn columnSellerID;
            private global::System.Data.DataColumn columnAisleID;

            public SellerDeptAisleViewDataTable() {
                this.TableName = "SellerDeptAisleView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column accessors for binding and filters; no relation uses them.
            /// </summary>
            public global::System.Data.DataColumn SellerNameColumn { get { return this.columnSellerName; } }
            public global::System.Data.DataColumn DepartmentNameColumn { get { return this.columnDepartmentName; } }
            public global::System.Data.DataColumn AisleNameColumn { get { return this.columnAisleName; } }
            public global::System.Data.DataColumn AisleNotesColumn { get { return this.columnAisleNotes; } }
            public global::System.Data.DataColumn DeptIDColumn { get { return this.columnDeptID; } }
            public global::System.Data.DataColumn SellerIDColumn { get { return this.columnSellerID; } }
            public global::System.Data.DataColumn AisleIDColumn { get { return this.columnAisleID; } }

            /// <summary>
            /// A detached, empty SellerDeptAisleViewRow.
            /// </summary>
            public SellerDeptAisleViewRow NewSellerDeptAisleViewRow() {
                return ((SellerDeptAisleViewRow)(this.NewRow()));
            }

            /// <summary>
            /// Plain Rows.Add; nothing is saved.
            /// </summary>
            public void AddSellerDeptAisleViewRow(SellerDeptAisleViewRow row) {
                this.Rows.Add(row);
            }

            private void InitClass() {
                base.Columns.Add(this.columnSellerName = new global::System.Data.DataColumn("SellerName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDepartmentName = new global::System.Data.DataColumn("DepartmentName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleName = new global::System.Data.DataColumn("AisleName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleNotes = new global::System.Data.DataColumn("AisleNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnDeptID = new global::System.Data.DataColumn("DeptID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(this.columnAisleID = new global::System.Data.DataColumn("AisleID", typeof(int), null, global::System.Data.MappingType.Element));
                // Keyed on SellerID and DeptID like SellerDeptAisle, so the view also holds one
                // aisle per seller and department.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnSellerID, this.columnDeptID}, true));
                // All seven columns must hold values.
                this.columnSellerName.AllowDBNull = false;
                this.columnDepartmentName.AllowDBNull = false;
                this.columnAisleName.AllowDBNull = false;
                this.columnAisleNotes.AllowDBNull = false;
                this.columnDeptID.AllowDBNull = false;
                this.columnSellerID.AllowDBNull = false;
                this.columnAisleID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a SellerDeptAisleViewRow.
                return new SellerDeptAisleViewRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SellerDeptAisleViewRow);
            }
        }

        public partial class ProductViewDataTable {

            /// <summary>
            /// Accessors for the department, flag, note and seasonal columns of the product view;
            /// the view carries department fields beside the product's own.
            /// </summary>
            public global::System.Data.DataColumn DepartmentIDColumn { get { return this.columnDepartmentID; } }
            public global::System.Data.DataColumn Dept_DepartmentLineageColumn { get { return this.columnDept_DepartmentLineage; } }
            public global::System.Data.DataColumn Dept_AlternateName1Column { get { return this.columnDept_AlternateName1; } }
            public global::System.Data.DataColumn Dept_AlternateName2Column { get { return this.columnDept_AlternateName2; } }
            public global::System.Data.DataColumn Dept_AlternateName3Column { get { return this.columnDept_AlternateName3; } }
            public global::System.Data.DataColumn DepartmentNameColumn { get { return this.columnDepartmentName; } }
            /// <summary>
            /// Dept_Deleted lets a filter drop products whose department is soft-deleted as well as
            /// those deleted themselves.
            /// </summary>
            public global::System.Data.DataColumn Dept_DeletedColumn { get { return this.columnDept_Deleted; } }
            public global::System.Data.DataColumn Dept_DeletedDateColumn { get { return this.columnDept_DeletedDate; } }
            public global::System.Data.DataColumn DepartmentNotesColumn { get { return this.columnDepartmentNotes; } }
            public global::System.Data.DataColumn ResearchNeededColumn { get { return this.columnResearchNeeded; } }
            public global::System.Data.DataColumn PicturePathColumn { get { return this.columnPicturePath; } }
            public global::System.Data.DataColumn PriceNotesColumn { get { return this.columnPriceNotes; } }
            public global::System.Data.DataColumn ProductNameColumn { get { return this.columnProductName; } }
            public global::System.Data.DataColumn ProductNotesColumn { get { return this.columnProductNotes; } }
            public global::System.Data.DataColumn ResearchNotesColumn { get { return this.columnResearchNotes; } }
            public global::System.Data.DataColumn SeasonalAutoAddItemColumn { get { return this.columnSeasonalAutoAddItem; } }
            public global::System.Data.DataColumn SeasonalEmailMeColumn { get { return this.columnSeasonalEmailMe; } }
            public global::System.Data.DataColumn SeasonalNotesColumn { get { return this.columnSeasonalNotes; } }
            public global::System.Data.DataColumn SeasonRemindDateColumn { get { return this.columnSeasonRemindDate; } }

            /// <summary>
            /// Primary-key lookup on ProductID; null when the product is not in the view.
            /// </summary>
            public ProductViewRow FindByProductID(int ProductID) {
                return ((ProductViewRow)(this.Rows.Find(new object[] {ProductID})));
            }

            /// <summary>
            /// foreach over the table walks Rows in order, each row given as an object to cast to
            /// ProductViewRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Points each column field at the column of that name already in Columns; a name that
            /// is not present leaves its field null, and its accessor then returns null.
            /// </summary>
            internal void InitVars() {
                // Looked up by name, so these strings must match the names InitClass gives the
                // columns.
                this.columnProductID = base.Columns["ProductID"];
                this.columnAlternateName1 = base.Columns["AlternateName1"];
                this.columnAlternateName2 = base.Columns["AlternateName2"];
                this.columnAlternateName3 = base.Columns["AlternateName3"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnDeletedDate = base.Columns["DeletedDate"];
                this.columnDepartmentID = base.Columns["DepartmentID"];
                this.columnDept_DepartmentLineage = base.Columns["Dept_DepartmentLineage"];
                this.columnDept_AlternateName1 = base.Columns["Dept_AlternateName1"];
                this.columnDept_AlternateName2 = base.Columns["Dept_AlternateName2"];
                this.columnDept_AlternateName3 = base.Columns["Dept_AlternateName3"];
                this.columnDepartmentName = base.Columns["DepartmentName"];
                this.columnDept_Deleted = base.Columns["Dept_Deleted"];
                this.columnDept_DeletedDate = base.Columns["Dept_DeletedDate"];
                this.columnDepartmentNotes = base.Columns["DepartmentNotes"];
                this.columnResearchNeeded = base.Columns["ResearchNeeded"];
                this.columnPicturePath = base.Columns["PicturePath"];
                this.columnPriceNotes = base.Columns["PriceNotes"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnProductNotes = base.Columns["ProductNotes"];
                this.columnResearchNotes = base.Columns["ResearchNotes"];
                this.columnSeasonalAutoAddItem = base.Columns["SeasonalAutoAddItem"];
                this.columnSeasonalEmailMe = base.Columns["SeasonalEmailMe"];
                this.columnSeasonalNotes = base.Columns["SeasonalNotes"];
                this.columnSeasonRemindDate = base.Columns["SeasonRemindDate"];
            }

            private void InitClass() {
                // Each column is created into its field first and then added, so field and table
                // hold the same DataColumn object.
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnAlternateName1 = new global::System.Data.DataColumn("AlternateName1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlternateName1);
                this.columnAlternateName2 = new global::System.Data.DataColumn("AlternateName2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlternateName2);
                this.columnAlternateName3 = new global::System.Data.DataColumn("AlternateName3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlternateName3);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeletedDate);
                this.columnDepartmentID = new global::System.Data.DataColumn("DepartmentID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentID);
                this.columnDept_DepartmentLineage = new global::System.Data.DataColumn("Dept_DepartmentLineage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_DepartmentLineage);
                this.columnDept_AlternateName1 = new global::System.Data.DataColumn("Dept_AlternateName1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_AlternateName1);
                this.columnDept_AlternateName2 = new global::System.Data.DataColumn("Dept_AlternateName2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_AlternateName2);
                this.columnDept_AlternateName3 = new global::System.Data.DataColumn("Dept_AlternateName3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_AlternateName3);
                this.columnDepartmentName = new global::System.Data.DataColumn("DepartmentName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentName);
                this.columnDept_Deleted = new global::System.Data.DataColumn("Dept_Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_Deleted);
                this.columnDept_DeletedDate = new global::System.Data.DataColumn("Dept_DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDept_DeletedDate);
                this.columnDepartmentNotes = new global::System.Data.DataColumn("DepartmentNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDepartmentNotes);
                this.columnResearchNeeded = new global::System.Data.DataColumn("ResearchNeeded", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResearchNeeded);
                this.columnPicturePath = new global::System.Data.DataColumn("PicturePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPicturePath);
                this.columnPriceNotes = new global::System.Data.DataColumn("PriceNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriceNotes);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnProductNotes = new global::System.Data.DataColumn("ProductNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductNotes);
                this.columnResearchNotes = new global::System.Data.DataColumn("ResearchNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResearchNotes);
                this.columnSeasonalAutoAddItem = new global::System.Data.DataColumn("SeasonalAutoAddItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeasonalAutoAddItem);
                this.columnSeasonalEmailMe = new global::System.Data.DataColumn("SeasonalEmailMe", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeasonalEmailMe);
                this.columnSeasonalNotes = new global::System.Data.DataColumn("SeasonalNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeasonalNotes);
                // SeasonRemindDate, like DeletedDate and Dept_DeletedDate, is left nullable.
                this.columnSeasonRemindDate = new global::System.Data.DataColumn("SeasonRemindDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeasonRemindDate);
                // ProductID is the key, so the view holds one row per product, and FindByProductID
                // relies on it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {this.columnProductID}, true));
                // Every column except the three date columns and Dept_DepartmentLineage must hold
                // a value.
                this.columnProductID.AllowDBNull = false;
                this.columnAlternateName1.AllowDBNull = false;
                this.columnAlternateName2.AllowDBNull = false;
                this.columnAlternateName3.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
                this.columnDepartmentID.AllowDBNull = false;
                this.columnDept_AlternateName1.AllowDBNull = false;
                this.columnDept_AlternateName2.AllowDBNull = false;
                this.columnDept_AlternateName3.AllowDBNull = false;
                this.columnDepartmentName.AllowDBNull = false;
                this.columnDept_Deleted.AllowDBNull = false;
                this.columnDepartmentNotes.AllowDBNull = false;
                this.columnResearchNeeded.AllowDBNull = false;
                this.columnPicturePath.AllowDBNull = false;
                this.columnPriceNotes.AllowDBNull = false;
                this.columnProductName.AllowDBNull = false;
                this.columnProductNotes.AllowDBNull = false;
                this.columnResearchNotes.AllowDBNull = false;
                this.columnSeasonalAutoAddItem.AllowDBNull = false;
                this.columnSeasonalEmailMe.AllowDBNull = false;
                this.columnSeasonalNotes.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row is built as a ProductViewRow.
                return new ProductViewRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ProductViewRow);
            }
        }
    }
}
#pragma warning restore 1591
