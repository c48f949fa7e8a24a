/*
 * Draws a one-line summary of the last action as a row of strings painted left to right, each
 * starting where the previous one's measured width ended. Callers fill LastActionVerbText, its
 * colour and ActionInfoItems, and OnPaint then draws a count header, the verb, and for each item
 * its seller, quantity, shop item and units text, finishing with a ">" marker.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace ShopMgr.User_Controls
{
    public class CustomLabelActionInfoControl : LabelControl
    {
        // Public Definitions
        public string LastActionVerbText = string.Empty;
        public Color LastActionVerbTextColor = Color.Black;     

        /// <summary>
        /// When this list is empty OnPaint falls back to the base label painting; otherwise the
        /// label's own Text is not drawn.
        /// </summary>
        public List<ActionInfoItem> ActionInfoItems = new List<ActionInfoItem>();

        public class ActionInfoItem
        {
            public string SellerText = string.Empty;
            public string QuantityText = string.Empty;
            public string ConcatonatedShopItemText = string.Empty;
            public string UnitsText = string.Empty;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomLabelActionInfoControl()
        {
        }

        protected override void  OnPaint(PaintEventArgs e)
        {
            try
            {
                if (ActionInfoItems.Count == 0)
                {
                    base.OnPaint(e);
                    return;
                }

                SolidBrush myBrush = new SolidBrush(Color.Black);
                float subStringLength = 0.0f;
                // Every segment is drawn at Y 0 and only X advances, so the summary never wraps
                // onto a second line.
                Point currentPoint = Point.Empty;

                // With three items this reads "Last Action: 3".
                string labelItemCount = "Last Action: " + ActionInfoItems.Count.ToString();

                Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, labelItemCount);

                // Last Action Verb (If Any)
                myBrush = new SolidBrush(LastActionVerbTextColor);
                Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, LastActionVerbText);

                // Action Info Items (If Any)
                float totalUnitsPerItemLength = 0.0f;

                SolidBrush rectBrush = new SolidBrush(Color.Beige);
                foreach (ActionInfoItem thisActionInfoItem in ActionInfoItems)
                {
                    // Seller Text
                    myBrush = new SolidBrush(Color.Blue);
                    Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, thisActionInfoItem.SellerText);

                    // Qty Text
                    myBrush = new SolidBrush(Color.Black);
                    Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, thisActionInfoItem.QuantityText);

                    // + Shop Item Text
                    totalUnitsPerItemLength = e.Graphics.MeasureString(thisActionInfoItem.ConcatonatedShopItemText, Font).Width;
                    // The beige background is measured and filled before the text is drawn so the
                    // text lands on top; it starts at the item's X position and spans the full
                    // control height.
                    e.Graphics.FillRectangle(rectBrush, new Rectangle(currentPoint.X, currentPoint.Y, (int)totalUnitsPerItemLength, Bounds.Height));
                    Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, thisActionInfoItem.ConcatonatedShopItemText);

                    Draw_SubString(e, myBrush, ref subStringLength, ref currentPoint, thisActionInfoItem.UnitsText);
                }

                // Last Right
                e.Graphics.DrawString(">", Font, myBrush, currentPoint);
            }
            catch (Exception ex)
            {
                // A drawing error is logged and swallowed, leaving whatever segments were already
                // painted.
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Draws one segment at currentPoint and moves currentPoint right by its measured width, so
        /// successive calls chain; subStringLength ends up holding only the last segment's width.
        /// </summary>
        private void Draw_SubString(PaintEventArgs e, SolidBrush pForeBrush, ref float subStringLength, ref Point currentPoint, string itemText)
        {
            e.Graphics.DrawString(itemText, Font, pForeBrush, currentPoint);
            subStringLength = e.Graphics.MeasureString(itemText, Font).Width;
            // The width is truncated to int on every step, so a 40.7-pixel segment advances X by
            // 40 and these lost fractions add up across segments.
            currentPoint = new Point(currentPoint.X + (int)subStringLength, currentPoint.Y);
        }

    }
}
