// Stands in for the updater controller's event arguments and handler types that FmAppUpdate handles.
using System;
using System.ComponentModel;

namespace Kjs.AppLife.Update.Controller
{
    public delegate void UpdateFoundEventHandler(object sender, UpdateFoundEventArgs e);

    public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

    public delegate void DownloadUpdateProgressChangedEventHandler(object sender, DownloadUpdateProgressChangedEventArgs e);

    /// <summary>
    /// Raised when a check finds a newer version; the controller's CurrentUpdate describes it.
    /// </summary>
    public class UpdateFoundEventArgs : EventArgs
    {
    }

    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly bool mResult;

        public CheckForUpdateCompletedEventArgs(bool result, Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
            mResult = result;
        }

        /// <summary>
        /// True when a newer version was found. Throws when the check failed or was cancelled.
        /// </summary>
        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return mResult;
            }
        }
    }

    public class DownloadUpdateProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DownloadUpdateProgressChangedEventArgs(int progressPercentage, object userState)
            : base(progressPercentage, userState)
        {
        }
    }
}
