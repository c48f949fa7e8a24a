using System;
using LifeMgrUtils;

namespace ShopMgr
{
    /// <summary>
    /// Shown by Global while the program starts (settings, database connection); MainForm closes it
    /// at the end of its Load.
    /// </summary>
    public partial class FmSplashScreen : ShopMgrBaseClassXtraForm
    {
        public FmSplashScreen()
        {
            InitializeComponent();
            lblProductName.Text = LifeMgrPaths.ProductName;
            lblVersion.Text = "Version " + Global.AppVersionNumber.ToString();
        }
    }
}
