using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LifeMgrUtils;
using Xunit;

namespace FtpUtil.Tests
{
    /// <summary>
    /// Starts the FTP stand-in (stubs/FtpServer, from its build output) on a free port, storing in a
    /// temporary folder, and stops it after the tests.
    /// </summary>
    public sealed class FtpServerFixture : IDisposable
    {
        public readonly int Port = FreePort();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "FtpUtilTests_" + Guid.NewGuid().ToString("N"));
        private readonly Process mServer;

        public FtpServerFixture()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            // Goes four folders up from the test output folder and reuses that folder's own name
            // under stubs/FtpServer/bin, so the server has to be built into a folder with the same
            // name as the test build.
            string serverDll = Path.GetFullPath(Path.Combine(baseDir, "../../../../stubs/FtpServer/bin", Path.GetFileName(baseDir), "FtpServer.dll"));
            mServer = Process.Start(new ProcessStartInfo("dotnet", "\"" + serverDll + "\" " + Port + " \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The output is read asynchronously and thrown away so that a full stdout pipe cannot
            // block the server.
            mServer.OutputDataReceived += (s, e) => { };
            mServer.BeginOutputReadLine();
            // Polls up to 100 times with 100 ms pauses, about 10 seconds in all, and returns on
            // the first connection that succeeds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("The FTP stand-in did not start: " + serverDll);
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped at once, so nothing
            // is listening there until the server binds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            mServer.Kill();
            mServer.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    public class FtpUtilTests : IClassFixture<FtpServerFixture>, IDisposable
    {
        private readonly FtpServerFixture mServer;
        /// <summary>
        /// Read when each test instance is constructed and put back in Dispose, so a URI set by one
        /// test does not leak into the next.
        /// </summary>
        private readonly string mOldUri = AppSettings.FtpServerUri;

        public FtpUtilTests(FtpServerFixture server)
        {
            mServer = server;
        }

        public void Dispose()
        {
            AppSettings.FtpServerUri = mOldUri;
        }

        /// <summary>
        /// Writes and closes a setup log as SetupFinish does before its finally block uploads it.
        /// The line is unique, as other programs may write setup logs in the same folder.
        /// </summary>
        private static string WriteSetupLog()
        {
            string[] before = Directory.GetFiles(LifeMgrPaths.LogPath);
            string line = "SetupFinish myRunMode = None. Return False " + Guid.NewGuid();
            SetupLog.Log(line);
            SetupLog.CloseSetupLogWriter(false);
            // The new log is found by comparing the folder before and after and then matching the
            // unique line, because other setup logs may appear in the same folder.
            return Directory.GetFiles(LifeMgrPaths.LogPath).Except(before).Single(f => File.ReadAllText(f).Contains(line));
        }

        [Fact]
        public void SetupLogArrivesAtServerAndLeavesLogPath()
        {
            AppSettings.FtpServerUri = "ftp://127.0.0.1:" + mServer.Port + "/";
            string log = WriteSetupLog();
            byte[] bytes = File.ReadAllBytes(log);

            Assert.True(LifeMgrUtils.FtpUtil.FtpAllLogFiles(null));

            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(mServer.Folder, Path.GetFileName(log))));
            // A successful upload removes the log from LogPath, so the file must be gone and only
            // the server copy remains.
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void NoServerListeningReportsFailureAndKeepsLog()
        {
            // A freshly freed port with nothing listening makes the connection fail, which is the
            // failure path being tested.
            AppSettings.FtpServerUri = "ftp://127.0.0.1:" + FtpServerFixture.FreePort() + "/";
            string log = WriteSetupLog();
            string reported = null;

            Assert.False(LifeMgrUtils.FtpUtil.FtpAllLogFiles((msg, isError) => reported = msg));

            Assert.True(File.Exists(log));
            Assert.Contains("FtpAllLogFiles", reported);
            File.Delete(log);
        }

        /// <summary>
        /// As ShopMgr's CloseLogsAndSendToWebsite does with a master data log less than a week old.
        /// </summary>
        [Fact]
        public void FlaggedDefaultLogIsSentAsCopyAndKeepsGrowing()
        {
            AppSettings.FtpServerUri = "ftp://127.0.0.1:" + mServer.Port + "/";
            FileInfo masterData = new FileInfo(LogUtil.GetDefaultLogNameWithPath(LogType.MasterData));
            bool existed = masterData.Exists;
            File.AppendAllText(masterData.FullName, "Item renamed" + Environment.NewLine);
            byte[] bytes = File.ReadAllBytes(masterData.FullName);

            // With false, the file stays flagged as a default log that keeps growing, so the
            // upload sends a copy and leaves the original in place.
            LifeMgrUtils.FtpUtil.FlagFileForFtp(masterData, false);
            Assert.True(LifeMgrUtils.FtpUtil.FtpAllLogFiles(null));

            Assert.True(File.Exists(masterData.FullName));
            Assert.Contains(Directory.GetFiles(mServer.Folder, "MasterData_*.log"), f => File.ReadAllBytes(f).SequenceEqual(bytes));
            // The master data log is deleted only if this test created it, so an existing log is
            // left as it was.
            if (!existed)
            {
                masterData.Delete();
            }
        }
    }
}
