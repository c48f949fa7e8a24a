using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using LifeMgrDataSet = ShopMgr.LifeMgrDataSet;
using ShopMgr.DB;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.User_Prompts;
using ShopMgr.Custom_Controls;
using ShopMgr.Managers;


namespace ShopMgr
{
    /// <summary>
    /// Main form for the ShopMgr program
    /// </summary>
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        #region Methods change seller


        /// <summary>
        /// Changes or adds seller on selected item(s) or for special tree node.
        /// </summary>
        public void ChangeOrEditSeller(TreeListNode pClickedNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ChangeSeller'");
            try
            {
                TreeListNode[] nodesToChange;
                if (pClickedNode == null)
                {
                    // A null node means the checked items anywhere in the tree are changed.
                    nodesToChange = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, 5);
                }
                else
                {
                    // A clicked node limits the change to that node and what the search returns
                    // under it.
                    nodesToChange = CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, 5);
                }

                // OK we can start changing seller now
                int selectedSellerID = -1;
                bool isSpecialSellerNode = false;
                // An empty result with a clicked node means the clicked node is itself a seller
                // node with no items to change. The method then edits the seller on the viewed
                // list instead of on items, and isSpecialSellerNode drives every later branch.
                if (nodesToChange.Length == 0)
                {
                    isSpecialSellerNode = true;
                    // User has chosen a special seller node to assign a new seller
                    TreeList_NodeTag tag = (TreeList_NodeTag)pClickedNode.Tag;
                    // This test is only necessary should the method be modified to allow other pClickedNodes other than seller
                    if (tag.TableType == Global.TableType.SELLER)
                    {
                        selectedSellerID = tag.ID;
                    }
                }

                using (FmSelectSeller frmSellerSelect = new FmSelectSeller())
                {
                    bool sellersDiffer = false;
                    if (selectedSellerID == -1)
                    {
                        // When no seller node was clicked, the dialog opens with the seller of the
                        // first node found. With several items selected, the other items' sellers
                        // are only checked for whether they differ from it.
                        LifeMgrDataSet.ShoppingItemRow shoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(((TreeList_NodeTag)nodesToChange[0].Tag).ID);
                        selectedSellerID = shoppingItemRow.SellerID;
                        foreach (TreeListNode node in nodesToChange)
                        {
                            if (GlobalDBaccess.gShoppingItemTable.FindByItemID(((TreeList_NodeTag)node.Tag).ID).SellerID != selectedSellerID) { sellersDiffer = true; }
                        }
                    }
                    frmSellerSelect.SellerID = selectedSellerID;
                    // We do this to turn off list TreeLists active state display
                    // otherwise the selected shopping item node and seller node
                    // of the list may be highlighted in two separate colors
                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult dlgResult = frmSellerSelect.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);

                    int newSellerID = -1;
                    // A cancel, or picking the seller already shown when all items share it,
                    // changes nothing and leaves newSellerID at -1.
                    if ((dlgResult == DialogResult.OK) && ((frmSellerSelect.SellerID != selectedSellerID) || sellersDiffer))
                    {
                        newSellerID = frmSellerSelect.SellerID;

                        if (isSpecialSellerNode)
                        {
                            // The new seller is added before the old one is removed. The old
                            // seller is only removed, and its node only replaced, when the add
                            // returns a row. If the add returns null, the list keeps its current
                            // seller.
                            LifeMgrDataSet.SellerRow newSellerRow = ListMgr.AddSeller(mCurrentlyViewedListID, newSellerID);
                            if (newSellerRow != null)
                            {
                                ListMgr.RemoveSeller(mCurrentlyViewedListID, selectedSellerID);

                                CurrentTreeList.Remove_SellerNode_TreeNode(pClickedNode);
                                CurrentTreeList.Add_TreeListView_SpecialSeller(newSellerRow);
                            }
                        }
                        else
                        {
                            if (nodesToChange.Length > 0)
                            {
                                // Add all the IDs of nodes to edit, and each item's seller before the change
                                List<int> itemDBIDsToChange = new List<int>();
                                int[] previousSellerIDs = new int[nodesToChange.Length];
                                for (int i = 0; i < nodesToChange.Length; i++)
                                {
                                    itemDBIDsToChange.Add(((TreeList_NodeTag)nodesToChange[i].Tag).ID);
                                    previousSellerIDs[i] = GlobalDBaccess.gShoppingItemTable.FindByItemID(itemDBIDsToChange[i]).SellerID;
                                }
                                UpdateItemsToNewSeller(itemDBIDsToChange, newSellerID, nodesToChange);

                                // Each item's previous seller is passed so the action records the
                                // seller that was replaced on that item.
                                TLV_NodeActionManager.EndAction(nodesToChange, UserNodeActionManagement.UserActions.ITEM_CHANGED_SELLER, previousSellerIDs);
                            }
                        }
                    }

                    // This runs even when the dialog was cancelled or the seller was unchanged. In
                    // that case newSellerID is still -1, so the unchanged seller is the one
                    // re-selected.
                    if (isSpecialSellerNode)
                    {
                        int nodeToSelectID;
                        if (newSellerID == -1)
                        {
                            nodeToSelectID = selectedSellerID;
                        }
                        else
                        {
                            nodeToSelectID = newSellerID;
                        }
                        // LoadList rebuilds the tree, so pClickedNode no longer refers to a
                        // displayed node. The node to focus must be found again by seller ID.
                        LoadList(CurrentList.ListID);
                        // Find the new node for selection
                        TreeListNode[] newSpecialSellerNodes = CurrentTreeList.Find_TreeNodes(CurrentTreeList.RootNodes[0], nodeToSelectID, 4);
                        // The first node found with the seller ID is focused.
                        CurrentTreeList.FocusedNode = newSpecialSellerNodes[0];
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Updates one or more items of a list to new seller.
        /// </summary>
        /// <param name="shoppingItemDBIDs">Shopping item ID key(s).</param>
        /// <param name="newSellerId">New seller ID key.</param>
        /// <param name="shoppingItemNodes">The shopping item tree nodes selected to update.</param>
        private void UpdateItemsToNewSeller(List<int> shoppingItemDBIDs, int newSellerId, TreeListNode[] shoppingItemNodes)
        {
            // Update list of item(s) in tables
            for (int i = 0; i < shoppingItemDBIDs.Count; i++)
            {
                LifeMgrDataSet.ShoppingItemRow shoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDs[i]);
                shoppingItemRow.BeginEdit();
                shoppingItemRow.SellerID = newSellerId;
                // A failed save ends the method. Rows updated before it keep the new seller, and
                // neither the view table nor the tree is refreshed.
                if (!shoppingItemRow.EndEdit_UpdateDB()) { return; }
            }

            // The refill must follow the row updates. The nodes rebuilt below are looked up in
            // this view table by item ID.
            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

            // This action is closed by the caller's EndAction with ITEM_CHANGED_SELLER.
            TLV_NodeActionManager.BeginAction();
            // Update individual tree nodes only wasting any unecessary re-drawing
            CurrentTreeList.BeginUpdate();
            for (int i = 0; i < shoppingItemNodes.Length; i++)
            {
                // Each node is removed and rebuilt from the refreshed view row rather than edited
                // in place. Its Tag is still readable after removal because the node object is
                // held in the array.
                CurrentTreeList.Remove_ShoppingItem_TreeNode(shoppingItemNodes[i]);

                TreeList_NodeTag tag = (TreeList_NodeTag)shoppingItemNodes[i].Tag;

                LifeMgrDataSet.ShoppingItemViewRow shoppingItemView = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(tag.ID);
                CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(shoppingItemView, false, false);
            }
            CurrentTreeList.EndUpdate();
        }
        #endregion



        #region Methods move/copy and misc

        /// <summary>
        /// Move shopping item(s) to original lists.
        /// </summary>
        private void brBtnItmOriginalLists_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveTo_OriginalLists(null);
        }
        /// <summary>
        /// Move shopping item(s) to original lists.
        /// </summary>
        private void brBtnItmOriginalListsCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveTo_OriginalLists(CurrentTreeList.FocusedNode);
        }


        /// <summary>
        /// User clicks ok on checked nodes dropdown menu, or trip dropdown menu.
        /// </summary>
        private void moveCopyListBrBtnItm_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // One handler serves several menus. The menu that owns the clicked link decides
                // between copy and move, and between checked items and the focused node. IDkey on
                // the clicked item is the destination list ID.
                if (ppMnCopyItemsToListChecked.ItemLinks.Contains(e.Link) || brSbItmTripCopyChecked.ItemLinks.Contains(e.Link))
                {
                    CopyTo_List(null, ((CustomBarButtonItem)e.Item).IDkey);
                }
                else if (ppMnMoveItemsToListChecked.ItemLinks.Contains(e.Link) || brSbItmTripMoveChecked.ItemLinks.Contains(e.Link))
                {
                    MoveTo_List((TreeListNode)null, ((CustomBarButtonItem)e.Item).IDkey);
                }
                else if (ppMnTLVcontextCopy.ItemLinks.Contains(e.Link) || brSbItmTripCopyCtx.ItemLinks.Contains(e.Link))
                {
                    CopyTo_List(CurrentTreeList.FocusedNode, ((CustomBarButtonItem)e.Item).IDkey);
                }
                else if (ppMnTLVcontextMove.ItemLinks.Contains(e.Link) || brSbItmTripMoveCtx.ItemLinks.Contains(e.Link))
                {
                    MoveTo_List(CurrentTreeList.FocusedNode, ((CustomBarButtonItem)e.Item).IDkey);
                }
                else if (ppMnMoveToTrip.ItemLinks.Contains(e.Link))
                {
                    // Items on a recurring list are copied to the trip so that they stay on the
                    // recurring list. Items on other lists are moved.
                    if (GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID).Recurring)
                    {
                        CopiedTo_Trip_NoPrompt(((CustomBarButtonItem)e.Item).IDkey, null);
                    }
                    else
                    {
                        MoveTo_Trip_NoPrompt(((CustomBarButtonItem)e.Item).IDkey);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// User clicks copy to other list on checked nodes.
        /// </summary>
        private void brBtnItmCopyToOther_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (ppMnCopyItemsToListChecked.ItemLinks.Contains(e.Link))
            {
                // A list ID of -1 makes the dialog ask for the destination at once.
                CopyTo_List(null, -1);
            }
            else if (ppMnMoveItemsToListChecked.ItemLinks.Contains(e.Link))
            {
                MoveTo_List((TreeListNode)null, -1);
            }
        }

        /// <summary>
        /// User clicks 'Move/Copy' to other lists.
        /// </summary>
        private void brBtnItmCopyToOtherCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmCopyToOtherCtx_ItemClick'");
            try
            {
                TreeListNode contextClickedNode = CurrentTreeList.FocusedNode;
                if (contextClickedNode == null)
                {
                    // With no focused node there is nothing to copy, so the action is logged and
                    // skipped.
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmCopyToOtherCtx_ItemClick').");
                    return;
                }
                CopyTo_List(contextClickedNode, -1);

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// User clicks 'Move/Copy' to other lists.
        /// </summary>
        private void brBtnItmMoveToOtherCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmMoveToOtherCtx_ItemClick'");
            try
            {
                TreeListNode contextClickedNode = CurrentTreeList.FocusedNode;
                if (contextClickedNode == null)
                {
                    // With no focused node there is nothing to move, so the action is logged and
                    // skipped.
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmMoveToOtherCtx_ItemClick').");
                    return;
                }
                MoveTo_List(contextClickedNode, -1);

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Copy selected item(s) to another list.
        /// </summary>
        /// <param name="pClickedNode">Null if selected checked nodes or tree node if user selected node using mouse</param>
        /// <param name="pListID">List dbID of list to copy selected items to, -1 means user selects via prompt</param>
        public void CopyTo_List(TreeListNode pClickedNode, int pListID)
        {
            try
            {
                TreeListNode[] nodesToCopy;
                List<int> shoppingItemDBIDsToCopy;

                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out nodesToCopy, out shoppingItemDBIDsToCopy))
                    return;

                // A null clicked node means the checked items are being copied, so their check
                // state is cleared afterwards.
                CopyItemsToList((pClickedNode == null), pListID, nodesToCopy, shoppingItemDBIDsToCopy);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Copies shopping item(s) to other shopping list.
        /// </summary>
        /// <param name="pCheckedNodes">True if copying checked shoppping items.</param>
        /// <param name="pNewListID">The list ID of list to copy shopping item(s) to.</param>
        /// <param name="nodesToCopy">Tree node(s) of shopping item(s) to be copied.</param>
        /// <param name="shoppingItemDBIDsToCopy">Shopping item DB ID(s) of shopping item(s) to be copied.</param>
        private void CopyItemsToList(bool pCheckedNodes, int pNewListID, TreeListNode[] nodesToCopy, List<int> shoppingItemDBIDsToCopy)
        {
            try
            {
                using (FmCopyMoveToList frmCopyMoveToList = new FmCopyMoveToList())
                {
                    frmCopyMoveToList.ShoppingListID = pNewListID;
                    frmCopyMoveToList.Text = "Copy Shopping Items";
                    frmCopyMoveToList.MoveOrCopy = FmCopyMoveToList.MoveOrCopyEnum.COPY;
                    frmCopyMoveToList.CurrentListID = mCurrentlyViewedListID;

                    // Without a given destination, the dialog asks for one as soon as it opens.
                    if (pNewListID == -1) { frmCopyMoveToList.ImmediatePopup = true; }

                    // We do this to turn off list TreeLists active state display
                    // otherwise the selected shopping item node and destination list
                    // of the list may be highlighted in two separate colors
                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult dlgResult = frmCopyMoveToList.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);

                    // This is read before the destination tab may be opened further down, so it
                    // holds the list the items are being copied from.
                    LifeMgrDataSet.ListRow sourceList = CurrentList;
                    if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
                    {
                        LifeMgrDataSet.ListRow shoppingListRow = GlobalDBaccess.gShoppingListTable.FindByListID(frmCopyMoveToList.ShoppingListID);
                        // Copies are classified by destination type only, so the source type
                        // passed here has no effect.
                        UserNodeActionManagement.UserActions userAction = MoveCopyItems_DetermineUserAction(frmCopyMoveToList.ShoppingListID, sourceList.ListTypeID, shoppingListRow.ListTypeID, true);

                        if (dlgResult == DialogResult.Yes)
                        {
                            // User opted to open the list of the copied item(s)

                            // Check to see if tabbed list is already open, if so do nothing
                            if (!TabbedLists.Check_ListOpenInTab(shoppingListRow.ListID))
                            {
                                TabbedLists.ShowList(shoppingListRow.ListID, false);
                            }
                        }

                        List<int> newShoppingItemDBIDs = new List<int>(shoppingItemDBIDsToCopy.Count);
                        List<TreeListNode> visitedListNodes = new List<TreeListNode>(nodesToCopy.Length);
                        TLV_NodeActionManager.BeginAction();
                        // Begin to add tree nodes
                        CurrentTreeList.BeginUpdate();
                        for (int i = 0; i < shoppingItemDBIDsToCopy.Count; i++)
                        {
                            LifeMgrDataSet.ShoppingItemRow origShoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToCopy[i]);
                            LifeMgrDataSet.ShoppingItemRow newShoppingItemRow = GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
                            // The clone also copies ItemID and every status column, so the
                            // following lines reset the identity and status fields. This makes the
                            // copy start as an unpurchased, unreturned, undeleted item.
                            newShoppingItemRow.ItemArray = (object[])origShoppingItemRow.ItemArray.Clone();

                            // Use this to key ShoppingItemView table and tree list node creation
                            newShoppingItemRow.ItemID = -1;

                            newShoppingItemRow.ReturnItem = false;
                            newShoppingItemRow.Deleted = false;
                            newShoppingItemRow.SetReturnedDateNull();
                            newShoppingItemRow.SetPurchasedDateNull();
                            // This runs after the clone so that the destination list or trip
                            // overrides the values copied from the original.
                            MoveCopyItems_AssignListTrip(frmCopyMoveToList.ShoppingListID, sourceList.ListTypeID, shoppingListRow.ListTypeID, newShoppingItemRow);

                            if (GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(newShoppingItemRow))
                            {
                                // ItemID is read after the insert, so it is the value the insert
                                // leaves on the row. Only successful inserts are recorded, and
                                // nodesToCopy[i] pairs with shoppingItemDBIDsToCopy[i]. The two
                                // collections must therefore stay in the same order.
                                newShoppingItemDBIDs.Add(newShoppingItemRow.ItemID);
                                // Save visisted list node so we can go back to origin list node after "Move/Copy" to list complete
                                visitedListNodes.Add(nodesToCopy[i]);

                                // This is called once per successful copy. Calls after the first
                                // find the checked state already cleared.
                                if (pCheckedNodes)
                                {
                                    // User is copying checked nodes
                                    Clear_CheckedNodes_State();
                                }
                            }
                        }
                        // The view table must be refilled after all inserts and before any node is
                        // built. Nodes are built from ShoppingItemViewRow, which is only found
                        // after the refill.
                        GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                        // We must fill the 'ShoppingItemView' table and then find the appropriate ShoppingItemViewRow record from the DB
                        // to add the tree node, simply 'cause using the 'newShoppingItemRow' creates errors in assinging template data
                        // because the properties of ShoppingItemViewRow and ShoppingItemRow are different
                        foreach (int newShoppingItemID in newShoppingItemDBIDs)
                        {
                            // New nodes are only added when the copy target is the list on screen.
                            // Copies into other lists appear once that list's tree is shown.
                            if (frmCopyMoveToList.ShoppingListID == mCurrentlyViewedListID)
                            {
                                LifeMgrDataSet.ShoppingItemViewRow shoppingItemView = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(newShoppingItemID);
                                CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(shoppingItemView, false, false);
                            }
                        }
                        CurrentTreeList.EndUpdate();

                        TLV_NodeActionManager.EndAction(visitedListNodes.ToArray(), userAction, newShoppingItemDBIDs);


                        // Open up the list with one new item
                        if (dlgResult == DialogResult.Yes)
                        {
                            TabbedLists.Set_VisibleTabTreeList(shoppingListRow.ListID);
                            // Only the first new item is focused, even when several were copied.
                            TreeListNode[] nodesToFind = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), newShoppingItemDBIDs[0], 5);
                            if (nodesToFind.Length > 0)
                            {
                                CurrentTreeList.Focus_TreeNode_CenterInControl(nodesToFind[0]);
                            }
                            else
                            {
                                Log.LogError("Error!  After user copied a shopping item(s) and switched to the list of the item, the node cannot be located now!");
                            }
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
        /// Assigns list to shopping item row.
        /// </summary>
        /// <param name="pCurrentListTypeID">The original list type id.</param>
        /// <param name="pNewListTypeID">The new list type id.</param>
        /// <param name="pShoppingItem">The shopping item.</param>
        private static void MoveCopyItems_AssignListTrip(int pNewListID, int pCurrentListTypeID, int pNewListTypeID, LifeMgrDataSet.ShoppingItemRow pShoppingItem)
        {
            try
            {
                // The list and trip fields are set by source and destination type. A type 2 source
                // with a type 2 destination changes only ShoppingTripID. A type 2 source with
                // another destination type sets ShoppingTripID to 1 and ShoppingListID to the
                // destination. Any other source with a type 2 destination sets only
                // ShoppingTripID. Any other source with another destination type sets only
                // ShoppingListID. For example, moving from a type 2 view into list 9 leaves
                // ShoppingTripID 1 and ShoppingListID 9.
                if (pCurrentListTypeID == 2)
                {
                    // current list type = 2

                    if (pNewListTypeID == 2)
                    {
                        // list type = 2
                        pShoppingItem.ShoppingTripID = pNewListID;
                    }
                    else
                    {
                        // list type = 1
                        pShoppingItem.ShoppingTripID = 1;
                        pShoppingItem.ShoppingListID = pNewListID;
                    }
                }
                else
                {
                    // current list type = 1;
                    if (pNewListTypeID == 2)
                    {
                        // list type = 2
                        pShoppingItem.ShoppingTripID = pNewListID;
                    }
                    else
                    {
                        // list type = 1
                        pShoppingItem.ShoppingListID = pNewListID;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Determines the user action (move/copy, into list, into trip, into regular list etc.)
        /// </summary>
        /// <param name="pNewListID">The shopping list ID or trip ID user is directing actions into.</param>
        /// <param name="pCurrentListTypeID">The current type (regular list or trip) user is viewing.</param>
        /// <param name="pNewListTypeID">The new type (regualar list or trip) user is directing actions into.</param>
        /// <param name="pCopyingItems">True if user is copying items, false if user is moving items.</param>
        private UserNodeActionManagement.UserActions MoveCopyItems_DetermineUserAction(int pNewListID, int pCurrentListTypeID, int pNewListTypeID, bool pCopyingItems)
        {
            try
            {
                if (pCopyingItems)
                {
                    // User is copying items from one list to another
                    if (pNewListTypeID == 2)
                    {
                        // user is copying into a trip
                        return UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP;
                    }
                    else
                    {
                        // user is copying into a regular list
                        return UserNodeActionManagement.UserActions.ITEM_COPIEDTO_LIST;
                    }
                }
                else
                {
                    // Otherwise user is moving items from one list to another
                    UserNodeActionManagement.UserActions userAction;
                    // For moves, the pair of source and destination types selects one of four
                    // actions. For example, a type 2 source with a type 2 destination is a trip
                    // change.
                    if (pCurrentListTypeID == 2)
                    {
                        // user is currently viewing a trip and is moving items out of it
                        if (pNewListTypeID == 2)
                        {
                            // User is moving items from a trip to another trip (just a simple trip change)
                            userAction = UserNodeActionManagement.UserActions.ITEM_CHANGED_TRIP;
                        }
                        else
                        {
                            // user is moving items from a trip to a list
                            userAction = UserNodeActionManagement.UserActions.ITEM_MOVEDTO_LIST;
                        }
                    }
                    else
                    {
                        // user is currently viewing a list and decides to move items out the list
                        if (pNewListTypeID == 2)
                        {
                            // User is moving items from a list to a trip
                            userAction = UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP;
                        }
                        else
                        {
                            // user is moving items from a list type to another list type
                            userAction = UserNodeActionManagement.UserActions.ITEM_CHANGED_LIST;
                        }
                    }
                    return userAction;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                // On failure the action is recorded as NOT_DEFINED rather than stopping the
                // caller.
                return UserNodeActionManagement.UserActions.NOT_DEFINED;
            }
        }

        /// <summary>
        /// Move check/selected item(s) to another list.
        /// </summary>
        /// <param name="pClickedNode">Null if selected checked nodes or tree node if user selected node using mouse</param>
        /// <param name="pListID">List dbID of list to move selected items to, -1 means user selects via prompt</param>
        public void MoveTo_List(TreeListNode pClickedNode, int pListID)
        {
            try
            {
                TreeListNode[] nodesToMove;
                List<int> shoppingItemDBIDsToMove;
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out nodesToMove, out shoppingItemDBIDsToMove))
                    return;

                // A null clicked node means the checked items are being moved. The dialog here
                // offers all lists, not only trips.
                MoveItemsToList(pListID, nodesToMove, shoppingItemDBIDsToMove, (pClickedNode == null), false);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Move check/selected item(s) to another list.
        /// </summary>
        /// <param name="pClickedNode">Null if selected checked nodes or tree node if user selected node using mouse</param>
        /// <param name="pListID">List dbID of list to move selected items to, -1 means user selects via prompt</param>
        /// <param name="pOnlyShowTrips">True if selection prompts a list of trips to select from.</param>
        public void MoveTo_List(TreeListNode pClickedNode, int pListID, bool pOnlyShowTrips)
        {
            try
            {
                TreeListNode[] nodesToMove;
                List<int> shoppingItemDBIDsToMove;
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out nodesToMove, out shoppingItemDBIDsToMove))
                    return;

                MoveItemsToList(pListID, nodesToMove, shoppingItemDBIDsToMove, (pClickedNode == null), pOnlyShowTrips);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Copies items to a recurring trip.
        /// </summary>
        /// <param name="pListID">The list dbID of recurring trip to copy selected items to.</param>
        /// <param name="pClickedNode">The context clicked node.</param>
        /// <returns>True if succeeded or false if any problems in actions.</returns>
        private bool CopiedTo_Trip_NoPrompt(int pListID, TreeListNode pClickedNode)
        {
            try
            {
                TreeListNode[] nodesToCopy;
                List<int> shoppingItemDBIDsToCopy;
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out nodesToCopy, out shoppingItemDBIDsToCopy))
                    return false;

                LifeMgrDataSet.ListRow recurringTripListRow = GlobalDBaccess.gShoppingListTable.FindByListID(pListID);

                // The trip's tab is opened before the copies are written, if it is not already
                // viewable.
                List<int> viewableLists = new List<int>(TabbedLists.GetTotalViewableLists());
                if (!viewableLists.Contains(recurringTripListRow.ListID))
                {
                    // Open tabbed list if it's not already open
                    TabbedLists.ShowList(recurringTripListRow.ListID, false);
                }

                List<TreeListNode> totalVisitedListNodes = new List<TreeListNode>(nodesToCopy.Length);
                List<int> newShoppingItemDBIDs = new List<int>(nodesToCopy.Length);
                TLV_NodeActionManager.BeginAction();
                // Begin to add tree nodes
                CurrentTreeList.BeginUpdate();
                for (int i = 0; i < shoppingItemDBIDsToCopy.Count; i++)
                {
                    LifeMgrDataSet.ShoppingItemRow origItemView = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToCopy[i]);
                    LifeMgrDataSet.ShoppingItemRow newShoppingItemRow = GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
                    newShoppingItemRow.ItemArray = (object[])origItemView.ItemArray.Clone();
                    newShoppingItemRow.ItemID = -1;
                    newShoppingItemRow.SetReturnedDateNull();
                    newShoppingItemRow.SetPurchasedDateNull();
                    newShoppingItemRow.ReturnItem = false;
                    newShoppingItemRow.Deleted = false;
                    // Only the trip link is set. ShoppingListID stays as cloned, so each copy
                    // keeps the original item's list.
                    newShoppingItemRow.ShoppingTripID = pListID;
                    if (GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(newShoppingItemRow))
                    {
                        // Save visited nodes by id so we can go back to original list node automatically after user has completed moving items to the trip
                        totalVisitedListNodes.Add(nodesToCopy[i]);
                        newShoppingItemDBIDs.Add(newShoppingItemRow.ItemID);

                        if (pClickedNode == null) { Clear_CheckedNodes_State(); }
                    }
                }
                // The view table is refilled, but no nodes are added here. The copies are shown
                // when the trip list is made visible.
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                CurrentTreeList.EndUpdate();
                // The visited nodes are the source nodes of successful copies only, and the
                // copies' IDs let undoing the action delete them.
                TLV_NodeActionManager.EndAction(totalVisitedListNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP, newShoppingItemDBIDs);

                FindOr_MakeVisible_List(pListID);
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }




        /// <summary>
        /// Moves the checked items of the viewed list onto the given trip without a prompt. Returns
        /// false if nothing is selected, the recurring check refuses, or a save fails.
        /// </summary>
        private bool MoveTo_Trip_NoPrompt(int pListID)
        {
            try
            {
                TreeListNode[] nodesToMove;
                List<int> shoppingItemDBIDsToMove;
                if (!MoveCopy_GetShoppingItemIDs(null, out nodesToMove, out shoppingItemDBIDsToMove))
                    return false;

                LifeMgrDataSet.ListRow recurringTripListRow = GlobalDBaccess.gShoppingListTable.FindByListID(pListID);
                // One of the items selected (copied from trip) is already active on the selected recurring trip, do not duplicate
                // user is trying to hook up items to the trip that are already hooked up!
                if (!CanMoveItems_ToRecurringList(shoppingItemDBIDsToMove, recurringTripListRow.ListID))
                {
                    return false;
                }

                List<int> viewableLists = new List<int>(TabbedLists.GetTotalViewableLists());
                if (!viewableLists.Contains(recurringTripListRow.ListID))
                {
                    // Open tabbed list if it's not already open
                    TabbedLists.ShowList(recurringTripListRow.ListID, false);
                }

                for (int i = 0; i < shoppingItemDBIDsToMove.Count; i++)
                {
                    LifeMgrDataSet.ShoppingItemRow shoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToMove[i]);
                    shoppingItemRow.BeginEdit();
                    shoppingItemRow.ShoppingTripID = pListID;
                    // A failed save stops the move. Items saved earlier stay on the trip, while
                    // their nodes remain in the viewed tree.
                    if (!shoppingItemRow.EndEdit_UpdateDB()) { return false; }
                }
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                TLV_NodeActionManager.BeginAction();
                CurrentTreeList.BeginUpdate();
                foreach (TreeListNode node in nodesToMove)
                {
                    CurrentTreeList.Remove_ShoppingItem_TreeNode(node);
                }
                // This path always works on checked nodes because it passes null above, so the
                // check state is always cleared.
                Clear_CheckedNodes_State();
                CurrentTreeList.EndUpdate();
                TLV_NodeActionManager.EndAction(nodesToMove, UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP, mCurrentlyViewedListID);

                FindOr_MakeVisible_List(pListID);
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Moves shopping item(s) to another usual shopping list
        /// </summary>
        /// <param name="pNewListID">The shopping list ID to move shopping item(s) to, the shopping items in question as what are highlighted in the tree list view.</param>
        /// <param name="pCheckedNodes">True if moving checked shopping item(s).</param>
        /// <param name="nodesToMove">Tree node(s) of shopping item(s) to be moved.</param>
        /// <param name="shoppingItemDBIDsToMove">Shopping item DB ID(s) of shopping item(s) to be moved.</param>
        private void MoveItemsToList(int pNewListID, TreeListNode[] nodesToMove, List<int> shoppingItemDBIDsToMove, bool pCheckedNodes, bool pOnlyShowTrips)
        {
            try
            {
                using (FmCopyMoveToList frmCopyMoveToList = new FmCopyMoveToList())
                {
                    frmCopyMoveToList.ShoppingListID = pNewListID;
                    frmCopyMoveToList.Text = "Move Shopping Items";
                    frmCopyMoveToList.MoveOrCopy = FmCopyMoveToList.MoveOrCopyEnum.MOVE;
                    frmCopyMoveToList.CurrentListID = mCurrentlyViewedListID;
                    frmCopyMoveToList.OnlyShowTrips = pOnlyShowTrips;

                    // Without a given destination, the dialog asks for one as soon as it opens.
                    if (pNewListID == -1) { frmCopyMoveToList.ImmediatePopup = true; }

                    // We do this to turn off list TreeLists active state display
                    // otherwise the selected shopping item node and destination list
                    // of the list may be highlighted in two separate colors
                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult dlgResult = frmCopyMoveToList.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);

                    LifeMgrDataSet.ListRow sourceList = CurrentList;
                    if (dlgResult == DialogResult.OK || dlgResult == DialogResult.Yes)
                    {
                        LifeMgrDataSet.ListRow shoppingListRow = GlobalDBaccess.gShoppingListTable.FindByListID(frmCopyMoveToList.ShoppingListID);
                        // For moves, both the source and destination types decide the recorded
                        // action.
                        UserNodeActionManagement.UserActions userAction = MoveCopyItems_DetermineUserAction(frmCopyMoveToList.ShoppingListID, Global.MainForm.CurrentList.ListTypeID, shoppingListRow.ListTypeID, false);

                        // One of the items selected (copied from trip) is already active on the selected recurring trip, do not duplicate
                        // user is trying to hook up items to the trip that are already hooked up!
                        if (!CanMoveItems_ToRecurringList(shoppingItemDBIDsToMove, shoppingListRow.ListID))
                        {
                            return;
                        }
                        if (dlgResult == DialogResult.Yes)
                        {
                            // User opted to open the list of the copied item(s)

                            // Check to see if tabbed list is already open, if so do nothing
                            if (!TabbedLists.Check_ListOpenInTab(shoppingListRow.ListID))
                            {
                                TabbedLists.ShowList(shoppingListRow.ListID, false);
                            }
                        }

                        // Choosing the list already being viewed leaves all rows and nodes as they
                        // are. If Yes was chosen, the tab may still have been opened above.
                        if (frmCopyMoveToList.ShoppingListID != mCurrentlyViewedListID)
                        {
                            for (int i = 0; i < shoppingItemDBIDsToMove.Count; i++)
                            {
                                LifeMgrDataSet.ShoppingItemRow movedShoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToMove[i]);
                                movedShoppingItemRow.BeginEdit();
                                MoveCopyItems_AssignListTrip(frmCopyMoveToList.ShoppingListID, sourceList.ListTypeID, shoppingListRow.ListTypeID, movedShoppingItemRow);

                                // Only a move from a type 2 source to a destination of another
                                // type clears Deleted. Moves in other directions keep the flag
                                // from the row.
                                if (sourceList.ListTypeID == 2 && shoppingListRow.ListTypeID != 2)
                                {
                                    // Make sure to clear 'deleted' flag if moving item from a trip to a list
                                    movedShoppingItemRow.Deleted = false;
                                }

                                // A failed save stops here. Items saved earlier in the loop keep
                                // their new list or trip while their old nodes are still shown.
                                if (!movedShoppingItemRow.EndEdit_UpdateDB()) { return; }
                            }
                            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                            TLV_NodeActionManager.BeginAction();
                            // Begin to add tree nodes
                            CurrentTreeList.BeginUpdate();
                            // Only need to delete old nodes since these are no longer appropriate
                            foreach (TreeListNode node in nodesToMove)
                            {
                                CurrentTreeList.Remove_ShoppingItem_TreeNode(node);
                            }
                            if (pCheckedNodes) { Clear_CheckedNodes_State(); }
                            CurrentTreeList.EndUpdate();
                            TLV_NodeActionManager.EndAction(nodesToMove, userAction, mCurrentlyViewedListID);

                            // Open up the list with one new item
                            if (dlgResult == DialogResult.Yes)
                            {
                                TabbedLists.Set_VisibleTabTreeList(shoppingListRow.ListID);
                                // A move keeps each item's ID, so the first moved ID also finds
                                // the item in the destination tree.
                                TreeListNode[] nodesToFind = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), shoppingItemDBIDsToMove[0], 5);
                                if (nodesToFind.Length > 0)
                                {
                                    CurrentTreeList.Focus_TreeNode_CenterInControl(nodesToFind[0]);
                                }
                                else
                                {
                                    Log.LogError("Error!  After user changed a shopping item(s) list and switched to the list of the item, the node cannot be located now!");
                                }
                            }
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
        /// Moves shopping item(s) to another shopping list.
        /// </summary>
        /// <param name="pClickedNode">Null if selected checked nodes or tree node if user selected node using mouse</param>
        public void MoveTo_OriginalLists(TreeListNode pClickedNode)
        {
            try
            {
                TreeListNode[] nodesToMove;
                List<int> shoppingItemDBIDsToMove;
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out nodesToMove, out shoppingItemDBIDsToMove))
                    return;

                for (int i = 0; i < shoppingItemDBIDsToMove.Count; i++)
                {
                    LifeMgrDataSet.ShoppingItemRow itemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToMove[i]);
                    // Every item is checked before any row is written. A single returning,
                    // purchased or returned item whose ShoppingListID points at a recurring list
                    // cancels the whole action, and nothing is saved.
                    if (GlobalDBaccess.gShoppingListTable.FindByListID(itemRow.ShoppingListID).Recurring)
                    {
                        if (itemRow.ReturnItem || itemRow.IsShoppingItemPurchased() || itemRow.IsShoppingItemReturned())
                        {
                            XtraMessageBox.Show("You cannot move returning/returned/purchased items to a 'recurring list'", "Cannot complete action", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                for (int i = 0; i < shoppingItemDBIDsToMove.Count; i++)
                {
                    LifeMgrDataSet.ShoppingItemRow shoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(shoppingItemDBIDsToMove[i]);
                    shoppingItemRow.BeginEdit();
                    // Only the trip link is reset to 1, the same value the type 2 to list branch
                    // of MoveCopyItems_AssignListTrip writes. ShoppingListID is left as is, so
                    // each item goes back to the list it already carries.
                    shoppingItemRow.ShoppingTripID = 1;
                    // A failed save stops the loop. Rows saved before it keep their new value, and
                    // the view table and tree are not refreshed on this path.
                    if (!shoppingItemRow.EndEdit_UpdateDB()) { return; }
                }
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

                TLV_NodeActionManager.BeginAction();
                CurrentTreeList.BeginUpdate();
                foreach (TreeListNode node in nodesToMove)
                {
                    CurrentTreeList.Remove_ShoppingItem_TreeNode(node);
                }
                if (pClickedNode == null) { Clear_CheckedNodes_State(); }
                CurrentTreeList.EndUpdate();
                // Returns to the original lists are recorded with NOT_DEFINED, as no specific
                // action applies.
                TLV_NodeActionManager.EndAction(nodesToMove, UserNodeActionManagement.UserActions.NOT_DEFINED, mCurrentlyViewedListID);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion


        #region Methods trip related
        /// <summary>
        /// Lets the user pick a trip and shows it, opening its tab if needed.
        /// </summary>
        private void brBtnItmOpenTrip_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FmOpenTrip frmOpenTrip = new FmOpenTrip())
            {
                DialogResult result = (frmOpenTrip.ShowDialog());
                if (result == DialogResult.OK)
                {
                    FindOr_MakeVisible_List(frmOpenTrip.SelectedListID);
                }
            }
        }

        private void brBtnItmMoveToTripChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void brBtnItmCompletedTrips_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (FmOpenTrip frmOpenTrip = new FmOpenTrip())
                {
                    // The viewed list is passed as a filter, and only completed trips are offered
                    // as targets.
                    frmOpenTrip.FilterIDs = new List<int>() { mCurrentlyViewedListID };
                    frmOpenTrip.OnlyShowCompleted = true;
                    frmOpenTrip.Text = "Select trip to move items to";
                    DialogResult result = (frmOpenTrip.ShowDialog());
                    if (result == DialogResult.OK)
                    {
                        // Items on a recurring list are copied so that they stay on it. Items on
                        // other lists are moved.
                        if (GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID).Recurring)
                        {
                            CopiedTo_Trip_NoPrompt(frmOpenTrip.SelectedListID, null);
                        }
                        else
                        {
                            MoveTo_Trip_NoPrompt(frmOpenTrip.SelectedListID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }



        private void brBtnItmMoveToNewTrip_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Recurring lists keep their items and send copies to the new trip. Other lists move
            // their items.
            if (GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID).Recurring)
            {
                CopyTo_NewTrip(null);
            }
            else
            {
                MoveTo_NewTrip(null);
            }
        }
        #endregion

    }
}
