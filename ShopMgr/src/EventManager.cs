/*
 * Application-wide static TargetSuspensionObject instances that any code can reach by field name.
 * Also defines event data describing a change to a tree-list cell: which node, which column, the
 * new value and how it was changed.
 */
using System;
using System.Windows.Forms;

namespace ShopMgr
{
    public static class EventManager
    {
        /// <summary>
        /// These are static fields, so every caller that uses one of them shares the same instance.
        /// </summary>
        public static Managers.TargetSuspensionObject tlvAfterSelect = new Managers.TargetSuspensionObject();
        public static Managers.TargetSuspensionObject tlvUpdate = new Managers.TargetSuspensionObject();

        public static Managers.TargetSuspensionObject tlvShopItemProd_PopUpClosed = new Managers.TargetSuspensionObject();
    }

    public class TLVcellTextModifiedEventArgs : EventArgs
    {
        public enum CellAction { USER_USED_EDITOR, CODE_MODIFIED, NEW_NODE_ADDED }

        public Object Value;
        public DevExpress.XtraTreeList.Nodes.TreeListNode Node;
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column;
        /// <summary>
        /// Defaults to CODE_MODIFIED, but the constructor always replaces it with its pAction
        /// argument.
        /// </summary>
        public CellAction Cell_Action = CellAction.CODE_MODIFIED;

        public TLVcellTextModifiedEventArgs(DevExpress.XtraTreeList.Nodes.TreeListNode pNode, DevExpress.XtraTreeList.Columns.TreeListColumn pColumn, Object pValue, CellAction pAction)
        {
            Node = pNode;
            Column = pColumn;
            Value = pValue;
            Cell_Action = pAction;
        }
    }    
}
