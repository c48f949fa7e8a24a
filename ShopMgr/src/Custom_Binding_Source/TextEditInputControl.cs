using System;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// A text editor a binding source can read typing from directly.
    /// </summary>
    public class TextEditInputControl : DevExpress.XtraEditors.TextEdit, IInputControl
    {
        void IInputControl.Focus()
        {
            Focus();
        }
    }
}
