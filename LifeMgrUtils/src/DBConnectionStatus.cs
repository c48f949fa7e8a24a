namespace LifeMgrUtils
{
    /// <summary>
    /// The outcome of a database connection test. Success and Connected name the same outcome.
    /// </summary>
    public enum DBConnectionStatus
    {
        Success,
        Connected = Success,
        ConnectedAdmin,
        InvalidOperation,
        LoginFailed,
        ServerUnavailable,
        UntrustedSqlServerConnection,
        Exception,
        SqlException,
        AccessDentedByOS,
        LocalDbValidDoesNotExist
    }
}
