using System;
using System.Diagnostics;
using System.IO;
using LifeMgrUtils;

namespace UninstallClickSetupTool
{
    public static class UninstallClickSetupTool
    {
        static void Main(string[] args)
        {
            Uninstall();
        }

        /// <summary>
        /// Uninstalls the Click Setup Tool by reading the product code from the configuration file
        /// </summary>
        public static void Uninstall()
        {
            try
            {
                // Check if the Click Setup tool was installed
                if (AppSettings.ClickSetupToolProductCode.Length == 0)
                {
                    // An empty product code means nothing was recorded as installed, so nothing is
                    // run or deleted.
                    return;
                }

                string productCode = AppSettings.ClickSetupToolProductCode;

                Process msiProcess = new Process();
                // Set the path to MsiExec.exe
                string msiPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\MsiExec.exe";

                // Build the args for MsiExec.exe
                string args = "/x " + productCode + " /qn";

                Trace.WriteLine("msiPath=" + msiPath + ", args=" + args);
                msiProcess.StartInfo.FileName = msiPath;
                msiProcess.StartInfo.Arguments = args;
                msiProcess.Start();
                // Wait up to 60 seconds for the process to exit
                int waitMilliSeconds = (int)new TimeSpan(0, 1, 0).TotalMilliseconds;
                // If MsiExec is still running after 60000 ms or ends with a failure exit code,
                // nothing is deleted and the code is kept so the next run tries again. 3010 and
                // 1641 are success with a restart, 1605 a product no longer installed.
                bool exited = msiProcess.WaitForExit(waitMilliSeconds);
                Trace.WriteLine("msiUninstall Of ClickSetupTool HasExited = " + msiProcess.HasExited);
                if (!exited || (msiProcess.ExitCode != 0 && msiProcess.ExitCode != 3010 && msiProcess.ExitCode != 1641 && msiProcess.ExitCode != 1605))
                {
                    Trace.WriteLine("msiUninstall Of ClickSetupTool did not complete; product code kept");
                    return;
                }

                // Delete extra files that the installer does not know about
                Trace.WriteLine("Delete files that the installer does not know about");
                string fileName = (AppSettings.SetupPath + Setup.SetupFullInstallName + ".exe");
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                fileName = (AppSettings.SetupPath + Setup.SetupFullInstallName + ".msi");
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                // Cleared only after MsiExec reports success and the file deletes finish without
                // throwing, so a failed run keeps the code and the next run tries again.
                AppSettings.ClickSetupToolProductCode = String.Empty;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing MsiExec.exe or a locked file, is only traced,
                // and Main still ends normally.
                Trace.WriteLine("UninstallClickSetupTool exception: " + ex.Message + ". " + ex.Source + ". " + ex.StackTrace);
            }
        }
    }
}
