using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.DB;
using ShopMgr.User_Controls;
using LifeMgrUtils;


namespace ShopMgr
{
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        #region Form events

        private void RaiseBeforeViewedListChange(int pListID, bool pTabbedListChanged)
        {
            if (mBeforeViewedListChanged != null)
                mBeforeViewedListChanged(this, new ViewedListArgs(pListID, pTabbedListChanged));
        }

        private void RaiseAfterViewedListChanged(int pListID, bool pTabbedListChanged)
        {
            if (mAfterViewedListChanged != null)
                mAfterViewedListChanged(this, new ViewedListArgs(pListID, pTabbedListChanged));
        }

        #endregion


        /// <summary>
        /// Restores the docking layout saved at the last close and lays the product pane out for
        /// the side it is docked on; the pane, hidden while the form was built, is shown.
        /// </summary>
        private void InitInfoPane()
        {
            string layoutFile = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gMainFormDockingLayoutXmlFile;
            // A layout file that fails to restore is deleted, so the next start uses the designer layout.
            if (File.Exists(layoutFile))
            {
                try
                {
                    dkMngrMainForm.RestoreLayoutFromXml(layoutFile);
                }
                catch (Exception)
                {
                    File.Delete(layoutFile);
                }
            }

            DevExpress.XtraBars.Docking.DockPanel rootPanel = dkPnlProductInfo.ParentPanel ?? dkPnlProductInfo;
            if (rootPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Left || rootPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Right)
                mUcProductInfoMainFormPane.ArrangeLayout = UcInfoPane.InfoPaneLayout.VERTICAL;
            else
                mUcProductInfoMainFormPane.ArrangeLayout = UcInfoPane.InfoPaneLayout.HORIZONTAL;

            mUcProductInfoMainFormPane.Show();
        }

        /// <summary>
        /// Shows the list's tab, opening the list in a new tab when it is not open yet.
        /// </summary>
        private void FindOr_MakeVisible_List(int pListID)
        {
            if (!TabbedLists.Set_VisibleTabTreeList(pListID))
                TabbedLists.ShowList(pListID, true);
        }

        /// <summary>
        /// Fits the context menu and the list's ribbon items to the focused node: item actions for
        /// a shopping item (return actions for an item being returned), Edit aisle for an aisle,
        /// Assign aisle for a seller, department or item, and the Recurring check for the viewed list.
        /// </summary>
        private void PopupMenuListTLV_Calc_Contents(TreeListNode pNode)
        {
            try
            {
                if (CurrentTreeList == null || CurrentList == null)
                    return;

                TreeList_NodeTag tag = pNode == null ? null : pNode.Tag as TreeList_NodeTag;
                LifeMgrDataSet.ShoppingItemRow itemRow = null;
                if (tag != null && tag.TableType == Global.TableType.SHOPPINGITEM)
                    itemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(tag.ID);
                bool isItem = itemRow != null;
                bool isReturn = isItem && itemRow.ReturnItem;
                bool isAisle = tag != null && tag.TableType == Global.TableType.AISLE;

                foreach (BarItem item in new BarItem[] { brBtnItmChangeSellerItemCtx, brBtnItmCancelGettingItemCtx, brBtnItmTLVcontextCopy,
                                                         brBtnItmTLVcontextMove, brBtnItmMoveToNewTripCtx, brBtnItmClearRevisionHighlightingCtx })
                    item.Visibility = isItem ? BarItemVisibility.Always : BarItemVisibility.Never;
                foreach (BarItem item in new BarItem[] { brBtnItmReturnedCtx, brBtnItmReturnedPurchasedElsewhereCtx, brBtnItmNotReturnedCtx, brBtnItmCancelReturningCtx })
                    item.Visibility = isReturn ? BarItemVisibility.Always : BarItemVisibility.Never;
                brBtnItmReturnToSellerCtx.Visibility = (isItem && !isReturn) ? BarItemVisibility.Always : BarItemVisibility.Never;
                brBtnItmUnPurchaseCtx.Visibility = (isItem && itemRow.IsShoppingItemPurchased()) ? BarItemVisibility.Always : BarItemVisibility.Never;
                brBtnItmEditAisleCtx.Visibility = isAisle ? BarItemVisibility.Always : BarItemVisibility.Never;
                // Assign aisle serves sellers (their default departments), departments and items.
                bool canAssignAisle = tag != null && (tag.TableType == Global.TableType.SELLER || tag.TableType == Global.TableType.DEPARTMENT || isItem);
                brBtnItmAssignAisleCtx.Visibility = canAssignAisle ? BarItemVisibility.Always : BarItemVisibility.Never;

                // Only a list (not a trip) can be made recurring; the check follows the viewed list.
                brChkItmRecurringList.Enabled = CurrentList.ListTypeID != Global.GLIST_TYPE_TRIP;
                if (brChkItmRecurringList.Checked != CurrentList.Recurring)
                    brChkItmRecurringList.Checked = CurrentList.Recurring;

                PopupMenuListTLV_Calc_ForRecurringList();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        #region Tree list and pane event handlers

        private void MouseWheel_Moved(object sender, MouseEventArgs e)
        {
            if (CurrentTreeList != null)
                CurrentTreeList.Scroll_TreeListView(sender, e);
        }

        private void txteProductName_TextChanged(object sender, EventArgs e)
        {
            if (mUcProductInfoMainFormPane.txteProductName.Text == string.Empty) dkPnlProductInfo.Text = Strings.ProductUIName + " Info -?";
            else dkPnlProductInfo.Text = Strings.ProductUIName + " Info -" + mUcProductInfoMainFormPane.txteProductName.Text;
        }

        /// <summary>
        /// The product pane wrote its record: the product and shopping item views are fetched
        /// again, and the viewed list's nodes are rebuilt when the name changed.
        /// </summary>
        private void ucProductInfoMainFormPane_ProductInfoUpdated(object sender, UcInfoPane.InfoUpdatedArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                mUcProductInfoMainFormPane.SuspendSynchronization = true;
                bool primaryNameChanged = mUcProductInfoMainFormPane.PrimaryNameChanged;
                mUcProductInfoMainFormPane.PrimaryNameChanged = false;
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                // The tree's item nodes hold the old name until they are rebuilt from the refilled view.
                if (primaryNameChanged && CurrentTreeList != null)
                    CurrentTreeList.Reload_ExistingTreeNodes_KeepNodeFocused();
                mUcProductInfoMainFormPane.SuspendSynchronization = false;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Converting a product to a brand/type is the Organizer's job: it opens on that product.
        /// </summary>
        private void mUcProductInfoMainFormPane_ConvertToBrandType(object sender, UcProductInfo.ConvertToBrandTypeDetail e)
        {
            Set_ViewedTreeList_ActiveState(false);
            Organizer_Interface.ShowOrganizer(e.CurrentProductID, Global.TableType.PRODUCT, false);
            Set_ViewedTreeList_ActiveState(true);
        }

        private void UcTLVShoppingList_BeginingUserAction(object sender, EventArgs e)
        {
            TLV_NodeActionManager.BeginAction();
        }

        private void UcTLVShoppingList_EndingUserAction(object sender, UcTreeListView.UserActionArgs e)
        {
            TLV_NodeActionManager.EndAction(e.ActionNodes, e.UserAction, e.PreviousValue);
        }

        private void UcTLVShoppingList_ForceUserActionDone(object sender, UcTreeListView.UserActionArgs e)
        {
            TLV_NodeActionManager.FireActionDone_Manually(e.ActionNodes, e.UserAction, e.PreviousValue);
        }

        private void UcTLVShoppingList_TLVcellTextModified(object sender, TLVcellTextModifiedEventArgs e)
        {
            if (e.Node == CurrentTreeList.FocusedNode)
                PopupMenuListTLV_Calc_Contents(e.Node);
        }

        private void treeListView_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (e.Node == CurrentTreeList.FocusedNode)
                PopupMenuListTLV_Calc_Contents(e.Node);
        }

        /// <summary>
        /// A column was shown or hidden: the show/hide labels and the list's width follow it.
        /// </summary>
        private void treeListView_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            Set_Label_StrikeOut();
            Set_TreeListControlWidth();
        }

        private void CurrentViewedTreeListControl_ColumnWidthChanged(object sender, ColumnChangedEventArgs e)
        {
            Set_TreeListControlWidth();
            Invalidate();
        }

        #endregion
    }
}
