using DevExpress.XtraTab;

namespace ShopMgr.Custom_Controls
{
    /// <summary>
    /// The tab control of the viewed lists: an XtraTabControl whose tab headers can be dragged to
    /// reorder the pages (TabPageMoved) and closed with their close buttons (CloseButtonClick).
    /// </summary>
    public class CustomTabControl : XtraTabControl
    {
    }
}
