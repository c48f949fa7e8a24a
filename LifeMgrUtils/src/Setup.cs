using System;
using System.Diagnostics;
using System.IO;

namespace LifeMgrUtils
{
    /// <summary>
    /// What the setup programs and ShopMgr share about the installation.
    /// </summary>
    public static class Setup
    {
        /// <summary>
        /// The file name, without extension, of the full installer (.exe and .msi) that SetupStart
        /// extracts into AppSettings.SetupPath.
        /// </summary>
        public const string SetupFullInstallName = "SetupFullInstall";

        private const string UninstallClickSetupToolExe = "UninstallClickSetupTool.exe";

        /// <summary>
        /// When a Click Setup Tool product code is stored, starts UninstallClickSetupTool.exe from
        /// the program's folder to remove it; the tool runs in its own process, so the caller may
        /// be part of what it removes. Nothing is started when no code is stored.
        /// </summary>
        public static void UninstallClickSetupTool()
        {
            try
            {
                if (AppSettings.ClickSetupToolProductCode.Length == 0)
                {
                    return;
                }
                string exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UninstallClickSetupToolExe);
                Logger.TraceWriteLine("Setup.UninstallClickSetupTool starts " + exePath);
                Process.Start(exePath);
            }
            catch (Exception ex)
            {
                Logger.LogInternalException("Setup.UninstallClickSetupTool", ex);
            }
        }
    }
}
