/*
 * Dialog for choosing a purchase date, a returned date and whether to rename the trip to the new
 * date. The date and checkbox editors are public fields, so code holding the form can read them
 * after it closes with OK.
 */
using System;
using System.Windows.Forms;


namespace ShopMgr.User_Prompts
{
  public partial class FmChangeDatePurchased : ShopMgrBaseClassXtraForm
  {

    public FmChangeDatePurchased()
    {
      InitializeComponent();
    }


    private void FmChangeDatePurchased_Load(object sender, EventArgs e)
    {
      // Both dates start at the current date and time, so an untouched dialog yields now for each.
      dteDatePurchased.DateTime = DateTime.Now;
      dteDateReturned.DateTime = DateTime.Now;
    }

    private void sBtnDone_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void sBtnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    private void FmChangeDatePurchased_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        DateTime tDatePurchased = dteDatePurchased.DateTime;
        DateTime tDateReturned = dteDateReturned.DateTime;
      }
    }
  }
}
