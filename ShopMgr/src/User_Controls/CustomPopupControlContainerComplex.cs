/*
 * Extends a simple popup list container with Select, Edit, Delete, New and Cancel buttons beside
 * the filtered list, plus a hidden deleted-items editor. On each popup it subscribes once to the
 * binding source's selection-change event, clears the filter and seeds it from a one-shot initial
 * text or from the first key typed. Each selection change shows or hides Select, Edit and Delete
 * based on the selected object's ID, unless a derived class has cleared the matching CanChange
 * flag. Edit and Delete pass the work to outside handlers through events, while Select and a
 * double-click both go to Process_SelectionMade.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms; 
using Microsoft.Win32; 
using System.ComponentModel; 
using System.Drawing; 
using System.Drawing.Printing; 

namespace ShopMgr.User_Controls
{
    public class CustomPopupControlContainerComplex : CustomPopupControlContainerSimple
    {
        #region "Properties/Events"  /*****************************************/
        #region "Properties/Methods" 
        /// <summary>
        /// One-shot filter seed: the next popup copies it into the filter box and then resets it to
        /// empty.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CustomInitialFilterText
        {
            get
            {
                return mCustomInitialFilterText;
            }
            set
            {
                mCustomInitialFilterText = value;
            }
        }

        #endregion

        #region "Events"

        // Event -> EditSelectedItem
        public event EventHandler EditSelectedItem;

        // Event -> DeleteSelectedItem
        public event EventHandler DeleteSelectedItem;
        #endregion
        #endregion

        #region "Constructor"
        public CustomPopupControlContainerComplex()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // Error
                Log.LogException(ex);
            }
        }
        #endregion

        #region "Declarations"
        /// <summary>
        /// When not null it must hold a boxed char, because it is cast to char when the popup
        /// opens; it is cleared after one use.
        /// </summary>
        public object FirstKeyPressed;
        /// <summary>
        /// Cleared while the popup seeds the filter text and set back to true before focus moves to
        /// the filter box.
        /// </summary>
        protected bool mAllowTextChangedFire = true;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Becomes true after the first popup and stays true, so the selection-change handler is
        /// added only once.
        /// </summary>
        private bool mFirstTimePopup;
        private string mCustomInitialFilterText = string.Empty;
        /// <summary>
        /// Derived classes can clear these flags to fix a button's state; the Check_EnableDisable_*
        /// methods then leave that button as it is.
        /// </summary>
        protected bool CanChangeBtnSelectState = true;
        protected bool CanChangeBtnEditState = true;
        protected bool CanChangeBtnDeleteState = true;
        protected bool CanChangeBtnNewState = true;
        protected DevExpress.XtraEditors.SimpleButton sBtnNew;
        protected DevExpress.XtraEditors.SimpleButton sBtnDelete;
        protected DevExpress.XtraEditors.SimpleButton sBtnEdit;
        protected DevExpress.XtraEditors.SimpleButton sBtnCancel;
        protected DevExpress.XtraEditors.SimpleButton sBtnSelect;
        protected DevExpress.XtraEditors.ButtonEdit sBtneDeletedItems;
        private DevExpress.Utils.ImageCollection imageCollection1;
        #endregion

        #region "Methods"
        #region "Methods - Form Mgmt"
        /// <summary>
        /// The order of images in imageCollection1 sets each button's ImageIndex: 0 Select, 1 Edit,
        /// 2 New, 3 Delete. txteFilter, lstFiltered and pnlCtrl are inherited, and this method only
        /// reconfigures them inside the BeginInit/EndInit pair.
        /// </summary>
        protected void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPopupControlContainerComplex));
            this.sBtnNew = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.sBtneDeletedItems = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sBtneDeletedItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrl)).BeginInit();
            this.pnlCtrl.SuspendLayout();
            // 
            // pnlCtrl
            // 
            this.pnlCtrl.Controls.Add(this.sBtnNew);
            this.pnlCtrl.Controls.Add(this.sBtnDelete);
            this.pnlCtrl.Controls.Add(this.sBtnEdit);
            this.pnlCtrl.Controls.Add(this.sBtnCancel);
            this.pnlCtrl.Controls.Add(this.sBtnSelect);
            this.pnlCtrl.Controls.Add(this.sBtneDeletedItems);
            // 
            // imageCollection1
            // 
            this.imageCollection1.AddImage(ImagesShopMgr.PurchasedChecked);
            this.imageCollection1.AddImage(ImagesShopMgr.Edit);
            this.imageCollection1.AddImage(ImagesShopMgr.NewDataItem);
            this.imageCollection1.AddImage(ImagesShopMgr.Delete_Small);
            // 
            // btnNew
            // 
            this.sBtnNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnNew.Location = new System.Drawing.Point(250, 86);
            this.sBtnNew.Name = "btnNew";
            this.sBtnNew.ImageIndex = 2;
            this.sBtnNew.ImageList = this.imageCollection1;
            this.sBtnNew.Size = new System.Drawing.Size(75, 23);
            this.sBtnNew.TabIndex = 6;
            this.sBtnNew.Text = "New";
            this.sBtnNew.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.sBtnNew.Click += new System.EventHandler(sBtnNew_Click);
            // 
            // sBtnDelete
            // 
            this.sBtnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnDelete.Location = new System.Drawing.Point(250, 126);
            this.sBtnDelete.Name = "btnDelete";
            this.sBtnDelete.ImageIndex = 3;
            this.sBtnDelete.ImageList = this.imageCollection1;
            this.sBtnDelete.Size = new System.Drawing.Size(75, 23);
            this.sBtnDelete.TabIndex = 5;
            this.sBtnDelete.Text = "Delete";
            this.sBtnDelete.Click += new System.EventHandler(sBtnDelete_Click);
            // 
            // txteFilter
            // 
            this.txteFilter.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txteFilter.Location = new System.Drawing.Point(33, 3);
            this.txteFilter.Name = "txteFilter";
            this.txteFilter.OldEditValue = null;
            this.txteFilter.Size = new System.Drawing.Size(296, 20);
            this.txteFilter.TabIndex = 4;
            this.txteFilter.EditValueChanged += new System.EventHandler(txteFilter_EditValueChanged);
            // 
            // sBtneDeletedItems
            // 
            this.sBtneDeletedItems.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtneDeletedItems.EditValue = "deleted items";
            this.sBtneDeletedItems.Location = new System.Drawing.Point(250, 216);
            this.sBtneDeletedItems.Name = "sBtneDeletedItems";
            this.sBtneDeletedItems.OldEditValue = "deleted items";
            this.sBtneDeletedItems.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sBtneDeletedItems.Properties.Appearance.Options.UseBackColor = true;
            this.sBtneDeletedItems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sBtneDeletedItems.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sBtneDeletedItems.Properties.UseParentBackground = true;
            this.sBtneDeletedItems.Size = new System.Drawing.Size(90, 20);
            this.sBtneDeletedItems.TabIndex = 9;
            this.sBtneDeletedItems.Properties.Appearance.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.sBtneDeletedItems.Visible = false;
            // 
            // btnEdit
            // 
            this.sBtnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnEdit.Location = new System.Drawing.Point(250, 56);
            this.sBtnEdit.Name = "btnEdit";
            this.sBtnEdit.ImageIndex = 1;
            this.sBtnEdit.ImageList = this.imageCollection1;
            this.sBtnEdit.Size = new System.Drawing.Size(75, 23);
            this.sBtnEdit.TabIndex = 3;
            this.sBtnEdit.Text = "Edit";
            this.sBtnEdit.Click += new System.EventHandler(sBtnEdit_Click);
            // 
            // btnCancel
            // 
            this.sBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnCancel.Location = new System.Drawing.Point(250, 165);
            this.sBtnCancel.Name = "btnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 2;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(sBtnCancel_Click);
            // 
            // btnSelect
            // 
            this.sBtnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.sBtnSelect.Location = new System.Drawing.Point(250, 27);
            this.sBtnSelect.Name = "btnSelect";
            this.sBtnSelect.ImageIndex = 0;
            this.sBtnSelect.ImageList = this.imageCollection1;
            this.sBtnSelect.Size = new System.Drawing.Size(75, 23);
            this.sBtnSelect.TabIndex = 1;
            this.sBtnSelect.Text = "Select";
            this.sBtnSelect.Click += new System.EventHandler(sBtnSelect_Click);
            // 
            // lstFiltered
            // 
            this.lstFiltered.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFiltered.HotTrackItems = false;
            this.lstFiltered.Location = new System.Drawing.Point(3, 29);
            this.lstFiltered.Name = "listFiltered";
            this.lstFiltered.Size = new System.Drawing.Size(239, 207);
            this.lstFiltered.TabIndex = 0;
            this.lstFiltered.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstFiltered.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.lstFiltered.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(lstFiltered_MouseDoubleClick);
            // 
            // CustomPopupControlContainerComplex
            // 
            this.Size = new System.Drawing.Size(346, 239);
            ((System.ComponentModel.ISupportInitialize)(this.sBtneDeletedItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrl)).EndInit();
            this.pnlCtrl.ResumeLayout(false);
            this.ResumeLayout();

        }

        /// <summary>
        /// Relabels the New button with the typed text. For example, typing "bo" gives the label
        /// and tooltip "(New) bo", and clearing the box restores "New".
        /// </summary>
        private void txteFilter_EditValueChanged(object sender, System.EventArgs e)
        {
            // Where edit text is blank then set new button to new
            if (txteFilter.Text == string.Empty)
            {
                this.sBtnNew.Text = "New";
                this.sBtnNew.ToolTip = string.Empty;
            }
            else
            {
                // Where user has started typing - allow user to create "New" item on user click
                this.sBtnNew.Text = "(New) " + this.txteFilter.Text;
                this.sBtnNew.ToolTip = "(New) " + this.txteFilter.Text;
            }
        }

        private void BindingSource_SelectedObjectChanged(object sender, EventArgs e)
        {
            Process_EnableDisable_Buttons();
        }
        /// <summary>
        /// Visible and Enabled always change together, so a hidden button can't still be active.
        /// </summary>
        private void Check_EnableDisable_Select(bool pEnableVisible)
        {
            if (CanChangeBtnSelectState)
            {
                this.sBtnSelect.Visible = pEnableVisible;
                this.sBtnSelect.Enabled = pEnableVisible;
            }
        }
        private void Check_EnableDisable_Edit(bool pEnableVisible)
        {
            if (CanChangeBtnEditState)
            {
                this.sBtnEdit.Visible = pEnableVisible;
                this.sBtnEdit.Enabled = pEnableVisible;
            }
        }
        private void Check_EnableDisable_Delete(bool pEnableVisible)
        {
            if (CanChangeBtnDeleteState)
            {
                this.sBtnDelete.Visible = pEnableVisible;
                this.sBtnDelete.Enabled = pEnableVisible;

            }
        }
        private void Check_EnableDisable_New(bool pEnableVisible)
        {
            if (CanChangeBtnNewState)
            {
                this.sBtnNew.Visible = pEnableVisible;
                this.sBtnNew.Enabled = pEnableVisible;
            }
        }
        /// <summary>
        /// Sets the buttons from the selected ID. For -1, Select shows only when the selected
        /// object's table type is BINDINGSOURCE. For 0 or 1, only Select shows. Any other ID, for
        /// example 42, shows all three. With no binding source, the error is logged and all three
        /// are hidden. The New button is never changed here.
        /// </summary>
        protected virtual void Process_EnableDisable_Buttons()
        {
            try
            {
                // Enable / Disable
                if (BindingSource == null)
                {
                    Log.LogError("Error! Binding Source not assigned yet in '" + this.Name + "'!");

                    Check_EnableDisable_Select(false);
                    Check_EnableDisable_Edit(false);
                    Check_EnableDisable_Delete(false);
                }
                else
                {
                    // can do on new items and on existing items
                    // Check if -1 then
                    // is NEW
                    if (BindingSource.SelectedObjectID == -1)
                    {
                        if (BindingSource.SelectedObject != null &&
                            BindingSource.SelectedObject.TableType == Global.TableType.BINDINGSOURCE)
                        {
                            Check_EnableDisable_Select(true);
                            Check_EnableDisable_Edit(false);
                            Check_EnableDisable_Delete(false);
                        }
                        else
                        {
                            Check_EnableDisable_Select(false);
                            Check_EnableDisable_Edit(false);
                            Check_EnableDisable_Delete(false);
                        }
                    }
                        // 0 or 1 is None or "<New>"
                    else if (BindingSource.SelectedObjectID == 0 ||
                          BindingSource.SelectedObjectID == 1)
                    {
                        Check_EnableDisable_Select(true);
                        Check_EnableDisable_Edit(false);
                        Check_EnableDisable_Delete(false);
                    }
                    else
                    {
                        Check_EnableDisable_Select(true);
                        Check_EnableDisable_Edit(true);
                        Check_EnableDisable_Delete(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #endregion

        #region "Methods - Workers"
        /// <summary>
        /// Overridden with an empty body, so a single click does nothing more here; a selection
        /// needs a double-click or the Select button.
        /// </summary>
        protected override void lstFiltered_MouseClick(object sender, MouseEventArgs e) 
        {

        }
        /// <summary>
        /// Clears the filter before seeding it, then resets mSelectionMade so a selection from an
        /// earlier popup doesn't carry over.
        /// </summary>
        protected override void CustomPopUpContainer_Popup(object sender, EventArgs e)
        {
            try
            {
                // Subscribe personaly as data here is specific
                Subscribe_ToListBox_Results_BindingSource();

                txteFilter.Text = string.Empty;
                Check_CustomInitialText_FirstKeyPressed();

                mSelectionMade = false;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        /// <summary>
        /// If both a custom text and a first key exist, the key replaces the custom text. For
        /// example, with FirstKeyPressed 'A' the filter becomes "a" with the caret after it at
        /// position 1, so the next keystroke is appended. Without a key, the list selection is
        /// matched to the filter text and the whole text is selected, so typing replaces it.
        /// </summary>
        protected void Check_CustomInitialText_FirstKeyPressed()
        {
            try
            {
                // Ensure not firing "EditValueChanged" event - even if Text not changed
                mAllowTextChangedFire = false;

                if (mCustomInitialFilterText != string.Empty)
                {
                    txteFilter.Text = mCustomInitialFilterText;
                    mCustomInitialFilterText = string.Empty;
                }

                // Check if first key passed in from user
                if (FirstKeyPressed != null)
                {
                    txteFilter.Text = ((char)FirstKeyPressed).ToString().ToLower();
                    mAllowTextChangedFire = true;

                    txteFilter.Focus();

                    txteFilter.SelectionStart = 1;
                    txteFilter.SelectionLength = 0;

                    // RESET FirstKeyPressed ready for next time
                    FirstKeyPressed = null;
                }
                else
                {
                    mAllowTextChangedFire = true;

                    lstFiltered.SelectedItem = txteFilter.Text;

                    txteFilter.Focus();
                    txteFilter.SelectAll();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        /// <summary>
        /// The flag is set even when BindingSource is null, so a source assigned after the first
        /// popup is not subscribed by this method.
        /// </summary>
        protected void Subscribe_ToListBox_Results_BindingSource()
        {
            if (!mFirstTimePopup)
            {
                mFirstTimePopup = true;

                if (BindingSource != null)
                {
                    BindingSource.SelectedObjectChanged += BindingSource_SelectedObjectChanged;
                }
            }                
        }

        #endregion

        #region "Methods - Control/Click Events"
        private void lstFiltered_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double Mouse Click
            Process_SelectionMade();
        }
        private void sBtnSelect_Click(object sender, EventArgs e)
        {
            // Button Press
            Process_SelectionMade();
        }
        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            // Button Press
            HidePopup();
        }
        /// <summary>
        /// Nothing happens unless a handler is attached. KeepPopUpOpen stays true only while the
        /// handler runs, so the popup stays open during the edit, and focus then returns to Select.
        /// </summary>
        private void sBtnEdit_Click(object sender, EventArgs e)
        {
            // Button Press
            if (EditSelectedItem != null)
            {
                //Keep Popup Open
                KeepPopUpOpen = true;
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_EditSelectedItem'");
                EditSelectedItem(this, e);
                KeepPopUpOpen = false;

                sBtnSelect.Focus();
            }	
        }
        /// <summary>
        /// Works like Edit, but focus returns to the list, since the deleted item is no longer
        /// there to select.
        /// </summary>
        private void sBtnDelete_Click(object sender, EventArgs e)
        {
            // Button Press
            if (DeleteSelectedItem != null)
            {
                //Keep Popup Open
                KeepPopUpOpen = true;
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_DeleteSelectedItem'");
                DeleteSelectedItem(this, e);
                KeepPopUpOpen = false;

                lstFiltered.Focus();
            }
        }
        /// <summary>
        /// Check_CreateNew_Event comes from the base class; focus moves to Select only when it
        /// reports that a new item was created.
        /// </summary>
        private void sBtnNew_Click(object sender, EventArgs e)
        {
            // Button Press
            if (Check_CreateNew_Event())
            {
                sBtnSelect.Focus();
            }


        }

        #endregion

        #endregion
    }
}
