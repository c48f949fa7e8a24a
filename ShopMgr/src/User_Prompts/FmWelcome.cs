using System;
using System.Windows.Forms;
using LifeMgrUtils;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// Shown once, at the first start. OK means the user wants the tutorials menu opened.
    /// </summary>
    public partial class FmWelcome : ShopMgrBaseClassXtraForm
    {
        public FmWelcome()
        {
            InitializeComponent();
            this.Text = "Welcome to " + LifeMgrPaths.ProductName;
        }

        private void sBtnShowTutorials_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
