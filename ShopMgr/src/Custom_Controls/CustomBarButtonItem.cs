namespace ShopMgr.Custom_Controls
{
    /// <summary>
    /// A bar button that carries the database ID of the record it stands for (a list to copy or
    /// move items to, for example).
    /// </summary>
    public class CustomBarButtonItem : DevExpress.XtraBars.BarButtonItem
    {
        public int IDkey;
    }
}
