using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.DB;
using System.Data;
using ShopMgr;

namespace ShopMgr.User_Prompts
{
    public partial class FmDeleteListTrip : ShopMgrBaseClassXtraForm
    {
        // This class on Delete of a list implements the functionality of being able to delete those
        // shopping items that belong to this list. It loads a list box with the shopping items 
        // that belong to the list you want to delete and then the process is you are prompted to
        // delete the list or not.
        public int ListTripID
        {
            get { return mListID; }
            set { mListID = value; }
        }
        /// <summary>
        /// -1 means no list or trip is chosen yet. Set ListTripID before the form loads, because
        /// Load reads it to pick the items.
        /// </summary>
        private int mListID = -1;
        //List of shopping itemIds to delete for this list
        private List<int> mShopItemsToDelete = new List<int>();

        //Keep track of whether the user is deleting a List or a Trip
        public bool IsList
        {
            get { return mIsList; }
            set { mIsList = value; }
        }
        /// <summary>
        /// Set this to false before the form loads to delete a trip. The shopping items are then
        /// matched on ShoppingTripID, not ShoppingListID.
        /// </summary>
        private bool mIsList = true;

        public FmDeleteListTrip()
        {
            InitializeComponent();
        }

        private void FmDeleteList_Load(object sender, EventArgs e)
        {
            try
            {
                DataRow[] DR;
                if (mIsList)
                {
                    DR = GlobalDBaccess.gShoppingItemTable.Select_NonDeleted("ShoppingListID = '" + mListID.ToString() + "'");
                }
                else
                { //delete a Trip
                    DR = GlobalDBaccess.gShoppingItemTable.Select_NonDeleted("ShoppingTripID = '" + mListID.ToString() + "'");
                    // The title is set before the name is appended below, so it reads "Delete Trip
                    // - <name>".
                    Text = "Delete Trip";
                    sBtnDone.Text = "Delete Trip";
                    lblDeletingShopItems.Text = "You are deleting a trip.  The following shopping items in this trip will also be deleted:";
                }
               
                //Append the title with the name of the List about to be deleted.
                LifeMgrDataSet.ListRow LR = GlobalDBaccess.gShoppingListTable.FindByListID(mListID);
                Text = Text + " - " + LR.ListName;

                //Get the shopping list items and save the list of itemId's to be deleted at the end of the process.
                foreach (DataRow row in DR)
                {
                    // The BrandTypeID and ItemID cells are cast straight to int. A null cell
                    // throws, and the exception is logged, leaving the list box only partly
                    // filled and Done disabled.
                    LifeMgrDataSet.BrandTypeRow BR = (LifeMgrDataSet.BrandTypeRow)GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID((int)row.ItemArray[GlobalDBaccess.gShoppingItemTable.BrandTypeIDColumn.Ordinal]);
                    string DisplayText = Utilities.Concatenate_ShoppingItemBrandTypeProductDisplayText(BR);
                    lstDeleteShopItems.Items.Add(DisplayText);
                    // The IDs are captured at load, so Done deletes exactly the rows listed, even
                    // if the table changes meanwhile.
                    mShopItemsToDelete.Add((int)row.ItemArray[GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal]);
                }
            }
            catch (Exception ex) { Log.LogException(ex); sBtnDone.Enabled = false; }
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            //Delete shopping items for this Trip or List
            try
            {
                foreach (int ID in mShopItemsToDelete)
                {
                    LifeMgrDataSet.ShoppingItemRow SIR = GlobalDBaccess.gShoppingItemTable.FindByItemID(ID);
                    // Delete only marks the row. Nothing reaches the database until the adapter
                    // Update below, which must run after the loop.
                    SIR.Delete();
                }
                GlobalDBaccess.gShoppingItemTableAdapter.Update(GlobalDBaccess.gShoppingItemTable);
                // The view is refilled after Update so it no longer shows the removed items.
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                // OK is only set once the save succeeds. On an exception the dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { Log.LogException(ex); }
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
