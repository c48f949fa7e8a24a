namespace ShopMgr
{
    using ShopMgr.Managers;
    using ShopMgr.Printing;
    using ShopMgr.Properties;
    using ShopMgr.User_Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Layout;
    using Kjs.AppLife.Update.Controller;
    using Timer = System.Threading.Timer;
    using DevExpress.LookAndFeel;
    using System.Media;

    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        private IContainer components;
        private UcProductInfo mUcProductInfoMainFormPane;
        private LabelControl lblPrintPortraitMargin;
        private ToolStripMenuItem toolStripMenuItem1;
        private UcCurrentNodeInfo mCurrentNodeInfo;
        private RibbonControl rbnCtrlMainForm;
        private RibbonPage rbnPgHome;
        private RibbonPageGroup rbnPgGrpCurrentList;
        private RibbonStatusBar rbnStsBrDBconnectionInfo;
        private RibbonPage rbnPgOther;
        private RibbonPageGroup rbnPgGrpFindAnywhere;
        private RibbonPageGroup rbnPgGrpSkins;
        private BarButtonItem brBtnItmExpandAll;
        private BarButtonItem brBtnItmCollapseAll;
        private RibbonPageGroup rbnPgGrpHighlightRows;
        private BarStaticItem brStcItemAppVersion;
        private BarButtonItem brBtnItmSaveLists;
        private BarAndDockingController brDkCtrlMainForm;
        private DockManager dkMngrMainForm;
        private DockPanel dkPnlProductInfo;
        private ControlContainer dockPanel1_Container;
        private RibbonPageGroup rbnPgGrpUserActions;
        private RibbonGalleryBarItem ribbonGalleryBarItem1;
        private RibbonGalleryBarItem rgBiSkins;
        private BarButtonItem brBtnItmHelp;
        private BarButtonItem brBtnItmAddShopItemsOther;
        private RibbonGalleryBarItem rgBiHighlightRows;
        private DevExpress.Utils.ImageCollection imageSmallCollection;
        private BarButtonItem brBtnItmPurchasedTripChecked;
        private BarButtonItem brBtnItmCancelGettingChecked;
        private BarButtonItem brBtnItmChangeSellerChecked;
        private Custom_Controls.CustomBarButtonItem brBtnItmCopyToOther;
        private BarButtonItem brBtnItmReturnToSellerChecked;
        private DevExpress.Utils.ImageCollection imageLargeCollection;
        private ApplicationMenu appMnMain;
        private BarButtonItem brBtnItmBackupDB;
        private PopupMenu ppMnHelp;
        private BarButtonItem brBtnItmExit;
        private PanelControl pnlCtrlMainForm;
        private BarButtonItem brBtnItmContactSupport;
        private BarButtonItem brBtnItmAboutShopMgr;
        private BarButtonItem brBtnItmHelpTopics;
        private PopupMenu ppMnShopListTLV;
        private PopupMenu ppMnSaveOptions;
        private BarButtonItem brBtnItmAutoSaveLists;
        private BarButtonItem brBtnItmSaveAs;
        private BarButtonItem brBtnItmPrintingOptions;
        private BarButtonItem brBtnOrganizeData;
        private BarButtonItem brBtnItmNew;
        private BarButtonItem brBtnItmSellerDeptAisle;
        private BarButtonItem brBtnItmPrintAddExtraLine;
        private PopupMenu ppMnNewDataType;
        private BarButtonItem brBtnItmNewAisle;
        private BarButtonItem brBtnItmNewList;
        private BarButtonItem brBtnItmNewBrandType;
        private BarButtonItem brBtnItmNewProduct;
        private BarButtonItem brBtnItmNewSeller;
        private BarButtonItem brBtnItmNewUnit;
        private DevExpress.LookAndFeel.DefaultLookAndFeel dftLkAndFlShopMgr;
        private User_Controls.CustomPopupControlContainerAddShopItems cstmAddShopItemsMainForm;
        private RibbonPageGroup rbnPgGrpCheckedItems;
        private Custom_Controls.CustomBarButtonItem brBtnItmMoveToOther;
        private BarButtonItem brBtnItmCancelGettingItem;
        private BarButtonItem brBtnItmChangeSellerItem;
        private BarButtonItem brBtnItmReturnToSellerItem;
        private BarButtonItem brBtnItmFindInCurrentList;
        private PopupMenu ppMnMoveItemsToListChecked;
        private BarButtonItem brBtnItmMoveCurrentItemToChecked;
        private BarButtonItem brBtnItmFindAnywhere;
        private PopupMenu ppMnFindAnywhere;
        private PopupMenu ppMnMainFormTLVcontext;
        private RibbonPageGroup rbnPgGrpNew;
        private BarButtonItem brBtnItmReturnItem;
        private BarButtonItem brBtnItmAddShoppingItemCtx;
        private BarButtonItem brBtnItmReturnedCtx;
        private BarButtonItem brBtnItmReturnedPurchasedElsewhereCtx;
        private BarButtonItem brBtnItmNotReturnedCtx;
        private BarButtonItem brBtnItmClearRevisionHighlightingCtx;
        private BarButtonItem brBtnItmDisableRevisionHighlightingCtx;
        private Custom_Controls.CustomBarButtonItem brBtnItmMoveToOtherCtx;
        private BarButtonItem brBtnItmCancelGettingItemCtx;
        private BarButtonItem brBtnItmChangeSellerItemCtx;
        private BarButtonItem brBtnItmReturnToSellerCtx;
        private PopupMenu dbChangeAlert;
        private User_Controls.CustomFindShopItemsCurrentList cstmFindShopItemsCurrentList;
        private RibbonPageGroup rbnPgGrpExpandCollapse;
        private BarButtonItem brBtnItmCollapseToAisles;
        private BarButtonItem brBtnItmCollapseToDepartments;
        private RibbonPageGroup rbnPgGrpTreeViewEditor;
        private LabelControl lblTreeViewSettings;
        private LabelControl lblEditTreeNodesDisplayed;
        private LabelControl lblAisleInTree;
        private BarSubItem barSubItemDiffToLast;
        private BarEditItem barEditItemSavingDBData;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar dbSaveProgressBar;
        private BarButtonGroup barButtonGroup2;
        private BarStaticItem barDBCommits;
        private BarStaticItem barDBDeletes;
        private BarStaticItem barDBAdds;
        private LabelControl lblShowHidePriceColumns;
        private LabelControl lblShowHideTagColumn;
        private LabelControl lblShowHideColumns;
        private BarButtonItem brBtnItmOrganizeItem;
        private BarStaticItem brStcItmFocusedNodeInfo;
        private DevExpress.XtraBars.BarButtonItem brBtnItmBackupNow;
        private BarButtonItem brBtnItmDiffToLastBackup;
        private LabelControl lblPrintMargin;
        private LabelControl lblCurrentNodeTitle;
        private BarButtonItem brBtnItmAddShopItems;
        private BarButtonItem brBtnItmPrintShowCheckBoxLeft;
        public User_Controls.UcTabbedLists TabbedLists;
        private BarButtonItem brBtnItmShowExistingList;
        private PopupMenu ppMnTabPages;
        private BarButtonItem brBtnItmCopyCurrentItemToChecked;
        private PopupMenu ppMnCopyItemsToListChecked;
        private PopupMenu ppMnTLVcontextMove;
        private PopupMenu ppMnTLVcontextCopy;
        private BarButtonItem brBtnItmTLVcontextCopy;
        private BarButtonItem brBtnItmTLVcontextMove;
        private Custom_Controls.CustomBarButtonItem brBtnItmCopyToOtherCtx;
        private BarButtonItem brBtnItmAssignAisleCtx;
        private BarButtonItem brBtnItmUndo;
        private PopupMenu ppMnUndo;
        private RibbonGalleryBarItem rgBiHistory;
        private BarButtonItem brBtnItmPrintAll;
        private BarButtonItem brBtnItmPrintChecked;
        private BarButtonItem brBtnItmShopItemHistory;
        private RibbonPageGroup rbnPgGrpShoppingItemHistory;
        private LabelControl lblShowHideNotesColumn;
        private LabelControl lblShowHideCouponColumn;
        private LabelControl lblShowHideUnitColumn;
        private LabelControl lblShowHideQtyColumn;
        private LabelControl lblDeptInTree;
        private BarButtonItem brBtnItmMoveToTripChecked;
        private Custom_Controls.CustomBarButtonItem brBtnItmOriginalLists;
        private Custom_Controls.CustomBarButtonItem brBtnItmOriginalListsCtx;
        private BarSubItem brSbItmTripMoveChecked;
        private BarSubItem brSbItmTripCopyChecked;
        private BarSubItem brSbItmTripCopyCtx;
        private BarSubItem brSbItmTripMoveCtx;
        private BarButtonItem brBtnItmDatePurchasedReturned;
        private BarButtonItem brBtnItmReturnedChecked;
        private BarButtonItem brBtnItmCancelReturningChecked;
        private BarButtonItem brBtnItmCancelReturningCtx;
        private BarButtonItem brBtnItmOpenTrip;
        private BarButtonItem brBtnItmMoveToNewTripCtx;
        private BarButtonItem brBtnItmUnPurchaseChecked;
        private BarButtonItem brBtnItmUnPurchaseCtx;
        private BarButtonItem brBtnItmEditAisleCtx;
        private BarButtonItem brBtnItmNewTrip;
        private BarButtonItem brBtnItmVideoTutorials;
        private BarButtonItem brBtnItmCheckForUpdates;
        private RibbonPageGroup rbnPgGrpTrip;
        private BarButtonItem brBtnItmPrintTripDropDown;
        private PopupMenu ppMnPrintTrip;
        private Custom_Controls.CustomBarButtonItem brBtnItmMoveToCompletedTrip;
        private Custom_Controls.CustomBarButtonItem brBtnItmMoveToNewTrip;
        private PopupMenu ppMnMoveToTrip;
        private BarButtonItem brBtnItmPurchasedToday;
        private BarButtonItem brBtnItmDatePurchasedReturnedList;
        private BarButtonItem brBtnItmPurchaseOptions;
        private PopupMenu ppMnPurchaseOptions;
        private BarButtonItem brBtnItmAddSellerToList;
        private BarButtonItem brBtnItmRemoveSellerFromList;
        private AutoHideContainer hideContainerRight;
        private BarCheckItem brChkItmRecurringList;
        private DropDownButton drpDnBtnViewListTabs;
        private PopupMenu ppMnViewTabbedLists;
        private BarButtonItem brBtnItmCreateNewList;
        private BarButtonItem brBtnItmDeleteList;
        private BarButtonItem brBtnItmCloseList;
        private LabelControl lblAlert;
        private BarButtonItem brBtnItmExportList;
        private BarButtonItem brBtnItmOpenCompletedTrip;
        private BarStaticItem barStaticItem1;
        #region Form variables.

        GalleryItem mClickedItem;
        int mClickedItemMultiNodeCycle = 0;
        private const int MAX_USERACTION_HISTORY_BUFFER = 30;

        private const int MAX_USERACTION_UNDO_BUFFER = 10;
        private const int NO_USERACTION_CLIPPING = 0;
        private const int HIGHLIGHT_SHOPITEMS_INDEX = 1;
        private const int HIGHLIGHT_DEPT1_INDEX = 2;
        private const int HIGHLIGHT_DEPT2_INDEX = 3;
        private const int HIGHLIGHT_NONE = 4;

        private List<LabelControl> SetNodesShownInTree_Labels;
        private Font setNodesShownInTree_Font = null;
        private Font setNodesShownInTree_FontNotSelected = null;


        private const int WM_QUERYENDSESSION = 0x11; // OS sends this when Logging off/shutting down

        private TreeListColumn[] HideableColumnOrder;
        private bool mCancelShowContextMenu = false;

        private PageSettings mPrintPageSettings;
        private int mPrintableWidth;
        private const int mSPECIAL_MOVECOPY_MENUITEM = -1;
        #endregion

        #region Form event handlers.

        private ViewedListChangeEventHandler mViewedListChangeHandler1;
        private ViewedListChangeEventHandler mViewedListChangeHandler2;
        private ShoppingItemAddedEventHandler mShoppingItemAddedHandler;

        #endregion Form event handlers.

        private readonly Lists_VisibleNodesManager mVisibleNodeManager;
        private ShopMgr.Managers.NodeActionManager TLV_NodeActionManager;


        private bool isShuttingDown;

        #region MainForm local variables
        private bool closeFormCalled;
        private bool mShopItem_QtyCell_Abort = false;

        /// <summary>
        /// Display a progress bar while fetching a large amount of Customer or Cart records from the database?
        /// This should work in normal operation, but that is difficult to test.
        /// </summary>
        private bool fetchingAllTables;

        // For Development and Debugging
        private int countDBCommits;

        private int countDBDeletes;
        private int countDBAdds; 
        #endregion MainForm local variables

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
