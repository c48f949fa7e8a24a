// The generated TableAdapters that the ShopMgr*TableAdapter classes, GlobalDBaccess and TableAdapterManager
// derive from or name, on System.Data.SqlClient: each moves one table's rows to and from LifeMgr.
#pragma warning disable 1591

namespace ShopMgr.LifeMgrDataSetTableAdapters {
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// The connection, transaction and SqlDataAdapter that every TableAdapter holds. InitAdapter builds the
    /// adapter's commands from the table's columns: SELECT all, INSERT (then re-read the row, by
    /// SCOPE_IDENTITY() for an identity key), UPDATE by key (then re-read the row) and DELETE by key.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class LifeMgrTableAdapter : global::System.ComponentModel.Component {

        /// <summary>
        /// Built on the first use of Adapter; it holds the select-all, insert, update and delete
        /// commands.
        /// </summary>
        private SqlDataAdapter _adapter;

        /// <summary>
        /// Created from the LifeMgrConnectionString setting on the first read of Connection, unless
        /// a connection was set before that.
        /// </summary>
        private SqlConnection _connection;

        /// <summary>
        /// Null unless set. When set, it is copied into every command that already exists, and
        /// NewCommand copies it into commands built later.
        /// </summary>
        private SqlTransaction _transaction;

        /// <summary>
        /// True by default, so each Fill replaces the table's rows instead of adding to them.
        /// </summary>
        private bool _clearBeforeFill = true;

        /// <summary>
        /// Both the database table or view queried and the data-set table that the "Table" result
        /// is mapped to.
        /// </summary>
        private readonly string mTableName;

        /// <summary>
        /// Parallel to mTypes: entry i holds the name, and mTypes[i] the SqlDbType, of DataTable
        /// column i.
        /// </summary>
        private readonly string[] mColumns;

        private readonly SqlDbType[] mTypes;

        /// <summary>
        /// The number of leading columns that form the key. Zero marks a view, which gets only a
        /// select command.
        /// </summary>
        private readonly int mKeyCount;

        /// <summary>
        /// When true, column 0 is assigned by the database, so it is left out of the INSERT value
        /// list and the SET list.
        /// </summary>
        private readonly bool mIdentity;

        /// <summary>
        /// Kept apart from Adapter.SelectCommand so that FillTable can put it back after a derived
        /// class has swapped in its own query.
        /// </summary>
        private SqlCommand mSelectAll;

        /// <summary>
        /// pColumns: "Name:SqlDbType" in the DataTable's column order, the first pKeyCount being the key.
        /// A table without key is read-only (a view).
        /// </summary>
        protected LifeMgrTableAdapter(string pTableName, int pKeyCount, bool pIdentity, params string[] pColumns) {
            // Splits each entry at the colon; for example, "BrandID:Int" gives the column
            // "BrandID" typed SqlDbType.Int. Enum.Parse is case-sensitive here, so an unknown or
            // wrongly cased type name throws as soon as the adapter is created.
            this.mTableName = pTableName;
            this.mKeyCount = pKeyCount;
            this.mIdentity = pIdentity;
            this.mColumns = new string[pColumns.Length];
            this.mTypes = new SqlDbType[pColumns.Length];
            for (int i = 0; i < pColumns.Length; i++) {
                string[] parts = pColumns[i].Split(':');
                this.mColumns[i] = parts[0];
                this.mTypes[i] = (SqlDbType)global::System.Enum.Parse(typeof(SqlDbType), parts[1]);
            }
        }

        /// <summary>
        /// The first read builds every command; later reads return the same adapter.
        /// </summary>
        protected internal SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        /// <summary>
        /// Created lazily. Setting it moves every command already built onto the new connection,
        /// and commands built later take it from this property through NewCommand.
        /// </summary>
        internal SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                foreach (SqlCommand command in this.Commands()) {
                    command.Connection = value;
                }
            }
        }

        /// <summary>
        /// Setting it enlists every existing command in the transaction. Commands built later
        /// receive it through NewCommand, so the order of building and setting does not matter.
        /// </summary>
        internal SqlTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                foreach (SqlCommand command in this.Commands()) {
                    command.Transaction = value;
                }
            }
        }

        /// <summary>
        /// Read by FillTable: when false, loaded rows go into the table as it stands instead of an
        /// emptied one.
        /// </summary>
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Yields nothing before the adapter is built, and skips commands that do not exist, such
        /// as a view's insert, update and delete. It names mSelectAll, so a select command swapped
        /// in by a derived class is not included.
        /// </summary>
        private global::System.Collections.Generic.IEnumerable<SqlCommand> Commands() {
            if ((this._adapter != null)) {
                foreach (SqlCommand command in new SqlCommand[] { this.mSelectAll, this._adapter.InsertCommand, this._adapter.UpdateCommand, this._adapter.DeleteCommand }) {
                    if ((command != null)) {
                        yield return command;
                    }
                }
            }
        }

        private void InitConnection() {
            this._connection = new SqlConnection();
            this._connection.ConnectionString = global::ShopMgr.Properties.Settings.Default.LifeMgrConnectionString;
        }

        /// <summary>
        /// Maps the unnamed result set "Table" to mTableName and each column to the same name, then
        /// builds the commands. Views stop after the select.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = this.mTableName;
            foreach (string column in this.mColumns) {
                tableMapping.ColumnMappings.Add(column, column);
            }
            this._adapter.TableMappings.Add(tableMapping);
            string columnList = string.Join(", ", this.mColumns);
            // For example, for Brand: "SELECT BrandID, BrandName FROM Brand".
            string select = "SELECT " + columnList + " FROM " + this.mTableName;
            this.mSelectAll = this.NewCommand(select);
            this._adapter.SelectCommand = this.mSelectAll;
            // A view ends up with no insert, update or delete command, so saving a changed row
            // through it fails in SqlDataAdapter.Update.
            if ((this.mKeyCount == 0)) {
                return;
            }
            string keyFilter = string.Empty;
            string originalKeyFilter = string.Empty;
            // For ListSeller, which has two key columns, this gives "ListID = @ListID AND SellerID
            // = @SellerID" and "ListID = @Original_ListID AND SellerID = @Original_SellerID".
            for (int i = 0; i < this.mKeyCount; i++) {
                keyFilter += ((i == 0) ? "" : " AND ") + this.mColumns[i] + " = @" + this.mColumns[i];
                originalKeyFilter += ((i == 0) ? "" : " AND ") + this.mColumns[i] + " = @Original_" + this.mColumns[i];
            }
            global::System.Collections.Generic.List<string> values = new global::System.Collections.Generic.List<string>();
            global::System.Collections.Generic.List<string> sets = new global::System.Collections.Generic.List<string>();
            // With an identity key, the loops start at column 1, leaving the key out of the
            // inserted values and the SET list; for Units, the SET list begins "UnitName =
            // @UnitName".
            int first = this.mIdentity ? 1 : 0;
            for (int i = first; i < this.mColumns.Length; i++) {
                values.Add("@" + this.mColumns[i]);
                sets.Add(this.mColumns[i] + " = @" + this.mColumns[i]);
            }
            // Removes the "@" signs to turn the value list back into column names: "@BrandID,
            // @BrandName" becomes "BrandID, BrandName".
            string insertedColumns = string.Join(", ", values.ToArray()).Replace("@", "");
            // After the insert, the same batch re-reads the new row: by SCOPE_IDENTITY() for an
            // identity key, and by the sent key otherwise. This lets the adapter copy values
            // assigned by the database, such as a new ID, into the DataRow. For Brand: "INSERT
            // INTO Brand (BrandID, BrandName) VALUES (@BrandID, @BrandName); SELECT BrandID,
            // BrandName FROM Brand WHERE (BrandID = @BrandID)".
            this._adapter.InsertCommand = this.NewCommand("INSERT INTO " + this.mTableName + " (" + insertedColumns + ") VALUES (" + string.Join(", ", values.ToArray()) + ");\r\n"
                + select + " WHERE (" + (this.mIdentity ? this.mColumns[0] + " = SCOPE_IDENTITY()" : keyFilter) + ")");
            // The row is found by its original key and re-read by its current key. A non-identity
            // key changed in the DataRow is therefore written, and the row is still found
            // afterwards.
            this._adapter.UpdateCommand = this.NewCommand("UPDATE " + this.mTableName + " SET " + string.Join(", ", sets.ToArray()) + " WHERE (" + originalKeyFilter + ");\r\n"
                + select + " WHERE (" + keyFilter + ")");
            // Deletes by the original key only; no other column is compared.
            this._adapter.DeleteCommand = this.NewCommand("DELETE FROM " + this.mTableName + " WHERE (" + originalKeyFilter + ")");
            // One Current-version parameter for each inserted column, in the same order as the
            // value list.
            for (int i = first; i < this.mColumns.Length; i++) {
                this._adapter.InsertCommand.Parameters.Add(this.NewParameter("@" + this.mColumns[i], i, global::System.Data.DataRowVersion.Current));
            }
            // Always true: first is either 0, or 1 with column 0 being the key (mKeyCount is at
            // least 1 past the view check). So every column gets a Current parameter, and an
            // identity key's parameter serves the re-read's filter.
            for (int i = 0; i < this.mColumns.Length; i++) {
                if ((i >= first) || (i < this.mKeyCount)) {
                    this._adapter.UpdateCommand.Parameters.Add(this.NewParameter("@" + this.mColumns[i], i, global::System.Data.DataRowVersion.Current));
                }
            }
            // Original-version parameters carry the key as it was loaded, so a row whose key was
            // changed is still located by its stored key.
            for (int i = 0; i < this.mKeyCount; i++) {
                this._adapter.UpdateCommand.Parameters.Add(this.NewParameter("@Original_" + this.mColumns[i], i, global::System.Data.DataRowVersion.Original));
                this._adapter.DeleteCommand.Parameters.Add(this.NewParameter("@Original_" + this.mColumns[i], i, global::System.Data.DataRowVersion.Original));
            }
        }

        /// <summary>
        /// Uses the Connection property, which creates the connection if needed, together with the
        /// transaction that is current when the command is built.
        /// </summary>
        private SqlCommand NewCommand(string pCommandText) {
            SqlCommand command = new SqlCommand(pCommandText, this.Connection);
            command.Transaction = this._transaction;
            command.CommandType = CommandType.Text;
            return command;
        }

        /// <summary>
        /// SourceColumn ties the parameter to its DataRow column, and pVersion chooses the current
        /// or the original value. A size of 0 leaves the size to be inferred from the value.
        /// </summary>
        private SqlParameter NewParameter(string pName, int pColumn, global::System.Data.DataRowVersion pVersion) {
            return new SqlParameter(pName, this.mTypes[pColumn], 0, ParameterDirection.Input, 0, 0, this.mColumns[pColumn], pVersion, false, null, "", "", "");
        }

        /// <summary>
        /// Empties the table first when ClearBeforeFill is set, then loads every row.
        /// </summary>
        protected int FillTable(DataTable dataTable) {
            // Clear removes all rows of the table, including any unsaved changes.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // GetDataBy in a derived adapter may have left its own query in the adapter.
            this.Adapter.SelectCommand = this.mSelectAll;
            // Returns the number of rows that Fill loaded.
            return this.Adapter.Fill(dataTable);
        }

        /// <summary>
        /// Saves the changed rows of this adapter's own table in the data set, which is found by
        /// mTableName.
        /// </summary>
        public virtual int Update(LifeMgrDataSet dataSet) {
            return this.Adapter.Update(dataSet, this.mTableName);
        }

        /// <summary>
        /// Runs the insert, update or delete command chosen by the row's state; an unchanged row
        /// sends nothing and counts as 0.
        /// </summary>
        public virtual int Update(DataRow dataRow) {
            return this.Adapter.Update(new DataRow[] { dataRow });
        }

        /// <summary>
        /// Returns the number of rows saved. An update or delete that affects no row raises
        /// DBConcurrencyException.
        /// </summary>
        public virtual int Update(DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class BrandTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// BrandID is the key but not an identity, so new Brand rows must carry their own BrandID,
        /// which the INSERT sends.
        /// </summary>
        public BrandTableAdapter() : base("Brand", 1, false,
                "BrandID:Int", "BrandName:NVarChar")
        {
        }

        /// <summary>
        /// ShopMgrBrandTableAdapter overrides this to set the filling flags around the call.
        /// </summary>
        public virtual int Fill(LifeMgrDataSet.BrandDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class BrandTypeTableAdapter : LifeMgrTableAdapter {

        public BrandTypeTableAdapter() : base("BrandType", 1, true,
                "BrandTypeID:Int", "BrandTypeName:NVarChar", "ProductID:Int", "BrandTypeNotes:NVarChar", "BrandID:Int",
                "MfgID:Int", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.BrandTypeDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        /// <summary>
        /// Saves the added, changed and deleted rows of the given table through the same generated
        /// commands.
        /// </summary>
        public virtual int Update(LifeMgrDataSet.BrandTypeDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class DBChangeLogTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// Keyed by ScriptVersion, a Float, which the application sends on insert and which the
        /// UPDATE and DELETE filters use as it is.
        /// </summary>
        public DBChangeLogTableAdapter() : base("DBChangeLog", 1, false,
                "ScriptVersion:Float", "DateStart:DateTime", "DateEnd:DateTime", "DateScriptApplied:DateTime",
                "ScriptChangeNotes:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.DBChangeLogDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class DepartmentTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// DeptID is an identity key, so only the other twelve columns go into the INSERT and SET
        /// lists.
        /// </summary>
        public DepartmentTableAdapter() : base("Department", 1, true,
                "DeptID:Int", "DepartmentName:NVarChar", "DepartmentLineage:NVarChar", "Description:NVarChar",
                "ParentDepartmentID:Int", "AlternateName1:NVarChar", "AlternateName2:NVarChar", "AlternateName3:NVarChar",
                "LineageDepth:TinyInt", "LineageIDs:NVarChar", "Deleted:Bit", "DeletedDate:DateTime",
                "DepartmentNotes:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.DepartmentDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        /// <summary>
        /// Saves the given department table's changed rows, each UPDATE finding its row by the
        /// original DeptID.
        /// </summary>
        public virtual int Update(LifeMgrDataSet.DepartmentDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class DeptLocalizationTableAdapter : LifeMgrTableAdapter {

        public DeptLocalizationTableAdapter() : base("DeptLocalization", 1, true,
                "DeptLocID:Int", "DeptID:Int", "LanguageID:Int", "DeptNameLoc:NVarChar", "AltDeptName1Loc:NVarChar",
                "AltDeptName2Loc:NVarChar", "AltDeptName3Loc:NVarChar", "DescriptionLoc:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.DeptLocalizationDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class GiftCardTableAdapter : LifeMgrTableAdapter {

        public GiftCardTableAdapter() : base("GiftCard", 1, true,
                "GiftCardID:Int", "GiftCardNotes:NVarChar", "SellerID:Int", "GiftCardValue:Decimal",
                "GiftCardExpiration:DateTime", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.GiftCardDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class LanguageTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// LanguageID is an identity key, so inserts send only the name columns and RightToLeft.
        /// </summary>
        public LanguageTableAdapter() : base("Language", 1, true,
                "LanguageID:Int", "LanguageNameInEnglish:NVarChar", "LanguageNameLocalized:NVarChar", "RightToLeft:Bit")
        {
        }

        public virtual int Fill(LifeMgrDataSet.LanguageDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ListTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// ListID is an identity key; each insert re-reads the new row by SCOPE_IDENTITY().
        /// </summary>
        public ListTableAdapter() : base("List", 1, true,
                "ListID:Int", "ListName:NVarChar", "ListNotes:NVarChar", "ParentListID:Int", "ListLineage:NVarChar",
                "LineageDepth:TinyInt", "LineageIDs:NVarChar", "ListTypeID:Int", "Deleted:Bit", "DeletedDate:DateTime",
                "Recurring:Bit")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ListDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ListSellerTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// Both columns form the key and there is no identity, so an UPDATE can only change the key
        /// pair, found by its original values.
        /// </summary>
        public ListSellerTableAdapter() : base("ListSeller", 2, false,
                "ListID:Int", "SellerID:Int")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ListSellerDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ListTypeTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// The key column is named ID and is not an identity, so inserts must send it.
        /// </summary>
        public ListTypeTableAdapter() : base("ListType", 1, false,
                "ID:Int", "ListTypeName:NVarChar", "ListTypeNotes:NVarChar", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ListTypeDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ProductTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// ProductID is an identity key. ShopMgrProductTableAdapter builds its by-ID query from
        /// this adapter's select.
        /// </summary>
        public ProductTableAdapter() : base("Product", 1, true,
                "ProductID:Int", "ProductName:NVarChar", "Description:NVarChar", "ProductNotes:NVarChar", "DepartmentID:Int",
                "ResearchNeeded:Bit", "AlternateName1:NVarChar", "AlternateName2:NVarChar", "AlternateName3:NVarChar",
                "PicturePath:NVarChar", "SeasonalNotes:NVarChar", "SeasonRemindDate:DateTime", "SeasonalEmailMe:Bit",
                "SeasonalAutoAddItem:Bit", "ResearchNotes:NVarChar", "Deleted:Bit", "DeletedDate:DateTime",
                "PriceNotes:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ProductDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ProjectTableAdapter : LifeMgrTableAdapter {

        public ProjectTableAdapter() : base("Project", 1, true,
                "ProjectID:Int", "ProjectName:NVarChar", "Notes:NVarChar", "Deleted:Bit")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ProjectDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class SellerTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// SellerID is an identity key; ShopMgrSellerTableAdapter adds the fill flags and event on
        /// top.
        /// </summary>
        public SellerTableAdapter() : base("Seller", 1, true,
                "SellerID:Int", "SellerName:NVarChar", "SellerNotes:NVarChar", "OnlineSeller:Bit", "Deleted:Bit",
                "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.SellerDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class SellerAisleTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// AisleID is an identity key; SellerID is an ordinary column here.
        /// </summary>
        public SellerAisleTableAdapter() : base("SellerAisle", 1, true,
                "AisleID:Int", "SellerID:Int", "AisleName:NVarChar", "AisleNotes:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.SellerAisleDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class SellerBrandTypeUnitTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// The key column ID is an identity; Price is sent as Decimal.
        /// </summary>
        public SellerBrandTypeUnitTableAdapter() : base("SellerBrandTypeUnit", 1, true,
                "ID:Int", "SellerID:Int", "BrandTypeID:Int", "UnitID:Int", "Price:Decimal", "QuantityDefault:NVarChar",
                "SellerBrandTypeUnitNote:NVarChar", "Deleted:Bit", "DeletedDate:DateTime", "Favorite:Bit")
        {
        }

        public virtual int Fill(LifeMgrDataSet.SellerBrandTypeUnitDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class SellerDeptAisleTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// SellerID and DeptID form the key, so a row is one seller-department pair, and AisleID is
        /// its only non-key column.
        /// </summary>
        public SellerDeptAisleTableAdapter() : base("SellerDeptAisle", 2, false,
                "SellerID:Int", "DeptID:Int", "AisleID:Int")
        {
        }

        public virtual int Fill(LifeMgrDataSet.SellerDeptAisleDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class SellerProductCustomDeptTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// A two-column key of SellerID and ProductID; DeptID, Deleted and DeletedDate are the
        /// non-key columns.
        /// </summary>
        public SellerProductCustomDeptTableAdapter() : base("SellerProductCustomDept", 2, false,
                "SellerID:Int", "ProductID:Int", "DeptID:Int", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.SellerProductCustomDeptDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ShoppingItemTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// This adapter's own UPDATE locates rows by ItemID alone, while the parameter-list Update
        /// in the partial class also compares every other column except the two notes columns.
        /// After ItemID, the column order here matches that method's names array.
        /// </summary>
        public ShoppingItemTableAdapter() : base("ShoppingItem", 1, true,
                "ItemID:Int", "BrandTypeID:Int", "ShoppingListID:Int", "SellerID:Int", "UnitID:Int", "ProjectID:Int",
                "BuyOnline:Bit", "Coupon:Bit", "TagID:Int", "ReturnItem:Bit", "Deleted:Bit", "PurchasedDate:DateTime",
                "ReturnedDate:DateTime", "Quantity:Int", "PricePaid:Decimal", "ShoppingItemNotes:NVarChar",
                "ShoppingTripID:Int", "ToDoBeforeTrip:NVarChar")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ShoppingItemDataTable dataTable) {
            return this.FillTable(dataTable);
        }

        /// <summary>
        /// Saves the given table's changed rows with the key-only UPDATE, not the parameter-list
        /// overload.
        /// </summary>
        public virtual int Update(LifeMgrDataSet.ShoppingItemDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ShoppingItemTagTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// TagID is an identity key, so inserts send only TagName, Deleted and DeletedDate.
        /// </summary>
        public ShoppingItemTagTableAdapter() : base("ShoppingItemTag", 1, true,
                "TagID:Int", "TagName:NVarChar", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ShoppingItemTagDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ShoppingTripTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// TripID is an identity key, so inserts re-read the new trip by SCOPE_IDENTITY().
        /// </summary>
        public ShoppingTripTableAdapter() : base("ShoppingTrip", 1, true,
                "TripID:Int", "TripName:NVarChar", "Description:NVarChar", "Notes:NVarChar", "Deleted:Bit",
                "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.ShoppingTripDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class UnitsTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// UnitID is an identity key, so the SET list starts at UnitName.
        /// </summary>
        public UnitsTableAdapter() : base("Units", 1, true,
                "UnitID:Int", "UnitName:NVarChar", "UnitNotes:NVarChar", "Deleted:Bit", "DeletedDate:DateTime")
        {
        }

        public virtual int Fill(LifeMgrDataSet.UnitsDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ShoppingItemViewTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// A key count of 0 makes this a read-only view with only a select command. The ShopMgr
        /// subclass adds its ItemID query on top of this select.
        /// </summary>
        public ShoppingItemViewTableAdapter() : base("ShoppingItemView", 0, false,
                "ItemID:Int", "BuyOnline:Bit", "Coupon:Bit", "Deleted:Bit", "DepartmentNotes:NVarChar", "ListID:Int",
                "ListLineage:NVarChar", "ListName:NVarChar", "ListNotes:NVarChar", "ListTypeID:Int", "Price:Decimal",
                "PricePaid:Decimal", "BrandTypeID:Int", "BrandTypeName:NVarChar", "ProductName:NVarChar",
                "BrandTypeNotes:NVarChar", "Product_PicturePath:NVarChar", "Product_PriceNotes:NVarChar", "ProductID:Int",
                "ProductNotes:NVarChar", "Product_ResearchNeeded:Bit", "Product_ResearchNotes:NVarChar",
                "Product_SeasonalAutoAddItem:Bit", "Product_SeasonalEmailMe:Bit", "Product_SeasonalNotes:NVarChar",
                "Product_SeasonRemindDate:DateTime", "ProjectID:Int", "PurchasedDate:DateTime", "Quantity:Int",
                "ReturnItem:Bit", "ReturnedDate:DateTime", "SellerID:Int", "SellerDeptID:Int", "SellerDeptName:NVarChar",
                "SellerDeptLineage:NVarChar", "SellerName:NVarChar", "SellerIsOnline:Bit", "SellerNotes:NVarChar",
                "ShoppingItemNotes:NVarChar", "TripID:Int", "TagName:NVarChar", "TagID:Int", "TripName:NVarChar",
                "TripNotes:NVarChar", "UnitID:Int", "UnitName:NVarChar")
        {
        }

        /// <summary>
        /// ShopMgrShoppingItemViewTableAdapter overrides this to set the filling flags around it
        /// and raise DataTable_Filled.
        /// </summary>
        public virtual int Fill(LifeMgrDataSet.ShoppingItemViewDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ProductViewTableAdapter : LifeMgrTableAdapter {

        /// <summary>
        /// Also a view with no key, so only its select command is built and rows read through it
        /// cannot be saved back.
        /// </summary>
        public ProductViewTableAdapter() : base("ProductView", 0, false,
                "ProductID:Int", "AlternateName1:NVarChar", "AlternateName2:NVarChar", "AlternateName3:NVarChar",
                "Deleted:Bit", "DeletedDate:DateTime", "DepartmentID:Int", "Dept_DepartmentLineage:NVarChar",
                "Dept_AlternateName1:NVarChar", "Dept_AlternateName2:NVarChar", "Dept_AlternateName3:NVarChar",
                "DepartmentName:NVarChar", "Dept_Deleted:Bit", "Dept_DeletedDate:DateTime", "DepartmentNotes:NVarChar",
                "ResearchNeeded:Bit", "PicturePath:NVarChar", "PriceNotes:NVarChar", "ProductName:NVarChar",
                "ProductNotes:NVarChar", "ResearchNotes:NVarChar", "SeasonalAutoAddItem:Bit", "SeasonalEmailMe:Bit",
                "SeasonalNotes:NVarChar", "SeasonRemindDate:DateTime")
        {
        }

        /// <summary>
        /// ShopMgrProductViewTableAdapter overrides this to add the filling flags and the
        /// DataTable_Filled event.
        /// </summary>
        public virtual int Fill(LifeMgrDataSet.ProductViewDataTable dataTable) {
            return this.FillTable(dataTable);
        }
    }
}
#pragma warning restore 1591
