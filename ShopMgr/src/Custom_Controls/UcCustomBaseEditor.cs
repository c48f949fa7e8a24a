/*
 * Provides a filter-and-pick control: a filter text box, a filtered list, and Select, Cancel,
 * Edit, Delete and New buttons around a CbsBase binding source. Hosts supply behavior through
 * events; the create, edit, delete, filter-changed and button-state events are stored under static
 * keys in one EventHandlerList, while SelectionMade and the two showing-window events are plain
 * events. When an Edit, Delete or New handler is attached, the click raises BeforeShowingWindow,
 * runs that handler, raises AfterShowingWindow and then moves focus. Select, Enter, double-click,
 * or a single click in the simple layout all go through Process_SelectionMade, which may first ask
 * the host to create an item. A change of the binding source's selected object re-runs the
 * button-state rules, so BindingSource must be assigned before the list is used.
 */
namespace ShopMgr.Custom_Controls {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Collections.Generic;
    using ShopMgr;
    using ShopMgr.Custom_Binding_Source;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// Subclasses can override the button-state checks, the three link click handlers and
    /// Process_SelectionMade, and most child controls are public fields so hosts can reach them
    /// directly.
    /// </summary>
    public class UcCustomBaseEditor : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// COMPLEX shows the button column beside a narrower list; SIMPLE hides every button and
        /// widens the list, and a single click on the list then selects.
        /// </summary>
        public enum ControlsState { COMPLEX, SIMPLE }


        private CbsBase mBindingSource;
        /// <summary>
        /// Only SynchronizeDBtoBindingSource uses this, so it must be set before that method is
        /// called; the control itself never assigns it.
        /// </summary>
        public Cbs_DBinterfaceBase DBinterface;
        /// <summary>
        /// Per-instance store for the five keyed events; each key maps to a combined delegate, and
        /// a lookup returns null when nothing is attached, which every caller tests before
        /// invoking.
        /// </summary>
        protected EventHandlerList listEventDelegates = new EventHandlerList();
        public bool AllowTextChangedFire = true;
        /// <summary>
        /// Filled only through Add_ItemEditedOrDeleted, which keeps the IDs unique; nothing in this
        /// class removes entries.
        /// </summary>
        private List<Int32> mItemsEditedOrDeletedIDs = new List<int>();
        public bool CanChangeBtnSelectState = true;
        public bool CanChangeBtnEditState = true;
        public bool CanChangeBtnDeleteState = true;
        public bool CanChangeBtnNewState = true;
        private ControlsState mDisplayState;
        private string mCustomInitialFilterText = String.Empty;



        /// <summary>
        /// Returns the live list, not a copy, so a caller that clears or changes it changes what
        /// the control has recorded.
        /// </summary>
        public List<Int32> ItemsEditedOrDeletedIDs { get { return mItemsEditedOrDeletedIDs; } }

        /// <summary>
        /// Needs BindingSource assigned. Because the ID is recorded first, it stays recorded even
        /// if Remove throws.
        /// </summary>
        public void DeleteItem(int idToDelete) {
            // The ID is recorded in the edited-or-deleted list before the record leaves the
            // binding source, so the deletion is tracked for synchronization.
            Add_ItemEditedOrDeleted(idToDelete);
            BindingSource.Remove(idToDelete);
            // Moving the selection forward and back leaves the index where it was, but it makes
            // the list raise its selection-change notifications, so anything tied to the selected
            // item is refreshed after the removal.
            lstFiltered.SelectedIndex++;
            lstFiltered.SelectedIndex--;
        }


        /// <summary>
        /// Hidden from the designer and not serialized, so the source has to be assigned in code at
        /// run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CbsBase BindingSource {
            get { return mBindingSource; }
            set {
                // Assigning the same source again returns here, so its SelectedObjectChanged
                // handler is not attached a second time.
                if (mBindingSource == value)
                    return;
                mBindingSource = value;
                if (mBindingSource != null) {
                    // From here on, every change of the source's selected object re-runs
                    // Process_EnableDisable_Buttons.
                    BindingSource.SelectedObjectChanged += new EventHandler(BindingSource_SelectedObjectChanged);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string CustomInitialFilterText { get { return mCustomInitialFilterText; } set { mCustomInitialFilterText = value; } }


        Color hotTextColor = Color.PaleTurquoise;

        /// <summary>
        /// Hidden from the designer, so the layout switch below runs only when code sets this
        /// property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlsState DisplayState {
            get { return mDisplayState; }
            set {
                // The field starts as COMPLEX, the enum's zero value, so setting COMPLEX first
                // does nothing and the designer layout stays as it is.
                if (mDisplayState == value)
                    return;
                mDisplayState = value;
                if (mDisplayState == ControlsState.SIMPLE) {
                    sBtnSelect.Visible = false;
                    sBtnCancel.Visible = false;
                    sBtnEdit.Visible = false;
                    sBtnDelete.Visible = false;
                    sBtnNew.Visible = false;
                    // The list spans the control with equal margins on both sides, for example 283
                    // - 2 * 2 = 279.
                    lstFiltered.Width = Width - lstFiltered.Left * 2;
                } else if (mDisplayState == ControlsState.COMPLEX) {
                    sBtnSelect.Visible = true;
                    sBtnCancel.Visible = true;
                    sBtnEdit.Visible = true;
                    sBtnDelete.Visible = true;
                    sBtnNew.Visible = true;
                    // The list stops 8 pixels short of the button column, for example 192 - 2 - 8
                    // = 182, which is the designer width.
                    lstFiltered.Width = sBtnSelect.Left - lstFiltered.Left - 8;
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the buttons, list and image collection exist
        /// before the run-time setup touches them; a failure in that setup is logged and the
        /// control is still constructed.
        /// </summary>
        public UcCustomBaseEditor() {
            InitializeComponent();
            try {
                // Fonts, texts and images from the application resources are applied only at run
                // time, not in the designer.
                if (!Global.DesignTime) {
                    // Wheel events are caught both on the control and on the list, so the list
                    // scrolls whether the pointer is over the list or over the control's own
                    // surface.
                    MouseWheel += new MouseEventHandler(Controls_MouseWheel);
                    lstFiltered.MouseWheel += new MouseEventHandler(Controls_MouseWheel);
                    // These replace the designer texts New, Delete and Edit; the filter handler
                    // later writes the same New text back.
                    sBtnNew.Text = "New ...";
                    sBtnDelete.Text = "Delete ...";
                    sBtnNew.Font = FontsAndColors.HotTextFont_Underlined;
                    sBtnDelete.Font = FontsAndColors.HotTextFont_Underlined;
                    sBtnEdit.Font = FontsAndColors.HotTextFont_Underlined;
                    sBtnEdit.Text = "Edit ...";

                    // AddImage appends after any images loaded from the resource stream, so the
                    // order of these calls decides which ImageIndex points at which picture.
                    imageCollection1.AddImage(ImagesShopMgr.PurchasedChecked);
                    imageCollection1.AddImage(ImagesShopMgr.Edit);
                    imageCollection1.AddImage(ImagesShopMgr.NewDataItem);
                    imageCollection1.AddImage(ImagesShopMgr.Delete_Small);
                    pbHelp.Image = ImagesShopMgr.Question_Mark;
                }
            } catch (Exception err) {
                Log.LogException(err);
            }
        }

        /// <summary>
        /// Only the five keyed handlers are copied, and they are combined with any handlers already
        /// on the target. SelectionMade and the showing-window events are not copied.
        /// </summary>
        public void AssignEvents(UcCustomBaseEditor pNewEventList) 
        {
            // Handlers are read from this control and added to pNewEventList, so the copy runs
            // from this instance to the argument, not the other way round.
            pNewEventList.listEventDelegates.AddHandler(filterTextEditorChanged, listEventDelegates[filterTextEditorChanged]);
            pNewEventList.listEventDelegates.AddHandler(createNewItem, listEventDelegates[createNewItem]);
            pNewEventList.listEventDelegates.AddHandler(editSelectedItem, listEventDelegates[editSelectedItem]);
            pNewEventList.listEventDelegates.AddHandler(deleteSelectedItem, listEventDelegates[deleteSelectedItem]);
            pNewEventList.listEventDelegates.AddHandler(enableDisableButtons, listEventDelegates[enableDisableButtons]);
        }


        private void Controls_MouseWheel(object sender, MouseEventArgs e) {
            // A return of -1 means the list should not scroll. The list's own wheel scrolling is
            // turned off in the designer, so the wheel is handled only here.
            Int32 topIndex = lstFiltered.Get_Scrolling_TopIndex(sender, e, lstFiltered.TopIndex, lstFiltered.ItemCount);
            if (topIndex != -1) {
                // Refresh repaints the list at once at the new top row.
                lstFiltered.TopIndex = topIndex;
                lstFiltered.Refresh();
            }
        }


        private void txteFilter_EditValueChanged(object sender, EventArgs e) {
            string NewText = "New ...";
            // The button text stays the same. Only the tooltip carries the filter text, for
            // example "(New) abc".
            if (txteFilter.Text == String.Empty) {
                sBtnNew.Text = NewText;
                sBtnNew.ToolTip = String.Empty;
                return;
            } 
            sBtnNew.Text = NewText;
            sBtnNew.ToolTip = "(New) " + txteFilter.Text;
        }

        /// <summary>
        /// Wired in the BindingSource setter, so it fires only for a source assigned through that
        /// property.
        /// </summary>
        private void BindingSource_SelectedObjectChanged(object sender, EventArgs e) {
            Process_EnableDisable_Buttons();
        }

        /// <summary>
        /// Each CanChange flag lets a host fix a button's state. When the flag is false, these
        /// calls leave the button untouched.
        /// </summary>
        public virtual void Check_EnableDisable_Select (bool pEnableVisible) {
            if (CanChangeBtnSelectState) {
                sBtnSelect.Visible = pEnableVisible;
                sBtnSelect.Enabled = pEnableVisible;
            }
        }
        public virtual void Check_EnableDisable_Edit (bool pEnableVisible) {
            if (CanChangeBtnEditState) {
                sBtnEdit.Visible = pEnableVisible;
                sBtnEdit.Enabled = pEnableVisible;
            }
        }
        public virtual void Check_EnableDisable_Delete (bool pEnableVisible) {
            if (CanChangeBtnDeleteState) {
                sBtnDelete.Visible = pEnableVisible;
                sBtnDelete.Enabled = pEnableVisible;
            }
        }
        /// <summary>
        /// The default rules in Process_EnableDisable_Buttons never call this one, so the New
        /// button keeps its state unless a host or subclass calls it.
        /// </summary>
        public virtual void Check_EnableDisable_New(bool pEnableVisible) {
            if (CanChangeBtnNewState) {
                sBtnNew.Visible = pEnableVisible;
                sBtnNew.Enabled = pEnableVisible;
            }
        }
        /// <summary>
        /// Runs on every selected-object change. Being virtual, a subclass can replace the whole
        /// rule set, including the SIMPLE early return.
        /// </summary>
        public virtual void Process_EnableDisable_Buttons() {
            // In the simple layout the buttons are hidden, so their state is left alone.
            if (mDisplayState == ControlsState.SIMPLE)
                return;
            // A host handler replaces the default rules below entirely.
            EventHandler enableDisableButtonsDelegate = (EventHandler)listEventDelegates[enableDisableButtons];
            if (enableDisableButtonsDelegate != null) {
                enableDisableButtonsDelegate(this, EventArgs.Empty);
            } else {
                // This requires BindingSource to be set. An ID of -1 allows only Select, and only
                // when the selected object is of table type BINDINGSOURCE.
                if (BindingSource.SelectedObjectID == -1) {
                    // Example: an ID of -1 with a BINDINGSOURCE entry selected shows only Select;
                    // -1 with no selected object hides Select, Edit and Delete.
                    if (BindingSource.SelectedObject != null && BindingSource.SelectedObject.TableType == Global.TableType.BINDINGSOURCE) {
                        Check_EnableDisable_Select(true);
                        Check_EnableDisable_Edit(false);
                        Check_EnableDisable_Delete(false);
                    } else {
                        Check_EnableDisable_Select(false);
                        Check_EnableDisable_Edit(false);
                        Check_EnableDisable_Delete(false);
                    }
                    return;
                }
                // Records with ID 0 or 1 can be selected but never edited or deleted.
                if (BindingSource.SelectedObjectID == 0 || BindingSource.SelectedObjectID == 1) {
                    Check_EnableDisable_Select(true);
                    Check_EnableDisable_Edit(false);
                    Check_EnableDisable_Delete(false);
                } else {
                    // Example: a selected ID of 5 shows and enables Select, Edit and Delete.
                    Check_EnableDisable_Select(true);
                    Check_EnableDisable_Edit(true);
                    Check_EnableDisable_Delete(true);
                }
            }
        }

        /// <summary>
        /// These static objects are only keys into each instance's own EventHandlerList.
        /// </summary>
        private static readonly object filterTextEditorChanged = new object();
        private static readonly object createNewItem = new object();
        private static readonly object editSelectedItem = new object();
        private static readonly object deleteSelectedItem = new object();
        private static readonly object enableDisableButtons = new object();

        /// <summary>
        /// Attaching any handler here switches off the built-in button rules, because
        /// Process_EnableDisable_Buttons falls back to them only when this key holds no delegate.
        /// </summary>
        public event EventHandler EnableDisableButtons {
            add { listEventDelegates.AddHandler(enableDisableButtons, value); }
            remove { listEventDelegates.RemoveHandler(enableDisableButtons, value); }
        }
        /// <summary>
        /// Handlers must match CreateNewEventHandler, because the stored delegate is cast to that
        /// type before it is invoked with a CreateNewEventArgs.
        /// </summary>
        public event CreateNewEventHandler CreateNewItem {
            add { listEventDelegates.AddHandler(createNewItem, value); }
            remove { listEventDelegates.RemoveHandler(createNewItem, value); }
        }
        public event EventHandler EditSelectedItem {
            add { listEventDelegates.AddHandler(editSelectedItem, value); }
            remove { listEventDelegates.RemoveHandler(editSelectedItem, value); }
        }
        public event EventHandler DeleteSelectedItem {
            add { listEventDelegates.AddHandler(deleteSelectedItem, value); }
            remove { listEventDelegates.RemoveHandler(deleteSelectedItem, value); }
        }
        public event EventHandler FilterTextEditorChanged {
            add { listEventDelegates.AddHandler(filterTextEditorChanged, value); }
            remove { listEventDelegates.RemoveHandler(filterTextEditorChanged, value); }
        }


        /// <summary>
        /// With pImmediate set, synchronization runs now. Otherwise only a reload is flagged for
        /// DBinterface to act on.
        /// </summary>
        public void SynchronizeDBtoBindingSource(bool pImmediate) {
            // Either branch needs DBinterface assigned.
            if (pImmediate)
                DBinterface.Perform_DBsynchronization();
            else
                DBinterface.ReloadBindingSource = true;
        }

        public void Add_ItemEditedOrDeleted (int pItemID) {
            // Each ID is kept at most once.
            if (!mItemsEditedOrDeletedIDs.Contains(pItemID))
                mItemsEditedOrDeletedIDs.Add(pItemID);
        }

        /// <summary>
        /// Raised just before a create, edit or delete handler runs, from the link clicks and from
        /// Process_SelectionMade alike, and only when such a handler is attached.
        /// </summary>
        public event EventHandler BeforeShowingWindow;

        public event EventHandler AfterShowingWindow;

        private void RaiseBeforeShowingWindow() {
            if (BeforeShowingWindow != null) BeforeShowingWindow(this, EventArgs.Empty);
        }

        private void RaiseAfterShowingWindow() {
            if (AfterShowingWindow != null) AfterShowingWindow(this, EventArgs.Empty);
        }


        /// <summary>
        /// Virtual so a subclass can change what New does; the base version does nothing at all
        /// when no CreateNewItem handler is attached.
        /// </summary>
        protected virtual void sBtnNew_Click(object sender, EventArgs e) {
            CreateNewEventHandler createNewDelegate = (CreateNewEventHandler)listEventDelegates[createNewItem];
            if (createNewDelegate != null) {
                // BeforeShowingWindow and AfterShowingWindow bracket the host's dialog. Nothing is
                // raised when no handler is attached.
                RaiseBeforeShowingWindow();
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_CreateNewItem'");
                CreateNewEventArgs createNewEventArgs = new CreateNewEventArgs();
                // The args are not inspected here. CancelLargerProcess matters only when New is
                // reached through Process_SelectionMade.
                createNewDelegate(this, createNewEventArgs);
                RaiseAfterShowingWindow();
                sBtnSelect.Focus();
            }
        }

        /// <summary>
        /// Unlike New, the click's own EventArgs are passed to the handler unchanged, and focus
        /// returns to the Select button afterwards.
        /// </summary>
        protected virtual void sBtnEdit_Click(object sender, EventArgs e) {
            EventHandler editSelectedDelegate = (EventHandler)listEventDelegates[editSelectedItem];
            if (editSelectedDelegate != null) {
                RaiseBeforeShowingWindow();
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_EditSelectedItem'");
                editSelectedDelegate(this, e);
                RaiseAfterShowingWindow();
                sBtnSelect.Focus();
            }
        }
        protected virtual void sBtnDelete_Click(object sender, EventArgs e) {
            EventHandler deleteSelectedDelegate = (EventHandler)listEventDelegates[deleteSelectedItem];
            if (deleteSelectedDelegate != null) {
                RaiseBeforeShowingWindow();
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_DeleteSelectedItem'");
                deleteSelectedDelegate(this, e);
                RaiseAfterShowingWindow();
                // After a delete, focus goes back to the list instead of the Select button.
                lstFiltered.Focus();
            }
        }


        /// <summary>
        /// Goes through the same path as Enter and double-click, so pressing Select with no entry
        /// or a BINDINGSOURCE entry selected starts creation instead.
        /// </summary>
        private void sBtnSelect_Click(object sender, EventArgs e) {
            Process_SelectionMade();
        }

        private void txteFilter_TextChanged(object sender, EventArgs e) {
            EventHandler textChangedDelegate = (EventHandler)listEventDelegates[filterTextEditorChanged];
            // Setting AllowTextChangedFire to false lets code change the filter text without
            // notifying handlers.
            if (AllowTextChangedFire && textChangedDelegate != null) {
                textChangedDelegate(this, e);
            }
        }

        /// <summary>
        /// Enter in the filter box confirms whatever the list currently has selected, without
        /// moving focus to the list.
        /// </summary>
        private void txteFilter_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                Process_SelectionMade();
            }
        }
        private void lstFiltered_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                Process_SelectionMade();
            }
        }
        private void lstFiltered_MouseClick(object sender, MouseEventArgs e) {
            // In the simple layout there is no Select button, so a single click makes the
            // selection.
            if (mDisplayState == ControlsState.SIMPLE) {
                Process_SelectionMade();
            }
        }
        /// <summary>
        /// Double-click selects in both layouts.
        /// </summary>
        private void lstFiltered_MouseDoubleClick(object sender, MouseEventArgs e) {
            Process_SelectionMade();
        }

        /// <summary>
        /// Needs mBindingSource assigned; if it is null, the resulting exception is caught and
        /// logged, and no event is raised.
        /// </summary>
        protected virtual void Process_SelectionMade() {
            try {
                // A missing selection, or a BINDINGSOURCE entry, is treated as a request to create
                // a new item first.
                if (mBindingSource.SelectedObject == null || mBindingSource.SelectedObject.TableType == Global.TableType.BINDINGSOURCE) {
                    CreateNewEventHandler createNewDelegate = (CreateNewEventHandler)listEventDelegates[createNewItem];
                    if (createNewDelegate != null) {
                        RaiseBeforeShowingWindow();
                        Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Properties_CreateNewItem'");
                        CreateNewEventArgs args = new CreateNewEventArgs();
                        createNewDelegate(this, args);
                        RaiseAfterShowingWindow();

                        // SelectionMade follows creation only if the handler did not set
                        // CancelLargerProcess. Without a create handler, nothing is raised.
                        if (!args.CancelLargerProcess && SelectionMade != null)
                            SelectionMade(this, EventArgs.Empty);
                    }
                } else if (SelectionMade != null)
                    SelectionMade(this, EventArgs.Empty);                
            } catch (Exception err){
                // Exceptions from host handlers are logged and not rethrown to the UI event.
                Log.LogException (err);
            }
        }
        /// <summary>
        /// Raised with EventArgs.Empty, so the chosen item is not carried in the args; it remains
        /// the binding source's selected object.
        /// </summary>
        public event EventHandler SelectionMade;


        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// imageCollection1 is created with components as its container, so disposing components
        /// also releases the image collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the designer layout: a 283 by 235 control with the list at x 2 and width 182 and
        /// the right-anchored button column at x 192, the numbers the DisplayState width formulas
        /// reproduce.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcCustomBaseEditor));
            this.sBtneDeletedItems = new DevExpress.XtraEditors.ButtonEdit();
            this.sBtnDelete = new DevExpress.XtraEditors.LabelControl();
            this.sBtnNew = new DevExpress.XtraEditors.LabelControl();
            this.sBtnEdit = new DevExpress.XtraEditors.LabelControl();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txteFilter = new ShopMgr.Custom_Binding_Source.TextEditInputControl();
            this.lstFiltered = new ShopMgr.Custom_Binding_Source.ListBoxOutputControl();
            this.lblFind = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pbHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.sBtneDeletedItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // sBtneDeletedItems
            // 
            this.sBtneDeletedItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtneDeletedItems.EditValue = "deleted items";
            this.sBtneDeletedItems.Location = new System.Drawing.Point(190, 122);
            this.sBtneDeletedItems.Name = "sBtneDeletedItems";
            this.sBtneDeletedItems.OldEditValue = "deleted items";
            this.sBtneDeletedItems.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sBtneDeletedItems.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sBtneDeletedItems.Size = new System.Drawing.Size(90, 20);
            this.sBtneDeletedItems.TabIndex = 4;
            this.sBtneDeletedItems.Visible = false;
            // 
            // sBtnDelete
            // 
            this.sBtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnDelete.AutoEllipsis = true;
            this.sBtnDelete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.sBtnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sBtnDelete.Location = new System.Drawing.Point(192, 210);
            this.sBtnDelete.Name = "sBtnDelete";
            this.sBtnDelete.Size = new System.Drawing.Size(75, 23);
            this.sBtnDelete.TabIndex = 7;
            this.sBtnDelete.Text = "Delete";
            this.sBtnDelete.Click += new System.EventHandler(this.sBtnDelete_Click);
            // 
            // sBtnNew
            // 
            this.sBtnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnNew.AutoEllipsis = true;
            this.sBtnNew.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.sBtnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sBtnNew.Location = new System.Drawing.Point(192, 152);
            this.sBtnNew.Name = "sBtnNew";
            this.sBtnNew.Size = new System.Drawing.Size(75, 23);
            this.sBtnNew.TabIndex = 5;
            this.sBtnNew.Text = "New";
            this.sBtnNew.Click += new System.EventHandler(this.sBtnNew_Click);
            // 
            // sBtnEdit
            // 
            this.sBtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnEdit.AutoEllipsis = true;
            this.sBtnEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.sBtnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sBtnEdit.Location = new System.Drawing.Point(192, 181);
            this.sBtnEdit.Name = "sBtnEdit";
            this.sBtnEdit.Size = new System.Drawing.Size(75, 23);
            this.sBtnEdit.TabIndex = 6;
            this.sBtnEdit.Text = "Edit";
            this.sBtnEdit.Click += new System.EventHandler(this.sBtnEdit_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(192, 55);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            // 
            // sBtnSelect
            // 
            this.sBtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnSelect.ImageIndex = 0;
            this.sBtnSelect.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sBtnSelect.Location = new System.Drawing.Point(192, 26);
            this.sBtnSelect.Name = "sBtnSelect";
            this.sBtnSelect.Size = new System.Drawing.Size(75, 23);
            this.sBtnSelect.TabIndex = 2;
            this.sBtnSelect.Text = "Select";
            this.sBtnSelect.Click += new System.EventHandler(this.sBtnSelect_Click);
            // 
            // txteFilter
            // 
            this.txteFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txteFilter.Location = new System.Drawing.Point(29, 3);
            this.txteFilter.Name = "txteFilter";
            this.txteFilter.OldEditValue = null;
            this.txteFilter.Size = new System.Drawing.Size(233, 20);
            this.txteFilter.TabIndex = 0;
            this.txteFilter.EditValueChanged += new System.EventHandler(this.txteFilter_EditValueChanged);
            this.txteFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txteFilter_KeyDown);
            this.txteFilter.TextChanged += new System.EventHandler(this.txteFilter_TextChanged);
            // 
            // lstFiltered
            // 
            this.lstFiltered.AllowMouseWheelScroll = false;
            this.lstFiltered.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFiltered.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
            this.lstFiltered.Location = new System.Drawing.Point(2, 26);
            this.lstFiltered.LookAndFeel.SkinName = "Blue";
            this.lstFiltered.Name = "lstFiltered";
            this.lstFiltered.Size = new System.Drawing.Size(182, 205);
            this.lstFiltered.TabIndex = 1;
            this.lstFiltered.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstFiltered_MouseDoubleClick);
            this.lstFiltered.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstFiltered_MouseClick);
            this.lstFiltered.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstFiltered_KeyDown);
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(3, 3);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(20, 13);
            this.lblFind.TabIndex = 22;
            this.lblFind.Text = "Find";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHelp.Location = new System.Drawing.Point(264, 4);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(16, 16);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelp.TabIndex = 23;
            this.pbHelp.TabStop = false;
            // 
            // UcCustomBaseEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.sBtneDeletedItems);
            this.Controls.Add(this.sBtnDelete);
            this.Controls.Add(this.sBtnNew);
            this.Controls.Add(this.sBtnEdit);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnSelect);
            this.Controls.Add(this.txteFilter);
            this.Controls.Add(this.lstFiltered);
            this.Controls.Add(this.lblFind);
            this.Name = "UcCustomBaseEditor";
            this.Size = new System.Drawing.Size(283, 235);
            ((System.ComponentModel.ISupportInitialize)(this.sBtneDeletedItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txteFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public DevExpress.XtraEditors.ButtonEdit sBtneDeletedItems;
        /// <summary>
        /// Delete, New and Edit are labels with a hand cursor and Click handlers, so they act as
        /// link-style buttons rather than push buttons.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl sBtnDelete;
        public DevExpress.XtraEditors.LabelControl sBtnNew;
        public DevExpress.XtraEditors.LabelControl sBtnEdit;
        public DevExpress.XtraEditors.SimpleButton sBtnCancel;
        public DevExpress.XtraEditors.SimpleButton sBtnSelect;
        public TextEditInputControl txteFilter;
        public ListBoxOutputControl lstFiltered;
        public DevExpress.XtraEditors.LabelControl lblFind;
        /// <summary>
        /// Holds the images from the resource stream plus the four the constructor appends at run
        /// time.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        internal PictureBox pbHelp;

        #endregion
    }

    /// <summary>
    /// A create-new handler sets CancelLargerProcess to stop the selection that triggered the
    /// creation from completing.
    /// </summary>
    public class CreateNewEventArgs: EventArgs {
        /// <summary>
        /// Defaults to false, so the selection goes ahead unless the handler sets it.
        /// </summary>
        public bool CancelLargerProcess = false;
    }
}
