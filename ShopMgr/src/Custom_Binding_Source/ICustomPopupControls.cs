using System;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// A popup made of a filter text editor over a list box, which a Cbs_DxCustomPopupControl
    /// binds to as both input and output control.
    /// </summary>
    public interface ICustomPopupControls
    {
        DevExpress.XtraEditors.TextEdit TextEditICstm { get; set; }
        /// <summary>
        /// The list box that shows the entries of the given binding source.
        /// </summary>
        CustomListBox ListBoxControlICstm(object sender);
        /// <summary>
        /// True when the popup last closed with a selection made.
        /// </summary>
        bool SelectionMade { get; }

        event EventHandler Popup;
        event CustomXtraEditor.CustomPopUpClosedEventHandler CustomPopUpClosed;
        event EventHandler FilterTextEditorChanged;
    }
}
