using System;
using System.Diagnostics;

namespace LifeMgrUtils
{
    /// <summary>
    /// Trace output shared by the suite's programs and libraries.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Writes the message to the trace listeners, prefixed with the time.
        /// </summary>
        public static void TraceWriteLine(string msg)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg);
        }

        /// <summary>
        /// Example: ("Open", ex) gives "Open threw exception: message" followed by the exception's
        /// type, source and stack trace, then the same for each inner exception.
        /// </summary>
        public static string FormatExceptionMsg(string methodName, Exception ex)
        {
            string msg = methodName + " threw exception: ";
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                msg += e.Message + Environment.NewLine + e.GetType().FullName + ", " + e.Source + Environment.NewLine + e.StackTrace + Environment.NewLine;
            }
            return msg;
        }

        /// <summary>
        /// For failures inside the logging code itself, which must not throw again.
        /// </summary>
        public static void LogInternalException(string msg, Exception ex)
        {
            TraceWriteLine(FormatExceptionMsg(msg, ex));
        }
    }
}
