using System;
using System.IO;

namespace LifeMgrUtils
{
    /// <summary>
    /// The kinds of log the suite writes in LifeMgrPaths.LogPath.
    /// </summary>
    public enum LogType
    {
        Error,
        MasterData,
        AppUpdated,
        UserFeedback
    }

    /// <summary>
    /// Names of the log files. A default log (e.g. Error.log) is the one being written; it is
    /// renamed with the date and time when it is closed, and the renamed files are the ones sent.
    /// </summary>
    public static class LogUtil
    {
        private const string LogExtension = ".log";

        /// <summary>
        /// Example: LogType.Error gives LogPath + "Error.log".
        /// </summary>
        public static string GetDefaultLogNameWithPath(LogType logType)
        {
            return LifeMgrPaths.LogPath + logType + LogExtension;
        }

        /// <summary>
        /// Example: (LogType.UserFeedback, "_Like_NoComments_", false, "") gives
        /// LogPath + "UserFeedback_Like_NoComments_2026-12-13_22-05-01-123.log".
        /// withoutPath leaves out LogPath; an empty extension means ".log".
        /// </summary>
        public static string GetLogNameWithDateTime(LogType logType, string fileNamePart, bool withoutPath, string extension)
        {
            string name = logType + fileNamePart + FileUtils.GetDateTimeForFilename(DateTime.Now)
                + (extension.Length > 0 ? extension : LogExtension);
            return withoutPath ? name : LifeMgrPaths.LogPath + name;
        }

        /// <summary>
        /// Renames the default log of that type to a name with the date and time, so a new default
        /// log is started by the next write.
        /// </summary>
        public static void RenameDefaultLogWithDateTime(LogType logType, string fileNamePart)
        {
            string defaultLog = GetDefaultLogNameWithPath(logType);
            if (File.Exists(defaultLog))
            {
                File.Move(defaultLog, GetLogNameWithDateTime(logType, "_" + fileNamePart, false, string.Empty));
            }
        }
    }
}
