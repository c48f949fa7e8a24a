// Stands in for SQL Server Management Objects' ServerConnection (Microsoft.SqlServer.Management.Common):
// one System.Data.SqlClient connection, with the batch runner that splits scripts on GO lines.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        #region Member Data

        private readonly SqlConnection mSqlConnection = new SqlConnection();
        private readonly string mServerInstance;
        private string mDatabaseName = string.Empty;

        /// <summary>
        /// Windows authentication unless a login and password were given.
        /// </summary>
        public bool LoginSecure { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// The database the connection opens in; statements that name no database run there.
        /// </summary>
        public string DatabaseName
        {
            get { return mDatabaseName; }
            set { mDatabaseName = value ?? string.Empty; }
        }

        /// <summary>
        /// The connection itself; while it is closed its connection string follows the settings above.
        /// Pooling is off, so closing it really ends the session on the server.
        /// </summary>
        public SqlConnection SqlConnectionObject
        {
            get
            {
                if (mSqlConnection.State == ConnectionState.Closed)
                {
                    SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
                    b.DataSource = mServerInstance;
                    b.IntegratedSecurity = LoginSecure;
                    if (!LoginSecure)
                    {
                        b.UserID = Login ?? string.Empty;
                        b.Password = Password ?? string.Empty;
                    }
                    if (mDatabaseName.Length > 0) { b.InitialCatalog = mDatabaseName; }
                    b.Pooling = false;
                    mSqlConnection.ConnectionString = b.ConnectionString;
                }
                return mSqlConnection;
            }
        }

        public bool IsOpen
        {
            get { return mSqlConnection.State != ConnectionState.Closed; }
        }

        /// <summary>
        /// The server's informational messages (PRINT, progress of BACKUP and RESTORE).
        /// </summary>
        public event SqlInfoMessageEventHandler InfoMessage
        {
            add { mSqlConnection.InfoMessage += value; }
            remove { mSqlConnection.InfoMessage -= value; }
        }

        #endregion

        public ServerConnection(string serverInstance)
        {
            mServerInstance = serverInstance;
            LoginSecure = true;
        }

        public ServerConnection(string serverInstance, string userName, string password)
        {
            mServerInstance = serverInstance;
            Login = userName;
            Password = password;
            LoginSecure = false;
        }

        public void Connect()
        {
            if (!IsOpen) { SqlConnectionObject.Open(); }
        }

        public void Disconnect()
        {
            mSqlConnection.Close();
        }

        /// <summary>
        /// Runs the script one batch at a time in one session, a batch ending at each line that holds
        /// only GO. Returns the total of the rows that the batches affected.
        /// </summary>
        public int ExecuteNonQuery(string sqlCommands)
        {
            return Run(null, c =>
            {
                int total = 0;
                foreach (string batch in Regex.Split(sqlCommands, @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0) { continue; }
                    int rows = new SqlCommand(batch, c) { CommandTimeout = 0 }.ExecuteNonQuery();
                    if (rows > 0) { total += rows; }
                }
                return total;
            });
        }

        /// <summary>
        /// Runs work on this connection, in database when it is given, and leaves the connection
        /// open or closed, in its own database, as it was found.
        /// </summary>
        internal T Run<T>(string database, Func<SqlConnection, T> work)
        {
            bool wasOpen = IsOpen;
            SqlConnection conn = SqlConnectionObject;
            if (!wasOpen) { conn.Open(); }
            try
            {
                if (database != null) { Use(conn, database); }
                return work(conn);
            }
            finally
            {
                if (!wasOpen) { conn.Close(); }
                else if (database != null) { Use(conn, mDatabaseName.Length > 0 ? mDatabaseName : "master"); }
            }
        }

        internal static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static void Use(SqlConnection conn, string database)
        {
            new SqlCommand("USE " + Quote(database), conn).ExecuteNonQuery();
        }
    }
}
