/*
 * Writes every pending change in a LifeMgrDataSet to the database through twenty-one table
 * adapters inside one transaction, ordered so that parent rows go before child rows. UpdateAll
 * checks that the adapters agree on a connection, opens it if needed, and lends that connection
 * and one transaction to each adapter. It then runs inserts and updates in the order UpdateOrder
 * picks, and deletes last in reverse table order. The three helpers record each row they send in
 * shared lists, and those rows' changes are accepted only after the commit. On failure the
 * transaction rolls back and the dataset is restored, and the adapters always get their own
 * connections back.
 */
namespace ShopMgr.LifeMgrDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Diagnostics;
    
    
    /// <summary>
    ///TableAdapterManager is used to coordinate TableAdapters in the dataset to enable Hierarchical Update scenarios
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerDesigner, Microsoft.VSD" +
        "esigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapterManager")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class TableAdapterManager : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Chooses whether UpdateAll sends inserts before updates or updates before inserts;
        /// deletes run last either way. Left unassigned it holds 0, which is InsertUpdateDelete, so
        /// by default inserts go first and the update pass skips rows that were just inserted.
        /// </summary>
        private UpdateOrderOption _updateOrder;
        
        /// <summary>
        /// Brand adapter. It is the first adapter the Connection getter falls back to when no
        /// manager connection is set. In UpdateAll its rows are sent 18th of 21 tables for inserts
        /// and updates, and 4th for deletes.
        /// </summary>
        private BrandTableAdapter _brandTableAdapter;
        
        /// <summary>
        /// BrandType adapter: second in the Connection fallback, 8th of 21 for inserts and updates,
        /// 14th for deletes.
        /// </summary>
        private BrandTypeTableAdapter _brandTypeTableAdapter;
        
        /// <summary>
        /// DBChangeLog adapter: third in the Connection fallback, 15th for inserts and updates, 7th
        /// for deletes. Its rows get no special handling compared with other tables.
        /// </summary>
        private DBChangeLogTableAdapter _dBChangeLogTableAdapter;
        
        /// <summary>
        /// Department adapter: fourth in the Connection fallback, first for inserts and updates,
        /// and last of 21 for deletes. It is the only table whose rows are sorted by the
        /// FK_Department_Department self-relation before being sent.
        /// </summary>
        private DepartmentTableAdapter _departmentTableAdapter;
        
        /// <summary>
        /// DeptLocalization adapter: fifth in the Connection fallback, 16th for inserts and
        /// updates, 6th for deletes.
        /// </summary>
        private DeptLocalizationTableAdapter _deptLocalizationTableAdapter;
        
        /// <summary>
        /// GiftCard adapter: sixth in the Connection fallback, 13th for inserts and updates, 9th
        /// for deletes.
        /// </summary>
        private GiftCardTableAdapter _giftCardTableAdapter;
        
        /// <summary>
        /// Language adapter: seventh in the Connection fallback, 14th for inserts and updates, 8th
        /// for deletes.
        /// </summary>
        private LanguageTableAdapter _languageTableAdapter;
        
        /// <summary>
        /// List adapter: eighth in the Connection fallback, 5th for inserts and updates, 17th for
        /// deletes.
        /// </summary>
        private ListTableAdapter _listTableAdapter;
        
        /// <summary>
        /// ListSeller adapter: ninth in the Connection fallback, 17th for inserts and updates, 5th
        /// for deletes.
        /// </summary>
        private ListSellerTableAdapter _listSellerTableAdapter;
        
        /// <summary>
        /// ListType adapter: tenth in the Connection fallback, 20th for inserts and updates, 2nd
        /// for deletes.
        /// </summary>
        private ListTypeTableAdapter _listTypeTableAdapter;
        
        /// <summary>
        /// Product adapter: eleventh in the Connection fallback, 3rd for inserts and updates, 19th
        /// for deletes.
        /// </summary>
        private ProductTableAdapter _productTableAdapter;
        
        /// <summary>
        /// Project adapter: twelfth in the Connection fallback, last of 21 for inserts and updates,
        /// and therefore first for deletes.
        /// </summary>
        private ProjectTableAdapter _projectTableAdapter;
        
        /// <summary>
        /// Seller adapter: thirteenth in the Connection fallback, 2nd for inserts and updates, 20th
        /// for deletes, just before Department.
        /// </summary>
        private SellerTableAdapter _sellerTableAdapter;
        
        /// <summary>
        /// SellerAisle adapter: fourteenth in the Connection fallback, 7th for inserts and updates,
        /// 15th for deletes.
        /// </summary>
        private SellerAisleTableAdapter _sellerAisleTableAdapter;
        
        /// <summary>
        /// SellerBrandTypeUnit adapter: fifteenth in the Connection fallback, 19th for inserts and
        /// updates, 3rd for deletes.
        /// </summary>
        private SellerBrandTypeUnitTableAdapter _sellerBrandTypeUnitTableAdapter;
        
        /// <summary>
        /// SellerDeptAisle adapter: sixteenth in the Connection fallback, 12th for inserts and
        /// updates, 10th for deletes.
        /// </summary>
        private SellerDeptAisleTableAdapter _sellerDeptAisleTableAdapter;
        
        /// <summary>
        /// SellerProductCustomDept adapter: seventeenth in the Connection fallback, 10th for
        /// inserts and updates, 12th for deletes.
        /// </summary>
        private SellerProductCustomDeptTableAdapter _sellerProductCustomDeptTableAdapter;
        
        /// <summary>
        /// ShoppingItem adapter: eighteenth in the Connection fallback, 9th for inserts and
        /// updates, 13th for deletes.
        /// </summary>
        private ShoppingItemTableAdapter _shoppingItemTableAdapter;
        
        /// <summary>
        /// ShoppingItemTag adapter: nineteenth in the Connection fallback, 6th for inserts and
        /// updates, 16th for deletes.
        /// </summary>
        private ShoppingItemTagTableAdapter _shoppingItemTagTableAdapter;
        
        /// <summary>
        /// ShoppingTrip adapter: twentieth in the Connection fallback and 11th of 21 in both
        /// directions, so its position is the same for inserts, updates and deletes.
        /// </summary>
        private ShoppingTripTableAdapter _shoppingTripTableAdapter;
        
        /// <summary>
        /// Units adapter: last in the Connection fallback, 4th for inserts and updates, 18th for
        /// deletes.
        /// </summary>
        private UnitsTableAdapter _unitsTableAdapter;
        
        /// <summary>
        /// When true, UpdateAll copies the whole dataset before writing. If any step throws, it
        /// clears the dataset and merges the copy back. When false, only the inserted rows are put
        /// back into the Added state after a failure.
        /// </summary>
        private bool _backupDataSetBeforeUpdate;

        /// <summary>
        /// Connection assigned directly to the manager. When it is non-null, the getter returns it
        /// instead of any adapter's connection. It also makes MatchTableAdapterConnection accept
        /// every adapter without comparing connection strings, and UpdateAll then lends this
        /// connection to all adapters.
        /// </summary>
        private IDbConnection _connection;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public UpdateOrderOption UpdateOrder {
            get {
                return this._updateOrder;
            }
            set {
                // UpdateAll reads this once, when it picks the order inside its try block, so a
                // new value takes effect on the next call.
                this._updateOrder = value;
            }
        }
        
        /// <summary>
        /// Each adapter property only stores or returns its field. A null adapter leaves its table
        /// out of UpdateAll, the connection check, the Connection fallback and
        /// TableAdapterInstanceCount. Pending rows of that table are neither sent nor accepted, so
        /// they stay pending.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public BrandTableAdapter BrandTableAdapter {
            get {
                return this._brandTableAdapter;
            }
            set {
                // When no manager connection is set, the adapter assigned here is the first
                // candidate for Connection. Its connection string then becomes the one every other
                // adapter must match exactly in UpdateAll.
                this._brandTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public BrandTypeTableAdapter BrandTypeTableAdapter {
            get {
                return this._brandTypeTableAdapter;
            }
            set {
                this._brandTypeTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public DBChangeLogTableAdapter DBChangeLogTableAdapter {
            get {
                return this._dBChangeLogTableAdapter;
            }
            set {
                this._dBChangeLogTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public DepartmentTableAdapter DepartmentTableAdapter {
            get {
                return this._departmentTableAdapter;
            }
            set {
                // Whatever adapter is set here receives Department rows only after they are sorted
                // by FK_Department_Department. Parents reach it before their sub-departments on
                // insert and update, and after them on delete.
                this._departmentTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public DeptLocalizationTableAdapter DeptLocalizationTableAdapter {
            get {
                return this._deptLocalizationTableAdapter;
            }
            set {
                this._deptLocalizationTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public GiftCardTableAdapter GiftCardTableAdapter {
            get {
                return this._giftCardTableAdapter;
            }
            set {
                this._giftCardTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public LanguageTableAdapter LanguageTableAdapter {
            get {
                return this._languageTableAdapter;
            }
            set {
                this._languageTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ListTableAdapter ListTableAdapter {
            get {
                return this._listTableAdapter;
            }
            set {
                this._listTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ListSellerTableAdapter ListSellerTableAdapter {
            get {
                return this._listSellerTableAdapter;
            }
            set {
                this._listSellerTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ListTypeTableAdapter ListTypeTableAdapter {
            get {
                return this._listTypeTableAdapter;
            }
            set {
                this._listTypeTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ProductTableAdapter ProductTableAdapter {
            get {
                return this._productTableAdapter;
            }
            set {
                this._productTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ProjectTableAdapter ProjectTableAdapter {
            get {
                return this._projectTableAdapter;
            }
            set {
                this._projectTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public SellerTableAdapter SellerTableAdapter {
            get {
                return this._sellerTableAdapter;
            }
            set {
                this._sellerTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public SellerAisleTableAdapter SellerAisleTableAdapter {
            get {
                return this._sellerAisleTableAdapter;
            }
            set {
                this._sellerAisleTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public SellerBrandTypeUnitTableAdapter SellerBrandTypeUnitTableAdapter {
            get {
                return this._sellerBrandTypeUnitTableAdapter;
            }
            set {
                this._sellerBrandTypeUnitTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public SellerDeptAisleTableAdapter SellerDeptAisleTableAdapter {
            get {
                return this._sellerDeptAisleTableAdapter;
            }
            set {
                this._sellerDeptAisleTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public SellerProductCustomDeptTableAdapter SellerProductCustomDeptTableAdapter {
            get {
                return this._sellerProductCustomDeptTableAdapter;
            }
            set {
                this._sellerProductCustomDeptTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ShoppingItemTableAdapter ShoppingItemTableAdapter {
            get {
                return this._shoppingItemTableAdapter;
            }
            set {
                this._shoppingItemTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ShoppingItemTagTableAdapter ShoppingItemTagTableAdapter {
            get {
                return this._shoppingItemTagTableAdapter;
            }
            set {
                this._shoppingItemTagTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public ShoppingTripTableAdapter ShoppingTripTableAdapter {
            get {
                return this._shoppingTripTableAdapter;
            }
            set {
                this._shoppingTripTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterManagerPropertyEditor, Microso" +
            "ft.VSDesigner, Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "", "System.Drawing.Design.UITypeEditor")]
        public UnitsTableAdapter UnitsTableAdapter {
            get {
                return this._unitsTableAdapter;
            }
            set {
                this._unitsTableAdapter = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool BackupDataSetBeforeUpdate {
            get {
                // Turning this on costs a full copy of the dataset, made with Merge, on every
                // UpdateAll call that has changes. The copy is taken before the transaction
                // starts.
                return this._backupDataSetBeforeUpdate;
            }
            set {
                this._backupDataSetBeforeUpdate = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public IDbConnection Connection {
            get {
                // An explicitly assigned connection always wins, even when the adapters hold
                // connections with other strings.
                if ((this._connection != null)) {
                    return this._connection;
                }
                // Otherwise the first adapter in the order Brand, BrandType, DBChangeLog and
                // onward to Units that is set and has a connection supplies the result. Example:
                // Brand is unset, BrandType holds connection X and Units holds Y. The getter
                // returns X, and UpdateAll then requires Y's connection string to equal X's.
                if (((this._brandTableAdapter != null) 
                            && (this._brandTableAdapter.Connection != null))) {
                    return this._brandTableAdapter.Connection;
                }
                if (((this._brandTypeTableAdapter != null) 
                            && (this._brandTypeTableAdapter.Connection != null))) {
                    return this._brandTypeTableAdapter.Connection;
                }
                if (((this._dBChangeLogTableAdapter != null) 
                            && (this._dBChangeLogTableAdapter.Connection != null))) {
                    return this._dBChangeLogTableAdapter.Connection;
                }
                if (((this._departmentTableAdapter != null) 
                            && (this._departmentTableAdapter.Connection != null))) {
                    return this._departmentTableAdapter.Connection;
                }
                if (((this._deptLocalizationTableAdapter != null) 
                            && (this._deptLocalizationTableAdapter.Connection != null))) {
                    return this._deptLocalizationTableAdapter.Connection;
                }
                if (((this._giftCardTableAdapter != null) 
                            && (this._giftCardTableAdapter.Connection != null))) {
                    return this._giftCardTableAdapter.Connection;
                }
                if (((this._languageTableAdapter != null) 
                            && (this._languageTableAdapter.Connection != null))) {
                    return this._languageTableAdapter.Connection;
                }
                if (((this._listTableAdapter != null) 
                            && (this._listTableAdapter.Connection != null))) {
                    return this._listTableAdapter.Connection;
                }
                if (((this._listSellerTableAdapter != null) 
                            && (this._listSellerTableAdapter.Connection != null))) {
                    return this._listSellerTableAdapter.Connection;
                }
                if (((this._listTypeTableAdapter != null) 
                            && (this._listTypeTableAdapter.Connection != null))) {
                    return this._listTypeTableAdapter.Connection;
                }
                if (((this._productTableAdapter != null) 
                            && (this._productTableAdapter.Connection != null))) {
                    return this._productTableAdapter.Connection;
                }
                if (((this._projectTableAdapter != null) 
                            && (this._projectTableAdapter.Connection != null))) {
                    return this._projectTableAdapter.Connection;
                }
                if (((this._sellerTableAdapter != null) 
                            && (this._sellerTableAdapter.Connection != null))) {
                    return this._sellerTableAdapter.Connection;
                }
                if (((this._sellerAisleTableAdapter != null) 
                            && (this._sellerAisleTableAdapter.Connection != null))) {
                    return this._sellerAisleTableAdapter.Connection;
                }
                if (((this._sellerBrandTypeUnitTableAdapter != null) 
                            && (this._sellerBrandTypeUnitTableAdapter.Connection != null))) {
                    return this._sellerBrandTypeUnitTableAdapter.Connection;
                }
                if (((this._sellerDeptAisleTableAdapter != null) 
                            && (this._sellerDeptAisleTableAdapter.Connection != null))) {
                    return this._sellerDeptAisleTableAdapter.Connection;
                }
                if (((this._sellerProductCustomDeptTableAdapter != null) 
                            && (this._sellerProductCustomDeptTableAdapter.Connection != null))) {
                    return this._sellerProductCustomDeptTableAdapter.Connection;
                }
                if (((this._shoppingItemTableAdapter != null) 
                            && (this._shoppingItemTableAdapter.Connection != null))) {
                    return this._shoppingItemTableAdapter.Connection;
                }
                if (((this._shoppingItemTagTableAdapter != null) 
                            && (this._shoppingItemTagTableAdapter.Connection != null))) {
                    return this._shoppingItemTagTableAdapter.Connection;
                }
                if (((this._shoppingTripTableAdapter != null) 
                            && (this._shoppingTripTableAdapter.Connection != null))) {
                    return this._shoppingTripTableAdapter.Connection;
                }
                if (((this._unitsTableAdapter != null) 
                            && (this._unitsTableAdapter.Connection != null))) {
                    return this._unitsTableAdapter.Connection;
                }
                // Null when no manager connection is set and no adapter has a connection.
                // UpdateAll lets the match checks pass in that case and then throws
                // ApplicationException.
                return null;
            }
            set {
                // Setting null brings back the search through the adapters on every read.
                // UpdateAll needs the resolved value to be a SqlConnection, because it casts it
                // for each adapter.
                this._connection = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int TableAdapterInstanceCount {
            get {
                // Counts how many of the 21 adapter fields are non-null, so the result ranges from
                // 0 to 21. It ignores whether those adapters have connections. Example: with only
                // Department and Seller assigned it returns 2.
                int count = 0;
                if ((this._brandTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._brandTypeTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._dBChangeLogTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._departmentTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._deptLocalizationTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._giftCardTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._languageTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._listTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._listSellerTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._listTypeTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._productTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._projectTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sellerTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sellerAisleTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sellerDeptAisleTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._sellerProductCustomDeptTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._shoppingItemTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._shoppingItemTagTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._shoppingTripTableAdapter != null)) {
                    count = (count + 1);
                }
                if ((this._unitsTableAdapter != null)) {
                    count = (count + 1);
                }
                return count;
            }
        }
        
        /// <summary>
        ///Update rows in top-down order.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private int UpdateUpdatedRows(LifeMgrDataSet dataSet, global::System.Collections.Generic.List<DataRow> allChangedRows, global::System.Collections.Generic.List<DataRow> allAddedRows) {
            // Sends modified rows table by table, in the same parent-first order as
            // UpdateInsertedRows, and adds each adapter's count to result. The rows it sent are
            // appended to allChangedRows so UpdateAll can accept them after the commit.
            // allAddedRows is only read here, to leave out rows already sent as inserts in this
            // call.
            int result = 0;
            if ((this._departmentTableAdapter != null)) {
                // ModifiedCurrent returns only rows in the Modified state, using their current
                // values. Added, Deleted and Unchanged rows are excluded. The two nulls mean no
                // filter expression and no sort expression.
                DataRow[] updatedRows = dataSet.Department.Select(null, null, DataViewRowState.ModifiedCurrent);
                // In InsertUpdateDelete order this removes any row UpdateInsertedRows already
                // sent. In UpdateInsertDelete order allAddedRows is still empty here, so the array
                // comes back unchanged.
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                // The null and length test skips both the adapter call and the list append when
                // nothing is left, so a table with no modified rows adds 0 to result.
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    // Department refers to itself through FK_Department_Department. Sorting with
                    // childFirst false puts each department ahead of its descendants, so a
                    // parent's new values are sent before its children's.
                    this.SortSelfReferenceRows(updatedRows, dataSet.Relations["FK_Department_Department"], false);
                    // The count the adapter returns is added to the running total, which UpdateAll
                    // adds to its own total and returns.
                    result = (result + this._departmentTableAdapter.Update(updatedRows));
                    // These rows keep their Modified state until UpdateAll calls AcceptChanges on
                    // everything in allChangedRows after the commit.
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Seller and every later table go out unsorted; only Department has a self-relation
            // handled here.
            if ((this._sellerTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Seller.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._sellerTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._productTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Product.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._productTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._unitsTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Units.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._unitsTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._listTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.List.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._listTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._shoppingItemTagTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.ShoppingItemTag.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._shoppingItemTagTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._sellerAisleTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.SellerAisle.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._sellerAisleTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._brandTypeTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.BrandType.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._brandTypeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._shoppingItemTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.ShoppingItem.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._shoppingItemTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._sellerProductCustomDeptTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.SellerProductCustomDept.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._sellerProductCustomDeptTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._shoppingTripTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.ShoppingTrip.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._shoppingTripTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._sellerDeptAisleTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.SellerDeptAisle.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._sellerDeptAisleTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._giftCardTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.GiftCard.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._giftCardTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._languageTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Language.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._languageTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._dBChangeLogTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.DBChangeLog.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._dBChangeLogTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._deptLocalizationTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.DeptLocalization.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._deptLocalizationTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._listSellerTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.ListSeller.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._listSellerTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // The table sequence is fixed in code and does not consult dataSet.Relations. A new
            // dependency between two tables needs this order, the insert order and the reversed
            // delete order changed together.
            if ((this._brandTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Brand.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._brandTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.SellerBrandTypeUnit.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._sellerBrandTypeUnitTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._listTypeTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.ListType.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._listTypeTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            if ((this._projectTableAdapter != null)) {
                DataRow[] updatedRows = dataSet.Project.Select(null, null, DataViewRowState.ModifiedCurrent);
                updatedRows = this.GetRealUpdatedRows(updatedRows, allAddedRows);
                if (((updatedRows != null) 
                            && (0 < updatedRows.Length))) {
                    result = (result + this._projectTableAdapter.Update(updatedRows));
                    allChangedRows.AddRange(updatedRows);
                }
            }
            // Sum of the counts the adapters returned; 0 when no table had modified rows or every
            // modified row had already been inserted earlier in the same call.
            return result;
        }
        
        /// <summary>
        ///Insert rows in top-down order.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private int UpdateInsertedRows(LifeMgrDataSet dataSet, global::System.Collections.Generic.List<DataRow> allAddedRows) {
            // Sends rows in the Added state one table at a time, from Department to Project, so
            // earlier tables' rows are in the database before later tables' rows are written. It
            // fills allAddedRows, so it does not call GetRealUpdatedRows itself.
            int result = 0;
            if ((this._departmentTableAdapter != null)) {
                // The Added state selects only rows created in the dataset since changes were last
                // accepted.
                DataRow[] addedRows = dataSet.Department.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    // Parent departments are inserted before their sub-departments. Example: A is
                    // the root, B's parent is A and C's parent is B. Whatever order the array
                    // starts in, after sorting A precedes B and B precedes C, because each
                    // descendant compares greater than its ancestors.
                    this.SortSelfReferenceRows(addedRows, dataSet.Relations["FK_Department_Department"], false);
                    result = (result + this._departmentTableAdapter.Update(addedRows));
                    // Each row recorded here stays in the Added state until after the commit.
                    // UpdateUpdatedRows uses this list to skip these rows, and the catch block in
                    // UpdateAll uses it to mark them Added again.
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._sellerTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Seller.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._sellerTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._productTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Product.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._productTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._unitsTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Units.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._unitsTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._listTableAdapter != null)) {
                DataRow[] addedRows = dataSet.List.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._listTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._shoppingItemTagTableAdapter != null)) {
                DataRow[] addedRows = dataSet.ShoppingItemTag.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._shoppingItemTagTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._sellerAisleTableAdapter != null)) {
                DataRow[] addedRows = dataSet.SellerAisle.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._sellerAisleTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._brandTypeTableAdapter != null)) {
                DataRow[] addedRows = dataSet.BrandType.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._brandTypeTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._shoppingItemTableAdapter != null)) {
                DataRow[] addedRows = dataSet.ShoppingItem.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._shoppingItemTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._sellerProductCustomDeptTableAdapter != null)) {
                DataRow[] addedRows = dataSet.SellerProductCustomDept.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._sellerProductCustomDeptTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._shoppingTripTableAdapter != null)) {
                DataRow[] addedRows = dataSet.ShoppingTrip.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._shoppingTripTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._sellerDeptAisleTableAdapter != null)) {
                DataRow[] addedRows = dataSet.SellerDeptAisle.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._sellerDeptAisleTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._giftCardTableAdapter != null)) {
                DataRow[] addedRows = dataSet.GiftCard.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._giftCardTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._languageTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Language.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._languageTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._dBChangeLogTableAdapter != null)) {
                DataRow[] addedRows = dataSet.DBChangeLog.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._dBChangeLogTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._deptLocalizationTableAdapter != null)) {
                DataRow[] addedRows = dataSet.DeptLocalization.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._deptLocalizationTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._listSellerTableAdapter != null)) {
                DataRow[] addedRows = dataSet.ListSeller.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._listSellerTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._brandTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Brand.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._brandTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                DataRow[] addedRows = dataSet.SellerBrandTypeUnit.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._sellerBrandTypeUnitTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._listTypeTableAdapter != null)) {
                DataRow[] addedRows = dataSet.ListType.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._listTypeTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            if ((this._projectTableAdapter != null)) {
                DataRow[] addedRows = dataSet.Project.Select(null, null, DataViewRowState.Added);
                if (((addedRows != null) 
                            && (0 < addedRows.Length))) {
                    result = (result + this._projectTableAdapter.Update(addedRows));
                    allAddedRows.AddRange(addedRows);
                }
            }
            // Sum of the adapters' counts for inserts; 0 if no table had added rows.
            return result;
        }
        
        /// <summary>
        ///Delete rows in bottom-up order.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private int UpdateDeletedRows(LifeMgrDataSet dataSet, global::System.Collections.Generic.List<DataRow> allChangedRows) {
            // Deletes run in exactly the reverse of the insert order, from Project back to
            // Department, so rows in later tables are removed before rows in earlier tables.
            // Deleted rows join updated rows in allChangedRows, because after the commit both only
            // need AcceptChanges.
            int result = 0;
            if ((this._projectTableAdapter != null)) {
                // The Deleted state selects rows marked for removal but still in the table. Such
                // rows hold only their Original version.
                DataRow[] deletedRows = dataSet.Project.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._projectTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._listTypeTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.ListType.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._listTypeTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.SellerBrandTypeUnit.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._sellerBrandTypeUnitTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._brandTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Brand.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._brandTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._listSellerTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.ListSeller.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._listSellerTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._deptLocalizationTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.DeptLocalization.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._deptLocalizationTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._dBChangeLogTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.DBChangeLog.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._dBChangeLogTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._languageTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Language.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._languageTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._giftCardTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.GiftCard.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._giftCardTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._sellerDeptAisleTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.SellerDeptAisle.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._sellerDeptAisleTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._shoppingTripTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.ShoppingTrip.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._shoppingTripTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._sellerProductCustomDeptTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.SellerProductCustomDept.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._sellerProductCustomDeptTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._shoppingItemTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.ShoppingItem.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._shoppingItemTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._brandTypeTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.BrandType.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._brandTypeTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._sellerAisleTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.SellerAisle.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._sellerAisleTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._shoppingItemTagTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.ShoppingItemTag.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._shoppingItemTagTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._listTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.List.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._listTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._unitsTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Units.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._unitsTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._productTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Product.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._productTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._sellerTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Seller.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    result = (result + this._sellerTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            if ((this._departmentTableAdapter != null)) {
                DataRow[] deletedRows = dataSet.Department.Select(null, null, DataViewRowState.Deleted);
                if (((deletedRows != null) 
                            && (0 < deletedRows.Length))) {
                    // childFirst true flips the comparer's sign, so descendants come before their
                    // ancestors and a department is deleted only after its sub-departments.
                    // Example: A is the root and B's parent is A. Compare(B, A) returns -1, so B
                    // is sent first.
                    this.SortSelfReferenceRows(deletedRows, dataSet.Relations["FK_Department_Department"], true);
                    result = (result + this._departmentTableAdapter.Update(deletedRows));
                    allChangedRows.AddRange(deletedRows);
                }
            }
            // Sum of the adapters' counts for deletes.
            return result;
        }
        
        /// <summary>
        ///Leaves out rows that were already written as inserted rows
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private DataRow[] GetRealUpdatedRows(DataRow[] updatedRows, global::System.Collections.Generic.List<DataRow> allAddedRows) {
            // Null or empty input is returned unchanged, so callers still test null and length
            // afterwards.
            if (((updatedRows == null) 
                        || (updatedRows.Length < 1))) {
                return updatedRows;
            }
            // When nothing has been inserted yet, which is always so in UpdateInsertDelete order,
            // there is nothing to remove and the same array instance is returned.
            if (((allAddedRows == null) 
                        || (allAddedRows.Count < 1))) {
                return updatedRows;
            }
            global::System.Collections.Generic.List<DataRow> realUpdatedRows = new global::System.Collections.Generic.List<DataRow>();
            // Keeps rows in their original order and drops each one that List.Contains finds in
            // allAddedRows. Each lookup scans the list, so the work grows with the product of the
            // two counts. Example: 3 modified rows, one of which was inserted earlier in this
            // call, give a 2-element array.
            for (int i = 0; (i < updatedRows.Length); i = (i + 1)) {
                DataRow row = updatedRows[i];
                if ((allAddedRows.Contains(row) == false)) {
                    realUpdatedRows.Add(row);
                }
            }
            // A new array is returned only on this path; the caller replaces its local variable
            // with it.
            return realUpdatedRows.ToArray();
        }
        
        /// <summary>
        ///Update Order Option
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public enum UpdateOrderOption {
            
            /// <summary>
            /// Inserts first, then updates, then deletes. The update pass skips rows just inserted,
            /// through GetRealUpdatedRows.
            /// </summary>
            InsertUpdateDelete = 0,
            
            /// <summary>
            /// Updates first, then inserts, then deletes. GetRealUpdatedRows removes nothing here,
            /// because no row has been inserted when the update pass runs.
            /// </summary>
            UpdateInsertDelete = 1,
        }
        
        /// <summary>
        ///Used to sort self-referenced table's rows
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private class SelfReferenceComparer
        
            : object, global::System.Collections.Generic.IComparer<DataRow> {
            
            /// <summary>
            /// Relation climbed with GetParentRow to find a row's ancestors; every call in
            /// UpdateAll's helpers passes FK_Department_Department.
            /// </summary>
            private DataRelation _relation;
            
            /// <summary>
            /// Value Compare returns when row1 descends from row2. -1 puts descendants first, as
            /// for deletes; 1 puts ancestors first, as for inserts and updates. The opposite case
            /// returns the negated value.
            /// </summary>
            private int _childFirst;
            
            /// <summary>
            /// Turns the childFirst flag into that sign once, so Compare only has to return it or
            /// negate it.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SelfReferenceComparer(DataRelation relation, bool childFirst) {
                this._relation = relation;
                if (childFirst) {
                    this._childFirst=-1;
                }
                else {
                    this._childFirst=1;
                }
            }
            
            /// <summary>
            /// Returns true when parent is an ancestor of child at any depth, not only its direct
            /// parent. It climbs current parent links, stopping at the top, at parent, or when the
            /// chain loops back to child. Only when the climb reaches the top without a match does
            /// it retry along Original parent links, so a row whose parent link was edited is still
            /// ordered by its former parent.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private bool IsChildAndParent(DataRow child, DataRow parent) {
                DataRow GetRow = child.GetParentRow(this._relation, DataRowVersion.Default);
                // Stopping when the climb returns to child ends the walk when child sits on a loop
                // of parent links, such as two departments naming each other as parent.
                while (((GetRow != null) 
                            && (!object.ReferenceEquals(GetRow, child) 
                            && !object.ReferenceEquals(GetRow, parent)))) {
                    GetRow = GetRow.GetParentRow(this._relation, DataRowVersion.Default);
                }
                // A null result means the current chain ran out without meeting parent. A non-null
                // result is either parent or child, and in both cases the retry is skipped.
                if ((GetRow == null)) {
                    GetRow = child.GetParentRow(this._relation, DataRowVersion.Original);
                    while (((GetRow != null) 
                                && (!object.ReferenceEquals(GetRow, child) 
                                && !object.ReferenceEquals(GetRow, parent)))) {
                        GetRow = GetRow.GetParentRow(this._relation, DataRowVersion.Original);
                    }
                }
                // True only if one of the climbs ended on parent itself; ending at the top or back
                // at child gives false.
                if (object.ReferenceEquals(GetRow, parent)) {
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Orders related rows and treats unrelated rows as equal. The same reference compares
            /// 0, and a null row sorts before any row. If row1 descends from row2 the result is
            /// _childFirst, if row2 descends from row1 it is the negation, and otherwise 0. Example
            /// with childFirst false and B a child of A: Compare(B, A) is 1 and Compare(A, B) is
            /// -1, so A sorts first.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Compare(DataRow row1, DataRow row2) {
                if (object.ReferenceEquals(row1, row2)) {
                    return 0;
                }
                if ((row1 == null)) {
                    return -1;
                }
                if ((row2 == null)) {
                    return 1;
                }
                if (this.IsChildAndParent(row1, row2)) {
                    return this._childFirst;
                }
                if (this.IsChildAndParent(row2, row1)) {
                    return (-1 * this._childFirst);
                }
                // Rows in different branches, or rows with no parent, compare 0, and Array.Sort
                // may leave them in any relative order.
                return 0;
            }
        }
        
        /// <summary>
        ///Update all changes to the dataset.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public virtual int UpdateAll(LifeMgrDataSet dataSet) {
            // A null dataset is rejected before anything else.
            if ((dataSet == null)) {
                throw new ArgumentNullException("dataSet");
            }
            // A dataset with no pending changes returns 0 without checking adapters, opening a
            // connection or starting a transaction.
            if ((dataSet.HasChanges() == false)) {
                return 0;
            }
            // Each non-null adapter's own connection is compared with the manager's Connection,
            // and the first mismatch throws before any connection is opened. Example: Connection
            // resolves to Brand's connection with string S, and Units holds a connection with a
            // different string T. Brand matches itself, but the check for Units throws
            // ArgumentException.
            if (((this._brandTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._brandTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._brandTypeTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._brandTypeTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._dBChangeLogTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._dBChangeLogTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._departmentTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._departmentTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._deptLocalizationTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._deptLocalizationTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._giftCardTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._giftCardTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._languageTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._languageTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._listTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._listTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._listSellerTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._listSellerTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._listTypeTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._listTypeTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._productTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._productTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._projectTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._projectTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._sellerTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._sellerTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._sellerAisleTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._sellerAisleTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._sellerBrandTypeUnitTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._sellerBrandTypeUnitTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._sellerDeptAisleTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._sellerDeptAisleTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._sellerProductCustomDeptTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._sellerProductCustomDeptTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._shoppingItemTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._shoppingItemTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._shoppingItemTagTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._shoppingItemTagTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._shoppingTripTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._shoppingTripTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            if (((this._unitsTableAdapter != null) 
                        && (this.MatchTableAdapterConnection(this._unitsTableAdapter.Connection) == false))) {
                throw new ArgumentException("All TableAdapters managed by a TableAdapterManager must use the same connection s" +
                        "tring.");
            }
            // 
            //Get the current connection, if any to set the TableAdapterManager connection to.
            //
            IDbConnection inputConnection = this.Connection;
            // Any of the adapters may be null, but either the manager's Connection or at least one
            // adapter's connection must be set. Otherwise this throws before any connection or row
            // state changes.
            if ((inputConnection == null)) {
                throw new ApplicationException("TableAdapterManager contains no connection information. Set each TableAdapterManag" +
                        "er TableAdapter property to a valid TableAdapter instance.");
            }
            bool wasClosed = false;
            // Broken is tested as a bit flag. A broken connection is closed first so the Closed
            // test below reopens it; wasClosed is then true and the finally block closes it again.
            if (((inputConnection.State & ConnectionState.Broken) 
                        == ConnectionState.Broken)) {
                inputConnection.Close();
            }
            // The transaction below needs an open connection. A closed one is opened here and
            // remembered in wasClosed, while a connection the caller already opened is left open
            // after UpdateAll returns or throws.
            if ((inputConnection.State == ConnectionState.Closed)) {
                inputConnection.Open();
                wasClosed = true;
            }
            // One transaction spans the inserts, updates and deletes of every adapter, so the
            // rollback in the catch block undoes the database writes of all tables together.
            IDbTransaction workingTransaction = inputConnection.BeginTransaction();
            // A null transaction ends the call with ApplicationException before any adapter is
            // changed.
            if ((workingTransaction == null)) {
                throw new ApplicationException("The transaction cannot begin. The current data connection does not support transa" +
                        "ctions or the current state is not allowing the transaction to begin.");
            }
            // Rows sent as inserts. UpdateInsertedRows fills it and UpdateUpdatedRows reads it to
            // skip those rows. After a commit these rows are accepted; after a failure without a
            // backup they are marked Added again.
            global::System.Collections.Generic.List<DataRow> allAddedRows = new global::System.Collections.Generic.List<DataRow>();
            // 
            //Prepare a list to remember all changed "Current" rows
            //
            global::System.Collections.Generic.List<DataRow> allChangedRows = new global::System.Collections.Generic.List<DataRow>();
            // Adapters whose AcceptChangesDuringUpdate this call switched off. Finally turns only
            // these back on, and adapters that already had it off keep it off.
            global::System.Collections.Generic.List<DataAdapter> adaptersWithAcceptChangesDuringUpdate = new global::System.Collections.Generic.List<DataAdapter>();
            // Each adapter's own connection from before the swap, keyed by the adapter object, so
            // finally can hand it back.
            global::System.Collections.Generic.Dictionary<object, IDbConnection> revertConnections = new global::System.Collections.Generic.Dictionary<object, IDbConnection>();
            int result = 0;
            DataSet backupDataSet = null;
            // The copy is taken before any write, so restoring it returns every row to the state
            // and values it had when UpdateAll was called.
            if (this.BackupDataSetBeforeUpdate) {
                backupDataSet = new DataSet();
                // Merging into an empty DataSet copies schema and rows with their row states, so
                // the copy keeps the pending Added, Modified and Deleted marks.
                backupDataSet.Merge(dataSet);
            }
            try {
                // For each adapter the original connection is saved and the shared connection and
                // transaction are lent. AcceptChangesDuringUpdate is switched off so the adapter
                // does not mark rows as saved while the batch runs. Rows are accepted only after
                // Commit succeeds, so a rolled-back batch does not leave rows marked as saved.
                if ((this._brandTableAdapter != null)) {
                    revertConnections.Add(this._brandTableAdapter, this._brandTableAdapter.Connection);
                    // The casts require the shared connection to be a SqlConnection and the
                    // transaction a SqlTransaction.
                    this._brandTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    // Commands this adapter runs during the batch join the shared transaction;
                    // finally sets the transaction back to null.
                    this._brandTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._brandTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        // The flag lives on the adapter's underlying DataAdapter, reached through
                        // its Adapter property, and finally restores it from
                        // adaptersWithAcceptChangesDuringUpdate.
                        this._brandTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._brandTableAdapter.Adapter);
                    }
                }
                if ((this._brandTypeTableAdapter != null)) {
                    revertConnections.Add(this._brandTypeTableAdapter, this._brandTypeTableAdapter.Connection);
                    this._brandTypeTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._brandTypeTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._brandTypeTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._brandTypeTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._brandTypeTableAdapter.Adapter);
                    }
                }
                if ((this._dBChangeLogTableAdapter != null)) {
                    revertConnections.Add(this._dBChangeLogTableAdapter, this._dBChangeLogTableAdapter.Connection);
                    this._dBChangeLogTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._dBChangeLogTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._dBChangeLogTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._dBChangeLogTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._dBChangeLogTableAdapter.Adapter);
                    }
                }
                if ((this._departmentTableAdapter != null)) {
                    revertConnections.Add(this._departmentTableAdapter, this._departmentTableAdapter.Connection);
                    this._departmentTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._departmentTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._departmentTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._departmentTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._departmentTableAdapter.Adapter);
                    }
                }
                if ((this._deptLocalizationTableAdapter != null)) {
                    revertConnections.Add(this._deptLocalizationTableAdapter, this._deptLocalizationTableAdapter.Connection);
                    this._deptLocalizationTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._deptLocalizationTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._deptLocalizationTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._deptLocalizationTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._deptLocalizationTableAdapter.Adapter);
                    }
                }
                if ((this._giftCardTableAdapter != null)) {
                    revertConnections.Add(this._giftCardTableAdapter, this._giftCardTableAdapter.Connection);
                    this._giftCardTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._giftCardTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._giftCardTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._giftCardTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._giftCardTableAdapter.Adapter);
                    }
                }
                if ((this._languageTableAdapter != null)) {
                    revertConnections.Add(this._languageTableAdapter, this._languageTableAdapter.Connection);
                    this._languageTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._languageTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._languageTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._languageTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._languageTableAdapter.Adapter);
                    }
                }
                if ((this._listTableAdapter != null)) {
                    revertConnections.Add(this._listTableAdapter, this._listTableAdapter.Connection);
                    this._listTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._listTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._listTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._listTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._listTableAdapter.Adapter);
                    }
                }
                if ((this._listSellerTableAdapter != null)) {
                    revertConnections.Add(this._listSellerTableAdapter, this._listSellerTableAdapter.Connection);
                    this._listSellerTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._listSellerTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._listSellerTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._listSellerTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._listSellerTableAdapter.Adapter);
                    }
                }
                if ((this._listTypeTableAdapter != null)) {
                    revertConnections.Add(this._listTypeTableAdapter, this._listTypeTableAdapter.Connection);
                    this._listTypeTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._listTypeTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._listTypeTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._listTypeTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._listTypeTableAdapter.Adapter);
                    }
                }
                if ((this._productTableAdapter != null)) {
                    revertConnections.Add(this._productTableAdapter, this._productTableAdapter.Connection);
                    this._productTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._productTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._productTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._productTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._productTableAdapter.Adapter);
                    }
                }
                if ((this._projectTableAdapter != null)) {
                    revertConnections.Add(this._projectTableAdapter, this._projectTableAdapter.Connection);
                    this._projectTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._projectTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._projectTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._projectTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._projectTableAdapter.Adapter);
                    }
                }
                if ((this._sellerTableAdapter != null)) {
                    revertConnections.Add(this._sellerTableAdapter, this._sellerTableAdapter.Connection);
                    this._sellerTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._sellerTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._sellerTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._sellerTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._sellerTableAdapter.Adapter);
                    }
                }
                if ((this._sellerAisleTableAdapter != null)) {
                    revertConnections.Add(this._sellerAisleTableAdapter, this._sellerAisleTableAdapter.Connection);
                    this._sellerAisleTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._sellerAisleTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._sellerAisleTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._sellerAisleTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._sellerAisleTableAdapter.Adapter);
                    }
                }
                if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                    revertConnections.Add(this._sellerBrandTypeUnitTableAdapter, this._sellerBrandTypeUnitTableAdapter.Connection);
                    this._sellerBrandTypeUnitTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._sellerBrandTypeUnitTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._sellerBrandTypeUnitTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._sellerBrandTypeUnitTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._sellerBrandTypeUnitTableAdapter.Adapter);
                    }
                }
                if ((this._sellerDeptAisleTableAdapter != null)) {
                    revertConnections.Add(this._sellerDeptAisleTableAdapter, this._sellerDeptAisleTableAdapter.Connection);
                    this._sellerDeptAisleTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._sellerDeptAisleTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._sellerDeptAisleTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._sellerDeptAisleTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._sellerDeptAisleTableAdapter.Adapter);
                    }
                }
                if ((this._sellerProductCustomDeptTableAdapter != null)) {
                    revertConnections.Add(this._sellerProductCustomDeptTableAdapter, this._sellerProductCustomDeptTableAdapter.Connection);
                    this._sellerProductCustomDeptTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._sellerProductCustomDeptTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._sellerProductCustomDeptTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._sellerProductCustomDeptTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._sellerProductCustomDeptTableAdapter.Adapter);
                    }
                }
                if ((this._shoppingItemTableAdapter != null)) {
                    revertConnections.Add(this._shoppingItemTableAdapter, this._shoppingItemTableAdapter.Connection);
                    this._shoppingItemTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._shoppingItemTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._shoppingItemTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._shoppingItemTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._shoppingItemTableAdapter.Adapter);
                    }
                }
                if ((this._shoppingItemTagTableAdapter != null)) {
                    revertConnections.Add(this._shoppingItemTagTableAdapter, this._shoppingItemTagTableAdapter.Connection);
                    this._shoppingItemTagTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._shoppingItemTagTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._shoppingItemTagTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._shoppingItemTagTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._shoppingItemTagTableAdapter.Adapter);
                    }
                }
                if ((this._shoppingTripTableAdapter != null)) {
                    revertConnections.Add(this._shoppingTripTableAdapter, this._shoppingTripTableAdapter.Connection);
                    this._shoppingTripTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._shoppingTripTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._shoppingTripTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._shoppingTripTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._shoppingTripTableAdapter.Adapter);
                    }
                }
                if ((this._unitsTableAdapter != null)) {
                    revertConnections.Add(this._unitsTableAdapter, this._unitsTableAdapter.Connection);
                    this._unitsTableAdapter.Connection = ((SqlConnection)(inputConnection));
                    this._unitsTableAdapter.Transaction = ((SqlTransaction)(workingTransaction));
                    if (this._unitsTableAdapter.Adapter.AcceptChangesDuringUpdate) {
                        this._unitsTableAdapter.Adapter.AcceptChangesDuringUpdate = false;
                        adaptersWithAcceptChangesDuringUpdate.Add(this._unitsTableAdapter.Adapter);
                    }
                }
                // 
                //Process all updates in the dataset
                //
                if ((this.UpdateOrder == UpdateOrderOption.UpdateInsertDelete)) {
                    // 
                    //Process UPDATE commands
                    //
                    result = (result + this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows));
                    // In this order the update pass ran with an empty allAddedRows, and the insert
                    // pass fills it only now.
                    result = (result + this.UpdateInsertedRows(dataSet, allAddedRows));
                }
                else {
                    // 
                    //Process INSERT commands
                    //
                    result = (result + this.UpdateInsertedRows(dataSet, allAddedRows));
                    // Inserts ran first, so the update pass receives the filled allAddedRows and
                    // skips rows it already sent.
                    result = (result + this.UpdateUpdatedRows(dataSet, allChangedRows, allAddedRows));
                }
                // Deletes always run last and in reverse table order, whichever UpdateOrder is
                // chosen.
                result = (result + this.UpdateDeletedRows(dataSet, allChangedRows));
                // 
                //Commit transaction
                //
                workingTransaction.Commit();
                // Row states are accepted only after Commit has returned. Inserted rows become
                // Unchanged here.
                if ((0 < allAddedRows.Count)) {
                    DataRow[] rows = new System.Data.DataRow[allAddedRows.Count];
                    // The loop walks an array copy of the list, a fixed snapshot of the rows
                    // recorded during the batch.
                    allAddedRows.CopyTo(rows);
                    for (int i = 0; (i < rows.Length); i = (i + 1)) {
                        DataRow row = rows[i];
                        row.AcceptChanges();
                    }
                }
                // Updated rows then become Unchanged, and deleted rows are removed from their
                // tables, which is what AcceptChanges does to a row in the Deleted state.
                if ((0 < allChangedRows.Count)) {
                    DataRow[] rows = new System.Data.DataRow[allChangedRows.Count];
                    allChangedRows.CopyTo(rows);
                    for (int i = 0; (i < rows.Length); i = (i + 1)) {
                        DataRow row = rows[i];
                        row.AcceptChanges();
                    }
                }
            }
            catch (Exception ex) {
                // Any exception thrown in the try block lands here. The rollback undoes the
                // database writes, and the branches below bring the in-memory rows back to a
                // pending state.
                workingTransaction.Rollback();
                // 
                //Restore the dataset
                //
                if (this.BackupDataSetBeforeUpdate) {
                    // The copy was taken before the try whenever BackupDataSetBeforeUpdate was
                    // true, so it exists as long as the flag has not changed since.
                    global::System.Diagnostics.Debug.Assert((backupDataSet != null));
                    // Clear followed by Merge replaces every table's rows with the copy, so rows
                    // touched by the failed attempt get back the states and values they had before
                    // UpdateAll.
                    dataSet.Clear();
                    dataSet.Merge(backupDataSet);
                }
                else {
                    // Without a backup only the inserted rows are reset; updated and deleted rows
                    // are not touched here.
                    if ((0 < allAddedRows.Count)) {
                        DataRow[] rows = new System.Data.DataRow[allAddedRows.Count];
                        allAddedRows.CopyTo(rows);
                        for (int i = 0; (i < rows.Length); i = (i + 1)) {
                            DataRow row = rows[i];
                            // SetAdded is allowed only on a row in the Unchanged state, so the row
                            // is accepted first.
                            row.AcceptChanges();
                            // The row ends in the Added state with its present values as current,
                            // so the next UpdateAll sends it as an insert again.
                            row.SetAdded();
                        }
                    }
                }
                // The exception is rethrown after the rows are restored, and the finally block
                // still runs.
                throw ex;
            }
            finally {
                // Closes only a connection this call opened.
                if (wasClosed) {
                    inputConnection.Close();
                }
                // Each adapter gets back the connection it held before UpdateAll and loses the
                // transaction, whether the batch committed or failed. Later calls on a single
                // adapter then do not run inside a finished transaction.
                if ((this._brandTableAdapter != null)) {
                    this._brandTableAdapter.Connection = ((SqlConnection)(revertConnections[this._brandTableAdapter]));
                    this._brandTableAdapter.Transaction = null;
                }
                if ((this._brandTypeTableAdapter != null)) {
                    this._brandTypeTableAdapter.Connection = ((SqlConnection)(revertConnections[this._brandTypeTableAdapter]));
                    this._brandTypeTableAdapter.Transaction = null;
                }
                if ((this._dBChangeLogTableAdapter != null)) {
                    this._dBChangeLogTableAdapter.Connection = ((SqlConnection)(revertConnections[this._dBChangeLogTableAdapter]));
                    this._dBChangeLogTableAdapter.Transaction = null;
                }
                if ((this._departmentTableAdapter != null)) {
                    this._departmentTableAdapter.Connection = ((SqlConnection)(revertConnections[this._departmentTableAdapter]));
                    this._departmentTableAdapter.Transaction = null;
                }
                if ((this._deptLocalizationTableAdapter != null)) {
                    this._deptLocalizationTableAdapter.Connection = ((SqlConnection)(revertConnections[this._deptLocalizationTableAdapter]));
                    this._deptLocalizationTableAdapter.Transaction = null;
                }
                if ((this._giftCardTableAdapter != null)) {
                    this._giftCardTableAdapter.Connection = ((SqlConnection)(revertConnections[this._giftCardTableAdapter]));
                    this._giftCardTableAdapter.Transaction = null;
                }
                if ((this._languageTableAdapter != null)) {
                    this._languageTableAdapter.Connection = ((SqlConnection)(revertConnections[this._languageTableAdapter]));
                    this._languageTableAdapter.Transaction = null;
                }
                if ((this._listTableAdapter != null)) {
                    this._listTableAdapter.Connection = ((SqlConnection)(revertConnections[this._listTableAdapter]));
                    this._listTableAdapter.Transaction = null;
                }
                if ((this._listSellerTableAdapter != null)) {
                    this._listSellerTableAdapter.Connection = ((SqlConnection)(revertConnections[this._listSellerTableAdapter]));
                    this._listSellerTableAdapter.Transaction = null;
                }
                if ((this._listTypeTableAdapter != null)) {
                    this._listTypeTableAdapter.Connection = ((SqlConnection)(revertConnections[this._listTypeTableAdapter]));
                    this._listTypeTableAdapter.Transaction = null;
                }
                if ((this._productTableAdapter != null)) {
                    this._productTableAdapter.Connection = ((SqlConnection)(revertConnections[this._productTableAdapter]));
                    this._productTableAdapter.Transaction = null;
                }
                if ((this._projectTableAdapter != null)) {
                    this._projectTableAdapter.Connection = ((SqlConnection)(revertConnections[this._projectTableAdapter]));
                    this._projectTableAdapter.Transaction = null;
                }
                if ((this._sellerTableAdapter != null)) {
                    this._sellerTableAdapter.Connection = ((SqlConnection)(revertConnections[this._sellerTableAdapter]));
                    this._sellerTableAdapter.Transaction = null;
                }
                if ((this._sellerAisleTableAdapter != null)) {
                    this._sellerAisleTableAdapter.Connection = ((SqlConnection)(revertConnections[this._sellerAisleTableAdapter]));
                    this._sellerAisleTableAdapter.Transaction = null;
                }
                if ((this._sellerBrandTypeUnitTableAdapter != null)) {
                    this._sellerBrandTypeUnitTableAdapter.Connection = ((SqlConnection)(revertConnections[this._sellerBrandTypeUnitTableAdapter]));
                    this._sellerBrandTypeUnitTableAdapter.Transaction = null;
                }
                if ((this._sellerDeptAisleTableAdapter != null)) {
                    this._sellerDeptAisleTableAdapter.Connection = ((SqlConnection)(revertConnections[this._sellerDeptAisleTableAdapter]));
                    this._sellerDeptAisleTableAdapter.Transaction = null;
                }
                if ((this._sellerProductCustomDeptTableAdapter != null)) {
                    this._sellerProductCustomDeptTableAdapter.Connection = ((SqlConnection)(revertConnections[this._sellerProductCustomDeptTableAdapter]));
                    this._sellerProductCustomDeptTableAdapter.Transaction = null;
                }
                if ((this._shoppingItemTableAdapter != null)) {
                    this._shoppingItemTableAdapter.Connection = ((SqlConnection)(revertConnections[this._shoppingItemTableAdapter]));
                    this._shoppingItemTableAdapter.Transaction = null;
                }
                if ((this._shoppingItemTagTableAdapter != null)) {
                    this._shoppingItemTagTableAdapter.Connection = ((SqlConnection)(revertConnections[this._shoppingItemTagTableAdapter]));
                    this._shoppingItemTagTableAdapter.Transaction = null;
                }
                if ((this._shoppingTripTableAdapter != null)) {
                    this._shoppingTripTableAdapter.Connection = ((SqlConnection)(revertConnections[this._shoppingTripTableAdapter]));
                    this._shoppingTripTableAdapter.Transaction = null;
                }
                if ((this._unitsTableAdapter != null)) {
                    this._unitsTableAdapter.Connection = ((SqlConnection)(revertConnections[this._unitsTableAdapter]));
                    this._unitsTableAdapter.Transaction = null;
                }
                // Switches the flag back on only for the recorded adapters, so later direct Update
                // calls on those adapters accept rows as they are written.
                if ((0 < adaptersWithAcceptChangesDuringUpdate.Count)) {
                    DataAdapter[] adapters = new System.Data.Common.DataAdapter[adaptersWithAcceptChangesDuringUpdate.Count];
                    adaptersWithAcceptChangesDuringUpdate.CopyTo(adapters);
                    for (int i = 0; (i < adapters.Length); i = (i + 1)) {
                        DataAdapter adapter = adapters[i];
                        adapter.AcceptChangesDuringUpdate = true;
                    }
                }
            }
            // Total of the counts reported by the insert, update and delete passes.
            return result;
        }
        
        /// <summary>
        ///Sorts the self-referenced table's rows
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected virtual void SortSelfReferenceRows(DataRow[] rows, DataRelation relation, bool childFirst) {
            // Sorts the array in place, so callers pass the same array on to the adapter.
            // Array.Sort is not stable, so unrelated rows may change their relative order. A
            // subclass can override this to order rows another way.
            System.Array.Sort<DataRow>(rows, new SelfReferenceComparer(relation, childFirst));
        }
        
        /// <summary>
        ///Checks whether a connection matches the manager's connection string
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected virtual bool MatchTableAdapterConnection(IDbConnection inputConnection) {
            // With an explicit manager connection no comparison is made, because UpdateAll lends
            // that connection to every adapter anyway.
            if ((this._connection != null)) {
                return true;
            }
            // With no connection on the manager side or on the adapter there is nothing to
            // compare, so the adapter is accepted. Connection is resolved again through the
            // adapter chain each time it is read here.
            if (((this.Connection == null) 
                        || (inputConnection == null))) {
                return true;
            }
            // The comparison is ordinal, so the strings must match exactly, including case,
            // spacing and key order. Example: two strings naming the same server with their keys
            // in a different order count as different, and UpdateAll throws ArgumentException.
            if (string.Equals(this.Connection.ConnectionString, inputConnection.ConnectionString, StringComparison.Ordinal)) {
                return true;
            }
            return false;
        }
    }
}
