using System;
using System.Windows.Forms;

namespace ShopMgr.Organizer
{
    /// <summary>
    /// Tells the user, over the organizer, the steps that place a new product: its texts are
    /// the organizer's own help steps.
    /// </summary>
    public partial class FmAddShoppingItemSteps : ShopMgrBaseClassXtraForm
    {
        public FmAddShoppingItemSteps()
        {
            InitializeComponent();
            lblStep1.Text = FmOrganizer.Step1;
            lblStep2.Text = FmOrganizer.Step2;
        }

        private void sBtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
