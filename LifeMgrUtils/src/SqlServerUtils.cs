/*
 * Manages the local SQL Server Express service and checks database connectivity, reporting
 * progress through a caller-supplied LogMsgDelegate that takes a message and an error flag.
 * StartSqlExpressIfNotRunning reads the service status and, when it is not Running, calls
 * ResetSqlServer. ResetSqlServer stops an active service and then starts it through
 * StartSqlExpress, with each wait limited to three minutes. TestDbConnection opens a connection,
 * runs one update statement and maps SqlException error numbers or message text to a
 * DBConnectionStatus. LogDBConnectionStatus then logs the outcome with a password-free summary of
 * the connection string.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LifeMgrUtils
{
    public static class SqlServerUtils
    {
        /// <summary>
        /// Windows service name of the SQLEXPRESS instance, used to build every ServiceController
        /// in this class.
        /// </summary>
        private const string sqlExpressName = "MSSQL$SQLEXPRESS";
        // in testing, this 3 minutes takes a while, but this code works ok
        private const int waitForServiceTimeout_Minutes = 3;

        public static bool SqlExpressInstalled
        {
            get
            {
                // This is a substring match over service names, so any service whose name contains
                // SQLEXPRESS counts as installed.
                return OsUtils.ServicesListContains("SQLEXPRESS");
            }
        }

        public static void SetSqlServerAuthenticationMode(bool mixedAuthentication, LogMsgDelegate logMsgDelegate)
        {
            try
            {
                // In the SQL Server LoginMode registry value, 2 selects mixed SQL and Windows
                // authentication and 1 Windows-only.
                int loginMode = mixedAuthentication ? 2 : 1;
                RegistryKey rkSQLServer = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.1\MSSQLServer", true);
                // The MSSQL.1 instance key is tried first, then MSSQL.2. If neither exists,
                // nothing is written and nothing is logged.
                if (rkSQLServer == null)
                    rkSQLServer = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\MSSQL.2\MSSQLServer", true);
                if (rkSQLServer != null)
                    rkSQLServer.SetValue("LoginMode", loginMode);
            }
            catch (Exception exc)
            {
                if(logMsgDelegate != null)
                    logMsgDelegate(Logger.FormatExceptionMsg("SetSqlServerAuthenticationMode", exc), true);
            }
        }

        public static ServiceControllerStatus SqlExpressStatus(LogMsgDelegate logMsg)
        {
            ServiceController sqlExpressService = new ServiceController(sqlExpressName);
            // Reading Status throws when no service by that name exists.
            // StartSqlExpressIfNotRunning relies on its own catch for that case.
            return sqlExpressService.Status;
        }

        /// <summary>
        /// Stops the service from any running, pending or paused state, then always calls
        /// StartSqlExpress. A stopped service is therefore just started; a service that is not
        /// found (logged) is left alone.
        /// </summary>
        public static void ResetSqlServer(LogMsgDelegate logMsg)
        {
            ServiceController sqlServiceController = GetSqlExpressServiceController(logMsg);
            if (sqlServiceController == null)
            {
                return;
            }
            logMsg("Service status : " + sqlServiceController.Status, false);
            if ((sqlServiceController.Status.Equals(ServiceControllerStatus.Running)) |
                    (sqlServiceController.Status.Equals(ServiceControllerStatus.StartPending)) |
                    (sqlServiceController.Status.Equals(ServiceControllerStatus.Paused)) |
                    (sqlServiceController.Status.Equals(ServiceControllerStatus.PausePending)) |
                    (sqlServiceController.Status.Equals(ServiceControllerStatus.ContinuePending)))
            {
                try
                {
                    logMsg("Stopping the service...", false);
                    sqlServiceController.Stop();
                    // If the service is not Stopped after three minutes, WaitForStatus throws.
                    // That exception is caught and logged, and the start below is still attempted.
                    sqlServiceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, waitForServiceTimeout_Minutes, 0));
                    logMsg("The service is now " + sqlServiceController.Status.ToString(), false);
                }
                catch (Exception exc)
                {
                    logMsg("Error in stopping the service: " + exc.Message, true);
                }
            }
            StartSqlExpress(logMsg);
        }

        private static ServiceController GetSqlExpressServiceController(LogMsgDelegate logMsg)
        {
            try
            {
                ServiceController sqlExpressService = new ServiceController(sqlExpressName);
                // The constructor alone does not check that the service exists, so Status is read
                // to force the lookup. The value itself is discarded.
                string status = sqlExpressService.Status.ToString();
                return sqlExpressService;
            }
            catch (Exception exc)
            {
                logMsg("Service not found. It is probably not installed. [exception=" + exc.Message + "]", true);
                return null;
            }
        }

        private static void StartSqlExpress(LogMsgDelegate logMsg)
        {
            ServiceController sqlExpressService = GetSqlExpressServiceController(logMsg);
            // StopPending is included so that a service still shutting down, for example after a
            // timed-out stop in ResetSqlServer, is started as well.
            if ((sqlExpressService.Status.Equals(ServiceControllerStatus.Stopped)) |
                (sqlExpressService.Status.Equals(ServiceControllerStatus.StopPending)))
            {
                try
                {
                    logMsg("Starting the service...", false);
                    sqlExpressService.Start();
                    // A start that does not reach Running within three minutes throws here and is
                    // logged as an error.
                    sqlExpressService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, waitForServiceTimeout_Minutes, 0));
                    logMsg("The service is now " + sqlExpressService.Status.ToString(), false);
                }
                catch (Exception exc)
                {
                    logMsg("Error in starting the service: " + exc.Message, true);
                }
            }
        }

        public static void StartSqlExpressIfNotRunning(LogMsgDelegate logMsgDelegate)
        {
            try
            {
                if (SqlServerUtils.SqlExpressStatus(logMsgDelegate) != ServiceControllerStatus.Running)
                {
                    SqlServerUtils.ResetSqlServer(logMsgDelegate);
                }
            }
            catch (Exception)
            {
                // Failures here go only to the trace output and never to the delegate.
                Logger.TraceWriteLine("Global.InitDatabaseConnection(): Exception when resetting SqlServer. It may not be installed. Or it may require admin privelages to restart.");
            }
        }

        public static DBConnectionStatus TestDbConnection(SqlConnectionStringBuilder connBldr, LogMsgDelegate logMsgDelegate)
        {
            logMsgDelegate("TestDbConnection start.", false);
            DBConnectionStatus dbConnStatus = DBConnectionStatus.Success;
            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection();
                sqlConn.ConnectionString = connBldr.ConnectionString;
                // Check the SqlServer Connection
                sqlConn.Open();
                using (SqlCommand sqlCommand = new SqlCommand())
                {
                    sqlCommand.Connection = sqlConn;
                    // The probe runs a real update that sets OnlineSeller to 0 on the row with
                    // SellerID 0. Success therefore also needs the named database, that table and
                    // write permission on it.
                    sqlCommand.CommandText = "use LifeMgr UPDATE Seller set OnlineSeller = 0 WHERE SellerID = 0";
                    
                    sqlCommand.ExecuteNonQuery();
                }
                sqlConn.Close();
                // Returning inside try still runs the finally block, so the status and the finish
                // message are logged on success too.
                return dbConnStatus;
            }
            catch (InvalidOperationException ioEX)
            {
                // SqlConnection.Open raises this when, for example, no server or data source is
                // given in the connection string.
                dbConnStatus = DBConnectionStatus.InvalidOperation;
                logMsgDelegate(Logger.FormatExceptionMsg("TestDbConnection", ioEX), true);
                return dbConnStatus;
            }
            catch (SqlException sqlEx)
            {
                // I don't want to log these messages: 
                // SqlErrorNumber for bad userId: 18456 - Login Failed
                // SqlErrorNumber for bad password: 18456 - Login Failed
                // SqlErrorNumber for bad server name: 4060 - Cannot Open database requested in login...
                // SqlErrorNumber for bad catalog name: 4060 - Cannot Open database requested in login...
                if (SqlErrorsContains(sqlEx.Errors, 4056)
                    || SqlErrorsContains(sqlEx.Errors, 18456)
                    || sqlEx.Message.ToLower().Contains("login failed"))
                {
                    dbConnStatus = DBConnectionStatus.LoginFailed;
                }
                else if (SqlErrorsContains(sqlEx.Errors, 10061)
                    || sqlEx.Message.ToLower().Contains("the server was not found"))
                {
                    dbConnStatus = DBConnectionStatus.ServerUnavailable;
                }
                else if (SqlErrorsContains(sqlEx.Errors, 18452)
                    || sqlEx.Message.ToLower().Contains("not associated with a trusted sql server connection"))
                {
                    dbConnStatus = DBConnectionStatus.UntrustedSqlServerConnection;
                }
                else
                {
                    dbConnStatus = DBConnectionStatus.SqlException;
                    logMsgDelegate(Logger.FormatExceptionMsg("TestDbConnection", sqlEx), true);
                }
                return dbConnStatus;
            }
            catch (Exception exc)
            {
                dbConnStatus = DBConnectionStatus.Exception;
                logMsgDelegate(Logger.FormatExceptionMsg("TestDbConnection", exc), true);
                return dbConnStatus;
            }
            finally
            {
                // This runs after each return above, so the status logged is the one returned. If
                // the SqlConnection constructor threw, sqlConn is null and LogDBConnectionStatus's
                // own catch swallows the resulting failure.
                LogDBConnectionStatus(logMsgDelegate, dbConnStatus, sqlConn, connBldr);
                if (sqlConn != null)
                    sqlConn.Close();
                logMsgDelegate("TestDbConnection finish.", false);
            }
        }

        private static void LogDBConnectionStatus(LogMsgDelegate logMsgDelegate, DBConnectionStatus dbConnStatus, SqlConnection sqlConn, SqlConnectionStringBuilder connBldr)
        {
            try
            {
                string logMsg = "dbConnStatus = " + dbConnStatus + Environment.NewLine;
                // Only a summary of the connection string is logged, so the password text itself
                // never reaches the log.
                logMsg += "sqlConn.ConnectionString = " + GetConnectionStringWithoutPassword(sqlConn.ConnectionString) + Environment.NewLine;
                logMsg += "connBldr.State = " + sqlConn.State;
                logMsgDelegate(logMsg, false);
            }
            catch (Exception)
            {
            }
        }

        public static string GetConnectionStringWithoutPassword(string connString)
        {
            try
            {
                // A string the builder cannot parse throws here, and the method returns
                // string.Empty.
                SqlConnectionStringBuilder scsb = new SqlConnectionStringBuilder(connString);
                // For example, server ".\SQLEXPRESS", catalog "Db", user "u" and an 8-character
                // password give ". DataSource = .\SQLEXPRESS; InitialCatalog = Db; UserID = u;
                // Password.Length = 8;IntegratedSecurity = False".
                string ret = ". DataSource = " + scsb.DataSource;
                ret += "; InitialCatalog = " + scsb.InitialCatalog;
                ret += "; UserID = " + scsb.UserID;
                ret += "; Password.Length = " + scsb.Password.Length;
                ret += ";IntegratedSecurity = " + scsb.IntegratedSecurity; 
                return ret;
            }
            catch(Exception)
            {
            }
            return string.Empty;
        }
        
        public static string GetSqlErrorMsgs(Exception ex)
        {
            string ret = string.Empty;
            try
            {
                // Only an inner SqlException is unpacked. A top-level SqlException, or any other
                // inner exception, yields an empty string.
                if (ex.InnerException is SqlException)
                {
                    SqlException sqlExc = ex.InnerException as SqlException;
                    return GetSqlErrorMsgs(sqlExc.Errors);
                }
            }
            catch (Exception)
            {
                Trace.Write(Logger.FormatExceptionMsg("GetSqlErrorMsgs", ex));
            }
            return ret;
        }

        public static string GetSqlErrorMsgs(SqlErrorCollection errors)
        {
            string errorMsgs = string.Empty;
            try
            {
                foreach (SqlError sqlError in errors)
                {
                    // Messages are joined with ". ", so two errors "A" and "B" give "A. B. ".
                    errorMsgs += sqlError.Message + ". ";
                }
                return errorMsgs;
            }
            catch (Exception exc)
            {
                Logger.TraceWriteLine(Logger.FormatExceptionMsg("GetSqlErrorMsgs", exc));
                return errorMsgs;
            }
        }

        public static bool SqlErrorsContains(SqlErrorCollection errors, int lookForError)
        {
            foreach (SqlError sqlError in errors)
            {
                // Errors are matched on their SQL Server error number. An empty collection returns
                // false.
                if (sqlError.Number == lookForError)
                    return true;
            }
            return false;
        }
    }
}
