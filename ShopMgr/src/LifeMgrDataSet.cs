/*
 * Holds in-memory tables of sellers and of seller, brand type and unit price records. Each table
 * has typed columns, typed rows and typed change events built on DataTable. A new table builds its
 * columns and constraints in InitClass; a cloned or deserialized table already has columns, so
 * InitVars only rebinds the column fields by name. SellerBrandTypeUnitDataTable wraps the database
 * side: a row is seeded with placeholder values, added and written through the shared table
 * adapter, and records are soft-deleted by a flag and a date, so lookups go through
 * Select_NonDeleted. While an add is in progress, AddingNewRecord silences the ColumnModified
 * notification.
 */
using System;
using System.Data;

namespace ShopMgr {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class LifeMgrDataSet : global::System.Data.DataSet {

        #region Other Codes

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SellerDataTable : global::System.Data.DataTable, global::ShopMgr.LifeMgrDataSet.ShopMgrTable, System.Collections.IEnumerable
        {

            /// <summary>
            /// Copies the table through the base Clone, then rebinds the column fields on the copy
            /// by name so its typed column fields refer to the copy's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                SellerDataTable cln = ((SellerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base DataTable operations such as Clone create a SellerDataTable instead of a
            /// plain DataTable, so their result can be cast back to this type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SellerDataTable();
            }
            
            /// <summary>
            /// Looks each column up by name in the existing Columns collection. A name that is not
            /// present leaves its field null instead of failing here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnSellerID = base.Columns["SellerID"];
                this.columnSellerName = base.Columns["SellerName"];
                this.columnSellerNotes = base.Columns["SellerNotes"];
                this.columnOnlineSeller = base.Columns["OnlineSeller"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnDeletedDate = base.Columns["DeletedDate"];
            }
            
            /// <summary>
            /// Builds the schema of a new table. The order of the Add calls fixes the column
            /// ordinals, so SellerID is at 0 and SellerName at 1. The parent[0] lookups in
            /// AddSellerBrandTypeUnitRow rely on that ordinal to take the seller key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerID);
                this.columnSellerName = new global::System.Data.DataColumn("SellerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerName);
                this.columnSellerNotes = new global::System.Data.DataColumn("SellerNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerNotes);
                this.columnOnlineSeller = new global::System.Data.DataColumn("OnlineSeller", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnlineSeller);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeletedDate);
                // The true argument makes this constraint the primary key, which is what lets
                // Rows.Find look rows up by SellerID.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSellerID}, true));
                // Rows created locally get keys -1, -2, -3 and so on, which stay apart from rows
                // holding zero or positive IDs. The column is read-only, so these values are not
                // set by hand.
                this.columnSellerID.AutoIncrement = true;
                this.columnSellerID.AutoIncrementSeed = -1;
                this.columnSellerID.AutoIncrementStep = -1;
                this.columnSellerID.AllowDBNull = false;
                this.columnSellerID.ReadOnly = true;
                this.columnSellerID.Unique = true;
                this.columnSellerName.AllowDBNull = false;
                this.columnSellerName.MaxLength = 50;
                this.columnSellerNotes.AllowDBNull = false;
                // 2147483647 is int.MaxValue, so the notes column has in effect no length limit
                // beyond what a string can hold.
                this.columnSellerNotes.MaxLength = 2147483647;
                this.columnOnlineSeller.AllowDBNull = false;
                this.columnDeleted.AllowDBNull = false;
            }
            
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the result is already a SellerRow and the
            /// cast holds. The row stays detached until it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerRow NewSellerRow() {
                return ((SellerRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SellerRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SellerRow);
            }
            
            /// <summary>
            /// The base call raises the standard RowChanged event first. The typed event follows
            /// with the same row, cast to SellerRow, and the same action; the other three overrides
            /// below use the same pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sellerRowChangedHandler != null)) {
                    this.sellerRowChangedHandler(this, new SellerRowChangeEvent(((SellerRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sellerRowChangingHandler != null)) {
                    this.sellerRowChangingHandler(this, new SellerRowChangeEvent(((SellerRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sellerRowDeletedHandler != null)) {
                    this.sellerRowDeletedHandler(this, new SellerRowChangeEvent(((SellerRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sellerRowDeletingHandler != null)) {
                    this.sellerRowDeletingHandler(this, new SellerRowChangeEvent(((SellerRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove drops the row from the collection outright instead of marking it
            /// Deleted, so no deletion is left for a later database update to apply.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveSellerRow(SellerRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // Builds the XML schema type used when this table is serialized on its own. The
                // type is a sequence of any number of XML Schema elements followed by at least one
                // diffgram element, plus fixed attributes that name the dataset namespace and the
                // table type.
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A separate dataset instance supplies the namespace and the schema; its rows are
                // never used.
                LifeMgrDataSet ds = new LifeMgrDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SellerDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The set is searched for an equal schema only when it already holds one under the
                // same target namespace. Otherwise the dataset schema is added directly at the
                // end.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // Both schemas are written out as bytes and compared. Only candidates of
                        // equal length are scanned, and the method returns without adding anything
                        // once a scan reaches the end of the first stream.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // s2 is truncated before each candidate so that one schema's bytes are
                            // not appended to the previous one's.
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both streams on every path, including the early
                        // return from inside the loop.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }

            /// <summary>
            /// Explicit interface implementation: a Select call made through the ShopMgrTable
            /// interface goes to DataTable.Select with the same filter.
            /// </summary>
            global::System.Data.DataRow[] LifeMgrDataSet.ShopMgrTable.Select(string filterExpression)
            {
                return base.Select(filterExpression);
            }
        }
        #endregion

        #region SellerBrandTypeUnitDataTable

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SellerBrandTypeUnitDataTable : global::System.Data.DataTable, global::ShopMgr.LifeMgrDataSet.ShopMgrTable, System.Collections.IEnumerable
        {
            #region Other Codes

            /// <summary>
            /// Set by AddSellerBrandTypeUnitRow_UpdateDB for the length of an add and its database
            /// write. While it is true, OnColumnChanged neither looks up old values nor raises
            /// ColumnModified.
            /// </summary>
            public bool AddingNewRecord;
            public bool FillingTable;
            /// <summary>
            /// Backing delegate for the ColumnModified event; it is null while no handler is
            /// attached.
            /// </summary>
            DataColumnModifiedEventHandler OnDataColumnModified;
            /// <summary>
            /// The public SellerBrandTypeUnitRowAdded event stores its handlers here. They are
            /// invoked only after a successful add and write.
            /// </summary>
            private SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowAdding;

            public event DataColumnModifiedEventHandler ColumnModified
            {
                add { this.OnDataColumnModified += value; }
                remove { this.OnDataColumnModified -= value; }
            }
            
            /// <summary>
            /// Reports a column edit together with its value before and after. The old value is
            /// read before the base call, from the row found by the changed row's ID, using its
            /// Current version. While a row is inside an edit, such as the ones
            /// Delete_Record_UpdateDB opens, Current still holds the pre-edit value and
            /// e.ProposedValue holds the new one. Both the lookup and the event are limited to rows
            /// already in the Modified state, and both are skipped while an add is in progress.
            /// </summary>
            protected override void OnColumnChanged(global::System.Data.DataColumnChangeEventArgs e) 
            {
                object oldValue = null;
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !AddingNewRecord)
                {
                    // The ID must be present in the table, otherwise FindByID returns null and the
                    // indexer below fails. For a row with ID -2, FindByID(-2) normally returns
                    // e.Row itself.
                    int ID = (int)e.Row.ItemArray[this.IDColumn.Ordinal];
                    LifeMgrDataSet.SellerBrandTypeUnitRow existingDataRow = this.FindByID(ID);
                    oldValue = existingDataRow[e.Column, global::System.Data.DataRowVersion.Current];
                }

                base.OnColumnChanged(e);  

                // The state and the flag are tested again after the base call. With no handler
                // attached the event is skipped, although the old value was already fetched.
                if ((e.Row.RowState == global::System.Data.DataRowState.Modified) && !AddingNewRecord && OnDataColumnModified != null)
                {
                    OnDataColumnModified.Invoke(this, new DataColumnModifiedEventArgs(oldValue, e.Row, e.Column, e.ProposedValue));
                }
            }
            
            /// <summary>
            /// Handlers attached here are invoked only from AddSellerBrandTypeUnitRow_UpdateDB,
            /// never by a plain Rows.Add.
            /// </summary>
            public event SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowAdded
            {
                add
                {
                    this.SellerBrandTypeUnitRowAdding += value;
                }
                remove
                {
                    this.SellerBrandTypeUnitRowAdding -= value;
                }
            }

            /// <summary>
            /// Returns a detached row with placeholder values in every column that disallows
            /// DBNull, so the row can be added once the caller sets real values. The IDs are 1, the
            /// price is 0, the quantity and note are empty, and the row is neither deleted nor a
            /// favorite. DeletedDate stays DBNull, which that column permits, and the ID column
            /// already holds an auto-increment value from NewRow.
            /// </summary>
            public SellerBrandTypeUnitRow NewSellerBrandTypeUnitRowInitialize()
            {
                SellerBrandTypeUnitRow NewSellerBrandTypeUnitRow = this.NewSellerBrandTypeUnitRow();
                NewSellerBrandTypeUnitRow.SellerID = 1;
                NewSellerBrandTypeUnitRow.BrandTypeID = 1;
                NewSellerBrandTypeUnitRow.UnitID = 1;
                NewSellerBrandTypeUnitRow.Price = 0;
                NewSellerBrandTypeUnitRow.QuantityDefault = string.Empty;
                NewSellerBrandTypeUnitRow.SellerBrandTypeUnitNote = string.Empty;
                NewSellerBrandTypeUnitRow.Deleted = false;
                NewSellerBrandTypeUnitRow.SetDeletedDateNull();
                NewSellerBrandTypeUnitRow.Favorite = false;
                
                return NewSellerBrandTypeUnitRow;
            }

            /// <summary>
            /// Adds the row to the table, then writes it through GetRowAdded with the shared
            /// adapter's Update method and an empty string. The bool that comes back decides
            /// whether the SellerBrandTypeUnitRowAdded handlers are told, with DataRowAction.Add,
            /// and is returned to the caller. AddingNewRecord spans the whole sequence, so
            /// OnColumnChanged stays quiet while the add and the write touch the row.
            /// </summary>
            public bool AddSellerBrandTypeUnitRow_UpdateDB(SellerBrandTypeUnitRow pSellerBrandTypeUnitRow)
            {

                AddingNewRecord = true;
                // Rows.Add checks the table's constraints, so a row with a required value missing
                // or a repeated ID throws here, before any database write.
                this.AddSellerBrandTypeUnitRow(pSellerBrandTypeUnitRow);

                bool RowAddedOK = GetRowAdded(pSellerBrandTypeUnitRow, ShopMgr.DB.GlobalDBaccess.gSellerBrandTypeUnitTableAdapter.Update, "");

                if (RowAddedOK)
                {
                    // Fire the SellerBrandTypeUnitRowAdded event
                    SellerBrandTypeUnitRowChangeEvent SellerBrandTypeUnitChng = new SellerBrandTypeUnitRowChangeEvent(pSellerBrandTypeUnitRow, global::System.Data.DataRowAction.Add);
                    if (this.SellerBrandTypeUnitRowAdding != null)
                    {
                        this.SellerBrandTypeUnitRowAdding.Invoke(this, SellerBrandTypeUnitChng);
                    }
                    
                }

                // Cleared on the normal path so that later edits raise ColumnModified again.
                AddingNewRecord = false;

                return RowAddedOK;
            }

            /// <summary>
            /// Finds the first non-deleted record for a seller, brand type and unit. For 3, 7 and 2
            /// the filter becomes "SellerID = '3' AND BrandTypeID = '7' AND UnitID = '2'", and
            /// Select_NonDeleted then appends " AND Deleted = 'False'". Only the first match is
            /// used.
            /// </summary>
            public SellerBrandTypeUnitRow FindBySellerIDBrandTypeIDUnitID(int pSellerID, int pBrandTypeID, int pUnitID)
            {
                DataRow[] SellerBrandTypeUnitDataRows = Select_NonDeleted("SellerID = '" + pSellerID.ToString() + 
                                                                          "' AND BrandTypeID = '" + pBrandTypeID.ToString() +
                                                                          "' AND UnitID = '" + pUnitID.ToString() + "'");

                if (SellerBrandTypeUnitDataRows.Length > 0)
                {
                    // Found a matching SellerBrandTypeUnit record.  Get it in the SellerBrandTypeUnitDataTable (strongly typed version)
                    SellerBrandTypeUnitRow dr = this.FindByID((int)SellerBrandTypeUnitDataRows[0].ItemArray[this.IDColumn.Ordinal]);

                    return dr;
                }
                else
                {
                    // Null means no live match, even when a soft-deleted record with these keys
                    // exists.
                    return null;
                }
            }

            /// <summary>
            /// Returns rows that match the filter, with soft-deleted rows left out. An empty filter
            /// yields every row whose Deleted is false. A non-empty filter is joined with AND, so
            /// "UnitID = '2'" becomes "UnitID = '2' AND Deleted = 'False'". A null filter throws at
            /// the Length check.
            /// </summary>
            public DataRow[] Select_NonDeleted(string pFilterExpression)
            {
                if (pFilterExpression.Length == 0)
                {
                    return this.Select("Deleted = 'False'");
                }
                else
                {
                    return this.Select(pFilterExpression + " AND Deleted = 'False'");
                }
            }

            /// <summary>
            /// Soft delete: the row stays in the table with Deleted true and DeletedDate set to the
            /// local time. Both values change inside one BeginEdit, and the bool from the row's
            /// EndEdit_UpdateDB is returned.
            /// </summary>
            public bool Delete_Record_UpdateDB(SellerBrandTypeUnitRow pDataRow)
            {
                pDataRow.BeginEdit();
                pDataRow.Deleted = true;
                pDataRow.DeletedDate = DateTime.Now;

                return pDataRow.EndEdit_UpdateDB();
            }

            /// <summary>
            /// Reverses Delete_Record_UpdateDB. Inside one edit it clears the flag and resets
            /// DeletedDate to DBNull, then returns the bool from the row's EndEdit_UpdateDB.
            /// </summary>
            public bool UnDelete_Record_UpdateDB(SellerBrandTypeUnitRow pDataRow)
            {
                pDataRow.BeginEdit();
                pDataRow.Deleted = false;
                pDataRow.SetDeletedDateNull();

                return pDataRow.EndEdit_UpdateDB();
            }
            #endregion
            
            /// <summary>
            /// The column fields are set by InitClass for a new table and by InitVars otherwise;
            /// the typed column properties return them.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnSellerID;
            
            private global::System.Data.DataColumn columnBrandTypeID;
            
            private global::System.Data.DataColumn columnUnitID;
            
            private global::System.Data.DataColumn columnPrice;
            
            private global::System.Data.DataColumn columnQuantityDefault;
            
            private global::System.Data.DataColumn columnSellerBrandTypeUnitNote;
            
            private global::System.Data.DataColumn columnDeleted;
            
            private global::System.Data.DataColumn columnDeletedDate;

            private global::System.Data.DataColumn columnFavorite;

            /// <summary>
            /// Backing delegates for the typed row events, each invoked from its override after the
            /// base event has been raised.
            /// </summary>
            private SellerBrandTypeUnitRowChangeEventHandler sellerBrandTypeUnitRowChanging;

            private SellerBrandTypeUnitRowChangeEventHandler sellerBrandTypeUnitRowChanged;

            private SellerBrandTypeUnitRowChangeEventHandler sellerBrandTypeUnitRowDeleting;

            private SellerBrandTypeUnitRowChangeEventHandler sellerBrandTypeUnitRowDeleted;
            
            /// <summary>
            /// BeginInit and EndInit surround the schema setup, so the table finishes initializing
            /// only after all columns and constraints are in place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerBrandTypeUnitDataTable() {
                this.TableName = "SellerBrandTypeUnit";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from a table that belongs to a dataset; table.DataSet is
            /// read without a null check. Case sensitivity, locale and namespace are copied only
            /// when they differ from the dataset's, so otherwise this table keeps inheriting them.
            /// No columns are created here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal SellerBrandTypeUnitDataTable(global::System.Data.DataTable table) {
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
            
            /// <summary>
            /// For deserialization: the base constructor restores the columns from the stream, and
            /// InitVars then binds the column fields to them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected SellerBrandTypeUnitDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerIDColumn {
                get {
                    return this.columnSellerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn BrandTypeIDColumn {
                get {
                    return this.columnBrandTypeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn UnitIDColumn {
                get {
                    return this.columnUnitID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn QuantityDefaultColumn {
                get {
                    return this.columnQuantityDefault;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn SellerBrandTypeUnitNoteColumn {
                get {
                    return this.columnSellerBrandTypeUnitNote;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn DeletedDateColumn {
                get {
                    return this.columnDeletedDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn FavoriteColumn {
                get {
                    return this.columnFavorite;
                }
            }
            
            /// <summary>
            /// Counts every row in the collection, soft-deleted ones included, as well as rows
            /// marked Deleted that have not yet been accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes by position in Rows, not by ID; a position out of range throws from the
            /// collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerBrandTypeUnitRow this[int index] {
                get {
                    return ((SellerBrandTypeUnitRow)(this.Rows[index]));
                }
            }
            
            public event SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowChanging {
                add {
                    this.sellerBrandTypeUnitRowChanging += value;
                }
                remove {
                    this.sellerBrandTypeUnitRowChanging -= value;
                }
            }
            
            public event SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowChanged {
                add {
                    this.sellerBrandTypeUnitRowChanged += value;
                }
                remove {
                    this.sellerBrandTypeUnitRowChanged -= value;
                }
            }
            
            public event SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowDeleting {
                add {
                    this.sellerBrandTypeUnitRowDeleting += value;
                }
                remove {
                    this.sellerBrandTypeUnitRowDeleting -= value;
                }
            }
            
            public event SellerBrandTypeUnitRowChangeEventHandler SellerBrandTypeUnitRowDeleted {
                add {
                    this.sellerBrandTypeUnitRowDeleted += value;
                }
                remove {
                    this.sellerBrandTypeUnitRowDeleted -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddSellerBrandTypeUnitRow(SellerBrandTypeUnitRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from parent rows and values and adds it. Position 0 is ID and is left
            /// null, so the auto-increment value stays. Positions 1 to 3 take the first column of
            /// each parent row, which for a SellerRow is SellerID. A null parent leaves that ID at
            /// its DBNull default, and the row is then rejected when it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerBrandTypeUnitRow AddSellerBrandTypeUnitRow(SellerRow parentSellerRowByFK_SellerBrandTypeUnitPrice_Seller, BrandTypeRow parentBrandTypeRowByFK_SellerBrandTypeUnit_BrandType, UnitsRow parentUnitsRowByFK_SellerBrandTypeUnitPrice_Units, decimal Price, string QuantityDefault, string SellerBrandTypeUnitNote, bool Deleted, System.DateTime DeletedDate, bool Favorite) {
                SellerBrandTypeUnitRow rowSellerBrandTypeUnitRow = ((SellerBrandTypeUnitRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        null,
                        null,
                        Price,
                        QuantityDefault,
                        SellerBrandTypeUnitNote,
                        Deleted,
                        DeletedDate,
                        Favorite};
                if ((parentSellerRowByFK_SellerBrandTypeUnitPrice_Seller != null)) {
                    columnValuesArray[1] = parentSellerRowByFK_SellerBrandTypeUnitPrice_Seller[0];
                }
                if ((parentBrandTypeRowByFK_SellerBrandTypeUnit_BrandType != null)) {
                    columnValuesArray[2] = parentBrandTypeRowByFK_SellerBrandTypeUnit_BrandType[0];
                }
                if ((parentUnitsRowByFK_SellerBrandTypeUnitPrice_Units != null)) {
                    columnValuesArray[3] = parentUnitsRowByFK_SellerBrandTypeUnitPrice_Units[0];
                }
                // The array order matches the column ordinals from InitClass, ID at 0 through
                // Favorite at 9.
                rowSellerBrandTypeUnitRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSellerBrandTypeUnitRow);
                return rowSellerBrandTypeUnitRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerBrandTypeUnitRow FindByID(int ID) {
                // Looks the row up by primary key, which Constraint1 on ID sets up; it returns
                // null when no row has that ID.
                return ((SellerBrandTypeUnitRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Lets foreach run over the table's rows, which come out as objects that are
            /// SellerBrandTypeUnitRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// As in SellerDataTable.Clone, the copy's column fields are rebound by name after the
            /// base copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                SellerBrandTypeUnitDataTable cln = ((SellerBrandTypeUnitDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SellerBrandTypeUnitDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnSellerID = base.Columns["SellerID"];
                this.columnBrandTypeID = base.Columns["BrandTypeID"];
                this.columnUnitID = base.Columns["UnitID"];
                this.columnPrice = base.Columns["Price"];
                this.columnQuantityDefault = base.Columns["QuantityDefault"];
                this.columnSellerBrandTypeUnitNote = base.Columns["SellerBrandTypeUnitNote"];
                this.columnDeleted = base.Columns["Deleted"];
                this.columnDeletedDate = base.Columns["DeletedDate"];
                this.columnFavorite = base.Columns["Favorite"];
            }
            
            /// <summary>
            /// Builds the schema of a new table. The Add order fixes the ordinals that the untyped
            /// value array in AddSellerBrandTypeUnitRow depends on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSellerID = new global::System.Data.DataColumn("SellerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerID);
                this.columnBrandTypeID = new global::System.Data.DataColumn("BrandTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandTypeID);
                this.columnUnitID = new global::System.Data.DataColumn("UnitID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitID);
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnQuantityDefault = new global::System.Data.DataColumn("QuantityDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantityDefault);
                this.columnSellerBrandTypeUnitNote = new global::System.Data.DataColumn("SellerBrandTypeUnitNote", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerBrandTypeUnitNote);
                this.columnDeleted = new global::System.Data.DataColumn("Deleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeleted);
                this.columnDeletedDate = new global::System.Data.DataColumn("DeletedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeletedDate);
                this.columnFavorite = new global::System.Data.DataColumn("Favorite", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFavorite);

                // The primary key on ID makes FindByID work. New IDs run -1, -2, -3 and so on, the
                // same as SellerID in the seller table.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AutoIncrementSeed = -1;
                this.columnID.AutoIncrementStep = -1;
                this.columnID.AllowDBNull = false;
                this.columnID.ReadOnly = true;
                this.columnID.Unique = true;
                // Every column except DeletedDate disallows DBNull, which is why
                // NewSellerBrandTypeUnitRowInitialize fills each of them.
                this.columnSellerID.AllowDBNull = false;
                this.columnBrandTypeID.AllowDBNull = false;
                this.columnUnitID.AllowDBNull = false;
                this.columnPrice.AllowDBNull = false;
                this.columnQuantityDefault.AllowDBNull = false;
                // Assigning a longer string than MaxLength throws: 500 characters for the quantity
                // and 400 for the note.
                this.columnQuantityDefault.MaxLength = 500;
                this.columnSellerBrandTypeUnitNote.AllowDBNull = false;
                this.columnSellerBrandTypeUnitNote.MaxLength = 400;
                this.columnDeleted.AllowDBNull = false;
                this.columnFavorite.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SellerBrandTypeUnitRow NewSellerBrandTypeUnitRow() {
                return ((SellerBrandTypeUnitRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // NewRow calls this for each new row, so every row in this table is a
                // SellerBrandTypeUnitRow.
                return new SellerBrandTypeUnitRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SellerBrandTypeUnitRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base RowChanged event is raised first. The typed event then follows with the
                // row cast to SellerBrandTypeUnitRow and the same action.
                base.OnRowChanged(e);
                if ((this.sellerBrandTypeUnitRowChanged != null)) {
                    this.sellerBrandTypeUnitRowChanged(this, new SellerBrandTypeUnitRowChangeEvent(((SellerBrandTypeUnitRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sellerBrandTypeUnitRowChanging != null)) {
                    this.sellerBrandTypeUnitRowChanging(this, new SellerBrandTypeUnitRowChangeEvent(((SellerBrandTypeUnitRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sellerBrandTypeUnitRowDeleted != null)) {
                    this.sellerBrandTypeUnitRowDeleted(this, new SellerBrandTypeUnitRowChangeEvent(((SellerBrandTypeUnitRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sellerBrandTypeUnitRowDeleting != null)) {
                    this.sellerBrandTypeUnitRowDeleting(this, new SellerBrandTypeUnitRowChangeEvent(((SellerBrandTypeUnitRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveSellerBrandTypeUnitRow(SellerBrandTypeUnitRow row) {
                // Drops the row from the collection outright, unlike Delete_Record_UpdateDB, which
                // keeps it in the table with Deleted set.
                this.Rows.Remove(row);
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
