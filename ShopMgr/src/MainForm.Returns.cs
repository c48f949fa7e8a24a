/*
 * Handles the menu and context-menu actions on shopping items shown in the current tree list.
 * These actions move or copy items to a newly created trip, clear or set return flags, record
 * items as bought elsewhere, undo purchases, and collapse or expand the tree. Most handlers take
 * the focused node, or the checked nodes when they pass null. They look up each item's
 * ShoppingItemRow by the ID in the node's tag, edit it, and save it with EndEdit_UpdateDB or an
 * add-and-update call. They then refill the shared gShoppingItemViewTable and change the tree to
 * match. Tree changes sit between TLV_NodeActionManager.BeginAction and EndAction, with
 * BeginUpdate/EndUpdate around bulk edits. The handlers share the state in CurrentTreeList,
 * CurrentList, mCurrentlyViewedListID and the DB.GlobalDBaccess tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using ShopMgr.Properties;

namespace ShopMgr
{
    /// <summary>
    /// Class for holding all of the ShopMgr Main Form code.
    /// </summary>
    public sealed partial class MainForm : ShopMgr.ShopMgrBaseClassRibbonForm
    {
        #region Ribbon Button Group
        #region Context Menu Strip
        //-----------------------------------------------
        // Context menu strip control clicks
        //-----------------------------------------------
        private void brBtnItmMoveToNewTripCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu acts on the focused node. If no node has focus, the error is logged and
            // nothing changes.
            TreeListNode lClickedNode = CurrentTreeList.FocusedNode;
            if (lClickedNode == null)
            {
                Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmMoveToNewTripCtx_ItemClick').");
                return;
            }
            // The choice depends on the viewed list's Recurring flag. A recurring list keeps its
            // items, so they are copied to the new trip. Any other list gives its items up, so
            // they are moved.
            if (DB.GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID).Recurring)
            {
                CopyTo_NewTrip(lClickedNode);
            }
            else
            {
                MoveTo_NewTrip(lClickedNode);
            }
        }
        /// <summary>
        /// Method for copying the selected nodes under the 'pClickedNode' to a new trip.
        /// </summary>
        /// <param name="pClickedNode">If pClickedNode is null, selected nodes are used instead</param>
        private void CopyTo_NewTrip(TreeListNode pClickedNode)
        {
            // Any exception thrown during the copy is logged and swallowed. Work already saved to
            // the database stays saved.
            try
            {
                TreeListNode[] lNodesToCopy;
                List<int> lItemListIDs;
                // This call fills the nodes to act on and their source list IDs. A false result
                // stops the method before any trip row is created.
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out lNodesToCopy, out lItemListIDs))
                {
                    return;
                }
                // The new trip is a fresh list row with a unique generated name and the
                // shopping-trip type. If saving it fails, the method returns and no items are
                // copied.
                LifeMgrDataSet.ListRow lNewTrip = DB.GlobalDBaccess.gShoppingListTable.NewListRowInitialize();
                lNewTrip.ListName = DB.GlobalDBaccess.gShoppingListTable.Get_Unique_NewTripName();
                lNewTrip.ListTypeID = (int)Global.ListType.SHOPPING_TRIP;
                if (!DB.GlobalDBaccess.gShoppingListTable.AddListRow_UpdateDB(lNewTrip))
                {
                    return;
                }
                // The new trip's list is shown before any items are copied into it.
                TabbedLists.ShowList(lNewTrip.ListID, false);
                // Both lists get their capacity from the node count. They are appended together,
                // and only when an add succeeds, so entry i of lNewItemIDs is the copy of entry i
                // of lCopiedNodes.
                List<TreeListNode> lCopiedNodes = new List<TreeListNode>(lNodesToCopy.Length);
                List<int> lNewItemIDs = new List<int>(lNodesToCopy.Length);
                // The action opened here is closed by EndAction after the loop, so every copy
                // counts as one user action. BeginUpdate holds off redrawing until EndUpdate.
                TLV_NodeActionManager.BeginAction();
                CurrentTreeList.BeginUpdate();
                //now go through the database and update the shopping items so the belong to this new trip
                for (int i = 0; i < lNodesToCopy.Length; i++)
                {
                    NodeTag lOldNodeTag = (NodeTag)lNodesToCopy[i].Tag;
                    // The source row is found by the ID stored in the node's tag.
                    LifeMgrDataSet.ShoppingItemRow lTempRow = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lOldNodeTag.ID);
                    LifeMgrDataSet.ShoppingItemRow lNewRow = DB.GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
                    // Cloning the ItemArray copies every column, including the source ItemID and
                    // its return and purchase state. The lines that follow reset those values, so
                    // the copy starts as a plain, unpurchased item on the new trip.
                    lNewRow.ItemArray = lTempRow.ItemArray.Clone() as object[];//make a new copy of this shopping item!
                    lNewRow.ItemID = -1;//null equivalent (TEMPORARY ID ONLY!)
                    lNewRow.ReturnItem = false;
                    lNewRow.Deleted = false;
                    lNewRow.SetReturnedDateNull();
                    lNewRow.SetPurchasedDateNull();
                    lNewRow.ShoppingTripID = lNewTrip.ListID;
                    // A failed add is skipped without a message. Its node is left out of both
                    // lists and the loop goes on to the next node.
                    if (DB.GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(lNewRow))
                    {
                        lCopiedNodes.Add(lNodesToCopy[i]);
                        // ItemID is read after the database add, so the list records whatever ID
                        // the row holds once the add has returned.
                        lNewItemIDs.Add(lNewRow.ItemID);
                        //only clear the check mark states if the operation was done on the checked nodes (not via context menu)!
                        if (pClickedNode == null)
                        {
                            // This runs only for checked-node operations, and it runs inside the
                            // loop after each successful copy.
                            Clear_CheckedNodes_State();
                        }
                    }
                }
                CurrentTreeList.EndUpdate();
                // The view table is refilled so that its rows include the newly added copies.
                DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
                // The copies' IDs are passed with the copied nodes, so undoing the action
                // deletes the copies.
                TLV_NodeActionManager.EndAction(lCopiedNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_COPIEDTO_TRIP, lNewItemIDs);
                //Set the tree view's visibility.
                TabbedLists.Set_VisibleTabTreeList(lNewTrip.ListID);
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        /// <summary>
        /// Method for moving the selected nodes under the 'pClickedNode' to a new trip.
        /// </summary>
        /// <param name="pClickedNode">If pClickedNode is null, selected nodes are used instead</param>
        private void MoveTo_NewTrip(TreeListNode pClickedNode)
        {
            // Exceptions are logged and swallowed. Rows saved before the failure keep their new
            // trip ID.
            try
            {
                TreeListNode[] lNodesToMove;
                List<int> lItemListIDs;
                // The nodes and source list IDs are gathered the same way as for a copy. A false
                // result ends the method before any trip is created.
                if (!MoveCopy_GetShoppingItemIDs(pClickedNode, out lNodesToMove, out lItemListIDs))
                {
                    return;
                }
                LifeMgrDataSet.ListRow lNewTrip = DB.GlobalDBaccess.gShoppingListTable.NewListRowInitialize();
                lNewTrip.ListName = DB.GlobalDBaccess.gShoppingListTable.Get_Unique_NewTripName();
                lNewTrip.ListTypeID = (int)Global.ListType.SHOPPING_TRIP;
                // The trip row is saved first, because the next check needs the new trip's ListID.
                if (!DB.GlobalDBaccess.gShoppingListTable.AddListRow_UpdateDB(lNewTrip))
                {
                    return;
                }
                // This check receives the items' source list IDs and the new trip's ID. A false
                // result stops the move before any item is touched.
                if (!CanMoveItems_ToRecurringList(lItemListIDs, lNewTrip.ListID))
                {
                    return;
                }
                // The trip is shown before the move, just as in the copy path.
                TabbedLists.ShowList(lNewTrip.ListID, false);
                List<TreeListNode> lUpdatedNodes = new List<TreeListNode>();
                TLV_NodeActionManager.BeginAction();
                CurrentTreeList.BeginUpdate();
                //now go through the database and update the shopping items so the belong to this new trip
                foreach (TreeListNode lTln in lNodesToMove)
                {
                    NodeTag lTag = (NodeTag)lTln.Tag;
                    // Unlike the copy path, this path checks for a missing row and skips it.
                    LifeMgrDataSet.ShoppingItemRow lRow = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lTag.ID);
                    if (lRow != null)
                    {
                        // Only ShoppingTripID changes, so a moved item keeps its purchase and
                        // return state.
                        lRow.BeginEdit();
                        lRow.ShoppingTripID = lNewTrip.ListID;
                        // The node is removed from the current tree only after its row is saved.
                        // Rows that fail to save keep their nodes in view and stay out of the
                        // action's node list.
                        if (lRow.EndEdit_UpdateDB())
                        {
                            //don't remove mapping at time of call, do it here
                            CurrentTreeList.Remove_ShoppingItem_TreeNode(lTln);
                            lUpdatedNodes.Add(lTln);
                        }
                    }
                }
                //only clear the check mark states if the operation was done on the checked nodes (not via context menu)!
                if (pClickedNode == null)
                {
                    // Check marks are cleared once, after the loop, and only when the checked
                    // nodes were used.
                    Clear_CheckedNodes_State();
                }
                CurrentTreeList.EndUpdate();
                // The view table is refilled after the rows are saved, so it shows the new trip
                // IDs.
                DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
                UserNodeActionManagement.UserActions lAction;
                // The action kind depends on the view the items left. It is ITEM_CHANGED_TRIP from
                // a trip view and ITEM_MOVEDTO_TRIP from any other view.
                if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                {
                    lAction = UserNodeActionManagement.UserActions.ITEM_CHANGED_TRIP;
                }
                else
                {
                    lAction = UserNodeActionManagement.UserActions.ITEM_MOVEDTO_TRIP;
                }
                // The move action records the source list ID, while the copy action records the
                // new item IDs.
                TLV_NodeActionManager.EndAction(lUpdatedNodes.ToArray(), lAction, mCurrentlyViewedListID);
                TabbedLists.Set_VisibleTabTreeList(lNewTrip.ListID);
            }
            catch (Exception lEx)
            {
                // Exceptions are logged and not passed on.
                Log.LogException(lEx);
            }
        }
        #endregion Context Menu Strip
        #endregion Ribbon Button Group
        #region Events
        //----------------------------------------
        private void rootNode_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Handles the closing of the root node's rpiCstmPupeList editor. A list chosen there
            // loads into the view, and the root node's name and notes are refreshed when the
            // viewed list was deleted or edited in the editor.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'rootNode_Closed'");
            try
            {
                // Closing the editor first makes the tree finish its edit before the selection and
                // the editor's lists are read.
                CurrentTreeList.CloseEditor();
                // The focused node's tag ID is the list the editor started from. The selection is
                // compared against this ID.
                NodeTag lTag = (NodeTag)CurrentTreeList.FocusedNode.Tag;
                Custom_Binding_Source.CbsBase lCbs = CurrentTreeList.rpiCstmPupeList.BindingSource;
                //Check if selections were made and list ID differs from original list
                bool lNewIdChosen = false;
                // A new list loads only when three things hold: a selection was made, the selected
                // ID is not -1, and it differs from the tag's ID. For example, tag ID 7 with
                // SelectedObjectID 7 or -1 loads nothing.
                if (CurrentTreeList.rpiCstmPupeList.SelectionMade && lCbs.SelectedObjectID != -1 && lCbs.SelectedObjectID != lTag.ID)
                {
                    //Update List IDs, if still viewing current shopping list
                    NewList_ClearAndReload_TLV(CurrentTreeList.rpiCstmPupeList.BindingSource.SelectedObjectID);
                    lNewIdChosen = true;
                }
                // The list row is looked up by mCurrentlyViewedListID after any reload has
                // happened.
                LifeMgrDataSet.ListRow lList = DB.GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID);
                bool lTripNameAltered = false;
                //Update current shopping list
                if (!lNewIdChosen)
                {
                    // If the editor deleted the viewed list, the result depends on the view. A
                    // shopping list view closes its tab. A trip view keeps its tab and only
                    // refreshes the root text.
                    if (CurrentTreeList.rpiCstmPupeList.DeletedLists.Contains(mCurrentlyViewedListID))
                    {
                        if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                        {
                            TabbedLists.CloseTabPage(mCurrentlyViewedListID, true);
                        }
                        else if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                        {
                            lTripNameAltered = true;
                        }
                    }
                    //This can occur under the ListType.SHOPPING_LIST view when list is marked 'deleted', so it needs to be back to normal after indirect action is performed
                    else if(CurrentTreeList.rpiCstmPupeList.ItemsEditedOrDeletedIDs.Contains(mCurrentlyViewedListID))
                    {
                        // An edited viewed list also needs its root text refreshed.
                        lTripNameAltered = true;
                    }
                }
                //Update root list name
                if (lTripNameAltered)
                {
                    // The root node's cells are written from the list row through
                    // Set_TLV_CellTextViaCode, so the name cell stays in step with the database.
                    CurrentTreeList.Set_TLV_CellTextViaCode(CurrentTreeList.GetRootNode(), CurrentTreeList.tlcTreeNodeColumn, lList.ListName);
                    //This isn't always required, as sometimes the user cannot edit the list notes cell
                    CurrentTreeList.Set_TLV_CellTextViaCode(CurrentTreeList.GetRootNode(), CurrentTreeList.tlcNotesColumn, lList.ListNotes);
                }
            }
            catch (Exception lEx)
            {
                // Exceptions are logged and swallowed.
                Log.LogException(lEx);
            }
        }
        /// <summary>
        /// Update List ID's, if list ID chosen is different than what was passed
        /// </summary>
        /// <param name="pNewListID">List ID to reload</param>
        public void NewList_ClearAndReload_TLV(int pNewListID)
        {
            //Update list IDs
            if (mCurrentlyViewedListID == pNewListID)
            {
                // No reload happens when the requested list is already on view. Any other ID goes
                // to LoadList.
                return;
            }
            LoadList(pNewListID);
        }
        #endregion Events
        #region Ribbon Button Group
        #region Shopping Item Nodes
        #region Marking Shopping Item As Being Returned
        //---------------------------------------------
        // Returned
        //---------------------------------------------
        private void brBtnItmReturnedChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This ribbon handler passes no clicked node and stamps the current time.
            ShoppingItems_Returned((TreeListNode)null, DateTime.Now);
        }
        #endregion Marking Shopping Item As Being Returned
        #region Cancel Returning Aka 'Returned Purchased Elsewhere'
        #region Context Menu Strip
        //-----------------------------------------------
        // Context menu strip
        //-----------------------------------------------
        private void brBtnItmCancelReturningCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null focused node is logged, and no item changes.
            TreeListNode lNode = CurrentTreeList.FocusedNode;
            if (lNode == null)
            {
                Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmCancelReturningChecked_ItemClick').");
                return;
            }
            // The focused node is passed on, so the action covers that node and the items beneath
            // it.
            CancelReturning(lNode);
        }
        #endregion Context Menu Strip
        #region Ribbon Button Group
        private void brBtnItmCancelReturningChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing null makes CancelReturning work on the checked nodes instead of a clicked
            // node.
            CancelReturning(null);
        }
        #endregion Ribbon Button Group
        #region Operational Method(s)
        /// <summary>
        /// Cancel returning items. Alternative: 'Returned Purchased Elsewhere'
        /// </summary>
        /// <param name="pClickedNode">null value indicates checked nodes are to be used</param>
        private bool CancelReturning(TreeListNode pClickedNode)
        {
            // Exceptions are logged, and the method returns false.
            try
            {
                TreeListNode[] lNodesChecked;
                // With a null node, the scan collects the checked nodes under the root. Otherwise
                // it collects the clicked node and its descendants.
                if (pClickedNode == null)
                {
                    lNodesChecked = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, 5);
                }
                else
                {
                    lNodesChecked = CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, 5);
                }
                // An empty result gives the user a warning and returns false before any action
                // begins.
                if (lNodesChecked.Length == 0)
                {
                    XtraMessageBox.Show("There are no shopping items listed at/under the node clicked on!", "No Detected Shopping Items", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return false;
                }
                TLV_NodeActionManager.BeginAction();
                CurrentTreeList.BeginUpdate();
                List<TreeListNode> lDeletedNodes = new List<TreeListNode>();
                foreach (TreeListNode lNode in lNodesChecked)
                {
                    // Each node's tag gives the ShoppingItemRow to check.
                    TreeList_NodeTag lTag = (TreeList_NodeTag)lNode.Tag;
                    LifeMgrDataSet.ShoppingItemRow lRow = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lTag.ID);
                    // Only rows flagged ReturnItem are changed. Clearing Deleted, ReturnItem and
                    // the returned date turns the row back into a plain item. Rows without the
                    // flag are left as they are.
                    if (lRow.ReturnItem)
                    {
                        lRow.BeginEdit();
                        lRow.Deleted = false;
                        lRow.ReturnItem = false;
                        lRow.SetReturnedDateNull();
                        // A node is kept for rebuilding only if its row saved.
                        if (lRow.EndEdit_UpdateDB())
                        {
                            lDeletedNodes.Add(lNode);
                        }
                    }
                }
                // The view table must be refilled before the loop below, because the rebuilt nodes
                // take their data from ShoppingItemViewRow.
                DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
                List<TreeListNode> lUpdatedNodes = new List<TreeListNode>();
                foreach (TreeListNode lNode in lDeletedNodes)
                {
                    // Each changed node is removed and then added again from its refreshed view
                    // row, so its cells and place match the new state. The tag ID is still read
                    // from the removed node object.
                    CurrentTreeList.Remove_ShoppingItem_TreeNode(lNode);
                    LifeMgrDataSet.ShoppingItemViewRow lRow = DB.GlobalDBaccess.gShoppingItemViewTable.FindByItemID(((NodeTag)lNode.Tag).ID);
                    TreeListNode lNewNode = CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(lRow, false, false);
                    lUpdatedNodes.Add(lNewNode);
                }
                CurrentTreeList.EndUpdate();
                // Focus moves to the last rebuilt node only when something changed. Otherwise
                // lUpdatedNodes is empty and indexing into it would fail.
                if(lDeletedNodes.Count > 0)
                {
                    CurrentTreeList.FocusedNode = lUpdatedNodes[lUpdatedNodes.Count - 1];
                }
                // The action is recorded as ITEM_MODIFIED, and the method returns true even when
                // no row needed a change.
                TLV_NodeActionManager.EndAction(lUpdatedNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_MODIFIED, null);
                return true;
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
                return false;
            }
        }
        #endregion Operational Method(s)
        #endregion Cancel Returning Aka 'Returned Purchased Elsewhere'
        #region Return Items To Seller(s)
        #region Ribbon Button Group
        private void brBtnItmReturnToSellerChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This ribbon handler passes null, where the context-menu handlers pass the focused
            // node.
            ReturnToSeller(null);
        }
        #endregion Ribbon Button Group
        #endregion Return Items To Seller(s)
        #region Marking Shopping Item As Already Bought Elsewhere (the same as a return, but it doesn't reference an actual seller)
        //---------------------------------------------
        // Returned
        //---------------------------------------------
        private void brBtnItmReturnedPurchasedElsewhere_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Records items as bought elsewhere. The items are first passed through
            // ShoppingItems_Returned. A seller is then chosen, and a new item is created with that
            // seller for each row returned.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmReturnedPurchasedElsewhere_ItemClick'");
            // The focused node is passed on even if it is null.
            TreeListNode lClickedNode = CurrentTreeList.FocusedNode;
            //get list of items selected for deletion
            List<DataRow> lSelectedItemsList = ShoppingItems_Returned(lClickedNode, DateTime.Now);
            //abort if nothing selected
            if (lSelectedItemsList.Count == 0)
            {
                return;
            }
            //create and get a little help from the user
            using (ShopMgr.Custom_Editors.Custom_Form_Editors.FmSelectSeller lFmSelect = new ShopMgr.Custom_Editors.Custom_Form_Editors.FmSelectSeller())
            {
                // These values come from the clicked node's context and feed every item created
                // below.
                int lDefaultAisleID;
                int lPrevItemItemPriority;
                int lShopItemDepartmentID;
                Adding_ShopItem_GetContextData(lClickedNode, out lDefaultAisleID, out lPrevItemItemPriority, out lShopItemDepartmentID);
                // The dialog opens with the department ID from the node's context as its SellerID.
                lFmSelect.SellerID = lShopItemDepartmentID;
                System.Windows.Forms.DialogResult lResult = lFmSelect.ShowDialog();
                // Only OK continues. If the dialog is cancelled, the rows keep whatever
                // ShoppingItems_Returned already saved, because that call has already run.
                if (lResult == System.Windows.Forms.DialogResult.OK)
                {
                    List<int> lCreatedItemIDs = new List<int>();
                    foreach (DataRow lRow in lSelectedItemsList)
                    {
                        // Each new item gets the context's aisle and priority and the seller
                        // picked in the dialog. A null result is skipped.
                        LifeMgrDataSet.ShoppingItemRow lItemRow = DataSetInterface.Create_NewBasic_ShoppingItem(lRow, lDefaultAisleID, lPrevItemItemPriority, lFmSelect.SellerID, false);//No return - Bought elsewhere instead
                        if (lItemRow != null)
                        {
                            lCreatedItemIDs.Add(lItemRow.ItemID);
                        }
                    }
                    // The view table is refilled before the lookups below, because FindByItemID
                    // needs the new items in the view.
                    DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
                    // The action starts only after the database inserts, so it covers just the
                    // nodes added to the tree, recorded as ITEM_ADDED.
                    TLV_NodeActionManager.BeginAction();
                    List<TreeListNode> lAddedNodes = new List<TreeListNode>();
                    foreach (int lItemID in lCreatedItemIDs)
                    {
                        LifeMgrDataSet.ShoppingItemViewRow lViewItem = DB.GlobalDBaccess.gShoppingItemViewTable.FindByItemID(lItemID);
                        // Each created item gets its own node in the tree.
                        lAddedNodes.Add(CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(lViewItem, false, false));
                    }
                    TLV_NodeActionManager.EndAction(lAddedNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_ADDED, null);
                    QuickAdd_ShoppingItem_Process(true, String.Empty);
                }
            }
        }
        #endregion Marking Shopping Item As Already Bought Elsewhere (the same as a return, but it doesn't reference an actual seller)
        #region Un Marking Shopping Item As Being Returned (aka 'Returning') And Properly Marking It As Returned
        #region Ribbon Button Group
        //---------------------------------------------
        // Return Item
        //---------------------------------------------
        private void brBtnItmReturnItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ribbon handler passes true with null for both remaining arguments.
            AddNewShoppingItems(true, null, null);
        }
        #endregion Ribbon Button Group
        #region Context Menu Strip
        //---------------------------------------------
        // Not Returned
        //---------------------------------------------
        private void brBtnItmNotReturned_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clears the return flag on the focused node's items, records them as purchased now,
            // and then removes or updates their nodes depending on the view.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmNotReturned_ItemClick'");
            try
            {
                // A null focused node is logged, and nothing changes.
                TreeListNode lNode = CurrentTreeList.FocusedNode;
                if (lNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'tlsMiNotReturned_Click').");
                    return;
                }
                // The action opens before any edit. Every early exit below closes it with the
                // parameterless EndAction.
                TLV_NodeActionManager.BeginAction();
                TreeList_NodeTag lTag = (TreeList_NodeTag)lNode.Tag;
                List<TreeListNode> lNodes = new List<TreeListNode>();
                // For a shopping item node, focus moves to the previous visible node first,
                // because this node may be removed from the tree later.
                if (lTag.TableType == Global.TableType.SHOPPINGITEM)
                {
                    //Set Currently Focused Node
                    CurrentTreeList.FocusedNode = lNode.PrevVisibleNode;
                }
                // The node list holds the focused node and its descendants.
                lNodes.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(lNode, -1, 5));
                foreach (TreeListNode lTln in lNodes)
                {
                    TreeList_NodeTag lTlnTag = (TreeList_NodeTag)lTln.Tag;
                    LifeMgrDataSet.ShoppingItemRow lItem = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lTlnTag.ID);
                    // Rows are cleared and saved one at a time. The first failed save ends the
                    // action and returns, and rows saved before it keep ReturnItem false.
                    lItem.BeginEdit();
                    lItem.ReturnItem = false;
                    //When edit isn't able to continue
                    if (!lItem.EndEdit_UpdateDB())
                    {
                        TLV_NodeActionManager.EndAction();
                        return;
                    }
                }
                // The items are recorded as purchased at the current time. The call returns the
                // IDs it could not process, and a non-empty list aborts the handler before the
                // tree changes.
                List<int> lNotDeleted = DeletePurchaseReturn_ShoppingItems(lNodes, DateTime.Now,
                    ShopItemNode_DBActions.PURCHASE_DB_RECORD, false);
                if (lNotDeleted.Count != 0)
                {
                    TLV_NodeActionManager.EndAction();
                    return;
                }
                // A shopping list view drops the purchased nodes. Other views keep them and pass
                // them to EnableDisableNodes_SetCellDate with false, where the undo-purchase path
                // passes true.
                if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                {
                    CurrentTreeList.Remove_ShoppingItem_TreeNodes(lNodes);
                }
                else
                {
                    EnableDisableNodes_SetCellDate(lNodes, false);
                }
                // The nodes are recorded as an ITEM_PURCHASED action.
                TLV_NodeActionManager.EndAction(lNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_PURCHASED, null);
            }
            catch (Exception lEx)
            {
                // Exceptions are logged, and no action is closed here.
                Log.LogException(lEx);
            }
        }

        //---------------------------------------------
        // Returned
        //---------------------------------------------
        private void brBtnItmReturned_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Marks the focused node's items as returned at the current time.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmReturned_ItemClick'");
            try
            {
                TreeListNode lNode = CurrentTreeList.FocusedNode;
                if (lNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'tlsMiReturned_Click').");
                    return;
                }
                // The clicked node is passed, so the action covers that node and its descendants.
                ShoppingItems_Returned(lNode, DateTime.Now);
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        //---------------------------------------------
        // Return to Seller
        //---------------------------------------------
        private void brBtnItmReturnToSellerCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Sends the focused node's items to ReturnToSeller.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmReturnToSellerCtx_ItemClick'");
            try
            {
                // A null focused node is logged, and ReturnToSeller is not called.
                TreeListNode lNode = CurrentTreeList.FocusedNode;
                if (lNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmReturnToSellerCtx_ItemClick').");
                    return;
                }
                ReturnToSeller(lNode);
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        //---------------------------------------------
        // Return Item (aka mark item as being returned and create a add shopping item 'Return' shopping trip node return item)
        //---------------------------------------------
        private void brBtnItmReturnToSellerItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Does the same as the context-menu return-to-seller handler: it calls ReturnToSeller
            // with the focused node.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmReturnToSellerItem_ItemClick'");
            try
            {
                TreeListNode lNode = CurrentTreeList.FocusedNode;
                if (lNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmReturnToSellerItem_ItemClick').");
                    return;
                }
                ReturnToSeller(lNode);
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        #endregion Context Menu Strip
        #endregion Un Marking Shopping Item As Being Returned (aka 'Returning') And Properly Marking It As Returned
        #endregion Shopping Item Nodes
        #region Shopping List Tree Node Layout
        //-----------------------------------------------
        // Shopping List Tree Node Layout
        //-----------------------------------------------
        //Begin - node collapsing and expanding --------
        #region Context Menu Strip
        //-----------------------------------------------
        // Context menu strip control clicks
        //-----------------------------------------------
        /// <summary>
        /// Collapse node to aisle level.
        /// </summary>
        /// <param name="e"></param>
        private void brBtnItmCollapseToAisles_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions are logged and swallowed.
            try
            {
                // This collapse is allowed only in the LIST_SELLER_AISLE and DEFAULT column
                // states. Any other state logs an error and leaves the tree as it is.
                if (CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE ||
                    CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.DEFAULT)
                {
                    // The collapse and expand steps count as one action and draw once at
                    // EndUpdate.
                    TLV_NodeActionManager.BeginAction();
                    CurrentTreeList.BeginUpdate();
                    //Collapse all first, then expand/show node types up to aisles and up
                    CurrentTreeList.CollapseAll();
                    //Expand root node
                    CurrentTreeList.RootNodes[0].Expanded = true;
                    // Aisle nodes are found by their table type. Expanding each aisle's parent
                    // shows the aisle rows while the aisles themselves stay collapsed.
                    TreeListNode[] lAisleNodes = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.AISLE);
                    //Expand parent nodes of aisle nodes to show aisles
                    foreach (TreeListNode ltLn in lAisleNodes)
                    {
                        ltLn.ParentNode.Expanded = true;
                    }
                    CurrentTreeList.EndUpdate();
                    // The action is closed without nodes, so only the layout change is recorded.
                    TLV_NodeActionManager.EndAction();
                    //Set the control visible/focus to enable shortcut keys
                    CurrentTreeList.Focus();
                }
                else
                    Log.LogError("Error! User was able to select the 'collapse to aisles' button when they shouldn't have!");
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        /// <summary>
        /// Collapse node to department level.
        /// </summary>
        /// <param name="e"></param>
        private void brBtnItmCollapseToDepartments_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions are logged and swallowed.
            try
            {
                // This collapse is allowed only in the LIST_DEPARTMENT, LIST_SELLER_DEPARTMENT and
                // DEFAULT column states. Any other state logs an error.
                if (CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT ||
                    CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT ||
                    CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.DEFAULT)
                {
                    TLV_NodeActionManager.BeginAction();
                    CurrentTreeList.BeginUpdate();
                    //Collapse all first, then expand/show node types up to departments and up
                    CurrentTreeList.CollapseAll();
                    //Expand root node
                    CurrentTreeList.RootNodes[0].Expanded = true;
                    // For each department node returned here, the loop expands the parent and,
                    // when there is one and it is collapsed, the grandparent. Department rows then
                    // show while their contents stay collapsed.
                    TreeListNode[] lDeptNodes = CurrentTreeList.GetRootDepartmentNodes();
                    //Further expand / show aisle nodes
                    foreach (TreeListNode ltLn in lDeptNodes)
                    {
                        //Expand department node
                        if (ltLn.ParentNode.ParentNode != null && !ltLn.ParentNode.ParentNode.Expanded)
                            ltLn.ParentNode.ParentNode.Expanded = true;
                        //Expand department node
                        ltLn.ParentNode.Expanded = true;
                    }
                    // Redrawing resumes once, after all expansions are done.
                    CurrentTreeList.EndUpdate();
                    TLV_NodeActionManager.EndAction();
                    //Set the control visible/focus to enable shortcut keys
                    CurrentTreeList.Focus();
                }
                else
                    Log.LogError("Error! User was able to select the 'collapse to departments' button when they shouldn't have!");
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
            }
        }
        /// <summary>
        /// Expand all nodes.
        /// </summary>
        /// <param name="e"></param>
        private void brBtnItmExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The view expands everything in one update. Unlike the collapse handlers, no node
            // action is opened.
            CurrentTreeList.BeginUpdate();
            CurrentTreeList.ExpandAll();
            CurrentTreeList.EndUpdate();
            //Set the control visible/focus to enable shortcut keys
            CurrentTreeList.Focus();
        }
        /// <summary>
        /// Collapse all nodes.
        /// </summary>
        /// <param name="e"></param>
        private void brBtnItmCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ribbon button and any other callers share Collapse_AllNodes.
            Collapse_AllNodes();
        }
        /// <summary>
        /// Operational method for collapsing all nodes.
        /// </summary>
        private void Collapse_AllNodes()
        {
            // The collapse counts as one action with no nodes attached.
            TLV_NodeActionManager.BeginAction();
            CurrentTreeList.BeginUpdate();
            // CollapseAll also closes the root, so RootNodes[0] is expanded again right after. The
            // tree must have at least one root node.
            CurrentTreeList.CollapseAll();
            //Exception - keep root shopping list node visible
            CurrentTreeList.RootNodes[0].Expanded = true;
            CurrentTreeList.EndUpdate();
            TLV_NodeActionManager.EndAction();
            //Set the control visible/focus to enable shortcut keys
            CurrentTreeList.Focus();
        }
        //End - node collapsing and expanding --------
        #endregion Context Menu Strip
        #endregion Shopping List Tree Node Layout
        #region Shopping Item Nodes - Cont'd
        #region Items Purchased
        #region Ribbon Button Group
        //---------------------------------------------
        // Unpurchase
        //---------------------------------------------
        private void brBtnItmUnPurchaseChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing null makes the method work on the checked nodes.
            ShoppingItems_UnPurchased(null);
        }
        #endregion Ribbon Button
        #region Context Menu Strip
        //---------------------------------------------
        // Context menu strip
        //---------------------------------------------
        private void brBtnItmUnPurchaseCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            //Get Clicked Node
            TreeListNode lClickedTln = CurrentTreeList.FocusedNode;
            // A null focused node is logged, and no item changes.
            if (lClickedTln == null)
            {
                Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmUnPurchaseCtx_ItemClick').");
                return;
            }
            // The clicked node and its descendants are restored.
            ShoppingItems_UnPurchased(lClickedTln);
        }
        #endregion Context Menu Strip
        #region Operational Method(s)
        /// <summary>
        /// Counts up various types of shopping item nodes (for checking for having normal nodes mixed with 'weird' nodes).
        /// </summary>
        /// <param name="pNodes"></param>
        /// <returns>True if multiple types of shopping item nodes are found. False if not.</returns>
        private bool Process_NodeTypes_CheckDifferentStates(List<TreeListNode> pNodes)
        {
            // Exceptions are logged, and the result is false, meaning not mixed.
            try
            {
                byte lNumberOfPurchasedNodes,
                    lNumberOfNormalNodes,
                    lNumberOfReturningNodes,
                    lNumberOfReturnedNodes;
                // Each count comes back as a 0 or 1 presence flag, so their sum is the number of
                // distinct states found.
                Process_NodeTypes(pNodes, out lNumberOfPurchasedNodes, out lNumberOfNormalNodes, out lNumberOfReturningNodes, out lNumberOfReturnedNodes);
                // For example, one purchased node and three normal nodes give 1 + 1 = 2, which is
                // mixed. An empty list, or one where every node is in the same state, sums to 0 or
                // 1 and is not mixed.
                if ((lNumberOfNormalNodes + lNumberOfPurchasedNodes + lNumberOfReturningNodes + lNumberOfReturnedNodes) > 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception lEx)
            {
                Log.LogException(lEx);
                return false;
            }
        }
        /// <summary>
        /// Checks the shopping item nodes under the root node for purchased items.
        /// </summary>
        /// <param name="pClickedNode"></param>
        /// <returns>True if purchased shopping item nodes are found. False if not.</returns>
        private bool Process_NodeTypes_CheckPurchasedState(TreeListNode pClickedNode)
        {
            try
            {
                // The scan always starts at the root node, so the result covers the whole tree.
                List<TreeListNode> lNodes = new List<TreeListNode>();
                //Add any items stored in the checked nodes set
                lNodes.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(CurrentTreeList.GetRootNode(), -1, 5));
                byte lNumberOfPurchasedNodes,
                    lNumberOfNormalNodes,
                    lNumberOfReturningNodes,
                    lNumberOfReturnedNodes;
                Process_NodeTypes(lNodes, out lNumberOfPurchasedNodes, out lNumberOfNormalNodes, out lNumberOfReturningNodes, out lNumberOfReturnedNodes);
                // The purchased count is a 0 or 1 flag, so equality with 1 means at least one
                // purchased item was found.
                if (lNumberOfPurchasedNodes == 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception lEx)
            {
                // Exceptions are logged, and the result is false.
                Log.LogException(lEx);
                return false;
            }
        }
        /// <summary>
        /// Process the node types and set the var's accordingly.
        /// </summary>
        /// <param name="pNodes"></param>
        /// <param name="purchasedNodes"></param>
        /// <param name="normalNodes"></param>
        /// <param name="returningNodes"></param>
        /// <param name="returnedNodes"></param>
        private static void Process_NodeTypes(List<TreeListNode> pNodes, out byte purchasedNodes, out byte normalNodes, out byte returningNodes, out byte returnedNodes)
        {
            // Every output starts at 0 and can only be set to 1, never incremented, so each one
            // marks whether a state is present.
            purchasedNodes = 0;
            normalNodes = 0;
            returningNodes = 0;
            returnedNodes = 0;
            foreach (TreeListNode lTln in pNodes)
            {
                // Each tag ID is looked up in gShoppingItemTable to read the row's flags and
                // dates.
                NodeTag lTlnTag = (NodeTag)lTln.Tag;
                LifeMgrDataSet.ShoppingItemRow lItem = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lTlnTag.ID);
                //Is purchased
                if (lItem.Deleted)
                {
                    //Is returned
                    if (lItem.ReturnItem && !lItem.IsReturnedDateNull())
                    {
                        // A Deleted row counts as returned when ReturnItem is set and a returned
                        // date exists. Otherwise it counts as purchased only if a purchase date
                        // exists. A Deleted row with neither sets no flag.
                        returnedNodes = 1;
                    }
                    else if (!lItem.IsPurchasedDateNull())
                    {
                        purchasedNodes = 1;
                    }
                }
                //Has return flag
                else if (lItem.ReturnItem)
                {
                    // A row that is not Deleted but carries ReturnItem is returning. Any other row
                    // that is not Deleted is normal.
                    returningNodes = 1;
                }
                //Simple node
                else
                {
                    normalNodes = 1;
                }
            }
        }
        /// <summary>
        /// Undo deletion, purchased state for shopping items.
        /// </summary>
        /// <param name="pClickedNode">If null, checked nodes are used instead</param>
        public void ShoppingItems_UnPurchased(TreeListNode pClickedNode)
        {
            // Exceptions are logged and swallowed.
            try
            {
                // With a null node, the method uses the checked nodes under the root. Otherwise it
                // uses the clicked node and its descendants.
                List<TreeListNode> lNodesSelected = new List<TreeListNode>();
                //When no specific node is clicked
                if (pClickedNode == null)
                {
                    //Add any items stored in the checked nodes set
                    lNodesSelected.AddRange(CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, 5));
                }
                //When specific node is clicked
                else
                {
                    //Add the single node and any child nodes
                    lNodesSelected.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, 5));
                }
                //Check if multiple types of shopping item nodes are found
                if (Process_NodeTypes_CheckDifferentStates(lNodesSelected))
                {
                    // The method refuses mixed states. A selection in a single state passes, even
                    // an all-normal one, and then the loop below changes nothing.
                    XtraMessageBox.Show("This action cannot be used on items in multiple states (i.e. purchased, not purchased, etc). Select items of the same state, then perform this action.", "Cannot complete operation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                //Do main action - iterate through nodes
                List<TreeListNode> lUpdatedNodes = new List<TreeListNode>();
                // Each selected node is looked up by its tag ID and restored only if its row
                // qualifies.
                foreach (TreeListNode lTln in lNodesSelected)
                {
                    NodeTag lTag = (NodeTag)lTln.Tag;
                    LifeMgrDataSet.ShoppingItemRow lShoppingItem = DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(lTag.ID);
                    //Avoid items marked as 'Returned'
                    if (!lShoppingItem.ReturnItem &&
                        //Is purchased
                        lShoppingItem.Deleted)
                    {
                        // Only rows that are Deleted and not flagged ReturnItem are restored.
                        // Clearing Deleted and the purchase date returns them to unpurchased, and
                        // only rows that save are re-enabled.
                        lShoppingItem.BeginEdit();
                        lShoppingItem.Deleted = false;
                        lShoppingItem.SetPurchasedDateNull();
                        if (lShoppingItem.EndEdit_UpdateDB())
                        {
                            lUpdatedNodes.Add(lTln);
                        }
                    }
                }
                //Update (reset) GUI node marks
                if (pClickedNode == null)
                {
                    // Check marks are cleared whenever the checked nodes were used, even if no row
                    // changed.
                    Clear_CheckedNodes_State();
                }
                // Only the rows that saved have their nodes re-enabled, with true as the flag.
                EnableDisableNodes_SetCellDate(lUpdatedNodes, true);
                //The parent list is marked as deleted if it's under the DEFAULT_WITH_DELETED or SHOPPING_LIST list types. Even if this isn't the case,
                // the parent list can still be easily changed to an 'ongoing' list
                if (CurrentList.Deleted)
                {
                    // A list marked Deleted is reopened whether or not any item changed. The text
                    // "(Completed)" is removed from its name, and the result is made unique before
                    // it is saved and written to the root cell. For example, "Groceries
                    // (Completed)" becomes "Groceries " with the space kept, and that is what goes
                    // to Get_Unique_Name.
                    CurrentList.BeginEdit();
                    CurrentList.Deleted = false;
                    string lOrgName = CurrentList.ListName.Replace("(Completed)", String.Empty);
                    CurrentList.ListName = DB.GlobalDBaccess.gShoppingListTable.Get_Unique_Name(lOrgName);
                    CurrentList.EndEdit_UpdateDB();
                    CurrentTreeList.Set_TLV_CellTextViaCode(CurrentTreeList.GetRootNode(), CurrentTreeList.tlcTreeNodeColumn, CurrentList.ListName);
                }
                // The view table is refilled last, after the item and list edits are saved.
                DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
            }
            catch (Exception lEx)
            {
                // Exceptions are logged, and any work saved before the failure stays saved.
                Log.LogException(lEx);
            }
        }
        #endregion Operational Method(s)
        #endregion Items Purchased
        /// <summary>
        /// Changes the date the item was purchased/returned
        /// </summary>
        private void brBtnItmDatePurchasedReturnedList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button and the purchase-date button run the same date-change method.
            ChangeCheckedItems_DatePurchasedReturned();
        }
        /// <summary>
        /// Changes the date the item was purchased
        /// </summary>
        private void brBtnItmDatePurchased_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The method is the same one the purchased/returned date button runs.
            ChangeCheckedItems_DatePurchasedReturned();
        }
        #endregion Shopping Item Nodes - Cont'd
        #endregion Ribbon Button Group
    }
}
