namespace LifeMgrUtils
{
    /// <summary>
    /// Receives a log line from the library code; isError marks it for the caller's error log.
    /// </summary>
    public delegate void LogMsgDelegate(string msg, bool isError);
}
