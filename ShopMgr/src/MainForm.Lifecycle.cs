using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using ShopMgr.DB;
using ShopMgr.User_Prompts;
using ShopMgr.Managers;
using ShopMgr.User_Controls;
using LifeMgrUtils;
using Kjs.AppLife.Update.Controller;

namespace ShopMgr
{
	public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
	{
      #region Init FormLoad

      /// <summary>
      /// The position of each AddImage call fixes that image's index in its collection; numeric
      /// ImageIndex and LargeImageIndex values elsewhere rely on this order.
      /// </summary>
      private void InitImageCollections()
        {
            // Images in these collections were 1st assigned in the resource editor of each image selectable. 
            // Then their corresponding properties in the Designer Properties tab in each RibbonBarItem  & BarItemLink, 
            // were then assigned actual source [ImageIndex, LargeImageIndex, .Glyph] images from the collection.

            //SmallImages
            imageSmallCollection.AddImage(ImagesShopMgr.GetNow_List);
            imageSmallCollection.AddImage(ImagesShopMgr.GetNext_List);
            imageSmallCollection.AddImage(ImagesShopMgr.GetLater_List);
            imageSmallCollection.AddImage(ImagesShopMgr.ShoppingCart_Small);
            imageSmallCollection.AddImage(ImagesShopMgr.PurchasedCheckedItems_Small);
            imageSmallCollection.AddImage(ImagesShopMgr.CancelPurchase);
            imageSmallCollection.AddImage(ImagesShopMgr.SellerNodeIcon);
            imageSmallCollection.AddImage(ImagesShopMgr.ListSmall);
            imageSmallCollection.AddImage(ImagesShopMgr.ReturnToSeller);
            imageSmallCollection.AddImage(ImagesShopMgr.Checked_Item);
            imageSmallCollection.AddImage(ImagesShopMgr.Find_Small);
            imageSmallCollection.AddImage(ImagesShopMgr.Question_Mark);
            imageSmallCollection.AddImage(ImagesShopMgr.Print);
            imageSmallCollection.AddImage(ImagesShopMgr.OtherOptions);
            imageSmallCollection.AddImage(ImagesShopMgr.AisleNodeIcon);
            imageSmallCollection.AddImage(ImagesShopMgr.Organizer_Small);
            imageSmallCollection.AddImage(ImagesShopMgr.PurchasedAll);
            imageSmallCollection.AddImage(ImagesShopMgr.PurchasedChecked);
            imageSmallCollection.AddImage(ImagesShopMgr.BrandTypeNodeIcon);           
            imageSmallCollection.AddImage(ImagesShopMgr.ProductNodeBitmap);
            imageSmallCollection.AddImage(ImagesShopMgr.MoveToList_Small);
            imageSmallCollection.AddImage(ImagesShopMgr.CollapseToAisle);
            imageSmallCollection.AddImage(ImagesShopMgr.CollapseToDepartment);
            imageSmallCollection.AddImage(ImagesShopMgr.CollapseToSeller);
            imageSmallCollection.AddImage(ImagesShopMgr.Save);
            imageSmallCollection.AddImage(ImagesShopMgr.PurchasedCheckedItems_Large);
            imageSmallCollection.AddImage(ImagesShopMgr.CopyToList_Small2);
            imageSmallCollection.AddImage(ImagesShopMgr.DepartmentNodeIcon);
            imageSmallCollection.AddImage(ImagesShopMgr.TripNodeIcon);
            imageSmallCollection.AddImage(ImagesShopMgr.PurchasedNot);
            imageSmallCollection.AddImage(ImagesShopMgr.AddSpecial_SellerNode);
            imageSmallCollection.AddImage(ImagesShopMgr.RemoveSpecial_SellerNode); 
            imageSmallCollection.AddImage(ImagesShopMgr.NewDataItem); 
            imageSmallCollection.AddImage(ImagesShopMgr.Delete_Small);


            //LargeImages
            imageLargeCollection.AddImage(ImagesShopMgr.Print);
            imageLargeCollection.AddImage(ImagesShopMgr.HighLight_ShopItem);
            imageLargeCollection.AddImage(ImagesShopMgr.HighLight_DeptAisle1);
            imageLargeCollection.AddImage(ImagesShopMgr.HighLight_DeptAisle2);
            imageLargeCollection.AddImage(ImagesShopMgr.BlankNodeIcon);
            imageLargeCollection.AddImage(ImagesShopMgr.Find_Large);
            imageLargeCollection.AddImage(ImagesShopMgr.ListSmall);
            imageLargeCollection.AddImage(ImagesShopMgr.CancelPurchase);
            imageLargeCollection.AddImage(ImagesShopMgr.PurchasedChecked);
            imageLargeCollection.AddImage(ImagesShopMgr.ItemMovedTo);
            imageLargeCollection.AddImage(ImagesShopMgr.NewDataItem);
            imageLargeCollection.AddImage(ImagesShopMgr.Save);
            imageLargeCollection.AddImage(ImagesShopMgr.Gear_Options);
            imageLargeCollection.AddImage(ImagesShopMgr.PurchasedCheckedItems_Large);
            imageLargeCollection.AddImage(ImagesShopMgr.Undo_Large);
            imageLargeCollection.AddImage(ImagesShopMgr.Organizer_Large);
            imageLargeCollection.AddImage(ImagesShopMgr.Trip_Large);
            imageLargeCollection.AddImage(ImagesShopMgr.PurchasedNot);

            // these BarButtons only have an Image property and no ImageIndex property
            this.brBtnItmExpandAll.Glyph = ImagesShopMgr.ExpandAll;
            this.brBtnItmCollapseAll.Glyph = ImagesShopMgr.CollapseAll;
            this.brBtnItmAddShopItems.Glyph = ImagesShopMgr.ShoppingCart_Small;
            this.brBtnItmShopItemHistory.Glyph = ImagesShopMgr.History;
            this.brBtnItmDatePurchasedReturned.Glyph = ImagesShopMgr.DatePurchased_Small;
            this.brBtnItmOpenTrip.LargeGlyph = ImagesShopMgr.Trip_Large;
            // Indices count from 0 in the order of the AddImage calls above. Here 17 is
            // PurchasedNot in imageLargeCollection, 29 is PurchasedNot and 12 is Print in
            // imageSmallCollection, and 0 is Print in the large one. Inserting, removing or
            // reordering an AddImage call shifts every later index, so these numbers must be
            // changed with it.
            this.brBtnItmUnPurchaseChecked.LargeImageIndex = 17;
            this.brBtnItmUnPurchaseCtx.ImageIndex = 29;
            this.brBtnItmPrintTripDropDown.LargeImageIndex = 0;
            this.brBtnItmPrintAll.ImageIndex = 12;
            this.brBtnItmDatePurchasedReturnedList.Glyph = ImagesShopMgr.DatePurchased_Small;
        }

        private void InitImageAssignments()
        {
            this.rbnCtrlMainForm.ApplicationIcon = ImagesShopMgr.ClickShoppingOrganizer;
            // 28 is TripNodeIcon, the 29th image added to imageSmallCollection, so this index
            // moves if the small AddImage order in InitImageCollections changes.
            this.brSbItmTripCopyChecked.ImageIndex = 28;
            this.brSbItmTripMoveChecked.ImageIndex = 28;
            this.brSbItmTripMoveCtx.ImageIndex = 28;
            this.brSbItmTripCopyCtx.ImageIndex = 28;
        }

        /// <summary>
        /// Inner containers are resumed before the form. The false argument defers layout work, so
        /// the final PerformLayout calls lay everything out once.
        /// </summary>
        private void Form_PerformLayout()
        {
            this.dkPnlProductInfo.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.pnlCtrlMainForm.ResumeLayout(false);
            this.pnlCtrlMainForm.PerformLayout();
		   this.ResumeLayout(false);
		   this.PerformLayout();
	      }

	      private void MainForm_Load(object sender, System.EventArgs e)
         {
             Log.HistoryBufferForErrorLog("GUI Thread beginning method 'MainForm_Load'");

             try
             {
                 // Thread.Name can be set only once per thread. A second assignment throws, and
                 // the catch below would then skip the rest of the load.
                 Thread.CurrentThread.Name = "Main App Thread";
                 this.lblTreeViewSettings.Text = "Collapse: ";

                 // FIRST Init fieldnames from data schema table into a string class "Strings".
                 Strings.InitDBfieldNames();

                 // next fetch all our data tableadapters & fill our Data.Tables in one thread loop
                 // For now we are avoiding loading these in seperate threads, since formation of 
                 // tableadapters involves the Form Designer of which can only create instances on the main GUI thread.
                 Fetch_All_DataTables();


                 #region init database

                 // The counters start empty before InitLogDBChanges binds the status bar to the
                 // change log.
                 this.barDBCommits.Caption = string.Empty;
                 this.barDBDeletes.Caption = string.Empty;
                 this.barDBAdds.Caption = string.Empty;

                 // Bind a Database Log table to our StatusBar to keep track of our ShopItem DB changes
                 InitLogDBChanges();

                 #endregion

                 #region init Copy/Move -> To  List menus
                 // possible lists don't include the current viewed list, but will update after each list loaded
                 Init_CopyMoveBrBtnItm_OtherItem();
                 #endregion

                 // 1st init our non-model accessiblde CInfopane
                 this.mCurrentNodeInfo.InitNodeInfo(this);

                 // now init the UI stuff
                 this.mUcProductInfoMainFormPane.txteProductName.TextChanged += new System.EventHandler(this.txteProductName_TextChanged);

                 // add an item to list the MainForm window
                 this.cstmAddShopItemsMainForm.OwnerBarButton = this.brBtnItmAddShopItems;
                 this.cstmAddShopItemsMainForm.MultiClickPrevRef= this.mMultiClickPrevErrors;
                 this.cstmAddShopItemsMainForm.MainFormRef = this;
            
                 // find the item in the current list window's list 
                 this.cstmFindShopItemsCurrentList.MultiClickPrevRef = this.mMultiClickPrevErrors;
                 this.cstmFindShopItemsCurrentList.MainFormParent = this;

                 this.cstmFindShopItemsCurrentList.Initialize_FindInViewedList_Data();
                 // finally our find in list, because our docking ctrl is created


                this.dftLkAndFlShopMgr.LookAndFeel.StyleChanged += new EventHandler(this.LookAndFeel_StyleChanged);
                this.mCurrentNodeInfo.MainFormParent = this;

                // Subscribed before Load_LastUsed_UserSettings so these handlers see the lists
                // shown during the restore. Both handlers on ViewableListCollectionChanged run, in
                // the order they are added.
                TabbedLists.ViewedTabbedListChanged += new EventHandler(this.TabbedLists_ViewedTabbedListChanged);
                TabbedLists.ViewableListCollectionChanged += new ViewedTabTreeLists.CollectionChangedEventHandler(this.TabbedLists_ViewableListCollectionChanged);
                TabbedLists.ViewableListCollectionChanged += new ViewedTabTreeLists.CollectionChangedEventHandler(this.TabbedLists_ViewableListCollectionChanged2);

                this.InitMainFormTabPagesContextMenu();

                // now load last used user settings. ID 1 is the main Shopping List the user can't change or delete
                Load_LastUsed_UserSettings();
                // Runs after Load_LastUsed_UserSettings, so the saved list is already among the
                // shown tabs when it is selected.
                TabbedLists.Set_VisibleTabTreeList(Properties.Settings.Default.LastViewed_ListID);


                mUcProductInfoMainFormPane.InfoUpdated += new UcInfoPane.InfoUpdatedEventHandler(this.ucProductInfoMainFormPane_ProductInfoUpdated);
                mUcProductInfoMainFormPane.ConvertToBrandType += new UcProductInfo.ConvertToBrandTypeDetailEventHandler(this.mUcProductInfoMainFormPane_ConvertToBrandType);


                this.InitUserActionRbnBarGroup();

                this.MouseWheel += new MouseEventHandler(this.MouseWheel_Moved);
                SetViewLabelLocations();

                Videos.InitWMPVideo_Thread();
           }
             catch (Exception ex)
             {
                 // The exception is logged and the remaining load steps are skipped; the backup
                 // timer, the splash screen and the form are still seen to below.
                 Log.LogException(ex);
             }
             finally
             {
                 try
                 {
                     //Init the Periodic Backup timer interval
                     Calculate_DBbackupTimerInterval();
                     // The interval is computed before the handler is attached and the timer started.
                     mPeriodicDBbackupTimer.Tick += new EventHandler(mPeriodicDBbackupTimer_Tick);
                     mPeriodicDBbackupTimer.Start();
                 }
                 catch (Exception timerEx)
                 {
                     Log.LogException(timerEx);
                 }

                 // Closed only after all initialization has finished, so the splash screen stays up
                 // for the whole load.
                 if (Global.SplashScreen != null)
                     Global.SplashScreen.Close();

                 // Shown only after the splash screen is closed, so both are not up together.
                 this.Show();
                 Cursor.Current = Cursors.Default;
             }
         }

	      private void MainForm_Activated(object sender, EventArgs e)
	      {
	          if (Properties.Settings.Default.FirstTimeAppInit)
	          {
	              // Activated fires on every activation, including when focus comes back after
	              // this modal dialog closes. The flag is cleared and saved before the dialog is
	              // shown, so that re-entry finds it false and the welcome appears only once.
	              Properties.Settings.Default.FirstTimeAppInit = false;
	              Properties.Settings.Default.Save();

	              using (FmWelcome fmWelcome = new FmWelcome())
	              {
	                  DialogResult dr = fmWelcome.ShowDialog();
	                  if (dr == DialogResult.OK)
	                  {
	                      OpenHtml_MainMenuVideoTutorials();
	                  }
	              }

	          }

	      }

         protected override void WndProc(ref Message m)
         {
             const int WM_QUERYENDSESSION = 0x11;

             // Shutdown of the computer or logging off the user is taking place. Don't prompt us if we have unsaved data.
             // just close and save the window upon dereferencing.
             if (m.Msg == WM_QUERYENDSESSION)
             {               
                 // Only recorded here. The message still goes to base.WndProc, so the default
                 // end-session handling is unchanged; CloseForm reads the flag.
                 Global.WindowsShuttingDown = true;
             }
             
             base.WndProc(ref m);

         }

         private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
         {
             CloseForm();
         }

         internal void CloseForm()
         {
             // CloseForm is internal and also runs from FormClosing, so one exit can reach it
             // twice; the flag lets the save steps run only once. It never cancels the close.
             if(closeFormCalled) return;
             closeFormCalled = true;

             try
             {
                 Cursor.Current = Cursors.WaitCursor;

                 // finish writing out to the log before we close the main forem
                 Log.StopAccumulateLogTimer();

                 // Stopped before the remaining shutdown steps so no periodic backup is started
                 // while settings, the docking layout and the feedback dialog are being handled.
                 mPeriodicDBbackupTimer.Stop();

                 // IF NECCESSARY, check if a CANCELED disconnected LifeItem collection that still need to deletechunked up
                 FormClosing_CheckDelete_CanceledShopItemDBs();

                 int[] arr = TabbedLists.GetTotalViewableLists();
                 string viewedIDs = string.Empty;
                 int i;
                 // Builds the comma list that Load_LastUsed_UserSettings splits on ','. Viewable
                 // lists {1, 4, 7} give "1,4,7", and no viewable lists give an empty string.
                 for (i = 0; i < arr.Length; i++)
                 {
                     if (viewedIDs.Length == 0)
                         viewedIDs = arr[i].ToString();
                     else
                         viewedIDs = viewedIDs + "," + arr[i].ToString();
                 }
                 Properties.Settings.Default.LastShown_ListIDs = viewedIDs;
                 Properties.Settings.Default.LastViewed_ListID = mCurrentlyViewedListID;
                 Properties.Settings.Default.Save();

                 mUcProductInfoMainFormPane.CheckForDataChange_UpdateDB();

                 string lifeMgrControlSettings = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gMainFormDockingLayoutXmlFile ;
                 // File.Delete does not throw when the file is absent, so the first exit works
                 // too; the layout is then written fresh.
                 File.Delete(lifeMgrControlSettings);
                 dkMngrMainForm.SaveLayoutToXml(lifeMgrControlSettings);

                // Skipped during shutdown or logoff, where WndProc has set the flag, so no modal
                // dialog holds up the session ending.
                if(!Global.WindowsShuttingDown)
                {
                    using (FmUserFeedback fmUserFeedback = new FmUserFeedback())
                    {
                        fmUserFeedback.ShowDialog();
                    }
                }

                 Cursor.Current = Cursors.Default;
             }
             catch (Exception ex)
             {
                 Log.LogException(ex);
             }
         }

        #endregion




        #region RibbonTab 1 Methods


        private void brBtnItmExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void brBtnItmPrintAddExtraLine_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Writes only when the button state differs from the stored value, so assigning Down
            // from settings at load causes no save.
            if (Properties.Settings.Default.Print_ExtraLine_BelowDepartments != ((BarButtonItem)e.Item).Down)
            {
                Properties.Settings.Default.Print_ExtraLine_BelowDepartments = ((BarButtonItem)e.Item).Down;
                Properties.Settings.Default.Save();
            }
        }

        private void brBtnItmPrintShowCheckBoxLeft_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Same rule as the extra-line option: no save when the state already matches the
            // setting.
            if (Properties.Settings.Default.Print_CheckColumn_LeftOfName != ((BarButtonItem)e.Item).Down)
            {
                Properties.Settings.Default.Print_CheckColumn_LeftOfName = ((BarButtonItem)e.Item).Down;
                Properties.Settings.Default.Save();
            }
        }


        #endregion


        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Saves only when the active skin differs from the stored one, so applying the stored
            // skin at load writes nothing.
            if (dftLkAndFlShopMgr.LookAndFeel.ActiveSkinName != Properties.Settings.Default.DefaultLookAndFeelSkin)
            {
                Properties.Settings.Default.DefaultLookAndFeelSkin = dftLkAndFlShopMgr.LookAndFeel.ActiveSkinName;
                Properties.Settings.Default.Save();
            }
        }


        private void CurrentViewedTreeListControl_TreeNodeColumnState_Changed(object sender, EventArgs e)
        {
            // this event only will fire when the user expands a PLUS node. On full expansion, and reload
            // all variables to the TreeNodeColumnState work, and we can readjust the Treeview Collapse options accordingly

            if ((int)CurrentTreeList.TreeNodeColumnState != Properties.Settings.Default.MainForm_TreeNodeColumn_State)
            {
                Properties.Settings.Default.MainForm_TreeNodeColumn_State = (int)CurrentTreeList.TreeNodeColumnState;
                Properties.Settings.Default.Save();
            }

            // properly set / unset our Collapse buttons to Dept & Aisle Only based upon the head node being visible or not
            Determine_RibbonBar_ExpandCollapseButtonsEnabled();
        }

        private void Determine_RibbonBar_ExpandCollapseButtonsEnabled()
        {

            // The default case covers every state not listed, and disables both collapse buttons.
            switch (CurrentTreeList.TreeNodeColumnState)
            {
                // Able to collapse all the way to aisles   
                case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_DEPARTMENT:
                    brBtnItmCollapseToDepartments.Enabled = true;
                    brBtnItmCollapseToAisles.Enabled = true;
                    break;

                // Unable to collapse to aisles. What is currently visilbe must be a 2-columns without aisles 
                case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT:
                case UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT:
                    brBtnItmCollapseToDepartments.Enabled = true;
                    brBtnItmCollapseToAisles.Enabled = false;
                    break;

                // Unable to collapse to departments. Collapse forces TreeView 2-Column display
                case UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE:
                    brBtnItmCollapseToDepartments.Enabled = false;
                    brBtnItmCollapseToAisles.Enabled = true;
                    break;

                // Unable to collapse to aisles. What is currently visible must be a 1- column without aisles
                default:
                    brBtnItmCollapseToDepartments.Enabled = false;
                    brBtnItmCollapseToAisles.Enabled = false;
                    break;
            }
        }


        private void Load_LastUsed_UserSettings()
        {
            try
            {                
                RePositionResize_MainForm();
                dftLkAndFlShopMgr.LookAndFeel.SetSkinStyle(Properties.Settings.Default.DefaultLookAndFeelSkin);

                // "include" all of the 3 list that line the left side of the tab control.

                string[] arrShownIDs = Properties.Settings.Default.LastShown_ListIDs.Split(',');
                if (arrShownIDs.Length == 0)
                {
                    TabbedLists.ShowList(1,true);            // this list is our default, mandatory list required for viewing
                }
                else
                {
                    // Change notifications are held while several lists are shown and are released
                    // together by EndSuspendTabbedListChanged. Entries that do not parse as whole
                    // numbers are skipped.
                    TabbedLists.BeginSuspendTabbedListChanged();

                    int  listID;
                    foreach (string strID in arrShownIDs)
                    {
                        if (Int32.TryParse(strID, out listID))
                        {
                            TabbedLists.ShowList(listID,false);
                        }
                    }
                    TabbedLists.EndSuspendTabbedListChanged();

                }


                {
                    // A snapshot of the IDs shown from settings. Every non-deleted list with
                    // ListTypeID 2 that is missing from it is shown as well. If nothing is
                    // viewable afterwards, list 1 is shown, so at least one list is always
                    // present.
                    List<Int32> arrShownIDsList = new List<int>(TabbedLists.GetTotalViewableLists());
                    {
                        foreach (LifeMgrDataSet.ListRow listRow in
                            (LifeMgrDataSet.ListRow[])GlobalDBaccess.gShoppingListTable.Select_NonDeleted(string.Empty))
                        {
                            // now compare if any Shopping-type list is NOT in our viewable arr list, we must ADD it, because someone else added it
                            if (listRow.ListTypeID == 2 &&
                                !arrShownIDsList.Contains(listRow.ListID))
                            {
                                TabbedLists.ShowList(listRow.ListID, false );
                            }
                        }

                        // always ensure we have 1 grid with items shown, even if 1st time loaded or all lists are seleted to be not viewed
                        if (TabbedLists.GetTotalViewableLists().Length == 0)
                            TabbedLists.ShowList(1, true);

                        // init our Print "display prefeences"
                        brBtnItmPrintAddExtraLine.Down = Properties.Settings.Default.Print_ExtraLine_BelowDepartments;
                        // Restoring Down here goes through the DownChanged comparison, which finds
                        // the values equal and saves nothing.
                        brBtnItmPrintShowCheckBoxLeft.Down = Properties.Settings.Default.Print_CheckColumn_LeftOfName;

                        //Do our InfoPane useres settings initialize here, as we need our Grid or else the setting fail
                        InitInfoPane();               
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // save as we manipulate away
            try
            {
                // Each resize event writes the settings file; DesktopBounds.Size is the outer
                // window size.
                Properties.Settings.Default.MainForm_Dimensions = this.DesktopBounds.Size;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // save as we manipulate away
                Properties.Settings.Default.MainForm_Location = this.DesktopLocation;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void RePositionResize_MainForm()
        {
            // ensure we stay within screen
            // No need to deduct our form width and height, as that has no possibility of being outside the upper left corner
            // so it is okay if INSIDE our form appears off-screen
            try
            {
                // On Load of Main Form, Screen.PimaryScreen.Bounds.Height may return minus something, making the
                // current form level disappearing, which cannot be resotred on subsequent loads.
                // Hence we avoid setting the dklocation here by verifying that Stored value is withing our Main Form Screen.
                if ((Properties.Settings.Default.MainForm_Location.Y > Screen.PrimaryScreen.WorkingArea.Top) &&
                    (Properties.Settings.Default.MainForm_Location.Y <= Screen.PrimaryScreen.WorkingArea.Bottom))
                {
                    this.DesktopLocation = Properties.Settings.Default.MainForm_Location;

                    // if another computer i.e BIG Monitor or laptop was last used, this could have a different size than our current laptop now being used
                    if (Properties.Settings.Default.MainForm_Dimensions.Width == -1 || Properties.Settings.Default.MainForm_Dimensions.Height == -1)
                    {
                        // A -1 width or height stores the default size for the next start; this
                        // run keeps the size the form already has.
                        Properties.Settings.Default.MainForm_Dimensions = Global.gMainFormDefaultSize;
                        Properties.Settings.Default.Save();
                    }
                    else
                        this.Size = Properties.Settings.Default.MainForm_Dimensions;
                }

                // now that we again have manipulated the screen, allow the "call backs" to persist form info
                this.Resize += new EventHandler(this.MainForm_Resize);
                this.LocationChanged += new EventHandler(this.MainForm_LocationChanged);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void TLV_CheckedItemsManager_ItemsCheckedChanged(object sender, CheckedItemsManager.ItemsCheckedChangedArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'TLV_CheckedItemsManager_ItemsCheckedChanged'");

            
            try
            {
                // HANDLE the STOCK ITEMS seetings like "X'ed Out and "Return to seller" (Clear being the "not x'ed out" variable)

                // NO NODES CHECKED
                if (!e.TreeListItemsChecked)
                {
                    // No items checked: every checked-item action is disabled, and Return to
                    // seller is shown in place of Returned and Cancel returning.
                    brBtnItmReturnedChecked.Visibility = BarItemVisibility.Never;
                    brBtnItmCancelReturningChecked.Visibility = BarItemVisibility.Never;
                    brBtnItmReturnToSellerChecked.Visibility = BarItemVisibility.Always;

                    this.brBtnItmMoveToTripChecked.Enabled = false;
                    this.brBtnItmPurchasedTripChecked.Enabled = false;
                    this.brBtnItmPurchasedToday.Enabled = false;
                    this.brBtnItmUnPurchaseChecked.Enabled = false;
                    brBtnItmChangeSellerChecked.Enabled = false;
                    brBtnItmReturnToSellerChecked.Enabled = false;
                    brBtnItmCancelGettingChecked.Enabled = false;
                    brBtnItmMoveCurrentItemToChecked.Enabled = false;
                    brBtnItmCopyCurrentItemToChecked.Enabled = false;
                    brBtnItmPrintChecked.Enabled = false;
                    brBtnItmDatePurchasedReturned.Enabled = false;
                    brBtnItmDatePurchasedReturnedList.Enabled = false;
                }

                else
                {   
                    this.brBtnItmMoveToTripChecked.Enabled = true;
                    brBtnItmChangeSellerChecked.Enabled = true;
                    brBtnItmCancelGettingChecked.Enabled = true;
                    brBtnItmMoveCurrentItemToChecked.Enabled = true;
                    brBtnItmCopyCurrentItemToChecked.Enabled = true;
                    brBtnItmDatePurchasedReturnedList.Enabled = true;
                    brBtnItmPrintChecked.Enabled = true;
                    brBtnItmDatePurchasedReturned.Enabled = true;

                    // BOTH RETURN AND NON-RETURN ITEMS CHECKED
                    if (e.ReturnsItems > 0 && e.NonReturnsItems > 0)
                    {
                        brBtnItmReturnedChecked.Visibility = BarItemVisibility.Never;
                        brBtnItmCancelReturningChecked.Visibility = BarItemVisibility.Never;
                        brBtnItmReturnToSellerChecked.Visibility = BarItemVisibility.Always;

                        if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                            this.brBtnItmPurchasedTripChecked.Enabled = true;
                        else
                            this.brBtnItmPurchasedTripChecked.Enabled = false;

                        this.brBtnItmPurchasedToday.Enabled = true;
                        brBtnItmReturnToSellerChecked.Enabled = false;
                    }
                    else if (e.ReturnsItems > 0)
                    {
                        // Only returns checked: the return actions replace Return to seller, and
                        // both purchase actions are disabled.
                        brBtnItmReturnedChecked.Visibility = BarItemVisibility.Always;
                        brBtnItmCancelReturningChecked.Visibility = BarItemVisibility.Always;
                        brBtnItmReturnToSellerChecked.Visibility = BarItemVisibility.Never;

                        this.brBtnItmPurchasedTripChecked.Enabled = false;
                        this.brBtnItmPurchasedToday.Enabled = false;
                        brBtnItmReturnToSellerChecked.Enabled = false;
                    }
                    else if (e.NonReturnsItems > 0)
                    {
                        brBtnItmReturnedChecked.Visibility = BarItemVisibility.Never;
                        brBtnItmCancelReturningChecked.Visibility = BarItemVisibility.Never;
                        brBtnItmReturnToSellerChecked.Visibility = BarItemVisibility.Always;

                        this.brBtnItmPurchasedTripChecked.Enabled = true;
                        this.brBtnItmPurchasedToday.Enabled = true;
                        brBtnItmReturnToSellerChecked.Enabled = true;
                    }

                    // PURCHASED NODES CHECKED 
                    if (e.PurchasedNodes > 0)
                    {
                        this.brBtnItmUnPurchaseChecked.Enabled = true;
                    }
                    else
                    {
                        this.brBtnItmUnPurchaseChecked.Enabled = false;
                    }
                }

                // HANDLE  the quantity "settings"
                RibbonBarCheckedItems_Calc_ForRecurringList();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void rpiCstmPupeBrandType_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the popup without a selection ends the quick add; a selection continues it.
            if (!CurrentTreeList.rpiCstmPupeBrandType.SelectionMade)
                QuickAdd_ShoppingItem_Stop();
            else
                QuickAdd_ShoppingItem_Process(false, string.Empty);
        }

        private void rpiCstmPupeUnit_Closed(object sender, ClosedEventArgs e)
        {
            if (!CurrentTreeList.rpiCstmPupeUnit.SelectionMade)
                QuickAdd_ShoppingItem_Stop();
            else
                QuickAdd_ShoppingItem_Process(false, string.Empty);
        }

        private void treeListView_HiddenEditor(object sender, EventArgs e)
        {
            // Requires a focused node whose Tag is a TreeList_NodeTag; otherwise the access or
            // cast throws, and this handler has no catch.
            TreeList_NodeTag nodeTag = (TreeList_NodeTag)CurrentTreeList.FocusedNode.Tag;

            // cast the TreeList Node that corresponds to the Editor that was closed
            if (CurrentTreeList.FocusedColumn == CurrentTreeList.tlcQuantityColumn &&
                nodeTag.TableType == Global.TableType.SHOPPINGITEM)
            {
                if (mShopItem_QtyCell_Abort)
                {
                    // Escape in the quantity editor sets this flag, so when the editor hides, the
                    // quick add is stopped rather than processed. The flag is cleared first so the
                    // next edit is processed normally.
                    mShopItem_QtyCell_Abort = false; // reset
                    QuickAdd_ShoppingItem_Stop();
                    return;
                }
                else
                    QuickAdd_ShoppingItem_Process(false, string.Empty);
            }
        }

        private void rpiTxeQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            // IS THE cancel == escape button pressed?
            if (e.KeyCode == Keys.Escape)
            {
                // Processing still runs now. The flag tells treeListView_HiddenEditor to stop the
                // quick add when the editor closes.
                mShopItem_QtyCell_Abort = true;
                QuickAdd_ShoppingItem_Process(false, string.Empty);
            }// cancel = escape button hit
        }


        private void TLV_FocusedNodeManager_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'TLV_FocusedNodeManager_FocusedNodeChanged'");

            
            try
            {
                // Any quick add in progress is ended before work starts on the newly focused node.
                QuickAdd_ShoppingItem_Stop();

                // Special check if the 1st Special Popup item containers are empty. Populate them BEFORE the user
                // clicks on the special node, else the editor container will display empty.
                PopupMenuListTLV_Calc_Contents(e.Node);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void TLV_NodeManager_AllConcurrentActionsDone(object sender, NodeActionManager.CumulativeActionNodesArgs e)
        {
            // Popup contents for the focused node are recomputed after node actions finish, in the
            // same way as on focus change and after an update.
            PopupMenuListTLV_Calc_Contents(CurrentTreeList.FocusedNode);
        }

        private void UcTLVShoppingList_AfterUpdate(object sender, EventArgs e)
        {
            PopupMenuListTLV_Calc_Contents(CurrentTreeList.FocusedNode);
        }
    }
}
