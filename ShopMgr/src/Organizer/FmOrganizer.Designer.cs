namespace ShopMgr.Organizer
{
    partial class FmOrganizer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tvImageList = new System.Windows.Forms.ImageList(this.components);
            this.spltCntrOrganizer = new DevExpress.XtraEditors.SplitContainerControl();
            this.mTLV_DataOrganizer = new UcTreeListOrganizer();
            this.grpFind = new DevExpress.XtraEditors.GroupControl();
            this.chkeProduct = new DevExpress.XtraEditors.CheckEdit();
            this.chkeDepartment = new DevExpress.XtraEditors.CheckEdit();
            this.chkeBrandType = new DevExpress.XtraEditors.CheckEdit();
            this.lstFindResults = new ShopMgr.Custom_Binding_Source.ListBoxOutputControl();
            this.lblResults = new DevExpress.XtraEditors.LabelControl();
            this.txteFind = new ShopMgr.Custom_Binding_Source.TextEditInputControl();
            this.brAndDckCtrlrDataOrganizer = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.brMgrDataOrganizer = new DevExpress.XtraBars.BarManager(this.components);
            this.brDataOrganizerTools = new DevExpress.XtraBars.Bar();
            this.brBtnItmExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmPreviousSelected = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmNextSelected = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAddNewDepartment = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAddNewProduct = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmAddNewBrandType = new DevExpress.XtraBars.BarButtonItem();
            this.brBtnItmDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnItemClose = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dkMgrDataOrganizer = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dkPnlBrandTypeInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mUcOrganizerBrandTypeInfo = new ShopMgr.User_Controls.UcBrandTypeInfo();
            this.dkPnlDepartmentInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mUcOrganizerDepartmentInfo = new ShopMgr.User_Controls.UcDepartmentInfo();
            this.dkPnlProductInfo = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mUcOrganizerProductInfo = new ShopMgr.User_Controls.UcProductInfo();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.brBtnItmHelp = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spltCntrOrganizer)).BeginInit();
            this.spltCntrOrganizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFind)).BeginInit();
            this.grpFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeBrandType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brAndDckCtrlrDataOrganizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brMgrDataOrganizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dkMgrDataOrganizer)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dkPnlBrandTypeInfo.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.dkPnlDepartmentInfo.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.dkPnlProductInfo.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // tvImageList
            // 
            this.tvImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.tvImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.tvImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // spltCntrOrganizer
            // 
            this.spltCntrOrganizer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.spltCntrOrganizer.Appearance.Options.UseBackColor = true;
            this.spltCntrOrganizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spltCntrOrganizer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.spltCntrOrganizer.Location = new System.Drawing.Point(0, 27);
            this.spltCntrOrganizer.Name = "spltCntrOrganizer";
            this.spltCntrOrganizer.Panel1.Controls.Add(this.mTLV_DataOrganizer);
            this.spltCntrOrganizer.Panel1.Text = "Panel1";
            this.spltCntrOrganizer.Panel2.Controls.Add(this.grpFind);
            this.spltCntrOrganizer.Panel2.Text = "Panel2";
            this.spltCntrOrganizer.Size = new System.Drawing.Size(1016, 482);
            this.spltCntrOrganizer.SplitterPosition = 315;
            this.spltCntrOrganizer.TabIndex = 1;
            this.spltCntrOrganizer.Text = "splitContainerControl1";
            // 
            // mTLV_DataOrganizer
            // 
            this.mTLV_DataOrganizer.AllowMouseWheelScroll = false;
            this.mTLV_DataOrganizer.AutoScroll = true;
            this.mTLV_DataOrganizer.BeginningOfStack = false;
            this.mTLV_DataOrganizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTLV_DataOrganizer.Enable_ShoppingItemProcess_Controls = false;
            this.mTLV_DataOrganizer.EndOfStack = false;
            this.mTLV_DataOrganizer.FixedLineWidth = 2;
            this.mTLV_DataOrganizer.FocusedNode = null;
            this.mTLV_DataOrganizer.Location = new System.Drawing.Point(0, 0);
            this.mTLV_DataOrganizer.Name = "mTLV_DataOrganizer";
            this.mTLV_DataOrganizer.Size = new System.Drawing.Size(691, 479);
            this.mTLV_DataOrganizer.TabIndex = 0;
            // 
            // grpFind
            // 
            this.grpFind.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpFind.Controls.Add(this.chkeProduct);
            this.grpFind.Controls.Add(this.chkeDepartment);
            this.grpFind.Controls.Add(this.chkeBrandType);
            this.grpFind.Controls.Add(this.lstFindResults);
            this.grpFind.Controls.Add(this.lblResults);
            this.grpFind.Controls.Add(this.txteFind);
            this.grpFind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpFind.Location = new System.Drawing.Point(0, 0);
            this.grpFind.Name = "grpFind";
            this.grpFind.Size = new System.Drawing.Size(311, 478);
            this.grpFind.TabIndex = 3;
            this.grpFind.Text = "Find";
            // 
            // chkeProduct
            // 
            this.chkeProduct.EditValue = true;
            this.chkeProduct.Location = new System.Drawing.Point(157, 47);
            this.chkeProduct.Name = "chkeProduct";
            this.chkeProduct.OldEditValue = true;
            this.chkeProduct.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.chkeProduct.Properties.Appearance.Options.UseForeColor = true;
            this.chkeProduct.Properties.Caption = "Product";
            this.chkeProduct.Size = new System.Drawing.Size(122, 19);
            this.chkeProduct.TabIndex = 13;
            this.chkeProduct.CheckedChanged += new System.EventHandler(this.chkeProduct_CheckedChanged);
            // 
            // chkeDepartment
            // 
            this.chkeDepartment.EditValue = true;
            this.chkeDepartment.Location = new System.Drawing.Point(157, 23);
            this.chkeDepartment.Name = "chkeDepartment";
            this.chkeDepartment.OldEditValue = true;
            this.chkeDepartment.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.chkeDepartment.Properties.Appearance.Options.UseForeColor = true;
            this.chkeDepartment.Properties.Caption = "Department";
            this.chkeDepartment.Size = new System.Drawing.Size(122, 19);
            this.chkeDepartment.TabIndex = 12;
            this.chkeDepartment.CheckedChanged += new System.EventHandler(this.chkeDepartment_CheckedChanged);
            // 
            // chkeBrandType
            // 
            this.chkeBrandType.EditValue = true;
            this.chkeBrandType.Location = new System.Drawing.Point(157, 71);
            this.chkeBrandType.Name = "chkeBrandType";
            this.chkeBrandType.OldEditValue = true;
            this.chkeBrandType.Properties.Caption = "Brand Type";
            this.chkeBrandType.Size = new System.Drawing.Size(122, 19);
            this.chkeBrandType.TabIndex = 11;
            this.chkeBrandType.CheckedChanged += new System.EventHandler(this.chkeBrandType_CheckedChanged);
            // 
            // lstFindResults
            // 
            this.lstFindResults.AllowMouseWheelScroll = false;
            this.lstFindResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFindResults.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lstFindResults.Appearance.Options.UseFont = true;
            this.lstFindResults.HorizontalScrollbar = true;
            this.lstFindResults.ItemHeight = 20;
            this.lstFindResults.Location = new System.Drawing.Point(2, 96);
            this.lstFindResults.Name = "lstFindResults";
            this.lstFindResults.Size = new System.Drawing.Size(307, 377);
            this.lstFindResults.TabIndex = 9;
            // 
            // lblResults
            // 
            this.lblResults.Location = new System.Drawing.Point(10, 77);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(39, 13);
            this.lblResults.TabIndex = 8;
            this.lblResults.Text = "Results:";
            // 
            // txteFind
            // 
            this.txteFind.Location = new System.Drawing.Point(5, 23);
            this.txteFind.Name = "txteFind";
            this.txteFind.OldEditValue = null;
            this.txteFind.Size = new System.Drawing.Size(118, 20);
            this.txteFind.TabIndex = 7;
            this.txteFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txteFind_KeyDown);
            // 
            // brAndDckCtrlrDataOrganizer
            // 
            this.brAndDckCtrlrDataOrganizer.PaintStyleName = "Skin";
            this.brAndDckCtrlrDataOrganizer.PropertiesBar.AllowLinkLighting = false;
            // 
            // brMgrDataOrganizer
            // 
            this.brMgrDataOrganizer.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.brDataOrganizerTools});
            this.brMgrDataOrganizer.Controller = this.brAndDckCtrlrDataOrganizer;
            this.brMgrDataOrganizer.DockControls.Add(this.barDockControlTop);
            this.brMgrDataOrganizer.DockControls.Add(this.barDockControlBottom);
            this.brMgrDataOrganizer.DockControls.Add(this.barDockControlLeft);
            this.brMgrDataOrganizer.DockControls.Add(this.barDockControlRight);
            this.brMgrDataOrganizer.DockManager = this.dkMgrDataOrganizer;
            this.brMgrDataOrganizer.Form = this;
            this.brMgrDataOrganizer.Images = this.tvImageList;
            this.brMgrDataOrganizer.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.brBtnItmExpandAll,
            this.brBtnItmCollapseAll,
            this.brBtnItmPreviousSelected,
            this.brBtnItmNextSelected,
            this.brBtnItmAddNewDepartment,
            this.brBtnItmAddNewProduct,
            this.brBtnItmAddNewBrandType,
            this.barLargeButtonItem1,
            this.barBtnItemClose,
            this.brBtnItmDelete,
            this.barButtonItem1,
            this.brBtnItmHelp});
            this.brMgrDataOrganizer.MaxItemId = 23;
            // 
            // brDataOrganizerTools
            // 
            this.brDataOrganizerTools.BarName = "brDataOrganizerTools";
            this.brDataOrganizerTools.DockCol = 0;
            this.brDataOrganizerTools.DockRow = 0;
            this.brDataOrganizerTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.brDataOrganizerTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmExpandAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmPreviousSelected, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmNextSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmAddNewDepartment, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmAddNewProduct),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.brBtnItmAddNewBrandType, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.brBtnItmDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem1, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnItemClose, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.brDataOrganizerTools.OptionsBar.AllowQuickCustomization = false;
            this.brDataOrganizerTools.OptionsBar.DisableClose = true;
            this.brDataOrganizerTools.OptionsBar.DisableCustomization = true;
            this.brDataOrganizerTools.OptionsBar.DrawDragBorder = false;
            this.brDataOrganizerTools.OptionsBar.UseWholeRow = true;
            this.brDataOrganizerTools.Text = "Tools";
            // 
            // brBtnItmExpandAll
            // 
            this.brBtnItmExpandAll.Hint = "Expand all nodes";
            this.brBtnItmExpandAll.Id = 0;
            this.brBtnItmExpandAll.ImageIndex = 4;
            this.brBtnItmExpandAll.Name = "brBtnItmExpandAll";
            this.brBtnItmExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmExpandAll_ItemClick);
            // 
            // brBtnItmCollapseAll
            // 
            this.brBtnItmCollapseAll.Hint = "Collapse all nodes";
            this.brBtnItmCollapseAll.Id = 1;
            this.brBtnItmCollapseAll.ImageIndex = 5;
            this.brBtnItmCollapseAll.Name = "brBtnItmCollapseAll";
            this.brBtnItmCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCollapseAll_ItemClick);
            // 
            // brBtnItmPreviousSelected
            // 
            this.brBtnItmPreviousSelected.Hint = "Previous node";
            this.brBtnItmPreviousSelected.Id = 2;
            this.brBtnItmPreviousSelected.Name = "brBtnItmPreviousSelected";
            this.brBtnItmPreviousSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPreviousSelected_ItemClick);
            // 
            // brBtnItmNextSelected
            // 
            this.brBtnItmNextSelected.Hint = "Next node";
            this.brBtnItmNextSelected.Id = 3;
            this.brBtnItmNextSelected.Name = "brBtnItmNextSelected";
            this.brBtnItmNextSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmNextSelected_ItemClick);
            // 
            // brBtnItmAddNewDepartment
            // 
            this.brBtnItmAddNewDepartment.Caption = "Add New Department";
            this.brBtnItmAddNewDepartment.Id = 5;
            this.brBtnItmAddNewDepartment.ImageIndex = 1;
            this.brBtnItmAddNewDepartment.Name = "brBtnItmAddNewDepartment";
            this.brBtnItmAddNewDepartment.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.brBtnItmAddNewDepartment.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmAddNewDepartment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddNewDepartment_ItemClick);
            // 
            // brBtnItmAddNewProduct
            // 
            this.brBtnItmAddNewProduct.Caption = "Add New Product";
            this.brBtnItmAddNewProduct.Id = 6;
            this.brBtnItmAddNewProduct.ImageIndex = 2;
            this.brBtnItmAddNewProduct.Name = "brBtnItmAddNewProduct";
            this.brBtnItmAddNewProduct.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.brBtnItmAddNewProduct.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmAddNewProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddNewProduct_ItemClick);
            // 
            // brBtnItmAddNewBrandType
            // 
            this.brBtnItmAddNewBrandType.Caption = "Add New Brand/Type";
            this.brBtnItmAddNewBrandType.Id = 14;
            this.brBtnItmAddNewBrandType.ImageIndex = 3;
            this.brBtnItmAddNewBrandType.Name = "brBtnItmAddNewBrandType";
            this.brBtnItmAddNewBrandType.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmAddNewBrandType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmAddNewBrandType_ItemClick);
            // 
            // brBtnItmDelete
            // 
            this.brBtnItmDelete.Caption = "Delete";
            this.brBtnItmDelete.Id = 19;
            this.brBtnItmDelete.ImageIndex = 6;
            this.brBtnItmDelete.Name = "brBtnItmDelete";
            this.brBtnItmDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDelete_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "DESIGN REMINDER (See description):";
            this.barButtonItem1.Description = "Sometimes when this designer is opened, a new 'popupMenu' control is automatically created!  It must be deleted!";
            this.barButtonItem1.Id = 21;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barBtnItemClose
            // 
            this.barBtnItemClose.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barBtnItemClose.Border = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.barBtnItemClose.Caption = "Close";
            this.barBtnItemClose.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barBtnItemClose.DropDownEnabled = false;
            this.barBtnItemClose.Id = 18;
            this.barBtnItemClose.Name = "barBtnItemClose";
            this.barBtnItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnItemClose_ItemClick);
            // 
            // dkMgrDataOrganizer
            // 
            this.dkMgrDataOrganizer.AutoHideSpeed = 100;
            this.dkMgrDataOrganizer.Controller = this.brAndDckCtrlrDataOrganizer;
            this.dkMgrDataOrganizer.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.dkMgrDataOrganizer.Form = this;
            this.dkMgrDataOrganizer.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.dkMgrDataOrganizer.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dkMgrDataOrganizer.EndDocking += new DevExpress.XtraBars.Docking.EndDockingEventHandler(this.dkMgrDataOrganizer_EndDocking);
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.dkPnlBrandTypeInfo;
            this.panelContainer1.Controls.Add(this.dkPnlDepartmentInfo);
            this.panelContainer1.Controls.Add(this.dkPnlProductInfo);
            this.panelContainer1.Controls.Add(this.dkPnlBrandTypeInfo);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("ce8a34c7-4d3c-4d1d-8ae6-830ea41256e4");
            this.panelContainer1.Location = new System.Drawing.Point(0, 509);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.Options.ShowCloseButton = false;
            this.panelContainer1.Options.ShowMaximizeButton = false;
            this.panelContainer1.Size = new System.Drawing.Size(1016, 232);
            this.panelContainer1.Tabbed = true;
            // 
            // dkPnlBrandTypeInfo
            // 
            this.dkPnlBrandTypeInfo.AutoScroll = true;
            this.dkPnlBrandTypeInfo.Controls.Add(this.controlContainer2);
            this.dkPnlBrandTypeInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkPnlBrandTypeInfo.FloatVertical = true;
            this.dkPnlBrandTypeInfo.ID = new System.Guid("c06cc18b-c806-43cf-b574-74ea5be532c4");
            this.dkPnlBrandTypeInfo.Location = new System.Drawing.Point(3, 25);
            this.dkPnlBrandTypeInfo.Name = "dkPnlBrandTypeInfo";
            this.dkPnlBrandTypeInfo.Options.AllowDockRight = false;
            this.dkPnlBrandTypeInfo.Options.AllowDockTop = false;
            this.dkPnlBrandTypeInfo.Options.ShowCloseButton = false;
            this.dkPnlBrandTypeInfo.Options.ShowMaximizeButton = false;
            this.dkPnlBrandTypeInfo.Size = new System.Drawing.Size(1010, 182);
            this.dkPnlBrandTypeInfo.Text = "Brand/Type Info";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.mUcOrganizerBrandTypeInfo);
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(1010, 182);
            this.controlContainer2.TabIndex = 0;
            // 
            // mUcOrganizerBrandTypeInfo
            // 
            this.mUcOrganizerBrandTypeInfo.ArrangeLayout = ShopMgr.User_Controls.UcInfoPane.InfoPaneLayout.HORIZONTAL;
            this.mUcOrganizerBrandTypeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUcOrganizerBrandTypeInfo.Location = new System.Drawing.Point(0, 0);
            this.mUcOrganizerBrandTypeInfo.Name = "mUcOrganizerBrandTypeInfo";
            this.mUcOrganizerBrandTypeInfo.Size = new System.Drawing.Size(1010, 182);
            this.mUcOrganizerBrandTypeInfo.SuspendSynchronization = false;
            this.mUcOrganizerBrandTypeInfo.TabIndex = 0;
            // 
            // dkPnlDepartmentInfo
            // 
            this.dkPnlDepartmentInfo.AutoScroll = true;
            this.dkPnlDepartmentInfo.Controls.Add(this.controlContainer1);
            this.dkPnlDepartmentInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkPnlDepartmentInfo.FloatVertical = true;
            this.dkPnlDepartmentInfo.ID = new System.Guid("90a78e5c-a0f2-4c73-9e9a-d518554227b5");
            this.dkPnlDepartmentInfo.Location = new System.Drawing.Point(3, 25);
            this.dkPnlDepartmentInfo.Name = "dkPnlDepartmentInfo";
            this.dkPnlDepartmentInfo.Options.AllowDockRight = false;
            this.dkPnlDepartmentInfo.Options.AllowDockTop = false;
            this.dkPnlDepartmentInfo.Options.ShowCloseButton = false;
            this.dkPnlDepartmentInfo.Options.ShowMaximizeButton = false;
            this.dkPnlDepartmentInfo.Size = new System.Drawing.Size(1010, 182);
            this.dkPnlDepartmentInfo.Text = "Department Info";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.mUcOrganizerDepartmentInfo);
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(1010, 182);
            this.controlContainer1.TabIndex = 0;
            // 
            // mUcOrganizerDepartmentInfo
            // 
            this.mUcOrganizerDepartmentInfo.ArrangeLayout = ShopMgr.User_Controls.UcDepartmentInfo.InfoPaneLayout.HORIZONTAL;
            this.mUcOrganizerDepartmentInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUcOrganizerDepartmentInfo.Location = new System.Drawing.Point(0, 0);
            this.mUcOrganizerDepartmentInfo.Name = "mUcOrganizerDepartmentInfo";
            this.mUcOrganizerDepartmentInfo.Size = new System.Drawing.Size(1010, 182);
            this.mUcOrganizerDepartmentInfo.SuspendSynchronization = false;
            this.mUcOrganizerDepartmentInfo.TabIndex = 0;
            // 
            // dkPnlProductInfo
            // 
            this.dkPnlProductInfo.AutoScroll = true;
            this.dkPnlProductInfo.Controls.Add(this.dockPanel1_Container);
            this.dkPnlProductInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dkPnlProductInfo.FloatVertical = true;
            this.dkPnlProductInfo.ID = new System.Guid("9db71fa8-a5b6-4c27-96fc-2866aabd15e1");
            this.dkPnlProductInfo.Location = new System.Drawing.Point(3, 25);
            this.dkPnlProductInfo.Name = "dkPnlProductInfo";
            this.dkPnlProductInfo.Options.AllowDockRight = false;
            this.dkPnlProductInfo.Options.AllowDockTop = false;
            this.dkPnlProductInfo.Options.ShowCloseButton = false;
            this.dkPnlProductInfo.Options.ShowMaximizeButton = false;
            this.dkPnlProductInfo.Size = new System.Drawing.Size(1010, 182);
            this.dkPnlProductInfo.Text = "Product Info";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.mUcOrganizerProductInfo);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(1010, 182);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // mUcOrganizerProductInfo
            // 
            this.mUcOrganizerProductInfo.ArrangeLayout = ShopMgr.User_Controls.UcInfoPane.InfoPaneLayout.HORIZONTAL;
            this.mUcOrganizerProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUcOrganizerProductInfo.EnableProduct_Department = true;
            this.mUcOrganizerProductInfo.Location = new System.Drawing.Point(0, 0);
            this.mUcOrganizerProductInfo.Name = "mUcOrganizerProductInfo";
            this.mUcOrganizerProductInfo.ShowProductNotes = true;
            this.mUcOrganizerProductInfo.Size = new System.Drawing.Size(1010, 182);
            this.mUcOrganizerProductInfo.SuspendSynchronization = false;
            this.mUcOrganizerProductInfo.TabIndex = 0;
            this.mUcOrganizerProductInfo.UseSimple_DeptPopup = true;
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "barLargeButtonItem1";
            this.barLargeButtonItem1.Id = 16;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // brBtnItmHelp
            // 
            this.brBtnItmHelp.Caption = "Help";
            this.brBtnItmHelp.Id = 22;
            this.brBtnItmHelp.Name = "brBtnItmHelp";
            this.brBtnItmHelp.Hint = "Click for help";
            this.brBtnItmHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmHelp_ItemClick);
            // 
            // FmOrganizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.spltCntrOrganizer);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FmOrganizer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Organizer";
            this.Load += new System.EventHandler(this.FmOrganizer_Load);
            this.Activated += new System.EventHandler(this.FmDataOrganizer_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmDataOrganizer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spltCntrOrganizer)).EndInit();
            this.spltCntrOrganizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFind)).EndInit();
            this.grpFind.ResumeLayout(false);
            this.grpFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeBrandType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brAndDckCtrlrDataOrganizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brMgrDataOrganizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dkMgrDataOrganizer)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dkPnlBrandTypeInfo.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.dkPnlDepartmentInfo.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.dkPnlProductInfo.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList tvImageList;
        private DevExpress.XtraEditors.SplitContainerControl spltCntrOrganizer;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.BarManager brMgrDataOrganizer;
        private DevExpress.XtraBars.Bar brDataOrganizerTools;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarAndDockingController brAndDckCtrlrDataOrganizer;
        private DevExpress.XtraBars.BarButtonItem brBtnItmExpandAll;
        private DevExpress.XtraBars.BarButtonItem brBtnItmCollapseAll;
        private DevExpress.XtraBars.BarButtonItem brBtnItmPreviousSelected;
        private DevExpress.XtraBars.BarButtonItem brBtnItmNextSelected;
        private DevExpress.XtraBars.BarButtonItem brBtnItmAddNewDepartment;
        private DevExpress.XtraBars.BarButtonItem brBtnItmAddNewProduct;
        private DevExpress.XtraBars.Docking.DockManager dkMgrDataOrganizer;
        private DevExpress.XtraBars.Docking.DockPanel dkPnlProductInfo;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private ShopMgr.User_Controls.UcProductInfo mUcOrganizerProductInfo;
        private DevExpress.XtraBars.Docking.DockPanel dkPnlDepartmentInfo;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private ShopMgr.User_Controls.UcDepartmentInfo mUcOrganizerDepartmentInfo;
        private UcTreeListOrganizer mTLV_DataOrganizer;
        private DevExpress.XtraEditors.GroupControl grpFind;
        private DevExpress.XtraEditors.CheckEdit chkeProduct;
        private DevExpress.XtraEditors.CheckEdit chkeDepartment;
        private DevExpress.XtraEditors.CheckEdit chkeBrandType;
        public ShopMgr.Custom_Binding_Source.ListBoxOutputControl lstFindResults;
        private DevExpress.XtraEditors.LabelControl lblResults;
        public ShopMgr.Custom_Binding_Source.TextEditInputControl txteFind;
        private DevExpress.XtraBars.Docking.DockPanel dkPnlBrandTypeInfo;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        private ShopMgr.User_Controls.UcBrandTypeInfo mUcOrganizerBrandTypeInfo;
        private DevExpress.XtraBars.BarButtonItem brBtnItmAddNewBrandType;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnItemClose;
        private DevExpress.XtraBars.BarButtonItem brBtnItmDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem brBtnItmHelp;
        private ShopMgr.Custom_Binding_Source.Cbs_DxTextEditListBoxControl bndsDepartmentsProductsBrandTypesSearch;
    }
}
