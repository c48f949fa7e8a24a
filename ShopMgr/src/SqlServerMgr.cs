/*
 * Connects to the database at startup and keeps the server active afterwards.
 * InitDatabaseConnection gets a status from GetConnectionStatus and shows it to the user; on
 * success it starts a timer that runs KeepSqlServerAwake every ten minutes, and StopSqlKeepAlive
 * halts that timer. GetConnectionStatus starts SQL Express if needed. On dev machines it only
 * checks settings and may override the connection string; elsewhere it tests the stored string,
 * falls back to a name-and-password string, and writes that string into the settings when it
 * connects.
 */
namespace ShopMgr
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using LifeMgrDBUtils;
    using LifeMgrUtils;

    using SqlConn = System.Data.SqlClient.SqlConnection;
    using SqlConnBldr = System.Data.SqlClient.SqlConnectionStringBuilder;
    using Timer = System.Threading.Timer;

    public static class SqlServerMgr
    {
        #region Instance Members

        /// <summary>
        /// Static so that StopSqlKeepAlive can reach the timer and the timer stays referenced while
        /// it runs.
        /// </summary>
        private static Timer tmrSqlKeepAwake;

        #endregion

        #region Methods

        internal static bool InitDatabaseConnection()
        {
            Logger.TraceWriteLine("InitApp testing SqlConnection.");
            
            try
            {
                var connectionStatus = GetConnectionStatus(Log.LogWithIsError);

                ShowConnectionStatus(connectionStatus);
                // Only these two statuses count as failure; any other, e.g.
                // LocalDbValidDoesNotExist, still starts the timer.
                if (connectionStatus == DBConnectionStatus.SqlException ||
                    connectionStatus == DBConnectionStatus.AccessDentedByOS)
                {
                    Log.LogErrorMsg("Failed to connect to database.");
                    return false;
                }

                // Ten minutes is 600,000 ms, used as both the first delay and the period;
                // callbacks run on thread-pool threads.
                var interval = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;
                tmrSqlKeepAwake = new Timer(KeepSqlServerAwake, null, interval, interval);
                return true;
            }
            catch (Exception ex)
            {
                // GetConnectionStatus logs and rethrows its exceptions, so they end here as false.
                Log.LogException("InitDatabaseConnection", ex, true);
                return false;
            }
        }

        public static DBConnectionStatus GetConnectionStatus(LogMsgDelegate logMsgDelegate)
        {
            try
            {
                SqlServerUtils.StartSqlExpressIfNotRunning(logMsgDelegate);

                // On dev machines this stays Connected, because no connection test runs.
                DBConnectionStatus connectionStatus = DBConnectionStatus.Connected;
                if (DevFlags.IsDevMachine)
                {
                    CheckForInvalidConnectionString();

                    // An empty DbConnectionString leaves the current setting in place.
                    if (DevFlags.IsDevMachine && DevFlags.DbConnectionString.Length > 0)
                    {
                        ShopMgr.Properties.Settings.Default["LifeMgrConnectionString"] = DevFlags.DbConnectionString;
                    }
                }
                else
                {
                    // Try IntegratedSecurity connection.
                    var sqlConnBldr = new SqlConnBldr(ShopMgr.Properties.Settings.Default.LifeMgrConnectionString);
                    connectionStatus = SqlServerUtils.TestDbConnection(sqlConnBldr, logMsgDelegate);

                    // If failed, use full name and pwd
                    if (connectionStatus == DBConnectionStatus.AccessDentedByOS ||
                        connectionStatus == DBConnectionStatus.SqlException)
                    {
                        logMsgDelegate("IntegrateSecurity connection failed. Use name and pwd.", false);
                        sqlConnBldr = DBUtils.GetEncryptedPwdConnectionString(logMsgDelegate);

                        connectionStatus = SqlServerUtils.TestDbConnection(sqlConnBldr, logMsgDelegate);
                        // Only a successful fallback replaces the stored string; otherwise the
                        // failing status is returned.
                        if (connectionStatus == DBConnectionStatus.Connected)
                        {
                            ShopMgr.Properties.Settings.Default["LifeMgrConnectionString"] = sqlConnBldr.ConnectionString;
                        }
                    }

                    // Logged even when the first attempt succeeded and the fallback never ran.
                    logMsgDelegate("Name and pwd connectionStatus = " + connectionStatus, false);
                }
                return connectionStatus;
            }
            catch (Exception ex)
            {
                logMsgDelegate(Logger.FormatExceptionMsg("GetConnectionStatus", ex), true);
                throw;
            }
        }

        private static void ShowConnectionStatus(DBConnectionStatus connectionStatus)
        {
            try
            {
                // These statuses show nothing to the user.
                if (connectionStatus == DBConnectionStatus.Connected ||
                    connectionStatus == DBConnectionStatus.ConnectedAdmin ||
                    connectionStatus == DBConnectionStatus.LocalDbValidDoesNotExist)
                {
                    return;
                }

                string msg = LifeMgrPaths.ProductName + " could not connect to the database. ConnectionStatus = " + connectionStatus + "." + Environment.NewLine;
                if (connectionStatus == DBConnectionStatus.AccessDentedByOS ||
                    connectionStatus == DBConnectionStatus.SqlException)
                {
                    OsUtils.WindowsVersion WindowsVersion = OsUtils.GetWindowsVersion();
                    bool runAsAdministrator = WindowsVersion == OsUtils.WindowsVersion.VistaX64 ||
                                              WindowsVersion == OsUtils.WindowsVersion.VistaX86;

                    // Can't be sure about UAC being on, so we just have to try it.
                    runAsAdministrator = true;
                    // For AccessDentedByOS and SqlException this branch is always taken, so the
                    // run-as dialog appears in place of the message box.
                    if (runAsAdministrator)
                    {
                        Global.ShowRunAsDialog();
                        return;
                    }
                }
                // Reached only for failing statuses other than those two.
                XtraMessageBox.Show(msg + "\n Contact support@vendor.example. ", LifeMgrPaths.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception)
            {
                // The exception is swallowed, so InitDatabaseConnection continues to its own
                // failure check.
                Log.LogErrorMsg("Could not show ConnectionStatus message to user.");
            }
        }

        private static void CheckForInvalidConnectionString()
        {
            // The check lowercases the string, so any casing of the file name triggers the
            // warning, which only informs and doesn't stop startup.
            if (!Global.DesignTime && ShopMgr.Properties.Settings.Default.LifeMgrConnectionString.ToLower().Contains("lifemgr.mdf"))
            {
                MessageBox.Show(
                    "LifeMgrConnectionString incorrectly points to LifeMgr.mdf/User Instance. To Fix:\nIn the VS settings designer, insert the correct connection string data.");
            }
            // Uses reflection to find a duplicate setting property by its exact name.
            var pi = ShopMgr.Properties.Settings.Default.GetType().GetProperties();
            foreach (var p in pi)
            {
                if (p.Name == "LifeMgrConnectionString1")
                {
                    MessageBox.Show(
                        @"LifeMgrConnectionString1 was found in Properties. This means the dataset was rebuilt without first deleting properties.LifeMgrConnectionString.");
                }
            }
        }
        
        private static void KeepSqlServerAwake(object obj)
        {
            SqlConn conn = null;
            try
            {
                // Reads the setting on each tick, so it picks up any string that
                // GetConnectionStatus wrote.
                conn = new SqlConn {ConnectionString = ShopMgr.Properties.Settings.Default.LifeMgrConnectionString};
                conn.Open();
                // A small fixed write that makes each tick reach the database.
                var cmd = new System.Data.SqlClient.SqlCommand
                {
                    Connection = conn,
                    CommandText = "UPDATE Seller set OnlineSeller = 0 WHERE SellerID = 0"
                };
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception ex)
            {
                // Passes false and doesn't rethrow, so a failed tick leaves the timer running.
                Log.LogException("KeepSqlServerAwake", ex, false);
            }
            finally
            {
                // Runs after failures too; closing an already closed SqlConnection is allowed.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        public static void StopSqlKeepAlive()
        {
            if (tmrSqlKeepAwake != null)
            {
                // Disables further callbacks without disposing the timer; a callback already
                // running still finishes.
                tmrSqlKeepAwake.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }
        
        #endregion
    }
}
