/*
 * Links a text editor as input to a DevExpress list box as output, on top of CbsBase's filtering
 * and selection logic. Construction subscribes to the base's output-binding and IntelliFilter
 * post-process events, then hands both controls to the base. Arrow keys in the editor move the
 * list selection and Return accepts it, while Up on the first list item returns focus to the
 * editor. After filtering or reloading, the highlighted or first item is selected. Items can
 * optionally be owner-drawn, with an outline showing selection and focus and a text colour per
 * table type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// This binding source is used to bind a DxTextEdit to a DxListBoxControl (Output control is a DxListBoxControl)
    /// </summary>
    public class Cbs_DxTextEditListBoxControl : CbsBase
    {
        #region Variable_Declaration        
        //The Bound editor
        TextEditInputControl mBoundTextEditor = null;

        //The Output control
        ListBoxOutputControl mBoundListBoxControl = null;
    
        #region IListBoxControl_Subscribed_Variables
        /// <summary>
        /// When false, DrawItem returns early and the list box paints its items normally.
        /// </summary>
        private bool mCustomDrawOutputControlItems = false;
        public bool CustomDrawOutputControlItems
        {
            get { return mCustomDrawOutputControlItems; }
            set { mCustomDrawOutputControlItems = value; }
        }
        #endregion

        #region Textbox Control Variables
        System.Drawing.SolidBrush mSolidBrushBackGroundItem = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window);
        /// <summary>
        /// Reused for every drawn item; its colour is overwritten on each draw to mark the selected
        /// item.
        /// </summary>
        System.Drawing.SolidBrush mSolidBrushOutlineItem = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Window);
        #endregion

        #endregion

        
        
        #region Constructors/Destructor
        /// <summary>
        /// Passes the primary table type to CbsBase, whereas the second constructor uses CbsBase's
        /// parameterless constructor.
        /// </summary>
        public Cbs_DxTextEditListBoxControl
            (Global.TableType pPrimaryObjectType, TextEditInputControl pTextEdit,
                ListBoxOutputControl pListBoxControl)
            : base(pPrimaryObjectType)
        {
            //Dont use the default constructor
            Init_DxTextEditListBoxControl();
            ControlToBind_To(pTextEdit, pListBoxControl);
        }
        public Cbs_DxTextEditListBoxControl
            (TextEditInputControl pTextEdit, ListBoxOutputControl pListBoxControl)
        {
            // Subscriptions are made first, so they are in place before the controls are handed to
            // the base.
            Init_DxTextEditListBoxControl();
            ControlToBind_To(pTextEdit, pListBoxControl);
        }
        private void Init_DxTextEditListBoxControl()
        {
            //Subscribe to events in base class
            OnBindOutputControl_Subscribe += new EventHandler(Cbs_DxTextEditListBoxControl_OnBindOutputControl_Subscribe);
            IntelliFilter_PostProcess += new EventHandler(Cbs_DxTextEditListBoxControl_IntelliFilter_PostProcess);
        }

        //Called after OnBindOutputControl_Subscribe is called
        private void Cbs_DxTextEditListBoxControl_OnBindOutputControl_Subscribe(object sender, EventArgs e)
        {
            // Uses mBoundListBoxControl, which ControlToBind_To assigns before binding the output
            // control.
            mBoundListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(OutputControl_DrawItem);            
        }
        private void ControlToBind_To(TextEditInputControl pTextEdit, ListBoxOutputControl pListBoxControl)
        {
            // If either control is null, both fields and the base bindings are left untouched and
            // only an error is logged.
            if (pTextEdit == null || pListBoxControl == null)
            {
                Log.LogError("Error!  Attempted to bind to 'null' control in '" + mBindingSourceName + "'");
                return;
            }
            mBoundTextEditor = pTextEdit;
            mBoundListBoxControl = pListBoxControl;
            ControlToBindInput_To(mBoundTextEditor);        //The editor is the input control            
            ControlToBindOutput_To(mBoundListBoxControl);
        }
        #endregion


        #region Input Mouse/Keybaord events handling
        protected override void Process_UserKeyPress(System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys are ignored unless input-control navigation is allowed. Down and Up step
                // through the list, and Return accepts the current choice.
                if (mAllowInputControlKeyNavigation)
                {
                    if (e.KeyCode == Keys.Down)
                    {
                        AutoSelect_OutputControlSelectedItem(false);
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        AutoSelect_OutputControlSelectedItem(true);
                    }                 
                    else if (e.KeyCode == Keys.Return)
                    {
                        Change_Control_ListTo_Normal_Accept();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }

        
	    #endregion


        #region Input Control functions

        //If we are not already associated with an address list item.  Then select the first one.
        private void AutoSelect_OutputControlSelectedItem(bool pMoveUp)
        {
            if (!Is_OutputControl_Bound())
            {
                Log.LogError("Error in binding source object: " + mBindingSourceName + "  Attempted access  of unbound output control.");
                return;
            }

            //Set the focus to the output control
            mOutputControl.Focus();

            // Focus has already moved to the list at this point, even when the index then stays
            // the same.
            int totalItems = mOutputControl.GetItemCount();
            int selectedIndex = mOutputControl.SelectedIndex;
            // Steps by one without wrapping. With 5 items, Down at index 4 or Up at index 0 leaves
            // the selection unchanged, and with nothing selected (-1) either key picks index 0 if
            // the list has items.
            if (selectedIndex != -1)
            {
                if (pMoveUp)
                {
                    if ((selectedIndex - 1) >= 0)
                    {
                        mOutputControl.SelectedIndex = selectedIndex - 1;
                    }
                }
                else
                {
                    if ((selectedIndex + 1) < totalItems)
                    {
                        mOutputControl.SelectedIndex = selectedIndex + 1;
                    }
                }
            }
            else
            {
                if (totalItems > 0)
                {
                    mOutputControl.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Shares the unbound-output guard with AutoSelect and selects the first item only when the
        /// list is not empty.
        /// </summary>
        private void ListBox_DefaultItemSelect()
        {
            if (!Is_OutputControl_Bound())
            {
                Log.LogError("Error in binding source object: " + mBindingSourceName + "  Attempted access  of unbound output control.");
                return;
            }
            if (mOutputControl.GetItemCount() > 0)
            {
                mOutputControl.SelectedIndex = 0;
            }
        }  // Selects item 0 in the address list
        
        #endregion


        #region Update Control Functions
        /// <summary>
        /// Releases the update pause and the filter pause, reloads only if the pause object now
        /// lets the target run, then selects the first item. Exceptions are logged.
        /// </summary>
        public void EndUpdate()
        {
            try
            {
                mPauseUpdating.AllowTargetRun();
                mFilter.EndPauseFiltering();
                if (mPauseUpdating.CanTargetRun())
                {
                    Check_For_SortingFiltering_AndLoad();                                               
                }
                ListBox_DefaultItemSelect();
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        /// <summary>
        /// Optionally re-sorts and re-filters first. When an output control is bound, it marks the
        /// list as the full search list and resets the output data, and the first item is selected
        /// afterwards either way.
        /// </summary>
        public void Reload_OutputControl_FullData(bool pSortFilter)
        {
            if (pSortFilter)
            {
                Check_For_SortingFiltering();                
            }
            if (Is_OutputControl_Bound())
            {
                mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;
                Reset_OutputControl_Data(false);
            }
            ListBox_DefaultItemSelect();
        }
        #endregion


        #region IntelliFilter event subscriptions
        //Subscribed to Filters intelliFilter_PostProcess event
        private void Cbs_DxTextEditListBoxControl_IntelliFilter_PostProcess(object sender, EventArgs e)
        {
            try
            {
                if (!Is_OutputControl_Bound())
                {
                    Log.LogError("Error in binding source object: " + mBindingSourceName + "  Attempted access  of unbound output control.");
                    return;
                }
                // The IntelliFilter's highlighted index becomes the list selection, and the
                // selected object is synchronised from it. An empty result list clears
                // SelectedObject.
                mOutputControl.SelectedIndex = mIntelliFilter.HighLightItemIndex;
                Synchronize_SelectedObject_WithOutputControl();
                if (mOutputControl.GetItemCount() == 0)
                {
                    SelectedObject = null;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion

        #region Output Control Painting/Draw functions
        private void OutputControl_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            if (!mCustomDrawOutputControlItems)
            {
                return;
            }
            // Setting Handled suppresses the control's default painting for this item, so the
            // custom drawing replaces it rather than overlaying it.
            Draw_ListBox_Item(e.Bounds, e.Graphics, e.State, e.Index, e.Appearance.Font);
            e.Handled = true;
        }
        private void Draw_ListBox_Item(Rectangle pBounds, Graphics pGraphics, DrawItemState pState, int pIndex, Font pFont)
        {
            // A selected, focused item gets a black outline and a selected unfocused one light
            // gray. Every other item gets white, so only the selected item shows a visible border.
            try
            {
                //Highlight the item
                if (pIndex == mBoundListBoxControl.SelectedIndex)
                {
                    //Draw the solid background
                    if ((pState & DrawItemState.Focus) != 0)
                    {
                        mSolidBrushOutlineItem.Color = Color.Black;
                    }
                    else
                    {
                        mSolidBrushOutlineItem.Color = Color.LightGray;
                    }                    
                }
                else
                {
                    //Remove the background
                    mSolidBrushOutlineItem.Color = Color.White;
                }
                //Draw the outline
                pGraphics.DrawRectangle(new Pen(mSolidBrushOutlineItem)
                    , new Rectangle(pBounds.X, pBounds.Y + 1, pBounds.Width, pBounds.Height - 2));               

                //draw the item text
                Brush brush = Brushes.Black;
                // Text colour comes from the item's table type: red for departments, blue for
                // products, black for anything else.
                DBLstObject lSelectedObject = Get_Selected_Object(pIndex);
                if (lSelectedObject.TableType == Global.TableType.DEPARTMENT)
                {
                    brush = Brushes.Red;
                }
                else if (lSelectedObject.TableType == Global.TableType.PRODUCT)
                {
                    brush = Brushes.Blue;
                }
                // Draws the list item's string at this index, 3 pixels below the item top so it
                // sits inside the outline. The outline is 1 pixel down and 2 shorter than the
                // bounds, e.g. bounds (0,20,200,18) give outline (0,21,200,16).
                pGraphics.DrawString(((ListBoxControl)mOutputControl).Items[pIndex].ToString(), pFont,
                    brush, new Rectangle(pBounds.X,
                    pBounds.Y + 3, pBounds.Width, pBounds.Height - 2),
                    StringFormat.GenericDefault);
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion

     
        protected override void OutputControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ignored while the binding source is disabled. Return accepts the selection, and
                // Up may hand focus back to the editor.
                if (mEnabled)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        Change_Control_ListTo_Normal_Accept();
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        CheckControls_ChangeFocus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        //Why we do this
        //Because when the editing caption is visible, if
        //the list box has focus it is possible to activate the editing
        //caption.
        //Make sure only one control has focus at any onetime.
        private void CheckControls_ChangeFocus()
        {
            // Up on the first item returns focus to the editor, the reverse of Down from the
            // editor moving focus into the list.
            if (mOutputControl.SelectedIndex == 0)
            {
                mInputControl.Focus();
            }
        }        
    }
}
