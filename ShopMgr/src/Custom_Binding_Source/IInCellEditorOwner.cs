using System;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// A container (tree list) whose cells are edited in place by the editor a binding source is
    /// bound to.
    /// </summary>
    public interface IInCellEditorOwner
    {
        /// <summary>
        /// Raised after the owner has shown a cell editor.
        /// </summary>
        event EventHandler InCellShownEditor;

        void InCellShowEditor();
        void InCellHideEditor();
        /// <summary>
        /// The editor open in a cell, or null.
        /// </summary>
        DevExpress.XtraEditors.BaseEdit InCellActiveEditor();
    }
}
