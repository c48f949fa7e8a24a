// Stand-in for DevExpress (XtraTreeList): DevExpress.XtraTreeList.Columns and .Data — the tree's columns (caption,
// field, width, visible position, fixed side, editor, sort order, footer summary, unbound value type).
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        /// <summary>True keeps the width when AutoWidth stretches the columns.</summary>
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn : Component
    {
        internal TreeList mTree;
        internal int mVisibleIndex = -1;
        private string mCaption, mFieldName = string.Empty;
        private int mWidth = 75, mMinWidth = 20;
        private FixedStyle mFixed;
        private SortOrder mSortOrder;
        private RepositoryItem mColumnEdit;

        public TreeListColumn()
        {
            AppearanceCell.Changed += delegate { mTree?.Invalidate(); };
            AppearanceHeader.Changed += delegate { mTree?.Invalidate(); };
        }

        /// <summary>Position in the tree's Columns; cell values are kept by it.</summary>
        public int AbsoluteIndex { get { return mTree == null ? -1 : mTree.Columns.IndexOf(this); } }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public string Name { get; set; }
        public int ImageIndex { get; set; } = -1;
        public UnboundColumnType UnboundType { get; set; }
        public SummaryItemType SummaryFooter { get { return mSummary; } set { mSummary = value; mTree?.Invalidate(); } }
        private SummaryItemType mSummary;
        /// <summary>Kept: the group footer under a parent's children is not shown by this tree.</summary>
        public SummaryItemType RowFooterSummary { get; set; }

        public string Caption
        {
            get { return string.IsNullOrEmpty(mCaption) ? mFieldName : mCaption; }
            set { mCaption = value; Changed(); }
        }

        public string FieldName { get { return mFieldName; } set { mFieldName = value ?? string.Empty; Changed(); } }

        public RepositoryItem ColumnEdit { get { return mColumnEdit; } set { mColumnEdit = value; Changed(); } }

        public FixedStyle Fixed { get { return mFixed; } set { mFixed = value; Changed(); } }

        public int MinWidth { get { return mMinWidth; } set { mMinWidth = Math.Max(0, value); if (mWidth < mMinWidth) Width = mMinWidth; } }

        public int Width
        {
            get { return mWidth; }
            set
            {
                value = Math.Max(value, mMinWidth);
                if (value == mWidth) return;
                mWidth = value;
                mTree?.OnColumnWidthChanged(this);
            }
        }

        /// <summary>Visible columns have VisibleIndex 0, 1, ...; -1 hides the column.</summary>
        public bool Visible
        {
            get { return mVisibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        public int VisibleIndex
        {
            get { return mVisibleIndex; }
            set
            {
                if (mTree != null) mTree.SetColumnVisibleIndex(this, value);
                else mVisibleIndex = value < 0 ? -1 : value;
            }
        }

        /// <summary>Setting an order sorts the tree's sibling nodes by this column.</summary>
        public SortOrder SortOrder
        {
            get { return mSortOrder; }
            set { if (value == mSortOrder) return; mSortOrder = value; mTree?.OnSortChanged(this); }
        }

        private void Changed() { mTree?.OnColumnChanged(this); }

        /// <summary>Converts a value to the column's unbound type (left as it is when it does not convert).</summary>
        internal object ConvertValue(object value)
        {
            if (value == null || value is DBNull) return value;
            try
            {
                switch (UnboundType)
                {
                    case UnboundColumnType.String: return value as string ?? Convert.ToString(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.Integer: return value is int ? value : (object)Convert.ToInt32(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.Decimal: return value is decimal ? value : (object)Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.DateTime: return value is DateTime ? value : (object)Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                    case UnboundColumnType.Boolean: return value is bool ? value : (object)Convert.ToBoolean(value, CultureInfo.CurrentCulture);
                }
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            catch (OverflowException) { }
            return value;
        }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList mTree;
        private readonly bool mOwner;
        /// <summary>owner: the tree's own collection (adding a column attaches it); otherwise a view list.</summary>
        internal TreeListColumnCollection(TreeList tree, bool owner) { mTree = tree; mOwner = owner; }
        internal void AddView(TreeListColumn column) { InnerList.Add(column); }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        /// <summary>The column with the given FieldName, or null.</summary>
        internal TreeListColumn this[string fieldName]
        {
            get { foreach (TreeListColumn c in List) if (c.FieldName == fieldName) return c; return null; }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) List.Add(c);
            mTree.OnColumnsChanged();
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn c in List) if (c.Name == name) return c;
            return null;
        }

        internal int IndexOf(TreeListColumn column) { return List.IndexOf(column); }

        protected override void OnInsertComplete(int index, object value) { if (mOwner) ((TreeListColumn)value).mTree = mTree; }
        protected override void OnRemoveComplete(int index, object value) { if (mOwner) { ((TreeListColumn)value).mTree = null; mTree.OnColumnsChanged(); } }
        protected override void OnClear() { if (mOwner) foreach (TreeListColumn c in InnerList) c.mTree = null; }
        protected override void OnClearComplete() { if (mOwner) mTree.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>The type an unbound column keeps its values in.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
