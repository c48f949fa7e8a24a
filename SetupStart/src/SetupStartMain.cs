/*
 * Bootstraps a full product install from a comma-separated "setupPath,productCode" argument.
 * RunMain stores both values and checks that the folder exists. LaunchFullInstall then asks the
 * user to confirm, uncompresses the setup folders and logs the machine state. It extracts the
 * embedded installer executable and MSI, uploads the logs, closes the "Click Setup Tool" window
 * and starts the extracted installer. Errors in RunMain and LaunchFullInstall go through
 * LogErrorAndThrowException, whose rollback depends on the shared setupFullInstallStarted flag,
 * while AppSettings.SetupState brackets the run as Started and Finished.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;

using LifeMgrUtils;

namespace SetupStart
{
    public static class SetupStartMain
    {
        /// <summary>
        /// Prefix for manifest resource names, so GetResource("setup.exe") looks up
        /// "SetupStart.setup.exe".
        /// </summary>
        private const string SetupStartNamespace = "SetupStart";
        /// <summary>
        /// Becomes true only after the full installer process has started; from then on, error
        /// handling no longer closes or uninstalls the tool.
        /// </summary>
        private static bool setupFullInstallStarted = false;

        /// <summary>
        /// The welcome form and MessageBox are Windows Forms UI, which needs a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Trace.WriteLine("SetupStart start.");

            RunMain(args);
        }

        public static void RunMain(string[] args)
        {
            try
            {
                Trace.WriteLine("SetupStartRunMain start.");

                AppSettings.SetupState = SetupStates.Started;
                // With no arguments, or fewer than two comma-separated parts, indexing throws and
                // the catch below handles it. For example, "C:\Setup\,ABC" gives SetupPath
                // "C:\Setup\" and product code "ABC".
                string[] argArray = args[0].Split(',');

                for (int i=0; i<argArray.Length; i++)
                {
                    Trace.WriteLine("argArray[" + i + "]" + argArray[i]);
                }

                // Later paths are built by plain concatenation (SetupPath +
                // "SetupFullInstall.exe"), so this value must end with a directory separator.
                AppSettings.SetupPath = argArray[0];
                AppSettings.ClickSetupToolProductCode = argArray[1];

                if (!Directory.Exists(AppSettings.SetupPath))
                {
                    string msg = "LifeMgrPaths.SetupPath = <" + AppSettings.SetupPath + "> does not exist. Exiting the install.";
                    throw new Exception(msg);
                }

                LaunchFullInstall();
            }
            catch (System.Exception ex)
            {
                string logMsg = "Exception in main method:" + ex.Message + ". Source = " + ex.Source + ". " + ex.StackTrace;
                // An error already reported by LaunchFullInstall arrives here as a new exception,
                // so it is logged and uploaded a second time with this prefix.
                LogErrorAndThrowException(logMsg);
            }
            finally
            {
                // Runs even though the catch rethrows, so the state ends as Finished on success,
                // cancel or failure.
                AppSettings.SetupState = SetupStates.Finished;
            }
        }

        private static void LaunchFullInstall()
        {
            try
            {
                bool continueSetup = ConfirmSetupWithUser();
                if (!continueSetup)
                {
                    // Cancelling is a normal exit: logs are closed and uploaded, the tool is
                    // uninstalled, and nothing is thrown.
                    SetupLog.Log("User canceled setup at the Welcome screen.");

                    SetupLog.CloseSetupLogWriter(true);
                    FtpUtil.FtpAllLogFiles(null);

                    Setup.UninstallClickSetupTool();

                    return;
                }

                DateTime startSetup = DateTime.Now;

                // The setup folder is uncompressed before any files are extracted into it; the
                // check below records whether that worked.
                FileUtils.UnCompressDirectoryAndChildrenNtfs(AppSettings.SetupPath);
                SetupLog.Log("----------- SetupStart Start install at " + startSetup);

                bool isCompressedAfter = FileUtils.IsCompressedDirectoryAndChildren(AppSettings.SetupPath);
                SetupLog.Log(AppSettings.SetupPath + " isCompressed = " + isCompressedAfter);

                SetupLog.Log("ProgramDataAllUserLifeMgr = " + LifeMgrPaths.ProgramDataAllUserLifeMgr);
                SetupLog.Log("MyDocumentsCurrentUserProductName = " + LifeMgrPaths.MyDocumentsCurrentUserProductName);

                DirectoryInfo sqlServer2008SetupDirInfo = FileUtils.UncompressSqlServerDirectory();
                bool isCompressedSqlServer2008SetupDir = FileUtils.IsCompressedDirectoryAndChildren(sqlServer2008SetupDirInfo.FullName);
                SetupLog.Log(sqlServer2008SetupDirInfo.FullName + " isCompressed = " + isCompressedSqlServer2008SetupDir);

                SetupLog.Log("\n------------------ StartListOfServices before install ------------");
                List<string> serviceList = new List<string>();
                serviceList.Add("sql");
                SetupLog.Log(OsUtils.GetServicesListFull(serviceList));
                SetupLog.Log("------------------ EndListOfServices before install ------------\n");

                // Captured before the full install runs and stored in the registry as the
                // lowercase string "true" or "false".
                bool sqlExpressInstalledBeforeClickSetup = SqlServerUtils.SqlExpressInstalled;
                RegistryUtils.SetShopMgrValue("SQLExpressInstalled", sqlExpressInstalledBeforeClickSetup.ToString().ToLower(), RegistryValueKind.String);

                SetupLog.Log("SqlServerInstalled prior to setup = " + OsUtils.ServicesListContains("SQLEXPRESS"));
                SetupLog.Log("OS = " + OsUtils.GetWindowsVersion());

                SetupLog.Log(OsUtils.GetMachineNameUserId());

                // The embedded setup.exe is written out under the name SetupFullInstall.exe, which
                // StartFullInstall later launches.
                FileUtils.ExtractResource(SetupStartMain.GetResource("setup.exe"), AppSettings.SetupPath + "SetupFullInstall.exe");
                FileUtils.ExtractResource(SetupStartMain.GetResource("SetupFullInstall.msi"), AppSettings.SetupPath + "SetupFullInstall.msi");

                // The log is closed and uploaded before the hand-off, because this method does no
                // further logging after the installer starts.
                SetupLog.CloseSetupLogWriter(true);
                FtpUtil.FtpAllLogFiles(null);

                // The tool window is closed before the installer is started.
                CloseClickSetupWindow();

                StartFullInstall("SetupFullInstall.exe");
            }
            catch (System.Exception ex)
            {
                string logMsg = "Exception in LaunchFullInstall: " + ex.Message + ". . " + ex.Source + ". " + ex.StackTrace;
                LogErrorAndThrowException(logMsg);
            }
        }

        private static void LogErrorAndThrowException(string logMsg)
        {
            SetupLog.Log(logMsg);

            SetupLog.CloseSetupLogWriter(true);
            FtpUtil.FtpAllLogFiles(null);

            // Before the full installer has launched, a failure undoes the bootstrap by closing
            // the tool window and uninstalling it; after launch, both are left alone.
            if (!setupFullInstallStarted)
            {
                CloseClickSetupWindow();
                Setup.UninstallClickSetupTool();
            }

            // Only the message text is carried on; the original exception is not attached.
            throw new System.Exception(logMsg);
        }

        private static bool ConfirmSetupWithUser()
        {
            try
            {
                bool continueSetup = true;
                using (FrmSetupWelcome setupWelcomeDialog = new FrmSetupWelcome())
                {
                    bool isValidResponseFromUser = false;
                    // OK accepts the dialog. Any other result asks whether to cancel: Yes ends the
                    // loop with cancel, and No shows the welcome dialog again.
                    while (!isValidResponseFromUser)
                    {
                        OsUtils.SetAlwaysOnTop(setupWelcomeDialog);
                        setupWelcomeDialog.ShowDialog();
                        if (setupWelcomeDialog.DialogResult == DialogResult.OK)
                        {
                            isValidResponseFromUser = true;
                            continueSetup = true;
                        }
                        else
                        {
                            DialogResult dr = MessageBox.Show("Click Yes to cancel setup.", "Cancel Setup For " + LifeMgrPaths.ProductName, MessageBoxButtons.YesNo);
                            if (dr == DialogResult.Yes)
                            {
                                isValidResponseFromUser = true;
                                continueSetup = false;
                            }
                        }
                    } // while (!isValidResponseFromUser)

                    if (continueSetup)
                    {
                        // The email address and error-reporting choice are only read from the form
                        // when setup continues.
                        AppSettings.UserEmailAddress = setupWelcomeDialog.tbEmailAddress.Text;
                        AppSettings.AutomaticallyReportErrors = setupWelcomeDialog.chkAutomaticallyReportErrors.Checked;
                        SetupLog.Log("User continue setup. AutomaticallyReportErrors = " + AppSettings.AutomaticallyReportErrors);
                        SetupLog.Log(FileUtils.GetMachineName_UserName_EmailAddress());
                    }

                    return continueSetup;
                }  // using (FrmSetupWelcome setupWelcomeDialog)
            }
            catch (System.Exception ex)
            {
                SetupLog.LogError(Logger.FormatExceptionMsg("setupWelcome", ex));
                // A failure while showing or reading the dialog is logged and treated as consent,
                // so setup still proceeds.
                return true;
            }
        }

        private static void StartFullInstall(string setupOutputName)
        {
            Process full_installer = new Process();
            full_installer.StartInfo.FileName = AppSettings.SetupPath + setupOutputName;
            full_installer.Start();

            // Set only after Start returns, so if launching throws, the flag stays false and the
            // rollback still runs.
            setupFullInstallStarted = true;
        }

        private static Stream GetResource(string resourceName)
        {
            string resourceFullPath = SetupStartNamespace + "." + resourceName;
            Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceFullPath);
            return resourceStream;
        }

        private static void CloseClickSetupWindowAndWaitForSetupFinish()
        {
            CloseClickSetupWindow();
            WaitForSetupFinish();
        }

        private static void CloseClickSetupWindow()
        {
            try
            {
                Stopwatch sw = new Stopwatch();

                // The tool is found by its window title; no match is taken to mean the user
                // already closed it.
                Process clickSetupToolProcess = OsUtils.GetProcessByWindowTitle("Click Setup Tool");
                if (clickSetupToolProcess == null)
                {
                    Trace.WriteLine("Could not get handle to Click Setup Tool to automatically  close it. It probably was closed by the user.");
                    return;
                }
                else
                {
                    Trace.WriteLine("Closing installer window = " + clickSetupToolProcess.ProcessName);
                    clickSetupToolProcess.CloseMainWindow();

                    sw.Start();
                    // The loop polls once per second for up to 5 seconds, so a window that ignores
                    // the close request is killed after roughly 5 to 6 seconds.
                    TimeSpan timeout = new TimeSpan(0, 0, 5);

                    while ((!clickSetupToolProcess.HasExited) && (sw.Elapsed < timeout))
                    {
                        Thread.Sleep(1000);
                    }

                    if (!clickSetupToolProcess.HasExited)
                    {
                        Trace.WriteLine("installer.HasExited == false. So kill it");
                        clickSetupToolProcess.Kill();
                    }
                }
            }
            catch (System.Exception)
            {
                // Errors are swallowed, so failing to close the tool window never aborts setup.
                ; // just ignore exception.
            }
        }

        private static void WaitForSetupFinish()
        {
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Reset();
                sw.Start();
                // Polls every 5 seconds for up to 2 hours, waiting for AppSettings.SetupState to
                // become SetupFinishStarted.
                TimeSpan maxTimeSpan = new TimeSpan(2, 0, 0);

                bool setupFinished = false;
                while ((!setupFinished) && (sw.Elapsed < maxTimeSpan))
                {
                    System.Threading.Thread.Sleep(5000);
                    setupFinished = (AppSettings.SetupState == SetupStates.SetupFinishStarted);
                }

                // After a timeout, the logs are uploaded and the tool is uninstalled, just as on a
                // cancelled setup.
                if (!setupFinished)
                {
                    SetupLog.Log("SetupFinish never started after waiting " + sw.Elapsed.Duration());
                    SetupLog.Log("sqlExpressInstalled = " + SqlServerUtils.SqlExpressInstalled);

                    SetupLog.CloseSetupLogWriter(true);
                    FtpUtil.FtpAllLogFiles(null);

                    Setup.UninstallClickSetupTool();
                }
            }
            catch (System.Exception)
            {
                ; // just ignore exception.
            }
        }
    }
}
