/*
 * Dialog that asks how to print a list: whether to add an extra line per department and,
 * optionally, a purchase date and a trip name change. The option controls are public so the caller
 * can read them after the dialog returns OK. Setting ListID after construction hides the date
 * options when that ID is found in the shopping list table. Load sets the date editor to the
 * current time, and the purchase-date checkbox enables or disables the controls that depend on it.
 */
namespace ShopMgr.User_Prompts
{
    using System;
    using System.Windows.Forms;

    using LifeMgrUtils;
    using ShopMgr;
    using ShopMgr.DB;

    public partial class FmPrintingOptions : ShopMgrBaseClassXtraForm
    {
        /// <summary>
        /// Text written back to the trip-name checkbox whenever the purchase-date option is turned
        /// off.
        /// </summary>
        const string NEW_TRIPNAME = "Change Trip Name to: ";

        public DevExpress.XtraEditors.DateEdit dtePurchaseDate;

        public DevExpress.XtraEditors.CheckEdit chkeChangeTripName;

        public DevExpress.XtraEditors.CheckEdit chkeInsertExtraLine;

        public DevExpress.XtraEditors.CheckEdit chkeSetPurchaseDate;

        private int mListID = -1;

        public int ListID
        {
            get
            {
                return mListID;
            }
            set
            {
                mListID = value;

                // A match hides the purchase-date and trip-name options and locks the form to a
                // smaller fixed size; an unmatched ID leaves the layout unchanged.
                LifeMgrDataSet.ListRow removeOptionsrow = ShopMgr.DB.GlobalDBaccess.gShoppingListTable.FindByListID(this.mListID);
                if(removeOptionsrow != null)
                {
                    this.lblDateOptions.Visible = false;
                    this.chkeSetPurchaseDate.Visible = false;
                    this.chkeChangeTripName.Visible = false;
                    // Unchecked as well as hidden, so a caller reading Checked does not act on an
                    // option the user never saw.
                    this.chkeChangeTripName.Checked = false;
                    this.dtePurchaseDate.Visible = false;
                    this.Size = new System.Drawing.Size(396, 124);
                    this.MinimumSize = this.Size;
                    this.MaximumSize = this.Size;
                }
            }
        }

        public FmPrintingOptions()
			{
            InitializeComponent();
        }

        private void FmPrintingOptions_Load(object sender, EventArgs e)
        {
            this.dtePurchaseDate.DateTime = System.DateTime.Now;
        }

        private void sBtnPrint_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The date editor and the trip-name option can be edited only while this box is checked.
        /// </summary>
        private void chkeSetPurchaseDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkeSetPurchaseDate.Checked)
            {
                this.dtePurchaseDate.Enabled = true;
                this.chkeChangeTripName.Enabled = true;
            }
            else
            {
                this.dtePurchaseDate.Enabled = false;
                this.chkeChangeTripName.Enabled = false;
                this.chkeChangeTripName.Text = NEW_TRIPNAME;
            }
        }

    } // End class FmPrintingOptions
} // End namespace ShopMgr.User_Prompts
