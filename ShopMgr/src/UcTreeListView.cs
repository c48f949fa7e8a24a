/*
 * Handles the events of a DevExpress tree list that shows shopping lists or trips with their
 * departments, sellers, aisles, returns and shopping items. The handlers choose an editor for each
 * cell by node type and decide whether a cell may be edited. They push edited values through
 * formatting and a database check, rank sibling nodes for sorting and toggle node state images.
 * They also shape printing: mPrintingTreeListView switches the editor choice to print mode, and
 * the before-brick handler stores mPrintingNode for the image-brick handlers that run after it for
 * the same row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using ShopMgr.Managers;
using LifeMgrUtils;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Blending;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;

namespace ShopMgr
{
    public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
    {
        #region New Fields

        /// <summary>
        /// Sentinel passed as the department argument to Find_TreeNodes and
        /// Find_TreeNodes_ImmediateChildren in the handlers below.
        /// </summary>
        private const int mTLV_NO_STOP_DEPARTMENT = -1;
        private const int mTLV_NO_PRODUCT = -1;
        /// <summary>
        /// Image-list indexes for node type icons, one normal and one disabled index per node kind;
        /// the disabled icons sit at 11 through 14, so a disabled index can't be derived from its
        /// normal index by a fixed offset.
        /// </summary>
        public const int SELLERNODEICON_IMAGEINDEX = 4;
        public const int SELLERNODEICON_DISABLED_IMAGEINDEX = 11;
        public const int RETURNSNODEICON_IMAGEINDEX = 9;
        public const int RETURNSNODEICON_DISABLED_IMAGEINDEX = 12;
        public const int AISLENODEICON_IMAGEINDEX = 10;
        public const int AISLENODEICON_DISABLED_IMAGEINDEX = 13;
        public const int SHOPPINGITEMNODEICON_IMAGEINDEX = 5;
        public const int SHOPPINGITEMNODEICON_DISABLED_IMAGEINDEX = 14;
        private const float MAX_NOTES_VERTICAL_LINES = 2f;

        #endregion

        #region Fields

        /// <summary>
        /// This field is set by treeListView_RALTALOR_BeforePrintingBrickCreated and read by the
        /// check-box image brick handlers.
        /// </summary>
        private TreeListNode mPrintingNode;
        private bool mReCalcNodeHighlighting;
        private System.ComponentModel.IContainer components;
        private RepositoryItemTextEdit rpiTxeTreeNodes;
        private RepositoryItemCheckEdit rpiCkeCoupon;
        private RepositoryItemMemoExEdit rpiRimeNotes;
        private RepositoryItemTextEdit rpiTxeUnitPrice;
        private RepositoryItemTextEdit rpiTxeTotalPrice;
        private System.Windows.Forms.ImageList treeNodeStateImageList;
        private System.Windows.Forms.ImageList treeNodeTypeImageList;
        /// <summary>
        /// The tree list that every handler below reads FocusedNode, FocusedColumn and ActiveEditor
        /// from.
        /// </summary>
        private CustomTreeList TreeListView;
        public TreeListColumn tlcTreeNodeColumn;
        public TreeListColumn tlcQuantityColumn;
        public TreeListColumn tlcUnitColumn;
        public TreeListColumn tlcUnitPriceColumn;
        public TreeListColumn tlcTotalPriceColumn;
        public TreeListColumn tlcCouponColumn;
        public TreeListColumn tlcNotesColumn;
        public TreeListColumn tlcTagColumn;
        public TreeListColumn tlcSellerColumn;
        public TreeListColumn tlcAisleColumn;
        private RepositoryItemTextEdit rpiTxeReturns;
        public RepositoryItemCustomListPopUpEdit rpiCstmPupeList;
        public RepositoryItemSelectSellerPopUpEdit rpiCstmPupeSeller;
        public RepositoryItemCustomUnitPopUpEdit rpiCstmPupeUnit;
        public RepositoryItemCustomTagPopUpEdit rpiCstmPupeTag;
        public RepositoryItemButtonEdit rpiBtneDepartment;
        private RepositoryItemCheckEdit rpiChkeItemChecked;
        public TreeListColumn tlcItemChecked;
        public RepositoryItemCustomBrandTypePopUpEdit rpiCstmPupeBrandType;
        public TreeListColumn tlcPriceNotesColumn;
        public RepositoryItemTextEdit rpiTxeQuantity;
        public RepositoryItemCustomAislePopUpEdit rpiCstmPupeAisle;
        public TreeListColumn tlcDepartmentColumn;
        private RepositoryItemTextEdit rpiTxteDepartment;
        public TreeListColumn tlcBlankColumn;
        private RepositoryItemTextEdit rpiTxeShoppingItemNotes;
        public TreeListColumn tlcDatePurchasedReturnedColumn;
        public RepositoryItemDateEdit rpiDteDatePurchasedReturned;
        private CheckedItemsManager mTLV_CheckedItemsManager;
        private TreeNodeHighlighting_Options mTLV_Highlight_Mode;
        private TreeListViewUtilities mUtilities;
        private ToolTipController mAisleUserInformation;
        private int mPauseControlUpdating;
        private bool mChangingTreeNodeState;
        private Global.AppUserMode mUserMode;
        private TreeListView_Type mTlvTripOrListType;
        private bool mPrintingTreeListView;
        private bool mLoadingNodes;
        private bool mActive;
        private bool mDBsync_IgnoreShoppingItemRecords;
        private bool mTreeListAndDBoutOfSync;
        private bool mDBsync_IgnoreNodeRevisions;

        #endregion

        #region Event Types

        /// <summary>
        /// Raised by treeListView_NodeChanged only when a list or trip node with an ID other than
        /// the remembered mRootNodeID changes; the argument carries that node.
        /// </summary>
        public event NodeEventHandler ListChanged;

        #endregion

        /// <summary>
        /// Every change, of any type, marks highlighting for recalculation. User2 changes skip root
        /// tracking but, like User1, rerun state calculation for shopping items; every other change
        /// type only does root tracking. Example: two successive changes to list node ID 7 raise
        /// ListChanged once, and a later change to trip ID 9 raises it again.
        /// </summary>
        private void treeListView_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            this.ReCalcNodeHighlighting = true;
            // Every node Tag is expected to be a TreeList_NodeTag; any other tag type makes this
            // cast throw, and nothing here catches it.
            TreeList_NodeTag TNT = (TreeList_NodeTag)e.Node.Tag;
            if (e.ChangeType != NodeChangeTypeEnum.User2)
            {
                if (TNT.TableType == Global.TableType.SHOPPINGLIST ||
                    TNT.TableType == Global.TableType.SHOPPINGTRIP)
                {
                    if (TNT.ID != this.mRootNodeID)
                    {
                        // The ID is stored before ListChanged is raised, so a subscriber that
                        // changes the same node again sees a matching ID and doesn't raise the
                        // event a second time.
                        this.mRootNodeID = TNT.ID;
                        if (this.ListChanged != null)
                        {
                            this.ListChanged(this, new NodeEventArgs(e.Node));
                        }
                    }
                }
            }
            if (e.ChangeType == NodeChangeTypeEnum.User1 ||
                e.ChangeType == NodeChangeTypeEnum.User2)
            {
                if (TNT.TableType == Global.TableType.SHOPPINGITEM)
                {
                    // Recomputes states starting from the changed item, so parents shown by state
                    // images can follow the item's new state.
                    ReCalculate_NodesState_FromNode(e.Node);

                }
            }
        }

        
        /// <summary>
        /// Print preview text comes from the node tag. With the Print_ExtraLine_BelowDepartments
        /// setting on, a shopping item that ends its run of item siblings gets " \n " appended,
        /// which prints an empty line below the last item of each group.
        /// </summary>
        private void treeListView_GetPrintPreviewText(object sender, DevExpress.XtraTreeList.GetPreviewTextEventArgs e)
        {
            e.PreviewText = ((TreeList_NodeTag)e.Node.Tag).PreviewText;
            if (Properties.Settings.Default.Print_ExtraLine_BelowDepartments &&
                ((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
            {
                try
                {
                    // A node that is its parent's last child ends the group, and so does one whose
                    // next sibling isn't a shopping item. Because of the short-circuit, NextNode
                    // is only read when the node is not the last child.
                    if (e.Node == e.Node.ParentNode.LastNode ||
                        ((NodeTag)e.Node.NextNode.Tag).TableType != Global.TableType.SHOPPINGITEM)
                    {
                        e.PreviewText += " \n ";
                    }
                }
                catch (System.Exception)
                {
                    // Any failure while looking at the parent or next sibling, such as a top-level
                    // node with no parent, is treated as the end of a group.
                    e.PreviewText += " \n ";
                }
            }
        }


        /// <summary>
        /// Clicking a state image flips it between index 0 and index 2; any index other than 0
        /// becomes 0, so a node at 1 goes to 0, not 2. Seller nodes without children ignore the
        /// click. List and trip nodes ignore it when the search from the root finds no nodes.
        /// </summary>
        private void treeListView_StateImageClick(object sender, NodeClickEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'treeListView_StateImageClick'");
            try
            {
                if (((NodeTag)e.Node.Tag).TableType == Global.TableType.SELLER &&
                    !e.Node.HasChildren)
                {
                    return;
                }
                // The search runs on every click, even for node types that never use its result.
                TreeListNode[] items =
                    Find_TreeNodes(GetRootNode(), mTLV_NO_STOP_DEPARTMENT, 5);
                if (((NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGLIST ||
                    ((NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGTRIP)
                {
                    if (items.Length == 0)
                    {
                        return;
                    }
                }
                if (e.Node.StateImageIndex == 0)
                {
                    e.Node.StateImageIndex = 2;
                }
                else
                {
                    e.Node.StateImageIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// Chooses the editor for a cell by column and node type. Each assignment is guarded by an
        /// inequality check, so an unchanged editor is not assigned again. In print mode only the
        /// checked and coupon columns are touched: shopping items get check editors and every other
        /// node gets mNoRepositoryItem. Every other column keeps the default editor while printing.
        /// </summary>
        private void treeListView_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            try
            {
                if (mPrintingTreeListView)
                {
                    if (e.Column == this.tlcItemChecked)
                    {
                        if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                        {
                            if (e.RepositoryItem != this.rpiChkeItemChecked)
                            {
                                e.RepositoryItem = rpiChkeItemChecked;
                                return;
                            }
                        }
                        else if (e.RepositoryItem != mNoRepositoryItem)
                        {
                            e.RepositoryItem = mNoRepositoryItem;
                        }
                        return;
                    }
                    if (e.Column == this.tlcCouponColumn)
                    {
                        if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                        {
                            if (e.RepositoryItem != this.rpiCkeCoupon)
                            {
                                e.RepositoryItem = rpiCkeCoupon;
                                return;
                            }
                        }
                        else if (e.RepositoryItem != mNoRepositoryItem)
                        {
                            e.RepositoryItem = mNoRepositoryItem;
                        }
                        return;
                    }
                    return;
                }

                // Outside the tree node, notes, total price and aisle columns, the listed non-item
                // types get mNoRepositoryItem so nothing is drawn or edited in those cells.
                // Shopping items and unlisted types such as BRANDTYPE fall to default and keep the
                // column editor.
                if (e.Column != this.tlcTreeNodeColumn &&
                    e.Column != this.tlcNotesColumn &&
                    e.Column != this.tlcTotalPriceColumn &&
                    e.Column != this.tlcAisleColumn)
                {
                    if (e.Node == null)
                    {
                        return;
                    }
                    switch (((TreeList_NodeTag)e.Node.Tag).TableType)
                    {
                        case Global.TableType.NO_TYPE:
                        case Global.TableType.DEPARTMENT:
                        case Global.TableType.PRODUCT:
                        case Global.TableType.SELLER:
                        case Global.TableType.PROJECT:
                        case Global.TableType.SHOPPINGLIST:
                        case Global.TableType.SHOPPINGTRIP:
                        case Global.TableType.RETURNS:
                        case Global.TableType.AISLE:
                        {
                            if (e.RepositoryItem == mNoRepositoryItem)
                            {
                                return;
                            }
                            e.RepositoryItem = mNoRepositoryItem;
                            return;
                        }
                        default:
                            return;
                    }
                }
                // Tree node column: lists, trips and departments use the plain text editor, items
                // the brand-type popup, sellers the seller popup, returns the returns text editor
                // and aisles the aisle popup. Any other type keeps whatever editor the event came
                // with.
                if (e.Column == this.tlcTreeNodeColumn)
                {
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGTRIP ||
                        ((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGLIST)
                    {
                        if (e.RepositoryItem != this.rpiTxeTreeNodes)
                        {
                            e.RepositoryItem = rpiTxeTreeNodes;
                        }
                        return;
                    }
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                    {
                        if (e.RepositoryItem != this.rpiCstmPupeBrandType)
                        {
                            e.RepositoryItem = rpiCstmPupeBrandType;
                        }
                        return;
                    }
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.DEPARTMENT)
                    {
                        if (e.RepositoryItem != this.rpiTxeTreeNodes)
                        {
                            e.RepositoryItem = rpiTxeTreeNodes;
                        }
                        return;
                    }
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SELLER)
                    {
                        if (e.RepositoryItem != this.rpiCstmPupeSeller)
                        {
                            e.RepositoryItem = rpiCstmPupeSeller;
                        }
                    }
                    else if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.RETURNS)
                    {
                        if (e.RepositoryItem != this.rpiTxeReturns)
                        {
                            e.RepositoryItem = rpiTxeReturns;
                        }
                    }
                    else if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.AISLE)
                    {
                        if (e.RepositoryItem != this.rpiCstmPupeAisle)
                        {
                            e.RepositoryItem = rpiCstmPupeAisle;
                        }
                    }
                    return;
                }
                // Notes column: shopping items use the single-line notes text editor, and every
                // other node type uses the memo-ex editor.
                if (e.Column == this.tlcNotesColumn)
                {
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                    {
                        if (e.RepositoryItem != this.rpiTxeShoppingItemNotes)
                        {
                            e.RepositoryItem = rpiTxeShoppingItemNotes;
                        }
                        return;
                    }
                    if (e.RepositoryItem != this.rpiRimeNotes)
                    {
                        e.RepositoryItem = rpiRimeNotes;
                    }
                    return;
                }

                // Aisle column: only departments and shopping items get the aisle popup, and all
                // other nodes are blanked. The total price column matches none of the branches, so
                // it keeps its editor for every node type.
                if (e.Column == this.tlcAisleColumn)
                {
                    if (((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.DEPARTMENT ||
                        ((TreeList_NodeTag)e.Node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                    {
                        if (e.RepositoryItem != this.rpiCstmPupeAisle)
                        {
                            e.RepositoryItem = rpiCstmPupeAisle;
                        }
                    }
                    else if (e.RepositoryItem != mNoRepositoryItem)
                    {
                        e.RepositoryItem = mNoRepositoryItem;
                    }
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }


        #region treeListView_StartSorting event
        private void treeListView_StartSorting(object sender, EventArgs e)
        {
        }
        #endregion

        #region SortAllVisible_TreeNodes
        /// <summary>
        /// Sorts all the children of every node that is displayed starting from 1 level down 
        /// from the root node.  This prevents any children from being resorted.
        /// </summary>
        /// <returns>None</returns>
        public void SortAllVisible_TreeNodes()
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'SortAllVisible_TreeNodes'");
            try
            {
                // An empty tree returns here before Nodes[0] is read.
                if (TreeListView.Nodes.Count == 0)
                {
                    return;
                }
                TreeListNode [] parentNodes =
                    FindParentsOf_VisibleTreeNodes_Recursive (TreeListView.Nodes [0]);
                foreach (TreeListNode node in parentNodes)
                {
                    ((TreeList_NodeTag) node.Tag).Sorted = false;
                }
                for (int j = 0; j < parentNodes.Length; j++)
                {
                    SortChild_TreeNodes (parentNodes [j]);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException (ex);
            }
        }
        #endregion

        #region treeListView_CompareNodeValues event
        /// <summary>
        /// Only the tree node column uses the custom order; other columns keep the tree list's own
        /// comparison. Each node's displayed value is stored in its tag's Tag first, because
        /// SortTreeNodes_Compare reads the values from there and casts them to string, so they must
        /// be strings or null.
        /// </summary>
        private void treeListView_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
        {
            if (e.Column == tlcTreeNodeColumn)
            {
                {
                    ((TreeList_NodeTag)e.Node1.Tag).Tag = e.NodeValue1;
                    ((TreeList_NodeTag)e.Node2.Tag).Tag = e.NodeValue2;
                    e.Result = SortTreeNodes_Compare(e.Node1, e.Node2);
                }
            }
        }
        #endregion

        #region treeListView_BeforeExpand event
        private void treeListView_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
        }
        #endregion

        #region SortChild_TreeNodes
        private void SortChild_TreeNodes(TreeListNode parentNode)
        {
        }
        #endregion

        #region SortTreeNodes_Compare
        /// <summary>
        /// Compares two tree nodes that are children of a common parent. The nodes are 
        /// compared to determine their sorting order for displaying purposes.
        /// </summary>
        /// <param name="x">The first node to compare</param>
        /// <param name="y">The second node to compare</param>
        /// <returns>
        /// Value Condition
        /// -1 x precedes y  <br />
        /// 0 x is the same as y <br />
        /// 1 x follows y
        /// </returns>
        private int SortTreeNodes_Compare(TreeListNode x, TreeListNode y)
        {
            // Ranking between differing kinds is fixed: RETURNS first, then SHOPPINGITEM, then
            // AISLE, then all other types. Example: returns vs item gives -1, item vs aisle gives
            // -1, aisle vs department gives -1. Two nodes of the same kind, or two nodes of other
            // kinds such as a department and a seller, fall through to the name comparison.
            Global.TableType tableTypeNodeX = ((TreeList_NodeTag)x.Tag).TableType;
            Global.TableType tableTypeNodeY = ((TreeList_NodeTag)y.Tag).TableType;

            if (tableTypeNodeX == Global.TableType.RETURNS &&
                tableTypeNodeY != Global.TableType.RETURNS)
            {
                return - 1;
            }
            if (tableTypeNodeY == Global.TableType.RETURNS &&
                tableTypeNodeX != Global.TableType.RETURNS)
            {
                return 1;
            }

            if (tableTypeNodeX == Global.TableType.SHOPPINGITEM &&
                tableTypeNodeY != Global.TableType.SHOPPINGITEM) { return -1; }
            if (tableTypeNodeY == Global.TableType.SHOPPINGITEM &&
                tableTypeNodeX != Global.TableType.SHOPPINGITEM) { return 1; }

            if (tableTypeNodeX == Global.TableType.AISLE &&
                tableTypeNodeY != Global.TableType.AISLE) { return -1; }
            if (tableTypeNodeY == Global.TableType.AISLE &&
                tableTypeNodeX != Global.TableType.AISLE) { return 1; }

            // These values are the ones stored by treeListView_CompareNodeValues just before this
            // call.
            string tag1 = (string)((TreeList_NodeTag)x.Tag).Tag;
            string tag2 = (string)((TreeList_NodeTag)y.Tag).Tag;

            return StringLogicalComparer.Compare (tag1, tag2);
        }
        #endregion

        #region treeListView_MouseDown event
        /// <summary>
        /// A mouse press first lets the utilities focus the node and column under the pointer on a
        /// right click, then passes the same event to the shopping item notes dialog check.
        /// </summary>
        private void treeListView_MouseDown(object sender, MouseEventArgs e)
        {
            this.mUtilities.RightClick_FocusNodeColumn(e);
            this.Show_ShoppingItem_NotesDialog(e);
        }
        #endregion
        #region treeListView_AfterDragNode event
        private void treeListView_AfterDragNode(object sender, NodeEventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'treeListView_AfterDragNode'");

        }
        #endregion

        #region TLV_FocusedNodeManager_BeforeFocusNode event
        /// <summary>
        /// Runs before focus moves, so FocusedNode still holds the old node; the new node is passed
        /// explicitly together with the unchanged focused column.
        /// </summary>
        private void TLV_FocusedNodeManager_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            Process_FocusedCellChanged(e.Node, this.TreeListView.FocusedColumn);
        }
        #endregion
        #region treeListView_FocusedColumnChanged event
        /// <summary>
        /// Column changes go through the same Process_FocusedCellChanged as node changes, but only
        /// when TLVeventObject_FocusingColumn allows the handler to run.
        /// </summary>
        private void treeListView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'treeListView_FocusedColumnChanged'");
            try
            {
                if (TLVeventObject_FocusingColumn.CanTargetRun())
                {
                    Process_FocusedCellChanged(this.TreeListView.FocusedNode, e.Column);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion

        #region treeListView_ValidatingEditor
        /// <summary>
        /// Validation has a fixed order: format unit or total price values, then check and update
        /// the database, and only on success update the node text and raise the cell-modified
        /// notice. The database step receives editValue as the formatter left it through ref, which
        /// may differ from the value returned for display.
        /// </summary>
        private void treeListView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'treeListView_ValidatingEditor'");

            object editValue = e.Value;
            e.Value = Check_UnitPriceTotalPriceCell_FormatValue (
                        this.TreeListView.FocusedColumn, ref editValue);

            UpdateDBresults UpdateResult =
                Check_CellValueChanged_UpdateDB (
                    editValue, TreeListView.FocusedColumn, TreeListView.FocusedNode);
            // On a database exception or a revert request the editor's old value is put back and
            // the node text and modified notice are skipped. e.Valid is not touched, so the editor
            // closes with the old value instead of staying open.
            if (UpdateResult == UpdateDBresults.DB_EXCEPTION ||
                UpdateResult == UpdateDBresults.REVERT_CHANGES)
            {
                e.Value = this.TreeListView.ActiveEditor.OldEditValue;
                return;
            }
            CheckCellChgd_UpdateNodeText (e, this.TreeListView.FocusedNode, this.TreeListView.FocusedColumn);
            RaiseModifying_TLV_CellText (
                this.TreeListView.FocusedNode,
                this.TreeListView.FocusedColumn,
                e.Value,
                TLVcellTextModifiedEventArgs.CellAction.USER_USED_EDITOR);
        }
        #endregion
        #region treeListView_ShowingEditor event
        /// <summary>
        /// Decides whether an editor may open for the focused cell, and runs only when
        /// TLVeventObject_ShowingEditor allows it. Shopping items can edit most columns. Lists and
        /// trips can edit the tree node, total price and notes columns, and the aisle column for
        /// departments depends on the column state. A missing focused node throws on the tag read
        /// and is only logged.
        /// </summary>
        private void treeListView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'treeListView_ShowingEditor'");
            try
            {
                if (TLVeventObject_ShowingEditor.CanTargetRun())
                {
                    TreeList_NodeTag ntag = (TreeList_NodeTag)this.TreeListView.FocusedNode.Tag;

                    // Outside the LIST_SELLER_DEPARTMENT state a department's aisle cell can't be
                    // edited. Focus moves to its first shopping item child, which is scrolled into
                    // view and shown an "Edit here" hint at its aisle cell. A department with no
                    // item child simply stays uneditable.
                    if (this.TreeListView.FocusedColumn == tlcAisleColumn &&
                        this.mTreeNodeColumnState != TreeNodeColumn_States.LIST_SELLER_DEPARTMENT &&
                        ntag.TableType == Global.TableType.DEPARTMENT)
                    {
                        e.Cancel = true;
                        foreach (TreeListNode node in this.TreeListView.FocusedNode.Nodes)
                        {
                            if (((TreeList_NodeTag)node.Tag).TableType == Global.TableType.SHOPPINGITEM)
                            {
                                this.TreeListView.FocusedNode = node;
                                if (!node.Visible)
                                {
                                    this.TreeListView.MakeNodeVisible(node);
                                }
                                CellInfo tempCell = this.TreeListView.GetCellViewInfo(node, this.tlcAisleColumn);
                                // The hint points at the right edge, halfway down the cell.
                                // Example: bounds with Right 300, Top 40 and Height 20 give (300,
                                // 50) in tree-list coordinates before conversion to screen
                                // coordinates.
                                Point point =
                                    new Point(tempCell.Bounds.Right, tempCell.Bounds.Top + (tempCell.Bounds.Height / 2));
                                this.mAisleUserInformation.ShowHint("Edit here", this.TreeListView.PointToScreen(point));
                                break;
                            }
                        }
                        return;
                    }
                    // In the LIST_SELLER_DEPARTMENT state the department's aisle cell opens only
                    // when the search over its immediate children finds at least one node.
                    if (this.TreeListView.FocusedColumn == tlcAisleColumn &&
                        this.mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT &&
                        ntag.TableType == Global.TableType.DEPARTMENT)
                    {
                        TreeListNode[] items =
                                this.TreeListView.Find_TreeNodes_ImmediateChildren(
                                        this.TreeListView.FocusedNode,
                                            mTLV_NO_STOP_DEPARTMENT,
                                                5);
                        if (items.Length == 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcDepartmentColumn &&
                        ntag.TableType == Global.TableType.SHOPPINGITEM)
                    {
                        e.Cancel = true;
                    }
                    else if (this.TreeListView.FocusedColumn != this.tlcTreeNodeColumn &&
                        this.TreeListView.FocusedColumn != this.tlcTotalPriceColumn &&
                        this.TreeListView.FocusedColumn != this.tlcNotesColumn)
                    {
                        if (this.TreeListView.FocusedColumn != this.tlcAisleColumn ||
                            ntag.TableType != Global.TableType.DEPARTMENT)
                        {
                            if (ntag.TableType != Global.TableType.SHOPPINGITEM)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcTreeNodeColumn &&
                        ntag.TableType == Global.TableType.DEPARTMENT)
                    {
                        e.Cancel = true;
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcTreeNodeColumn &&
                        ntag.TableType == Global.TableType.SELLER)
                    {
                        e.Cancel = true;
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcTreeNodeColumn &&
                        ntag.TableType == Global.TableType.AISLE)
                    {
                        e.Cancel = true;
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcTreeNodeColumn &&
                        ntag.TableType == Global.TableType.RETURNS)
                    {
                        e.Cancel = true;
                    }
                    else if (this.TreeListView.FocusedColumn == this.tlcNotesColumn &&
                        ntag.TableType == Global.TableType.SHOPPINGITEM)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion
        #region treeListView_ShownEditor event
        /// <summary>
        /// After an editor opens, and under the same gate as treeListView_ShowingEditor, the
        /// focused cell is synchronised with its data.
        /// </summary>
        private void treeListView_ShownEditor(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'treeListView_ShownEditor'");
            try
            {
                if (TLVeventObject_ShowingEditor.CanTargetRun())
                {
                    Log.HistoryBufferForErrorLog(
                            "Updateing binding source after editor being shown in method 'treeListView_ShownEditor'.");
                    Synchronize_ActivatingCell(this.TreeListView.FocusedColumn, this.TreeListView.FocusedNode);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion

        #region treeListView_HiddenEditor event
        /// <summary>
        /// Runs on every editor close, with no gate, handing the focused node and column to
        /// EditorValue_Modified_UpdateColumnChanges.
        /// </summary>
        private void treeListView_HiddenEditor(object sender, EventArgs e)
        {
            EditorValue_Modified_UpdateColumnChanges(
                TreeListView.FocusedNode, TreeListView.FocusedColumn);
        }
        #endregion

        #region ColumnEdit_MouseUp
        /// <summary>
        /// Selects the editor text on the first mouse-up after a cell gains focus, tracked by a
        /// per-column flag in the node tag indexed by column AbsoluteIndex. The flag is cleared
        /// first, so later clicks in the same editor place the caret normally.
        /// </summary>
        private void ColumnEdit_MouseUp(object sender, MouseEventArgs e)
        {
            Log.HistoryBufferForErrorLog ("GUI Thread beginning method 'ColumnEdit_MouseUp'");
            try
            {
                if (this.TreeListView.ActiveEditor != null &&
                    ((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).newCellFocusedFlags[this.TreeListView.FocusedColumn.AbsoluteIndex])
                {
                    ((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).newCellFocusedFlags[this.TreeListView.FocusedColumn.AbsoluteIndex] = false;
                    // Tree node and total price cells select all for every node type; other
                    // columns select all only for shopping items. Types missing from the switch,
                    // such as RETURNS and AISLE, match no case and do nothing.
                    if (this.TreeListView.FocusedColumn != this.tlcTreeNodeColumn &&
                        this.TreeListView.FocusedColumn != this.TreeListView.Columns[this.tlcTotalPriceColumn.AbsoluteIndex])
                    {
                        if (this.TreeListView.FocusedNode != null)
                        {
                            switch (((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).TableType)
                            {
                                case Global.TableType.NO_TYPE:
                                case Global.TableType.DEPARTMENT:
                                case Global.TableType.PRODUCT:
                                case Global.TableType.BRANDTYPE:
                                case Global.TableType.SELLER:
                                case Global.TableType.PROJECT:
                                case Global.TableType.SHOPPINGLIST:
                                case Global.TableType.SHOPPINGTRIP:
                                    {
                                        break;
                                    }
                                case Global.TableType.SHOPPINGITEM:
                                    {
                                        this.TreeListView.ActiveEditor.SelectAll();
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            this.TreeListView.ActiveEditor.SelectAll();
                        }
                    }
                    else
                    {
                        this.TreeListView.ActiveEditor.SelectAll();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion

        #region ColumnEdit_DoubleClick
        private void ColumnEdit_DoubleClick(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ColumnEdit_DoubleClick'");
        }
        #endregion
        #region treeListView_RALTALOR_ModifyImageBrick methods
        /// <summary>
        /// Only recolours the check box brick to match its printed row. Without a row recorded by
        /// the before-brick handler it leaves the brick unchanged.
        /// </summary>
        private void rpiChkeItemChecked_FWJ_ModifyImageBrick(object sender, RepositoryItemCheckEdit.RALTALOR_ModifyImageBrickProperties e)
        {
            if (mPrintingNode == null)
            {
                return;
            }
            e.ImageBrick.BackColor = Printing_CellBackgroundColor(mPrintingNode, e.ImageBrick.BackColor);
        }

        /// <summary>
        /// A checked coupon is printed as the coupon bitmap instead of a check glyph, and Handled
        /// stops the default glyph from being drawn. Unchecked cells keep default drawing. The
        /// background is tinted either way.
        /// </summary>
        private void rpiCkeCoupon_FWJ_ModifyImageBrick(object sender, RepositoryItemCheckEdit.RALTALOR_ModifyImageBrickProperties e)
        {
            try
            {
                if (mPrintingNode == null)
                {
                    return;
                }
                if (e.CheckInfoArgs.CheckState == CheckState.Checked)
                {
                    System.Drawing.Bitmap image = ImagesShopMgr.CouponImageStandard;
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
                    // Using the top-left pixel colour as both bounds of the colour key makes
                    // exactly that colour transparent, so the bitmap's background doesn't cover
                    // the printed cell.
                    attributes.SetColorKey(image.GetPixel(0, 0), image.GetPixel(0, 0));
                    e.CheckInfoArgs.Graphics.DrawImage (
                            image, e.CheckInfoArgs.GlyphRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    e.Handled = true;
                }
                e.ImageBrick.BackColor = Printing_CellBackgroundColor(mPrintingNode, e.ImageBrick.BackColor);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion
        #region treeListView_RALTALOR_BeforePrintingBrickCreated
        /// <summary>
        /// Records the row being printed; the image-brick handlers above read it while that row's
        /// cells are built.
        /// </summary>
        private void treeListView_FWJ_BeforePrintingBrickCreated(object sender, RALTALOR_BeforePrintingBrick_Properties e)
        {
            mPrintingNode = e.Node;
        }
        #endregion
        #region treeListView_RALTALOR_AfterPrintingBrickCreated event
        /// <summary>
        /// Sets the brick background from the row's node through Printing_CellBackgroundColor.
        /// Aisle rows then get the department highlight colour and seller rows LightBlue on the
        /// brick style, which is separate from the brick's own BackColor set first.
        /// </summary>
        private void treeListView_FWJ_AfterPrintingBrickCreated(object sender, RALTALOR_AfterPrintingBrick_Properties e)
        {
            try
            {

                e.visualBrickInfo.BackColor =
                    Printing_CellBackgroundColor (e.node, e.visualBrickInfo.BackColor);

                Font italicFont = new Font (
                        new FontFamily("Courier New"),
                        e.visualBrickInfo.Style.Font.Size,
                        System.Drawing.FontStyle.Italic);
                Global.TableType uu = ((NodeTag)e.node.Tag).TableType;
                if (((NodeTag)e.node.Tag).TableType == Global.TableType.AISLE)
                {
                    e.visualBrickInfo.Style.BackColor = this.mPrintingSetting_DepartmentNodeHighlightColor;
                }
                else if (((NodeTag)e.node.Tag).TableType == Global.TableType.SELLER)
                {
                    e.visualBrickInfo.Style.BackColor = System.Drawing.Color.LightBlue;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #endregion
    }
}
