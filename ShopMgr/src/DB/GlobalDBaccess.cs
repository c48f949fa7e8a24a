/*
 * Holds one process-wide instance of each table adapter and each typed data table, as public
 * static fields created when the class is first used. Other code reads, fills and subscribes to
 * these same objects: Cbs_DBinterface_Seller listens to events on gSellerTable and
 * gSellerTableAdapter, and the editors write through gUnitsTable and gSellerTable and refill
 * gShoppingItemViewTable with its adapter. Because every consumer goes through the same fields, a
 * change one form makes to a table is seen by all the others that read it, without tables being
 * passed around.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ShopMgr.DB
{
    public sealed class GlobalDBaccess
    {
        /// <summary>
        /// All members are static, so an instance carries no state and this constructor does
        /// nothing.
        /// </summary>
        public GlobalDBaccess()
        {
        }
        /// <summary>
        /// Each adapter field is a single shared instance, so events it raises reach every
        /// subscriber, such as the DataTable_Filled handler in Cbs_DBinterface_Seller.
        /// </summary>
        public static LifeMgrDataSetTableAdapters.ShopMgrShoppingItemViewTableAdapter    gShoppingItemViewTableAdapter  = new LifeMgrDataSetTableAdapters.ShopMgrShoppingItemViewTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrShoppingItemTableAdapter        gShoppingItemTableAdapter      = new LifeMgrDataSetTableAdapters.ShopMgrShoppingItemTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrDepartmentTableAdapter          gDepartmentTableAdapter        = new LifeMgrDataSetTableAdapters.ShopMgrDepartmentTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrProductTableAdapter             gProductTableAdapter           = new LifeMgrDataSetTableAdapters.ShopMgrProductTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrProductViewTableAdapter         gProductViewTableAdapter       = new LifeMgrDataSetTableAdapters.ShopMgrProductViewTableAdapter();
        /// <summary>
        /// Its DataTable_Filled event is one of the reload triggers for the seller pick list.
        /// </summary>
        public static LifeMgrDataSetTableAdapters.ShopMgrSellerTableAdapter              gSellerTableAdapter            = new LifeMgrDataSetTableAdapters.ShopMgrSellerTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrShoppingTripTableAdapter        gShoppingTripTableAdapter      = new LifeMgrDataSetTableAdapters.ShopMgrShoppingTripTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrListTableAdapter                gListTableAdapter              = new LifeMgrDataSetTableAdapters.ShopMgrListTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrBrandTypeTableAdapter           gBrandTypeTableAdapter         = new LifeMgrDataSetTableAdapters.ShopMgrBrandTypeTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrBrandTableAdapter               gBrandTableAdapter             = new LifeMgrDataSetTableAdapters.ShopMgrBrandTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrUnitsTableAdapter               gUnitsTableAdapter             = new LifeMgrDataSetTableAdapters.ShopMgrUnitsTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrShoppingItemTagTableAdapter     gShoppingItemTagTableAdapter   = new LifeMgrDataSetTableAdapters.ShopMgrShoppingItemTagTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrSellerBrandTypeUnitTableAdapter gSellerBrandTypeUnitTableAdapter= new LifeMgrDataSetTableAdapters.ShopMgrSellerBrandTypeUnitTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrSellerProductCustomDeptTableAdapter gSellerProductCustomDeptTableAdapter = new LifeMgrDataSetTableAdapters.ShopMgrSellerProductCustomDeptTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrSellerAisleTableAdapter         gSellerAisleTableAdapter       = new LifeMgrDataSetTableAdapters.ShopMgrSellerAisleTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrSellerDeptAisleTableAdapter     gSellerDeptAisleTableAdapter   = new LifeMgrDataSetTableAdapters.ShopMgrSellerDeptAisleTableAdapter();
        /// <summary>
        /// This adapter has no matching table field; it is used to call methods such as
        /// CloneSellerDeptAisle_Default_RefetchTables, which the seller editor calls with a new
        /// SellerID.
        /// </summary>
        public static LifeMgrDataSetTableAdapters.ShopMgrQueriesTableAdapter             gQueriesTableAdapter           = new LifeMgrDataSetTableAdapters.ShopMgrQueriesTableAdapter();
        public static LifeMgrDataSetTableAdapters.ShopMgrListSellerTableAdapter          gListSellerTableAdapter        = new LifeMgrDataSetTableAdapters.ShopMgrListSellerTableAdapter();

        /// <summary>
        /// Each table is created on its own with new, not taken from a LifeMgrDataSet instance, and
        /// starts empty until something fills it.
        /// </summary>
        public static LifeMgrDataSet.ShoppingItemViewDataTable                       gShoppingItemViewTable       = new LifeMgrDataSet.ShoppingItemViewDataTable();
        public static LifeMgrDataSet.ShoppingItemDataTable                           gShoppingItemTable           = new LifeMgrDataSet.ShoppingItemDataTable();
        public static LifeMgrDataSet.DepartmentDataTable                             gDepartmentTable             = new LifeMgrDataSet.DepartmentDataTable();
        public static LifeMgrDataSet.ProductDataTable                                gProductTable                = new LifeMgrDataSet.ProductDataTable();
        public static LifeMgrDataSet.ProductViewDataTable                            gProductViewTable            = new LifeMgrDataSet.ProductViewDataTable();
        /// <summary>
        /// Cbs_DBinterface_Seller subscribes to events on this object, and the fields are not
        /// readonly, so assigning a new table here would leave those handlers attached to the old
        /// one.
        /// </summary>
        public static LifeMgrDataSet.SellerDataTable                                 gSellerTable                 = new LifeMgrDataSet.SellerDataTable();
        public static LifeMgrDataSet.ShoppingTripDataTable                           gShoppingTripTable           = new LifeMgrDataSet.ShoppingTripDataTable();
        /// <summary>
        /// The field is named gShoppingListTable although its type is ListDataTable; the adapter
        /// that goes with it is gListTableAdapter.
        /// </summary>
        public static LifeMgrDataSet.ListDataTable                                   gShoppingListTable           = new LifeMgrDataSet.ListDataTable();
        public static LifeMgrDataSet.SellerBrandTypeUnitDataTable                    gSellerBrandTypeUnitTable    = new LifeMgrDataSet.SellerBrandTypeUnitDataTable();
        public static LifeMgrDataSet.BrandTypeDataTable                              gBrandTypeTable              = new LifeMgrDataSet.BrandTypeDataTable();
        public static LifeMgrDataSet.BrandDataTable                                  gBrandTable                  = new LifeMgrDataSet.BrandDataTable();
        /// <summary>
        /// The unit editor adds, edits and deletes unit rows directly on this shared table through
        /// its _UpdateDB methods.
        /// </summary>
        public static LifeMgrDataSet.UnitsDataTable                                  gUnitsTable                  = new LifeMgrDataSet.UnitsDataTable();
        public static LifeMgrDataSet.ShoppingItemTagDataTable                        gShoppingItemTagTable        = new LifeMgrDataSet.ShoppingItemTagDataTable();
        public static LifeMgrDataSet.SellerProductCustomDeptDataTable                gSellerProductCustomDeptTable= new LifeMgrDataSet.SellerProductCustomDeptDataTable();
        public static LifeMgrDataSet.SellerAisleDataTable                            gSellerAisleTable            = new LifeMgrDataSet.SellerAisleDataTable();
        public static LifeMgrDataSet.SellerDeptAisleDataTable                        gSellerDeptAisleTable        = new LifeMgrDataSet.SellerDeptAisleDataTable();
        public static LifeMgrDataSet.ListSellerDataTable                             gListSellerTable             = new LifeMgrDataSet.ListSellerDataTable();

    }
}
