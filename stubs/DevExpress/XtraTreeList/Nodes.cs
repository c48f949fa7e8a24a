// Stand-in for DevExpress (XtraTreeList): DevExpress.XtraTreeList.Nodes — the unbound tree's nodes (values per
// column, tag, images, expanded/visible state) and their child collections.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One row of a TreeList: cell values by column, a tag, images and children.</summary>
    public class TreeListNode
    {
        internal readonly TreeList mTree;
        internal TreeListNodes mOwner;
        internal object[] mValues;
        private TreeListNodes mNodes;
        private bool mExpanded, mVisible = true;
        private int mImageIndex = -1, mSelectImageIndex = -1, mStateImageIndex = -1;
        private object mTag;

        internal TreeListNode(TreeList tree, int id, object[] values)
        {
            mTree = tree; Id = id; mValues = values ?? new object[0];
        }

        /// <summary>Unique number within the tree (AppendNode(data, parentNodeId) finds parents by it).</summary>
        internal int Id { get; }
        public TreeListNodes Nodes { get { return mNodes ?? (mNodes = new TreeListNodes(mTree, this)); } }
        public bool HasChildren { get { return mNodes != null && mNodes.Count > 0; } }
        public TreeListNode ParentNode { get { return mOwner == null ? null : mOwner.ParentNode; } }
        public int Level { get { int level = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++; return level; } }
        public TreeListNode LastNode { get { return HasChildren ? mNodes[mNodes.Count - 1] : null; } }

        /// <summary>The next sibling, or null.</summary>
        public TreeListNode NextNode
        {
            get
            {
                if (mOwner == null) return null;
                int i = mOwner.IndexOf(this);
                return i >= 0 && i + 1 < mOwner.Count ? mOwner[i + 1] : null;
            }
        }

        internal TreeListNode PrevNode
        {
            get
            {
                if (mOwner == null) return null;
                int i = mOwner.IndexOf(this);
                return i > 0 ? mOwner[i - 1] : null;
            }
        }

        /// <summary>The row shown just above this one (expanded parents only), or null.</summary>
        public TreeListNode PrevVisibleNode
        {
            get
            {
                TreeListNode prev = PrevNode;
                while (prev != null && !prev.Visible) prev = prev.PrevNode;
                if (prev == null) return ParentNode;
                // the deepest last shown descendant of the previous sibling
                while (prev.Expanded && prev.HasChildren)
                {
                    TreeListNode last = null;
                    foreach (TreeListNode child in prev.mNodes.Items) if (child.Visible) last = child;
                    if (last == null) break;
                    prev = last;
                }
                return prev;
            }
        }

        public bool Expanded
        {
            get { return mExpanded; }
            set { if (value != mExpanded) mTree.SetExpanded(this, value); }
        }
        internal void SetExpandedCore(bool value) { mExpanded = value; }

        /// <summary>False hides the node (and its children) from the view.</summary>
        public bool Visible
        {
            get { return mVisible; }
            set { if (value != mVisible) { mVisible = value; mTree.OnStructureChanged(); } }
        }

        public object Tag
        {
            get { return mTag; }
            set { if (!ReferenceEquals(mTag, value)) { mTag = value; mTree.RaiseNodeChanged(this, NodeChangeTypeEnum.Tag); } }
        }

        public int ImageIndex
        {
            get { return mImageIndex; }
            set { if (value != mImageIndex) { mImageIndex = value; mTree.RaiseNodeChanged(this, NodeChangeTypeEnum.ImageIndex); } }
        }

        public int SelectImageIndex
        {
            get { return mSelectImageIndex; }
            set { if (value != mSelectImageIndex) { mSelectImageIndex = value; mTree.RaiseNodeChanged(this, NodeChangeTypeEnum.SelectImageIndex); } }
        }

        /// <summary>Index into the tree's StateImageList; a change raises NodeChanged (StateImageIndex).</summary>
        public int StateImageIndex
        {
            get { return mStateImageIndex; }
            set { if (value != mStateImageIndex) { mStateImageIndex = value; mTree.RaiseNodeChanged(this, NodeChangeTypeEnum.StateImageIndex); } }
        }

        /// <summary>The stored value of a cell; the column is given as a TreeListColumn, its AbsoluteIndex or FieldName.</summary>
        public object GetValue(object column)
        {
            int index = mTree.ColumnIndexOf(column);
            return index >= 0 && index < mValues.Length ? mValues[index] : null;
        }

        /// <summary>Stores a cell value, converted to the column's UnboundType.</summary>
        public void SetValue(object column, object value)
        {
            int index = mTree.ColumnIndexOf(column);
            if (index < 0) throw new ArgumentException("No such column: " + column);
            if (index >= mValues.Length) Array.Resize(ref mValues, Math.Max(index + 1, mTree.Columns.Count));
            mValues[index] = mTree.Columns[index].ConvertValue(value);
            mTree.InvalidateNode(this);
        }

        /// <summary>The text the cell shows (after GetNodeDisplayValue).</summary>
        public string GetDisplayText(object column)
        {
            int index = mTree.ColumnIndexOf(column);
            if (index < 0) return string.Empty;
            return mTree.GetDisplayText(this, mTree.Columns[index]);
        }

        internal bool IsDescendantOf(TreeListNode node)
        {
            for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }
    }

    /// <summary>The children of a node (or the tree's root nodes). Enumerating walks a snapshot, so the loop body may
    /// remove nodes.</summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList mTree;
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeListNode parent) { mTree = tree; ParentNode = parent; }

        internal TreeListNode ParentNode { get; }
        public int Count { get { return Items.Count; } }
        public TreeListNode this[int index] { get { return Items[index]; } }
        internal int IndexOf(TreeListNode node) { return Items.IndexOf(node); }

        /// <summary>Appends a node whose cell values come from nodeData (an object array, one value per column).</summary>
        public TreeListNode Add(object nodeData) { return mTree.AppendNode(nodeData, ParentNode); }
        public void Remove(TreeListNode node) { if (node != null && node.mOwner == this) mTree.DeleteNode(node); }
        public void Clear() { foreach (TreeListNode node in Items.ToArray()) mTree.DeleteNode(node); }

        public IEnumerator GetEnumerator() { return Items.ToArray().GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations { internal static class NamespaceMarker { } }
