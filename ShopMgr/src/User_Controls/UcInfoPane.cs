using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using LifeMgrDBUtils;
using DevExpress.LookAndFeel;
using System.Data;

namespace ShopMgr.User_Controls
{
    /// <summary>
    /// This is the base for record detail panes bound to an ICustomTreeList. It follows the focused
    /// node, loads the matching record when the node is of RecordTableType, and saves edits on
    /// Enter, click or focus loss. It raises InfoUpdated after a successful save.
    /// </summary>
    public abstract class UcInfoPane : XtraUserControl
    {
        // *************************************************************
        // ***************** Declarations & Constructor ****************
        // *************************************************************

        #region Declarations & Constructor

        public UcInfoPane()
        {
            InitializeComponent();
            this.Load += UcInfoPane_Load;


            if (!Global.DesignTime)
            {
                // The message filter is only registered at run time. Skipping it at design time
                // keeps the designer from hooking the application's message loop.
                Application.AddMessageFilter(mMultiClickPrevErrors);
            }
        }


        /// <summary>
        /// This decides which tree nodes this pane shows and saves. See
        /// CheckNode_IsOrContains_TableType.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        protected abstract Global.TableType RecordTableType { get; set; }

        #endregion



        // ********************************************************
        // ***************** Abstract Declarations ****************
        // ********************************************************

        #region Abstract Declarations

        protected abstract DataRow GetRecord_DataRow(Int32 pPrimaryRecordDBID);

        // This is implemented to load the data into the controls,
        // dependent on the type.

        protected abstract void Load_InfoPane_Controls();


        // This function needs to be implemented to get the ID
        // belonging to the selected node in the CustomTreeList.
        // That's why it's an abstract here.
        protected abstract int GetNode_ID(object pNodeTag);


        // This abstract function ust be implemented for the specific InfoUserControl.
        // It checks for all data changes.
        protected abstract bool Check_For_DataChange();


        // This exists in most controls
        protected abstract bool Check_PrimaryName_Changed();


        // This exists in many controls. Most just return true, some check things first.
        protected abstract bool Check_PrimaryName_ChangeAcceptable();


        // This often exists. For CalcGroup and Category they both compare parentID's.
        protected abstract bool Check_ForeignID_Changed();


        // This function needs to be implemented to update the changes to
        // the database once all changes are checked. It needs to handle 
        // all specific changes.
        protected abstract bool Update_Changes_ToDB();

        #endregion



        // *************************************************************
        // ***************** Public Declarations & Enums ***************
        // *************************************************************

        #region Declarations & Enums

        public enum InfoPaneLayout
        {
            HORIZONTAL = 0,
            VERTICAL = 1
        }

        #endregion



        // ***********************************************************
        // ***************** Member Variables & Properties ***********
        // ***********************************************************

        #region Member Variables & Properties

        private System.ComponentModel.IContainer components;

        protected BarManager brMgrInfoPane;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;


        /// <summary>
        /// These three flags are only ever set to true in this class. Callers clear them through
        /// the public setters after reading them.
        /// </summary>
        private bool mChangesMade = false;
        private bool mPrimaryNameChanged = false;
        private bool mForeignIDChanged = false;

        private ICustomTreeList mCustomTreeList;

        private bool mSuspendSynchronization = false;
        protected bool mSavingChangesToDB = false;
        private bool mSuspendChecking_Changes = false;

        protected MultiClickErrorPrevention mMultiClickPrevErrors = new MultiClickErrorPrevention();
        
        /// <summary>
        /// The value -1 means no record is loaded. Both loading and saving return false for it.
        /// </summary>
        protected int mPrimaryRecordDBID = -1;


        private bool mCheckingForDataChanges = false;


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public ICustomTreeList CustomTreeList
        {
            get { return mCustomTreeList; }
            set
            {
                // The handler is detached from the previous tree list before switching. Assigning
                // the same instance is a no-op, so the handler is never subscribed twice.
                if (mCustomTreeList != value)
                {
                    // Remove the subscribing to the event of the current
                    // tree list
                    if (mCustomTreeList != null)
                    {
                        mCustomTreeList.FocusedNode_Manager.FocusedNodeChanged -= TLV_FocusedNodeManager_Interface_FocusedNodeChanged;
                    }


                    mCustomTreeList = value;


                    if (mCustomTreeList != null)
                    {
                        mCustomTreeList.FocusedNode_Manager.FocusedNodeChanged += TLV_FocusedNodeManager_Interface_FocusedNodeChanged;
                    }
                }
            }
        }


        public bool SavingChangesToDB
        {
            get { return mSavingChangesToDB; }
        }


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool PrimaryNameChanged
        {
            get { return mPrimaryNameChanged; }
            set { mPrimaryNameChanged = value; }

        }


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool ForeignIDChanged
        {
            get { return mForeignIDChanged; }
            set { mForeignIDChanged = value; }

        }


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool ChangesMade
        {
            get { return mChangesMade; }
            set { mChangesMade = value; }

        }


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool SuspendSynchronization
        {
            get { return mSuspendSynchronization; }
            set
            {
                // Setting the same value again does nothing, which avoids reloading the record.
                // Suspending hides the pane and resets the ID to -1, so
                // CheckForDataChange_UpdateDB returns false until synchronization resumes.
                if (mSuspendSynchronization == value) { return; }
                mSuspendSynchronization = value;
                if (mSuspendSynchronization)
                {
                    this.ShowHide_Controls(false);
                    mPrimaryRecordDBID = -1;
                    return;
                }
                // Resuming reloads from whatever node is focused now. CustomTreeList must be
                // assigned first, because GetFocused_NodeAndSynchronize dereferences it without a
                // null check.
                GetFocused_NodeAndSynchronize();
            }
        }


        protected bool SuspendChecking_Changes
        {
            get { return mSuspendChecking_Changes; }
            set { mSuspendChecking_Changes = value; }
        }

        #endregion



        // **********************************************************
        // ***************** Load and show Controls *****************
        // **********************************************************

        #region Load and Show Controls




        private void UcInfoPane_Load(object sender, EventArgs e)
        {
            // Handlers are attached at Load, so the derived pane's controls must already be in
            // Controls by then.
            this.CreateControlEventHandlers(this);
        }

        private void CreateControlEventHandlers(Control pControl)
        {
            // --------------------------------------------------------------
            // We will exclude/ignore some controls, in particular those
            // that are not supported or don't work with this event handler
            // method.
            // --------------------------------------------------------------
            Type[] excludeTypes = new Type[] { typeof(RichTextBox), typeof(DevExpress.XtraEditors.MemoEdit), typeof(TextBox) };
            // RichTextBox, MemoEdit and TextBox get no Enter handler. Every other control found
            // gets a KeyDown handler.
            System.Collections.ArrayList controlList = TreeListViewUtilities.GetControlList_ExcludeTypes(this.Controls, excludeTypes);

            // Create and attach a keydown event handler, so we can asynchronously 
            // pick up if the key input was "return / enter" key.
            foreach (Control control in controlList)
            {
                control.KeyDown += new KeyEventHandler(CheckForDBChangesOnENTERKey);
            }


            // --------------------------------------------------------------
            // Now we will exclude some more
            // --------------------------------------------------------------
            excludeTypes = new Type[] { typeof(RichTextBox), typeof(DevExpress.XtraEditors.MemoEdit), typeof(TextBox), typeof(DevExpress.XtraEditors.TextEdit) };
            // TextEdit is added to the exclusions, so text editors get no Click handler. Clicking
            // into them does not trigger a save.
            controlList = TreeListViewUtilities.GetControlList_ExcludeTypes(this.Controls, excludeTypes);

            // Create and attach a click event handler, so we can pick up
            // when the control was clicked.
            foreach (Control control in controlList)
            {
                control.Click += new EventHandler(CheckForDataChange);
            }

            // --------------------------------------------------------------
            // Now we will attach to the listed types only. This means RichTextBox and
            // and the others will not attach.
            // --------------------------------------------------------------
            controlList = TreeListViewUtilities.GetControlList(this.Controls, excludeTypes,
                                                                    false,
                                                                    TreeListViewUtilities.ControlListMode.INCLUDE_TYPES);
            // The text editor types excluded above are included here. They trigger the check
            // through LostFocus instead of Click.
            foreach (Control control in controlList)
            {
                control.LostFocus += new EventHandler(CheckForDataChange);
            }



            // last check, take the focused node. Do this
            // because we can have a scenario that the TLV
            // has no nodes. Then we need this, as below
            // there will never be an event received for NODE_FOCUS_CHANGED
            // and thus maybe not a data check. This will make sure we check
            // for a data change, by clicking the panel itself somewhere.

            this.Click += new EventHandler(CheckForDataChange);
        }



        public bool Load_Control_Data(int pPrimaryRecordDBID)
        {
            // The ID is stored even when the load fails. Later checks in
            // CheckForDataChange_UpdateDB guard against this by querying the record again.
            mPrimaryRecordDBID = pPrimaryRecordDBID;

            return ReLoad_Control_Data();
        }



        /// <summary>
        /// No guarantee if the data load succeeded or not. It's up to the control
        /// to set the visibility conditional on the load success. Returns false
        /// if the load failed, but is never guaranteed.
        /// </summary>
        public bool ReLoad_Control_Data()
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ReLoad_Control_Data' in '" + this.Name + "'");

            try
            {
                // If mPrimaryRecordDBID = -1, we have the default case, we want nothing as the 
                // ID we pass does not exist. This can also mean we're on the root
                // node of the TLV.
                if (mPrimaryRecordDBID == -1 || mPrimaryRecordDBID == 1) { return false; }
                // A record that no longer exists yields false, and the controls are left as they
                // were.
                if (this.GetRecord_DataRow(mPrimaryRecordDBID) == null) { return false; }

                this.Load_InfoPane_Controls();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in the derived loaders is logged and reported as false, and the
                // caller then hides the controls.
                Log.LogException(ex);
                return false;
            }
        }



        private void GetFocused_NodeAndSynchronize()
        {
            TreeListNode focusedNode = mCustomTreeList.FocusedNode;

            if (focusedNode != null)
            {
                // The node's Tag must be a NodeTag. Any other type throws InvalidCastException
                // here, and a null Tag fails later in CheckNode_IsOrContains_TableType.
                NodeTag aNodeTag = (NodeTag)focusedNode.Tag;
                Synchronize_Info_Pane(aNodeTag);
            }
            else
            {
                this.ShowHide_Controls(false);
            }
        }

        #endregion



        // ********************************************************
        // ***************** Event handlers for updating **********
        // ***************** node data and check for changes ******
        // ********************************************************

        #region Event Handling

        private void TLV_FocusedNodeManager_Interface_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            Log.HistoryBufferForErrorLog("TLV_FocusedNodeManager_Interface_FocusedNodeChanged start ...");


            // The old record is saved before the new node is synchronized. Synchronizing
            // overwrites mPrimaryRecordDBID and reloads the controls, so doing it first would drop
            // the pending edits or check them against the wrong record. The save is skipped when
            // the old node is not of this pane's type or the pane is disabled.
            if (e.OldNode != null)
            {
                NodeTag oldNodeTag = (NodeTag)e.OldNode.Tag;


                // Save changes of the previous record
                if (this.CheckNode_IsOrContains_TableType(oldNodeTag) && this.Enabled)
                {
                    this.CheckForDataChange_UpdateDB();
                }
            }

            if (e.Node != null)
            {
                NodeTag theNodeTag = (NodeTag)e.Node.Tag;
                this.Synchronize_Info_Pane(theNodeTag);
            }
            else
            {
                // With no focused node, there is nothing to show, so the pane is hidden and
                // disabled.
                this.ShowHide_Controls(false);
            }


            Log.HistoryBufferForErrorLog("mTLV_NodeManager_TLVfocusedNodeChanged end ...");
        }


        // This is really not exactly the most elegant or fastest statement,
        // but it works, so let's use it for now.
        private bool CheckNode_IsOrContains_TableType(NodeTag pNodeTag)
        {
            // A PRODUCT pane also accepts SHOPPINGITEM nodes. Every other pane type only matches
            // nodes of its own table type.
            if (this.RecordTableType == Global.TableType.PRODUCT)
            {
                if (pNodeTag.TableType == Global.TableType.SHOPPINGITEM ||
                    pNodeTag.TableType == Global.TableType.PRODUCT)
                {
                    return true;
                }
                else return false;
            }
            else return (pNodeTag.TableType == this.RecordTableType);
        }


        private void Synchronize_Info_Pane(NodeTag pNodeTag)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Synchronize_Info_Pane' in '" + this.Name + "'");


            // While synchronization is suspended, every node hides the pane, including nodes of
            // the matching type.
            if (this.CheckNode_IsOrContains_TableType(pNodeTag) && !mSuspendSynchronization)
            {
                if (this.Load_Control_Data(GetNode_ID(pNodeTag)))
                {
                    // we're good, data was loaded, show them.
                    this.ShowHide_Controls(true);
                }
                else
                {
                    // not so good, data was not loaded, hide controls and return.
                    this.ShowHide_Controls(false);
                }
            }
            else
            {
                this.ShowHide_Controls(false);
            }
        }


        // There's 2 event handlers, one for the ENTER key, and one for when the control
        // was clicked or lost focus.
        private void CheckForDataChange(object sender, EventArgs e)
        {
            this.CheckForDataChange_UpdateDB();
        }

        private void CheckForDBChangesOnENTERKey(object sender, KeyEventArgs e)
        {
            // Only Return triggers a save. The event is not marked handled, so the control still
            // receives the key.
            if (e.KeyCode == Keys.Return) { this.CheckForDataChange_UpdateDB(); }
        }



        /// <summary>
        /// The function returns true if a data change was accepted 
        /// (thus if the user isn't given the choice to stop the changes.
        /// So in the copy function of Product for instance, this function
        /// may return true even if the user wanted to cancel it before the
        /// record was actually copied because he saw a message box.
        /// </summary>
        /// <returns></returns>
        public bool CheckForDataChange_UpdateDB()
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'CheckForDataChange_UpdateDB' in '" + this.Name + "'. ");

            // This is a re-entrancy guard. A save can show message boxes or move focus, which
            // fires LostFocus or Click again. A nested call returns false at once instead of
            // saving twice. The flag is set outside the try, and the finally clears it on every
            // return path.
            if (mCheckingForDataChanges) { return false; }

            mCheckingForDataChanges = true;
            try
            {
                // The wait cursor is set before the suspend and ID checks. Early returns still
                // restore it through the finally.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;


                // Some functions, like for example TreeListView_NodeMangement where we can move nodes
                // to order them, or on nodes with the right mouse button. This also always trigger a
                // change into ChangesMade, wether there were or not. We need to prevent that and therefore
                // we can place a check inside there to say "don't check for data changes now".
                if (mSuspendChecking_Changes) { return false; }


                // Patience first, maybe the screen just has not loaded any data yet,
                // for instance the order in which the events are processed can matter.
                // It's also nice to prevent anything from happening w/ NONE_OTHER_VALUE
                // and -1, which are posted onto the screen in the default show cycle of
                // special nodes (like root node etc)
                if (this.mPrimaryRecordDBID == -1 || !this.Enabled) { return false; }


                // Now we need to check again to make sure the record still exists
                // before even checking if there were data changes.
                if (this.GetRecord_DataRow(mPrimaryRecordDBID) == null) { return false; }



                // Now we're ready to actually check for data changes and do the update.
                // This could contain the update of categories or calculation groups.
                if (this.Check_For_DataChange())
                {
                    mSavingChangesToDB = true;


                    // Check for a Primary Name Change (a very common operation).
                    // Routine called for instance when clicking in another node
                    // while still in an info controller pane. Purpose is to 
                    // then update the changes and post a message like:
                    // 
                    // "Category 'Daily Food' saved changes to the database. "
                    if (this.Check_PrimaryName_Changed())
                    {
                        mPrimaryNameChanged = true;
                        // If the rename is refused, the method returns before
                        // Check_ForeignID_Changed and Update_Changes_ToDB run, so nothing is
                        // written. mPrimaryNameChanged has already been set to true at that point.
                        if (!this.Check_PrimaryName_ChangeAcceptable()) { return false; }
                    }

                    // Set whether a foreign ID change was made in this method. It's 
                    // up to the caller to pass the result on in an argument when using
                    // the data changed event. The caller can also ignore changing this.
                    if (this.Check_ForeignID_Changed()) { mForeignIDChanged = true; }


                    // Update the changes to DB.
                    if (Update_Changes_ToDB())
                    {
                        // Changes were made, can be used by caller to 
                        // update their screen.
                        mChangesMade = true;
                        // The event is raised while mSavingChangesToDB is still true, so listeners
                        // reading SavingChangesToDB during InfoUpdated see true.
                        RaiseInfoUpdated(this, mPrimaryRecordDBID);
                        mSavingChangesToDB = false;
                    }
                    else
                    {
                        // An exception or a cancel at the user level happened
                        // during the save process above. We should reload all
                        // data on the screen because now the screen has different
                        // content than what is actually in the DB.

                        this.ReLoad_Control_Data();
                    }


                    return mChangesMade;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception x)
            {
                Log.LogException(x);
                // On an exception the saving flag is cleared and false is returned. The exception
                // is logged rather than rethrown to the UI event that triggered the check.
                mSavingChangesToDB = false;
                return false;
            }
            finally
            {
                mCheckingForDataChanges = false;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        #endregion


        // ******************************************************
        // ***************** Utility Methods ********************
        // ******************************************************

        #region Utility Methods



        public virtual void ShowHide_Controls(bool pShowControls)
        {
            if (pShowControls)
            {
                // Disabling the pane also blocks saving. CheckForDataChange_UpdateDB and the
                // focus-change handler both skip work while Enabled is false.
                base.Enabled = true;
                base.Visible = true;
            }
            else
            {
                base.Enabled = false;
                base.Visible = false;
            }
        }

        #endregion




        // ********************************************************
        // ***************** Event Declaration & Handling *********
        // ********************************************************

        #region Event Declaration & Handling

        public delegate void InfoUpdatedEventHandler(object sender, InfoUpdatedArgs e);

        public event InfoUpdatedEventHandler InfoUpdated;

        public class InfoUpdatedArgs : EventArgs
        {
            /// <summary>
            /// This is the ID of the record that was just written to the database.
            /// </summary>
            public Int32 RecordDBID;

            public InfoUpdatedArgs(Int32 pRecordDBID)
            {
                this.RecordDBID = pRecordDBID;
            }
        }

        private void RaiseInfoUpdated(object sender, Int32 pRecordDBID)
        {
            // Without subscribers, no event arguments are created.
            if (InfoUpdated != null)
            {
                InfoUpdatedArgs ia = new InfoUpdatedArgs(pRecordDBID);
                InfoUpdated(sender, ia);
            }
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.brMgrInfoPane = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.brMgrInfoPane)).BeginInit();
            this.SuspendLayout();
            this.brMgrInfoPane.DockControls.Add(this.barDockControlTop);
            this.brMgrInfoPane.DockControls.Add(this.barDockControlBottom);
            this.brMgrInfoPane.DockControls.Add(this.barDockControlLeft);
            this.brMgrInfoPane.DockControls.Add(this.barDockControlRight);
            this.brMgrInfoPane.Form = this;
            this.brMgrInfoPane.MaxItemId = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UcInfoPane";
            this.Size = new System.Drawing.Size(713, 193);
            ((System.ComponentModel.ISupportInitialize)(this.brMgrInfoPane)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
