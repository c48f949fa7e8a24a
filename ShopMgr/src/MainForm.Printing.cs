using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using LifeMgrUtils;

namespace ShopMgr
{
    /// <summary>
    /// This is the main form of the Shopping Manager (ShopMgr).
    /// </summary>
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        #region "Methods"

        #region "Printing menu events"

        /// <summary>
        /// Helper function to create the printing treelist.
        /// </summary>
        /// <param name="pListID">The listID, the list to print.</param>
        /// <param name="shopItemIDs">A collection of shopping item IDs. If not empty, then the print function adds these shop items to content of the printing treelist.
        /// Otherwise it adds all shop items from the list given by argument pListID.
        /// </param>
        /// <returns>True if the printing treelist was prepared; false otherwise.</returns>
        private bool Printing_List_OnSeparateTreeList(int pListID, ICollection<int> shopItemIDs)
        {
            Cursor.Current = Cursors.WaitCursor;

            // We generate the printing context directly into the treelist for printing
            TabbedLists.PrintingTreeList.BeginUpdate();
            TabbedLists.PrintingTreeList.Clear(); // make sure it is really empty.

            // Add all of the trip items unto the treelist (root node)

            // First, get the listID
            var oneList = DB.GlobalDBaccess.gShoppingListTable.FindByListID(pListID);

            if(oneList == null)
            {
                Log.LogError("Error! Can't create exportable list data because list DB record does not exist!");
                return false;
            }
            Global.TableType treeListType;
            // A ListTypeID of 2 marks a trip, the same value brBtnItmNewTrip_ItemClick writes. Any
            // other value is printed as a list.
            if(oneList.ListTypeID == 2) // trip
            {
                treeListType = Global.TableType.SHOPPINGTRIP;
                TabbedLists.PrintingTreeList.TripOrList_Type = UcTreeListView.TreeListView_Type.SHOPPING_TRIP;
            }
            else // list
            {
                treeListType = Global.TableType.SHOPPINGLIST;
                TabbedLists.PrintingTreeList.TripOrList_Type = UcTreeListView.TreeListView_Type.SHOPPING_LIST;
            }
            TabbedLists.PrintingTreeList.Add_TreeListView_RootNode(oneList, treeListType, false, false);
            
            // An empty collection means "print the whole list". The same Count test below also
            // decides whether sellers are printed.
            if(shopItemIDs.Count == 0)
            {
                // Then add all of the shopping items!  No check first if the shopping items are already added, e.g. because we are printing the result of a search.
                LifeMgrDataSet.ShoppingItemViewRow[] shopItems;
                if(oneList.ListTypeID == 2) // trip
                {
                    shopItems = (LifeMgrDataSet.ShoppingItemViewRow[])DB.GlobalDBaccess.gShoppingItemViewTable.Select_InTrip(pListID, string.Empty);
                }
                else // list
                {
                    shopItems = (LifeMgrDataSet.ShoppingItemViewRow[])DB.GlobalDBaccess.gShoppingItemViewTable.Select_InList(pListID, string.Empty);
                }
                
                foreach(LifeMgrDataSet.ShoppingItemViewRow oneRow in shopItems)
                {
                    var placeHolderNd = TabbedLists.PrintingTreeList.Add_TreeListView_ShoppingItem_MakeVisible(oneRow, false, false);
                    // An image index of -1 removes the node icon from the printed tree.
                    placeHolderNd.ImageIndex = -1;
                    placeHolderNd.SelectImageIndex = -1;
                }
            }
            else
            {
                // add only the requested shopping items
                foreach(int shopItemID in shopItemIDs)
                {
                    var shopItem = DB.GlobalDBaccess.gShoppingItemViewTable.FindByItemID(shopItemID);
                    var placeHolderNd = TabbedLists.PrintingTreeList.Add_TreeListView_ShoppingItem_MakeVisible(shopItem, false, false);
                    placeHolderNd.ImageIndex = -1;
                    placeHolderNd.SelectImageIndex = -1;
                }
            }

            // Then the special sellers of the list (the aisles are not shown).
            if(shopItemIDs.Count == 0)
            {
                // pListID is an int, so the concatenated filter expression is always well formed.
                LifeMgrDataSet.ListSellerRow[] sellers = (LifeMgrDataSet.ListSellerRow[])DB.GlobalDBaccess.gListSellerTable.Select("ListID = " + pListID);
                foreach(LifeMgrDataSet.ListSellerRow sellerRow in sellers)
                {
                    LifeMgrDataSet.SellerRow mySeller = DB.GlobalDBaccess.gSellerTable.FindBySellerID(sellerRow.SellerID);
                    TabbedLists.PrintingTreeList.Add_TreeListView_SpecialSeller(mySeller);
                }
            }

            TabbedLists.PrintingTreeList.EndUpdate();

            // Set up the colors right! Use the current visible treelists formatting settings.
            TabbedLists.Set_ViewedTreeList_HighlightingSettings(TabbedLists.PrintingTreeList, 3);

            // Set up the same column settings as the currently active treelist.
            TabbedLists.Load_TreeListView_ColumnSettings(TabbedLists.PrintingTreeList);

            // This line must follow the column settings load, which would otherwise make the date
            // column visible again.
            TabbedLists.PrintingTreeList.tlcDatePurchasedReturnedColumn.Visible = false;

            // Fianlly, prepare the printing treelist
            Force_PrintingTreeListViewControl_LayoutUpdate();

            // When the columns cannot fit, nothing is printed. The tree has already been filled
            // and is left that way.
            if(!CheckAndAdjustTotalColumnWidth(TabbedLists.PrintingTreeList))
            {
                return false;
            }

            // Finally, check if we are in printing mode or not!
            if(TabbedLists.PrintingTreeList.PrintingTreeListView)
            {
                TabbedLists.PrintingTreeList.PrintMode_Process_DynamicPrintingFeatures();
            }
            else
            {
                TabbedLists.PrintingTreeList.PrintingTreeListView = true; // finally, make the treelist "printing visible"
            }

            // Layout is forced again, because the printing mode change can alter the layout.
            Force_PrintingTreeListViewControl_LayoutUpdate();

            Cursor.Current = Cursors.Default;
            return true;

        } // Printing_Current_List_OnSeparateTreeList

        private void Force_PrintingTreeListViewControl_LayoutUpdate()
        {
            // This is a hack to make the printing treelist view show up in its "full size" when the printing menu appears.
            // We add the printing treelist forcedly to the containing panel for a couple of milliseconds, then remove it again!

            TabbedLists.PrintingTreeList.Dock = DockStyle.None; // Okay, then it can be resized arbitrarily.
            TabbedLists.PrintingTreeList.Size = new System.Drawing.Size(10, 10); // the actual size does not matter at all!
            // Parenting the control for a moment lets it lay out. It is removed again so it never
            // stays on the form, and its Dock remains None afterwards.
            this.pnlCtrlMainForm.Controls.Add(TabbedLists.PrintingTreeList);
            TabbedLists.PrintingTreeList.Invalidate();
            // DoEvents processes every pending message, so other handlers, including user input,
            // can run at this point.
            Application.DoEvents();
            this.pnlCtrlMainForm.Controls.Remove(TabbedLists.PrintingTreeList);

        } // Force_PrintingTreeListViewControl_LayoutUpdate

        /// <summary>
        /// Handle print trip menu item
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">click event</param>
        private void brBtnItmPrintTrip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmPrintTrip_ItemClick'");

            // prompt to set margins, etc. 
            if(!Printing_PromptUserOptions())
            {
                return;
            } // if

            // An empty ID list prints every item of the currently viewed list or trip.
            if(!Printing_List_OnSeparateTreeList(this.mCurrentlyViewedListID, new List<int>()))
            {
                return;
            }

            // Now print the extra treelist
            Print_TreeList(TabbedLists.PrintingTreeList, false);

        } // brBtnItmPrintTrip_ItemClick

        /// <summary>
        /// Handle print checked menu item: prints the checked items of the viewed list or trip.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">click event</param>
        private void brBtnItmPrintChecked_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeListNode[] checkedNodes;
            List<int> checkedItemIDs;
            if(!MoveCopy_GetShoppingItemIDs(null, out checkedNodes, out checkedItemIDs) || !Printing_PromptUserOptions() ||
                !Printing_List_OnSeparateTreeList(this.mCurrentlyViewedListID, checkedItemIDs))
            {
                return;
            }
            Print_TreeList(TabbedLists.PrintingTreeList, false);
        } // brBtnItmPrintChecked_ItemClick

        /// <summary>
        /// Handle printing options menu item: the options are kept for the next print.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">click event</param>
        private void brBtnItmPrintingOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Printing_PromptUserOptions();
        } // brBtnItmPrintingOptions_ItemClick

        private void Print_TreeList(UcTreeListView pTreeList, bool pEnablePrintingTLVmode)
        {
            try
            {
                // When printing is not available, nothing happens and no message is shown.
                if(pTreeList.IsPrintingAvailable)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Set the print option to color.  You can change this later from the print window that comes up.
                    mPrintPageSettings.Color = true;

                    // Enable "printing treelistview" mode if requested.
                    if(pEnablePrintingTLVmode)
                    {
                        pTreeList.PrintingTreeListView = true;
                    }

                    // Print the coupon column only if at least one item in the treelist has a coupon
                    TreeListNode[] tlnTmp = pTreeList.Find_TreeNodes(pTreeList.GetRootNode(), -1, Global.DataLevels.DATATYPE_SHOPPINGITEMVIEW);

                    // Despite its name, this flag stays true only while no shopping-item node has
                    // a coupon set. The coupon column is hidden only in that case.
                    bool bNotesFound = true;

                    if(pTreeList.tlcCouponColumn.Visible)
                    {
                        foreach(TreeListNode oneNode in tlnTmp)
                        {
                            // The coupon cell is unboxed directly to bool. A null or non-bool
                            // value throws, and the catch below logs it, so no preview is shown.
                            if((bool)oneNode.GetValue(pTreeList.tlcCouponColumn.AbsoluteIndex))
                            {
                                bNotesFound = false;
                                break; // out of loop
                            }
                        }

                        if(bNotesFound)
                        {
                            // The hidden coupon column comes back when the column settings are
                            // reloaded after the preview.
                            pTreeList.tlcCouponColumn.Visible = false;
                        }
                    } // if coupon col visible

                    // The page settings must be applied before the preview opens, or the preview
                    // would not use these margins and orientation.
                    DevExpress.XtraPrinting.PrintHelper.SetPageSettings(mPrintPageSettings);

                    // The default cursor is restored before the modal preview, because the preview
                    // blocks until it is closed.
                    Cursor.Current = Cursors.Default;
                    pTreeList.ShowPrintPreviewDialog(this);

                    // Exit printing TLV mode if it was enabled before.
                    if(pEnablePrintingTLVmode)
                    {
                        pTreeList.PrintingTreeListView = false;
                    }

                    // Restore column settings in viewed tree list since they are automatically changed when printing
                    TabbedLists.Load_TreeListView_ColumnSettings(pTreeList);
                }

            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
            finally
            {
                // This resets the cursor even when printing throws.
                Cursor.Current = Cursors.Default;
            } // finally

        } // Print_TreeList

        /// <summary>
        /// Check to see if the column widths along with all of the margin widths fit within the printing bounds.  If they
        /// don't, automatically lower the widths of the columns.
        /// </summary>
        /// <param name="pTreeList">The treelist to check</param>
        private bool CheckAndAdjustTotalColumnWidth(UcTreeListView pTreeList)
        {
            try
            {
                // Need to initialize the printer settings to calculate a valid margin
                Check_PrinterSettingsInitialized();
                // Validity is judged by IsValid, not by the return value of
                // Check_PrinterSettingsInitialized.
                if(!mPrintPageSettings.PrinterSettings.IsValid)
                {
                    MessageBox.Show("Printer settings are invalid. Either no default printer is set," +
                    " or the printer cannot be reached. Set a default printer in your Windows Control Panel." +
                    " A Windows reboot may be necessary if you continue to get this message.");
                    return false;
                }

                // Get the total width of all of the non-hidden columns

                List<DevExpress.XtraTreeList.Columns.TreeListColumn> tlcTmp = new List<DevExpress.XtraTreeList.Columns.TreeListColumn>();
                int iTotalColumnWidth = pTreeList.Get_TotalVisibleColumn_Width(tlcTmp);

                // Now get the maximum allowed total column with that will fit within the printable area.
                int iMaxWidth = (int)(DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(Convert.ToSingle(mPrintPageSettings.Bounds.Width - (mPrintPageSettings.Margins.Left + mPrintPageSettings.Margins.Right)), System.Drawing.GraphicsUnit.Inch, System.Drawing.GraphicsUnit.Pixel)/100.0f); // correct!!
                
                // For the moment we are limiting the width of treelist column printing to 780!
                iMaxWidth = Math.Min(iMaxWidth, 780);

                if(iTotalColumnWidth > iMaxWidth)
                {
                    // Currently, we are shrinking the "notes" column by default first. If this is insufficient,
                    // we are tell the user that we were not able to shrink horizontally enough and return false.
                    pTreeList.tlcNotesColumn.Width = pTreeList.tlcNotesColumn.Width - (iTotalColumnWidth - iMaxWidth + 15);
                    // The total is measured again because the notes column may not shrink by the
                    // full amount requested. A fresh list is passed because the collected columns
                    // are not needed here.
                    iTotalColumnWidth = pTreeList.Get_TotalVisibleColumn_Width(new List<DevExpress.XtraTreeList.Columns.TreeListColumn>());
                    if(iTotalColumnWidth > iMaxWidth)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("The total width of all of the columns is too large to print.  Please decrease the width of one or more columns.",
                                "Total column width to large", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                return true;
            } // try
            catch(Exception)
            {
                // Any exception while measuring is reported as "does not fit". No message is
                // shown, so the print silently stops.
                return false;
            } // catch
        } // CheckAndAdjustTotalColumnWidth

        /// <summary>
        /// Do some pre-work to get the printer settings to a valid state to draw the margins and to print.
        /// </summary>  
        /// <returns>True on success; false otherwise.</returns>
        private bool Check_PrinterSettingsInitialized()
        {
            try
            {
                // This branch runs only on the first call. Later calls skip it, so the margins and
                // the printable width are never recomputed.
                if(mPrintPageSettings == null)
                {
                    mPrintPageSettings = new System.Drawing.Printing.PageSettings();
                    // Margins are in hundredths of an inch, so 50 on every side is half an inch.
                    mPrintPageSettings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
                    mPrintPageSettings.Landscape = false; // by default, we want to print in portrait!
                    if(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                    {
                        return false;
                    }

                    mPrintableWidth = 0;
                    if(mPrintPageSettings.PrinterSettings.IsValid)
                    {
                        mPrintableWidth = (int)mPrintPageSettings.PrintableArea.Width;
                    }
                    // 824 is the fallback width when the printer is invalid or reports an area
                    // below 1. The screen margin marker is then still drawn at a fixed position.
                    if(mPrintableWidth < 1)
                    {
                        mPrintableWidth = 824;
                    }
                    return true;
                } // if

                // On later calls the only change made is forcing portrait orientation, whether or
                // not printers are present.
                if(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
                {
                    mPrintPageSettings.Landscape = false;
                    return false;
                }

                // make sure we print in Portraitory (not Landscape) orientation!
                mPrintPageSettings.Landscape = false;
                return true;
            }
            catch
            {
                // No action.  Ignore errors here.  There is nothing more we can do if the printer is not installed.
                return false;
            }
        }

        #endregion

        private void MainForm_Paint(object sender, PaintEventArgs e)
        {

        }

        #region "Page Layout margins and menu settings"

        /*!
         * We must draw the margin notch on the window *outside* of the treeCtrl control.  It appears that it is not possible
         * to cause the treeCtrl to re-draw _outside_ it's own client area.  Even mFormPageLayoutMargin.Invalidate() will not
         * re-draw the treeCtrl margin when the form is re-drawn.  Therefore, we must call this procedure individually whenever we
         * need to have it re-drawn.
         * 
         */
        private void Draw_PrintingMargin()
        {
            bool bPrintOptionsOk;

            // Check to see if printer settings are initialized.  The TreeView may be null which
            // would mean that there's nothing to do anyway.  If the settings are initialized, return
            // a boolean to determine whether or not to continue.
            bPrintOptionsOk = Check_PrinterSettingsInitialized();

            // Call this function in the context of the main form GUI thread to draw the margins.  This
            // code starts in a possible worker thread from the print menu so we need to make sure that
            // we are in the GUI thread before drawing the margins.
            Check_DrawThread_Finished(bPrintOptionsOk);
        }

        /// <summary>
        ///  Make sure the draw is called in the context of the GUI thread.  This function will be 
        ///  invoked in a worker thread from the user thread.  We invoke ourselves again in the GUI thread.
        /// </summary>
        /// <param name="printSettingsInitialized">true if print setttings are initialized okay.</param>
        private void Check_DrawThread_Finished(bool printSettingsInitialized)
        {
            try
            {
                // Invoke is synchronous. It re-enters this method on the GUI thread with the same
                // argument, and the worker-thread call then returns without drawing.
                if(Global.MainForm.InvokeRequired == true)
                {
                    Log.HistoryBufferForErrorLog("Worker Thread beginning method 'Check_DrawThread_Finished'");
                    object[] myArgs = new object[1];
                    myArgs[0] = printSettingsInitialized;
                    Global.MainForm.Invoke(new Check_DrawThread_Delegate(Check_DrawThread_Finished), myArgs);
                    return;
                }
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Check_DrawThread_Finished'");

                // The GUI thread is now initiated and is drawing the margin lines.
                if((CurrentTreeList != null) && (printSettingsInitialized != false) && (mPrintableWidth != 0))
                {
                    // Show the label.
                    this.lblPrintPortraitMargin.Visible = true;

                    // Set the coordinates of the line under the tab control and to the *right* of the TreeCtrl.
                    System.Drawing.Point startLine = new System.Drawing.Point(CurrentTreeList.Bounds.X +
                        51 + CurrentTreeList.Padding.Horizontal +
                        mPrintableWidth + CurrentTreeList.FixedLineWidth + 5,
                        CurrentTreeList.Bounds.Y - 15);
                    System.Drawing.Point endLine = new System.Drawing.Point(startLine.X, CurrentTreeList.Bounds.Y);
                    System.Drawing.Graphics drawLine = System.Drawing.Graphics.FromHwnd(this.Handle);
                    System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Black, 3);

                    drawLine.DrawLine(myPen, startLine, endLine);

                    // Now update the location of the label.
                    System.Drawing.Point myLabelPoint = new System.Drawing.Point(startLine.X - lblPrintPortraitMargin.Bounds.Width - 3, startLine.Y);
                    // Label position must only be changed if it will result in a change in
                    // location to avoid causing an infinite paint event from occuring. This
                    // method is called from the MainForm paint handler.
                    if(lblPrintPortraitMargin.Location != myLabelPoint)
                    {
                        this.lblPrintPortraitMargin.Location = myLabelPoint;
                        // The second label follows 2 pixels to the right of the first, and moves
                        // only when the first one moves.
                        this.lblPrintMargin.Location = new System.Drawing.Point(this.lblPrintPortraitMargin.Right + 2, this.lblPrintPortraitMargin.Top);
                    }
                }
                else
                {
                    // Hide the label
                    this.lblPrintPortraitMargin.Visible = false;
                }
            }
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // Check_DrawThread_Finished

        #endregion "Event handlers (not for OnClick events) for the Notch lines under the Form and the TreeView Control"

        #region "Ribbon Control menu events"

        /// <summary>
        /// Handles Menu "Home->New Aisle" and Context Menu "New ->Aisle"
        /// </summary>
        private void brBtnItmNewAisle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                int selectedSellerID;

                // Create a new aisle or department???  We need a selected seller's form!
                using(Custom_Editors.Custom_Form_Editors.FmSelectSeller sellerPicker = new Custom_Editors.Custom_Form_Editors.FmSelectSeller())
                {
                    sellerPicker.Text = "First select Seller for " + Strings.SellerAisleDeptName;
                    // The viewed treelist is deactivated while the modal dialog is open and
                    // reactivated afterwards.
                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult drTmp = sellerPicker.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);
                    if(drTmp == DialogResult.OK)
                    {
                        selectedSellerID = sellerPicker.SellerID;
                    }
                    else
                    {
                        return;
                    }
                } // using sellerPicker

                // The aisle dialog opens only after a seller was picked, so selectedSellerID is
                // always assigned here.
                using(FmNewAisle fm = new FmNewAisle())
                {
                    fm.SellerID = selectedSellerID;
                    DialogResult dr = fm.ShowDialog();
                    if(dr == DialogResult.OK)
                    {
                        // Add new aisle/department to the database
                        LifeMgrDataSet.SellerAisleRow tmpRecord = DB.GlobalDBaccess.gSellerAisleTable.NewSellerAisleRowInitialize();
                        tmpRecord.SellerID = selectedSellerID;
                        tmpRecord.AisleName = fm.AisleName;
                        tmpRecord.AisleNotes = fm.AisleNotes;
                        DB.GlobalDBaccess.gSellerAisleTable.AddSellerAisleRow_UpdateDB(tmpRecord);
                    }
                } // using fmNewAisle
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewAisle_ItemClick


        /// <summary>
        /// Handles Menu "Home->New List" and Context Menu "New ->List"
        /// </summary>
        private void brBtnItmNewList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                brBtnItmCreateNewList_ItemClick(sender, e);
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewList_ItemClick

        /// <summary>
        /// Creates a new list.
        /// </summary>
        private static void CreateNewList()
        {
            using(FmNewShoppingList fm = new FmNewShoppingList())
            {
                DialogResult dr = fm.ShowDialog();
                if(dr == DialogResult.OK)
                {
                    // Add a new list to the DB.
                    LifeMgrDataSet.ListRow tmpRecord = DB.GlobalDBaccess.gShoppingListTable.NewListRowInitialize();
                    tmpRecord.ListName = fm.ShoppingListName;
                    tmpRecord.ListNotes = fm.ShoppingListNotes;
                    DB.GlobalDBaccess.gShoppingListTable.AddListRow_UpdateDB(tmpRecord);
                }
            } // using
        } // CreateNewList


        /// <summary>
        /// Handles Menu "Home->New Brand Type" and Context Menu "New ->Brand Type"
        /// </summary>
        private void brBtnItmNewBrandType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmNewBrandType fm = new FmNewBrandType())
                {
                    Set_ViewedTreeList_ActiveState(false);
                    fm.BrandTypeName = "New Brand Type";
                    DialogResult dr = fm.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);
                    if(dr == DialogResult.OK)
                    {
                        // Add new brand/type to the database
                        LifeMgrDataSet.BrandTypeRow tmpRecord = DB.GlobalDBaccess.gBrandTypeTable.NewBrandTypeRowInitialize();
                        tmpRecord.BrandTypeName = fm.BrandTypeName;
                        tmpRecord.ProductID = fm.ProductID;
                        DB.GlobalDBaccess.gBrandTypeTable.AddBrandTypeRow_UpdateDB(tmpRecord);
                    }
                } // using fm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewBrandType_ItemClick


        /// <summary>
        /// Handles Menu "Home->New Product" and Context Menu "New ->Product"
        /// </summary>
        private void brBtnItmNewProduct_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmEditProduct fm = new FmEditProduct(false))
                {
                    // Department can always be edited for new products.
                    fm.EnableDepartmentEditing = true;

                    Set_ViewedTreeList_ActiveState(false);
                    DialogResult dr = fm.ShowDialog();
                    Set_ViewedTreeList_ActiveState(true);
                    if(dr == DialogResult.OK)
                    {
                        //get the new product values
                        LifeMgrDataSet.ProductRow tmpRecord = DB.GlobalDBaccess.gProductTable.NewProductRowInitialize();
                        tmpRecord.ProductName = fm.ProductName;
                        tmpRecord.ProductNotes = fm.ProductNotes;
                        tmpRecord.DepartmentID = fm.DepartmentID;
                        tmpRecord.ResearchNeeded = fm.ResearchNeeded;
                        tmpRecord.AlternateName1 = fm.AlternateName1;
                        tmpRecord.AlternateName2 = fm.AlternateName2;
                        tmpRecord.AlternateName3 = fm.AlternateName3;
                        tmpRecord.PicturePath = fm.PicturePath;
                        tmpRecord.SeasonalNotes = fm.SeasonalNotes;
                        // A missing remind date is stored as a database null, not as a default
                        // date.
                        if(fm.SeasonalRemindDate != null)
                        {
                            tmpRecord.SeasonRemindDate = fm.SeasonalRemindDate.Value;
                        }
                        else
                        {
                            tmpRecord.SetSeasonRemindDateNull();
                        }
                        tmpRecord.SeasonalEmailMe = fm.SeasonalEmailMe;
                        tmpRecord.SeasonalAutoAddItem = fm.SeasonalAutoAddItem;
                        tmpRecord.ResearchNotes = fm.ResearchNotes;

                        if(DB.GlobalDBaccess.gProductTable.AddProductRow_UpdateDB(tmpRecord))
                        {
                            // All of the rows are there now so refresh the ProductView table to make them all available.
                            DB.GlobalDBaccess.gProductViewTableAdapter.Fill(DB.GlobalDBaccess.gProductViewTable);
                        } // if
                    } // if
                } // using fm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewProduct_ItemClick


        /// <summary>
        /// handles Menu "Home->New Seller" and Context Menu "New ->Seller"
        /// </summary>
        private void brBtnItmNewSeller_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmNewSeller fm = new FmNewSeller())
                {
                    // Get seller information, but don't yet tie it to the list.  That will happen back in the
                    // Add Trip page.
                    DialogResult dr = fm.ShowDialog();
                    if(dr == DialogResult.OK)
                    {
                        //Add the new seller
                        LifeMgrDataSet.SellerRow tmpRecord = DB.GlobalDBaccess.gSellerTable.NewSellerRowInitialize();
                        tmpRecord.SellerName = fm.SellerName;
                        tmpRecord.SellerNotes = fm.SellerNotes;
                        tmpRecord.OnlineSeller = fm.OnlineSeller;

                        if (!DB.GlobalDBaccess.gSellerTable.AddSellerRow_UpdateDB(tmpRecord))
                            return;

                        // Copy default departments and aisles to new seller?
                        int? sellerID = tmpRecord.SellerID;
                        // Default departments and aisles are cloned only for a seller that was
                        // saved, because a failed save returns above.
                        if(fm.CreateDefaultAisles)
                        {
                            // create default department here.
                            DB.GlobalDBaccess.gQueriesTableAdapter.CloneSellerDeptAisle_Default_RefetchTables(sellerID);
                        } // if
                    } // if
                } // using fm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewSeller_ItemClick


        /// <summary>
        /// Handles Menu "Home->New Unit" and Context Menu "New ->Unit"
        /// </summary>
        private void brBtnItmNewUnit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmNewUnit addUnitForm = new FmNewUnit())
                {
                    DialogResult result = addUnitForm.ShowDialog();
                    if(result == DialogResult.OK)
                    {
                        LifeMgrDataSet.UnitsRow newUnit = DB.GlobalDBaccess.gUnitsTable.NewUnitsRowInitialize();
                        newUnit.UnitName = addUnitForm.UnitName;
                        newUnit.UnitNotes = addUnitForm.UnitNotes;
                        DB.GlobalDBaccess.gUnitsTable.AddUnitsRow_UpdateDB(newUnit);
                    }
                } // using addUnitForm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewUnit_ItemClick

        /// <summary>
        /// handles Menu "Home->New Trip" and Context Menu "New ->Trip"
        /// </summary>
        private void brBtnItmNewTrip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmNewShoppingList fm = new FmNewShoppingList())
                {
                    fm.Text = "New Trip";
                    // The unique name is only a suggestion; the user may change it in the dialog.
                    fm.ShoppingListName = DB.GlobalDBaccess.gShoppingListTable.Get_Unique_NewTripName();
                    
                    DialogResult dr = fm.ShowDialog();
                    if(dr == DialogResult.OK)
                    {
                        // Add a new trip to the DB.
                        LifeMgrDataSet.ListRow tmpRecord = DB.GlobalDBaccess.gShoppingListTable.NewListRowInitialize();
                        tmpRecord.ListName = fm.ShoppingListName;
                        tmpRecord.ListNotes = fm.ShoppingListNotes;
                        // 2 marks the row as a trip, matching the ListTypeID checks used when
                        // printing.
                        tmpRecord.ListTypeID = 2;
                        DB.GlobalDBaccess.gShoppingListTable.AddListRow_UpdateDB(tmpRecord);
                    }
                } // using fm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmNewTrip_ItemClick

        #endregion

        #region "Menu events for skin gallery (tool ribbon menu)"

        /// <summary>
        /// Setup the skin gallery.
        /// </summary>
        private void InitSkinGallery()
        {
            try
            {
                // One sample button is reused for all skins. Each skin is applied to it just
                // before its images are drawn.
                DevExpress.XtraEditors.SimpleButton sampleButton = new DevExpress.XtraEditors.SimpleButton();
                foreach(DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
                {
                    sampleButton.LookAndFeel.SetSkinStyle(cnt.SkinName);

                    DevExpress.XtraBars.Ribbon.GalleryItem item = new DevExpress.XtraBars.Ribbon.GalleryItem();

                    int index = 0;
                    // Skins whose name contains "Office" go to group 2, four named skins go to
                    // group 1, and all others go to group 0. The gallery must have at least three
                    // groups. Otherwise the exception is logged and the remaining skins are not
                    // added.
                    if(cnt.SkinName.IndexOf("Office") != -1)
                        index = 2;
                    else
                        switch(cnt.SkinName)
                        {
                            case "Xmas 2008 Blue":
                            case "Valentine":
                            case "Summer 2008":
                            case "Pumpkin":
                                index = 1; //Bonus Skins
                                break;
                        }
                    rgBiSkins.Gallery.Groups[index].Items.Add(item);

                    item.Caption = cnt.SkinName;
                    // The small image is 32x17 with a 2-pixel indent, so the inner button is
                    // 28x13. The hover image is 70x36 with an indent of 5, so the inner button is
                    // 60x26.
                    item.Image = GetSkinImage(sampleButton, 32, 17, 2);
                    item.HoverImage = GetSkinImage(sampleButton, 70, 36, 5);
                    item.Caption = cnt.SkinName;
                    item.Hint = cnt.SkinName;
                }
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // InitSkinGallery


        private static System.Drawing.Bitmap GetSkinImage(DevExpress.LookAndFeel.ISupportLookAndFeel button, int width, int height, int indent)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(width, height);
            using(System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
            {
                DevExpress.Utils.Drawing.StyleObjectInfoArgs e = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(g));
                e.Bounds = new System.Drawing.Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(e);
                button.LookAndFeel.Painter.Border.DrawObject(e);
                // The button face is inset by the indent on every side. For example, width 70 with
                // indent 5 gives a 60-wide face at x = 5.
                e.Bounds = new System.Drawing.Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(e);
            }
            return image;
        } // GetSkinImage


        private void rgbiSkins_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // The caption is used as the skin name, so captions must stay exactly the skin names
            // set in InitSkinGallery.
            dftLkAndFlShopMgr.LookAndFeel.SetSkinStyle(e.Item.Caption);
        } // rgbiSkins_Gallery_ItemClick


        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, DevExpress.XtraBars.Ribbon.InplaceGalleryEventArgs e)
        {
            e.PopupGallery.CreateFrom(this.rgBiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            foreach(DevExpress.XtraBars.Ribbon.GalleryItemGroup group in e.PopupGallery.Groups)
                foreach(DevExpress.XtraBars.Ribbon.GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new System.Drawing.Size(70, 36);
        } // rgbiSkins_Gallery_InitDropDownGallery 

        #endregion

        #region "TabbedViewedList Menu events"

        private void TabbedLists_ViewableListCollectionChanged2(object sender,
            User_Controls.ViewedTabTreeLists.ListCollectionArgs e)
        {
            try
            {
                // First remove all old items.
                ppMnViewTabbedLists.ItemLinks.Clear();

                // Get a handle on all shopping lists which have can be viewed.
                int[] viewableLists = TabbedLists.GetTotalViewableLists();
                foreach(int viewableList in viewableLists)
                {
                    Custom_Controls.CustomBarButtonItem ppMenuBtnItm = new ShopMgr.Custom_Controls.CustomBarButtonItem();

                    // Retreive the List name and add to popup menu
                    ppMenuBtnItm.IDkey = viewableList;
                    LifeMgrDataSet.ListRow oneList = DB.GlobalDBaccess.gShoppingListTable.FindByListID(viewableList);
                    // When the list row is not found, the item is still added, but with no
                    // caption.
                    if(oneList != null)
                    {
                        ppMenuBtnItm.Caption = oneList.ListName;
                    }
                    ppMenuBtnItm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(openListBrBtnItm_ItemClick);
                    ppMnViewTabbedLists.ItemLinks.Add(ppMenuBtnItm);
                } // foreach viewing list

                // Add the rest of the buttons.
                ppMnViewTabbedLists.ItemLinks.Add(brBtnItmShowExistingList, true); // much cleaner to have the seperator here.
                ppMnViewTabbedLists.ItemLinks.Add(brBtnItmCreateNewList);
                ppMnViewTabbedLists.ItemLinks.Add(brBtnItmOpenCompletedTrip, true);

                // With exactly one viewable list, closing and deleting are disabled so the last
                // tab stays open. Any other count, including zero, enables them.
                if(viewableLists.Length == 1)
                {
                    brBtnItmDeleteList.Enabled = false;
                    brBtnItmCloseList.Enabled = false;
                }
                else
                {
                    brBtnItmDeleteList.Enabled = true;
                    brBtnItmCloseList.Enabled = true;
                }
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // TabbedLists_ViewableListCollectionChanged2

        private void openListBrBtnItm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if((TabbedLists != null) && (e != null))
            {
                // The cast holds because this handler is attached only to CustomBarButtonItem
                // entries, whose IDkey is the list ID.
                TabbedLists.Set_VisibleTabTreeList(((Custom_Controls.CustomBarButtonItem)e.Item).IDkey);
            }
        } // openListBrBtnItm_ItemClick

        private void brBtnItmCreateNewList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using(FmNewShoppingList fm = new FmNewShoppingList())
                {
                    DialogResult dr = fm.ShowDialog();
                    if(dr == DialogResult.OK)
                    {
                        // Add a new list to the DB.
                        LifeMgrDataSet.ListRow tmpRecord = DB.GlobalDBaccess.gShoppingListTable.NewListRowInitialize();
                        tmpRecord.ListName = fm.ShoppingListName;
                        tmpRecord.ListNotes = fm.ShoppingListNotes;
                        tmpRecord.Recurring = fm.ChkeRecurring.Checked;
                        if(!DB.GlobalDBaccess.gShoppingListTable.AddListRow_UpdateDB(tmpRecord))
                        {
                            return;
                        }
                        // The list is opened in a tab only if it was saved. Its ListID is read
                        // after the save.
                        TabbedLists.ShowList(tmpRecord.ListID, true);
                    } // if
                } // using fm
            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmCreateNewList_ItemClick

        private void brBtnItmDeleteList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Show the delete list prompt
                using(User_Prompts.FmDeleteListTrip dlg = new ShopMgr.User_Prompts.FmDeleteListTrip())
                {
                    // Initialize as trip if the current window is a trip
                    if(CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                    {
                        dlg.IsList = false;
                    }

                    // Pass the list id
                    dlg.ListTripID = mCurrentlyViewedListID;

                    // Show it modally
                    DialogResult drTmp = dlg.ShowDialog();

                    // If they clicked [Delete]
                    if(drTmp == DialogResult.OK)
                    {
                        // Remove the tab from the trip/list control
                        TabbedLists.CloseTabPage(mCurrentlyViewedListID, true);

                        // Delete the list from the database
                        ListTable.DeleteList(dlg.ListTripID);

                        // Update the shopping item view.
                        DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);
                    }
                }

            } // try
            catch(Exception ex)
            {
                Log.LogException(ex);
            } // catch
        } // brBtnItmDeleteList_ItemClick

        private void brBtnItmCloseList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TabbedLists.CloseTabPage(mCurrentlyViewedListID, true);
        } // brBtnItmCloseList_ItemClick

        #endregion

        #region "Pop-up Menus"

        private void mainFormCtrl_MouseClick(object sender, MouseEventArgs e)
        {
            // Popup a menu for the tabbed lists
            if(e.Button == MouseButtons.Right)
            {
                // The menu opens for right clicks on the tab control itself or on any control
                // inside it.
                if((sender as Control) == TabbedLists || TabbedLists.Contains(sender as Control))
                {
                    if((TabbedLists != null) && (TabbedLists.Check_TabPage_HeaderHit(e.Location)))
                    {
                        // Show the tab page options menu.
                        this.ppMnTabPages.ShowPopup(Cursor.Position);
                    }
                }
            } // EndIf
        } // mainFormCtrl_MouseClick

        private void btBtnItmViewNewList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TabbedLists.PickListToShowInTab();
        } // btBtnItmViewNewList_ItemClick

        private void brSbItmTripMoveChecked_GetItemData(object sender, EventArgs e)
        {
            // The submenu is rebuilt each time it requests its items, so it reflects the current
            // trips.
            ReProcess_MoveCopy_TripBrBtnItmMenus(brSbItmTripMoveChecked);
        }

        private void brSbItmTripMoveCtx_GetItemData(object sender, EventArgs e)
        {
            ReProcess_MoveCopy_TripBrBtnItmMenus(brSbItmTripMoveCtx);
        }

        #endregion

        #endregion
    } // public sealed partial class MainForm
} // namespace ShopMgr
