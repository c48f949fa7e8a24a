/*
 * Extends the DevExpress tooltip controller with public point and text fields and a method that
 * stops its auto-pop timer.
 */
using System.Drawing;
using DevExpress.Utils;

namespace ShopMgr
{   
    public class CustomToolTipController : ToolTipController
    {
        public Point tlTipPoint;
        public string toolTipText = string.Empty;

        public void StopToolTipTimer()
        {
            this.AutoPopTimer.Stop();
        }
    }
}
