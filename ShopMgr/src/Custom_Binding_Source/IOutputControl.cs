using System;
using System.Drawing;
using System.Windows.Forms;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// The list a binding source fills with the display texts of its entries, in list order.
    /// </summary>
    public interface IOutputControl
    {
        int SelectedIndex { get; set; }
        object SelectedItem { get; set; }

        int GetItemCount();
        object GetItemFromIndex(int index);
        /// <summary>
        /// -1 when the point is on no item.
        /// </summary>
        int GetItemIndexFromPoint(Point pPoint);
        void AddRange(object[] items);
        void Clear();
        void RemoveAt(int index);
        /// <summary>
        /// Must be paired with EndUpdate.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
        void EnsureItemVisible(int itemIndex);
        void Scroll_To_Item(int index);
        void Focus();

        event KeyEventHandler KeyDown;
        event MouseEventHandler MouseClick;
        event EventHandler SelectedIndexChanged;
    }
}
