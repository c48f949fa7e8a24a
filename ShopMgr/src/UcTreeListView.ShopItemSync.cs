using System;
using System.Data;
using Kjs.AppLife.Update.Controller;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace ShopMgr
{
	using ShopMgr.DB;
	using Kjs.AppLife;

	public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
	{
		public enum TreeListView_Type
		{
			/// <summary>
			/// Until the type is set, the data handlers do nothing.
			/// </summary>
			NOT_DEFINED = 0,
			SHOPPING_TRIP,
			SHOPPING_LIST,
			UNKNOWN = NOT_DEFINED,
			TRIP_LIST = (int)Global.TableType.SHOPPINGITEM // as a Find_TreeNodes type: the list's or trip's items
		}

		public enum TreeNodeColumn_States
		{
			LIST_SELLER_AISLE_DEPARTMENT = 0,
			LIST_SELLER_DEPARTMENT,
			LIST_SELLER_AISLE,
			LIST_SELLER,
			LIST_DEPARTMENT,
			LIST, // other names of the full hierarchy (sellers, aisles, departments, items):
			DEFAULT = LIST_SELLER_AISLE_DEPARTMENT, NONE = LIST_SELLER_AISLE_DEPARTMENT, NOT_DEFINED = LIST_SELLER_AISLE_DEPARTMENT,
			LIST_SELLER_AISLE_ITEM = LIST_SELLER_AISLE_DEPARTMENT, SELLER_AISLE_DEPT = LIST_SELLER_AISLE_DEPARTMENT
		}
		public enum TreeNodeHighlighting_Options
		{
			SHOPPING_ITEMS = 0,
			DEPARTMENTS_AISLES_STYLE1,
			DEPARTMENTS_AISLES_STYLE2,
			NO_HIGHLIGHTING
		}
		public enum UpdateDBresults
		{
			NO_CHANGES,
			DB_EXCEPTION,
			REVERT_CHANGES,
			CHANGES_COMMITED
		}

		private class PopupItemEditDelete
		{
			public Global.TableType TableType;
			public TreeListColumn ColumnToChange = null;
			public int ID = -1;
		}

#if REPEATED_FIELDS // declared once, in UcTreeListView.cs
		CustomTreeList					TreeListView = null;
		TreeListView_Type				mTlvTripOrListType = TreeListView_Type.NOT_DEFINED;
		bool							mActive = false;
		/// <summary>
		/// While true, all three data handlers skip every event.
		/// </summary>
		bool							mDBsync_IgnoreShoppingItemRecords = false;
#endif

		void ICustomTreeList.set_Bounds( System.Drawing.Rectangle e ) { Bounds = e; }
		System.Windows.Forms.Padding ICustomTreeList.Padding { get { return Padding; } set { Padding = value; } }

		private void gShoppingItemTable_ShoppingItemRowChanged( object sender , LifeMgrDataSet.ShoppingItemRowChangeEvent e )
		{
			try
			{
				if( mActive ) return;
                if (e.Row == null || e.Row.RowState == DataRowState.Detached) return;
				// Only committed changes are handled. While a new record is being added,
				// ShoppingItemRowAdded shows it instead.
				if( e.Action != DataRowAction.Commit ||
					GlobalDBaccess.gShoppingItemTable.AddingNewRecord ) return;
				if( mDBsync_IgnoreShoppingItemRecords ) return;
				if( mTlvTripOrListType == TreeListView_Type.NOT_DEFINED ) return;

				// The root node's database id is the id of the list or trip this view shows.
				int								tParentListTripId = GetNodeDBID(GetRootNode());

				// A list view shows an item only while its ShoppingTripID is 1; a trip view
				// matches on the trip id alone. CheckShoppingItem_ChangingList applies the same
				// rule.
				if (( mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST && e.Row.ShoppingListID == tParentListTripId && 
				                                                               e.Row.ShoppingTripID == 1 ) ||
					( mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP &&
					  e.Row.ShoppingTripID == tParentListTripId ))
				{
					TreeListNode[]				tUpdateNodes = Find_TreeNodes( GetRootNode() , e.Row.ItemID , 5 );
					if( tUpdateNodes.Length > 0 )
					{
						// For a deleted row, a list view always drops the node. A trip view drops
						// it only when the item was cancelled, meaning neither ReturnedDate nor
						// PurchasedDate is set. Bought and returned items stay in a trip view.
						if( e.Row.Deleted == true )
						{
							//	Remove this item from our TreeList.
							if( mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST )
								Remove_ShoppingItem_TreeNode( tUpdateNodes[ 0 ] );
							UserNodeActionManagement.UserActions	tUserActionMode;
							if( !e.Row.IsReturnedDateNull() )
								tUserActionMode = UserNodeActionManagement.UserActions.ITEM_RETURNED;
							else if( !e.Row.IsPurchasedDateNull() )
								tUserActionMode = UserNodeActionManagement.UserActions.ITEM_PURCHASED;
							else
							{
								tUserActionMode = UserNodeActionManagement.UserActions.ITEM_CANCELED;
								if( mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP )
									Remove_ShoppingItem_TreeNode( tUpdateNodes[ 0 ] );
							}
							DBsync_FireActionDone(
								new TreeListNode[] { tUpdateNodes[ 0 ] } ,
								tUserActionMode , null );
						}
						else
						{
							// The node is rebuilt from the view row, so its expanded state and
							// state image are saved first and put back on the new node.
							bool					tIsExpanded = tUpdateNodes[ 0 ].Expanded;
							int						tImageState = tUpdateNodes[ 0 ].StateImageIndex;

							Remove_ShoppingItem_TreeNode( tUpdateNodes[ 0 ] );
							LifeMgrDataSet.ShoppingItemViewDataTable	tUpdatedItemRows = GlobalDBaccess.gShoppingItemViewTableAdapter.GetDataBy( e.Row.ItemID );

							// Only exactly one view row rebuilds the node. With zero or several
							// rows the old node stays removed.
							if( tUpdatedItemRows.Rows.Count == 1 )
							{
								// Turned off so that refreshing an item does not move focus to the
								// rebuilt node. It is turned back on straight after.
								TreeListView.OptionsBehavior.AutoFocusNewNode = false;
								TreeListNode				tNewNode = Add_TreeListView_ShoppingItem( (LifeMgrDataSet.ShoppingItemViewRow) tUpdatedItemRows.Rows[ 0 ] , false , false );
								TreeListView.OptionsBehavior.AutoFocusNewNode = true;
								DBsync_FireActionDone(
									new TreeListNode[] { tNewNode } ,
									UserNodeActionManagement.UserActions.ITEM_MODIFIED , null );
								
								if( tIsExpanded )
									MakeNodeVisible( tNewNode );
								tNewNode.StateImageIndex = tImageState;
							}
						}
					}
					else
					{
						// The record now matches this root but has no node, so it was moved in
						// from another list or trip.
						LifeMgrDataSet.ShoppingItemViewDataTable	tUpdatedItemRows = GlobalDBaccess.gShoppingItemViewTableAdapter.GetDataBy( e.Row.ItemID );

						if( tUpdatedItemRows.Rows.Count == 1 )
						{
							TreeListNode						tNewNode = Add_TreeListView_ShoppingItem( (LifeMgrDataSet.ShoppingItemViewRow) tUpdatedItemRows.Rows[ 0 ] , false , false );
							DBsync_FireActionDone(
								new TreeListNode[] { tNewNode } ,
								UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST , null );
						}
					}
				}
			}
			catch( Exception ex )
			{
				Log.LogException( ex );
			}
		}

		/// <summary>
		/// Returns true as soon as any compared field differs. The two dates are compared
		/// null-aware: null against a value counts as a change, and both null counts as no change.
		/// It also returns false after a logged exception.
		/// </summary>
		private bool Compare_ShopItemRowData_CheckChange( LifeMgrDataSet.ShoppingItemRow pRow1 , LifeMgrDataSet.ShoppingItemRow pRow2 )
		{
			try
			{
                if (pRow1.ItemID != pRow2.ItemID || pRow1.BrandTypeID != pRow2.BrandTypeID ||
                    pRow1.ShoppingListID != pRow2.ShoppingListID || pRow1.ShoppingTripID != pRow2.ShoppingTripID ||
                    pRow1.SellerID != pRow2.SellerID || pRow1.UnitID != pRow2.UnitID || pRow1.ProjectID != pRow2.ProjectID ||
                    pRow1.BuyOnline != pRow2.BuyOnline || pRow1.Coupon != pRow2.Coupon || pRow1.TagID != pRow2.TagID ||
                    pRow1.ReturnItem != pRow2.ReturnItem || pRow1.Deleted != pRow2.Deleted || pRow1.Quantity != pRow2.Quantity ||
                    pRow1.PricePaid != pRow2.PricePaid || pRow1.ShoppingItemNotes != pRow2.ShoppingItemNotes)
                {
                    return true;
                }
                if (pRow1.IsPurchasedDateNull())
				{
					if( !pRow2.IsPurchasedDateNull() )
						return true;
				}
				else
				{
					if( pRow2.IsPurchasedDateNull() )
						return true;
					if( pRow1.PurchasedDate != pRow2.PurchasedDate )
						return true;
				}
				if( pRow1.IsReturnedDateNull() )
				{
					if( !pRow2.IsReturnedDateNull() )
						return true;
				}
				else
				{
					if( pRow2.IsReturnedDateNull() )
						return true;
					if( pRow1.ReturnedDate != pRow2.ReturnedDate )
						return true;
				}
			}
			catch( Exception e )
			{
				Log.LogException( e );
			}
			return false;
		}

        /// <summary>
        /// ColumnChanging runs before the new value is stored. This catches an item leaving this
        /// list or trip, which the RowChanged filter would no longer match once the value has
        /// changed.
        /// </summary>
        private void gShoppingItemTable_ColumnChanging( object sender , DataColumnChangeEventArgs e )
		{
			try
			{
				if( mActive ) return;
				if( GlobalDBaccess.gShoppingItemTable.AddingNewRecord ) return;
                if( mDBsync_IgnoreShoppingItemRecords ) return;
                if( mTlvTripOrListType == TreeListView_Type.NOT_DEFINED ) return;

				if( CheckShoppingItem_ChangingList( e ) )
				{
					int					tItemID = (int) e.Row.ItemArray[ GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal ];
					TreeListNode[]		tUpdateNodes = Find_TreeNodes( GetRootNode() , tItemID , 5 );
					if( tUpdateNodes.Length > 0 )
					{
						Remove_ShoppingItem_TreeNode( tUpdateNodes[ 0 ] );
						DBsync_FireActionDone(
							new TreeListNode[] { tUpdateNodes[ 0 ] } ,
							UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST , null );
					}
				}
			}
			catch( Exception exc )
			{
				Log.LogException( exc );
			}
		}

		/// <summary>
		/// Returns true only when ShoppingTripID or ShoppingListID moves away from this root's id.
		/// For a list view, it also returns true when ShoppingTripID moves away from 1. For
		/// example, in a list view with root 7, changing ShoppingListID from 7 to 3 returns true.
		/// Rows with a negative ItemID are skipped.
		/// </summary>
		private bool CheckShoppingItem_ChangingList( DataColumnChangeEventArgs e )
		{
			try
			{
				if( e.Column == GlobalDBaccess.gShoppingItemTable.ShoppingTripIDColumn ||
					e.Column == GlobalDBaccess.gShoppingItemTable.ShoppingListIDColumn )
				{
					int					tItemID = (int) e.Row.ItemArray[ GlobalDBaccess.gShoppingItemTable.ItemIDColumn.Ordinal ];
					if( tItemID < 0 )
						return false;
					int					tCurrentValue = (int) e.Row.ItemArray[ e.Column.Ordinal ];

					// A trip view ignores list changes; only a change of trip takes its items
					// away.
					if( mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP &&
						e.Column == GlobalDBaccess.gShoppingItemTable.ShoppingListIDColumn  )
						return false;

					if( tCurrentValue == GetNodeDBID( GetRootNode() ) || 
						( mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST && e.Column == GlobalDBaccess.gShoppingItemTable.ShoppingTripIDColumn && 
						  tCurrentValue == 1 ) )
					{
						// If ProposedValue is not an int, the cast throws; the exception is logged
						// and false is returned.
						if( tCurrentValue != (int) e.ProposedValue )
							return true;
					}
				}
				return false;
			}
			catch( Exception exc )
			{
				Log.LogException( exc );
				return false;
			}
		}

		/// <summary>
		/// Deleted rows are never shown. A node is added only when exactly one view row is found.
		/// </summary>
		private void gShoppingItemTable_ShoppingItemRowAdded( object sender , LifeMgrDataSet.ShoppingItemRowChangeEvent e )
		{
			try
			{
				if( mActive ) return;
                if( mDBsync_IgnoreShoppingItemRecords ) return;
                if( mTlvTripOrListType == TreeListView_Type.NOT_DEFINED ) return;
				int						tTripOrListID = GetNodeDBID( GetRootNode() );
				if( ( mTlvTripOrListType == TreeListView_Type.SHOPPING_LIST && e.Row.ShoppingListID == tTripOrListID && e.Row.ShoppingTripID == 1 ) ||
					( mTlvTripOrListType == TreeListView_Type.SHOPPING_TRIP && e.Row.ShoppingTripID == tTripOrListID ) )
				{
					if( !e.Row.Deleted )
					{
						LifeMgrDataSet.ShoppingItemViewDataTable	tItemAdded = GlobalDBaccess.gShoppingItemViewTableAdapter.GetDataBy( e.Row.ItemID );
						if( tItemAdded.Rows.Count == 1 )
						{
							TreeListNode				tDisplayedNode = Add_TreeListView_ShoppingItem( (LifeMgrDataSet.ShoppingItemViewRow) tItemAdded.Rows[ 0 ] , false , false );
							DBsync_FireActionDone(
								new TreeListNode[] { tDisplayedNode } ,
								UserNodeActionManagement.UserActions.ITEM_ADDED , null );
						}
					}
				}
			}
			catch( Exception exc )
			{
				Log.LogException( exc );
			}
		}

		public class UserActionArgs : EventArgs
		{
			public TreeListNode[]					ActionNodes = null;
			public UserNodeActionManagement.UserActions	UserAction;
			/// <summary>
			/// The sync handlers in this file always pass null.
			/// </summary>
			public object							PreviousValue = null;

			public UserActionArgs( TreeListNode[] pActionNodes , UserNodeActionManagement.UserActions pUserAction , object pPreviousValue )
			{
				ActionNodes = pActionNodes;
				UserAction = pUserAction;
				PreviousValue = pPreviousValue;
			}
		}


		public delegate void UserActionEventHandler( object sender , UserActionArgs e );
		private delegate PopupItemEditDelete[] Get_NodesUsingItem_AndItemName( int pListID , int pItemID , out string pItemName , out string pItemNotes , out bool pChangeItemNotes );

	}
}
