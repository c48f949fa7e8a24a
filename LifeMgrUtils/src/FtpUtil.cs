using System;
using System.IO;
using System.Linq;
using System.Net;

namespace LifeMgrUtils
{
    /// <summary>
    /// Sends the logs to the support server's FTP address (AppSettings.FtpServerUri). Every file in
    /// LifeMgrPaths.LogPath except the default logs being written (LogUtil.GetDefaultLogNameWithPath)
    /// is waiting to be sent: renamed logs, setup logs, feedback and app updated logs.
    /// </summary>
    public static class FtpUtil
    {
        /// <summary>
        /// Uploads each waiting file and deletes it once it is sent. Stops at the first failure, which
        /// is reported through logMsg (traced when logMsg is null); the files not sent wait for the
        /// next call. Returns false when no server is set or a file could not be sent.
        /// </summary>
        public static bool FtpAllLogFiles(LogMsgDelegate logMsg)
        {
            string serverUri = AppSettings.FtpServerUri;
            if (serverUri.Length == 0)
            {
                return false;
            }
            string[] defaultLogs = Enum.GetValues(typeof(LogType)).Cast<LogType>().Select(LogUtil.GetDefaultLogNameWithPath).ToArray();
            foreach (string filePath in Directory.GetFiles(LifeMgrPaths.LogPath))
            {
                if (defaultLogs.Contains(filePath, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }
                try
                {
                    Upload(filePath, new Uri(new Uri(serverUri), Path.GetFileName(filePath)));
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    // Not an error of the program: a failed upload is retried with the next logs.
                    string msg = Logger.FormatExceptionMsg("FtpAllLogFiles " + filePath, ex);
                    if (logMsg != null)
                    {
                        logMsg(msg, false);
                    }
                    else
                    {
                        Logger.TraceWriteLine(msg);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Flags a default log for sending. When shouldMove is false the log keeps growing, so a copy
        /// named with the date and time is sent (MasterData.log gives MasterData_2026-12-13_22-05-01-123.log);
        /// when shouldMove is true the caller renames the log itself, which flags it.
        /// </summary>
        public static void FlagFileForFtp(FileInfo file, bool shouldMove)
        {
            if (!shouldMove)
            {
                file.CopyTo(LifeMgrPaths.LogPath + Path.GetFileNameWithoutExtension(file.Name) + "_"
                    + FileUtils.GetDateTimeForFilename(DateTime.Now) + file.Extension, true);
            }
        }

        private static void Upload(string filePath, Uri uri)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UsePassive = true;
            request.UseBinary = true;
            request.KeepAlive = false;
            byte[] bytes = File.ReadAllBytes(filePath);
            request.ContentLength = bytes.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            using (request.GetResponse())
            {
            }
        }
    }
}
