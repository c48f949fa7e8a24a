using System;
using Kjs.AppLife.Update.Controller;
using ShopMgr.Properties;
using ShopMgr.User_Prompts;

namespace ShopMgr
{
    /// <summary>
    /// Owns the program's update controller: configured once at start from the settings
    /// AppUpdateLocation (where updates are published) and AppUpdateVersion (the installed
    /// version), and handed to FmAppUpdate each time the user checks for updates.
    /// </summary>
    public static class AppUpdate
    {
        private static UpdateController mUpdateController;

        /// <summary>
        /// Creates the controller and points it at the update location and the installed version.
        /// </summary>
        public static void InitAppLifeUpdate()
        {
            Close();

            mUpdateController = new UpdateController();
            mUpdateController.UpdateLocation = Settings.Default.AppUpdateLocation;
            mUpdateController.Version = new Version( Settings.Default.AppUpdateVersion );
        }

        /// <summary>
        /// Shows the update dialog, which checks, offers the download and starts the updater.
        /// Without InitAppLifeUpdate there is no controller and the dialog closes at once.
        /// </summary>
        public static void ShowCheckForUpdate()
        {
            using ( FmAppUpdate fmAppUpdate = new FmAppUpdate() )
            {
                fmAppUpdate.UpdateController = mUpdateController;
                fmAppUpdate.UpdateMode = FmAppUpdate.Update_Modes.CHECK_FOR_UPDATE;
                fmAppUpdate.ShowDialog();
            }
        }

        /// <summary>
        /// Stops a check or download still running and lets the controller go.
        /// </summary>
        public static void Close()
        {
            if ( mUpdateController != null )
            {
                mUpdateController.CancelAsync();
                mUpdateController = null;
            }
        }
    }
}
