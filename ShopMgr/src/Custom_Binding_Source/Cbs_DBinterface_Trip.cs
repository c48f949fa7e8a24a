/*
 * Keeps a CbsBase list of shopping trips in step with the global ShoppingTrip table.
 * Bind_ToTableData creates the Cbs_DBinterface_Trip_Common helper, subscribes to the table's fill,
 * row-added, row-deleting and column-modified events, and loads at once if rows already exist.
 * Those events only mark the list stale through ReloadBindingSource. The rebuild itself happens in
 * Perform_DBsynchronization, which clears the lists, re-adds every non-deleted row through the
 * helper and restores the earlier selection by ID.
 */
using System;

using LifeMgrDataSet = ShopMgr.LifeMgrDataSet;
using DB = ShopMgr.DB;

namespace ShopMgr.Custom_Binding_Source {
	/// <summary>Concrete class used for the Database Interface that binds
	/// a CbsBase to the ShoppingTrip table.</summary>
	public class Cbs_DBinterface_Trip : Cbs_DBinterfaceBase {
		/// <summary>
		/// Created in Bind_ToTableData and null before it, so a full reload depends on
		/// Bind_ToTableData having run first.
		/// </summary>
		private Cbs_DBinterface_Trip_Common mTripCommon;

		#region *** Database Table Column Labels ***
		protected override void Bind_ToTableData() {
			mTripCommon = new Cbs_DBinterface_Trip_Common(mBindingSource);
			{ // Register table level callbacks
				DB.GlobalDBaccess.gShoppingTripTableAdapter.DataTable_Filled += new EventHandler(gShoppingTripTableAdapter_DataTable_Filled);
				DB.GlobalDBaccess.gShoppingTripTable.ShoppingTripRowAdded += new LifeMgrDataSet.ShoppingTripRowChangeEventHandler(gShoppingTripTable_ShoppingTripRowAdded);
				DB.GlobalDBaccess.gShoppingTripTable.ShoppingTripRowDeleting += new LifeMgrDataSet.ShoppingTripRowChangeEventHandler(gShoppingTripTable_ShoppingTripRowDeleting);
				DB.GlobalDBaccess.gShoppingTripTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gShoppingTripTable_ColumnModified);
			}
			// A table filled before binding raises no further Filled event, so load now; an empty
			// table waits for one of the events above.
			if (DB.GlobalDBaccess.gShoppingTripTable.Rows.Count != 0)
				Perform_FullReload_TripDBdata();
		}
		#endregion

		#region *** Database Data Synchronization ***
		public override void Perform_DBsynchronization() {
			Perform_FullReload_TripDBdata();
		}

		private void Perform_FullReload_TripDBdata() {
			if (!SuspendDBsyncronization && mBindingSource != null) {
				// The selection is saved by database ID, not by position, because clearing and
				// re-adding rebuilds the lists; it is put back after EndUpdate.
				int FormerlySelectedObjID = mBindingSource.SelectedObjectID;

				mBindingSource.BeginUpdate(); {
					mBindingSource.Clear_ObjectLists();
					// AddRange opens its own BeginUpdate/EndUpdate pair inside this one.
					mTripCommon.AddRange();
				} mBindingSource.EndUpdate();

				mBindingSource.SelectedObjectID = FormerlySelectedObjID;

				// The flag is cleared only after a reload has run; when suspended or unbound it
				// stays set, so a later sync still reloads.
				ReloadBindingSource = false;
			}
		}

		/// <summary>
		/// Each table handler below only flags the list as stale, leaving the rebuild to
		/// Perform_DBsynchronization.
		/// </summary>
		private void gShoppingTripTableAdapter_DataTable_Filled(object sender, EventArgs e) {
			if (!SuspendDBsyncronization) 
				ReloadBindingSource = true;
		}
		private void gShoppingTripTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e) {
			if (!SuspendDBsyncronization)
				ReloadBindingSource = true;
		}
		private void gShoppingTripTable_ShoppingTripRowDeleting(object sender, LifeMgrDataSet.ShoppingTripRowChangeEvent e) {
			if (!SuspendDBsyncronization)
				ReloadBindingSource = true;
		}
		private void gShoppingTripTable_ShoppingTripRowAdded(object sender, LifeMgrDataSet.ShoppingTripRowChangeEvent e) {
			if (!SuspendDBsyncronization)
				ReloadBindingSource = true;
		}
		#endregion
	}

	/// <summary>Helper class.  Sole purpose is to remove duplicate source 
	/// code from classes as the are only meant for tables.</summary>
	public class Cbs_DBinterface_Trip_Common {
		public CbsBase BindingSource;

		/// <summary>Constructor </summary>
		/// <param name="pBindingSource">A reference spointer to one of the Controls</param>
        public Cbs_DBinterface_Trip_Common(CbsBase pBindingSource) {
			BindingSource = pBindingSource;
		}

		public void AddRange() {
			// Exceptions are logged and not rethrown, so the caller continues with whatever trips
			// were added before the failure.
			try {
				BindingSource.BeginUpdate();
				LifeMgrDataSet.ShoppingTripRow[] drs = (LifeMgrDataSet.ShoppingTripRow[])DB.GlobalDBaccess.gShoppingTripTable.Select_NonDeleted(string.Empty);
				foreach (LifeMgrDataSet.ShoppingTripRow TripRow in drs) {
					int DataBaseID = TripRow.TripID;
					// Rows with TripID 0 are skipped unless the ShowTestDBData developer flag is
					// set.
					if (DataBaseID != 0 || LifeMgrUtils.DevFlags.ShowTestDBData) {
						string tTripText = TripRow.TripName;
						DBLstObject objTrip = new DBLstObject();
						string[] PrimarySearch = new string[] { string.Empty };

						// Trip ID 1 gets SortPriority 1 and keeps an empty primary search entry
						// instead of its name; every other trip is searchable by its name.
						if (DataBaseID == 1) objTrip.SortPriority = 1;// Put this first! (ex. <Anonymous>)
						else PrimarySearch[0] = tTripText;
						objTrip.PrimarySearchText = PrimarySearch;
						objTrip.DisplayText = tTripText;
						objTrip.RawDisplayText = tTripText;
						objTrip.ID = DataBaseID;
                        objTrip.TableType = Global.TableType.SHOPPINGTRIP;
						BindingSource.Add(objTrip);
					}
				}
				BindingSource.EndUpdate();
			} catch (Exception x) {
			Log.LogException(x);
		}
	}
	}
}
