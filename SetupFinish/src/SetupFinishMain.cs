/*
 * Entry point of the post-install step, run with a single argument that selects the mode. An
 * install directory sets InstalledPath and then restores or updates the database, "AppLifeUpdate"
 * only applies update scripts, and the uninstall and rollback keywords only log. Whatever the
 * mode, the finally block marks setup finished, closes and uploads the logs, and removes the setup
 * tool except for updates or an unmatched argument. Main turns a false result into an exception,
 * so failure ends the process abnormally.
 */
using System;

using LifeMgrDBUtils;
using LifeMgrUtils;

namespace SetupFinish
{
    public static class SetupFinishMain
    {
        private const string myNamespace = @"SetupFinish";

        private enum RunMode {Install, Rollback, Uninstall, AppLifeUpdate, None};

        /// <summary>
        /// Stays None when the argument is empty, so none of the branches run.
        /// </summary>
        private static RunMode myRunMode = RunMode.None;

        [STAThread]
        private static int Main(string[] args)
        {
            bool retVal = RunMain(args);

            if (!retVal)
            {
                System.Diagnostics.Trace.WriteLine("SetupFinish setup failed.");
                // The unhandled exception, not a return code, is what signals failure to the
                // caller.
                throw new Exception("SetupFinish setup failed.");
            }
            return 0;
        }

        public static bool RunMain(string[] args)
        {
            AppSettings.SetupState = SetupStates.Started;

            bool retVal = false;

            // SetupFinish arguments:
            // Uninstall:     ShopMgrUninstall
            // RollBack:      ShopMgrRollback
            // Update:        AppLifeUpdate
            // Install:       the installation directory
            string startArg = args[0];

            SetupLog.Log(FileUtils.GetMachineName_UserName_EmailAddress());
            SetupLog.Log("SetupFinish startArg = " + startArg);

            try
            {
                // The keywords are matched exactly and case-sensitively; any other non-empty
                // string is taken to be the install directory.
                if (startArg == "ShopMgrUninstall")
                {
                    retVal = true;
                    myRunMode = RunMode.Uninstall;
                    Uninstall();
                }
                else if (startArg == "ShopMgrRollback")
                {
                    retVal = true;
                    myRunMode = RunMode.Rollback;
                    SetupLog.Log("SetupFinish Rollback called by installer.");
                    Rollback();
                }
                else if (startArg == "AppLifeUpdate")
                {
                    myRunMode = RunMode.AppLifeUpdate;
                    retVal = DBSetup.RunDBSqlUpdates();
                }
                else if (startArg.Length > 0)
                {
                    myRunMode = RunMode.Install;
                    SetupLog.Log("\n\n---------   SetupFinishMain.RunMain() start. Setting InstalledPath.");
                    // Must be set before InstallOrUpdateDB, which builds the backup file path from
                    // it.
                    AppSettings.InstalledPath = startArg;
                    SetupLog.Log("NOTE: Total setup time does not include time to install .NET Framework 3.0)");

                    retVal = DBSetup.InstallOrUpdateDB();
                }
                SetupLog.Log("SetupFinish myRunMode = " + myRunMode + ". Return " + retVal);
                return retVal;
            }
            catch (Exception exc)
            {
                SetupLog.Log("SetupFinish exception: " + exc.Message + ". Source=" + exc.Source + ". " + exc.StackTrace);
                retVal = false;
                return retVal;
            }
            finally
            {
                AppSettings.SetupState = SetupStates.Finished;

                SetupLog.CloseSetupLogWriter(false);
                FtpUtil.FtpAllLogFiles(null);
                // Update runs and unmatched arguments keep the setup tool; install, rollback and
                // uninstall remove it, even after an exception.
                if (myRunMode != RunMode.AppLifeUpdate && myRunMode != RunMode.None)
                {
                    Setup.UninstallClickSetupTool();
                }
            }
        }

        static void Rollback()
        {
            SetupLog.LogError("Rollback called from installer");
        }

        static void Uninstall()
        {
            SetupLog.LogError("Uninstall called from installer");
        }
    }
}
