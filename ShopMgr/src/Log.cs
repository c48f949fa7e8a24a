using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using LifeMgrUtils;
using LifeMgrDBUtils;

namespace ShopMgr {
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public static class Log {
		public static int PerformanceTimer = 0;

		public static bool BenchmarkDBperformanceFlag = true;

		// During execution logs are created on local disk.  If some execption errors occur then
		// after 5 minutes of no errors the log files are send to the errors web site.
		private static bool mExceptionsOccured = false;
		// Some constants used in this class.
		private const string mTextDashes = "-------------------";
		private const int TRACE_BUFFER_SIZE = 40;
		private const int ACCUMULATE_ERRORS_TIMER_INTERVAL = 6;          // wait 6 minutes after the last error before sending
		private const int EXCEPTION_LOG_WAIT_CREATE_FILE = 5;       // wait 5 minutes before sending messages to a new created file
		private const int MAXIMUM_LOG_FILES = 20;
		// Used for recording the history of traces.
		// When an exception occurrs the history buffer is written to the log file
		private static readonly List<string[]> mHistoryBuffer = new List<string[]>(TRACE_BUFFER_SIZE);
		// Timer used to accumulate errors before sending them out to the website
		public static DateTime LastErrorOccured;
		private static readonly System.Windows.Forms.Timer mDelaySendLogsTimer = new System.Windows.Forms.Timer();
		// Used to store Exception messages in a different log file than the normal traces.
		private static StreamWriter mErrorWriter;

		// Log a message only if this flag is on
		public static void BenchmarkDBperformance(string pLogMessage) {
			if (BenchmarkDBperformanceFlag) {
				// Reports the milliseconds since the previous call. Example: PerformanceTimer 1000
				// and TickCount 1250 give "250msec".
				Logger.TraceWriteLine(pLogMessage + " " + (Environment.TickCount - PerformanceTimer) + "msec");
				PerformanceTimer = Environment.TickCount;
			}
		}

		// The ACCUMULATE_ERRORS_TIMER_INTERVAL is litte misleading.  It is not the interval between checking logs
		// for upload.  Rather it is the interval after the last upload that the timer checks to see if enough
		// time has passed that it's OK to upload again.
		static Log() {
			// 6 minutes is 360000 ms.
			mDelaySendLogsTimer.Interval = (int)TimeSpan.FromMinutes(ACCUMULATE_ERRORS_TIMER_INTERVAL).TotalMilliseconds;
			mDelaySendLogsTimer.Tick += new EventHandler(mDelaySendLogsTimer_Tick);
		}
		// The Timer created in the constructor belongs to the Main Thread.  When the app exits the timers need
		// to be stopped otherwise the app will hang while closing.
		public static void StopTimers() {
			mDelaySendLogsTimer.Stop();
		}

		// Stop the timer that accumulates errors before uploading the logs.
		public static void StopAccumulateLogTimer() {
			if (mDelaySendLogsTimer != null) {
				mDelaySendLogsTimer.Stop();
			}
		}

		// Append the log message to the master data log file.
		public static void LogMasterDataChange(string pLogMsg) {
			try {
				string masterDataLogName = LogUtil.GetDefaultLogNameWithPath(LogType.MasterData);
				// Opened and closed for each message, so the file is not held between writes.
				using (StreamWriter sw = new StreamWriter(masterDataLogName, true)) {
					sw.WriteLine(pLogMsg);
				}
			}
			catch (Exception ex) {
				Logger.LogInternalException("LogMasterDataChange method threw exception: ", ex);
			}
		}

		/// <summary>
		/// Getter for errorWriter.
		/// </summary>
		private static StreamWriter ErrorWriter {
			get {
				if (mErrorWriter == null) {
					// Opened lazily in append mode and kept open until CloseLogsAndSendToWebsite.
					mErrorWriter = new StreamWriter(LogUtil.GetDefaultLogNameWithPath(LogType.Error), true);
				}

				return mErrorWriter;
			}
		}

		// All exceptions are logged as errors
		[Obfuscation(Exclude = true, ApplyToMembers = false)]
		public static void LogException(Exception ex) {
			LogError(Logger.FormatExceptionMsg("", ex));
		}
		// Most exceptions that occur are in the form of a method threw exception.  This overload sets that up.
		public static void LogException(string methodName, Exception ex, bool showToUser) {
			LogErrorMsg(Logger.FormatExceptionMsg(methodName, ex), showToUser);
		}
		// Write to the log and show a message box.
		public static void LogError(string errorMsg) {
			// Always asks for a message box, still subject to the Debug_MessageBox setting.
			LogErrorMsg("Error:" + errorMsg, true);
		}
		// Write to error log file.  Parameter indicates whether to show a message box.
		// Set the last error occurred to now.
		public static void LogErrorMsg(string errorMsg, bool showToUser = false) {
			try {
				// A limited number of traces are cached in case they are of some help for debugging exceptions.
				foreach (string[] traceAndTimes in mHistoryBuffer) {
					string trace = traceAndTimes[0] + ": " + traceAndTimes[1];
					ErrorWriter.WriteLine(trace);
				}
				// Cleared so the same cached traces are not written again at the next error.
				mHistoryBuffer.Clear();
				WriteToErrorLog(mTextDashes, false);
				WriteToErrorLog(errorMsg, showToUser);
				string dateTime = DateTime.Now.ToString();
				WriteToErrorLog(dateTime, false);
				WriteToErrorLog(mTextDashes, false);
				// This timestamp restarts the 5-minute quiet period checked in the timer tick.
				LastErrorOccured = DateTime.Now;
				mExceptionsOccured = true;
				mDelaySendLogsTimer.Start();
			}
			catch (Exception ex) {
				Logger.LogInternalException("LogError method threw exception: ", ex);
			}
		}
		// Write to the error log a warning
		public static void LogWarning(string logMsg) {
			TraceToErrorLog("Warning :" + logMsg);
		}
		// Used when the user does not want the message box to appear.
		// Write to the error log file a message.
		public static void TraceToErrorLog(string traceMsg) {
			try {
				WriteToErrorLog(mTextDashes, false);
				WriteToErrorLog(traceMsg, false);
				string dateTime = DateTime.Now.ToString();
				WriteToErrorLog(dateTime, false);
				WriteToErrorLog(mTextDashes, false);
			}
			catch (Exception ex) {
				Logger.LogInternalException("LogError method threw exception: ", ex);
			}
		}
		// Write to the log file.  Show a message box if this typ of message allow it.
		private static void WriteToErrorLog(string text, bool shouldShowInMsgBox) {
			// This write is outside the try, so a file failure reaches the caller's catch.
			ErrorWriter.WriteLine(text);
			try {
				if (Properties.Settings.Default.Debug_TraceWriteLine) {
					Logger.TraceWriteLine(text);
				}
				// Mostly just for debugging but also shows error messages.
				if (Properties.Settings.Default.Debug_MessageBox) {
					// A message box needs both the Debug_MessageBox setting and this flag.
					if (shouldShowInMsgBox) {
						DevExpress.XtraEditors.XtraMessageBox.Show(text);
					}
				}
			}
			catch (Exception ex) {
				Logger.LogInternalException("WriteToErrorLog method threw exception: ", ex);
			}
		}
		// Once enough time has passed since the last error, stop the timer and close and send the log files.
		private static void mDelaySendLogsTimer_Tick(object sender, EventArgs e) {
			// The timer ticks every 6 minutes but only uploads once 5 minutes have passed since
			// the last error. Example: an error at 10:00 is sent at the 10:06 tick; if another
			// error follows at 10:04, the 10:06 tick is not past 10:09, so sending waits for the
			// 10:12 tick.
			if (DateTime.Now.CompareTo(LastErrorOccured.AddMinutes(EXCEPTION_LOG_WAIT_CREATE_FILE)) > 0) {
				mDelaySendLogsTimer.Stop();
				CloseLogsAndSendToWebsite();
			}
		}
		// Close the files and volume;
		internal static void CloseLogsAndSendToWebsite() {
			try {
				// First the Error log
				if (mErrorWriter != null) {
					// The machine, user and email footer is written once per batch of errors, just
					// before the file is closed.
					if (mExceptionsOccured) {
						mExceptionsOccured = false;
						ErrorWriter.WriteLine(FileUtils.GetMachineName_UserName_EmailAddress());
					}
					mErrorWriter.Close();
					mErrorWriter.Dispose();
					// Nulled so the next error reopens a writer on a fresh default error log.
					mErrorWriter = null;
				}
				// Second is the MasterData log file
				FileInfo fiMasterDataFile = new FileInfo(LogUtil.GetDefaultLogNameWithPath(LogType.MasterData));
				// see if to send the logs to the website
				if (fiMasterDataFile.Exists) {
					TimeSpan movementInWeeks = new TimeSpan(7, 0, 0, 0);
					TimeSpan logFileAge = DateTime.Now.Subtract(fiMasterDataFile.LastWriteTime);
					// The master data log is rotated only when it was last written more than 7
					// days ago.
					bool shouldMoveSystem = logFileAge > movementInWeeks ? true : false;
					FtpUtil.FlagFileForFtp(fiMasterDataFile, shouldMoveSystem);
					if (shouldMoveSystem) {
						// The footer is appended before the rename so it ends up in the rotated
						// file.
						LogMasterDataChange(FileUtils.GetMachineName_UserName_EmailAddress());
						LogUtil.RenameDefaultLogWithDateTime(LogType.MasterData, string.Empty);
					}
				}
				// Last is the Exception Log file
				FileInfo errorFile = new FileInfo(LogUtil.GetDefaultLogNameWithPath(LogType.Error));
				if (errorFile.Exists) {
					// The writer was closed above, so the file is not held open when it is
					// renamed.
					LogUtil.RenameDefaultLogWithDateTime(LogType.Error, string.Empty);
				}
				// The upload runs on its own thread so the UI thread is not blocked by the
				// transfer.
				Thread tSendLogsToWebsite = new Thread(new ThreadStart(SendLogsToWebsiteRun));
				tSendLogsToWebsite.Start();
			}
			catch (Exception ex) {
				Logger.LogInternalException("CloseLogsAndSendToWebsite method threw exception: ", ex);
			}
		}

		// Send the logs by Ftp to the website.  Only called on the thread.  If this does not execute or is
		// delayed then the application does not hang.
		private static void SendLogsToWebsiteRun() {
			try {
				// Development machines only upload when SendErrorsToWebsite is set, and never
				// prune.
				if (!DevFlags.IsDevMachine) {	// send the logs if this machine is anyy but a development machine
					if (AppSettings.AutomaticallyReportErrors || AppSettings.AppUpdated) {

						// Record that this installation was updated.
						if (AppSettings.AppUpdated) {
							// The version number is passed into the log file name.
							string appUpdatedLogName = LogUtil.GetLogNameWithDateTime(LogType.AppUpdated, Global.AppVersionNumber.ToString(), false, string.Empty);
							using (StreamWriter sw = new StreamWriter(appUpdatedLogName, true)) {
								sw.WriteLine("App updated to " + Global.AppVersionNumber + " for " + FileUtils.GetMachineName_UserName_EmailAddress());
							}
						}
						bool filesWereSent = FtpUtil.FtpAllLogFiles(LogWithIsError);
						// If logs were uploaded then the update has been recorded.
						if (filesWereSent) {
							AppSettings.AppUpdated = false;
						}
					}
					else {
						List<string> fileList = FileUtils.GetFiles(LifeMgrPaths.LogPath, "*");
						// The list is re-read after each delete until at most 20 files remain in
						// the log folder.
						while (fileList.Count > MAXIMUM_LOG_FILES) {
							FileUtils.DeleteOldestFileInList(fileList);
							fileList = FileUtils.GetFiles(LifeMgrPaths.LogPath, "*");
						}
					}
				}
				else if (DevFlags.SendErrorsToWebsite) {
					FtpUtil.FtpAllLogFiles(LogWithIsError);
				}
			}
			catch (Exception) { }
		}

		#region inner classes and delegates

		// Delegates are used below so different log methods can be used for by different componenets.
		public delegate void ExceptionLogFileCreatedDelegate();

		// Choose TraceWriteLine Method
		public static void LogChooser(string trace) {
			// Non-errors go to the trace only, never to the error log.
			LogWithIsError(trace, false);
		}

		// Most traces are only written to the trace log.  Use this method when no logging on the root machine
		// is required about these traces.
		public static void TraceWriteLineNotToLog(string trace, bool thisFlagIgnored) {
			// The flag exists only to match the delegate signature.
			Logger.TraceWriteLine(trace);
		}

		#region - IsError methods

		// register these methods to write errors to the error log
		// Some are wrappers so that the method signature required by the LMLogDelegate is correct
		public static void LogWithIsError(string trace, bool isError) {
			if (isError) {
				LogError(trace);
			}
			else {
				Logger.TraceWriteLine(trace);
			}
		}

		#endregion - IsError methods

		// Records traces in the history buffer.  When exceptions occur causing the logs to be written
		// the history buffer is output to the log file.
		public static void HistoryBufferForErrorLog(string trace) {
			// Holds at most 40 entries, dropping the oldest first.
			if (mHistoryBuffer.Count >= TRACE_BUFFER_SIZE) {
				mHistoryBuffer.RemoveAt(0);
			}
			// Entry layout is [0] time, [1] trace, as read back in LogErrorMsg.
			mHistoryBuffer.Add(new string[] { DateTime.Now.ToString(), trace });
		}
		#endregion
	}
}
