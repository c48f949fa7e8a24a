/*
 * Implements a drop-down search popup: a filter text box above a list, both inside a dark panel,
 * which commits the chosen item to the control that opened it. Opening the popup clears the filter
 * and syncs the list with the binding source. Return or a click then runs Process_SelectionMade,
 * which either commits, asks CreateNewItem subscribers to create an item, or leaves the popup
 * open. Committing goes through Determine_OwnerEdit_SetEditValue, which passes the text through
 * ValidatingSelection and writes it to a bar item caption or a drop-down button. The
 * mPopupVisible, mSelectionMade and mKeepPopUpOpen flags coordinate these steps with the popup's
 * Popup and CloseUp events.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using LifeMgrUtils;
using ShopMgr.Custom_Binding_Source;

using System.Windows.Forms;

namespace ShopMgr.User_Controls
{
    public class CustomPopupControlContainerSimple : PopupControlContainer, ICustomPopupControls
    {
        #region variables

        protected DevExpress.XtraEditors.LabelControl lblFind;
        /// <summary>
        /// Public so that callers and the ICustomPopupControls property can reach or replace the
        /// filter editor.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txteFilter;
		public CustomListBox lstFiltered;
		/// <summary>
		/// Set from outside; when the popup was not opened from a BarButtonItemLink, the committed
		/// text is written to this button's Text.
		/// </summary>
		public DevExpress.XtraEditors.DropDownButton drpDwnBtnOwner;
		protected PanelControl pnlCtrl;
		protected Cbs_DxCustomPopupControl mBindingSource;
        /// <summary>
        /// Reset to false on every open and set true only when a selection is committed; CloseUp
        /// reports it to CustomPopUpClosed subscribers.
        /// </summary>
        protected bool mSelectionMade;
        private MultiClickErrorPrevention mMultiClickPrevRef;
        /// <summary>
        /// True between Popup and CloseUp; while it is true, selection changes in the binding
        /// source do not touch the owner control.
        /// </summary>
        protected bool mPopupVisible;
        protected bool mAllowCloseWithNothingSelected;
        protected bool mCopySelectedItem_ToOwnerEdit;
        /// <summary>
        /// While true, OnPropertiesChanged returns early; the KeepPopUpOpen setter relies on this.
        /// </summary>
        private bool mKeepPopUpOpen;
        private System.EventHandler mCstm_FilterTxtBoxChanged;
        private CustomXtraEditor.CustomPopUpClosedEventHandler mCstm_PopUpClosed;
        private CustomXtraEditor.ValidatingSelectionEventHandler mCstm_SelectionValidating;
        private CreateNewEventHandler mCstm_CreateNewItem;
		private System.ComponentModel.IContainer components = null;
		#endregion

        #region constructors

        public CustomPopupControlContainerSimple()
		{
			InitializeComponent();
			InitializeInternalComponents();
		}

        public CustomPopupControlContainerSimple(System.ComponentModel.IContainer container)
        {
            // The container must be non-null; the component is registered with it before any child
            // controls are built.
            container.Add(this);
            InitializeComponent();
            InitializeInternalComponents();
        }

		/// <summary>
		/// Builds the panel, label, filter box and list in code and wires every keyboard, mouse and
		/// popup event this class handles.
		/// </summary>
		private void InitializeInternalComponents()
		{
			lblFind = new DevExpress.XtraEditors.LabelControl();
			txteFilter = new DevExpress.XtraEditors.TextEdit();
			lstFiltered = new CustomListBox();
			pnlCtrl = new PanelControl();

			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txteFilter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pnlCtrl)).BeginInit();

			pnlCtrl.SuspendLayout();

			// The label, filter box and list live inside the panel, not directly in this
			// container.
			pnlCtrl.Controls.Add(this.lblFind);
			pnlCtrl.Controls.Add(this.txteFilter);
			pnlCtrl.Controls.Add(this.lstFiltered);

			pnlCtrl.Name = "pnlCtrl";
			pnlCtrl.Location = new Point(0, 0);
			pnlCtrl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;			
			pnlCtrl.Dock = DockStyle.Fill;
			pnlCtrl.Appearance.ForeColor = Color.PaleTurquoise;
			pnlCtrl.Appearance.BackColor = Color.FromArgb(64, 64, 64);
			pnlCtrl.Appearance.Options.UseBackColor = true;
			pnlCtrl.Appearance.Options.UseForeColor = true;
			pnlCtrl.LookAndFeel.UseDefaultLookAndFeel = false;
			pnlCtrl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			pnlCtrl.Size = new Size(250, 239);

			lblFind.Appearance.ForeColor = Color.PaleTurquoise;
			lblFind.Location = new System.Drawing.Point(3, 5);
			lblFind.Name = "lblFind";
			lblFind.Size = new System.Drawing.Size(24, 13);
			lblFind.TabIndex = 7;
			lblFind.Text = "Find";
			
			txteFilter.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			txteFilter.Location = new System.Drawing.Point(33, 3);
			txteFilter.Name = "txteFilter";
			txteFilter.OldEditValue = null;
			txteFilter.Size = new System.Drawing.Size(212, 20);
			txteFilter.TabIndex = 4;
			txteFilter.KeyDown += new KeyEventHandler(txteFilter_KeyDown);
			txteFilter.TextChanged += new System.EventHandler(txteFilter_TextChanged);
		
			lstFiltered.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			lstFiltered.HotTrackItems=false;
			
			lstFiltered.Location = new System.Drawing.Point(3, 29);
			lstFiltered.Name = "listFiltered";
			lstFiltered.Size = new System.Drawing.Size(242, 205);
			lstFiltered.TabIndex = 0;
			lstFiltered.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
			lstFiltered.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
			// Built-in wheel scrolling is off; CustomPopUpContainer_MouseWheel moves TopIndex
			// itself.
			lstFiltered.AllowMouseWheelScroll = false;
			lstFiltered.MouseWheel += new MouseEventHandler(CustomPopUpContainer_MouseWheel);
			lstFiltered.KeyDown += new KeyEventHandler(lstFiltered_KeyDown);
			lstFiltered.MouseClick += new MouseEventHandler(lstFiltered_MouseClick);
			
			this.Controls.Add(pnlCtrl);
			this.Size = new System.Drawing.Size(250, 239);

			this.GotFocus += new EventHandler(CustomPopUpContainer_GotFocus);
			this.Popup += new EventHandler(CustomPopUpContainer_Popup);
			this.CloseUp += new EventHandler(CustomPopUpContainer_CloseUp);

			((System.ComponentModel.ISupportInitialize)(txteFilter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstFiltered)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pnlCtrl)).EndInit();	
			
			pnlCtrl.ResumeLayout(false);
			this.ResumeLayout();

			// Escape handling goes to this container's direct children, which include the panel
			// added above.
			foreach (Control ctrl in Controls)
			{
				ctrl.KeyDown += new KeyEventHandler(CustomPopUpContainer_KeyDown);
			}

			this.MouseWheel +=new MouseEventHandler(CustomPopUpContainer_MouseWheel);

			AlwaysScrollActiveControlIntoView=true;
		}
		#endregion

        #region properties
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cbs_DxCustomPopupControl BindingSource
        {
            get { return mBindingSource; }
            // Setting a non-null source subscribes to its list-filled and selection-changed
            // events; a null value is only stored.
            set
            {
                mBindingSource = value;

                // tie controls to the binding source
                if (mBindingSource != null)
                {
		            mBindingSource.ItemsAddedToList += new EventHandler(mBindingSource_ItemsAddedToList);
                    mBindingSource.SelectedObjectChanged += new EventHandler(mBindingSource_SelectedObjectChanged);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectionMade
        {
            get { return mSelectionMade; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiClickErrorPrevention MultiClickPrevRef
        {
            get {return mMultiClickPrevRef;}
            set{mMultiClickPrevRef = value;}
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Any focus on the container is passed to the filter box so the user can type at once.
        /// </summary>
        private void CustomPopUpContainer_GotFocus(object sender, EventArgs e)
        {
            txteFilter.Focus();
        }

        /// <summary>
        /// Mirrors a selection change made while the popup is closed into the owner control without
        /// hiding the popup; changes made while the list controls are being swapped are ignored.
        /// </summary>
        private void mBindingSource_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (!mPopupVisible && !mBindingSource.SwappingOutputControlLists)
                Determine_OwnerEdit_SetEditValue(false, false);
        }

        /// <summary>
        /// mPopupVisible is set first so that selection events raised during the sync below do not
        /// write to the owner control.
        /// </summary>
        protected virtual void CustomPopUpContainer_Popup(object sender, EventArgs e)
        {
            mPopupVisible = true;

            // Clearing the filter raises TextChanged, so FilterTextEditorChanged subscribers also
            // see the reset.
            txteFilter.Text = string.Empty;

            mSelectionMade = false;

            // make sure the list box has the selected object
            this.BindingSource.Synchronize_SelectedObject_WithOutputControl();
        }

        /// <summary>
        /// Starts the multi-click timer only after a committed selection, then reports the outcome
        /// before clearing mPopupVisible.
        /// </summary>
        protected virtual void CustomPopUpContainer_CloseUp(object sender, EventArgs e)
        {
            if (mSelectionMade && mMultiClickPrevRef != null)
                mMultiClickPrevRef.RunMultiClickTimer = true;

            CustomXtraEditor.CustomPopUpClosedArgs args = new CustomXtraEditor.CustomPopUpClosedArgs();

            args.SelectionMade = mSelectionMade;
            if (mCstm_PopUpClosed != null)
                mCstm_PopUpClosed(this, args);

            mPopupVisible = false;
        }

        /// <summary>
        /// Return in the filter box commits the same way as Return in the list or a click.
        /// </summary>
        private void txteFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.Process_SelectionMade();
        }

        private void lstFiltered_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.Process_SelectionMade();
        }

        /// <summary>
        /// The click first pushes the clicked item into the binding source's selected object, so
        /// Process_SelectionMade tests the new selection.
        /// </summary>
        protected virtual void lstFiltered_MouseClick(object sender, MouseEventArgs e)
        {
            this.BindingSource.Synchronize_SelectedObject_WithOutputControl();
            this.Process_SelectionMade();
        }

        /// <summary>
        /// Widens the popup when the widest item is wider than the list. Each item must be a
        /// string, because it is cast before measuring.
        /// </summary>
        protected virtual void mBindingSource_ItemsAddedToList(object sender, EventArgs e)
        {
            // set size of pop up to accomdoate largest item
            int iWidth = 0;

            System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(this.Handle);

            for (int i = 0; i < lstFiltered.Items.Count; i++)
            {
                System.Drawing.SizeF sf = g.MeasureString((string)lstFiltered.Items[i], lstFiltered.Appearance.Font);
                if ((int)sf.Width > iWidth)
                    iWidth = (int)sf.Width;
            }
            if (iWidth > this.lstFiltered.Width)
            {
                // The excess plus a 10 pixel margin is scaled by 1.3: with a 242 pixel list and a
                // 300 pixel widest item, (300 - 242 + 10) * 1.3 = 88.4, so the width grows by 88.
                this.Width += (int )(((iWidth - this.lstFiltered.Width) + 10) * 1.3f);
            }
        }
        #endregion

        #region events
        public event System.EventHandler FilterTextEditorChanged
        {
            add
            {
                // set up an outbound event raiser
                mCstm_FilterTxtBoxChanged += value;
            }
            remove
            {
                // allow objects to remove themselves
                mCstm_FilterTxtBoxChanged -= value;
            }
        }

        /// <summary>
        /// Relays the filter box's TextChanged to FilterTextEditorChanged, with this container as
        /// sender.
        /// </summary>
        private void txteFilter_TextChanged(object sender, EventArgs e)
        {
            // capture "event" that lets us relay via another custom event
            if (mCstm_FilterTxtBoxChanged != null)
                mCstm_FilterTxtBoxChanged(this, e);
        }

        /// <summary>
        /// Raises CreateNewItem when there are subscribers and returns whether it did. The popup is
        /// pinned open while handlers run, and CancelLargerProcess is not checked.
        /// </summary>
        protected bool Check_CreateNew_Event()
        {
            if (mCstm_CreateNewItem != null)
            {
                this.KeepPopUpOpen = true;

                // this method can only be called via the GUI
                Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Check_CreateNew_Event'");

                Custom_Controls.CreateNewEventArgs args = new Custom_Controls.CreateNewEventArgs();
                mCstm_CreateNewItem(this, args);

                this.KeepPopUpOpen = false;

                return true;
            }

            return false;
        }

        public bool AllowCloseWithNothingSelected
        {
            get { return mAllowCloseWithNothingSelected; }
            set { mAllowCloseWithNothingSelected = value; }
        }

        /// <summary>
        /// Commits only when a real object is selected. With no selection or a BINDINGSOURCE-type
        /// placeholder it first tries CreateNewItem, then AllowCloseWithNothingSelected; if neither
        /// applies, nothing happens and the popup stays open. Exceptions are logged, not rethrown.
        /// </summary>
        protected virtual void Process_SelectionMade()
        {
            try
            {
                if (this.BindingSource.SelectedObject == null || this.BindingSource.SelectedObject.TableType == Global.TableType.BINDINGSOURCE)
                {                   
                    if (mCstm_CreateNewItem != null)
                    {
                        // Handlers may open other windows; pinning stops the popup closing on
                        // focus loss or an outside click while they run.
                        this.KeepPopUpOpen = true;

                        // this method can only be called via the GUI
                        Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_SelectionMade'");

                        Custom_Controls.CreateNewEventArgs args = new Custom_Controls.CreateNewEventArgs();
                        mCstm_CreateNewItem(this, args);

                        this.KeepPopUpOpen = false;                       

                        // A handler that sets CancelLargerProcess keeps the popup open and leaves
                        // mSelectionMade false.
                        if (!args.CancelLargerProcess)
                        {                            
                            mSelectionMade = true;
                            Determine_OwnerEdit_SetEditValue(true, true);
                        }
                    }
                    else if (this.mAllowCloseWithNothingSelected)
                    {
                        mSelectionMade = true;                        
                        Determine_OwnerEdit_SetEditValue(true, true);
                    }
                }
                else
                {                    
                    mSelectionMade = true;                                
                    Determine_OwnerEdit_SetEditValue(true, true);
                }
            }
            catch (Exception err)
            {
                Log.LogException(err);
            }
        }

        public bool CopySelectedItem_ToOwnerEdit
        {
            get { return mCopySelectedItem_ToOwnerEdit; }
            set { mCopySelectedItem_ToOwnerEdit = value; }
        }

        /// <summary>
        /// The text comes from the list's selected item, or from the filter text when nothing is
        /// selected. pClosePopup decides whether the popup is hidden afterwards.
        /// </summary>
        protected virtual void Determine_OwnerEdit_SetEditValue(bool pClosePopup, bool pProcessingSelection)
        {
            try
            {
                string sFull_name = string.Empty;

                if (this.lstFiltered.SelectedItem == null)
                    sFull_name = txteFilter.Text;
                else
                    sFull_name = (string)this.lstFiltered.SelectedItem;

                // The exact type is compared, so a subclass of BarButtonItemLink takes the
                // drop-down button branch.
                if (Activator != null && Activator.GetType() == typeof(BarButtonItemLink))
                {
                    BarButtonItemLink link = (BarButtonItemLink)Activator;

                    // ValidatingSelection runs for a bar link only while its popup is showing, so
                    // syncs made while closed copy the raw text.
                    if (link.IsPopupVisible)
                        sFull_name = (string)Raise_ValidatingSelectionEvent(this.BindingSource, sFull_name);

                    // The bar item's caption changes only when CopySelectedItem_ToOwnerEdit is
                    // true.
                    if (this.mCopySelectedItem_ToOwnerEdit)
                        link.OwnerItem.Caption = sFull_name;
                }
                else if (drpDwnBtnOwner != null)
                    drpDwnBtnOwner.Text = (string)Raise_ValidatingSelectionEvent(this.BindingSource, sFull_name);

                if (pClosePopup)
                    HidePopup();
            }
            catch (Exception err)
            {
                Log.LogException(err);
            }   
        }

        /// <summary>
        /// Handlers can replace args.SelectedItem; whatever it holds after they run is returned,
        /// and callers cast it to string.
        /// </summary>
        protected object Raise_ValidatingSelectionEvent(Cbs_DxCustomPopupControl pBindingSource, object pSelectedItem)
        {
            CustomXtraEditor.ValidatingSelectionArgs args = new CustomXtraEditor.ValidatingSelectionArgs(pBindingSource, pSelectedItem);
            if (mCstm_SelectionValidating != null)
                mCstm_SelectionValidating(this, args);

            return args.SelectedItem;
        }

        /// <summary>
        /// Escape closes the popup without committing, so CloseUp reports SelectionMade as false
        /// unless a commit already happened.
        /// </summary>
        private void CustomPopUpContainer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.HidePopup();
            }
        }

        /// <summary>
        /// True makes the popup ignore outside clicks and focus loss; false restores both.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool KeepPopUpOpen
        {
            get { return mKeepPopUpOpen; }
            set 
            {
                // Assigns first, then tests. When false, the flag is briefly set true so that
                // OnPropertiesChanged is skipped while both close options are switched back on.
                if (!(mKeepPopUpOpen = value))
                {
                    mKeepPopUpOpen = true;
                    SetProperties(true);
                    mKeepPopUpOpen = false;
                    return;
                }

                // Only reached when the new value is true; both close options are turned off while
                // the flag already suppresses OnPropertiesChanged.
                if (mKeepPopUpOpen)
                {
                    SetProperties(false);
                    return;
                }                
            }
        }

        private void SetProperties(bool value)
        {
            this.CloseOnOuterMouseClick = value;
            this.CloseOnLostFocus = value;
        }

        /// <summary>
        /// Shared by the list and the container. The utility returns the new top index, or -1 when
        /// the list should not scroll.
        /// </summary>
        private void CustomPopUpContainer_MouseWheel(object sender, MouseEventArgs e)
        {   
            int rs = Utilities.Get_Scrolling_TopIndex(this.lstFiltered, sender, e, this.lstFiltered.TopIndex, this.lstFiltered.ItemCount);
            if (rs != -1)
            {
                this.lstFiltered.TopIndex = rs;
                this.lstFiltered.Refresh();
            }
        }

        /// <summary>
        /// Skipping the base call while pinned avoids a properties-changed pass while the close
        /// options are being switched.
        /// </summary>
        protected override void OnPropertiesChanged()
		{
			if (mKeepPopUpOpen)
				return;
			
			base.OnPropertiesChanged();
		}
		
        public event CustomXtraEditor.CustomPopUpClosedEventHandler CustomPopUpClosed
        {
            add
            {
                // set up an outbound event raiser
                mCstm_PopUpClosed += value;
            }
            remove
            {
                // allow objects to remove themselves
                mCstm_PopUpClosed -= value;
            }
        }

        [System.ComponentModel.Description("Use to change the value that gets placed in the editor portion of the control.")]
        public event CustomXtraEditor.ValidatingSelectionEventHandler ValidatingSelection
        {
            add
            {
                // set up an outbound event raiser
                mCstm_SelectionValidating += value;
            }
            remove
            {
                // allow objects to remove themselves
                mCstm_SelectionValidating -= value;
            }
        }

        public virtual event CreateNewEventHandler CreateNewItem
        {
            add
            {
                // set up an outbound event raiser
                mCstm_CreateNewItem += value;
            }
            remove
            {
                // allow objects to remove themselves
                mCstm_CreateNewItem -= value;
            }
        }
        #endregion

        #region interface definitions

        /// <summary>
        /// Exposes the same filter editor as txteFilter; setting it replaces the field but does not
        /// rewire its events.
        /// </summary>
        TextEdit ICustomPopupControls.TextEditICstm
        {
            get { return txteFilter; }
            set { txteFilter = value; }
        }

        /// <summary>
        /// The sender argument is ignored; the single list is always returned.
        /// </summary>
        public virtual CustomListBox ListBoxControlICstm(object sender)
        {
            return lstFiltered;
        }

        bool ICustomPopupControls.SelectionMade
        {
            get { return mSelectionMade; }
        }

        /// <summary>
        /// Forwards straight to the base Popup event, so interface subscribers are notified when
        /// the popup opens.
        /// </summary>
        event EventHandler ICustomPopupControls.Popup
        {
            add { base.Popup += value; }
            remove { base.Popup -= value; }
        }

        /// <summary>
        /// Shares the backing delegate with the public CustomPopUpClosed event, so subscribers
        /// added through either are raised together.
        /// </summary>
        event CustomXtraEditor.CustomPopUpClosedEventHandler ICustomPopupControls.CustomPopUpClosed
        {
            add { mCstm_PopUpClosed += value; }
            remove { mCstm_PopUpClosed -= value; }
        }

        /// <summary>
        /// Shares the delegate with the public FilterTextEditorChanged event.
        /// </summary>
        event System.EventHandler ICustomPopupControls.FilterTextEditorChanged
        {
            add { mCstm_FilterTxtBoxChanged += value; }
            remove { mCstm_FilterTxtBoxChanged -= value; }
        }
        #endregion

        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
