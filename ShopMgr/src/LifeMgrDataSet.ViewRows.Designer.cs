#pragma warning disable 1591

namespace ShopMgr {
    
    
    public partial class LifeMgrDataSet : global::System.Data.DataSet {
        
        public partial class ProductViewRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName2 {
                get {
                    return ((string)(this[this.tableProductView.AlternateName2Column]));
                }
                set {
                    this[this.tableProductView.AlternateName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName3 {
                get {
                    return ((string)(this[this.tableProductView.AlternateName3Column]));
                }
                set {
                    this[this.tableProductView.AlternateName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableProductView.DeletedColumn]));
                }
                set {
                    this[this.tableProductView.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProductView.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'ProductView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductView.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DepartmentID {
                get {
                    return ((int)(this[this.tableProductView.DepartmentIDColumn]));
                }
                set {
                    this[this.tableProductView.DepartmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_DepartmentLineage {
                get {
                    try {
                        return ((string)(this[this.tableProductView.Dept_DepartmentLineageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dept_DepartmentLineage\' in table \'ProductView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductView.Dept_DepartmentLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName1 {
                get {
                    return ((string)(this[this.tableProductView.Dept_AlternateName1Column]));
                }
                set {
                    this[this.tableProductView.Dept_AlternateName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName2 {
                get {
                    return ((string)(this[this.tableProductView.Dept_AlternateName2Column]));
                }
                set {
                    this[this.tableProductView.Dept_AlternateName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Dept_AlternateName3 {
                get {
                    return ((string)(this[this.tableProductView.Dept_AlternateName3Column]));
                }
                set {
                    this[this.tableProductView.Dept_AlternateName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentName {
                get {
                    return ((string)(this[this.tableProductView.DepartmentNameColumn]));
                }
                set {
                    this[this.tableProductView.DepartmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Dept_Deleted {
                get {
                    return ((bool)(this[this.tableProductView.Dept_DeletedColumn]));
                }
                set {
                    this[this.tableProductView.Dept_DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Dept_DeletedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProductView.Dept_DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Dept_DeletedDate\' in table \'ProductView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductView.Dept_DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentNotes {
                get {
                    return ((string)(this[this.tableProductView.DepartmentNotesColumn]));
                }
                set {
                    this[this.tableProductView.DepartmentNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ResearchNeeded {
                get {
                    return ((bool)(this[this.tableProductView.ResearchNeededColumn]));
                }
                set {
                    this[this.tableProductView.ResearchNeededColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PicturePath {
                get {
                    return ((string)(this[this.tableProductView.PicturePathColumn]));
                }
                set {
                    this[this.tableProductView.PicturePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PriceNotes {
                get {
                    return ((string)(this[this.tableProductView.PriceNotesColumn]));
                }
                set {
                    this[this.tableProductView.PriceNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    return ((string)(this[this.tableProductView.ProductNameColumn]));
                }
                set {
                    this[this.tableProductView.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductNotes {
                get {
                    return ((string)(this[this.tableProductView.ProductNotesColumn]));
                }
                set {
                    this[this.tableProductView.ProductNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResearchNotes {
                get {
                    return ((string)(this[this.tableProductView.ResearchNotesColumn]));
                }
                set {
                    this[this.tableProductView.ResearchNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SeasonalAutoAddItem {
                get {
                    return ((bool)(this[this.tableProductView.SeasonalAutoAddItemColumn]));
                }
                set {
                    this[this.tableProductView.SeasonalAutoAddItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SeasonalEmailMe {
                get {
                    return ((bool)(this[this.tableProductView.SeasonalEmailMeColumn]));
                }
                set {
                    this[this.tableProductView.SeasonalEmailMeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SeasonalNotes {
                get {
                    return ((string)(this[this.tableProductView.SeasonalNotesColumn]));
                }
                set {
                    this[this.tableProductView.SeasonalNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SeasonRemindDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProductView.SeasonRemindDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SeasonRemindDate\' in table \'ProductView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProductView.SeasonRemindDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableProductView.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableProductView.DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDept_DepartmentLineageNull() {
                return this.IsNull(this.tableProductView.Dept_DepartmentLineageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDept_DepartmentLineageNull() {
                this[this.tableProductView.Dept_DepartmentLineageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDept_DeletedDateNull() {
                return this.IsNull(this.tableProductView.Dept_DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDept_DeletedDateNull() {
                this[this.tableProductView.Dept_DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSeasonRemindDateNull() {
                return this.IsNull(this.tableProductView.SeasonRemindDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSeasonRemindDateNull() {
                this[this.tableProductView.SeasonRemindDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SellerDeptAisleViewRow : global::System.Data.DataRow {
            
            private SellerDeptAisleViewDataTable tableSellerDeptAisleView;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SellerDeptAisleViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSellerDeptAisleView = ((SellerDeptAisleViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerName {
                get {
                    return ((string)(this[this.tableSellerDeptAisleView.SellerNameColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.SellerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentName {
                get {
                    return ((string)(this[this.tableSellerDeptAisleView.DepartmentNameColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.DepartmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AisleName {
                get {
                    return ((string)(this[this.tableSellerDeptAisleView.AisleNameColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.AisleNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AisleNotes {
                get {
                    return ((string)(this[this.tableSellerDeptAisleView.AisleNotesColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.AisleNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptID {
                get {
                    return ((int)(this[this.tableSellerDeptAisleView.DeptIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.DeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableSellerDeptAisleView.SellerIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AisleID {
                get {
                    return ((int)(this[this.tableSellerDeptAisleView.AisleIDColumn]));
                }
                set {
                    this[this.tableSellerDeptAisleView.AisleIDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ShoppingItemViewRow : global::System.Data.DataRow {
            
            private ShoppingItemViewDataTable tableShoppingItemView;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShoppingItemViewRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShoppingItemView = ((ShoppingItemViewDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    return ((int)(this[this.tableShoppingItemView.ItemIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BuyOnline {
                get {
                    return ((bool)(this[this.tableShoppingItemView.BuyOnlineColumn]));
                }
                set {
                    this[this.tableShoppingItemView.BuyOnlineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Coupon {
                get {
                    return ((bool)(this[this.tableShoppingItemView.CouponColumn]));
                }
                set {
                    this[this.tableShoppingItemView.CouponColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableShoppingItemView.DeletedColumn]));
                }
                set {
                    this[this.tableShoppingItemView.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.DepartmentNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DepartmentNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.DepartmentNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ListID {
                get {
                    return ((int)(this[this.tableShoppingItemView.ListIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.ListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListLineage {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.ListLineageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ListLineage\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ListLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.ListNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ListName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ListNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.ListNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ListNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ListNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ListTypeID {
                get {
                    try {
                        return ((int)(this[this.tableShoppingItemView.ListTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ListTypeID\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ListTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price {
                get {
                    try {
                        return ((decimal)(this[this.tableShoppingItemView.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.PriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PricePaid {
                get {
                    return ((decimal)(this[this.tableShoppingItemView.PricePaidColumn]));
                }
                set {
                    this[this.tableShoppingItemView.PricePaidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BrandTypeID {
                get {
                    return ((int)(this[this.tableShoppingItemView.BrandTypeIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.BrandTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.BrandTypeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BrandTypeName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.BrandTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.ProductNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.BrandTypeNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BrandTypeNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.BrandTypeNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_PicturePath {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.Product_PicturePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_PicturePath\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_PicturePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_PriceNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.Product_PriceNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_PriceNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_PriceNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    try {
                        return ((int)(this[this.tableShoppingItemView.ProductIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductID\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.ProductNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ProductNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_ResearchNeeded {
                get {
                    try {
                        return ((bool)(this[this.tableShoppingItemView.Product_ResearchNeededColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_ResearchNeeded\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_ResearchNeededColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_ResearchNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.Product_ResearchNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_ResearchNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_ResearchNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_SeasonalAutoAddItem {
                get {
                    try {
                        return ((bool)(this[this.tableShoppingItemView.Product_SeasonalAutoAddItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_SeasonalAutoAddItem\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_SeasonalAutoAddItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Product_SeasonalEmailMe {
                get {
                    try {
                        return ((bool)(this[this.tableShoppingItemView.Product_SeasonalEmailMeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_SeasonalEmailMe\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_SeasonalEmailMeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product_SeasonalNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.Product_SeasonalNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_SeasonalNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_SeasonalNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Product_SeasonRemindDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItemView.Product_SeasonRemindDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product_SeasonRemindDate\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.Product_SeasonRemindDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectID {
                get {
                    return ((int)(this[this.tableShoppingItemView.ProjectIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.ProjectIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PurchasedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItemView.PurchasedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchasedDate\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.PurchasedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quantity {
                get {
                    return ((int)(this[this.tableShoppingItemView.QuantityColumn]));
                }
                set {
                    this[this.tableShoppingItemView.QuantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReturnItem {
                get {
                    return ((bool)(this[this.tableShoppingItemView.ReturnItemColumn]));
                }
                set {
                    this[this.tableShoppingItemView.ReturnItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReturnedDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableShoppingItemView.ReturnedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReturnedDate\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.ReturnedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerID {
                get {
                    return ((int)(this[this.tableShoppingItemView.SellerIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.SellerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SellerDeptID {
                get {
                    try {
                        return ((int)(this[this.tableShoppingItemView.SellerDeptIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SellerDeptID\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.SellerDeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerDeptName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.SellerDeptNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SellerDeptName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.SellerDeptNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerDeptLineage {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.SellerDeptLineageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SellerDeptLineage\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.SellerDeptLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerName {
                get {
                    return ((string)(this[this.tableShoppingItemView.SellerNameColumn]));
                }
                set {
                    this[this.tableShoppingItemView.SellerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SellerIsOnline {
                get {
                    return ((bool)(this[this.tableShoppingItemView.SellerIsOnlineColumn]));
                }
                set {
                    this[this.tableShoppingItemView.SellerIsOnlineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerNotes {
                get {
                    return ((string)(this[this.tableShoppingItemView.SellerNotesColumn]));
                }
                set {
                    this[this.tableShoppingItemView.SellerNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShoppingItemNotes {
                get {
                    return ((string)(this[this.tableShoppingItemView.ShoppingItemNotesColumn]));
                }
                set {
                    this[this.tableShoppingItemView.ShoppingItemNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TripID {
                get {
                    return ((int)(this[this.tableShoppingItemView.TripIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.TripIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TagName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.TagNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TagName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.TagNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TagID {
                get {
                    try {
                        return ((int)(this[this.tableShoppingItemView.TagIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TagID\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.TagIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TripName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.TripNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TripName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.TripNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TripNotes {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.TripNotesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TripNotes\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.TripNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UnitID {
                get {
                    return ((int)(this[this.tableShoppingItemView.UnitIDColumn]));
                }
                set {
                    this[this.tableShoppingItemView.UnitIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitName {
                get {
                    try {
                        return ((string)(this[this.tableShoppingItemView.UnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnitName\' in table \'ShoppingItemView\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShoppingItemView.UnitNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepartmentNotesNull() {
                return this.IsNull(this.tableShoppingItemView.DepartmentNotesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepartmentNotesNull() {
                this[this.tableShoppingItemView.DepartmentNotesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsListLineageNull() {
                return this.IsNull(this.tableShoppingItemView.ListLineageColumn);
            }
        }
    }
}

#pragma warning restore 1591
