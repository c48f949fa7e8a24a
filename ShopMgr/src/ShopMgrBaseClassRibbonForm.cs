/*
 * Base ribbon form that gives each instance a MultiClickErrorPrevention object and registers it as
 * an application message filter.
 */
using System.Windows.Forms;
namespace ShopMgr
{
    public class ShopMgrBaseClassRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        protected MultiClickErrorPrevention mMultiClickPrevErrors = new MultiClickErrorPrevention();
        
        public ShopMgrBaseClassRibbonForm()
        {
            Application.AddMessageFilter(mMultiClickPrevErrors);            
        }
    }
}
