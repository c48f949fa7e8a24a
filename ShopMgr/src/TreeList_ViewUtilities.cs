using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace ShopMgr
{
    /// <summary>
    /// Helpers for a tree list (focusing the right-clicked cell, outlining the focused node) and for
    /// collecting the controls of a form or pane.
    /// </summary>
    public class TreeListViewUtilities
    {
        public enum ControlListMode
        {
            /// <summary>Every control except those of the given types.</summary>
            EXCLUDE_TYPES,
            /// <summary>Only the controls of the given types.</summary>
            INCLUDE_TYPES
        }

        private readonly TreeList mTreeList;

        public TreeListViewUtilities(TreeList pTreeList)
        {
            mTreeList = pTreeList;
        }

        /// <summary>
        /// A right click focuses the node and cell under the mouse, so the context menu acts on them.
        /// </summary>
        public void RightClick_FocusNodeColumn(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            TreeListHitInfo hitInfo = mTreeList.CalcHitInfo(e.Location);
            if (hitInfo.Node == null)
                return;
            mTreeList.FocusedNode = hitInfo.Node;
            if (hitInfo.Column != null)
                mTreeList.FocusedColumn = hitInfo.Column;
        }

        /// <summary>
        /// Draws the focus outline around the cell being drawn.
        /// </summary>
        public void Print_FocusedNode_Outline(CustomDrawNodeCellEventArgs e)
        {
            ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
        }

        private static bool IsOfType(Control pControl, Type[] pTypes)
        {
            foreach (Type type in pTypes)
            {
                if (type.IsInstanceOfType(pControl))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The controls in pControls and, through containers, below them. A container (a control with
        /// children that is not an editor) is listed itself only with pIncludeParentControls. An
        /// excluded control is skipped with its children; an included one is listed without them.
        /// </summary>
        public static ArrayList GetControlList(Control.ControlCollection pControls, Type[] pTypes, bool pIncludeParentControls, ControlListMode pMode)
        {
            ArrayList controls = new ArrayList();
            foreach (Control control in pControls)
            {
                bool ofType = IsOfType(control, pTypes);
                if (pMode == ControlListMode.EXCLUDE_TYPES && ofType)
                    continue;
                bool container = control.HasChildren && !(control is BaseEdit);
                if (pMode == ControlListMode.INCLUDE_TYPES ? ofType : (!container || pIncludeParentControls))
                    controls.Add(control);
                if (container && !(pMode == ControlListMode.INCLUDE_TYPES && ofType))
                    controls.AddRange(GetControlList(control.Controls, pTypes, pIncludeParentControls, pMode));
            }
            return controls;
        }

        public static ArrayList GetControlList_ExcludeTypes(Control.ControlCollection pControls, Type[] pExcludeTypes)
        {
            return GetControlList(pControls, pExcludeTypes, false, ControlListMode.EXCLUDE_TYPES);
        }
    }
}
