using System.Data;
using ShopMgr.DB;

namespace ShopMgr
{
    public static partial class DataSetInterface
    {
        /// <summary>
        /// Saves a new shopping item for the brand/type and unit of a seller / brand-type / unit price
        /// record, in its default quantity, on the given trip and list and at the given seller. Returns
        /// the saved row, or null when the save failed.
        /// </summary>
        public static LifeMgrDataSet.ShoppingItemRow Create_NewBasic_ShoppingItem(DataRow pSellerBrandTypeUnitRow, int pTripID, int pListID, int pSellerID, bool pReturnItem)
        {
            LifeMgrDataSet.SellerBrandTypeUnitRow priceRow = (LifeMgrDataSet.SellerBrandTypeUnitRow)pSellerBrandTypeUnitRow;
            LifeMgrDataSet.ShoppingItemRow newRow = GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
            newRow.BrandTypeID = priceRow.BrandTypeID;
            newRow.UnitID = priceRow.UnitID;
            int quantity;
            if (int.TryParse(priceRow.QuantityDefault, out quantity))
                newRow.Quantity = quantity;
            newRow.ShoppingTripID = pTripID;
            newRow.ShoppingListID = pListID;
            newRow.SellerID = pSellerID;
            newRow.ReturnItem = pReturnItem;
            return GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(newRow) ? newRow : null;
        }
    }
}
