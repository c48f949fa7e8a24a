namespace ShopMgr {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("LifeMgrDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LifeMgrDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DBChangeLogRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DateScriptApplied {
                get {
                    return ((global::System.DateTime)(this[this.tableDBChangeLog.DateScriptAppliedColumn]));
                }
                set {
                    this[this.tableDBChangeLog.DateScriptAppliedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScriptChangeNotes {
                get {
                    try {
                        return ((string)(this[this.tableDBChangeLog.ScriptChangeNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScriptChangeNotes\' in table \'DBChangeLog\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDBChangeLog.ScriptChangeNotesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScriptChangeNotesNull() {
                return this.IsNull(this.tableDBChangeLog.ScriptChangeNotesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScriptChangeNotesNull() {
                this[this.tableDBChangeLog.ScriptChangeNotesColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DeptLocalizationRow : global::System.Data.DataRow {
            
            private DeptLocalizationDataTable tableDeptLocalization;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeptLocalizationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDeptLocalization = ((DeptLocalizationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptLocID {
                get {
                    return ((int)(this[this.tableDeptLocalization.DeptLocIDColumn]));
                }
                set {
                    this[this.tableDeptLocalization.DeptLocIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptID {
                get {
                    return ((int)(this[this.tableDeptLocalization.DeptIDColumn]));
                }
                set {
                    this[this.tableDeptLocalization.DeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LanguageID {
                get {
                    return ((int)(this[this.tableDeptLocalization.LanguageIDColumn]));
                }
                set {
                    this[this.tableDeptLocalization.LanguageIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptNameLoc {
                get {
                    return ((string)(this[this.tableDeptLocalization.DeptNameLocColumn]));
                }
                set {
                    this[this.tableDeptLocalization.DeptNameLocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AltDeptName1Loc {
                get {
                    return ((string)(this[this.tableDeptLocalization.AltDeptName1LocColumn]));
                }
                set {
                    this[this.tableDeptLocalization.AltDeptName1LocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AltDeptName2Loc {
                get {
                    return ((string)(this[this.tableDeptLocalization.AltDeptName2LocColumn]));
                }
                set {
                    this[this.tableDeptLocalization.AltDeptName2LocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AltDeptName3Loc {
                get {
                    return ((string)(this[this.tableDeptLocalization.AltDeptName3LocColumn]));
                }
                set {
                    this[this.tableDeptLocalization.AltDeptName3LocColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DescriptionLoc {
                get {
                    return ((string)(this[this.tableDeptLocalization.DescriptionLocColumn]));
                }
                set {
                    this[this.tableDeptLocalization.DescriptionLocColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class GiftCardRow : global::System.Data.DataRow {
            private GiftCardDataTable tableGiftCard;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GiftCardRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGiftCard = ((GiftCardDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GiftCardID {
                get {
                    return ((int)(this[this.tableGiftCard.GiftCardIDColumn]));
                }
                set {
                    this[this.tableGiftCard.GiftCardIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GiftCardNotes {
                get {
                    return ((string)(this[this.tableGiftCard.GiftCardNotesColumn]));
                }
                set {
                    this[this.tableGiftCard.GiftCardNotesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableGiftCard.SellerIDColumn]));
                }
                set {
                    this[this.tableGiftCard.SellerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal GiftCardValue {
                get {
                    return ((decimal)(this[this.tableGiftCard.GiftCardValueColumn]));
                }
                set {
                    this[this.tableGiftCard.GiftCardValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime GiftCardExpiration {
                get {
                    try { 
                        return ((global::System.DateTime)(this[this.tableGiftCard.GiftCardExpirationColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GiftCardExpiration\' in table \'GiftCard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGiftCard.GiftCardExpirationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableGiftCard.DeletedColumn]));
                }
                set {
                    this[this.tableGiftCard.DeletedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGiftCard.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'GiftCard\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGiftCard.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_GiftCard_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_GiftCard_Seller"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGiftCardExpirationNull() {
                return this.IsNull(this.tableGiftCard.GiftCardExpirationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGiftCardExpirationNull() {
                this[this.tableGiftCard.GiftCardExpirationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableGiftCard.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableGiftCard.DeletedDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LanguageRow : global::System.Data.DataRow {
            private LanguageDataTable tableLanguage;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LanguageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLanguage = ((LanguageDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LanguageID {
                get {
                    return ((int)(this[this.tableLanguage.LanguageIDColumn]));
                }
                set {
                    this[this.tableLanguage.LanguageIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LanguageNameInEnglish {
                get {
                    return ((string)(this[this.tableLanguage.LanguageNameInEnglishColumn]));
                }
                set {
                    this[this.tableLanguage.LanguageNameInEnglishColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LanguageNameLocalized {
                get {
                    return ((string)(this[this.tableLanguage.LanguageNameLocalizedColumn]));
                }
                set {
                    this[this.tableLanguage.LanguageNameLocalizedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RightToLeft {
                get {
                    return ((bool)(this[this.tableLanguage.RightToLeftColumn]));
                }
                set {
                    this[this.tableLanguage.RightToLeftColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ListSellerRow : global::System.Data.DataRow {
            
            private ListSellerDataTable tableListSeller;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ListSellerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableListSeller = ((ListSellerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ListID {
                get {
                    return ((int)(this[this.tableListSeller.ListIDColumn]));
                }
                set {
                    this[this.tableListSeller.ListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableListSeller.SellerIDColumn]));
                }
                set {
                    this[this.tableListSeller.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ListRow ListRow {
                get {
                    return ((ListRow)(this.GetParentRow(this.Table.ParentRelations["FK_ListSeller_List"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ListSeller_List"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_ListSeller_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ListSeller_Seller"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ListTypeRow : global::System.Data.DataRow {
            
            private ListTypeDataTable tableListType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ListTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableListType = ((ListTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableListType.IDColumn]));
                }
                set {
                    this[this.tableListType.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListTypeName {
                get {
                    return ((string)(this[this.tableListType.ListTypeNameColumn]));
                }
                set {
                    this[this.tableListType.ListTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListTypeNotes {
                get {
                    return ((string)(this[this.tableListType.ListTypeNotesColumn]));
                }
                set {
                    this[this.tableListType.ListTypeNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableListType.DeletedColumn]));
                }
                set {
                    this[this.tableListType.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableListType.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'ListType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableListType.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableListType.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableListType.DeletedDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectRow : global::System.Data.DataRow {
            
            private ProjectDataTable tableProject;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProject = ((ProjectDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectID {
                get {
                    return ((int)(this[this.tableProject.ProjectIDColumn]));
                }
                set {
                    this[this.tableProject.ProjectIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProjectName {
                get {
                    return ((string)(this[this.tableProject.ProjectNameColumn]));
                }
                set {
                    this[this.tableProject.ProjectNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Notes {
                get {
                    return ((string)(this[this.tableProject.NotesColumn]));
                }
                set {
                    this[this.tableProject.NotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableProject.DeletedColumn]));
                }
                set {
                    this[this.tableProject.DeletedColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SellerDeptAisleRow : global::System.Data.DataRow {
            
            private SellerDeptAisleDataTable tableSellerDeptAisle;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerDeptAisleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSellerDeptAisle = ((SellerDeptAisleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableSellerDeptAisle.SellerIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisle.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptID {
                get {
                    return ((int)(this[this.tableSellerDeptAisle.DeptIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisle.DeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AisleID {
                get {
                    return ((int)(this[this.tableSellerDeptAisle.AisleIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisle.AisleIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow DepartmentRow {
                get {
                    return ((DepartmentRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDeptAisle_Department"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDeptAisle_Department"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDeptAisle_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDeptAisle_Seller"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerAisleRow SellerAisleRow {
                get {
                    return ((SellerAisleRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDeptAisle_SellerAisle"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDeptAisle_SellerAisle"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SellerProductCustomDeptRow : global::System.Data.DataRow {
            
            private SellerProductCustomDeptDataTable tableSellerProductCustomDept;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerProductCustomDeptRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSellerProductCustomDept = ((SellerProductCustomDeptDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableSellerProductCustomDept.SellerIDColumn]));
                }
                set {
                    this[this.tableSellerProductCustomDept.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableSellerProductCustomDept.ProductIDColumn]));
                }
                set {
                    this[this.tableSellerProductCustomDept.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptID {
                get {
                    try {
                        return ((int)(this[this.tableSellerProductCustomDept.DeptIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeptID\' in table \'SellerProductCustomDept\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSellerProductCustomDept.DeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableSellerProductCustomDept.DeletedColumn]));
                }
                set {
                    this[this.tableSellerProductCustomDept.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSellerProductCustomDept.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'SellerProductCustomDept\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSellerProductCustomDept.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow DepartmentRow {
                get {
                    return ((DepartmentRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDepartment_Department"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDepartment_Department"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDepartment_ProductType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDepartment_ProductType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerRow SellerRow {
                get {
                    return ((SellerRow)(this.GetParentRow(this.Table.ParentRelations["FK_SellerDepartment_Seller"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_SellerDepartment_Seller"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeptIDNull() {
                return this.IsNull(this.tableSellerProductCustomDept.DeptIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeptIDNull() {
                this[this.tableSellerProductCustomDept.DeptIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableSellerProductCustomDept.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableSellerProductCustomDept.DeletedDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BrandTypeViewRow : global::System.Data.DataRow {
            
            private BrandTypeViewDataTable tableBrandTypeView;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BrandTypeViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBrandTypeView = ((BrandTypeViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BrandTypeID {
                get {
                    return ((int)(this[this.tableBrandTypeView.BrandTypeIDColumn]));
                }
                set {
                    this[this.tableBrandTypeView.BrandTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableBrandTypeView.ProductIDColumn]));
                }
                set {
                    this[this.tableBrandTypeView.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeName {
                get {
                    return ((string)(this[this.tableBrandTypeView.BrandTypeNameColumn]));
                }
                set {
                    this[this.tableBrandTypeView.BrandTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Product_DepartmentID {
                get {
                    return ((int)(this[this.tableBrandTypeView.Product_DepartmentIDColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_DepartmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_ResearchNeeded {
                get {
                    return ((bool)(this[this.tableBrandTypeView.Product_ResearchNeededColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_ResearchNeededColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    return ((string)(this[this.tableBrandTypeView.ProductNameColumn]));
                }
                set {
                    this[this.tableBrandTypeView.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_AltName1 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_AltName1Column]));
                }
                set {
                    this[this.tableBrandTypeView.Product_AltName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_AltName2 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_AltName2Column]));
                }
                set {
                    this[this.tableBrandTypeView.Product_AltName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_AltName3 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_AltName3Column]));
                }
                set {
                    this[this.tableBrandTypeView.Product_AltName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_PicturePath {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_PicturePathColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_PicturePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeNotes {
                get {
                    return ((string)(this[this.tableBrandTypeView.BrandTypeNotesColumn]));
                }
                set {
                    this[this.tableBrandTypeView.BrandTypeNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_ResearchNotes {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_ResearchNotesColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_ResearchNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_SeasonalNotes {
                get {
                    return ((string)(this[this.tableBrandTypeView.Product_SeasonalNotesColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_SeasonalNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Product__SeasonRemindDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBrandTypeView.Product__SeasonRemindDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product__SeasonRemindDate\' in table \'BrandTypeView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrandTypeView.Product__SeasonRemindDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_SeasonalEmailMe {
                get {
                    return ((bool)(this[this.tableBrandTypeView.Product_SeasonalEmailMeColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_SeasonalEmailMeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_SeasonalAutoAddItem {
                get {
                    return ((bool)(this[this.tableBrandTypeView.Product_SeasonalAutoAddItemColumn]));
                }
                set {
                    this[this.tableBrandTypeView.Product_SeasonalAutoAddItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_DepartmentLineage {
                get {
                    try {
                        return ((string)(this[this.tableBrandTypeView.Dept_DepartmentLineageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dept_DepartmentLineage\' in table \'BrandTypeView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrandTypeView.Dept_DepartmentLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentName {
                get {
                    return ((string)(this[this.tableBrandTypeView.DepartmentNameColumn]));
                }
                set {
                    this[this.tableBrandTypeView.DepartmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName1 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Dept_AlternateName1Column]));
                }
                set {
                    this[this.tableBrandTypeView.Dept_AlternateName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName2 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Dept_AlternateName2Column]));
                }
                set {
                    this[this.tableBrandTypeView.Dept_AlternateName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName3 {
                get {
                    return ((string)(this[this.tableBrandTypeView.Dept_AlternateName3Column]));
                }
                set {
                    this[this.tableBrandTypeView.Dept_AlternateName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProduct__SeasonRemindDateNull() {
                return this.IsNull(this.tableBrandTypeView.Product__SeasonRemindDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProduct__SeasonRemindDateNull() {
                this[this.tableBrandTypeView.Product__SeasonRemindDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDept_DepartmentLineageNull() {
                return this.IsNull(this.tableBrandTypeView.Dept_DepartmentLineageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDept_DepartmentLineageNull() {
                this[this.tableBrandTypeView.Dept_DepartmentLineageColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProductViewRow : global::System.Data.DataRow {
            
            private ProductViewDataTable tableProductView;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProductView = ((ProductViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableProductView.ProductIDColumn]));
                }
                set {
                    this[this.tableProductView.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName1 {
                get {
                    return ((string)(this[this.tableProductView.AlternateName1Column]));
                }
                set {
                    this[this.tableProductView.AlternateName1Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
