using System.Data.SqlClient;
using LifeMgrDBUtils;
using ShopMgr.Properties;

namespace ShopMgr
{
  /// <summary>
  /// The program's database chores that run outside the data layer.
  /// </summary>
  public static class ShopMgrDB
  {
    /// <summary>
    /// Backs up the database that the connection setting names to the current user's backup
    /// directory (at close, at midnight and on demand). Failures are logged; returns whether the
    /// backup was written.
    /// </summary>
    public static bool BackupDBData()
    {
      SqlConnectionStringBuilder sqlConn = new SqlConnectionStringBuilder(Settings.Default.LifeMgrConnectionString);
      bool backedUp = LifeMgrDB.BackupToDefaultUserLocation(Log.LogWithIsError, sqlConn);
      Log.HistoryBufferForErrorLog("ShopMgrDB.BackupDBData: " + (backedUp ? "backed up " : "failed to back up ") + sqlConn.InitialCatalog);
      return backedUp;
    }
  }
}
