/*
 * Keeps a binding source's shopping-list objects in step with the global list table. Binding
 * creates the shared list loader, subscribes to the table adapter's fill event and to the table's
 * row and column events, and loads the lists at once if the table already has rows. Each event
 * only sets ReloadBindingSource, and only while synchronization isn't suspended. The actual
 * rebuild runs in Perform_FullReload_ListDBdata, which is reached through
 * Perform_DBsynchronization.
 */
using ShopMgr.DB;
using System;
using System.Windows.Forms;

namespace ShopMgr.Custom_Binding_Source
{
	public class Cbs_DBinterface_List: ShopMgr.Custom_Binding_Source.Cbs_DBinterfaceBase
	{
		
		private Cbs_DBinterface_List_Common mListCommon;
		
		protected override void Bind_ToTableData()
		{
			// The loader is created before any reload can run, because
			// Perform_FullReload_ListDBdata calls it without a null check.
			mListCommon = new Cbs_DBinterface_List_Common(mBindingSource);
			
			// set up delegation
			GlobalDBaccess.gListTableAdapter.DataTable_Filled += new EventHandler(gListTableAdapter_DataTable_Filled);
			
			GlobalDBaccess.gShoppingListTable.ListRowAdded += new ShopMgr.LifeMgrDataSet.ListRowChangeEventHandler(gShoppingListTable_ListRowAdded);
			GlobalDBaccess.gShoppingListTable.ListRowDeleting += new ShopMgr.LifeMgrDataSet.ListRowChangeEventHandler(gShoppingListTable_ListRowDeleting);
			GlobalDBaccess.gShoppingListTable.ColumnModified += new ShopMgr.LifeMgrDataSet.DataColumnModifiedEventHandler(gShoppingListTable_ColumnModified);
			
			// initial bind to db interface
			if (GlobalDBaccess.gShoppingListTable.Rows.Count != 0)
			{
				// With an empty table the source is left unfilled until a later synchronization.
				Perform_FullReload_ListDBdata();
			}
		}
		#region list synchronization methods ---------------------------------------------------------
		public override void Perform_DBsynchronization()
		{
			Perform_FullReload_ListDBdata();
		}
		
		// Reload all lists
		private void Perform_FullReload_ListDBdata()
		{
			if (SuspendDBsyncronization || mBindingSource == null) return;
			
			// The selected ID is captured before the lists are cleared, so it can be assigned back
			// after the refill.
			int prevSelectedObjID = BindingSource.SelectedObjectID;
			
			// The clear and refill are wrapped in one update, and AddRange nests its own
			// Begin/EndUpdate inside this one.
			BindingSource.BeginUpdate();
			
			BindingSource.Clear_ObjectLists();
			
			mListCommon.AddRange();
			
			BindingSource.EndUpdate();
			
			BindingSource.SelectedObjectID = prevSelectedObjID;
			
			// Clearing the flag marks every change flagged so far as handled by this rebuild.
			ReloadBindingSource = false;
		}
		#endregion
		
		#region Delegates and event handlers
		
		/// <summary>
		/// These handlers only flag a reload instead of rebuilding, so several changes lead to one
		/// rebuild at the next synchronization.
		/// </summary>
		private void gListTableAdapter_DataTable_Filled (object sender, EventArgs e) 
		{
			if (!SuspendDBsyncronization)
			{
				ReloadBindingSource = true;
			}
		}
		
		private void gShoppingListTable_ColumnModified (object sender, ShopMgr.LifeMgrDataSet.DataColumnModifiedEventArgs e)
		{
			if (!SuspendDBsyncronization)
			{
				ReloadBindingSource = true;
			}
		}
		
		private void gShoppingListTable_ListRowDeleting (object sender, ShopMgr.LifeMgrDataSet.ListRowChangeEvent e)
		{
			if (!SuspendDBsyncronization)
			{
				ReloadBindingSource = true;
			}
		}
		
		private void gShoppingListTable_ListRowAdded(object sender, ShopMgr.LifeMgrDataSet.ListRowChangeEvent e)
		{
			if (!SuspendDBsyncronization)
			{
				ReloadBindingSource = true;
			}
		}
		#endregion
	}
}
