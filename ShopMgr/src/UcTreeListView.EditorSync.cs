using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data;
using System.Threading;

using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

using ShopMgr.DB;
using ShopMgr.Custom_Binding_Source;

namespace ShopMgr
{
    public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
    {
        #region METHODS -- Printing Treelist

        /// <summary>
        /// Handles styling the treelist the way I want it to be printed on paper.
        /// </summary>
        private void PrintingTreeList_Start()
        {
            try
            {                
                tlcTreeNodeColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcTreeNodeColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcSellerColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcSellerColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcAisleColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcAisleColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcDepartmentColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcDepartmentColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcQuantityColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcQuantityColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcUnitColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcUnitColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcUnitPriceColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcUnitPriceColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcTotalPriceColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcTotalPriceColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcCouponColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcCouponColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcNotesColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcNotesColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                tlcTagColumn.AppearanceHeader.TextOptions.WordWrap = WordWrap.NoWrap;
                tlcTagColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;

                                         
                // The coupon check uses its print image while the grid is styled for printing.
                rpiCkeCoupon.PictureChecked = ShopMgr.ImagesShopMgr.CouponImagePrinting; 
                // The text columns switch to the wrap editor so long values are wrapped on paper.
                tlcNotesColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcPriceNotesColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcTreeNodeColumn.ColumnEdit = mRpiRimePrintWrapedText;

                tlcAisleColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcDepartmentColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcUnitColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcSellerColumn.ColumnEdit = mRpiRimePrintWrapedText;
                tlcTagColumn.ColumnEdit = mRpiRimePrintWrapedText;

                // Without the state images, the check column shown next is the only check mark on
                // the printed page.
                TreeListView.StateImageList = null;
                tlcItemChecked.Visible = true;
                // This runs last because it measures text with the wrap editor assigned above and
                // depends on the column widths it sets itself.
                PrintMode_Process_DynamicPrintingFeatures();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the grid can be left with only part
                // of the print styling applied.
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Processes the dynamic printing features that are dependent upon the
        /// width of any cell in the treelist.
        /// </summary>
        public void PrintMode_Process_DynamicPrintingFeatures()
        {
            // SET CHECKMARK VISIBLE TO COLUMN AND SHOW AS FIRST COLUMN ALWAYS
            tlcItemChecked.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            tlcItemChecked.VisibleIndex = 0;

            // MAKE TREELIST VISIBLE -- BLANK COLUMN TO PUSH ALL COLUMNS TO RIGHT
            tlcBlankColumn.Visible = true;
            // The blank column takes index 0 after the check column has taken it, so the later
            // assignment decides the order of the unfixed columns. The check column keeps the left
            // edge through its Fixed setting.
            tlcBlankColumn.VisibleIndex = 0;
            
            tlcItemChecked.Width = 20;
            // The blank column is as wide as the deepest shopping item's indent plus one row
            // height. For example, a deepest item at Level 3 with TreeLevelWidth 18 and RowHeight
            // 20 gives 3 * 18 + 20 = 74.
            tlcBlankColumn.Width = CalculateBlankColumnWidth();

            // LOAD NOTES INTO NODE TAG IF NOTES TOO LARGE FOR DISPLAY DURING PRINTING
            TreeListNode[] nodesToPrint = TreeListView.FindTreeNodesIncludeParent(GetRootNode(), -1, -1);

            using (Graphics gr = this.CreateGraphics())
            {
                foreach (TreeListNode node in nodesToPrint)
                {
                    string nodeText = node.GetDisplayText(tlcNotesColumn.AbsoluteIndex);
                    // Measuring at tlcNotesColumn.Width ties the result to the current column
                    // widths, so this must run after every width change made for printing.
                    float measureHeight = ((RepositoryItem)mRpiRimePrintWrapedText).Appearance.CalcTextSize(gr,
                        new StringFormat(), nodeText, tlcNotesColumn.Width).Height; 

                    // The measured height is divided by one line of the grid font, so a ratio
                    // above 2 means the notes need more than two lines at the notes column's
                    // width. For example, with a font height of 13, a measured 39 gives 3 and the
                    // text is moved, while a measured 26 gives exactly 2 and the text stays in the
                    // cell.
                    if(((float)measureHeight / (float)this.TreeListView.Font.Height) > 2)
                    {
                        TreeList_NodeTag nodeTag = (TreeList_NodeTag)node.Tag;
                        nodeTag.PreviewText = nodeText;
                        // The cell is emptied only after its text is copied into the tag's
                        // PreviewText, so the long note survives the clear. A second pass reads
                        // the now empty cell and leaves PreviewText as it is.
                        node.SetValue(tlcNotesColumn.AbsoluteIndex, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the aisle column text of the department nodes below the reference node
        /// from the aisle stored for their seller and department.
        /// </summary>
        /// <param name="pRefNodeToProcessChildren">The node whose department nodes are processed.</param>
        private void Process_DeptNodes_AisleColumn(TreeListNode pRefNodeToProcessChildren)
        {
            // Only in seller-department mode do the department nodes have a seller ancestor for
            // GetParentSellerNode to find.
            if (mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT)
            {
                TreeListNode[] deptNodes = Find_TreeNodes_IncludeRef(pRefNodeToProcessChildren, -1,
                    (int)Global.TableType.DEPARTMENT);

                NodeTag nodeTag;
                int? sellerDBid, DeptDBid, AisleDBid;
                string rtnAisle, rtnNote;

                foreach (TreeListNode node in deptNodes)
                {
                    nodeTag = ((NodeTag)node.Tag);
                    sellerDBid = ((TreeList_NodeTag)GetParentSellerNode(node).Tag).ID;
                    DeptDBid = nodeTag.ID;
                    // The ref outputs are reset on each pass so that one department's aisle cannot
                    // carry over to the next.
                    AisleDBid = 0;
                    rtnAisle = string.Empty;
                    rtnNote = string.Empty;

                    // The && short-circuits, so AisleDBid.Value is read only when the query
                    // reported a row. A seller with no aisle for the department, or an aisle id of
                    // 0, leaves the cell as it was.
                    if (
                            GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(
                                sellerDBid, DeptDBid, ref AisleDBid, ref rtnAisle, ref rtnNote)
                            != 0
                        && AisleDBid.Value != 0    
                        )
                    {
                        this.Set_TLV_CellTextViaCode(node, tlcAisleColumn, rtnAisle);
                    }
                }
            }
        }// END METHOD

        /// <summary>
        /// Width of the spacer column that pushes the other columns to the right, sized by the
        /// deepest shopping item indent.
        /// </summary>
        private int CalculateBlankColumnWidth()
        {
            TreeListNode[] nodes = this.TreeListView.FindTreeNodes(GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
            int maxCount = 0;

            foreach (TreeListNode node in nodes)
            {
                if (node.Level > maxCount)
                {
                    maxCount = node.Level;
                }
            }

            int width = (maxCount * this.TreeListView.TreeLevelWidth) + this.TreeListView.RowHeight;
            return width;
        }// END METHOD

        #endregion -- METHODS -- end.

        #region METHODS -- Data retrieving

        #region METHODS -- Helper methods

        public void Move_ShoppingItem_TreeNode(TreeListNode pShopItemNode, TreeListNode pDestinationNode)
        {
            // Only the destination's total is rebuilt here, from its direct children. Totals above
            // the destination are left as they are.
            this.TreeListView.MoveNode(pShopItemNode, pDestinationNode);

            ReCalculateTotalPrice_ForNodeWithChildren(pDestinationNode);
        }// END METHOD

        /// <summary>
        /// Add the total of all children of a particular node -- don't total the
        /// price of such an item itself, just the sum of its children.
        /// </summary>
        /// <param name="pReferenceNode">The node to total the children and set it's total price culumn value.</param>
        private void ReCalculateTotalPrice_ForNodeWithChildren(TreeListNode pReferenceNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReCalculateTotalPrice_ForNodeWithChildren'");
            try
            {
                TreeListNodes nodes = pReferenceNode.Nodes;
                double priceCount = 0;
                string nodePrice;

                // Only direct children are summed, so each child's total must already include its
                // own descendants. For example, children showing "2.50", "" and "4.00" give 6.50.
                foreach (TreeListNode node in nodes)
                {
                    nodePrice = node.GetDisplayText(tlcTotalPriceColumn.AbsoluteIndex);
                    // An empty cell counts as zero. Text that double.Parse cannot read ends in the
                    // catch, and the total is left unchanged.
                    if (nodePrice == string.Empty) nodePrice = "0";
                    priceCount += double.Parse(nodePrice);
                }

                Set_TLV_CellTextViaCode(pReferenceNode, tlcTotalPriceColumn, priceCount);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Re-calculate the total prices associated with brand type inventory -- but to preserve
        /// performance don't re-total the price from every item because that could be 100's of
        /// depending upon the circumstances. Just add to existing total prices...
        /// </summary>
        /// <param name="pNewTreeNode">The newly added brand type inventory node that
        /// will be used to calculate the difference in price to correctly adjust
        /// the parent node total prices.</param>
        private void ReCalculateTotalPrices_UsingNewNode(TreeListNode pNewTreeNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReCalculateTotalPrices_UsingNewNode'");
            try
            {
                double priceToAdd = 0;
                string nodePrice = pNewTreeNode.GetDisplayText(tlcTotalPriceColumn.AbsoluteIndex);
                if (nodePrice == string.Empty) nodePrice = "0";
                priceToAdd = double.Parse(nodePrice);

                // The whole price of the new node is added to each ancestor. The node must
                // therefore already sit under its final parent and must not have been counted in
                // those totals before.
                ReCalculateTotalPrices(pNewTreeNode, priceToAdd);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Adjust the price totals by adding the passed param 'priceToAdd' to each
        /// ancestor's total price up the tree lineage until encountering the root node.
        /// </summary>
        /// <param name="pRefTreeNode">The node whose parent to start adjusting the
        /// total price on.</param>
        /// <param name="priceToAdd">The difference in price.</param>
        private void ReCalculateTotalPrices(TreeListNode pRefTreeNode, double priceToAdd)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReCalculateTotalPrices'");
            try
            {
                TreeListNode previousNode = pRefTreeNode;

                // Every ancestor up to and including the root gets the same delta, and the
                // reference node itself is not changed. For example, adding 3.00 for an item under
                // a department at 10.00 under a seller at 25.00 gives 13.00 and 28.00. A negative
                // delta lowers the totals the same way.
                while (previousNode.ParentNode != null)
                {
                    previousNode = previousNode.ParentNode;

                    double price = 0;
                    string nodePrice = previousNode.GetDisplayText(tlcTotalPriceColumn.AbsoluteIndex);
                    if (nodePrice == string.Empty) nodePrice = "0";
                    price = double.Parse(nodePrice);

                    double newPrice = price + priceToAdd;

                    Set_TLV_CellTextViaCode(previousNode, tlcTotalPriceColumn, newPrice);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Returns an int array of the dept id's in the lineage of a department,
        /// ordered from the top ancestor down.
        /// </summary>
        /// <param name="pDepartmentID">The Department ID of the Department node that
        /// contains the child product node( such as a shopping item,etc.).</param>
        /// <param name="pDepartmentIDstop">The Department ID to stop adding the ancestors to
        /// the int arrary.</param>
        /// <returns>The department id's of the lineage.</returns>
        private int[] Get_DepartmentsIn_ShopItemLineage(int pDepartmentID, int pDepartmentIDstop)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Get_DepartmentsIn_ShopItemLineage'");
            List<int> deptIDs = new List<int>();

            try
            {
                LifeMgrDataSet.DepartmentRow row = GlobalDBaccess.gDepartmentTable.FindByDeptID(pDepartmentID);

                // Department 1 is the root and is never added. The walk stops at the root, or
                // after adding the stop id, so the stop id is included. Passing -1 as the stop id
                // walks all the way to the root.
                while (row.DeptID != 1) // 1 == Root Node -- Shopping
                {
                    deptIDs.Add(row.DeptID);
                    if (row.DeptID == pDepartmentIDstop) break;
                    row = GlobalDBaccess.gDepartmentTable.FindByDeptID(row.ParentDepartmentID);
                }

                // A department that is the root itself yields no ids, so the root id stands in as
                // the only entry.
                if (deptIDs.Count == 0)
                {
                    deptIDs.Add(1);
                }

                // The ids are collected from the item upward and reversed so the top ancestor
                // comes first. For example, the chain 7 -> 4 -> 2 -> 1 gives [7, 4, 2], which is
                // returned as [2, 4, 7]. With a stop id of 4 the result is [4, 7].
                deptIDs.Reverse();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }

            return deptIDs.ToArray();
        }

        #endregion -- METHODS -- Helper methods -- end.

        #region METHODS -- Editing values, editor,etc

        private void Process_FocusedCellChanged(TreeListNode pNewNode, TreeListColumn pNewColumn)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_FocusedCellChanged'");
            try
            {
                if (pNewNode == null || pNewColumn == null) return; // LETS NOT EXECUTE METHOD POSSIBLY CAUSING ERRORS HERE

                // IF NOT THE FIRST COLUMN, NOT THE TOTAL PRICE COLUMN AND NOT THE NOTES COLUMN -> RUN THESE SECTIONS OF CODE
                if (pNewColumn != tlcTreeNodeColumn
                 && pNewColumn != tlcTotalPriceColumn
                 && pNewColumn != tlcNotesColumn)
                {
                    // DETERMINE NODE TYPE FOR TREENODECOLUMN -- BY WHICH THE notesColmn EDITOR WILL BE
                    // SET - AND in LOGICAL CONCLUSION ... DETERMINE THE RESULTS IN
                    //"TlvEventObject_FocusedColumnChanged" FOR CELLVALUES FOUND IN NODE TAG"
                    if (pNewNode != null)
                    {
                        // Every node type except shopping items drops the column focus. The
                        // focusing handler is paused around each change so that clearing the focus
                        // does not trigger it again.
                        switch (((TreeList_NodeTag)pNewNode.Tag).TableType)
                        {
                            case Global.TableType.NO_TYPE:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.DEPARTMENT:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.PRODUCT:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.SELLER:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.PROJECT:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.SHOPPINGLIST:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.SHOPPINGTRIP:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                break;
                            case Global.TableType.SHOPPINGITEM:
                                ((TreeList_NodeTag)pNewNode.Tag).newCellFocusedFlags[pNewColumn.AbsoluteIndex] = true;
                                break;
                            case Global.TableType.AISLE:
                                TLVeventObject_FocusingColumn.PreventTargetRun();
                                this.TreeListView.FocusedColumn = null;
                                TLVeventObject_FocusingColumn.AllowTargetRun();
                                // Table types without a case, such as RETURNS, keep their focus
                                // and set no flag.
                                break;
                        } // END SWITCH
                    }
                }
                else
                {
                    // This branch covers the tree node, total price and notes columns. Only the
                    // notes of an aisle node are refused focus, and every other node type is
                    // flagged here.
                    if (
                        pNewColumn == tlcNotesColumn
                     && ((TreeList_NodeTag)pNewNode.Tag).TableType == Global.TableType.AISLE
                        )
                    {
                        TLVeventObject_FocusingColumn.PreventTargetRun();
                        this.TreeListView.FocusedColumn = null;
                        TLVeventObject_FocusingColumn.AllowTargetRun();
                    }
                    else
                    {
                        ((TreeList_NodeTag)pNewNode.Tag).newCellFocusedFlags[pNewColumn.AbsoluteIndex] = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Checks node type, and column being edited, and modifies text that will
        /// actually show up on the UI.
        /// </summary>
        /// <param name="e">The event args passed during TreeListView event for validating editor.</param>
        private void CheckCellChgd_UpdateNodeText(BaseContainerValidateEditorEventArgs e,
            TreeListNode pFocusedNode, TreeListColumn pFocusedColumn)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CheckCellChgd_UpdateNodeText'");
            try
            {
                if (pFocusedNode == null || pFocusedColumn == null) return; // LETS NOT EXECUTE METHOD POSSIBLY CAUSING ERRORS HERE

                TreeList_NodeTag nt = (TreeList_NodeTag)pFocusedNode.Tag;

                if (nt.TableType == Global.TableType.DEPARTMENT)
                {
                    if (pFocusedColumn == tlcTreeNodeColumn)
                    {
                        if (((TreeList_NodeTag)pFocusedNode.ParentNode.Tag).TableType == Global.TableType.DEPARTMENT)
                        {
                            // A department nested under another department shows the joined names
                            // of its parent department ids instead of its own name alone.
                            string nodeText = this.Concatonate_DepartmentNames(nt.parentDeptIDs, string.Empty);
                            e.Value = nodeText;
                        }
                    }
                }


                if (nt.TableType == Global.TableType.DEPARTMENT
                 || nt.TableType == Global.TableType.SELLER
                 || nt.TableType == Global.TableType.SHOPPINGLIST
                 || nt.TableType == Global.TableType.SHOPPINGTRIP
                 || nt.TableType == Global.TableType.AISLE
                    )
                {
                    if (pFocusedColumn == tlcTotalPriceColumn)
                    {
                        // A zero total on a group node is shown blank. "0" and "0.00" both parse
                        // to 0, while an empty value is skipped before parsing.
                        if (e.Value.ToString() != string.Empty
                         && double.Parse(e.Value.ToString()) == 0 // THIS IS A BIG TELLTALE
                            )
                        {
                            e.Value = string.Empty;
                        }
                    }
                }
                else if (nt.TableType == Global.TableType.SHOPPINGITEM)
                {
                    if (pFocusedColumn == tlcTreeNodeColumn)
                    {
                        // The item's tree text is rebuilt from its brand type row, so whatever was
                        // typed into the cell is replaced.
                        int brandTypeID = GlobalDBaccess.gShoppingItemTable.FindByItemID(nt.ID).BrandTypeID;

                        e.Value = Utilities.Concatenate_ShoppingItemBrandTypeProductDisplayText(
                            GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(brandTypeID));
                    }
                    else if (pFocusedColumn == tlcUnitColumn)
                    {
                        ShopMgr.Custom_Binding_Source.CbsBase cbs = rpiCstmPupeUnit.BindingSource;

                        // Selected id 1 is the default entry, so it is shown as a blank cell
                        // rather than as its name.
                        if (cbs.SelectedObjectID == 1)
                        {
                            e.Value = string.Empty;
                        }
                    }
                    else if (pFocusedColumn == tlcUnitPriceColumn || pFocusedColumn == tlcTotalPriceColumn)
                    {
                        if (e.Value.ToString() != string.Empty
                         && double.Parse(e.Value.ToString()) == 0 // THIS IS A BIG TELLTALE
                            )
                        {
                            e.Value = string.Empty;
                        }
                    }
                    else if (pFocusedColumn == tlcTagColumn)
                    {
                        ShopMgr.Custom_Binding_Source.CbsBase cbs = rpiCstmPupeTag.BindingSource;

                        if (cbs.SelectedObjectID == 1)
                        {
                            e.Value = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Check for shopping item node in current seller lineage ... if not remove node
        /// and re-factor
        /// </summary>
        /// <param name="pTLVNode">The shopping item node to see if new seller...</param>
        public void ChkDeptChng_ReFactor_ShopItemNode_AndParents(TreeListNode pTLVNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ChkDeptChng_ReFactor_ShopItemNode_AndParents'");
            try
            {
                TreeList_NodeTag nodeTag = (TreeList_NodeTag)pTLVNode.Tag;
                LifeMgrDataSet.ShoppingItemViewRow shopView = 
                    GlobalDBaccess.gShoppingItemViewTable.FindByItemID(nodeTag.ID);
                
                int sellerDeptID = shopView.SellerDeptID;

                // A first lineage id that differs from the item's seller department means the node
                // sits under the wrong parents. It is removed and added again so it lands in the
                // right place.
                if (nodeTag.parentDeptIDs[0] != sellerDeptID)
                {
                    // BeginUpdate and EndUpdate wrap the remove and re-add so that the grid
                    // redraws once, with the node already in its new position.
                    this.BeginUpdate();
                    Remove_ShoppingItem_TreeNode(pTLVNode);
                    Add_TreeListView_ShoppingItem_MakeVisible(shopView, false, false);
                    this.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }// END METHOD

        /// <summary>
        /// Re-focuses a node -- and selects all on the node editor -- all done
        /// on the UI, and resets TreeListView focus, focusing a new column
        /// and showing editor, etc.
        /// </summary>
        /// <param name="nodeTag">The node/item to focus, show editor, select all text
        /// and place cursor.</param>
        /// <returns>True when the editor is shown with its text selected.</returns>
        public bool FocusMovedNode_InFirstColumn_AndReShow(TreeList_NodeTag nodeTag)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FocusMovedNode_InFirstColumn_AndReShow'");
            try
            {
                // Returns false without touching the editor when no matching node is found.
                if (!FocusNode_FirstColumn(nodeTag))
                {
                    return false;
                }

                if (this.TreeListView.ActiveEditor == null)
                {
                    this.TreeListView.ShowEditor();
                }
                // ShowEditor can leave no editor, for example on a cell that cannot be edited, so
                // this is checked again before SelectAll.
                if (this.TreeListView.ActiveEditor == null)
                {
                    return false;
                }
                else
                {
                    this.TreeListView.ActiveEditor.SelectAll();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }// END METHOD

        /// <summary>
        /// Re-shows the node editor for the focused node if it is not shown and
        /// selects all of its text.
        /// </summary>
        public bool ReShow_NodeEditor()
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReShow_NodeEditor'");
            try
            {
                if (this.TreeListView.ActiveEditor == null)
                {
                    this.TreeListView.ShowEditor();
                }
                if (this.TreeListView.ActiveEditor == null)
                {
                    return false;
                }
                else
                {
                    this.TreeListView.ActiveEditor.SelectAll();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }// END METHOD

        private bool FocusNode_FirstColumn(TreeList_NodeTag nodeTag)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FocusNode_FirstColumn'");
            try
            {
                // Shopping trip and list nodes are taken to be the root, so the first root node is
                // focused without searching.
                if (nodeTag.TableType == Global.TableType.SHOPPINGTRIP ||
                    nodeTag.TableType == Global.TableType.SHOPPINGLIST)
                {
                    this.TreeListView.FocusedNode = this.TreeListView.Nodes[0];
                }
                else
                {
                    // When several nodes share the same ID and type, the first match is focused.
                    TreeListNode[] treeNodes = this.TreeListView.FindTreeNodes(this.TreeListView.Nodes[0],
                        nodeTag.ID, (int)nodeTag.TableType);

                    if (treeNodes.Length > 0)
                    {
                        this.TreeListView.FocusedNode = treeNodes[0];
                    }
                    else
                    {
                        return false;
                    }
                }

                this.TreeListView.FocusedColumn = tlcTreeNodeColumn;
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Reload existing tree nodes -- note this should only be called from the Dev DataChangedHandler
        /// the MainForm GenericDataChanged event ... to avoid conflict...transaction in binding source take 
        /// precedence over data changed events
        /// </summary>
        public void Reload_ExistingTreeNodes_KeepNodeFocused()
        {
            if (this.GetRootNode() == null)
            {
                return;
            }

            // The focus is remembered by ID and table type, because the node objects themselves
            // are discarded when the children are cleared.
            int focusedNodeID = -1;
            int focusedTableInt = 0;

            if (this.TreeListView.FocusedNode != null)
            {
                focusedNodeID = ((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).ID;
                focusedTableInt = (int)((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).TableType;
            }
            
            // Only shopping items already shown are reloaded. An item whose row is gone from the
            // view table is dropped, and the group nodes are rebuilt by adding the items.
            TreeListNode[] nodes = Find_TreeNodes(GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);

            List<int> existingIDs = new List<int>();

            foreach (TreeListNode node in nodes)
            {                
                existingIDs.Add(((TreeList_NodeTag)node.Tag).ID);
            }

            BeginUpdate();
            ClearAllChildrenOfNode(GetRootNode());
            // The items' prices are added to the root's total again as they are re-added.
            Set_TLV_CellTextViaCode(GetRootNode(), tlcTotalPriceColumn, String.Empty);

            LifeMgrDataSet.ShoppingItemViewRow shopRow;

            foreach (int id in existingIDs)
            {
                shopRow = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(id);
                if (shopRow != null)
                {
                    Add_TreeListView_ShoppingItem(shopRow, false, false);
                }
            }

            EndUpdate();
            
            // The focus is restored after EndUpdate, so it is searched for in the finished tree.
            // If the node is no longer present, the focus is left where the grid puts it.
            TreeListNode[] focusedTreeNode = this.TreeListView.FindTreeNodes(GetRootNode(), focusedNodeID, focusedTableInt);
            
            if (focusedTreeNode.Length > 0)
            {
                this.TreeListView.FocusedNode = focusedTreeNode[0];
            }
        }// END METHOD       
        
        /// <summary>
        /// Reloads all tree nodes from the root node and re-focuses the node
        /// that was focused before the reload.
        /// </summary>
        public void Reload_TreeNodes_KeepNodeFocused()
        {
            // FocusedNode must not be null when this is called.
            int focusedNodeID = ((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).ID;
            int focusedTableInt = (int)((TreeList_NodeTag)this.TreeListView.FocusedNode.Tag).TableType;
           
            this.BeginUpdate();
            // All nodes under the root are cleared, and Populate_TreeListView_From_RootNode
            // rebuilds them from scratch.
            ClearAllChildrenOfNode(this.TreeListView.Nodes[0]);

            Populate_TreeListView_From_RootNode(true);

            this.EndUpdate();

            TreeListNode[] treeNode = this.TreeListView.FindTreeNodes(this.TreeListView.Nodes[0],
            focusedNodeID, focusedTableInt);
            
            if (treeNode.Length > 0)
            {
                this.TreeListView.FocusedNode = treeNode[0];
            }
        }// END METHODs 
        #endregion -- METHODS -- Tree node events only for editing any values, editor,etc -- end.

        #region METHODS -- Reacting to events 

        // CELL_VALUES_CHANGING -- METHODS HANDLING UI AND VALIDITY OF CHANGING EVENTS AND
        // CELL_VALUES_CHANGED ---  METHODS -- DATABASE ARE HANDLED IN SAME REGION
       
        /// <summary>
        /// Called when TreeListView.ColumnFocusedChanging --- this is crictial
        /// This where if show editor is provided with a binding source list value it gets shown immediately...
        /// unless the value is the pupe values. 
        /// </summary>
        /// <param name="pNewFocusedColumn">The new focused column to SET EDITOR SourceListValue for when ShowEditor()</param>
        /// <param name="pNewFocusedNode">The new focused node whose tag determines the editor's initial values.</param>
        private void Synchronize_ActivatingCell(TreeListColumn pNewFocusedColumn, TreeListNode pNewFocusedNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'UpdateCell_BindingSource_Synchronize'");
            bool changingRunPrevented = false;
            try
            {
                if (pNewFocusedNode == null || pNewFocusedColumn == null)
                {
                    return;
                }

                Log.HistoryBufferForErrorLog("TreeListView control tell binding source to update selected object ID in method 'UpdateCell_BindingSource_Synchronize'.");

                // GET THE NODE TAG OF THE FOCUSED NODE -- FOR GETTING THE CORRECT INITIAL BIND_SOURCE VALUE
                TreeList_NodeTag nt = (TreeList_NodeTag)pNewFocusedNode.Tag;
                int focusedNodeID = nt.ID;

                // CellValueChanging is suppressed while the editors are seeded, so the EditValue
                // and read-only changes below are not handled as user edits. The finally block
                // re-enables the handler.
                TLVeventObject_CellValueChanging.PreventTargetRun();
                changingRunPrevented = true;

                // SWITCH WITH IS, AS, HOW TO HANDLE EXCEPTIONAL CASES, AND HERE THEIR ARE PLENTY
                switch (nt.TableType)
                {
                    case Global.TableType.DEPARTMENT:

                        if (pNewFocusedColumn == tlcAisleColumn
                         && mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT
                            ) 
                        {
                            // ACCESS THE FK -- PARENT ID - THE SELLER ID (int - root  - root in seller mode)
                            rpiCstmPupeAisle.SellerID = ((TreeList_NodeTag)GetParentSellerNode(pNewFocusedNode).Tag).ID;
                        }
                        else if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            // The ActiveEditor must already exist when this runs for a total price
                            // cell. An empty group total is shown as 0, and the cell is made
                            // read-only because group totals come from their children.
                            if(this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.SELLER:

                        if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.SHOPPINGLIST:
                        if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.SHOPPINGTRIP:
                        if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.RETURNS:
                        if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.AISLE:

                        if (pNewFocusedColumn == tlcTreeNodeColumn)
                        {
                            // ACCESS THE FK -- PARENT ID - THE SELLER ID (int - root  - root in seller mode)
                            rpiCstmPupeAisle.SellerID = ((TreeList_NodeTag)GetParentSellerNode(pNewFocusedNode).Tag).ID;
                        }
                        else if (pNewFocusedColumn == tlcTotalPriceColumn)
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }

                            this.TreeListView.ActiveEditor.Properties.ReadOnly = true;
                        }
                        break;
                    case Global.TableType.SHOPPINGITEM:
                        if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcTreeNodeColumn.AbsoluteIndex))
                        {
                            DataRow[] dr = GlobalDBaccess.gShoppingItemViewTable.Select(
                                Strings.DBShoppingItemViewTablePrimaryIDfield
                                + " = '" + focusedNodeID.ToString() + "'");

                            this.rpiCstmPupeBrandType.ProductID = nt.ProductID;
                            // Filtering is paused while the filters are cleared and the product
                            // filter is added, so the brand type list is filtered once with the
                            // final settings.
                            rpiCstmPupeBrandType.BindingSource.Filter.BeginPauseFiltering();
                            rpiCstmPupeBrandType.BindingSource.Filter.Clear_AllFilters();

                            rpiCstmPupeBrandType.BindingSource.Filter.AddFilter_RemoveAllExceptParentID(new List<int>() 
                            { nt.ProductID }, -1);

                            rpiCstmPupeBrandType.BindingSource.Filter.EndPauseFiltering();
                            
                            // dr[0] requires the shopping item view to hold a row for the focused
                            // node's ID.
                            this.rpiCstmPupeBrandType.InitialBrandTypeName = (string)dr[0].ItemArray[
                                GlobalDBaccess.gShoppingItemViewTable.BrandTypeNameColumn.Ordinal];

                            this.rpiCstmPupeBrandType.ConcatonateProductAndBrandType = true;
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcSellerColumn.AbsoluteIndex))
                        {
                            // DOES NOTHING
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcQuantityColumn.AbsoluteIndex))
                        {
                            // DOES NOTHING
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcUnitColumn.AbsoluteIndex))
                        {
                            DataRow[] dr = GlobalDBaccess.gShoppingItemViewTable.Select(
                                Strings.DBShoppingItemViewTablePrimaryIDfield
                                + " = '" + focusedNodeID.ToString() + "'");

                            if ((int)dr[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.UnitIDColumn.Ordinal] == 1) // 1 = bogus default
                                this.rpiCstmPupeUnit.StartupUnitDBID = (int)dr[0].ItemArray[
                                    GlobalDBaccess.gShoppingItemViewTable.UnitIDColumn.Ordinal];
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcUnitPriceColumn.AbsoluteIndex))
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcTotalPriceColumn.AbsoluteIndex))
                        {
                            if (this.TreeListView.ActiveEditor.EditValue == null || this.TreeListView.ActiveEditor.Text == string.Empty)
                            {
                                this.TreeListView.ActiveEditor.EditValue = 0;
                            }
                            // Shopping item totals are editable. This has to be set explicitly
                            // because the same editor is made read-only for group nodes.
                            this.TreeListView.ActiveEditor.Properties.ReadOnly = false;
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcCouponColumn.AbsoluteIndex))
                        {
                            // NOTHING TO DO FOR COUPON COLUMN
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcTagColumn.AbsoluteIndex))
                        {
                            DataRow[] dr = GlobalDBaccess.gShoppingItemViewTable.Select(
                                Strings.DBShoppingItemViewTablePrimaryIDfield
                                + " = '" + focusedNodeID.ToString() + "'");

                            if ((int)dr[0].ItemArray[GlobalDBaccess.gShoppingItemViewTable.TagIDColumn.Ordinal] == 1)
                                this.rpiCstmPupeTag.BindingSource.SelectedObjectID = (int)dr[0].ItemArray[
                                    GlobalDBaccess.gShoppingItemViewTable.TagIDColumn.Ordinal];
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcPriceNotesColumn.AbsoluteIndex))
                        {
                            // NOTHIN HERE TO DO...
                        }
                        else if (pNewFocusedColumn.AbsoluteIndex.Equals(tlcAisleColumn.AbsoluteIndex))
                        {
                            if (mTreeNodeColumnState == TreeNodeColumn_States.LIST_DEPARTMENT ||
                                mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER_DEPARTMENT ||
                                mTreeNodeColumnState == TreeNodeColumn_States.LIST ||
                                mTreeNodeColumnState == TreeNodeColumn_States.LIST_SELLER)
                            {
                                // The seller comes from the item's own row, so the aisle list
                                // offered matches the item's seller in every listed mode.
                                DataRow[] dr = GlobalDBaccess.gShoppingItemViewTable.Select_NonDeleted(
                                    Strings.DBShoppingItemViewTablePrimaryIDfield
                                    + " = '" + focusedNodeID.ToString() + "'");

                                this.rpiCstmPupeAisle.SellerID = (int)dr[0].ItemArray[
                                    GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal];
                            }
                        }
                        break;
                    } // END SWITCH
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                if (changingRunPrevented) TLVeventObject_CellValueChanging.AllowTargetRun();
            }
        }// END METHOD

        
        #endregion -- METHODS -- Reacting to events -- end.

        #region METHODS -- Cell values changed -- update DB handlers


        /// <summary>
        /// Checks the node tag for a cell value changed and updates database.
        /// </summary>
        /// <param name="cellValue">The new value of the cell.</param>
        /// <param name="pColumn">The column of the changed cell.</param>
        /// <param name="pNode">The node of the changed cell.</param>
        /// <returns>The result of the database update.</returns>
        public UpdateDBresults Check_CellValueChanged_UpdateDB(Object cellValue, TreeListColumn pColumn, 
            TreeListNode pNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Check_CellValueChanged_UpdateDB'");
            try
            {
                if (pNode == null || pColumn == null)
                {
                    // A missing node or column means there is nothing to save.
                    return UpdateDBresults.NO_CHANGES;
                }

                Log.HistoryBufferForErrorLog("Executing method 'Check_CellValueChanged_UpdateDB'");
                TreeList_NodeTag nodeTag = (TreeList_NodeTag)pNode.Tag;
                Log.HistoryBufferForErrorLog("Cell Value changed = " + nodeTag.cellValueChangedFlags[pColumn.AbsoluteIndex].ToString());

                if (nodeTag.cellValueChangedFlags[pColumn.AbsoluteIndex])
                {
                    // The flag is cleared before the write, so a repeated call for the same cell
                    // does not write twice. A failed write is not retried by a later call for that
                    // cell either.
                    nodeTag.cellValueChangedFlags[pColumn.AbsoluteIndex] = false;
                    return Update_DataBase(cellValue, pColumn, pNode);
                }
                else
                {
                    // No pending change for this cell is reported the same way as a finished
                    // commit.
                    return UpdateDBresults.CHANGES_COMMITED;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                // Any exception during the update is reported as DB_EXCEPTION instead of being
                // thrown to the caller.
                return UpdateDBresults.DB_EXCEPTION;
            }
        }// END METHOD
        #endregion -- METHODS -- Cell values changed -- update DB handlers -- end
        
        #endregion -- METHODS -- Data retrieving

        #region METHODS -- ICustomTreeList interface

        public int IndicatorWidth()
        {
            return this.TreeListView.IndicatorWidth;
        }// END METODS

        #endregion -- METHODS -- end
    }
}
