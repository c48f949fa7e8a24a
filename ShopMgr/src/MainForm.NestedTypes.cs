/*
 * Configures ribbon buttons for recurring lists, handles the export and open-completed-trip
 * clicks, stops the backup timer, and declares MainForm's nested types. ActionInfoItem holds the
 * text pieces that describe one user action and renders them two ways. As a bitmap,
 * CalculateApproxImageArea first sets each entry's Indentation and the total height, then
 * CreateActionInfoTextImage draws a count-and-verb header, one line per entry and a closing ">",
 * using one cursor point that the Draw_ helpers wrap and advance. As plain text,
 * CalculateCompleteText joins the same pieces and can clip them to a character count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;
using LifeMgrUtils;
using LifeMgrDBUtils;


namespace ShopMgr
{
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        /// <summary>
        /// For a recurring list, the four purchase-related buttons are disabled and given an
        /// explanatory hint. In the other branch only brBtnItmPurchaseOptions is re-enabled; the
        /// other three keep whatever Enabled state they already had.
        /// </summary>
        void RibbonBarCheckedItems_Calc_ForRecurringList()
        {
            if (CurrentList.Recurring)
            {
                brBtnItmPurchasedToday.Enabled = false;
                brBtnItmDatePurchasedReturnedList.Enabled = false;
                brBtnItmReturnToSellerChecked.Enabled = false;
                brBtnItmPurchaseOptions.Enabled = false;

                brBtnItmPurchasedToday.Hint = "This feature does not apply to recurring lists";
                brBtnItmDatePurchasedReturnedList.Hint = "This feature does not apply to recurring lists";
                brBtnItmReturnToSellerChecked.Hint = "This feature does not apply to recurring lists";
                brBtnItmPurchaseOptions.Hint = "This feature does not apply to recurring lists";

                this.brBtnItmMoveToTripChecked.Caption = "Copy to Trip";
            }
            else
            {
                brBtnItmPurchasedToday.Hint = string.Empty;
                brBtnItmDatePurchasedReturnedList.Hint = string.Empty;
                brBtnItmReturnToSellerChecked.Hint = string.Empty;
                brBtnItmPurchaseOptions.Hint = string.Empty;
                brBtnItmPurchaseOptions.Enabled = true;
                brBtnItmMoveToTripChecked.Caption = "Move to Trip";
            }
        }


        /// <summary>
        /// Records the click in the error-log history buffer, then hands all the work to
        /// SaveList_PromptUser.
        /// </summary>
        private void brBtnItmExportList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmExportList_ItemClick'");
            SaveList_PromptUser();
        }

        private void brBtnItmOpenCompletedTrip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns and the selected ID has
            // been read.
            using (ShopMgr.User_Prompts.FmOpenTrip OpenTripDlg = new ShopMgr.User_Prompts.FmOpenTrip())
            {
                // The dialog gets a new list built from the viewable list IDs, so later changes to
                // that list do not affect TabbedLists.
                OpenTripDlg.FilterIDs = new List<int>(TabbedLists.GetTotalViewableLists());
                OpenTripDlg.OnlyShowCompleted = true;
                DialogResult dlgResult = OpenTripDlg.ShowDialog();

                // Any result other than OK, such as a cancel, leaves the current view unchanged.
                if (dlgResult == DialogResult.OK)
                {
                    FindOr_MakeVisible_List(OpenTripDlg.SelectedListID);
                }
            }
        }

        /// <summary>
        /// The null check lets this run even if the periodic backup timer was never created.
        /// </summary>
        public void StopTimers()
        {
            if (mPeriodicDBbackupTimer != null)
                mPeriodicDBbackupTimer.Stop();
        }

        private class ActionInfoItem
        {
            public UserNodeActionManagement.UserActions UserAction;
            public bool ActionReverted;
            public GalleryItem DisplayedItem;
            public BarButtonItem DisplayedUndoItem;

            public string ActionVerbText = string.Empty;
            public Color ActionVerbTextColor = Color.Black;
            public readonly List<ActionInfoItemData> ActionInfoItemsText = new List<ActionInfoItemData>();

            /// <summary>
            /// Returns null when there are no entries or when drawing throws; the exception is
            /// logged first. The height is raised to at least one font line, so a request of 10
            /// with a 15-pixel font gives 15.
            /// </summary>
            public Image CreateActionInfoTextImage(int pWidth, int pHeight, Font pFont, bool pRestrictToOneLine)
            {
                try
                {
                    if (ActionInfoItemsText.Count == 0)
                        return null;

                    if (pHeight <= pFont.Height)
                        pHeight = pFont.Height;

                    // A multi-line image replaces the requested height with a measured estimate.
                    // That call also sets every entry's Indentation, so it must run before
                    // drawing. In one-line mode Indentation keeps its earlier value.
                    if (!pRestrictToOneLine)
                        pHeight = CalculateApproxImageArea(pWidth, pFont);

                    Image imgResult = new Bitmap(pWidth, pHeight);

                    using (Graphics gfxImage = Graphics.FromImage(imgResult))
                    {
                        Rectangle rectTotalImage = new Rectangle(0, 0, pWidth, pHeight);
                        SolidBrush brushFore = new SolidBrush(Color.Black);
                        Point ptCurrent = new Point(0, 0);

                        string strCount = ActionInfoItemsText.Count.ToString();
                        // The header starts with the entry count at the top left, wrapping back to
                        // x = 0.
                        Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, strCount, pFont, 0);

                        brushFore = new SolidBrush(ActionVerbTextColor);
                        Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, ActionVerbText + ":", pFont, 0);

                        foreach (ActionInfoItemData itemData in ActionInfoItemsText)
                        {
                            // Each entry starts on a new line, offset by its own indentation.
                            ptCurrent = new Point(itemData.Indentation, ptCurrent.Y + pFont.Height);

                            brushFore = new SolidBrush(Color.Blue);
                            // When the list name is hidden, the larger indentation set during
                            // measurement leaves room for it, so the seller text starts where it
                            // would have after the list name.
                            if (itemData.DisplayList)
                                Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, itemData.ListText, pFont, itemData.Indentation);

                            Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, itemData.SellerText, pFont, itemData.Indentation);

                            brushFore = new SolidBrush(Color.Black);
                            Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, itemData.QuantityText, pFont, itemData.Indentation);

                            // The beige background does not move the cursor, so the item text that
                            // follows is drawn over the same rectangle.
                            Draw_BackGround(gfxImage, ref ptCurrent, rectTotalImage, itemData.ConcatonatedShopItemText, pFont, itemData.Indentation);
                            Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, itemData.ConcatonatedShopItemText, pFont, itemData.Indentation);
                            Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, itemData.UnitsText, pFont, itemData.Indentation);
                        }

                        // The closing marker wraps to x = 0 if it doesn't fit on the current line.
                        Draw_SubString(gfxImage, brushFore, ref ptCurrent, rectTotalImage, ">", pFont, 0);
                    }

                    return imgResult;
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    return null;
                }
            }

            /// <summary>
            /// The estimate starts with one font line for the header, then adds each entry's height
            /// as measured with wrapping at pWidth. The base indent is half the header width: a
            /// header 80 px wide gives 40, and an entry with a 30 px list name that is not
            /// displayed is indented 70.
            /// </summary>
            private int CalculateApproxImageArea(int pWidth, Font pFont)
            {
                string strHeader = ActionInfoItemsText.Count.ToString() + ActionVerbText + ":";
                Bitmap bmpMeasure = new Bitmap(1, 1);
                int nTotalHeight = pFont.Height;

                using (Graphics gfxMeasure = Graphics.FromImage(bmpMeasure))
                {
                    SizeF sizeHeader = gfxMeasure.MeasureString(strHeader, pFont);
                    int nBaseIndent = (int)(sizeHeader.Width / 2f);

                    foreach (ActionInfoItemData itemData in ActionInfoItemsText)
                    {
                        SizeF sizeList = gfxMeasure.MeasureString(itemData.ListText, pFont);
                        int nListWidth = (int)sizeList.Width;

                        if (itemData.DisplayList)
                            itemData.Indentation = nBaseIndent;
                        else
                            itemData.Indentation = nBaseIndent + nListWidth;

                        // The pixel indentation is turned into leading spaces, so the wrapped
                        // measurement includes the line's starting offset.
                        string strLine = GetBlankString_FromWidthCount(itemData.Indentation, pFont, gfxMeasure);
                        if (itemData.DisplayList)
                            strLine += itemData.ListText;

                        strLine = strLine + itemData.SellerText + itemData.QuantityText + itemData.ConcatonatedShopItemText + itemData.UnitsText;

                        // Measuring with a width limit makes GDI+ wrap the string, so a long entry
                        // adds several lines' height.
                        nTotalHeight += (int)gfxMeasure.MeasureString(strLine, pFont, pWidth).Height;
                    }
                }

                return nTotalHeight;
            }

            /// <summary>
            /// Returns enough spaces to cover pWidth pixels, plus one. For example, a width of 70
            /// with 4 px spaces gives ceil(17.5) + 1 = 19 spaces.
            /// </summary>
            private static string GetBlankString_FromWidthCount(int pWidth, Font pFont, Graphics tempGraphics)
            {
                int nSpaceWidth = (int)tempGraphics.MeasureString(" ", pFont).Width;
                int nSpaceCount = (int)Math.Ceiling((double)pWidth / (double)nSpaceWidth) + 1;
                return new string(' ', nSpaceCount);
            }

            /// <summary>
            /// Builds the same sequence as the image without the spacing. With pCharClipWidth 0
            /// nothing is clipped. Otherwise, as soon as the next entry would push the length past
            /// the limit, the text so far is returned without "&gt;". For example, with limit 20,
            /// header "2Added:" (7) plus a 10-character entry gives 17; a second 10-character entry
            /// would reach 27, so 17 characters are returned.
            /// </summary>
            public string CalculateCompleteText(int pCharClipWidth)
            {
                string strCompleteText = ActionInfoItemsText.Count.ToString() + ActionVerbText + ":";

                foreach (ActionInfoItemData itemData in ActionInfoItemsText)
                {
                    string strItemText = string.Empty;
                    if (itemData.DisplayList)
                        strItemText = itemData.ListText;

                    strItemText = strItemText + itemData.SellerText + itemData.QuantityText + itemData.ConcatonatedShopItemText + itemData.UnitsText;

                    if (pCharClipWidth != 0 && (strCompleteText + strItemText).Length > pCharClipWidth)
                        return strCompleteText;

                    strCompleteText += strItemText;
                }

                strCompleteText += ">";
                return strCompleteText;
            }

            /// <summary>
            /// Fills a rectangle one font line high and exactly as wide as the measured text, at
            /// the cursor position after any wrap.
            /// </summary>
            private static void Draw_BackGround(Graphics pGraphics, ref Point currentPoint, Rectangle pTotalImageDim, string itemText, Font pFont, int pCharIndent)
            {
                SolidBrush brushBack = new SolidBrush(Color.Beige);
                float fTextWidth = pGraphics.MeasureString(itemText, pFont).Width;
                Check_EnlargeDrawArea_RePosCurntPoint(ref currentPoint, pTotalImageDim, (int)fTextWidth, pFont.Height, pCharIndent);
                pGraphics.FillRectangle(brushBack, new Rectangle(currentPoint.X, currentPoint.Y, (int)fTextWidth, pFont.Height));
            }

            /// <summary>
            /// Wraps if needed, draws, then moves the cursor right by the measured width so the
            /// next piece follows on the same line.
            /// </summary>
            private static void Draw_SubString(Graphics pGraphics, Brush pForeBrush, ref Point currentPoint, Rectangle pTotalImageDim, string itemText, Font pFont, int pCharIndent)
            {
                float fTextWidth = pGraphics.MeasureString(itemText, pFont).Width;
                Check_EnlargeDrawArea_RePosCurntPoint(ref currentPoint, pTotalImageDim, (int)fTextWidth, pFont.Height, pCharIndent);
                pGraphics.DrawString(itemText, pFont, pForeBrush, currentPoint);
                currentPoint = new Point(currentPoint.X + (int)fTextWidth, currentPoint.Y);
            }

            /// <summary>
            /// Only the right edge is tested. A piece that would overrun it moves to pCharIndent on
            /// the next line, and Y may pass the image height.
            /// </summary>
            private static void Check_EnlargeDrawArea_RePosCurntPoint(ref Point currentPoint, Rectangle pTotalImageDim, int subStringLength, int stringHeight, int pCharIndent)
            {
                if (currentPoint.X + subStringLength > pTotalImageDim.Width)
                    currentPoint = new Point(pCharIndent, currentPoint.Y + stringHeight);
            }

            /// <summary>
            /// One described item. The Text fields are drawn and joined in the order list, seller,
            /// quantity, item, units.
            /// </summary>
            public class ActionInfoItemData
            {
                public object PreviousValue;
                /// <summary>
                /// Pixel offset from the left edge for this entry's lines, written by
                /// CalculateApproxImageArea.
                /// </summary>
                public int Indentation;
                public bool DisplayList;
                public int ShoppingItemID = -1;
                public string ListText = string.Empty;
                public string SellerText = string.Empty;
                public string QuantityText = string.Empty;
                public string ConcatonatedShopItemText = string.Empty;
                public string UnitsText = string.Empty;
            }
        }

        /// <summary>
        /// Carries the list that became viewed and whether the tabbed list changed.
        /// </summary>
        public class ViewedListArgs : EventArgs
        {
            public int ListID;
            public bool TabbedListChanged;

            public ViewedListArgs(int pListID, bool pTabbedListChanged)
            {
                ListID = pListID;
                TabbedListChanged = pTabbedListChanged;
            }
        }

        /// <summary>
        /// Identifies the seller and shopping item involved when an item is added.
        /// </summary>
        public class ShoppingItemAddedArgs : EventArgs
        {
            public int SellerID;
            public int ShoppingItemID;

            public ShoppingItemAddedArgs(int pSellerID, int pShoppingItemID)
            {
                SellerID = pSellerID;
                ShoppingItemID = pShoppingItemID;
            }
        }

        private delegate void Check_DrawThread_Delegate(bool pSettingsInitialized);

        private enum QUICKADD_SHOPITEM
        {
            SELECT_BRANDTYPE,
            SELECT_UNIT,
            SELECT_QUANTITY,
            SELECTION_DONE,
        }

        private enum ShopItemNode_DBActions
        {
            DELETE_DB_RECORD,
            PURCHASE_DB_RECORD,
            RETURN_DB_RECORD,
            RETURN_OR_PURCHASE_DB_RECORD,
        }

        /// <summary>
        /// Event handler signatures that take the two argument classes above.
        /// </summary>
        public delegate void ShoppingItemAddedEventHandler(object sender, ShoppingItemAddedArgs e);
        public delegate void ViewedListChangeEventHandler(object sender, ViewedListArgs e);
    }
}
