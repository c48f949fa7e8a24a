/*
 * Handles the main form's ribbon and context-menu actions for shopping items, plus the admin
 * features around them. Purchase, return and cancel actions first collect tree nodes. These can be
 * the checked nodes, one clicked node, or every item under a focused seller or department node.
 * The nodes go to DeletePurchaseReturn_ShoppingItems, and the tree is changed only when that call
 * returns no rejected item IDs. Each action sits between TLV_NodeActionManager.BeginAction and
 * EndAction, and EndAction gets the affected nodes and action kind only on success. The rest
 * covers row highlighting kept in Settings, saving lists, a nightly backup timer, help dialogs,
 * the organizer, popup-close hooks and the tree-level labels.
 */
namespace ShopMgr
{
    using ShopMgr.DB;
    using ShopMgr.Managers;
    using ShopMgr.Properties;
    using ShopMgr.User_Controls;
    using ShopMgr.User_Prompts;

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.Gallery;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList.Nodes;

    //---------------------------------------------------------------------
    public sealed partial class MainForm : ShopMgr.ShopMgrBaseClassRibbonForm
    {
        #region Shopping Item GUI Node Methods
        //---------------------------------------------------------------------
        // Returned Items
        private void ChangeCheckedItems_DatePurchasedReturned()
        {
            // Any exception is logged and swallowed, and the using block still disposes the
            // dialog, so nothing is saved after a failure partway through.
            try
            {
                using (FmChangeDatePurchased lFmChangeDatePurchased = new FmChangeDatePurchased())
                {
                    // The option to rename the trip is hidden for shopping lists, because only a
                    // trip view has a trip name tied to its purchase date.
                    if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                        lFmChangeDatePurchased.chkeChangeTripName.Visible = false;

                    // Nothing changes unless the user confirms with OK; cancelling leaves every
                    // item's dates untouched.
                    DialogResult dlgResult = lFmChangeDatePurchased.ShowDialog();
                    if (dlgResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The checked nodes are collected from the root each time, so the result
                        // reflects the tree's current check state at the moment of confirmation.
                        TreeListNode[] lCheckedItems = CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)UcTreeListView.TreeListView_Type.TRIP_LIST);
                        List<TreeListNode> lPurchasedCheckedShopItems = new List<TreeListNode>(),
                                            lReturnedCheckedShopItems = new List<TreeListNode>();

                        // The checked nodes are split by each item's ReturnItem flag. Returned
                        // items are given the dialog's return date, and all other items are given
                        // its purchase date.
                        LifeMgrDataSet.ShoppingItemRow lShoppingItem;
                        foreach (TreeListNode lTreeNode in lCheckedItems)
                        {
                            // FindByItemID uses the node tag's ID to look up the database row that
                            // drives the split.
                            lShoppingItem = GlobalDBaccess.gShoppingItemTable.FindByItemID(((NodeTag)lTreeNode.Tag).ID);
                            if (lShoppingItem.ReturnItem)
                                lReturnedCheckedShopItems.Add(lTreeNode);
                            else
                                lPurchasedCheckedShopItems.Add(lTreeNode);
                        }

                        //double-put will cause error in method below, so pass overwrite flag
                        ShoppingItems_Returned(true, lFmChangeDatePurchased.dteDateReturned.DateTime, lReturnedCheckedShopItems, true);

                        // Overwrite is true here, unlike the ribbon purchase path, because the
                        // point of this dialog is to replace dates already stored on the items.
                        ShoppingItems_Purchased(true, lFmChangeDatePurchased.dteDatePurchased.DateTime, lPurchasedCheckedShopItems, true);



                        //update the trip name based on the new purchased date
                        if (lFmChangeDatePurchased.chkeChangeTripName.Checked)
                        {
                            // The renamed list is the one currently viewed, identified by
                            // mCurrentlyViewedListID. The new name is built from "Trip - "
                            // followed by the long date string of the chosen purchase date. It is
                            // then passed through the unique-name helper against the ListName
                            // column.
                            LifeMgrDataSet.ListRow lListRow = GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID);
                            // BeginEdit pairs with EndEdit_UpdateDB below, so the name change is
                            // committed as one row edit.
                            lListRow.BeginEdit();

                            //--check for duplicate in new or old way in Shopping List table -------------------------------------------------
                            lListRow.ListName = Utilities.Get_Unique_DB_RecordName("Trip - " + lFmChangeDatePurchased.dteDatePurchased.DateTime.ToLongDateString(),
                                                                                                                  false,
                                                                                                                  string.Empty,
                                                                                                                   GlobalDBaccess.gShoppingListTable,
                                                                                                                   GlobalDBaccess.gShoppingListTable.ListNameColumn.ColumnName);

                            // If the database update fails, the method returns before changing the
                            // tree's root text. The tree then keeps showing the old name, which
                            // stays consistent with the database.
                            if (lListRow.EndEdit_UpdateDB() == false)
                                return;//something wrong with the DB row
                            //-----------------------------------------------------------------------------------------------------------------

                            //direct update the row node in the treelist ---------------------------
                            CurrentTreeList.Set_TLV_CellTextViaCode(CurrentTreeList.GetRootNode(),
                                                                                                    CurrentTreeList.tlcTreeNodeColumn,
                                                                                                     lListRow.ListName);
                            //----------------------------------------------------------------------
                        }//end if

                    }//end if

                }//end using

            } catch (Exception ex)
            {
                // Logging instead of rethrowing keeps the form responsive after a failed date
                // change.
                Log.LogException(ex);
            }

        }//end method

        //---------------------------------------------------------------------
        private bool Confirm_AllCheckedItems_Returned(TreeListNode[] checkedItems)
        {
            // Returns true only when every node's item has no purchase date and is flagged
            // ReturnItem. For example, one item with a purchase date set makes the result false.
            // An empty array returns true.
            NodeTag lNodeTag;
            LifeMgrDataSet.ShoppingItemRow lShoppingItem;
            // The loop exits at the first item that fails, so later nodes are not looked up.
            foreach (TreeListNode lTreeNode in checkedItems)
            {
                //get the shopping Item associated with this node and populate its data
                lNodeTag = (NodeTag)lTreeNode.Tag;
                lShoppingItem = GlobalDBaccess.gShoppingItemTable.FindByItemID(lNodeTag.ID);

                // Either condition is enough to reject: a stored purchase date, or an item not
                // marked for return.
                if ((lShoppingItem.IsPurchasedDateNull() == false) || (lShoppingItem.ReturnItem == false))
                    return false;
            }//end foreach

            return true;
        }

        //---------------------------------------------------------------------
        private bool Confirm_AllCheckedItems_Purchased(TreeListNode[] pCheckedItems)
        {
            // The mirror of the returned check: true only when every item has no return date and
            // is not flagged ReturnItem. An empty array also returns true.
            NodeTag lNodeTag;
            LifeMgrDataSet.ShoppingItemRow lShoppingItem;
            foreach (TreeListNode lTreeNode in pCheckedItems)
            {
                //get the shopping Item associated with this node and populate its data
                lNodeTag = (NodeTag)lTreeNode.Tag;
                lShoppingItem = GlobalDBaccess.gShoppingItemTable.FindByItemID(lNodeTag.ID);

                // A stored return date or a ReturnItem flag makes the whole set count as not
                // purely purchased.
                if ((lShoppingItem.IsReturnedDateNull() == false) || (lShoppingItem.ReturnItem == true))
                    return false;
            }//end foreach

            return true;
        }//end method


        //---------------------------------------------------------------------
        private void brBtnItmPurchasedChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passing null selects checked-items mode, so every checked node is purchased with the
            // current time.
            ShoppingItems_Purchased(null, DateTime.Now);
        }//end method

        //---------------------------------------------------------------------
        private void brBtnItmPurchasedListChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same behaviour as the other purchase button: null means act on all checked items,
            // dated now.
            ShoppingItems_Purchased(null, DateTime.Now);
        }//end method

        //---
        public void ShoppingItems_Purchased(TreeListNode pClickedNode, DateTime pDatePurchased)
        {
            // Builds the node list and then delegates to the private overload, which does the
            // database work and the tree update.
            try
            {
                List<TreeListNode> lPurchasedShopItems = new List<TreeListNode>();
                // With no clicked node, the checked nodes under the root are used. With a clicked
                // node, the IncludeRef search is run from that node instead.
                if (pClickedNode == null)
                    lPurchasedShopItems.AddRange(CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)UcTreeListView.TreeListView_Type.TRIP_LIST));
                else
                    lPurchasedShopItems.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, (int)UcTreeListView.TreeListView_Type.TRIP_LIST));

                // The first argument records whether the nodes came from check boxes; the private
                // overload uses it to decide whether to clear check states. Overwrite is false, so
                // items that already have dates are not re-dated through this path.
                ShoppingItems_Purchased((pClickedNode == null), pDatePurchased, lPurchasedShopItems, false);
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        //--
        private void ShoppingItems_Purchased (bool pCheckedItems, DateTime pDatePurchased, List<TreeListNode> purchasedShopItems, bool pOverWriteExistingDates)
        {
            try
            {
                // BeginAction opens a batch that every normal path closes with EndAction, either
                // with or without the affected nodes.
                TLV_NodeActionManager.BeginAction();

                // RETURN_OR_PURCHASE_DB_RECORD is used here, unlike the single-item and all-items
                // paths, which pass PURCHASE_DB_RECORD. This is the path also called from the
                // change-dates dialog.
                List<int>   lEditPurchaseRejects = DeletePurchaseReturn_ShoppingItems(purchasedShopItems, pDatePurchased, ShopItemNode_DBActions.RETURN_OR_PURCHASE_DB_RECORD, pOverWriteExistingDates);

                //--- if error rows were found, do not change treelist text format
                if (lEditPurchaseRejects.Count > 0)
                {
                    // On any rejected ID, the batch is closed without nodes or an action kind, and
                    // the tree is left unchanged.
                    TLV_NodeActionManager.EndAction();
                    return;
                }//end if

                //--        
                if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                    CurrentTreeList.Remove_ShoppingItem_TreeNodes(purchasedShopItems);
                else
                {
                    // In a trip view, purchased rows stay visible, so check marks are cleared only
                    // when the nodes were chosen by their check boxes.
                    if (pCheckedItems)
                        Clear_CheckedNodes_State();

                    // In trip views the nodes are kept and their date cells updated; a shopping
                    // list instead drops purchased items from the tree in the branch above.
                    EnableDisableNodes_SetCellDate(purchasedShopItems, false);
                }

                // Only a successful purchase closes the batch with the affected nodes and the
                // ITEM_PURCHASED kind.
                TLV_NodeActionManager.EndAction(purchasedShopItems.ToArray(), UserNodeActionManagement.UserActions.ITEM_PURCHASED, null);
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        ///
        private void brBtnItmPurchasedAllItems_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Purchases every item under the focused seller or department node, dated now.
            PurchasedAllItems(DateTime.Now);
        }//end method

        //-
        private void PurchasedAllItems(DateTime pPurchasedDate)
        {
            // Records entry into this method in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'PurchasedAllItems'");

            // Both checks below happen before BeginAction, so their early returns leave no open
            // batch.
            try
            {
                //--determine what tree node ctx was performed on
                TreeListNode lSelectedNode = CurrentTreeList.FocusedNode;
                // A null focused node means the menu was opened with no node in focus; the method
                // logs this and does nothing.
                if (lSelectedNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmPurchasedAllItems_ItemClick').");
                    return;
                }

                //--locate all the shopping items that need to be purchased
                TreeList_NodeTag lNodeTag = (TreeList_NodeTag)lSelectedNode.Tag;
                // This menu option is meant for grouping nodes, so a shopping-item node is logged
                // as an error and ignored.
                if (lNodeTag.TableType == Global.TableType.SHOPPINGITEM)
                {
                    Log.LogError("Error!  User clicked on a node of type shopping item, but they were still able to select the context menu option to 'purchase' all the shopping item's under a supposed seller/department node (in method 'brBtnItmPurchasedAllItems_ItemClick').");
                    return;
                }


                // The batch opens only after the focused node has passed both checks.
                TLV_NodeActionManager.BeginAction();

                List<TreeListNode> lShoppingItemNodes = new List<TreeListNode>();
                // Collects the shopping-item nodes found beneath the focused grouping node.
                lShoppingItemNodes.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(lSelectedNode, -1, (int)UcTreeListView.TreeListView_Type.TRIP_LIST));
                // PURCHASE_DB_RECORD with overwrite false records the purchase for each collected
                // item, and any rejected IDs stop the tree update.
                List<int> lPurchaseLoggingRejects = DeletePurchaseReturn_ShoppingItems(lShoppingItemNodes, pPurchasedDate, ShopItemNode_DBActions.PURCHASE_DB_RECORD, false);

                //--- if error rows were found, do not change treelist text format
                if (lPurchaseLoggingRejects.Count > 0)
                {
                    // After a rejection, the batch is closed without nodes, so no purchase action
                    // is recorded against them.
                    TLV_NodeActionManager.EndAction();
                    return;
                }//end if

                //-----------------------------------------------
                if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                    CurrentTreeList.Remove_ShoppingItem_TreeNodes(lShoppingItemNodes);
                else
                    EnableDisableNodes_SetCellDate(lShoppingItemNodes, false);

                // On success, the batch is closed with all collected item nodes as one
                // ITEM_PURCHASED action.
                TLV_NodeActionManager.EndAction(lShoppingItemNodes.ToArray(), UserNodeActionManagement.UserActions.ITEM_PURCHASED, null);
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        //---
        private void brBtnItmPurchasedItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Records entry into this handler in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmPurchasedItem_ItemClick'");

            try
            {
                //--determine what tree node on which ctx was performed
                TreeListNode lSelectedNode = CurrentTreeList.FocusedNode;
                // Without a focused node there is nothing to purchase, so the handler logs the
                // problem and stops before opening a batch.
                if (lSelectedNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'tlsMiPurchasedItem_Click').");
                    return;
                }//end if

                //--if user indicates that the CTX'ed node is a list or seller, then call a method to purchase all those items
                TreeList_NodeTag lNodeTag = (TreeList_NodeTag)lSelectedNode.Tag;
                // A focused seller, department or list node is redirected to PurchasedAllItems.
                // That method opens its own batch, so this handler returns before opening one.
                if (lNodeTag.TableType != Global.TableType.SHOPPINGITEM)
                {
                    PurchasedAllItems(DateTime.Now);
                    return;
                }//end if
                // ---------------------------------------------------------------------------------

                TLV_NodeActionManager.BeginAction();

                // The single focused item is wrapped in a list because
                // DeletePurchaseReturn_ShoppingItems takes a list.
                List<TreeListNode>  lShoppingItemNode = new List<TreeListNode>();
                lShoppingItemNode.Add(lSelectedNode);

                // Dated with the current time and not allowed to overwrite an existing date.
                List<int> lPurchaseLoggingRejects = DeletePurchaseReturn_ShoppingItems(lShoppingItemNode, DateTime.Now, ShopItemNode_DBActions.PURCHASE_DB_RECORD, false);

                //--- if error rows were found, do not change treelist text format
                if (lPurchaseLoggingRejects.Count > 0)
                {
                    // A rejected ID closes the batch without nodes and leaves the row as it was.
                    TLV_NodeActionManager.EndAction();
                    return;
                }//end if

                // In a shopping list the purchased row is removed; in a trip view it stays and
                // only its date cell is set.
                if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_LIST)
                    CurrentTreeList.Remove_ShoppingItem_TreeNode(lSelectedNode);
                else
                    EnableDisableNodes_SetCellDate(new List<TreeListNode>() { lSelectedNode }, false);

                // Records one ITEM_PURCHASED action for the single node.
                TLV_NodeActionManager.EndAction(lShoppingItemNode.ToArray(), UserNodeActionManagement.UserActions.ITEM_PURCHASED, null);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        //---
        private void brBtnItmCancelGettingChecked_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Null means cancel every checked item instead of one clicked node.
            CancelGettingItems(null);
        }//end method

        //---
        private void brBtnItmCancelGettingItemCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cancels whatever node has focus, which may be a single item or a grouping node.
            try
            {
                //--determine what tree node ctx was performed on
                TreeListNode lSelectedNode = CurrentTreeList.FocusedNode;
                // With no focused node, the handler logs the problem and nothing is cancelled.
                if (lSelectedNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmCancelGettingItemCtx_ItemClick').");
                    return;
                }
                // CancelGettingItems decides from the node's table type whether to remove one item
                // or everything under the node.
                CancelGettingItems(lSelectedNode);
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        //---
        private void brBtnItmCancelGettingItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same flow as the context-menu cancel handler: the focused node is required and then
            // passed on.
            try
            {
                //--determine what tree node ctx was performed on
                TreeListNode lSelectedNode = CurrentTreeList.FocusedNode;
                // Without a focused node there is nothing to cancel, so the handler logs and
                // returns.
                if (lSelectedNode == null)
                {
                    Log.LogError("Error! No tree node found from user context menu selection (in method 'brBtnItmCancelGettingItem_ItemClick').");
                    return;
                }
                // The focused node is handed on as the clicked node.
                CancelGettingItems(lSelectedNode);
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        /// <summary>
        /// Unlike purchase, the nodes are removed from the tree first and the database records are
        /// deleted afterwards. Items whose deletion is rejected are then re-added to the tree from
        /// their IDs.
        /// </summary>
        public void CancelGettingItems(TreeListNode pClickedNode)
        {
            // Records entry into this method in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CancelGettingItems'");

            try
            {
                // The batch opens before any removal, so tree removals and database deletes belong
                // to the same action.
                TLV_NodeActionManager.BeginAction();

                List<TreeListNode> lCanceledShopItems;
                // A null node means cancel checked items, and the removal call returns the nodes
                // it took out.
                if (pClickedNode == null)
                    lCanceledShopItems = CurrentTreeList.Remove_Checked_ShopItems_FromTLV();
                else
                {
                    // The tag's table type tells a single shopping item apart from a grouping
                    // node.
                    TreeList_NodeTag lClickedNodeTag = (TreeList_NodeTag)pClickedNode.Tag;
                    if (lClickedNodeTag.TableType == Global.TableType.SHOPPINGITEM)
                    {
                        // A single item is removed directly, and its node is then listed as the
                        // only cancelled node.
                        CurrentTreeList.Remove_ShoppingItem_TreeNode(pClickedNode);
                        lCanceledShopItems = new List<TreeListNode>();
                        lCanceledShopItems.Add(pClickedNode);
                    }
                    else
                    {
                        // For a grouping node, every shopping item under it is removed and the
                        // removed nodes are returned.
                        lCanceledShopItems = CurrentTreeList.Remove_ShoppingItem_TreeNodes(pClickedNode);
                    }
                }//end if else

                // DELETE_DB_RECORD is passed with DateTime.MinValue because a deletion has no real
                // date to record.
                List<int> lDeleteLoggingRejects = DeletePurchaseReturn_ShoppingItems(lCanceledShopItems, DateTime.MinValue, ShopItemNode_DBActions.DELETE_DB_RECORD, false);

                // Rejected IDs mean those rows were not deleted, so they must reappear in the tree
                // to match the database.
                if (lDeleteLoggingRejects.Count > 0)
                {
                    ///---- failed to log action, so re-add the item to the treelist
                    TLV_NodeActionManager.EndAction();
                    // Only the rejected IDs are added back; items whose deletion succeeded stay
                    // removed.
                    Add_ShopItems_ToTreeList_FromIDs(lDeleteLoggingRejects);
                    return;
                }//end if

                // On full success, the batch is closed with all cancelled nodes as one
                // ITEM_CANCELED action.
                TLV_NodeActionManager.EndAction(lCanceledShopItems.ToArray(), UserNodeActionManagement.UserActions.ITEM_CANCELED, null);
            }catch(Exception ex)
            {
                Log.LogException(ex);
            }
        }//end method

        //-------
        private void InitHighlightingGallery()
        {
            // Fills the three gallery groups: group 0 with one item, group 1 with two styles,
            // group 2 with one. Each ImageIndex from 1 to 4 is the key that the click handler
            // switches on.
            try
            {
                //--only one item
                GalleryItem lItem1 = new GalleryItem();
                // Group 0's single item uses ImageIndex 1, which maps to shopping-item-only
                // highlighting.
                rgBiHighlightRows.Gallery.Groups[0].Items.Add(lItem1);
                lItem1.Hint = "Only highlight shopping item rows";
                lItem1.ImageIndex = 1;

                //--style 1 : grouped
                GalleryItem lItem1Grp1 = new GalleryItem();
                // Style 1 uses ImageIndex 2, which maps to the first department/aisle grouping
                // mode.
                rgBiHighlightRows.Gallery.Groups[1].Items.Add(lItem1Grp1);

                lItem1Grp1.Caption = "Style 1";
                lItem1Grp1.Hint = "Highlight groups of shopping item rows according to the immediate department/aisle they are in.";
                lItem1Grp1.ImageIndex = 2;
                //--style 2 : grouped
                GalleryItem lItem1Grp1_2 = new GalleryItem();
                // Style 2 shares Style 1's hint but uses ImageIndex 3, which selects the second
                // grouping mode.
                rgBiHighlightRows.Gallery.Groups[1].Items.Add(lItem1Grp1_2);

                lItem1Grp1_2.Caption = "Style 2";
                lItem1Grp1_2.Hint = "Highlight groups of shopping item rows according to the immediate department/aisle they are in.";
                lItem1Grp1_2.ImageIndex = 3;

                //--none item
                GalleryItem lItem1None = new GalleryItem();
                // ImageIndex 4 maps to turning highlighting off.
                rgBiHighlightRows.Gallery.Groups[2].Items.Add(lItem1None);
                lItem1None.Caption = "No highlighting";
                lItem1None.Hint = "No highlighting";
                lItem1None.ImageIndex = 4;
            }catch (Exception ex)
            {
                Log.LogException(ex);
            }

        }//end method

        /// <summary>
        /// Chooses the mode by the clicked item's ImageIndex. Indexes 1 to 4 are saved as settings
        /// values 0 to 3; for example, clicking Style 2 (index 3) stores 2 and applies
        /// DEPARTMENTS_AISLES_STYLE2.
        /// </summary>
        private void rgBiHighlightRows_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            switch (e.Item.ImageIndex)
            {
                // Any index outside 1 to 4 returns without saving or changing the mode.
                default://no highlighting
                    {
                        return;
                    }
                case 1:
                    {
                        // The setting is saved right away, so the chosen mode persists after the
                        // application closes.
                        Settings.Default.MainForm_TreeList_Highlighting = 0;
                        Settings.Default.Save();

                        CurrentTreeList.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.SHOPPING_ITEMS;
                        break;
                    }
                case 2:
                    {
                        // Value 1 is the saved form of the first department/aisle style.
                        Settings.Default.MainForm_TreeList_Highlighting = 1;
                        Settings.Default.Save();

                        CurrentTreeList.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE1;
                        break;
                    }
                case 3:
                    {
                        // Value 2 is the saved form of the second department/aisle style.
                        Settings.Default.MainForm_TreeList_Highlighting = 2;
                        Settings.Default.Save();

                        CurrentTreeList.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE2;
                        break;
                    }
                case 4:
                    {
                        // Value 3 is saved for no highlighting, even though the default branch
                        // above also describes itself as no highlighting.
                        Settings.Default.MainForm_TreeList_Highlighting = 3;
                        Settings.Default.Save();

                        CurrentTreeList.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.NO_HIGHLIGHTING;
                        break;
                    }
            }//end switch
        }//end method

        /// <summary>
        /// Builds the drop-down from the ribbon gallery and then adjusts it to show one column of
        /// large images with text and group captions.
        /// </summary>
        private void rgBiHighlightRows_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            //--make the gallery left justification working
            e.PopupGallery.CreateFrom(rgBiHighlightRows.Gallery);

            // Filtering and hover images are turned off in the popup.
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;

            // Each item's Image is replaced with its HoverImage, so the popup shows the hover
            // artwork all the time and hover switching is unnecessary.
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                foreach (GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }//end foreach

            // One column with a fixed 113 by 136 image size gives the popup a single vertical list
            // of items.
            e.PopupGallery.ColumnCount = 1;
            e.PopupGallery.ImageSize = new Size(113, 136);
        }//end method

        #endregion //End region Shopping Item GUI Node Methods

       
        #region Save Lists

        /// <summary>
        /// Logs the entry and then shares the prompt-and-save flow with the Save Lists button.
        /// </summary>
        private void brBtnItmSaveAs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Records entry into this handler in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmSaveAs_ItemClick'");
            SaveList_PromptUser();
        }//end method

        //--
        private void brBtnItmSaveLists_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Records entry into this handler in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmSaveLists_ItemClick'");
            // Uses the same flow as Save As: prompt, then save only if the user confirms.
            SaveList_PromptUser();
        }
        /// <summary>
        /// The dialog is pre-filled with the viewed list's name. The file is saved only when the
        /// dialog ends with Yes, using the path, name and overwrite choice made in the dialog.
        /// </summary>
        private void SaveList_PromptUser()
        {
            // FindByListID uses mCurrentlyViewedListID, so the default name is the list on screen.
            string lDefaultListName = GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID).ListName;
            using (FmExportList lFmExportList = new FmExportList())
            {
                lFmExportList.ListName = lDefaultListName;
                lFmExportList.ShowDialog();
                // The check is on Yes, not OK, so any other closing of the dialog skips saving.
                if (lFmExportList.DialogResult == System.Windows.Forms.DialogResult.Yes)
                    SaveAsFile(lFmExportList.FilePath, lFmExportList.ListName, lFmExportList.OverWriteExisting);
            }
        }
        #endregion //End region Save Lists

        #region DB admin
        //-------
        //This handles the automatic midnight backup
        private void mPeriodicDBbackupTimer_Tick(object sender, EventArgs e)
        {
            // A backup runs only during the hour that starts at midnight, when Hour is 0. At other
            // times the tick only reschedules the timer.
            if (DateTime.Now.Hour < 1)
            {
                // The wait cursor is shown while BackupDBData runs and restored afterwards.
                Cursor.Current = Cursors.WaitCursor;
                Log.HistoryBufferForErrorLog("GUI Thread starting auto-midnight DB backup.");
                ShopMgrDB.BackupDBData();
                Cursor.Current = Cursors.Default;
            }

            // The timer is stopped, recalculated and restarted so the next tick is measured from
            // now with the new interval.
            mPeriodicDBbackupTimer.Stop();
            Calculate_DBbackupTimerInterval();
            mPeriodicDBbackupTimer.Start();
        }//end method

        //---
        private void Calculate_DBbackupTimerInterval()
        {
            // Interval in milliseconds = minutes until the next midnight plus
            // MAX_USERACTION_HISTORY_BUFFER minutes. For example, at 14:20 this gives 9 hours and
            // 40 minutes, so (9*60 + 40 + that constant) * 60 * 1000.
            int lRemainingHours = 23 - DateTime.Now.Hour;
            // Because whole minutes are used, at 14:20 this is 40 minutes plus the constant, and
            // seconds already passed in the current minute are ignored.
            int lRemainingMins = 60 - DateTime.Now.Minute + MAX_USERACTION_HISTORY_BUFFER;
            // Hours are turned into minutes and added to the remaining minutes, then multiplied by
            // 60 and 1000 because the timer's interval is in milliseconds.
            mPeriodicDBbackupTimer.Interval = (lRemainingHours * 60 + lRemainingMins) * 60 * 1000;
        }//end method

        //-
        private void brBtnItmBackupDB_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Manual backup from the ribbon, which asks for confirmation first.
            BackupDB();
        }//end method

        //--
        private static void BackupDB()
        {
            // Asks for confirmation and shows the user's backup directory as the target.
            DialogResult lOK = XtraMessageBox.Show("Backup Database to: '" + LifeMgrUtils.LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory + "'?",
                            "Confirm Database backup",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only Cancel aborts; OK goes on to the backup.
            if (lOK == System.Windows.Forms.DialogResult.Cancel)
                return;

            // The wait cursor covers the backup call and is reset afterwards.
            Cursor.Current = Cursors.WaitCursor;

            // Records entry into this method in the history buffer kept for the error log.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'BackupDB'");
            // Performs the same backup call as the midnight timer.
            ShopMgrDB.BackupDBData();

            Cursor.Current = Cursors.Default;
        }//end method

        //--
        private void barItem_BackupNow(object sender, ItemClickEventArgs e)
        {
            // A second ribbon entry point for the same confirmation-and-backup flow.
            BackupDB();
        }//end method

        //--
        private void barSubItemDiffToLast_ItemClick(object sender, ItemClickEventArgs e)
        {

        }//end method

        #endregion //End region DB admin


        #region Help
        //--
        private void brBtnItmHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.LogError("Cannot open user guide. " + ex.Message);
            }
        }//end method

        //--
        private void brBtnItmContactSupport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A mailto link passed to Process.Start opens the system's default mail handler, with
            // the support address from Global.
            System.Diagnostics.Process.Start("mailto:" + Global.GEmailSupportAddress);
        }//end method

        //--
        private void brBtnItmAboutShopMgr_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The About dialog is shown modally and disposed when it closes.
            using (ShopMgr.Help.FmAbout lFmAbout = new ShopMgr.Help.FmAbout())
                lFmAbout.ShowDialog();
        }//end method
        #endregion //End region Help
        #region List admin
        //---
        private void brBtnItmAutoSaveLists_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is given the viewed list's ID before it is shown modally.
            using (ShopMgr.DB.FmExportListsAuto lFmExportListsAuto = new ShopMgr.DB.FmExportListsAuto())
            {
                // The ID is set before ShowDialog, so the dialog has it from the moment it opens.
                lFmExportListsAuto.CurrentlyViewedListID = mCurrentlyViewedListID;
                lFmExportListsAuto.ShowDialog();
            }//end using
        }//end method
        #endregion //End region List admin
        #region seller/item/brand/product/dept admin
        //---
        private void rpiBtneDepartment_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the organizer focused on the tree's currently focused node.
            Organize_DeptsProductsBrandTypes(CurrentTreeList.FocusedNode);
        }
        //---
        private void brBtnOrganizeDeptsProductsBrandTypes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes null, so the organizer opens without a node to focus.
            Organize_DeptsProductsBrandTypes(null);
        }//end method
        //---
        private void brBtnItmOrganizeItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same as the department button: the organizer opens on the focused node.
            Organize_DeptsProductsBrandTypes(CurrentTreeList.FocusedNode);
        }//end method

        //---
        private void Organize_DeptsProductsBrandTypes(TreeListNode pNodeToFocus)
        {
            // The tree is made inactive while the organizer is shown and made active again after
            // ShowOrganizer returns.
            Set_ViewedTreeList_ActiveState(false);
            Organizer_Interface.ShowOrganizer(pNodeToFocus, false);
            Set_ViewedTreeList_ActiveState(true);
        }
        //---------------------------------------------------------------------
        public void Set_ViewedTreeList_ActiveState(bool pActive)
        {
            // Activation turns the tree on before resuming the product-info pane's
            // synchronization, and deactivation suspends synchronization before turning the tree
            // off. In both directions, the pane is only synchronized while the tree is active.
            if(pActive)
            {
                CurrentTreeList.Active = true;
                mUcProductInfoMainFormPane.SuspendSynchronization = false;
                return;
            }

            // Synchronization is suspended first so the pane does not react while the tree is
            // being turned off.
            mUcProductInfoMainFormPane.SuspendSynchronization = true;
            CurrentTreeList.Active = false;
        }//end method

        //--
        private void InitMultiClick_PopupError_Processing()
        {
            // Hooks the popup-closed handler onto the ribbon's repository items. IsSubclassOf
            // matches only classes derived from RepositoryItemCustomPopUpEdit, not that class
            // itself.
            foreach (RepositoryItem RepItem in rbnCtrlMainForm.RepositoryItems)
            {
                // The type check guards the cast that follows.
                if (RepItem.GetType().IsSubclassOf(typeof(CustomXtraEditor.RepositoryItemCustomPopUpEdit)))
                {
                    ((CustomXtraEditor.RepositoryItemCustomPopUpEdit)RepItem).CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(MainForm_RepositoryItems_CustomPopUpClosed);
                }//end if

            }//end foreach
        }//end method

        //--
        private void Disconnect_ConnectTreeList_MultiClickErrors(bool pConnect)
        {
            // Adds or removes the same handler on the current tree's repository items. Removal
            // with a new delegate works because delegates compare equal by target and method, and
            // calling with true twice subscribes the handler twice.
            foreach (RepositoryItem RepItem in CurrentTreeList.RepositoryItems)
            {
                // Uses the same derived-type match as the ribbon hookup.
                if (RepItem.GetType().IsSubclassOf(typeof(CustomXtraEditor.RepositoryItemCustomPopUpEdit)))
                {
                    if (pConnect == true)
                        ((CustomXtraEditor.RepositoryItemCustomPopUpEdit)RepItem).CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(MainForm_RepositoryItems_CustomPopUpClosed);
                    else
                        ((CustomXtraEditor.RepositoryItemCustomPopUpEdit)RepItem).CustomPopUpClosed -= new CustomXtraEditor.CustomPopUpClosedEventHandler(MainForm_RepositoryItems_CustomPopUpClosed);
                }//end if
            }//end foreach
        }//end method

        //---
        private void MainForm_RepositoryItems_CustomPopUpClosed(object sender, CustomXtraEditor.CustomPopUpClosedArgs e)
        {
            //--this value is only true if user selected data from the popup
            if (e.SelectionMade == true)
                mMultiClickPrevErrors.RunMultiClickTimer = true;
        }

        #endregion //End region Section - seller/item/brand/product/dept admin
        #region Module Management
        //-------
        private void brBtnItmSellerDeptAisle_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reapplies the tree's column settings whenever the Seller/Dept/Aisle button is
            // clicked.
            Determine_TreeList_ColumnSettings();
        }
        //--------------------
        private void InitLabelThatSetNodesInTree() 
        {
            // Sets the label texts before placing them, because the positions depend on each
            // label's width.
            lblDeptInTree.Text = "Seller,";
            lblAisleInTree.Text = Strings.SellerAisleDeptName + ". ";
            lblEditTreeNodesDisplayed.Text = " Expand All";
            SetViewLabelLocations();        
        }
        private void SetTreeNodeLabels(UcTreeListView.TreeNodeColumn_States currentTreeNodeState) 
        {
            // Bolds the level labels that the current tree state shows. List or list-seller shows
            // neither; seller-aisle-dept shows both; list-seller-department and list-department
            // show only department; list-seller-aisle shows only aisle. Any other state keeps the
            // current fonts.
            if (currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.LIST ||
                currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER)
            {
                lblDeptInTree.Font = setNodesShownInTree_FontNotSelected;
                lblAisleInTree.Font = setNodesShownInTree_FontNotSelected;                
            }
            else if (currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.SELLER_AISLE_DEPT)
            {
                lblDeptInTree.Font = setNodesShownInTree_Font;
                lblAisleInTree.Font = setNodesShownInTree_Font;
            }
            else if (currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT ||
                currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT)
            {
                lblDeptInTree.Font = setNodesShownInTree_Font;
                lblAisleInTree.Font = setNodesShownInTree_FontNotSelected;
            }
            else if (currentTreeNodeState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE)
            {
                lblDeptInTree.Font = setNodesShownInTree_FontNotSelected;
                lblAisleInTree.Font = setNodesShownInTree_Font;
            }
            //reposition the labels after the font change
            SetViewLabelLocations();
        }//end method
        //----------------
        private void SetViewLabelLocations()
        {
            // Each label is placed 2 pixels to the right of the previous one, on the top edge of
            // lblTreeViewSettings. This has to run again after any font or text change alters a
            // width.
            lblDeptInTree.Location = new System.Drawing.Point(lblTreeViewSettings.Bounds.Right + 2, lblTreeViewSettings.Top);
            lblAisleInTree.Location = new System.Drawing.Point(lblDeptInTree.Bounds.Right + 2, lblTreeViewSettings.Bounds.Top);
            lblEditTreeNodesDisplayed.Location = new System.Drawing.Point(lblAisleInTree.Bounds.Right + 2, lblTreeViewSettings.Bounds.Top);        
        }
        #endregion //End region Module Management
        
        /// <summary>
        /// Clicking the department label collapses the tree through Collapse_AllNodes.
        /// </summary>
        private void lblDeptInTree_MouseClick(object sender, MouseEventArgs e)
        {
            Collapse_AllNodes();
        }

        private void lblAisleInTree_MouseClick(object sender, MouseEventArgs e)
        {
            // Reuses the ribbon collapse-to-aisles handler directly, passing no sender or event
            // arguments.
            brBtnItmCollapseToAisles_ItemClick(null, null);
        }

        private void lblEditTreeNodesDisplayed_MouseClick(object sender, MouseEventArgs e)
        {
            // BeginUpdate and EndUpdate batch the expansion into one redraw, and Focus returns
            // keyboard focus to the tree after the label click.
            CurrentTreeList.BeginUpdate();
            CurrentTreeList.ExpandAll();
            CurrentTreeList.EndUpdate();
            CurrentTreeList.Focus();
        }//end method

    }//end class
}//end namespace
