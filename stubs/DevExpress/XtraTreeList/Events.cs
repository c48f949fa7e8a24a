// Stand-in for DevExpress (XtraTreeList): the TreeList's enums, event delegates and event arguments, including the
// modified build's printing hooks (FWJ_* delegates, RALTALOR_* arguments).
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>What changed on a node; User1/User2 are raised by derived trees for their own changes.</summary>
    public enum NodeChangeTypeEnum { Add, Remove, Expanded, Tag, ImageIndex, SelectImageIndex, StateImageIndex, User1, User2 }
    public enum ScrollVisibility { Auto, Always, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    /// <summary>Footer summary kinds (the code only asks for averages).</summary>
    public enum SummaryItemType { None, Sum, Average, Count, Min, Max }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void NodeClickEventHandler(object sender, NodeClickEventArgs e);
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void ColumnChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnChangedEventArgs e);
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
    public delegate void GetPreviewTextEventHandler(object sender, GetPreviewTextEventArgs e);
    public delegate void FWJ_BeforePrintingBrickEventHandler(object sender, RALTALOR_BeforePrintingBrick_Properties e);
    public delegate void FWJ_AfterPrintingBrickEventHandler(object sender, RALTALOR_AfterPrintingBrick_Properties e);
    public delegate void FWJ_AfterPrintingPreviewBrickEventHandler(object sender, RALTALOR_AfterPrintingBrick_Properties e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class NodeClickEventArgs : NodeEventArgs
    {
        public NodeClickEventArgs(TreeListNode node, Point point) : base(node) { Point = point; }
        /// <summary>
        /// Point is internal in this stub, so code outside the assembly cannot read the click
        /// position, unlike DevExpress, where it is public.
        /// </summary>
        internal Point Point { get; }
    }

    public class NodeChangedEventArgs : NodeEventArgs
    {
        public NodeChangedEventArgs(TreeListNode node, NodeChangeTypeEnum changeType) : base(node) { ChangeType = changeType; }
        public NodeChangeTypeEnum ChangeType { get; }
    }

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        /// <summary>
        /// This stub has no CanExpand flag, so a handler cannot stop the expansion, unlike
        /// DevExpress, where setting CanExpand to false keeps the node collapsed.
        /// </summary>
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { }
    }

    public class BeforeFocusNodeEventArgs : EventArgs
    {
        /// <summary>
        /// This stub has no CanFocus flag, so a handler cannot refuse the focus change, unlike
        /// DevExpress, where setting CanFocus to false keeps focus on the current node.
        /// </summary>
        public BeforeFocusNodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn column, TreeListColumn oldColumn) { Column = column; OldColumn = oldColumn; }
        public TreeListColumn Column { get; }
        /// <summary>
        /// OldColumn is internal in this stub, unlike DevExpress, where handlers can read the
        /// previously focused column.
        /// </summary>
        internal TreeListColumn OldColumn { get; }
    }

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public class ColumnChangedEventArgs : EventArgs
    {
        public ColumnChangedEventArgs(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
    }

    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object value1, object value2, TreeListColumn column, int result)
        {
            Node1 = node1; Node2 = node2; NodeValue1 = value1; NodeValue2 = value2; Column = column; Result = result;
        }
        public TreeListNode Node1 { get; }
        public TreeListNode Node2 { get; }
        public object NodeValue1 { get; }
        public object NodeValue2 { get; }
        public TreeListColumn Column { get; }
        /// <summary>Starts as the default comparison; a handler may replace it.</summary>
        public int Result { get; set; }
    }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance)
        {
            Graphics = graphics; Bounds = bounds; Appearance = appearance;
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        /// <summary>True: the handler drew everything, the tree draws nothing more.</summary>
        public bool Handled { get; set; }
    }

    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
            : base(graphics, bounds, appearance)
        {
            Node = node; Column = column; CellText = cellText;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        /// <summary>
        /// CellText is internal in this stub, unlike DevExpress, where handlers can read the cell's
        /// text.
        /// </summary>
        internal string CellText { get; set; }
        /// <summary>False: the tree leaves the cell's background as the handler left it.</summary>
        public bool FillBackground { get; set; } = true;
        /// <summary>Modified build: the cell gets the row's gradient background (Appearance.BackColor to BackColor2)
        /// under what the handler drew, instead of a plain fill.</summary>
        public bool RALTALOR_DrawCustomGradient { get; set; }
    }

    public class CustomDrawNodeIndicatorEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeIndicatorEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node)
            : base(graphics, bounds, appearance) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListColumn column, TreeListNode node, RepositoryItem item)
        {
            Column = column; Node = node; RepositoryItem = item;
        }
        public TreeListColumn Column { get; }
        public TreeListNode Node { get; }
        /// <summary>The editor for the cell: starts as the column's ColumnEdit (or the tree's default).</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GetNodeDisplayValueEventArgs : EventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListColumn column, TreeListNode node, object value) { Column = column; Node = node; Value = value; }
        public TreeListColumn Column { get; }
        /// <summary>
        /// Node is internal in this stub, unlike DevExpress, where handlers can read the node whose
        /// value is shown.
        /// </summary>
        internal TreeListNode Node { get; }
        /// <summary>The value shown in the cell; a handler may replace it.</summary>
        public object Value { get; set; }
    }

    public class GetPreviewTextEventArgs : NodeEventArgs
    {
        public GetPreviewTextEventArgs(TreeListNode node, string previewText) : base(node) { PreviewText = previewText; }
        public string PreviewText { get; set; }
    }

    /// <summary>Modified build: raised while printing, before the bricks of a node's cell are created.</summary>
    public class RALTALOR_BeforePrintingBrick_Properties : EventArgs
    {
        public RALTALOR_BeforePrintingBrick_Properties(TreeListNode node, TreeListColumn column) { Node = node; Column = column; }
        public TreeListNode Node { get; }
        internal TreeListColumn Column { get; }
    }

    /// <summary>Modified build: raised while printing, after a cell's (or a preview row's) brick was created;
    /// handlers restyle the brick.</summary>
    public class RALTALOR_AfterPrintingBrick_Properties : EventArgs
    {
        public RALTALOR_AfterPrintingBrick_Properties(TreeListNode node, TreeListColumn column, VisualBrick brick)
        {
            this.node = node; Column = column; visualBrickInfo = brick;
        }
        public TreeListNode node { get; }
        /// <summary>The printed column; null for a preview row.</summary>
        internal TreeListColumn Column { get; }
        public VisualBrick visualBrickInfo { get; }
    }
}
