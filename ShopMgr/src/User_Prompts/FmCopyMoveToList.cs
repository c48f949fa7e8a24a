/*
 * Shows a small dialog where the user picks a target shopping list to copy or move items to. The
 * caller sets MoveOrCopy, CurrentListID, ShoppingListID, OnlyShowTrips and ImmediatePopup before
 * the form loads, because Load and the first Activated read them. Load sets up the labels, the
 * image and the preselected list. Closing the list popup writes the chosen ID back into
 * ShoppingListID and rechecks the buttons. The caller then reads DialogResult (OK, Yes or Cancel)
 * and ShoppingListID.
 */
namespace ShopMgr.User_Prompts {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using ShopMgr;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using CustomXtraEditor;

    public class FmCopyMoveToList : ShopMgrBaseClassXtraForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All three buttons get DialogResult.Cancel here, but the click handlers
        /// set the real result before closing.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmCopyMoveToList));
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblShoppingList = new DevExpress.XtraEditors.LabelControl();
            this.sBtnChangeAndView = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnChange = new DevExpress.XtraEditors.SimpleButton();
            this.cstmPupeList = new CustomXtraEditor.CustomListPopUpEditor();
            this.picChangeListAction = new System.Windows.Forms.PictureBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cstmPupeList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeListAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(243, 60);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 34);
            this.sBtnCancel.TabIndex = 2;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // lblShoppingList
            // 
            this.lblShoppingList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblShoppingList.Location = new System.Drawing.Point(7, 5);
            this.lblShoppingList.Name = "lblShoppingList";
            this.lblShoppingList.Size = new System.Drawing.Size(16, 13);
            this.lblShoppingList.TabIndex = 4;
            this.lblShoppingList.Text = "List";
            // 
            // sBtnChangeAndView
            // 
            this.sBtnChangeAndView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnChangeAndView.Appearance.Options.UseTextOptions = true;
            this.sBtnChangeAndView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sBtnChangeAndView.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnChangeAndView.Enabled = false;
            this.sBtnChangeAndView.Location = new System.Drawing.Point(115, 60);
            this.sBtnChangeAndView.Name = "sBtnChangeAndView";
            this.sBtnChangeAndView.Size = new System.Drawing.Size(122, 34);
            this.sBtnChangeAndView.TabIndex = 1;
            this.sBtnChangeAndView.Text = "Done. View selected List";
            this.sBtnChangeAndView.Click += new System.EventHandler(this.sBtnChangeAndView_Click);
            // 
            // sBtnChange
            // 
            this.sBtnChange.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnChange.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnChange.Location = new System.Drawing.Point(34, 60);
            this.sBtnChange.Name = "sBtnChange";
            this.sBtnChange.Size = new System.Drawing.Size(75, 34);
            this.sBtnChange.TabIndex = 0;
            this.sBtnChange.Text = "Done";
            this.sBtnChange.Click += new System.EventHandler(this.sBtnChange_Click);
            // 
            // cstmPupeList
            // 
            this.cstmPupeList.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cstmPupeList.Location = new System.Drawing.Point(7, 24);
            this.cstmPupeList.Name = "cstmPupeList";
            this.cstmPupeList.OldEditValue = null;
            this.cstmPupeList.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cstmPupeList.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cstmPupeList.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.cstmPupeList.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this.cstmPupeList.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.cstmPupeList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cstmPupeList.Properties.InCellEditorControl = null;
            this.cstmPupeList.Properties.RepositoryEditorType = CustomXtraEditor.RepositoryItemCustomPopUpEdit.EDITOR_TYPE.STAND_ALONE;
            this.cstmPupeList.Properties.ShowPopupCloseButton = false;
            this.cstmPupeList.Properties.UsePopupControlMinSize = true;
            this.cstmPupeList.Size = new System.Drawing.Size(194, 20);
            this.cstmPupeList.TabIndex = 3;
            // 
            // picChangeListAction
            // 
            this.picChangeListAction.Location = new System.Drawing.Point(212, 5);
            this.picChangeListAction.Name = "picChangeListAction";
            this.picChangeListAction.Size = new System.Drawing.Size(32, 32);
            this.picChangeListAction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picChangeListAction.TabIndex = 10;
            this.picChangeListAction.TabStop = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(96, 96);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // FmCopyMoveToList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(325, 115);
            this.Controls.Add(this.picChangeListAction);
            this.Controls.Add(this.sBtnChange);
            this.Controls.Add(this.sBtnChangeAndView);
            this.Controls.Add(this.cstmPupeList);
            this.Controls.Add(this.lblShoppingList);
            this.Controls.Add(this.sBtnCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(365, 214);
            this.MinimizeBox = false;
            this.Name = "FmCopyMoveToList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Shopping List";
            this.Load += new System.EventHandler(this.FmChangeList_Load);
            this.Activated += new System.EventHandler(this.FmChangeList_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.cstmPupeList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picChangeListAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Read only in Load: when true, the list picker is filtered with
        /// AddFilter_RemoveAllExceptParentID(new List&lt;int&gt;{2}, -1) before a selection is
        /// made.
        /// </summary>
        public bool OnlyShowTrips {
            get { return mOnlyShowTrips; }
            set { mOnlyShowTrips = value; }
        }
        private bool mOnlyShowTrips;

        public bool ImmediatePopup {
            get { return mImmediatePopup; }
            set { mImmediatePopup = value; }
        }
        /// <summary>
        /// Used once: the first Activated opens the popup and clears this, so reactivating the form
        /// later does not reopen it.
        /// </summary>
        private bool mImmediatePopup;

        public enum MoveOrCopyEnum {
            MOVE,
            COPY
        }

        public MoveOrCopyEnum MoveOrCopy {
            get { return mMoveOrCopy; }
            set { mMoveOrCopy = value; }
        }
        /// <summary>
        /// Decides the button and label wording, which image is shown, and which enabling rule
        /// EnableDisable_CopyViewButton applies.
        /// </summary>
        private MoveOrCopyEnum mMoveOrCopy;

        public int CurrentListID {
            get { return mCurrentListID; }
            set { mCurrentListID = value; }
        }
        /// <summary>
        /// -1 means no current list; only the MOVE rule compares against it.
        /// </summary>
        private int mCurrentListID = -1;

        public int ShoppingListID {
            get { return mShoppingListID; }
            set { mShoppingListID = value; }
        }
        /// <summary>
        /// Both input and output: Load preselects it in the picker, and each popup close overwrites
        /// it with the picker's selection; -1 means nothing selected.
        /// </summary>
        private int mShoppingListID = -1;



        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.LabelControl lblShoppingList;
        private CustomXtraEditor.CustomListPopUpEditor cstmPupeList;
        private DevExpress.XtraEditors.SimpleButton sBtnChangeAndView;
        private DevExpress.XtraEditors.SimpleButton sBtnChange;
        private System.Windows.Forms.PictureBox picChangeListAction;
        private DevExpress.Utils.ImageCollection imageCollection1;




        public FmCopyMoveToList() {
            InitializeComponent();
            // Hooked after InitializeComponent so that cstmPupeList already exists.
            cstmPupeList.Properties.Closed += new ClosedEventHandler(cstmPupeList_Closed);
            cstmPupeList.Properties.MultiClickPrevRef = mMultiClickPrevErrors;
        }

        private void FmChangeList_Load(object sender, System.EventArgs e) {

            if (mOnlyShowTrips) {
                cstmPupeList.Properties.BindingSource.Filter.AddFilter_RemoveAllExceptParentID(new List<int>() { 2 }, -1);
            }

            // Order matters: index 0 must be the copy image and index 1 the move image for the
            // lookups below.
            imageCollection1.AddImage(ImagesShopMgr.CopyItems_ToList);
            imageCollection1.AddImage(ImagesShopMgr.MoveItems_ToListLarge);

            if (mMoveOrCopy == MoveOrCopyEnum.COPY) {
                sBtnChange.Text = "Copy";
                lblShoppingList.Text = "Copy to:";
                picChangeListAction.Image = imageCollection1.Images[0];
            } else { //move items
                sBtnChange.Text = "Move";
                lblShoppingList.Text = "Move to:";
                picChangeListAction.Image = imageCollection1.Images[1];
            }

            // Preselect before evaluating the buttons so that their text can use the selected
            // list's name.
            cstmPupeList.Properties.BindingSource.SelectedObjectID = mShoppingListID;

            EnableDisable_CopyViewButton();
        }

        private void FmChangeList_Activated(object sender, System.EventArgs e) {
            if (mImmediatePopup) {
                cstmPupeList.ShowPopup();    //show the popup for initial selection of list!
                mImmediatePopup = false;     //only the first time!
            }
        }

        private void cstmPupeList_Closed(object sender, ClosedEventArgs e) {
            mShoppingListID = cstmPupeList.Properties.BindingSource.SelectedObjectID;
            EnableDisable_CopyViewButton();
        }

        private void EnableDisable_CopyViewButton() {
            // Copy may target any selected list, even the current one; move needs a different
            // list. With CurrentListID 5 and selection 5, COPY enables both buttons while MOVE
            // disables them; a selection of -1 disables them in either mode.
            if (mMoveOrCopy == MoveOrCopyEnum.COPY && mShoppingListID != -1) {
                sBtnChange.Enabled = true;
                sBtnChangeAndView.Enabled = true;
            } else if (mMoveOrCopy == MoveOrCopyEnum.MOVE && mShoppingListID != mCurrentListID && mShoppingListID != -1) {
                sBtnChange.Enabled = true;
                sBtnChangeAndView.Enabled = true;
            } else {
                sBtnChange.Enabled = false;
                sBtnChangeAndView.Enabled = false;
            }

            if (mShoppingListID != -1) {
                string newBtnText = string.Empty;
                // If the binding source has no selected object, the text shows empty quotes, e.g.
                // Copy and open "".
                if (cstmPupeList.Properties.BindingSource.SelectedObject != null) {
                    newBtnText = cstmPupeList.Properties.BindingSource.SelectedObject.RawDisplayText;
                }

                if (mMoveOrCopy == MoveOrCopyEnum.COPY) {
                    sBtnChangeAndView.Text = "Copy and open \"" + newBtnText + "\"";
                } else { //move
                    sBtnChangeAndView.Text = "Move and open \"" + newBtnText + "\"";
                }
            } else {
                // With no selection, generic wording is used; the buttons are already disabled
                // above.
                if (mMoveOrCopy == MoveOrCopyEnum.COPY) {
                    sBtnChangeAndView.Text = "Copy and open List";
                } else { //move
                    sBtnChangeAndView.Text = "Move and open List";
                }
            }
        }

        private void sBtnChange_Click(object sender, System.EventArgs e) {
            // OK means apply without opening the target list.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click(object sender, System.EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void sBtnChangeAndView_Click(object sender, System.EventArgs e) {
            // Yes tells the caller to apply and then open the selected list.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}
