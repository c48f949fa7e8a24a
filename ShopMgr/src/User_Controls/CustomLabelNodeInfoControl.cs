/*
 * A label control that paints six text fields side by side on one row, each in a set colour.
 * OnPaint walks the fields in a fixed order, and for each one Draw_SubString draws the text at the
 * current point, measures its width and moves the point right by that width plus a small gap, so
 * each string starts just after the one before.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;

namespace ShopMgr.User_Controls
{
    public class CustomLabelNodeInfoControl : DevExpress.XtraEditors.LabelControl
    {
        // string to display
        public string ListText = string.Empty;
        /// <summary>
        /// Empty fields still shift later fields right by STRING_SPACING.
        /// </summary>
        public string SellerText = string.Empty;
        public string AisleText = string.Empty;
        public string DepartmentText = string.Empty;
        public string ProductText = string.Empty;
        public string BrandTypeText = string.Empty;

        // spacing between strings
        private const int STRING_SPACING = 3;

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush pForeBrush = new SolidBrush(Color.Black);
            float subStringLength = 0; // length of sub strings
            // Y is never changed, so every string sits on the top row starting at the left edge.
            Point currentPoint = Point.Empty;


            // Draw List
            pForeBrush = new SolidBrush(Color.Black);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, ListText);

            // Draw SellerText
            pForeBrush = new SolidBrush(Color.Blue);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, SellerText);
            
            // Draw AisleText
            pForeBrush = new SolidBrush(Color.Red);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, AisleText);

            // Draw DepartmentText
            pForeBrush = new SolidBrush(Color.DarkGreen);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, DepartmentText);

            // Draw ProductText
            pForeBrush = new SolidBrush(Color.Black);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, ProductText);

            // Draw BrandTypeText
            pForeBrush = new SolidBrush(Color.Black);
            Draw_SubString(e, pForeBrush, ref subStringLength, ref currentPoint, BrandTypeText);

        }

        private void Draw_SubString(PaintEventArgs e, SolidBrush pForeBrush, ref float subStringLength, ref Point currentPoint, string itemText)
        {
            e.Graphics.DrawString(itemText, this.Font, pForeBrush, currentPoint);
            // return sub string length and new point location
            subStringLength = e.Graphics.MeasureString(itemText, this.Font).Width;
            // The width is truncated before being added: starting at X 0, a measured width of 40.7
            // gives a next X of 0 + 40 + 3 = 43.
            currentPoint = new Point(currentPoint.X + (int)subStringLength + STRING_SPACING, currentPoint.Y);
        }
    }
}
