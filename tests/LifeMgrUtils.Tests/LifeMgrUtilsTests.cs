/*
 * Tests the LifeMgrUtils helpers against real machine state. They cover the click-setup
 * uninstaller, run both as a separate process and in-process, plus registry-backed settings, the
 * SQL Server login mode switch, the dev-machine flag file, the services list, log renaming and
 * pruning, and the natural string sort. The tests share AppSettings, the registry and the
 * process's current directory, so the assembly attribute below runs them one after another, and
 * each test puts back what it changed. Several asserts expect the failure path on a machine
 * without Windows Installer, WMI or service control: there the code traces the exception instead
 * of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LifeMgrUtils;
using Microsoft.Win32;
using Xunit;

// AppSettings and the registry are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LifeMgrUtils.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own setup folder from the
    /// constructor, and Dispose runs after every test.
    /// </summary>
    public class UninstallClickSetupToolTests : IDisposable
    {
        /// <summary>
        /// Unique for each instance. The trailing separator matters because both the tests and the
        /// setting consumers build file paths by appending a name to this string.
        /// </summary>
        private readonly string mSetupPath = Path.Combine(Path.GetTempPath(), "setup-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public UninstallClickSetupToolTests()
        {
            Directory.CreateDirectory(mSetupPath);
            // The tests only check that these two files are still present after an uninstall
            // attempt, so their content does not matter.
            File.WriteAllText(mSetupPath + Setup.SetupFullInstallName + ".exe", "exe");
            File.WriteAllText(mSetupPath + Setup.SetupFullInstallName + ".msi", "msi");
            // Points the code under test at this folder. The child process started by the first
            // test reads the same setting.
            AppSettings.SetupPath = mSetupPath;
        }

        public void Dispose()
        {
            // Clears the stored code so that no later test starts with this test's value.
            AppSettings.ClickSetupToolProductCode = string.Empty;
            Directory.Delete(mSetupPath, true);
        }

        [Fact]
        public void ProgramReadsTheCodeStoredByAnotherProcessAndKeepsItWhenMsiExecFails()
        {
            // Written by the test process. The separate tool process must read it back on its own,
            // which is what the test name means by "stored by another process".
            AppSettings.ClickSetupToolProductCode = "{11111111-2222-3333-4444-555555555555}";

            // Starts the built tool from the test output folder. UseShellExecute must be false for
            // RedirectStandardOutput to be allowed.
            ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UninstallClickSetupTool.exe"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            // This Mono setting sends Trace output to Console.Out, so the tool's trace lines
            // arrive on the redirected standard output read below.
            startInfo.EnvironmentVariables["MONO_TRACE_LISTENER"] = "Console.Out";
            Process tool = Process.Start(startInfo);
            // Reads all output before WaitForExit, so the child cannot block on a full output pipe
            // while the test waits for it to exit.
            string trace = tool.StandardOutput.ReadToEnd();
            tool.WaitForExit();

            // Exit code 0 even though msiexec failed, which shows the failure is caught inside the
            // tool rather than ending the process.
            Assert.Equal(0, tool.ExitCode);
            // The traced msiexec arguments: /x uninstalls the stored product code and /qn runs it
            // with no user interface.
            Assert.Contains("args=/x {11111111-2222-3333-4444-555555555555} /qn", trace);
            // This machine has no Windows Installer: the failure is traced and nothing is lost.
            Assert.Contains("UninstallClickSetupTool exception", trace);
            // After the failure the stored code is kept, so a later run can retry the uninstall.
            Assert.Equal("{11111111-2222-3333-4444-555555555555}", AppSettings.ClickSetupToolProductCode);
            Assert.True(File.Exists(mSetupPath + "SetupFullInstall.msi"));
        }

        [Fact]
        public void NothingIsRemovedWhenNoCodeIsStored()
        {
            AppSettings.ClickSetupToolProductCode = string.Empty;

            // Runs the uninstall in the test process. With no stored code it returns without
            // touching the setup folder.
            global::UninstallClickSetupTool.UninstallClickSetupTool.Uninstall();

            Assert.True(File.Exists(mSetupPath + "SetupFullInstall.exe"));
            Assert.True(File.Exists(mSetupPath + "SetupFullInstall.msi"));
        }
    }

    /// <summary>
    /// These tests write real registry values through RegistryUtils and SqlServerUtils and read
    /// them back.
    /// </summary>
    public class RegistryAndServiceTests
    {
        [Fact]
        public void AutomaticallyReportErrorsIsTrueUntilTheUserSaysNo()
        {
            // An empty stored value reads as true, so error reporting is on until the user turns
            // it off.
            RegistryUtils.SetShopMgrValue("AutomaticallyReportErrors", "", RegistryValueKind.String);
            Assert.True(RegistryUtils.AutomaticallyReportErrors);

            // Stored as Windows stores the setter's bool: its text.
            RegistryUtils.SetShopMgrValue("AutomaticallyReportErrors", "False", RegistryValueKind.String);
            Assert.False(RegistryUtils.AutomaticallyReportErrors);

            // Text that does not parse as a bool reads as false, not as the default. Only an empty
            // value gives true.
            RegistryUtils.SetShopMgrValue("AutomaticallyReportErrors", "not a bool", RegistryValueKind.String);
            Assert.False(RegistryUtils.AutomaticallyReportErrors);

            // Round trip of the stored email address through the same registry-backed property.
            RegistryUtils.UserEmailAddress = "user@example.com";
            Assert.Equal("user@example.com", RegistryUtils.UserEmailAddress);
        }

        [Fact]
        public void MixedAuthenticationWritesLoginMode2ToTheFirstInstance()
        {
            // The first SQL Server instance's key (MSSQL.1). It is created up front so that the
            // setter finds an instance to write to.
            const string instanceKey = @"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer";
            // CreateSubKey also opens the key if it already exists. Close releases the handle at
            // once.
            Registry.LocalMachine.CreateSubKey(instanceKey).Close();

            // The callback receives progress messages and an error flag. The test ignores them.
            SqlServerUtils.SetSqlServerAuthenticationMode(true, (msg, isError) => { });
            // LoginMode 2 is mixed authentication and 1 is Windows authentication only. GetValue
            // returns the stored DWORD as a boxed int, so the equality check compares values.
            Assert.Equal(2, Registry.LocalMachine.OpenSubKey(instanceKey).GetValue("LoginMode"));

            SqlServerUtils.SetSqlServerAuthenticationMode(false, (msg, isError) => { });
            Assert.Equal(1, Registry.LocalMachine.OpenSubKey(instanceKey).GetValue("LoginMode"));
        }

        [Fact]
        public void StartingSqlExpressWithoutItsServiceOnlyTraces()
        {
            // Mono has no service control: the exception is caught and traced, not thrown.
            SqlServerUtils.StartSqlExpressIfNotRunning((msg, isError) => { });
            // Without the service, SqlExpressInstalled reads false after the failed start.
            Assert.False(SqlServerUtils.SqlExpressInstalled);
        }
    }

    public class DevMachineTests
    {
        [Fact]
        public void DevMachineFileBesideTheWorkingFolderSetsTheFlagsItNames()
        {
            // Builds the layout root\LifeMgrUtils\IsDevMachine.txt beside a working folder
            // root\ShopMgr. The flag file sits in a sibling of the current directory, not inside
            // it.
            string root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Directory.CreateDirectory(Path.Combine(root, "LifeMgrUtils"));
            // The first line is taken as the connection string, and the Name_True / Name_False
            // lines set the flags they name. "keep" matches no flag, and SendErrorsToWebsite is
            // not named, so it keeps the default the assert below expects.
            File.WriteAllLines(Path.Combine(root, "LifeMgrUtils", "IsDevMachine.txt"),
                new[] { "Data Source=127.0.0.1;Initial Catalog=LifeMgr", "ShowTestDBData_True", "BackupAtClose_False", "keep", "VerifyObfuscation_False" });
            string workingFolder = Directory.CreateDirectory(Path.Combine(root, "ShopMgr")).FullName;
            string previous = Environment.CurrentDirectory;
            // The current directory is process-wide. It is restored in finally before the folder
            // is deleted, so later tests do not run from a deleted folder.
            Environment.CurrentDirectory = workingFolder;
            try
            {
                // DevFlags reads the file once, the first time it is used.
                Assert.True(DevFlags.IsDevMachine);
                // The first line comes back word for word as the connection string.
                Assert.Equal("Data Source=127.0.0.1;Initial Catalog=LifeMgr", DevFlags.DbConnectionString);
                Assert.True(DevFlags.ShowTestDBData);
                Assert.False(DevFlags.BackupAtClose);
                // Not named in the file, yet true: that is the flag's default.
                Assert.True(DevFlags.SendErrorsToWebsite);
                Assert.False(DevFlags.VerifyObfuscation);
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ServicesListWithoutWmiEndsWithTheReason()
        {
            // The argument filters service names. Without WMI the method returns a text that
            // starts with the exception prefix instead of throwing.
            string services = OsUtils.GetServicesListFull(new List<string> { "SQL" });
            Assert.StartsWith(". Exception getting services list = ", services);
        }
    }

    public class LogFileTests
    {
        [Fact]
        public void ClosedDefaultLogIsRenamedWithItsDateAndTime()
        {
            // Full path of the default error log in the log folder.
            string errorLog = LogUtil.GetDefaultLogNameWithPath(LogType.Error);
            File.WriteAllText(errorLog, "an error");

            // Renames the closed default log. The content moves unchanged to a name that starts
            // with Error_ and carries the date and time.
            LogUtil.RenameDefaultLogWithDateTime(LogType.Error, string.Empty);

            Assert.False(File.Exists(errorLog));
            // Takes the Error_*.log file created last, so a renamed log left by an earlier run is
            // not the one checked.
            string renamed = Directory.GetFiles(LifeMgrPaths.LogPath, "Error_*.log").OrderBy(File.GetCreationTime).Last();
            Assert.Equal("an error", File.ReadAllText(renamed));
            // Removes the renamed log so the log folder does not grow with each run.
            File.Delete(renamed);
        }

        [Fact]
        public void PruningDeletesTheOldestLogFirst()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string older = Path.Combine(dir, "older.log"), newer = Path.Combine(dir, "newer.log");
            // The file named older is created after newer and only its last-write time is moved
            // back a day. The assert therefore holds only if age is judged by last-write time, not
            // by creation order.
            File.WriteAllText(newer, "");
            File.WriteAllText(older, "");
            File.SetLastWriteTime(older, DateTime.Now.AddDays(-1));

            // GetFiles returns full paths, which is why the assert below compares against the full
            // path of newer.
            List<string> files = FileUtils.GetFiles(dir, "*");
            FileUtils.DeleteOldestFileInList(files);

            // Exactly one file is deleted and only newer remains.
            Assert.Equal(new[] { newer }, FileUtils.GetFiles(dir, "*"));
            Directory.Delete(dir, true);
        }
    }

    public class StringLogicalComparerTests
    {
        [Fact]
        public void NumbersSortByValueAndLettersIgnoreCase()
        {
            // Digit runs compare by value and letters ignore case. For example, "Aisle 2" sorts
            // before "aisle 10" although "1" < "2" as text. "AISLE 1a" and "Aisle 1b" tie on the
            // word and on 1, then a < b decides.
            List<string> names = new List<string> { "aisle 10", "Aisle 2", "Aisle 1b", "AISLE 1a" };
            // The static Compare method is passed as the Comparison<string> delegate.
            names.Sort(StringLogicalComparer.Compare);
            Assert.Equal(new[] { "AISLE 1a", "Aisle 1b", "Aisle 2", "aisle 10" }, names);
        }
    }
}
