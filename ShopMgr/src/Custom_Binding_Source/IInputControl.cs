using System;
using System.Windows.Forms;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// The control a binding source reads the user's typing from (a text editor or the text part
    /// of a combo box or popup).
    /// </summary>
    public interface IInputControl
    {
        string Text { get; set; }
        object OldEditValue { get; set; }
        int SelectionStart { get; set; }
        int SelectionLength { get; set; }

        void SelectAll();
        void Focus();

        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
        event EventHandler EditValueChanged;
    }
}
