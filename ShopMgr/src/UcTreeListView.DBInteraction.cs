using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using LifeMgrDataSet = ShopMgr.LifeMgrDataSet;
using DevExpress.XtraEditors.Container;
using ShopMgr.DB;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using System.Resources;
using ShopMgr.Managers;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraTreeList.Menu;
using ShopMgr.Custom_Binding_Source;
using System.Threading;

namespace ShopMgr
{
    public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
    {
        #region Data Members

#if REPEATED_FIELDS // declared once, in UcTreeListView.cs
        private CustomTreeList TreeListView; 
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcTreeNodeColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcQuantityColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcUnitColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcUnitPriceColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotalPriceColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcCouponColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcNotesColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcTagColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcSellerColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcAisleColumn;
        public RepositoryItemSelectSellerPopUpEdit rpiCstmPupeSeller;
        public RepositoryItemCustomUnitPopUpEdit rpiCstmPupeUnit;
        public RepositoryItemCustomTagPopUpEdit rpiCstmPupeTag;
        public RepositoryItemCustomBrandTypePopUpEdit rpiCstmPupeBrandType;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcPriceNotesColumn;
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcDatePurchasedReturnedColumn;
        CheckedItemsManager mTLV_CheckedItemsManager;
#endif

        #endregion //Data Members


        #region Set_TreeList_TotalColumnWidth

        public void Set_TreeList_TotalColumnWidth(int pTotalWidth)
        {
            TreeListView.OptionsView.AutoWidth = true;

            TreeListView.OptionsPrint.AutoWidth = true; 

            TreeListView.BestFitColumns(false); 
        }

        #endregion //Set_TreeList_TotalColumnWidth


        #region ReCalculate_NodesState_FromNode

        /// <summary>
        /// Pushes pNode's Enabled state down to every descendant, then recomputes each ancestor up
        /// to the root. A node with neither children nor a parent is left untouched.
        /// </summary>
        public void ReCalculate_NodesState_FromNode(TreeListNode pNode)
        {
            try
            {
                if (pNode.HasChildren || pNode.ParentNode != null) 
                {
                    TreeListView.BeginUnboundLoad();

                    TreeList_NodeTag pNodeTag = (TreeList_NodeTag)pNode.Tag;

                    if (pNode.HasChildren)
                    {
                        // Descendants copy the node's state, so disabling a group disables
                        // everything beneath it.
                        TreeListNode[] Tmp = TreeListView.FindTreeNodes(pNode, -1, -1);
                        foreach (TreeListNode n in Tmp)
                        {
                            TreeList_NodeTag nodeTag = (TreeList_NodeTag)n.Tag;
                            nodeTag.Enabled = pNodeTag.Enabled;
                        }
                    }

                    if (pNode.ParentNode != null)
                    {
                        TreeListNode parent = pNode;
                        // Each ancestor's state is decided from pNode's state. If pNode is
                        // enabled, every ancestor becomes enabled. If it is disabled, an ancestor
                        // is enabled only when one of that ancestor's direct children, other than
                        // pNode, is enabled.
                        while ((parent.ParentNode != null))
                        {
                            parent = parent.ParentNode;
                            TreeList_NodeTag pNodeTag2 = (TreeList_NodeTag)pNode.Tag;
                            if (!pNodeTag2.Enabled)
                            {
                                bool A_Child_Is_Checked = false;
                                foreach (TreeListNode TLN in parent.Nodes)
                                {
                                    if (TLN != pNode)
                                    {
                                        TreeList_NodeTag pNodeTagLoop = (TreeList_NodeTag)TLN.Tag;
                                        if (pNodeTagLoop.Enabled)
                                        {
                                            A_Child_Is_Checked = true;
                                            break;
                                        }
                                    }
                                }
                                if (A_Child_Is_Checked)
                                {
                                    TreeList_NodeTag pNodeTag1 = (TreeList_NodeTag)parent.Tag;
                                    pNodeTag1.Enabled = true;
                                }
                                else
                                {
                                    TreeList_NodeTag pNodeTag1 = (TreeList_NodeTag)parent.Tag;
                                    pNodeTag1.Enabled = false;
                                }
                            }
                            else
                            {
                                TreeList_NodeTag pNodeTag1 = (TreeList_NodeTag)parent.Tag;
                                pNodeTag1.Enabled = true;
                            }
                        }
                    }

                    TreeListView.EndUnboundLoad();
                }
            }
            catch (Exception ex) { Log.LogException(ex); }
        }

        #endregion ReCalculate_NodesState_FromNode


        #region ForceRedrawTreeNode

        public void ForceRedrawTreeNode(TreeListNode pNode)
        {
            TreeListView.InvalidateNode(pNode);
        }

        #endregion ForceRedrawTreeNode


        #region Get RootNode

        public TreeListNode GetRootNode()
        {
            // Returns null on an empty tree instead of throwing, so callers must check.
            if (TreeListView.Nodes.Count == 0)
                return null; 
            return TreeListView.Nodes[0];
        }

        #endregion Get RootNode

        /// <summary>
        /// Returns the department nodes whose parent is not itself a department, that is, the
        /// outermost department in each branch. Nodes without a parent are skipped. At least one
        /// root node must exist, since Nodes[0] is read without a check.
        /// </summary>
        public TreeListNode[] GetRootDepartmentNodes()
        {
            TreeListNode[] tnRootDepNodes = TreeListView.FindTreeNodes(TreeListView.Nodes[0], -1, (int)Global.TableType.DEPARTMENT);

            List<TreeListNode> NonRootDeptsColl = new List<TreeListNode>();
            foreach (TreeListNode tln in tnRootDepNodes)
            {
                if (tln.ParentNode != null)
                {
                    TreeList_NodeTag parentNodeTag = (TreeList_NodeTag)tln.ParentNode.Tag;
                    if (parentNodeTag.TableType != Global.TableType.DEPARTMENT)
                    {
                        NonRootDeptsColl.Add(tln);
                    }
                }
            }

            return NonRootDeptsColl.ToArray();
        }

        /// <summary>
        /// Returns the "Returns" node under the seller with the given ID. When none is found, it
        /// creates the seller node and a "Returns" child under it. Returns null if anything throws,
        /// including on an empty tree.
        /// </summary>
        public TreeListNode GetReturnTreeNode(int pParentSellerDBID)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'GetReturnTreeNode'");

            TreeListNode tnRetTreeNode;
            try
            {
                TreeListNode[] tnRetTreeNodes = TreeListView.FindTreeNodes(TreeListView.Nodes[0], -1, (int)Global.TableType.RETURNS);

                foreach (TreeListNode Itervar in tnRetTreeNodes)
                {
                    // Every Returns node is expected to have a parent, because its tag is read
                    // without a null check.
                    TreeList_NodeTag pNodeTag = (TreeList_NodeTag)Itervar.ParentNode.Tag; // Cast Type object To TreeList_NodeTag
                    if (pNodeTag.TableType == Global.TableType.SELLER && pNodeTag.ID == pParentSellerDBID)
                    {
                        return Itervar;
                    }
                }

                //If we got this far, that means a "Return Node" doesn't exist under this Seller yet, so I need to create one.
                object[] values = new object[TreeListView.Columns.Count];
                // Only the tree column is filled and the other cells stay null. The seller name
                // comes from the cached seller table, so that seller row must already be loaded.
                values[tlcTreeNodeColumn.AbsoluteIndex] = GlobalDBaccess.gSellerTable.FindBySellerID(pParentSellerDBID).SellerName;
                TreeListNode tnPrntSellerTreeNode = this.Find_Needed_TreeNode_Create(TreeListView.Nodes[0], pParentSellerDBID, values, Global.TableType.SELLER, false, null);

                values = new object[TreeListView.Columns.Count];
                values[tlcTreeNodeColumn.AbsoluteIndex] = "Returns";
                TreeListNode tnTemp = this.Find_Needed_TreeNode_Create(tnPrntSellerTreeNode, 0, values, Global.TableType.RETURNS, false, null);

                tnRetTreeNode = tnTemp;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                tnRetTreeNode = null;
            }
            return tnRetTreeNode;
        }

        /// <summary>
        /// Walks upward starting at pTLVnode itself, so a seller node returns itself. Returns null
        /// for a null input or when no ancestor is a seller. If a tag cast throws, the node reached
        /// so far is returned.
        /// </summary>
        public TreeListNode GetParentSellerNode(TreeListNode pTLVnode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'GetParentSellerNode'");

            TreeListNode tlnParent = pTLVnode;
            try
            {
                while (tlnParent != null)
                {
                    if (((TreeList_NodeTag)tlnParent.Tag).TableType == Global.TableType.SELLER)
                        break;
                    if (tlnParent.ParentNode != null)
                        tlnParent = tlnParent.ParentNode;
                    else
                        return null;
                }
            }
            catch (Exception ex) { Log.LogException(ex); }
            return tlnParent;
        }


        #region GetParentAisleNode

        /// <summary>
        /// Same walk as GetParentSellerNode, stopping at the first aisle node instead.
        /// </summary>
        public TreeListNode GetParentAisleNode(TreeListNode pTLVnode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'GetParentAisleNode'");

            TreeListNode tlnParent = pTLVnode;
            try
            {
                while (tlnParent != null)
                {
                    if (((TreeList_NodeTag)tlnParent.Tag).TableType == Global.TableType.AISLE)
                        break;
                    if (tlnParent.ParentNode != null)
                        tlnParent = tlnParent.ParentNode;
                    else 
                        return null;
                }
            }
            catch (Exception ex) { Log.LogException(ex); }
            return tlnParent;
        }

        #endregion //GetParentAisleNode


        #region GetTreeNodeDBID

        /// <summary>
        /// -1 comes back both for a null node and for a tag that cannot be read as a
        /// TreeList_NodeTag.
        /// </summary>
        public int GetNodeDBID(TreeListNode pTLVnode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'GetTreeNodeDBID'");

            try
            {
                if (pTLVnode == null)
                    return -1;

                TreeList_NodeTag pNodeTag = (TreeList_NodeTag)pTLVnode.Tag; // Cast Type object To TreeList_NodeTag
                return pNodeTag.ID;
            }
            catch (Exception ex) 
            {
                Log.LogException(ex);
                return -1;
            }
        }

        #endregion //GetTreeNodeDBID


        #region ClearAllChildrenOfNode

        /// <summary>
        /// Checked-node state is recalculated only after the children are gone, so the removed
        /// nodes are no longer counted.
        /// </summary>
        public void ClearAllChildrenOfNode(TreeListNode pNode)
        {
            pNode.Nodes.Clear();
            mTLV_CheckedItemsManager.ReCalculate_AllCheckedNodes();
        }

        #endregion //ClearAllChildrenOfNode


        #region Clear

        /// <summary>
        /// Same order as ClearAllChildrenOfNode: remove every node first, then recalculate the
        /// checked nodes.
        /// </summary>
        public void Clear()
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Clear'");

            TreeListView.ClearNodes();
            mTLV_CheckedItemsManager.ReCalculate_AllCheckedNodes();
        }

        #endregion  //Clear

        #region GetLargestWidthVisibleColumn

        /// <summary>
        /// Starts from the tree column, so that column wins ties. It is also returned when no
        /// visible column is wider, even if it is hidden itself.
        /// </summary>
        public TreeListColumn GetLargestWidthVisibleColumn()
        {
            TreeListColumn ret_Column = this.tlcTreeNodeColumn;

            foreach (TreeListColumn Column in TreeListView.VisibleColumns)
            {
                if (Column.Width > ret_Column.Width)
                {
                    ret_Column = Column;
                }
            }

            return ret_Column;
        }

        #endregion  //GetLargestWidthVisibleColumn


        #region Focus_TreeNode_CenterInControl

        public void Focus_TreeNode_CenterInControl(TreeListNode pNode)
        {
            TreeListView.Focus_TreeNode_CenterInControl(pNode);
        }

        #endregion //Focus_TreeNode_CenterInControl


        #region Find_TreeNodes

        public TreeListNode[] Find_TreeNodes_IncludeRef(TreeListNode pParentNode, int pChkNodeDBID, int pChkNodeType)
        {
            return TreeListView.FindTreeNodesIncludeParent(pParentNode, pChkNodeDBID, pChkNodeType);
        }

        public TreeListNode[] Find_TreeNodes(TreeListNode pParentNode, int pChkNodeDBID, int pChkNodeType)
        {
            return TreeListView.FindTreeNodes(pParentNode, pChkNodeDBID, pChkNodeType);
        }

        public TreeListNode[] Find_TreeNodes_Checked(TreeListNode pParentNode, int pChkNodeDBID, int pChkNodeType)
        {
            return TreeListView.FindTreeNodesChecked(pParentNode, pChkNodeDBID, pChkNodeType);
        }
        #endregion //Find_TreeNodes


        public FocusedNodeManager FocusedNode_Manager
        {
            get
            {
                return TreeListView.FocusedNode_Manager;
            }
        }

        public TreeListNode FocusedNode 
        {
            get 
            {
                return TreeListView.FocusedNode; 
            } 
            set 
            {
                TreeListView.FocusedNode = value; 
            } 
        }









        #region Methods
        public void ShowPrintPreviewDialog(IWin32Window owner)
        {
            TreeListView.ShowPrintPreviewDialog(owner);
        }

        public void CloseEditor()
        {
            TreeListView.CloseEditor();
        }

        public void CollapseAll()
        {
            TreeListView.CollapseAll();
        }

        public void ExpandAll()
        {
            TreeListView.ExpandAll();
        }

        public void ShowEditor()
        {
            TreeListView.ShowEditor();
        }

        #endregion

        #region Public methods

        public int MakeNodeVisible(TreeListNode node)
        {
            return TreeListView.MakeNodeVisible(node);
        }

        #endregion

        public bool AllowMouseWheelScroll
        {
            get { return TreeListView.AllowMouseWheelScroll; }
            set { TreeListView.AllowMouseWheelScroll = value; }
        }


        public TreeListColumn FocusedColumn
        {
            get { return TreeListView.FocusedColumn; }
            set { TreeListView.FocusedColumn = value; }
        }

        public TreeListColumnCollection Columns
        {
            get { return TreeListView.Columns; }
        }

        public TreeListNodes RootNodes
        {
            get { return TreeListView.Nodes; }
        }

        #region Public Properties

        public int FixedLineWidth
        {
            get { return TreeListView.FixedLineWidth; }
            set { TreeListView.FixedLineWidth = value; }
        }


        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems
        {
            get
            { return this.TreeListView.RepositoryItems; }
        }

        public BaseEdit ActiveEditor
        {
            get { return TreeListView.ActiveEditor; }
        }

        public event NodeChangedEventHandler NodeChanged
        {
            add { TreeListView.NodeChanged += value; }
            remove { TreeListView.NodeChanged -= value; }
        }

        public event BaseContainerValidateEditorEventHandler ValidatingEditor
        {
            add { TreeListView.ValidatingEditor += value; }
            remove { TreeListView.ValidatingEditor -= value; }
        }

        public event EventHandler HiddenEditor
        {
            add { TreeListView.HiddenEditor += value; }
            remove { TreeListView.HiddenEditor -= value; }
        }


        public event ColumnChangedEventHandler ColumnChanged
        {
            add { TreeListView.ColumnChanged += value; }
            remove { TreeListView.ColumnChanged -= value; }
        }

        public event DevExpress.XtraTreeList.ColumnWidthChangedEventHandler ColumnWidthChanged
        {
            add { TreeListView.ColumnWidthChanged += value; }
            remove { TreeListView.ColumnWidthChanged -= value; }
        }
        #endregion

        public DevExpress.XtraBars.PopupMenu PpMnuIndicatorColumnContextMenu
        {
            get { return TreeListView.PpMnuIndicatorColumnContextMenu; }
            set { TreeListView.PpMnuIndicatorColumnContextMenu = value; }
        }

        public DevExpress.XtraBars.PopupMenu PpMnuNodeContextMenu
        {
            get { return TreeListView.PpMnuNodeContextMenu; }
            set { TreeListView.PpMnuNodeContextMenu = value; }
        }

        public int Get_TotalVisibleColumn_Width(List<TreeListColumn> pExcludeColumns)
        {
            return TreeListView.Get_TotalVisibleColumn_Width(pExcludeColumns);
        }

        public TreeListColumn RightClickedColumn
        {
            get { return TreeListView.RightClickedColumn; }
        }

        public bool IsPrintingAvailable
        {
            get { return TreeListView.IsPrintingAvailable; }
        }

        #region TreeList Back End 

        #region DB Interaction


        /// <summary>
        /// Saves one edited cell of pNode to the database, dispatching on the node's table type.
        /// Any exception is returned as DB_EXCEPTION, including a cell value that fails its cast.
        /// </summary>
        private UpdateDBresults Update_DataBase(object pCellValue, TreeListColumn pColumn, TreeListNode pNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Update_DataBase'");

            try
            {
                bool doNotRefetchShopItemView = false;
                TreeList_NodeTag nodeTag = (TreeList_NodeTag)pNode.Tag; // Cast Type object To TreeList_NodeTag
                int CurrNodeDBID = nodeTag.ID;

                // Table types not handled below keep this default and are reported as committed.
                UcTreeListView.UpdateDBresults pRetVal = UpdateDBresults.CHANGES_COMMITED;

                

                if (nodeTag.TableType == Global.TableType.SHOPPINGITEM)
                {
                    pRetVal = UpdateShoppingItem(pNode, nodeTag, pColumn, CurrNodeDBID, pCellValue);
                }
                else if (nodeTag.TableType == Global.TableType.DEPARTMENT)                      // If We're Dealing With A Department
                {
                    pRetVal = UpdateDepartment(pColumn);
                }
                else if (nodeTag.TableType == Global.TableType.SELLER)
                {
                    pRetVal = UpdateSeller(pColumn, CurrNodeDBID, pCellValue);
                }
                else if (nodeTag.TableType == Global.TableType.AISLE)
                {
                    pRetVal = UpdateAisle(pColumn, CurrNodeDBID, pCellValue, out doNotRefetchShopItemView);
                }
                else if ((nodeTag.TableType == Global.TableType.SHOPPINGLIST) || (nodeTag.TableType == Global.TableType.SHOPPINGTRIP))
                {
                    pRetVal = UpdateListTrip(pColumn, CurrNodeDBID, pCellValue);
                }


                // The shopping item view is refilled after every update, including ones that
                // report NO_CHANGES. Only aisle notes and the total price column skip it. The
                // refill runs after the per-type update returns. A seller change refills the view
                // itself before reading the new seller's price.
                if (doNotRefetchShopItemView == false && pColumn != tlcTotalPriceColumn)
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                return pRetVal;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return UpdateDBresults.DB_EXCEPTION;
            }
        }

        private UpdateDBresults UpdateListTrip(TreeListColumn pColumn, int nodeDBID, object pCellValue)
        {
            // List and trip nodes are both looked up in the list table by ID. Other columns are
            // ignored.
            if (pColumn == tlcTreeNodeColumn || pColumn == tlcNotesColumn)
            {
                LifeMgrDataSet.ListRow ListRow = GlobalDBaccess.gShoppingListTable.FindByListID(nodeDBID);
                if (pColumn == tlcTreeNodeColumn)
                {
                    // The uniqueness check runs before BeginEdit, so a rejected name leaves the
                    // row untouched and the caller can revert the cell.
                    if (!Utilities.Check_ListName_IsUnique(pCellValue.ToString(), nodeDBID, true))
                    { // Then list name isn't unique
                        return UpdateDBresults.REVERT_CHANGES;
                    }
                    ListRow.BeginEdit();
                    ListRow.ListName = pCellValue.ToString();
                }
                else if (pColumn == tlcNotesColumn)
                {
                    ListRow.BeginEdit();
                    ListRow.ListNotes = pCellValue.ToString();
                }
                if (!ListRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
            }
            // NO_CHANGES is returned even after a successful commit.
            return UpdateDBresults.NO_CHANGES;
        }

        private UpdateDBresults UpdateAisle(TreeListColumn pColumn, int nodeDBID, object pCellValue, out bool doNotRefetchShopItemView)
        {
            doNotRefetchShopItemView = false;
            if (pColumn == tlcNotesColumn)
            {
                LifeMgrDataSet.SellerAisleRow AisleRow = GlobalDBaccess.gSellerAisleTable.FindByAisleID(nodeDBID);
                AisleRow.BeginEdit();
                AisleRow.AisleNotes = pCellValue.ToString();
                if (!AisleRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
                // Set only after the notes commit succeeds. A failed commit returns early with the
                // flag still false.
                doNotRefetchShopItemView = true;
            }

            return UpdateDBresults.NO_CHANGES;
        }

        private UpdateDBresults UpdateSeller(TreeListColumn pColumn, int nodeDBID, object pCellValue)
        {
            if (pColumn == tlcNotesColumn)
            {
                LifeMgrDataSet.SellerRow SellerRow = GlobalDBaccess.gSellerTable.FindBySellerID(nodeDBID);
                SellerRow.BeginEdit();
                SellerRow.SellerNotes = pCellValue.ToString();
                if (!SellerRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
            }
            return UpdateDBresults.NO_CHANGES;
        }

        /// <summary>
        /// No row is written here. A change to the name column reloads departments, products and
        /// both views from the database. Notes and aisle changes do nothing.
        /// </summary>
        private UpdateDBresults UpdateDepartment(TreeListColumn pColumn)
        { 
            if (pColumn == tlcNotesColumn)
                return UpdateDBresults.NO_CHANGES;

            else if (pColumn == tlcTreeNodeColumn)
            {
                GlobalDBaccess.gDepartmentTableAdapter.Fill(GlobalDBaccess.gDepartmentTable);
                GlobalDBaccess.gProductTableAdapter.Fill(GlobalDBaccess.gProductTable);
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
            }

            else if (pColumn == tlcAisleColumn)
            {
                return UpdateDBresults.NO_CHANGES;
            }
            return UpdateDBresults.NO_CHANGES;
        }

        /// <summary>
        /// Writes one column of a shopping item row. Every committed change raises a user action,
        /// ITEM_MODIFIED unless a branch picks another. Every early return skips raising it.
        /// </summary>
        private UpdateDBresults UpdateShoppingItem(TreeListNode pNode, TreeList_NodeTag nodeTag, TreeListColumn pColumn, int nodeDBID, object pCellValue)
        {
            UserNodeActionManagement.UserActions pUserAction = UserNodeActionManagement.UserActions.ITEM_MODIFIED;
            Object pItemDBData_BeforeChange = null;

            // Find DB Row of this node
            LifeMgrDataSet.ShoppingItemRow ShpItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(nodeDBID);

            if (ShpItemRow == null)
                return UpdateDBresults.DB_EXCEPTION;

            if (pColumn == tlcTreeNodeColumn)
            {
                // For the brand type, seller, unit and tag columns, the new value is read from the
                // editor's binding source, not from pCellValue. A selected ID of -1 is treated the
                // same as an unchanged value.
                int BindSourceBrandTypeID = rpiCstmPupeBrandType.BindingSource.SelectedObjectID;

                // Check Types against each other
                if (ShpItemRow.BrandTypeID == BindSourceBrandTypeID || BindSourceBrandTypeID == -1)
                { // No Changes, so no commit needed
                    return UpdateDBresults.NO_CHANGES;
                }
                else
                {
                    ShpItemRow.BeginEdit();
                    ShpItemRow.BrandTypeID = BindSourceBrandTypeID;
                    if (!ShpItemRow.EndEdit_UpdateDB()) // Changes Are committed to Database
                        return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcSellerColumn)
            {
                int BindSourceSellerID = rpiCstmPupeSeller.BindingSource.SelectedObjectID;

                // Check Types against each other
                if (ShpItemRow.SellerID == BindSourceSellerID || BindSourceSellerID == -1)
                { // No Changes, so no commit needed
                    return UpdateDBresults.NO_CHANGES;
                }
                else
                {
                    // The old seller ID is handed on with the user action raised at the end.
                    pItemDBData_BeforeChange = ShpItemRow.SellerID;

                    ShpItemRow.BeginEdit();
                    ShpItemRow.SellerID = BindSourceSellerID;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;

                    // Now update the price of this item using the Bestfit price of the NEW seller

                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    DataRow[] dRows = GlobalDBaccess.gShoppingItemViewTable.Select(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + nodeDBID.ToString() + "'");
                    // The item must be present in the shopping item view, because dRows[0] throws
                    // when the filter matches nothing.
                    decimal retDecimal = (decimal)dRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.PriceColumn.Ordinal];

                    GlobalDBaccess.gQueriesTableAdapter.ChangeShoppingItemSeller(nodeDBID, rpiCstmPupeSeller.BindingSource.SelectedObjectID, retDecimal);

                    pUserAction = UserNodeActionManagement.UserActions.ITEM_CHANGED_SELLER;
                }
            }

            else if (pColumn == tlcQuantityColumn)
            {
                ShpItemRow.BeginEdit();
                int intVal;
                // Int32.TryParse uses the current culture. Anything that is not a whole number,
                // such as "2.5", is reported as DB_EXCEPTION.
                bool IsValueInt = Int32.TryParse(pCellValue.ToString(), out intVal);
                if (IsValueInt)
                {
                    ShpItemRow.Quantity = intVal;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;
                }
                else
                {
                    return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcUnitColumn)
            {
                CbsBase BSourceUnit = rpiCstmPupeUnit.BindingSource;
                // A selected object of type BINDINGSOURCE_INTERNAL is treated as a new unit. A row
                // is inserted from the typed text and its new ID is selected, so the comparison
                // below stores that unit on the item.
                if (BSourceUnit.SelectedObject != null && BSourceUnit.SelectedObject.TableType == Global.TableType.BINDINGSOURCE_INTERNAL)
                {   // Then it's a new row
                    LifeMgrDataSet.UnitsRow newRow = GlobalDBaccess.gUnitsTable.NewUnitsRowInitialize();
                    newRow.UnitName = BSourceUnit.UserTypedText;
                    if (!GlobalDBaccess.gUnitsTable.AddUnitsRow_UpdateDB(newRow))
                        return UpdateDBresults.DB_EXCEPTION;
                    BSourceUnit.SelectedObjectID = newRow.UnitID;
                }

                int BindSourceUnitID = BSourceUnit.SelectedObjectID;

                // Check Types against each other
                if (ShpItemRow.UnitID == BindSourceUnitID || BindSourceUnitID == -1)
                { // No Changes, so no commit needed
                    return UpdateDBresults.NO_CHANGES;
                }
                else
                {
                    ShpItemRow.BeginEdit();
                    ShpItemRow.UnitID = BindSourceUnitID;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcUnitPriceColumn)
            {
                decimal decimalVal;
                // Decimal.TryParse uses the current culture, so the accepted decimal separator
                // depends on the machine's settings.
                bool IsValueDecimal = Decimal.TryParse(pCellValue.ToString(), out decimalVal);
                if (IsValueDecimal)
                {
                    if (ShpItemRow.PricePaid == decimalVal)
                        return UpdateDBresults.NO_CHANGES;

                    ShpItemRow.BeginEdit();
                    ShpItemRow.PricePaid = decimalVal;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;
                }
                else
                {
                    return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcTotalPriceColumn)
            {
                Double doubleVal;
                bool IsValueDouble = Double.TryParse(pCellValue.ToString(), out doubleVal);
                if (IsValueDouble)
                {
                    // Quantity is raised to 1 before dividing, so a zero or negative quantity
                    // cannot divide by zero. This write is made on the row before any BeginEdit.
                    if (ShpItemRow.Quantity <= 0)
                    {
                        ShpItemRow.Quantity = 1;
                    }
                    decimal UnitCost = (decimal)(doubleVal / ((double)ShpItemRow.Quantity));
                    // Example: a total of 10.00 with quantity 3 gives 3.3333…, which is stored as
                    // 3.33. Math.Round on a decimal rounds midpoints to even, so 2.345 becomes
                    // 2.34.
                    UnitCost = Math.Round(UnitCost, 2);

                    // The comparison is made after rounding, so entering a total that rounds to
                    // the stored unit price does not rewrite the row.
                    if (ShpItemRow.PricePaid == UnitCost)
                        return UpdateDBresults.NO_CHANGES;

                    ShpItemRow.BeginEdit();
                    ShpItemRow.PricePaid = UnitCost;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;
                }
                else
                {
                    return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcCouponColumn)
            {
                // Casting to Boolean throws on a null cell value, and the caller reports that as
                // DB_EXCEPTION.
                if (ShpItemRow.Coupon == (Boolean)pCellValue)
                    return UpdateDBresults.NO_CHANGES;
                ShpItemRow.BeginEdit();
                ShpItemRow.Coupon = (Boolean)pCellValue;
                if (!ShpItemRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
            }

            else if (pColumn == tlcNotesColumn)
            {
                return UpdateDBresults.NO_CHANGES;
            }

            else if (pColumn == tlcTagColumn)
            {
                CbsBase BSourceTag = rpiCstmPupeTag.BindingSource;
                // Same new-row handling as for units, applied to tags.
                if (BSourceTag.SelectedObject != null && BSourceTag.SelectedObject.TableType == Global.TableType.BINDINGSOURCE_INTERNAL)
                {   // Then it's a new row
                    LifeMgrDataSet.ShoppingItemTagRow newRow = GlobalDBaccess.gShoppingItemTagTable.NewShoppingItemTagRowInitialize();
                    newRow.TagName = BSourceTag.UserTypedText;
                    if (!GlobalDBaccess.gShoppingItemTagTable.AddShoppingItemTagRow_UpdateDB(newRow))
                        return UpdateDBresults.DB_EXCEPTION;
                    BSourceTag.SelectedObjectID = newRow.TagID;
                }

                int BindSourceTagID = BSourceTag.SelectedObjectID;

                // Check Types against each other
                if (ShpItemRow.TagID == BindSourceTagID || BindSourceTagID == -1)
                { // No Changes, so no commit needed
                    return UpdateDBresults.NO_CHANGES;
                }
                else
                {
                    ShpItemRow.BeginEdit();
                    ShpItemRow.TagID = BindSourceTagID;
                    if (!ShpItemRow.EndEdit_UpdateDB())
                        return UpdateDBresults.DB_EXCEPTION;
                }
            }

            else if (pColumn == tlcPriceNotesColumn)
            {
                // Price notes are stored on the product row, so a change applies to every item of
                // the same product. The product view is reloaded afterwards.
                LifeMgrDataSet.ProductRow ProdRow = GlobalDBaccess.gProductTable.FindByProductID(nodeTag.ProductID);
                if (ProdRow.PriceNotes == pCellValue.ToString())
                    return UpdateDBresults.NO_CHANGES;
                ProdRow.BeginEdit();
                ProdRow.PriceNotes = pCellValue.ToString();
                if (!ProdRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);

            }

            else if (pColumn == tlcAisleColumn)
            {
                return UpdateDBresults.NO_CHANGES;
            }

            else if (pColumn == tlcDatePurchasedReturnedColumn)
            {
                // The single date column holds either the purchase or the return date. When a date
                // is already set, a null value clears both dates and clears Deleted, and a new
                // value overwrites the return date if one is set, otherwise the purchase date.
                // When no date is set, a null value changes nothing. A new value sets Deleted, and
                // stores the return date for return items or the purchase date for all others.
                ShpItemRow.BeginEdit();
                if (!ShpItemRow.IsReturnedDateNull() || !ShpItemRow.IsPurchasedDateNull())
                {
                    if (pCellValue == null)
                    {
                        ShpItemRow.Deleted = false;
                        ShpItemRow.SetPurchasedDateNull();
                        ShpItemRow.SetReturnedDateNull();
                        if (ShpItemRow.ReturnItem)
                            pUserAction = UserNodeActionManagement.UserActions.ITEM_RETURNING;
                        // The font colour follows the state: black once the dates are cleared,
                        // gray once a date is set. The node is invalidated so the new colour is
                        // drawn.
                        nodeTag.FontColor = Color.Black;
                        TreeListView.InvalidateNode(pNode);
                    }
                    else if (!ShpItemRow.IsReturnedDateNull())
                    {
                        if (ShpItemRow.ReturnedDate == (DateTime)pCellValue)
                        {
                            // CancelEdit discards the edit opened above, so an unchanged date
                            // leaves the row as it was.
                            ShpItemRow.CancelEdit();
                            return UpdateDBresults.NO_CHANGES;
                        }
                        ShpItemRow.ReturnedDate = (DateTime)pCellValue;
                    }
                    else if (!ShpItemRow.IsPurchasedDateNull())
                    {
                        if (ShpItemRow.PurchasedDate == (DateTime)pCellValue)
                        {
                            ShpItemRow.CancelEdit();
                            return UpdateDBresults.NO_CHANGES;
                        }
                        ShpItemRow.PurchasedDate = (DateTime)pCellValue;
                    }


                }
                else
                {
                    
                    if (pCellValue == null)
                    {
                        // Nothing was written yet, so the pending edit is discarded and no user
                        // action is raised.
                        ShpItemRow.CancelEdit();
                        return UpdateDBresults.NO_CHANGES;
                    }
                    else
                    {
                        ShpItemRow.Deleted = true;

                        if (ShpItemRow.ReturnItem)
                        {
                            ShpItemRow.ReturnedDate = (DateTime)pCellValue;
                            pUserAction = UserNodeActionManagement.UserActions.ITEM_RETURNED;
                        }
                        else
                        {
                            ShpItemRow.PurchasedDate = (DateTime)pCellValue;
                            pUserAction = UserNodeActionManagement.UserActions.ITEM_PURCHASED;
                        }

                        nodeTag.FontColor = Color.Gray;
                        TreeListView.InvalidateNode(pNode);
                    }
                }

                if (!ShpItemRow.EndEdit_UpdateDB())
                    return UpdateDBresults.DB_EXCEPTION;
                
            }

            this.RaiseForceUserActionDoneManually(new TreeListNode[] { pNode }, pUserAction, pItemDBData_BeforeChange);

            return UpdateDBresults.CHANGES_COMMITED;
        }

        /// <summary>
        /// Moves the seller department of each shopping item node to the new aisle. Failures
        /// reported by the query are only logged and the loop continues, so true comes back even if
        /// some items failed. False means an exception stopped the loop and the remaining nodes
        /// were not processed.
        /// </summary>
        public bool Update_AisleNodeChanges_ToDB(TreeListNode[] pShoppingItemNodes, int pNewAisleID)
        {
            try
            {
                foreach (TreeListNode sItemNode in pShoppingItemNodes)
                {
                    // Find Seller ID
                    int nodeDBID = ((TreeList_NodeTag)sItemNode.Tag).ID;
                    // Only rows returned by Select_NonDeleted are searched. If none matches,
                    // dRows[0] throws and ends the whole loop.
                    DataRow[] dRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + nodeDBID.ToString() + "'");
                    int? SellerID = (int?)dRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal];
                    int? SellerDeptID = (int?)dRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];

                    int? AisleID = pNewAisleID;
                    bool? SellerIDexists = false,
                          CrossRefIDexists = false,
                          FailSafeFlagWentTrue = false;
                    // The three flags start false and are set by the query through the ref
                    // parameters.
                    GlobalDBaccess.gQueriesTableAdapter.SetSellerDeptAisle(SellerID, SellerDeptID, AisleID, ref SellerIDexists, ref CrossRefIDexists, ref FailSafeFlagWentTrue);

                    // Check for "Fail Safe" being true, or for neither the seller nor the cross ref entry existing
                    if (FailSafeFlagWentTrue == true || (!SellerIDexists.Value && CrossRefIDexists == false))
                        Log.LogError("Error! When user changed an Aisle node, one of the child shopping items failed to update!");
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        #endregion //DB Interaction



        #endregion //TreeList Back End



    }
}
