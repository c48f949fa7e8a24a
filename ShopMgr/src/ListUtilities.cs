/*
 * Finds the widest item text in a ListBoxControl, in whole pixels, by measuring each item with the
 * list's font on a Graphics made from the given window handle; an empty list gives 0.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ShopMgr
{
    class ListUtilities
    {
        public static int GetListMaxWidth(IntPtr hwnd, ListBoxControl lstFiltered)
        {
            int maxWidth = 0;
            Graphics gfx = Graphics.FromHwnd(hwnd);

            for (int i = 0; i < lstFiltered.Items.Count; i++)
            {
                // Each item is cast to string, so every item must be a string; the float width is
                // truncated before it is compared, so 57.8 counts as 57.
                SizeF test = gfx.MeasureString((string)lstFiltered.Items[i], lstFiltered.Appearance.Font);
                if (((int)test.Width) > maxWidth)
                    maxWidth = (int)test.Width;

            }

            return maxWidth;

        }
    }
}
