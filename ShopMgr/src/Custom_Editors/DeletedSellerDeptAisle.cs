namespace ShopMgr.Custom_Editors
{
    /// <summary>
    /// A seller/department/aisle link removed together with its aisle, kept so the caller can see
    /// which departments lost their aisle.
    /// </summary>
    public class DeletedSellerDeptAisle
    {
        public int AisleID;
        public int SellerID;
        public int DepartmentID;
    }
}
