/*
 * Adapts a DevExpress RepositoryItemComboBox to the binding source's IInputControl and
 * IOutputControl contracts, either as a standalone combo box or as an in-cell editor whose live
 * instance comes from an IInCellEditorOwner. The constructors record the editor type, hook the
 * base class's filter and binding events, then register this object as both input and output
 * control. Every editor-level member asks Get_Editor for the current ComboBoxEdit on each call,
 * and does nothing or returns an empty, -1 or null value when there is none; item-list calls and
 * key and selection events go straight to the repository item. Popup, close, leave and close-up
 * events drive the accept or reject of typed text, while the mouse-move and item-drawing handlers
 * share a flag that picks which list item is drawn selected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using RALTALOR_Control_Binding_Source;

namespace ShopMgr.Custom_Binding_Source
{
    internal class Cbs_DxCustomComboboxEdit : CbsBase, IInputControl, IOutputControl
    {
#region  Private Fields
        /// <summary>
        /// Supplies the active editor in in-cell mode; stays null until the property is set, and
        /// each in-cell path checks it and logs rather than throwing.
        /// </summary>
        private IInCellEditorOwner mDevExpressInCellEditorOwner = null;

        /// <summary>
        /// Both editor types get the same value in Init_DxCustomComboboxEdit; this one only gates
        /// Ensure_DevExpressInCellEditor_Shown.
        /// </summary>
        protected EDITOR_TYPE mInputControlEditor;
        /// <summary>
        /// Decides how Get_Editor finds the live editor, how a reject is handled and where the
        /// mouse-move handler is attached.
        /// </summary>
        protected EDITOR_TYPE mOutputControlEditor;
        /// <summary>
        /// Set only by ControlToBind_To; the item list and the key, value and selection events are
        /// read from here, not from an editor.
        /// </summary>
        private RepositoryItemComboBox mBoundRepositoryItemCombobox = null;
        
        private int mouseOverCounter = 0;
        /// <summary>
        /// Set by a drop-down mouse move only while the filter has a highlighted item, then read
        /// and cleared by the next item draw.
        /// </summary>
        private bool mMouseMovedOverControl = false;
#endregion


#region  Property Methods
        public IInCellEditorOwner DevExpressInCellEditorOwner
        {
            get { return mDevExpressInCellEditorOwner; }
            set 
            { 
                // Only a changed owner subscribes, so setting the same owner again does not add a
                // second ShownEditor handler; a null owner subscribes nothing.
                if (mDevExpressInCellEditorOwner != value)
                {
                    mDevExpressInCellEditorOwner = value;
                    Subscribed_ToDevExpress_EditorShown();
                }
            }
        }
#endregion


#region  Constructors
        /// <summary>
        /// Passes the table type to the base class; the rest of the setup matches the other
        /// constructor.
        /// </summary>
        public Cbs_DxCustomComboboxEdit(Global.TableType pPrimaryObjectType, RepositoryItemComboBox pRepositoryItemCombobox, EDITOR_TYPE pEditorType)
            : base(pPrimaryObjectType)
        {
            Init_DxCustomComboboxEdit(pEditorType);
            ControlToBind_To(pRepositoryItemCombobox, pEditorType);
        }

        public Cbs_DxCustomComboboxEdit(RepositoryItemComboBox pRepositoryItemCombobox, EDITOR_TYPE pEditorType)
        {
            Init_DxCustomComboboxEdit(pEditorType);
            ControlToBind_To(pRepositoryItemCombobox, pEditorType);
        }

        /// <summary>
        /// Runs before ControlToBind_To, so these base-class handlers are already attached when the
        /// binding calls are made.
        /// </summary>
        private void Init_DxCustomComboboxEdit(EDITOR_TYPE pEditorType)
        {
            mInputControlEditor = pEditorType;
            mOutputControlEditor = pEditorType;

            this.OnBindOutputControl_Subscribe += new EventHandler(Cbs_DxCustomComboboxEdit_OnBindOutputControl_Subscribe);
            this.IntelliFilter_FinishedProcessing_HasSuggestions += new EventHandler(Cbs_DxCustomComboboxEdit_IntelliFilter_FinishedProcessing_HasSuggestions);
            this.IntelliFilter_FinishedProcessing_NoSuggestions += new EventHandler(Cbs_DxCustomComboboxEdit_IntelliFilter_FinishedProcessing_NoSuggestions);
            this.IntelliFilter_PostProcess += new EventHandler(Cbs_DxCustomComboboxEdit_IntelliFilter_PostProcess);
        }

        /// <summary>
        /// A null repository item is logged and binding stops, leaving the input and output
        /// unbound.
        /// </summary>
        private void ControlToBind_To(RepositoryItemComboBox pRepositoryItemCombobox, EDITOR_TYPE pEditorType)
        {
            if (pRepositoryItemCombobox == null)
            {
                Log.LogError("Error!  Attempted to bind to 'null' control in '" + this.Name + "'");
                return;
            }

            this.mBoundRepositoryItemCombobox = pRepositoryItemCombobox;
            
            // This object, not the DevExpress control, is bound as input and output, so base-class
            // calls on the input and output controls come back through the explicit interface
            // members below and then through Get_Editor.
            this.ControlToBindInput_To(this);
            this.ControlToBindOutput_To(this);
        }

        /// <summary>
        /// Hooks the repository item's events, which reach whichever editor is created from it.
        /// Closed leads on to OutputControl_DropDownClosed, and the mouse-move hook here is one of
        /// three places that handler is attached.
        /// </summary>
        private void Cbs_DxCustomComboboxEdit_OnBindOutputControl_Subscribe(object sender, EventArgs e)
        {
            mBoundRepositoryItemCombobox.Popup += new EventHandler(this.OutputControl_Popup);
            mBoundRepositoryItemCombobox.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.OutputControl_Closed);
            mBoundRepositoryItemCombobox.Leave += new EventHandler(this.OutputControl_Leave);
            mBoundRepositoryItemCombobox.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.OutputControl_QueryCloseUp);
            mBoundRepositoryItemCombobox.RALTALOR_DrawListItemProperties += this.OutputControl_RALTALOR_DrawListItemProperties;
            mBoundRepositoryItemCombobox.RALTALOR_DropDown_OnMouseMove += OutputControl_RALTALOR_DropDown_OnMouseMove;
        }

        /// <summary>
        /// Called from the property setter after the owner changes, so each newly shown in-cell
        /// editor can get its mouse-move hook.
        /// </summary>
        private void Subscribed_ToDevExpress_EditorShown()
        {
            if (mDevExpressInCellEditorOwner != null)
            {
                mDevExpressInCellEditorOwner.InCellShownEditor += (Bound_DevExpressInCellEditorOwner_ShownEditor);
            }
        }
#endregion

#region DevExpress.Combobox_Modifications_Final

        /// <summary>
        /// When the selected object's TableType is negative as an int, the text the user typed
        /// replaces the editor text and its old value, with SelectedIndexChanged handlers paused so
        /// the write does not fire them; in all cases the text ends up selected.
        /// </summary>
        protected override void ChgCntrlLstNrml_Accept_PostProcessing(string sTypedText)
        {
            if (mSelectedObject != null)
            {
                if ((int)mSelectedObject.TableType < 0)
                {
                    // Store the typed text to the control
                    // Prevent target routine(s) from running!
                    EventManager_SelectedIndexChanged.PreventTargetRun();
                    mInputControl.Text = sTypedText; // Reset the typed text
                    mInputControl.OldEditValue = sTypedText;
                    EventManager_SelectedIndexChanged.AllowTargetRun();
                }
            }

            // Assure the object is selected
            mInputControl.SelectAll();
        }

        /// <summary>
        /// In-cell, the reject just hides the editor with both selection and text handlers paused
        /// so closing fires neither. Standalone, it restores the ID saved when the popup session
        /// began and selects the text.
        /// </summary>
        protected override void ChgCntrlLstNrml_Reject_PostProcessing()
        {
            if (this.IsOutputCntrll_EditorType_InCell())
            {
                // Prevent target routine(s) from running!
                EventManager_SelectedIndexChanged.PreventTargetRun();
                EventManager_TextUpdate.PreventTargetRun();
                
                // Close editor
                this.InCellEditor_HideEditor();
                
                // Allow target routine(s) to run
                EventManager_TextUpdate.AllowTargetRun();
                EventManager_SelectedIndexChanged.AllowTargetRun();
            }
            else
            {
                SelectedObjectID = this.mOldSelectedObjectID;

                // Ensure the object is selected
                mInputControl.SelectAll();
            }
        }

        /// <summary>
        /// Needs both the in-cell input type and an owner; a missing owner is logged by the check.
        /// </summary>
        private void Ensure_DevExpressInCellEditor_Shown()
        {
            if ((mInputControlEditor == EDITOR_TYPE.IN_CELL) && (Check_InCellEditorOwner_Exists()))
            {
                mDevExpressInCellEditorOwner.InCellShowEditor();
            }
        }

        /// <summary>
        /// Logs and does nothing when there is no owner.
        /// </summary>
        private void InCellEditor_HideEditor()
        {
            if (Check_InCellEditorOwner_Exists())
            {
                mDevExpressInCellEditorOwner.InCellHideEditor();
            }
        }
        
        /// <summary>
        /// No-op when Get_Editor finds no editor.
        /// </summary>
        private void ShowPopup()
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null)
            {
                real_editor.ShowPopup();
            }
        }

        /// <summary>
        /// Starts a session only on the first popup of a session-based search, saving the current
        /// ID so a later reject can restore it; later popups in the same session keep the first
        /// saved ID.
        /// </summary>
        private void OutputControl_Popup(object sender, EventArgs e)
        {
            if (mSearchSessionBased && mUserSessionInProgress == false)
            {
                mUserSessionInProgress = true;
                mOldSelectedObjectID = mSelectedObjectID;
            }
        }

        /// <summary>
        /// Reached from Closed; a true result from Process_KeyPressBuffer(true) rejects the change,
        /// false accepts it, and nothing happens while disabled.
        /// </summary>
        private void OutputControl_DropDownClosed(object sender, EventArgs e)
        {
            if (mEnabled)
            {
                if (this.Process_KeyPressBuffer(true))
                {
                    this.Change_Control_ListTo_Normal_Reject();
                }
                else
                {
                    this.Change_Control_ListTo_Normal_Accept();
                }
            }
        }

        /// <summary>
        /// A move only counts as pointer tracking while the filter has a highlighted item; with no
        /// highlight (-1) the flag is left unchanged.
        /// </summary>
        private void OutputControl_RALTALOR_DropDown_OnMouseMove(object sender, MouseEventArgs e)
        {
            mouseOverCounter++;

            if (mIntelliFilter.HighLightItemIndex != -1)
            {
                mMouseMovedOverControl = true;
            }
        }

        /// <summary>
        /// Two drawing modes. After a tracked mouse move, the item under the pointer is drawn
        /// selected and the filter highlight is cleared to -1, so the pointer wins from then on.
        /// Otherwise, with a highlight of, say, 3, only the item whose Index is 3 is drawn
        /// selected. With no move and no highlight, item states are left as the control set them.
        /// </summary>
        private void OutputControl_RALTALOR_DrawListItemProperties(object sender, RALTALOR_DrawListItemProperties e)
        {
            if (mMouseMovedOverControl)
            {
                // Copies the visible items into an ArrayList, and the loop runs over that copy.
                ArrayList v_VisibleItems = new ArrayList(e.vi.VisibleItems);
                foreach (DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo.ItemInfo item in v_VisibleItems)
                {
                    if (item.Bounds.Contains(e.vi.MousePosition))
                    {
                        item.State = DrawItemState.Selected;
                    }
                    else
                    {
                        item.State = DrawItemState.None;
                    }
                }

                mMouseMovedOverControl = false;
                mIntelliFilter.HighLightItemIndex = -1;
            }
            else
            {
                if (mIntelliFilter.HighLightItemIndex != -1)
                {
                    ArrayList v_VisibleItems = new ArrayList(e.vi.VisibleItems);
                    foreach (DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo.ItemInfo item in v_VisibleItems)
                    {
                        if (item.Index == mIntelliFilter.HighLightItemIndex)
                        {
                            item.State = DrawItemState.Selected;
                        }
                        else
                        {
                            item.State = DrawItemState.None;
                        }
                    }
                  
                }
            }


        }

        /// <summary>
        /// Keeps the list open while mKeepDropDownOpen is set, by cancelling the close; when
        /// disabled, closing is never cancelled.
        /// </summary>
        private void OutputControl_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (mEnabled)
            {
                if (mKeepDropDownOpen == true)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same accept-or-reject choice as a drop-down close, but losing focus only triggers it
        /// when the ClosedLeave event manager allows it.
        /// </summary>
        private void OutputControl_Leave(object sender, EventArgs e)
        {
            if (mEnabled)
            {
                if (EventManager_ClosedLeave.CanTargetRun())
                {
                    if (this.Process_KeyPressBuffer(true))
                    {
                        this.Change_Control_ListTo_Normal_Reject();
                    }
                    else
                    {
                        this.Change_Control_ListTo_Normal_Accept();
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the same ClosedLeave check as Leave, so pausing that manager stops both
        /// paths from committing or rejecting.
        /// </summary>
        private void OutputControl_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (mEnabled)
            {
                if (EventManager_ClosedLeave.CanTargetRun())
                {
                    OutputControl_DropDownClosed(sender, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// In-cell only: when the owner shows an editor built from this repository item, matched by
        /// Properties.Name, the mouse-move handler is attached to that editor's own Properties.
        /// </summary>
        private void Bound_DevExpressInCellEditorOwner_ShownEditor(object sender, EventArgs e)
        {
            if (!this.Is_OutputControl_Bound())
            {
                Log.LogError("Error in binding source object: " + this.mBindingSourceName + "  Attempted access  of unbound output control.");
                return;
            }

            if (mOutputControlEditor == EDITOR_TYPE.IN_CELL)
            {
                // Compares names, so another repository item with the same Name would also match.
                if (Get_DevExpressInCellEditorOwner_ActiveEditor().Properties.Name == mBoundRepositoryItemCombobox.Name)
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)Get_DevExpressInCellEditorOwner_ActiveEditor()).Properties.RALTALOR_DropDown_OnMouseMove += OutputControl_RALTALOR_DropDown_OnMouseMove;
                }
            }
        }

        /// <summary>
        /// Runs after the filter finishes. It makes sure the in-cell editor is shown, opens the
        /// popup if it is closed, then scrolls the highlighted item into view. Any exception is
        /// logged and not rethrown.
        /// </summary>
        private void Cbs_DxCustomComboboxEdit_IntelliFilter_PostProcess(object sender, EventArgs e)
        {
            try
            {
                if (!Is_OutputControl_Bound())
                {
                    Log.LogError("Error in binding source object: " + this.mBindingSourceName + "  Attempted access  of unbound input control.");
                    return;
                }

                // Must come before Get_Editor, since in-cell mode only has an active editor once
                // the owner has shown it.
                this.Ensure_DevExpressInCellEditor_Shown();

                DevExpress.XtraEditors.ComboBoxEdit real_editor = this.Get_Editor();
                if (real_editor != null && real_editor.IsPopupOpen == false) { real_editor.ShowPopup(); }

                // Goes through IOutputControl.EnsureItemVisible on this object, which again
                // resolves the live editor.
                mOutputControl.EnsureItemVisible(mIntelliFilter.HighLightItemIndex); // Critical Method

                // Standalone editors have no ShownEditor event to attach to, so the mouse-move
                // handler is attached here on each post-process.
                if (mOutputControlEditor == EDITOR_TYPE.STAND_ALONE)
                {
                    mBoundRepositoryItemCombobox.RALTALOR_DropDown_OnMouseMove += OutputControl_RALTALOR_DropDown_OnMouseMove;
                }
                return;
            }
            catch (Exception exce)
            {
                Log.LogException(exce);
            }
        }

        /// <summary>
        /// With no suggestions, the editor text goes back to exactly what the user typed and the
        /// caret moves to its end, e.g. typed "ab" gives Text "ab" with SelectionStart 2.
        /// </summary>
        private void Cbs_DxCustomComboboxEdit_IntelliFilter_FinishedProcessing_NoSuggestions(object sender, EventArgs e)
        {
            if (!Is_InputControl_Bound())
            {
                Log.LogError("Error in binding source object: " + this.mBindingSourceName + "  Attempted access  of unbound input control.");
                return;
            }
            mInputControl.Text = mIntelliFilter.UserTypedText;
            mInputControl.SelectionStart = mIntelliFilter.UserTypedText.Length;
            mInputControl.SelectionLength = mIntelliFilter.UserTypedText.Length;
        }

        private void Cbs_DxCustomComboboxEdit_IntelliFilter_FinishedProcessing_HasSuggestions(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same behaviour as Ensure_DevExpressInCellEditor_Shown except that the input editor type
        /// is not checked.
        /// </summary>
        private void ShowEditor()
        {
            if (Check_InCellEditorOwner_Exists())
            {
                mDevExpressInCellEditorOwner.InCellShowEditor();
            }
        }

        /// <summary>
        /// Same behaviour as InCellEditor_HideEditor.
        /// </summary>
        private void HideEditor()
        {
            if (Check_InCellEditorOwner_Exists())
            {
                mDevExpressInCellEditorOwner.InCellHideEditor();
            }
        }
#endregion

#region Private Auxiliary
        /// <summary>
        /// False when there is no editor, so callers need not check for null.
        /// </summary>
        private bool IsPopupOpen
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                return real_editor != null && real_editor.IsPopupOpen;
            }
        }

        private bool IsOutputCntrll_EditorType_InCell()
        {
            if (mOutputControlEditor == EDITOR_TYPE.IN_CELL)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Resolves the live ComboBoxEdit on every call instead of caching one. In-cell it is the
        /// owner's active editor, and the as-cast yields null if that editor is not a ComboBoxEdit;
        /// a missing active editor is only logged during a user session. Standalone it is the
        /// repository item's OwnerEdit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit Get_Editor()
        {
            if (mOutputControlEditor == EDITOR_TYPE.IN_CELL)
            {
                if (Get_DevExpressInCellEditorOwner_ActiveEditor() == null)
                {
                    if (mUserSessionInProgress == true)
                    {
                        Log.LogError("Error! Active editor is null when it's needed in the binding source!");
                    }

                    return null;
                }

                return Get_DevExpressInCellEditorOwner_ActiveEditor() as DevExpress.XtraEditors.ComboBoxEdit;
            }
            else  // Standalone
            {
                if (Check_BoundRepositoryItemCombobox_Exists())
                {
                    return mBoundRepositoryItemCombobox.OwnerEdit;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Logs and returns null with no owner, which Get_Editor passes on as "no editor".
        /// </summary>
        private DevExpress.XtraEditors.BaseEdit Get_DevExpressInCellEditorOwner_ActiveEditor()
        {
            if (mDevExpressInCellEditorOwner == null)
            {
                Log.LogError("Error! Attempted to access in-cell editor from owner control which doesn't exist!");
                return null;
            }
            return mDevExpressInCellEditorOwner.InCellActiveEditor();
        }

        /// <summary>
        /// Logs on a missing owner, and callers then skip the owner call.
        /// </summary>
        private bool Check_InCellEditorOwner_Exists()
        {
            if (mDevExpressInCellEditorOwner == null)
            {
                Log.LogError("Error in binding source object: " + this.mBindingSourceName + "  Attempted access  of unbound output control.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only used by the standalone branch of Get_Editor.
        /// </summary>
        private bool Check_BoundRepositoryItemCombobox_Exists()
        {
            if (mBoundRepositoryItemCombobox == null)
            {
                Log.LogError("Error! DevExpress ComboboxEdit control is NOT bound!");
                return false;
            }
            else
            {
                return true;
            }
        }
#endregion Private Auxiliary




#region IEditorControl Internal Members

        /// <summary>
        /// Each editor-level member below calls Get_Editor again, so in-cell it works on whichever
        /// editor is active at that moment.
        /// </summary>
        void IInputControl.SelectAll()
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null) { real_editor.SelectAll(); } // Exists
        }

        void IInputControl.Focus()
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null) { real_editor.Focus(); }
        }

        /// <summary>
        /// Reads return string.Empty and writes are dropped when no editor is available.
        /// </summary>
        string IInputControl.Text
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.Text; }
                else { return string.Empty; }
            }
            set
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.Text = value; }
            }
        }

        /// <summary>
        /// Null when there is no editor.
        /// </summary>
        object IInputControl.OldEditValue
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.OldEditValue; }
                else { return null; }
            }
            set
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.OldEditValue = value; }
            }
        }

        /// <summary>
        /// Returns -1 as the "no editor" value, which callers must not use as a position.
        /// </summary>
        int IInputControl.SelectionStart
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.SelectionStart; }
                else { return -1; }
            }
            set
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.SelectionStart = value; }
            }
        }

        /// <summary>
        /// Returns -1 with no editor, like SelectionStart.
        /// </summary>
        int IInputControl.SelectionLength
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.SelectionLength; }
                else { return -1; }
            }
            set
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.SelectionLength = value; }
            }
        }

        /// <summary>
        /// Key and value events are attached to the repository item, so handlers cover every editor
        /// made from it, standalone or in-cell, without rebinding.
        /// </summary>
        event KeyEventHandler IInputControl.KeyDown
        {
            add { mBoundRepositoryItemCombobox.KeyDown += value; }
            remove { mBoundRepositoryItemCombobox.KeyDown -= value; }
        }

        event KeyEventHandler IInputControl.KeyUp
        {
            add { mBoundRepositoryItemCombobox.KeyUp += value; }
            remove { mBoundRepositoryItemCombobox.KeyUp -= value; }
        } 

        event EventHandler IInputControl.EditValueChanged
        {
            add { mBoundRepositoryItemCombobox.EditValueChanged += value; }
            remove { mBoundRepositoryItemCombobox.EditValueChanged -= value; }
        }
#endregion

#region IDropDownControl Internal Members
        void IOutputControl.Focus()
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null) { real_editor.Focus(); }
        }

        /// <summary>
        /// Same as EnsureItemVisible; both use the custom scroll call on the live editor.
        /// </summary>
        void IOutputControl.Scroll_To_Item(int index)
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null) { real_editor.RALTALOR_EnsureItemVisible(index); }
        }

        /// <summary>
        /// Reads the repository item's list directly, so it works with the popup closed or no
        /// editor; the index must be within GetItemCount.
        /// </summary>
        object IOutputControl.GetItemFromIndex(int index)
        {
            return mBoundRepositoryItemCombobox.Items[index];
        }

        int IOutputControl.GetItemCount()
        {
            return mBoundRepositoryItemCombobox.Items.Count;
        }


        /// <summary>
        /// Reads and writes of the index go through the live editor, while the list itself belongs
        /// to the repository item.
        /// </summary>
        int IOutputControl.SelectedIndex
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.SelectedIndex; }
                else { return -1; }
            }
            set
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.SelectedIndex = value; }
            }
        }
        

        object IOutputControl.SelectedItem
        {
            get
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { return real_editor.SelectedItem; }
                else { return null; }
            }
            set 
            {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.SelectedItem = value; }
            }
        }

        /// <summary>
        /// Pair each BeginUpdate with EndUpdate around Clear, AddRange and RemoveAt so the list is
        /// rebuilt in one batch.
        /// </summary>
        void IOutputControl.BeginUpdate()
        {
            mBoundRepositoryItemCombobox.Items.BeginUpdate();
        }

        void IOutputControl.Clear()
        {
            mBoundRepositoryItemCombobox.Items.Clear();
        }

        void IOutputControl.AddRange(object[] items)
        {
            mBoundRepositoryItemCombobox.Items.AddRange(items);
        }

        void IOutputControl.RemoveAt(int index)
        {
            mBoundRepositoryItemCombobox.Items.RemoveAt(index);
        }

        void IOutputControl.EndUpdate()
        {
            mBoundRepositoryItemCombobox.Items.EndUpdate();
        }

        void IOutputControl.EnsureItemVisible(int itemIndex)
        {
            DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
            if (real_editor != null) 
            { 
                real_editor.RALTALOR_EnsureItemVisible(itemIndex); 
            }
        }

        /// <summary>
        /// Always returns -1, so no item is ever found at a point.
        /// </summary>
        int IOutputControl.GetItemIndexFromPoint(Point pPoint)
        {
            return -1;
        }

        event KeyEventHandler IOutputControl.KeyDown
        {
            add { mBoundRepositoryItemCombobox.KeyDown += value; }
            remove { mBoundRepositoryItemCombobox.KeyDown -= value; }
        }

        /// <summary>
        /// Attached to the repository item, like the key events.
        /// </summary>
        event EventHandler IOutputControl.SelectedIndexChanged
        {
            add { mBoundRepositoryItemCombobox.SelectedIndexChanged += value; }
            remove { mBoundRepositoryItemCombobox.SelectedIndexChanged -= value; }
        }

        /// <summary>
        /// Unlike the other events, MouseClick is attached to the current editor only; with no
        /// editor the handler is dropped, and removal only reaches the editor active at that time.
        /// </summary>
        event MouseEventHandler IOutputControl.MouseClick
        {
	        add 
	        {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.MouseClick += value; }

	        }
	        remove 
	        {
                DevExpress.XtraEditors.ComboBoxEdit real_editor = Get_Editor();
                if (real_editor != null) { real_editor.MouseClick -= value; }
	        }
        }
#endregion

        /// <summary>
        /// Chosen per instance in the constructor; IN_CELL needs DevExpressInCellEditorOwner to be
        /// set before any editor access.
        /// </summary>
        public enum EDITOR_TYPE : int
        {
            STAND_ALONE = 0,
            IN_CELL = 1,
        }
    }
}
