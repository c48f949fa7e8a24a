/*
 * A modal picker that returns one product ID. FilterIDs and ProductID are read in Load, so they
 * must be set after construction and before the dialog is shown. Choosing an item closes the
 * dialog with OK, and Cancel closes it with Cancel. On an OK close, the current selection is
 * copied into ProductID, and the close is refused when nothing is selected. After a Cancel,
 * ProductID keeps the value it was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Editors.Custom_Form_Editors;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// Picks the product that a brand/type goes under. ProductID starts selected (-1: none) and
    /// holds the pick after an OK; the products in FilterIDs are not offered.
    /// </summary>
    public class FmSelectProductForBrandType : FmCustomProductEditor
    {
        private int mProductID = -1;
        public int ProductID { set { mProductID = value; } get { return mProductID; } }

        private List<int> mFilterIDs = new List<int>();
        public List<int> FilterIDs { set { mFilterIDs = value; } get { return mFilterIDs; } }

        public FmSelectProductForBrandType()
        {
            if (Global.DesignTime) return;

            Text = "Select the " + Strings.ProductUIName + " for the " + Strings.BrandTypeUIName;
            UcCstmEdtControls.pbHelp.Hide();
            UcCstmEdtControls.SelectionMade += new EventHandler(UcCstmEdtControls_SelectionMade);
            UcCstmEdtControls.sBtnCancel.Click += new EventHandler(sBtnCancel_Click);
            FormClosing += new FormClosingEventHandler(FmSelectProductForBrandType_FormClosing);
            Load += new EventHandler(FmSelectProductForBrandType_Load);
        }

        private void FmSelectProductForBrandType_Load(object sender, EventArgs e)
        {
            // The removal filter is applied only when there are IDs to hide. It runs before the
            // preselection.
            if (mFilterIDs.Count != 0) UcCstmEdtControls.BindingSource.Filter.AddFilter_RemoveIDs(mFilterIDs, -1);
            if (mProductID != -1) UcCstmEdtControls.BindingSource.SelectedObjectID = mProductID;
        }

        void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        void UcCstmEdtControls_SelectionMade(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        void FmSelectProductForBrandType_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close that is not OK skips the check, so ProductID keeps the value it was given.
            if (DialogResult != DialogResult.OK) return;
            mProductID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            if (mProductID == -1)
            {
                XtraMessageBox.Show("You must select a " + Strings.ProductUIName + "!", "Nothing selected", MessageBoxButtons.OK);
                // Cancelling the close keeps the dialog open for a pick, with ProductID left at -1
                // meanwhile.
                e.Cancel = true;
            }
        }
    }
}
