using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using LifeMgrUtils;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraPrinting;
using System.Drawing.Drawing2D;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using CustomXtraEditor;
using DevExpress.XtraEditors.Controls;

namespace ShopMgr
{
    public partial class UcTreeListView : XtraUserControl, ICustomTreeList
    {
        /// <summary>
        /// Columns and editors are configured between BeginInit and EndInit. Seller, Department,
        /// Price Notes and the item-checked column start hidden because their Visible is left
        /// unset.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTreeListView));
            this.TreeListView = new ShopMgr.CustomTreeList();
            this.tlcBlankColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTreeNodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSellerColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCstmPupeSeller = new ShopMgr.RepositoryItemSelectSellerPopUpEdit();
            this.tlcQuantityColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiTxeQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcUnitColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCstmPupeUnit = new ShopMgr.RepositoryItemCustomUnitPopUpEdit();
            this.tlcUnitPriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiTxeUnitPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcTotalPriceColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiTxeTotalPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcCouponColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCkeCoupon = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcNotesColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTagColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCstmPupeTag = new ShopMgr.RepositoryItemCustomTagPopUpEdit();
            this.tlcAisleColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiCstmPupeAisle = new ShopMgr.RepositoryItemCustomAislePopUpEdit();
            this.tlcItemChecked = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiChkeItemChecked = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcPriceNotesColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiRimeNotes = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.tlcDepartmentColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiTxteDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiTxeTreeNodes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiTxeReturns = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiCstmPupeList = new ShopMgr.RepositoryItemCustomListPopUpEdit();
            this.rpiBtneDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiCstmPupeBrandType = new ShopMgr.RepositoryItemCustomBrandTypePopUpEdit();
            this.rpiTxeShoppingItemNotes = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeNodeTypeImageList = new System.Windows.Forms.ImageList(this.components);
            this.treeNodeStateImageList = new System.Windows.Forms.ImageList(this.components);
            this.tlcDatePurchasedReturnedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiDteDatePurchasedReturned = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeSeller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeTotalPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCkeCoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeAisle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkeItemChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRimeNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxteDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeTreeNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeReturns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtneDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeBrandType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeShoppingItemNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDteDatePurchasedReturned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDteDatePurchasedReturned.VistaTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // TreeListView
            // 
            this.TreeListView.AllowDrop = true;
            this.TreeListView.AllowMouseWheelScroll = true;
            this.TreeListView.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Window;
            this.TreeListView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.TreeListView.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.TreeListView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.TreeListView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.TreeListView.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Window;
            this.TreeListView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.TreeListView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.TreeListView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.TreeListView.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Window;
            this.TreeListView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.TreeListView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.TreeListView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.TreeListView.BestFitVisibleOnly = true;
            this.TreeListView.ColumnPanelRowHeight = 22;
            this.TreeListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcBlankColumn,
            this.tlcTreeNodeColumn,
            this.tlcSellerColumn,
            this.tlcQuantityColumn,
            this.tlcUnitColumn,
            this.tlcUnitPriceColumn,
            this.tlcTotalPriceColumn,
            this.tlcCouponColumn,
            this.tlcNotesColumn,
            this.tlcTagColumn,
            this.tlcAisleColumn,
            this.tlcItemChecked,
            this.tlcPriceNotesColumn,
            this.tlcDepartmentColumn,
            this.tlcDatePurchasedReturnedColumn});
            this.TreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeListView.HotTrackingNode = null;
            this.TreeListView.IndicatorWidth = 20;
            this.TreeListView.Location = new System.Drawing.Point(0, 0);
            this.TreeListView.Name = "TreeListView";
            this.TreeListView.NodeHotTracking = false;
            this.TreeListView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeListView.OptionsBehavior.AllowIncrementalSearch = true;
            this.TreeListView.OptionsBehavior.AutoChangeParent = false;
            this.TreeListView.OptionsBehavior.AutoFocusNewNode = true;
            this.TreeListView.OptionsBehavior.AutoPopulateColumns = false;
            this.TreeListView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.TreeListView.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.TreeListView.OptionsBehavior.PopulateServiceColumns = true;
            this.TreeListView.OptionsBehavior.UseTabKey = true;
            this.TreeListView.OptionsPrint.PrintAllNodes = true;
            this.TreeListView.OptionsPrint.PrintFilledTreeIndent = true;
            this.TreeListView.OptionsPrint.PrintPreview = true;
            this.TreeListView.OptionsPrint.PrintReportFooter = false;
            this.TreeListView.OptionsPrint.PrintTreeButtons = false;
            this.TreeListView.OptionsPrint.UsePrintStyles = true;
            this.TreeListView.OptionsSelection.MultiSelect = true;
            this.TreeListView.OptionsView.AutoCalcPreviewLineCount = true;
            this.TreeListView.OptionsView.AutoWidth = false;
            this.TreeListView.OptionsView.ShowHorzLines = false;
            this.TreeListView.OptionsView.ShowIndentAsRowStyle = true;
            this.TreeListView.OptionsView.ShowPreview = true;
            this.TreeListView.OptionsView.ShowRoot = false;
            this.TreeListView.PpMnuIndicatorColumnContextMenu = null;
            this.TreeListView.PpMnuNodeContextMenu = null;
            this.TreeListView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiTxeTreeNodes,
            this.rpiCkeCoupon,
            this.rpiRimeNotes,
            this.rpiTxeUnitPrice,
            this.rpiTxeTotalPrice,
            this.rpiTxeReturns,
            this.rpiCstmPupeSeller,
            this.rpiCstmPupeUnit,
            this.rpiCstmPupeTag,
            this.rpiCstmPupeList,
            this.rpiBtneDepartment,
            this.rpiChkeItemChecked,
            this.rpiCstmPupeBrandType,
            this.rpiTxeQuantity,
            this.rpiCstmPupeAisle,
            this.rpiTxteDepartment,
            this.rpiTxeShoppingItemNotes,
            this.rpiDteDatePurchasedReturned});
            this.TreeListView.RowHeight = 25;
            this.TreeListView.SelectImageList = this.treeNodeTypeImageList;
            this.TreeListView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.TreeListView.Size = new System.Drawing.Size(811, 407);
            this.TreeListView.StateImageList = this.treeNodeStateImageList;
            this.TreeListView.TabIndex = 0;
            this.TreeListView.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListView_AfterDragNode);
            this.TreeListView.CustomDrawNodeIndicator += new DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventHandler(this.treeListView_CustomDrawNodeIndicator);
            this.TreeListView.Paint += new System.Windows.Forms.PaintEventHandler(this.treeListView_Paint);
            this.TreeListView.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeListView_CompareNodeValues);
            this.TreeListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListView_MouseDown);
            this.TreeListView.FWJ_AfterPrintingCellBrickCreated += new DevExpress.XtraTreeList.FWJ_AfterPrintingBrickEventHandler(this.treeListView_FWJ_AfterPrintingBrickCreated);
            this.TreeListView.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeListView_CustomNodeCellEdit);
            this.TreeListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListView_MouseDoubleClick);
            this.TreeListView.StateImageClick += new DevExpress.XtraTreeList.NodeClickEventHandler(this.treeListView_StateImageClick);
            this.TreeListView.GetPrintPreviewText += new DevExpress.XtraTreeList.GetPreviewTextEventHandler(this.treeListView_GetPrintPreviewText);
            this.TreeListView.FWJ_AfterPrintingPreviewBrickCreated += new DevExpress.XtraTreeList.FWJ_AfterPrintingPreviewBrickEventHandler(this.treeListView_FWJ_AfterPrintingPreviewBrickCreated);
            this.TreeListView.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.treeListView_FocusedColumnChanged);
            this.TreeListView.StartSorting += new System.EventHandler(this.treeListView_StartSorting);
            this.TreeListView.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListView_CellValueChanging);
            this.TreeListView.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeListView_BeforeExpand);
            this.TreeListView.HiddenEditor += new System.EventHandler(this.treeListView_HiddenEditor);
            this.TreeListView.ShownEditor += new System.EventHandler(this.treeListView_ShownEditor);
            this.TreeListView.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListView_CellValueChanged);
            this.TreeListView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListView_ShowingEditor);
            this.TreeListView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListView_CustomDrawNodeCell);
            this.TreeListView.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeListView_NodeChanged);
            this.TreeListView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeListView_ValidatingEditor);
            // 
            // tlcBlankColumn
            // 
            this.tlcBlankColumn.FieldName = "Blank";
            this.tlcBlankColumn.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.tlcBlankColumn.MinWidth = 35;
            this.tlcBlankColumn.Name = "tlcBlankColumn";
            this.tlcBlankColumn.OptionsColumn.AllowEdit = false;
            this.tlcBlankColumn.OptionsColumn.AllowFocus = false;
            this.tlcBlankColumn.OptionsColumn.AllowMove = false;
            this.tlcBlankColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcBlankColumn.OptionsColumn.AllowSize = false;
            this.tlcBlankColumn.OptionsColumn.AllowSort = false;
            this.tlcBlankColumn.OptionsColumn.FixedWidth = true;
            this.tlcBlankColumn.OptionsColumn.ReadOnly = true;
            this.tlcBlankColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcBlankColumn.Visible = true;
            this.tlcBlankColumn.VisibleIndex = 0;
            this.tlcBlankColumn.Width = 35;
            // 
            // tlcTreeNodeColumn
            // 
            this.tlcTreeNodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcTreeNodeColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTreeNodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTreeNodeColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTreeNodeColumn.Caption = "Seller/Department";
            this.tlcTreeNodeColumn.FieldName = "Seller/Department";
            this.tlcTreeNodeColumn.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.tlcTreeNodeColumn.MinWidth = 100;
            this.tlcTreeNodeColumn.Name = "tlcTreeNodeColumn";
            this.tlcTreeNodeColumn.OptionsColumn.AllowMove = false;
            this.tlcTreeNodeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTreeNodeColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcTreeNodeColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcTreeNodeColumn.Visible = true;
            this.tlcTreeNodeColumn.VisibleIndex = 1;
            this.tlcTreeNodeColumn.Width = 250;
            // 
            // tlcSellerColumn
            // 
            this.tlcSellerColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcSellerColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcSellerColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcSellerColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcSellerColumn.Caption = "Seller";
            this.tlcSellerColumn.ColumnEdit = this.rpiCstmPupeSeller;
            this.tlcSellerColumn.FieldName = "Seller";
            this.tlcSellerColumn.MinWidth = 50;
            this.tlcSellerColumn.Name = "tlcSellerColumn";
            this.tlcSellerColumn.OptionsColumn.AllowMove = false;
            this.tlcSellerColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSellerColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcSellerColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcSellerColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcSellerColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // rpiCstmPupeSeller
            // 
            this.rpiCstmPupeSeller.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeSeller.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeSeller.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeSeller.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeSeller.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeSeller.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCstmPupeSeller.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeSeller.Name = "rpiCstmPupeSeller";
            this.rpiCstmPupeSeller.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeSeller.ShowPopupCloseButton = false;
            this.rpiCstmPupeSeller.UsePopupControlMinSize = true;
            // 
            // tlcQuantityColumn
            // 
            this.tlcQuantityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcQuantityColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcQuantityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcQuantityColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcQuantityColumn.Caption = "Qty";
            this.tlcQuantityColumn.ColumnEdit = this.rpiTxeQuantity;
            this.tlcQuantityColumn.FieldName = "Qty";
            this.tlcQuantityColumn.MinWidth = 30;
            this.tlcQuantityColumn.Name = "tlcQuantityColumn";
            this.tlcQuantityColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcQuantityColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcQuantityColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            this.tlcQuantityColumn.Visible = true;
            this.tlcQuantityColumn.VisibleIndex = 3;
            this.tlcQuantityColumn.Width = 34;
            // 
            // rpiTxeQuantity
            // 
            this.rpiTxeQuantity.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiTxeQuantity.Mask.BeepOnError = true;
            this.rpiTxeQuantity.Mask.EditMask = "\\d+";
            this.rpiTxeQuantity.MaxLength = AISLENODEICON_IMAGEINDEX;
            this.rpiTxeQuantity.Name = "rpiTxeQuantity";
            this.rpiTxeQuantity.ValidateOnEnterKey = true;
            // 
            // tlcUnitColumn
            // 
            this.tlcUnitColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcUnitColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcUnitColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcUnitColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcUnitColumn.Caption = "Unit";
            this.tlcUnitColumn.ColumnEdit = this.rpiCstmPupeUnit;
            this.tlcUnitColumn.FieldName = "Unit";
            this.tlcUnitColumn.MinWidth = 50;
            this.tlcUnitColumn.Name = "tlcUnitColumn";
            this.tlcUnitColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcUnitColumn.Visible = true;
            this.tlcUnitColumn.VisibleIndex = 4;
            this.tlcUnitColumn.Width = 59;
            // 
            // rpiCstmPupeUnit
            // 
            this.rpiCstmPupeUnit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeUnit.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeUnit.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeUnit.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeUnit.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeUnit.AutoHeight = false;
            this.rpiCstmPupeUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCstmPupeUnit.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeUnit.Name = "rpiCstmPupeUnit";
            this.rpiCstmPupeUnit.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeUnit.ShowPopupCloseButton = false;
            this.rpiCstmPupeUnit.StartupUnitDBID = -1;
            this.rpiCstmPupeUnit.UsePopupControlMinSize = true;
            // 
            // tlcUnitPriceColumn
            // 
            this.tlcUnitPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcUnitPriceColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcUnitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcUnitPriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcUnitPriceColumn.Caption = "Unit$";
            this.tlcUnitPriceColumn.ColumnEdit = this.rpiTxeUnitPrice;
            this.tlcUnitPriceColumn.FieldName = "Unit$";
            this.tlcUnitPriceColumn.MinWidth = 40;
            this.tlcUnitPriceColumn.Name = "tlcUnitPriceColumn";
            this.tlcUnitPriceColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcUnitPriceColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcUnitPriceColumn.Visible = true;
            this.tlcUnitPriceColumn.VisibleIndex = 5;
            this.tlcUnitPriceColumn.Width = 48;
            // 
            // rpiTxeUnitPrice
            // 
            this.rpiTxeUnitPrice.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.rpiTxeUnitPrice.Name = "rpiTxeUnitPrice";
            this.rpiTxeUnitPrice.ValidateOnEnterKey = true;
            // 
            // tlcTotalPriceColumn
            // 
            this.tlcTotalPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcTotalPriceColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTotalPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTotalPriceColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTotalPriceColumn.Caption = "Total$";
            this.tlcTotalPriceColumn.ColumnEdit = this.rpiTxeTotalPrice;
            this.tlcTotalPriceColumn.FieldName = "Total$";
            this.tlcTotalPriceColumn.MinWidth = 40;
            this.tlcTotalPriceColumn.Name = "tlcTotalPriceColumn";
            this.tlcTotalPriceColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcTotalPriceColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcTotalPriceColumn.Visible = true;
            this.tlcTotalPriceColumn.VisibleIndex = 6;
            this.tlcTotalPriceColumn.Width = 49;
            // 
            // rpiTxeTotalPrice
            // 
            this.rpiTxeTotalPrice.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.rpiTxeTotalPrice.Name = "rpiTxeTotalPrice";
            this.rpiTxeTotalPrice.ReadOnly = true;
            this.rpiTxeTotalPrice.ValidateOnEnterKey = true;
            // 
            // tlcCouponColumn
            // 
            this.tlcCouponColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCouponColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcCouponColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcCouponColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcCouponColumn.Caption = "Cupn";
            this.tlcCouponColumn.ColumnEdit = this.rpiCkeCoupon;
            this.tlcCouponColumn.FieldName = "Coupon";
            this.tlcCouponColumn.MinWidth = 30;
            this.tlcCouponColumn.Name = "tlcCouponColumn";
            this.tlcCouponColumn.OptionsColumn.AllowSize = false;
            this.tlcCouponColumn.OptionsColumn.FixedWidth = true;
            this.tlcCouponColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcCouponColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcCouponColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.tlcCouponColumn.Visible = true;
            this.tlcCouponColumn.VisibleIndex = 7;
            this.tlcCouponColumn.Width = 40;
            // 
            // rpiCkeCoupon
            // 
            this.rpiCkeCoupon.Caption = "";           
            this.rpiCkeCoupon.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.rpiCkeCoupon.Name = "rpiCkeCoupon";
            this.rpiCkeCoupon.CheckedChanged += new System.EventHandler(this.mRpiCkeCoupon_CheckedChanged);
            // 
            // tlcNotesColumn
            // 
            this.tlcNotesColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcNotesColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tlcNotesColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcNotesColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcNotesColumn.Caption = "Notes";
            this.tlcNotesColumn.FieldName = "Notes";
            this.tlcNotesColumn.MinWidth = 40;
            this.tlcNotesColumn.Name = "tlcNotesColumn";
            this.tlcNotesColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcNotesColumn.Visible = true;
            this.tlcNotesColumn.VisibleIndex = 8;
            this.tlcNotesColumn.Width = 124;
            // 
            // tlcTagColumn
            // 
            this.tlcTagColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcTagColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTagColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTagColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcTagColumn.Caption = "Tag";
            this.tlcTagColumn.ColumnEdit = this.rpiCstmPupeTag;
            this.tlcTagColumn.FieldName = "Tag";
            this.tlcTagColumn.MinWidth = 50;
            this.tlcTagColumn.Name = "tlcTagColumn";
            this.tlcTagColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcTagColumn.Visible = true;
            this.tlcTagColumn.VisibleIndex = 9;
            // 
            // rpiCstmPupeTag
            // 
            this.rpiCstmPupeTag.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeTag.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeTag.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeTag.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeTag.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeTag.AutoHeight = false;
            this.rpiCstmPupeTag.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCstmPupeTag.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeTag.Name = "rpiCstmPupeTag";
            this.rpiCstmPupeTag.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeTag.ShowPopupCloseButton = false;
            this.rpiCstmPupeTag.UsePopupControlMinSize = true;
            // 
            // tlcAisleColumn
            // 
            this.tlcAisleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAisleColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcAisleColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAisleColumn.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tlcAisleColumn.Caption = "Aisle";
            this.tlcAisleColumn.ColumnEdit = this.rpiCstmPupeAisle;
            this.tlcAisleColumn.FieldName = "Aisle";
            this.tlcAisleColumn.MinWidth = 50;
            this.tlcAisleColumn.Name = "tlcAisleColumn";
            this.tlcAisleColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcAisleColumn.Visible = true;
            this.tlcAisleColumn.VisibleIndex = 2;
            // 
            // rpiCstmPupeAisle
            // 
            this.rpiCstmPupeAisle.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeAisle.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeAisle.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeAisle.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeAisle.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeAisle.AutoHeight = false;
            this.rpiCstmPupeAisle.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeAisle.Name = "rpiCstmPupeAisle";
            this.rpiCstmPupeAisle.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeAisle.ShowPopupCloseButton = false;
            this.rpiCstmPupeAisle.UsePopupControlMinSize = true;
            // 
            // tlcItemChecked
            // 
            this.tlcItemChecked.ColumnEdit = this.rpiChkeItemChecked;
            this.tlcItemChecked.Fixed = DevExpress.XtraTreeList.Columns.FixedStyle.Left;
            this.tlcItemChecked.Name = "tlcItemChecked";
            this.tlcItemChecked.OptionsColumn.AllowEdit = false;
            this.tlcItemChecked.OptionsColumn.AllowFocus = false;
            this.tlcItemChecked.OptionsColumn.AllowMove = false;
            this.tlcItemChecked.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcItemChecked.OptionsColumn.AllowSize = false;
            this.tlcItemChecked.OptionsColumn.AllowSort = false;
            this.tlcItemChecked.OptionsColumn.FixedWidth = true;
            this.tlcItemChecked.OptionsColumn.ReadOnly = true;
            this.tlcItemChecked.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcItemChecked.Width = 20;
            // 
            // rpiChkeItemChecked
            // 
            this.rpiChkeItemChecked.AutoHeight = false;
            this.rpiChkeItemChecked.Caption = "";
            this.rpiChkeItemChecked.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.rpiChkeItemChecked.Name = "rpiChkeItemChecked";
            this.rpiChkeItemChecked.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rpiChkeItemChecked.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("rpiChkeItemChecked.PictureUnchecked")));
            // 
            // tlcPriceNotesColumn
            // 
            this.tlcPriceNotesColumn.Caption = "Price Notes";
            this.tlcPriceNotesColumn.ColumnEdit = this.rpiRimeNotes;
            this.tlcPriceNotesColumn.FieldName = "Price Notes";
            this.tlcPriceNotesColumn.Name = "tlcPriceNotesColumn";
            this.tlcPriceNotesColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPriceNotesColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcPriceNotesColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // rpiRimeNotes
            // 
            this.rpiRimeNotes.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiRimeNotes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiRimeNotes.Name = "rpiRimeNotes";
            this.rpiRimeNotes.ShowIcon = false;
            // 
            // tlcDepartmentColumn
            // 
            this.tlcDepartmentColumn.Caption = "Department";
            this.tlcDepartmentColumn.ColumnEdit = this.rpiTxteDepartment;
            this.tlcDepartmentColumn.FieldName = "Department";
            this.tlcDepartmentColumn.MinWidth = 50;
            this.tlcDepartmentColumn.Name = "tlcDepartmentColumn";
            this.tlcDepartmentColumn.RowFooterSummary = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcDepartmentColumn.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Average;
            this.tlcDepartmentColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // rpiTxteDepartment
            // 
            this.rpiTxteDepartment.AutoHeight = false;
            this.rpiTxteDepartment.Name = "rpiTxteDepartment";
            this.rpiTxteDepartment.ReadOnly = true;
            // 
            // rpiTxeTreeNodes
            // 
            this.rpiTxeTreeNodes.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiTxeTreeNodes.Name = "rpiTxeTreeNodes";
            // 
            // rpiTxeReturns
            // 
            this.rpiTxeReturns.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiTxeReturns.Name = "rpiTxeReturns";
            this.rpiTxeReturns.ReadOnly = true;
            // 
            // rpiCstmPupeList
            // 
            this.rpiCstmPupeList.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeList.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeList.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeList.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeList.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeList.AutoHeight = false;
            this.rpiCstmPupeList.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCstmPupeList.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeList.Name = "rpiCstmPupeList";
            this.rpiCstmPupeList.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeList.ShowPopupCloseButton = false;
            this.rpiCstmPupeList.UsePopupControlMinSize = true;
            // 
            // rpiBtneDepartment
            // 
            this.rpiBtneDepartment.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiBtneDepartment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Organize Departments")});
            this.rpiBtneDepartment.Name = "rpiBtneDepartment";
            this.rpiBtneDepartment.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // rpiCstmPupeBrandType
            // 
            this.rpiCstmPupeBrandType.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.rpiCstmPupeBrandType.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rpiCstmPupeBrandType.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.rpiCstmPupeBrandType.AppearanceDropDown.Options.UseBackColor = true;
            this.rpiCstmPupeBrandType.AppearanceDropDown.Options.UseForeColor = true;
            this.rpiCstmPupeBrandType.AutoHeight = false;
            this.rpiCstmPupeBrandType.InCellEditorControl = this.TreeListView;
            this.rpiCstmPupeBrandType.Name = "rpiCstmPupeProduct";
            this.rpiCstmPupeBrandType.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.IN_CELL;
            this.rpiCstmPupeBrandType.ShowPopupCloseButton = false;
            this.rpiCstmPupeBrandType.UsePopupControlMinSize = true;
            // 
            // rpiTxeShoppingItemNotes
            // 
            this.rpiTxeShoppingItemNotes.AutoHeight = false;
            this.rpiTxeShoppingItemNotes.Name = "rpiTxeShoppingItemNotes";
            this.rpiTxeShoppingItemNotes.ReadOnly = true;
            // 
            // treeNodeTypeImageList
            // 
            this.treeNodeTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.treeNodeTypeImageList.ImageSize = new System.Drawing.Size(20, 20);
            this.treeNodeTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeNodeStateImageList
            // 
            this.treeNodeStateImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeNodeStateImageList.ImageStream")));
            this.treeNodeStateImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeNodeStateImageList.Images.SetKeyName(0, "UnChecked Button.bmp");
            this.treeNodeStateImageList.Images.SetKeyName(1, "PartialChecked Button.bmp");
            this.treeNodeStateImageList.Images.SetKeyName(2, "Checked Button.bmp");
            // 
            // tlcDatePurchasedReturnedColumn
            // 
            this.tlcDatePurchasedReturnedColumn.Caption = "Date";
            this.tlcDatePurchasedReturnedColumn.ColumnEdit = this.rpiDteDatePurchasedReturned;
            this.tlcDatePurchasedReturnedColumn.FieldName = "Date";
            this.tlcDatePurchasedReturnedColumn.MinWidth = 70;
            this.tlcDatePurchasedReturnedColumn.OptionsColumn.AllowSize = false;
            this.tlcDatePurchasedReturnedColumn.Name = "tlcDatePurchasedReturnedColumn";
            this.tlcDatePurchasedReturnedColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDatePurchasedReturnedColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcDatePurchasedReturnedColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.tlcDatePurchasedReturnedColumn.Visible = true;
            this.tlcDatePurchasedReturnedColumn.VisibleIndex = AISLENODEICON_IMAGEINDEX;
            // 
            // rpiDteDatePurchasedReturned
            // 
            this.rpiDteDatePurchasedReturned.AutoHeight = false;
            this.rpiDteDatePurchasedReturned.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiDteDatePurchasedReturned.Name = "rpiDteDatePurchasedReturned";
            this.rpiDteDatePurchasedReturned.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // UcTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreeListView);
            this.Name = "UcTreeListView";
            this.Size = new System.Drawing.Size(811, 407);
            ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeSeller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeTotalPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCkeCoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeAisle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkeItemChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRimeNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxteDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeTreeNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeReturns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtneDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCstmPupeBrandType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTxeShoppingItemNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDteDatePurchasedReturned.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDteDatePurchasedReturned)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
