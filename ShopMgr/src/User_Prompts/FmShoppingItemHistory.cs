using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ShopMgr.DB;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// An item's history: pick a product that has ever been on a list, and see every list and trip
    /// its shopping items passed through (on the list, purchased, returned or cancelled, with dates).
    /// The lists and trips checked (or the one selected) come back in ListIDsToView after an OK.
    /// </summary>
    public partial class FmShoppingItemHistory : ShopMgrBaseClassXtraForm
    {
        /// <summary>
        /// One line of either list box: the ID it stands for and its text.
        /// </summary>
        private class HistoryEntry
        {
            public readonly int ID;
            public readonly string Text;
            public HistoryEntry(int pID, string pText) { ID = pID; Text = pText; }
            public override string ToString() { return Text; }
        }

        private readonly List<HistoryEntry> mProducts = new List<HistoryEntry>();

        private readonly List<int> mListIDsToView = new List<int>();
        public List<int> ListIDsToView { get { return mListIDsToView; } }

        public FmShoppingItemHistory()
        {
            InitializeComponent();
        }

        private void FmShoppingItemHistory_Load(object sender, EventArgs e)
        {
            // Every product that any shopping item (current or past) is of, in name order.
            SortedDictionary<string, int> products = new SortedDictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
            foreach (LifeMgrDataSet.ShoppingItemViewRow row in GlobalDBaccess.gShoppingItemViewTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull(GlobalDBaccess.gShoppingItemViewTable.ProductIDColumn)) continue;
                string name = row[GlobalDBaccess.gShoppingItemViewTable.ProductNameColumn].ToString();
                if (!products.ContainsKey(name)) products.Add(name, row.ProductID);
            }
            foreach (KeyValuePair<string, int> product in products)
                mProducts.Add(new HistoryEntry(product.Value, product.Key));
            Fill_ProductsList();
        }

        private void txteFind_TextChanged(object sender, EventArgs e)
        {
            Fill_ProductsList();
        }

        private void lstProducts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill_ListsTrips();
        }

        private void sBtnView_Click(object sender, EventArgs e)
        {
            mListIDsToView.Clear();
            foreach (CheckedListBoxItem item in chklstListsTrips.Items)
            {
                if (item.CheckState == CheckState.Checked) mListIDsToView.Add(((HistoryEntry)item.Value).ID);
            }
            // With nothing checked, the selected line is the one to view.
            if (mListIDsToView.Count == 0 && chklstListsTrips.SelectedIndex >= 0)
                mListIDsToView.Add(((HistoryEntry)chklstListsTrips.Items[chklstListsTrips.SelectedIndex].Value).ID);
            if (mListIDsToView.Count == 0)
            {
                XtraMessageBox.Show("Select a list or trip to view.", "Nothing selected", MessageBoxButtons.OK);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows the products whose name contains the find text.
        /// </summary>
        private void Fill_ProductsList()
        {
            string find = txteFind.Text.Trim();
            lstProducts.Items.BeginUpdate();
            lstProducts.Items.Clear();
            foreach (HistoryEntry product in mProducts)
            {
                if (find.Length == 0 || product.Text.IndexOf(find, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    lstProducts.Items.Add(product);
            }
            lstProducts.Items.EndUpdate();
            lstProducts.SelectedIndex = (lstProducts.ItemCount > 0) ? 0 : -1;
            Fill_ListsTrips();
        }

        /// <summary>
        /// Shows each list and trip that the selected product's items were in, once each, with
        /// what happened to the item there.
        /// </summary>
        private void Fill_ListsTrips()
        {
            chklstListsTrips.Items.BeginUpdate();
            chklstListsTrips.Items.Clear();
            if (lstProducts.SelectedIndex >= 0)
            {
                int productID = ((HistoryEntry)lstProducts.Items[lstProducts.SelectedIndex]).ID;
                List<int> shownIDs = new List<int>();
                DataRow[] rows = GlobalDBaccess.gShoppingItemViewTable.Select("ProductID = " + productID.ToString(), "ItemID DESC");
                foreach (LifeMgrDataSet.ShoppingItemViewRow row in rows)
                {
                    string status = Get_ItemStatus(row);
                    if (!shownIDs.Contains(row.ListID))
                    {
                        shownIDs.Add(row.ListID);
                        chklstListsTrips.Items.Add(new CheckedListBoxItem(new HistoryEntry(row.ListID,
                            "List: " + row[GlobalDBaccess.gShoppingItemViewTable.ListNameColumn].ToString() + " - " + status)));
                    }
                    // Trip 1 is "not on a trip".
                    if (row.TripID != 1 && !shownIDs.Contains(row.TripID))
                    {
                        shownIDs.Add(row.TripID);
                        chklstListsTrips.Items.Add(new CheckedListBoxItem(new HistoryEntry(row.TripID,
                            "Trip: " + row[GlobalDBaccess.gShoppingItemViewTable.TripNameColumn].ToString() + " - " + status)));
                    }
                }
            }
            chklstListsTrips.Items.EndUpdate();
        }

        private static string Get_ItemStatus(LifeMgrDataSet.ShoppingItemViewRow pRow)
        {
            if (!pRow.IsReturnedDateNull()) return "returned " + pRow.ReturnedDate.ToShortDateString();
            if (!pRow.IsPurchasedDateNull()) return "purchased " + pRow.PurchasedDate.ToShortDateString();
            if (pRow.Deleted) return "cancelled";
            return pRow.ReturnItem ? "to return" : "on the list";
        }
    }
}
