/*
 * Dialog that asks the user for the department a new product belongs to and lets them edit the
 * product's name. InitCustomCommon binds a combined department, product and brand-type list to the
 * filter box and list box, and hooks the database interface's reload signal. Done, Enter or a
 * double-click close with OK, Organizer closes with Ignore, and Cancel closes with Cancel. On OK
 * or Ignore, FormClosing turns the selected item into ParentDepartmentID and keeps the form open
 * when no department results, unless AllowDepartmentPopup_CloseWithNothingSelected is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Managers;

namespace ShopMgr.User_Prompts {
	public sealed class FmNewProduct : ShopMgrBaseClassXtraForm {
		#region This class's variables

		private readonly string mUserTypedText = string.Empty;
		private readonly Cbs_DBinterface_DepartmentProductBrandType mDBinterface = new Cbs_DBinterface_DepartmentProductBrandType();
		/// <summary>
		/// Consulted by mDBinterface_NeedToReloadBindingSource through CanTargetRun before a reload
		/// is allowed.
		/// </summary>
		private readonly TargetSuspensionObject mDBinterface_suspnObj = new TargetSuspensionObject();
		/// <summary>
		/// Assigned in InitCustomCommon and used after a double-click closes the dialog.
		/// </summary>
		private MultiClickErrorPrevention mMainFormRef_StopClickErrors;
		private Cbs_DxTextEditListBoxControl mBndSrcDepartmentsProductsBrandTypes;
		#endregion

		public FmNewProduct(MultiClickErrorPrevention pStopClickError) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Set up stuff that is not set on form ...
			Text = "Select " + Strings.DepartmentName + " for new item(s)";
			pbProduct.Image = ImagesShopMgr.ProductNodeBitmap;

			// Must run after InitializeComponent, because it binds to txteFilter and lstFiltered,
			// which are created there.
			InitCustomCommon(pStopClickError);

			pbHelpOrganizer.Image = ImagesShopMgr.Question_Mark;
			pbHelpOrganizer.Click += new EventHandler(pbHelpOrganizer_Click);
            pbHelpGroup.Image = ImagesShopMgr.Question_Mark;
            pbHelpGroup.Click += new EventHandler(pbHelpGroup_Click);
        }

        /// <summary>
        /// Both help icons open the same tutorial video and differ only in the RTF file shown.
        /// </summary>
        private void pbHelpGroup_Click(object sender, EventArgs e) {
            FmHelpDialog fmHelp = new FmHelpDialog(this);
            fmHelp.RtfFileName = "FmNewProduct_ParentGroup_Help.rtf";
            fmHelp.Video = Videos.TutorialVideos.ProductsAndBrandTypes;
            fmHelp.Show();
        }

        private void pbHelpOrganizer_Click(object sender, EventArgs e) {
			FmHelpDialog fmHelp = new FmHelpDialog(this);
			fmHelp.RtfFileName = "FmNewProduct_OrganizerButton_Help.rtf";
            fmHelp.Video = Videos.TutorialVideos.ProductsAndBrandTypes;
            fmHelp.Show();
		}

		private void InitCustomCommon(MultiClickErrorPrevention pStopClickError) { 
			// Skipped at design time, so the designer builds no binding source and touches no
			// database objects.
			if (!Global.DesignTime) {
				sBtnOrganize.Image = ImagesShopMgr.Organizer_Small;
				mBndSrcDepartmentsProductsBrandTypes = new Cbs_DxTextEditListBoxControl(Global.TableType.DEPARTMENT, txteFilter, lstFiltered);
				mBndSrcDepartmentsProductsBrandTypes.Name = "mBndSrcDepartmentsProductsBrandTypes";
				mBndSrcDepartmentsProductsBrandTypes.CustomDrawOutputControlItems = true;
                mBndSrcDepartmentsProductsBrandTypes.SearchSessionBased = false;
				// With SortHierarchical, items are ordered departments first, then products, then
				// brand types.
				mBndSrcDepartmentsProductsBrandTypes.SortTypeOrder = new[] {Global.TableType.DEPARTMENT,
						Global.TableType.PRODUCT, Global.TableType.BRANDTYPE};
				mBndSrcDepartmentsProductsBrandTypes.SortHierarchical = true;
				mBndSrcDepartmentsProductsBrandTypes.Sort = "-1 ASC";
                mBndSrcDepartmentsProductsBrandTypes.LinkedSearching = true;

				mDBinterface.BindingSource = mBndSrcDepartmentsProductsBrandTypes;
				// Reloads requested by the interface arrive here, but they only run while this
				// form is active.
				mDBinterface.NeedToReloadBindingSource += mDBinterface_NeedToReloadBindingSource;

				mBndSrcDepartmentsProductsBrandTypes.ItemsAddedToList += new EventHandler(mBndSrcDepartment_ItemsAddedToList);
				// Called once directly so the form is widened for items already in the list before
				// any add event fires.
				mBndSrcDepartment_ItemsAddedToList(this, EventArgs.Empty);

				// Pop-up windows should take on the responsibilies of the main form's Err_Managing variables!  ->  Ex. Product_Index_Changed needs this.
				mMainFormRef_StopClickErrors = pStopClickError;
				
				lstFiltered.MouseWheel += new MouseEventHandler(FmNewProducts_MouseWheel);
				// The designer turns off the list's own wheel scrolling, so wheel events on both
				// the list and the form go to FmNewProducts_MouseWheel, which sets TopIndex
				// itself.
				MouseWheel += new MouseEventHandler(FmNewProducts_MouseWheel);

				// Catches reloads flagged while the form was inactive, which
				// mDBinterface_NeedToReloadBindingSource skipped.
				GotFocus += new EventHandler(FmNewProducts_GotFocus);
			}
		}

		private void FmNewProduct_Load(object sender, EventArgs e) {
			// Preselects the department the caller put in ParentDepartmentID; the default of -1
			// selects nothing of that ID.
			mBndSrcDepartmentsProductsBrandTypes.SelectedObjectID = mParentDepartmentID;
			Text = "New " + Strings.ProductUIName;
			txteProductName.TextChanged += new EventHandler(txteProductName_TextChanged);
			// Run once by hand, with nulls that the handler ignores, so the caption and help icon
			// are laid out before any typing.
			txteProductName_TextChanged(null, null);

			lblProductName.Text = "2. Edit new " + Strings.ProductUIName + " Name:";
		}

		private void txteProductName_TextChanged(object sender, EventArgs e) {
			grpSelectProductGroup.Text = "1. Select a group for " + NewProductName;
			// The help icon is placed just after the measured caption. Example: a caption 150 px
			// wide gives left 152, but with a 241 px group and a 16 px icon the left is clamped to
			// 225. Its top is a quarter of the text height.
			SizeF sizeF = CreateGraphics().MeasureString(grpSelectProductGroup.Text, grpSelectProductGroup.Appearance.Font);
			int pbHelpGroup_Left = (int)sizeF.Width + 2;
			int right = grpSelectProductGroup.Width - pbHelpGroup.Width;
			if (pbHelpGroup_Left > right) pbHelpGroup_Left = right;
			pbHelpGroup.Location = new Point(pbHelpGroup_Left, (int)sizeF.Height / 4);
		}

		private void FmNewProducts_GotFocus(object sender, EventArgs e) {
			if (mDBinterface.ReloadBindingSource)
				mDBinterface.Perform_DBsynchronization();
		}

		private void mDBinterface_NeedToReloadBindingSource(object sender, EventArgs e) {
			// ActiveForm == this defers reloads while another window has focus;
			// FmNewProducts_GotFocus picks them up later.
			if (ActiveForm == this && mDBinterface_suspnObj.CanTargetRun() && mDBinterface.ReloadBindingSource)
				mDBinterface.Perform_DBsynchronization();
		}

		/// <summary>
		/// A value below 0 means no department; FmNewProduct_FormClosing rejects it on OK or
		/// Ignore.
		/// </summary>
		private int mParentDepartmentID = -1;

		public bool AllowDepartmentPopup_CloseWithNothingSelected { get; set; }

		public string NewProductName {
			get { return txteProductName.Text; }
			set { txteProductName.Text = value; }
		}

		public string UserTypedText {
			get { return mUserTypedText; }
		}

		public int ParentDepartmentID {
			get { return mParentDepartmentID; }
			set { mParentDepartmentID = value; }
		}

		private void FmNewProduct_FormClosing(object sender, FormClosingEventArgs e) {
			try {
				// Cancel skips both the selection lookup and the validation, so ParentDepartmentID
				// keeps its prior value.
				if (DialogResult == DialogResult.Cancel) return;// Always UI thread!

				// With nothing selected, mParentDepartmentID keeps whatever the caller set or the
				// previous close left.
				DBLstObject selectedObject = mBndSrcDepartmentsProductsBrandTypes.SelectedObject;
				if (selectedObject != null) {
					if (selectedObject.TableType == Global.TableType.DEPARTMENT) {
						mParentDepartmentID = mBndSrcDepartmentsProductsBrandTypes.SelectedObjectID;
					} else if (selectedObject.TableType == Global.TableType.PRODUCT) {
						// For a product, parentDBID is taken directly as the department ID.
						mParentDepartmentID = selectedObject.parentDBID;
					} else if (selectedObject.TableType == Global.TableType.BRANDTYPE) {
						// For a brand type, parentDBID is its product, so the department comes
						// from that product's row; if the product is not found, the value is left
						// unchanged.
						int productID = selectedObject.parentDBID;
						LifeMgrDataSet.ProductRow productRow = DB.GlobalDBaccess.gProductTable.FindByProductID(productID);
						if (productRow != null)
							mParentDepartmentID = productRow.DepartmentID;
					}
				}
				if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Ignore) {
					// Only OK and Ignore are validated; an ID below 0 is refused unless the caller
					// allowed closing with nothing selected.
					if (!AllowDepartmentPopup_CloseWithNothingSelected && mParentDepartmentID < 0) {
						XtraMessageBox.Show("Need to select a valid Department!", "Invalid Department", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						txteFilter.Focus();
						txteFilter.SelectAll();
						// Cancelling the close keeps the dialog open, with the filter text
						// selected for retyping.
						e.Cancel = true;
					}
				}
			} catch (Exception x) {
			Log.LogException(x);
		}
	}

		private void mBndSrcDepartment_ItemsAddedToList(object sender, EventArgs e) {
			// The form only grows, never shrinks. Example: a widest item of 260 px in a 230 px
			// list widens the form by 260 - 230 + 10 = 40 px.
			int MinWidth = ListUtilities.GetListMaxWidth(Handle, lstFiltered);
			if (MinWidth > lstFiltered.Width)
				Width += (MinWidth - lstFiltered.Width + 10);
		}

		private void sBtnDone_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
		}

		private void sBtnCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void sBtnOrganize_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Ignore;
			Close();
		}

		private void lstFiltered_MouseDoubleClick(object sender, MouseEventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
			mMainFormRef_StopClickErrors.RunMultiClickTimer = true;// Prevents slider incident thread callback hitting new dialog window 
					// (one of the few places where the dead-lock could possibly occur). 
					// (This also prevents the user from sending slider events to the main and the pop-up windows, thus 
					// putting the program into a crucial error state)
		}

		private void lstFiltered_KeyDown(object sender, KeyEventArgs e) {
			// Enter in the list accepts the dialog just like Done.
			if (e.KeyCode == Keys.Enter) {
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void txteFilter_KeyDown(object sender, KeyEventArgs e) {
			// Enter in the filter box also accepts, so the user can type and confirm without
			// touching the list.
			if (e.KeyCode == Keys.Enter) {
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void FmNewProducts_MouseWheel(object sender, MouseEventArgs e) {
			// A result of -1 leaves the scroll position untouched; any other value becomes the new
			// top item and the list is repainted.
			int LblTopIndex = Utilities.Get_Scrolling_TopIndex(lstFiltered, sender, e, lstFiltered.TopIndex, lstFiltered.ItemCount);
			if (LblTopIndex != -1) {
				lstFiltered.TopIndex = LblTopIndex;
				lstFiltered.Refresh();
			}
		}

		#region Windows Form Designer generated code

		private IContainer components;
		private SimpleButton sBtnDone;
		private SimpleButton sBtnCancel;
		private SimpleButton sBtnOrganize;
		private TextEdit txteProductName;
		private LabelControl lblProductName;
		private TextEditInputControl txteFilter;
		private LabelControl lblFind;
		private GroupControl grpSelectProductGroup;
		private ListBoxOutputControl lstFiltered;
		private PictureBox pbHelpOrganizer;
		private PictureBox pbHelpGroup;
		private PictureBox pbProduct;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FmNewProduct));
			sBtnDone = new SimpleButton();
			sBtnCancel = new SimpleButton();
			sBtnOrganize = new SimpleButton();
			lblProductName = new LabelControl();
			txteProductName = new TextEdit();
			txteFilter = new TextEditInputControl();
			lblFind = new LabelControl();
			grpSelectProductGroup = new GroupControl();
			pbHelpGroup = new PictureBox();
			lstFiltered = new ListBoxOutputControl();
			pbHelpOrganizer = new PictureBox();
			pbProduct = new PictureBox();
			((ISupportInitialize)txteProductName.Properties).BeginInit();
			((ISupportInitialize)txteFilter.Properties).BeginInit();
			((ISupportInitialize)grpSelectProductGroup).BeginInit();
			grpSelectProductGroup.SuspendLayout();
			((ISupportInitialize)pbHelpGroup).BeginInit();
			((ISupportInitialize)lstFiltered).BeginInit();
			((ISupportInitialize)pbHelpOrganizer).BeginInit();
			((ISupportInitialize)pbProduct).BeginInit();
			SuspendLayout();
			// 
			// sBtnDone
			// 
			sBtnDone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			sBtnDone.Location = new Point(300, 81);
			sBtnDone.Name = "sBtnDone";
			sBtnDone.Size = new Size(101, 23);
			sBtnDone.TabIndex = 2;
			sBtnDone.Text = "Done";
			sBtnDone.Click += new EventHandler(sBtnDone_Click);
			// 
			// sBtnCancel
			// 
			sBtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			sBtnCancel.Location = new Point(299, 110);
			sBtnCancel.Name = "sBtnCancel";
			sBtnCancel.Size = new Size(102, 23);
			sBtnCancel.TabIndex = 3;
			sBtnCancel.Text = "Cancel";
			sBtnCancel.Click += new EventHandler(sBtnCancel_Click);
			// 
			// sBtnOrganize
			// 
			sBtnOrganize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			sBtnOrganize.ImageLocation = ImageLocation.MiddleRight;
			sBtnOrganize.Location = new Point(300, 241);
			sBtnOrganize.Name = "sBtnOrganize";
			sBtnOrganize.Size = new Size(101, 23);
			sBtnOrganize.TabIndex = 4;
			sBtnOrganize.Text = "Organizer";
			sBtnOrganize.Click += new EventHandler(sBtnOrganize_Click);
			// 
			// lblProductName
			// 
			lblProductName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblProductName.Location = new Point(288, 12);
			lblProductName.Name = "lblProductName";
			lblProductName.Size = new Size(95, 13);
			lblProductName.TabIndex = 5;
			lblProductName.Text = "New Product Name:";
			// 
			// txteProductName
			// 
			txteProductName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txteProductName.Location = new Point(268, 32);
			txteProductName.Name = "txteProductName";
			txteProductName.OldEditValue = null;
			txteProductName.Size = new Size(157, 20);
			txteProductName.TabIndex = 1;
			// 
			// txteFilter
			// 
			txteFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txteFilter.Location = new Point(35, 20);
			txteFilter.Name = "txteFilter";
			txteFilter.OldEditValue = null;
			txteFilter.Size = new Size(200, 20);
			txteFilter.TabIndex = 0;
			txteFilter.KeyDown += new KeyEventHandler(txteFilter_KeyDown);
			// 
			// lblFind
			// 
			lblFind.Location = new Point(5, 23);
			lblFind.Name = "lblFind";
			lblFind.Size = new Size(24, 13);
			lblFind.TabIndex = 9;
			lblFind.Text = "Find:";
			// 
			// grpSelectProductGroup
			// 
			grpSelectProductGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grpSelectProductGroup.Controls.Add(pbHelpGroup);
			grpSelectProductGroup.Controls.Add(lstFiltered);
			grpSelectProductGroup.Controls.Add(lblFind);
			grpSelectProductGroup.Controls.Add(txteFilter);
			grpSelectProductGroup.Location = new Point(12, 12);
			grpSelectProductGroup.Name = "grpSelectProductGroup";
			grpSelectProductGroup.Size = new Size(241, 269);
			grpSelectProductGroup.TabIndex = 0;
			grpSelectProductGroup.Text = "Select the group:";
			// 
			// pbHelpGroup
			// 
			pbHelpGroup.Location = new Point(107, 0);
			pbHelpGroup.Name = "pbHelpGroup";
			pbHelpGroup.Size = new Size(16, 16);
			pbHelpGroup.SizeMode = PictureBoxSizeMode.StretchImage;
			pbHelpGroup.TabIndex = 10;
			pbHelpGroup.TabStop = false;
			// 
			// lstFiltered
			// 
			lstFiltered.AllowMouseWheelScroll = false;
			lstFiltered.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstFiltered.HighlightedItemStyle = HighlightStyle.Skinned;
			lstFiltered.Location = new Point(5, 46);
			lstFiltered.Name = "lstFiltered";
			lstFiltered.Size = new Size(230, 218);
			lstFiltered.TabIndex = 1;
			lstFiltered.MouseDoubleClick += new MouseEventHandler(lstFiltered_MouseDoubleClick);
			lstFiltered.KeyDown += new KeyEventHandler(lstFiltered_KeyDown);
			// 
			// pbHelpOrganizer
			// 
			pbHelpOrganizer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pbHelpOrganizer.Location = new Point(399, 230);
			pbHelpOrganizer.Name = "pbHelpOrganizer";
			pbHelpOrganizer.Size = new Size(16, 16);
			pbHelpOrganizer.SizeMode = PictureBoxSizeMode.StretchImage;
			pbHelpOrganizer.TabIndex = 6;
			pbHelpOrganizer.TabStop = false;
			// 
			// pbProduct
			// 
			pbProduct.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pbProduct.Location = new Point(268, 11);
			pbProduct.Name = "pbProduct";
			pbProduct.Size = new Size(16, 16);
			pbProduct.SizeMode = PictureBoxSizeMode.StretchImage;
			pbProduct.TabIndex = 11;
			pbProduct.TabStop = false;
			// 
			// FmNewProduct
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(438, 294);
			Controls.Add(pbProduct);
			Controls.Add(pbHelpOrganizer);
			Controls.Add(grpSelectProductGroup);
			Controls.Add(txteProductName);
			Controls.Add(lblProductName);
			Controls.Add(sBtnOrganize);
			Controls.Add(sBtnCancel);
			Controls.Add(sBtnDone);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(429, 309);
			Name = "FmNewProduct";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Select Department for new item(s)";
			Load += new EventHandler(FmNewProduct_Load);
			FormClosing += new FormClosingEventHandler(FmNewProduct_FormClosing);
			((ISupportInitialize)txteProductName.Properties).EndInit();
			((ISupportInitialize)txteFilter.Properties).EndInit();
			((ISupportInitialize)grpSelectProductGroup).EndInit();
			grpSelectProductGroup.ResumeLayout(false);
			grpSelectProductGroup.PerformLayout();
			((ISupportInitialize)pbHelpGroup).EndInit();
			((ISupportInitialize)lstFiltered).EndInit();
			((ISupportInitialize)pbHelpOrganizer).EndInit();
			((ISupportInitialize)pbProduct).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
