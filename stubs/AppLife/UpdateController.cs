// Stands in for the updater controller that FmAppUpdate drives: it checks an update location for a newer version
// and downloads its package, each on a worker thread, raising its events through the synchronization context of
// the thread that started the operation (the UI thread when a form starts it). The update location is a folder
// (see UpdateInfo for what an update in it is); a download copies the package into the Update folder beside the
// program, where the ApplyUpdate stand-in finds it.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace Kjs.AppLife.Update.Controller
{
    public class UpdateController
    {
        private const int BufferSize = 64 * 1024;

        private volatile bool mIsBusy;
        private volatile bool mCancelRequested;

        /// <summary>
        /// The folder that holds the update (Update.xml and its package).
        /// </summary>
        public string UpdateLocation { get; set; }

        /// <summary>
        /// The running version: only a newer one in the update location is an update.
        /// </summary>
        public Version Version { get; set; }

        /// <summary>
        /// True from the start of a check or download until its completed event is raised.
        /// </summary>
        public bool IsBusy
        {
            get { return mIsBusy; }
        }

        /// <summary>
        /// The update that the last check found, or null when it found none.
        /// </summary>
        public UpdateInfo CurrentUpdate { get; private set; }

        /// <summary>
        /// The folder a download puts the package in: Update, beside the program.
        /// </summary>
        private static string DownloadFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update"); }
        }

        public event UpdateFoundEventHandler UpdateFound;
        public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
        public event DownloadUpdateProgressChangedEventHandler DownloadUpdateProgressChanged;
        public event AsyncCompletedEventHandler DownloadUpdateCompleted;

        /// <summary>
        /// Reads the update location; raises UpdateFound when it holds a newer version, then CheckForUpdateCompleted
        /// (Result true when an update was found; Error when the location could not be read).
        /// </summary>
        public void CheckForUpdateAsync()
        {
            AsyncOperation operation = StartOperation();

            ThreadPool.QueueUserWorkItem(delegate
            {
                bool found = false;
                Exception error = null;
                try
                {
                    UpdateInfo update = UpdateInfo.Read(UpdateLocation);
                    found = update != null && update.Version.CompareTo(Version) > 0;
                    CurrentUpdate = found ? update : null;
                    if (found && !mCancelRequested)
                        operation.Post(delegate { UpdateFound?.Invoke(this, new UpdateFoundEventArgs()); }, null);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                CheckForUpdateCompletedEventArgs args = new CheckForUpdateCompletedEventArgs(found, error, mCancelRequested, null);
                operation.PostOperationCompleted(delegate
                {
                    mIsBusy = false;
                    CheckForUpdateCompleted?.Invoke(this, args);
                }, null);
            });
        }

        /// <summary>
        /// Copies the package of CurrentUpdate into DownloadFolder, raising DownloadUpdateProgressChanged as the
        /// percentage grows, then DownloadUpdateCompleted. A cancelled or failed download leaves no package behind.
        /// </summary>
        public void DownloadUpdateAsync()
        {
            UpdateInfo update = CurrentUpdate;
            if (update == null)
                throw new InvalidOperationException("No update has been found to download.");

            AsyncOperation operation = StartOperation();

            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                string target = Path.Combine(DownloadFolder, Path.GetFileName(update.PackagePath));
                try
                {
                    Directory.CreateDirectory(DownloadFolder);
                    using (FileStream source = File.OpenRead(update.PackagePath))
                    using (FileStream destination = File.Create(target))
                    {
                        byte[] buffer = new byte[BufferSize];
                        long copied = 0;
                        int lastPercent = -1;
                        int read;
                        while (!mCancelRequested && (read = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            destination.Write(buffer, 0, read);
                            copied += read;

                            int percent = (int)(copied * 100 / source.Length);
                            if (percent != lastPercent)
                            {
                                lastPercent = percent;
                                DownloadUpdateProgressChangedEventArgs progress = new DownloadUpdateProgressChangedEventArgs(percent, null);
                                operation.Post(delegate { DownloadUpdateProgressChanged?.Invoke(this, progress); }, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                bool cancelled = mCancelRequested;
                if (cancelled || error != null)
                {
                    try { File.Delete(target); }
                    catch (Exception) { }   // the completed event already carries the failure
                }

                AsyncCompletedEventArgs args = new AsyncCompletedEventArgs(error, cancelled, null);
                operation.PostOperationCompleted(delegate
                {
                    mIsBusy = false;
                    DownloadUpdateCompleted?.Invoke(this, args);
                }, null);
            });
        }

        /// <summary>
        /// Asks the running check or download to stop; its completed event then reports Cancelled.
        /// </summary>
        public void CancelAsync()
        {
            if (mIsBusy)
                mCancelRequested = true;
        }

        private AsyncOperation StartOperation()
        {
            if (mIsBusy)
                throw new InvalidOperationException("The update controller is busy.");

            mIsBusy = true;
            mCancelRequested = false;
            return AsyncOperationManager.CreateOperation(null);
        }
    }
}
