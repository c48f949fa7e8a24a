/*
 * Shows the department, product and brand/type hierarchy in a tree control, with a search pane on
 * the right and three tabbed, dockable info panes underneath, one per record type. Focusing a tree
 * node picks which info pane is active and which toolbar and context-menu buttons are enabled.
 * When an info pane saves a record it raises InfoUpdated, and the matching handler here copies the
 * new name or parent into the tree node and refills the cached view tables. Each database write is
 * wrapped the same way: set mDBinterface.SuspendDBsyncronization to true, write, set it back to
 * false, then call Perform_DBsynchronization once, so the search list reloads a single time after
 * the change. Setting ShoppingItemProcess turns on a checkbox column in the tree, and when the
 * form closes the checked product and brand/type nodes are copied into ItemsToCreateFrom for the
 * caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using LifeMgrUtils;

using ShopMgr;
using ShopMgr.DB;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;

namespace ShopMgr.Organizer
{
    public partial class FmOrganizer : ShopMgrBaseClassXtraForm
    {
        //CONSTANTS:
        //FilterID for departments:
        private const int FindDepartments_FilterID = 1;
        //FilterID for products:
        private const int FindProducts_FilterID = 2;
        //FilterID for brand/types:
        private const int FindBrandTypes_FilterID = 3;

        //MEMBER VARIABLES:
        Cbs_DBinterface_DepartmentProductBrandType mDBinterface = new Cbs_DBinterface_DepartmentProductBrandType();
        /// <summary>
        /// Used only as a first-activation flag. It stops counting at 1, so the one-time setup in
        /// FmDataOrganizer_Activated runs on the first activation only, while the reload check
        /// after that block runs on every activation.
        /// </summary>
        int activatedCounter;
        //The DB object to create new shopping items from, during a shopping item process:
        //  These will be either Product or BrandType
        private readonly List<ItemToCreateShoppingItemFrom> mItemsToCreateFrom = new List<ItemToCreateShoppingItemFrom>();
        /// <summary>
        /// Backing field for ShoppingItemProcess. A new form starts at INACTIVE, the enum's first
        /// member and default value, so the checkbox column and shopping-item controls stay hidden
        /// until a caller sets the property to another value.
        /// </summary>
        private SHOPPINGITEM_PROCESSES mShoppingItemProcess;


        //CONSTRUCTORS:
        public FmOrganizer()
        {
            // If anything in the constructor throws, the exception is logged and the constructor
            // returns normally. The form still gets created, but without whatever setup came after
            // the failing step.
            try
            {
                // Must run first. Every control used below, including the bar items and the tree
                // control's context-menu items, is created inside InitializeComponent.
                InitializeComponent();

                // Icons, captions from Strings and image lists are only loaded at run time. In the
                // designer this whole block is skipped, so the captions there stay as the designer
                // wrote them.
                if (!Global.DesignTime)
                {
                    // The form icon and the three navigation and close glyphs are set directly
                    // from resources, not through tvImageList indexes like the other toolbar
                    // buttons.
                    this.Icon = ImagesShopMgr.OrganizerIcon;

                    this.brBtnItmPreviousSelected.Glyph = ImagesShopMgr.Back;
                    this.brBtnItmNextSelected.Glyph = ImagesShopMgr.Forward;
                    
                    this.barBtnItemClose.Glyph = ImagesShopMgr.Close;

                    //We're going to treat products like our brand/types primarily, except when the user wants to add a NEW product, 
                    // so set the icon in the toolbar and the form:
                    //-find and add button
                    //-add button in the TreeListView control
                    brBtnItmAddNewProduct.ImageIndex = 3;
                    // Replaces the designer caption "Add New Product" with the run-time product
                    // name from Strings. The check box and dock-panel captions below are built
                    // from the same string so all labels match.
                    brBtnItmAddNewProduct.Caption = "New " + Strings.ProductUIName;
                    chkeProduct.Properties.Caption = Strings.ProductUIName;
                    dkPnlProductInfo.Text = Strings.ProductUIName + " Info";

                    // Department labels come from Strings.DepartmentName rather than a UI-specific
                    // name, unlike the product and brand/type labels around them.
                    chkeDepartment.Properties.Caption = Strings.DepartmentName;
                    dkPnlDepartmentInfo.Text = Strings.DepartmentName + " Info";

                    // Index 7 is the eighth image added to tvImageList further down in this
                    // constructor (Question_Mark). The indexes work even though they are set
                    // before the images are added, because the bar manager looks them up when it
                    // draws.
                    brBtnItmHelp.ImageIndex = 7;

                    //Set the icon for the brand type (the old product icon):
                    brBtnItmAddNewBrandType.ImageIndex = 2;
                    // The brand/type caption is set in four places: the find check box, the
                    // toolbar button, the tree control's context-menu item and the dock panel.
                    // Each place takes the same Strings value.
                    chkeBrandType.Properties.Caption = Strings.BrandTypeUIName;
                    brBtnItmAddNewBrandType.Caption = "New " + Strings.BrandTypeUIName;
                    // The context-menu item belongs to the tree control, not to this form, so its
                    // caption has to be set through mTLV_DataOrganizer to match the toolbar
                    // button.
                    this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.Caption = "New " + Strings.BrandTypeUIName;
                    dkPnlBrandTypeInfo.Text = Strings.BrandTypeUIName + " Info";

                    // The designer sets these three add buttons to Visibility Never. The captions
                    // are still kept current because the same handlers and Enabled flags are
                    // shared with the context-menu items.
                    brBtnItmAddNewDepartment.Caption = "New " + Strings.DepartmentName;

                    // Same red colour the designer already assigns. It keeps the department check
                    // box distinct from the blue product check box in the find pane.
                    chkeDepartment.Properties.Appearance.ForeColor = Color.Red;

                    // All three info controls start hidden. Nothing else in this constructor shows
                    // them, so none of them appears before the tree has a focused node.
                    mUcOrganizerBrandTypeInfo.Hide();
                    mUcOrganizerProductInfo.Hide();
                    mUcOrganizerDepartmentInfo.Hide();

                    
                    //Add each context menu button to the manager so we can perform the action from anywhere in the program 
                    //(this is a custom class - native DevExpress requires the user to click them on the context menu control [not when using BarManager]):
                    brMgrDataOrganizer.Items.AddRange(new BarItem[] {
                        this.mTLV_DataOrganizer.brBtnItmCut,
                        this.mTLV_DataOrganizer.brBtnItmDelete,
                        this.mTLV_DataOrganizer.brBtnItmPaste,
                        this.mTLV_DataOrganizer.brBtnItmMove,
                        this.mTLV_DataOrganizer.brBtnItmConvertToBrandType,
                        this.mTLV_DataOrganizer.brBtnItmConvertToProduct,
                        this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx,
                        this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx,
                        this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx});

                    //We're setting our own actions because the designer BarManager assigns the buttons in the wrong order:
                    this.mTLV_DataOrganizer.PpMnuNodeContextMenu.Manager = this.brMgrDataOrganizer;
                    this.mTLV_DataOrganizer.PpMnuNodeContextMenu.BeforePopup += new CancelEventHandler(PpMnuNodeContextMenu_BeforePopup);

                    // These three context items get their handlers here, while the three add-new
                    // context items are wired in FmOrganizer_Load. Both convert handlers act on
                    // the tree's FocusedNode, not on the node under the mouse.
                    this.mTLV_DataOrganizer.brBtnItmMove.ItemClick += new ItemClickEventHandler(brBtnItmMove_ItemClick);
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.ItemClick += new ItemClickEventHandler(brBtnItmConvertToProduct_ItemClick);
                    this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.ItemClick += new ItemClickEventHandler(brBtnItmConvertToBrandType_ItemClick);


                    //Load all the images for the imagelist corresponding to the table type:
                    tvImageList.Images.Add(ImagesShopMgr.BlankNodeIcon);
                    // The order of Add calls fixes the indexes used by the buttons: 0 blank, 1
                    // department, 2 BrandType_Large, 3 Product_Large, 4 ExpandAll, 5 CollapseAll,
                    // 6 Delete_Large, 7 Question_Mark. For example, the designer's ImageIndex 4 on
                    // the expand button resolves to ExpandAll. Inserting an image anywhere before
                    // the end shifts every index after it.
                    tvImageList.Images.Add(ImagesShopMgr.DepartmentNodeIcon);
                    tvImageList.Images.Add(ImagesShopMgr.BrandType_Large);
                    tvImageList.Images.Add(ImagesShopMgr.Product_Large);
                    tvImageList.Images.Add(ImagesShopMgr.ExpandAll);
                    tvImageList.Images.Add(ImagesShopMgr.CollapseAll);
                    tvImageList.Images.Add(ImagesShopMgr.Delete_Large);
                    tvImageList.Images.Add(ImagesShopMgr.Question_Mark);
                }
            }
            catch (Exception ex)
            {
                // Check for a recoverable exception.
                Log.LogException(ex);
                // Returning from a constructor only ends it early; the caller still receives the
                // object.
                return;
            }
        }


        //METHODS:
        

        //--------------------------------------------------------------
        //Override the base class Dispose() for
        //any special cleanup
        //This is here to fix the VS2005 designer problem of crashing
        //when changing the fonts in the property window:
        protected override void Dispose(bool disposing)
        {
            // components holds only what the designer registered with the container (the image
            // list, bar controller, bar manager and dock manager). The base class then disposes
            // the form's controls.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        } /* Dispose() */


        //--------------------------------------------------------------
        private void FmOrganizer_Load(object sender, EventArgs e)
        {
            // Records the method entry in the history buffer that goes with any error logged
            // later.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmOrganizer_Load'");
            try
            {
                // The wait cursor is reset to Default only at the end of the try block, after the
                // tree is loaded.
                Cursor.Current = Cursors.WaitCursor;


                // Raised when the user drops a new shopping-item node onto the tree.
                // mTLV_DataOrganizer_UserDragDropCreateNew creates the matching database record.
                mTLV_DataOrganizer.UserDragDropCreateNew += mTLV_DataOrganizer_UserDragDropCreateNew;


                //Event updates the check boxes associated with the tree back/up/forward/down buttons:
                mTLV_DataOrganizer.TreeNodeStackChanged += new UcTreeListOrganizer.TreeNodeStackChangedEventHandler(mTLV_DataOrganizer_TreeNodeStackChanged);


                //Attach the sync lock functions:
                this.mTLV_DataOrganizer.MoveNodeBegin += new EventHandler(mTLV_DataOrganizer_BeginMoveNode);
                // Each operation is bracketed by a Begin and an End event. Moving suspends both
                // the info panes' synchronization and the database synchronization. Adding
                // suspends only the database synchronization. Deleting suspends it and also hides
                // the pane controls. Each End handler resumes the database synchronization and
                // runs it once.
                this.mTLV_DataOrganizer.MoveNodeEnd += new EventHandler(mTLV_DataOrganizer_EndMoveNode);
                this.mTLV_DataOrganizer.AddingNewNodeBegin += new EventHandler(mTLV_DataOrganizer_AddingNewNodeBegin);
                this.mTLV_DataOrganizer.AddingNewNodeEnd += new EventHandler(mTLV_DataOrganizer_AddingNewNodeEnd);
                this.mTLV_DataOrganizer.DeletingNodeBegin += new EventHandler(mTLV_DataOrganizer_DeletingNodeBegin);
                this.mTLV_DataOrganizer.DeletingNodeEnd += new EventHandler(mTLV_DataOrganizer_DeletingNodeEnd);


                // Runs before the tree is loaded. Each pane gets a reference to the tree and its
                // events are wired here, and any saved dock layout is restored before the first
                // node gets focus.
                InitInfoPanes();


                //WARNING: THIS MUST BE BEFORE THE FIRST CALL TO GET_ROOTNODE() (WHICH IS IN THE TREELISTVIEW CONSTRUCTOR,
                // ok when setting up your methods to execute in the super class constructor before this is even reached):
                this.mTLV_DataOrganizer.TLV_FocusedNodeManager.FocusedNodeChanged += new FocusedNodeChangedEventHandler(TLV_FocusedNodeManager_FocusedNodeChanged);


                //Attach methods to add new node based on context menu help:
                this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx.ItemClick += new ItemClickEventHandler(brBtnItmAddNewDepartmentCtx_ItemClick);
                // The context-menu add handlers use the tree's MouseOverNode, while the toolbar
                // add buttons use the focused node through the prompt dialogs. So a right-click on
                // an unfocused node still adds under the node that was clicked.
                this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx.ItemClick += new ItemClickEventHandler(brBtnItmAddNewProductCtx_ItemClick);
                this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.ItemClick += new ItemClickEventHandler(brBtnItmAddNewBrandTypeCtx_ItemClick);


                //Setup up the search ability on the right panel:
                InitFindRightPane();


                //Read the tree from the database:
                this.mTLV_DataOrganizer.Reload_TreeListNodes();


                //If a product was edited (reloaded with product currently in edit mode) show the product as the focused node,
                // otherwise grab the first node (the top node) by default:
                this.mTLV_DataOrganizer.Initialize_TreeNode_Stack();//This will refocus the node, and call the load tree information routine that updates the user interface pane with data


                // Attached after the designer's FmDataOrganizer_FormClosing, and handlers run in
                // the order they were subscribed. On close, the panes save pending edits first,
                // and only then are the checked nodes collected into mItemsToCreateFrom.
                this.FormClosing += new FormClosingEventHandler(this.ShoppingItemProcess_FormClosing);


                // Only reached when everything above succeeded. If an exception is thrown, the
                // catch logs it and returns without this reset.
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Check for a recoverable exception.
                Log.LogException(ex);
                return;
            }
        }


        //--------------------------------------------------------------
        private void FmDataOrganizer_Activated(object sender, EventArgs e)
        {
            // First activation only: put the caret in the find box and disable Back. After that,
            // TreeNodeStackChanged drives the Back button's Enabled state.
            if (activatedCounter < 1)
            {
                activatedCounter++;
                this.txteFind.Focus();

                // The designer leaves this button enabled, so it is disabled here until the node
                // stack reports that going back is possible.
                this.brBtnItmPreviousSelected.Enabled = false;
            }

            //This is to refresh the screen if the user clicks on a refresh 
            //option instead of closing the screen (the refresh buttons will be disabled):
            if (mDBinterface.ReloadBindingSource) mDBinterface.Perform_DBsynchronization();
        }

        //--------------------------------------------------------------
        private void FmDataOrganizer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception is logged and swallowed, and e.Cancel is never set, so a failure while
            // saving the data or the layout never stops the form from closing.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Each pane writes its own unsaved edits before the layout is saved. If one of
                // these calls throws, the later panes and the layout save are skipped.
                mUcOrganizerDepartmentInfo.CheckForDataChange_UpdateDB();
                mUcOrganizerProductInfo.CheckForDataChange_UpdateDB();
                mUcOrganizerBrandTypeInfo.CheckForDataChange_UpdateDB();

                //Remove the existing layout file:
                string filename = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gOrganizerDockingLayoutXmlFile;
                // File.Delete does not throw when the file is missing, so this works on the first
                // run. It does throw if the folder itself is missing, and that lands in the catch.
                File.Delete(filename);

                //Save the docker positions so it is restored when the code is next ran:
                this.dkMgrDataOrganizer.SaveLayoutToXml(filename);

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Check for a recoverable exception.
                Log.LogException(ex);
                return;
            }
        }

        //--------------------------------------------------------------
        private void mDBinterface_NeedToReloadBindingSource(object sender, EventArgs e)
        {
            // Reloads immediately only when this form is the active form, the interface has a
            // pending reload, and no pane is in the middle of saving. Otherwise the pending flag
            // stays set, and FmDataOrganizer_Activated checks it again and reloads the next time
            // the form is activated.
            if ((Form.ActiveForm == this) && mDBinterface.ReloadBindingSource &&
                !mUcOrganizerBrandTypeInfo.SavingChangesToDB && !mUcOrganizerProductInfo.SavingChangesToDB && !mUcOrganizerDepartmentInfo.SavingChangesToDB) mDBinterface.Perform_DBsynchronization();
        }


        //--------------------------------------------------------------
        private void brBtnItmAddNewDepartmentCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // AddNewNode_GetParentDepartment returns -1 only when no node is under the mouse. In
            // that case the user picks a location in the same dialog the toolbar button uses.
            int pParentDepartmentID = AddNewNode_GetParentDepartment(this.mTLV_DataOrganizer.MouseOverNode);
            if (pParentDepartmentID == -1)
            {
                AddNew_DepartmentPrompt();
                return;
            }
            mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
            // The return value is ignored. If the database insert fails, no tree node is added and
            // the user sees no message from this handler.
            CreateNew_DefaultDepartmentDBrecord_AndNode(pParentDepartmentID);
        }

        //--------------------------------------------------------------
        private void brBtnItmAddNewDepartment_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNew_DepartmentPrompt();
        }

        //--------------------------------------------------------------
        private void AddNew_DepartmentPrompt()
        {
            // The dialog opens with the department derived from the focused node already selected,
            // or -1 when nothing is focused. Only DialogResult.OK leads to a new record, built
            // from whatever department the user left selected.
            using (var f = new FmSelectDepartment())
            {
                f.ParentDepartmentID = AddNewNode_GetParentDepartment(this.mTLV_DataOrganizer.FocusedNode);
                var result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
                    CreateNew_DefaultDepartmentDBrecord_AndNode(f.ParentDepartmentID);
                }
            }
        }

        //--------------------------------------------------------------
        private bool CreateNew_DefaultDepartmentDBrecord_AndNode(int pDepartmentID)
        {
            //Get a new unique name:
            string uniqueName = GlobalDBaccess.gDepartmentTable.Get_Unique_NewName();
            // The new department gets a generated unique placeholder name. The creation step then
            // focuses the name editor so the user can type over it.
            return CreateNew_DepartmentDBrecord_AndNode(pDepartmentID, uniqueName);
        } /* CreateNew_DefaultDepartmentDBrecord_AndNode() */


        //--------------------------------------------------------------
        private bool CreateNew_DepartmentDBrecord_AndNode(int pDepartmentID, string pDepartmentName)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CreateNew_DepartmentDBrecord_AndNode'");
            try
            {
                //Add a new department record to the database:
                mDBinterface.SuspendDBsyncronization = true;
                // Synchronization stays suspended for the insert, so the search binding source is
                // not reloaded halfway through. Both exits clear the flag, and only the success
                // path runs a single synchronization afterwards.
                LifeMgrDataSet.DepartmentRow newDepartmentRow = GlobalDBaccess.gDepartmentTable.NewDepartmentRowInitialize();
                newDepartmentRow.DepartmentName = pDepartmentName;
                newDepartmentRow.ParentDepartmentID = pDepartmentID;
                // When the insert fails, the method returns false before any tree node is created,
                // so the tree and the database stay consistent.
                if (!GlobalDBaccess.gDepartmentTable.AddDepartmentRow_UpdateDB(newDepartmentRow))
                {
                    mDBinterface.SuspendDBsyncronization = false;
                    return false;//Just end the sub if there is a DB error
                }
                mDBinterface.SuspendDBsyncronization = false;
                // The search list is synchronized before the node is built, so the new department
                // can already be found when it appears in the tree.
                mDBinterface.Perform_DBsynchronization();


                //Add a new tree node:
                TreeListNode ParentNode = mTLV_DataOrganizer.Find_DepartmentTreeNode(newDepartmentRow.ParentDepartmentID);
                // The parent node is looked up from the row's ParentDepartmentID, not from a node
                // passed in, so the new node lands where the database placed the record.
                TreeListNode newNode = mTLV_DataOrganizer.CreateNew_TreeNode_Add(ParentNode, newDepartmentRow.DeptID,
                    newDepartmentRow.DepartmentName, Global.TableType.DEPARTMENT);
                // Pushing the node onto the navigation stack lets Back and Next reach it. Focusing
                // the name editor right after puts the cursor on the generated placeholder name.
                mTLV_DataOrganizer.Process_TreeNode_StackAdd(newNode);
                this.mUcOrganizerDepartmentInfo.txteDepartmentName.Focus();
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        //--------------------------------------------------------------
        private int AddNewNode_GetParentDepartment(TreeListNode pNodeToGetInfoFrom)
        {
            // Walks from any node up to the department that owns it. A product's department is its
            // parent node, and a brand/type's department is its grandparent. For example, a
            // brand/type under product 12, which sits under department 7, returns 7. A department
            // node, or a node of any other type, returns its own ID. Only a null node returns -1.
            int DepartmentOrProductID = -1;
            TreeListNode DepartmentNode = pNodeToGetInfoFrom;

            //SIMPLY: If the nodes are equal to null, then the user used the toolbar and we need to get the 
            //user to specify a name and location, otherwise we use the node for the department, or parent the
            //brand/type or product by their product/department
            if (DepartmentNode == null) return -1;
            // Each step reads the node's Tag as TreeListOrg_NodeTag, the same cast used wherever
            // this file reads tags during tree edits.
            if (((TreeListOrg_NodeTag)DepartmentNode.Tag).TableType == Global.TableType.PRODUCT)
            {
                DepartmentNode = DepartmentNode.ParentNode;
            }
            else if (((TreeListOrg_NodeTag)DepartmentNode.Tag).TableType == Global.TableType.BRANDTYPE)
            {
                DepartmentNode = DepartmentNode.ParentNode.ParentNode;
            }
            DepartmentOrProductID = ((TreeListOrg_NodeTag)DepartmentNode.Tag).ID;
            return DepartmentOrProductID;
        }

        //--------------------------------------------------------------
        private void brBtnItmAddNewProductCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same fallback as the department context item: with no node under the mouse, the user
            // is asked for a department. Otherwise the product is created under the department
            // that owns that node.
            int pParentDepartmentID = AddNewNode_GetParentDepartment(this.mTLV_DataOrganizer.MouseOverNode);
            if (pParentDepartmentID == -1)
            {
                AddNew_ProductPrompt();
                return;
            }
            mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
            CreateNew_DefaultProductDBrecord_AndNode(pParentDepartmentID);
        }

        //--------------------------------------------------------------
        private void brBtnItmAddNewProduct_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNew_ProductPrompt();
        }

        //--------------------------------------------------------------
        private void AddNew_ProductPrompt()
        {
            using (var f = new FmSelectDepartment())
            {
                // The same department dialog as for departments. Here the chosen ID becomes the
                // new product's DepartmentID instead of a parent department.
                f.ParentDepartmentID = AddNewNode_GetParentDepartment(this.mTLV_DataOrganizer.FocusedNode);
                var result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
                    CreateNew_DefaultProductDBrecord_AndNode(f.ParentDepartmentID);
                }
            }
        }

        //--------------------------------------------------------------
        private bool CreateNew_DefaultProductDBrecord_AndNode(int pDepartmentID)
        {
            //Get a new unique name:
            string uniqueName = GlobalDBaccess.gProductTable.Get_Unique_NewName();
            // Same pattern as departments: a generated unique name, then creation, which focuses
            // the product name editor.
            return CreateNew_ProductDBrecord_AndNode(pDepartmentID, uniqueName);
        }

        //--------------------------------------------------------------
        private bool CreateNew_ProductDBrecord_AndNode(int pDepartmentID, string pProductName)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CreateNew_ProductDBrecord_AndNode'");
            try
            {
                //Add a new product to the database:

                mDBinterface.SuspendDBsyncronization = true;
                // The new row is created and filled while synchronization is suspended.
                // AddProductRow_UpdateDB both adds it to the cached table and writes it to the
                // database, and its result decides which exit is taken.
                LifeMgrDataSet.ProductRow newProductRow = GlobalDBaccess.gProductTable.NewProductRowInitialize();


                newProductRow.ProductName = pProductName;
                newProductRow.DepartmentID = pDepartmentID;
                if (!GlobalDBaccess.gProductTable.AddProductRow_UpdateDB(newProductRow))
                {
                    mDBinterface.SuspendDBsyncronization = false;
                    return false;//Just end the sub if there is a DB error
                }

                // The product view table is refilled while synchronization is still suspended, so
                // the one synchronization that follows sees the new product in the view as well.
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                mDBinterface.SuspendDBsyncronization = false;
                mDBinterface.Perform_DBsynchronization();
                // Builds the tree node from the row's DepartmentID. Add_NewProductTreeNodes adds
                // no node when that ID is 1, so in that case only the database record is created.
                Add_NewProductTreeNodes(newProductRow, newProductRow.DepartmentID);
                this.mUcOrganizerProductInfo.txteProductName.Focus();
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }

        //--------------------------------------------------------------
        private void brBtnItmAddNewBrandTypeCtx_ItemClick(object sender, ItemClickEventArgs e)
        {
            //PROBLEM: Product is a new group that all other brand/types belong to, we connot add a 
            //brand/type where there is no table to automatically assign it too.... we need to 
            //determine what table (department or product) the user wants to connect them with:
            int pProductID = AddNewNode_GetProduct(this.mTLV_DataOrganizer.MouseOverNode);
            // AddNewNode_GetProduct returns -1 both when nothing is under the mouse and when the
            // node is a department or has no type. In every one of those cases the user picks the
            // owning product in a dialog.
            if (pProductID == -1)
            {
                AddNew_BrandTypePrompt();
                return;
            }
            mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
            CreateNew_DefaultBrandTypeDBrecord_AndNode(pProductID);
        }

        //--------------------------------------------------------------
        private void brBtnItmAddNewBrandType_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNew_BrandTypePrompt();
        }

        //--------------------------------------------------------------
        private void AddNew_BrandTypePrompt()
        {
            // The product picker opens with the product taken from the focused node, or -1. On OK,
            // the brand/type is created under whatever product the dialog returns.
            using (var f = new FmSelectProductForBrandType())
            {
                f.ProductID = AddNewNode_GetProduct(this.mTLV_DataOrganizer.FocusedNode);
                var result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
                    CreateNew_DefaultBrandTypeDBrecord_AndNode(f.ProductID);
                }
            }
        }

        //--------------------------------------------------------------
        private int AddNewNode_GetProduct(TreeListNode pNodeToGetInfoFrom)
        {
            // Finds the product a new brand/type should belong to. A brand/type node gives its
            // parent's ID, a product node gives its own ID, and every other node type, or a null
            // node, gives -1. For example, a brand/type under product 12 gives 12, while
            // department 7 gives -1.
            int ProductID = -1;
            TreeListNode ProductNode = pNodeToGetInfoFrom;

            //SIMPLY: If the nodes are equal to null, then the user used the toolbar and we need to get the 
            //user to specify a name and location, otherwise we use the node for the department, or parent the
            //brand/type or product by their product/department
            if (ProductNode == null) return -1;
            if (((TreeListOrg_NodeTag)ProductNode.Tag).TableType == Global.TableType.BRANDTYPE)
            {
                ProductNode = ProductNode.ParentNode;
            }
            else if (((TreeListOrg_NodeTag)ProductNode.Tag).TableType != Global.TableType.PRODUCT)
            {
                return -1;
            }
            ProductID = ((TreeListOrg_NodeTag)ProductNode.Tag).ID;
            return ProductID;
        }

        //--------------------------------------------------------------
        private bool CreateNew_DefaultBrandTypeDBrecord_AndNode(int pProductID)
        {
            //Get a new unique name:
            string uniqueName = GlobalDBaccess.gBrandTypeTable.Get_Unique_NewName(true, pProductID);
            // Unlike the department and product name lookups, this one is given the product ID, so
            // the generated name depends on which product the brand/type is created under.
            return CreateNew_BrandTypeDBrecord_AndNode(pProductID, uniqueName);
        }

        //--------------------------------------------------------------
        private bool CreateNew_BrandTypeDBrecord_AndNode(int pProductID, string pBrandTypeName)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CreateNew_BrandTypeDBrecord_AndNode'");
            try
            {
                //Add a new brand/type to the database:
                mDBinterface.SuspendDBsyncronization = true;
                // Same suspend, insert, resume and synchronize sequence as the department and
                // product creators. On a failed insert it returns false without touching the tree.
                LifeMgrDataSet.BrandTypeRow newBrandTypeRow = GlobalDBaccess.gBrandTypeTable.NewBrandTypeRowInitialize();
                newBrandTypeRow.BrandTypeName = pBrandTypeName;
                newBrandTypeRow.ProductID = pProductID;
                if (!GlobalDBaccess.gBrandTypeTable.AddBrandTypeRow_UpdateDB(newBrandTypeRow))
                {
                    mDBinterface.SuspendDBsyncronization = false;
                    return false;//Just end the sub if there is a DB error
                }

                mDBinterface.SuspendDBsyncronization = false;
                mDBinterface.Perform_DBsynchronization();
                // The parent node is found by product ID after the synchronization, and the new
                // node is added there, pushed onto the navigation stack, and its name editor
                // focused.
                TreeListNode ParentProductNode = mTLV_DataOrganizer.Find_ProductTreeNode(pProductID);
                TreeListNode newBrandTypeNode = mTLV_DataOrganizer.CreateNew_TreeNode_Add(ParentProductNode, newBrandTypeRow.BrandTypeID,
                    newBrandTypeRow.BrandTypeName, Global.TableType.BRANDTYPE);
                mTLV_DataOrganizer.Process_TreeNode_StackAdd(newBrandTypeNode);
                this.mUcOrganizerBrandTypeInfo.txteBrandTypeName.Focus();
                return true;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return false;
            }
        }


        //--------------------------------------------------------------
        //Synchronized this control counterpart to selection in the the tree list or other places.
        private void TLV_FocusedNodeManager_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            //Load the data in the appropriate user control:
            try
            {
                //e.Node null means there are no more siblings to the tree node to delete, this method does not process deleting,
                //so return;
                if (e.Node == null)
                {
                    // A null node is the state after the last sibling has been deleted. Delete and
                    // Move are disabled, and the active pane and every other button are left as
                    // they were.
                    this.brBtnItmDelete.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmMove.Enabled = false;
                    return;
                }

                // Every focus change sets the same whole group of buttons, so no state carries
                // over from the previously focused node. The node type chooses the active dock tab
                // and which add, delete, move and convert items are usable.
                if (((NodeTag)e.Node.Tag).TableType == Global.TableType.PRODUCT)
                {
                    panelContainer1.ActiveChild = dkPnlProductInfo;
                    // The product with ID 1 is locked: it cannot be deleted, moved or converted to
                    // a brand/type from the toolbar or the context menu. Any other product unlocks
                    // all three.
                    if (((NodeTag)e.Node.Tag).ID == 1)
                    {
                        this.brBtnItmDelete.Enabled = false;
                        this.mTLV_DataOrganizer.brBtnItmMove.Enabled = false;
                        this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Enabled = false;

                    }
                    else
                    {
                        this.brBtnItmDelete.Enabled = true;
                        this.mTLV_DataOrganizer.brBtnItmMove.Enabled = true;
                        this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Enabled = true;
                    }

                    // When a product is focused, the only thing that can be added is a brand/type
                    // under it. Adding departments or products from here is disabled, both on the
                    // toolbar and in the context menu.
                    this.brBtnItmAddNewBrandType.Enabled = true;
                    this.brBtnItmAddNewDepartment.Enabled = false;
                    this.brBtnItmAddNewProduct.Enabled = false;

                    this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx.Enabled = false;
                    // Only one convert item is visible at a time: "to brand/type" for products,
                    // "to product" for brand/types, and neither for any other node type.
                    this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Visibility = BarItemVisibility.Always;
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.Visibility = BarItemVisibility.Never;
                }
                else if (((NodeTag)e.Node.Tag).TableType == Global.TableType.DEPARTMENT)
                {
                    // Departments can be deleted and moved, and can take child departments and
                    // products, but not brand/types directly.
                    panelContainer1.ActiveChild = dkPnlDepartmentInfo;
                    this.brBtnItmDelete.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmMove.Enabled = true;
                    this.brBtnItmAddNewBrandType.Enabled = false;
                    this.brBtnItmAddNewDepartment.Enabled = true;
                    this.brBtnItmAddNewProduct.Enabled = true;

                    this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Visibility = BarItemVisibility.Never;
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.Visibility = BarItemVisibility.Never;
                }
                else if (((NodeTag)e.Node.Tag).TableType == Global.TableType.BRANDTYPE)
                {
                    // A brand/type is a leaf here: nothing can be added under it, but it can be
                    // deleted, moved, or converted to a product.
                    panelContainer1.ActiveChild = dkPnlBrandTypeInfo;
                    this.brBtnItmDelete.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmMove.Enabled = true;
                    this.brBtnItmAddNewBrandType.Enabled = false;
                    this.brBtnItmAddNewDepartment.Enabled = false;
                    this.brBtnItmAddNewProduct.Enabled = false;

                    this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Visibility = BarItemVisibility.Never;
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.Visibility = BarItemVisibility.Always;
                    // The convert-to-product item is explicitly re-enabled on every brand/type
                    // focus, so its Enabled state never depends on an earlier node.
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.Enabled = true;
                }
                else
                {
                    // Covers any other node type, such as the root. It cannot be deleted or moved,
                    // but departments and products can still be added. The active dock tab is not
                    // changed.
                    this.brBtnItmDelete.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmMove.Enabled = false;
                    this.brBtnItmAddNewBrandType.Enabled = false;
                    this.brBtnItmAddNewDepartment.Enabled = true;
                    this.brBtnItmAddNewProduct.Enabled = true;

                    this.mTLV_DataOrganizer.brBtnItmAddNewBrandTypeCtx.Enabled = false;
                    this.mTLV_DataOrganizer.brBtnItmAddNewDepartmentCtx.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmAddNewProductCtx.Enabled = true;
                    this.mTLV_DataOrganizer.brBtnItmConvertToBrandType.Visibility = BarItemVisibility.Never;
                    this.mTLV_DataOrganizer.brBtnItmConvertToProduct.Visibility = BarItemVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        //--------------------------------------------------------------
        private void PpMnuNodeContextMenu_BeforePopup(object sender, CancelEventArgs e)
        {
        }

        //--------------------------------------------------------------
        private void brBtnItmDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any pending cut or copy is aborted before the delete starts. The tree's
            // DeletingNodeBegin and DeletingNodeEnd events then drive the suspend and synchronize
            // steps.
            mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
            mTLV_DataOrganizer.Delete_TV_Node();
        }


        //--------------------------------------------------------------
        //-Event will adjust the visibility of the navigation buttons.
        //-Does not adjust the DB.
        private void mTLV_DataOrganizer_TreeNodeStackChanged(object sender, UcTreeListOrganizer.TreeNodeStackArgs e)
        {
            //Forward button visibility (changed nodes down a level):
            brBtnItmPreviousSelected.Enabled = !(e.BeginningOfStack);
            // Both buttons follow the flags in the event arguments. At the start of the stack Back
            // is disabled, and at the end Next is disabled.
            brBtnItmNextSelected.Enabled = !(e.EndOfStack);
        }

        //--------------------------------------------------------------
        public void Focus_TreeNode_CenterInControl(TreeListNode pNode)
        {
            // Public pass-through so other forms can focus a node in this form's tree.
            mTLV_DataOrganizer.Focus_TreeNode_CenterInControl(pNode);
        }

        //--------------------------------------------------------------
        public void Focus_TreeNode_PutTopInControl(TreeListNode pNode)
        {
            mTLV_DataOrganizer.Focus_TreeNode_PutTopInControl(pNode);
        }


        //--------------------------------------------------------------
        private void brBtnItmPreviousSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moves the tree's own node history one step back. The focus change and the
            // TreeNodeStackChanged update then follow from the tree control.
            mTLV_DataOrganizer.Process_GoBack_OnStack();
        }

        //--------------------------------------------------------------
        private void brBtnItmNextSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            mTLV_DataOrganizer.Process_GoForward_OnStack();
        }

        //--------------------------------------------------------------
        private void brBtnItmExpandAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            // BeginUpdate and EndUpdate make the control repaint once after all nodes are
            // expanded, instead of once per node.
            this.mTLV_DataOrganizer.BeginUpdate();
            this.mTLV_DataOrganizer.ExpandAll();
            this.mTLV_DataOrganizer.EndUpdate();

            this.mTLV_DataOrganizer.Focus_TreeView();
        }

        //--------------------------------------------------------------
        private void brBtnItmCollapseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.mTLV_DataOrganizer.BeginUpdate();
            this.mTLV_DataOrganizer.CollapseAll();
            // After collapsing everything, the root is expanded again, so the top-level
            // departments stay visible instead of a single root row.
            this.mTLV_DataOrganizer.GetRootNode().Expanded = true;
            this.mTLV_DataOrganizer.EndUpdate();

            this.mTLV_DataOrganizer.Focus_TreeView();
        }

        //--------------------------------------------------------------
        private void barBtnItemClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closing runs both FormClosing handlers, so pending pane edits are saved and checked
            // items are collected, just as when the window's own close box is used.
            this.Close();
        }

        //--------------------------------------------------------------
        private void sBtnDone_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //--------------------------------------------------------------
        public void Focus_TreeView()
        {
            this.mTLV_DataOrganizer.Focus_TreeView();
        }


        //--------------------------------------------------------------
        private void FmDataOrganizer_MouseWheel(object sender, MouseEventArgs e)
        {
            //Attempt to not allow the scroll button to function if the form is MDI parent and child is active:
            this.mTLV_DataOrganizer.Scroll_TreeListView(sender, e);

            //Attempt to not allow the scroll button to function if the form is MDI parent and child is active:
            int topIndex = Utilities.Get_Scrolling_TopIndex(this.lstFindResults, sender, e, this.lstFindResults.TopIndex, this.lstFindResults.ItemCount);
            // Get_Scrolling_TopIndex returns -1 when the list should not scroll. Any other value
            // becomes the list's new first visible row.
            if (topIndex != -1)
            {
                this.lstFindResults.TopIndex = topIndex;
                this.lstFindResults.Refresh();
            }
        }


        //--------------------------------------------------------------
        public TreeListNode Find_DepartmentTreeNode(int pNodeID)
        {
            // Public lookups that delegate to the tree control. Each searches only nodes of its
            // own table type, because IDs can repeat across the department, product and brand/type
            // tables.
            return mTLV_DataOrganizer.Find_DepartmentTreeNode(pNodeID);
        }

        //--------------------------------------------------------------
        public TreeListNode Find_ProductTreeNode(int pNodeID)
        {
            return mTLV_DataOrganizer.Find_ProductTreeNode(pNodeID);
        }

        //--------------------------------------------------------------
        public TreeListNode Find_BrandTypeTreeNode(int pNodeID)
        {
            return mTLV_DataOrganizer.Find_BrandTypeTreeNode(pNodeID);
        }

        //--------------------------------------------------------------
        private void InitFindRightPane()
        {
            // The binding source pairs the find text box as input with the results list as output.
            // It is created here rather than in InitializeComponent, and must exist before the
            // check-box handlers below use its Filter.
            this.bndsDepartmentsProductsBrandTypesSearch = new Cbs_DxTextEditListBoxControl(
                        this.txteFind, this.lstFindResults);
            bndsDepartmentsProductsBrandTypesSearch.CustomDrawOutputControlItems = true;
            bndsDepartmentsProductsBrandTypesSearch.SearchSessionBased = false;
            // Results are grouped departments first, then products, then brand/types, and
            // SortHierarchical orders each group within the hierarchy.
            bndsDepartmentsProductsBrandTypesSearch.SortTypeOrder = new Global.TableType[] { 
                Global.TableType.DEPARTMENT, Global.TableType.PRODUCT, Global.TableType.BRANDTYPE };
            bndsDepartmentsProductsBrandTypesSearch.SortHierarchical = true;

            this.lstFindResults.MouseClick += new MouseEventHandler(this.lstFindResults_MouseClick);
            this.lstFindResults.KeyDown += new KeyEventHandler(this.lstFindResults_KeyDown);
            // Mouse-wheel events from the results list and from the form itself go to the same
            // handler, which scrolls the tree and then the list.
            this.lstFindResults.MouseWheel += new MouseEventHandler(this.FmDataOrganizer_MouseWheel);

            //Attach a mousewheel event to this form to disable the scrolling when the 
            //MDI child is active:
            this.MouseWheel += new MouseEventHandler(this.FmDataOrganizer_MouseWheel);
            this.bndsDepartmentsProductsBrandTypesSearch.Sort = "-1 ASC";

            //Add the binding source to the database manager:
            mDBinterface.BindingSource = bndsDepartmentsProductsBrandTypesSearch;

            //Attach event to datamanager to update the this user control:
            mDBinterface.NeedToReloadBindingSource += new EventHandler(mDBinterface_NeedToReloadBindingSource);


            //Set department filter to not visible, by adding it to the filter:
            bndsDepartmentsProductsBrandTypesSearch.Filter.AddFilter_RemoveIDs(new List<int>() { FindDepartments_FilterID }, -1);
        }

        //--------------------------------------------------------------
        private void chkeDepartment_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box owns one filter ID. Checking it removes that filter. Unchecking it
            // adds a filter that hides the box's table type, but only if that ID is not already
            // applied, so repeated toggling never stacks duplicates. For example, unchecking
            // Product twice leaves exactly one filter with ID 2.
            if (chkeDepartment.Checked)
            {
                bndsDepartmentsProductsBrandTypesSearch.Filter.Remove_AppliedFilters(FindDepartments_FilterID);
            }
            else
            {
                if (!bndsDepartmentsProductsBrandTypesSearch.Filter.Check_FilterObject_Applied(FindDepartments_FilterID))
                    bndsDepartmentsProductsBrandTypesSearch.Filter.AddFilter_RemoveTableTypes(Global.TableType.DEPARTMENT, FindDepartments_FilterID);
            }
        }


        //--------------------------------------------------------------
        private void chkeProduct_CheckedChanged(object sender, EventArgs e)
        {
            // Same on/off scheme as the department box, using filter ID 2 to hide products.
            if (chkeProduct.Checked)
            {
                bndsDepartmentsProductsBrandTypesSearch.Filter.Remove_AppliedFilters(FindProducts_FilterID);
            }
            else
            {
                if (!bndsDepartmentsProductsBrandTypesSearch.Filter.Check_FilterObject_Applied(FindProducts_FilterID))
                    bndsDepartmentsProductsBrandTypesSearch.Filter.AddFilter_RemoveTableTypes(Global.TableType.PRODUCT, FindProducts_FilterID);
            }
        }


        //--------------------------------------------------------------
        private void chkeBrandType_CheckedChanged(object sender, EventArgs e)
        {
            // Same on/off scheme, using filter ID 3 to hide brand/types.
            if (chkeBrandType.Checked)
            {
                bndsDepartmentsProductsBrandTypesSearch.Filter.Remove_AppliedFilters(FindBrandTypes_FilterID);
            }
            else
            {
                if (!bndsDepartmentsProductsBrandTypesSearch.Filter.Check_FilterObject_Applied(FindBrandTypes_FilterID))
                    bndsDepartmentsProductsBrandTypesSearch.Filter.AddFilter_RemoveTableTypes(Global.TableType.BRANDTYPE, FindBrandTypes_FilterID);
            }
        }


        //--------------------------------------------------------------
        private void lstFindResults_MouseClick(object sender, MouseEventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'lstFindResults_MouseClick'");
            try
            {
                // The binding source's selected object is first updated from the clicked list row,
                // so the focus step below reads the row the user just clicked.
                bndsDepartmentsProductsBrandTypesSearch.Synchronize_SelectedObject_WithOutputControl();

                //Find the associated tree list control and update the focused node:
                Focus_TreeNode_FromBindingSourceObject();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        //--------------------------------------------------------------
        private void Focus_TreeNode_FromBindingSourceObject()
        {
            // SelectedObjectID -1 means nothing is selected, so nothing happens. Otherwise the
            // whole tree is searched by both ID and table type, since IDs repeat across the three
            // tables. The first match is centred and focused, and no match leaves the focus
            // unchanged.
            if (bndsDepartmentsProductsBrandTypesSearch.SelectedObjectID != -1)
            {
                DBLstObject o = bndsDepartmentsProductsBrandTypesSearch.SelectedObject;
                TreeListNode[] a = mTLV_DataOrganizer.Find_TreeNodes(mTLV_DataOrganizer.GetRootNode(), o.ID, (int)o.TableType);
                if (a.Length > 0) mTLV_DataOrganizer.Focus_TreeNode_CenterInControl(a[0]);
            }
        }


        //--------------------------------------------------------------
        private void lstFindResults_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the results list has the same effect as a click, except that the selection
            // is not re-synchronized first.
            if (e.KeyCode == Keys.Return) Focus_TreeNode_FromBindingSourceObject();
        }


        //--------------------------------------------------------------
        private void txteFind_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the find box focuses whatever object the binding source currently has
            // selected.
            if (e.KeyCode == Keys.Return) Focus_TreeNode_FromBindingSourceObject();
        }


        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_BeginMoveNode(object sender, EventArgs e)
        {
            // A move changes the parent of an existing record, so all three panes and the database
            // interface are suspended until MoveNodeEnd.
            mUcOrganizerDepartmentInfo.SuspendSynchronization = true;
            mUcOrganizerProductInfo.SuspendSynchronization = true;
            mUcOrganizerBrandTypeInfo.SuspendSynchronization = true;
            mDBinterface.SuspendDBsyncronization = true;
        }

        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_EndMoveNode(object sender, EventArgs e)
        {
            // The mirror of the begin step. Database synchronization is resumed and run while the
            // panes are still suspended, and the panes are resumed afterwards.
            mDBinterface.SuspendDBsyncronization = false;
            mDBinterface.Perform_DBsynchronization();
            mUcOrganizerDepartmentInfo.SuspendSynchronization = false;
            mUcOrganizerProductInfo.SuspendSynchronization = false;
            mUcOrganizerBrandTypeInfo.SuspendSynchronization = false;
        }


        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_AddingNewNodeBegin(object sender, EventArgs e)
        {
            //Turn off all synchronization:
            mDBinterface.SuspendDBsyncronization = true;
        }

        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_AddingNewNodeEnd(object sender, EventArgs e)
        {
            // Resumes and runs one synchronization after the tree control has finished adding a
            // node.
            mDBinterface.SuspendDBsyncronization = false;
            mDBinterface.Perform_DBsynchronization();
        }

        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_DeletingNodeBegin(object sender, EventArgs e)
        {
            //Turn off all synchronization:
            mDBinterface.SuspendDBsyncronization = true;
            // Before a delete, each pane's controls are hidden so they do not keep showing the
            // record being removed. DeletingNodeEnd does not show them again.
            mUcOrganizerDepartmentInfo.ShowHide_Controls(false);
            mUcOrganizerProductInfo.ShowHide_Controls(false);
            mUcOrganizerBrandTypeInfo.ShowHide_Controls(false);
        }

        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_DeletingNodeEnd(object sender, EventArgs e)
        {
            mDBinterface.SuspendDBsyncronization = false;
            // Synchronizes once after the delete, which drops the deleted record from the search
            // list.
            mDBinterface.Perform_DBsynchronization();
        }


        //--------------------------------------------------------------
        private void Add_NewProductTreeNodes(LifeMgrDataSet.ProductRow newProductRow, int newProductDeptID)
        {
            // No node is added for department ID 1. For any other department, a product node is
            // created under that department's node and pushed onto the navigation stack.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Add_NewProductTreeNodes'");
            try
            {
                //Get the current department node, and add a node underneath:
                if (newProductDeptID != 1)
                {
                    TreeListNode currentDepartmentNode = mTLV_DataOrganizer.Find_DepartmentTreeNode(newProductDeptID);
                    TreeListNode newProductTreeNode = mTLV_DataOrganizer.CreateNew_TreeNode_Add(currentDepartmentNode, newProductRow.ProductID,
                        newProductRow.ProductName, Global.TableType.PRODUCT);
                    mTLV_DataOrganizer.Process_TreeNode_StackAdd(newProductTreeNode);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        //--------------------------------------------------------------
        private void EditProduct_TreeNodes(int productID, int oldDepartmentID, int newDepartmentID, string nodeText, bool changeNodeName)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'EditProduct_TreeNodes'");
            // Focus-change notifications are suspended while the node is moved or renamed. The
            // finally block resumes them on every path, including both early returns.
            mTLV_DataOrganizer.TLV_FocusedNodeManager.BeginSuspend();
            try
            {
                TreeListNode currentNode = mTLV_DataOrganizer.Find_ProductTreeNode(productID);
                if (currentNode == null)
                {
                    Log.LogError("Error! Product node not found in treelistview control!");
                    return;
                }

                //Check for foreign key change in the product (Department):
                if (mUcOrganizerProductInfo.ForeignIDChanged)
                {
                    // The pane's ForeignIDChanged flag is cleared before the new parent is looked
                    // up. If that lookup fails, the method logs an error and returns with the flag
                    // already cleared.
                    mUcOrganizerProductInfo.ForeignIDChanged = false;
                    TreeListNode newParent = null;

                    newParent = mTLV_DataOrganizer.Find_DepartmentTreeNode(newDepartmentID);
                    if (newParent == null)
                    {
                        Log.LogError("Error! Parent product group node NOT found to move product too!");
                        return;
                    }
                    // The node is moved to the new department's node and then pushed onto the
                    // navigation stack, so Back returns to it at its new place.
                    mTLV_DataOrganizer.MoveNode(currentNode, newParent);
                    mTLV_DataOrganizer.Process_TreeNode_StackAdd(currentNode);
                }



                //Check for name property change:
                if (changeNodeName)
                {
                    // Writes the new name into the tree's name column and marks the parent's tag
                    // as unsorted, so the siblings can be re-sorted with the new name.
                    currentNode.SetValue(mTLV_DataOrganizer.mTlcNameColumn.AbsoluteIndex, nodeText);
                    ((TreeListOrg_NodeTag)currentNode.ParentNode.Tag).Sorted = false;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                mTLV_DataOrganizer.TLV_FocusedNodeManager.EndSuspend();
            }
        }

        //--------------------------------------------------------------
        private void TV_Add_TreeNode(TreeListNode parentNode, TreeListNode childNode)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'TV_Add_TreeNode'");
            // Adds a child node and focuses it while focus notifications are suspended, so the
            // focus-changed handler does not run for this focus change. The parent is marked
            // unsorted because the new child was appended at the end.
            mTLV_DataOrganizer.TLV_FocusedNodeManager.BeginSuspend();

            try
            {
                parentNode.Nodes.Add(childNode);
                mTLV_DataOrganizer.FocusedNode = childNode;
                ((TreeListOrg_NodeTag)parentNode.Tag).Sorted = false;

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                mTLV_DataOrganizer.TLV_FocusedNodeManager.EndSuspend();
            }
        }


        //--------------------------------------------------------------
        private string[] Get_ChildNode_DepartmentsToFilter(TreeListNode currentNode)
        {
            // Starts with searchSiblings false, so the result covers only this node and its
            // descendants, not its siblings.
            string[] nodeIDs = Get_Child_Departments_Recursive(currentNode, false);
            return nodeIDs;
        }

        //--------------------------------------------------------------
        private string[] Get_Child_Departments_Recursive(TreeListNode currentNode, bool searchSiblings)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Get_Child_Departments_Recursive'");

            try
            {
                List<string> nodeIDs = new List<string>();
                while (true)
                {
                    // Walks a sibling chain. Each department adds its ID and then recurses into
                    // its first child with siblings turned on. Non-department nodes, and
                    // everything below them, are skipped. For example, department 3 whose children
                    // are department 5 (with child department 9), product 12 and department 6
                    // gives "3", "5", "9", "6". If anything throws, an empty array is returned.
                    if (((TreeListOrg_NodeTag)currentNode.Tag).TableType == Global.TableType.DEPARTMENT)
                    {
                        nodeIDs.Add(((TreeListOrg_NodeTag)currentNode.Tag).ID.ToString());
                        if (currentNode.HasChildren)
                        {
                            //recursive call:
                            TreeListNode childNode = currentNode.Nodes[0];
                            string[] returnNodes = Get_Child_Departments_Recursive(childNode, true);
                            if (returnNodes.Length > 0) nodeIDs.AddRange(returnNodes);
                        }
                    }

                    if (!searchSiblings || currentNode.NextNode == null) break;
                    currentNode = currentNode.NextNode;
                }

                return nodeIDs.ToArray();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                string[] emptyArray = new string[0];
                return emptyArray;
            }
        }


        //--------------------------------------------------------------
        private void InitInfoPanes()
        {
            // Each pane gets the tree so it can work with the nodes. Each pane's name-box
            // TextChanged event keeps its dock caption current, and its InfoUpdated event mirrors
            // saved changes into the tree.
            mUcOrganizerDepartmentInfo.CustomTreeList = mTLV_DataOrganizer;
            this.mUcOrganizerDepartmentInfo.txteDepartmentName.TextChanged += new EventHandler(txteDepartmentName_TextChanged);
            this.mUcOrganizerDepartmentInfo.InfoUpdated += new UcInfoPane.InfoUpdatedEventHandler(mUcOrganizerDepartmentInfo_DepartmentInfoUpdated);

            mUcOrganizerProductInfo.CustomTreeList = mTLV_DataOrganizer;
            mUcOrganizerProductInfo.UseSimple_DeptPopup = true;
            this.mUcOrganizerProductInfo.txteProductName.TextChanged += new EventHandler(txteProductName_TextChanged);
            this.mUcOrganizerProductInfo.InfoUpdated += new UcInfoPane.InfoUpdatedEventHandler(mUcOrganizerProductInfo_ProductInfoUpdated);
            this.mUcOrganizerProductInfo.ConvertToBrandType += new UcProductInfo.ConvertToBrandTypeDetailEventHandler(mUcOrganizerProductInfo_ConvertToBrandType);

            this.mUcOrganizerBrandTypeInfo.CustomTreeList = mTLV_DataOrganizer;
            this.mUcOrganizerBrandTypeInfo.txteBrandTypeName.TextChanged += new EventHandler(txteBrandTypeName_TextChanged);
            this.mUcOrganizerBrandTypeInfo.InfoUpdated += new UcInfoPane.InfoUpdatedEventHandler(mUcOrganizerBrandTypeInfo_InfoUpdated);
            this.mUcOrganizerBrandTypeInfo.ConvertToProduct += new UcBrandTypeInfo.ConvertToProductDetailEventHandler(mUcOrganizerBrandTypeInfo_ConvertToProduct);


            //If the layout file exists, restore it:
            string filename = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gOrganizerDockingLayoutXmlFile;
            if (File.Exists(filename))
            {
                try
                {
                    // If the saved layout cannot be restored, the file is deleted, so the next
                    // start uses the designer layout instead of failing again.
                    this.dkMgrDataOrganizer.RestoreLayoutFromXml(filename);
                }
                catch (Exception)
                {
                    //Cannot load layout, delete the file so exception isn't threw:
                    File.Delete(filename);
                }
            }
            //Get the current docking action:
            if (this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Left || 
                this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Right)
            {
                // The designer lays the panes out horizontally for a bottom dock. If the restored
                // layout docks them left or right, all three switch to vertical. Top and bottom
                // keep horizontal.
                this.mUcOrganizerProductInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.VERTICAL;
                this.mUcOrganizerDepartmentInfo.ArrangeLayout = UcDepartmentInfo.InfoPaneLayout.VERTICAL;
                this.mUcOrganizerBrandTypeInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.VERTICAL;
            }
        }

        //--------------------------------------------------------------
        private void brBtnItmConvertToBrandType_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reads the focused node, not the clicked one. The type check only guards against the
            // item being reached on a non-product node, and logs an error when it is.
            TreeListNode currentNode = mTLV_DataOrganizer.FocusedNode;
            NodeTag tag = (NodeTag)currentNode.Tag;
            if (tag.TableType != Global.TableType.PRODUCT)
            {
                Log.LogError("User was able to select 'convert to brand/type' option in context menu in organizer on a non-product node!");
                return;
            }
            ConvertToBrandType(tag.ID);
        }

        //--------------------------------------------------------------
        private void brBtnItmConvertToProduct_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode currentNode = mTLV_DataOrganizer.FocusedNode;
            NodeTag tag = (NodeTag)currentNode.Tag;
            if (tag.TableType != Global.TableType.BRANDTYPE)
            {
                Log.LogError("User was able to select 'convert to product' option in context menu in organizer on a non-brand/type node!");
                return;
            }
            ConvertToProduct(tag.ID);
        }


        //--------------------------------------------------------------
        private void mUcOrganizerProductInfo_ConvertToBrandType(object sender, UcProductInfo.ConvertToBrandTypeDetail e)
        {
            // The pane's own convert request goes through the same ConvertToBrandType path as the
            // context-menu item.
            ConvertToBrandType(e.CurrentProductID);
        }

        //--------------------------------------------------------------
        private void ConvertToBrandType(int pCurrentProductID)
        {
            bool updateBegun = false;
            try
            {
                //Return if a child items within the product has a name (User cannot delete the product - 
                // we do not want to assume they will do anything to the brandtypes):
                string filter = "ProductID = '" + pCurrentProductID.ToString() + "' AND NOT(BrandTypeName = '')";
                // Conversion is refused while any non-deleted brand/type with a non-empty name
                // belongs to the product. For product 12, the filter is "ProductID = '12' AND
                // NOT(BrandTypeName = '')". Brand/types with empty names do not block it.
                var r = GlobalDBaccess.gBrandTypeTable.Select_NonDeleted(filter);
                if (r.Length > 0)
                {
                    XtraMessageBox.Show("You must first delete the Brand/Types using this product!", "Cannot convert",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }


                //Ask user for the new location:
                int moveDestinationID = 1;
                // The current product is excluded from the picker through FilterIDs, so the
                // product cannot become a brand/type under itself. Cancelling returns before
                // anything in the tree or the database is touched.
                using (var f = new FmSelectProductForBrandType())
                {
                    f.FilterIDs = new List<int>() { pCurrentProductID };
                    var result = f.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        mTLV_DataOrganizer.Check_Abort_CutCopy_Operation();//Abort if the user tries to cut or copy a node preivously
                        moveDestinationID = f.ProductID;
                    }
                    else { return; }
                }

                // updateBegun records that BeginUpdate has run and synchronization is suspended.
                // Both later DB-failure returns leave it true, so the finally block resumes
                // synchronization and ends the update. The success path clears it after its own
                // EndUpdate, so EndUpdate is not called twice.
                mTLV_DataOrganizer.BeginUpdate();
                updateBegun = true;
                mDBinterface.SuspendDBsyncronization = true;

                //Move the current product's name and notes to a new brand/type:
                LifeMgrDataSet.ProductRow currentProductRow = GlobalDBaccess.gProductTable.FindByProductID(pCurrentProductID);
                // The new brand/type keeps the product's name, made unique within the destination
                // product, and carries over the product's notes.
                string newBrandTypeName = GlobalDBaccess.gBrandTypeTable.Get_Unique_Name(true, moveDestinationID, currentProductRow.ProductName);
                LifeMgrDataSet.BrandTypeRow newBrandTypeRow = GlobalDBaccess.gBrandTypeTable.NewBrandTypeRowInitialize();
                newBrandTypeRow.BrandTypeName = newBrandTypeName;
                newBrandTypeRow.BrandTypeNotes = currentProductRow.ProductNotes;
                newBrandTypeRow.ProductID = moveDestinationID;

                //Add the new brand/type:
                if (!GlobalDBaccess.gBrandTypeTable.AddBrandTypeRow_UpdateDB(newBrandTypeRow))
                {
                    return;//Just end the sub if there is a DB error
                }

                //Delete the current product:
                this.mUcOrganizerProductInfo.ShowHide_Controls(false);//Hide the product controls so the btn save doesn't light up
                if (!GlobalDBaccess.gProductTable.Delete_Record_UpdateDB(currentProductRow))
                {
                    return;//Just end the sub if there is a DB error
                }
                // The product view is refilled after the delete and before synchronization, so the
                // removed product disappears from that view as well.
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);


                mDBinterface.SuspendDBsyncronization = false;
                mDBinterface.Perform_DBsynchronization();


                //Remove the current product node from the treelist control display:
                TreeListNode currentProductTreeNode = Find_ProductTreeNode(pCurrentProductID);
                // The old product node is removed only if it is still in the tree. The new
                // brand/type node is then added under the destination product and pushed onto the
                // navigation stack.
                if (currentProductTreeNode != null)
                {
                    TreeListNode parentNode = currentProductTreeNode.ParentNode;
                    parentNode.Nodes.Remove(currentProductTreeNode);
                }


                //Add the new brand type to the tree list:
                TreeListNode ParentProductNode = this.mTLV_DataOrganizer.Find_ProductTreeNode(moveDestinationID);
                TreeListNode newBrandTypeNode = mTLV_DataOrganizer.CreateNew_TreeNode_Add(ParentProductNode, newBrandTypeRow.BrandTypeID,
                    newBrandTypeRow.BrandTypeName, Global.TableType.BRANDTYPE);
                mTLV_DataOrganizer.Process_TreeNode_StackAdd(newBrandTypeNode);
                this.mTLV_DataOrganizer.EndUpdate();
                updateBegun = false;
                // Focus is set after EndUpdate, so the focus-changed handler sees the finished
                // tree and selects the brand/type pane and buttons.
                this.mTLV_DataOrganizer.FocusedNode = newBrandTypeNode;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                if (updateBegun)
                {
                    mDBinterface.SuspendDBsyncronization = false;
                    this.mTLV_DataOrganizer.EndUpdate();
                }
            }
        } /* ConvertToBrandType() */

        //--------------------------------------------------------------
        private void mUcOrganizerBrandTypeInfo_ConvertToProduct(object sender, UcBrandTypeInfo.ConvertToProductDetail e)
        {
            // The pane's convert request goes through the same ConvertToProduct path as the
            // context-menu item.
            ConvertToProduct(e.CurrentBrandTypeID);
        }

        //--------------------------------------------------------------
        private void ConvertToProduct(int pCurrentBrandTypeID)
        {
            try
            {
                // Unlike ConvertToBrandType, there is no destination prompt and no child check.
                // The new product goes into the department that owns the brand/type's current
                // product. For example, a brand/type under product 12 in department 7 becomes a
                // product in department 7.
                mTLV_DataOrganizer.BeginUpdate();
                mDBinterface.SuspendDBsyncronization = true;


                //Move the current brand/type's name and notes to a new product:
                LifeMgrDataSet.BrandTypeRow currentBrandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(pCurrentBrandTypeID);
                // The brand/type's name is made unique across products, and its notes are carried
                // over to the new product row.
                string newProductName = GlobalDBaccess.gProductTable.Get_Unique_Name(currentBrandTypeRow.BrandTypeName);
                LifeMgrDataSet.ProductRow newProdutRow = GlobalDBaccess.gProductTable.NewProductRowInitialize();
                newProdutRow.ProductName = newProductName;
                newProdutRow.ProductNotes = currentBrandTypeRow.BrandTypeNotes;
                newProdutRow.DepartmentID = GlobalDBaccess.gProductTable.FindByProductID(currentBrandTypeRow.ProductID).DepartmentID;

                //Add the new product:
                if (!GlobalDBaccess.gProductTable.AddProductRow_UpdateDB(newProdutRow))
                {
                    // Each DB-failure exit resumes synchronization and ends the tree update
                    // itself, because this method has no finally block.
                    mDBinterface.SuspendDBsyncronization = false;
                    this.mTLV_DataOrganizer.EndUpdate();
                    return;//Just end the sub if there is a DB error
                }
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);


                //Delete the current brand/type:
                this.mUcOrganizerBrandTypeInfo.ShowHide_Controls(false);//Hide the brand/type controls so the btn save doesn't light up
                // Because the product was added first, a failed brand/type delete leaves the new
                // product in the database. The method then returns before the tree is changed.
                if (!GlobalDBaccess.gBrandTypeTable.Delete_Record_UpdateDB(currentBrandTypeRow))
                {
                    mDBinterface.SuspendDBsyncronization = false;
                    this.mTLV_DataOrganizer.EndUpdate();
                    return;//Just end the sub if there is a DB error
                }

                mDBinterface.SuspendDBsyncronization = false;
                mDBinterface.Perform_DBsynchronization();


                //Remove the current brand/type node from the treelist control display:
                TreeListNode currentBrandTypeTreeNode = this.Find_BrandTypeTreeNode(pCurrentBrandTypeID);
                if (currentBrandTypeTreeNode != null)
                {
                    TreeListNode parentNode = currentBrandTypeTreeNode.ParentNode;
                    parentNode.Nodes.Remove(currentBrandTypeTreeNode);
                }


                //Add the new product node to the tree list:
                Add_NewProductTreeNodes(newProdutRow, newProdutRow.DepartmentID);
                // The new product node is added by Add_NewProductTreeNodes before the update ends.
                // Unlike ConvertToBrandType, the focus is not set here.
                this.mTLV_DataOrganizer.EndUpdate();
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        //--------------------------------------------------------------
        private void dkMgrDataOrganizer_EndDocking(object sender, DevExpress.XtraBars.Docking.EndDockingEventArgs e)
        {
            //Make the panel height smaller
            if (this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Top ||
                this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Bottom)
            {
                // The product panel's parent container stands in for all three tabs. Docking it
                // top or bottom sets the height to 220 and lays the panes out horizontally.
                // Docking left or right sets the width to 250 and lays them out vertically. Any
                // other dock state changes nothing.
                this.dkPnlProductInfo.ParentPanel.Height = 220;
                this.mUcOrganizerProductInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.HORIZONTAL;
                this.mUcOrganizerDepartmentInfo.ArrangeLayout = UcDepartmentInfo.InfoPaneLayout.HORIZONTAL;
                this.mUcOrganizerBrandTypeInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.HORIZONTAL;
            }
            //Make the panel width smaller
            else if (this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Left ||
                this.dkPnlProductInfo.ParentPanel.Dock == DevExpress.XtraBars.Docking.DockingStyle.Right)
            {
                this.dkPnlProductInfo.ParentPanel.Width = 250;
                this.mUcOrganizerProductInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.VERTICAL;
                this.mUcOrganizerDepartmentInfo.ArrangeLayout = UcDepartmentInfo.InfoPaneLayout.VERTICAL;
                this.mUcOrganizerBrandTypeInfo.ArrangeLayout = UcInfoPane.InfoPaneLayout.VERTICAL;
            }
        }

        //--------------------------------------------------------------
        private void txteBrandTypeName_TextChanged(object sender, EventArgs e)
        {
            // The dock tab caption follows the name being typed. An empty name shows "-?" after
            // the caption, and any other text is appended after the "-".
            if (this.mUcOrganizerBrandTypeInfo.txteBrandTypeName.Text == string.Empty) dkPnlBrandTypeInfo.Text = Strings.BrandTypeUIName + " Info -?";
            else dkPnlBrandTypeInfo.Text = Strings.BrandTypeUIName + " Info -" + this.mUcOrganizerBrandTypeInfo.txteBrandTypeName.Text;
        }

        //--------------------------------------------------------------
        void txteProductName_TextChanged(object sender, EventArgs e)
        {
            // Same caption rule for the product tab.
            if (this.mUcOrganizerProductInfo.txteProductName.Text == string.Empty) dkPnlProductInfo.Text = Strings.ProductUIName + " Info -?";
            else dkPnlProductInfo.Text = Strings.ProductUIName + " Info -" + this.mUcOrganizerProductInfo.txteProductName.Text;
        }

        //--------------------------------------------------------------
        void txteDepartmentName_TextChanged(object sender, EventArgs e)
        {
            // Same caption rule for the department tab.
            if (this.mUcOrganizerDepartmentInfo.txteDepartmentName.Text == string.Empty) dkPnlDepartmentInfo.Text = Strings.DepartmentName + " Info -?";
            else dkPnlDepartmentInfo.Text = Strings.DepartmentName + " Info -" + this.mUcOrganizerDepartmentInfo.txteDepartmentName.Text;
        }


        //--------------------------------------------------------------
        //Event triggers when user interface control updated db record, need to update the TV:
        private void mUcOrganizerBrandTypeInfo_InfoUpdated(object sender, UcInfoPane.InfoUpdatedArgs e)
        {
            // The outer try with its finally resets the cursor even when the inner catch has
            // logged an exception.
            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Get the focused selected:
                    TreeListNode selectedNode = mTLV_DataOrganizer.FocusedNode;
                    // The node to update is the tree's focused node, and e.RecordDBID is used only
                    // to fetch the saved row. This relies on the pane's record being the focused
                    // one.
                    LifeMgrDataSet.BrandTypeRow updatedBrandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(e.RecordDBID);

                    // The pane's synchronization is suspended while the node is renamed or moved,
                    // so those tree changes do not reload the pane.
                    mUcOrganizerBrandTypeInfo.SuspendSynchronization = true;

                    //Check for name property change:
                    if (mUcOrganizerBrandTypeInfo.PrimaryNameChanged)
                    {
                        mUcOrganizerBrandTypeInfo.PrimaryNameChanged = false;
                        // The flag is cleared before the node text is set from the saved row, so
                        // one save is applied only once.
                        selectedNode.SetValue(mTLV_DataOrganizer.mTlcNameColumn.AbsoluteIndex, updatedBrandTypeRow.BrandTypeName);
                    }

                    //Check for foreign key change in the department or product:
                    if (mUcOrganizerBrandTypeInfo.ForeignIDChanged)
                    {
                        mUcOrganizerBrandTypeInfo.ForeignIDChanged = false;
                        // A changed product ID moves the brand/type node under that product's
                        // node.
                        TreeListNode newParent = mTLV_DataOrganizer.Find_ProductTreeNode(updatedBrandTypeRow.ProductID);
                        mTLV_DataOrganizer.MoveNode(selectedNode, newParent);
                    }

                    mUcOrganizerBrandTypeInfo.SuspendSynchronization = false;


                    mDBinterface.SuspendDBsyncronization = true;
                    // The shopping item view is refilled under suspension and then followed by one
                    // synchronization. Refilling the view must not trigger a reload of its own.
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    mDBinterface.SuspendDBsyncronization = false;
                    mDBinterface.Perform_DBsynchronization();


                    //Set focus back on the node:
                    this.mTLV_DataOrganizer.Focus_TreeNode_CenterInControl(selectedNode);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        } /* mUcOrganizerBrandTypeInfo_InfoUpdated() */


        //--------------------------------------------------------------
        private void mUcOrganizerProductInfo_ProductInfoUpdated(object sender, UcInfoPane.InfoUpdatedArgs e)
        {
            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Get the focused selected:
                    TreeListNode selectedNode = mTLV_DataOrganizer.FocusedNode;
                    // Renaming is passed as a flag to EditProduct_TreeNodes, which also moves the
                    // node when the department changed, so both tree edits happen under one focus
                    // suspension.
                    LifeMgrDataSet.ProductRow updatedProductRow = GlobalDBaccess.gProductTable.FindByProductID(e.RecordDBID);

                    mUcOrganizerProductInfo.SuspendSynchronization = true;


                    //Check for name property change:
                    bool changeNodeName = false;
                    if (mUcOrganizerProductInfo.PrimaryNameChanged)
                    {
                        mUcOrganizerProductInfo.PrimaryNameChanged = false;
                        changeNodeName = true;
                    }


                    //NOTE: This can also initiate a move and will update the tree properties in a certain way
                    //Check for foreign key change in the department (or the product when brandtypes are implemented):
                    EditProduct_TreeNodes(updatedProductRow.ProductID, mUcOrganizerProductInfo.OldDepartmentID,
                        updatedProductRow.DepartmentID, updatedProductRow.ProductName, changeNodeName);


                    mUcOrganizerProductInfo.SuspendSynchronization = false;


                    mDBinterface.SuspendDBsyncronization = true;
                    // A product change can affect both the product view and the shopping item
                    // view, so both are refilled before the one synchronization.
                    GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    mDBinterface.SuspendDBsyncronization = false;
                    mDBinterface.Perform_DBsynchronization();


                    //Set focus back on the node:
                    this.mTLV_DataOrganizer.Focus_TreeNode_CenterInControl(selectedNode);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        } /* mUcOrganizerProductInfo_ProductInfoUpdated() */


        //--------------------------------------------------------------
        private void mUcOrganizerDepartmentInfo_DepartmentInfoUpdated(object sender, UcInfoPane.InfoUpdatedArgs e)
        {
            try
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    //Get the focused selected:
                    TreeListNode focusedNode = mTLV_DataOrganizer.FocusedNode;
                    // Department updates also use the focused node and look up the saved row by
                    // ID.
                    LifeMgrDataSet.DepartmentRow updatedDepartmentRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.RecordDBID);

                    mUcOrganizerDepartmentInfo.SuspendSynchronization = true;

                    //Check for name property change and update the tree node and the 
                    //tree node manager (should fire off events to update the other list controls):
                    bool changeSortedProperty = false;
                    // newParent starts as the current parent. After a rename only, that parent is
                    // marked unsorted. After a move, the new parent is marked instead.
                    TreeListNode newParent = focusedNode.ParentNode;
                    if (mUcOrganizerDepartmentInfo.PrimaryNameChanged)
                    {
                        mUcOrganizerDepartmentInfo.PrimaryNameChanged = false;
                        focusedNode.SetValue(mTLV_DataOrganizer.mTlcNameColumn.AbsoluteIndex, updatedDepartmentRow.DepartmentName);
                        changeSortedProperty = true;
                    }
                    if (mUcOrganizerDepartmentInfo.ForeignIDChanged)
                    {
                        // ParentDepartmentID 1 maps to the tree's root node, not to a department
                        // node. For example, moving department 9 to parent 1 places it at the top
                        // level.
                        if (updatedDepartmentRow.ParentDepartmentID == 1)
                            newParent = mTLV_DataOrganizer.GetRootNode();
                        else
                            newParent = mTLV_DataOrganizer.Find_DepartmentTreeNode(updatedDepartmentRow.ParentDepartmentID);

                        mTLV_DataOrganizer.MoveNode(focusedNode, newParent);
                        mUcOrganizerDepartmentInfo.ForeignIDChanged = false;
                        changeSortedProperty = true;
                    }
                    if (changeSortedProperty) ((TreeListOrg_NodeTag)newParent.Tag).Sorted = false;

                    mUcOrganizerDepartmentInfo.SuspendSynchronization = false;


                    mDBinterface.SuspendDBsyncronization = true;
                    // A department change can show up in departments, the product view and the
                    // shopping item view, so all three are refilled.
                    GlobalDBaccess.gDepartmentTableAdapter.Fill(GlobalDBaccess.gDepartmentTable);
                    GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                    GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                    mDBinterface.SuspendDBsyncronization = false;
                    mDBinterface.Perform_DBsynchronization();


                    //Set focus back on the node:
                    this.mTLV_DataOrganizer.Focus_TreeNode_CenterInControl(focusedNode);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        } /* mUcOrganizerDepartmentInfo_DepartmentInfoUpdated */


        //********************************************************** MOVE PRODUCTS/BRANDTYPES ************************************
        //--------------------------------------------------------------
        private void brBtnItmMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Move does not use its own dialog. It focuses the matching pane's parent picker and
            // opens its popup, and the change is applied when that pane saves.
            NodeTag currentNodeTag = (NodeTag)mTLV_DataOrganizer.FocusedNode.Tag;
            if (currentNodeTag.TableType == Global.TableType.DEPARTMENT)
            {
                this.mUcOrganizerDepartmentInfo.CstmPupeParentDepartment.Focus();
                this.mUcOrganizerDepartmentInfo.CstmPupeParentDepartment.ShowPopup();
            }
            else if (currentNodeTag.TableType == Global.TableType.PRODUCT)
            {
                this.mUcOrganizerProductInfo.CstmPupeDepartment.Focus();
                this.mUcOrganizerProductInfo.CstmPupeDepartment.ShowPopup();
            }
            else if (currentNodeTag.TableType == Global.TableType.BRANDTYPE)
            {
                this.mUcOrganizerBrandTypeInfo.CstmPupeProduct.Focus();
                this.mUcOrganizerBrandTypeInfo.CstmPupeProduct.ShowPopup();
            }
        }


        //--------------------------------------------------------------
        private void brBtnItmHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The help dialog is shown modelessly with this form as its argument, so the organizer
            // stays usable while it is open.
            FmHelpDialog frm = new FmHelpDialog(this);
            frm.RtfFileName = "Organizer_Help.rtf";
            frm.Video = Videos.TutorialVideos.ProductsAndBrandTypes;
            frm.Show();
        } /* brBtnItmHelp_ItemClick() */

        //--------------------------------------------------------------
        public List<ItemToCreateShoppingItemFrom> ItemsToCreateFrom
        {
            // Returns the live list. It is cleared and refilled each time the form closes while a
            // shopping-item process is active.
            get { return mItemsToCreateFrom; }
        } /* ItemsToCreateFrom */

        //--------------------------------------------------------------
        public enum SHOPPINGITEM_PROCESSES { INACTIVE, AUTO_CREATE_PRODUCT_SHOW_HELP, SHOW_PRODUCT_HELP, SHOW_DEPARTMENT_HELP, SHOW_PRODUCT_AND_DEPARTMENT_HELP };
        /// <summary>
        /// Fixed help texts for the two steps of dragging a new product into place.
        /// </summary>
        public static readonly string Step1 = "1. Find desired group.";
        public static readonly string Step2 = "2. Drag the new product to the group.";
        //--------------------------------------------------------------
        public SHOPPINGITEM_PROCESSES ShoppingItemProcess
        {
            get { return mShoppingItemProcess; }
            set
            {
                // Only a real change does anything. Any value other than INACTIVE shows the
                // checkbox column and the process controls, and INACTIVE hides them. The help
                // steps are passed to the tree for every change, including the change back to
                // INACTIVE.
                if (mShoppingItemProcess != value)
                {
                    mShoppingItemProcess = value;


                    if (mShoppingItemProcess != SHOPPINGITEM_PROCESSES.INACTIVE)
                    {
                        //Get the shopping item given a value for the value=-1 link
                        mTLV_DataOrganizer.mTlcNewListItemsColumn.Visible = true;//Show the column checkbox to indicate 
                        mTLV_DataOrganizer.Enable_ShoppingItemProcess_Controls = true;
                    }
                    else
                    {
                        mTLV_DataOrganizer.mTlcNewListItemsColumn.Visible = false;//Remove the column checkbox on the control
                        mTLV_DataOrganizer.Enable_ShoppingItemProcess_Controls = false;
                    }


                    mTLV_DataOrganizer.Set_ShoppingItemProcess_HelpSteps(mShoppingItemProcess);
                }
            }
        }

        //--------------------------------------------------------------
        public void Set_ShoppingItemProcess_DepartmentData(string pDepartmentName)
        {
            // Passes the department name to the tree control for the shopping-item process.
            mTLV_DataOrganizer.Set_ShoppingItemProcess_DepartmentData(pDepartmentName);
        }

        //--------------------------------------------------------------
        public void Set_ShoppingItemProcess_ProductData(string pProductName)
        {
            // Passes the product name to the tree control for the shopping-item process.
            mTLV_DataOrganizer.Set_ShoppingItemProcess_ProductData(pProductName);
        }


        //--------------------------------------------------------------
        public bool Auto_AddNewProduct(int pParentDepartmentID, string pProductName)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Auto_AddNewProduct'");

            //Checkbox to true to signify a node added with no record in 
            //the product or department table:
            if (CreateNew_ProductDBrecord_AndNode(pParentDepartmentID, pProductName))
            {
                // The tick is set on the focused node, which the product creation path has just
                // pushed onto the navigation stack. That tick is what
                // ShoppingItemProcess_FormClosing later collects.
                mTLV_DataOrganizer.FocusedNode.SetValue(mTLV_DataOrganizer.mTlcNewListItemsColumn.AbsoluteIndex, true);
                return true;
            }
            return false;
        }


        //--------------------------------------------------------------
        //Finds all the checked nodes to associate them to items to create a shopping item
        //(these events are raised from the from design view in item's shopping item dialog):
        private void ShoppingItemProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseEditor commits any checkbox cell that is still being edited, so the values read
            // below include the last click.
            mTLV_DataOrganizer.CloseEditor();
            if (ShoppingItemProcess != SHOPPINGITEM_PROCESSES.INACTIVE)
            {
                // The list is cleared first, so closing more than once never adds an item twice.
                mItemsToCreateFrom.Clear();
                // Passes -1 for both ID and type, then filters the results itself, keeping only
                // product and brand/type nodes whose checkbox column is true.
                TreeListNode[] r = mTLV_DataOrganizer.Find_TreeNodes(mTLV_DataOrganizer.GetRootNode(), -1, -1);
                foreach (TreeListNode n in r)
                {
                    TreeListOrg_NodeTag t = (TreeListOrg_NodeTag)n.Tag;
                    if (t.TableType == Global.TableType.BRANDTYPE || t.TableType == Global.TableType.PRODUCT)
                    {
                        if ((bool)n.GetValue(mTLV_DataOrganizer.mTlcNewListItemsColumn.AbsoluteIndex))
                        {
                            ItemToCreateShoppingItemFrom item = new ItemToCreateShoppingItemFrom();
                            item.TableType = t.TableType;
                            item.ID = t.ID;
                            mItemsToCreateFrom.Add(item);
                        }
                    }
                }
            } /* ShoppingItemProcess != INACTIVE */

        } /* ShoppingItemProcess_FormClosing() */


        //--------------------------------------------------------------
        private void mTLV_DataOrganizer_UserDragDropCreateNew(object sender, UcTreeListOrganizer.DragDropNew e)
        {
            try
            {
                // RecordDBcreated becomes true only when a record was actually created. It gates
                // the final check that turns off the process controls.
                bool RecordDBcreated = false;
                TreeListOrg_NodeTag tag = (TreeListOrg_NodeTag)e.DropNode.Tag;
                // A dragged ITEM becomes a product in the department that owns the drop node. For
                // a department that is the node itself, for a product its DepartmentID, and for a
                // brand/type the department of its product. Dropping on any other node type shows
                // a message and creates nothing.
                if (e.DragNodeType == UcTreeListOrganizer.DragDropNodes.ITEM)
                {
                    //Create a new product item:
                    //The user is asking to add a product and the selected node on the tree is a department or product 
                    //we'll treat this as a product for name associations:
                    if (tag.TableType == Global.TableType.DEPARTMENT)
                    {
                        if (Auto_AddNewProduct(tag.ID, e.DragNodeName))
                        {
                            mTLV_DataOrganizer.Disable_ShoppingItemProcess_ProductData();
                            RecordDBcreated = true;
                        }
                    }
                    else if (tag.TableType == Global.TableType.PRODUCT)
                    {
                        // The drop node's ID is used to look up the product row, and the new
                        // product goes into that product's department, next to it rather than
                        // under it.
                        LifeMgrDataSet.ProductRow r = GlobalDBaccess.gProductTable.FindByProductID(tag.ID);
                        if (Auto_AddNewProduct(r.DepartmentID, e.DragNodeName))
                        {
                            mTLV_DataOrganizer.Disable_ShoppingItemProcess_ProductData();
                            RecordDBcreated = true;
                        }
                    }

                    //Create a new brand/type item:
                    //The user is asking to add a product and the selected node on the tree is a brand/type or product 
                    //we'll treat this as product for name associations:
                    else if (tag.TableType == Global.TableType.BRANDTYPE)
                    {
                        // Two lookups: the brand/type row gives its product, and the product gives
                        // the department where the new product is created.
                        LifeMgrDataSet.BrandTypeRow br = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(tag.ID);
                        LifeMgrDataSet.ProductRow pr = GlobalDBaccess.gProductTable.FindByProductID(br.ProductID);
                        if (Auto_AddNewProduct(pr.DepartmentID, e.DragNodeName))
                        {
                            mTLV_DataOrganizer.Disable_ShoppingItemProcess_ProductData();
                            RecordDBcreated = true;
                        }
                    }

                    else
                    {
                        XtraMessageBox.Show("Cannot add the item to the selected node.  " +
                            "Please a select a node of type Department, " + Strings.ProductUIName + ", or " + Strings.BrandTypeUIName + ".",
                            "Cannot add item to the specified location", MessageBoxButtons.OK);
                    }
                }
                //Add a new department:
                else if (tag.TableType == Global.TableType.DEPARTMENT)
                {
                    // Any other dragged node type becomes a department. Dropped on a department,
                    // it becomes a child of it.
                    if (CreateNew_DepartmentDBrecord_AndNode(tag.ID, e.DragNodeName))
                    {
                        mTLV_DataOrganizer.Disable_ShoppingItemProcess_DepartmentData();
                        RecordDBcreated = true;
                    }
                }
                else if (tag.TableType == Global.TableType.NONE)
                {
                    // Dropped on a node with no table type, the new department gets parent ID 1.
                    if (CreateNew_DepartmentDBrecord_AndNode(1, e.DragNodeName))
                    {
                        mTLV_DataOrganizer.Disable_ShoppingItemProcess_DepartmentData();
                        RecordDBcreated = true;
                    }
                }
                else
                {
                    XtraMessageBox.Show("Cannot create the department under the selected node.  " +
                        "Please a select a node of type Department.",
                        "Cannot create the department at the specified location", MessageBoxButtons.OK);
                }
                // The process controls are switched off only after a record was created and no
                // process nodes are left to move. A failed creation leaves them on.
                if (RecordDBcreated && (mTLV_DataOrganizer.Get_TotalShopItemProcessNodesToMove() == 0))
                {
                    //Turn off the shopping item process controls:
                    mTLV_DataOrganizer.Enable_ShoppingItemProcess_Controls = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookups or creation calls are logged, and the drop is
                // otherwise ignored.
                Log.LogException(ex);
                return;
            }

        }


        //--------------------------------------------------------------
        public class ItemToCreateShoppingItemFrom { public Global.TableType TableType; public int ID = -1; }

    }
}
