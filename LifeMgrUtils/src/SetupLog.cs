using System;
using System.IO;

namespace LifeMgrUtils
{
    /// <summary>
    /// The setup programs' log: LogPath + "Setup_" + date and time + ".log", opened at the first
    /// line and sent with the other logs once it is closed.
    /// </summary>
    public static class SetupLog
    {
        private static StreamWriter mSetupLogWriter;

        public static void Log(string msg)
        {
            Logger.TraceWriteLine(msg);
            if (mSetupLogWriter == null)
            {
                mSetupLogWriter = new StreamWriter(LifeMgrPaths.LogPath + "Setup_" + FileUtils.GetDateTimeForFilename(DateTime.Now) + ".log", true);
            }
            mSetupLogWriter.WriteLine(DateTime.Now + " " + msg);
            mSetupLogWriter.Flush();
        }

        public static void LogError(string msg)
        {
            Log("Error: " + msg);
        }

        /// <summary>
        /// Closes the log with a line naming the stage that wrote it (SetupStart or SetupFinish).
        /// A later line opens a new log.
        /// </summary>
        public static void CloseSetupLogWriter(bool isSetupStart)
        {
            if (mSetupLogWriter != null)
            {
                Log((isSetupStart ? "SetupStart" : "SetupFinish") + " log closed.");
                mSetupLogWriter.Close();
                mSetupLogWriter = null;
            }
        }
    }
}
