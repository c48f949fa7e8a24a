using System.Diagnostics;
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.Managers;
using ShopMgr.DB;
using ShopMgr.Properties;
using CustomXtraEditor;

namespace ShopMgr.User_Controls
{
    public class UcTabbedLists : XtraUserControl
    {
        /// <summary>
        /// Minimum tab header text length in characters. Shorter list names are padded with spaces.
        /// </summary>
        private const int TABPAGEHEADER_MINIMUM_CHARWIDTH = 10;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ShopMgr.Custom_Controls.CustomTabControl xtTbViewedLists;
        private XtraTabPage xtTbPgDefaultViewedList;
        private XtraTabPage xtTbPgNew;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtTbViewedLists = new ShopMgr.Custom_Controls.CustomTabControl();
            this.xtTbPgDefaultViewedList = new DevExpress.XtraTab.XtraTabPage();
            this.xtTbPgNew = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbViewedLists)).BeginInit();
            this.xtTbViewedLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtTbViewedLists
            // 
            this.xtTbViewedLists.AllowDrop = true;
            this.xtTbViewedLists.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtTbViewedLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtTbViewedLists.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            this.xtTbViewedLists.Location = new System.Drawing.Point(0, 0);
            this.xtTbViewedLists.Name = "xtTbViewedLists";
            this.xtTbViewedLists.SelectedTabPage = this.xtTbPgDefaultViewedList;
            this.xtTbViewedLists.Size = new System.Drawing.Size(875, 450);
            this.xtTbViewedLists.TabIndex = 72;
            this.xtTbViewedLists.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtTbPgDefaultViewedList,
            this.xtTbPgNew});
            this.xtTbViewedLists.CloseButtonClick += new System.EventHandler(this.xtTbMnFrmViewedLists_CloseButtonClick);
            this.xtTbViewedLists.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtTbViewedLists_SelectedPageChanged);
            this.xtTbViewedLists.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtTbMnFrmViewedLists_SelectedPageChanging);
            this.xtTbViewedLists.TabPageMoved += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtTbViewedLists_TabPageMoved);
            // 
            // xtTbPgDefaultViewedList
            // 
            this.xtTbPgDefaultViewedList.Name = "xtTbPgDefaultViewedList";
            this.xtTbPgDefaultViewedList.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtTbPgDefaultViewedList.Size = new System.Drawing.Size(866, 420);
            this.xtTbPgDefaultViewedList.Text = "Default Viewed List";
            // 
            // xtTbPgNew
            // 
            this.xtTbPgNew.Name = "xtTbPgNew";
            this.xtTbPgNew.PageVisible = false;
            this.xtTbPgNew.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtTbPgNew.Size = new System.Drawing.Size(866, 420);
            this.xtTbPgNew.Text = "New...";
            this.xtTbPgNew.Tooltip = "View a new List";
            // 
            // UcTabbedLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtTbViewedLists);
            this.Name = "UcTabbedLists";
            this.Size = new System.Drawing.Size(875, 450);
            this.Load += new System.EventHandler(this.UcTabbedLists_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtTbViewedLists)).EndInit();
            this.xtTbViewedLists.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Class members

        public UcTreeListView PrintingTreeList = new UcTreeListView();

        private readonly ViewedTabTreeLists mViewableTabbedLists = new ViewedTabTreeLists();
        private UcTreeListView mCurrentlyViewedTreeList;
        /// <summary>
        /// These three fields are the search keys read by the FindViewedTabTreeList_* predicates.
        /// Each must be set right before its List.Find call, and any method may overwrite them, so
        /// never read them after a call to another method.
        /// </summary>
        private XtraTabPage mSearchingTabPage;
        private UcTreeListView mSearchingTabTreeList;
        private int mSearchingListID = -1;

        private Lists_VisibleNodesManager mVisibleNodeManager;
        /// <summary>
        /// True only while TabPageMoved reorders the collection.
        /// </summary>
        private bool mSwappingTabPages;

        public UcTreeListView CurrentlyViewedTreeList
        {
            get { return mCurrentlyViewedTreeList; }
        }

        #endregion

        #region Class routines

        public UcTabbedLists()
        {
            InitializeComponent();

            // At design time the control keeps the designer text, and the printing tree list is
            // not set up.
            if (Global.DesignTime)
                return;

            xtTbPgNew.Text = "other...";
            xtTbPgNew.Tooltip = "Show other lists";

            InitTreeListProperties(PrintingTreeList, true, UcTreeListView.TreeListView_Type.NOT_DEFINED, null);
        }


        private void UcTabbedLists_Load(object sender, System.EventArgs e)
        {
            // Subscribed in Load, not the constructor, so the designer never touches the global
            // table.
            ShopMgr.DB.GlobalDBaccess.gShoppingListTable.ColumnModified += gShoppingListTable_ColumnModified;
            ViewableListCollectionChanged += UcTabbedLists_ViewableListCollectionChanged;
        }


        private void InitNewTreeList_InTabPage(UcTreeListView pNewTreeList, XtraTabPage pNewPage, UcTreeListView.TreeListView_Type pListType)
        {
            pNewPage.SuspendLayout();
            this.SuspendLayout();

            pNewPage.Controls.Add(pNewTreeList);

            InitTreeListProperties(pNewTreeList, false, pListType, pNewPage);

            pNewPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// The printing tree list gets no event handlers and no node action manager. Only tab tree
        /// lists report edits, list changes and DB reloads.
        /// </summary>
        private void InitTreeListProperties(UcTreeListView pTreeList,
                                            bool pPrintingTreeList,
                                            UcTreeListView.TreeListView_Type pListType,
                                            Control pNewPage)
        {
            pTreeList.BeginUpdate();

            pTreeList.AllowMouseWheelScroll = false;
            pTreeList.Dock = System.Windows.Forms.DockStyle.None;
            pTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                     | System.Windows.Forms.AnchorStyles.Left)));
            pTreeList.FixedLineWidth = 2;
            pTreeList.FocusedNode = null;
            pTreeList.Location = new System.Drawing.Point(0, 0);
            pTreeList.Name = "UcTLVShoppingList";
            pTreeList.PpMnuIndicatorColumnContextMenu = null;
            pTreeList.PpMnuNodeContextMenu = null;
            pTreeList.PrintingTreeListView = false;

            // Without a page the fixed 415 height is used. Otherwise the tree list fills the
            // page's height. It is anchored top, bottom and left, so its 866 width does not follow
            // resizes.
            if (pNewPage == null)
                pTreeList.Size = new System.Drawing.Size(866, 415);
            else
                pTreeList.Size = new System.Drawing.Size(866, pNewPage.ClientSize.Height);


            pTreeList.TabIndex = 1;
            pTreeList.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.SHOPPING_ITEMS;
            pTreeList.TreeNodeColumnState = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT;

            pTreeList.UserMode = Global.AppUserMode.BASIC;


            if (pPrintingTreeList)
            {
                pTreeList.Active = true;
            }
            else
            {
                pTreeList.TripOrList_Type = pListType;

                pTreeList.TLVcellTextModified += pTreeList_TLVcellTextModified;
                pTreeList.ListChanged += pTreeList_ListChanged;

                pTreeList.DBsync_BeforeReload += pTreeList_DBsync_BeforeReload;
                pTreeList.DBsync_AfterReload += pTreeList_DBsync_AfterReload;

                var NewNodeActionManager = new NodeActionManager();
                pTreeList.TLV_UserNodeActionManagement.NodeActionManager = NewNodeActionManager;
            }

            pTreeList.EndUpdate();
        }


        public void PickListToShowInTab()
        {
            using (var EditForm = new FmCustomListEditor())
            {
                EditForm.ShowCompletedTrips = true;
                // Lists already open in a tab are not offered.
                EditForm.ListIDsToFilter = new List<int>(GetTotalViewableLists());

                var dr = EditForm.ShowDialog();

                if (dr == DialogResult.OK)
                    ShowList(EditForm.SelectedListID, true);
            }
        }


        /// <summary>
        /// Shows the specified list in a new tab.
        /// </summary>
        /// <param name="pNewListID">The new list ID.</param>
        /// <param name="pViewNewList">  if set to <c>true</c> [view new list].</param>
        public void ShowList(int pNewListID, bool pViewNewList)
        {
            try
            {
                UcTreeListView NewTreeListView = new UcTreeListView();

                XtraTabPage NewTabPage;
                
                var FirstLoadOfList = false;

                //--- Make sure list ID is valid before continuing

                if (GlobalDBaccess.gShoppingListTable.FindByListID(pNewListID) == null)
                    return;



                // The first list reuses the designer's default page instead of creating one. That
                // page is therefore always at index 0.
                if (mViewableTabbedLists.Count == 0)
                {
                    NewTabPage = xtTbPgDefaultViewedList;
                    FirstLoadOfList = true;
                }
                else
                {
                    NewTabPage = new XtraTabPage();
                    xtTbViewedLists.TabPages.Add(NewTabPage);

                    // Move puts the new page at the index the "other..." page held and pushes that
                    // page one step right, so "other..." always stays last. Tab page order then
                    // matches the order of mViewableTabbedLists, which TabPageMoved and
                    // GetTotalViewableLists rely on.
                    xtTbViewedLists.TabPages.Move(xtTbViewedLists.TabPages.IndexOf(xtTbPgNew), NewTabPage);
                }

                LifeMgrDataSet.ListRow FoundRow = GlobalDBaccess.gShoppingListTable.FindByListID(pNewListID);

                UcTreeListView.TreeListView_Type ListType;
                // A ListTypeID of 2 is treated as a trip. The same test appears in
                // ReloadTreeList_Data, the collection handler and the Deleted column handler, so
                // keep them in step.
                if (FoundRow.ListTypeID == 2)
                    ListType = UcTreeListView.TreeListView_Type.SHOPPING_TRIP;
                else
                    ListType = UcTreeListView.TreeListView_Type.SHOPPING_LIST;

                //--- Initialize the new Tabbed TreeListview

                InitNewTreeList_InTabPage(NewTreeListView, NewTabPage, ListType);


                //--- Setup new tree list objects

                var NewTabTreeList = new ViewedTabTreeList();
                NewTabTreeList.TreeList = NewTreeListView;
                NewTabTreeList.TabPage = NewTabPage;
                NewTabTreeList.ListID = pNewListID;

                mViewableTabbedLists.Add(NewTabTreeList);

                // Every tab's puppeteer picker must now exclude the newly added list ID.
                Filter_ViewableTabbedLists_FromOtherTabbedLists();


                //--- Load any user highlighting settings for this List view.

                Set_ViewedTreeList_HighlightingSettings(NewTreeListView);

                //--- Load any user treelist-view column settings.

                Load_TreeListView_ColumnSettings(NewTreeListView);


                //--- Load data

                BeginSuspendTabbedListChanged();

                if (pViewNewList || FirstLoadOfList)
                {
                    xtTbViewedLists.SelectedTabPage = NewTabPage;
                    mCurrentlyViewedTreeList = NewTreeListView;
                }

                ReloadTreeList_Data(NewTabTreeList);

                EndSuspendTabbedListChanged();


                Determine_ShowHideFirstPage_CloseButton();


                //--- If this is the default list being shown for the 1st time...

                if (FirstLoadOfList)
                {
                    NewTreeListView.Active = true;

                    xtTbViewedLists_SelectedPageChanged(this, new TabPageChangedEventArgs(null, NewTabPage));
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }


        /// <summary>
        /// Only the viewed tree list is reloaded now, and only if asked. The others are flagged and
        /// reload when next activated.
        /// </summary>
        public void TriggerAllTabbedTreeList_Reload(bool pReloadCurrentTreeList)
        {
            foreach (ViewedTabTreeList TabTreeList in mViewableTabbedLists)
            {
                if (TabTreeList.TreeList == mCurrentlyViewedTreeList)
                {
                    if (pReloadCurrentTreeList)
                        ReloadTreeList_Data(TabTreeList);
                }
                else
                    TabTreeList.TreeList.ReloadTreeListUponActive = true;
            }
        }
        /// <summary>
        /// Does nothing if the tree list is not one of the tabbed lists.
        /// </summary>
        public void ReloadTreeList_Data(UcTreeListView pTreeList)
        {
            mSearchingTabTreeList = pTreeList;

            var FoundViewedTabList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);

            if (FoundViewedTabList != null)
                ReloadTreeList_Data(FoundViewedTabList);
        }

        public void ReloadTreeList_Data(ViewedTabTreeList pTabTreeList)
        {
            try
            {
                pTabTreeList.TreeList.BeginUpdate();
                try
                {
                    pTabTreeList.TreeList.Clear();


                    LifeMgrDataSet.ListRow ListRow = GlobalDBaccess.gShoppingListTable.FindByListID(pTabTreeList.ListID);

                    DataRow shoppingListRow = ListRow;
                    if (shoppingListRow == null)
                    {
                        Log.LogError("Error! Couldn't load new treelist in new tab with list data because list DB record does not exist!");
                        return;
                    }

                    Global.TableType LoadType;
                    if (ListRow.ListTypeID == 2)
                        LoadType = Global.TableType.SHOPPINGTRIP;
                    else
                        LoadType = Global.TableType.SHOPPINGLIST;

                    //--- Call function to reload treelist will exactly how it looked last ---

                    pTabTreeList.TreeList.Add_TreeListView_RootNodeReload(shoppingListRow, LoadType, false, false);


                    // Only the root and its direct children are left expanded after a reload.
                    pTabTreeList.TreeList.CollapseAll();
                    pTabTreeList.TreeList.RootNodes[0].Expanded = true;
                }
                finally
                {
                    pTabTreeList.TreeList.EndUpdate();
                }
                // Focus is set after EndUpdate so it applies to the rebuilt nodes.
                pTabTreeList.TreeList.FocusedNode = pTabTreeList.TreeList.GetRootNode();
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        #endregion

        #region Control Events

        
        /// <summary>
        /// Handles the SelectedPageChanging event of the xtTbMnFrmViewedLists control.
        /// This event is created particularly to check if the "New Page" button is being shown.
        /// 
        /// When the user clicks the "New Page" button, this event will launch the window
        /// that brings up the editor to search for a list to show in this tab.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTab.TabPageChangingEventArgs"/> instance containing the event data.</param>
        private void xtTbMnFrmViewedLists_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            try
            {
                //--- If user clicked the "New Page" button, then search for a list to show in this tab...

                if (e.Page == xtTbPgNew)
                {
                    PickListToShowInTab();
                    // Cancelling keeps the "other..." page from ever becoming selected. The picker
                    // opens instead, and ShowList selects the new tab if one is added.
                    e.Cancel = true;
                    return;
                }
                

                
                // The newly selected tab is activated before the previous one is deactivated.
                // PrevPage can be null or match no entry, and then nothing is deactivated.
                mSearchingTabPage = e.Page;

                var NewlySelectedTabList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);

                //---- Does the user highlighting settings need to be reloaded from a user changing them via a User Form?

                if (NewlySelectedTabList.ReloadTreeListViewSettings)
                {
                    Set_ViewedTreeList_HighlightingSettings(NewlySelectedTabList.TreeList);
                    Load_TreeListView_ColumnSettings(NewlySelectedTabList.TreeList);
                    NewlySelectedTabList.ReloadTreeListViewSettings = false;
                }

                //--- Activate & show the list at the pressing of this tab...

                NewlySelectedTabList.TreeList.Active = true;

                mSearchingTabPage = e.PrevPage;

                var PrevSelectedTabList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);

                if (PrevSelectedTabList != null)
                    PrevSelectedTabList.TreeList.Active = false;
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        private void xtTbViewedLists_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                //--- Remember to unregister the old treelist being viewed ---

                if (mCurrentlyViewedTreeList != null)
                {
                    mCurrentlyViewedTreeList.ColumnChanged -= pTreeList_ColumnChanged;
                    mCurrentlyViewedTreeList.ColumnWidthChanged -= pTreeList_ColumnWidthChanged;
                    mCurrentlyViewedTreeList.TreeNodeColumnState_Changed -= pTreeList_TreeNodeColumnState_Changed;
                    mCurrentlyViewedTreeList.TLV_Highlight_ModeChanged -= pTreeList_TLV_Highlight_ModeChanged;
                }


                //--- Get the newly selected treelist ---

                mSearchingTabPage = e.Page;
                var SelectedTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);

                if (SelectedTreeList != null)
                    mCurrentlyViewedTreeList = SelectedTreeList.TreeList;
                else
                {
                    Log.LogError("Error! Could not find the viewed list in internal collection to link to in method 'xtTbViewedLists_SelectedPageChanged'!");
                    mCurrentlyViewedTreeList = null;
                }


                //--- Register events for the new treelist being viewed ---

                if (mCurrentlyViewedTreeList != null)
                {
                    mCurrentlyViewedTreeList.ColumnChanged += pTreeList_ColumnChanged;
                    mCurrentlyViewedTreeList.ColumnWidthChanged += pTreeList_ColumnWidthChanged;
                    mCurrentlyViewedTreeList.TreeNodeColumnState_Changed += pTreeList_TreeNodeColumnState_Changed;
                    mCurrentlyViewedTreeList.TLV_Highlight_ModeChanged += pTreeList_TLV_Highlight_ModeChanged;
                }

                Check_RaiseViewedTabbedListChanged();
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        private void Check_RaiseViewedTabbedListChanged()
        {
            // Suspended changes are only recorded and are raised once by
            // EndSuspendTabbedListChanged.
            if (mSuspendTabbedList.CanTargetRun())
                RaiseViewedTabbedListChanged();
            else
                mTabbedListChanged = true;
        }


        private void xtTbViewedLists_TabPageMoved(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                mSearchingTabPage = e.Page;

                // Keeps mViewableTabbedLists in the same order as the tab headers. Example:
                // dragging the tab at index 2 to index 0 removes the entry at 2 and inserts it at
                // 0.
                var MovedTabTreeList = mViewableTabbedLists.Find(delegate(ViewedTabTreeList pViewedTabTreeList)
                                                                 {
                                                                     if (mSearchingTabPage == pViewedTabTreeList.TabPage)
                                                                         return true;
                                                                     return false;
                                                                 });
                if (MovedTabTreeList != null)
                {
                    var TabListIndex = mViewableTabbedLists.IndexOf(MovedTabTreeList);
                    var TabPageIndex = xtTbViewedLists.TabPages.IndexOf(mSearchingTabPage);

                    if (TabListIndex != TabPageIndex)
                    {
                        // The Remove below raises CollectionChanged with a Remove action. Without
                        // this flag, the handler would run the trip completion check on a list
                        // that is only being reordered.
                        mSwappingTabPages = true;
                        mViewableTabbedLists.Remove(MovedTabTreeList);
                        mViewableTabbedLists.Insert(TabPageIndex, MovedTabTreeList);
                        mSwappingTabPages = false;
                    }
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }
        private void xtTbMnFrmViewedLists_CloseButtonClick(object sender, EventArgs e)
        {
            var PageButtonEventArgs = e as ClosePageButtonEventArgs;
            if (PageButtonEventArgs != null)
                mSearchingTabPage = PageButtonEventArgs.Page as XtraTabPage;

            ViewedTabTreeList SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);


            //--- Since this event can happen from both user choice and code adjustment, 
            //    we're implementing another "BeforeClosed()" event.
            //    The reason being before the tree list is finally closed, most events in the treelist class
            //    need be unregistered.  The "TabPageClosed()" event is ONLY for other GUI'S to be notified
            //    the list tree view is closing, then maybe they can check if they're referencing a DB record
            //    for the list in deconstructors.

            if (SearchedTabTreeList != null)
                RaiseBeforeTabPageClosed(SearchedTabTreeList.ListID, SearchedTabTreeList.TreeList);

            // When the selected tab is closed, selection moves one tab to the left, clamped at 0,
            // before the page is removed.
            if (xtTbViewedLists.TabPages.IndexOf(mSearchingTabPage) == xtTbViewedLists.SelectedTabPageIndex)
            {
                var NewSelectedPage = xtTbViewedLists.SelectedTabPageIndex - 1;
                xtTbViewedLists.SelectedTabPageIndex = ((NewSelectedPage < 0) ? 0 : NewSelectedPage);
            }

            if (PageButtonEventArgs != null)
                xtTbViewedLists.TabPages.Remove(PageButtonEventArgs.Page as XtraTabPage);

            if (SearchedTabTreeList != null)
            {
                // This Remove raises CollectionChanged, so a closing trip with no non-deleted
                // items gets marked deleted by ProcessTripCompletedState.
                mViewableTabbedLists.Remove(SearchedTabTreeList);

                RaiseTabPageClosed(SearchedTabTreeList.ListID, SearchedTabTreeList.TreeList);
                // The closed list's ID is no longer excluded from the other tabs' list pickers.
                Filter_ViewableTabbedLists_FromOtherTabbedLists();
            }
            else
            {
                Log.LogError("Error! User closed a Tabbed-TreeList page without an associated 'ViewedTabTreeList' object!");
                RaiseTabPageClosed(-1, null);
            }

            Determine_ShowHideFirstPage_CloseButton();
        }
        #endregion


        #region Custom events raised, and delegates

        //--- Events when tab page closes ---

        /// <summary>
        /// Occurs when the user closes a Tab Page containing a listview.
        /// </summary>
        public event TabPageClosedEventHandler TabPageClosed;
        public class ViewedListClosed : EventArgs
        {
            public UcTreeListView TabbedTreeList;
            public int ListID = -1;
        }

        public delegate void TabPageClosedEventHandler(object sender, ViewedListClosed e);

        private void RaiseTabPageClosed(int pListID, UcTreeListView pTabbedTreeList)
        {
            if (TabPageClosed != null)
            {
                var SendEvent = new ViewedListClosed();
                SendEvent.ListID = pListID;
                SendEvent.TabbedTreeList = pTabbedTreeList;

                TabPageClosed(this, SendEvent);
            }
        }


        //--- Events when tab page is performing close transaction ---

        /// <summary>
        /// This event occurs if you receive a "TabPageClosed()" event, but need to do 
        /// something to make sure the tabbed treelist being closed receives it's final update
        /// before you receive the "TabPageClosed()" event.  Mainly used for unregistering events
        /// on the tabbed treelist while it's actively closing.
        /// </summary>
        public event TabPageClosedEventHandler BeforeTabPageClosed;

        private void RaiseBeforeTabPageClosed(int pListID, UcTreeListView pTabbedTreeList)
        {
            if (BeforeTabPageClosed != null)
            {
                var SendEvent = new ViewedListClosed();
                SendEvent.ListID = pListID;
                SendEvent.TabbedTreeList = pTabbedTreeList;

                BeforeTabPageClosed(this, SendEvent);
            }
        }


        private void Determine_ShowHideFirstPage_CloseButton()
        {
            // The count includes the "other..." page, so more than 2 means at least two list tabs.
            // Example: default page plus "other..." gives 2, and the close button on page 0 is
            // hidden.
            if (xtTbViewedLists.TabPages.Count > 2)
            {
                //--- If we're showing more than 1 list tab page, every list tab
                //    gets a close button so the user can close any of them...

                foreach (XtraTabPage CurrentTabPage in xtTbViewedLists.TabPages)
                {
                    if (CurrentTabPage == xtTbPgNew)
                        continue;

                    CurrentTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                }
            }
            else
            {
                //--- Only the first tab (the default tree list tab) is left, so hide
                //    its close button to prevent the last list from being closed...

                xtTbViewedLists.TabPages[0].ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            }
        }
        #endregion

        #region External tool window to view list data

        //--- ListView data has changed, so update tool window ---
        public event EventHandler ViewedTabbedListChanged;

        private bool mTabbedListChanged;
        private readonly TargetSuspensionObject mSuspendTabbedList = new TargetSuspensionObject();

        private void RaiseViewedTabbedListChanged()
        {
            if (ViewedTabbedListChanged != null)
                ViewedTabbedListChanged(this, EventArgs.Empty);
        }

        public void BeginSuspendTabbedListChanged()
        {
            mSuspendTabbedList.PreventTargetRun();
        }

        public void EndSuspendTabbedListChanged()
        {
            mSuspendTabbedList.AllowTargetRun();

            // Raises only if CanTargetRun is true after this release and a change was recorded
            // while suspended.
            if (mSuspendTabbedList.CanTargetRun() && mTabbedListChanged)
            {
                mTabbedListChanged = false;
                RaiseViewedTabbedListChanged();
            }
        }

        #endregion

        #region NODE HIGHLIGHTING SETTINGS ---

        //--- Methods for reading/loading the user settings on "Node Level Highlighting" ---

        private bool mLoadingHighlightSettings;

        public void Set_ViewedTreeList_HighlightingSettings(UcTreeListView pTreeListView)
        {
            Set_ViewedTreeList_HighlightingSettings(pTreeListView, Settings.Default.MainForm_TreeList_Highlighting);
        }
        public void Set_ViewedTreeList_HighlightingSettings(UcTreeListView pTreeListView, Int32 pHighlightScheme)
        {
            if (pTreeListView == null)
                return;

            // Keeps pTreeList_TLV_Highlight_ModeChanged from flagging the other tabs when a stored
            // scheme is only being applied.
            mLoadingHighlightSettings = true;


            //--- Apply user settings to specified treeview ---

            switch (pHighlightScheme)
            {
                case 0:
                    pTreeListView.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.SHOPPING_ITEMS;
                    break;
                case 1:
                    pTreeListView.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE1;
                    break;
                case 2:
                    pTreeListView.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE2;
                    break;
                case 3:
                    pTreeListView.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.NO_HIGHLIGHTING;
                    break;
                default:
                    pTreeListView.TLV_Highlight_Mode = UcTreeListView.TreeNodeHighlighting_Options.SHOPPING_ITEMS;
                    break;
            }

            mLoadingHighlightSettings = false;
        }

        #endregion


        #region Tree List View Column Settings ---

        public bool LoadingColumnSettings
        {
            get { return mLoadingColumnSettings; }
        }
        private bool mLoadingColumnSettings;
        private bool mChangingTreeNodeColumnState;


        public void Load_TreeListView_ColumnSettings(UcTreeListView pTreeListView)
        {
            try
            {
                //======================================================
                //
                //   METHOD: Load Column Settings
                //
                //   This procedure loads the user settings for columns shown/hidden
                //   and the order of the columns and their widths.
                //
                //======================================================
                
                if (pTreeListView == null)
                    return;


                // Setting Visible, VisibleIndex and Width below fires ColumnChanged and
                // ColumnWidthChanged. This flag stops those handlers from saving a half-loaded
                // layout over the stored one.
                mLoadingColumnSettings = true;

                //--- Set to share/use the setting for columns shown
                //    that's saved in My.Settings BETWEEN sessions                

                var SharedXmlString = ShopMgr.Properties.Settings.Default.ListColumns_Shown;

                //--- Hide all columns in tree list view passed in

                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn TreeColumn in pTreeListView.Columns)
                {
                    TreeColumn.Visible = false;
                }

                //--- WE MUST SHOW THE "NODE COLUMN" always

                pTreeListView.tlcTreeNodeColumn.Visible = true;
                pTreeListView.tlcTreeNodeColumn.VisibleIndex = 0;



                // The setting holds "Name,VisibleIndex,Width" entries joined by ';', for example
                // "ListName,1,25;ListDate,2,60".
                var SortedXmlStrings = new List<string>(SharedXmlString.Split(';'));
                // Only the first empty entry is removed here. The Length checks in both loops skip
                // any others.
                SortedXmlStrings.Remove(string.Empty);
                // Entries are applied in ascending position so each VisibleIndex is set after
                // those before it.
                SortedXmlStrings.Sort(Sort_XmlColumns_Compare);


                //--- PLEASE NOTE!!!!!

                //Setting the column's width on INVISIBLE columns temporarily causes a BREAK between
                //the column width for visible columns.  So for safety and stability, load/save with
                //visible-ness in 1 loop, and the column-index sequence/position and width in another loop.

                foreach (var TreeColumnXmlInfo in SortedXmlStrings)
                {
                    if (TreeColumnXmlInfo.Length == 0)
                        continue;

                    //--- Break column "ListName,1" into it's own part

                    var ColumnInfo = TreeColumnXmlInfo.Split(new[] { ',' });


                    var ColumnName = ColumnInfo[0];
                    var TreeColumn = pTreeListView.Columns.ColumnByName(ColumnName);

                    //--- Don't show this hidden columns, which ShowingDeletedItems is bound to, so it
                    //    never shows in the user's treelist.

                    if (TreeColumn == pTreeListView.tlcPriceNotesColumn)
                        continue;

                    //--- Show the column

                    if (TreeColumn != null)
                        TreeColumn.Visible = true;
                }

                foreach (var TreeColumnXmlInfo in SortedXmlStrings)
                {
                    if (TreeColumnXmlInfo.Length == 0)
                        continue;

                    //--- Break column "ListName,1,25" into it's own part

                    var ColumnInfo = TreeColumnXmlInfo.Split(new[] { ',' });


                    var ColumnName = ColumnInfo[0];
                    var TreeColumn = pTreeListView.Columns.ColumnByName(ColumnName);

                    //--- Don't show this hidden column, which ShowingDeletedItems is bound to, so it
                    //    never shows in the user's treelist.

                    if (TreeColumn == pTreeListView.tlcPriceNotesColumn)
                        continue;

                    if (TreeColumn != null)
                    {
                        // An entry with fewer than three parts, or a position or width that is not
                        // an integer, throws here. The catch below logs it and the rest of the
                        // load is skipped.
                        TreeColumn.VisibleIndex = Int32.Parse(ColumnInfo[1]);
                        TreeColumn.Width = Int32.Parse(ColumnInfo[2]);
                    }
                }

                //--- Dates purchased and returned are ONLY EVER SHOWN in trips ---

                if (pTreeListView.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                    pTreeListView.tlcDatePurchasedReturnedColumn.Visible = true;
                else
                    pTreeListView.tlcDatePurchasedReturnedColumn.Visible = false;


                //--- Set the text shown in the "node" column type user preferences ---

                mChangingTreeNodeColumnState = true;
                // The guard flag stops pTreeList_TreeNodeColumnState_Changed and the column
                // handlers from saving while the stored state is being applied.
                pTreeListView.TreeNodeColumnState = (UcTreeListView.TreeNodeColumn_States)Settings.Default.MainForm_TreeNodeColumn_State;
                mChangingTreeNodeColumnState = false;


                mLoadingColumnSettings = false;
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }


        /// <summary>
        /// For sorting XML column positions before setting each "TreeList" column's VisibleIndex in order
        /// </summary>
        private static int Sort_XmlColumns_Compare(string x, string y)
        {
            var xList = x.Split(new[] { ',' });
            var yList = y.Split(new[] { ',' });

            // Compares the position field as case-sensitive text. Example: "ListName,1,25" sorts
            // before "ListDate,2,60" because "1" precedes "2".
            return string.Compare(xList[1], yList[1], false);
        }


        private void Save_UserViewableColumns_Settings(UcTreeListView pTreeListView)
        {
            try
            {
                //======================================================
                //
                //   METHOD: Save Column Settings
                //
                //   This procedure saves the user settings for columns shown/hidden
                //   and the order of the columns and their widths.
                //======================================================
                
                if (pTreeListView == null || mLoadingColumnSettings)
                    return;

                // The printing tree list never writes the shared column layout.
                if (pTreeListView.PrintingTreeListView)
                    return;

                
                var XmlString = string.Empty;

                //--- Set to share/use the setting for columns shown
                //    that's saved in My.Settings BETWEEN sessions
                //    (This structure looks like this:
                //    
                //    ListName,1,25;ListDate,2,60)
                //
                //    Meaning only visible columns are stored, each with its name, position and width.

                foreach (TreeListColumn TreeColumn in pTreeListView.Columns)
                {
                    //--- These columns are not saved in XML for Column settings ---

                    if (TreeColumn == pTreeListView.tlcItemChecked ||
                        TreeColumn == pTreeListView.tlcBlankColumn)
                        continue;
                    
                    if (TreeColumn.Visible)
                    {
                        if (XmlString == string.Empty)
                        {
                            XmlString = TreeColumn.Name + "," +
                                        TreeColumn.VisibleIndex.ToString() + "," +
                                        TreeColumn.Width.ToString();
                        }
                        else
                        {
                            XmlString += ";" +
                                         TreeColumn.Name + "," +
                                         TreeColumn.VisibleIndex.ToString() + "," +
                                         TreeColumn.Width.ToString();
                        }
                    }
                }

                // Written and saved on every qualifying column change, and shared by every tab
                // through FlagAllOtherTreeLists_NeedReloadSettings.
                ShopMgr.Properties.Settings.Default.ListColumns_Shown = XmlString;
                ShopMgr.Properties.Settings.Default.Save();
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        #endregion



        #region Tabbed ListView Database Data Synchronization ---

        /// <summary>
        /// Subscribers attach directly to the collection's CollectionChanged, so they see every Add
        /// and Remove, including the reorder in TabPageMoved.
        /// </summary>
        public event ViewedTabTreeLists.CollectionChangedEventHandler ViewableListCollectionChanged
        {
            add { mViewableTabbedLists.CollectionChanged += value; }
            remove { mViewableTabbedLists.CollectionChanged -= value; }
        }

        private void UcTabbedLists_ViewableListCollectionChanged(object sender, ViewedTabTreeLists.ListCollectionArgs e)
        {
            try
            {
                if (mSwappingTabPages)
                    return;

                // Remove checks only the list that left the collection. Refresh rechecks every
                // non-deleted trip in the table, whether or not it is shown in a tab.
                if (e.Action == CollectionChangeAction.Remove)
                {
                    LifeMgrDataSet.ListRow ListRow = GlobalDBaccess.gShoppingListTable.FindByListID(e.ChangedListID);

                    if (ListRow.ListTypeID == 2)
                        ProcessTripCompletedState(e.ChangedListID);
                }
                else if (e.Action == CollectionChangeAction.Refresh)
                {
                    //--- Refresh all lists in collection currently viewable. ---

                    LifeMgrDataSet.ListRow[] FoundTrips =
                        (LifeMgrDataSet.ListRow[])
                        GlobalDBaccess.gShoppingListTable.Select_NonDeleted("ListTypeID = '" + 2 + "'");

                    foreach (LifeMgrDataSet.ListRow dr in FoundTrips)
                        ProcessTripCompletedState(dr.ListID);
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        /// <summary>
        /// Only ever marks a trip deleted when it has no non-deleted items. A trip that has items
        /// again is never undeleted here.
        /// </summary>
        private static void ProcessTripCompletedState(int pClosingListID)
        {
            try
            {
                //============================================================
                //
                //    METHOD: Process Trip Complete
                //
                //    This method marks a trip as completed (deleted)
                //    when it has no items left.
                //
                //============================================================

                //--- Get items in current trip that are not deleted ---
                var FoundItems = GlobalDBaccess.gShoppingItemTable.Select("ShoppingTripID = '" + pClosingListID + "' AND Deleted = false");

                var isTripMarkedComplete = false;
                if (FoundItems.Length == 0)
                    isTripMarkedComplete = true;

                LifeMgrDataSet.ListRow foundRow = GlobalDBaccess.gShoppingListTable.FindByListID(pClosingListID);

                if (foundRow.Deleted != isTripMarkedComplete)
                {
                    if (isTripMarkedComplete)
                        GlobalDBaccess.gShoppingListTable.Delete_ShopMgrRecord_UpdateDB(foundRow);
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }


        /// <summary>
        /// If we find the user is deleting the currently viewed list (such as through
        /// the Organizer), we'll close the tab in the tabbed lists...
        /// </summary>
        private void gShoppingListTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
            try
            {
                if (e.Column != GlobalDBaccess.gShoppingListTable.DeletedColumn)
                    return;

                // Reacts only to Deleted being set to true. Clearing it does not reopen a tab.
                if ((bool)e.ProposedValue == false)
                    return;

                var currentRow = e.Row as LifeMgrDataSet.ListRow;
                // Only non-trip lists have their tab closed here. A trip being marked deleted, for
                // example by ProcessTripCompletedState, keeps its tab. The open-editor check in
                // CloseTabPage still applies.
                if (currentRow != null && currentRow.ListTypeID != 2)
                    CloseTabPage(currentRow.ListID, false);
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        public void CloseTabPage(int pListID, bool pIgnoreOpenEditor)
        {
            mSearchingListID = pListID;
            var TabListToRemove = mViewableTabbedLists.Find(FindViewedTabTreeList_ListIDMatch);

            if (TabListToRemove != null)
            {
                var ActuallyCloseTab = true;

                //--- If the tabbed tree list we're being asked to close is
                //    being viewed by the user, then THEN we must close the
                //    tab currently being viewed...

                if (mCurrentlyViewedTreeList.GetNodeDBID(mCurrentlyViewedTreeList.GetRootNode()) == TabListToRemove.ListID)
                {
                    //--- Remove this ASAP before any other actions happen...
                    //    MUST CANCEL OPERATION IF THERE'S AN OPEN TREE-NODE EDITOR!!

                    if (pIgnoreOpenEditor == false &&
                        mCurrentlyViewedTreeList.ActiveEditor != null &&
                        mCurrentlyViewedTreeList.ActiveEditor.GetType() == typeof(CustomListPopUpEditor))
                    {
                        return;
                    }

                    //--- If closing this list would leave NO open tabs in this window, leave
                    //    it open, but change it to the Weekly Stage list...
                    //
                    //    Otherwise, just close the tab and automatically make the one prior
                    //    be the one being viewed...

                    if (mViewableTabbedLists.Count == 1)
                    {
                        ActuallyCloseTab = false;
                        TabListToRemove.ListID = 1;      //--- ID 1 is the Weekly staging list ID---
                        ReloadTreeList_Data(TabListToRemove);
                    }
                    else
                    {
                        //--- If we're closing the selected page, this change is all thats needed ---

                        xtTbViewedLists.SelectedTabPageIndex = xtTbViewedLists.SelectedTabPageIndex - 1;
                    }
                }


                // This path removes the tab without raising BeforeTabPageClosed or TabPageClosed,
                // unlike the close button handler. The collection Remove still raises
                // CollectionChanged.
                if (ActuallyCloseTab)
                {
                    mViewableTabbedLists.Remove(TabListToRemove);
                    xtTbViewedLists.TabPages.Remove(TabListToRemove.TabPage);
                }
            }
        }

        #endregion



        #region - Keep track when a new list is loaded without going through the setup of a new tab --

        private void pTreeList_ListChanged(Object sender, NodeEventArgs e)
        {
            // Assumes every node Tag is a TreeList_NodeTag. Any other Tag makes the cast throw.
            var NodeTag = (TreeList_NodeTag)e.Node.Tag;

            // A new list or trip loaded into the same tree list, for example through the puppeteer
            // editor, takes over this tab. Its ID replaces the old one, and the picker filters are
            // rebuilt.
            if (NodeTag.TableType == Global.TableType.SHOPPINGLIST || NodeTag.TableType == Global.TableType.SHOPPINGTRIP)
            {
                mSearchingTabTreeList = sender as UcTreeListView;

                var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);

                if (SearchedTabTreeList != null)
                {
                    SearchedTabTreeList.ListID = NodeTag.ID;
                    Filter_ViewableTabbedLists_FromOtherTabbedLists();
                }
            }
        }
        #endregion



        #region - Keep track of visible nodes in other EXPANDED TREELIST (to save RAM) for different list views loaded per tab --

        private void pTreeList_DBsync_AfterReload(Object sender, EventArgs e)
        {
            // mVisibleNodeManager is assigned only through the VisibleNodeManager property and
            // must be set before any tree list reloads.
            mSearchingTabTreeList = sender as UcTreeListView;

            var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);

            if (SearchedTabTreeList != null)
                mVisibleNodeManager.ProcessCurrentList_RestoreVisibleNodes(SearchedTabTreeList.ListID, mSearchingTabTreeList);
        }

        /// <summary>
        /// Nodes visible before a DB reload are saved here and restored by
        /// pTreeList_DBsync_AfterReload for the same tree list.
        /// </summary>
        private void pTreeList_DBsync_BeforeReload(Object sender, EventArgs e)
        {
            mSearchingTabTreeList = sender as UcTreeListView;

            var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);

            if (SearchedTabTreeList != null)
                mVisibleNodeManager.ProcessCurrentList_SaveVisibleNodes(mSearchingTabTreeList);
        }

        public Lists_VisibleNodesManager VisibleNodeManager
        {
            get { return mVisibleNodeManager; }
            set { mVisibleNodeManager = value; }
        }
        #endregion



        #region - Event to adjust title of tab page when user changes root node on it --

        private void pTreeList_TLVcellTextModified(Object sender, TLVcellTextModifiedEventArgs e)
        {
            try
            {
                if (mCurrentlyViewedTreeList == null)
                    return;

                var CurrentTreeList = sender as UcTreeListView;

                if (CurrentTreeList != null && e.Node == CurrentTreeList.GetRootNode() && e.Column == CurrentTreeList.tlcTreeNodeColumn)
                {
                    mSearchingTabTreeList = CurrentTreeList;

                    var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);

                    if (SearchedTabTreeList != null)
                    {
                        var IsRecurringList = GlobalDBaccess.gShoppingListTable.FindByListID(SearchedTabTreeList.ListID).Recurring;

                        Change_TabPageText(IsRecurringList, e.Value.ToString(), SearchedTabTreeList);

                        if (IsRecurringList)
                        {
                            CurrentTreeList.tlcTreeNodeColumn.Caption = " -- Recurring List ---";
                        }
                        else
                            CurrentTreeList.tlcTreeNodeColumn.Caption = string.Empty;
                    }
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }

        private static void Change_TabPageText(Boolean isRecurringList, string pNewText, ViewedTabTreeList tabbedList)
        {
            // Pads short names to TABPAGEHEADER_MINIMUM_CHARWIDTH characters. Longer names are
            // left as they are. Example: "Milk" becomes "Milk" plus six spaces, and if recurring,
            // "(R)Milk" plus six spaces.
            var NewTabPageText = pNewText;
            
            NewTabPageText = NewTabPageText.PadRight(TABPAGEHEADER_MINIMUM_CHARWIDTH, ' ');

            if (isRecurringList)
                NewTabPageText = "(R)" + NewTabPageText;

            tabbedList.TabPage.Text = NewTabPageText;
        }
        #endregion



        #region - Events to autodetect and save the highlighting schema and column changes per user ---

        //--- Methods to alert the user settings that needs saving and reloading accordingly ---

        private void pTreeList_TLV_Highlight_ModeChanged(object sender, EventArgs e)
        {
            if (!mLoadingHighlightSettings)
                FlagAllOtherTreeLists_NeedReloadSettings();
        }

        private void pTreeList_ColumnWidthChanged(object sender, ColumnChangedEventArgs e)
        {
            // Saves the layout of the viewed tree list, not the sender. Changes made while the
            // node state or stored settings are being applied are not saved.
            if (!mCurrentlyViewedTreeList.ChangingTreeNodeState && !mChangingTreeNodeColumnState && !mLoadingColumnSettings)
            {
                Save_UserViewableColumns_Settings(mCurrentlyViewedTreeList);
                FlagAllOtherTreeLists_NeedReloadSettings();
            }
        }

        private void pTreeList_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            if (!mCurrentlyViewedTreeList.ChangingTreeNodeState && !mChangingTreeNodeColumnState && !mLoadingColumnSettings)
            {
                Save_UserViewableColumns_Settings(mCurrentlyViewedTreeList);
                FlagAllOtherTreeLists_NeedReloadSettings();
            }
        }

        private void pTreeList_TreeNodeColumnState_Changed(object sender, EventArgs e)
        {
            if (!mChangingTreeNodeColumnState && !mLoadingColumnSettings)
            {
                // Set while saving so column events raised by the save do not trigger another
                // save.
                mChangingTreeNodeColumnState = true;

                Save_UserViewableColumns_Settings(mCurrentlyViewedTreeList);
                FlagAllOtherTreeLists_NeedReloadSettings();

                mChangingTreeNodeColumnState = false;
            }
        }

        /// <summary>
        /// The viewed tree list already has the new settings, and every other tab reloads them on
        /// its next activation.
        /// </summary>
        private void FlagAllOtherTreeLists_NeedReloadSettings()
        {
            //--- When done, flag all other TreeLists so the next time the user tries to activate it, it
            //    will reload the user settings for users "Highlight schema" ---

            foreach (ViewedTabTreeList ViewedTabTreeList in mViewableTabbedLists)
            {
                if (ViewedTabTreeList.TreeList == mCurrentlyViewedTreeList)
                    continue;

                ViewedTabTreeList.ReloadTreeListViewSettings = true;
            }
        }
        #endregion


        #region External Retrieval routines ---

        /// <summary>
        /// For checking if the mouse pointer is over a TABPAGE HEADER.
        /// </summary>
        /// <returns>Will return FALSE if the mouse is directly over a TABPAGE ITSELF (and not a TABPAGE HEADER).</returns>
        public bool Check_TabPage_HeaderHit(Point pPoint)
        {
            //--- To locate a "HEADER TAB" instead of just the TAB PAGE ITSELF, we check the
            //    header bounds of each page in the tab control's view info...

            foreach (BaseTabPageViewInfo tabHeaderRectangle in xtTbViewedLists.ViewInfo.HeaderInfo.AllPages)
            {
                if (tabHeaderRectangle.Bounds.Contains(pPoint))
                    return true;
            }
            return false;
        }

        public Int32 Get_ListID_FromTabPage(XtraTabPage pTabPage)
        {
            mSearchingTabPage = pTabPage;
            var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);
            if (SearchedTabTreeList != null)
                return SearchedTabTreeList.ListID;
            return -1;
        }

        public string Get_ListName_FromTabPage(XtraTabPage pTabPage)
        {
            var FoundTabName = string.Empty;

            mSearchingTabPage = pTabPage;
            var SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TabMatch);

            //--- Recurring lists are shown with " (R) " in front of the name with 
            //    spaces after the name, so remove all of that and just return their
            //    list name by itself...

            if (SearchedTabTreeList != null)
            {
                // The name comes from the list row, not the tab text, so padding and the "(R)"
                // prefix never reach the caller. The result is empty if the tab or the row is not
                // found.
                LifeMgrDataSet.ListRow dr = GlobalDBaccess.gShoppingListTable.FindByListID(SearchedTabTreeList.ListID);
                if (dr != null)
                    FoundTabName = dr.ListName;
            }
            return FoundTabName;
        }


        public Boolean Check_ListOpenInTab(Int32 pListID)
        {
            var List_IDs = new List<int>(GetTotalViewableLists());
            return List_IDs.Contains(pListID);
        }

        /// <summary>
        /// IDs come back in tab order, and an ID appears once for each tab showing it.
        /// </summary>
        public Int32[] GetTotalViewableLists()
        {
            var iTotalLists = new Int32[mViewableTabbedLists.Count];

            for (var I = 0; I < mViewableTabbedLists.Count; I++)
                iTotalLists[I] = mViewableTabbedLists[I].ListID;

            return iTotalLists;
        }

        public Int32[] GetTotalViewableLists(Int32 pExludeListID)
        {
            var iTotalLists = new List<int>(mViewableTabbedLists.Count);

            for (var i = 0; i < mViewableTabbedLists.Count; i++)
            {
                if (mViewableTabbedLists[i].ListID != pExludeListID)
                    iTotalLists.Add(mViewableTabbedLists[i].ListID);
            }

            return iTotalLists.ToArray();
        }


        public ArrayList GetContextMenuControls()
        {
            var ArrayContextMenuControls = new ArrayList();
            ArrayContextMenuControls.Add(xtTbViewedLists);
            return ArrayContextMenuControls;
        }

        public XtraTabPageCollection GetTabPages()
        {
            return xtTbViewedLists.TabPages;
        }


        public Boolean Set_VisibleTabTreeList(Int32 pListID)
        {
            ViewedTabTreeList SearchedTabTreeList;

            //--- Check if the currently viewed tab contains this list ---

            if (mCurrentlyViewedTreeList != null)
            {
                mSearchingTabTreeList = mCurrentlyViewedTreeList;
                SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_TreeListMatch);
                if (SearchedTabTreeList.ListID == pListID)
                    return true;
            }

            //--- Search all tabs for this list ---

            mSearchingListID = pListID;
            SearchedTabTreeList = mViewableTabbedLists.Find(FindViewedTabTreeList_ListIDMatch);
            if (SearchedTabTreeList != null)
            {
                // Selecting the page runs the changing and changed handlers, which activate its
                // tree list and register its events.
                xtTbViewedLists.SelectedTabPage = SearchedTabTreeList.TabPage;
                return true;
            }

            return false;
        }
        #endregion



        #region Searching arguments for searching through ViewableTabTreeLists collection ---

        private bool FindViewedTabTreeList_TabMatch(ViewedTabTreeList pViewedTabTreeList)
        {
            if (mSearchingTabPage == pViewedTabTreeList.TabPage)
                return true;
            return false;
        }

        private bool FindViewedTabTreeList_TreeListMatch(ViewedTabTreeList pViewedTabTreeList)
        {
            if (mSearchingTabTreeList == pViewedTabTreeList.TreeList)
                return true;
            return false;
        }

        private bool FindViewedTabTreeList_ListIDMatch(ViewedTabTreeList pViewedTabTreeList)
        {
            if (mSearchingListID == pViewedTabTreeList.ListID)
                return true;
            return false;
        }

        private void Filter_ViewableTabbedLists_FromOtherTabbedLists()
        {
            //===================================================================
            //
            //    METHOD: Filter items to show specific to each tabbed list
            //
            //    Our intent here it so when the user puppeteers a list
            //    from one list to another, that we filter their viewable 
            //    list selections so they cannot puppeteer to the same list
            //    being viewed since this also causes instability...
            //    
            //    THIS IS NECESSARY SO THAT USERS CAN'T LOOP A LIST!!!
            //
            //===================================================================
            try
            {
                //--- For each tabbed list being viewed, the listbox in their 'List Puppeteer editor' ...
                //    we're filtering out the other tabbed lists being viewed...

                foreach (ViewedTabTreeList ViewedTabTreeList in mViewableTabbedLists)
                {
                    // Each tab's picker hides the IDs of all other open tabs but keeps its own.
                    // Example: with lists 5, 7 and 9 open, the picker in list 5's tab hides 7 and
                    // 9.
                    var ListOfListIDs = new List<int>(GetTotalViewableLists(ViewedTabTreeList.ListID));

                    // Filtering is paused so that clearing and re-adding filters is applied once
                    // rather than per change.
                    ViewedTabTreeList.TreeList.rpiCstmPupeList.BindingSource.Filter.BeginPauseFiltering();
                    ViewedTabTreeList.TreeList.rpiCstmPupeList.BindingSource.Filter.Clear_AllFilters();
                    ViewedTabTreeList.TreeList.rpiCstmPupeList.BindingSource.Filter.AddFilter_RemoveIDs(ListOfListIDs, -1);
                    ViewedTabTreeList.TreeList.rpiCstmPupeList.BindingSource.Filter.EndPauseFiltering();
                }
            }
            catch (Exception xcp)
            {
                ShopMgr.Log.LogException(xcp);
            }
        }
        #endregion
    }
}
