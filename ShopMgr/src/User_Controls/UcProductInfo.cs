/*
 * Displays one product row from the shared product table in a layout of editor controls and writes
 * the user's edits back to it as a single committed row. GetRecord_DataRow looks up and caches
 * mProductRow, and every later step reads that cached row. Load_InfoPane_Controls copies its
 * columns into the editors. Check_For_DataChange and the name checks compare the editors with the
 * row, and Update_Changes_ToDB writes every column and commits. A ColumnChanged subscription on
 * the shared table is added on Load and removed on Dispose; it reloads the controls when this row
 * changes outside a save. Closing the department popup with a selection starts the check-and-save
 * path, and clicking the conversion label raises ConvertToBrandType with the current product ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// Provides the product-specific overrides for its UcInfoPane base. The members
    /// mPrimaryRecordDBID, mMultiClickPrevErrors, SavingChangesToDB and SuspendChecking_Changes are
    /// used here but not declared in this class, so they come from that base.
    /// </summary>
    public class UcProductInfo : UcInfoPane
    {
        #region Private Data

        /// <summary>
        /// Backs ShowProductNotes. It starts true, so notes take part in change detection until a
        /// caller hides them.
        /// </summary>
        private bool mShowProductNotes = true;
        /// <summary>
        /// Backs EnableProduct_Department. It gates three things: the department lookup on load,
        /// Check_ForeignID_Changed, and the choice of department ID in Update_Changes_ToDB.
        /// </summary>
        private bool mEnableProduct_Department = true;
        /// <summary>
        /// -1 until a record is loaded with the department editor enabled.
        /// </summary>
        private int mOldDepartmentID = -1;
        /// <summary>
        /// Starts false, so assigning false before anything else hits the equality early-return in
        /// UseSimple_DeptPopup and leaves the popup's own property values untouched.
        /// </summary>
        private bool mUseSimple_DeptPopup = false;
        /// <summary>
        /// Returned through the RecordTableType override and set to PRODUCT unless a caller assigns
        /// another table type.
        /// </summary>
        private Global.TableType mRecordTableType = Global.TableType.PRODUCT;
        /// <summary>
        /// Cached typed row for the current record. It is null when FindByProductID finds no match.
        /// Load_InfoPane_Controls and Check_For_DataChange catch and log the resulting exception.
        /// </summary>
        private LifeMgrDataSet.ProductRow mProductRow;
        /// <summary>
        /// The layout last applied through ArrangeLayout. It holds the enum's default value until a
        /// caller sets it.
        /// </summary>
        private InfoPaneLayout mArrangeLayout;

        /// <summary>
        /// The order here matches the array indexes built in Get_OldNew_DataArrays, so adding or
        /// reordering a column means changing both places together.
        /// </summary>
        private string[] mModifiedDBfieldNames = { ShopMgr.DB.GlobalDBaccess.gProductTable.ProductNameColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.ProductNotesColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.DepartmentIDColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.ResearchNeededColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.AlternateName1Column.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.AlternateName2Column.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.AlternateName3Column.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.PicturePathColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.SeasonalNotesColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.SeasonRemindDateColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.SeasonalEmailMeColumn.ColumnName,
                                                        ShopMgr.DB.GlobalDBaccess.gProductTable.SeasonalAutoAddItemColumn.ColumnName};

        #endregion
        #region Constructor

        public UcProductInfo() : base()
        {
            // Must come first, because the runtime block below reads controls that
            // InitializeComponent creates.
            InitializeComponent();

            // Runtime-only setup. Captions come from Strings, and the two handlers are attached
            // here because InitializeComponent does not wire them.
            if (false == Global.DesignTime)
            {
                // config layout items for bigger picture - this effects more than just Product, so at least for
                // now, Creating Logic to set Product in Code
                this.lytProductName.Text = Strings.ProductUIName + " Name";
                // The department caption is taken whole from Strings. The product caption, by
                // contrast, is built by appending " Name" to Strings.ProductUIName.
                this.lytParentDepartment.Text = Strings.DepartmentName;
                // The department editor is given this pane's mMultiClickPrevErrors reference
                // rather than its own.
                CstmPupeDepartment.Properties.MultiClickPrevRef = this.mMultiClickPrevErrors;

                // fit in the missing event handlers
                this.txteProductName.TextChanged += new EventHandler(txteProductName_TextChanged);
                // This Closed subscription is how a department picked in the popup reaches the
                // save path. Check_For_DataChange reports no change while the popup is open.
                this.CstmPupeDepartment.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(cstmPupeDepartment_Closed);
            }
        }

        #endregion
        #region Get/Set Properties

        #region ShowProductNotes

        /// <summary>
        /// Hiding the notes also removes them from change detection in Check_For_DataChange.
        /// </summary>
        public bool ShowProductNotes
        {
            // Returns the stored flag only; it does not read the layout item's current visibility.
            get { return mShowProductNotes; }
            set
            {
                // The field is stored before the layout changes, so Check_For_DataChange sees the
                // new value even if the visibility assignment throws.
                mShowProductNotes = value;
                // Visibility is switched on the layout item rather than on the memo control, so
                // the memo stays in the layout tree and keeps its value while hidden.
                if (mShowProductNotes)
                    lytNotes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    lytNotes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        #endregion
        #region EnableProduct_Department

        /// <summary>
        /// When this is false, department changes are neither detected nor saved, and
        /// mOldDepartmentID is not updated on load.
        /// </summary>
        public bool EnableProduct_Department
        {
            // Returns the stored flag only; it does not read the layout item's current visibility.
            get { return mEnableProduct_Department; }
            set
            {
                // Turning the editor off does not clear mOldDepartmentID. That field keeps
                // whatever ID the last enabled load recorded.
                mEnableProduct_Department = value;
                // As with the notes item, only the layout item's visibility changes here. The
                // popup editor itself and its selection are left as they are.
                if (mEnableProduct_Department)
                    lytParentDepartment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                else
                    lytParentDepartment.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        #endregion
        #region OldDepartmentID

        /// <summary>
        /// Read-only. It reports the department ID recorded by the last load that ran with the
        /// department editor enabled, and nothing in this class resets it.
        /// </summary>
        public int OldDepartmentID
        {
            // Returns -1 if no load has run with the department editor enabled.
            get { return mOldDepartmentID; }
        }

        #endregion
        #region UseSimple_DeptPopup

        /// <summary>
        /// Ignored at design time, and does nothing when the value is unchanged. Simple mode hides
        /// the organizer item and turns off automatic action handling; complex mode restores both.
        /// </summary>
        public bool UseSimple_DeptPopup
        {
            get { return mUseSimple_DeptPopup; }
            set
            {
                // The check comes before the field assignment, so at design time the stored value
                // never changes either.
                if (Global.DesignTime)
                    return;

                // Because of this check, the same value can be assigned repeatedly without
                // reapplying the three editor settings.
                if (value == mUseSimple_DeptPopup)
                    return;

                mUseSimple_DeptPopup = value;
                if (mUseSimple_DeptPopup)
                {
                    // USE SIMPLE
                    CstmPupeDepartment.Properties.ShowOrganizerSpecialItem = false;
                    // SIMPLE and COMPLEX are the editor's own display states. This pane only
                    // switches between them and sets the two related flags.
                    CstmPupeDepartment.Properties.DisplayState = ShopMgr.Custom_Controls.UcCustomBaseEditor.ControlsState.SIMPLE;
                    CstmPupeDepartment.Properties.Enable_AutomaticActionHandling = false;
                }
                else
                {
                    CstmPupeDepartment.Properties.ShowOrganizerSpecialItem = true;
                    CstmPupeDepartment.Properties.DisplayState = ShopMgr.Custom_Controls.UcCustomBaseEditor.ControlsState.COMPLEX;
                    CstmPupeDepartment.Properties.Enable_AutomaticActionHandling = true;
                }
            }
        }

        #endregion
        #region RecordTableType

        /// <summary>
        /// Lets the base pane ask which table this pane edits. The value comes from
        /// mRecordTableType.
        /// </summary>
        protected override Global.TableType RecordTableType
        {
            get { return mRecordTableType; }
            set { mRecordTableType = value; }
        }

        #endregion
        #region ArrangeLayout

        public InfoPaneLayout ArrangeLayout
        {
            // Returns the last assigned value; the layout group is not read back.
            get { return mArrangeLayout; }
            set
            {
                // Re-assigning the current layout returns early without touching the layout group.
                if (mArrangeLayout == value)
                    return;

                mArrangeLayout = value;
                // A value matched by neither case still updates mArrangeLayout but leaves the
                // layout group as it is.
                switch (mArrangeLayout)
                {
                    case InfoPaneLayout.HORIZONTAL:
                        lytGrpProductInfo.RotateLayout(false);
                        break;

                    case InfoPaneLayout.VERTICAL:
                        lytGrpProductInfo.RotateLayout(false);
                        break;

                    default:
                        break;
                }
            }
        }

        #endregion

        #endregion
        #region Event Handing

        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The department popup editor. Its BindingSource supplies SelectedObjectID and
        /// SelectedObject, which the load, change-check, save and Closed-handler code all read or
        /// set.
        /// </summary>
        public CustomDepartmentPopUpEditor CstmPupeDepartment;
        public DevExpress.XtraEditors.CheckEdit chkeNeedsResearch;
        public DevExpress.XtraEditors.TextEdit txteAltName3;
        public DevExpress.XtraEditors.TextEdit txteAltName2;
        public DevExpress.XtraEditors.TextEdit txteAltName1;
        private DevExpress.XtraEditors.SimpleButton sBtnSelectPicture;
        public DevExpress.XtraEditors.TextEdit txtePicture;
        public DevExpress.XtraEditors.DateEdit dteSeasonRemindDate;
        public DevExpress.XtraEditors.CheckEdit chkeSeasonalEmailMe;
        public DevExpress.XtraEditors.CheckEdit chkeSeasonalAutoAdd;
        public DevExpress.XtraEditors.MemoEdit memeSeasonalNotes;
        public DevExpress.XtraEditors.TextEdit txteProductName;
        public DevExpress.XtraEditors.MemoEdit memeNotes;
        /// <summary>
        /// The root layout control, docked to fill the pane. Each editor uses it as its
        /// StyleController, and its Root is lytGrpProductInfo.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl lytInfoPane;
        private DevExpress.XtraLayout.LayoutControlGroup lytGrpProductInfo;
        private DevExpress.XtraLayout.LayoutControlItem lytProductName;
        private DevExpress.XtraLayout.LayoutControlGroup lytGrpAlternateNames;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lytParentDepartment;
        private DevExpress.XtraLayout.LayoutControlItem lytNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup lytGrpReminder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem lytNeedsResearch;
        private DevExpress.XtraLayout.LayoutControlItem lytPictureButton;
        private DevExpress.XtraLayout.LayoutControlItem lytPicturePath;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbeRecurringRate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private SelectSellerPopUpEditor customSellerPopUpEditor1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.LabelControl lblConvertToBrandType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// Also detaches from the shared product table. Without this, that table would keep a
        /// reference to this pane and could call ReLoad_Control_Data on a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // A newly created delegate with the same target and method matches the one added in
            // UcProductInfo_Load, so -= removes it. If none was added, it does nothing.
            if (disposing)
                ShopMgr.DB.GlobalDBaccess.gProductTable.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(mProductTable_ColumnChanged);

            base.Dispose(disposing);
        }

        /// <summary>
        /// The root group holds the reminder group, the picture path and button items, the research
        /// item, and two borderless groups: name, alternate names and conversion label in one;
        /// department and notes in the other. The reminder, picture and research items start with
        /// visibility Never.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProductInfo));
            this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lytInfoPane = new DevExpress.XtraLayout.LayoutControl();
            this.customSellerPopUpEditor1 = new ShopMgr.User_Controls.SelectSellerPopUpEditor();
            this.cmbeRecurringRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkeNeedsResearch = new DevExpress.XtraEditors.CheckEdit();
            this.sBtnSelectPicture = new DevExpress.XtraEditors.SimpleButton();
            this.dteSeasonRemindDate = new DevExpress.XtraEditors.DateEdit();
            this.txtePicture = new DevExpress.XtraEditors.TextEdit();
            this.chkeSeasonalEmailMe = new DevExpress.XtraEditors.CheckEdit();
            this.chkeSeasonalAutoAdd = new DevExpress.XtraEditors.CheckEdit();
            this.txteAltName3 = new DevExpress.XtraEditors.TextEdit();
            this.memeSeasonalNotes = new DevExpress.XtraEditors.MemoEdit();
            this.txteProductName = new DevExpress.XtraEditors.TextEdit();
            this.CstmPupeDepartment = new ShopMgr.User_Controls.CustomDepartmentPopUpEditor();
            this.txteAltName1 = new DevExpress.XtraEditors.TextEdit();
            this.txteAltName2 = new DevExpress.XtraEditors.TextEdit();
            this.lblConvertToBrandType = new DevExpress.XtraEditors.LabelControl();
            this.lytGrpProductInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lytGrpReminder = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytPicturePath = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytPictureButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytNeedsResearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lytProductName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytGrpAlternateNames = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lytParentDepartment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lytNotes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).BeginInit();
            this.lytInfoPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customSellerPopUpEditor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeRecurringRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeNeedsResearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSeasonRemindDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSeasonRemindDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtePicture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeasonalEmailMe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeasonalAutoAdd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeSeasonalNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CstmPupeDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpProductInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPicturePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPictureButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytNeedsResearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytProductName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpAlternateNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytParentDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytNotes)).BeginInit();
            this.SuspendLayout();
            // 
            // memeNotes
            // 
            this.memeNotes.Location = new System.Drawing.Point(243, 63);
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size(232, 149);
            this.memeNotes.StyleController = this.lytInfoPane;
            this.memeNotes.TabIndex = 17;
            // 
            // lytInfoPane
            // 
            this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.lytInfoPane.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lytInfoPane.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.lytInfoPane.Controls.Add(this.customSellerPopUpEditor1);
            this.lytInfoPane.Controls.Add(this.cmbeRecurringRate);
            this.lytInfoPane.Controls.Add(this.chkeNeedsResearch);
            this.lytInfoPane.Controls.Add(this.sBtnSelectPicture);
            this.lytInfoPane.Controls.Add(this.dteSeasonRemindDate);
            this.lytInfoPane.Controls.Add(this.txtePicture);
            this.lytInfoPane.Controls.Add(this.chkeSeasonalEmailMe);
            this.lytInfoPane.Controls.Add(this.memeNotes);
            this.lytInfoPane.Controls.Add(this.chkeSeasonalAutoAdd);
            this.lytInfoPane.Controls.Add(this.txteAltName3);
            this.lytInfoPane.Controls.Add(this.memeSeasonalNotes);
            this.lytInfoPane.Controls.Add(this.txteProductName);
            this.lytInfoPane.Controls.Add(this.CstmPupeDepartment);
            this.lytInfoPane.Controls.Add(this.txteAltName1);
            this.lytInfoPane.Controls.Add(this.txteAltName2);
            this.lytInfoPane.Controls.Add(this.lblConvertToBrandType);
            this.lytInfoPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lytInfoPane.Location = new System.Drawing.Point(0, 0);
            this.lytInfoPane.Name = "lytInfoPane";
            this.lytInfoPane.Root = this.lytGrpProductInfo;
            this.lytInfoPane.Size = new System.Drawing.Size(914, 218);
            this.lytInfoPane.TabIndex = 7;
            this.lytInfoPane.Text = "layoutControl1";
            // 
            // customSellerPopUpEditor1
            // 
            this.customSellerPopUpEditor1.Location = new System.Drawing.Point(667, 87);
            this.customSellerPopUpEditor1.Name = "customSellerPopUpEditor1";
            this.customSellerPopUpEditor1.OldEditValue = null;
            this.customSellerPopUpEditor1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.customSellerPopUpEditor1.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.customSellerPopUpEditor1.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.customSellerPopUpEditor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customSellerPopUpEditor1.Properties.InCellEditorControl = null;
            this.customSellerPopUpEditor1.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.customSellerPopUpEditor1.Properties.ShowPopupCloseButton = false;
            this.customSellerPopUpEditor1.Properties.UsePopupControlMinSize = true;
            this.customSellerPopUpEditor1.Size = new System.Drawing.Size(97, 20);
            this.customSellerPopUpEditor1.StyleController = this.lytInfoPane;
            this.customSellerPopUpEditor1.TabIndex = 20;
            // 
            // cmbeRecurringRate
            // 
            this.cmbeRecurringRate.Location = new System.Drawing.Point(544, 87);
            this.cmbeRecurringRate.Name = "cmbeRecurringRate";
            this.cmbeRecurringRate.OldEditValue = null;
            this.cmbeRecurringRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbeRecurringRate.Properties.Items.AddRange(new object[] {
            "This time only",
            "Daily",
            "Working Days",
            "Weekly",
            "Monthly by Day",
            "Monthly by Date",
            "Yearly by Date",
            "Yearly by Day",
            "Whenever seller is added to list/trip"});
            this.cmbeRecurringRate.Size = new System.Drawing.Size(77, 20);
            this.cmbeRecurringRate.StyleController = this.lytInfoPane;
            this.cmbeRecurringRate.TabIndex = 19;
            // 
            // chkeNeedsResearch
            // 
            this.chkeNeedsResearch.Location = new System.Drawing.Point(778, 40);
            this.chkeNeedsResearch.Name = "chkeNeedsResearch";
            this.chkeNeedsResearch.OldEditValue = false;
            this.chkeNeedsResearch.Properties.Appearance.Options.UseFont = true;
            this.chkeNeedsResearch.Properties.Appearance.Options.UseForeColor = true;
            this.chkeNeedsResearch.Properties.Caption = "Needs Research";
            this.chkeNeedsResearch.Size = new System.Drawing.Size(130, 19);
            this.chkeNeedsResearch.StyleController = this.lytInfoPane;
            this.chkeNeedsResearch.TabIndex = 0;
            this.chkeNeedsResearch.Visible = false;
            // 
            // sBtnSelectPicture
            // 
            this.sBtnSelectPicture.Location = new System.Drawing.Point(877, 7);
            this.sBtnSelectPicture.Name = "sBtnSelectPicture";
            this.sBtnSelectPicture.Size = new System.Drawing.Size(31, 22);
            this.sBtnSelectPicture.StyleController = this.lytInfoPane;
            this.sBtnSelectPicture.TabIndex = 1;
            this.sBtnSelectPicture.Text = ". . .";
            // 
            // dteSeasonRemindDate
            // 
            this.dteSeasonRemindDate.EditValue = null;
            this.dteSeasonRemindDate.Location = new System.Drawing.Point(489, 54);
            this.dteSeasonRemindDate.Name = "dteSeasonRemindDate";
            this.dteSeasonRemindDate.OldEditValue = null;
            this.dteSeasonRemindDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteSeasonRemindDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteSeasonRemindDate.Size = new System.Drawing.Size(143, 20);
            this.dteSeasonRemindDate.StyleController = this.lytInfoPane;
            this.dteSeasonRemindDate.TabIndex = 0;
            // 
            // txtePicture
            // 
            this.txtePicture.Location = new System.Drawing.Point(816, 7);
            this.txtePicture.Name = "txtePicture";
            this.txtePicture.OldEditValue = null;
            this.txtePicture.Size = new System.Drawing.Size(50, 20);
            this.txtePicture.StyleController = this.lytInfoPane;
            this.txtePicture.TabIndex = 0;
            // 
            // chkeSeasonalEmailMe
            // 
            this.chkeSeasonalEmailMe.Location = new System.Drawing.Point(643, 58);
            this.chkeSeasonalEmailMe.Name = "chkeSeasonalEmailMe";
            this.chkeSeasonalEmailMe.OldEditValue = false;
            this.chkeSeasonalEmailMe.Properties.Caption = "Send email when due";
            this.chkeSeasonalEmailMe.Size = new System.Drawing.Size(121, 19);
            this.chkeSeasonalEmailMe.StyleController = this.lytInfoPane;
            this.chkeSeasonalEmailMe.TabIndex = 3;
            // 
            // chkeSeasonalAutoAdd
            // 
            this.chkeSeasonalAutoAdd.Location = new System.Drawing.Point(643, 29);
            this.chkeSeasonalAutoAdd.Name = "chkeSeasonalAutoAdd";
            this.chkeSeasonalAutoAdd.OldEditValue = false;
            this.chkeSeasonalAutoAdd.Properties.Caption = "Add to list when due";
            this.chkeSeasonalAutoAdd.Size = new System.Drawing.Size(121, 19);
            this.chkeSeasonalAutoAdd.StyleController = this.lytInfoPane;
            this.chkeSeasonalAutoAdd.TabIndex = 2;
            // 
            // txteAltName3
            // 
            this.txteAltName3.Location = new System.Drawing.Point(55, 123);
            this.txteAltName3.Name = "txteAltName3";
            this.txteAltName3.OldEditValue = null;
            this.txteAltName3.Size = new System.Drawing.Size(174, 20);
            this.txteAltName3.StyleController = this.lytInfoPane;
            this.txteAltName3.TabIndex = 2;
            // 
            // memeSeasonalNotes
            // 
            this.memeSeasonalNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memeSeasonalNotes.Location = new System.Drawing.Point(489, 143);
            this.memeSeasonalNotes.Name = "memeSeasonalNotes";
            this.memeSeasonalNotes.OldEditValue = null;
            this.memeSeasonalNotes.Size = new System.Drawing.Size(275, 66);
            this.memeSeasonalNotes.StyleController = this.lytInfoPane;
            this.memeSeasonalNotes.TabIndex = 1;
            // 
            // txteProductName
            // 
            this.txteProductName.Location = new System.Drawing.Point(53, 7);
            this.txteProductName.Name = "txteProductName";
            this.txteProductName.OldEditValue = null;
            this.txteProductName.Size = new System.Drawing.Size(179, 20);
            this.txteProductName.StyleController = this.lytInfoPane;
            this.txteProductName.TabIndex = 0;
            // 
            // CstmPupeDepartment
            // 
            this.CstmPupeDepartment.Location = new System.Drawing.Point(309, 7);
            this.CstmPupeDepartment.Name = "CstmPupeDepartment";
            this.CstmPupeDepartment.OldEditValue = null;
            this.CstmPupeDepartment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.CstmPupeDepartment.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.CstmPupeDepartment.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.CstmPupeDepartment.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this.CstmPupeDepartment.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.CstmPupeDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CstmPupeDepartment.Properties.InCellEditorControl = null;
            this.CstmPupeDepartment.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.CstmPupeDepartment.Properties.ShowPopupCloseButton = false;
            this.CstmPupeDepartment.Properties.UsePopupControlMinSize = true;
            this.CstmPupeDepartment.Size = new System.Drawing.Size(166, 20);
            this.CstmPupeDepartment.StyleController = this.lytInfoPane;
            this.CstmPupeDepartment.TabIndex = 1;
            // 
            // txteAltName1
            // 
            this.txteAltName1.Location = new System.Drawing.Point(55, 61);
            this.txteAltName1.Name = "txteAltName1";
            this.txteAltName1.OldEditValue = null;
            this.txteAltName1.Size = new System.Drawing.Size(174, 20);
            this.txteAltName1.StyleController = this.lytInfoPane;
            this.txteAltName1.TabIndex = 0;
            // 
            // txteAltName2
            // 
            this.txteAltName2.Location = new System.Drawing.Point(55, 92);
            this.txteAltName2.Name = "txteAltName2";
            this.txteAltName2.OldEditValue = null;
            this.txteAltName2.Size = new System.Drawing.Size(174, 20);
            this.txteAltName2.StyleController = this.lytInfoPane;
            this.txteAltName2.TabIndex = 1;
            // 
            // lblConvertToBrandType
            // 
            this.lblConvertToBrandType.Appearance.Font = new System.Drawing.Font("Tahoma", 7.333333F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvertToBrandType.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblConvertToBrandType.Appearance.Options.UseFont = true;
            this.lblConvertToBrandType.Appearance.Options.UseForeColor = true;
            this.lblConvertToBrandType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblConvertToBrandType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConvertToBrandType.Location = new System.Drawing.Point(7, 157);
            this.lblConvertToBrandType.Name = "lblConvertToBrandType";
            this.lblConvertToBrandType.Size = new System.Drawing.Size(225, 13);
            this.lblConvertToBrandType.StyleController = this.lytInfoPane;
            this.lblConvertToBrandType.TabIndex = 21;
            this.lblConvertToBrandType.Text = "Convert to Brand/Type...";
            this.lblConvertToBrandType.Click += new System.EventHandler(this.lblConvertToBrandType_Click);
            // 
            // lytGrpProductInfo
            // 
            this.lytGrpProductInfo.CustomizationFormText = "layoutControlGroup1";
            this.lytGrpProductInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lytGrpReminder,
            this.lytPicturePath,
            this.lytPictureButton,
            this.lytNeedsResearch,
            this.layoutControlGroup1,
            this.layoutControlGroup3});
            this.lytGrpProductInfo.Location = new System.Drawing.Point(0, 0);
            this.lytGrpProductInfo.Name = "lytGrpProductInfo";
            this.lytGrpProductInfo.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.lytGrpProductInfo.Size = new System.Drawing.Size(914, 218);
            this.lytGrpProductInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lytGrpProductInfo.Text = "lytGrpProductInfo";
            this.lytGrpProductInfo.TextVisible = false;
            // 
            // lytGrpReminder
            // 
            this.lytGrpReminder.CaptionImage = ((System.Drawing.Image)(resources.GetObject("lytGrpReminder.CaptionImage")));
            this.lytGrpReminder.CustomizationFormText = "Reminder";
            this.lytGrpReminder.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem11,
            this.layoutControlItem9,
            this.layoutControlItem6,
            this.layoutControlItem1});
            this.lytGrpReminder.Location = new System.Drawing.Point(479, 0);
            this.lytGrpReminder.Name = "lytGrpReminder";
            this.lytGrpReminder.Size = new System.Drawing.Size(292, 216);
            this.lytGrpReminder.Text = "Reminder";
            this.lytGrpReminder.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.memeSeasonalNotes;
            this.layoutControlItem10.CustomizationFormText = "Notes:";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(286, 102);
            this.layoutControlItem10.Text = "Notes:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(32, 20);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.chkeSeasonalEmailMe;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(154, 29);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(132, 29);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(132, 29);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(132, 29);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.chkeSeasonalAutoAdd;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(154, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(132, 29);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(132, 29);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(132, 29);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.dteSeasonRemindDate;
            this.layoutControlItem9.CustomizationFormText = "Date:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(154, 58);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(61, 56);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(154, 58);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Date:";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(27, 20);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbeRecurringRate;
            this.layoutControlItem6.CustomizationFormText = "Recurring:";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 58);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(143, 31);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(116, 31);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(143, 31);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Recurring:";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.customSellerPopUpEditor1;
            this.layoutControlItem1.CustomizationFormText = "Seller:";
            this.layoutControlItem1.Location = new System.Drawing.Point(143, 58);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(143, 31);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(96, 31);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(143, 31);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Seller:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(30, 20);
            // 
            // lytPicturePath
            // 
            this.lytPicturePath.Control = this.txtePicture;
            this.lytPicturePath.CustomizationFormText = "Picture";
            this.lytPicturePath.Location = new System.Drawing.Point(771, 0);
            this.lytPicturePath.Name = "lytPicturePath";
            this.lytPicturePath.Size = new System.Drawing.Size(99, 33);
            this.lytPicturePath.Text = "Picture";
            this.lytPicturePath.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lytPicturePath.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytPicturePath.TextSize = new System.Drawing.Size(33, 20);
            this.lytPicturePath.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lytPictureButton
            // 
            this.lytPictureButton.Control = this.sBtnSelectPicture;
            this.lytPictureButton.CustomizationFormText = "lytPictureButton";
            this.lytPictureButton.Location = new System.Drawing.Point(870, 0);
            this.lytPictureButton.MaxSize = new System.Drawing.Size(42, 33);
            this.lytPictureButton.MinSize = new System.Drawing.Size(42, 33);
            this.lytPictureButton.Name = "lytPictureButton";
            this.lytPictureButton.Size = new System.Drawing.Size(42, 33);
            this.lytPictureButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytPictureButton.Text = "lytPictureButton";
            this.lytPictureButton.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytPictureButton.TextSize = new System.Drawing.Size(0, 0);
            this.lytPictureButton.TextToControlDistance = 0;
            this.lytPictureButton.TextVisible = false;
            this.lytPictureButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lytNeedsResearch
            // 
            this.lytNeedsResearch.Control = this.chkeNeedsResearch;
            this.lytNeedsResearch.CustomizationFormText = "lytNeedsResearch";
            this.lytNeedsResearch.Location = new System.Drawing.Point(771, 33);
            this.lytNeedsResearch.Name = "lytNeedsResearch";
            this.lytNeedsResearch.Size = new System.Drawing.Size(141, 183);
            this.lytNeedsResearch.Text = "lytNeedsResearch";
            this.lytNeedsResearch.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytNeedsResearch.TextSize = new System.Drawing.Size(0, 0);
            this.lytNeedsResearch.TextToControlDistance = 0;
            this.lytNeedsResearch.TextVisible = false;
            this.lytNeedsResearch.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lytProductName,
            this.layoutControlItem5,
            this.lytGrpAlternateNames});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(236, 216);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            // 
            // lytProductName
            // 
            this.lytProductName.Control = this.txteProductName;
            this.lytProductName.CustomizationFormText = "Product:";
            this.lytProductName.Location = new System.Drawing.Point(0, 0);
            this.lytProductName.Name = "lytProductName";
            this.lytProductName.Size = new System.Drawing.Size(236, 31);
            this.lytProductName.Text = "Product:";
            this.lytProductName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lytProductName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytProductName.TextSize = new System.Drawing.Size(41, 20);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblConvertToBrandType;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(124, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(236, 66);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // lytGrpAlternateNames
            // 
            this.lytGrpAlternateNames.CaptionImage = ((System.Drawing.Image)(resources.GetObject("lytGrpAlternateNames.CaptionImage")));
            this.lytGrpAlternateNames.CustomizationFormText = "Alternate Names (used for Find/Search)";
            this.lytGrpAlternateNames.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.lytGrpAlternateNames.Location = new System.Drawing.Point(0, 31);
            this.lytGrpAlternateNames.Name = "lytGrpAlternateNames";
            this.lytGrpAlternateNames.Size = new System.Drawing.Size(236, 119);
            this.lytGrpAlternateNames.Text = "Alternate Names (used for Find/Search)";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txteAltName3;
            this.layoutControlItem4.CustomizationFormText = "Name 3:";
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(239, 31);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(106, 31);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(230, 31);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Name 3:";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(40, 20);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txteAltName2;
            this.layoutControlItem3.CustomizationFormText = "Name 2:";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(239, 31);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(106, 31);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(230, 31);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Name 2:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(40, 20);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txteAltName1;
            this.layoutControlItem2.CustomizationFormText = "Name 1:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(239, 31);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(106, 31);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(230, 31);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Name 1:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(40, 20);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lytParentDepartment,
            this.lytNotes});
            this.layoutControlGroup3.Location = new System.Drawing.Point(236, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(243, 216);
            this.layoutControlGroup3.Text = "layoutControlGroup3";
            // 
            // lytParentDepartment
            // 
            this.lytParentDepartment.Control = this.CstmPupeDepartment;
            this.lytParentDepartment.CustomizationFormText = "Department:";
            this.lytParentDepartment.Location = new System.Drawing.Point(0, 0);
            this.lytParentDepartment.MaxSize = new System.Drawing.Size(350, 31);
            this.lytParentDepartment.MinSize = new System.Drawing.Size(127, 31);
            this.lytParentDepartment.Name = "lytDepartmentComplex";
            this.lytParentDepartment.Size = new System.Drawing.Size(243, 31);
            this.lytParentDepartment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lytParentDepartment.Text = "Department:";
            this.lytParentDepartment.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lytParentDepartment.TextLocation = DevExpress.Utils.Locations.Left;
            this.lytParentDepartment.TextSize = new System.Drawing.Size(61, 20);
            // 
            // lytNotes
            // 
            this.lytNotes.Control = this.memeNotes;
            this.lytNotes.CustomizationFormText = "Notes:";
            this.lytNotes.Location = new System.Drawing.Point(0, 31);
            this.lytNotes.Name = "lytNotes";
            this.lytNotes.Size = new System.Drawing.Size(243, 185);
            this.lytNotes.Text = "Notes:";
            this.lytNotes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lytNotes.TextLocation = DevExpress.Utils.Locations.Top;
            this.lytNotes.TextSize = new System.Drawing.Size(32, 20);
            // 
            // UcProductInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lytInfoPane);
            this.Name = "UcProductInfo";
            this.Size = new System.Drawing.Size(914, 218);
            this.Load += new System.EventHandler(this.UcProductInfo_Load);
            this.Controls.SetChildIndex(this.lytInfoPane, 0);
            ((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).EndInit();
            this.lytInfoPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customSellerPopUpEditor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeRecurringRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeNeedsResearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSeasonRemindDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteSeasonRemindDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtePicture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeasonalEmailMe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeSeasonalAutoAdd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memeSeasonalNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CstmPupeDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteAltName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpProductInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPicturePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytPictureButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytNeedsResearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytGrpAlternateNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytParentDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lytNotes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region UcProductInfo_Load

        /// <summary>
        /// Load can be raised more than once for a control, for example after re-parenting.
        /// </summary>
        private void UcProductInfo_Load(object sender, EventArgs e)
        {
            // Removing before adding keeps exactly one subscription, so a repeated Load does not
            // make each column change reload the controls twice.
            ShopMgr.DB.GlobalDBaccess.gProductTable.ColumnChanged -= new System.Data.DataColumnChangeEventHandler(mProductTable_ColumnChanged);
            ShopMgr.DB.GlobalDBaccess.gProductTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(mProductTable_ColumnChanged);
        }

        /// <summary>
        /// Closing the popup without a selection reloads the full list and restores the product's
        /// stored department. Closing it with a selection checks for changes and saves.
        /// </summary>
        private void cstmPupeDepartment_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // A null SelectedObject means the popup closed without a usable choice.
            if (CstmPupeDepartment.Properties.BindingSource.SelectedObject == null)
            {
                // The list is reloaded first, and the stored ID is then selected in it. This path
                // reads mProductRow, so a record must already be loaded.
                CstmPupeDepartment.Properties.BindingSource.Reload_OutputControl_FullData(false);
                CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = mProductRow.DepartmentID;
            }
            else
                this.CheckForDataChange_UpdateDB();
        }

        /// <summary>
        /// Reacts only to changes on the row this pane shows. It skips reloading while this pane is
        /// saving, so its own writes do not reload the controls mid-save.
        /// </summary>
        private void mProductTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // The ProductID cell is cast straight to int. A DBNull or non-int value throws here.
            if ((int)e.Row.ItemArray[ShopMgr.DB.GlobalDBaccess.gProductTable.ProductIDColumn.Ordinal] == mPrimaryRecordDBID)
            {
                // SavingChangesToDB comes from the base pane and is true while this pane's own
                // save is in progress.
                if (false == SavingChangesToDB)
                    ReLoad_Control_Data();
            }
        }

        #endregion

        #region txteProductName_TextChanged

        private void txteProductName_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion
        #region Private Virtual Implemented Functions

        #region GetRecord_DataRow
        /// <summary>
        /// Every other override reads mProductRow, so this must run first for the current ID.
        /// FindByProductID returns null when no row has that key.
        /// </summary>
        protected override DataRow GetRecord_DataRow(int pPrimaryRecordDBID)
        {
            // FindByProductID is the typed-table lookup on the ProductID key. The cached row is
            // replaced on every call, including with null.
            mProductRow = ShopMgr.DB.GlobalDBaccess.gProductTable.FindByProductID(pPrimaryRecordDBID);
            return mProductRow;
        }
        #endregion
        #region Load_InfoPane_Controls

        /// <summary>
        /// Each column is copied into its editor in the order shown. If an exception is thrown, for
        /// example because mProductRow is null, it is logged and the remaining editors keep their
        /// previous values.
        /// </summary>
        protected override void Load_InfoPane_Controls()
        {
            try
            {
                // Assigned whether or not the notes are shown. A hidden notes box still holds the
                // row's text and is written back on save.
                memeNotes.Text = mProductRow.ProductNotes;

                if (EnableProduct_Department)
                {
                    CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = mProductRow.DepartmentID;
                    // If no department matches the ID, the editor's text is left as it was.
                    if (CstmPupeDepartment.Properties.BindingSource.SelectedObject != null)
                        CstmPupeDepartment.Text = CstmPupeDepartment.Properties.BindingSource.SelectedObject.RawDisplayText;
                    // Recorded on each load only while the department editor is enabled. Otherwise
                    // it stays -1.
                    mOldDepartmentID = mProductRow.DepartmentID;
                }

                // The checkbox is set even though its layout item starts hidden, so saving writes
                // back the loaded value unchanged.
                chkeNeedsResearch.Checked = mProductRow.ResearchNeeded;

                // The date editor is cleared through EditValue, because a null column cannot be
                // expressed through the DateTime property.
                if (!mProductRow.IsSeasonRemindDateNull())
                    dteSeasonRemindDate.DateTime = mProductRow.SeasonRemindDate;
                else
                    dteSeasonRemindDate.EditValue = null;

                // The reminder editors are filled even though the reminder group starts hidden.
                // This lets save round-trip these columns.
                memeSeasonalNotes.Text = mProductRow.SeasonalNotes;

                chkeSeasonalAutoAdd.Checked = mProductRow.SeasonalAutoAddItem;
                chkeSeasonalEmailMe.Checked = mProductRow.SeasonalEmailMe;

                // The three alternate-name boxes map one-to-one to AlternateName1 through
                // AlternateName3, matching slots 4 to 6 of the save arrays.
                txteAltName1.Text = mProductRow.AlternateName1;
                txteAltName2.Text = mProductRow.AlternateName2;
                txteAltName3.Text = mProductRow.AlternateName3;

                txtePicture.Text = mProductRow.PicturePath;

                // The name box is filled last among the editors, after all of the other editors
                // have been filled.
                txteProductName.Text = mProductRow.ProductName;

                // For a product named Milk, the label reads "Convert [Milk] to Brand/Type...". The
                // label keeps the loaded name until the next load, even if the user edits the name
                // box.
                this.lblConvertToBrandType.Text = "Convert [" + mProductRow.ProductName + "] to Brand/Type...";
            }
            catch (Exception errMess)
            {
                Log.LogException(errMess);
            }
        }

        #endregion
        #region GetNode_ID / Get_NodeTag
        
        /// <summary>
        /// Maps a tree node tag to a product ID, or -1 when the node is not a product. A shopping
        /// item node gives its ProductID. An organizer node gives its ID only when it is a PRODUCT
        /// node.
        /// </summary>
        protected override int GetNode_ID(object pNodeTag)
        {
            try
            {
                // The exact type is compared, so subclasses of either tag type fall through to the
                // unrecognized branch. A null tag throws inside the try and returns -1.
                if (pNodeTag.GetType() == typeof(TreeList_NodeTag))
                {
                    // For example, a shopping-item tag with ProductID 42 returns 42. The result is
                    // the product behind the item, not the item's own ID.
                    if (((TreeList_NodeTag)pNodeTag).TableType == Global.TableType.SHOPPINGITEM)
                        return ((TreeList_NodeTag)pNodeTag).ProductID;
                    else
                        return -1;
                }
                else if (pNodeTag.GetType() == typeof(TreeListOrg_NodeTag))
                {
                    // An organizer tag for a department or any other non-product type returns -1,
                    // even though it carries an ID.
                    if (((TreeListOrg_NodeTag)pNodeTag).TableType == Global.TableType.PRODUCT)
                        return ((TreeListOrg_NodeTag)pNodeTag).ID;
                    else
                        return -1;
                }
                else
                {
                    // Tags of any other type are logged and treated as "not a product".
                    Log.LogError("Error! Unrecognized nodetag!");
                    // -1 is the sentinel the caller receives for "not a product" on every
                    // non-product path.
                    return -1;
                }
            }
            catch (Exception errMess)
            {
                Log.LogException(errMess);
                // Any exception, including the null-tag case, ends here with -1 instead of
                // propagating.
                return -1;
            }
        }

        #endregion

        #region Check_PrimaryName_Changed
        /// <summary>
        /// Only the name box is compared with the stored name; other fields do not affect this
        /// result.
        /// </summary>
        protected override bool Check_PrimaryName_Changed()
        {
            // An exact, case-sensitive comparison, so a change in case or a trailing space counts
            // as a rename.
            if (txteProductName.Text != mProductRow.ProductName)
                return true;

            // Equal text returns false. An empty name box matched against an empty stored name
            // also counts as unchanged.
            return false;
        }
        #endregion
        #region Check_PrimaryName_ChangeAcceptable

        /// <summary>
        /// Example: the user renames a product to Milk while another product in the same stored
        /// department is already named Milk. Check_ProductName_IsUnique returns false, the box
        /// reverts to the stored name, and this method returns false.
        /// </summary>
        protected override bool Check_PrimaryName_ChangeAcceptable()
        {
            // check primary record name for uniqueness
            try
            {
                // Change checking is suspended while the name may be reset below. The finally
                // block restores it on every path, including the early return true.
                SuspendChecking_Changes = true;
                // Uniqueness is checked against the stored department, not one newly picked in the
                // popup. A clash with the new department surfaces later as the unique key error on
                // commit.
                if (Utilities.Check_ProductName_IsUnique(txteProductName.Text, mPrimaryRecordDBID, mProductRow.DepartmentID))
                    return true;
                else
                { // name is not unique
                    // On a clash, the stored name is put back and selected so the user can retype
                    // it.
                    txteProductName.Text = mProductRow.ProductName;
                    // Focus comes before SelectAll, so the whole reverted name is highlighted and
                    // the next keystroke replaces it.
                    txteProductName.Focus();
                    txteProductName.SelectAll();
                    return false;
                }
            }
            finally
            {
                // Resetting the name box above would otherwise count as an edit while checking is
                // still suspended. Clearing the flag only here keeps that reset from starting
                // another check.
                SuspendChecking_Changes = false;
            }
        }

        #endregion
        #region Check_For_DataChange
        /// <summary>
        /// Compares every editor with the cached row and returns true at the first difference.
        /// </summary>
        protected override bool Check_For_DataChange()
        {
            try
            {
                // Nothing counts as changed while the department popup is open. The popup's Closed
                // handler runs the check once a choice has been made.
                if (CstmPupeDepartment.IsPopupOpen == false)
                {
                    bool noteChanged = false;
                    // Notes only count as a change while they are shown. Update_Changes_ToDB still
                    // writes memeNotes.Text either way.
                    if (ShowProductNotes && memeNotes.Text != mProductRow.ProductNotes)
                        noteChanged = true;

                    // The || chain short-circuits. For example, if only AlternateName2 differs,
                    // every earlier term is evaluated first, and the later ones are skipped.
                    if (noteChanged || Check_ForeignID_Changed()
                        || chkeNeedsResearch.Checked != mProductRow.ResearchNeeded
                        || HasProduct_DateTime_Changed(mProductRow)
                        || memeSeasonalNotes.Text != mProductRow.SeasonalNotes
                        || chkeSeasonalAutoAdd.Checked != mProductRow.SeasonalAutoAddItem
                        || chkeSeasonalEmailMe.Checked != mProductRow.SeasonalEmailMe
                        || txteAltName1.Text != mProductRow.AlternateName1
                        || txteAltName2.Text != mProductRow.AlternateName2
                        || txteAltName3.Text != mProductRow.AlternateName3
                        || txtePicture.Text != mProductRow.PicturePath
                        || txteProductName.Text != mProductRow.ProductName)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception errMess)
            {
                // Any failure, such as a null mProductRow, is logged and reported as no change. No
                // save is then attempted.
                Log.LogException(errMess);
                return false;
            }
        }
        #endregion
        #region Check_ForeignID_Changed

        /// <summary>
        /// Example: stored department 5 and selected 7 gives true; selected 5 or -1 gives false;
        /// with the editor disabled the result is always false.
        /// </summary>
        protected override bool Check_ForeignID_Changed()
        {
            if (EnableProduct_Department)
            {
                // A SelectedObjectID of -1 means nothing is selected and is treated as no change.
                if (CstmPupeDepartment.Properties.BindingSource.SelectedObjectID != -1
                    && CstmPupeDepartment.Properties.BindingSource.SelectedObjectID != mProductRow.DepartmentID)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion

        #region Update_Changes_ToDB
        /// <summary>
        /// Fills two parallel 12-slot arrays whose indexes follow mModifiedDBfieldNames: 0 name, 2
        /// department, 9 remind date, 11 auto-add. When a date is absent, slot 9 stays null rather
        /// than holding a default DateTime.
        /// </summary>
        private void Get_OldNew_DataArrays(int newDeptID, out object[] currentData, out object[] newData)
        {
            // Slot 2 differs in source between the arrays. The old array takes the row's
            // DepartmentID, while the new array takes the newDeptID argument, not the editor's
            // selection.
            currentData = new object[12];
            currentData[0] = mProductRow.ProductName;
            currentData[1] = mProductRow.ProductNotes;
            currentData[2] = mProductRow.DepartmentID;
            currentData[3] = mProductRow.ResearchNeeded;
            currentData[4] = mProductRow.AlternateName1;
            currentData[5] = mProductRow.AlternateName2;
            currentData[6] = mProductRow.AlternateName3;
            currentData[7] = mProductRow.PicturePath;
            currentData[8] = mProductRow.SeasonalNotes;
            // When the stored date is DB null, slot 9 is left null instead of being read, because
            // reading a null typed column throws.
            if (!mProductRow.IsSeasonRemindDateNull())
                currentData[9] = mProductRow.SeasonRemindDate;
            currentData[10] = mProductRow.SeasonalEmailMe;
            currentData[11] = mProductRow.SeasonalAutoAddItem;


            newData = new object[12];
            newData[0] = txteProductName.Text;
            newData[1] = memeNotes.Text;
            newData[2] = newDeptID;
            newData[3] = chkeNeedsResearch.Checked;
            newData[4] = txteAltName1.Text;
            newData[5] = txteAltName2.Text;
            newData[6] = txteAltName3.Text;
            newData[7] = txtePicture.Text;
            newData[8] = memeSeasonalNotes.Text;
            // An empty date editor leaves slot 9 null, mirroring the old-data rule above.
            if (dteSeasonRemindDate.EditValue != null)
                newData[9] = dteSeasonRemindDate.DateTime;
            newData[10] = chkeSeasonalEmailMe.Checked;
            newData[11] = chkeSeasonalAutoAdd.Checked;
        }

        /// <summary>
        /// Writes every editor into the row, commits the row, and returns whether the commit
        /// succeeded.
        /// </summary>
        protected override bool Update_Changes_ToDB()
        {
            int saveID;
            try
            {
                // Keeps the stored department unless the editor is enabled and holds a real
                // selection (not -1) that differs from it. The same test is used in
                // Check_ForeignID_Changed.
                saveID = mProductRow.DepartmentID;
                // Example: editor enabled, stored department 5 and selection 7 gives saveID 7. A
                // selection of -1, a selection equal to 5, or a disabled editor keeps 5.
                if (EnableProduct_Department && CstmPupeDepartment.Properties.BindingSource.SelectedObjectID != -1
                    && CstmPupeDepartment.Properties.BindingSource.SelectedObjectID != mProductRow.DepartmentID)
                    saveID = CstmPupeDepartment.Properties.BindingSource.SelectedObjectID;

                // Both arrays are filled but not read again in this method.
                object[] OldData; object[] NewData;
                // Both snapshots are taken before BeginEdit, while the row still holds the stored
                // values; once the assignments below run, reading the row would return the new
                // values instead.
                Get_OldNew_DataArrays(saveID, out OldData, out NewData);

                // All twelve columns are written between BeginEdit and EndEdit, then committed as
                // one row.
                mProductRow.BeginEdit();

                mProductRow.ProductName = txteProductName.Text;
                mProductRow.ProductNotes = memeNotes.Text;
                // saveID, not the editor's selection, is written. A disabled editor or a -1
                // selection therefore preserves the stored department.
                mProductRow.DepartmentID = saveID;
                mProductRow.ResearchNeeded = chkeNeedsResearch.Checked;
                mProductRow.AlternateName1 = txteAltName1.Text;
                mProductRow.AlternateName2 = txteAltName2.Text;
                mProductRow.AlternateName3 = txteAltName3.Text;
                mProductRow.PicturePath = txtePicture.Text;
                mProductRow.SeasonalNotes = memeSeasonalNotes.Text;
                // An empty date editor is stored as a DB null, not as a default date.
                if (dteSeasonRemindDate.EditValue == null)
                    mProductRow.SetSeasonRemindDateNull();
                else
                    mProductRow.SeasonRemindDate = dteSeasonRemindDate.DateTime;
                mProductRow.SeasonalEmailMe = chkeSeasonalEmailMe.Checked;
                mProductRow.SeasonalAutoAddItem = chkeSeasonalAutoAdd.Checked;
                // EndEdit ends the row edit before the commit call below. The commit then runs
                // even if it later fails.
                mProductRow.EndEdit();

                try
                {
                    // Returns true only after the commit succeeds. The row's edits have already
                    // been ended whether or not the commit succeeds.
                    ShopMgr.DB.GlobalDBaccess.gProductTable.Commit_ChangesToDB(mProductRow);
                    // Reached only when Commit_ChangesToDB returns without throwing.
                    return true;
                }
                catch (Exception errMess)
                {
                    // A duplicate name/department pair is recognised only by the lower-cased
                    // exception text. It gets a message box; any other failure is only logged.
                    if (errMess.Message.ToLower().Contains("unique key constraint"))
                        MessageBox.Show("New Product Name/Department pair already exists. Change the product name, or select a different department.");
                    else
                        Log.LogException(errMess);
                    // After either branch, the caller gets false and the row keeps the edited
                    // values.
                    return false;
                }
            }
            catch (Exception errMess)
            {
                // Catches failures before the commit, such as a null mProductRow or a column
                // assignment that throws. They are logged and return false.
                Log.LogException(errMess);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Compares the full DateTime, time included. A null on exactly one side counts as a
        /// change.
        /// </summary>
        private bool HasProduct_DateTime_Changed(LifeMgrDataSet.ProductRow pProductRow)
        {
            // Records a history entry for the error log before comparing, so a later logged
            // exception shows this method was entered.
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'HasProduct_DateTime_Changed'");
            // Example: stored date null and editor holding a date gives true. Both sides on the
            // same day but at different times of day also gives true, because DateTime comparison
            // includes the time.
            if (pProductRow.IsSeasonRemindDateNull())
            {
                if (dteSeasonRemindDate.EditValue != null)
                    return true;
            }
            else
            {
                if (dteSeasonRemindDate.EditValue == null)
                    return true;
                else if (dteSeasonRemindDate.DateTime != pProductRow.SeasonRemindDate)
                        return true;
            }

            // Reached when both sides are null, or when both hold equal DateTime values.
            return false;
        }

        #region ShowHide_Controls

        /// <summary>
        /// The name box is cleared when hiding, so a stale product name is not left showing.
        /// </summary>
        public override void ShowHide_Controls(bool pShowControls)
        {
            // Only hiding clears the name box. Showing leaves the box for the next load to fill.
            if (pShowControls == false)
            {
                this.txteProductName.Text = "";
            }
            // The base call runs after the clear, so the box is already empty when the base hides
            // the controls.
            base.ShowHide_Controls(pShowControls);
        }

        #endregion
        #region rtxtNotes_LinkClicked

        private void rtxtNotes_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Passes the click arguments straight to the static helper, which does not depend on
            // pane state.
            Open_WebBrowser(e);
        }

        private static void Open_WebBrowser(LinkClickedEventArgs e)
        {
            // Process.Start with a URL or file path asks the shell to open it with its associated
            // program.
            try
            {
                // Lets the shell choose the handler for the link. If that throws, the error is
                // logged and a named executable is started with the link as its argument.
                System.Diagnostics.Process.Start(e.LinkText);
            }
            catch (Exception errMess)
            {
                // The first failure is logged before the fallback launch, so it is recorded even
                // if the fallback also throws.
                Log.LogException(errMess);

                System.Diagnostics.Process webBrowse = new System.Diagnostics.Process();
                webBrowse.StartInfo.FileName = "iexplorer";
                webBrowse.StartInfo.Arguments = e.LinkText;

                // This call is outside any try block. If it throws, the exception propagates to
                // the link-click caller.
                webBrowse.Start();
            }
        }

        #endregion
        #region lblConvertToBrandType_Click

        /// <summary>
        /// Raised only when something has subscribed, and it passes the ID of the product this pane
        /// is showing.
        /// </summary>
        private void lblConvertToBrandType_Click(object sender, EventArgs e)
        {
            // The null check means the click does nothing when no handler is attached. The
            // argument carries mPrimaryRecordDBID as it stands at click time.
            if (ConvertToBrandType != null)
                ConvertToBrandType(this, new ConvertToBrandTypeDetail(mPrimaryRecordDBID));
        }
        #endregion
        #endregion
        #region Public Event Declarations

        public delegate void ConvertToBrandTypeDetailEventHandler(object sender, ConvertToBrandTypeDetail e);
        /// <summary>
        /// Raised only from lblConvertToBrandType_Click. Handlers receive this pane as sender and
        /// the product ID in ConvertToBrandTypeDetail.
        /// </summary>
        public event ConvertToBrandTypeDetailEventHandler ConvertToBrandType;

        #endregion For raising an event above us!
        #region Public Custom EventArgs Declarations

        /// <summary>
        /// EventArgs subclass carrying the single product ID for the ConvertToBrandType event.
        /// </summary>
        public class ConvertToBrandTypeDetail : EventArgs
        {
            /// <summary>
            /// The only constructor always overwrites this initial value.
            /// </summary>
            public int CurrentProductID = 1;
            /// <summary>
            /// Stores whatever ID it receives without validation, so handlers must cope with values
            /// such as -1 from the pane's state.
            /// </summary>
            public ConvertToBrandTypeDetail(int pCurrentProductID)
            {
                CurrentProductID = pCurrentProductID;
            }
        }

        #endregion
    }
}
