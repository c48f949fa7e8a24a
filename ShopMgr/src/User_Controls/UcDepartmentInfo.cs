/*
 * A DevExpress editing pane for one department record: the name, three alternate names, hidden
 * notes and a parent-department picker. The base pane supplies the record ID, and
 * GetRecord_DataRow looks up and caches the matching row. Load_InfoPane_Controls fills the editors
 * from that row, the Check_ methods compare the editors with the row, and Update_Changes_ToDB
 * writes them back and commits. A ColumnChanged handler on the shared department table reloads the
 * pane when its record changes elsewhere. Picking a parent saves straight from the popup's Closed
 * handler rather than through the usual change check.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ShopMgr.DB;

using Global = ShopMgr.Global;
using Log = ShopMgr.Log;
using Utilities = ShopMgr.Utilities;
using Strings = ShopMgr.Strings;
using ShopMgr.Custom_Controls;

namespace ShopMgr.User_Controls
{
	public class UcDepartmentInfo : UcInfoPane
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.MemoEdit memeNotes;
		private DevExpress.XtraEditors.TextEdit txteAlternateName3;
		private DevExpress.XtraEditors.TextEdit txteAlternateName2;
		private DevExpress.XtraEditors.TextEdit txteAlternateName1;
		public DevExpress.XtraEditors.TextEdit txteDepartmentName;
		private DevExpress.XtraLayout.LayoutControl lytInfoPane;
		private DevExpress.XtraLayout.LayoutControlGroup lytGrpDepartmentInfo;
		private DevExpress.XtraLayout.LayoutControlItem lytDepartmentName;
		private DevExpress.XtraLayout.LayoutControlGroup lytGrpAlternatesNames;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem lytNotes;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		public CustomDepartmentPopUpEditor CstmPupeParentDepartment;
		private DevExpress.XtraLayout.LayoutControlItem lytParentDepartment;

		/// <summary>
		/// Hides the base field; the override below returns this one, so the pane works on the
		/// DEPARTMENT table.
		/// </summary>
		private new Global.TableType mRecordTableType = Global.TableType.DEPARTMENT;
		protected override Global.TableType RecordTableType
		{
			get { return mRecordTableType; }
			set { mRecordTableType = value; }
		}

		/// <summary>
		/// Cached by GetRecord_DataRow; the load, compare and update methods below all read or
		/// write this row, so it must be set before any of them runs.
		/// </summary>
		LifeMgrDataSet.DepartmentRow mDepartmentRow;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Runtime setup is skipped when Global.DesignTime is true, so inside the designer only
		/// InitializeComponent runs.
		/// </summary>
		public UcDepartmentInfo()
		{
			InitializeComponent();

			if (Global.DesignTime == false)
			{
				lytDepartmentName.Text = Strings.DepartmentName + " Name:";
				lytParentDepartment.Text = "Parent " + Strings.DepartmentName + ":";
				// Notes stay hidden but are still loaded, compared and saved with the other
				// fields.
				lytNotes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				CstmPupeParentDepartment.Properties.MultiClickPrevRef = mMultiClickPrevErrors;

				CstmPupeParentDepartment.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(CstmPupeParentDepartment_Closed);

				//setup custom-combo-box
				CstmPupeParentDepartment.Properties.DisplayState = UcCustomBaseEditor.ControlsState.SIMPLE;
				// Automatic actions are off, so what happens after a pick is decided by this
				// pane's Closed handler.
				CstmPupeParentDepartment.Properties.ShowOrganizerSpecialItem = false;
				CstmPupeParentDepartment.Properties.Enable_AutomaticActionHandling = false;
			}
		}

		void mDepartmentTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// Reloads only when the changed row is the one shown here, and not during this pane's
			// own save, so a commit does not reload the editors halfway through. A change touching
			// several columns reloads once per column.
			if ((int)e.Row.ItemArray[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal] == mPrimaryRecordDBID && !SavingChangesToDB)
			{
				ReLoad_Control_Data();
			}
		}

		#endregion Constructors

		#region Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Removes the handler added in Load; otherwise the shared table would keep a reference
			// to this disposed pane and keep calling it.
			if (disposing)
				GlobalDBaccess.gDepartmentTable.ColumnChanged -= new DataColumnChangeEventHandler(mDepartmentTable_ColumnChanged);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a root group with two borderless groups side by side, the left one
		/// holding the name and the alternate-name group, the right one holding the parent picker
		/// above the notes. It also wires the Load event that subscribes to the table.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcDepartmentInfo));
			this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
			this.lytInfoPane = new DevExpress.XtraLayout.LayoutControl();
			this.CstmPupeParentDepartment = new CustomDepartmentPopUpEditor();
			this.txteDepartmentName = new DevExpress.XtraEditors.TextEdit();
			this.txteAlternateName3 = new DevExpress.XtraEditors.TextEdit();
			this.txteAlternateName1 = new DevExpress.XtraEditors.TextEdit();
			this.txteAlternateName2 = new DevExpress.XtraEditors.TextEdit();
			this.lytGrpDepartmentInfo = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lytNotes = new DevExpress.XtraLayout.LayoutControlItem();
			this.lytParentDepartment = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.lytDepartmentName = new DevExpress.XtraLayout.LayoutControlItem();
			this.lytGrpAlternatesNames = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).BeginInit();
			this.lytInfoPane.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CstmPupeParentDepartment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txteDepartmentName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGrpDepartmentInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytNotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytParentDepartment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytDepartmentName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGrpAlternatesNames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// memeNotes
			// 
			this.memeNotes.Location = new System.Drawing.Point(252, 63);
			this.memeNotes.Name = "memeNotes";
			this.memeNotes.OldEditValue = null;
			this.memeNotes.Size = new System.Drawing.Size(691, 130);
			this.memeNotes.StyleController = this.lytInfoPane;
			this.memeNotes.TabIndex = 15;
			// 
			// lytInfoPane
			// 
			this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lytInfoPane.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
			this.lytInfoPane.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lytInfoPane.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this.lytInfoPane.Controls.Add(this.CstmPupeParentDepartment);
			this.lytInfoPane.Controls.Add(this.txteDepartmentName);
			this.lytInfoPane.Controls.Add(this.txteAlternateName3);
			this.lytInfoPane.Controls.Add(this.txteAlternateName1);
			this.lytInfoPane.Controls.Add(this.txteAlternateName2);
			this.lytInfoPane.Controls.Add(this.memeNotes);
			this.lytInfoPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lytInfoPane.Location = new System.Drawing.Point(0, 0);
			this.lytInfoPane.Name = "lytInfoPane";
			this.lytInfoPane.Root = this.lytGrpDepartmentInfo;
			this.lytInfoPane.Size = new System.Drawing.Size(949, 199);
			this.lytInfoPane.TabIndex = 21;
			this.lytInfoPane.Text = "layoutControl1";
			// 
			// CstmPupeParentDepartment
			// 
			this.CstmPupeParentDepartment.Location = new System.Drawing.Point(343, 7);
			this.CstmPupeParentDepartment.Name = "CstmPupeParentDepartment";
			this.CstmPupeParentDepartment.OldEditValue = null;
			this.CstmPupeParentDepartment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.CstmPupeParentDepartment.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
			this.CstmPupeParentDepartment.Properties.AppearanceDropDown.Options.UseForeColor = true;
			this.CstmPupeParentDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CstmPupeParentDepartment.Properties.InCellEditorControl = null;
			this.CstmPupeParentDepartment.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
			this.CstmPupeParentDepartment.Properties.ShowPopupCloseButton = false;
			this.CstmPupeParentDepartment.Properties.UsePopupControlMinSize = true;
			this.CstmPupeParentDepartment.Size = new System.Drawing.Size(248, 20);
			this.CstmPupeParentDepartment.StyleController = this.lytInfoPane;
			this.CstmPupeParentDepartment.TabIndex = 16;
			// 
			// txteDepartmentName
			// 
			this.txteDepartmentName.Location = new System.Drawing.Point(103, 7);
			this.txteDepartmentName.Name = "txteDepartmentName";
			this.txteDepartmentName.OldEditValue = null;
			this.txteDepartmentName.Size = new System.Drawing.Size(138, 20);
			this.txteDepartmentName.StyleController = this.lytInfoPane;
			this.txteDepartmentName.TabIndex = 11;
			// 
			// txteAlternateName3
			// 
			this.txteAlternateName3.Location = new System.Drawing.Point(55, 123);
			this.txteAlternateName3.Name = "txteAlternateName3";
			this.txteAlternateName3.OldEditValue = null;
			this.txteAlternateName3.Size = new System.Drawing.Size(183, 20);
			this.txteAlternateName3.StyleController = this.lytInfoPane;
			this.txteAlternateName3.TabIndex = 5;
			// 
			// txteAlternateName1
			// 
			this.txteAlternateName1.Location = new System.Drawing.Point(55, 61);
			this.txteAlternateName1.Name = "txteAlternateName1";
			this.txteAlternateName1.OldEditValue = null;
			this.txteAlternateName1.Size = new System.Drawing.Size(183, 20);
			this.txteAlternateName1.StyleController = this.lytInfoPane;
			this.txteAlternateName1.TabIndex = 3;
			// 
			// txteAlternateName2
			// 
			this.txteAlternateName2.Location = new System.Drawing.Point(55, 92);
			this.txteAlternateName2.Name = "txteAlternateName2";
			this.txteAlternateName2.OldEditValue = null;
			this.txteAlternateName2.Size = new System.Drawing.Size(183, 20);
			this.txteAlternateName2.StyleController = this.lytInfoPane;
			this.txteAlternateName2.TabIndex = 4;
			// 
			// lytGrpDepartmentInfo
			// 
			this.lytGrpDepartmentInfo.CustomizationFormText = "lytGrpDepartmentInfo";
			this.lytGrpDepartmentInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this.layoutControlGroup1,
						this.layoutControlGroup2});
			this.lytGrpDepartmentInfo.Location = new System.Drawing.Point(0, 0);
			this.lytGrpDepartmentInfo.Name = "lytGrpDepartmentInfo";
			this.lytGrpDepartmentInfo.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions;
			this.lytGrpDepartmentInfo.Size = new System.Drawing.Size(949, 199);
			this.lytGrpDepartmentInfo.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.lytGrpDepartmentInfo.Text = "lytGrpDepartmentInfo";
			this.lytGrpDepartmentInfo.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this.lytNotes,
						this.lytParentDepartment});
			this.layoutControlGroup1.Location = new System.Drawing.Point(245, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(702, 197);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			// 
			// lytNotes
			// 
			this.lytNotes.Control = this.memeNotes;
			this.lytNotes.CustomizationFormText = "Notes:";
			this.lytNotes.Location = new System.Drawing.Point(0, 31);
			this.lytNotes.Name = "lytNotes";
			this.lytNotes.Size = new System.Drawing.Size(702, 166);
			this.lytNotes.Text = "Notes:";
			this.lytNotes.TextLocation = DevExpress.Utils.Locations.Top;
			this.lytNotes.TextSize = new System.Drawing.Size(32, 20);
			// 
			// lytParentDepartment
			// 
			this.lytParentDepartment.Control = this.CstmPupeParentDepartment;
			this.lytParentDepartment.CustomizationFormText = "Department:";
			this.lytParentDepartment.Image = ((System.Drawing.Image)(resources.GetObject("lytParentDepartment.Image")));
			this.lytParentDepartment.Location = new System.Drawing.Point(0, 0);
			this.lytParentDepartment.MaxSize = new System.Drawing.Size(350, 31);
			this.lytParentDepartment.MinSize = new System.Drawing.Size(127, 31);
			this.lytParentDepartment.Name = "lytParentDepartment";
			this.lytParentDepartment.Size = new System.Drawing.Size(702, 31);
			this.lytParentDepartment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lytParentDepartment.Text = "Department:";
			this.lytParentDepartment.TextLocation = DevExpress.Utils.Locations.Left;
			this.lytParentDepartment.TextSize = new System.Drawing.Size(86, 20);
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
			this.layoutControlGroup2.GroupBordersVisible = false;
			this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this.lytDepartmentName,
						this.lytGrpAlternatesNames});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(245, 197);
			this.layoutControlGroup2.Text = "layoutControlGroup2";
			// 
			// lytDepartmentName
			// 
			this.lytDepartmentName.Control = this.txteDepartmentName;
			this.lytDepartmentName.CustomizationFormText = "Department Name:";
			this.lytDepartmentName.Location = new System.Drawing.Point(0, 0);
			this.lytDepartmentName.Name = "lytDepartmentName";
			this.lytDepartmentName.Size = new System.Drawing.Size(245, 31);
			this.lytDepartmentName.Text = "Department Name:";
			this.lytDepartmentName.TextLocation = DevExpress.Utils.Locations.Left;
			this.lytDepartmentName.TextSize = new System.Drawing.Size(91, 20);
			// 
			// lytGrpAlternatesNames
			// 
			this.lytGrpAlternatesNames.CaptionImage = ((System.Drawing.Image)(resources.GetObject("lytGrpAlternatesNames.CaptionImage")));
			this.lytGrpAlternatesNames.CustomizationFormText = "Alternate Names (used when searching)";
			this.lytGrpAlternatesNames.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
						this.layoutControlItem4,
						this.layoutControlItem3,
						this.layoutControlItem2});
			this.lytGrpAlternatesNames.Location = new System.Drawing.Point(0, 31);
			this.lytGrpAlternatesNames.Name = "lytGrpAlternatesNames";
			this.lytGrpAlternatesNames.Size = new System.Drawing.Size(245, 166);
			this.lytGrpAlternatesNames.Text = "Alternate Names (used when searching)";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.txteAlternateName3;
			this.layoutControlItem4.CustomizationFormText = "Name 3:";
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 62);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(239, 31);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(106, 31);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(239, 78);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "Name 3:";
			this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(40, 20);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.txteAlternateName2;
			this.layoutControlItem3.CustomizationFormText = "Name 2:";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 31);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(239, 31);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(106, 31);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(239, 31);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "Name 2:";
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(40, 20);
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.txteAlternateName1;
			this.layoutControlItem2.CustomizationFormText = "Name 1:";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(239, 31);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(106, 31);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(239, 31);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.Text = "Name 1:";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(40, 20);
			// 
			// UcDepartmentInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lytInfoPane);
			this.Name = "UcDepartmentInfo";
			this.Size = new System.Drawing.Size(949, 199);
			this.Load += new System.EventHandler(this.UcDepartmentInfo_Load);
			this.Controls.SetChildIndex(this.lytInfoPane, 0);
			((System.ComponentModel.ISupportInitialize)(this.memeNotes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytInfoPane)).EndInit();
			this.lytInfoPane.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CstmPupeParentDepartment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txteDepartmentName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txteAlternateName2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGrpDepartmentInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytNotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytParentDepartment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytDepartmentName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lytGrpAlternatesNames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Overwrites the alternate-names caption set in InitializeComponent and attaches the table
		/// listener; the listener is not attached until the control loads.
		/// </summary>
		private void UcDepartmentInfo_Load(object sender, EventArgs e)
		{
			lytGrpAlternatesNames.Text = "Alternate Names (used for Find/Search)";
			// Keeps a single handler on the shared department table however often Load runs.
			GlobalDBaccess.gDepartmentTable.ColumnChanged -= new DataColumnChangeEventHandler(mDepartmentTable_ColumnChanged);
			GlobalDBaccess.gDepartmentTable.ColumnChanged += new DataColumnChangeEventHandler(mDepartmentTable_ColumnChanged);
		}

		/// <summary>
		/// The row is looked up by DeptID in the shared department table and kept in mDepartmentRow
		/// for every later step.
		/// </summary>
		protected override System.Data.DataRow GetRecord_DataRow(int pPrimaryRecordDBID)
		{
			mDepartmentRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(pPrimaryRecordDBID);
			return mDepartmentRow;
		}

		/// <summary>
		/// The parent picker is set before the text editors. If any step throws, the exception is
		/// logged and the editors after that step keep their previous text.
		/// </summary>
		protected override void Load_InfoPane_Controls()
		{
			try
			{
				// Pausing the filter applies the clear and the exclusion as one step rather than
				// refreshing after each.
				CstmPupeParentDepartment.Properties.BindingSource.Filter.BeginPauseFiltering();
				CstmPupeParentDepartment.Properties.BindingSource.Filter.Clear_AllFilters();
				// Drops this department from the parent choices so it cannot be picked as its own
				// parent.
				CstmPupeParentDepartment.Properties.BindingSource.Filter.AddFilter_RemoveIDs(new System.Collections.Generic.List<int> { mPrimaryRecordDBID }, -1);
				CstmPupeParentDepartment.Properties.BindingSource.Filter.EndPauseFiltering();

				// If the parent ID is not among the listed departments, SelectedObject is null and
				// the displayed text is left unchanged.
				CstmPupeParentDepartment.Properties.BindingSource.SelectedObjectID = mDepartmentRow.ParentDepartmentID;
				if (CstmPupeParentDepartment.Properties.BindingSource.SelectedObject != null)
					CstmPupeParentDepartment.Text = CstmPupeParentDepartment.Properties.BindingSource.SelectedObject.RawDisplayText;

				txteDepartmentName.Text = mDepartmentRow.DepartmentName;
				txteAlternateName1.Text = mDepartmentRow.AlternateName1;
				txteAlternateName2.Text = mDepartmentRow.AlternateName2;
				txteAlternateName3.Text = mDepartmentRow.AlternateName3;
				memeNotes.Text = mDepartmentRow.DepartmentNotes;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
			}
		}

		/// <summary>
		/// Compares every editor with the cached row using exact string equality, so a trailing
		/// space or a change of case counts as a change: "Produce " against "Produce" returns true.
		/// A thrown exception is logged and reported as no change.
		/// </summary>
		protected override bool Check_For_DataChange()
		{
			try
			{
				Log.HistoryBufferForErrorLog("Check_For_DataChange start.");

				// While the parent popup is open this always reports no change; the save for a
				// parent change is started from the Closed handler instead.
				if (CstmPupeParentDepartment.IsPopupOpen == false)
				{
					if (txteDepartmentName.Text != mDepartmentRow.DepartmentName ||
							txteAlternateName1.Text != mDepartmentRow.AlternateName1 ||
							txteAlternateName2.Text != mDepartmentRow.AlternateName2 ||
							txteAlternateName3.Text != mDepartmentRow.AlternateName3 ||
							memeNotes.Text != mDepartmentRow.DepartmentNotes ||
							CstmPupeParentDepartment.Properties.BindingSource.SelectedObjectID != mDepartmentRow.ParentDepartmentID)
						return true;
					else
						return false;
				}
				else
					return false;
			}
			catch (Exception ex)
			{
				Log.LogException(ex);
				return false;
			}
		}

		protected override bool Check_PrimaryName_Changed()
		{
			// Exact, case-sensitive comparison: "dairy" against a saved "Dairy" counts as a rename
			// and leads to the uniqueness check.
			if (txteDepartmentName.Text != mDepartmentRow.DepartmentName)
				return true;
			else
				return false;
		}

		protected override bool Check_PrimaryName_ChangeAcceptable()
		{
			try
			{
				// Set while the name is checked and possibly reset, so restoring the text below
				// does not start another change check; the finally block clears it on every path.
				SuspendChecking_Changes = true;
				// Uniqueness is checked with the record's own ID alongside the typed name.
				if (Utilities.Check_DepartmentName_IsUnique(txteDepartmentName.Text, mPrimaryRecordDBID) == true)
					return true;
				else
				{
					// Rejected duplicate: the saved name is put back and selected so the user can
					// type a new one.
					txteDepartmentName.Text = mDepartmentRow.DepartmentName;
					txteDepartmentName.Focus();
					txteDepartmentName.SelectAll();
					return false;
				}
			}
			finally
			{
				SuspendChecking_Changes = false;
			}
		}

		protected override bool Check_ForeignID_Changed()
		{
			// Only the parent ID is compared, so a parent change is detected even when no text
			// field differs.
			if (CstmPupeParentDepartment.Properties.BindingSource.SelectedObjectID != mDepartmentRow.ParentDepartmentID)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Returns true only when the commit completes; on any failure it returns false after
		/// showing a message or logging the exception.
		/// </summary>
		protected override bool Update_Changes_ToDB()
		{
			// All fields are written to the row as one edit before the commit.
			mDepartmentRow.BeginEdit();
			mDepartmentRow.DepartmentName = txteDepartmentName.Text;
			mDepartmentRow.DepartmentNotes = memeNotes.Text;
			mDepartmentRow.AlternateName1 = txteAlternateName1.Text;
			mDepartmentRow.AlternateName2 = txteAlternateName2.Text;
			mDepartmentRow.AlternateName3 = txteAlternateName3.Text;
			// The parent is saved as the picker's currently selected ID, so the picker's selection
			// must be settled before this runs.
			mDepartmentRow.ParentDepartmentID = CstmPupeParentDepartment.Properties.BindingSource.SelectedObjectID;
			mDepartmentRow.EndEdit();

			try
			{
				GlobalDBaccess.gDepartmentTable.Commit_ChangesToDB(mDepartmentRow);
				return true;
			}
			catch (Exception exc)
			{
				// A duplicate Department Name/Parent pair is detected only by the text of the
				// exception message, compared in lower case; any other failure is logged. Both
				// cases return false.
				if (exc.Message.ToLower().Contains("unique key constraint"))
					MessageBox.Show("New Department Name/Parent-Department pair already exists. Change the Department name, or select a different parent-department.");
				else
					Log.LogException(exc);
				return false;
			}
		}

		void CstmPupeParentDepartment_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			// No parent was chosen, so the list is reloaded and the saved parent is selected
			// again, and nothing is saved.
			if (CstmPupeParentDepartment.Properties.BindingSource.SelectedObject == null)
			{
				CstmPupeParentDepartment.Properties.BindingSource.Reload_OutputControl_FullData(false);
				CstmPupeParentDepartment.Properties.BindingSource.SelectedObjectID = mDepartmentRow.ParentDepartmentID;
				return;
			}
			else
			{
				//Because Composite-Primary-Key of the underlying table has a proper CASCADE Update setting,
				//and because we are updating the Primary-Key here, we are not going to do this automatically.
				//We will, instead, do it directly when the combo-box closes and it visually indicates an update (by visibly updating itself).
				CheckForDataChange_UpdateDB();
			}
		}

		/// <summary>
		/// Converts a tree-node tag into the department ID it carries.
		/// </summary>
		protected override int GetNode_ID(object pNodeTag)
		{
			// The tag must be a NodeTag, or the cast throws.
			return ((NodeTag)pNodeTag).ID;
		}

		public override void ShowHide_Controls(bool pShowControls)
		{
			if (pShowControls == false)
			{
				// Clearing the name while hidden leaves no stale text if the pane is shown again.
				txteDepartmentName.Text = string.Empty;
			}
			base.ShowHide_Controls(pShowControls);
		}

		#endregion Methods

		#region ArrangeLayout

		/// <summary>
		/// Starts at HORIZONTAL, the enum's zero value, so assigning HORIZONTAL before any other
		/// value returns early without touching the layout.
		/// </summary>
		UcDepartmentInfo.InfoPaneLayout mArrangeLayout;

		public enum InfoPaneLayout
		{
			HORIZONTAL = 0,
			VERTICAL,
		}

		/// <summary>
		/// Assigning the current value does nothing. A new value is stored first and then applied
		/// to the root layout group through RotateLayout.
		/// </summary>
		public InfoPaneLayout ArrangeLayout
		{
			get
			{
				return mArrangeLayout;
			}
			set
			{
				if (mArrangeLayout == value)
					return;

				mArrangeLayout = value;
				switch (mArrangeLayout)
				{
					case InfoPaneLayout.HORIZONTAL:
						lytGrpDepartmentInfo.RotateLayout(false);
						break;
					case InfoPaneLayout.VERTICAL:
						lytGrpDepartmentInfo.RotateLayout(false);
						break;
				}
			}
		}


		#endregion ArrangeLayout
	}
}
