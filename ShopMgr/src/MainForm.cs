/*
 * Records each completed user action on shopping items as an ActionInfoItem and shows it in the
 * ribbon history gallery. Undoable actions also get a button in the undo popup menu. The node
 * action manager's completion event feeds AddUserActionItem_ToRibbonBar, which keeps
 * mActionInfoHistoryItems and mActionInfoUndoItems in step with the gallery and the menu, and caps
 * both at their buffer limits. A history click focuses the affected tree node. An undo click
 * writes the earlier values back to the database and removes the entry from both lists. The file
 * also holds the list loading, the handlers that move or copy items to the named lists, and the
 * change-seller entry points.
 */
namespace ShopMgr
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.Utils;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraBars.Ribbon;
	
	using System.Windows.Forms;
	using System.Data;
	
	using ShopMgr.User_Controls;
	using ShopMgr.Managers;
	using ShopMgr.DB;
	
	
	public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
	{
		#region -------------------------------------  Methods
		
		/// <summary>
		/// Each call adds one more subscription of Gallery_ItemClick to the history gallery, and
		/// the handler then runs once per subscription on every click.
		/// </summary>
		void InitUserActionRbnBarGroup()
		{
			rgBiHistory.Gallery.ItemClick += this.Gallery_ItemClick;
		}
		
		
		/// <summary>
		/// Walks the history list, not the undo list, so that canceled actions still recorded there
		/// have their rows deleted permanently when the form closes.
		/// </summary>
		private void FormClosing_CheckDelete_CanceledShopItemDBs()
		{
			foreach (ActionInfoItem actionInfoItem in mActionInfoHistoryItems)
			{
				Check_DeleteUserUndoActionItem(actionInfoItem);
			}
		}
		
		
		/// <summary>
		/// Resolves the clicked gallery item to its action and shows the matching shopping item in
		/// its list or trip tab. Repeated clicks on the same gallery item step through that
		/// action's items. With three items, the clicks pick index 0, 1, 2 and then wrap back to 0.
		/// The first click on a different item resets the cycle to 0. An action with no items
		/// throws at index 0, and the catch logs it.
		/// </summary>
		private void Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
		{
			try
			{
				int shoppingItemID = -1;
				ActionInfoItem actionInfoItem = Get_UserAction_ItemInfo(e.Item);
				if (actionInfoItem == null)
					return;
				
				// mClickedItem and mClickedItemMultiNodeCycle persist between clicks; they are
				// what lets successive clicks on one entry advance through its items.
				if (e.Item == mClickedItem)
				{
					if (actionInfoItem.ActionInfoItemsText.Count > 1)
					{
						mClickedItemMultiNodeCycle++;
						if (mClickedItemMultiNodeCycle >= actionInfoItem.ActionInfoItemsText.Count)
						{
							mClickedItemMultiNodeCycle = 0;
						}
						
						shoppingItemID = actionInfoItem.ActionInfoItemsText[mClickedItemMultiNodeCycle].ShoppingItemID;
					}
					else
						shoppingItemID = actionInfoItem.ActionInfoItemsText[0].ShoppingItemID;	
				}
				else
				{
					mClickedItemMultiNodeCycle = 0;
					
					mClickedItem = e.Item;
					shoppingItemID = actionInfoItem.ActionInfoItemsText[0].ShoppingItemID;
				}
				
				
				// The lookup goes by the stored ShoppingItemID. The row may have been removed or
				// flagged since the action was recorded, so both cases end the click without
				// navigating.
				LifeMgrDataSet.ShoppingItemRow siRow = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemID);
				
				if (siRow == null || siRow.Deleted)
					return;

				int tabbedTreeViewListID;
				// A trip ID of 1 is the value that undoing ITEM_MOVEDTO_TRIP writes back. Such a
				// row is reached through its list tab, and any other trip ID through the trip's
				// tab.
				if (siRow.ShoppingTripID != 1)
					tabbedTreeViewListID = siRow.ShoppingTripID;
				else
					tabbedTreeViewListID = siRow.ShoppingListID;
				
				// If the tab cannot be made visible, the list is opened with ShowList.
				// CurrentTreeList then refers to that tab for the search below.
				if (!TabbedLists.Set_VisibleTabTreeList(tabbedTreeViewListID))
				{
					TabbedLists.ShowList(tabbedTreeViewListID, true);
				}
				
				// The search starts at the root of the tab that is now current. Only the first
				// match is focused and centred; when nothing matches, the click has no visible
				// effect.
				TreeListNode[] foundNodes = CurrentTreeList.Find_TreeNodes_IncludeRef(
					CurrentTreeList.GetRootNode(), shoppingItemID, 5);
				
				if (foundNodes.Length > 0)
				{
					CurrentTreeList.Focus_TreeNode_CenterInControl(foundNodes[0]);
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		
		/// <summary>
		/// Linear search of the history list by gallery item. It returns null once the entry has
		/// been trimmed or undone, and Gallery_ItemClick then ignores the click.
		/// </summary>
		private ActionInfoItem Get_UserAction_ItemInfo(GalleryItem pItem)
		{
			foreach (ActionInfoItem actionInfoItem in mActionInfoHistoryItems)
			{
				if (actionInfoItem.DisplayedItem == pItem)
				{
					return actionInfoItem;
				}
			}
			
			return null;
		}
		
		
		/// <summary>
		/// Overload that searches the undo list by its popup-menu button instead of the history
		/// list by gallery item.
		/// </summary>
		private ActionInfoItem Get_UserAction_ItemInfo(BarButtonItem pItem)
		{
			foreach (ActionInfoItem actionInfoUndo in mActionInfoUndoItems)
			{
				if (actionInfoUndo.DisplayedUndoItem == pItem)
				{
					return actionInfoUndo;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Runs when the node manager finishes a batch of concurrent actions. Each recorded action
		/// except SKIP_ACTION_INFO becomes its own history entry, in the order the event lists
		/// them.
		/// </summary>
		private void mNodeManager_AllConcurrentActionsDone_UserAction(object sender, 
		                                                              NodeActionManager.CumulativeActionNodesArgs e)
		{
			try
			{
				if (e.CumulativeActionNodes.Count > 0)
				{
					foreach (var argument in e.CumulativeActionNodes)
					{
						if (argument.UserAction != UserNodeActionManagement.UserActions.SKIP_ACTION_INFO) 
						{
							AddUserActionItem_ToRibbonBar(argument);
						}
					}
				}
				
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		/// <summary>
		/// A canceled action leaves its rows in the table with the Deleted flag set, so undo can
		/// clear the flag again. This method makes the removal permanent. It runs only for canceled
		/// actions that were not reverted, deletes and saves each row that still exists, and
		/// refills the view table once if anything changed.
		/// </summary>
		private static void Check_DeleteUserUndoActionItem(ActionInfoItem actionInfoItem)
		{
			// ItemCanceled requires the shoppingItem entries have their delete flags set. 
			if (actionInfoItem.UserAction == UserNodeActionManagement.UserActions.ITEM_CANCELED &&
			    !actionInfoItem.ActionReverted)
			{
				bool tableViewUpdateNeeded = false;
				
				foreach (ActionInfoItem.ActionInfoItemData actionInfoData in actionInfoItem.ActionInfoItemsText)
				{
					LifeMgrDataSet.ShoppingItemRow shoppingItem = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(
						actionInfoData.ShoppingItemID);
					if (shoppingItem != null)
					{
						shoppingItem.Delete();
						DB.GlobalDBaccess.gShoppingItemTableAdapter.Update(shoppingItem);
						tableViewUpdateNeeded = true;
					}
				}
				
				if (tableViewUpdateNeeded)
				{
					DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(
						DB.GlobalDBaccess.gShoppingItemViewTable);
				}
			}
		}
		
		/// <summary>
		/// Fills pNewActionInfo with the verb, its colour and one display record per node. The verb
		/// is green for most actions, salmon for returning or returned, and red for canceled or
		/// deleted. For an action not in the switch, the method returns after clearing the items,
		/// so no verb or UserAction is set. UserAction is set only when there is at least one node.
		/// </summary>
		private static void Update_User_LastAction(TreeListNode[] pActionNodes, 
		                                          UserNodeActionManagement.UserActions pLastUserAction, object pPreviousValue,
		                                          ActionInfoItem pNewActionInfo)
		{
			try
			{
				string actionText = String.Empty;
				
				// Clear out any old data first.
				pNewActionInfo.ActionInfoItemsText.Clear();
				
				switch (pLastUserAction)
				{
					case UserNodeActionManagement.UserActions.ITEM_ADDED:
						actionText = " added";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST:
						actionText = " changed list";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_CHANGED_TRIP:
						actionText = " changed trip";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP:
						actionText = " move to trip";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_MOVEDTO_LIST:
						actionText = " moved to list";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP:
						actionText = " copied to trip";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_COPIEDTO_LIST:
						actionText = " copied to list";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_MODIFIED:
						actionText = " modified";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_ASSIGNED_AISLE:
						actionText = " assigned aisle";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_DELETED_AISLE:
						actionText = " deleted aisle";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_CHANGED_SELLER:
						actionText = " changed seller";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_CHANGED_AISLE:
						actionText = " changed aisle";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_RETURNING:
						actionText = " returning";
						pNewActionInfo.ActionVerbTextColor = Color.Salmon;
						break;
					case UserNodeActionManagement.UserActions.ITEM_PURCHASED:
						actionText = " purchased";
						pNewActionInfo.ActionVerbTextColor = Color.Green;
						break;
					case UserNodeActionManagement.UserActions.ITEM_CANCELED:
						actionText = " canceled";
						pNewActionInfo.ActionVerbTextColor = Color.Red;
						break;
					case UserNodeActionManagement.UserActions.ITEM_RETURNED:
						actionText = " returned";
						pNewActionInfo.ActionVerbTextColor = Color.Salmon;
						break;
					case UserNodeActionManagement.UserActions.ITEM_DELETED:
						actionText = " deleted";
						pNewActionInfo.ActionVerbTextColor = Color.Red;
						break;
					default:
						// Do nothing
						return;
				}
				pNewActionInfo.ActionVerbText = actionText;

				// The index i is shared between the node array and any int[] previous values.
				// Values must therefore be in the same order as the nodes.
				if (pActionNodes.Length > 0)
				{
					string previousList = String.Empty;
					
					for (int i = 0; i < pActionNodes.Length; i++)
					{
						ActionInfoItem.ActionInfoItemData actionInfoItemData = new ActionInfoItem.ActionInfoItemData();
						
						TreeListNode actionNode = pActionNodes[i];
						
						TreeList_NodeTag tag = (TreeList_NodeTag)actionNode.Tag;
						// Looks up the view row for the node's tag ID with a DataTable filter
						// string.
						LifeMgrDataSet.ShoppingItemViewRow[] foundRow = (LifeMgrDataSet.ShoppingItemViewRow[])DB.GlobalDBaccess.gShoppingItemViewTable.Select(
							Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + tag.ID.ToString() + "'");
						
						// Found nothing, prob deleted in another schedule
						if (foundRow.Length == 0) 
						{
							// The loop stops at the first node whose row is gone, so later nodes
							// are also left out of the record.
							break;
						}

						string thisList = foundRow[0].ListName;
						// The list name is shown only when it differs from the previous node's.
						// For nodes in lists A, A and B, the texts are "<A", then a hidden "A",
						// then "><B". The first shown name gets "<" and later changes get "><".
						if (thisList != previousList)
						{
							// Prepend the arrow if this is not the first of a child node.
							if (i == 0)
							{
								actionInfoItemData.ListText = "<" + thisList;
							}
							else
							{
								actionInfoItemData.ListText = "><" + thisList;
							}
							
							previousList = thisList;
							actionInfoItemData.DisplayList = true;
						}
						else
						{
							actionInfoItemData.DisplayList = false;
							actionInfoItemData.ListText = previousList;
						}

						string seller = foundRow[0].SellerName;
						string quantity = foundRow[0].Quantity.ToString();
						string brand = foundRow[0].BrandTypeName;
						string product = foundRow[0].ProductName;
						
						// A blank brand gives just the product name; otherwise brand and product
						// are joined by one space.
						string concatenatedItem = brand;
						if (concatenatedItem.Trim() != String.Empty)
						{
							concatenatedItem = concatenatedItem + " ";
						}
						concatenatedItem = concatenatedItem + product;
						  
						// The unit name is read through ItemArray by column ordinal, not through a
						// typed property.
						string units = (string)foundRow[0].ItemArray[DB.GlobalDBaccess.gShoppingItemViewTable.UnitNameColumn.Ordinal];
						
						actionInfoItemData.SellerText = ", " + seller;
						actionInfoItemData.QuantityText = ", (" + quantity + ") ";
						actionInfoItemData.ConcatonatedShopItemText = concatenatedItem;
						actionInfoItemData.UnitsText = ", " + units;
						actionInfoItemData.ShoppingItemID = tag.ID;

						if (pPreviousValue != null)
						{
							// An int[] gives each node its own previous value by position. Any
							// other object, such as the List<int> of copy IDs that undo later
							// indexes, is stored unchanged on every record.
							if (pPreviousValue.GetType() == typeof(int[]))
							{
								actionInfoItemData.PreviousValue = ((int[])pPreviousValue)[i];
							}
							else
							{
								actionInfoItemData.PreviousValue = pPreviousValue;
							}
						}
						
						pNewActionInfo.ActionInfoItemsText.Add(actionInfoItemData);
					}

					pNewActionInfo.UserAction = pLastUserAction;
				}
				
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		
		/// <summary>
		/// Turns one finished action into a history gallery entry and, for undoable actions, an
		/// undo menu button. If either rendered image is null, the method returns before anything
		/// is inserted or stored, so the action is not recorded at all.
		/// </summary>
		private void AddUserActionItem_ToRibbonBar(NodeActionManager.ActionNodeArgs pActionArgs)
		{
			try
			{
				// Make the user action information (like modified, added) part of the global undo history now.
				ActionInfoItem actionInfoItem = new ActionInfoItem();
				Update_User_LastAction(pActionArgs.Nodes, pActionArgs.UserAction, pActionArgs.PreviousValue, actionInfoItem);
				
				// Start thinkin' about to display some hip history...uh-huh here it comes.
				GalleryItem sampleRibbonItem = new GalleryItem();
				sampleRibbonItem.Hint = "Click to view the item(s) acted upon.";
				
				// Create the image from text for the item so we can see what the user has completed.
				Font pSmallerFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f);
				// Prepare the ribbon button for this item.
				rgBiHistory.Gallery.ImageSize = new Size(125, pSmallerFont.Height);
				Image imgHistImage = actionInfoItem.CreateActionInfoTextImage(125, 0, pSmallerFont, true);
				if (imgHistImage == null)
					return;
				sampleRibbonItem.Image = imgHistImage;
				
				// Create the hover image from text for the item
				Font pNormalSizedFont = new Font(System.Drawing.FontFamily.GenericSansSerif, 12f);
				// The hover image uses a 12pt font at 450 pixels wide, giving a larger readable
				// version of the same text.
				imgHistImage = actionInfoItem.CreateActionInfoTextImage(450, 0, pNormalSizedFont, false);
				if (imgHistImage == null)
					return;
				sampleRibbonItem.HoverImage = imgHistImage;
				
				// New tiles go to index 0, so the gallery shows the newest first. The list appends
				// at the end, so its oldest entry is at index 0.
				rgBiHistory.Gallery.Groups[0].Items.Insert(0, sampleRibbonItem);
				
				// store the actionInfo, linked with the ribbon item
				actionInfoItem.DisplayedItem = sampleRibbonItem;
				mActionInfoHistoryItems.Add(actionInfoItem);


				// Test the size of the History...reduce accordingly
				if (mActionInfoHistoryItems.Count > MAX_USERACTION_HISTORY_BUFFER)
				{
					mActionInfoHistoryItems.RemoveAt(0);
					rgBiHistory.Gallery.Groups[0].Items.RemoveAt(rgBiHistory.Gallery.Groups[0].Items.Count-1);
				}
				
				// check if action is undo-able, if so add the undo button
				if (pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_CANCELED
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_PURCHASED
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_COPIEDTO_LIST
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_CHANGED_TRIP
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_MOVEDTO_LIST
				    || pActionArgs.UserAction == UserNodeActionManagement.UserActions.ITEM_CHANGED_SELLER)
				{
					
					BarButtonItem undoButton = new BarButtonItem();
					actionInfoItem.DisplayedUndoItem = undoButton;
					
					
					
					// Captions longer than 50 characters are cut to their first 47 plus "...". A
					// 60-character text becomes exactly 50 characters.
					string actionInfoText = actionInfoItem.CalculateCompleteText(0);
					
					if (actionInfoText.Length > 50)
						actionInfoText = actionInfoText.Remove(47) + "...";
					
					undoButton.Caption = actionInfoText;
					
					undoButton.ItemClick += newUndoableAction_ItemClick;
					// Buttons are inserted at the top of the popup menu, so the most recent undo
					// appears first.
					ppMnUndo.ItemLinks.Insert(0, undoButton);
					
					mActionInfoUndoItems.Add(actionInfoItem);
					
					// Test the size of the History...reduce accordingly
					if (mActionInfoUndoItems.Count > MAX_USERACTION_UNDO_BUFFER)
					{
						ActionInfoItem itemToBeRemoved = 
							mActionInfoUndoItems[0];
						mActionInfoUndoItems.RemoveAt(0);
						
						// also remove this deleted item from the pop up menu
						CheckRemove_UserAction_UndoPpMn(itemToBeRemoved);
						
						// also check the associated shoppingItem of the undo button that
						// is being removed, check if it needs to be deleted
						Check_DeleteUserUndoActionItem(itemToBeRemoved);
					}
					
					// Ensure the undo button is enabled as an action has been taken.
					if (mActionInfoUndoItems.Count > 0)
					{
						brBtnItmUndo.Enabled = true;
					}
					else
					{
						brBtnItmUndo.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		
		/// <summary>
		/// Reverts the action behind the clicked undo button, item by item. The tree list is made
		/// inactive and its node-revision sync is suppressed while rows are written, then both are
		/// restored. The first failed save stops the loop. ActionReverted is set by any successful
		/// item, so after a partial undo the view is still refilled, and a canceled action is then
		/// no longer deleted on trim or close. After a failure, the entry stays in both lists and
		/// menus.
		/// </summary>
		private void newUndoableAction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				ActionInfoItem actionInfo = null;
				
				foreach (ActionInfoItem actionInfoItem in mActionInfoUndoItems)
				{
					if (actionInfoItem.DisplayedUndoItem == e.Item as BarButtonItem)
					{
						actionInfo = actionInfoItem;
						break;
					}
				}


				if (actionInfo != null)
				{
					// Loop the actions.
					bool applyError = false;
					CurrentTreeList.Active = false;
					CurrentTreeList.DBsync_IgnoreNodeRevisions = true;

					for (int i = 0; i < actionInfo.ActionInfoItemsText.Count; i++)
					{
						ActionInfoItem.ActionInfoItemData actionInfoItemsData = actionInfo.ActionInfoItemsText[i];
						
						// Depending on the type of action, do stuff.
						switch (actionInfo.UserAction)
						{
							case UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST:
								LifeMgrDataSet.ShoppingItemRow siRow1 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(actionInfoItemsData.ShoppingItemID);
								// The list ID is restored from PreviousValue, which is recorded
								// per item. A missing row or a null previous value skips the item
								// without an error.
								if (siRow1 != null && actionInfoItemsData.PreviousValue != null)
								{
									siRow1.BeginEdit();
									siRow1.ShoppingListID = (int)actionInfoItemsData.PreviousValue;
									if (!siRow1.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
							case UserNodeActionManagement.UserActions.ITEM_CHANGED_TRIP:
							// Both action types restore ShoppingTripID from the recorded previous
							// value.
							case UserNodeActionManagement.UserActions.ITEM_MOVEDTO_LIST:
								LifeMgrDataSet.ShoppingItemRow siRow2 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(actionInfoItemsData.ShoppingItemID);
								if (siRow2 != null && actionInfoItemsData.PreviousValue != null)
								{
									siRow2.BeginEdit();
									siRow2.ShoppingTripID = (int)actionInfoItemsData.PreviousValue;
									if (!siRow2.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
							case UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP:
								LifeMgrDataSet.ShoppingItemRow siRow3 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(actionInfoItemsData.ShoppingItemID);
								if (siRow3 != null && actionInfoItemsData.PreviousValue != null)
								{
									siRow3.BeginEdit();
									// Moving to a trip is undone by writing trip ID 1, not a
									// recorded value. PreviousValue is only checked for null here.
									siRow3.ShoppingTripID = 1;
									if (!siRow3.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
							case UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP:
							case UserNodeActionManagement.UserActions.ITEM_COPIEDTO_LIST:
								// For copies, PreviousValue holds the IDs of the created rows, and
								// index i picks this item's copy. The copy row is deleted, not the
								// original.
								int siID = ((List<int>)actionInfoItemsData.PreviousValue)[i];
								LifeMgrDataSet.ShoppingItemRow siRow4 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(siID);
								if (siRow4 != null)
								{
									siRow4.Delete();
									try
									{
										// The adapter call is wrapped here because a copy is
										// undone by deletion through the adapter rather than
										// through EndEdit_UpdateDB.
										DB.GlobalDBaccess.gShoppingItemTableAdapter.Update(siRow4);
										actionInfo.ActionReverted = true;
									}
									catch (Exception ex)
									{
										Log.LogException(ex);
										// Display a error dialog afterward.
										applyError = true;
									}
								}
								
								break;
							case UserNodeActionManagement.UserActions.ITEM_CHANGED_SELLER:
								LifeMgrDataSet.ShoppingItemRow siRow5 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(actionInfoItemsData.ShoppingItemID);
								if (siRow5 != null && actionInfoItemsData.PreviousValue != null)
								{
									siRow5.BeginEdit();
									siRow5.SellerID = (int)actionInfoItemsData.PreviousValue;
									if (!siRow5.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
							case UserNodeActionManagement.UserActions.ITEM_PURCHASED:
								LifeMgrDataSet.ShoppingItemRow siRow6 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(actionInfoItemsData.ShoppingItemID);
								if (siRow6 != null)
								{
									siRow6.BeginEdit();
									// Undoing a purchase clears the Deleted flag and the purchased
									// date, so the item is active again.
									siRow6.Deleted = false;
									siRow6.SetPurchasedDateNull();
									if (!siRow6.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
							case UserNodeActionManagement.UserActions.ITEM_CANCELED:
								LifeMgrDataSet.ShoppingItemRow siRow7 = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(
									actionInfoItemsData.ShoppingItemID);
								if (siRow7 != null)
								{
									siRow7.BeginEdit();
									// Clearing the Deleted flag restores the canceled item; the
									// row was never removed, as Check_DeleteUserUndoActionItem
									// shows.
									siRow7.Deleted = false;
									if (!siRow7.EndEdit_UpdateDB())
									{
										// Display a error dialog afterward.
										applyError = true;
									}
									else
									{
										actionInfo.ActionReverted = true;
									}
								}
								break;
						}

						if (applyError == true)
						{
							break;
						}
					}

					CurrentTreeList.Active = true;
					CurrentTreeList.DBsync_IgnoreNodeRevisions = false;

					// The view table is refilled only when at least one item was written back, so
					// the tree sees the restored values.
					if (actionInfo.ActionReverted)
						DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);

					if (applyError)
					{
						return;
					}
					
					// Remove the history item now that the "undo" action or 
					// undoable action was reverted.
					mActionInfoUndoItems.Remove(actionInfo);
					mActionInfoHistoryItems.Remove(actionInfo);
					
					// also remove these deleted items from the pop up menu and the ribbon gallery
					CheckRemove_UserAction_UndoPpMn(actionInfo);
					CheckRemove_UserAction_HistoryGallery(actionInfo);

					// Keep the undo button enabled only while undoable actions remain.
					if (mActionInfoUndoItems.Count > 0)
					{
						brBtnItmUndo.Enabled = true;
					}
					else
					{
						brBtnItmUndo.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		
		/// <summary>
		/// Removes the gallery tile of the given action. Nothing happens when the tile is already
		/// gone, for example after it was trimmed past the history limit.
		/// </summary>
		private void CheckRemove_UserAction_HistoryGallery(ActionInfoItem pActionInfoItem)
		{
			foreach (GalleryItem galleryItem in rgBiHistory.Gallery.Groups[0].Items)
			{
				if (galleryItem == pActionInfoItem.DisplayedItem)
				{
					rgBiHistory.Gallery.Groups[0].Items.Remove(galleryItem);
					
					// As std.Enumerable, we break out of the loop, else exception is thrown.
					break;
				}
			}
		}
		
		
		/// <summary>
		/// Removes the first menu link whose item is the action's undo button. Nothing happens if
		/// the button is not in the menu.
		/// </summary>
		private void CheckRemove_UserAction_UndoPpMn(ActionInfoItem pActionInfoItem)
		{
			foreach (BarButtonItemLink buttonItemLink in ppMnUndo.ItemLinks)
			{
				if (buttonItemLink.Item == pActionInfoItem.DisplayedUndoItem)
				{
					ppMnUndo.ItemLinks.Remove(buttonItemLink);
					break;
				}
			}
		}
		
		
		
		
		/// <summary>
		/// Reloads the current tree list with the given list. The before-change event gets the old
		/// ID and the after-change event gets the new one. If the list record is missing, the
		/// method returns after the before event, and no after event is raised. The reload runs
		/// inside BeginAction/EndAction and BeginUpdate/EndUpdate. The after event is raised before
		/// EndAction.
		/// </summary>
		private void LoadList(int pNewListID)
		{
			try
			{
				RaiseBeforeViewedListChange(mCurrentlyViewedListID, false);
				
				LifeMgrDataSet.ListRow list = DB.GlobalDBaccess.gShoppingListTable.FindByListID(pNewListID);
				if (list == null)
				{
					Log.LogError("Error! Couldn't load list with list data because list DB record does not exist!");
					return;
				}
				
				// The open editor is closed before the reload so that a pending cell edit does not
				// target a node that Clear removes.
				CurrentTreeList.CloseEditor();
				TLV_NodeActionManager.BeginAction();
				CurrentTreeList.BeginUpdate();
				
				// update the root node's tag to the new list
				TreeList_NodeTag tag = (TreeList_NodeTag)CurrentTreeList.GetRootNode().Tag;
				// The root tag and mCurrentlyViewedListID are updated before the reload, so the
				// code that runs during it already sees the new list.
				tag.ID = pNewListID;
				
				mCurrentlyViewedListID = pNewListID;
				
				CurrentTreeList.Set_TLV_CellTextViaCode(CurrentTreeList.GetRootNode(),
				                                        CurrentTreeList.tlcTreeNodeColumn,
				                                        list.ListName);

				Global.TableType currentTableType;
				// A ListTypeID of 2 loads the list as a shopping trip; every other type is loaded
				// as a shopping list.
				if (list.ListTypeID == 2)
				{
					CurrentTreeList.TripOrList_Type = UcTreeListView.TreeListView_Type.SHOPPING_TRIP;
					currentTableType = Global.TableType.SHOPPINGTRIP;
				}
				else
				{
					CurrentTreeList.TripOrList_Type = UcTreeListView.TreeListView_Type.SHOPPING_LIST;
					currentTableType = Global.TableType.SHOPPINGLIST;
				}

				CurrentTreeList.Clear();
				CurrentTreeList.Add_TreeListView_RootNodeReload(list, currentTableType,
				                                                false, false);

				CurrentTreeList.CollapseAll();
				
				// After collapsing everything, only the root is expanded, so the list opens
				// showing its top-level items.
				CurrentTreeList.RootNodes[0].Expanded = true;

				CurrentTreeList.EndUpdate();
				CurrentTreeList.FocusedNode = CurrentTreeList.GetRootNode();
				RaiseAfterViewedListChanged(mCurrentlyViewedListID, false);
				
				TLV_NodeActionManager.EndAction();
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		
		/// <summary>
		/// Adds items for a seller picked in a dialog. Any result other than OK adds nothing. The
		/// dialog is disposed by the using block either way.
		/// </summary>
		void tlsMiAddShopItemNewSeller_Click(object sender, EventArgs e)
		{
			using (Custom_Editors.Custom_Form_Editors.FmSelectSeller newSellerDialog =
			       new Custom_Editors.Custom_Form_Editors.FmSelectSeller())
			{
				DialogResult dlgresult = newSellerDialog.ShowDialog();

				if (dlgresult == DialogResult.OK)
				{
					AddNewShoppingItems(false, newSellerDialog.SellerID, null);
				}
			}
		}
		
		
		/// <summary>
		/// Adds items with no preset seller.
		/// </summary>
		void brBtnItmAddShoppingItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddNewShoppingItems(false, null, null);
		}
		
		void brBtnItmAddShopItems_ItemClick(object sender, ItemClickEventArgs e)
		{
			
		}
		
		
		
		
		/// <summary>
		/// One handler serves both the copy and the move popup menus; the clicked link's menu
		/// decides which operation runs. A link found in neither menu does nothing.
		/// </summary>
		void brBtnItmGetNowChecked_ItemClick(object sender, ItemClickEventArgs e)
		{
			// we need to be sure we're dealing with the right button, the only
			// difference so far is the delegate used, so we do this test and return
			if (ppMnCopyItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				// The target list is found by its fixed name, and the first matching row's ID is
				// used.
				DataRow[] findGetNowList = DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Now'");
				
				int getNowListID = (int)findGetNowList[0].ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];
				
				CopyTo_List(null, getNowListID);
			}
			else if (ppMnMoveItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				MoveTo_GetNowList(null, true);
			}
		}
		
		/// <summary>
		/// Same copy-or-move dispatch as the 'Get Now' handler, aimed at the list named 'Get Next'.
		/// </summary>
		void brBtnItmGetNextChecked_ItemClick(object sender, ItemClickEventArgs e)
		{
			// we need to be sure we're dealing with the right button, the only
			// difference so far is the delegate used, so we do this test and return
			if (ppMnCopyItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				DataRow[] findGetNextList = 
					DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Next'");
				
				int getNextListID = (int)findGetNextList[0].ItemArray[ShopMgr.DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];
				
				CopyTo_List(null, getNextListID);
			}
			else if (ppMnMoveItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				MoveTo_GetNextList(null, true);
			}
		}
		
		/// <summary>
		/// Same copy-or-move dispatch, aimed at the list named 'Get Later'.
		/// </summary>
		void brBtnItmGetLaterChecked_ItemClick(object sender, ItemClickEventArgs e)
		{
			// we need to be sure we're dealing with the right button, the only
			// difference so far is the delegate used, so we do this test and return
			if (ppMnCopyItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				DataRow[] findGetLaterList = DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Later'");
				
				int getLaterListID = (int)findGetLaterList[0].ItemArray[DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];
				
				CopyTo_List(null, getLaterListID);
			}
			else if (ppMnMoveItemsToListChecked.ItemLinks.Contains(e.Link))
			{
				MoveTo_GetLaterList(null, true);
			}
		}
		
		
		
		
		/// <summary>
		/// Records a trace entry in the error-log history buffer, resolves 'Get Now' to its ID by
		/// name and passes the work to MoveTo_List.
		/// </summary>
		public void MoveTo_GetNowList(TreeListNode pClickedNode, bool pCheckedNodes)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'MoveTo_GetNowList'");

			DataRow[] findGetNowList = DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Now'");

			int getNowListID = (int)findGetNowList[0].ItemArray[DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];

			MoveTo_List(pClickedNode, getNowListID);
		}
		
		/// <summary>
		/// Same as MoveTo_GetNowList, but for the list named 'Get Next'.
		/// </summary>
		public void MoveTo_GetNextList(TreeListNode pClickedNode, bool pCheckedNodes)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'MoveTo_GetNextList'");

			DataRow[] findGetNextList = DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Next'");

			int getNextListID = (int)findGetNextList[0].ItemArray[DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];

			MoveTo_List(pClickedNode, getNextListID);
		}
		
		/// <summary>
		/// Same as MoveTo_GetNowList, but for the list named 'Get Later'.
		/// </summary>
		public void MoveTo_GetLaterList(TreeListNode pClickedNode, bool pCheckedNodes)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'MoveTo_GetLaterList'");

			DataRow[] findGetLaterList = DB.GlobalDBaccess.gShoppingListTable.Select("ListName = 'Get Later'");

			int getLaterListID = (int)findGetLaterList[0].ItemArray[DB.GlobalDBaccess.gShoppingListTable.ListIDColumn.Ordinal];

			MoveTo_List(pClickedNode, getLaterListID);
		}
		
		
		
		/// <summary>
		/// The checked-items command passes null to ChangeOrEditSeller, while the context-menu and
		/// ribbon commands pass the focused node through ChangeSellerClick.
		/// </summary>
		private void brBtnItmChangeSellerChecked_ItemClick(object sender, ItemClickEventArgs e)
		{
			ChangeOrEditSeller(null);
		}
		
		private void brBtnItmChangeSellerItemCtx_ItemClick(object sender, ItemClickEventArgs e)
		{
			ChangeSellerClick();
		}
		
		private void brBtnItmChangeSellerItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ChangeSellerClick();
		}
		
		/// <summary>
		/// Uses the focused tree node. With no focused node, it logs an error and returns without
		/// opening the seller change.
		/// </summary>
		private void ChangeSellerClick()
		{
			try
			{
				TreeListNode focusedNode = this.CurrentTreeList.FocusedNode;
				if (focusedNode == null)
				{
					Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmChangeSellerItem_ItemClick').");
					return;
				}
				
				ChangeOrEditSeller(focusedNode);
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}
		
		#endregion
	}
}
