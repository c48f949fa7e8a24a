/*
 * Declares the single contract that two tree-list controls both fulfil, so panes and forms can
 * focus nodes, read columns, open editors, attach context menus, print and size either control
 * through the same calls. Every member is typed with DevExpress TreeList classes, which lets an
 * implementer pass each one straight to the TreeList it wraps. The interface holds no state of its
 * own and imposes no order in which its members must be called.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Managers;

namespace ShopMgr
{
    /// <summary>
    /// What the two controls around a CustomTreeList (UcTreeListView and UcTreeListOrganizer) both
    /// offer, so panes and forms can work with either.
    /// </summary>
    public interface ICustomTreeList
    {
        FocusedNodeManager FocusedNode_Manager { get; }
        TreeListNode FocusedNode { get; set; }
        TreeListColumn FocusedColumn { get; set; }
        TreeListColumnCollection Columns { get; }
        TreeListNodes RootNodes { get; }
        RepositoryItemCollection RepositoryItems { get; }
        BaseEdit ActiveEditor { get; }
        bool AllowMouseWheelScroll { get; set; }
        int FixedLineWidth { get; set; }
        DevExpress.XtraBars.PopupMenu PpMnuIndicatorColumnContextMenu { get; set; }
        DevExpress.XtraBars.PopupMenu PpMnuNodeContextMenu { get; set; }
        TreeListColumn RightClickedColumn { get; }
        bool IsPrintingAvailable { get; }
        Padding Padding { get; set; }

        void set_Bounds(Rectangle e);
        void ShowPrintPreviewDialog(IWin32Window owner);
        void CloseEditor();
        void CollapseAll();
        void ExpandAll();
        void ShowEditor();
        int MakeNodeVisible(TreeListNode node);
        int Get_TotalVisibleColumn_Width(List<TreeListColumn> pExcludeColumns);

        /// <summary>
        /// The events reuse the DevExpress handler delegates unchanged, so a handler written for a
        /// plain TreeList can subscribe to either implementation.
        /// </summary>
        event NodeChangedEventHandler NodeChanged;
        event BaseContainerValidateEditorEventHandler ValidatingEditor;
        event System.EventHandler HiddenEditor;
        event ColumnChangedEventHandler ColumnChanged;
        event DevExpress.XtraTreeList.ColumnWidthChangedEventHandler ColumnWidthChanged;
    }
}
