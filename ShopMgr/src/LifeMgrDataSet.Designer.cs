using System;

namespace ShopMgr {
    public partial class LifeMgrDataSet : global::System.Data.DataSet {
        public partial class DepartmentRow : global::System.Data.DataRow {
            
            public bool EndEdit_UpdateDB() {
              EndEdit();
              try {
                LifeMgrDataSet.DepartmentDataTable vOldTable;
                vOldTable = ShopMgr.DB.GlobalDBaccess.gDepartmentTableAdapter.GetDataBy(this.DeptID);
                    if (vOldTable.Rows.Count == 0) throw (new Exception("Attempting to commit DB record change, and associated record was not found in DB!")); 
                                    object[] vOldValues;
                vOldValues = vOldTable.Rows[0].ItemArray;
                ShopMgr.DB.GlobalDBaccess.gDepartmentTableAdapter.ShopMgr_Update(this);
                ShopMgr.DB.GlobalDBaccess.gDepartmentTable.RaiseRecordChanged(this, ShopMgr.DB.GlobalDBaccess.gDepartmentTable.Columns, vOldValues, this.ItemArray);
                return true;
              } catch (Exception pError) {
                Log.LogException(pError);
                return false;
              }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepartmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepartment = ((DepartmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeptID {
                get {
                    return ((int)(this[this.tableDepartment.DeptIDColumn]));
                }
                set {
                    this[this.tableDepartment.DeptIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentName {
                get {
                    return ((string)(this[this.tableDepartment.DepartmentNameColumn]));
                }
                set {
                    this[this.tableDepartment.DepartmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentLineage {
                get {
                    return ((string)(this[this.tableDepartment.DepartmentLineageColumn]));
                }
                set {
                    this[this.tableDepartment.DepartmentLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableDepartment.DescriptionColumn]));
                }
                set {
                    this[this.tableDepartment.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentDepartmentID {
                get {
                    return ((int)(this[this.tableDepartment.ParentDepartmentIDColumn]));
                }
                set {
                    this[this.tableDepartment.ParentDepartmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName1 {
                get {
                    return ((string)(this[this.tableDepartment.AlternateName1Column]));
                }
                set {
                    this[this.tableDepartment.AlternateName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName2 {
                get {
                    return ((string)(this[this.tableDepartment.AlternateName2Column]));
                }
                set {
                    this[this.tableDepartment.AlternateName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName3 {
                get {
                    return ((string)(this[this.tableDepartment.AlternateName3Column]));
                }
                set {
                    this[this.tableDepartment.AlternateName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte LineageDepth {
                get {
                    return ((byte)(this[this.tableDepartment.LineageDepthColumn]));
                }
                set {
                    this[this.tableDepartment.LineageDepthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LineageIDs {
                get {
                    return ((string)(this[this.tableDepartment.LineageIDsColumn]));
                }
                set {
                    this[this.tableDepartment.LineageIDsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableDepartment.DeletedColumn]));
                }
                set {
                    this[this.tableDepartment.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableDepartment.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'Department\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartment.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DepartmentNotes {
                get {
                    return ((string)(this[this.tableDepartment.DepartmentNotesColumn]));
                }
                set {
                    this[this.tableDepartment.DepartmentNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow DepartmentRowParent {
                get {
                    return ((DepartmentRow)(this.GetParentRow(this.Table.ParentRelations["FK_Department_Department"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Department_Department"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableDepartment.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableDepartment.DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow[] GetDepartmentRows() {
                if ((this.Table.ChildRelations["FK_Department_Department"] == null)) {
                    return new DepartmentRow[0];
                }
                else {
                    return ((DepartmentRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Department_Department"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow[] GetProductRows() {
                if ((this.Table.ChildRelations["FK_Product_Department"] == null)) {
                    return new ProductRow[0];
                }
                else {
                    return ((ProductRow[])(this.GetChildRows(this.Table.ChildRelations["FK_Product_Department"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerDeptAisleRow[] GetSellerDeptAisleRows() {
                if ((this.Table.ChildRelations["FK_SellerDeptAisle_Department"] == null)) {
                    return new SellerDeptAisleRow[0];
                }
                else {
                    return ((SellerDeptAisleRow[])(this.GetChildRows(this.Table.ChildRelations["FK_SellerDeptAisle_Department"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerProductCustomDeptRow[] GetSellerProductCustomDeptRows() {
                if ((this.Table.ChildRelations["FK_SellerDepartment_Department"] == null)) {
                    return new SellerProductCustomDeptRow[0];
                }
                else {
                    return ((SellerProductCustomDeptRow[])(this.GetChildRows(this.Table.ChildRelations["FK_SellerDepartment_Department"])));
                }
            }
        }
                
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ListRow : global::System.Data.DataRow {
            private ListDataTable tableList;
                      public bool EndEdit_UpdateDB() {
              EndEdit();
              try {
                ShopMgr.DB.GlobalDBaccess.gListTableAdapter.Update(this);
                return true;
              } catch (Exception pError) {
                Log.LogException(pError);
                return false;
              }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableList = ((ListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ListID {
                get {
                    return ((int)(this[this.tableList.ListIDColumn]));
                }
                set {
                    this[this.tableList.ListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListName {
                get {
                    return ((string)(this[this.tableList.ListNameColumn]));
                }
                set {
                    this[this.tableList.ListNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListNotes {
                get {
                    return ((string)(this[this.tableList.ListNotesColumn]));
                }
                set {
                    this[this.tableList.ListNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentListID {
                get {
                    return ((int)(this[this.tableList.ParentListIDColumn]));
                }
                set {
                    this[this.tableList.ParentListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ListLineage {
                get {
                    return ((string)(this[this.tableList.ListLineageColumn]));
                }
                set {
                    this[this.tableList.ListLineageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte LineageDepth {
                get {
                    return ((byte)(this[this.tableList.LineageDepthColumn]));
                }
                set {
                    this[this.tableList.LineageDepthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LineageIDs {
                get {
                    return ((string)(this[this.tableList.LineageIDsColumn]));
                }
                set {
                    this[this.tableList.LineageIDsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ListTypeID {
                get {
                    return ((int)(this[this.tableList.ListTypeIDColumn]));
                }
                set {
                    this[this.tableList.ListTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableList.DeletedColumn]));
                }
                set {
                    this[this.tableList.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableList.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'List\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableList.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Recurring {
                get {
                    return ((bool)(this[this.tableList.RecurringColumn]));
                }
                set {
                    this[this.tableList.RecurringColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableList.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableList.DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ListSellerRow[] GetListSellerRows() {
                if ((this.Table.ChildRelations["FK_ListSeller_List"] == null)) {
                    return new ListSellerRow[0];
                }
                else {
                    return ((ListSellerRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ListSeller_List"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemRow[] GetShoppingItemRowsByFK_ShoppingItem_ShoppingList() {
                if ((this.Table.ChildRelations["FK_ShoppingItem_ShoppingList"] == null)) {
                    return new ShoppingItemRow[0];
                }
                else {
                    return ((ShoppingItemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ShoppingItem_ShoppingList"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemRow[] GetShoppingItemRowsByFK_ShoppingItem_ShoppingTrip() {
                if ((this.Table.ChildRelations["FK_ShoppingItem_ShoppingTrip"] == null)) {
                    return new ShoppingItemRow[0];
                }
                else {
                    return ((ShoppingItemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ShoppingItem_ShoppingTrip"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BrandTypeRow : global::System.Data.DataRow {
            private BrandTypeDataTable tableBrandType;
                      public bool EndEdit_UpdateDB() {
              EndEdit();
              try {
                LifeMgrDataSet.BrandTypeDataTable vOldTable;
                vOldTable = ShopMgr.DB.GlobalDBaccess.gBrandTypeTableAdapter.GetDataBy(this.BrandTypeID);
                    if (vOldTable.Rows.Count == 0) throw (new Exception("Attempting to commit DB record change, and associated record was not found in DB!")); 
                                    object[] vOldValues;
                vOldValues = vOldTable.Rows[0].ItemArray;
                ShopMgr.DB.GlobalDBaccess.gBrandTypeTableAdapter.ShopMgr_Update(this);
                ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.RaiseRecordChanged(this, ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.Columns, vOldValues, this.ItemArray);
                return true;
              } catch (Exception pError) {
                Log.LogException(pError);
                return false;
              }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BrandTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBrandType = ((BrandTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BrandTypeID {
                get {
                    return ((int)(this[this.tableBrandType.BrandTypeIDColumn]));
                }
                set {
                    this[this.tableBrandType.BrandTypeIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeName {
                get {
                    return ((string)(this[this.tableBrandType.BrandTypeNameColumn]));
                }
                set {
                    this[this.tableBrandType.BrandTypeNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableBrandType.ProductIDColumn]));
                }
                set {
                    this[this.tableBrandType.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandTypeNotes {
                get {
                    return ((string)(this[this.tableBrandType.BrandTypeNotesColumn]));
                }
                set {
                    this[this.tableBrandType.BrandTypeNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BrandID {
                get {
                    return ((int)(this[this.tableBrandType.BrandIDColumn]));
                }
                set {
                    this[this.tableBrandType.BrandIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MfgID {
                get {
                    return ((int)(this[this.tableBrandType.MfgIDColumn]));
                }
                set {
                    this[this.tableBrandType.MfgIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableBrandType.DeletedColumn]));
                }
                set {
                    this[this.tableBrandType.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableBrandType.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'BrandType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBrandType.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["FK_BrandType_Product"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_BrandType_Product"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableBrandType.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableBrandType.DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerBrandTypeUnitRow[] GetSellerBrandTypeUnitRows() {
                if ((this.Table.ChildRelations["FK_SellerBrandTypeUnit_BrandType"] == null)) {
                    return new SellerBrandTypeUnitRow[0];
                }
                else {
                    return ((SellerBrandTypeUnitRow[])(this.GetChildRows(this.Table.ChildRelations["FK_SellerBrandTypeUnit_BrandType"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShoppingItemRow[] GetShoppingItemRows() {
                if ((this.Table.ChildRelations["FK_ShoppingItem_BrandType"] == null)) {
                    return new ShoppingItemRow[0];
                }
                else {
                    return ((ShoppingItemRow[])(this.GetChildRows(this.Table.ChildRelations["FK_ShoppingItem_BrandType"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProductRow : global::System.Data.DataRow {
            private ProductDataTable tableProduct;
                      public bool EndEdit_UpdateDB() {
              EndEdit();
              try {
                LifeMgrDataSet.ProductDataTable vOldTable;
                vOldTable = ShopMgr.DB.GlobalDBaccess.gProductTableAdapter.GetDataBy(this.ProductID);
                    if (vOldTable.Rows.Count == 0) throw (new Exception("Attempting to commit DB record change, and associated record was not found in DB!")); 
                                    object[] vOldValues;
                vOldValues = vOldTable.Rows[0].ItemArray;
                ShopMgr.DB.GlobalDBaccess.gProductTableAdapter.ShopMgr_Update(this);
                ShopMgr.DB.GlobalDBaccess.gProductTable.RaiseRecordChanged(this, ShopMgr.DB.GlobalDBaccess.gProductTable.Columns, vOldValues, this.ItemArray);
                return true;
              } catch (Exception pError) {
                Log.LogException(pError);
                return false;
              }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProduct = ((ProductDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableProduct.ProductIDColumn]));
                }
                set {
                    this[this.tableProduct.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    return ((string)(this[this.tableProduct.ProductNameColumn]));
                }
                set {
                    this[this.tableProduct.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableProduct.DescriptionColumn]));
                }
                set {
                    this[this.tableProduct.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductNotes {
                get {
                    return ((string)(this[this.tableProduct.ProductNotesColumn]));
                }
                set {
                    this[this.tableProduct.ProductNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DepartmentID {
                get {
                    return ((int)(this[this.tableProduct.DepartmentIDColumn]));
                }
                set {
                    this[this.tableProduct.DepartmentIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ResearchNeeded {
                get {
                    return ((bool)(this[this.tableProduct.ResearchNeededColumn]));
                }
                set {
                    this[this.tableProduct.ResearchNeededColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName1 {
                get {
                    return ((string)(this[this.tableProduct.AlternateName1Column]));
                }
                set {
                    this[this.tableProduct.AlternateName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName2 {
                get {
                    return ((string)(this[this.tableProduct.AlternateName2Column]));
                }
                set {
                    this[this.tableProduct.AlternateName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AlternateName3 {
                get {
                    return ((string)(this[this.tableProduct.AlternateName3Column]));
                }
                set {
                    this[this.tableProduct.AlternateName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PicturePath {
                get {
                    return ((string)(this[this.tableProduct.PicturePathColumn]));
                }
                set {
                    this[this.tableProduct.PicturePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SeasonalNotes {
                get {
                    return ((string)(this[this.tableProduct.SeasonalNotesColumn]));
                }
                set {
                    this[this.tableProduct.SeasonalNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime SeasonRemindDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableProduct.SeasonRemindDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SeasonRemindDate\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.SeasonRemindDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SeasonalEmailMe {
                get {
                    return ((bool)(this[this.tableProduct.SeasonalEmailMeColumn]));
                }
                set {
                    this[this.tableProduct.SeasonalEmailMeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SeasonalAutoAddItem {
                get {
                    return ((bool)(this[this.tableProduct.SeasonalAutoAddItemColumn]));
                }
                set {
                    this[this.tableProduct.SeasonalAutoAddItemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResearchNotes {
                get {
                    return ((string)(this[this.tableProduct.ResearchNotesColumn]));
                }
                set {
                    this[this.tableProduct.ResearchNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableProduct.DeletedColumn]));
                }
                set {
                    this[this.tableProduct.DeletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DeletedDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableProduct.DeletedDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeletedDate\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.DeletedDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PriceNotes {
                get {
                    return ((string)(this[this.tableProduct.PriceNotesColumn]));
                }
                set {
                    this[this.tableProduct.PriceNotesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DepartmentRow DepartmentRow {
                get {
                    return ((DepartmentRow)(this.GetParentRow(this.Table.ParentRelations["FK_Product_Department"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Product_Department"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSeasonRemindDateNull() {
                return this.IsNull(this.tableProduct.SeasonRemindDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSeasonRemindDateNull() {
                this[this.tableProduct.SeasonRemindDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeletedDateNull() {
                return this.IsNull(this.tableProduct.DeletedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeletedDateNull() {
                this[this.tableProduct.DeletedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BrandTypeRow[] GetBrandTypeRows() {
                if ((this.Table.ChildRelations["FK_BrandType_Product"] == null)) {
                    return new BrandTypeRow[0];
                }
                else {
                    return ((BrandTypeRow[])(this.GetChildRows(this.Table.ChildRelations["FK_BrandType_Product"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SellerProductCustomDeptRow[] GetSellerProductCustomDeptRows() {
                if ((this.Table.ChildRelations["FK_SellerDepartment_ProductType"] == null)) {
                    return new SellerProductCustomDeptRow[0];
                }
                else {
                    return ((SellerProductCustomDeptRow[])(this.GetChildRows(this.Table.ChildRelations["FK_SellerDepartment_ProductType"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ProductViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable, ShopMgrTable {
            public bool FillingTable;
            
            private global::System.Data.DataColumn columnProductID;
            
            private global::System.Data.DataColumn columnAlternateName1;
            
            private global::System.Data.DataColumn columnAlternateName2;
            
            private global::System.Data.DataColumn columnAlternateName3;
            
            private global::System.Data.DataColumn columnDeleted;
            
            private global::System.Data.DataColumn columnDeletedDate;
            
            private global::System.Data.DataColumn columnDepartmentID;
            
            private global::System.Data.DataColumn columnDept_DepartmentLineage;
            
            private global::System.Data.DataColumn columnDept_AlternateName1;
            
            private global::System.Data.DataColumn columnDept_AlternateName2;
            
            private global::System.Data.DataColumn columnDept_AlternateName3;
            
            private global::System.Data.DataColumn columnDepartmentName;
            
            private global::System.Data.DataColumn columnDept_Deleted;
            
            private global::System.Data.DataColumn columnDept_DeletedDate;
            
            private global::System.Data.DataColumn columnDepartmentNotes;
            
            private global::System.Data.DataColumn columnResearchNeeded;
            
            private global::System.Data.DataColumn columnPicturePath;
            
            private global::System.Data.DataColumn columnPriceNotes;
            
            private global::System.Data.DataColumn columnProductName;
            
            private global::System.Data.DataColumn columnProductNotes;
            
            private global::System.Data.DataColumn columnResearchNotes;
            
            private global::System.Data.DataColumn columnSeasonalAutoAddItem;
            
            private global::System.Data.DataColumn columnSeasonalEmailMe;
            
            private global::System.Data.DataColumn columnSeasonalNotes;
            
            private global::System.Data.DataColumn columnSeasonRemindDate;
            
            private ProductViewRowChangeEventHandler productViewRowChangingHandler;
            
            private ProductViewRowChangeEventHandler productViewRowChangedHandler;
            
            private ProductViewRowChangeEventHandler productViewRowDeletingHandler;
            
            private ProductViewRowChangeEventHandler productViewRowDeletedHandler;
            
            public System.Data.DataRow[] Select_NonDeleted(string pFilterExpression)
            {
              if (pFilterExpression.Length == 0) return (Select("Deleted = 'False'"));
              else return (Select(pFilterExpression + " AND Deleted = 'False'"));
            }

            /// <summary>
            /// Computes Full Lineage of a given product.
            /// </summary>
            /// <param name="pProductViewRow">Row of the Product to be evaluated</param>
            /// <returns>The department lineage and the product name, joined by "/"</returns>
            public string GetFull_ProductLineage(ProductViewRow pProductViewRow)
            {
              string vLocal_Department_ProductType_Str = string.Empty;
              vLocal_Department_ProductType_Str = pProductViewRow.Dept_DepartmentLineage;
              string vLocal_ItemName_Str = pProductViewRow.ProductName;
              if ((vLocal_Department_ProductType_Str.Length != 0) && (vLocal_ItemName_Str.Length != 0)) {
                  vLocal_Department_ProductType_Str += "/";
              }
              string vReturnString = vLocal_Department_ProductType_Str + vLocal_ItemName_Str;
              return vReturnString;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductViewDataTable() {
                this.TableName = "ProductView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductViewDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProductViewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlternateName1Column {
                get {
                    return this.columnAlternateName1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlternateName2Column {
                get {
                    return this.columnAlternateName2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlternateName3Column {
                get {
                    return this.columnAlternateName3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeletedDateColumn {
                get {
                    return this.columnDeletedDate;
                }
            }
        }
    }
}

#pragma warning restore 1591
