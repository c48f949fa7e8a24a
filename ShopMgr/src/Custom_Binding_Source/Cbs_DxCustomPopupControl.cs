/*
 * Connects a popup control, made of a filter text editor and a list box, to the binding-source
 * logic of CbsBase. The class implements IInputControl and IOutputControl itself by forwarding
 * each member to the control's TextEditICstm or ListBoxControlICstm(this), then registers itself
 * as both input and output control, so the base class drives the popup through these interfaces.
 * Keyboard handling moves the list selection with Up and Down and accepts with Return, while the
 * popup's open and close events start a search session and then accept or reject the choice. After
 * each filter pass the IntelliFilter highlight is pushed into the list selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CustomXtraEditor;

namespace ShopMgr.Custom_Binding_Source
{
    public class Cbs_DxCustomPopupControl : CbsBase, IInputControl, IOutputControl
    {
        /// <summary>
        /// Set only by ControlToBind_To; it stays null if a null control was passed, and every
        /// interface member below dereferences it.
        /// </summary>
        private ICustomPopupControls mBoundCustomPopupControls;                    // This user interface control will be bound to this binding source.                            


        /// <summary>
        /// The caller's variable receives this instance and Name is set before ControlToBind_To
        /// runs.
        /// </summary>
        public Cbs_DxCustomPopupControl(Global.TableType pPrimaryObjectType, ICustomPopupControls pCustomPopupControls, ref Cbs_DxCustomPopupControl pBindingSource, string pName)
            : base(pPrimaryObjectType)
        {
            Init_DxCustomPopupControl();
            pBindingSource = this;
            Name = pName;
            ControlToBind_To(pCustomPopupControls);
        }


        public Cbs_DxCustomPopupControl(Global.TableType pPrimaryObjectType, ICustomPopupControls pCustomPopupControls)
            : base(pPrimaryObjectType)
        {
            Init_DxCustomPopupControl();
            ControlToBind_To(pCustomPopupControls);
        }

        /// <summary>
        /// Goes through the parameterless base constructor, so no primary object type is passed.
        /// </summary>
        public Cbs_DxCustomPopupControl(ICustomPopupControls pCustomPopupControls)
        {
            Init_DxCustomPopupControl();
            ControlToBind_To(pCustomPopupControls);
        }

        /// <summary>
        /// Every constructor calls this before ControlToBind_To, so the handlers on the base-class
        /// events are attached before the control is bound.
        /// </summary>
        private void Init_DxCustomPopupControl()
        {
            OnBindOutputControl_Subscribe += new EventHandler(Cbs_DxCustomPopupControl_OnBindOutputControl_Subscribe);
            IntelliFilter_PostProcess += new EventHandler(Cbs_DxCustomPopupControl_IntelliFilter_PostProcess);
        }

        /// <summary>
        /// The popup's open and close events are hooked here, each time
        /// OnBindOutputControl_Subscribe is raised, not in ControlToBind_To.
        /// </summary>
        private void Cbs_DxCustomPopupControl_OnBindOutputControl_Subscribe(object sender, EventArgs e)
        {
            mBoundCustomPopupControls.Popup += new EventHandler(OutputControl_Popup);
            mBoundCustomPopupControls.CustomPopUpClosed += new CustomXtraEditor.CustomPopUpClosedEventHandler(OutputControl_CustomPopUp_Closed);
        }

        /// <summary>
        /// A null control is logged and rejected before any field changes, so neither input nor
        /// output is bound.
        /// </summary>
        private void ControlToBind_To(ICustomPopupControls pCustomPopupControls)
        {
            if (pCustomPopupControls == null)
            {
                Log.LogError("Error!  Attempted to bind to 'null' control in '" + mBindingSourceName + "'");
                return;
            }

            mBoundCustomPopupControls = pCustomPopupControls;

            // Passing this works because the explicit interface members below forward to the bound
            // control, which is why mBoundCustomPopupControls must be stored first.
            ControlToBindInput_To(this);
            ControlToBindOutput_To(this);
        }

        /// <summary>
        /// Keys in the filter editor are acted on only when mAllowInputControlKeyNavigation is set:
        /// Down and Up move focus to the list and step its selection, Return accepts the current
        /// choice, other keys are ignored here, and any exception is logged rather than rethrown.
        /// </summary>
        protected override void Process_UserKeyPress(KeyEventArgs e)
        {
            try
            {
                if (mAllowInputControlKeyNavigation)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        AutoSelect_OutputControlSelectedItem(false);
                    }
                    else if(e.KeyCode == Keys.Up)
                    {
                        AutoSelect_OutputControlSelectedItem(true);
                    }
                    else if(e.KeyCode == Keys.Return)
                    {
                        Change_Control_ListTo_Normal_Accept();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Focus moves to the list first. With no selection (index -1) the first item is selected
        /// if the list has any; otherwise the index steps by one and stops at the ends, e.g. with 5
        /// items Down at index 2 selects 3, while Down at index 4 or Up at index 0 leaves the
        /// selection unchanged.
        /// </summary>
        private void AutoSelect_OutputControlSelectedItem(bool pMoveUp)   
        {
            if (!Is_OutputControl_Bound())
            {
                Log.LogError("Error in binding source object: " + mBindingSourceName + "  Attempted access  of unbound output control.");
                return;
            }

            mOutputControl.Focus();
            int vListBoxLength = mOutputControl.GetItemCount();
            int vCurrentIndex = mOutputControl.SelectedIndex;

            if (vCurrentIndex != -1)
            {
                 if (pMoveUp)
                 {
                     if (vCurrentIndex - 1 >= 0)
                     {
                         mOutputControl.SelectedIndex = vCurrentIndex - 1;
                     }
                 }
                 else if (vCurrentIndex + 1 < vListBoxLength)
                 {
                     mOutputControl.SelectedIndex = vCurrentIndex + 1;
                 }    
            }
            else if(vListBoxLength > 0)
            {
                mOutputControl.SelectedIndex = 0;                       
            }
        }
            
        /// <summary>
        /// Only while mEnabled: Return in the list accepts the choice, and Up on the top item sends
        /// focus back to the filter editor.
        /// </summary>
        protected override void OutputControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if(mEnabled)
                {
                    if(e.KeyCode == Keys.Return)
                    {
                        Change_Control_ListTo_Normal_Accept();
                    }
                    if(e.KeyCode == Keys.Up)
                    {
                        CheckControls_ChangeFocus();
                    }
                }
            }
            catch(Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// A user session starts only for session-based searches and only if none is running, so
        /// mOldSelectedObjectID keeps the selection from the session start even if the popup opens
        /// again.
        /// </summary>
        private void OutputControl_Popup(object sender, EventArgs e)
        {
            if(mSearchSessionBased && !mUserSessionInProgress)
            {
                mUserSessionInProgress = true;
                mOldSelectedObjectID = mSelectedObjectID;
            }            
        }

        protected override void OutputControl_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// The list selection is set to the item IntelliFilter highlighted and the selected object
        /// is then synchronized with it; with an unbound output control it logs and returns.
        /// </summary>
        private void Cbs_DxCustomPopupControl_IntelliFilter_PostProcess(object sender, EventArgs e)
        {
            try
            {
                if (!Is_OutputControl_Bound())
                {
                    Log.LogError("Error in binding source object: " + mBindingSourceName + "  Attempted access  of unbound output control.");
                    return;
                }
                mOutputControl.SelectedIndex = mIntelliFilter.HighLightItemIndex;
                Synchronize_SelectedObject_WithOutputControl();
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Nothing happens while mEnabled is false. Otherwise the choice is rejected when
        /// Process_KeyPressBuffer(true) returns true or when the control reports no selection made,
        /// and accepted only when neither holds.
        /// </summary>
        private void OutputControl_CustomPopUp_Closed(object sender, CustomXtraEditor.CustomPopUpClosedArgs e)
        {
           
            try
            {
                if (mEnabled)
                {
                    if (Process_KeyPressBuffer(true))
                    {
                        Change_Control_ListTo_Normal_Reject();
                    }
                    else if(!mBoundCustomPopupControls.SelectionMade)
                    {
                        Change_Control_ListTo_Normal_Reject();
                    }
                    else
                    {
                        Change_Control_ListTo_Normal_Accept();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogException(exc);
            }
        }

        /// <summary>
        /// Used for Up in the list: at index 0 focus returns to the input control, at any other
        /// index nothing happens here.
        /// </summary>
        private void CheckControls_ChangeFocus()
        {
            if (mOutputControl.SelectedIndex == 0)                                                 
            {    
                mInputControl.Focus();
            }
        }


        #region IInputControl Members

        /// <summary>
        /// Input members forward to the bound control's TextEditICstm, so none work until
        /// ControlToBind_To has stored a non-null control.
        /// </summary>
        void IInputControl.SelectAll()
        {
            mBoundCustomPopupControls.TextEditICstm.SelectAll();
        }

        void IInputControl.Focus()
        {
            mBoundCustomPopupControls.TextEditICstm.Focus();
        }

        string IInputControl.Text
        {
            get
            {
                return mBoundCustomPopupControls.TextEditICstm.Text;
            }
            set
            {
                mBoundCustomPopupControls.TextEditICstm.Text = value;
            }
        }

        object IInputControl.OldEditValue
        {
            get
            {
                return mBoundCustomPopupControls.TextEditICstm.OldEditValue;
            }
            set
            {
                mBoundCustomPopupControls.TextEditICstm.OldEditValue = value;
            }
        }

        int IInputControl.SelectionStart
        {
            get
            {
                return mBoundCustomPopupControls.TextEditICstm.SelectionStart;
            }
            set
            {
                mBoundCustomPopupControls.TextEditICstm.SelectionStart = value;
            }
        }

        int IInputControl.SelectionLength
        {
            get
            {
                return mBoundCustomPopupControls.TextEditICstm.SelectionLength;
            }
            set
            {
                mBoundCustomPopupControls.TextEditICstm.SelectionLength = value;
            }
        }

        event KeyEventHandler IInputControl.KeyDown
        {
            add { mBoundCustomPopupControls.TextEditICstm.KeyDown += value; }
            remove { mBoundCustomPopupControls.TextEditICstm.KeyDown -= value; }
        }

        event KeyEventHandler IInputControl.KeyUp
        {
            add { mBoundCustomPopupControls.TextEditICstm.KeyUp += value; }
            remove { mBoundCustomPopupControls.TextEditICstm.KeyUp -= value; }
        }

        /// <summary>
        /// EditValueChanged is routed to the control's FilterTextEditorChanged event rather than to
        /// an event on TextEditICstm, so subscribers see filter text changes as the popup control
        /// reports them.
        /// </summary>
        event EventHandler IInputControl.EditValueChanged
        {
            add { mBoundCustomPopupControls.FilterTextEditorChanged += value; }
            remove { mBoundCustomPopupControls.FilterTextEditorChanged -= value; }
        }

        #endregion

        #region IOutputControl Members
        /// <summary>
        /// Output members fetch the list box anew on each access through ListBoxControlICstm(this),
        /// passing this binding source; no list box reference is kept.
        /// </summary>
        void IOutputControl.Focus()
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Focus();
        }
        /// <summary>
        /// Scroll_To_Item and EnsureItemVisible both map to MakeItemVisible, so they behave the
        /// same here.
        /// </summary>
        void IOutputControl.Scroll_To_Item(int index)
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).MakeItemVisible(index);
        }
        object IOutputControl.GetItemFromIndex(int index)
        {
            return mBoundCustomPopupControls.ListBoxControlICstm(this).Items[index];
        }
        int IOutputControl.GetItemCount()
        {
            return mBoundCustomPopupControls.ListBoxControlICstm(this).ItemCount;
        }
        int IOutputControl.SelectedIndex
        {
            get
            {
                return mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedIndex;
            }
            set
            {
                mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedIndex = value;
            }
        }
        object IOutputControl.SelectedItem
        {
            get
            {
                return mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedItem;
            }
            set
            {
                mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedItem = value;
            }
        }
        /// <summary>
        /// BeginUpdate and EndUpdate act on the list's item collection and should be called in
        /// pairs around Clear and AddRange, so that redrawing waits until EndUpdate.
        /// </summary>
        void IOutputControl.BeginUpdate()
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Items.BeginUpdate();
        }
        void IOutputControl.Clear()
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Items.Clear();
        }
        void IOutputControl.AddRange(object[] items)
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Items.AddRange(items);
        }
        void IOutputControl.RemoveAt(int index)
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Items.RemoveAt(index);
        }
        void IOutputControl.EndUpdate()
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).Items.EndUpdate();
        }
        void IOutputControl.EnsureItemVisible(int itemIndex)
        {
            mBoundCustomPopupControls.ListBoxControlICstm(this).MakeItemVisible(itemIndex);
        }
        int IOutputControl.GetItemIndexFromPoint(Point pPoint)
        {
            return mBoundCustomPopupControls.ListBoxControlICstm(this).IndexFromPoint(pPoint);
        }
        event KeyEventHandler IOutputControl.KeyDown
        {
            add { mBoundCustomPopupControls.ListBoxControlICstm(this).KeyDown += value; }
            remove { mBoundCustomPopupControls.ListBoxControlICstm(this).KeyDown -= value; }
        }
        event MouseEventHandler IOutputControl.MouseClick
        {
            add { mBoundCustomPopupControls.ListBoxControlICstm(this).MouseClick += value; }
            remove { mBoundCustomPopupControls.ListBoxControlICstm(this).MouseClick -= value; }
        }
        event EventHandler IOutputControl.SelectedIndexChanged
        {
            add { mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedIndexChanged += value; }
            remove { mBoundCustomPopupControls.ListBoxControlICstm(this).SelectedIndexChanged -= value; }
        }
        #endregion
    }
}
