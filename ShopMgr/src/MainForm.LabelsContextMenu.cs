using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.DB;
using ShopMgr.User_Prompts;

#pragma warning disable 1591

namespace ShopMgr
{
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        #region Label Click Management

        /// <summary>
        /// Handles clicks of the Aisle and Department label controls
        /// </summary>
        void SetTreeNodeState_FromLabelsClicked()
        {
            SetViewLabelLocations();
            UcTreeListView.TreeNodeColumn_States st = UcTreeListView.TreeNodeColumn_States.LIST_SELLER;

            // Font has no value equality, so these tests compare references. The labels must hold
            // these exact Font instances, or no branch matches and st stays LIST_SELLER.
            if (lblAisleInTree.Font == setNodesShownInTree_Font && lblDeptInTree.Font == setNodesShownInTree_Font)
            {
            	st = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_DEPARTMENT;
            }
            else if (lblAisleInTree.Font == setNodesShownInTree_FontNotSelected && lblDeptInTree.Font == setNodesShownInTree_FontNotSelected)
            {
            	st = UcTreeListView.TreeNodeColumn_States.LIST_SELLER;
            }
            else if (lblAisleInTree.Font == setNodesShownInTree_Font && lblDeptInTree.Font == setNodesShownInTree_FontNotSelected)
            {
            	st = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE;
            }
            else if (lblAisleInTree.Font == setNodesShownInTree_FontNotSelected && lblDeptInTree.Font == setNodesShownInTree_Font)
            {
            	st = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT;
            }
            
            SetTreeNodesDisplayed(st);

        }

        /// <summary>
        /// Controls how the Aisle and Department nodes are shown in the tree list
        /// </summary>
        /// <param name="desiredState">What the shopping item node structure should show for the view</param>
        void SetTreeNodesDisplayed(UcTreeListView.TreeNodeColumn_States desiredState)
        {
            // An unchanged state skips a needless save and restore. The visible nodes are saved
            // before the state switch and restored after it for the viewed list, so they are
            // recorded from the old structure and reapplied to the new one.
            if (CurrentTreeList.TreeNodeColumnState != desiredState)
            {
                mVisibleNodeManager.ProcessCurrentList_SaveVisibleNodes(this.CurrentTreeList);
                CurrentTreeList.TreeNodeColumnState = desiredState;
                mVisibleNodeManager.ProcessCurrentList_RestoreVisibleNodes(this.mCurrentlyViewedListID, this.CurrentTreeList);
            }

        }
        /// <summary>
        /// Called when opening a new list, determines whether columns are shown via the setting of the labels
        /// </summary>
        void Set_Label_StrikeOut()
        {
            // Only hidden columns touch their labels here; a visible column leaves its label as it
            // is. The price label is driven by the unit price column alone.
            if (CurrentTreeList.tlcUnitPriceColumn.Visible == false)
            {
                StrikeoutText(true, lblShowHidePriceColumns);
            }
            if (CurrentTreeList.tlcTagColumn.Visible == false)
            {
                StrikeoutText(true, lblShowHideTagColumn);
            }
            if (CurrentTreeList.tlcQuantityColumn.Visible == false)
            {

                StrikeoutText(true, lblShowHideQtyColumn);
            }
            if (CurrentTreeList.tlcUnitColumn.Visible == false)
            {

                StrikeoutText(true, lblShowHideUnitColumn);
            }
            if (CurrentTreeList.tlcCouponColumn.Visible == false)
            {

                StrikeoutText(true, lblShowHideCouponColumn);
            }
            if (CurrentTreeList.tlcNotesColumn.Visible == false)
            {
        
                StrikeoutText(true, lblShowHideNotesColumn);
            }
        }

        /// <summary>
        /// Controls whether the price column is visible and the label control is strike-out  
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHidePriceColumns_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The label's strikeout is the column's hidden state. A struck label means the
                // column is hidden, so clicking it shows the column and clears the strike.
                // Clicking a plain label hides the column and strikes the label.
                bool flag = lblShowHidePriceColumns.Font.Strikeout;
                CurrentTreeList.tlcUnitPriceColumn.Visible = flag;
                if (flag == true)
                {
                    // Unit price is placed before total price is made visible. The total price
                    // search then finds unit price as its visible predecessor and lands right
                    // after it.
                    InsertColumnInTreeList(CurrentTreeList.tlcUnitPriceColumn);
                }
                CurrentTreeList.tlcTotalPriceColumn.Visible = flag;
                if (flag == true)
                {
                    InsertColumnInTreeList(CurrentTreeList.tlcTotalPriceColumn);
                }
                StrikeoutText(!flag, lblShowHidePriceColumns);
            }
        }
        /// <summary>
        ///  Controls whether the tag column is visible and the label control is strike-out  
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHideTag_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool flag = lblShowHideTagColumn.Font.Strikeout;
                CurrentTreeList.tlcTagColumn.Visible = flag;
                if (flag == true)
                    InsertColumnInTreeList(CurrentTreeList.tlcTagColumn);
                StrikeoutText(!flag, lblShowHideTagColumn);
            }
        }

        /// <summary>
        /// Controls whether the quantity column is visible and the label control is strike-out  
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHideQtyColumn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool flag = lblShowHideQtyColumn.Font.Strikeout;
                CurrentTreeList.tlcQuantityColumn.Visible = flag;
                if (flag == true)
                {
                    InsertColumnInTreeList(CurrentTreeList.tlcQuantityColumn);
                }
                StrikeoutText(!flag, lblShowHideQtyColumn);
            }
        }

        /// <summary>
        /// Controls whether the unit column is visible and the label control is strike-out   
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHideUnitColumn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool flag = lblShowHideUnitColumn.Font.Strikeout;
                CurrentTreeList.tlcUnitColumn.Visible = flag;
                if (flag == true)
                {
                    InsertColumnInTreeList(CurrentTreeList.tlcUnitColumn);
                }
                StrikeoutText(!flag, lblShowHideUnitColumn);
            }
        }
        /// <summary>
        /// Controls whether the coupon column is visible and the label control is strike-out  
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHideCouponColumn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool flag = lblShowHideCouponColumn.Font.Strikeout;
                CurrentTreeList.tlcCouponColumn.Visible = flag;
                if (flag == true)
                    InsertColumnInTreeList(CurrentTreeList.tlcCouponColumn);
                StrikeoutText(!flag, lblShowHideCouponColumn);
            }
        }

        /// <summary>
        /// Controls whether the notes column is visible and the label control is strike-out
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">mouse event arguments, only left clicks are handled</param>
        void lblShowHideNotesColumn_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bool flag = lblShowHideNotesColumn.Font.Strikeout;
                CurrentTreeList.tlcNotesColumn.Visible = flag;
                if (flag == true)
                {
                    InsertColumnInTreeList(CurrentTreeList.tlcNotesColumn);
                }
                StrikeoutText(!flag, lblShowHideNotesColumn);
            }
        }
        /// <summary>
        /// Inserts a hidden display column in te tree list view
        /// </summary>
        /// <param name="pColumn">the column that is now visible</param>
        /// <remarks>HideableColumnOrder order is always maintained so we know the order, it's 
        /// just a matter of recording the index of where to insert the item at in the list</remarks>
        void InsertColumnInTreeList(TreeListColumn pColumn)
        {
            try
            {
                // The array is rebuilt from CurrentTreeList on every call, so it always holds the
                // columns of the list being shown. The offsets below assume exactly these seven
                // entries in this order, so adding or moving one means changing every Length - n.
                this.HideableColumnOrder = new TreeListColumn[] {
                    CurrentTreeList.tlcQuantityColumn, CurrentTreeList.tlcUnitColumn, CurrentTreeList.tlcUnitPriceColumn,
                    CurrentTreeList.tlcTotalPriceColumn, CurrentTreeList.tlcCouponColumn, CurrentTreeList.tlcNotesColumn,
                    CurrentTreeList.tlcTagColumn
                };

                //pass the index of the column preceding the inserted one in the order
                if (pColumn == CurrentTreeList.tlcTagColumn)
                {
                    // Each offset gives the index in HideableColumnOrder of the column just before
                    // pColumn. For Tag at index 6 that is 7 - 2 = 5, the Notes column.
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 2);
                }
                else if (pColumn == CurrentTreeList.tlcNotesColumn)
                {
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 3);
                }
                else if (pColumn == CurrentTreeList.tlcCouponColumn)
                {
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 4);
                }
                else if (pColumn == CurrentTreeList.tlcTotalPriceColumn)
                {
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 5);
                }
                else if (pColumn == CurrentTreeList.tlcUnitPriceColumn)
                {
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 6);
                }
                else if (pColumn == CurrentTreeList.tlcUnitColumn)
                {
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 7);
                }
                else if (pColumn == CurrentTreeList.tlcQuantityColumn)
                {
                    // Quantity is first in the order, so 7 - 8 = -1 makes the backward search run
                    // zero times and go straight to the fallback placement.
                    InsertColumnInTreeList2(pColumn, HideableColumnOrder.Length - 8);
                }
                else
                {
                    return;
                }
            }
            catch (Exception e) { Log.LogException(e); }

        }
        void InsertColumnInTreeList2(TreeListColumn pColumn, int pSequenceIndex)
        {
            /*1. look back from the given index for the nearest visible column
              2. if there's a visible column, set the insert column position AFTER that one
              3. if no column is visible, place it after the visible seller, department or aisle column
            */
            for (int i = pSequenceIndex; i > -1; i--)
            {
                // The nearest visible column earlier in the order wins. If Unit is visible at
                // index 4, a newly shown Unit Price gets index 5.
                if (this.HideableColumnOrder[i].Visible == true)
                {
                    pColumn.VisibleIndex = this.HideableColumnOrder[i].VisibleIndex + 1;
                    return;
                }
            }

            // Nothing earlier in the order is visible, so the column goes after the rightmost
            // visible seller, department or aisle column. Each check only raises vi, so the result
            // is one past the largest such index and never below 1. With seller at 1, aisle at 2
            // and department hidden, vi ends as 3.
            int vi = 1;
            if (this.CurrentTreeList.tlcSellerColumn.Visible == true && this.CurrentTreeList.tlcSellerColumn.VisibleIndex >= vi)
            {
                vi = this.CurrentTreeList.tlcSellerColumn.VisibleIndex + 1;
            }
            if (this.CurrentTreeList.tlcDepartmentColumn.Visible == true && this.CurrentTreeList.tlcDepartmentColumn.VisibleIndex >= vi)
                vi = this.CurrentTreeList.tlcDepartmentColumn.VisibleIndex + 1;    
            if (this.CurrentTreeList.tlcAisleColumn.Visible == true && this.CurrentTreeList.tlcAisleColumn.VisibleIndex >= vi)
                vi = this.CurrentTreeList.tlcAisleColumn.VisibleIndex + 1;    
                
            pColumn.VisibleIndex = vi;
        }


        /// <summary>
        /// Method to strike a label either on or off
        /// </summary>
        /// <param name="strikeout">Whether true for strikeout false for off</param>
        /// <param name="labelControl">The label to strikeout</param>
        void StrikeoutText(bool strikeout, LabelControl labelControl)
        {
            FontFamily fontFamily = labelControl.Font.FontFamily;
            float fontSize = labelControl.Font.Size;
            FontStyle fontStyle;
            if (strikeout)
                fontStyle = FontStyle.Strikeout;
            else
                fontStyle = FontStyle.Regular;

            // The style is either Strikeout or Regular on its own, so any bold or italic on the
            // label is dropped. Font is immutable, so a new one is made each time.
            labelControl.Font = new Font(fontFamily, fontSize, fontStyle);

        }

        #endregion Label Click Management

        #region Right Click Context Menu Methods

        /// <summary>
        /// Opens a dialog box allowing the user to specify what columns are visible beyond 
        /// the quantities, description, and notes
        /// </summary>
        public void Determine_TreeList_ColumnSettings()
        {
            using (TreeList_ColumnNodeSettings frm = new TreeList_ColumnNodeSettings())
            {
                frm.SellerColumnVisible        = CurrentTreeList.tlcSellerColumn.Visible;
                frm.AisleColumnVisible         = CurrentTreeList.tlcAisleColumn.Visible;
                frm.DepartmentColumnVisible    = CurrentTreeList.tlcDepartmentColumn.Visible;
                frm.TreeNodeColumnState        = CurrentTreeList.TreeNodeColumnState;

                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The visible nodes are saved before the state and columns change and restored
                    // only after EndUpdate. Cancel leaves the tree untouched.
                    mVisibleNodeManager.ProcessCurrentList_SaveVisibleNodes(CurrentTreeList);
                    CurrentTreeList.BeginUpdate();

                    CurrentTreeList.TreeNodeColumnState = frm.TreeNodeColumnState;

                    CurrentTreeList.tlcDepartmentColumn.Visible = frm.DepartmentColumnVisible;
                    // Each visible column is forced to index 1 in the order department, aisle,
                    // seller. Each one pushes the earlier ones right, so the final order is
                    // seller, aisle, department from index 1.
                    if (frm.DepartmentColumnVisible == true) CurrentTreeList.tlcDepartmentColumn.VisibleIndex = 1;

                    CurrentTreeList.tlcAisleColumn.Visible = frm.AisleColumnVisible;
                    if (frm.AisleColumnVisible == true) CurrentTreeList.tlcAisleColumn.VisibleIndex = 1;

                    CurrentTreeList.tlcSellerColumn.Visible = frm.SellerColumnVisible;
                    if (frm.SellerColumnVisible == true) CurrentTreeList.tlcSellerColumn.VisibleIndex = 1;

                    CurrentTreeList.EndUpdate();

                    mVisibleNodeManager.ProcessCurrentList_RestoreVisibleNodes(mCurrentlyViewedListID, CurrentTreeList);
                }
            }
            }
        /// <summary>
        /// Triggers a window that edits a selected aisle in tree view, rename only
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        /// <remarks>This follow similar patterns that a 'brBtnItmAssignAisle_ItemClick()' uses</remarks>
        void brBtnItmEditAisleCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FmEditAisle frm = new FmEditAisle())
            {
                TreeListNode clickedNode = CurrentTreeList.FocusedNode;
                TreeListNode parentNode = CurrentTreeList.GetParentSellerNode(CurrentTreeList.FocusedNode);
                // The focused node's DB ID is taken as the aisle ID, and the seller comes from its
                // parent seller node.
                int aisleID = CurrentTreeList.GetNodeDBID(clickedNode);
                frm.Text = "Edit Department";
                frm.ShowCustomFormText = false;

                frm.SellerID = CurrentTreeList.GetNodeDBID(parentNode);
                frm.AisleID = aisleID;

                // The tree list is inactive only while the dialog is modal. The dialog result is
                // not used and the tree is not reloaded here.
                Set_ViewedTreeList_ActiveState(false);
                frm.ShowDialog();
                Set_ViewedTreeList_ActiveState(true);
            }
        }
        /// <summary>
        ///  This function returns all the IDs of the other sibling shopping Item nodes
        /// </summary>
        /// <param name="pNode">It looks at the current node</param>
        /// <returns>It returns a list of IDs</returns>
        public List<int> NodeHas_SiblingShoppingItemNodes(TreeListNode pNode)
        {
            List<int> shopItemIDanywhere = new List<int>();

            // A node with no parent has no siblings and gets an empty list.
            if (pNode.ParentNode == null) return shopItemIDanywhere;

            // Every sibling must carry a non-null TreeList_NodeTag, or the cast or the TableType
            // read throws. Siblings are excluded by ID, so any other node with the clicked node's
            // ID is left out too.
            int yourTableID = ((TreeList_NodeTag)pNode.Tag).ID;
            foreach (TreeListNode n in pNode.ParentNode.Nodes)
            {
                TreeList_NodeTag treeTag = (TreeList_NodeTag)n.Tag;
                if (treeTag.TableType == Global.TableType.SHOPPINGITEM && treeTag.ID != yourTableID)
                    shopItemIDanywhere.Add(treeTag.ID);
            }
            return shopItemIDanywhere;
        }
        /// <summary>
        /// The handle function for the aisle assignment context menu
        /// It passes control to AssignAisle( ), which provides logic for dept and seller.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        /// <remarks>For a seller node: clones the default departments and aisles for the seller and reloads its items</remarks>
        void brBtnItmAssignAisleCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                TreeListNode CurrentNode = CurrentTreeList.FocusedNode;
                TreeList_NodeTag CurrentNodeTag = (TreeList_NodeTag)CurrentNode.Tag;
                if (CurrentNodeTag.TableType == Global.TableType.SELLER)
                {
                    LifeMgrDataSet.SellerRow gSellerSelected  = GlobalDBaccess.gSellerTable.FindBySellerID(CurrentNodeTag.ID);
                    LifeMgrDataSet.SellerAisleDataTable gSelleraisles = GlobalDBaccess.gSellerAisleTable;
                    DataRow[] FoundRows;
                    // The count of this seller's existing aisle rows picks the prompt: overwrite
                    // when there are some, create defaults when there are none. Cancel on either
                    // prompt leaves everything unchanged.
                    FoundRows = gSelleraisles.Select("SellerID = '" + gSellerSelected.SellerID.ToString() + "'");
                    if (FoundRows.Length > 0)
                    {
                        if (XtraMessageBox.Show("This will overwrite " + FoundRows.Length.ToString() + " existing " + Strings.SellerAisleDeptName + "s for seller '" + gSellerSelected.SellerName + "'. Proceed?",
                        "Confirm " + Strings.SellerAisleDeptName + " OverWrite", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                            return;
                    }
                    else
                    {
                        if (XtraMessageBox.Show("This will add default " + Strings.SellerAisleDeptName + "s for seller '" + gSellerSelected.SellerName + "'. Proceed?" + "\n\n" + Strings.AssignDefaultDepartments_Help,
                            "Confirm Create Default " + Strings.SellerAisleDeptName + "s", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                            return;
                    }

                    // After cloning, the seller's item nodes are removed and re-added from their
                    // view rows, so they regroup under the new departments and aisles.
                    GlobalDBaccess.gQueriesTableAdapter.CloneSellerDeptAisle_Default_RefetchTables(gSellerSelected.SellerID);
                    CurrentTreeList.BeginUpdate();  //suspendlayout
                    List<TreeListNode> RootNodes = CurrentTreeList.Remove_ShoppingItem_TreeNodes(CurrentNode);
                    foreach (TreeListNode tl in RootNodes)
                    {
                        TreeList_NodeTag nodeTable = (TreeList_NodeTag)tl.Tag;
                        LifeMgrDataSet.ShoppingItemViewRow gShoppingItemViewRow = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(nodeTable.ID);
                        CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(gShoppingItemViewRow, false, false);
                    }
                    CurrentTreeList.EndUpdate(true); //..and resumeLayout
                    // The tree was rebuilt, so focus goes back to the seller by ID and table type.
                    TreeListNode[] foundNodes = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), CurrentNodeTag.ID, (int)CurrentNodeTag.TableType);
                    CurrentTreeList.Focus_TreeNode_CenterInControl(foundNodes[0]);
                }
                else
                    AssignAisle(CurrentNode);
            }
            catch (Exception err)
            {
                Log.LogException(err);
            }

        }
        /// <summary>
        /// The logic that controls which aisle is assigned to the selected department
        /// </summary>
        /// <param name="pClickedNode">The selected tree node</param>
        void AssignAisle(TreeListNode pClickedNode)
        {
            try
            {
                TreeList_NodeTag clickedNodeTag = (TreeList_NodeTag)pClickedNode.Tag;

                // The guard only stops nodes that are neither department nor item while the view
                // is LIST_SELLER or LIST_SELLER_AISLE. Other node types in other states go on and
                // take their department from parentDeptIDs[0].
                if (clickedNodeTag.TableType != Global.TableType.DEPARTMENT && clickedNodeTag.TableType != Global.TableType.SHOPPINGITEM)
                {
                    if(CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE ||
                        CurrentTreeList.TreeNodeColumnState == UcTreeListView.TreeNodeColumn_States.LIST_SELLER)
                    {
                        Log.LogError("Error! Should not have been able to run click 'Assign aisle' context menu option in method 'tlsMiAssignAisle_Click'.");
                        return;
                    }
                }

                using (FmSellerDepartmentEditor frm = new FmSellerDepartmentEditor())
                {
                    // The clicked node must sit under a seller node, whose tag ID becomes the
                    // editor's seller.
                    frm.SellerID = ((TreeList_NodeTag)CurrentTreeList.GetParentSellerNode(pClickedNode).Tag).ID;
                    if (clickedNodeTag.TableType == Global.TableType.DEPARTMENT)
                        frm.DepartmentID = clickedNodeTag.ID;
                    else
                        frm.DepartmentID = clickedNodeTag.parentDeptIDs[0];

                    DialogResult dr = frm.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        LifeMgrDataSet.SellerAisleRow gSellerAisleRow = GlobalDBaccess.gSellerAisleTable.FindByAisleID(frm.AisleID);  
                        List<TreeListNode> changedTreeListNodes = new List<TreeListNode>();
                        if (clickedNodeTag.TableType == Global.TableType.SHOPPINGITEM)
                        {
                            DataRow[] FoundRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + clickedNodeTag.ID.ToString() + "'");
                            // This return happens before BeginUpdate, so no update is left open.
                            if (FoundRows.Length == 0) return;

                            // Siblings are collected before the clicked node is removed below,
                            // while it still sits under its parent.
                            List<int> siblingItemIDs = NodeHas_SiblingShoppingItemNodes(pClickedNode);
                            // The old department ID is read before the database update changes it.
                            int siblingOldSellerDeptID = (int)FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];

                            changedTreeListNodes.Add(pClickedNode);  //if we decide not to move all the siblins just move the current node
                            CurrentTreeList.BeginUpdate();
                            CurrentTreeList.Remove_ShoppingItem_TreeNode(pClickedNode);

                            if (siblingItemIDs.Count != 0)
                            {
                                foreach (int ID in siblingItemIDs)
                                {
                                    FoundRows = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(Strings.DBShoppingItemViewTablePrimaryIDfield + " = '" + ID.ToString() + "'");
                                    // Only siblings still in the clicked item's old seller
                                    // department move with it; siblings in another department stay
                                    // put. The lookup assumes each sibling still has a non-deleted
                                    // view row.
                                    if ((int)FoundRows[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal] == siblingOldSellerDeptID)
                                    {
                                        TreeListNode[] foundnodes = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), ID, (int)Global.TableType.SHOPPINGITEM);
                                        if(foundnodes.Length > 0)
                                        {
                                            changedTreeListNodes.Add(foundnodes[0]);
                                            CurrentTreeList.Remove_ShoppingItem_TreeNode(foundnodes[0]);
                                        }
                                    }
                                }
                            }
                            CurrentTreeList.EndUpdate();
                        }
                        else
                            changedTreeListNodes = CurrentTreeList.Remove_ImmediateShoppingItem_TreeNodes(pClickedNode);

                        // The database is updated before the nodes are re-added, so the view rows
                        // read below already carry the new aisle and the items are placed under
                        // it.
                        CurrentTreeList.Update_AisleNodeChanges_ToDB(changedTreeListNodes.ToArray(), gSellerAisleRow.AisleID);

                        CurrentTreeList.BeginUpdate();
                        foreach (TreeListNode tl in changedTreeListNodes)
                        {
                            TreeList_NodeTag nodeTable = (TreeList_NodeTag)tl.Tag;
                            LifeMgrDataSet.ShoppingItemViewRow gShoppingItemViewRow2 = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(nodeTable.ID);
                            CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(gShoppingItemViewRow2, false, false);
                        }
                        CurrentTreeList.EndUpdate(true);

                        // The old node objects were removed, so focus is found again by ID and
                        // table type. If no node is found, the index throws and the exception is
                        // logged.
                        TreeListNode[] foundnodes2 = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), clickedNodeTag.ID, (int)clickedNodeTag.TableType);
                        CurrentTreeList.Focus_TreeNode_CenterInControl(foundnodes2[0]);
                    }
                }
            }
            catch (Exception err)
            {
                Log.LogException(err);
            }
        }

        /// <summary>
        /// Triggers form to view and add a selected item/list revision history, could have resulted in adding a list; notify rest of program on this
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        void brBtnItmShopItemHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (FmShoppingItemHistory frm = new FmShoppingItemHistory())
                {
                    // The flag is on only while the history dialog is open and is reset before any
                    // list is opened below. The tree list is inactive for the same span.
                    CurrentTreeList.DBsync_IgnoreNodeRevisions = true;

                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult dr = frm.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);

                    CurrentTreeList.DBsync_IgnoreNodeRevisions = false;
                    
                    if (dr == System.Windows.Forms.DialogResult.OK && frm.ListIDsToView.Count > 0)
                    {
                        List<int> lists = new List<int>(TabbedLists.GetTotalViewableLists());

                        //load the lists if not already
                        foreach (int ID in frm.ListIDsToView)
                        {
                            if (lists.Contains(ID) == false)
                                TabbedLists.ShowList(ID, false);
                        }

                        // The last ID in ListIDsToView becomes the visible tab. Lists already
                        // viewable are not opened again.
                        TabbedLists.Set_VisibleTabTreeList(frm.ListIDsToView[frm.ListIDsToView.Count - 1]);
                    }

                }
            }
            catch (Exception err) { Log.LogException(err); }
        }
        /// <summary>
        /// Context menu pop up event where if mCancelShowContextMenu is true the context menu will not be seen
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void cmsListTripTLV_Opening(object sender, CancelEventArgs e)
        {
            // Setting Cancel keeps the menu from showing at all while mCancelShowContextMenu is
            // set.
            if (mCancelShowContextMenu == true)
                e.Cancel = true;
        }
        #endregion Right Click Context Menu Methods
        /// <summary>
        /// Clears the revision highlighting of the tree list nodes
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void brBtnItmClearRevisionHighlighting_ItemClick(object sender, ItemClickEventArgs e)
        {
            CurrentTreeList.TLV_UserNodeActionManagement.Clear_ActionNodes();
            // Refresh repaints so cleared highlights disappear at once.
            CurrentTreeList.Refresh();
        }
        /// <summary>
        /// Enables/Disables the state of revision highlighting and sets the flags accordingly
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void brBtnItmDisableRevisionHighlighting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The caption names the action the next click will take. Refresh repaints the nodes
            // with or without highlighting.
            if (CurrentTreeList.TLV_UserNodeActionManagement.Enabled == true)
            {
                brBtnItmDisableRevisionHighlightingCtx.Caption = "Enable Revision Highlighting";
                CurrentTreeList.TLV_UserNodeActionManagement.Enabled = false;
            }
            else
            {
                brBtnItmDisableRevisionHighlightingCtx.Caption = "Disable Revision Highlighting";
                CurrentTreeList.TLV_UserNodeActionManagement.Enabled = true;

            }
            CurrentTreeList.Refresh();
        }
        /// <summary>
        /// The entry point to entering the quick add mode for modifying a shopping item node and any future logic regarding this
        /// on the second call this process should be re.started (reset) along with setting all variables to their original values,
        /// as the logic of going from row to row gets complex
        /// </summary>
        /// <param name="pRestartProcess">restart the process or not</param>
        /// <param name="pUserText">User typed text</param>
        private void QuickAdd_ShoppingItem_Process(bool pRestartProcess, string pUserText)
        {
            try
            {
                if (this.mQuickAdd_ShopItem_State != QUICKADD_SHOPITEM.SELECTION_DONE)
                {
                    // While a quick add is in progress, the focused node must be a shopping item;
                    // otherwise the call only logs and returns, even when a restart is requested.
                    // A null focused node throws and is logged.
                    if (((TreeList_NodeTag)this.CurrentTreeList.FocusedNode.Tag).TableType != Global.TableType.SHOPPINGITEM)
                    {
                        Log.LogError("Error!  TreeListView 'Shopping Item Quick Add' process is active, but the focused tree node is NOT of type Shopping Item.");
                        return;
                    }
                }

                if (pRestartProcess == true)
                    this.mQuickAdd_ShopItem_State = QUICKADD_SHOPITEM.SELECT_BRANDTYPE;

                switch (this.mQuickAdd_ShopItem_State)
                {
                    case QUICKADD_SHOPITEM.SELECT_BRANDTYPE:
                        this.CurrentTreeList.TLV_UserNodeActionManagement.AllowNodeActionUpdating = false;
                        // The state goes straight to SELECTION_DONE, so the next call without a
                        // restart turns node action updating back on.
                        this.mQuickAdd_ShopItem_State = QUICKADD_SHOPITEM.SELECTION_DONE;
                        // The editor is closed and reopened on the tree node column so that
                        // ActiveEditor is that column's brand-type editor. The cast below fails if
                        // the column uses another editor.
                        this.CurrentTreeList.CloseEditor();
                        this.CurrentTreeList.FocusedColumn = CurrentTreeList.tlcTreeNodeColumn;
                        this.CurrentTreeList.ShowEditor();

                        CustomBrandTypePopUpEditor cBrandTypeEd;
                        cBrandTypeEd = (CustomBrandTypePopUpEditor)CurrentTreeList.ActiveEditor;
                        // The filter text is set only for non-empty input; otherwise the
                        // repository item keeps the filter text it already had.
                        if (pUserText != string.Empty)
                            this.CurrentTreeList.rpiCstmPupeBrandType.CustomInitialFilterText = pUserText;
                        cBrandTypeEd.ShowPopup();
                        break;
                    // These states take no action here.
                    case QUICKADD_SHOPITEM.SELECT_UNIT:
                    case QUICKADD_SHOPITEM.SELECT_QUANTITY:
                        break;
                    case QUICKADD_SHOPITEM.SELECTION_DONE:
                    default:
                        this.CurrentTreeList.TLV_UserNodeActionManagement.AllowNodeActionUpdating = true;
                        break;
                }
                
            }
            catch (Exception er) { Log.LogException(er); }
        }
        /// <summary>
        /// Resets items in quickAdd_ShoppingItem_Process in the case that the mode is not turned off properly
        /// </summary>
        void QuickAdd_ShoppingItem_Stop()
        {
            // This can be called any number of times, and node action updating is always turned
            // back on.
            if(this.mQuickAdd_ShopItem_State != QUICKADD_SHOPITEM.SELECTION_DONE)
                this.mQuickAdd_ShopItem_State = QUICKADD_SHOPITEM.SELECTION_DONE;  //stop the process
            
            this.CurrentTreeList.TLV_UserNodeActionManagement.AllowNodeActionUpdating = true;
        }
        /// <summary>
        /// Central location for clearing the state of checked nodes
        /// </summary>
        private void Clear_CheckedNodes_State()
        {            
            // Management is suspended while every found node's state image is reset to 0. The
            // checked totals are then recalculated once instead of per node.
            CurrentTreeList.TLV_CheckedItemsManager.SuspendCheckedNodeManagement = true;
            TreeListNode[] foundnodes = CurrentTreeList.Find_TreeNodes_IncludeRef(CurrentTreeList.GetRootNode(), -1, -1);
            foreach (TreeListNode tl in foundnodes)
            {
                tl.StateImageIndex = 0;
            }
            CurrentTreeList.TLV_CheckedItemsManager.SuspendCheckedNodeManagement = false;
            CurrentTreeList.TLV_CheckedItemsManager.ReCalculate_AllCheckedNodes();
        }
         /// <summary>
        /// Centralized location for setting the enabled of the selected shopping item nodes and setting the cell
        /// data according to the code
        /// </summary>
        /// <param name="pNodes">The selected nodes to operate on</param>
        /// <param name="pEnable">Whether to enable or disable</param>
        private void EnableDisableNodes_SetCellDate(List<TreeListNode> pNodes, bool pEnable)
        {   
            foreach (TreeListNode tnChecked in pNodes)
            {
                TreeList_NodeTag CurrentShoppingItemNodeTag = (TreeList_NodeTag)tnChecked.Tag;
                // Every node's ID must exist in gShoppingItemTable, or reading the row throws.
                LifeMgrDataSet.ShoppingItemRow gShoppingItemRow = GlobalDBaccess.gShoppingItemTable.FindByItemID(CurrentShoppingItemNodeTag.ID);

                string datePurchasedChkValue = string.Empty;
                // Returned items show their returned date and others their purchased date; a null
                // date leaves the cell empty. ToShortDateString follows the current culture.
                if (gShoppingItemRow.ReturnItem == true)
                {
                    if (gShoppingItemRow.IsReturnedDateNull() == false)
                        datePurchasedChkValue = gShoppingItemRow.ReturnedDate.ToShortDateString();
                }
                else
                {
                    if (gShoppingItemRow.IsPurchasedDateNull() == false)
                        datePurchasedChkValue = gShoppingItemRow.PurchasedDate.ToShortDateString();
                }
                CurrentTreeList.Set_TLV_CellTextViaCode(tnChecked, CurrentTreeList.tlcDatePurchasedReturnedColumn, datePurchasedChkValue);
                ((TreeList_NodeTag)tnChecked.Tag).Enabled = pEnable;
                CurrentTreeList.ReCalculate_NodesState_FromNode(tnChecked);
            }
        }
        /// <summary>
        /// Passed a set of Ids to continue to synch/relocate TreeListView structure table types within tree list, aisles node count, loads them if needed.
        /// </summary>
        /// <param name="ShoppingItemIDs">List of shopping nodes to add to tree root</param>
        private void Add_ShopItems_ToTreeList_FromIDs(List<int> ShoppingItemIDs)
        {   
            foreach (int SItemID in ShoppingItemIDs)
            {
                LifeMgrDataSet.ShoppingItemViewRow gShoppingItemViewRow = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(SItemID);
                if (gShoppingItemViewRow != null)//if item is null, then ShoppingItemID points to a deleted fella
                {
                    CurrentTreeList.Add_TreeListView_ShoppingItem_MakeVisible(gShoppingItemViewRow, false, false);
                }
            }
        }


        /// <summary>
        /// Sets the cell data for the items after update, process Notes Field with a return disclaimer, disables item for
        /// consideration, doesn't delete rows from db, updates effected rows on db
        /// </summary>
        /// <param name="pClickedNode">The selected node to set return fields for</param>
        /// <param name="pReturnedDate">The date to set on return</param>
        private List<DataRow> ShoppingItems_Returned(TreeListNode pClickedNode, DateTime pReturnedDate)
        {
            List<DataRow> gShopItemRows_Returned = new List<DataRow>();
            try
            {
                List<TreeListNode> FoundNodes = new List<TreeListNode>();
                // With no clicked node, the checked item nodes across the whole tree are used;
                // otherwise the search starts at the clicked node. The first argument tells the
                // overload which of these was used. Any exception is logged and an empty list is
                // returned.
                if (pClickedNode == null)
                    FoundNodes.AddRange(CurrentTreeList.Find_TreeNodes_Checked(CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM));
                else
                    FoundNodes.AddRange(CurrentTreeList.Find_TreeNodes_IncludeRef(pClickedNode, -1, (int)Global.TableType.SHOPPINGITEM));
                return this.ShoppingItems_Returned(pClickedNode == null, pReturnedDate, FoundNodes, false);
            }
            catch (Exception err) { Log.LogException(err); return gShopItemRows_Returned; }
        }
    }
}

#pragma warning restore 1591
