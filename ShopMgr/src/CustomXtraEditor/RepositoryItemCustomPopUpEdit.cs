using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;

using ShopMgr;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;

namespace CustomXtraEditor
{
    /// <summary>
    /// Settings of a popup editor that picks one database record from a filtered list. The popup
    /// holds a UcCustomBaseEditor: typing in its filter box narrows the list (the binding source's
    /// IntelliFilter), and choosing an entry writes the entry's text to the editor, leaves the
    /// record's ID in BindingSource.SelectedObjectID and closes the popup. A table change made
    /// elsewhere reloads the list at once while the popup is closed, or at the next opening.
    /// One item serves a stand-alone editor or, IN_CELL, every cell editor of a tree column.
    /// </summary>
    public abstract class RepositoryItemCustomPopUpEdit : RepositoryItemPopupContainerEdit
    {
        public enum EDITOR_TYPE
        {
            STAND_ALONE = 0,
            IN_CELL = 1
        }

        #region Variables
        private readonly Global.TableType mTableType;
        private UcCustomBaseEditor mEditorControls;
        private Cbs_DxTextEditListBoxControl mBindingSource;
        private UcCustomBaseEditor.ControlsState mDisplayState = UcCustomBaseEditor.ControlsState.COMPLEX;
        private bool mSelectionMade;
        private bool mPopupOpen;
        private int mSelectedIDAtPopup = -1;
        private string mCustomInitialFilterText = string.Empty;
        #endregion

        public event CustomPopUpClosedEventHandler CustomPopUpClosed;
        public event ValidatingSelectionEventHandler ValidatingSelection;

        static RepositoryItemCustomPopUpEdit()
        {
            RegisterCustomEdits();
        }

        protected RepositoryItemCustomPopUpEdit(Global.TableType pTableType)
        {
            mTableType = pTableType;
            Enable_AutomaticActionHandling = true;
            QueryPopUp += new CancelEventHandler(Item_QueryPopUp);
            Popup += new EventHandler(Item_Popup);
            QueryCloseUp += new CancelEventHandler(Item_QueryCloseUp);
            Closed += new ClosedEventHandler(Item_Closed);
        }

        /// <summary>
        /// Registers every custom popup item with the editor that DevExpress creates for it (in a
        /// cell, or for a stand-alone editor's Properties).
        /// </summary>
        public static void RegisterCustomEdits()
        {
            Register(ShopMgr.RepositoryItemCustomDepartmentPopUpEdit.CustomEditName, typeof(ShopMgr.CustomDepartmentPopUpEditor), typeof(ShopMgr.RepositoryItemCustomDepartmentPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomProductPopUpEdit.CustomEditName, typeof(ShopMgr.CustomProductPopUpEditor), typeof(ShopMgr.RepositoryItemCustomProductPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomBrandTypePopUpEdit.CustomEditName, typeof(ShopMgr.CustomBrandTypePopUpEditor), typeof(ShopMgr.RepositoryItemCustomBrandTypePopUpEdit));
            Register(ShopMgr.RepositoryItemSelectSellerPopUpEdit.CustomEditName, typeof(ShopMgr.User_Controls.SelectSellerPopUpEditor), typeof(ShopMgr.RepositoryItemSelectSellerPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomListPopUpEdit.CustomEditName, typeof(CustomListPopUpEditor), typeof(ShopMgr.RepositoryItemCustomListPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomUnitPopUpEdit.CustomEditName, typeof(CustomPopUpEdit), typeof(ShopMgr.RepositoryItemCustomUnitPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomTagPopUpEdit.CustomEditName, typeof(CustomPopUpEdit), typeof(ShopMgr.RepositoryItemCustomTagPopUpEdit));
            Register(ShopMgr.RepositoryItemCustomAislePopUpEdit.CustomEditName, typeof(CustomPopUpEdit), typeof(ShopMgr.RepositoryItemCustomAislePopUpEdit));
        }

        private static void Register(string pName, Type pEditorType, Type pItemType)
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(pName, pEditorType, pItemType,
                typeof(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo), new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, null));
        }

        #region Properties
        public EDITOR_TYPE RepositoryEditorType { get; set; }

        /// <summary>
        /// The tree list whose cells this item edits (IN_CELL), or null.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraTreeList.TreeList InCellEditorControl { get; set; }

        /// <summary>
        /// The filter box, list and buttons shown in the popup. Built on first use (never at
        /// design time, when this is null).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UcCustomBaseEditor EditorControls
        {
            get { Check_Build(); return mEditorControls; }
        }

        /// <summary>
        /// The list the popup shows. SelectedObjectID is the chosen record's ID.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cbs_DxTextEditListBoxControl BindingSource
        {
            get { Check_Build(); return mBindingSource; }
        }

        /// <summary>
        /// True when the popup last closed with an entry chosen.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectionMade
        {
            get { return mSelectionMade; }
        }

        /// <summary>
        /// SIMPLE shows the filter box and list only; COMPLEX adds Select, Cancel, New, Edit and
        /// Delete.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UcCustomBaseEditor.ControlsState DisplayState
        {
            get { return mDisplayState; }
            set
            {
                mDisplayState = value;
                if (mEditorControls != null)
                    mEditorControls.DisplayState = value;
            }
        }

        /// <summary>
        /// When false, New, Edit and Delete in the popup are left to the owner (no record is
        /// written here).
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Enable_AutomaticActionHandling { get; set; }

        /// <summary>
        /// Filter text put in the filter box at the next opening only.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CustomInitialFilterText
        {
            get { return mCustomInitialFilterText; }
            set { mCustomInitialFilterText = value ?? string.Empty; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiClickErrorPrevention MultiClickPrevRef { get; set; }

        /// <summary>
        /// IDs of the records edited or deleted through the popup.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> ItemsEditedOrDeletedIDs
        {
            get { return EditorControls.ItemsEditedOrDeletedIDs; }
        }
        #endregion

        #region Building
        /// <summary>
        /// Creates the popup contents, the binding source and the database interface once.
        /// </summary>
        private void Check_Build()
        {
            if (mEditorControls != null || Global.DesignTime)
                return;

            mEditorControls = new UcCustomBaseEditor();
            mEditorControls.Dock = DockStyle.Fill;
            mEditorControls.DisplayState = mDisplayState;
            PopupContainerControl container = new PopupContainerControl();
            container.Size = mEditorControls.Size;
            container.Controls.Add(mEditorControls);
            PopupControl = container;

            mBindingSource = new Cbs_DxTextEditListBoxControl(mTableType, mEditorControls.txteFilter, mEditorControls.lstFiltered);
            mBindingSource.Name = Name + "_BindingSource";
            mEditorControls.BindingSource = mBindingSource;
            mEditorControls.SelectionMade += new EventHandler(EditorControls_SelectionMade);
            mEditorControls.sBtnCancel.Click += new EventHandler(EditorControls_CancelClick);

            Bind_DBinterface(mEditorControls);
            if (mEditorControls.DBinterface != null)
                mEditorControls.DBinterface.NeedToReloadBindingSource += new EventHandler(DBinterface_NeedToReloadBindingSource);
        }

        /// <summary>
        /// Sets pControls.DBinterface to an interface bound to pControls.BindingSource, and hooks
        /// New (and Edit and Delete where the record kind has them).
        /// </summary>
        protected abstract void Bind_DBinterface(UcCustomBaseEditor pControls);

        /// <summary>
        /// The value written to the editor for the chosen entry.
        /// </summary>
        protected virtual object Get_SelectionValue(DBLstObject pSelectedObject)
        {
            return pSelectedObject.RawDisplayText;
        }

        /// <summary>
        /// Called each time the popup opens, after the list is current.
        /// </summary>
        protected virtual void OnPopupOpened()
        {
        }

        /// <summary>
        /// The record selected when the popup opens (by default the one selected before).
        /// </summary>
        protected virtual int Get_StartupSelectionID(int pSelectedObjectID)
        {
            return pSelectedObjectID;
        }

        /// <summary>
        /// Called when the "Create New ..." entry is chosen; true when it created a record and
        /// selected it.
        /// </summary>
        protected virtual bool OnCreateNewEntryChosen()
        {
            return false;
        }
        #endregion

        #region Event handlers
        private void Item_QueryPopUp(object sender, CancelEventArgs e)
        {
            Check_Build();
            if (PopupControl == null)
                e.Cancel = true;
        }

        /// <summary>
        /// Brings a stale list up to date, then starts with the initial filter text (or an empty
        /// filter) and the current selection.
        /// </summary>
        private void Item_Popup(object sender, EventArgs e)
        {
            try
            {
                mPopupOpen = true;
                mSelectionMade = false;
                mSelectedIDAtPopup = Get_StartupSelectionID(mBindingSource.SelectedObjectID);
                Cbs_DBinterfaceBase dbInterface = mEditorControls.DBinterface;
                if (dbInterface != null && dbInterface.ReloadBindingSource)
                    dbInterface.Perform_DBsynchronization();

                OnPopupOpened();
                mEditorControls.txteFilter.Text = mCustomInitialFilterText;
                // Typed-in initial text highlights its own match; otherwise the record selected
                // before the opening stays selected.
                if (mCustomInitialFilterText.Length == 0)
                    mBindingSource.SelectedObjectID = mSelectedIDAtPopup;
                mCustomInitialFilterText = string.Empty;
                mEditorControls.Process_EnableDisable_Buttons();
                mEditorControls.txteFilter.Focus();
                mEditorControls.txteFilter.SelectionStart = mEditorControls.txteFilter.Text.Length;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// A close without a choice clears the filter and puts back the selection the popup
        /// opened with, so typing that moved the highlight changes nothing.
        /// </summary>
        private void Item_QueryCloseUp(object sender, CancelEventArgs e)
        {
            if (!mSelectionMade && mBindingSource != null && mBindingSource.SelectedObjectID != mSelectedIDAtPopup)
            {
                mEditorControls.txteFilter.Text = string.Empty;
                mBindingSource.SelectedObjectID = mSelectedIDAtPopup;
            }
        }

        private void Item_Closed(object sender, ClosedEventArgs e)
        {
            mPopupOpen = false;
            if (mSelectionMade && MultiClickPrevRef != null)
                MultiClickPrevRef.RunMultiClickTimer = true;

            if (CustomPopUpClosed != null)
            {
                CustomPopUpClosedArgs args = new CustomPopUpClosedArgs();
                args.SelectionMade = mSelectionMade;
                CustomPopUpClosed(sender, args);
            }
        }

        /// <summary>
        /// Raised by the popup's editor for Enter, a double click, Select, or a click in the simple
        /// layout, and after New created a record. Entries that stand for no record are ignored.
        /// </summary>
        private void EditorControls_SelectionMade(object sender, EventArgs e)
        {
            try
            {
                DBLstObject selectedObject = mBindingSource.SelectedObject;
                if (selectedObject != null && selectedObject.TableType == Global.TableType.BINDINGSOURCE_INTERNAL && OnCreateNewEntryChosen())
                    selectedObject = mBindingSource.SelectedObject;
                if (selectedObject == null || selectedObject.TableType < 0)
                    return;

                PopupContainerEdit editor = ((PopupContainerControl)PopupControl).OwnerEdit;
                ValidatingSelectionArgs args = new ValidatingSelectionArgs(null, Get_SelectionValue(selectedObject));
                if (ValidatingSelection != null)
                    ValidatingSelection(editor, args);

                mSelectionMade = true;
                if (editor != null)
                {
                    editor.EditValue = args.SelectedItem;
                    editor.ClosePopup();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void EditorControls_CancelClick(object sender, EventArgs e)
        {
            PopupContainerEdit editor = ((PopupContainerControl)PopupControl).OwnerEdit;
            if (editor != null)
                editor.CancelPopup();
        }

        /// <summary>
        /// A table changed elsewhere: the list is rebuilt now unless the user is using it, in
        /// which case the next opening rebuilds it.
        /// </summary>
        private void DBinterface_NeedToReloadBindingSource(object sender, EventArgs e)
        {
            if (!mPopupOpen)
                ((Cbs_DBinterfaceBase)sender).Perform_DBsynchronization();
        }
        #endregion
    }

    /// <summary>
    /// The cell editor of the custom popup items that have no editor class of their own.
    /// </summary>
    public class CustomPopUpEdit : PopupContainerEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomPopUpEdit Properties
        {
            get { return base.Properties as RepositoryItemCustomPopUpEdit; }
        }
    }
}
