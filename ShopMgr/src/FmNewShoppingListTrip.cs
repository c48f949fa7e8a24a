/*
 * Shows a dialog for the name and notes of a shopping list or trip. The caller sets the public
 * properties first, and Load copies them into the editors. Done sets an OK result. FormClosing
 * then checks that list names are unique and either cancels the close or copies the edited text
 * back for the caller to read. Picking List or Trip fills in a generated unique name and sets
 * IsList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ShopMgr.DB;
using LifeMgrUtils;

namespace ShopMgr
{
    public partial class FmNewShoppingListTrip : ShopMgrBaseClassXtraForm
    {
        /// <summary>
        /// True when the dialog handles a list. FormClosing runs the unique-name check only while
        /// this is true.
        /// </summary>
        public bool IsList
        {
            get { return mIsList; }
            set { mIsList = value; }
        }

        /// <summary>
        /// ID passed to the uniqueness check. It stays -1 unless the caller sets it.
        /// </summary>
        public int EditListTripID
        {
            get { return mEditListTripID; }
            set { mEditListTripID = value; }
        }

        /// <summary>
        /// When true, Load hides the List/Trip choice and the Recurring box, so only the name and
        /// notes can change.
        /// </summary>
        public bool EditMode{ get; set; }       

        public string ShoppingListTripName
        {
            get { return mListTripName; }
            set { mListTripName = value; }
        }

        public string ShoppingListTripNotes
        {
            get { return mListTripNotes; }
            set { mListTripNotes = value; }
        }

        /// <summary>
        /// These hold the text shown on load and, after an OK close, the edited text. A cancelled
        /// dialog leaves the caller's values unchanged.
        /// </summary>
        string mListTripName              = string.Empty;         
        string mListTripNotes             = string.Empty;           

        int    mEditListTripID            = -1;                     
        bool   mIsList                    = true;                    
        
        public FmNewShoppingListTrip()
        {
            InitializeComponent();

            // The List and Trip items are added only outside design time.
            if (Global.DesignTime == false)
            {
                RdgSelectListOrTrip.EditValue = 0;

                // The item values are 0 and 2, but the change handler tests SelectedIndex, so Trip
                // is index 1.
                RdgSelectListOrTrip.Properties.Items.AddRange(
                    new DevExpress.XtraEditors.Controls.RadioGroupItem[] { 
                        new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "List"),
                        new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Trip")
                });
            }
        }

        private void FmNewShoppingListTrip_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewShoppingListTrip_Load'");

            if (EditMode == true)
            {
                RdgSelectListOrTrip.Visible = false;    
                ChkeRecurring.Visible = false;     
            }

            txteName.Text = ShoppingListTripName;
            memeNotes.Text = ShoppingListTripNotes;
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnDone_Click'");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'sBtnCancel_Click'");
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FmNewShoppingListTrip_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewShoppingListTrip_FormClosing'");
            if (this.DialogResult == DialogResult.OK)
            {
                if (IsList == true)
                {
                    // A name that fails the check cancels the close and selects the text so the
                    // user can retype it. Trip names never reach this check.
                    if (Utilities.Check_ListName_IsUnique(txteName.Text, mEditListTripID, true) == false)
                    {
                        txteName.Focus();
                        txteName.SelectAll();
                        e.Cancel = true;
                        return; 
                    }
                }

                ShoppingListTripName = txteName.Text;
                ShoppingListTripNotes = memeNotes.Text;
            }
        }

        private void RdgSelectListOrTrip_SelectedIndexChanged(object sender, EventArgs e)
        {    
            if(RdgSelectListOrTrip.SelectedIndex == 0)
            {
                txteName.Text          = GlobalDBaccess.gShoppingListTable.Get_Unique_NewName();
                ChkeRecurring.Visible = true;
                // Recurring is unchecked each time List is chosen, so an earlier tick does not
                // carry over.
                ChkeRecurring.Checked = false;
                IsList = true;
            }
            else if (RdgSelectListOrTrip.SelectedIndex == 1)
            {
                 // The Recurring box is hidden for trips, but its checked state is left as it was.
                 txteName.Text = GlobalDBaccess.gShoppingListTable.Get_Unique_NewTripName();
                ChkeRecurring.Visible = false;
                IsList = false;
            }
        }
    }
}
