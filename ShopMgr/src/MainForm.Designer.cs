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
        private BarButtonItem brBtnItmGetNowChecked;
        private BarButtonItem brBtnItmGetNextChecked;
        private BarButtonItem brBtnItmGetLaterChecked;
        private BarButtonItem brBtnItmPurchasedAllItems;
        private BarButtonItem brBtnItmPurchasedItem;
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

        private ViewedListChangeEventHandler mAfterViewedListChanged;
        private ViewedListChangeEventHandler mBeforeViewedListChanged;
        private ShoppingItemAddedEventHandler mShoppingItemAdded;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbnCtrlMainForm = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMnMain = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.brBtnItmAddShopItems = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAddShopItemsOther = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmFindInCurrentList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPurchaseOptions = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPurchasedToday = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDatePurchasedReturnedList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmUnPurchaseChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCancelGettingChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmChangeSellerChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnToSellerChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnedChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCancelReturningChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmMoveCurrentItemToChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCopyCurrentItemToChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDatePurchasedReturned = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmGetNowChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmGetNextChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmGetLaterChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmOriginalLists = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmMoveToOther = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmCopyToOther = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brSbItmTripMoveChecked = new DevExpress.XtraBars.BarSubItem();
            this.brSbItmTripCopyChecked = new DevExpress.XtraBars.BarSubItem();
            this.brBtnItmOpenTrip = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmMoveToTripChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmMoveToNewTrip = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmMoveToCompletedTrip = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmPurchasedTripChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintTripDropDown = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintAll = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintChecked = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintingOptions = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintAddExtraLine = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPrintShowCheckBoxLeft = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNew = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewTrip = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewSeller = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewAisle = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewProduct = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewBrandType = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNewUnit = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnOrganizeData = new DevExpress.XtraBars.BarButtonItem();
            this.rgBiHistory = new DevExpress.XtraBars.Ribbon.RibbonGalleryBarItem();
            this.brBtnItmUndo = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmShopItemHistory = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCollapseToAisles = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCollapseToDepartments = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmSellerDeptAisle = new DevExpress.XtraBars.BarButtonItem();
            this.brChkItmRecurringList = new DevExpress.XtraBars.BarCheckItem();
            this.brBtnItmAddSellerToList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmRemoveSellerFromList = new DevExpress.XtraBars.BarButtonItem();
            this.rgBiHighlightRows = new DevExpress.XtraBars.Ribbon.RibbonGalleryBarItem();
            this.rgBiSkins = new DevExpress.XtraBars.Ribbon.RibbonGalleryBarItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.Ribbon.RibbonGalleryBarItem();
            this.brBtnItmFindAnywhere = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmSaveLists = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAutoSaveLists = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmExportList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmBackupDB = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemDiffToLast = new DevExpress.XtraBars.BarSubItem();
            this.brBtnItmBackupNow = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDiffToLastBackup = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmHelp = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmHelpTopics = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmVideoTutorials = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmContactSupport = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCheckForUpdates = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAboutShopMgr = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmExit = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmShowExistingList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCreateNewList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmOpenCompletedTrip = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCloseList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDeleteList = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAddShoppingItemCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPurchasedItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPurchasedAllItems = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmUnPurchaseCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCancelGettingItemCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCancelGettingItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmChangeSellerItemCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmChangeSellerItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnToSellerCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnToSellerItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnedCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmReturnedPurchasedElsewhereCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNotReturnedCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCancelReturningCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmTLVcontextMove = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmTLVcontextCopy = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmOriginalListsCtx = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmMoveToOtherCtx = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brBtnItmCopyToOtherCtx = new ShopMgr.Custom_Controls.CustomBarButtonItem();
            this.brSbItmTripMoveCtx = new DevExpress.XtraBars.BarSubItem();
            this.brSbItmTripCopyCtx = new DevExpress.XtraBars.BarSubItem();
            this.brBtnItmMoveToNewTripCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAssignAisleCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmEditAisleCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmOrganizeItem = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmClearRevisionHighlightingCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDisableRevisionHighlightingCtx = new DevExpress.XtraBars.BarButtonItem();
            this.brStcItemAppVersion = new DevExpress.XtraBars.BarStaticItem();
            this.brStcItmFocusedNodeInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDBCommits = new DevExpress.XtraBars.BarStaticItem();
            this.barDBDeletes = new DevExpress.XtraBars.BarStaticItem();
            this.barDBAdds = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemSavingDBData = new DevExpress.XtraBars.BarEditItem();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.imageSmallCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.imageLargeCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.dbSaveProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.rbnPgHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgOther = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbnPgGrpCurrentList = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpCheckedItems = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpTrip = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpUserActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpShoppingItemHistory = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpExpandCollapse = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpTreeViewEditor = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpHighlightRows = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpSkins = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnPgGrpFindAnywhere = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbnStsBrDBconnectionInfo = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ppMnSaveOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnHelp = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnNewDataType = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnPurchaseOptions = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnPrintTrip = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnMoveItemsToListChecked = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnCopyItemsToListChecked = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnMoveToTrip = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnTLVcontextMove = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnTLVcontextCopy = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnMainFormTLVcontext = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnShopListTLV = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dbChangeAlert = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnTabPages = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnViewTabbedLists = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnUndo = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ppMnFindAnywhere = new DevExpress.XtraBars.PopupMenu(this.components);
            this.brDkCtrlMainForm = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.dkMngrMainForm = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dkPnlProductInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mUcProductInfoMainFormPane = new ShopMgr.User_Controls.UcProductInfo();
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dftLkAndFlShopMgr = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.pnlCtrlMainForm = new DevExpress.XtraEditors.PanelControl();
            this.lblCurrentNodeTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblTreeViewSettings = new DevExpress.XtraEditors.LabelControl();
            this.lblDeptInTree = new DevExpress.XtraEditors.LabelControl();
            this.lblAisleInTree = new DevExpress.XtraEditors.LabelControl();
            this.lblEditTreeNodesDisplayed = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideColumns = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHidePriceColumns = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideTagColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideQtyColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideUnitColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideCouponColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblShowHideNotesColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblAlert = new DevExpress.XtraEditors.LabelControl();
            this.lblPrintPortraitMargin = new DevExpress.XtraEditors.LabelControl();
            this.lblPrintMargin = new DevExpress.XtraEditors.LabelControl();
            this.mCurrentNodeInfo = new ShopMgr.User_Controls.UcCurrentNodeInfo();
            this.drpDnBtnViewListTabs = new DevExpress.XtraEditors.DropDownButton();
            this.TabbedLists = new ShopMgr.User_Controls.UcTabbedLists();
            this.cstmAddShopItemsMainForm = new ShopMgr.User_Controls.CustomPopupControlContainerAddShopItems();
            this.cstmFindShopItemsCurrentList = new ShopMgr.User_Controls.CustomFindShopItemsCurrentList();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.rbnCtrlMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMnMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSmallCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLargeCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbSaveProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnSaveOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnNewDataType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnPurchaseOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnPrintTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMoveItemsToListChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnCopyItemsToListChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMoveToTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTLVcontextMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTLVcontextCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMainFormTLVcontext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnShopListTLV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbChangeAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTabPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnViewTabbedLists)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnFindAnywhere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brDkCtrlMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dkMngrMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrlMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstmAddShopItemsMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstmFindShopItemsCurrentList)).BeginInit();
            this.dkPnlProductInfo.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.pnlCtrlMainForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbnCtrlMainForm
            // 
            this.rbnCtrlMainForm.ApplicationButtonDropDownControl = this.appMnMain;
            this.rbnCtrlMainForm.Images = this.imageSmallCollection;
            this.rbnCtrlMainForm.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.brBtnItmAddShopItems,
            this.brBtnItmAddShopItemsOther,
            this.brBtnItmFindInCurrentList,
            this.brBtnItmReturnItem,
            this.brBtnItmPurchaseOptions,
            this.brBtnItmPurchasedToday,
            this.brBtnItmDatePurchasedReturnedList,
            this.brBtnItmUnPurchaseChecked,
            this.brBtnItmCancelGettingChecked,
            this.brBtnItmChangeSellerChecked,
            this.brBtnItmReturnToSellerChecked,
            this.brBtnItmReturnedChecked,
            this.brBtnItmCancelReturningChecked,
            this.brBtnItmMoveCurrentItemToChecked,
            this.brBtnItmCopyCurrentItemToChecked,
            this.brBtnItmDatePurchasedReturned,
            this.brBtnItmGetNowChecked,
            this.brBtnItmGetNextChecked,
            this.brBtnItmGetLaterChecked,
            this.brBtnItmOriginalLists,
            this.brBtnItmMoveToOther,
            this.brBtnItmCopyToOther,
            this.brSbItmTripMoveChecked,
            this.brSbItmTripCopyChecked,
            this.brBtnItmOpenTrip,
            this.brBtnItmMoveToTripChecked,
            this.brBtnItmMoveToNewTrip,
            this.brBtnItmMoveToCompletedTrip,
            this.brBtnItmPurchasedTripChecked,
            this.brBtnItmPrintTripDropDown,
            this.brBtnItmPrintAll,
            this.brBtnItmPrintChecked,
            this.brBtnItmPrintingOptions,
            this.brBtnItmPrintAddExtraLine,
            this.brBtnItmPrintShowCheckBoxLeft,
            this.brBtnItmNew,
            this.brBtnItmNewList,
            this.brBtnItmNewTrip,
            this.brBtnItmNewSeller,
            this.brBtnItmNewAisle,
            this.brBtnItmNewProduct,
            this.brBtnItmNewBrandType,
            this.brBtnItmNewUnit,
            this.brBtnOrganizeData,
            this.rgBiHistory,
            this.brBtnItmUndo,
            this.brBtnItmShopItemHistory,
            this.brBtnItmExpandAll,
            this.brBtnItmCollapseAll,
            this.brBtnItmCollapseToAisles,
            this.brBtnItmCollapseToDepartments,
            this.brBtnItmSellerDeptAisle,
            this.brChkItmRecurringList,
            this.brBtnItmAddSellerToList,
            this.brBtnItmRemoveSellerFromList,
            this.rgBiHighlightRows,
            this.rgBiSkins,
            this.ribbonGalleryBarItem1,
            this.brBtnItmFindAnywhere,
            this.brBtnItmSaveLists,
            this.brBtnItmSaveAs,
            this.brBtnItmAutoSaveLists,
            this.brBtnItmExportList,
            this.brBtnItmBackupDB,
            this.barSubItemDiffToLast,
            this.brBtnItmBackupNow,
            this.brBtnItmDiffToLastBackup,
            this.brBtnItmHelp,
            this.brBtnItmHelpTopics,
            this.brBtnItmVideoTutorials,
            this.brBtnItmContactSupport,
            this.brBtnItmCheckForUpdates,
            this.brBtnItmAboutShopMgr,
            this.brBtnItmExit,
            this.brBtnItmShowExistingList,
            this.brBtnItmCreateNewList,
            this.brBtnItmOpenCompletedTrip,
            this.brBtnItmCloseList,
            this.brBtnItmDeleteList,
            this.brBtnItmAddShoppingItemCtx,
            this.brBtnItmPurchasedItem,
            this.brBtnItmPurchasedAllItems,
            this.brBtnItmUnPurchaseCtx,
            this.brBtnItmCancelGettingItemCtx,
            this.brBtnItmCancelGettingItem,
            this.brBtnItmChangeSellerItemCtx,
            this.brBtnItmChangeSellerItem,
            this.brBtnItmReturnToSellerCtx,
            this.brBtnItmReturnToSellerItem,
            this.brBtnItmReturnedCtx,
            this.brBtnItmReturnedPurchasedElsewhereCtx,
            this.brBtnItmNotReturnedCtx,
            this.brBtnItmCancelReturningCtx,
            this.brBtnItmTLVcontextMove,
            this.brBtnItmTLVcontextCopy,
            this.brBtnItmOriginalListsCtx,
            this.brBtnItmMoveToOtherCtx,
            this.brBtnItmCopyToOtherCtx,
            this.brSbItmTripMoveCtx,
            this.brSbItmTripCopyCtx,
            this.brBtnItmMoveToNewTripCtx,
            this.brBtnItmAssignAisleCtx,
            this.brBtnItmEditAisleCtx,
            this.brBtnItmOrganizeItem,
            this.brBtnItmClearRevisionHighlightingCtx,
            this.brBtnItmDisableRevisionHighlightingCtx,
            this.brStcItemAppVersion,
            this.brStcItmFocusedNodeInfo,
            this.barStaticItem1,
            this.barDBCommits,
            this.barDBDeletes,
            this.barDBAdds,
            this.barEditItemSavingDBData,
            this.barButtonGroup2});
            this.rbnCtrlMainForm.LargeImages = this.imageLargeCollection;
            this.rbnCtrlMainForm.Location = new System.Drawing.Point(0, 0);
            this.rbnCtrlMainForm.MaxItemId = 114;
            this.rbnCtrlMainForm.Name = "rbnCtrlMainForm";
            this.rbnCtrlMainForm.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbnPgHome,
            this.rbnPgOther});
            this.rbnCtrlMainForm.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.dbSaveProgressBar});
            this.rbnCtrlMainForm.Size = new System.Drawing.Size(1016, 143);
            this.rbnCtrlMainForm.StatusBar = this.rbnStsBrDBconnectionInfo;
            this.rbnCtrlMainForm.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.rbnCtrlMainForm_ShowCustomizationMenu);
            this.rbnCtrlMainForm.Paint += new System.Windows.Forms.PaintEventHandler(this.rbnCtrlMainForm_Paint);
            this.rbnCtrlMainForm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.rbnCtrlMainForm_MouseMove);
            // 
            // appMnMain
            // 
            this.appMnMain.ItemLinks.Add(this.brBtnItmSaveLists);
            this.appMnMain.ItemLinks.Add(this.brBtnItmExportList);
            this.appMnMain.ItemLinks.Add(this.brBtnItmBackupDB, true);
            this.appMnMain.ItemLinks.Add(this.brBtnItmBackupNow);
            this.appMnMain.ItemLinks.Add(this.brBtnItmDiffToLastBackup);
            this.appMnMain.ItemLinks.Add(this.barSubItemDiffToLast);
            this.appMnMain.ItemLinks.Add(this.brBtnItmHelp, true);
            this.appMnMain.ItemLinks.Add(this.brBtnItmExit, true);
            this.appMnMain.Name = "appMnMain";
            this.appMnMain.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnSaveOptions
            // 
            this.ppMnSaveOptions.ItemLinks.Add(this.brBtnItmSaveAs);
            this.ppMnSaveOptions.ItemLinks.Add(this.brBtnItmAutoSaveLists);
            this.ppMnSaveOptions.ItemLinks.Add(this.brBtnItmExportList);
            this.ppMnSaveOptions.Name = "ppMnSaveOptions";
            this.ppMnSaveOptions.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnHelp
            // 
            this.ppMnHelp.ItemLinks.Add(this.brBtnItmHelpTopics);
            this.ppMnHelp.ItemLinks.Add(this.brBtnItmVideoTutorials);
            this.ppMnHelp.ItemLinks.Add(this.brBtnItmContactSupport, true);
            this.ppMnHelp.ItemLinks.Add(this.brBtnItmCheckForUpdates);
            this.ppMnHelp.ItemLinks.Add(this.brBtnItmAboutShopMgr, true);
            this.ppMnHelp.Name = "ppMnHelp";
            this.ppMnHelp.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnNewDataType
            // 
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewList);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewTrip);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewSeller, true);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewAisle);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewProduct, true);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewBrandType);
            this.ppMnNewDataType.ItemLinks.Add(this.brBtnItmNewUnit);
            this.ppMnNewDataType.Name = "ppMnNewDataType";
            this.ppMnNewDataType.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnPurchaseOptions
            // 
            this.ppMnPurchaseOptions.ItemLinks.Add(this.brBtnItmPurchasedToday);
            this.ppMnPurchaseOptions.ItemLinks.Add(this.brBtnItmDatePurchasedReturnedList);
            this.ppMnPurchaseOptions.Name = "ppMnPurchaseOptions";
            this.ppMnPurchaseOptions.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnPrintTrip
            // 
            this.ppMnPrintTrip.ItemLinks.Add(this.brBtnItmPrintAll);
            this.ppMnPrintTrip.ItemLinks.Add(this.brBtnItmPrintChecked);
            this.ppMnPrintTrip.ItemLinks.Add(this.brBtnItmPrintingOptions, true);
            this.ppMnPrintTrip.ItemLinks.Add(this.brBtnItmPrintAddExtraLine);
            this.ppMnPrintTrip.ItemLinks.Add(this.brBtnItmPrintShowCheckBoxLeft);
            this.ppMnPrintTrip.Name = "ppMnPrintTrip";
            this.ppMnPrintTrip.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnMoveItemsToListChecked
            // 
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brSbItmTripMoveChecked);
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brBtnItmGetNowChecked, true);
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brBtnItmGetNextChecked);
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brBtnItmGetLaterChecked);
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brBtnItmOriginalLists, true);
            this.ppMnMoveItemsToListChecked.ItemLinks.Add(this.brBtnItmMoveToOther);
            this.ppMnMoveItemsToListChecked.Name = "ppMnMoveItemsToListChecked";
            this.ppMnMoveItemsToListChecked.Ribbon = this.rbnCtrlMainForm;
            this.ppMnMoveItemsToListChecked.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnMoveItemsToListChecked_BeforePopup);
            // 
            // ppMnCopyItemsToListChecked
            // 
            this.ppMnCopyItemsToListChecked.ItemLinks.Add(this.brBtnItmGetNowChecked);
            this.ppMnCopyItemsToListChecked.ItemLinks.Add(this.brBtnItmGetNextChecked);
            this.ppMnCopyItemsToListChecked.ItemLinks.Add(this.brBtnItmGetLaterChecked);
            this.ppMnCopyItemsToListChecked.ItemLinks.Add(this.brSbItmTripCopyChecked, true);
            this.ppMnCopyItemsToListChecked.ItemLinks.Add(this.brBtnItmCopyToOther);
            this.ppMnCopyItemsToListChecked.Name = "ppMnCopyItemsToListChecked";
            this.ppMnCopyItemsToListChecked.Ribbon = this.rbnCtrlMainForm;
            this.ppMnCopyItemsToListChecked.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnCopyItemsToListChecked_BeforePopup);
            // 
            // ppMnMoveToTrip
            // 
            this.ppMnMoveToTrip.ItemLinks.Add(this.brBtnItmMoveToNewTrip, true);
            this.ppMnMoveToTrip.ItemLinks.Add(this.brBtnItmMoveToCompletedTrip);
            this.ppMnMoveToTrip.Name = "ppMnMoveToTrip";
            this.ppMnMoveToTrip.Ribbon = this.rbnCtrlMainForm;
            this.ppMnMoveToTrip.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnMoveToTrip_BeforePopup);
            // 
            // ppMnTLVcontextMove
            // 
            this.ppMnTLVcontextMove.ItemLinks.Add(this.brSbItmTripMoveCtx);
            this.ppMnTLVcontextMove.ItemLinks.Add(this.brBtnItmOriginalListsCtx, true);
            this.ppMnTLVcontextMove.ItemLinks.Add(this.brBtnItmMoveToOtherCtx);
            this.ppMnTLVcontextMove.Name = "ppMnTLVcontextMove";
            this.ppMnTLVcontextMove.Ribbon = this.rbnCtrlMainForm;
            this.ppMnTLVcontextMove.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnTLVcontextMove_BeforePopup);
            // 
            // ppMnTLVcontextCopy
            // 
            this.ppMnTLVcontextCopy.ItemLinks.Add(this.brSbItmTripCopyCtx);
            this.ppMnTLVcontextCopy.ItemLinks.Add(this.brBtnItmCopyToOtherCtx);
            this.ppMnTLVcontextCopy.Name = "ppMnTLVcontextCopy";
            this.ppMnTLVcontextCopy.Ribbon = this.rbnCtrlMainForm;
            this.ppMnTLVcontextCopy.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnTLVcontextCopy_BeforePopup);
            // 
            // ppMnMainFormTLVcontext
            // 
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmAddShoppingItemCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmPurchasedItem, true);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmPurchasedAllItems);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmUnPurchaseCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmCancelGettingItemCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmChangeSellerItemCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmReturnToSellerCtx, true);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmReturnedCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmReturnedPurchasedElsewhereCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmNotReturnedCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmCancelReturningCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmTLVcontextMove, true);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmTLVcontextCopy);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmMoveToNewTripCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmAssignAisleCtx, true);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmEditAisleCtx);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmOrganizeItem);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmShopItemHistory);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmClearRevisionHighlightingCtx, true);
            this.ppMnMainFormTLVcontext.ItemLinks.Add(this.brBtnItmDisableRevisionHighlightingCtx);
            this.ppMnMainFormTLVcontext.Name = "ppMnMainFormTLVcontext";
            this.ppMnMainFormTLVcontext.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnShopListTLV
            // 
            this.ppMnShopListTLV.ItemLinks.Add(this.brBtnItmCancelGettingItem);
            this.ppMnShopListTLV.ItemLinks.Add(this.brBtnItmChangeSellerItem);
            this.ppMnShopListTLV.ItemLinks.Add(this.brBtnItmReturnToSellerItem);
            this.ppMnShopListTLV.Name = "ppMnShopListTLV";
            this.ppMnShopListTLV.Ribbon = this.rbnCtrlMainForm;
            // 
            // dbChangeAlert
            // 
            this.dbChangeAlert.ItemLinks.Add(this.brBtnItmSellerDeptAisle);
            this.dbChangeAlert.Name = "dbChangeAlert";
            this.dbChangeAlert.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnTabPages
            // 
            this.ppMnTabPages.ItemLinks.Add(this.brChkItmRecurringList);
            this.ppMnTabPages.ItemLinks.Add(this.brBtnItmAddSellerToList);
            this.ppMnTabPages.ItemLinks.Add(this.brBtnItmRemoveSellerFromList);
            this.ppMnTabPages.ItemLinks.Add(this.brBtnItmExportList, true);
            this.ppMnTabPages.ItemLinks.Add(this.brBtnItmCloseList, true);
            this.ppMnTabPages.ItemLinks.Add(this.brBtnItmDeleteList);
            this.ppMnTabPages.Name = "ppMnTabPages";
            this.ppMnTabPages.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnViewTabbedLists
            // 
            this.ppMnViewTabbedLists.ItemLinks.Add(this.brBtnItmShowExistingList, true);
            this.ppMnViewTabbedLists.ItemLinks.Add(this.brBtnItmCreateNewList);
            this.ppMnViewTabbedLists.ItemLinks.Add(this.brBtnItmOpenCompletedTrip, true);
            this.ppMnViewTabbedLists.Name = "ppMnViewTabbedLists";
            this.ppMnViewTabbedLists.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnUndo
            // 
            this.ppMnUndo.Name = "ppMnUndo";
            this.ppMnUndo.Ribbon = this.rbnCtrlMainForm;
            // 
            // ppMnFindAnywhere
            // 
            this.ppMnFindAnywhere.Name = "ppMnFindAnywhere";
            this.ppMnFindAnywhere.Ribbon = this.rbnCtrlMainForm;
            // 
            // brBtnItmAddShopItems
            // 
            this.brBtnItmAddShopItems.Caption = "Add Items";
            this.brBtnItmAddShopItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmAddShopItems.DropDownControl = this.cstmAddShopItemsMainForm;
            this.brBtnItmAddShopItems.Id = 0;
            this.brBtnItmAddShopItems.Name = "brBtnItmAddShopItems";
            this.brBtnItmAddShopItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddShopItems_ItemClick);
            // 
            // brBtnItmAddShopItemsOther
            // 
            this.brBtnItmAddShopItemsOther.Caption = "Other seller ...";
            this.brBtnItmAddShopItemsOther.ImageIndex = 6;
            this.brBtnItmAddShopItemsOther.Id = 1;
            this.brBtnItmAddShopItemsOther.Name = "brBtnItmAddShopItemsOther";
            this.brBtnItmAddShopItemsOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tlsMiAddShopItemNewSeller_Click);
            // 
            // brBtnItmFindInCurrentList
            // 
            this.brBtnItmFindInCurrentList.Caption = "Find";
            this.brBtnItmFindInCurrentList.ActAsDropDown = true;
            this.brBtnItmFindInCurrentList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmFindInCurrentList.DropDownControl = this.cstmFindShopItemsCurrentList;
            this.brBtnItmFindInCurrentList.ImageIndex = 10;
            this.brBtnItmFindInCurrentList.Id = 2;
            this.brBtnItmFindInCurrentList.Name = "brBtnItmFindInCurrentList";
            // 
            // brBtnItmReturnItem
            // 
            this.brBtnItmReturnItem.Caption = "Return item ...";
            this.brBtnItmReturnItem.ImageIndex = 8;
            this.brBtnItmReturnItem.Id = 3;
            this.brBtnItmReturnItem.Name = "brBtnItmReturnItem";
            this.brBtnItmReturnItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnItem_ItemClick);
            // 
            // brBtnItmPurchaseOptions
            // 
            this.brBtnItmPurchaseOptions.Caption = "Purchase checked";
            this.brBtnItmPurchaseOptions.ActAsDropDown = true;
            this.brBtnItmPurchaseOptions.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmPurchaseOptions.DropDownControl = this.ppMnPurchaseOptions;
            this.brBtnItmPurchaseOptions.LargeImageIndex = 13;
            this.brBtnItmPurchaseOptions.Id = 4;
            this.brBtnItmPurchaseOptions.Name = "brBtnItmPurchaseOptions";
            // 
            // brBtnItmPurchasedToday
            // 
            this.brBtnItmPurchasedToday.Caption = "Purchased Today";
            this.brBtnItmPurchasedToday.ImageIndex = 17;
            this.brBtnItmPurchasedToday.Id = 5;
            this.brBtnItmPurchasedToday.Name = "brBtnItmPurchasedToday";
            this.brBtnItmPurchasedToday.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPurchasedListChecked_ItemClick);
            // 
            // brBtnItmDatePurchasedReturnedList
            // 
            this.brBtnItmDatePurchasedReturnedList.Caption = "Purchased checked on ...";
            this.brBtnItmDatePurchasedReturnedList.Id = 6;
            this.brBtnItmDatePurchasedReturnedList.Name = "brBtnItmDatePurchasedReturnedList";
            this.brBtnItmDatePurchasedReturnedList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDatePurchasedReturnedList_ItemClick);
            // 
            // brBtnItmUnPurchaseChecked
            // 
            this.brBtnItmUnPurchaseChecked.Caption = "Not purchased";
            this.brBtnItmUnPurchaseChecked.Id = 7;
            this.brBtnItmUnPurchaseChecked.Name = "brBtnItmUnPurchaseChecked";
            this.brBtnItmUnPurchaseChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmUnPurchaseChecked_ItemClick);
            // 
            // brBtnItmCancelGettingChecked
            // 
            this.brBtnItmCancelGettingChecked.Caption = "Cancel Getting";
            this.brBtnItmCancelGettingChecked.ImageIndex = 5;
            this.brBtnItmCancelGettingChecked.Id = 8;
            this.brBtnItmCancelGettingChecked.Name = "brBtnItmCancelGettingChecked";
            this.brBtnItmCancelGettingChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCancelGettingChecked_ItemClick);
            // 
            // brBtnItmChangeSellerChecked
            // 
            this.brBtnItmChangeSellerChecked.Caption = "Change seller ...";
            this.brBtnItmChangeSellerChecked.ImageIndex = 6;
            this.brBtnItmChangeSellerChecked.Id = 9;
            this.brBtnItmChangeSellerChecked.Name = "brBtnItmChangeSellerChecked";
            this.brBtnItmChangeSellerChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmChangeSellerChecked_ItemClick);
            // 
            // brBtnItmReturnToSellerChecked
            // 
            this.brBtnItmReturnToSellerChecked.Caption = "Return to seller";
            this.brBtnItmReturnToSellerChecked.ImageIndex = 8;
            this.brBtnItmReturnToSellerChecked.Id = 10;
            this.brBtnItmReturnToSellerChecked.Name = "brBtnItmReturnToSellerChecked";
            this.brBtnItmReturnToSellerChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnToSellerChecked_ItemClick);
            // 
            // brBtnItmReturnedChecked
            // 
            this.brBtnItmReturnedChecked.Caption = "Returned";
            this.brBtnItmReturnedChecked.ImageIndex = 9;
            this.brBtnItmReturnedChecked.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmReturnedChecked.Id = 11;
            this.brBtnItmReturnedChecked.Name = "brBtnItmReturnedChecked";
            this.brBtnItmReturnedChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnedChecked_ItemClick);
            // 
            // brBtnItmCancelReturningChecked
            // 
            this.brBtnItmCancelReturningChecked.Caption = "Cancel returning";
            this.brBtnItmCancelReturningChecked.ImageIndex = 5;
            this.brBtnItmCancelReturningChecked.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmCancelReturningChecked.Id = 12;
            this.brBtnItmCancelReturningChecked.Name = "brBtnItmCancelReturningChecked";
            this.brBtnItmCancelReturningChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCancelReturningChecked_ItemClick);
            // 
            // brBtnItmMoveCurrentItemToChecked
            // 
            this.brBtnItmMoveCurrentItemToChecked.Caption = "Move to";
            this.brBtnItmMoveCurrentItemToChecked.ActAsDropDown = true;
            this.brBtnItmMoveCurrentItemToChecked.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmMoveCurrentItemToChecked.DropDownControl = this.ppMnMoveItemsToListChecked;
            this.brBtnItmMoveCurrentItemToChecked.ImageIndex = 20;
            this.brBtnItmMoveCurrentItemToChecked.Id = 13;
            this.brBtnItmMoveCurrentItemToChecked.Name = "brBtnItmMoveCurrentItemToChecked";
            // 
            // brBtnItmCopyCurrentItemToChecked
            // 
            this.brBtnItmCopyCurrentItemToChecked.Caption = "Copy to";
            this.brBtnItmCopyCurrentItemToChecked.ActAsDropDown = true;
            this.brBtnItmCopyCurrentItemToChecked.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmCopyCurrentItemToChecked.DropDownControl = this.ppMnCopyItemsToListChecked;
            this.brBtnItmCopyCurrentItemToChecked.ImageIndex = 26;
            this.brBtnItmCopyCurrentItemToChecked.Id = 14;
            this.brBtnItmCopyCurrentItemToChecked.Name = "brBtnItmCopyCurrentItemToChecked";
            // 
            // brBtnItmDatePurchasedReturned
            // 
            this.brBtnItmDatePurchasedReturned.Caption = "Select date purchased ...";
            this.brBtnItmDatePurchasedReturned.Id = 15;
            this.brBtnItmDatePurchasedReturned.Name = "brBtnItmDatePurchasedReturned";
            this.brBtnItmDatePurchasedReturned.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDatePurchased_ItemClick);
            // 
            // brBtnItmGetNowChecked
            // 
            this.brBtnItmGetNowChecked.Caption = "Get Now";
            this.brBtnItmGetNowChecked.ImageIndex = 0;
            this.brBtnItmGetNowChecked.Id = 16;
            this.brBtnItmGetNowChecked.Name = "brBtnItmGetNowChecked";
            this.brBtnItmGetNowChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmGetNowChecked_ItemClick);
            // 
            // brBtnItmGetNextChecked
            // 
            this.brBtnItmGetNextChecked.Caption = "Get Next";
            this.brBtnItmGetNextChecked.ImageIndex = 1;
            this.brBtnItmGetNextChecked.Id = 17;
            this.brBtnItmGetNextChecked.Name = "brBtnItmGetNextChecked";
            this.brBtnItmGetNextChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmGetNextChecked_ItemClick);
            // 
            // brBtnItmGetLaterChecked
            // 
            this.brBtnItmGetLaterChecked.Caption = "Get Later";
            this.brBtnItmGetLaterChecked.ImageIndex = 2;
            this.brBtnItmGetLaterChecked.Id = 18;
            this.brBtnItmGetLaterChecked.Name = "brBtnItmGetLaterChecked";
            this.brBtnItmGetLaterChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmGetLaterChecked_ItemClick);
            // 
            // brBtnItmOriginalLists
            // 
            this.brBtnItmOriginalLists.Caption = "Original Lists";
            this.brBtnItmOriginalLists.ImageIndex = 7;
            this.brBtnItmOriginalLists.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmOriginalLists.Id = 19;
            this.brBtnItmOriginalLists.Name = "brBtnItmOriginalLists";
            this.brBtnItmOriginalLists.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmOriginalLists_ItemClick);
            // 
            // brBtnItmMoveToOther
            // 
            this.brBtnItmMoveToOther.Caption = "List ...";
            this.brBtnItmMoveToOther.ImageIndex = 7;
            this.brBtnItmMoveToOther.Id = 20;
            this.brBtnItmMoveToOther.Name = "brBtnItmMoveToOther";
            this.brBtnItmMoveToOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCopyToOther_ItemClick);
            // 
            // brBtnItmCopyToOther
            // 
            this.brBtnItmCopyToOther.Caption = "List ...";
            this.brBtnItmCopyToOther.ImageIndex = 7;
            this.brBtnItmCopyToOther.Id = 21;
            this.brBtnItmCopyToOther.Name = "brBtnItmCopyToOther";
            this.brBtnItmCopyToOther.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCopyToOther_ItemClick);
            // 
            // brSbItmTripMoveChecked
            // 
            this.brSbItmTripMoveChecked.Caption = "Trip";
            this.brSbItmTripMoveChecked.Id = 22;
            this.brSbItmTripMoveChecked.Name = "brSbItmTripMoveChecked";
            this.brSbItmTripMoveChecked.GetItemData += new System.EventHandler(this.brSbItmTripMoveChecked_GetItemData);
            // 
            // brSbItmTripCopyChecked
            // 
            this.brSbItmTripCopyChecked.Caption = "Trip";
            this.brSbItmTripCopyChecked.Id = 23;
            this.brSbItmTripCopyChecked.Name = "brSbItmTripCopyChecked";
            this.brSbItmTripCopyChecked.GetItemData += new System.EventHandler(this.brSbItmTripCopyChecked_GetItemData);
            // 
            // brBtnItmOpenTrip
            // 
            this.brBtnItmOpenTrip.Caption = "Trips";
            this.brBtnItmOpenTrip.Id = 24;
            this.brBtnItmOpenTrip.Name = "brBtnItmOpenTrip";
            this.brBtnItmOpenTrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmOpenTrip_ItemClick);
            // 
            // brBtnItmMoveToTripChecked
            // 
            this.brBtnItmMoveToTripChecked.Caption = "Move to Trip";
            this.brBtnItmMoveToTripChecked.ActAsDropDown = true;
            this.brBtnItmMoveToTripChecked.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmMoveToTripChecked.DropDownControl = this.ppMnMoveToTrip;
            this.brBtnItmMoveToTripChecked.ImageIndex = 28;
            this.brBtnItmMoveToTripChecked.Id = 25;
            this.brBtnItmMoveToTripChecked.Name = "brBtnItmMoveToTripChecked";
            this.brBtnItmMoveToTripChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmMoveToTripChecked_ItemClick);
            // 
            // brBtnItmMoveToNewTrip
            // 
            this.brBtnItmMoveToNewTrip.Caption = "New trip ...";
            this.brBtnItmMoveToNewTrip.ImageIndex = 28;
            this.brBtnItmMoveToNewTrip.Id = 26;
            this.brBtnItmMoveToNewTrip.Name = "brBtnItmMoveToNewTrip";
            this.brBtnItmMoveToNewTrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmMoveToNewTrip_ItemClick);
            // 
            // brBtnItmMoveToCompletedTrip
            // 
            this.brBtnItmMoveToCompletedTrip.Caption = "Completed trip ...";
            this.brBtnItmMoveToCompletedTrip.ImageIndex = 28;
            this.brBtnItmMoveToCompletedTrip.Id = 27;
            this.brBtnItmMoveToCompletedTrip.Name = "brBtnItmMoveToCompletedTrip";
            this.brBtnItmMoveToCompletedTrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCompletedTrips_ItemClick);
            // 
            // brBtnItmPurchasedTripChecked
            // 
            this.brBtnItmPurchasedTripChecked.Caption = "Purchased checked";
            this.brBtnItmPurchasedTripChecked.ImageIndex = 4;
            this.brBtnItmPurchasedTripChecked.Id = 28;
            this.brBtnItmPurchasedTripChecked.Name = "brBtnItmPurchasedTripChecked";
            this.brBtnItmPurchasedTripChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPurchasedChecked_ItemClick);
            // 
            // brBtnItmPrintTripDropDown
            // 
            this.brBtnItmPrintTripDropDown.Caption = "Print";
            this.brBtnItmPrintTripDropDown.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmPrintTripDropDown.DropDownControl = this.ppMnPrintTrip;
            this.brBtnItmPrintTripDropDown.Id = 29;
            this.brBtnItmPrintTripDropDown.Name = "brBtnItmPrintTripDropDown";
            this.brBtnItmPrintTripDropDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintTrip_ItemClick);
            // 
            // brBtnItmPrintAll
            // 
            this.brBtnItmPrintAll.Caption = "Print All";
            this.brBtnItmPrintAll.Id = 30;
            this.brBtnItmPrintAll.Name = "brBtnItmPrintAll";
            this.brBtnItmPrintAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintTrip_ItemClick);
            // 
            // brBtnItmPrintChecked
            // 
            this.brBtnItmPrintChecked.Caption = "Print checked";
            this.brBtnItmPrintChecked.ImageIndex = 9;
            this.brBtnItmPrintChecked.Id = 31;
            this.brBtnItmPrintChecked.Name = "brBtnItmPrintChecked";
            this.brBtnItmPrintChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintChecked_ItemClick);
            // 
            // brBtnItmPrintingOptions
            // 
            this.brBtnItmPrintingOptions.Caption = "Printing options ...";
            this.brBtnItmPrintingOptions.ImageIndex = 13;
            this.brBtnItmPrintingOptions.Id = 32;
            this.brBtnItmPrintingOptions.Name = "brBtnItmPrintingOptions";
            this.brBtnItmPrintingOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintingOptions_ItemClick);
            // 
            // brBtnItmPrintAddExtraLine
            // 
            this.brBtnItmPrintAddExtraLine.Caption = "Extra line below departments";
            this.brBtnItmPrintAddExtraLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.brBtnItmPrintAddExtraLine.Id = 33;
            this.brBtnItmPrintAddExtraLine.Name = "brBtnItmPrintAddExtraLine";
            this.brBtnItmPrintAddExtraLine.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintAddExtraLine_DownChanged);
            // 
            // brBtnItmPrintShowCheckBoxLeft
            // 
            this.brBtnItmPrintShowCheckBoxLeft.Caption = "Check box left of name";
            this.brBtnItmPrintShowCheckBoxLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.brBtnItmPrintShowCheckBoxLeft.Id = 34;
            this.brBtnItmPrintShowCheckBoxLeft.Name = "brBtnItmPrintShowCheckBoxLeft";
            this.brBtnItmPrintShowCheckBoxLeft.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPrintShowCheckBoxLeft_DownChanged);
            // 
            // brBtnItmNew
            // 
            this.brBtnItmNew.Caption = "New";
            this.brBtnItmNew.ActAsDropDown = true;
            this.brBtnItmNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmNew.DropDownControl = this.ppMnNewDataType;
            this.brBtnItmNew.LargeImageIndex = 10;
            this.brBtnItmNew.Id = 35;
            this.brBtnItmNew.Name = "brBtnItmNew";
            // 
            // brBtnItmNewList
            // 
            this.brBtnItmNewList.Caption = "List ...";
            this.brBtnItmNewList.ImageIndex = 7;
            this.brBtnItmNewList.Id = 36;
            this.brBtnItmNewList.Name = "brBtnItmNewList";
            this.brBtnItmNewList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewList_ItemClick);
            // 
            // brBtnItmNewTrip
            // 
            this.brBtnItmNewTrip.Caption = "Trip ...";
            this.brBtnItmNewTrip.ImageIndex = 28;
            this.brBtnItmNewTrip.Id = 37;
            this.brBtnItmNewTrip.Name = "brBtnItmNewTrip";
            this.brBtnItmNewTrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewTrip_ItemClick);
            // 
            // brBtnItmNewSeller
            // 
            this.brBtnItmNewSeller.Caption = "Seller ...";
            this.brBtnItmNewSeller.ImageIndex = 6;
            this.brBtnItmNewSeller.Id = 38;
            this.brBtnItmNewSeller.Name = "brBtnItmNewSeller";
            this.brBtnItmNewSeller.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewSeller_ItemClick);
            // 
            // brBtnItmNewAisle
            // 
            this.brBtnItmNewAisle.Caption = "Aisle ...";
            this.brBtnItmNewAisle.ImageIndex = 14;
            this.brBtnItmNewAisle.Id = 39;
            this.brBtnItmNewAisle.Name = "brBtnItmNewAisle";
            this.brBtnItmNewAisle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewAisle_ItemClick);
            // 
            // brBtnItmNewProduct
            // 
            this.brBtnItmNewProduct.Caption = "Product ...";
            this.brBtnItmNewProduct.ImageIndex = 19;
            this.brBtnItmNewProduct.Id = 40;
            this.brBtnItmNewProduct.Name = "brBtnItmNewProduct";
            this.brBtnItmNewProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewProduct_ItemClick);
            // 
            // brBtnItmNewBrandType
            // 
            this.brBtnItmNewBrandType.Caption = "Brand/Type ...";
            this.brBtnItmNewBrandType.ImageIndex = 18;
            this.brBtnItmNewBrandType.Id = 41;
            this.brBtnItmNewBrandType.Name = "brBtnItmNewBrandType";
            this.brBtnItmNewBrandType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewBrandType_ItemClick);
            // 
            // brBtnItmNewUnit
            // 
            this.brBtnItmNewUnit.Caption = "Unit ...";
            this.brBtnItmNewUnit.ImageIndex = 32;
            this.brBtnItmNewUnit.Id = 42;
            this.brBtnItmNewUnit.Name = "brBtnItmNewUnit";
            this.brBtnItmNewUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNewUnit_ItemClick);
            // 
            // brBtnOrganizeData
            // 
            this.brBtnOrganizeData.Caption = "Organize";
            this.brBtnOrganizeData.LargeImageIndex = 15;
            this.brBtnOrganizeData.Id = 43;
            this.brBtnOrganizeData.Name = "brBtnOrganizeData";
            this.brBtnOrganizeData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnOrganizeDeptsProductsBrandTypes_ItemClick);
            // 
            // rgBiHistory
            // 
            this.rgBiHistory.Caption = "History";
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiHistoryGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiHistoryGroup1.Caption = "Last actions";
            this.rgBiHistory.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            rgBiHistoryGroup1});
            this.rgBiHistory.Id = 44;
            this.rgBiHistory.Name = "rgBiHistory";
            // 
            // brBtnItmUndo
            // 
            this.brBtnItmUndo.Caption = "Undo";
            this.brBtnItmUndo.ActAsDropDown = true;
            this.brBtnItmUndo.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmUndo.DropDownControl = this.ppMnUndo;
            this.brBtnItmUndo.Enabled = false;
            this.brBtnItmUndo.LargeImageIndex = 14;
            this.brBtnItmUndo.Id = 45;
            this.brBtnItmUndo.Name = "brBtnItmUndo";
            // 
            // brBtnItmShopItemHistory
            // 
            this.brBtnItmShopItemHistory.Caption = "Item history ...";
            this.brBtnItmShopItemHistory.Id = 46;
            this.brBtnItmShopItemHistory.Name = "brBtnItmShopItemHistory";
            this.brBtnItmShopItemHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmShopItemHistory_ItemClick);
            // 
            // brBtnItmExpandAll
            // 
            this.brBtnItmExpandAll.Caption = "Expand all";
            this.brBtnItmExpandAll.Id = 47;
            this.brBtnItmExpandAll.Name = "brBtnItmExpandAll";
            this.brBtnItmExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmExpandAll_ItemClick);
            // 
            // brBtnItmCollapseAll
            // 
            this.brBtnItmCollapseAll.Caption = "Collapse all";
            this.brBtnItmCollapseAll.Id = 48;
            this.brBtnItmCollapseAll.Name = "brBtnItmCollapseAll";
            this.brBtnItmCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCollapseAll_ItemClick);
            // 
            // brBtnItmCollapseToAisles
            // 
            this.brBtnItmCollapseToAisles.Caption = "Collapse to aisles";
            this.brBtnItmCollapseToAisles.ImageIndex = 21;
            this.brBtnItmCollapseToAisles.Id = 49;
            this.brBtnItmCollapseToAisles.Name = "brBtnItmCollapseToAisles";
            this.brBtnItmCollapseToAisles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCollapseToAisles_ItemClick);
            // 
            // brBtnItmCollapseToDepartments
            // 
            this.brBtnItmCollapseToDepartments.Caption = "Collapse to departments";
            this.brBtnItmCollapseToDepartments.ImageIndex = 22;
            this.brBtnItmCollapseToDepartments.Id = 50;
            this.brBtnItmCollapseToDepartments.Name = "brBtnItmCollapseToDepartments";
            this.brBtnItmCollapseToDepartments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCollapseToDepartments_ItemClick);
            // 
            // brBtnItmSellerDeptAisle
            // 
            this.brBtnItmSellerDeptAisle.Caption = "Columns and levels ...";
            this.brBtnItmSellerDeptAisle.LargeImageIndex = 12;
            this.brBtnItmSellerDeptAisle.Id = 51;
            this.brBtnItmSellerDeptAisle.Name = "brBtnItmSellerDeptAisle";
            this.brBtnItmSellerDeptAisle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmSellerDeptAisle_ItemClick);
            // 
            // brChkItmRecurringList
            // 
            this.brChkItmRecurringList.Caption = "Recurring list";
            this.brChkItmRecurringList.Id = 52;
            this.brChkItmRecurringList.Name = "brChkItmRecurringList";
            this.brChkItmRecurringList.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.brChkItmRecurringList_CheckedChanged);
            // 
            // brBtnItmAddSellerToList
            // 
            this.brBtnItmAddSellerToList.Caption = "Add seller to list ...";
            this.brBtnItmAddSellerToList.ImageIndex = 30;
            this.brBtnItmAddSellerToList.Id = 53;
            this.brBtnItmAddSellerToList.Name = "brBtnItmAddSellerToList";
            this.brBtnItmAddSellerToList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddSellerToList_ItemClick);
            // 
            // brBtnItmRemoveSellerFromList
            // 
            this.brBtnItmRemoveSellerFromList.Caption = "Remove seller from list";
            this.brBtnItmRemoveSellerFromList.ImageIndex = 31;
            this.brBtnItmRemoveSellerFromList.Id = 54;
            this.brBtnItmRemoveSellerFromList.Name = "brBtnItmRemoveSellerFromList";
            this.brBtnItmRemoveSellerFromList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmRemoveSellerFromList_ItemClick);
            // 
            // rgBiHighlightRows
            // 
            this.rgBiHighlightRows.Caption = "Highlight rows";
            this.rgBiHighlightRows.Gallery.Images = this.imageLargeCollection;
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiHighlightRowsGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiHighlightRowsGroup1.Caption = "Shopping items";
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiHighlightRowsGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiHighlightRowsGroup2.Caption = "Departments and aisles";
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiHighlightRowsGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiHighlightRowsGroup3.Caption = "None";
            this.rgBiHighlightRows.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            rgBiHighlightRowsGroup1,
            rgBiHighlightRowsGroup2,
            rgBiHighlightRowsGroup3});
            this.rgBiHighlightRows.Id = 55;
            this.rgBiHighlightRows.Name = "rgBiHighlightRows";
            this.rgBiHighlightRows.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgBiHighlightRows_Gallery_ItemClick);
            this.rgBiHighlightRows.GalleryInitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgBiHighlightRows_Gallery_InitDropDownGallery);
            // 
            // rgBiSkins
            // 
            this.rgBiSkins.Caption = "Skins";
            this.rgBiSkins.Gallery.AllowHoverImages = true;
            this.rgBiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiSkinsGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiSkinsGroup1.Caption = "Standard Skins";
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiSkinsGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiSkinsGroup2.Caption = "Bonus Skins";
            DevExpress.XtraBars.Ribbon.GalleryItemGroup rgBiSkinsGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            rgBiSkinsGroup3.Caption = "Office Skins";
            this.rgBiSkins.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            rgBiSkinsGroup1,
            rgBiSkinsGroup2,
            rgBiSkinsGroup3});
            this.rgBiSkins.Id = 56;
            this.rgBiSkins.Name = "rgBiSkins";
            this.rgBiSkins.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_Gallery_ItemClick);
            this.rgBiSkins.GalleryInitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiSkins_Gallery_InitDropDownGallery);
            // 
            // ribbonGalleryBarItem1
            // 
            this.ribbonGalleryBarItem1.Caption = "ribbonGalleryBarItem1";
            this.ribbonGalleryBarItem1.Id = 57;
            this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
            // 
            // brBtnItmFindAnywhere
            // 
            this.brBtnItmFindAnywhere.Caption = "Find anywhere";
            this.brBtnItmFindAnywhere.ActAsDropDown = true;
            this.brBtnItmFindAnywhere.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmFindAnywhere.DropDownControl = this.ppMnFindAnywhere;
            this.brBtnItmFindAnywhere.LargeImageIndex = 5;
            this.brBtnItmFindAnywhere.Id = 58;
            this.brBtnItmFindAnywhere.Name = "brBtnItmFindAnywhere";
            // 
            // brBtnItmSaveLists
            // 
            this.brBtnItmSaveLists.Caption = "Save lists";
            this.brBtnItmSaveLists.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmSaveLists.DropDownControl = this.ppMnSaveOptions;
            this.brBtnItmSaveLists.ImageIndex = 24;
            this.brBtnItmSaveLists.Id = 59;
            this.brBtnItmSaveLists.Name = "brBtnItmSaveLists";
            this.brBtnItmSaveLists.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmSaveLists_ItemClick);
            // 
            // brBtnItmSaveAs
            // 
            this.brBtnItmSaveAs.Caption = "Save as ...";
            this.brBtnItmSaveAs.ImageIndex = 24;
            this.brBtnItmSaveAs.Id = 60;
            this.brBtnItmSaveAs.Name = "brBtnItmSaveAs";
            this.brBtnItmSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmSaveAs_ItemClick);
            // 
            // brBtnItmAutoSaveLists
            // 
            this.brBtnItmAutoSaveLists.Caption = "Save lists automatically ...";
            this.brBtnItmAutoSaveLists.ImageIndex = 24;
            this.brBtnItmAutoSaveLists.Id = 61;
            this.brBtnItmAutoSaveLists.Name = "brBtnItmAutoSaveLists";
            this.brBtnItmAutoSaveLists.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAutoSaveLists_ItemClick);
            // 
            // brBtnItmExportList
            // 
            this.brBtnItmExportList.Caption = "Export list ...";
            this.brBtnItmExportList.ImageIndex = 24;
            this.brBtnItmExportList.Id = 62;
            this.brBtnItmExportList.Name = "brBtnItmExportList";
            this.brBtnItmExportList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmExportList_ItemClick);
            // 
            // brBtnItmBackupDB
            // 
            this.brBtnItmBackupDB.Caption = "Back up database ...";
            this.brBtnItmBackupDB.ImageIndex = 24;
            this.brBtnItmBackupDB.Id = 63;
            this.brBtnItmBackupDB.Name = "brBtnItmBackupDB";
            this.brBtnItmBackupDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmBackupDB_ItemClick);
            // 
            // barSubItemDiffToLast
            // 
            this.barSubItemDiffToLast.Caption = "Difference to last backup";
            this.barSubItemDiffToLast.Id = 64;
            this.barSubItemDiffToLast.Name = "barSubItemDiffToLast";
            this.barSubItemDiffToLast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItemDiffToLast_ItemClick);
            // 
            // brBtnItmBackupNow
            // 
            this.brBtnItmBackupNow.Caption = "Back up now";
            this.brBtnItmBackupNow.Id = 65;
            this.brBtnItmBackupNow.Name = "brBtnItmBackupNow";
            this.brBtnItmBackupNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItem_BackupNow);
            // 
            // brBtnItmDiffToLastBackup
            // 
            this.brBtnItmDiffToLastBackup.Caption = "Difference to last backup";
            this.brBtnItmDiffToLastBackup.Id = 66;
            this.brBtnItmDiffToLastBackup.Name = "brBtnItmDiffToLastBackup";
            // 
            // brBtnItmHelp
            // 
            this.brBtnItmHelp.Caption = "Help";
            this.brBtnItmHelp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmHelp.DropDownControl = this.ppMnHelp;
            this.brBtnItmHelp.ImageIndex = 11;
            this.brBtnItmHelp.Id = 67;
            this.brBtnItmHelp.Name = "brBtnItmHelp";
            this.brBtnItmHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmHelp_ItemClick);
            // 
            // brBtnItmHelpTopics
            // 
            this.brBtnItmHelpTopics.Caption = "Help topics";
            this.brBtnItmHelpTopics.ImageIndex = 11;
            this.brBtnItmHelpTopics.Id = 68;
            this.brBtnItmHelpTopics.Name = "brBtnItmHelpTopics";
            this.brBtnItmHelpTopics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmVideoTutorials_ItemClick);
            // 
            // brBtnItmVideoTutorials
            // 
            this.brBtnItmVideoTutorials.Caption = "Video tutorials";
            this.brBtnItmVideoTutorials.ImageIndex = 11;
            this.brBtnItmVideoTutorials.Id = 69;
            this.brBtnItmVideoTutorials.Name = "brBtnItmVideoTutorials";
            this.brBtnItmVideoTutorials.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmVideoTutorials_ItemClick);
            // 
            // brBtnItmContactSupport
            // 
            this.brBtnItmContactSupport.Caption = "Contact support";
            this.brBtnItmContactSupport.Id = 70;
            this.brBtnItmContactSupport.Name = "brBtnItmContactSupport";
            this.brBtnItmContactSupport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmContactSupport_ItemClick);
            // 
            // brBtnItmCheckForUpdates
            // 
            this.brBtnItmCheckForUpdates.Caption = "Check for updates ...";
            this.brBtnItmCheckForUpdates.Id = 71;
            this.brBtnItmCheckForUpdates.Name = "brBtnItmCheckForUpdates";
            this.brBtnItmCheckForUpdates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCheckForUpdates_ItemClick);
            // 
            // brBtnItmAboutShopMgr
            // 
            this.brBtnItmAboutShopMgr.Caption = "About";
            this.brBtnItmAboutShopMgr.Id = 72;
            this.brBtnItmAboutShopMgr.Name = "brBtnItmAboutShopMgr";
            this.brBtnItmAboutShopMgr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAboutShopMgr_ItemClick);
            // 
            // brBtnItmExit
            // 
            this.brBtnItmExit.Caption = "Exit";
            this.brBtnItmExit.ImageIndex = 33;
            this.brBtnItmExit.Id = 73;
            this.brBtnItmExit.Name = "brBtnItmExit";
            this.brBtnItmExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmExit_ItemClick);
            // 
            // brBtnItmShowExistingList
            // 
            this.brBtnItmShowExistingList.Caption = "Show existing ...";
            this.brBtnItmShowExistingList.ImageIndex = 7;
            this.brBtnItmShowExistingList.Id = 74;
            this.brBtnItmShowExistingList.Name = "brBtnItmShowExistingList";
            this.brBtnItmShowExistingList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btBtnItmViewNewList_ItemClick);
            // 
            // brBtnItmCreateNewList
            // 
            this.brBtnItmCreateNewList.Caption = "Create new ...";
            this.brBtnItmCreateNewList.ImageIndex = 32;
            this.brBtnItmCreateNewList.Id = 75;
            this.brBtnItmCreateNewList.Name = "brBtnItmCreateNewList";
            this.brBtnItmCreateNewList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCreateNewList_ItemClick);
            // 
            // brBtnItmOpenCompletedTrip
            // 
            this.brBtnItmOpenCompletedTrip.Caption = "Completed trips ...";
            this.brBtnItmOpenCompletedTrip.ImageIndex = 28;
            this.brBtnItmOpenCompletedTrip.Id = 76;
            this.brBtnItmOpenCompletedTrip.Name = "brBtnItmOpenCompletedTrip";
            this.brBtnItmOpenCompletedTrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmOpenCompletedTrip_ItemClick);
            // 
            // brBtnItmCloseList
            // 
            this.brBtnItmCloseList.Caption = "Close";
            this.brBtnItmCloseList.ImageIndex = 33;
            this.brBtnItmCloseList.Id = 77;
            this.brBtnItmCloseList.Name = "brBtnItmCloseList";
            this.brBtnItmCloseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCloseList_ItemClick);
            // 
            // brBtnItmDeleteList
            // 
            this.brBtnItmDeleteList.Caption = "Delete ...";
            this.brBtnItmDeleteList.ImageIndex = 33;
            this.brBtnItmDeleteList.Id = 78;
            this.brBtnItmDeleteList.Name = "brBtnItmDeleteList";
            this.brBtnItmDeleteList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDeleteList_ItemClick);
            // 
            // brBtnItmAddShoppingItemCtx
            // 
            this.brBtnItmAddShoppingItemCtx.Caption = "Add items ...";
            this.brBtnItmAddShoppingItemCtx.ImageIndex = 3;
            this.brBtnItmAddShoppingItemCtx.Id = 79;
            this.brBtnItmAddShoppingItemCtx.Name = "brBtnItmAddShoppingItemCtx";
            this.brBtnItmAddShoppingItemCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddShoppingItem_ItemClick);
            // 
            // brBtnItmPurchasedItem
            // 
            this.brBtnItmPurchasedItem.Caption = "Purchased";
            this.brBtnItmPurchasedItem.ImageIndex = 17;
            this.brBtnItmPurchasedItem.Id = 80;
            this.brBtnItmPurchasedItem.Name = "brBtnItmPurchasedItem";
            this.brBtnItmPurchasedItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPurchasedItem_ItemClick);
            // 
            // brBtnItmPurchasedAllItems
            // 
            this.brBtnItmPurchasedAllItems.Caption = "Purchased all";
            this.brBtnItmPurchasedAllItems.ImageIndex = 16;
            this.brBtnItmPurchasedAllItems.Id = 81;
            this.brBtnItmPurchasedAllItems.Name = "brBtnItmPurchasedAllItems";
            this.brBtnItmPurchasedAllItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPurchasedAllItems_ItemClick);
            // 
            // brBtnItmUnPurchaseCtx
            // 
            this.brBtnItmUnPurchaseCtx.Caption = "Not purchased";
            this.brBtnItmUnPurchaseCtx.Id = 82;
            this.brBtnItmUnPurchaseCtx.Name = "brBtnItmUnPurchaseCtx";
            this.brBtnItmUnPurchaseCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmUnPurchaseCtx_ItemClick);
            // 
            // brBtnItmCancelGettingItemCtx
            // 
            this.brBtnItmCancelGettingItemCtx.Caption = "Cancel getting";
            this.brBtnItmCancelGettingItemCtx.ImageIndex = 5;
            this.brBtnItmCancelGettingItemCtx.Id = 83;
            this.brBtnItmCancelGettingItemCtx.Name = "brBtnItmCancelGettingItemCtx";
            this.brBtnItmCancelGettingItemCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCancelGettingItemCtx_ItemClick);
            // 
            // brBtnItmCancelGettingItem
            // 
            this.brBtnItmCancelGettingItem.Caption = "Cancel getting";
            this.brBtnItmCancelGettingItem.ImageIndex = 5;
            this.brBtnItmCancelGettingItem.Id = 84;
            this.brBtnItmCancelGettingItem.Name = "brBtnItmCancelGettingItem";
            this.brBtnItmCancelGettingItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCancelGettingItem_ItemClick);
            // 
            // brBtnItmChangeSellerItemCtx
            // 
            this.brBtnItmChangeSellerItemCtx.Caption = "Change seller ...";
            this.brBtnItmChangeSellerItemCtx.ImageIndex = 6;
            this.brBtnItmChangeSellerItemCtx.Id = 85;
            this.brBtnItmChangeSellerItemCtx.Name = "brBtnItmChangeSellerItemCtx";
            this.brBtnItmChangeSellerItemCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmChangeSellerItemCtx_ItemClick);
            // 
            // brBtnItmChangeSellerItem
            // 
            this.brBtnItmChangeSellerItem.Caption = "Change seller ...";
            this.brBtnItmChangeSellerItem.ImageIndex = 6;
            this.brBtnItmChangeSellerItem.Id = 86;
            this.brBtnItmChangeSellerItem.Name = "brBtnItmChangeSellerItem";
            this.brBtnItmChangeSellerItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmChangeSellerItem_ItemClick);
            // 
            // brBtnItmReturnToSellerCtx
            // 
            this.brBtnItmReturnToSellerCtx.Caption = "Return to seller";
            this.brBtnItmReturnToSellerCtx.ImageIndex = 8;
            this.brBtnItmReturnToSellerCtx.Id = 87;
            this.brBtnItmReturnToSellerCtx.Name = "brBtnItmReturnToSellerCtx";
            this.brBtnItmReturnToSellerCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnToSellerCtx_ItemClick);
            // 
            // brBtnItmReturnToSellerItem
            // 
            this.brBtnItmReturnToSellerItem.Caption = "Return to seller";
            this.brBtnItmReturnToSellerItem.ImageIndex = 8;
            this.brBtnItmReturnToSellerItem.Id = 88;
            this.brBtnItmReturnToSellerItem.Name = "brBtnItmReturnToSellerItem";
            this.brBtnItmReturnToSellerItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnToSellerItem_ItemClick);
            // 
            // brBtnItmReturnedCtx
            // 
            this.brBtnItmReturnedCtx.Caption = "Returned";
            this.brBtnItmReturnedCtx.ImageIndex = 9;
            this.brBtnItmReturnedCtx.Id = 89;
            this.brBtnItmReturnedCtx.Name = "brBtnItmReturnedCtx";
            this.brBtnItmReturnedCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturned_ItemClick);
            // 
            // brBtnItmReturnedPurchasedElsewhereCtx
            // 
            this.brBtnItmReturnedPurchasedElsewhereCtx.Caption = "Returned, bought elsewhere ...";
            this.brBtnItmReturnedPurchasedElsewhereCtx.Id = 90;
            this.brBtnItmReturnedPurchasedElsewhereCtx.Name = "brBtnItmReturnedPurchasedElsewhereCtx";
            this.brBtnItmReturnedPurchasedElsewhereCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmReturnedPurchasedElsewhere_ItemClick);
            // 
            // brBtnItmNotReturnedCtx
            // 
            this.brBtnItmNotReturnedCtx.Caption = "Not returned";
            this.brBtnItmNotReturnedCtx.Id = 91;
            this.brBtnItmNotReturnedCtx.Name = "brBtnItmNotReturnedCtx";
            this.brBtnItmNotReturnedCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNotReturned_ItemClick);
            // 
            // brBtnItmCancelReturningCtx
            // 
            this.brBtnItmCancelReturningCtx.Caption = "Cancel returning";
            this.brBtnItmCancelReturningCtx.ImageIndex = 5;
            this.brBtnItmCancelReturningCtx.Id = 92;
            this.brBtnItmCancelReturningCtx.Name = "brBtnItmCancelReturningCtx";
            this.brBtnItmCancelReturningCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCancelReturningCtx_ItemClick);
            // 
            // brBtnItmTLVcontextMove
            // 
            this.brBtnItmTLVcontextMove.Caption = "Move to";
            this.brBtnItmTLVcontextMove.ActAsDropDown = true;
            this.brBtnItmTLVcontextMove.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmTLVcontextMove.DropDownControl = this.ppMnTLVcontextMove;
            this.brBtnItmTLVcontextMove.ImageIndex = 20;
            this.brBtnItmTLVcontextMove.Id = 93;
            this.brBtnItmTLVcontextMove.Name = "brBtnItmTLVcontextMove";
            // 
            // brBtnItmTLVcontextCopy
            // 
            this.brBtnItmTLVcontextCopy.Caption = "Copy to";
            this.brBtnItmTLVcontextCopy.ActAsDropDown = true;
            this.brBtnItmTLVcontextCopy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.brBtnItmTLVcontextCopy.DropDownControl = this.ppMnTLVcontextCopy;
            this.brBtnItmTLVcontextCopy.ImageIndex = 26;
            this.brBtnItmTLVcontextCopy.Id = 94;
            this.brBtnItmTLVcontextCopy.Name = "brBtnItmTLVcontextCopy";
            // 
            // brBtnItmOriginalListsCtx
            // 
            this.brBtnItmOriginalListsCtx.Caption = "Original Lists";
            this.brBtnItmOriginalListsCtx.ImageIndex = 7;
            this.brBtnItmOriginalListsCtx.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmOriginalListsCtx.Id = 95;
            this.brBtnItmOriginalListsCtx.Name = "brBtnItmOriginalListsCtx";
            this.brBtnItmOriginalListsCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmOriginalListsCtx_ItemClick);
            // 
            // brBtnItmMoveToOtherCtx
            // 
            this.brBtnItmMoveToOtherCtx.Caption = "List ...";
            this.brBtnItmMoveToOtherCtx.ImageIndex = 7;
            this.brBtnItmMoveToOtherCtx.Id = 96;
            this.brBtnItmMoveToOtherCtx.Name = "brBtnItmMoveToOtherCtx";
            this.brBtnItmMoveToOtherCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmMoveToOtherCtx_ItemClick);
            // 
            // brBtnItmCopyToOtherCtx
            // 
            this.brBtnItmCopyToOtherCtx.Caption = "List ...";
            this.brBtnItmCopyToOtherCtx.ImageIndex = 7;
            this.brBtnItmCopyToOtherCtx.Id = 97;
            this.brBtnItmCopyToOtherCtx.Name = "brBtnItmCopyToOtherCtx";
            this.brBtnItmCopyToOtherCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCopyToOtherCtx_ItemClick);
            // 
            // brSbItmTripMoveCtx
            // 
            this.brSbItmTripMoveCtx.Caption = "Trip";
            this.brSbItmTripMoveCtx.Id = 98;
            this.brSbItmTripMoveCtx.Name = "brSbItmTripMoveCtx";
            this.brSbItmTripMoveCtx.GetItemData += new System.EventHandler(this.brSbItmTripMoveCtx_GetItemData);
            // 
            // brSbItmTripCopyCtx
            // 
            this.brSbItmTripCopyCtx.Caption = "Trip";
            this.brSbItmTripCopyCtx.Id = 99;
            this.brSbItmTripCopyCtx.Name = "brSbItmTripCopyCtx";
            this.brSbItmTripCopyCtx.GetItemData += new System.EventHandler(this.brSbItmTripCopyCtx_GetItemData);
            // 
            // brBtnItmMoveToNewTripCtx
            // 
            this.brBtnItmMoveToNewTripCtx.Caption = "Move to new trip ...";
            this.brBtnItmMoveToNewTripCtx.ImageIndex = 28;
            this.brBtnItmMoveToNewTripCtx.Id = 100;
            this.brBtnItmMoveToNewTripCtx.Name = "brBtnItmMoveToNewTripCtx";
            this.brBtnItmMoveToNewTripCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmMoveToNewTripCtx_ItemClick);
            // 
            // brBtnItmAssignAisleCtx
            // 
            this.brBtnItmAssignAisleCtx.Caption = "Assign aisle ...";
            this.brBtnItmAssignAisleCtx.ImageIndex = 14;
            this.brBtnItmAssignAisleCtx.Id = 101;
            this.brBtnItmAssignAisleCtx.Name = "brBtnItmAssignAisleCtx";
            this.brBtnItmAssignAisleCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAssignAisleCtx_ItemClick);
            // 
            // brBtnItmEditAisleCtx
            // 
            this.brBtnItmEditAisleCtx.Caption = "Edit aisle ...";
            this.brBtnItmEditAisleCtx.ImageIndex = 14;
            this.brBtnItmEditAisleCtx.Id = 102;
            this.brBtnItmEditAisleCtx.Name = "brBtnItmEditAisleCtx";
            this.brBtnItmEditAisleCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmEditAisleCtx_ItemClick);
            // 
            // brBtnItmOrganizeItem
            // 
            this.brBtnItmOrganizeItem.Caption = "Organize ...";
            this.brBtnItmOrganizeItem.ImageIndex = 15;
            this.brBtnItmOrganizeItem.Id = 103;
            this.brBtnItmOrganizeItem.Name = "brBtnItmOrganizeItem";
            this.brBtnItmOrganizeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmOrganizeItem_ItemClick);
            // 
            // brBtnItmClearRevisionHighlightingCtx
            // 
            this.brBtnItmClearRevisionHighlightingCtx.Caption = "Clear Revision Highlighting";
            this.brBtnItmClearRevisionHighlightingCtx.Id = 104;
            this.brBtnItmClearRevisionHighlightingCtx.Name = "brBtnItmClearRevisionHighlightingCtx";
            this.brBtnItmClearRevisionHighlightingCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmClearRevisionHighlighting_ItemClick);
            // 
            // brBtnItmDisableRevisionHighlightingCtx
            // 
            this.brBtnItmDisableRevisionHighlightingCtx.Caption = "Disable Revision Highlighting";
            this.brBtnItmDisableRevisionHighlightingCtx.Id = 105;
            this.brBtnItmDisableRevisionHighlightingCtx.Name = "brBtnItmDisableRevisionHighlightingCtx";
            this.brBtnItmDisableRevisionHighlightingCtx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDisableRevisionHighlighting_ItemClick);
            // 
            // brStcItemAppVersion
            // 
            this.brStcItemAppVersion.Caption = "App Version";
            this.brStcItemAppVersion.Id = 106;
            this.brStcItemAppVersion.Name = "brStcItemAppVersion";
            this.brStcItemAppVersion.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // brStcItmFocusedNodeInfo
            // 
            this.brStcItmFocusedNodeInfo.Caption = "";
            this.brStcItmFocusedNodeInfo.Id = 107;
            this.brStcItmFocusedNodeInfo.Name = "brStcItmFocusedNodeInfo";
            this.brStcItmFocusedNodeInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "";
            this.barStaticItem1.Id = 108;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDBCommits
            // 
            this.barDBCommits.Caption = "";
            this.barDBCommits.Id = 109;
            this.barDBCommits.Name = "barDBCommits";
            this.barDBCommits.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDBDeletes
            // 
            this.barDBDeletes.Caption = "";
            this.barDBDeletes.Id = 110;
            this.barDBDeletes.Name = "barDBDeletes";
            this.barDBDeletes.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDBAdds
            // 
            this.barDBAdds.Caption = "";
            this.barDBAdds.Id = 111;
            this.barDBAdds.Name = "barDBAdds";
            this.barDBAdds.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemSavingDBData
            // 
            this.barEditItemSavingDBData.Caption = "Saving";
            this.barEditItemSavingDBData.Edit = this.dbSaveProgressBar;
            this.barEditItemSavingDBData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditItemSavingDBData.Id = 112;
            this.barEditItemSavingDBData.Name = "barEditItemSavingDBData";
            // 
            // barButtonGroup2
            // 
            this.barButtonGroup2.Caption = "barButtonGroup2";
            this.barButtonGroup2.Id = 113;
            this.barButtonGroup2.Name = "barButtonGroup2";
            // 
            // imageSmallCollection
            // 
            this.imageSmallCollection.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // imageLargeCollection
            // 
            this.imageLargeCollection.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // dbSaveProgressBar
            // 
            this.dbSaveProgressBar.Name = "dbSaveProgressBar";
            // 
            // rbnPgHome
            // 
            this.rbnPgHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbnPgGrpCurrentList,
            this.rbnPgGrpCheckedItems,
            this.rbnPgGrpTrip,
            this.rbnPgGrpNew,
            this.rbnPgGrpUserActions,
            this.rbnPgGrpShoppingItemHistory});
            this.rbnPgHome.Name = "rbnPgHome";
            this.rbnPgHome.Text = "Home";
            // 
            // rbnPgOther
            // 
            this.rbnPgOther.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbnPgGrpExpandCollapse,
            this.rbnPgGrpTreeViewEditor,
            this.rbnPgGrpHighlightRows,
            this.rbnPgGrpSkins,
            this.rbnPgGrpFindAnywhere});
            this.rbnPgOther.Name = "rbnPgOther";
            this.rbnPgOther.Text = "View";
            // 
            // rbnPgGrpCurrentList
            // 
            this.rbnPgGrpCurrentList.ItemLinks.Add(this.brBtnItmAddShopItems);
            this.rbnPgGrpCurrentList.ItemLinks.Add(this.brBtnItmAddShopItemsOther);
            this.rbnPgGrpCurrentList.ItemLinks.Add(this.brBtnItmFindInCurrentList);
            this.rbnPgGrpCurrentList.ItemLinks.Add(this.brBtnItmReturnItem);
            this.rbnPgGrpCurrentList.Name = "rbnPgGrpCurrentList";
            this.rbnPgGrpCurrentList.ShowCaptionButton = false;
            this.rbnPgGrpCurrentList.Text = "1. Add items";
            // 
            // rbnPgGrpCheckedItems
            // 
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmPurchaseOptions);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmUnPurchaseChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmDatePurchasedReturned);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmCancelGettingChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmChangeSellerChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmReturnToSellerChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmReturnedChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmCancelReturningChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmMoveCurrentItemToChecked);
            this.rbnPgGrpCheckedItems.ItemLinks.Add(this.brBtnItmCopyCurrentItemToChecked);
            this.rbnPgGrpCheckedItems.Name = "rbnPgGrpCheckedItems";
            this.rbnPgGrpCheckedItems.ShowCaptionButton = false;
            this.rbnPgGrpCheckedItems.Text = "2. Change checked items";
            // 
            // rbnPgGrpTrip
            // 
            this.rbnPgGrpTrip.ItemLinks.Add(this.brBtnItmOpenTrip);
            this.rbnPgGrpTrip.ItemLinks.Add(this.brBtnItmMoveToTripChecked);
            this.rbnPgGrpTrip.ItemLinks.Add(this.brBtnItmPurchasedTripChecked);
            this.rbnPgGrpTrip.ItemLinks.Add(this.brBtnItmPrintTripDropDown);
            this.rbnPgGrpTrip.Name = "rbnPgGrpTrip";
            this.rbnPgGrpTrip.ShowCaptionButton = false;
            this.rbnPgGrpTrip.Text = "3. Trip";
            // 
            // rbnPgGrpNew
            // 
            this.rbnPgGrpNew.ItemLinks.Add(this.brBtnItmNew);
            this.rbnPgGrpNew.ItemLinks.Add(this.brBtnOrganizeData);
            this.rbnPgGrpNew.Name = "rbnPgGrpNew";
            this.rbnPgGrpNew.ShowCaptionButton = false;
            this.rbnPgGrpNew.Text = "New";
            // 
            // rbnPgGrpUserActions
            // 
            this.rbnPgGrpUserActions.ItemLinks.Add(this.rgBiHistory);
            this.rbnPgGrpUserActions.ItemLinks.Add(this.brBtnItmUndo);
            this.rbnPgGrpUserActions.Name = "rbnPgGrpUserActions";
            this.rbnPgGrpUserActions.ShowCaptionButton = false;
            this.rbnPgGrpUserActions.Text = "History";
            // 
            // rbnPgGrpShoppingItemHistory
            // 
            this.rbnPgGrpShoppingItemHistory.ItemLinks.Add(this.brBtnItmShopItemHistory);
            this.rbnPgGrpShoppingItemHistory.Name = "rbnPgGrpShoppingItemHistory";
            this.rbnPgGrpShoppingItemHistory.ShowCaptionButton = false;
            this.rbnPgGrpShoppingItemHistory.Text = "Items";
            // 
            // rbnPgGrpExpandCollapse
            // 
            this.rbnPgGrpExpandCollapse.ItemLinks.Add(this.brBtnItmExpandAll);
            this.rbnPgGrpExpandCollapse.ItemLinks.Add(this.brBtnItmCollapseAll);
            this.rbnPgGrpExpandCollapse.ItemLinks.Add(this.brBtnItmCollapseToAisles);
            this.rbnPgGrpExpandCollapse.ItemLinks.Add(this.brBtnItmCollapseToDepartments);
            this.rbnPgGrpExpandCollapse.Name = "rbnPgGrpExpandCollapse";
            this.rbnPgGrpExpandCollapse.ShowCaptionButton = false;
            this.rbnPgGrpExpandCollapse.Text = "Expand / collapse";
            // 
            // rbnPgGrpTreeViewEditor
            // 
            this.rbnPgGrpTreeViewEditor.ItemLinks.Add(this.brBtnItmSellerDeptAisle);
            this.rbnPgGrpTreeViewEditor.ItemLinks.Add(this.brChkItmRecurringList);
            this.rbnPgGrpTreeViewEditor.ItemLinks.Add(this.brBtnItmAddSellerToList);
            this.rbnPgGrpTreeViewEditor.ItemLinks.Add(this.brBtnItmRemoveSellerFromList);
            this.rbnPgGrpTreeViewEditor.Name = "rbnPgGrpTreeViewEditor";
            this.rbnPgGrpTreeViewEditor.ShowCaptionButton = false;
            this.rbnPgGrpTreeViewEditor.Text = "List view";
            // 
            // rbnPgGrpHighlightRows
            // 
            this.rbnPgGrpHighlightRows.ItemLinks.Add(this.rgBiHighlightRows);
            this.rbnPgGrpHighlightRows.Name = "rbnPgGrpHighlightRows";
            this.rbnPgGrpHighlightRows.ShowCaptionButton = false;
            this.rbnPgGrpHighlightRows.Text = "Highlight rows";
            // 
            // rbnPgGrpSkins
            // 
            this.rbnPgGrpSkins.ItemLinks.Add(this.rgBiSkins);
            this.rbnPgGrpSkins.Name = "rbnPgGrpSkins";
            this.rbnPgGrpSkins.ShowCaptionButton = false;
            this.rbnPgGrpSkins.Text = "Skins";
            // 
            // rbnPgGrpFindAnywhere
            // 
            this.rbnPgGrpFindAnywhere.ItemLinks.Add(this.brBtnItmFindAnywhere);
            this.rbnPgGrpFindAnywhere.Name = "rbnPgGrpFindAnywhere";
            this.rbnPgGrpFindAnywhere.ShowCaptionButton = false;
            this.rbnPgGrpFindAnywhere.Text = "Find";
            // 
            // rbnStsBrDBconnectionInfo
            // 
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.brStcItemAppVersion);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.brStcItmFocusedNodeInfo);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.barStaticItem1);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.barDBCommits);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.barDBDeletes);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.barDBAdds);
            this.rbnStsBrDBconnectionInfo.ItemLinks.Add(this.barEditItemSavingDBData);
            this.rbnStsBrDBconnectionInfo.Location = new System.Drawing.Point(0, 710);
            this.rbnStsBrDBconnectionInfo.Name = "rbnStsBrDBconnectionInfo";
            this.rbnStsBrDBconnectionInfo.Ribbon = this.rbnCtrlMainForm;
            this.rbnStsBrDBconnectionInfo.Size = new System.Drawing.Size(1016, 24);
            // 
            // brDkCtrlMainForm
            // 
            this.brDkCtrlMainForm.PaintStyleName = "Skin";
            this.brDkCtrlMainForm.PropertiesBar.AllowLinkLighting = false;
            // 
            // dkMngrMainForm
            // 
            this.dkMngrMainForm.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dkMngrMainForm.Controller = this.brDkCtrlMainForm;
            this.dkMngrMainForm.Form = this;
            this.dkMngrMainForm.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dkPnlProductInfo});
            this.dkMngrMainForm.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(996, 143);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(20, 567);
            // 
            // dkPnlProductInfo
            // 
            this.dkPnlProductInfo.Controls.Add(this.dockPanel1_Container);
            this.dkPnlProductInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dkPnlProductInfo.ID = new System.Guid("5f0c8e1a-3b7d-4c52-9e61-2a4d8b7f6c13");
            this.dkPnlProductInfo.Location = new System.Drawing.Point(0, 470);
            this.dkPnlProductInfo.Name = "dkPnlProductInfo";
            this.dkPnlProductInfo.Options.ShowCloseButton = false;
            this.dkPnlProductInfo.Options.ShowMaximizeButton = false;
            this.dkPnlProductInfo.Size = new System.Drawing.Size(1016, 240);
            this.dkPnlProductInfo.Text = "Product Info";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.mUcProductInfoMainFormPane);
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1010, 212);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // mUcProductInfoMainFormPane
            // 
            this.mUcProductInfoMainFormPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUcProductInfoMainFormPane.Location = new System.Drawing.Point(0, 0);
            this.mUcProductInfoMainFormPane.Name = "mUcProductInfoMainFormPane";
            this.mUcProductInfoMainFormPane.Size = new System.Drawing.Size(1010, 212);
            this.mUcProductInfoMainFormPane.TabIndex = 0;
            // 
            // dftLkAndFlShopMgr
            // 
            this.dftLkAndFlShopMgr.LookAndFeel.SkinName = "Blue";
            // 
            // pnlCtrlMainForm
            // 
            this.pnlCtrlMainForm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCtrlMainForm.Controls.Add(this.lblCurrentNodeTitle);
            this.pnlCtrlMainForm.Controls.Add(this.lblTreeViewSettings);
            this.pnlCtrlMainForm.Controls.Add(this.lblDeptInTree);
            this.pnlCtrlMainForm.Controls.Add(this.lblAisleInTree);
            this.pnlCtrlMainForm.Controls.Add(this.lblEditTreeNodesDisplayed);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideColumns);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHidePriceColumns);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideTagColumn);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideQtyColumn);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideUnitColumn);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideCouponColumn);
            this.pnlCtrlMainForm.Controls.Add(this.lblShowHideNotesColumn);
            this.pnlCtrlMainForm.Controls.Add(this.lblAlert);
            this.pnlCtrlMainForm.Controls.Add(this.lblPrintPortraitMargin);
            this.pnlCtrlMainForm.Controls.Add(this.lblPrintMargin);
            this.pnlCtrlMainForm.Controls.Add(this.mCurrentNodeInfo);
            this.pnlCtrlMainForm.Controls.Add(this.drpDnBtnViewListTabs);
            this.pnlCtrlMainForm.Controls.Add(this.TabbedLists);
            this.pnlCtrlMainForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCtrlMainForm.Location = new System.Drawing.Point(0, 143);
            this.pnlCtrlMainForm.Name = "pnlCtrlMainForm";
            this.pnlCtrlMainForm.Size = new System.Drawing.Size(1016, 327);
            this.pnlCtrlMainForm.TabIndex = 0;
            // 
            // lblCurrentNodeTitle
            // 
            this.lblCurrentNodeTitle.Location = new System.Drawing.Point(6, 8);
            this.lblCurrentNodeTitle.Name = "lblCurrentNodeTitle";
            this.lblCurrentNodeTitle.TabIndex = 1;
            this.lblCurrentNodeTitle.Text = "Current:";
            // 
            // lblTreeViewSettings
            // 
            this.lblTreeViewSettings.Location = new System.Drawing.Point(380, 8);
            this.lblTreeViewSettings.Name = "lblTreeViewSettings";
            this.lblTreeViewSettings.TabIndex = 2;
            this.lblTreeViewSettings.Text = "Collapse: ";
            // 
            // lblDeptInTree
            // 
            this.lblDeptInTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDeptInTree.Location = new System.Drawing.Point(440, 8);
            this.lblDeptInTree.Name = "lblDeptInTree";
            this.lblDeptInTree.TabIndex = 3;
            this.lblDeptInTree.Text = "Seller,";
            this.lblDeptInTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblDeptInTree_MouseClick);
            // 
            // lblAisleInTree
            // 
            this.lblAisleInTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAisleInTree.Location = new System.Drawing.Point(480, 8);
            this.lblAisleInTree.Name = "lblAisleInTree";
            this.lblAisleInTree.TabIndex = 4;
            this.lblAisleInTree.Text = "Aisle. ";
            this.lblAisleInTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblAisleInTree_MouseClick);
            // 
            // lblEditTreeNodesDisplayed
            // 
            this.lblEditTreeNodesDisplayed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditTreeNodesDisplayed.Location = new System.Drawing.Point(520, 8);
            this.lblEditTreeNodesDisplayed.Name = "lblEditTreeNodesDisplayed";
            this.lblEditTreeNodesDisplayed.TabIndex = 5;
            this.lblEditTreeNodesDisplayed.Text = " Expand All";
            this.lblEditTreeNodesDisplayed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEditTreeNodesDisplayed_MouseClick);
            // 
            // lblShowHideColumns
            // 
            this.lblShowHideColumns.Location = new System.Drawing.Point(600, 8);
            this.lblShowHideColumns.Name = "lblShowHideColumns";
            this.lblShowHideColumns.TabIndex = 6;
            this.lblShowHideColumns.Text = "Columns:";
            // 
            // lblShowHidePriceColumns
            // 
            this.lblShowHidePriceColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHidePriceColumns.Location = new System.Drawing.Point(655, 8);
            this.lblShowHidePriceColumns.Name = "lblShowHidePriceColumns";
            this.lblShowHidePriceColumns.TabIndex = 7;
            this.lblShowHidePriceColumns.Text = "Price";
            this.lblShowHidePriceColumns.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHidePriceColumns_MouseClick);
            // 
            // lblShowHideTagColumn
            // 
            this.lblShowHideTagColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHideTagColumn.Location = new System.Drawing.Point(690, 8);
            this.lblShowHideTagColumn.Name = "lblShowHideTagColumn";
            this.lblShowHideTagColumn.TabIndex = 8;
            this.lblShowHideTagColumn.Text = "Tag";
            this.lblShowHideTagColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHideTag_MouseClick);
            // 
            // lblShowHideQtyColumn
            // 
            this.lblShowHideQtyColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHideQtyColumn.Location = new System.Drawing.Point(715, 8);
            this.lblShowHideQtyColumn.Name = "lblShowHideQtyColumn";
            this.lblShowHideQtyColumn.TabIndex = 9;
            this.lblShowHideQtyColumn.Text = "Qty";
            this.lblShowHideQtyColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHideQtyColumn_MouseClick);
            // 
            // lblShowHideUnitColumn
            // 
            this.lblShowHideUnitColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHideUnitColumn.Location = new System.Drawing.Point(740, 8);
            this.lblShowHideUnitColumn.Name = "lblShowHideUnitColumn";
            this.lblShowHideUnitColumn.TabIndex = 10;
            this.lblShowHideUnitColumn.Text = "Unit";
            this.lblShowHideUnitColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHideUnitColumn_MouseClick);
            // 
            // lblShowHideCouponColumn
            // 
            this.lblShowHideCouponColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHideCouponColumn.Location = new System.Drawing.Point(768, 8);
            this.lblShowHideCouponColumn.Name = "lblShowHideCouponColumn";
            this.lblShowHideCouponColumn.TabIndex = 11;
            this.lblShowHideCouponColumn.Text = "Coupon";
            this.lblShowHideCouponColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHideCouponColumn_MouseClick);
            // 
            // lblShowHideNotesColumn
            // 
            this.lblShowHideNotesColumn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowHideNotesColumn.Location = new System.Drawing.Point(815, 8);
            this.lblShowHideNotesColumn.Name = "lblShowHideNotesColumn";
            this.lblShowHideNotesColumn.TabIndex = 12;
            this.lblShowHideNotesColumn.Text = "Notes";
            this.lblShowHideNotesColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblShowHideNotesColumn_MouseClick);
            // 
            // lblAlert
            // 
            this.lblAlert.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblAlert.Location = new System.Drawing.Point(860, 8);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.TabIndex = 13;
            this.lblAlert.Text = "";
            this.lblAlert.Visible = false;
            // 
            // lblPrintPortraitMargin
            // 
            this.lblPrintPortraitMargin.Location = new System.Drawing.Point(6, 30);
            this.lblPrintPortraitMargin.Name = "lblPrintPortraitMargin";
            this.lblPrintPortraitMargin.TabIndex = 14;
            this.lblPrintPortraitMargin.Text = "Portrait";
            this.lblPrintPortraitMargin.Visible = false;
            // 
            // lblPrintMargin
            // 
            this.lblPrintMargin.Location = new System.Drawing.Point(50, 30);
            this.lblPrintMargin.Name = "lblPrintMargin";
            this.lblPrintMargin.TabIndex = 15;
            this.lblPrintMargin.Text = "margin";
            this.lblPrintMargin.Visible = false;
            // 
            // mCurrentNodeInfo
            // 
            this.mCurrentNodeInfo.Location = new System.Drawing.Point(60, 6);
            this.mCurrentNodeInfo.Name = "mCurrentNodeInfo";
            this.mCurrentNodeInfo.Size = new System.Drawing.Size(307, 19);
            this.mCurrentNodeInfo.TabIndex = 16;
            // 
            // drpDnBtnViewListTabs
            // 
            this.drpDnBtnViewListTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.drpDnBtnViewListTabs.DropDownControl = this.ppMnViewTabbedLists;
            this.drpDnBtnViewListTabs.Location = new System.Drawing.Point(926, 3);
            this.drpDnBtnViewListTabs.Name = "drpDnBtnViewListTabs";
            this.drpDnBtnViewListTabs.Size = new System.Drawing.Size(85, 23);
            this.drpDnBtnViewListTabs.TabIndex = 17;
            this.drpDnBtnViewListTabs.Text = "Lists";
            // 
            // TabbedLists
            // 
            this.TabbedLists.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabbedLists.Location = new System.Drawing.Point(3, 46);
            this.TabbedLists.Name = "TabbedLists";
            this.TabbedLists.Size = new System.Drawing.Size(1010, 278);
            this.TabbedLists.TabIndex = 18;
            this.TabbedLists.SizeChanged += new System.EventHandler(this.TabbedLists_SizeChanged);
            // 
            // cstmAddShopItemsMainForm
            // 
            this.cstmAddShopItemsMainForm.Location = new System.Drawing.Point(300, 200);
            this.cstmAddShopItemsMainForm.Manager = this.rbnCtrlMainForm.Manager;
            this.cstmAddShopItemsMainForm.Name = "cstmAddShopItemsMainForm";
            this.cstmAddShopItemsMainForm.Size = new System.Drawing.Size(300, 260);
            this.cstmAddShopItemsMainForm.TabIndex = 5;
            // 
            // cstmFindShopItemsCurrentList
            // 
            this.cstmFindShopItemsCurrentList.Location = new System.Drawing.Point(300, 200);
            this.cstmFindShopItemsCurrentList.Manager = this.rbnCtrlMainForm.Manager;
            this.cstmFindShopItemsCurrentList.Name = "cstmFindShopItemsCurrentList";
            this.cstmFindShopItemsCurrentList.Size = new System.Drawing.Size(300, 260);
            this.cstmFindShopItemsCurrentList.TabIndex = 5;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "Add items from another seller ...";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tlsMiAddShopItemNewSeller_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.pnlCtrlMainForm);
            this.Controls.Add(this.cstmAddShopItemsMainForm);
            this.Controls.Add(this.cstmFindShopItemsCurrentList);
            this.Controls.Add(this.dkPnlProductInfo);
            this.Controls.Add(this.rbnStsBrDBconnectionInfo);
            this.Controls.Add(this.rbnCtrlMainForm);
            this.Name = "MainForm";
            this.Ribbon = this.rbnCtrlMainForm;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.rbnStsBrDBconnectionInfo;
            this.Text = "ShopMgr";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.rbnCtrlMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMnMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageSmallCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageLargeCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbSaveProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnSaveOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnNewDataType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnPurchaseOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnPrintTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMoveItemsToListChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnCopyItemsToListChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMoveToTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTLVcontextMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTLVcontextCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnMainFormTLVcontext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnShopListTLV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbChangeAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnTabPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnViewTabbedLists)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ppMnFindAnywhere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brDkCtrlMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dkMngrMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrlMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstmAddShopItemsMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cstmFindShopItemsCurrentList)).EndInit();
            // The layout resumes in Form_PerformLayout.
        }

        #endregion
    }
}
