/*
 * Keeps the menus for moving or copying shopping items between lists in step with the lists the
 * tabbed view can show. It also sets startup captions and rewires the form when the viewed tab
 * changes. Each viewable list gets one CustomBarButtonItem whose IDkey holds its list ID, and that
 * item is linked into several menus; fixed entries carry IDkey -1, so the caption and clear
 * routines skip them. TabbedLists_ViewableListCollectionChanged adds, removes or rebuilds those
 * entries, and the popup and GetItemData handlers refresh their captions just before display. A
 * tab change rewires handlers and raises AfterViewedListChanged, which hides the viewed list from
 * the move menus. Init_CopyMoveBrBtnItm_OtherItem must run before any tab change, because it marks
 * the fixed entries and subscribes the handler that triggers that filter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraEditors.Popup;
using Kjs.AppLife.Update;
using LifeMgrUtils;
using NodeTag = ShopMgr.TreeList_NodeTag;
using ShopMgr.Custom_Controls;
using ShopMgr.DB;
using ShopMgr.Managers;
using ShopMgr.Properties;
using ShopMgr.User_Controls;


namespace ShopMgr
{
	public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
	{
#region Ribbon Visible Event Handlers

        /// <summary>
        /// Refreshes list names on the checked-items trip copy submenu each time its contents are
        /// requested, so renamed lists show current names; unlike the popup handlers it never adds
        /// the original-list marker or touches the Original Lists buttons.
        /// </summary>
        private void brSbItmTripCopyChecked_GetItemData(object sender, EventArgs e)
	    {// note: just use the reuse Move BarButtonItem function to process these menu items
	        ReProcess_MoveCopy_TripBrBtnItmMenus(brSbItmTripCopyChecked);
	    }
        /// <summary>
        /// Same name refresh for the trip copy submenu on the context menu.
        /// </summary>
        private void brSbItmTripCopyCtx_GetItemData(object sender, EventArgs e)
	    {// note: just use the reuse Move BarButtonItem function to process these menu items
	        ReProcess_MoveCopy_TripBrBtnItmMenus(brSbItmTripCopyCtx);
	    }

        /// <summary>
        /// A null node makes the refresher work out the source lists from the checked items rather
        /// than from a clicked node.
        /// </summary>
        private void ppMnMoveItemsToListChecked_BeforePopup(object sender, CancelEventArgs e)
        {
            ReProcess_MoveCopy_BrBtnItmMenus(null, ppMnMoveItemsToListChecked);
        }
        /// <summary>
        /// Copy counterpart of the checked-items move popup; captions are rebuilt on every popup,
        /// so a suffix left from an earlier selection is cleared.
        /// </summary>
        private void ppMnCopyItemsToListChecked_BeforePopup(object sender, CancelEventArgs e)
        {
            ReProcess_MoveCopy_BrBtnItmMenus(null, ppMnCopyItemsToListChecked);
        }
        /// <summary>
        /// The context menu passes the focused node; if nothing is focused the node is null and the
        /// refresher falls back to the checked items.
        /// </summary>
        private void ppMnTLVcontextMove_BeforePopup(object sender, CancelEventArgs e)
        {
            ReProcess_MoveCopy_BrBtnItmMenus(CurrentTreeList.FocusedNode, ppMnTLVcontextMove);
        }
        /// <summary>
        /// Same as the context move popup, for the copy entries.
        /// </summary>
        private void ppMnTLVcontextCopy_BeforePopup(object sender, CancelEventArgs e)
        {
            ReProcess_MoveCopy_BrBtnItmMenus(CurrentTreeList.FocusedNode, ppMnTLVcontextCopy);
        }
	    /// <summary>
	    /// The trip popup, like the ribbon popups, takes its source lists from the checked items.
	    /// </summary>
	    private void ppMnMoveToTrip_BeforePopup(object sender, CancelEventArgs e)
	    {
            ReProcess_MoveCopy_BrBtnItmMenus(null, ppMnMoveToTrip);
	    }

		/// <summary>
		/// Marks the fixed, non-list entries and subscribes the handler that refilters the move
		/// menus after the viewed list changes.
		/// </summary>
		private void Init_CopyMoveBrBtnItm_OtherItem()
		{
			try
			{
				// IDkey -1 tells the caption refresh and the Refresh-time clearing that these
				// entries are not lists, so they keep their captions and stay in the menus.
				brBtnItmMoveToOther.IDkey = -1;
				brBtnItmCopyToOther.IDkey = -1;
				brBtnItmMoveToOtherCtx.IDkey = -1;
				brBtnItmCopyToOtherCtx.IDkey = -1;
				brBtnItmOriginalLists.IDkey = -1;
				brBtnItmOriginalListsCtx.IDkey = -1;
				brBtnItmMoveToCompletedTrip.IDkey = -1;
				brBtnItmMoveToNewTrip.IDkey = -1;

				// This subscription is the only path here from a viewed-list change to
				// Filter_MoveBrBtnItmMenus; calling this method a second time would subscribe the
				// handler twice.
				AfterViewedListChanged += new ViewedListChangeEventHandler(MainForm_AfterViewedListChanged);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
			}
		}

        /// <summary>
        /// Hides the diff and backup items; nothing in this code shows them again.
        /// </summary>
        private void InitApp()
		{
			barSubItemDiffToLast.Visibility = BarItemVisibility.Never;
			brBtnItmBackupNow.Visibility = BarItemVisibility.Never;
			brBtnItmDiffToLastBackup.Visibility = BarItemVisibility.Never;
		}
#endregion

		/// <summary>
		/// Sets captions and hints at runtime so they can include the product name and the checked
		/// acronym from Strings.
		/// </summary>
		private void InitLabels()
		{
			try
			{
				// Main Form
				this.Text = LifeMgrPaths.ProductName;
                // Parsing the stored connection string gives the database name for the version
                // caption; a malformed string throws here, and the catch then skips every caption
                // set below.
                var sqlConnStringBuilder = new SqlConnectionStringBuilder(Settings.Default.LifeMgrConnectionString);
				brStcItemAppVersion.Caption = "App Version = " + Global.AppVersionNumber + "  DBName = " + sqlConnStringBuilder.InitialCatalog;
				brBtnItmUnPurchaseChecked.Caption = "Not purchased";
				brBtnItmUnPurchaseCtx.Caption = "Not purchased";
				brBtnItmExit.Caption = "Exit " + LifeMgrPaths.ProductName;
				brBtnItmAboutShopMgr.Caption = "About " + LifeMgrPaths.ProductName + Strings.TrademarkSymbol;
				// Ribbon - Pages and Page Group
                rbnPgGrpCurrentList.Text = "1. Add items";
                rbnPgGrpCheckedItems.Text = "2. Change " + Strings.CheckedAcronym + " items";
                rbnPgGrpTrip.Text = "3. Trip";

                // Printing
				brBtnItmPurchasedTripChecked.Caption = "Purchased " + Strings.CheckedAcronym;
				brBtnItmPrintAll.Caption = "Print All";
				brBtnItmPrintAll.Hint = "Print the current viewed list";
				brBtnItmPrintChecked.Caption = "Print " + Strings.CheckedAcronym;
				brBtnItmPurchasedToday.Caption = "Purchased Today";

				// Purchase Date Options
				brBtnItmDatePurchasedReturned.Caption = "Select date purchased ...";
				brBtnItmDatePurchasedReturnedList.Caption = "Purchased " + Strings.CheckedAcronym + "  on ...";

				// Purchase Options ...
				brBtnItmPurchaseOptions.Caption = "Purchase " + Strings.CheckedAcronym;
                brBtnItmOpenTrip.Caption = "Trips";

				// More Actions ...
				brBtnItmCopyToOther.Caption = "List ...";
				brBtnItmMoveToOther.Caption = "List ...";
				brBtnItmMoveToOtherCtx.Caption = "List ...";
				brBtnItmCopyToOtherCtx.Caption = "List ...";

				// List Options ...
				brBtnItmFindInCurrentList.Hint = "Find shopping items";
				brBtnItmAddShopItemsOther.Hint = "Add Item(s) to other sellers ... ";
				brBtnItmAddShopItems.Hint = "Add Item(s)";
				brBtnItmShowExistingList.Caption = "Show existing ...";
				brBtnItmCreateNewList.Caption = "Create new ...";
				brBtnItmCloseList.Caption = "Close";
				brBtnItmDeleteList.Caption = "Delete ...";

                // Notify App DB is for testing only !
				if (ShopMgr.Properties.Settings.Default.LifeMgrConnectionString.Contains("LifeMgrMaster"))
				{
					// The test is a plain substring match on the whole connection string, and the
					// modal box blocks until it is dismissed before the alert label is shown.
					MessageBox.Show("----- DB is LifeMgrMaster ! -----");
					lblAlert.Text = "----- DB is LifeMgrMaster ! -----";
					lblAlert.Show();
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
			}
		}

        /// <summary>
        /// Needed to rebuild the MoveTo and CopyTo Menus when the list is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void MainForm_AfterViewedListChanged(object sender, ViewedListArgs e)
		{
            // Only the move menus are refiltered; the copy menus keep an entry for the viewed
            // list.
            Filter_MoveBrBtnItmMenus();
		}



        /// <summary>
        /// Static because it only reads the shared list table; an entry whose list can no longer be
        /// found keeps its old caption.
        /// </summary>
        private static void ReProcess_MoveCopy_TripBrBtnItmMenus(BarCustomContainerItem pSubMenu)
        {
            if (pSubMenu == null)
                return;

            foreach (BarItemLink itmLink in pSubMenu.ItemLinks)
            {
                // An exact type match, so subclasses of CustomBarButtonItem are skipped.
                if (itmLink.Item.GetType() == typeof(CustomBarButtonItem))
                {
                    var barBtnItmDetail = itmLink.Item as CustomBarButtonItem;
                    if (barBtnItmDetail != null && barBtnItmDetail.IDkey != -1)
                    {
                        LifeMgrDataSet.ListRow eachList = GlobalDBaccess.gShoppingListTable.FindByListID(barBtnItmDetail.IDkey);
                        if (eachList != null)
                        {
                            barBtnItmDetail.Caption = eachList.ListName;
                        }
                    }
                }
            }
        }

	    /// <summary>
		///     Refreshes the captions of the list items in the Move/Copy menu, marking the original list.
		/// </summary>
        /// <param name="pClickedNode">...</param>
        /// <param name="pMenu">...</param>
        private void ReProcess_MoveCopy_BrBtnItmMenus(TreeListNode pClickedNode, BarLinksHolder pMenu)
		{
			try
			{
                // The original-list marker and the Original Lists buttons apply only while a
                // recurring list is viewed; each item's ShoppingListID is taken as the list it
                // came from.
                bool showOriginalListButon = false;
                if (CurrentList != null && CurrentList.ListTypeID == (int)ItemsListTableType.LIST_TYPE_RECURRING)
                {
                    showOriginalListButon = true;
                }

			    // Stays -1 when no node has a matching item row, and in that case no entry gets
			    // the marker.
			    int recurringListID = -1;
                bool differentListsInSelection = false;

                if (showOriginalListButon)
				{
                    // When a recuring list need to work out what lists the selected node(s) came from
				    TreeListNode[] nodesToCheck;
                    // With no clicked node, the checked shopping-item nodes under the root are
                    // used; with one, the nodes found from it, references included.
                    if (pClickedNode == null)
                        nodesToCheck = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
                    else
                        nodesToCheck = CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, (int)Global.TableType.SHOPPINGITEM);

                    int originalshoppinglistID_temp = -1;
                    // Example: items from lists 7, 7, 7 leave the ID at 7; items from 7 and then 9
                    // set differentListsInSelection and stop the scan early.
                    foreach (TreeListNode eachNode in nodesToCheck)
                    {
                        // The Tag is cast directly, so every returned node is expected to carry a
                        // NodeTag.
                        var nodeTag = (NodeTag)eachNode.Tag;
                        LifeMgrDataSet.ShoppingItemRow shopItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID((int)nodeTag.ID);
                        if (shopItemRow != null)
                        {
                            if (originalshoppinglistID_temp == -1)
                                originalshoppinglistID_temp = shopItemRow.ShoppingListID;
                            else if (shopItemRow.ShoppingListID != originalshoppinglistID_temp)
                            {   // The selected nodes are from more then 1 distinct list
                                differentListsInSelection = true;
                                break;
                            }
                        }
                    }
                    recurringListID = originalshoppinglistID_temp;

                    // With several source lists, the Original Lists buttons are offered instead
                    // and no single entry is marked.
                    if (differentListsInSelection)
                    {
                        brBtnItmOriginalLists.Visibility = BarItemVisibility.Always;
                        brBtnItmOriginalListsCtx.Visibility = BarItemVisibility.Always;
                    }
                    else
                    {
                        brBtnItmOriginalLists.Visibility = BarItemVisibility.Never;
                        brBtnItmOriginalListsCtx.Visibility = BarItemVisibility.Never;
                    }
				}
				else
				{
					// A non-recurring view never shows the Original Lists buttons.
					brBtnItmOriginalLists.Visibility = BarItemVisibility.Never;
					brBtnItmOriginalListsCtx.Visibility = BarItemVisibility.Never;
				}

                // Every list caption is rewritten on each call, so a marker from an earlier popup
                // is removed once it no longer holds.
                foreach (BarItemLink itmLink in pMenu.ItemLinks )
                {
                    if (itmLink.Item.GetType() == typeof(CustomBarButtonItem))
                    {
                        var barBtnItmDetail = itmLink.Item as CustomBarButtonItem;
                        if (barBtnItmDetail != null && barBtnItmDetail.IDkey != -1)
                        {
                            LifeMgrDataSet.ListRow eachList = GlobalDBaccess.gShoppingListTable.FindByListID(barBtnItmDetail.IDkey);
                            // Example: a single source list 7 gives list 7's entry the caption
                            // "Name (Original List)", while every other entry gets its plain name.
                            if ((showOriginalListButon == true) && (differentListsInSelection == false) && (recurringListID == barBtnItmDetail.IDkey))
                            {
                                if (eachList != null)
                                {
                                    barBtnItmDetail.Caption = eachList.ListName + " (Original List)";
                                }
                            }
                            else
                            {
                                if (eachList != null)
                                {
                                    barBtnItmDetail.Caption = eachList.ListName;
                                }
                            }
                        }
                    }
                }

			}
			catch(Exception ex)
			{
				Log.LogException(ex);
			}
		}

        /// <summary>
        /// Runs over the five move menus; each call hides the entry for mCurrentlyViewedListID so
        /// items cannot be moved onto the list they are already in.
        /// </summary>
        private void Filter_MoveBrBtnItmMenus()
        {
            Filter_MoveCopyMenus_ProcessVisibility(ppMnMoveItemsToListChecked.ItemLinks);
            Filter_MoveCopyMenus_ProcessVisibility(brSbItmTripMoveChecked.ItemLinks);
            Filter_MoveCopyMenus_ProcessVisibility(ppMnTLVcontextMove.ItemLinks);
            Filter_MoveCopyMenus_ProcessVisibility(brSbItmTripMoveCtx.ItemLinks);
            Filter_MoveCopyMenus_ProcessVisibility(ppMnMoveToTrip.ItemLinks);
        }


        /// <summary>
        /// This method is used to remove the the item from the "Move to List" and "Copy to List" menus so you cannot move/copy items to the currently viewed list
        /// </summary>
        /// <param name="pItemLinks"></param>
        private void Filter_MoveCopyMenus_ProcessVisibility(BarItemLinkCollection pItemLinks)
        {
            foreach (BarItemLink itmLink in pItemLinks)
            {
                if (itmLink.Item.GetType() == typeof(CustomBarButtonItem))
                {
                    // Both branches run on every call, so an entry hidden for the previous list is
                    // shown again after a switch.
                    if (((CustomBarButtonItem) itmLink.Item).IDkey != mCurrentlyViewedListID)
                    {
                        itmLink.Visible = true;
                    }
                    else
                    {
                        itmLink.Visible = false;
                    }
                }
            }
        }


	    /// <summary>
		///     Keeps the ribbon menus for "Move to List" and "Copy to List" in sync with changes to the list.
		/// </summary>
        /// <param name="sender">...</param>
        /// <param name="e">...</param>
		private void TabbedLists_ViewableListCollectionChanged(object sender, User_Controls.ViewedTabTreeLists.ListCollectionArgs e)
		{
			try
			{
				// Add and Remove change one list's entries and Refresh rebuilds them all; any
				// other action is ignored.
				if (e.Action == CollectionChangeAction.Add)
				{
                    AddNew_MoveCopyBrBtnItm_ToMenus(e.ChangedListID);
				}
				else if (e.Action == CollectionChangeAction.Remove)
				{
                    Remove_MoveCopyBrBtnItm_FromMenus(e.ChangedListID);
				}
				else if (e.Action == CollectionChangeAction.Refresh)
				{
		            // list type could have changed so lets wipe all the existing menus and see what needs to be reinstated
                    Clear_MoveCopyBrBtnItms_FromMenu(ppMnCopyItemsToListChecked.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(brSbItmTripCopyChecked.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(ppMnMoveItemsToListChecked.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(brSbItmTripMoveChecked.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(ppMnTLVcontextCopy.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(brSbItmTripCopyCtx.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(ppMnTLVcontextMove.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(brSbItmTripMoveCtx.ItemLinks);
                    Clear_MoveCopyBrBtnItms_FromMenu(ppMnMoveToTrip.ItemLinks);
                        
                    // Rebuilds from the tabbed view's current set, and each list is placed by its
                    // present type, so a list whose type changed lands in the other group of
                    // menus.
                    int[] allViableListsArray = TabbedLists.GetTotalViewableLists();
                    foreach (int jEachListID in allViableListsArray)
                    {
                        AddNew_MoveCopyBrBtnItm_ToMenus(jEachListID);
                    }
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
			}
		}

	    /// <summary>
        ///     This method checks it's ID key.  The ID key can be -1, or can be a listID
		/// </summary>
        /// <param name="pItemLinks">...</param>
        private static void Clear_MoveCopyBrBtnItms_FromMenu(BarItemLinkCollection pItemLinks)
	    {
            // Links are collected first and removed afterwards, because removing inside the
            // foreach would change the collection being enumerated.
            var itemLinksToCollect = new List<BarItemLink>();
            foreach (BarItemLink itmLink in pItemLinks)
            {
                // Keeps the fixed entries (IDkey -1) and anything that is not exactly
                // CustomBarButtonItem, and removes every list entry.
                if (itmLink.Item.GetType() != typeof(CustomBarButtonItem) || ((CustomBarButtonItem)itmLink.Item).IDkey == -1)
                    continue;

                itemLinksToCollect.Add(itmLink);
            }

            foreach (BarItemLink itmLink in itemLinksToCollect)
            {
                pItemLinks.Remove(itmLink);
            }
	    }

        /// <summary>
        /// All nine menus are searched, which covers both placements AddNew uses, so the caller
        /// need not know the list's type.
        /// </summary>
        private void Remove_MoveCopyBrBtnItm_FromMenus(int pListID)
        {
            FindAndRemove_MoveCopyListBarButtonItem(pListID, ppMnCopyItemsToListChecked.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, ppMnMoveItemsToListChecked.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, ppMnTLVcontextCopy.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, ppMnTLVcontextMove.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, brSbItmTripCopyChecked.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, brSbItmTripMoveChecked.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, brSbItmTripCopyCtx.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, brSbItmTripMoveCtx.ItemLinks);
            FindAndRemove_MoveCopyListBarButtonItem(pListID, ppMnMoveToTrip.ItemLinks);
        }

        /// <summary>
        /// One item is shared through separate links in several menus, so its caption and click
        /// handler are set once, before any link is inserted.
        /// </summary>
        private void AddNew_MoveCopyBrBtnItm_ToMenus(int pListID)
        {
            var brListNew = new CustomBarButtonItem();
            brListNew.IDkey = pListID;
            LifeMgrDataSet.ListRow shopinglist = GlobalDBaccess.gShoppingListTable.FindByListID(pListID);
            // If the list row is not found, nothing is added and the new item is left unused.
            if (shopinglist != null)
            {
                brListNew.Caption = shopinglist.ListName;
                brListNew.ItemClick += moveCopyListBrBtnItm_ItemClick;

                // Recurring lists go to the front of the four trip submenus and the trip popup;
                // other lists go into the four list popups.
                if (shopinglist.ListTypeID == (int)ItemsListTableType.LIST_TYPE_RECURRING)
                {   // ~ Recurring
                    brSbItmTripCopyChecked.ItemLinks.Insert(0, brListNew);  // add to beginning of CheckedList_Move
                    brSbItmTripMoveChecked.ItemLinks.Insert(0, brListNew);  // add to beginning of CheckedList_Copy
                    brSbItmTripCopyCtx.ItemLinks.Insert(0, brListNew);      // add to beginning of CtxList_Move
                    brSbItmTripMoveCtx.ItemLinks.Insert(0, brListNew);      // add to beginning of CtxList_Copy
                    ppMnMoveToTrip.ItemLinks.Insert(0, brListNew);          // add to beginning of Move To List
                }
                else
                {
                    // Insert before "Original Lists" and "List" button - (minus 2)
                    if (ppMnCopyItemsToListChecked.ItemLinks.Count > 1)
                        ppMnCopyItemsToListChecked.ItemLinks.Insert(ppMnCopyItemsToListChecked.ItemLinks.Count - 2, brListNew);

                    // Count - 2 places the entry ahead of the last two fixed entries; for example,
                    // 4 links give index 2. The Count > 1 guard keeps the index from going
                    // negative, so a menu with one link or none gets no entry.
                    if (ppMnMoveItemsToListChecked.ItemLinks.Count > 1)
                        ppMnMoveItemsToListChecked.ItemLinks.Insert(ppMnMoveItemsToListChecked.ItemLinks.Count - 2, brListNew);
                    
                    if (ppMnTLVcontextCopy.ItemLinks.Count > 1)
                        ppMnTLVcontextCopy.ItemLinks.Insert(ppMnTLVcontextCopy.ItemLinks.Count - 2, brListNew);

                    if (ppMnTLVcontextMove.ItemLinks.Count > 1)
                        ppMnTLVcontextMove.ItemLinks.Insert(ppMnTLVcontextMove.ItemLinks.Count - 2, brListNew);
                }
            }
        }

        /// <summary>
        /// Removes only the first matching link in this collection, and the loop breaks before the
        /// removal, so the collection is not changed during enumeration.
        /// </summary>
        private static void FindAndRemove_MoveCopyListBarButtonItem(int pListID, BarItemLinkCollection pItemLinks)
        {
            BarItemLink barItemLinkToRemove = null;
            foreach (BarItemLink itmLink in pItemLinks)
            {
                if (itmLink.Item.GetType() == typeof(CustomBarButtonItem) && ((CustomBarButtonItem)itmLink.Item).IDkey == pListID)
                {
                    barItemLinkToRemove = itmLink;
                    break;
                }
            }
            if (barItemLinkToRemove != null)
            {
                pItemLinks.Remove(barItemLinkToRemove);
            }
        }

        private void InitMainFormTabPagesContextMenu()
		{
			// Controls in the main panel, except those of the excluded tabbed-lists type, and the
			// context-menu controls the tabbed view exposes all route mouse clicks to
			// mainFormCtrl_MouseClick.
			ArrayList al = TreeListViewUtilities.GetControlList_ExcludeTypes(pnlCtrlMainForm.Controls, new Type[] { typeof(UcTabbedLists) });
			foreach(Control eachCtrl in al)
			{
				eachCtrl.MouseClick += mainFormCtrl_MouseClick;
			}

			al = TabbedLists.GetContextMenuControls();
			foreach(Control eachCtrl in al)
			{
				eachCtrl.MouseClick += mainFormCtrl_MouseClick;
			}
		}

		/// <summary>
		/// Handles any processing when the users clicks on a different tabbed list.
		/// </summary>
        /// <param name="sender">...</param>
        /// <param name="e">...</param>
		private void TabbedLists_ViewedTabbedListChanged(object sender, EventArgs e)
		{
			try
			{
				// On the first call there is no previous tree list, so nothing is detached.
				if (CurrentTreeList != null)	// this is not the first time we have done this
				{
                    // Every handler attached below is detached here from the outgoing tree list.
                    // The two blocks must stay in step, or switching back to a tab leaves a
                    // handler attached twice or the old list still driving the form.
                    Disconnect_ConnectTreeList_MultiClickErrors(false);
					TLV_NodeActionManager.AllConcurrentActionsDone -= TLV_NodeManager_AllConcurrentActionsDone;
					TLV_NodeActionManager.AllConcurrentActionsDone -= mNodeManager_AllConcurrentActionsDone_UserAction;

					CurrentTreeList.BeginingUserAction -= UcTLVShoppingList_BeginingUserAction;
					CurrentTreeList.EndingUserAction -= UcTLVShoppingList_EndingUserAction;
					CurrentTreeList.ForceUserActionDone -= UcTLVShoppingList_ForceUserActionDone;
                    CurrentTreeList.TLV_CheckedItemsManager.ItemsCheckedChanged -= TLV_CheckedItemsManager_ItemsCheckedChanged;
					CurrentTreeList.NodeChanged -= treeListView_NodeChanged;
					CurrentTreeList.TLVcellTextModified -= UcTLVShoppingList_TLVcellTextModified;
                    CurrentTreeList.TLV_FocusedNodeManager.FocusedNodeChanged -= TLV_FocusedNodeManager_FocusedNodeChanged;
					CurrentTreeList.AfterUpdate -= UcTLVShoppingList_AfterUpdate;
					CurrentTreeList.HiddenEditor -= treeListView_HiddenEditor;
					CurrentTreeList.rpiBtneDepartment.ButtonClick -= rpiBtneDepartment_ButtonClick;
					CurrentTreeList.rpiCstmPupeList.Closed -= rootNode_Closed;
					CurrentTreeList.rpiCstmPupeBrandType.Closed -= rpiCstmPupeBrandType_Closed;
					CurrentTreeList.rpiCstmPupeUnit.Closed -= rpiCstmPupeUnit_Closed;
					CurrentTreeList.ColumnChanged -= treeListView_ColumnChanged;
					CurrentTreeList.ColumnWidthChanged -= CurrentViewedTreeListControl_ColumnWidthChanged;
					CurrentTreeList.rpiTxeQuantity.KeyDown -= rpiTxeQuantity_KeyDown;
					CurrentTreeList.TreeNodeColumnState_Changed -= CurrentViewedTreeListControl_TreeNodeColumnState_Changed;
                    CurrentTreeList.PpMnuIndicatorColumnContextMenu = null;
					CurrentTreeList.PpMnuNodeContextMenu = null;
				}

				// From here on CurrentTreeList is the newly viewed tree, and every later step
				// reads it.
				CurrentTreeList = TabbedLists.CurrentlyViewedTreeList;

				// This function makes a temporary (NOT permanent) fix to certain TG Main List Buttons 
				// that do not seem to work correctly when the list is double click after being created.  
				// This function is called once while the constructor.
				// However it must also be called here since the list can be replaced after the constructor.
				Disconnect_ConnectTreeList_MultiClickErrors(true);

				// The node action manager is kept in a field because the detach block reads that
				// field, not the tree list, on the next switch.
				TLV_NodeActionManager = CurrentTreeList.TLV_UserNodeActionManagement.NodeActionManager;
				TLV_NodeActionManager.AllConcurrentActionsDone += TLV_NodeManager_AllConcurrentActionsDone;
				TLV_NodeActionManager.AllConcurrentActionsDone += mNodeManager_AllConcurrentActionsDone_UserAction;

				CurrentTreeList.BeginingUserAction += UcTLVShoppingList_BeginingUserAction;
				CurrentTreeList.EndingUserAction += UcTLVShoppingList_EndingUserAction;
				CurrentTreeList.ForceUserActionDone += UcTLVShoppingList_ForceUserActionDone;
                CurrentTreeList.TLV_CheckedItemsManager.ItemsCheckedChanged += TLV_CheckedItemsManager_ItemsCheckedChanged;
				CurrentTreeList.NodeChanged += treeListView_NodeChanged;
				CurrentTreeList.TLVcellTextModified += UcTLVShoppingList_TLVcellTextModified;
				CurrentTreeList.TLV_FocusedNodeManager.FocusedNodeChanged += TLV_FocusedNodeManager_FocusedNodeChanged;
				CurrentTreeList.AfterUpdate += UcTLVShoppingList_AfterUpdate;
				CurrentTreeList.HiddenEditor += treeListView_HiddenEditor;
				CurrentTreeList.rpiBtneDepartment.ButtonClick += rpiBtneDepartment_ButtonClick;
				CurrentTreeList.rpiCstmPupeList.Closed += rootNode_Closed;
				CurrentTreeList.rpiCstmPupeBrandType.Closed += rpiCstmPupeBrandType_Closed;
				CurrentTreeList.rpiCstmPupeUnit.Closed += rpiCstmPupeUnit_Closed;
				CurrentTreeList.ColumnChanged += treeListView_ColumnChanged;
				CurrentTreeList.ColumnWidthChanged += CurrentViewedTreeListControl_ColumnWidthChanged;
				CurrentTreeList.rpiTxeQuantity.KeyDown += rpiTxeQuantity_KeyDown;
				CurrentTreeList.TreeNodeColumnState_Changed += CurrentViewedTreeListControl_TreeNodeColumnState_Changed;
                // These menus are set back to null in the detach block, so a tree list that is no
                // longer viewed stops showing the form's context menus.
                CurrentTreeList.PpMnuIndicatorColumnContextMenu = dbChangeAlert;
                CurrentTreeList.PpMnuNodeContextMenu = ppMnMainFormTLVcontext;
				mUcProductInfoMainFormPane.CustomTreeList = CurrentTreeList;
				cstmAddShopItemsMainForm.CurrentViewedTreeList = CurrentTreeList;
				cstmFindShopItemsCurrentList.TLV_NodeActionManager = TLV_NodeActionManager;

                // we need to remember the: mCurrentlyViewedListID and MoveCopyBrBtnItm... the top 2
				mCurrentlyViewedListID = CurrentTreeList.GetNodeDBID(CurrentTreeList.GetRootNode());

                // Automatic node-visibility handling is paused while the AfterViewedListChanged
                // handlers run, the move-menu filter among them, and is resumed right after.
                mVisibleNodeManager.SuspendAuto_NodeVisibilityManaging = true;
                RaiseAfterViewedListChanged(mCurrentlyViewedListID, true);
                mVisibleNodeManager.SuspendAuto_NodeVisibilityManaging = false;

                // Note: there is no gui here - it's just so the TLV_FocusedNodeManager & TreeNodeColumnState_Changed recognises that a new list has been selected
                //       making sure the currently viewed list, is in fact the focused list is needed for the Original Lists functionality to work correctly.
                CurrentTreeList.TLV_FocusedNodeManager.FireFocusedNodeChanged(null, CurrentTreeList.FocusedNode); // forces setting corrent value in GlobalDBaccess.FocusedListNodeTag

                // Recalculates the checked nodes of the new tree and fires the change, so controls
                // that follow checked items reflect this list rather than the previous one.
                CurrentTreeList.TLV_CheckedItemsManager.FireItemsCheckedChanged(CurrentTreeList.TLV_CheckedItemsManager.ReCalculate_AllCheckedNodes());

				Set_Label_StrikeOut();

				// this will enable/disable the expand/collapse buttons
				Determine_RibbonBar_ExpandCollapseButtonsEnabled();
                // this will remove "Remove from list" and Move to list if not a recurring list
                PopupMenuListTLV_Calc_ForRecurringList();

                RibbonBarCheckedItems_Calc_ForRecurringList();

                // Also run from SizeChanged below, so the width is reapplied after both a tab
                // switch and a resize.
                Set_TreeListControlWidth();
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
			}
		}

        /// <summary>
        /// Sets the same width between the ListMgr treelist and the ShopMgr treelist.
        /// </summary>
        /// <param name="sender">...</param>
        /// <param name="e">...</param>
		private void TabbedLists_SizeChanged(object sender, EventArgs e)
		{
		    Set_TreeListControlWidth();
		}
	}
}
