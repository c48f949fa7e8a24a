/*
 * Part of the tree-list control that keeps the shopping tree's department branches in shape, plus
 * a few helpers around it. Find_Needed_TreeNode_Create is the entry point: it either reuses a
 * matching node or creates one, and for departments it may split a node, nest under a node or move
 * a node so the tree follows the department table. A department node can stand for a chain of
 * departments, listed in its tag's parentDeptIDs and shown as slash-joined names. The helpers
 * change that list in place, so its contents depend on the order of calls. Other members clean
 * typed price text, raise the cell-modified event, search the tree while skipping aisle branches,
 * merge a department with a lone department child, and set the columns back for screen use after
 * printing.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
namespace ShopMgr
{
    public partial class UcTreeListView : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
    {
        #region Users Customizations
        #region ValueTypeChecking

        /// <summary>
        /// Turns typed price text into a money value. The text is rewritten to keep only digits and
        /// dots, and pValue gets the decimal rounded to two places. Example: "$12.5" is filtered to
        /// "12.5" (one decimal, under the limit of max(1, 2) = 2), padded to "12.50", and parses to
        /// 12.50. "3" gets ".00" added. Text with no digits becomes "0" with pValue 0M.
        /// </summary>
        private void Check_Price_FormatValue(ref string stringValue, ref object pValue)
        {
            // A parse failure, such as "1.2.3" keeping both dots, is caught and logged. pValue
            // then keeps what the caller passed in, and stringValue keeps the filtered text.
            try
            {
                string old = stringValue;
                stringValue = string.Empty;

                //Limit string value to decimal values
                for (int i = 0; i < old.Length; i++)
                {
                    if (char.IsDigit(old[i]) || old[i] == '.')
                    {
                        stringValue += old[i];
                    }
                }
                if (stringValue == string.Empty)
                {
                    pValue = 0M;
                    stringValue = "0";
                }
                else
                {
                    int decimalCount = 0;
                    int padCount = 0;

                    //Decimal Seperator
                    if (stringValue.IndexOf('.') != -1)
                    {
                        // Counts the digits after the first dot, for example 1 for "12.5".
                        decimalCount = stringValue.Length - 1 - stringValue.IndexOf('.');
                        if (decimalCount < System.Math.Max((stringValue.Length - 1 - 2), 2))
                        {
                            // When there are already more than two decimals, padCount is negative.
                            // The target width is then below the length, so PadRight returns the
                            // text unchanged.
                            padCount = 2 - decimalCount;
                            stringValue = stringValue.PadRight(stringValue.Length + padCount, '0');
                        }
                    }
                    else
                    {
                        stringValue = stringValue.Insert(stringValue.Length, ".00");
                    }

                    //Value will be money with 2 decimal places max
                    decimal intValue = decimal.Parse(stringValue);
                    // Math.Round with two places rounds a midpoint to the even digit, so 12.345
                    // becomes 12.34.
                    pValue = System.Math.Round(intValue, 2);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }

        }
        #endregion
        #region utilities
        #region Event throwers
        /// <summary>
        /// Raises the cell-text-modified event synchronously, and only when a handler is attached
        /// to mTLVcellTextModified.
        /// </summary>
        private void RaiseModifying_TLV_CellText(DevExpress.XtraTreeList.Nodes.TreeListNode pNode, DevExpress.XtraTreeList.Columns.TreeListColumn pColumn, object pValue, TLVcellTextModifiedEventArgs.CellAction pAction)
        {
            if (mTLVcellTextModified != null)
            {
                TLVcellTextModifiedEventArgs eventArguments = new TLVcellTextModifiedEventArgs(pNode, pColumn, pValue, pAction);
                mTLVcellTextModified(this, eventArguments);
            }
        }
        #endregion
        /// <summary>
        /// Returns the node under which the next level of an item's path should hang, creating
        /// nodes as needed. For departments it walks up the department table from the requested ID,
        /// looking for each ancestor already in the tree, and reshapes the found node through case
        /// 1 or case 2. For other types it reuses the first match or creates one. pShopItemViewRow
        /// supplies seller data, and its columns are read on the department-match path and the
        /// aisle path.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode Find_Needed_TreeNode_Create(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, int pChkNodeDBID, object[] pChkNodeText, Global.TableType pChkNodeType, bool pAutoAdded, System.Data.DataRow pShopItemViewRow)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_Needed_TreeNode_Create'");
            try
            {
                if (pChkNodeType == Global.TableType.DEPARTMENT)
                {
                    #region Reorder Original Nodes to Sorted Place
                    bool stopBranchGenCreateNew = false;
                    // Department 1 is where the upward walk ends, so it is looked up directly and
                    // reused when present, rather than walked.
                    if (pChkNodeDBID == 1)
                    {
                        TreeListNode[] deptNodes = Find_TreeNodes_TakeIntoAccAisles(pReferenceNode, pChkNodeDBID, 1);

                        if (deptNodes.Length > 0)
                        {
                            pReferenceNode = deptNodes[0];
                            stopBranchGenCreateNew = true;
                        }

                    }
                    else
                    {
                        LifeMgrDataSet.DepartmentRow newDeptRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(pChkNodeDBID);

                        int depth = 0;
                        // The walk starts at the requested department itself (depth 0) and climbs
                        // one parent per pass until department 1. The first ancestor found in the
                        // tree decides the reshaping.
                        while (newDeptRow.DeptID != 1)
                        {
                            #region Check Existance of Department in Tree

                            //Check if m ultiple Departments need to be refactored
                            TreeListNode[] deptNodes = Find_TreeNodes_TakeIntoAccAisles(pReferenceNode, newDeptRow.DeptID, 1);
                            #endregion
                            if (deptNodes.Length > 0)
                            {
                                #region flag var to determine what index in the list the target parent is
                                // This is the found node's own tag list, not a copy, so the
                                // refactor methods below change the node's lineage in place.
                                List<int> deptDeptIDs = ((TreeList_NodeTag)deptNodes[0].Tag).parentDeptIDs;

                                // If the department is not in the chain, matchIndex stays 0.
                                int matchIndex = 0;
                                for (int i = 0; i < deptDeptIDs.Count; i++)
                                {
                                    if (deptDeptIDs[i] == newDeptRow.DeptID)
                                    {
                                        matchIndex = i;
                                        break;
                                    }
                                }
                                #endregion
                                // When the department is the last ID in the node's chain, the node
                                // ends exactly at that department, and the new branch can hang
                                // beneath it (case 1). Otherwise the department sits inside the
                                // node's collapsed chain, and the node must be split (case 2).
                                if (matchIndex == deptDeptIDs.Count - 1)
                                {
                                    pReferenceNode = ReFactor_AndOr_AddDeptNodes1(pReferenceNode, pChkNodeDBID, pAutoAdded, deptNodes, depth, deptDeptIDs,
                                        (int)pShopItemViewRow.ItemArray[DB.GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal]);
                                }
                                else
                                {
                                    pReferenceNode = ReFactor_AndOr_AddDeptNodes2(pReferenceNode, pChkNodeDBID, pChkNodeText, pAutoAdded, deptNodes, depth,
                                        deptDeptIDs, matchIndex, (int)pShopItemViewRow.ItemArray[DB.GlobalDBaccess.gShoppingItemViewTable.SellerIDColumn.Ordinal]);
                                }
                                //Tree Structre has changed: return refactored node
                                return pReferenceNode;
                            }
                            #region Modify Parent
                            newDeptRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(newDeptRow.ParentDepartmentID);
                            depth++;
                            #endregion
                        }
                    }
                    #endregion
                    #region (Generate Full DeptIDLineage) Create New
                    // Reached only when no ancestor below department 1 was found, or when
                    // department 1 was requested but not present. A new node is then built with
                    // the department's whole lineage.
                    if (!stopBranchGenCreateNew)
                    {
                        int[] sellerDepartmentLineage = Get_DepartmentsIn_ShopItemLineage(pChkNodeDBID, -1);

                        pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pReferenceNode, sellerDepartmentLineage, pChkNodeText, pChkNodeType, -1, Color.Black, pAutoAdded, true);
                    }
                    #endregion
                }
                else
                {
                    // Non-department types are matched by ID and type anywhere below the reference
                    // node, and the first match wins.
                    TreeListNode[] matchNodes = TreeListView.FindTreeNodes(pReferenceNode, pChkNodeDBID, (int)pChkNodeType);

                    if (matchNodes.Length > 0)
                    {
                        pReferenceNode = matchNodes[0];
                    }
                    else if (pChkNodeType == Global.TableType.SHOPPINGITEM)
                    {
                        LifeMgrDataSet.ShoppingItemViewRow newSIrow = DB.GlobalDBaccess.gShoppingItemViewTable.FindByItemID(pChkNodeDBID);
                        pReferenceNode = ConstructShoppingItemTreeNodeData(newSIrow, pAutoAdded, pReferenceNode);
                    }
                    else if (pChkNodeType == Global.TableType.AISLE)
                    {
                        // An aisle node is given a one-element lineage holding the seller's
                        // department ID from the item view row.
                        int deptID = (int)pShopItemViewRow.ItemArray[DB.GlobalDBaccess.gShoppingItemViewTable.SellerDeptIDColumn.Ordinal];

                        pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pReferenceNode, new int[] { deptID }, pChkNodeText, pChkNodeType, -1, Color.Black, pAutoAdded, true);
                    }
                    else
                    {
                        pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pReferenceNode, null, pChkNodeText, pChkNodeType, -1, Color.Black, pAutoAdded, true);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            // If an exception was logged above, the caller gets whatever pReferenceNode held when
            // it was thrown, which may be the node passed in.
            return pReferenceNode;
        }

        #region Department Node Refactoring//Create, ReConstruct
        /// <summary>
        /// Does need refacotring - CASE 2
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode ReFactor_AndOr_AddDeptNodes2(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, int pChkNodeDBID, object[] pChkNodeText,
            bool pAutoAdded, DevExpress.XtraTreeList.Nodes.TreeListNode[] pTreeNodeMatches, int pParentDeptDepth, List<int> pMatchedNodeDeptIDs,
            int pMatchIndex, int pProductDBID)
        {
            // pMatchedNodeDeptIDs is the matched node's own lineage list, and
            // ReConstruct_DepartmentIDLineage_AndTextLineage removes IDs from it in place.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReFactor_AndOr_AddDeptNodes2'");
            // Depth 0 means the requested department itself lies inside the matched node's chain
            // but not at its end. Example: the node holds [A, B, C] and B is requested. A node for
            // [A, B] is created beside it, the matched node is cut to [C] and labelled "C", and it
            // is then moved under the new node.
            if (pParentDeptDepth == 0)
            {
                List<int> sellerDepartmentLineage = new List<int>(Get_DepartmentsIn_ShopItemLineage(pChkNodeDBID, pMatchedNodeDeptIDs[0]));
                // The new node takes the matched node's parent, so it occupies the matched node's
                // level before the matched node is moved under it.
                pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pTreeNodeMatches[0].ParentNode, sellerDepartmentLineage.ToArray(), pChkNodeText, Global.TableType.DEPARTMENT, -1, Color.Black, pAutoAdded, true);

                string newNodeLineageText = string.Empty;
                ReConstruct_DepartmentIDLineage_AndTextLineage(sellerDepartmentLineage, pMatchedNodeDeptIDs, ref newNodeLineageText);
                Set_TLV_CellTextViaCode(pTreeNodeMatches[0], tlcTreeNodeColumn, newNodeLineageText);

                Move_Department_Node(pReferenceNode, pTreeNodeMatches[0], sellerDepartmentLineage);

                // Totals are recalculated after the move, because the new node's children changed.
                ReCalculateTotalPrice_ForNodeWithChildren(pReferenceNode);
            }
            else
            {
                // Depth above 0: the matched chain is split after matchIndex. Example: chain [A,
                // B, C, D] with matchIndex 2 gives a common node [A, B, C] labelled "A/B/C" with ID C.
                // The matched node is relabelled "D", and a new node for the department goes
                // under the common node. With matchIndex 0 only A is kept.
                List<int> sellerDepartmentLineage_CommonRef = new List<int>();
                sellerDepartmentLineage_CommonRef.Add(pMatchedNodeDeptIDs[0]);

                int i = 0;
                // The loop copies chain entries 1 through pMatchIndex, so the common chain has
                // pMatchIndex + 1 entries. Afterwards i - 1 equals pMatchIndex, the index of the
                // common node's last department.
                for (i = 1; i <= pMatchIndex; i++)
                {
                    sellerDepartmentLineage_CommonRef.Add(pMatchedNodeDeptIDs[i]);
                }

                LifeMgrDataSet.DepartmentRow tempDepRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(sellerDepartmentLineage_CommonRef[0]);
                string newNodeLineageText = tempDepRow.DepartmentName;
                // i is reused here. After this loop i equals the common chain's count, so i - 1
                // still points at the last common department. The common node's ID and notes are
                // taken from that department.
                for (i = 1; i < sellerDepartmentLineage_CommonRef.Count; i++)
                {
                    tempDepRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(sellerDepartmentLineage_CommonRef[i]);
                    newNodeLineageText += @"/" + tempDepRow.DepartmentName;
                }

                object[] commonNodeTextValues = Creating_DeptNode_GetCellValues(pReferenceNode, newNodeLineageText, sellerDepartmentLineage_CommonRef[i - 1]);

                pReferenceNode = CreateNew_TreeNode_Add(sellerDepartmentLineage_CommonRef[i - 1], pTreeNodeMatches[0].ParentNode, sellerDepartmentLineage_CommonRef.ToArray(),
                    commonNodeTextValues, Global.TableType.DEPARTMENT, -1, Color.Black, pAutoAdded, true);

                //Refactor Common Node
                ReConstruct_DepartmentIDLineage_AndTextLineage(sellerDepartmentLineage_CommonRef, pMatchedNodeDeptIDs, ref newNodeLineageText);
                // newNodeLineageText now holds the names left in the matched node's chain after
                // the common prefix was removed from it in place.
                Set_TLV_CellTextViaCode(pTreeNodeMatches[0], tlcTreeNodeColumn, newNodeLineageText);

                Move_Department_Node(pReferenceNode, pTreeNodeMatches[0], sellerDepartmentLineage_CommonRef);
                ReCalculateTotalPrice_ForNodeWithChildren(pReferenceNode);

                //New Chk Node
                int[] checkDepartnmentLineage = Get_DepartmentsIn_ShopItemLineage(pChkNodeDBID, sellerDepartmentLineage_CommonRef[0]);
                List<int> sellerDepartmentLineage = new List<int>(checkDepartnmentLineage);
                sellerDepartmentLineage = ReConstruct_DepartmentIDLineage_AndTextLineage(sellerDepartmentLineage_CommonRef, sellerDepartmentLineage, ref newNodeLineageText);

                commonNodeTextValues = Creating_DeptNode_GetCellValues(pReferenceNode, newNodeLineageText, pChkNodeDBID);
                pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pReferenceNode, sellerDepartmentLineage.ToArray(), commonNodeTextValues, Global.TableType.DEPARTMENT, -1, Color.Black, pAutoAdded, true);
            }
            return pReferenceNode;
        }

        /// <summary>
        /// Builds a row of cell values sized to the tree's column count. Only the tree-node column,
        /// which gets the given text, and the notes column, which gets that department's notes, are
        /// filled; every other cell stays null.
        /// </summary>
        private object[] Creating_DeptNode_GetCellValues(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, string newNodeLineageText, int pDepartmentDBID)
        {
            object[] commonNodeTextValues = new object[TreeListView.Columns.Count];
            commonNodeTextValues[tlcTreeNodeColumn.AbsoluteIndex] = newNodeLineageText;
            string newNodePriceNoteText = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(pDepartmentDBID).DepartmentNotes;

            commonNodeTextValues[tlcNotesColumn.AbsoluteIndex] = newNodePriceNoteText;

            return commonNodeTextValues;
        }
        /// <summary>
        /// Does need refacotring - CASE1
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode ReFactor_AndOr_AddDeptNodes1(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, int pChkNodeDBID, bool pAutoAdded, DevExpress.XtraTreeList.Nodes.TreeListNode[] pTreeNodeMatches, int pParentDeptDepth, List<int> pMatchedDeptIDs, int pProductDBID)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReFactor_AndOr_AddDeptNodes1'");
            try
            {

                if (pParentDeptDepth == 0)
                {
                    // The found node already stands for exactly this department, so nothing is
                    // created.
                    pReferenceNode = pTreeNodeMatches[0];
                }
                else
                {

                    int[] sellerDepartmentLineage = Get_DepartmentsIn_ShopItemLineage(pChkNodeDBID, pMatchedDeptIDs[0]);
                    List<int> lstSellerDepartmentLineage = new List<int>(sellerDepartmentLineage);

                    string lineageText = string.Empty;
                    lstSellerDepartmentLineage = ReConstruct_DepartmentIDLineage_AndTextLineage(pMatchedDeptIDs, lstSellerDepartmentLineage, ref lineageText);

                    object[] commonNodeTextValues = Creating_DeptNode_GetCellValues(pReferenceNode, lineageText, pChkNodeDBID);
                    pReferenceNode = CreateNew_TreeNode_Add(pChkNodeDBID, pTreeNodeMatches[0], lstSellerDepartmentLineage.ToArray(), commonNodeTextValues, Global.TableType.DEPARTMENT, -1, Color.Black, pAutoAdded, true);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return pReferenceNode;
        }

        /// <summary>
        /// Removes the given IDs from the node's own lineage list in place, then makes the node a
        /// child of pReferenceNode through MoveNode.
        /// </summary>
        private void Move_Department_Node(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, DevExpress.XtraTreeList.Nodes.TreeListNode pNodeToMove, List<int> pDepartmentsInLineage)
        {
            List<int> currentParentDeptIDs = ((TreeList_NodeTag)pNodeToMove.Tag).parentDeptIDs;
            foreach (int item in pDepartmentsInLineage)
            {
                currentParentDeptIDs.Remove(item);
            }
            TreeListView.MoveNode(pNodeToMove, pReferenceNode);
        }

        /// <summary>
        /// Removes each reference ID once from pRefactorDeptIDs. The list is changed in place and
        /// returned as the same object, and the text is rebuilt from the remaining IDs. Example:
        /// the reference list [A, B] applied to [A, B, C, D] leaves [C, D], with the text "C/D".
        /// </summary>
        private List<int> ReConstruct_DepartmentIDLineage_AndTextLineage(List<int> pReferenceDeptIDs, List<int> pRefactorDeptIDs, ref string pNewNodeLineageText)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReConstruct_DepartmentIDLineage_AndTextLineage'");

            try
            {
                for (int i = 0; i < pReferenceDeptIDs.Count; i++)
                {
                    pRefactorDeptIDs.Remove(pReferenceDeptIDs[i]);
                }

                pNewNodeLineageText = Concatonate_DepartmentNames(pRefactorDeptIDs, pNewNodeLineageText);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return pRefactorDeptIDs;
        }
        /// <summary>
        /// Joins department names with "/" in list order, for example [A, B] gives "A/B". An empty
        /// list makes the first index throw. That exception is logged, and the text passed in is
        /// returned unchanged.
        /// </summary>
        private string Concatonate_DepartmentNames(List<int> pDeptIDs, string pLineageText)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Concatonate_DepartmentNames'");
            try
            {
                LifeMgrDataSet.DepartmentRow tempDepRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(pDeptIDs[0]);
                pLineageText = tempDepRow.DepartmentName;
                for (int i = 1; i < pDeptIDs.Count; i++)
                {
                    tempDepRow = DB.GlobalDBaccess.gDepartmentTable.FindByDeptID(pDeptIDs[i]);
                    pLineageText += @"/" + tempDepRow.DepartmentName;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return pLineageText;
        }
        #endregion
        /// <summary>
        /// Collects department nodes that belong to a top-level department, meaning one whose
        /// parent is department 1, plus every aisle node below the reference node. A node counts if
        /// its own ID or any ID in its lineage list is top-level.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode[] Find_TreeNodes_PrimaryDepartments(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_TreeNodes_PrimaryDepartments'");
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> deptNodes = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            try
            {
                List<int> untouchablesDBIDs = new List<int>();
                // The filter compares ParentDepartmentID with 1, so only direct children of
                // department 1 are kept as top-level IDs.
                foreach (System.Data.DataRow untouchables in ShopMgr.DB.GlobalDBaccess.gDepartmentTable.Select("ParentDepartmentID = '" + 1.ToString() + "'"))
                {
                    int deptID = (int)untouchables.ItemArray[ShopMgr.DB.GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal];
                    untouchablesDBIDs.Add(deptID);
                }

                if (true)//User Defined: Show All
                {
                    // The search below the reference node uses ID -1 and type 1.
                    TreeListNode[] allDeptNodes = TreeListView.FindTreeNodes(pReferenceNode, -1, 1);
                    for (int i = 0; i < allDeptNodes.Length; i++)
                    {
                        TreeList_NodeTag nodeTag = (TreeList_NodeTag)allDeptNodes[i].Tag;
                        if (untouchablesDBIDs.Contains(nodeTag.ID))
                        {
                            deptNodes.Add(allDeptNodes[i]);
                        }
                        else
                        {
                            int[] departmentIDs = nodeTag.parentDeptIDs.ToArray();
                            for (int j = 0; j < departmentIDs.Length; j++)
                            {
                                if (untouchablesDBIDs.Contains(departmentIDs[j]))
                                {
                                    deptNodes.Add(allDeptNodes[i]);
                                    break;
                                }
                            }
                        }
                    }
                    TreeListNode[] aisleNodes = TreeListView.FindTreeNodes(pReferenceNode, -1, (int)Global.TableType.AISLE);
                    deptNodes.AddRange(aisleNodes);
                }

            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return deptNodes.ToArray();
        }

        /// <summary>
        /// Searches the reference node's descendants, not the node itself. A null reference node,
        /// or one without children, gives an empty array.
        /// </summary>
        public TreeListNode[] Find_TreeNodes_TakeIntoAccAisles(DevExpress.XtraTreeList.Nodes.TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Find_TreeNodes_TakeIntoAccAisles'");
            TreeListNode[] foundNodes = new TreeListNode[0];
            if (pReferenceNode != null && pReferenceNode.HasChildren)
            {
                foundNodes = Find_TreeNodes_Recursive_TakeIntoAccAisles(pReferenceNode.Nodes[0], pChkNodeDBID, pChkNodeType);
            }
            return foundNodes;
        }
        /// <summary>
        /// Walks a sibling row iteratively and recurses into each child row, so recursion depth
        /// follows tree depth. Aisle nodes are never handed to the match check, and their subtrees
        /// are not searched. An exception is logged, and the matches gathered in this call up to
        /// that point are still returned.
        /// </summary>
        private TreeListNode[] Find_TreeNodes_Recursive_TakeIntoAccAisles(DevExpress.XtraTreeList.Nodes.TreeListNode pCurrentNode, int pChkNodeDBID, int pChkNodeType)
        {
            List<TreeListNode> foundNodes = new List<TreeListNode>();
            try
            {

            while (true)
            {
                //PROCESS pCurrentNode
                bool somethingFound = false;

                if (((TreeList_NodeTag)pCurrentNode.Tag).TableType == Global.TableType.AISLE)
                {
                    somethingFound = true;
                }
                else if (CustomTreeList.NodeIsTypeOrIgnore(pCurrentNode, pChkNodeType))
                {
                    // The node and the shared result list are handed to the owner-constraint
                    // check, which receives foundNodes to add to.
                    CustomTreeList.FindTreeNodesCheckOwnerConstraints(pCurrentNode, pChkNodeDBID, pChkNodeType, foundNodes);
                }
                //PROCESS ITS CHILDREN tables
                if (pCurrentNode.HasChildren && !somethingFound)//dont continue down a branch if we find the objects location
                {
                    TreeListNode childNode = pCurrentNode.Nodes[0];
                    TreeListNode[] matchedNodes = Find_TreeNodes_Recursive_TakeIntoAccAisles(childNode, pChkNodeDBID, pChkNodeType);
                    if (matchedNodes.Length > 0)
                    {
                        foundNodes.AddRange(matchedNodes);
                    }
                }
                //PROCESS ITS SIBLINGS
                if (pCurrentNode.NextNode == null)
                {
                    break;
                }

                pCurrentNode = pCurrentNode.NextNode;
            }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return foundNodes.ToArray();
        }
        /// <summary>
        /// Walks the subtree from pCurrentNode and its siblings and collects parents of visible
        /// nodes. somethingFound is local to each call, so each sibling row adds at most one
        /// parent, that of its first visible member, since siblings share a parent. Top-level nodes
        /// have no parent and add nothing, but their children are still searched.
        /// </summary>
        private TreeListNode[] FindParentsOf_VisibleTreeNodes_Recursive(DevExpress.XtraTreeList.Nodes.TreeListNode pCurrentNode)
        {
            List<TreeListNode> visibleNodesParent = new List<TreeListNode>();
            try
            {
                bool somethingFound = false;
                while (true)
                {
                    //PROCESS pCurrentNode
                    if (!somethingFound && pCurrentNode.Visible && pCurrentNode.ParentNode != null)
                    {
                        somethingFound = true;
                        visibleNodesParent.Add(pCurrentNode.ParentNode);
                    }
                    //PROCESS ITS CHILDREN tables
                    if (pCurrentNode.HasChildren)
                    {
                        TreeListNode childNode = pCurrentNode.Nodes[0];
                        TreeListNode[] matchedNodes = FindParentsOf_VisibleTreeNodes_Recursive(childNode);
                        if (matchedNodes.Length > 0)
                        {
                            visibleNodesParent.AddRange(matchedNodes);
                        }
                    }
                    //PROCESS ITS SIBLINGS
                    if (pCurrentNode.NextNode == null)
                    {
                        break;
                    }

                    pCurrentNode = pCurrentNode.NextNode;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
            return visibleNodesParent.ToArray();
        }
        /// <summary>
        /// Merges only when a department node has exactly one child and that child is also a
        /// department. Otherwise the node is returned untouched.
        /// </summary>
        private TreeListNode Check_Refactor_DepartmentNodes(TreeListNode pRefNode)
        {
            if (((TreeList_NodeTag)pRefNode.Tag).TableType == Global.TableType.DEPARTMENT && pRefNode.HasChildren && pRefNode.Nodes.Count == 1 && ((TreeList_NodeTag)pRefNode.Nodes[0].Tag).TableType == Global.TableType.DEPARTMENT)
            {
                pRefNode = Refactor_TwoDepartmentNodes(pRefNode);
            }
            return pRefNode;
        }
        /// <summary>
        /// Folds a department node into its only department child. The child takes the parent's
        /// lineage as a prefix and its place under the grandparent, and the parent node is removed.
        /// Example: parent [A, B] and child [C] give child [A, B, C], labelled "A/B/C". The
        /// returned node is the child.
        /// </summary>
        private TreeListNode Refactor_TwoDepartmentNodes(TreeListNode pStartNode)
        {
            TreeListNode startNode = pStartNode.Nodes[0];
            TreeListNode moveTarget = pStartNode.ParentNode;
            TreeListNode refactorNode = pStartNode;

            List<int> startNode_DeptLineage = ((TreeList_NodeTag)pStartNode.Tag).parentDeptIDs;
            // Reversing the list, which is the parent tag's own list and is changed in place, lets
            // each insert at index 0 below rebuild the original order. For [B, A], inserting B and
            // then A gives [A, B, C]. IDs the child already holds are skipped.
            startNode_DeptLineage.Reverse();

            List<int> endNode_DeptLineage = ((TreeList_NodeTag)startNode.Tag).parentDeptIDs;

            foreach (int item in startNode_DeptLineage)
            {
                #region modify dept and lineage text
                if (!endNode_DeptLineage.Contains(item))
                {
                    endNode_DeptLineage.Insert(0, item);
                }
                #endregion
            }
            string newNodeLineageText = Concatonate_DepartmentNames(endNode_DeptLineage, string.Empty);
            Set_TLV_CellTextViaCode(startNode, tlcTreeNodeColumn, newNodeLineageText);

            // The child is moved first, so the later Remove takes out only the emptied parent node
            // from the grandparent's collection.
            TreeListView.MoveNode(startNode, moveTarget);
            moveTarget.Nodes.Remove(refactorNode);

            return startNode;
        }
        #endregion
        #region Printing
        /// <summary>
        /// Sets the tree back to its on-screen form. It turns word wrap off for the headers and
        /// cells of the listed columns, assigns the editing controls and the standard coupon image,
        /// sets the state images, and hides the checked column and the blank column.
        /// </summary>
        private void PrintingTreeList_Stop()
        {
            try
            {
                #region WordWrap undo
                tlcTreeNodeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcTreeNodeColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcSellerColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcSellerColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcAisleColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcAisleColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcDepartmentColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcDepartmentColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcQuantityColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcQuantityColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcUnitColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcUnitColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcUnitPriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcUnitPriceColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcTotalPriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcTotalPriceColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcCouponColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcCouponColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcNotesColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcNotesColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                tlcTagColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                tlcTagColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                #endregion
                rpiCkeCoupon.PictureChecked = ImagesShopMgr.CouponImageStandard;
                tlcNotesColumn.ColumnEdit = rpiRimeNotes;
                tlcPriceNotesColumn.ColumnEdit = rpiRimeNotes;
                // A null ColumnEdit leaves the tree-node column on the tree list's default editor.
                tlcTreeNodeColumn.ColumnEdit = null;
                tlcAisleColumn.ColumnEdit = rpiCstmPupeAisle;
                tlcDepartmentColumn.ColumnEdit = rpiTxteDepartment;
                tlcUnitColumn.ColumnEdit = rpiCstmPupeUnit;
                tlcSellerColumn.ColumnEdit = rpiCstmPupeSeller;
                tlcTagColumn.ColumnEdit = rpiCstmPupeTag;

                TreeListView.StateImageList = treeNodeStateImageList;

                tlcItemChecked.Visible = false;
                tlcBlankColumn.Visible = false;

                // Takes every node, including the root, so preview text on any node is carried
                // into the notes column.
                TreeListNode[] allNodesinclRoot = TreeListView.FindTreeNodesIncludeParent(GetRootNode(), -1, -1);
                foreach (TreeListNode node in allNodesinclRoot)
                {
                    TreeList_NodeTag nodeTag = (TreeList_NodeTag)node.Tag;
                    if (nodeTag.PreviewText != null)
                    {
                        // Only text that is still non-empty after trimming spaces and newlines is
                        // written to the notes cell. PreviewText is cleared either way once it is
                        // non-null.
                        string nodePricenotesString = nodeTag.PreviewText.Trim(new char[] { ' ', '\n' });
                        if (nodePricenotesString != string.Empty)
                        {
                            node.SetValue(tlcNotesColumn.AbsoluteIndex, nodePricenotesString);
                        }
                        nodeTag.PreviewText = string.Empty;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion
        #endregion Users Customizations
    }
}
