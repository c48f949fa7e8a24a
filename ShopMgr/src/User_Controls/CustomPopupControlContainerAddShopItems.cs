/*
 * Runs a ribbon bar button and its popup seller list for adding shopping items, and keeps one
 * remembered default seller for each open tabbed list. Once MainFormRef is set, it follows tab
 * switches and list reloads to track the viewed tree list. It keys an entry by the DB ID of that
 * tree's root node and seeds the entry with the first seller node in sorted order. Focus changes
 * in the tree move that default, and seller table edits or deletions relabel it or reset it to 0.
 * After each change the button hint shows the seller's name. Clicking the button adds items for
 * the default seller, while picking a seller in the popup adds items for the picked seller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using System.Drawing;
using DevExpress.XtraBars.ViewInfo;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using LifeMgrUtils;
using ShopMgr.DB;
using static ShopMgr.LifeMgrDataSet;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.LifeMgrDataSetTableAdapters;
using DevExpress.XtraTreeList;
using System.ComponentModel;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// Builds on CustomPopupControlContainerSimple and overrides its popup, selection and placement
    /// hooks to tie the popup to one bar button and the main form.
    /// </summary>
    public class CustomPopupControlContainerAddShopItems : CustomPopupControlContainerSimple
    {
        //2012-04-24: New: List of default sellers to save for each viewed tabbed list
        public class ViewedTabbedListSellerIDs
        {
            /// <summary>
            /// Starts at -1 until ListChanged_DetermineDefaultSeller copies the root node's DB ID
            /// into it; entries are looked up by this value.
            /// </summary>
            public int ListID = -1;
            /// <summary>
            /// Stays 1 when the list holds no seller nodes; the seller table handlers set it to 0
            /// once its seller is deleted.
            /// </summary>
            public int DefaultSellerID = 1;
        }

        #region Fields

        //Form & Tree Display related
        private BarButtonItem mOwnerBarButton = null;

        private MainForm mMainFormRef = null;
        private UcTreeListView mCurrentViewedTreeList = null;

        //Listing for the Popup List (displayed by custom popup control).
        private Cbs_DBinterface_Seller mDBinterface = new Cbs_DBinterface_Seller();

        //2012-04-24: New: List of default sellers to save for each viewed tabbed list
        private ViewedTabbedListSellerIDs mCurrentlyViewedTabbedList = null;

        /// <summary>
        /// Holds the list ID that Find_ViewedTabbedList_ListIDMatch compares against, because the
        /// List.Find predicate takes only the element; it must be assigned right before each Find
        /// call.
        /// </summary>
        private int mSearchingListID = -1;
        /// <summary>
        /// Holds one entry per list ID; an entry is dropped when its tab closes or when the list
        /// shown in the same tab changes.
        /// </summary>
        private List<ViewedTabbedListSellerIDs> mListSellerIDs = new List<ViewedTabbedListSellerIDs>();

        private System.ComponentModel.IContainer components;
        #endregion

        #region Properties
        //Parent Form & Tree Display related
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BarButtonItem OwnerBarButton
        {
            get 
            {
                return mOwnerBarButton;
            }
            set
            {
                // Assigning a non-null button subscribes its click, so pressing it adds items for
                // the currently remembered seller.
                mOwnerBarButton = value;
                if (mOwnerBarButton != null)
                {
                    mOwnerBarButton.ItemClick += new ItemClickEventHandler(mOwnerBarButton_ItemClick);
                }
            }
        }
        #endregion

        #region Constructors
        public CustomPopupControlContainerAddShopItems()
        {
            InitializeComponent();
            InitBindingSource();
        }

        /// <summary>
        /// Registering with the container lets the designer's container dispose this control along
        /// with its other components.
        /// </summary>
        public CustomPopupControlContainerAddShopItems(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            InitBindingSource();
        }
        #endregion

        #region Init Bindingsource
        private void InitBindingSource()
        {
            //the class for formatting integers as IDs into strings has its own binding source added to window even thou it exists here already

            if (!Global.DesignTime)
            {
                // Runs only at run time; it binds the popup list to seller data and hooks seller
                // table edits and deletions, which can relabel or reset the default seller.
                BindingSource = new Cbs_DxCustomPopupControl(Global.TableType.SELLER, this);

                BindingSource.Name = "AddShoppingItemBindingSource";
                BindingSource.Sort = "-1 ASC";

                // The DB interface shares this binding source, so Perform_DBsynchronization
                // refreshes the same list the popup shows.
                mDBinterface.BindingSource = (Cbs_DxCustomPopupControl)BindingSource;

                GlobalDBaccess.gSellerTable.ColumnModified += new LifeMgrDataSet.DataColumnModifiedEventHandler(gSellerTable_ColumnModified);
                GlobalDBaccess.gSellerTable.SellerRowDeleted += new LifeMgrDataSet.SellerRowChangeEventHandler(gSellerTable_SellerRowDeleted);
            }
        }
        #endregion

        #region Properties
        public MainForm MainFormRef
        {
            get { return mMainFormRef; }
            set
            {
                // Events are hooked only when the reference actually changes, so setting the same
                // form again adds no second subscription.
                if (mMainFormRef != value)
                {
                    mMainFormRef = value;

                    if (mMainFormRef != null)
                    {
                        mMainFormRef.ShoppingItemAdded += new MainForm.ShoppingItemAddedEventHandler(mMainFormParent_ShoppingItemAdded);

                        mMainFormRef.TabbedLists.ViewedTabbedListChanged += new EventHandler(TabbedLists_ViewedTabbedListChanged);
                        
                        //2012-04-24: New: When a tabbed list is closed, list manager will remove current associated seller from store under list ID
                        mMainFormRef.TabbedLists.TabPageClosed += new UcTabbedLists.TabPageClosedEventHandler(TabbedLists_TabPageClosed);
                        mMainFormRef.AfterViewedListChanged += new MainForm.ViewedListChangeEventHandler(mMainFormRef_AfterViewedListChanged);
                        
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public UcTreeListView CurrentViewedTreeList
        {
            get { return mCurrentViewedTreeList; }
            set 
            {
                // Leaving early keeps an unchanged view from being unhooked and hooked again.
                if (mCurrentViewedTreeList == value)
                {
                    return;
                }

                // Unhooking the old view stops reloads and focus changes in a list that is no
                // longer viewed from altering the default seller.
                if (mCurrentViewedTreeList != null)
                {
                    mCurrentViewedTreeList.AfterTreeList_DataLoad -= mTreeListView_AfterTreeList_DataLoad;
                    mCurrentViewedTreeList.FocusedNode_Manager.FocusedNodeChanged -= FocusedNode_Manager_FocusedNodeChanged;
                }

                mCurrentViewedTreeList = value;

                if (mCurrentViewedTreeList != null)
                {
                    mCurrentViewedTreeList.AfterTreeList_DataLoad += mTreeListView_AfterTreeList_DataLoad;
                    mCurrentViewedTreeList.FocusedNode_Manager.FocusedNodeChanged += FocusedNode_Manager_FocusedNodeChanged;
                }
            }
        }

        #endregion

        #region Event Population

        protected override void CustomPopUpContainer_Popup(object sender, EventArgs e)
        {
            // The seller list is reloaded from the database only when flagged, and before the base
            // class shows the popup.
            if (mDBinterface.ReloadBindingSource)
            {
                mDBinterface.Perform_DBsynchronization();
            }
            base.CustomPopUpContainer_Popup(sender, e);
        }

        /// <summary>
        /// For the current default seller, a new name only refreshes the hint; a Deleted flag
        /// turned true sets the default to 0 first. For example, with default 5 and seller 5 marked
        /// deleted, the default becomes 0 and the hint refresh then fails and is logged.
        /// </summary>
        private void gSellerTable_ColumnModified(object sender, DataColumnModifiedEventArgs e)
        {
            if (mCurrentlyViewedTabbedList == null)
            {
                return;
            }
            if (e.Column == GlobalDBaccess.gSellerTable.SellerNameColumn)
            {
                if ((int)e.Row.ItemArray[GlobalDBaccess.gSellerTable.SellerIDColumn.Ordinal] == mCurrentlyViewedTabbedList.DefaultSellerID)
                {
                    Set_AddShopItem_ButtonText();
                }
            }
            else if (e.Column == GlobalDBaccess.gSellerTable.DeletedColumn)
            {
                if ((int)e.Row.ItemArray[GlobalDBaccess.gSellerTable.SellerIDColumn.Ordinal] == mCurrentlyViewedTabbedList.DefaultSellerID)
                {
                    if ((bool)e.Row.ItemArray[GlobalDBaccess.gSellerTable.DeletedColumn.Ordinal])
                    {
                        mCurrentlyViewedTabbedList.DefaultSellerID = 0;

                        Set_AddShopItem_ButtonText();
                    }
                }
            }
        }


        /// <summary>
        /// Handles physical row deletion the same way as the Deleted flag, but only when the action
        /// is Delete and a list is being viewed.
        /// </summary>
        private void gSellerTable_SellerRowDeleted(object sender, LifeMgrDataSet.SellerRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Delete && mCurrentlyViewedTabbedList != null)
            {
                if (e.Row.SellerID == mCurrentlyViewedTabbedList.DefaultSellerID)
                {
                    mCurrentlyViewedTabbedList.DefaultSellerID = 0;

                    Set_AddShopItem_ButtonText(); 
                }
            }
        }

        /// <summary>
        /// Used as the List.Find predicate, it reads mSearchingListID instead of taking the
        /// searched ID as an argument.
        /// </summary>
        private bool Find_ViewedTabbedList_ListIDMatch(ViewedTabbedListSellerIDs pViewedTabbedList)
        {
            if (mSearchingListID == pViewedTabbedList.ListID)
            {
                return true;
            }
            return false;
        }

        private void TabbedLists_TabPageClosed(object sender, UcTabbedLists.ViewedListClosed e)
        {
            // The closed list's ID must be stored before Find so the predicate matches it.
            mSearchingListID = e.ListID;

            //remove list from viewed lists
            ViewedTabbedListSellerIDs vTabbedList = mListSellerIDs.Find(Find_ViewedTabbedList_ListIDMatch);

            if (vTabbedList != null)
            {
                mListSellerIDs.Remove(vTabbedList);
            }
        }

        private void mMainFormRef_AfterViewedListChanged(object sender, MainForm.ViewedListArgs e)
        {
            if (!e.TabbedListChanged)
            {
                // When the list changes within the same tab, the old entry is discarded so the
                // default is recomputed from the new list's sellers; Remove on a null entry just
                // returns false.
                mListSellerIDs.Remove(mCurrentlyViewedTabbedList);

                ListChanged_DetermineDefaultSeller();
            }
        }

        //2012-04-24: New: set up a "default seller" value for each viewed tabbed list
        private void mTreeListView_AfterTreeList_DataLoad(object sender, EventArgs e)
        {
            ListChanged_DetermineDefaultSeller();
        }

        private void TabbedLists_ViewedTabbedListChanged(object sender, EventArgs e)
        {
            // The view is swapped first, so the hooks and root node used below belong to the newly
            // shown tree list.
            CurrentViewedTreeList = mMainFormRef.TabbedLists.CurrentlyViewedTreeList;
            ListChanged_DetermineDefaultSeller();

        }

        /// <summary>
        /// Returns without change when there is no view or root node. An existing entry for the
        /// root's ID is reused as is, keeping a default chosen by focus. A new entry takes the
        /// first seller node sorted by SortSellerNodes, or keeps 1 if there are none, and is
        /// stored. Either way it becomes the current entry and the hint is refreshed.
        /// </summary>
        private void ListChanged_DetermineDefaultSeller()
        {
            if (mCurrentViewedTreeList == null)
            {
                return;
            }
            if (mCurrentViewedTreeList.GetRootNode() == null)
            {
                return;
            }

            int ListID = mCurrentViewedTreeList.GetNodeDBID(mCurrentViewedTreeList.GetRootNode());

            mSearchingListID = ListID;

            ViewedTabbedListSellerIDs vTabbedList = mListSellerIDs.Find(Find_ViewedTabbedList_ListIDMatch);

            if (vTabbedList == null)
            {
                vTabbedList = new ViewedTabbedListSellerIDs();
                vTabbedList.ListID = ListID;

                //find sellers inside list
                TreeListNode[] Nodes = mCurrentViewedTreeList.Find_TreeNodes(mCurrentViewedTreeList.GetRootNode(), -1, (int)Global.TableType.SELLER);

                if (Nodes.Length > 0)
                {
                    List<TreeListNode> SortedList = new List<TreeListNode>(Nodes);
                    SortedList.Sort(SortSellerNodes);

                    //pick first one
                    NodeTag NTag = (NodeTag)SortedList[0].Tag;
                    vTabbedList.DefaultSellerID = NTag.ID;
                }

                // Stored only on first sight of this list ID, so later calls reuse the entry
                // instead of reseeding it.
                mListSellerIDs.Add(vTabbedList);
            }

            mCurrentlyViewedTabbedList = vTabbedList;
            Set_AddShopItem_ButtonText();
        }

        /// <summary>
        /// Orders seller nodes by their display text in the tree node column using
        /// StringLogicalComparer.
        /// </summary>
        int SortSellerNodes(TreeListNode x, TreeListNode y)
        {
            //compare and return the result

            return StringLogicalComparer.Compare(x.GetDisplayText(mCurrentViewedTreeList.tlcTreeNodeColumn.AbsoluteIndex), y.GetDisplayText(mCurrentViewedTreeList.tlcTreeNodeColumn.AbsoluteIndex));            
        }

        #endregion

        #region Event Handling

        void mOwnerBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a current entry (no list viewed yet) the click does nothing.
            if (mCurrentlyViewedTabbedList == null)
            {
                return;
            }
            // Adds items under the stored default seller, which may still be the initial 1 or a 0
            // left by a deletion.
            mMainFormRef.AddNewShoppingItems(false, mCurrentlyViewedTabbedList.DefaultSellerID, null);
        }

        private void mMainFormParent_ShoppingItemAdded(object sender, MainForm.ShoppingItemAddedArgs e)
        {
        }

        private void FocusedNode_Manager_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // With no focused node, the current entry is reused or created, so a stored default
            // stays unchanged.
            if (e.Node == null)
            {
                ListChanged_DetermineDefaultSeller();
                return;
            }
            TreeList_NodeTag tag = (TreeList_NodeTag)e.Node.Tag;

            // A focused seller node becomes the default directly; any other node uses its
            // enclosing seller, and if it has none the stored default is kept.
            if (tag.TableType == Global.TableType.SELLER)
            {
                mCurrentlyViewedTabbedList.DefaultSellerID = tag.ID;
            }
            else
            {
                TreeListNode SellerParent = mCurrentViewedTreeList.GetParentSellerNode(e.Node);

                if (SellerParent != null)
                {
                    mCurrentlyViewedTabbedList.DefaultSellerID = ((TreeList_NodeTag)(SellerParent.Tag)).ID;
                }
                else
                {
                    ListChanged_DetermineDefaultSeller();
                }
            }

            Set_AddShopItem_ButtonText();
        }

        private void Set_AddShopItem_ButtonText()
        {
            // If the seller ID has no row, for example 0 after a deletion, reading SellerName
            // throws; the exception is logged and the hint keeps its old text.
            try
            {
                //set title to proper seller
                SellerDataTable tblSeller = GlobalDBaccess.gSellerTable;
                SellerRow tblRow = tblSeller.FindBySellerID(mCurrentlyViewedTabbedList.DefaultSellerID);
                string SellerName = tblRow.SellerName;

                string Title = "Add Item(s) to " + SellerName;
                mOwnerBarButton.Hint = Title;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        //2012-04-24: New: on selecting seller, changing default seller for that list
        protected override void Determine_OwnerEdit_SetEditValue(bool pClosePopup, bool pProcessingSelection)
        {
            // The base class runs first; when a selection is being processed, the seller at the
            // list's selected index gets new items directly, and DefaultSellerID is left unchanged
            // here.
            base.Determine_OwnerEdit_SetEditValue(pClosePopup, pProcessingSelection);

            if (pProcessingSelection)
            {
                //get id
                DBLstObject DBobject = (DBLstObject)BindingSource.Find(lstFiltered.SelectedIndex);

                if (DBobject != null)
                {
                    int SellerID = DBobject.ID;
                    mMainFormRef.AddNewShoppingItems(false, SellerID, null);
                }
            }
        }
        #endregion

        #region Extended Functions For This Control
        public override void ShowPopup(BarManager manager, Point p)
        {
            if (OwnerBarButton != null)
            {
                // Shifts the popup left by the width of the button's first link.
                p = new Point(p.X - OwnerBarButton.Links[0].Bounds.Width, p.Y);
            }

            base.ShowPopup(manager, p);
        }

        protected override LocationInfo CalcLocationInfo(Point p)
        {
            LocationInfo li = CalcInRibbonLocationInfo((Activator as BarItemLink).Bounds);
            return (li == null ? new LocationInfo(p) : li);
        }

        private LocationInfo CalcInRibbonLocationInfo(Rectangle linkBounds)
        {
            if (OwnerBarButton == null)
            {
                // Without a bar button or main form, the popup opens directly below the link, with
                // the link's top-left as the second point.
                return new LocationInfoSimple(new Point(linkBounds.X, linkBounds.Y + linkBounds.Height), linkBounds.Location);
            }
            if (this.mMainFormRef == null)
            {
                return new LocationInfoSimple(new Point(linkBounds.X, linkBounds.Y + linkBounds.Height), linkBounds.Location);
            }

            Point point = this.mMainFormRef.Location;

            // Offsets the link bounds by the main form location and by the first link's width. For
            // example, bounds (100,20,40,30), a link width of 40 and a form at (50,60) give
            // (110,110) below the link and (110,80) at its top.
            return new LocationInfoSimple(new Point(linkBounds.X - OwnerBarButton.Links[0].Bounds.Width + point.X, linkBounds.Y + linkBounds.Height + point.Y), new Point(linkBounds.X - OwnerBarButton.Links[0].Bounds.Width + point.X, linkBounds.Y + point.Y));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose rather than
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
