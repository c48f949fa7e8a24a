/*
 * Links and unlinks sellers on a list through the list-seller table, writing each change to the
 * database. AddSeller inserts a link only if none exists and then returns the seller row; it
 * returns null if the seller isn't found or an exception occurs. RemoveSeller deletes the link and
 * returns false only on an exception.
 */
using System.Windows.Forms;

using ShopMgr.Custom_Binding_Source;
using ShopMgr.DB;

namespace ShopMgr
{
	public static class ListMgr
	{
		public static LifeMgrDataSet.SellerRow AddSeller(int listID, int newSellerID)
		{
			
			LifeMgrDataSet.SellerRow newSell = null;
			
			try
			{
				// check if already exists
				LifeMgrDataSet.ListSellerRow newListSell = GlobalDBaccess.gListSellerTable.FindByListIDSellerID(listID, newSellerID);
				// On a duplicate call the link is left as it is, and the seller row is still
				// returned.
				if (newListSell == null)
				{
					newListSell = GlobalDBaccess.gListSellerTable.NewListSellerRowInitialize();
					newListSell.ListID = listID;
					newListSell.SellerID = newSellerID;
					
					// UPDATE DB
					if (!GlobalDBaccess.gListSellerTable.AddListSellerRow_UpdateDB(newListSell))
					{
						// A failed save is only logged, and the seller lookup below still runs and
						// returns its row.
						Log.LogError("Failed to add seller " + newSellerID + 
						             " to list " + listID);
					}
				}
				
				newSell = GlobalDBaccess.gSellerTable.FindBySellerID(newSellerID);
				return newSell;
			}
			catch (System.Exception ex) 
			{
				Log.LogException(ex);
				
				return newSell;
			}
		}
		
		public static bool RemoveSeller(int listID, int sellerIdToRemove)
		{
			try
			{
				LifeMgrDataSet.ListSellerRow listSeller;
				listSeller = GlobalDBaccess.gListSellerTable.FindByListIDSellerID(listID, sellerIdToRemove);
				// A missing link counts as success, so removing twice still returns true.
				if (listSeller != null)
				{
					// Delete only marks the row, and the adapter Update writes that deletion to
					// the database.
					listSeller.Delete();
					// Save the row
					GlobalDBaccess.gListSellerTableAdapter.Update(listSeller);
				}
				return true;
			}
			catch (System.Exception ex) 
			{
				Log.LogException(ex);
				return false;
			}
				
		}
	}
}
