using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Managers;

namespace ShopMgr
{
    /// <summary>
    /// The TreeList of the shopping lists and the Organizer: node searches by tag ID and table type,
    /// AppendNode with a tag and images, the focused node manager, context menus and scrolling helpers.
    /// </summary>
    public class CustomTreeList : TreeList
    {
        /// <summary>
        /// State image indexes of the check buttons (UnChecked, PartialChecked, Checked).
        /// </summary>
        public enum CheckState
        {
            UNCHECKED = 0,
            PARTIAL_CHECKED = 1,
            CHECKED = 2
        }

        #region Fields

        public readonly FocusedNodeManager mFocusedNode_Manager;
        private bool mAppendingNode;
        private bool mNodeHotTracking;
        private TreeListColumn mRightClickedColumn;

        #endregion

        public CustomTreeList()
        {
            mFocusedNode_Manager = new FocusedNodeManager(this);
        }

        #region Properties

        public FocusedNodeManager FocusedNode_Manager
        {
            get { return mFocusedNode_Manager; }
        }

        /// <summary>
        /// While true, the node under the mouse is the hot-tracking node.
        /// </summary>
        public bool NodeHotTracking
        {
            get { return mNodeHotTracking; }
            set
            {
                mNodeHotTracking = value;
                if (!value)
                    HotTrackingNode = null;
            }
        }

        public DevExpress.XtraBars.PopupMenu PpMnuIndicatorColumnContextMenu { get; set; }
        public DevExpress.XtraBars.PopupMenu PpMnuNodeContextMenu { get; set; }

        /// <summary>
        /// The column under the last right click (null over the indicator or no column).
        /// </summary>
        public TreeListColumn RightClickedColumn
        {
            get { return mRightClickedColumn; }
        }

        #endregion

        #region AppendNode

        /// <summary>
        /// Adds a node with its tag; NodeChanged (Add) is raised once the tag is set.
        /// </summary>
        public TreeListNode AppendNode(object[] pValues, TreeListNode pParentNode, object pTag)
        {
            return AppendNode(pValues, pParentNode, pTag, -1, -1, -1, true);
        }

        /// <summary>
        /// Adds a node with its tag, node images and state image. pEnabled sets the Enabled state of a
        /// TreeList_NodeTag. NodeChanged (Add) and the sorting run once everything is set.
        /// </summary>
        public TreeListNode AppendNode(object[] pValues, TreeListNode pParentNode, object pTag,
            int pImageIndex, int pSelectImageIndex, int pStateImageIndex, bool pEnabled)
        {
            TreeList_NodeTag listTag = pTag as TreeList_NodeTag;
            if (listTag != null)
                listTag.Enabled = pEnabled;

            bool autoFocus = OptionsBehavior.AutoFocusNewNode;
            TreeListNode node;
            BeginSort();
            try
            {
                mAppendingNode = true;
                OptionsBehavior.AutoFocusNewNode = false;
                try
                {
                    node = base.AppendNode(pValues, pParentNode);
                    node.Tag = pTag;
                    node.ImageIndex = pImageIndex;
                    node.SelectImageIndex = pSelectImageIndex;
                    node.StateImageIndex = pStateImageIndex;
                }
                finally
                {
                    mAppendingNode = false;
                    OptionsBehavior.AutoFocusNewNode = autoFocus;
                }
                base.RaiseNodeChanged(node, NodeChangeTypeEnum.Add);
            }
            finally
            {
                EndSort();
            }
            if (autoFocus)
                FocusedNode = node;
            return node;
        }

        protected override void RaiseNodeChanged(TreeListNode node, NodeChangeTypeEnum changeType)
        {
            // A node being appended reports itself once, complete (see AppendNode).
            if (!mAppendingNode)
                base.RaiseNodeChanged(node, changeType);
        }

        #endregion

        #region Find nodes

        /// <summary>
        /// True when pChkNodeType is -1 or the node's table type.
        /// </summary>
        public static bool NodeIsTypeOrIgnore(TreeListNode pNode, int pChkNodeType)
        {
            NodeTag tag = pNode.Tag as NodeTag;
            return pChkNodeType == -1 || (tag != null && (int)tag.TableType == pChkNodeType);
        }

        /// <summary>
        /// Adds the node (whose type already matched) when pChkNodeDBID is -1 or its ID.
        /// </summary>
        public static void FindTreeNodesCheckOwnerConstraints(TreeListNode pNode, int pChkNodeDBID, int pChkNodeType, List<TreeListNode> pFoundNodes)
        {
            NodeTag tag = pNode.Tag as NodeTag;
            if (pChkNodeDBID == -1 || (tag != null && tag.ID == pChkNodeDBID))
                pFoundNodes.Add(pNode);
        }

        private static void FindTreeNodes_Recursive(TreeListNodes pNodes, int pChkNodeDBID, int pChkNodeType, bool pCheckedOnly, List<TreeListNode> pFoundNodes)
        {
            foreach (TreeListNode node in pNodes)
            {
                if ((!pCheckedOnly || node.StateImageIndex == (int)CheckState.CHECKED) && NodeIsTypeOrIgnore(node, pChkNodeType))
                    FindTreeNodesCheckOwnerConstraints(node, pChkNodeDBID, pChkNodeType, pFoundNodes);
                if (node.HasChildren)
                    FindTreeNodes_Recursive(node.Nodes, pChkNodeDBID, pChkNodeType, pCheckedOnly, pFoundNodes);
            }
        }

        private TreeListNode[] FindTreeNodes(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType, bool pIncludeReference, bool pCheckedOnly)
        {
            List<TreeListNode> found = new List<TreeListNode>();
            if (pReferenceNode == null)
            {
                // No reference node: the whole tree.
                FindTreeNodes_Recursive(Nodes, pChkNodeDBID, pChkNodeType, pCheckedOnly, found);
                return found.ToArray();
            }
            if (pIncludeReference && (!pCheckedOnly || pReferenceNode.StateImageIndex == (int)CheckState.CHECKED) &&
                NodeIsTypeOrIgnore(pReferenceNode, pChkNodeType))
                FindTreeNodesCheckOwnerConstraints(pReferenceNode, pChkNodeDBID, pChkNodeType, found);
            if (pReferenceNode.HasChildren)
                FindTreeNodes_Recursive(pReferenceNode.Nodes, pChkNodeDBID, pChkNodeType, pCheckedOnly, found);
            return found.ToArray();
        }

        /// <summary>
        /// Every node below pReferenceNode (all levels) whose tag matches: pChkNodeDBID the ID and
        /// pChkNodeType the table type, -1 matching any. A null reference searches the whole tree.
        /// </summary>
        public TreeListNode[] FindTreeNodes(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
        {
            return FindTreeNodes(pReferenceNode, pChkNodeDBID, pChkNodeType, false, false);
        }

        public TreeListNode[] FindTreeNodes(TreeListNode pReferenceNode, int pChkNodeDBID, Global.TableType pChkNodeType)
        {
            return FindTreeNodes(pReferenceNode, pChkNodeDBID, (int)pChkNodeType);
        }

        /// <summary>
        /// As FindTreeNodes, with pReferenceNode itself tested first.
        /// </summary>
        public TreeListNode[] FindTreeNodesIncludeParent(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
        {
            return FindTreeNodes(pReferenceNode, pChkNodeDBID, pChkNodeType, true, false);
        }

        /// <summary>
        /// As FindTreeNodes, only the nodes whose state image is CHECKED.
        /// </summary>
        public TreeListNode[] FindTreeNodesChecked(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
        {
            return FindTreeNodes(pReferenceNode, pChkNodeDBID, pChkNodeType, false, true);
        }

        /// <summary>
        /// The matching direct children of pParentNode.
        /// </summary>
        public TreeListNode[] Find_TreeNodes_ImmediateChildren(TreeListNode pParentNode, int pChkNodeDBID, int pChkNodeType)
        {
            List<TreeListNode> found = new List<TreeListNode>();
            if (pParentNode != null)
            {
                foreach (TreeListNode node in pParentNode.Nodes)
                {
                    if (NodeIsTypeOrIgnore(node, pChkNodeType))
                        FindTreeNodesCheckOwnerConstraints(node, pChkNodeDBID, pChkNodeType, found);
                }
            }
            return found.ToArray();
        }

        #endregion

        #region View helpers

        /// <summary>
        /// Scrolls to the node and returns its index among the shown rows.
        /// </summary>
        public new int MakeNodeVisible(TreeListNode node)
        {
            base.MakeNodeVisible(node);
            return GetVisibleIndexByNode(node);
        }

        public void ToggleExpandCollapse_Children(TreeListNode pNode)
        {
            if (pNode != null && pNode.HasChildren)
                pNode.Expanded = !pNode.Expanded;
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, ClientSize.Height / Math.Max(1, RowHeight)); }
        }

        /// <summary>
        /// Focuses the node and scrolls it to the first shown row.
        /// </summary>
        public void Focus_TreeNode_PutTopInControl(TreeListNode pNode)
        {
            if (pNode == null)
                return;
            FocusedNode = pNode;
            int index = MakeNodeVisible(pNode);
            if (index >= 0)
                TopVisibleNodeIndex = index;
        }

        /// <summary>
        /// Focuses the node and scrolls it to the middle of the shown rows.
        /// </summary>
        public void Focus_TreeNode_CenterInControl(TreeListNode pNode)
        {
            if (pNode == null)
                return;
            FocusedNode = pNode;
            int index = MakeNodeVisible(pNode);
            if (index >= 0)
                TopVisibleNodeIndex = Math.Max(0, index - VisibleRowCount / 2);
        }

        /// <summary>
        /// Scrolls by a wheel turn that another control received.
        /// </summary>
        public void Scroll_TreeListView(object sender, MouseEventArgs e)
        {
            if (AllowMouseWheelScroll)
                OnMouseWheel(e);
        }

        /// <summary>
        /// The summed width of the visible columns, less the excluded ones.
        /// </summary>
        public int Get_TotalVisibleColumn_Width(List<TreeListColumn> pExcludeColumns)
        {
            int width = 0;
            foreach (TreeListColumn column in Columns)
            {
                if (column.Visible && (pExcludeColumns == null || !pExcludeColumns.Contains(column)))
                    width += column.Width;
            }
            return width;
        }

        public void ShowPrintPreviewDialog(IWin32Window owner)
        {
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = this;
            link.ShowPreviewDialog(owner);
        }

        #endregion

        #region Mouse

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (mNodeHotTracking)
            {
                TreeListNode node = CalcHitInfo(e.Location).Node;
                if (node != HotTrackingNode)
                    HotTrackingNode = node;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (mNodeHotTracking)
                HotTrackingNode = null;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// A right click shows the node context menu over a node, or the indicator menu over the
        /// indicator column.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;
            TreeListHitInfo hitInfo = CalcHitInfo(e.Location);
            mRightClickedColumn = hitInfo.Column;
            if (hitInfo.Node == null)
                return;
            if (hitInfo.HitInfoType == HitInfoType.RowIndicator && PpMnuIndicatorColumnContextMenu != null)
                PpMnuIndicatorColumnContextMenu.ShowPopup(PointToScreen(e.Location));
            else if (PpMnuNodeContextMenu != null)
                PpMnuNodeContextMenu.ShowPopup(PointToScreen(e.Location));
        }

        #endregion
    }
}
