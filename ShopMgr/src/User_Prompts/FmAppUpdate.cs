/*
 * Runs an update dialog as a small state machine over mUpdateMode. The caller supplies a
 * controller and a starting mode; Load subscribes to the controller's events and calls
 * Process_Update_State, which shows the controls for the current mode and starts any async check
 * or download. Controller completion events and the main button change the mode and call
 * Process_Update_State again, so every transition passes through that one method. Terminal modes
 * close the form with OK (no update or update launched), Cancel or Abort (error), and the closing
 * handler removes the event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ShopMgr.User_Prompts
{
    public partial class FmAppUpdate : ShopMgrBaseClassXtraForm
    {
        #region Types and Constants

        /// <summary>
        /// The first five members run in order from check to apply, ApplyUpdateCalled marks that
        /// the external updater was started, and the last three are terminal states that close the
        /// form.
        /// </summary>
        public enum Update_Modes
        {
            CHECK_FOR_UPDATE,
            PROMPT_DOWNLOAD_UPDATE,
            DOWNLOADING_UPDATE,
            PROMPT_APPLY_UPDATE,
            APPLY_UPDATE,

            ApplyUpdateCalled,

            NO_UPDATE,
            CANCELED,
            ERROR
        }
        /// <summary>
        /// Bytes per megabyte (1024 x 1024), used only to turn the update's FileSize into the MB
        /// figure shown on the form.
        /// </summary>
        private const float MEGABYTE = 1048576f;

        #endregion
        #region Get/Set Properties

        private Kjs.AppLife.Update.Controller.UpdateController mUpdateController;
        /// <summary>
        /// Must be set before the form loads: Load closes the form at once if it is null. The form
        /// subscribes to its events but never disposes it.
        /// </summary>
        public Kjs.AppLife.Update.Controller.UpdateController UpdateController
        {
            get { return mUpdateController; }
            set { mUpdateController = value; }
        }

        private Update_Modes mUpdateMode;
        /// <summary>
        /// Chooses the starting state before the form is shown; if never set it is
        /// CHECK_FOR_UPDATE, the enum's zero value.
        /// </summary>
        public Update_Modes UpdateMode
        {
            get { return mUpdateMode; }
            set { mUpdateMode = value; }
        }

        #endregion
        #region Constructors

        public FmAppUpdate()
        {
            InitializeComponent();

            // Subscribed in code so the handler runs however the form closes, including the Close
            // calls made from the terminal states.
            FormClosing += new FormClosingEventHandler( FmUpdating_FormClosing );
        }

        /// <summary>
        /// The controller is supplied by the caller and can outlive this form, so the handlers
        /// are detached on close.
        /// </summary>
        private void FmUpdating_FormClosing( object sender, FormClosingEventArgs e )
        {
            if ( mUpdateController != null )
            {
                mUpdateController.UpdateFound -= new Kjs.AppLife.Update.Controller.UpdateFoundEventHandler( mUpdateController_UpdateFound );
                mUpdateController.CheckForUpdateCompleted -= new Kjs.AppLife.Update.Controller.CheckForUpdateCompletedEventHandler( mUpdateController_CheckForUpdateCompleted );
                mUpdateController.DownloadUpdateProgressChanged -= new Kjs.AppLife.Update.Controller.DownloadUpdateProgressChangedEventHandler( mUpdateController_DownloadUpdateProgressChanged );
                mUpdateController.DownloadUpdateCompleted -= new System.ComponentModel.AsyncCompletedEventHandler( mUpdateController_DownloadUpdateCompleted );
            }
        }

        private void FmUpdating_Load( object sender, EventArgs e )
        {
            try
            {
                // Without a controller there is nothing to check or download, so the dialog closes
                // before any subscriptions are made.
                if ( mUpdateController == null )
                { Close(); return; }

                // The latest-version, date and size rows stay hidden until PROMPT_DOWNLOAD_UPDATE
                // has real values to show.
                lblLatestVersion.Visible = false;
                lblLatestVersionNum.Visible = false;
                lblPublishDate.Visible = false;
                lblPublishDateNum.Visible = false;
                lblFileSize.Visible = false;
                lblFileSizeNum.Visible = false;

                lblCurrentVersionNum.Text = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();

                // Subscribing before Process_Update_State starts the async check or download means
                // their completion events reach this form.
                mUpdateController.UpdateFound += new Kjs.AppLife.Update.Controller.UpdateFoundEventHandler( mUpdateController_UpdateFound );
                mUpdateController.CheckForUpdateCompleted += new Kjs.AppLife.Update.Controller.CheckForUpdateCompletedEventHandler( mUpdateController_CheckForUpdateCompleted );
                mUpdateController.DownloadUpdateProgressChanged += new Kjs.AppLife.Update.Controller.DownloadUpdateProgressChangedEventHandler( mUpdateController_DownloadUpdateProgressChanged );
                mUpdateController.DownloadUpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler( mUpdateController_DownloadUpdateCompleted );

                Process_Update_State();
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        #endregion
        #region Update Routines

        /// <summary>
        /// Shows the controls for mUpdateMode and starts the work that mode needs; every handler
        /// calls it again after changing the mode. Modes without a case, such as ApplyUpdateCalled,
        /// only bring the form to the front.
        /// </summary>
        private void Process_Update_State()
        {
            try
            {
                BringToFront();

                switch ( mUpdateMode )
                {
                    case Update_Modes.CHECK_FOR_UPDATE:         // checking for updates

                        Text = LifeMgrUtils.LifeMgrPaths.ProductName + ": Checking for Updates ...";
                        // A check already in progress is not started twice; its completion event
                        // will still drive the next state.
                        if ( !mUpdateController.IsBusy ) mUpdateController.CheckForUpdateAsync();
                        else LifeMgrUtils.Logger.TraceWriteLine( "mUpdateController.IsBusy == true" );

                        grpChangeNotes.Visible = false;
                        prgBrDownloadApply.Visible = false;
                        sBtnCheckDownloadApply.Visible = false;

                        break;

                    case Update_Modes.PROMPT_DOWNLOAD_UPDATE:   // prompt to download

                        Text = "Download Update?";

                        // If no current update is available, the rows are made visible but keep
                        // their designer placeholder text.
                        if ( mUpdateController.CurrentUpdate != null )
                        {
                            lblLatestVersionNum.Text = mUpdateController.CurrentUpdate.Version.ToString();
                            lblPublishDateNum.Text = mUpdateController.CurrentUpdate.PostedDateUtc.ToShortDateString();
                            // FileSize is divided by MEGABYTE and rounded to three places, e.g.
                            // 1234567 bytes gives 1.177 MB and 5242880 bytes gives 5 MB.
                            lblFileSizeNum.Text = Math.Round( (double)( mUpdateController.CurrentUpdate.FileSize / MEGABYTE ), 3 ).ToString() + " MB";
                            memeChangeNotes.Text = mUpdateController.CurrentUpdate.SimpleSummary;
                        }

                        lblLatestVersion.Visible = true;
                        lblLatestVersionNum.Visible = true;
                        lblPublishDate.Visible = true;
                        lblPublishDateNum.Visible = true;
                        lblFileSize.Visible = true;
                        lblFileSizeNum.Visible = true;
                        sBtnCheckDownloadApply.Text = "Download Update";

                        prgBrDownloadApply.Visible = false;
                        grpChangeNotes.Visible = true;
                        sBtnCheckDownloadApply.Visible = true;
                        
                        break;

                    case Update_Modes.DOWNLOADING_UPDATE:       // downloading

                        Text = "Downloading Update ...";

                        sBtnCheckDownloadApply.Visible = false;
                        prgBrDownloadApply.Visible = true;

                        // From here the progress handler moves the bar and the completion handler
                        // picks the next mode.
                        mUpdateController.DownloadUpdateAsync();

                        break;

                    // Reached only from a download that completed without error or cancellation;
                    // the change notes and version rows stay visible from the previous step.
                    case Update_Modes.PROMPT_APPLY_UPDATE:      // apply update?

                        Text = "Apply Update?";

                        sBtnCheckDownloadApply.Text = "Apply Update";
                        sBtnCheckDownloadApply.Visible = true;

                        break;

                    case Update_Modes.APPLY_UPDATE:             // apply

                        // The flag is set before the updater is launched, so it is set even if the
                        // launch fails.
                        LifeMgrUtils.AppSettings.AppUpdated = true;

                        // make sure to only launch this once
                        mUpdateMode = Update_Modes.ApplyUpdateCalled;
                        DialogResult = DialogResult.OK;
                        Close();

                        // Close only requests closing, so this call still runs in the same pass;
                        // the updater starts after the dialog result is already OK.
                        LaunchApplyUpdate();

                        break;

                    case Update_Modes.NO_UPDATE:                // show text box "No Update Avaialable"

                        // The message box blocks until dismissed, and only then does the form
                        // close with OK.
                        DevExpress.XtraEditors.XtraMessageBox.Show( @"No update available.  You are using the latest version.", LifeMgrUtils.LifeMgrPaths.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information );
                        DialogResult = DialogResult.OK;
                        Close();

                        break;

                    case Update_Modes.CANCELED:                 // cancelled

                        DialogResult = DialogResult.Cancel;
                        Close();

                        break;

                    case Update_Modes.ERROR:                    // error

                        DialogResult = DialogResult.Abort;
                        Close();

                        break;
                }
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        /// <summary>
        /// Starts the updater executable without waiting for it; a failed start is logged and not
        /// rethrown, so the caller still sees an OK result.
        /// </summary>
        static void LaunchApplyUpdate()
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.UseShellExecute = true;
                // With shell execute, the relative file name is looked up in this working
                // directory, the folder of the running executable.
                processStartInfo.WorkingDirectory = Path.GetDirectoryName( Application.ExecutablePath );
                processStartInfo.FileName = @"ApplyUpdate.exe";

                Process process = System.Diagnostics.Process.Start( processStartInfo );
            }
            catch ( Exception ex )
            {
                Log.LogException( "LaunchApplyUpdate", ex, true );
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// Maps the three outcomes of a download to PROMPT_APPLY_UPDATE, ERROR (after an error box)
        /// or CANCELED, then re-renders.
        /// </summary>
        void mUpdateController_DownloadUpdateCompleted( object sender, AsyncCompletedEventArgs e )
        {
            try
            {
                if ( !e.Cancelled )
                {
                    if ( e.Error == null )
                    {
                        // Fills the bar even if the last progress report stopped short of 100.
                        prgBrDownloadApply.Position = 100;

                        mUpdateMode = Update_Modes.PROMPT_APPLY_UPDATE;

                        Process_Update_State();
                    }
                    else
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show( "An error occured while downloading!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );

                        mUpdateMode = Update_Modes.ERROR;

                        Process_Update_State();
                    }
                }
                else
                {
                    mUpdateMode = Update_Modes.CANCELED;

                    Process_Update_State();
                }
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        void mUpdateController_DownloadUpdateProgressChanged( object sender, Kjs.AppLife.Update.Controller.DownloadUpdateProgressChangedEventArgs e )
        {
            // The percentage goes straight into the bar's position, using the bar's default range.
            prgBrDownloadApply.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Acts only while the form is still in CHECK_FOR_UPDATE, so a completion arriving after a
        /// cancel or another transition is ignored.
        /// </summary>
        void mUpdateController_CheckForUpdateCompleted( object sender, Kjs.AppLife.Update.Controller.CheckForUpdateCompletedEventArgs e )
        {
            try
            {
                if ( mUpdateMode == Update_Modes.CHECK_FOR_UPDATE )
                {
                    if ( !e.Cancelled )
                    {
                        if ( e.Error != null )
                        {
                            mUpdateMode = Update_Modes.ERROR;

                            // The inner exception's message is shown when there is one, as it is
                            // usually the more specific cause.
                            string errorMessage = ( e.Error.InnerException != null ) ? e.Error.InnerException.Message : e.Error.Message;
                            DevExpress.XtraEditors.XtraMessageBox.Show( errorMessage, "Check for update failed.", MessageBoxButtons.OK, MessageBoxIcon.Error );

                            Process_Update_State();
                        }
                        else if ( e.Result == true )
                        {
                            mUpdateMode = Update_Modes.PROMPT_DOWNLOAD_UPDATE;

                            Process_Update_State();
                        }
                        else
                        {
                            mUpdateMode = Update_Modes.NO_UPDATE;

                            Process_Update_State();
                        }
                    }
                    else
                    {
                        mUpdateMode = Update_Modes.CANCELED;

                        Process_Update_State();
                    }
                }
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        void mUpdateController_UpdateFound( object sender, Kjs.AppLife.Update.Controller.UpdateFoundEventArgs e )
        {
        }

        /// <summary>
        /// Advances from a prompt mode to its next step. In CHECK_FOR_UPDATE and DOWNLOADING_UPDATE
        /// it returns without re-rendering, because an async operation is already running. Other
        /// modes re-run Process_Update_State with the mode unchanged; ApplyUpdateCalled has no case
        /// there, so a repeat click cannot launch the updater again.
        /// </summary>
        private void sBtnCheckDownloadApply_Click( object sender, EventArgs e )
        {
            try
            {
                switch ( mUpdateMode )
                {
                    case Update_Modes.CHECK_FOR_UPDATE:

                        return;

                    case Update_Modes.PROMPT_DOWNLOAD_UPDATE:

                        mUpdateMode = Update_Modes.DOWNLOADING_UPDATE;
                        break;

                    case Update_Modes.DOWNLOADING_UPDATE:

                        return;

                    case Update_Modes.PROMPT_APPLY_UPDATE:

                        mUpdateMode = Update_Modes.APPLY_UPDATE;
                        break;

                    case Update_Modes.APPLY_UPDATE:

                        break;

                    case Update_Modes.ApplyUpdateCalled:

                        break;

                    case Update_Modes.NO_UPDATE:

                        break;

                    case Update_Modes.CANCELED:

                        break;

                    case Update_Modes.ERROR:

                        break;
                }

                Process_Update_State();
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        /// <summary>
        /// Asks the controller to stop a running check or download, then closes with Cancel. The
        /// closing handler unsubscribes, so a later cancel completion does not reach this form.
        /// </summary>
        private void sBtnCancel_Click( object sender, EventArgs e )
        {
            try
            {
                mUpdateController.CancelAsync();
                mUpdateMode = Update_Modes.CANCELED;
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch ( Exception ex )
            {
                Log.LogException( ex );
            }
        }

        #endregion
    }
}
