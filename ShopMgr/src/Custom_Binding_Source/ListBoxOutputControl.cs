using System;
using System.Drawing;
using System.Windows.Forms;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// A list box a binding source can fill directly.
    /// </summary>
    public class ListBoxOutputControl : DevExpress.XtraEditors.ListBoxControl, IOutputControl
    {
        /// <summary>
        /// The top index one wheel step gives (see Utilities.Get_Scrolling_TopIndex), or -1 when the
        /// pointer is outside this list.
        /// </summary>
        public int Get_Scrolling_TopIndex(object sender, MouseEventArgs e, int pControlTopIndex, int pControlItemCount)
        {
            return Utilities.Get_Scrolling_TopIndex(this, sender, e, pControlTopIndex, pControlItemCount);
        }

        #region IOutputControl Members
        int IOutputControl.GetItemCount() { return ItemCount; }
        object IOutputControl.GetItemFromIndex(int index) { return Items[index]; }
        int IOutputControl.GetItemIndexFromPoint(Point pPoint) { return IndexFromPoint(pPoint); }
        void IOutputControl.AddRange(object[] items) { Items.AddRange(items); }
        void IOutputControl.Clear() { Items.Clear(); }
        void IOutputControl.RemoveAt(int index) { Items.RemoveAt(index); }
        void IOutputControl.BeginUpdate() { Items.BeginUpdate(); }
        void IOutputControl.EndUpdate() { Items.EndUpdate(); }
        void IOutputControl.EnsureItemVisible(int itemIndex) { MakeItemVisible(itemIndex); }
        void IOutputControl.Scroll_To_Item(int index) { MakeItemVisible(index); }
        void IOutputControl.Focus() { Focus(); }
        #endregion
    }

    /// <summary>
    /// The list box of the popup containers: the same list under the name those files use.
    /// </summary>
    public class CustomListBox : ListBoxOutputControl
    {
    }
}
