/*
 * Binds a list of DBLstObject entries to an input control, where the user types, and an output
 * control, where the matching items are shown, and keeps a selected object and ID in step with the
 * output control's selection. Entries go through Add into an unfiltered master list. Sorting and
 * mFilter turn that list into the intelli-filter's full search list, and typed text makes the
 * intelli-filter build a suggestion list that replaces the output control's items.
 * mCurrentListType records which of the two lists the control is showing, so every output index is
 * read against the right list. Key presses are buffered on KeyDown and replayed on KeyUp, where
 * Return accepts a selection and raises SelectionMade. TargetSuspensionObject guards wrap
 * programmatic changes so the controls' own events do not re-enter the handlers, and
 * BeginUpdate/EndUpdate hold back reloads during bulk changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LifeMgrUtils;
using ShopMgr.Managers;


namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// Abstract base that derived binding sources extend through the protected events, the
    /// bind-subscribe hooks and the virtual key and accept/reject post-processing methods.
    /// mSelectedObjectID, mSelectedObject, mCurrentListType and the output control's items must
    /// stay consistent with each other. Most public entry points catch and log exceptions instead
    /// of throwing.
    /// </summary>
    public abstract class CbsBase
    {
        public const int DISPLAYTEXT_CHAR_INDENT = 5;

        /// <summary>
        /// Event data passed to SelectionMade handlers. A handler can veto the choice through
        /// CancelSelection, or set Handled to stop the default post-processing that follows the
        /// event.
        /// </summary>
        public class SelectionMadeEvent : EventArgs
        {
            /// <summary>
            /// The object the user accepted. It can be null when nothing matched or the chosen ID
            /// was not found in the full search list.
            /// </summary>
            public DBLstObject SelectedObject_userChoice;
            public string InputControlText = String.Empty;

            /// <summary>
            /// used in the event <see cref="CbsBase.SelectionMade"/> is raised, indicates
            /// if the user typed any text at all into the bound input control, whether
            /// they selected an object or not
            /// </summary>
            public bool UserTypedSomeText;


            /// <summary>
            /// Read back after handlers run. When true, ChgCntrlLstNrml_Accept_PostProcessing is
            /// skipped, and RaiseSelectionMadeEvent forces it to true whenever CancelSelection is
            /// set.
            /// </summary>
            public bool Handled;


            /// <summary>
            /// when set to true, the bound <see cref="CbsBase"/> will revert to its
            /// state prior to the user selecting an object
            /// </summary>
            public bool CancelSelection;


            /// <summary>
            /// Starts at -1, but RaiseSelectionMadeEvent always overwrites it with the output
            /// control's item count, or with 0 when the suggestion list shown was empty.
            /// </summary>
            public int QuantityItemsRemaining = -1;
        }
        public delegate void SelectionMadeEventHandler(object sender, SelectionMadeEvent e);



        /// <summary>
        /// Field-based filter. CbsBase_Init points it at the master list as input and at the
        /// intelli-filter's full search list as output.
        /// </summary>
        protected CbsFilter_DBfields mFilter = new CbsFilter_DBfields();
        /// <summary>
        /// Holds the full search list, the suggestion list, the filtered-objects list, the
        /// highlight index and the last typed text. The output control shows either its full search
        /// list or its suggestion list.
        /// </summary>
        protected CbsIntelliFilter mIntelliFilter = new CbsIntelliFilter();
        /// <summary>
        /// Gates whether AutoComplete_Process appends the rest of the first suggestion to the typed
        /// text.
        /// </summary>
        bool mAutoCompleteEnabled;


        /// <summary>
        /// Decides which list an output-control index refers to. Every index lookup, find and
        /// remove in this class branches on it, so it must be switched at the same moment the
        /// control's items are replaced.
        /// </summary>
        protected CbsBase.ListType mCurrentListType;
        /// <summary>
        /// False after Add, a Sort change or ReSortList. The next sort pass re-sorts the master
        /// list and sets it back to true.
        /// </summary>
        bool mListSorted = true;
        /// <summary>
        /// -1 means nothing is selected. Otherwise it holds the ID whose index is looked up in the
        /// current list to set the output control's selection.
        /// </summary>
        protected int mSelectedObjectID = -1;
        /// <summary>
        /// Value restored into SelectedObjectID when a session is rejected or a SelectionMade
        /// handler cancels. It is protected so derived classes can record the prior ID.
        /// </summary>
        protected int mOldSelectedObjectID = -1;


        /// <summary>
        /// Object resolved from mSelectedObjectID or from the output control's index. It is null
        /// whenever the ID is -1 or the ID could not be found in the current list.
        /// </summary>
        protected DBLstObject mSelectedObject;
        /// <summary>
        /// While paused by BeginUpdate, removals and Clear_ObjectLists leave the output control
        /// untouched, and filter notifications do not reload it. EndUpdate then performs a single
        /// reload.
        /// </summary>
        protected TargetSuspensionObject mPauseUpdating = new TargetSuspensionObject();
        /// <summary>
        /// Comma-separated integer key values, for example "72,13" after H then Return. KeyDown
        /// appends to it, and KeyUp replays and empties it.
        /// </summary>
        string mKeyPressBuffer = String.Empty;
        /// <summary>
        /// The special "Create New ..." entry. The ShowCreateNew setter configures it with ID -2
        /// and the internal table type, which both Remove overloads refuse.
        /// </summary>
        DBLstObject mSpecialSearchSourceObject = new DBLstObject();
        /// <summary>
        /// True while the output control's items are being replaced. Its transition back to false
        /// raises DoneLoadingOutputControl.
        /// </summary>
        bool mSwappingOutputControlLists;


        /// <summary>
        /// Index into PrimarySearchText used by the primary-search comparers. Comparison delegates
        /// take only two items, so the index is stored here just before each sort.
        /// </summary>
        int mCurrentSearchStringSortIndex;
        protected bool mKeepDropDownOpen;
        protected bool mEnabled = true;
        protected bool mAllowInputControlKeyNavigation = true;
        bool mShowCreateNew;
        /// <summary>
        /// Master list of every added entry. Add, Remove, Find and the sort string act on it, and
        /// mFilter derives the full search list from it.
        /// </summary>
        CbsList mDataListSorted_UnFiltered = new CbsList();


        /// <summary>
        /// When false, Accept raises SelectionMade immediately without any session checks, and
        /// Reject does nothing.
        /// </summary>
        protected bool mSearchSessionBased = true;
        UcTreeListView mShopMgrTreeListViewCtrl;
        protected string mBindingSourceName;
        /// <summary>
        /// In session mode, Accept and Reject act only while this is true, and both reset it to
        /// false, so each session is accepted or rejected once.
        /// </summary>
        protected bool mUserSessionInProgress = false;
        Global.TableType mPrimaryTableType;
        /// <summary>
        /// Set by Add and consumed by Check_RaiseItemsAddedToList after the next reload of the
        /// output control, so ItemsAddedToList fires once per batch of adds.
        /// </summary>
        public bool ItemsAddedToListFlag = false;


        protected IInputControl mInputControl;
        protected IOutputControl mOutputControl;


        /// <summary>
        /// Search keys for the Find*Match predicates. Predicate&lt;T&gt; receives only the item, so
        /// each caller stores its key here first, and two searches must not overlap.
        /// </summary>
        int mFindObjectID;
        Global.TableType mFindObjectType;
        int mFindObjectParentID;
        string mLstStringSearch;


        /// <summary>
        /// Protected notifications for derived classes, raised from PostProcess_InputControl_Text
        /// after each refill driven by typed text.
        /// </summary>
        protected event EventHandler IntelliFilter_FinishedProcessing_HasSuggestions;
        protected event EventHandler IntelliFilter_FinishedProcessing_NoSuggestions;
        protected event EventHandler IntelliFilter_PostProcess;
        public event EventHandler SelectedObjectChanged;
        public event EventHandler ItemsAddedToList;
        public event EventHandler DoneLoadingOutputControl;
        public event EventHandler HighlightedObjectChanged;
        public event SelectionMadeEventHandler SelectionMade;


        /// <summary>
        /// When true, sorting groups children under their parents following mSortTypeOrder instead
        /// of sorting one flat list.
        /// </summary>
        bool mSortHierarchical = false;
        /// <summary>
        /// Table types in parent-to-child order for hierarchical sorting. The first entry marks the
        /// root objects, and each later entry is the child type of the one before it.
        /// </summary>
        Global.TableType[] mSortTypeOrder;

        /// <summary>
        /// event managers used to suspend the processing of events associated with user
        /// interaction in the presence of programmatically triggered actions
        /// </summary>
        public TargetSuspensionObject EventManager_SelectedIndexChanged = new TargetSuspensionObject();
        public TargetSuspensionObject EventManager_ClosedLeave = new TargetSuspensionObject();
        /// <summary>
        /// Suspended whenever code sets the input text or the output selection, so
        /// InputControl_TextChanged does not run the filter again for that change.
        /// </summary>
        public TargetSuspensionObject EventManager_TextUpdate = new TargetSuspensionObject();


        /// <summary>
        /// Comma-separated sort keys, each an integer followed by ASC or DSC, such as "-1 ASC".
        /// Process_SortString explains how the parts are read.
        /// </summary>
        string mLstSort = String.Empty;


        /// <summary>
        /// build a CBS instance that has its native table type set initially
        /// </summary>
        public CbsBase(Global.TableType pPrimaryObjectType)
        {
            // Both constructors start on the full search list, because the control is first loaded
            // with every entry before any typing happens.
            mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;
            mPrimaryTableType = pPrimaryObjectType;


            CbsBase_Init();
        }
        public CbsBase()
        {
            mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;
            CbsBase_Init();
        }

        /// <summary>
        /// initializes event handlers etc, common to all constructors
        /// </summary>
        void CbsBase_Init()
        {
            // Check_RaiseSelectedObjectChangedEvent compares against the last reported object, so
            // this handler only reports a selection that actually moved while handling was
            // suspended.
            EventManager_SelectedIndexChanged.PreventTargetRunEnded += new EventHandler(EventManager_SelectedIndexChanged_PreventEventEnded);


            // The filter reads the master list and writes its result into the intelli-filter's
            // full search list, which both the output control and the suggestion search draw from.
            mFilter.UnFilteredList = mDataListSorted_UnFiltered;
            mFilter.FilteredList = mIntelliFilter.FullSearchList;
            mFilter.AfterListFiltered += new EventHandler(mFilter_AfterListFiltered);


            // Sorting the suggestion list before the highlight is chosen means the highlight index
            // refers to the same order the output control will display.
            mIntelliFilter.BeforeDetermineHighlightItem += new EventHandler(mIntelliFilter_BeforeDetermineHighlightItem);
        }


        /// <summary>
        /// raises the selected object changed event once the suspension of the
        /// selected index changed processing has ended
        /// </summary>
        void EventManager_SelectedIndexChanged_PreventEventEnded(object sender, EventArgs e)
        {
            // Reports a change only if mSelectedObject differs from the last object reported.
            Check_RaiseSelectedObjectChangedEvent();
        }


        /// <summary>
        /// binds the CBS framework to a control for user input
        /// </summary>
        public virtual void ControlToBindInput_To(IInputControl pInControl)
        {
            try
            {
                // The identity check keeps a repeat bind to the same control from subscribing the
                // handlers a second time.
                if (mInputControl != pInControl)
                {
                    mInputControl = pInControl;
                    mInputControl.KeyDown += new KeyEventHandler(InputControl_KeyDown);
                    mInputControl.KeyUp += new KeyEventHandler(InputControl_KeyUp);
                    mInputControl.EditValueChanged += new EventHandler(InputControl_TextChanged);


                    // Lets derived classes attach their own handlers to the control that was just
                    // bound.
                    if (OnBindInputControl_Subscribe != null)
                        OnBindInputControl_Subscribe(this, EventArgs.Empty);


                    // The load only runs if an output control is already bound, so whichever of
                    // the two bind calls finds the output control present fills it with the full
                    // list.
                    Check_For_BoundOutputControl_Load();
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// used to subscribe to the event <see cref="ControlToBindInput_To"/> fires
        /// </summary>
        protected event EventHandler OnBindInputControl_Subscribe;


        /// <summary>
        /// binds the CBS framework to a control for displaying the returned list
        /// </summary>
        public virtual void ControlToBindOutput_To(IOutputControl pOutControl)
        {
            try
            {
                if (mOutputControl != pOutControl)
                {
                    // Swaps in the new output control and hooks its key, selection and click
                    // events so they drive the selection logic.
                    mOutputControl = pOutControl;
                    mOutputControl.KeyDown += new KeyEventHandler(OutputControl_KeyDown);
                    mOutputControl.SelectedIndexChanged += new EventHandler(OutputControl_SelectedIndexChanged);
                    mOutputControl.MouseClick += new MouseEventHandler(OutputControl_MouseClick);


                    if (OnBindOutputControl_Subscribe != null)
                        OnBindOutputControl_Subscribe(this, EventArgs.Empty);


                    // Sorts, filters and fills the newly bound control, then selects
                    // mSelectedObjectID in it.
                    Check_For_BoundOutputControl_Load();
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// used to subscribe to the event <see cref="ControlToBindOutput_To"/> fires
        /// </summary>
        protected event EventHandler OnBindOutputControl_Subscribe;


        /// <summary>
        /// Sorts and filters the lists without reloading, then fills the output control with the
        /// full list and restores the selection of mSelectedObjectID.
        /// </summary>
        void Check_For_BoundOutputControl_Load()
        {
            try
            {
                if (Is_OutputControl_Bound())
                {
                    Check_For_SortingFiltering();
                    Reset_OutputControl_Data(true);
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }

        #region events of non-bound controls


        protected virtual void OutputControl_MouseClick(object sender, MouseEventArgs e)
        {
            //mouse clicks not executed when not Enabled
            if (!mEnabled)
            {
                return;
            }


            try
            {
                // GetItemIndexFromPoint returns -1 for a click on empty space, so only a click
                // that lands on an item accepts the selection.
                Int32 idx = mOutputControl.GetItemIndexFromPoint(e.Location);
                if (idx != -1)
                {
                    Change_Control_ListTo_Normal_Accept();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        protected virtual void OutputControl_KeyDown(object sender, KeyEventArgs e)
        {
            //keyboard events not executed when not Enabled
            if (!mEnabled)
            {
                return;
            }


            try
            {
                // Return pressed while the list has focus accepts the current selection, the same
                // as a click on an item.
                if (e.KeyCode == Keys.Return)
                {
                    Change_Control_ListTo_Normal_Accept();
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #endregion


        #region events of bound controls


        /// <summary>
        /// syncs the internal object reference <see cref="mSelectedObject"/> with 
        /// the bound <see cref="mOutputControl"/> selection
        /// </summary>
        public void Synchronize_SelectedObject_WithOutputControl()
        {
            // Maps the control's index through Get_Selected_Object into whichever list is current.
            // A valid index gives a non-null object, so reading its ID is safe; index -1 clears
            // both the object and the ID.
            int cntrlIndex = -1;


            cntrlIndex = mOutputControl.SelectedIndex;
            if (cntrlIndex != -1)
            {
                Set_SelectedObject(cntrlIndex);
                mSelectedObjectID = mSelectedObject.ID;
            }
            else
            {
                mSelectedObject = null;
                mSelectedObjectID = -1;
            }
        }


        /// <summary>
        /// triggered when the selection in the bound output control changes
        /// </summary>
        void OutputControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Programmatic selection changes suspend this guard, so only changes made by the
                // user resync mSelectedObject and raise SelectedObjectChanged.
                if (mEnabled && EventManager_SelectedIndexChanged.CanTargetRun())
                {
                    Synchronize_SelectedObject_WithOutputControl();
                    Check_RaiseSelectedObjectChangedEvent();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        void InputControl_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while code is writing the input text, for example the autocomplete
                // completion, so that programmatic text does not run another filter pass.
                if (mEnabled && EventManager_TextUpdate.CanTargetRun())
                {
                    mIntelliFilter.UserTypedText = Get_InputControl_Text();
                    // Runs the intelli-filter on the new text to rebuild the suggestion list,
                    // which the next call then puts into the output control.
                    mIntelliFilter.Process_UserTypedText();
                    // The last key buffered by InputControl_KeyDown, so a Backspace that removed
                    // the completion does not bring it back.
                    PostProcess_InputControl_Text(new KeyEventArgs(mKeyPressBuffer.Length == 0 ? Keys.None : (Keys)int.Parse(mKeyPressBuffer.Substring(mKeyPressBuffer.LastIndexOf(',') + 1))));
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        void InputControl_KeyUp(object sender, KeyEventArgs e)
        {
            //keyboard events not executed when not Enabled
            if (!mEnabled)
            {
                return;
            }


            try
            {
                // false means every buffered key is replayed through Process_UserKeyPress in the
                // order it was pressed, and the buffer is then emptied.
                Process_KeyPressBuffer(false);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }


            return;
        }


        void InputControl_KeyDown(object sender, KeyEventArgs e)
        {
            //keyboard events not executed when not Enabled
            if (!mEnabled)
            {
                return;
            }


            #region append pressed key value onto mKeyPressBuffer


            //prior to any other processing
            //see if any events shifted the current list order so that off-user-screen processing
            //can base calculations or display off recent data.
            Check_For_SortingFiltering();


            // The first key is stored without a comma and later keys are added as ",value". For
            // example, 72 then 13 gives "72,13", which Process_KeyPressBuffer splits and parses
            // back into keys.
            if (mKeyPressBuffer.Length == 0)
            {
                mKeyPressBuffer = e.KeyValue.ToString();
            }
            else
            {
                mKeyPressBuffer = mKeyPressBuffer + "," + e.KeyValue.ToString();
            }
            #endregion
        }

        #endregion


        #region convenience methods to check if an input/output control is bound


        protected bool Is_OutputControl_Bound()
        {
            if (mOutputControl == null)
            {
                return false;
            }
            return true;
        }


        protected bool Is_InputControl_Bound()
        {
            if (mInputControl == null)
            {
                return false;
            }
            return true;
        }

        #endregion


        #region convenience methods to modify the bound outputcntrl w/o hitting events


        /// <summary>
        /// Suspends text handling so a text change raised while the selection moves is ignored.
        /// SelectedIndexChanged still runs normally.
        /// </summary>
        protected void BoundOutputControl_SetSelectedIndex(int pIndex)
        {
            EventManager_TextUpdate.PreventTargetRun();
            mOutputControl.SelectedIndex = pIndex;
            EventManager_TextUpdate.AllowTargetRun();
        }
        /// <summary>
        /// Also suspends SelectedIndexChanged handling, so moving the selection from code neither
        /// resyncs mSelectedObject nor raises SelectedObjectChanged from the handler.
        /// </summary>
        protected void BoundOutputControl_SetSelectedIndex_NoEventFire(int pIndex)
        {
            EventManager_TextUpdate.PreventTargetRun();
            EventManager_SelectedIndexChanged.PreventTargetRun();
            mOutputControl.SelectedIndex = pIndex;
            EventManager_TextUpdate.AllowTargetRun();
            EventManager_SelectedIndexChanged.AllowTargetRun();
        }


        /// <summary>
        /// Writes the input text with text handling suspended, so the write does not start another
        /// filter pass.
        /// </summary>
        void BoundInputControl_SetText(string pText)
        {
            EventManager_TextUpdate.PreventTargetRun();
            mInputControl.Text = pText;
            EventManager_TextUpdate.AllowTargetRun();
        }

        #endregion


        #region convenience methods to Get the text from bound control or parent


        /// <summary>
        /// Returns an empty string in place of a null Text value, so the intelli-filter always
        /// receives a string.
        /// </summary>
        string Get_InputControl_Text()
        {
            string cText;
            object value;


            cText = String.Empty;
            value = mInputControl.Text;
            if (value != null)
                cText = (String)value;


            return cText;
        }

        #endregion


        #region selection persistence methods


        void Set_SelectedObject(int selectedIndex)
        {
            mSelectedObject = Get_Selected_Object(selectedIndex);
        }


        /// <summary>
        /// A negative index gives null. Any other index is read from the list that mCurrentListType
        /// says is displayed, and must be in range for that list.
        /// </summary>
        protected DBLstObject Get_Selected_Object(int selectedIndex)
        {
            DBLstObject dbo;


            dbo = null;
            if (selectedIndex >= 0)
            {
                if (mCurrentListType == CbsBase.ListType.FULLSEARCH_LIST)
                    dbo = mIntelliFilter.FullSearchList[selectedIndex];
                else
                    dbo = mIntelliFilter.SuggestionList[selectedIndex];
            }
            return dbo;
        }

        #endregion


        #region internal event methods to modify binding source or bound cntrls


        /// <summary>
        /// Accepts the user's choice. In session mode it maps the choice to an ID, switches back to
        /// the full list, and raises SelectionMade. Without sessions it raises SelectionMade with
        /// the current object and UserTypedSomeText set to false.
        /// </summary>
        protected void Change_Control_ListTo_Normal_Accept()
        {
            string inputControlAutoCompleteValue;
            int newlySelectedObjectID, cntrlIndex, quantityRemaining;


            try
            {
                if (!mSearchSessionBased)
                {
                    RaiseSelectionMadeEvent(mSelectedObject, mIntelliFilter.UserTypedText, false, mOutputControl.GetItemCount());
                }
                else
                {
                    // A session is accepted only once. The flag is cleared before any event is
                    // raised, so a handler that triggers another accept returns here immediately.
                    if (!mUserSessionInProgress)
                    {
                        return;
                    }
                    mUserSessionInProgress = false;


                    // When the full list is already shown, the output index already refers to the
                    // full list, so no ID mapping or reload is needed.
                    if (mCurrentListType == ListType.FULLSEARCH_LIST)
                    {
                        RaiseSelectionMadeEvent(mSelectedObject, mIntelliFilter.UserTypedText, false, mOutputControl.GetItemCount());
                    }
                    else
                    {
                        // The typed text is captured now because the reload below changes what the
                        // controls show.
                        inputControlAutoCompleteValue = mIntelliFilter.UserTypedText;


                        // The ID must be read from the suggestion list before the switch back to
                        // the full list. The control's selected index wins over the highlight. For
                        // example, with no selection and highlight 1, the ID comes from
                        // SuggestionList[1].
                        if (mOutputControl.GetItemCount() > 0)
                        {
                            quantityRemaining = mOutputControl.GetItemCount();
                            cntrlIndex = mOutputControl.SelectedIndex;


                            if (cntrlIndex == -1)
                            {
                                if (mIntelliFilter.HighLightItemIndex != -1)
                                    newlySelectedObjectID = Determine_OutputCntrl_SelectedObjectID(mIntelliFilter.HighLightItemIndex);
                                else
                                    newlySelectedObjectID = -1;
                            }
                            else
                            {
                                newlySelectedObjectID = Determine_OutputCntrl_SelectedObjectID(cntrlIndex);
                            }
                        }
                        else
                        {
                            newlySelectedObjectID = -1;
                            quantityRemaining = 0;
                        }


                        #region revert back to list
                        // The control is refilled with the full list and only then marked as such,
                        // so the SelectedObjectID set that follows searches the full search list
                        // for the chosen ID.
                        Reset_OutputControl_Data(false);
                        mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;


                        // When nothing was chosen, the code falls back to an entry with ID 0 if
                        // the full list has one. mFindObjectID is set to 0 because
                        // FindObjectIDMatch reads it.
                        if (newlySelectedObjectID == -1)
                        {
                            mFindObjectID = 0;
                            DBLstObject findZeroObject = mIntelliFilter.FullSearchList.Find(new Predicate<DBLstObject>(FindObjectIDMatch));
                            if (findZeroObject != null)
                                newlySelectedObjectID = 0;
                        }
                        #endregion


                        // SelectedObjectID is set here, before the SelectionMade event is raised, because
                        // cancelling the selection requires that activity, so that it can set it back
                        // if necessary


                        #region raise events
                        SelectedObjectID = newlySelectedObjectID;
                        // The SelectedObjectID setter above resolved mSelectedObject from the full
                        // list, or cleared it when the ID was missing. That result is what
                        // handlers receive.
                        DBLstObject tempObj = mSelectedObject;


                        // A cancelling handler restores the old ID inside RaiseSelectionMadeEvent,
                        // and the forced Handled flag then skips the post-processing.
                        bool selectionMadeHandled = RaiseSelectionMadeEvent(tempObj, inputControlAutoCompleteValue, true, quantityRemaining);
                        if (!selectionMadeHandled)
                        {
                            ChgCntrlLstNrml_Accept_PostProcessing(inputControlAutoCompleteValue);
                        }


                        #endregion
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// performs any custom, object-specific event handling when accepting the user's selection
        /// </summary>
        protected virtual void ChgCntrlLstNrml_Accept_PostProcessing(string sTypedText)
        {
            // For entries with a negative table type, such as the Create New entry, the input
            // control gets back the text the user typed instead of the entry's display text.
            if (mSearchSessionBased && mSelectedObject != null && mSelectedObject.TableType < 0)
            {
                EventManager_SelectedIndexChanged.PreventTargetRun();
                mInputControl.Text = sTypedText;
                EventManager_SelectedIndexChanged.AllowTargetRun();
            }
        }


        #region rejecting user selection


        /// <summary>
        /// Abandons the session in session mode: the full list is restored and the selection goes
        /// back through ChgCntrlLstNrml_Reject_PostProcessing. Without sessions, and with no active
        /// session, it does nothing.
        /// </summary>
        protected void Change_Control_ListTo_Normal_Reject()
        {
            try
            {
                if (mSearchSessionBased)
                {
                    if (!mUserSessionInProgress)
                    {
                        return;
                    }
                    else
                    {
                        mUserSessionInProgress = false;


                        Reset_OutputControl_Data(false);
                        mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;


                        ChgCntrlLstNrml_Reject_PostProcessing();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// overriden to perform any object-specific event handling when rejecting a selection
        /// </summary>
        protected virtual void ChgCntrlLstNrml_Reject_PostProcessing()
        {
            // Restores the previous ID, which resyncs mSelectedObject and the control's selection
            // against the full list that was just reloaded.
            SelectedObjectID = mOldSelectedObjectID;
        }

        #endregion


        /// <summary>
        /// used in conjunction with <see cref="InputControl_KeyDown"/> to process the buffered
        /// keypresses and to check for the escape keypress
        /// </summary>
        protected bool Process_KeyPressBuffer(bool pCheckForEscape)
        {
            // With pCheckForEscape true, the buffered keys are only scanned: the buffer is emptied
            // and true is returned at the first Escape. With false, each key is passed to
            // Process_UserKeyPress. Either way the buffer ends empty, so an Escape scan that finds
            // nothing drops the keys.
            int ikeyValue;
            KeyEventArgs e;
            string[] keyPressArray;


            if (mKeyPressBuffer.Length != 0)
            {
                keyPressArray = mKeyPressBuffer.Split(',');


                foreach (string key in keyPressArray)
                {
                    // Each token is a KeyValue integer written by InputControl_KeyDown, so it
                    // converts back to a Keys value.
                    ikeyValue = int.Parse(key);
                    e = new KeyEventArgs((Keys)ikeyValue);


                    if (pCheckForEscape)
                    {
                        if (e.KeyCode == Keys.Escape)
                        {
                            mKeyPressBuffer = String.Empty;
                            return true;
                        }
                    }
                    else
                    {
                        Process_UserKeyPress(e);
                    }
                }


                mKeyPressBuffer = String.Empty;
            }


            return false;
        }


        /// <summary>
        /// overridable method used to process the user's keypress
        /// </summary>
        /// <param name="e"></param>
        protected virtual void Process_UserKeyPress(KeyEventArgs e)
        {
            try
            {
                //return means accepting a selection (or doing anything else this entry might mean)
                if (mAllowInputControlKeyNavigation && e.KeyCode == Keys.Return)
                {
                    Change_Control_ListTo_Normal_Accept();
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// performs all post-processing related to changing the text in the input control
        /// </summary>
        private void PostProcess_InputControl_Text(KeyEventArgs pKeyArgs)
        {
            // Replaces the output control's items with the current suggestion list, switches to
            // suggestion mode when there is at least one suggestion, and runs autocomplete on the
            // first suggestion.
            string previousDisplayText = String.Empty;


            // Removing the entry before adding it keeps a single copy of Create New and always
            // moves it to the end of the suggestions.
            if (mShowCreateNew)
            {
                mIntelliFilter.SuggestionList.Remove(mSpecialSearchSourceObject);
                mIntelliFilter.SuggestionList.Add(mSpecialSearchSourceObject);
            }


            // The flag and the suspension hide the Clear/AddRange churn from SelectedIndexChanged.
            // Setting the flag back to false afterwards raises DoneLoadingOutputControl.
            InternalSwappingOutputControlLists = true;
            EventManager_SelectedIndexChanged.PreventTargetRun();
            mOutputControl.BeginUpdate();


            mOutputControl.Clear();
            if (mIntelliFilter.SuggestionList.Count > 0)
            {
                // The first suggestion's RawDisplayText becomes the completion source. When Create
                // New is the only suggestion, that text is empty.
                previousDisplayText = mIntelliFilter.SuggestionList[0].RawDisplayText;
                mOutputControl.AddRange(ExtractObjectDisplayMemberArray(mIntelliFilter.SuggestionList.ToArray()));
                // With no suggestions the control is left empty, but mCurrentListType keeps its
                // previous value.
                mCurrentListType = CbsBase.ListType.SUGGESTION_LIST;


                RaiseIntelliFilter_FinishedProcessing_HasSuggestions();


                // Completes the typed text using the first suggestion.
                AutoComplete_Process(pKeyArgs, mIntelliFilter.UserTypedText, previousDisplayText);
            }
            else
            {
                RaiseIntelliFilter_FinishedProcessing_NoSuggestions();
            }


            mOutputControl.EndUpdate();
            InternalSwappingOutputControlLists = false;
            EventManager_SelectedIndexChanged.AllowTargetRun();


            // Raised after the refill has finished and the guards have been released.
            RaiseIntelliFilter_PostProcess();
        }


        /// <summary>
        /// sorts the suggestion list before the highlighted item is determined
        /// </summary>
        void mIntelliFilter_BeforeDetermineHighlightItem(object sender, EventArgs e)
        {
            // Orders the suggestions with the same sort string as the master list.
            Process_SortString(mIntelliFilter.SuggestionList);
        }


        /// <summary>
        /// performs the autocompletion logic as applicable
        /// </summary>
        void AutoComplete_Process(KeyEventArgs e, string sTypedText, string sFoundText)
        {
            // Example: typed "bi" with first suggestion "bike" sets the text to "bike" and selects
            // "ke" (start 2, length 2), so the next key typed replaces the completion. Backspace,
            // disabled autocomplete or a shorter suggestion leave the typed text unchanged.
            string newText = sTypedText;
            int selectionStart = sTypedText.Length;
            int selectionLength;


            selectionLength = sTypedText.Length;
            // The length check keeps Substring from throwing. The code does not check that the
            // suggestion starts with the typed text; it appends whatever follows that many
            // characters.
            if (e.KeyCode != Keys.Back && mAutoCompleteEnabled && sFoundText.Length >= sTypedText.Length)
            {
                string appendedText = sFoundText.Substring(sTypedText.Length);
                newText = sTypedText + appendedText;
                selectionStart = sTypedText.Length;
                selectionLength = appendedText.Length;
            }


            // Text handling is suspended for this write, so setting the completion does not filter
            // again on the completed text.
            BoundInputControl_SetText(newText);
            mInputControl.SelectionStart = selectionStart;
            mInputControl.SelectionLength = selectionLength;
        }


        /// <summary>
        /// increments (or decrements) the index holding the currently highlighted item
        /// in the list of suggested items
        /// </summary>
        /// <param name="pIncrement">true to increment, false to decrement</param>
        private void IncrementDecrement_HighlightItemIndex(bool pIncrement)
        {
            // Moves the highlight by one and clamps it to the current list. For example, with 4
            // items, moving up from index 3 stays at 3 and moving down from 0 stays at 0. With an
            // empty list the result is -1 after an increment and 0 after a decrement.
            if (pIncrement)
                mIntelliFilter.HighLightItemIndex++;
            else
                mIntelliFilter.HighLightItemIndex--;


            if (mCurrentListType == ListType.FULLSEARCH_LIST)
            {
                if (mIntelliFilter.HighLightItemIndex > mIntelliFilter.FullSearchList.Count - 1)
                {
                    mIntelliFilter.HighLightItemIndex = mIntelliFilter.FullSearchList.Count - 1;
                }
                else if (mIntelliFilter.HighLightItemIndex < 0)
                {
                    mIntelliFilter.HighLightItemIndex = 0;
                }
            }
            else
            {
                if (mIntelliFilter.HighLightItemIndex > mIntelliFilter.SuggestionList.Count - 1)
                {
                    mIntelliFilter.HighLightItemIndex = mIntelliFilter.SuggestionList.Count - 1;
                }
                else if (mIntelliFilter.HighLightItemIndex < 0)
                {
                    mIntelliFilter.HighLightItemIndex = 0;
                }
            }
        }


        /// <summary>
        /// determines the unique id of the currently selected item in the output control
        /// </summary>
        /// <param name="selectedIndex">index of the currently selected item in the bound output control</param>
        private int Determine_OutputCntrl_SelectedObjectID(int selectedIndex)
        {
            // Always reads SuggestionList, so callers use it only while suggestions are shown. For
            // the Create New entry it also resets that entry's display text.
            int selectedObjectID;


            if (selectedIndex == -1)
            {
                selectedObjectID = -1;
            }
            else
            {
                #region perform special search checks
                selectedObjectID = mIntelliFilter.SuggestionList[selectedIndex].ID;
                if (mShowCreateNew && selectedIndex != -1 && mIntelliFilter.SuggestionList[selectedIndex].TableType == Global.TableType.BINDINGSOURCE_INTERNAL)
                {
                    mSpecialSearchSourceObject.DisplayText = "Create New ...";
                }
                #endregion
            }
            return selectedObjectID;
        }
        #endregion


        #region event raising methods


        /// <summary>
        /// Read-only for outside code. The private setter raises DoneLoadingOutputControl only when
        /// the value changes from true to false, never on a repeated false.
        /// </summary>
        public bool SwappingOutputControlLists
        {
            get { return mSwappingOutputControlLists; }
        }
        private bool InternalSwappingOutputControlLists
        {
            get { return mSwappingOutputControlLists; }
            set
            {
                if (mSwappingOutputControlLists != value)
                {
                    mSwappingOutputControlLists = value;
                    if (!mSwappingOutputControlLists)
                    {
                        if (DoneLoadingOutputControl != null)
                            DoneLoadingOutputControl(this, EventArgs.Empty);
                    }
                }
            }
        }
        #endregion


        #region public methods
        /// <summary>
        /// used to pause updating after making programmatic additions and removals, such as when
        /// adding in a large number new objects to the binding source list
        /// </summary>
        public void BeginUpdate()
        {
            // Pauses both the output-control updates and the filtering until EndUpdate is called.
            mPauseUpdating.PreventTargetRun();
            mFilter.BeginPauseFiltering();
        }


        /// <summary>
        /// used to resume updating after calling <see cref="BeginUpdate"/> or <see cref="Refresh"/>
        /// </summary>
        public void EndUpdate()
        {
            // Releases both pauses, then sorts, filters and reloads only if the pause guard
            // reports it can run again, so any pending Add, Sort or filter change shows at once.
            try
            {
                mPauseUpdating.AllowTargetRun();
                mFilter.EndPauseFiltering();


                if (mPauseUpdating.CanTargetRun())
                {
                    Check_For_SortingFiltering_AndLoad();
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// call this method to flush all data associated with the bound output control and reload new
        /// data into it.  same as <see cref="Reload_OutputControl_FullData"/>, except this is used when
        /// processing incremental user searches. <see cref="ClearOutputControl_LoadNewItems"/>
        /// </summary>
        public void Refresh()
        {
            // Rebuilds the output control's items from the list currently in use, without changing
            // the list type.
            ClearOutputControl_LoadNewItems();
        }


        /// <summary>
        /// flushes all data associated with the bound output control and reload new
        /// data into it.  same as <see cref="Reload_OutputControl_FullData"/>, except this is used when
        /// processing incremental user searches.  see also <see cref="Refresh"/>
        /// </summary>
        private void ClearOutputControl_LoadNewItems()
        {
            // In full mode the full list is reloaded, resyncing the selection only while a session
            // is in progress. In suggestion mode the filter is rerun and the suggestions refilled
            // with Keys.None, so autocomplete is allowed. Both paths then raise ItemsAddedToList
            // if entries were added.
            if (Is_OutputControl_Bound())
            {
                if (mCurrentListType == ListType.FULLSEARCH_LIST)
                {
                    if (mUserSessionInProgress)
                        Reset_OutputControl_Data(true);
                    else
                        Reset_OutputControl_Data(false);
                }
                else
                {
                    mIntelliFilter.IntelliFilter_Process(true, false);
                    PostProcess_InputControl_Text(new KeyEventArgs(Keys.None));
                }


                Check_RaiseItemsAddedToList();
            }
        }


        /// <summary>
        /// direct sets the bound <see cref="mOutputControl"/> to load the full search list data
        /// </summary>
        public void Reload_OutputControl_FullData(bool pSortFilter)
        {
            // Optionally sorts and filters first, then forces full-list mode and reloads without
            // resyncing the selection.
            if (pSortFilter)
            {
                Check_For_SortingFiltering();
            }


            if (Is_OutputControl_Bound())
            {
                mCurrentListType = CbsBase.ListType.FULLSEARCH_LIST;
                Reset_OutputControl_Data(false);
            }
        }


        /// <summary>
        /// resets the bound output control with the necessary data to represent all data in the
        /// <see cref="mIntellifilter.fullSearchList"/>
        /// </summary>
        protected void Reset_OutputControl_Data(bool pResyncSelectedObject)
        {
            // Refills the control from the full search list. Entries with a negative table type
            // are moved to the end, keeping their order: [A(1), N(-1), B(2)] becomes [A, B, N]. i
            // only advances when nothing was removed, because RemoveAt shifts the next item into
            // slot i.
            EventManager_SelectedIndexChanged.PreventTargetRun();
            try
            {
                InternalSwappingOutputControlLists = true;


                List<DBLstObject> tempList = new List<DBLstObject>();
                for (int i = 0; i < mIntelliFilter.FullSearchList.Count; )
                {
                    if (mIntelliFilter.FullSearchList[i].TableType < 0)
                    {
                        tempList.Add(mIntelliFilter.FullSearchList[i]);
                        mIntelliFilter.FullSearchList.RemoveAt(i);
                    }
                    else
                        i++;
                }
                for (int i = 0; i < tempList.Count; i++)
                {
                    mIntelliFilter.FullSearchList.Add(tempList[i]);
                }


                mOutputControl.BeginUpdate();
                mOutputControl.Clear();
                // Display texts are added in list order, so output index i always matches
                // FullSearchList[i]. Remove and the selection lookups depend on that match.
                mOutputControl.AddRange(ExtractObjectDisplayMemberArray(mIntelliFilter.FullSearchList.ToArray()));
                mOutputControl.EndUpdate();


                InternalSwappingOutputControlLists = false;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
            finally
            {
                // Runs even after an exception, so SelectedIndexChanged handling is never left
                // suspended. The resync selects through the no-event setter, so it raises no
                // handler either.
                EventManager_SelectedIndexChanged.AllowTargetRun();


                if (pResyncSelectedObject)
                {
                    Synchronize_OutputControl_WithSelectedObjectID();
                }
            }
        }


        /// <summary>
        /// Builds a parallel array of DisplayText values in list order. If any entry throws, an
        /// empty array is returned and the control ends up with no items.
        /// </summary>
        string[] ExtractObjectDisplayMemberArray(DBLstObject[] dataArray)
        {
            string[] oStringArray;


            try
            {
                oStringArray = new string[dataArray.Length];
                for (int i = 0; i < dataArray.Length; i++)
                {
                    oStringArray[i] = dataArray[i].DisplayText;
                }
                return oStringArray;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return new string[0];
            }
        }
        #endregion


        /// <summary>
        /// raises the event <see cref="ItemsAddedToList"/> if applicable
        /// </summary>
        private void Check_RaiseItemsAddedToList()
        {
            // The flag is cleared before the event is raised, so a handler that adds more entries
            // sets it again for the next reload.
            if (ItemsAddedToListFlag)
            {
                ItemsAddedToListFlag = false;


                if (ItemsAddedToList != null)
                    ItemsAddedToList(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Returns false when there are no subscribers, so Accept still runs its default
        /// post-processing. A cancel restores the old ID, selects all the input text and forces
        /// Handled to true.
        /// </summary>
        bool RaiseSelectionMadeEvent(DBLstObject pUserSelectedObject, string pInputControlText, bool pUserChangedInputText, int pQuantityItemsRemaining)
        {
            if (SelectionMade != null)
            {
                SelectionMadeEvent args;
                args = new SelectionMadeEvent();
                args.SelectedObject_userChoice = pUserSelectedObject;
                args.InputControlText = pInputControlText;
                args.UserTypedSomeText = pUserChangedInputText;
                args.QuantityItemsRemaining = pQuantityItemsRemaining;


                SelectionMade(this, args);


                if (args.CancelSelection)
                {
                    SelectedObjectID = mOldSelectedObjectID;
                    mInputControl.SelectAll();
                    //override any remaining actions upon rejection of selection 
                    args.Handled = true;
                }
    
                return args.Handled;
            }


            return false;
        }


        DBLstObject mTempOldSelectedObject;
        /// <summary>
        /// Compares object references against mTempOldSelectedObject, the last object reported, so
        /// repeated syncs to the same object raise SelectedObjectChanged only once.
        /// </summary>
        void Check_RaiseSelectedObjectChangedEvent()
        {
            if (mTempOldSelectedObject != mSelectedObject)
            {
                if (SelectedObjectChanged != null)
                {
                    SelectedObjectChanged(this, EventArgs.Empty);
                }
                mTempOldSelectedObject = mSelectedObject;
            }
        }


        /// <summary>
        /// used to fire the event <see cref="CbsBase.IntelliFilter_FinishedProcessing_HasSuggestions"/>
        /// </summary>
        void RaiseIntelliFilter_FinishedProcessing_HasSuggestions()
        {
            if (IntelliFilter_FinishedProcessing_HasSuggestions != null)
                IntelliFilter_FinishedProcessing_HasSuggestions(this, EventArgs.Empty);
        }


        /// <summary>
        /// used to fire the event <see cref="CbsBase.IntelliFilter_FinishedProcessing_NoSuggestions"/>
        /// </summary>
        void RaiseIntelliFilter_FinishedProcessing_NoSuggestions()
        {
            if (IntelliFilter_FinishedProcessing_NoSuggestions != null)
                IntelliFilter_FinishedProcessing_NoSuggestions(this, EventArgs.Empty);
        }


        /// <summary>
        /// used to raise the event <see cref="CbsBase.IntelliFilter_PostProcess"/>
        /// </summary>
        private void RaiseIntelliFilter_PostProcess()
        {
            if (IntelliFilter_PostProcess != null)
                IntelliFilter_PostProcess(this, EventArgs.Empty);
        }


        #region properties


        /// <summary>
        /// gets or sets the <see cref="IntelliFilter"/> property to automatically search against
        /// all primary, secondary, and tertiary search values as the user types (LinkedSearching), or if
        /// only search against only primary search values until the user unlinks the search; defaults true 
        /// </summary>
        public bool LinkedSearching
        {
            get { return mIntelliFilter.LinkedSearching; }
            set { mIntelliFilter.LinkedSearching = value; }
        }


        /// <summary>
        /// gets or sets the <see cref="IntelliFilter"/> property to determine
        /// whether the bound <see cref="CBSBase"/> object determines the selected
        /// object as the output cntrl going from having matches to no matches, or
        /// to leave determination of the selected object as the responsibility of
        /// the control bound to the <see cref="CBSBase"/> object; default = true
        /// </summary>
        public bool DetermineSelectedObject
        {
            // Passes straight through to the intelli-filter's field.
            get { return mIntelliFilter.mDetermineSelectedObject; }
            set { mIntelliFilter.mDetermineSelectedObject = value; }
        }


        /// <summary>
        /// When false, Return typed into the input control no longer accepts a selection, though
        /// Return and clicks in the output control still do.
        /// </summary>
        public bool AllowInputControlKeyNavigation
        {
            get { return mAllowInputControlKeyNavigation; }
            set { mAllowInputControlKeyNavigation = value; }
        }


        /// <summary>
        /// allows a control to set property values that will be applied to
        /// User Searching and the Object Fetching in the Splash and Search Engines
        /// to further refine the search criteria.
        /// </summary>
        public CbsFilter_DBfields Filter
        {
            get { return mFilter; }
        }


        /// <summary>
        /// gets or sets whether or not the object is used with full user search session based 
        /// processing, defaults true.  this was used simply to provide code compatibility with
        /// cbs combo box
        /// </summary>
        public bool SearchSessionBased
        {
            get { return mSearchSessionBased; }
            set { mSearchSessionBased = value; }
        }


        /// <summary>
        /// gets or sets the native TableType of objects contained in this <see cref="CbsBase"/>
        /// </summary>
        public Global.TableType PrimaryTableType
        {
            get { return mPrimaryTableType; }
            set
            {
                // A changed type triggers a sort, filter and reload. Setting the same value does
                // nothing.
                if (mPrimaryTableType != value)
                {
                    mPrimaryTableType = value;
                    Check_For_SortingFiltering_AndLoad();
                }
            }
        }


        public int OldSelectedObjectID
        {
            get { return mOldSelectedObjectID; }
        }


        public string UserTypedText
        {
            get { return mIntelliFilter.UserTypedText; }
        }


        public bool UserSessionInProgress
        {
            get { return mUserSessionInProgress; }
        }


        public string Name
        {
            get { return mBindingSourceName; }
            set { mBindingSourceName = value; }
        }


        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; }
        }


        public UcTreeListView ShopMgrTreeListViewCtrl
        {
            get { return mShopMgrTreeListViewCtrl; }
            set { mShopMgrTreeListViewCtrl = value; }
        }


        /// <summary>
        /// gets or sets whether the special 'Create New' entry should be shown to the user
        /// to facilitate adding in new 'Child', such as new System Types, Bike Manufacturers,
        /// etc; defaults false
        /// </summary>
        public bool ShowCreateNew
        {
            get { return mShowCreateNew; }
            set
            {
                // Turning the entry off removes it from the master list, shrinks the suggestion
                // capacity reserved for it and reloads. The Capacity > 0 check keeps the decrement
                // from going below zero.
                if (mShowCreateNew == true && value == false)
                {
                    if (mIntelliFilter.SuggestionList.Capacity > 0)
                    {
                        mDataListSorted_UnFiltered.Remove(mSpecialSearchSourceObject); ;
                        mIntelliFilter.SuggestionList.Capacity--;
                        Check_For_SortingFiltering_AndLoad();
                    }
                }
                else if (mShowCreateNew == false)
                {
                    if (value == true)
                    {
                        // ID -2 and the internal table type let Remove refuse this entry and let
                        // Determine_OutputCntrl_SelectedObjectID recognise it. The empty primary
                        // search text gives it a search value.
                        mSpecialSearchSourceObject.ID = -2;
                        mSpecialSearchSourceObject.DisplayText = "Create New ...";
                        mSpecialSearchSourceObject.RawDisplayText = String.Empty;
                        mSpecialSearchSourceObject.PrimarySearchText = new string[] { String.Empty };
                        mSpecialSearchSourceObject.TableType = Global.TableType.BINDINGSOURCE_INTERNAL;


                        // Added to the master list and given a reserved suggestion slot. The
                        // reload then sorts and filters it in with everything else.
                        mDataListSorted_UnFiltered.Add(mSpecialSearchSourceObject);
                        mIntelliFilter.SuggestionList.Capacity++;
                        Check_For_SortingFiltering_AndLoad();
                    }
                }


                // Stored last so both branches above see the old value. Setting the same value
                // again changes nothing in the lists.
                mShowCreateNew = value;
            }
        }


        public string Sort
        {
            get { return mLstSort; }
            set
            {
                try
                {
                    if (mLstSort != value)
                    {
                        // Marking the list unsorted makes the following pass re-sort the master
                        // list with the new string.
                        mLstSort = value;
                        mListSorted = false;
                        Check_For_SortingFiltering_AndLoad();
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e);
                }
            }
        }
        /// <summary>
        /// gets or sets the currently selected ID in the gui 
        /// </summary>
        public int SelectedObjectID
        {
            get { return mSelectedObjectID; } 
            set
            {
                try
                {
                    // An unchanged ID still resyncs, because after a reload the same ID may sit at
                    // a different index, or may have disappeared and be reset to -1.
                    if (mSelectedObjectID == value)
                    {
                        Synchronize_OutputControl_WithSelectedObjectID();
                        return;
                    }


                    // The ID is stored first, then resolved against the current list. That
                    // resolution may set it back to -1 before the change is reported.
                    mSelectedObjectID = value;
                    Synchronize_OutputControl_WithSelectedObjectID();
                    Check_RaiseSelectedObjectChangedEvent();
                }
                catch (Exception e)
                {
                    Log.LogException(e);
                }
            }
        }


        /// <summary>
        /// syncs the set value of <see cref="mSelectedObjectID"/> with the bound <see cref="mOutputControl"/>
        /// selection
        /// </summary>
        public void Synchronize_OutputControl_WithSelectedObjectID()
        {
            int nSelectedIndex = -1;


            // Looks up the ID in the current list by ID alone, ignoring table type. When it is
            // missing, the ID becomes -1, the object becomes null and the control's selection is
            // cleared without raising the handler.
            if (mSelectedObjectID != -1)
            {
                #region sync the selected object id to the output control selection
                if (mCurrentListType == ListType.FULLSEARCH_LIST)
                    nSelectedIndex = mIntelliFilter.FullSearchList.FindIndex(new Predicate<DBLstObject>(FindSelectedObjectIDMatch));
                else
                    nSelectedIndex = mIntelliFilter.SuggestionList.FindIndex(new Predicate<DBLstObject>(FindSelectedObjectIDMatch));


                //this situation can occur if the user deletes an item in the list and the id
                //stored in the bindingsource is no longer valid
                if (nSelectedIndex == -1)
                {
                    mSelectedObjectID = -1;
                }
                #endregion
            }


            Set_SelectedObject(nSelectedIndex);
            BoundOutputControl_SetSelectedIndex_NoEventFire(nSelectedIndex);
        }


        /// <summary>
        /// gets or sets the currently selected <see cref="DBLstObject"/> reference
        /// </summary>
        public DBLstObject SelectedObject
        {
            get { return mSelectedObject; }
            set
            {
                try
                {
                    // Unlike the ID setter, this matches ID, table type and parent ID through
                    // FindSelectedObjectsMatch. An object not in the current list clears both the
                    // object and the ID.
                    if (mSelectedObject == value)
                    {
                        Synchronize_OutputControl_WithSelectedObjectID();
                        return;
                    }
                    mSelectedObject = value;


                    #region sync the selected object to the output control selection
                    int nSelectedIndex = -1;
                    if (mSelectedObject != null)
                    {
                        if (mCurrentListType == ListType.FULLSEARCH_LIST)
                            nSelectedIndex = mIntelliFilter.FullSearchList.FindIndex(new Predicate<DBLstObject>(FindSelectedObjectsMatch));
                        else
                            nSelectedIndex = mIntelliFilter.SuggestionList.FindIndex(new Predicate<DBLstObject>(FindSelectedObjectsMatch));


                        //this situation can occur if the user deletes an item in the list and the id
                        //stored in the bindingsource is no longer valid
                        if (nSelectedIndex == -1)
                        {
                            mSelectedObject = null;
                            mSelectedObjectID = -1;
                        }
                        else
                        {
                            mSelectedObjectID = mSelectedObject.ID;
                        }
                    }
                    else
                    {
                        mSelectedObjectID = -1;
                    }


                    BoundOutputControl_SetSelectedIndex_NoEventFire(nSelectedIndex);
                    #endregion


                    // Raises SelectedObjectChanged here because the selection was set with the
                    // handler suspended.
                    Check_RaiseSelectedObjectChangedEvent();
                }
                catch (Exception e)
                {
                    Log.LogException(e);
                }
            }
        }
        #endregion


        #region CbsList-Specific Overrides


        /// <summary>
        /// Rejects a table type below -1 and a null or empty primary search array, returning false
        /// and leaving the lists unchanged. Accepted entries are not shown until a later
        /// sort/filter/reload, for example through EndUpdate or ReSortList, which also raises
        /// ItemsAddedToList.
        /// </summary>
        public bool Add(int pID, int pParentDBID, string pDisplayText, string pSortText, string[] pPrimarySearchStrings, string[] pSecondarySearchStrings, Global.TableType pTableType)
        {
            try
            {
                if ((int)pTableType < -1)
                {
                    return false;
                }


                if (pPrimarySearchStrings == null)
                {
                    return false;
                }
                else
                {
                    if (pPrimarySearchStrings.Length == 0)
                    {
                        return false;
                    }
                }


                DBLstObject dbObj = new DBLstObject();
                dbObj.ID = pID;
                dbObj.DisplayText = pDisplayText;
                // The sort text is stored as RawDisplayText, which the comparers, autocomplete and
                // CheckDisplayTextExists_InObjectList use instead of DisplayText.
                dbObj.RawDisplayText = pSortText;
                dbObj.PrimarySearchText = pPrimarySearchStrings;


                if (pSecondarySearchStrings != null)
                {
                    dbObj.SecondarySearchText = pSecondarySearchStrings;
                }
                dbObj.TableType = pTableType;


                dbObj.parentDBID = pParentDBID;


                ItemsAddedToListFlag = true;
                mListSorted = false;


                // Grows both list capacities by one before the entry joins the master list, the
                // same pattern ShowCreateNew uses.
                mIntelliFilter.FilteredObjectsList.Capacity++;
                mIntelliFilter.SuggestionList.Capacity++;
                mDataListSorted_UnFiltered.Add(dbObj);
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }


            return true;
        }
        /// <summary>
        /// Same validation as the other overload. The object itself is stored, so later changes to
        /// it appear in the list after the next reload.
        /// </summary>
        public bool Add(DBLstObject pSearchSourceObject)
        {
            try
            {
                if ((int)pSearchSourceObject.TableType < -1)
                {
                    return false;
                }


                if (pSearchSourceObject.PrimarySearchText == null)
                {
                    return false;
                }
                else
                {
                    if (pSearchSourceObject.PrimarySearchText.Length == 0)
                    {
                        return false;
                    }
                }


                ItemsAddedToListFlag = true;
                mListSorted = false;


                mIntelliFilter.FilteredObjectsList.Capacity++;
                mIntelliFilter.SuggestionList.Capacity++;
                mDataListSorted_UnFiltered.Add(pSearchSourceObject);
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }


            return true;
        }


        /// <summary>
        /// Matches on ID and table type. IDs -1 and -2 and the internal table type are refused,
        /// which protects the Create New entry.
        /// </summary>
        public bool Remove(DBLstObject pListObject)
        {
            try
            {
                bool objectFound = true;


                mFindObjectID = pListObject.ID;
                mFindObjectType = pListObject.TableType;


                if (mFindObjectID == -2 || mFindObjectID == -1)
                {
                    return false;
                }


                if (mFindObjectType == Global.TableType.BINDINGSOURCE_INTERNAL)
                {
                    return false;
                }


                RemoveInternal(ref objectFound, new Predicate<DBLstObject>(FindObjectID_AndTypeMatch));
                return objectFound;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }
        /// <summary>
        /// Same as the object overload, but the ID and table type are passed directly.
        /// </summary>
        public bool Remove(int pObjectID, Global.TableType pObjectTableType)
        {
            try
            {
                bool objectFound = true;


                mFindObjectID = pObjectID;
                mFindObjectType = pObjectTableType;


                if (mFindObjectID == -2 || mFindObjectID == -1)
                {
                    return false;
                }


                if (mFindObjectType == Global.TableType.BINDINGSOURCE_INTERNAL)
                {
                    return false;
                }


                RemoveInternal(ref objectFound, new Predicate<DBLstObject>(FindObjectID_AndTypeMatch));
                return objectFound;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }
        /// <summary>
        /// Matches on ID only, so it removes the first entry with that ID in each list, whatever
        /// its table type.
        /// </summary>
        public bool Remove(int pObjectID)
        {
            try
            {
                bool objectFound = true;


                if (pObjectID == -2 || pObjectID == -1)
                {
                    return false;
                }

                mFindObjectID = pObjectID;

                RemoveInternal(ref objectFound, new Predicate<DBLstObject>(FindObjectIDMatch));
                return objectFound;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return false;
            }
        }


        /// <summary>
        /// Removes the first match from the master, full search, suggestion and filtered-objects
        /// lists. objectFound stays true only if the first three all held the entry. The output row
        /// is removed at the same index only for the list being shown and only while not paused.
        /// </summary>
        void RemoveInternal(ref bool objectFound, Predicate<DBLstObject> pFindObjectsMethod)
        {
            try
            {
                #region Remove the object from dblistobject data
                int index = 0;
                DBLstObject removedObject = null;


                index = mDataListSorted_UnFiltered.FindIndex(pFindObjectsMethod);
                if (index == -1)
                {
                    objectFound = false;
                }
                else
                {
                    removedObject = mDataListSorted_UnFiltered[index];
                    mDataListSorted_UnFiltered.RemoveAt(index);
                }
                #endregion


                #region Remove the object from the lstbox in the full search list


                index = mIntelliFilter.FullSearchList.FindIndex(pFindObjectsMethod);
                if (index == -1)
                {
                    objectFound = false;
                }
                else
                {
                    mIntelliFilter.FullSearchList.RemoveAt(index);


                    // The index is shared because the control's rows match the list's order one to
                    // one.
                    if (mPauseUpdating.CanTargetRun() && mCurrentListType == ListType.FULLSEARCH_LIST)
                        mOutputControl.RemoveAt(index);
                }
                #endregion


                #region Remove the object from the lstbox in the suggestion list


                index = mIntelliFilter.SuggestionList.FindIndex(pFindObjectsMethod);
                if (index == -1)
                {
                    objectFound = false;
                }
                else
                {
                    mIntelliFilter.SuggestionList.RemoveAt(index);


                    if (mPauseUpdating.CanTargetRun() && mCurrentListType == ListType.SUGGESTION_LIST)
                        mOutputControl.RemoveAt(index);
                }
                #endregion


                #region Remove the object from the lstbox in the user filtered list


                index = mIntelliFilter.FilteredObjectsList.FindIndex(pFindObjectsMethod);
                if (index != -1)
                {
                    mIntelliFilter.FilteredObjectsList.RemoveAt(index);
                }
                #endregion


                #region Verify the Selected Item status


                // When the removed entry was the selected one, by ID and type, the selection moves
                // to the first entry of the current list, or to -1 when that list is empty.
                if (objectFound)
                {
                    if (removedObject != null && mSelectedObject != null)
                    {
                        if (removedObject.ID == mSelectedObject.ID && removedObject.TableType == mSelectedObject.TableType)
                        {
                            if (mCurrentListType == ListType.FULLSEARCH_LIST)
                            {
                                if (mIntelliFilter.FullSearchList.Count > 0)
                                {
                                    SelectedObjectID = mIntelliFilter.FullSearchList[0].ID;
                                }
                                else
                                {
                                    SelectedObjectID = -1;
                                }
                            }
                            else
                            {
                                if (mIntelliFilter.SuggestionList.Count > 0)
                                {
                                    SelectedObjectID = mIntelliFilter.SuggestionList[0].ID;
                                }
                                else
                                {
                                    SelectedObjectID = -1;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// Turning ShowCreateNew off first removes the special entry through its setter. The
        /// control is cleared now, or, while paused, the list is marked unsorted so EndUpdate's
        /// reload shows the empty list.
        /// </summary>
        public void Clear_ObjectLists()
        {
            try
            {
                ShowCreateNew = false;
                mDataListSorted_UnFiltered.Clear();
                mIntelliFilter.FullSearchList.Clear();
                mIntelliFilter.SuggestionList.Clear();
                mIntelliFilter.FilteredObjectsList.Clear();


                if (mPauseUpdating.CanTargetRun())
                    mOutputControl.Clear();
                else
                    mListSorted = false;
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }
        /// <summary>
        /// Searches the master list, so entries hidden by the filter can still be found.
        /// </summary>
        public DBLstObject Find(int pObjectID, Global.TableType pTableType, int pParentID)
        {
            mFindObjectID = pObjectID;
            mFindObjectType = pTableType;
            mFindObjectParentID = pParentID;


            return mDataListSorted_UnFiltered.Find(new Predicate<DBLstObject>(FindObjectID_AndType_AndParentMatch));
        }
        public DBLstObject Find(int pObjectID, Global.TableType pTableType)
        {
            mFindObjectID = pObjectID;
            mFindObjectType = pTableType;


            return mDataListSorted_UnFiltered.Find(new Predicate<DBLstObject>(FindObjectID_AndTypeMatch));
        }
        /// <summary>
        /// Reads by index from the list currently shown. An out-of-range index returns null.
        /// </summary>
        public DBLstObject Find(int pObjectIndex)
        {
            try
            {
                if (mCurrentListType == CbsBase.ListType.FULLSEARCH_LIST)
                {
                    if ((pObjectIndex < 0) || (pObjectIndex > (mIntelliFilter.FullSearchList.Count - 1)))
                    {
                        return null;
                    }
                    else
                    {
                        return (DBLstObject)mIntelliFilter.FullSearchList[pObjectIndex];
                    }
                }
                else
                {
                    if ((pObjectIndex < 0) || (pObjectIndex > (mIntelliFilter.SuggestionList.Count - 1)))
                    {
                        return null;
                    }
                    else
                    {
                        return (DBLstObject)mIntelliFilter.SuggestionList[pObjectIndex];
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return null;
            }
        }


        /// <summary>
        /// determines if the specified <see cref="pDisplayText"/> exists in the object list.  this designed
        /// for use in <see cref="TbxBinding_Validating"/> only at this point; susceptible to rounding issues
        /// due to the rawdisplaytest being used for the text compare
        /// </summary>
        public bool CheckDisplayTextExists_InObjectList(string pDisplayText)
        {
            // Uses an ordinal, case-sensitive comparison against RawDisplayText across the master
            // list.
            mLstStringSearch = pDisplayText;
            return mDataListSorted_UnFiltered.Exists(new Predicate<DBLstObject>(CheckDisplayTextExists));
        }


        /// <summary>
        /// allows clients to call this object externally to perform sorting.
        /// </summary>
        public void ReSortList()
        {
            // Forces a re-sort and reload even when the sort string has not changed.
            mListSorted = false;
            Check_For_SortingFiltering_AndLoad();
        }
        #endregion


        #region Common List Methods


        protected void mFilter_AfterListFiltered(object sender, EventArgs e)
        {
            // While paused, ListWasFiltered stays true, so the reload done by EndUpdate still
            // picks up the filter change.
            if (mFilter.ListWasFiltered)
            {
                if (mPauseUpdating.CanTargetRun())
                {
                    mFilter.ListWasFiltered = false;
                    ClearOutputControl_LoadNewItems();
                }
            }
        }


        protected void Check_For_SortingFiltering_AndLoad()
        {
            try
            {
                SortFilterFullSearch_List();


                // Reloads only when the filter changed the list or a sort was pending, then clears
                // both flags.
                if (mFilter.ListWasFiltered || mListSorted == false)
                {
                    ClearOutputControl_LoadNewItems();
                }


                mListSorted = true;
                mFilter.ListWasFiltered = false;
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        /// <summary>
        /// used for when the Bound <see cref="CbsBase.OutputControl"/> isn't passed in, but instead
        /// is loaded off screen as not to affect forms that may raise swapping events prior to
        /// <see cref="CbsBase.DoneLoadingOutputControl"/>
        /// </summary>
        protected void Check_For_SortingFiltering()
        {
            // Same sort and filter pass without touching the output control. It is used before key
            // handling and before binding loads.
            SortFilterFullSearch_List();


            mListSorted = true;
            mFilter.ListWasFiltered = false;
        }


        void SortFilterFullSearch_List()
        {
            try
            {
                // Sorts the master list only when a sort is pending and a sort string exists. The
                // filter pass runs only when the filter reports a change.
                if (mListSorted == false && mLstSort.Length > 0)
                {
                    Process_SortString(mDataListSorted_UnFiltered);
                }


                //determine if the user has hit the filter button changing the return entries
                //relative to the currently set filter
                if (mFilter.ListWasFiltered)
                {
                    mFilter.Process_Filter();
                }
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }


        #region Sorting Specific Methods


        /// <summary>
        /// Parts without ASC or DSC, or without an integer left after the keyword is removed, are
        /// skipped. For "-1 ASC, 0 DSC" the list is sorted by RawDisplayText ascending, then the
        /// whole list is re-sorted by PrimarySearchText[0] descending. The last valid part decides
        /// the final order.
        /// </summary>
        void Process_SortString(CbsList listToSort)
        {
            const string SORT_ASCEND_DELIMIT = "ASC";
            const string SORT_DESCEND_DELIMIT = "DSC";


            int viewColumnIndex = 0;
            string[] splitStr = mLstSort.Split(',');


            for (int x = 0; x < splitStr.Length; x++)
            {
                if (splitStr[x].Contains(SORT_ASCEND_DELIMIT) == true)
                {
                    splitStr[x] = splitStr[x].Replace(SORT_ASCEND_DELIMIT, "");
                    splitStr[x] = splitStr[x].Trim();
                    if (int.TryParse(splitStr[x], out viewColumnIndex))
                    {
                        Process_DetermineSortTarget(listToSort, viewColumnIndex, true);
                    }
                }
                else if (splitStr[x].Contains(SORT_DESCEND_DELIMIT) == true)
                {
                    splitStr[x] = splitStr[x].Replace(SORT_DESCEND_DELIMIT, "");
                    splitStr[x] = splitStr[x].Trim();
                    if (int.TryParse(splitStr[x], out viewColumnIndex))
                    {
                        Process_DetermineSortTarget(listToSort, viewColumnIndex, false);
                    }
                }
            }
        }
        /// <summary>
        /// A negative key sorts by RawDisplayText. A key of zero or more sorts by PrimarySearchText
        /// at that index. In each case hierarchical mode routes the comparer through
        /// Sorting_Heirarchial.
        /// </summary>
        void Process_DetermineSortTarget(CbsList listToSort, int sortObject, bool pSortAscending)
        {
            if (pSortAscending)
            {
                if (sortObject < 0)
                {
                    if (SortHierarchical)
                    {
                        Sorting_Heirarchial(listToSort, mSortTypeOrder, new Comparison<DBLstObject>(SortDisplayTextStringsAscending));
                    }
                    else
                        listToSort.Sort(new Comparison<DBLstObject>(SortDisplayTextStringsAscending));
                }
                else
                {
                    if (SortHierarchical)
                    {
                        mCurrentSearchStringSortIndex = sortObject;
                        Sorting_Heirarchial(listToSort, mSortTypeOrder, new Comparison<DBLstObject>(SortPrimarySearchStrings_FirstAscending));
                    }
                    else
                    {
                        mCurrentSearchStringSortIndex = sortObject;
                        listToSort.Sort(new Comparison<DBLstObject>(SortPrimarySearchStrings_FirstAscending));
                    }
                }
            }
            else
            {
                if (sortObject < 0)
                {
                    if (SortHierarchical)
                    {
                        Sorting_Heirarchial(listToSort, mSortTypeOrder, new Comparison<DBLstObject>(SortDisplayTextStringsDescending));
                    }
                    else
                    {
                        listToSort.Sort(new Comparison<DBLstObject>(SortDisplayTextStringsDescending));
                    }
                }
                else
                {
                    if (SortHierarchical)
                    {
                        mCurrentSearchStringSortIndex = sortObject;
                        Sorting_Heirarchial(listToSort, mSortTypeOrder, new Comparison<DBLstObject>(SortPrimarySearchStrings_FirstDescending));
                    }
                    else
                    {
                        mCurrentSearchStringSortIndex = sortObject;
                        listToSort.Sort(new Comparison<DBLstObject>(SortPrimarySearchStrings_FirstDescending));
                    }
                }
            }
        }


        public bool SortHierarchical
        {
            get
            {
                return mSortHierarchical;
            }
            set
            {
                mSortHierarchical = value;
            }
        }
        public Global.TableType[] SortTypeOrder
        {
            get { return mSortTypeOrder; }
            set { mSortTypeOrder = value; }
        }


        /// <summary>
        /// Builds the parent-then-children order. Objects of the first type are sorted as roots,
        /// and each root is followed by its sorted descendants. The list is then replaced, so only
        /// objects reached through this type chain remain. A null or empty type order leaves the
        /// list as it is.
        /// </summary>
        void Sorting_Heirarchial(CbsList listToSort, Global.TableType[] pSortTypeOrder, Comparison<DBLstObject> pSortMethod)
        {
            try
            {
                if (pSortTypeOrder == null || (pSortTypeOrder != null && pSortTypeOrder.Length == 0))
                {
                    return;
                }


                CbsList oSortedList = new CbsList(listToSort.Count);


                // FindObjectType_Match reads mFindObjectType, so the root type is stored here
                // first.
                mFindObjectType = pSortTypeOrder[0];


                List<DBLstObject> lstTypes = new List<DBLstObject>(listToSort.Select(new Predicate<DBLstObject>(FindObjectType_Match)));
                lstTypes.Sort(pSortMethod);


                if (pSortTypeOrder.Length > 1)
                {
                    oSortedList.AddRange(Sorting_HeirarchialTypes_Recursive(listToSort, pSortTypeOrder, lstTypes, 1, pSortMethod));
                }
                else
                {
                    oSortedList.AddRange(lstTypes);
                }


                listToSort.Clear();
                listToSort.AddRange(oSortedList);
            }
            catch (Exception e)
            {
                Log.LogException(e);
            }
        }
        /// <summary>
        /// For each parent, the children whose parentDBID equals the parent's ID and whose type is
        /// the next in the order are collected, sorted and placed after it. The search recurses
        /// until the type order runs out. For [A, B], entry A1 is followed by the B entries with
        /// parent 1.
        /// </summary>
        List<DBLstObject> Sorting_HeirarchialTypes_Recursive(CbsList listToSort, Global.TableType[] pSortTypeOrder, List<DBLstObject> objTypes, int pCurrentSortIndex, Comparison<DBLstObject> pSortMethod)
        {
            List<DBLstObject> sorted = new List<DBLstObject>();
            List<DBLstObject> objTypesToParse;


            try
            {
                foreach (DBLstObject item in objTypes)
                {
                    sorted.Add(item);


                    // The search fields are set again for every parent, because the recursive call
                    // overwrites them.
                    mFindObjectType = pSortTypeOrder[pCurrentSortIndex];
                    mFindObjectParentID = item.ID;


                    objTypesToParse = new List<DBLstObject>(listToSort.Select(new Predicate<DBLstObject>(FindParentID_AndTypeMatch)));
                    objTypesToParse.Sort(pSortMethod);


                    if (pSortTypeOrder.Length > pCurrentSortIndex + 1)
                    {
                        sorted.AddRange(Sorting_HeirarchialTypes_Recursive(listToSort, pSortTypeOrder, objTypesToParse, pCurrentSortIndex + 1, pSortMethod));
                    }
                    else
                    {
                        sorted.AddRange(objTypesToParse);
                    }
                }
                return sorted;
            }
            catch (Exception e)
            {
                Log.LogException(e);
                return sorted;
            }
        }


        /// <summary>
        /// Higher SortPriority always sorts first: x 5 against y 1 gives -1. It returns true
        /// whenever the priorities differ, so the text comparison only breaks ties.
        /// </summary>
        static bool Sorting_CheckForSpecialObject(int x, int y, out int pReturnValue)
        {
            if (x > y)
            {
                pReturnValue = -1;
                return true;
            }
            else if (x < y)
            {
                pReturnValue = 1;
                return true;
            }
            else
            {
                pReturnValue = 0;
                return false;
            }
        }


        static int SortDisplayTextStringsAscending(DBLstObject x, DBLstObject y)
        {
            int returnValue = 0;
            if (Sorting_CheckForSpecialObject(x.SortPriority, y.SortPriority, out returnValue))
            {
                return returnValue;
            }


            // Compares RawDisplayText only after the priorities have tied.
            return StringLogicalComparer.Compare(x.RawDisplayText, y.RawDisplayText);
        }


        static int SortDisplayTextStringsDescending(DBLstObject x, DBLstObject y)
        {
            int returnValue = 0;
            if (Sorting_CheckForSpecialObject(x.SortPriority, y.SortPriority, out returnValue))
            {
                return returnValue;
            }


            returnValue = StringLogicalComparer.Compare(x.RawDisplayText, y.RawDisplayText);
            // Only the text comparison is negated, so priority order stays the same when sorting
            // in descending order.
            return (returnValue * -1);
        }


        int SortPrimarySearchStrings_FirstAscending(DBLstObject x, DBLstObject y)
        {
            int returnValue = 0;
            if (Sorting_CheckForSpecialObject(x.SortPriority, y.SortPriority, out returnValue))
            {
                return returnValue;
            }


            // The index must exist in every object's PrimarySearchText. Add requires at least one
            // entry, so index 0 is always present.
            return StringLogicalComparer.Compare(x.PrimarySearchText[mCurrentSearchStringSortIndex], y.PrimarySearchText[mCurrentSearchStringSortIndex]);
        }


        int SortPrimarySearchStrings_FirstDescending(DBLstObject x, DBLstObject y)
        {
            int returnValue = 0;
            if (Sorting_CheckForSpecialObject(x.SortPriority, y.SortPriority, out returnValue))
            {
                return returnValue;
            }


            returnValue = StringLogicalComparer.Compare(x.PrimarySearchText[mCurrentSearchStringSortIndex], y.PrimarySearchText[mCurrentSearchStringSortIndex]);
            return (returnValue * -1);
        }


        static bool FindDisplayTextStringsMatch(DBLstObject x, DBLstObject y)
        {
            return (String.Equals(x.RawDisplayText, y.RawDisplayText));
        }


        /// <summary>
        /// Checks against mLstSearchString, which CheckDisplayTextExists_InObjectList sets just
        /// before the search.
        /// </summary>
        bool CheckDisplayTextExists(DBLstObject x)
        {
            return (String.Equals(x.RawDisplayText, mLstStringSearch));
        }


        /// <summary>
        /// Matches by ID only, so entries of different table types that share an ID are treated as
        /// equal.
        /// </summary>
        bool FindSelectedObjectIDMatch(DBLstObject x)
        {
            return (x.ID == mSelectedObjectID);
        }


        bool FindObjectIDMatch(DBLstObject x)
        {
            return (x.ID == mFindObjectID);
        }


        bool FindObjectID_AndTypeMatch(DBLstObject x)
        {
            if ((x.ID == mFindObjectID) && (x.TableType == mFindObjectType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        bool FindParentID_AndTypeMatch(DBLstObject x)
        {
            if ((x.parentDBID == mFindObjectParentID) && (x.TableType == mFindObjectType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        bool FindObjectID_AndType_AndParentMatch(DBLstObject x)
        {
            if ((x.ID == mFindObjectID) && (x.parentDBID == mFindObjectParentID) && (x.TableType == mFindObjectType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        static bool FindObjectType_BndSrcIntrlMatch(DBLstObject x)
        {
            return object.Equals(x.TableType, Global.TableType.BINDINGSOURCE_INTERNAL);
        }


        bool FindObjectType_Match(DBLstObject x)
        {
            return x.TableType == mFindObjectType;
        }


        /// <summary>
        /// Needs a non-null mSelectedObject. The SelectedObject setter checks for null before using
        /// this predicate.
        /// </summary>
        bool FindSelectedObjectsMatch(DBLstObject x)
        {
            if (x.ID == mSelectedObject.ID && x.TableType == mSelectedObject.TableType && x.parentDBID == mSelectedObject.parentDBID)
            {
                return true;
            }
            return false;
        }


        #endregion
        #endregion


        /// <summary>
        /// Which list the output control's rows are currently drawn from.
        /// </summary>
        protected enum ListType
        {
            FULLSEARCH_LIST,
            SUGGESTION_LIST
        }
    }
}
