using ShopMgr;
using ShopMgr.DB;
using System;
using System.Windows.Forms;
using LifeMgrDataSet = ShopMgr.LifeMgrDataSet;
using LifeMgrUtils;

namespace ShopMgr.Custom_Binding_Source
{
    // This class encapsulates the list loading code that is shared by the Cbs_DBinterface_List class 
    // and other binding source interfaces
	public class Cbs_DBinterface_List_Common
	{
		public CbsBase BindingSource;
		public Cbs_DBinterface_List_Common (CbsBase pBindingSource)
		{
			BindingSource = pBindingSource;
		}
		
		// Add an object for every list to the binding source
		public void AddRange()
		{
			try 
			{
				BindingSource.BeginUpdate();  // to delay list manager events until all are loaded
				
				LifeMgrDataSet.ListRow[] vshoppingItems;
				// Rows marked deleted but not yet saved are left out.
				vshoppingItems = (LifeMgrDataSet.ListRow[])
					(GlobalDBaccess.gShoppingListTable.Select_NonDeleted(string.Empty));
				
				foreach (LifeMgrDataSet.ListRow row in vshoppingItems)
				{
					int itemId = row.ListID;
					
					// skip any special items
					if ((itemId == 0)
					    && !LifeMgrUtils.DevFlags.ShowTestDBData)
						continue;
					
					DBLstObject x = new DBLstObject();
					string[] searchTexts = {""};
					
					// special formatting for main shoppping list
					if (itemId != 1)
					{
						searchTexts[0] = row.ListName;
					}
					else
					{
						x.SortPriority = 1; // always put first
					}
					
					x.PrimarySearchText = searchTexts;
					x.DisplayText = row.ListName;
					x.RawDisplayText = row.ListName;
					x.ID = itemId;
					x.parentDBID = row.ListTypeID;
					x.TableType = Global.TableType.SHOPPINGLIST;
					BindingSource.Add(x);
				}
			BindingSource.EndUpdate();
			}
			catch (Exception ex) 
			{
				Log.LogException(ex);
			}
		}   
	}
}
