using System.Data;
using ShopMgr.DB;

namespace ShopMgr
{
    /// <summary>
    /// Process-wide helpers over the cached tables in GlobalDBaccess.
    /// </summary>
    public static partial class DataSetInterface
    {
        /// <summary>
        /// True while a ShopMgr table adapter fills one of the cached tables.
        /// </summary>
        public static bool fetchingTable;

        /// <summary>
        /// Saves a new seller / brand-type / unit price record from a purchase: the price paid and the
        /// quantity bought become its price and default quantity. Returns the saved row, or null when the
        /// save failed.
        /// </summary>
        public static DataRow Create_New_SellerBrandTypeUnit(int pSellerID, int pBrandTypeID, int pUnitID, int pQuantity, bool pFavorite, decimal pPrice)
        {
            LifeMgrDataSet.SellerBrandTypeUnitRow newRow = GlobalDBaccess.gSellerBrandTypeUnitTable.NewSellerBrandTypeUnitRowInitialize();
            newRow.SellerID = pSellerID;
            newRow.BrandTypeID = pBrandTypeID;
            newRow.UnitID = pUnitID;
            newRow.QuantityDefault = pQuantity.ToString();
            newRow.Favorite = pFavorite;
            newRow.Price = pPrice;
            return GlobalDBaccess.gSellerBrandTypeUnitTable.AddSellerBrandTypeUnitRow_UpdateDB(newRow) ? newRow : null;
        }
    }
}
