// Stand-in for DevExpress (XtraTreeList): the TreeList's option groups, row appearances, multi-selection, hit-test
// result and cell view/tooltip info (DevExpress.XtraTreeList and .ViewInfo).
using System;
using System.Collections;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>Base of the option groups: any change repaints the tree.</summary>
    public abstract class TreeListOptionsBase
    {
        internal TreeList mTree;
        protected bool Set(ref bool field, bool value)
        {
            if (field == value) return false;
            field = value;
            mTree?.OnOptionsChanged();
            return true;
        }
    }

    public class TreeListOptionsBehavior : TreeListOptionsBase
    {
        private bool mAutoFocusNewNode, mDragNodes;
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoChangeParent { get; set; } = true;
        /// <summary>True focuses each node as it is appended.</summary>
        public bool AutoFocusNewNode { get { return mAutoFocusNewNode; } set { Set(ref mAutoFocusNewNode, value); } }
        public bool AutoPopulateColumns { get; set; } = true;
        /// <summary>True selects the cell's whole text when its editor opens.</summary>
        public bool AutoSelectAllInEditor { get; set; } = true;
        /// <summary>True lets the user drag nodes with the mouse (the data is the TreeListNode).</summary>
        public bool DragNodes { get { return mDragNodes; } set { Set(ref mDragNodes, value); } }
        public bool ExpandNodeOnDrag { get; set; } = true;
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool MoveOnEdit { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool ResizeNodes { get; set; } = true;
        /// <summary>True: Tab moves to the next column instead of the next control.</summary>
        public bool UseTabKey { get; set; }
    }

    public class TreeListOptionsMenu : TreeListOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsPrint : TreeListOptionsBase
    {
        public bool AutoWidth { get; set; } = true;
        /// <summary>True prints collapsed nodes' children too.</summary>
        public bool PrintAllNodes { get; set; }
        public bool PrintFilledTreeIndent { get; set; }
        /// <summary>True prints each node's preview text (GetPrintPreviewText) under it.</summary>
        public bool PrintPreview { get; set; }
        public bool PrintReportFooter { get; set; } = true;
        public bool PrintTreeButtons { get; set; } = true;
        public bool UsePrintStyles { get; set; }
    }

    public class TreeListOptionsSelection : TreeListOptionsBase
    {
        private bool mEnableAppearanceFocusedRow = true, mMultiSelect;
        public bool EnableAppearanceFocusedRow { get { return mEnableAppearanceFocusedRow; } set { Set(ref mEnableAppearanceFocusedRow, value); } }
        public bool MultiSelect { get { return mMultiSelect; } set { Set(ref mMultiSelect, value); } }
    }

    public class TreeListOptionsView : TreeListOptionsBase
    {
        private bool mAutoCalcPreviewLineCount, mAutoWidth = true, mEvenRow, mOddRow, mShowButtons = true, mShowColumns = true,
            mShowFocusedFrame = true, mShowHorzLines = true, mShowIndentAsRowStyle, mShowIndicator = true, mShowPreview, mShowRoot = true,
            mShowVertLines = true;
        /// <summary>True sizes each preview row to its text's line count (else one line).</summary>
        public bool AutoCalcPreviewLineCount { get { return mAutoCalcPreviewLineCount; } set { Set(ref mAutoCalcPreviewLineCount, value); } }
        /// <summary>True stretches the columns to the tree's width.</summary>
        public bool AutoWidth { get { return mAutoWidth; } set { Set(ref mAutoWidth, value); } }
        public bool EnableAppearanceEvenRow { get { return mEvenRow; } set { Set(ref mEvenRow, value); } }
        public bool EnableAppearanceOddRow { get { return mOddRow; } set { Set(ref mOddRow, value); } }
        public bool ShowButtons { get { return mShowButtons; } set { Set(ref mShowButtons, value); } }
        public bool ShowColumns { get { return mShowColumns; } set { Set(ref mShowColumns, value); } }
        public bool ShowFocusedFrame { get { return mShowFocusedFrame; } set { Set(ref mShowFocusedFrame, value); } }
        public bool ShowHorzLines { get { return mShowHorzLines; } set { Set(ref mShowHorzLines, value); } }
        /// <summary>True paints the indent area with the row's appearance.</summary>
        public bool ShowIndentAsRowStyle { get { return mShowIndentAsRowStyle; } set { Set(ref mShowIndentAsRowStyle, value); } }
        public bool ShowIndicator { get { return mShowIndicator; } set { Set(ref mShowIndicator, value); } }
        public bool ShowPreview { get { return mShowPreview; } set { Set(ref mShowPreview, value); } }
        /// <summary>False draws root nodes without tree lines/buttons room.</summary>
        public bool ShowRoot { get { return mShowRoot; } set { Set(ref mShowRoot, value); } }
        public bool ShowVertLines { get { return mShowVertLines; } set { Set(ref mShowVertLines, value); } }
    }

    public class TreeListAppearanceCollection
    {
        internal TreeListAppearanceCollection(TreeList tree)
        {
            foreach (AppearanceObject a in new[] { Empty, FocusedRow, HideSelectionRow, Row, SelectedRow })
                a.Changed += delegate { tree.Invalidate(); };
        }
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    /// <summary>The selected nodes (with MultiSelect, any set; otherwise the focused node).</summary>
    public class TreeListMultiSelection : CollectionBase
    {
        private readonly TreeList mTree;
        internal TreeListMultiSelection(TreeList tree) { mTree = tree; }
        internal bool Contains(TreeListNode node) { return List.Contains(node); }
        internal void Add(TreeListNode node) { if (!List.Contains(node)) List.Add(node); }
        internal void Remove(TreeListNode node) { if (List.Contains(node)) List.Remove(node); }
        internal void Set(TreeListNode node) { InnerList.Clear(); if (node != null) List.Add(node); }
        protected override void OnInsertComplete(int index, object value) { mTree.Invalidate(); }
        protected override void OnRemoveComplete(int index, object value) { mTree.Invalidate(); }
        protected override void OnClearComplete() { mTree.Invalidate(); }
    }

    /// <summary>The part of the tree a point falls on.</summary>
    public enum HitInfoType { None, Empty, Column, Cell, Button, StateImage, SelectImage, Indent, RowIndicator, Preview, Footer, VScrollBar, HScrollBar }

    /// <summary>What lies under a point of the tree (CalcHitInfo).</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column) { HitInfoType = type; Node = node; Column = column; }
        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Where a cell is drawn, in the tree's client coordinates.</summary>
    public class CellInfo
    {
        internal CellInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    /// <summary>The object a ToolTipController's BeforeShow gets as SelectedObject for a tree cell.</summary>
    public class TreeListCellToolTipInfo
    {
        internal TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }
}

// Namespaces that ShopMgr only names in `using` lines; each needs one type to exist.
namespace DevExpress.XtraTreeList.Blending { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Events { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Menu { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.Printing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraTreeList.StyleFormatConditions { internal static class NamespaceMarker { } }
