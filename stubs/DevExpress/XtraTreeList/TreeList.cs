// Stand-in for DevExpress (XtraTreeList): the TreeList control — an unbound tree of nodes with columns, drawn with
// GDI+ (TreeList.View.cs), edited in place through repository items and printed through the printing part
// (TreeList.Edit.cs). This file: the nodes, columns, sorting, focus, selection and the events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : Control, IPrintable, ISupportLookAndFeel, ISupportInitialize
    {
        #region Fields
        private readonly TreeListNodes mNodes;
        private readonly TreeListColumnCollection mColumns;
        private TreeListNode mFocusedNode;
        private TreeListColumn mFocusedColumn;
        private int mNextId, mUnboundLoadCount, mUpdateCount, mSortLockCount;
        private bool mSortPending, mInitializing;
        #endregion

        public TreeList()
        {
            mNodes = new TreeListNodes(this, null);
            mColumns = new TreeListColumnCollection(this, true);
            Selection = new TreeListMultiSelection(this);
            Appearance = new TreeListAppearanceCollection(this);
            LookAndFeel = new UserLookAndFeel(this);
            OptionsBehavior = new TreeListOptionsBehavior { mTree = this };
            OptionsMenu = new TreeListOptionsMenu { mTree = this };
            OptionsPrint = new TreeListOptionsPrint { mTree = this };
            OptionsSelection = new TreeListOptionsSelection { mTree = this };
            OptionsView = new TreeListOptionsView { mTree = this };
            InitView();
        }

        #region Events
        public event NodeEventHandler AfterDragNode;
        public event NodeEventHandler AfterFocusNode;
        public event BeforeExpandEventHandler BeforeExpand;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event ColumnChangedEventHandler ColumnChanged;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;
        /// <summary>The text of a node's preview row on screen.</summary>
        public event GetPreviewTextEventHandler GetPreviewText;
        /// <summary>The text of a node's preview row when printed.</summary>
        public event GetPreviewTextEventHandler GetPrintPreviewText;
        public event EventHandler HiddenEditor;
        public event NodeChangedEventHandler NodeChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler StartSorting;
        public event NodeClickEventHandler StateImageClick;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>Modified build: raised while printing before a node's cell bricks are created.</summary>
        public event FWJ_BeforePrintingBrickEventHandler FWJ_BeforePrintingCellBrickCreated;
        /// <summary>Modified build: raised while printing after each cell brick is created.</summary>
        public event FWJ_AfterPrintingBrickEventHandler FWJ_AfterPrintingCellBrickCreated;
        /// <summary>Modified build: raised while printing after a node's preview brick is created.</summary>
        public event FWJ_AfterPrintingPreviewBrickEventHandler FWJ_AfterPrintingPreviewBrickCreated;
        #endregion

        #region Properties
        public TreeListNodes Nodes { get { return mNodes; } }
        public TreeListColumnCollection Columns { get { return mColumns; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListMultiSelection Selection { get; }
        public TreeListAppearanceCollection Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsMenu OptionsMenu { get; }
        public TreeListOptionsPrint OptionsPrint { get; }
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsView OptionsView { get; }
        public bool BestFitVisibleOnly { get; set; }
        /// <summary>Not-stock member kept by the tree: the node the mouse last hovered (the code only resets it).</summary>
        public TreeListNode HotTrackingNode { get; set; }

        /// <summary>The visible columns in display order (fixed-left ones first).</summary>
        public TreeListColumnCollection VisibleColumns
        {
            get
            {
                var list = new TreeListColumnCollection(this, false);
                foreach (TreeListColumn c in OrderedVisibleColumns()) list.AddView(c);
                return list;
            }
        }

        /// <summary>True when the printing part is there to print the tree.</summary>
        public bool IsPrintingAvailable { get { return Type.GetType("DevExpress.XtraPrinting.PrintingSystem") != null; } }
        #endregion

        #region Nodes
        /// <summary>Adds a node under parentNode (null: a root node); nodeData holds one value per column.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            if (parentNode != null && parentNode.mTree != this) throw new ArgumentException("The parent node belongs to another tree.");
            object[] values;
            if (nodeData == null) values = new object[0];
            else if (nodeData is object[] array) values = (object[])array.Clone();
            else throw new ArgumentException("Node data must be an object array.", nameof(nodeData));
            for (int i = 0; i < values.Length && i < mColumns.Count; i++) values[i] = mColumns[i].ConvertValue(values[i]);
            var node = new TreeListNode(this, mNextId++, values);
            TreeListNodes owner = parentNode == null ? mNodes : parentNode.Nodes;
            node.mOwner = owner;
            owner.Items.Add(node);
            OnStructureChanged();
            RaiseNodeChanged(node, NodeChangeTypeEnum.Add);
            RequestSort();
            if (OptionsBehavior.AutoFocusNewNode) FocusedNode = node;
            return node;
        }

        /// <summary>Adds a node under the node with the given id (-1 or an unknown id: a root node).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, FindNodeByID(parentNodeId));
        }

        internal TreeListNode FindNodeByID(int id)
        {
            if (id < 0) return null;
            return AllNodes(mNodes).FirstOrDefault(n => n.Id == id);
        }

        /// <summary>Removes a node and its children; focus moves to a neighbour.</summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null || node.mOwner == null || node.mTree != this) return;
            if (mEditNode != null && (mEditNode == node || mEditNode.IsDescendantOf(node))) HideEditorCore();
            TreeListNodes owner = node.mOwner;
            if (mFocusedNode != null && (mFocusedNode == node || mFocusedNode.IsDescendantOf(node)))
            {
                TreeListNode next = node.NextNode ?? node.PrevNode ?? node.ParentNode;
                SetFocusedNodeCore(next);
            }
            foreach (TreeListNode n in AllNodes(node)) Selection.Remove(n);
            Selection.Remove(node);
            // raised while the node still has its parent: handlers read it there
            RaiseNodeChanged(node, NodeChangeTypeEnum.Remove);
            owner.Items.Remove(node);
            node.mOwner = null;
            OnStructureChanged();
        }

        /// <summary>Removes every node.</summary>
        public void ClearNodes()
        {
            HideEditorCore();
            SetFocusedNodeCore(null);
            Selection.Clear();
            foreach (TreeListNode n in mNodes.Items) n.mOwner = null;
            mNodes.Items.Clear();
            mTopRow = 0;
            OnStructureChanged();
        }

        /// <summary>Moves a node (with its children) under destinationNode (null: to the root). False when the
        /// destination is the node itself or one of its children.</summary>
        public bool MoveNode(TreeListNode sourceNode, TreeListNode destinationNode)
        {
            if (sourceNode == null || sourceNode.mOwner == null) return false;
            if (destinationNode == sourceNode || (destinationNode != null && destinationNode.IsDescendantOf(sourceNode))) return false;
            TreeListNodes target = destinationNode == null ? mNodes : destinationNode.Nodes;
            sourceNode.mOwner.Items.Remove(sourceNode);
            sourceNode.mOwner = target;
            target.Items.Add(sourceNode);
            OnStructureChanged();
            RequestSort();
            return true;
        }

        public void ExpandAll() { foreach (TreeListNode n in AllNodes(mNodes).ToList()) if (n.HasChildren) n.Expanded = true; }
        public void CollapseAll() { foreach (TreeListNode n in AllNodes(mNodes).ToList()) n.Expanded = false; }

        internal void SetExpanded(TreeListNode node, bool value)
        {
            if (value) BeforeExpand?.Invoke(this, new BeforeExpandEventArgs(node));
            else if (mFocusedNode != null && mFocusedNode.IsDescendantOf(node))
                FocusedNode = node;
            node.SetExpandedCore(value);
            OnStructureChanged();
            RaiseNodeChanged(node, NodeChangeTypeEnum.Expanded);
        }

        /// <summary>All nodes below a collection, depth first.</summary>
        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes.Items.ToArray())
            {
                yield return n;
                if (n.HasChildren) foreach (TreeListNode c in AllNodes(n.Nodes)) yield return c;
            }
        }
        internal static IEnumerable<TreeListNode> AllNodes(TreeListNode node) { return node.HasChildren ? AllNodes(node.Nodes) : Enumerable.Empty<TreeListNode>(); }

        /// <summary>Raises NodeChanged; derived trees raise their own change kinds (User1, User2) through it.</summary>
        protected internal virtual void RaiseNodeChanged(TreeListNode node, NodeChangeTypeEnum changeType)
        {
            InvalidateNode(node);
            NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, changeType));
        }

        public void BeginUnboundLoad() { mUnboundLoadCount++; }
        public void EndUnboundLoad()
        {
            if (mUnboundLoadCount > 0 && --mUnboundLoadCount > 0) return;
            RequestSort();
            OnStructureChanged();
        }

        public void BeginUpdate() { mUpdateCount++; }
        public void EndUpdate()
        {
            if (mUpdateCount > 0 && --mUpdateCount > 0) return;
            OnStructureChanged();
        }

        /// <summary>Holds sorting back until EndSort.</summary>
        public void BeginSort() { mSortLockCount++; }
        public void EndSort()
        {
            if (mSortLockCount > 0 && --mSortLockCount > 0) return;
            mSortPending = true;
            RequestSort();
        }

        /// <summary>Repaints after outside changes (e.g. a new image list).</summary>
        public void FireChanged() { OnStructureChanged(); }
        #endregion

        #region Columns and values
        /// <summary>Absolute index of a column given as a TreeListColumn, an index or a FieldName.</summary>
        internal int ColumnIndexOf(object column)
        {
            if (column is TreeListColumn c) return c.mTree == this ? mColumns.IndexOf(c) : -1;
            if (column is int i) return i >= 0 && i < mColumns.Count ? i : -1;
            if (column is string name) { TreeListColumn byName = mColumns[name]; return byName == null ? -1 : mColumns.IndexOf(byName); }
            return -1;
        }

        /// <summary>The text a cell shows: its value (replaced by GetNodeDisplayValue handlers) as text.</summary>
        internal string GetDisplayText(TreeListNode node, TreeListColumn column)
        {
            object value = node.GetValue(column);
            if (GetNodeDisplayValue != null)
            {
                var e = new GetNodeDisplayValueEventArgs(column, node, value);
                GetNodeDisplayValue(this, e);
                value = e.Value;
            }
            if (value == null || value is DBNull) return string.Empty;
            return value is IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.CurrentCulture) : value.ToString();
        }

        internal IEnumerable<TreeListColumn> OrderedVisibleColumns()
        {
            return mColumns.Cast<TreeListColumn>().Where(c => c.mVisibleIndex >= 0)
                .OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : c.Fixed == FixedStyle.Right ? 2 : 1)
                .ThenBy(c => c.mVisibleIndex).ThenBy(c => mColumns.IndexOf(c));
        }

        /// <summary>Moves a column to a visible position (or hides it with -1) and renumbers the others.</summary>
        internal void SetColumnVisibleIndex(TreeListColumn column, int index)
        {
            if (mInitializing)
            {
                // designer code sets the indices in any order: keep them as given until EndInit
                column.mVisibleIndex = index < 0 ? -1 : index;
                return;
            }
            List<TreeListColumn> order = mColumns.Cast<TreeListColumn>().Where(c => c.mVisibleIndex >= 0 && c != column)
                .OrderBy(c => c.mVisibleIndex).ThenBy(c => mColumns.IndexOf(c)).ToList();
            if (index >= 0) order.Insert(Math.Min(index, order.Count), column);
            else column.mVisibleIndex = -1;
            for (int i = 0; i < order.Count; i++) order[i].mVisibleIndex = i;
            if (index < 0 && mFocusedColumn == column) FocusedColumn = null;
            OnColumnChanged(column);
        }

        /// <summary>Designer initialization: column positions are taken as given and ordered at EndInit.</summary>
        void ISupportInitialize.BeginInit() { mInitializing = true; BeginUpdate(); }
        void ISupportInitialize.EndInit()
        {
            mInitializing = false;
            EndUpdate();
            OnColumnsChanged();
        }

        internal void OnColumnsChanged()
        {
            // keep the designer's visible indices but make them 0..n-1
            List<TreeListColumn> order = mColumns.Cast<TreeListColumn>().Where(c => c.mVisibleIndex >= 0)
                .OrderBy(c => c.mVisibleIndex).ThenBy(c => mColumns.IndexOf(c)).ToList();
            for (int i = 0; i < order.Count; i++) order[i].mVisibleIndex = i;
            OnStructureChanged();
        }

        internal void OnColumnChanged(TreeListColumn column)
        {
            OnStructureChanged();
            ColumnChanged?.Invoke(this, new ColumnChangedEventArgs(column));
        }

        internal void OnColumnWidthChanged(TreeListColumn column)
        {
            OnStructureChanged();
            ColumnWidthChanged?.Invoke(this, new ColumnChangedEventArgs(column));
        }

        internal void OnSortChanged(TreeListColumn column)
        {
            mSortPending = true;
            RequestSort();
        }
        #endregion

        #region Sorting
        private TreeListColumn SortColumn
        {
            get { return mColumns.Cast<TreeListColumn>().FirstOrDefault(c => c.SortOrder != SortOrder.None); }
        }

        /// <summary>Sorts now unless loading or sorting is held back; otherwise when the hold ends.</summary>
        private void RequestSort()
        {
            if (SortColumn == null) { mSortPending = false; return; }
            mSortPending = true;
            if (mSortLockCount > 0 || mUnboundLoadCount > 0) return;
            mSortPending = false;
            TreeListColumn column = SortColumn;
            StartSorting?.Invoke(this, EventArgs.Empty);
            IComparer<TreeListNode> comparer = new NodeComparer(this, column);
            SortLevel(mNodes, comparer);
            OnStructureChanged();
        }

        private static void SortLevel(TreeListNodes nodes, IComparer<TreeListNode> comparer)
        {
            if (nodes.Count > 1)
            {
                List<TreeListNode> sorted = nodes.Items.OrderBy(n => n, comparer).ToList(); // stable
                nodes.Items.Clear();
                nodes.Items.AddRange(sorted);
            }
            foreach (TreeListNode n in nodes.Items) if (n.HasChildren) SortLevel(n.Nodes, comparer);
        }

        /// <summary>Compares two sibling nodes by the sort column; CompareNodeValues handlers may decide.</summary>
        private sealed class NodeComparer : IComparer<TreeListNode>
        {
            private readonly TreeList mTree;
            private readonly TreeListColumn mColumn;
            public NodeComparer(TreeList tree, TreeListColumn column) { mTree = tree; mColumn = column; }

            public int Compare(TreeListNode x, TreeListNode y)
            {
                if (x == y) return 0;
                object v1 = x.GetValue(mColumn), v2 = y.GetValue(mColumn);
                int result = CompareValues(v1, v2);
                if (mTree.CompareNodeValues != null)
                {
                    var e = new CompareNodeValuesEventArgs(x, y, v1, v2, mColumn, result);
                    mTree.CompareNodeValues(mTree, e);
                    result = e.Result;
                }
                return mColumn.SortOrder == SortOrder.Descending ? -result : result;
            }

            private static int CompareValues(object a, object b)
            {
                if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
                if (b == null || b is DBNull) return 1;
                if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCulture);
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }
        #endregion

        #region Focus and selection
        /// <summary>The current row; setting it raises BeforeFocusNode, closes the editor,
        /// scrolls the row into view and raises FocusedNodeChanged and AfterFocusNode.</summary>
        public TreeListNode FocusedNode
        {
            get { return mFocusedNode; }
            set { SetFocusedNodeCore(value); }
        }

        private void SetFocusedNodeCore(TreeListNode node)
        {
            if (node == mFocusedNode) return;
            if (node != null && (node.mTree != this || node.mOwner == null)) return;
            TreeListNode old = mFocusedNode;
            BeforeFocusNode?.Invoke(this, new BeforeFocusNodeEventArgs(node));
            CloseEditor();
            mFocusedNode = node;
            if (!OptionsSelection.MultiSelect || node == null) Selection.Set(node);
            else if (!Selection.Contains(node)) { Selection.Clear(); Selection.Add(node); }
            if (node != null && mUnboundLoadCount == 0) MakeNodeVisible(node);
            InvalidateNode(old);
            InvalidateNode(node);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            if (node != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>The current column (columns whose OptionsColumn.AllowFocus is off are not focused).</summary>
        public TreeListColumn FocusedColumn
        {
            get { return mFocusedColumn; }
            set
            {
                if (value == mFocusedColumn) return;
                if (value != null && (value.mTree != this || !value.Visible || !value.OptionsColumn.AllowFocus)) return;
                CloseEditor();
                TreeListColumn old = mFocusedColumn;
                mFocusedColumn = value;
                InvalidateNode(mFocusedNode);
                if (value != null) MakeColumnVisible(value);
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(value, old));
            }
        }
        #endregion
    }
}
