// Stands in for SQL Server Management Objects' Server, Database and their collections
// (Microsoft.SqlServer.Management.Smo): each member sends its statement or catalog query through
// ServerConnection.SqlConnectionObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Microsoft.SqlServer.Management.Common;

[assembly: InternalsVisibleTo("SqlAdmin")]

namespace Microsoft.SqlServer.Management.Smo
{
    public enum AttachOptions { None }

    public class Server
    {
        public ServerConnection ConnectionContext { get; private set; }

        /// <summary>
        /// Read from the server on every call.
        /// </summary>
        public DatabaseCollection Databases
        {
            get
            {
                DatabaseCollection list = new DatabaseCollection();
                foreach (object[] row in Query(null, "SELECT name FROM sys.databases ORDER BY name"))
                {
                    list.Add(new Database(this, (string)row[0]));
                }
                return list;
            }
        }

        public BackupDeviceCollection BackupDevices { get; private set; }

        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            // BackupDevices starts empty and is never read from the server in this stub, while
            // SMO's Server.BackupDevices lists the backup devices the server holds.
            BackupDevices = new BackupDeviceCollection();
        }

        public Server(string name) : this(new ServerConnection(name))
        {
        }

        /// <summary>
        /// Only says which properties to read up front when collections fill; every object here
        /// reads what it needs when asked.
        /// </summary>
        public void SetDefaultInitFields(bool allFields)
        {
        }

        public int GetActiveDBConnectionCount(string dbName)
        {
            return Convert.ToInt32(Query(null, "SELECT COUNT(*) FROM sys.sysprocesses WHERE dbid = DB_ID(@db)", "@db", dbName)[0][0]);
        }

        /// <summary>
        /// Signs in to serverName the way this server's connection does and reads the version the
        /// server reports at sign-in.
        /// </summary>
        public ServerVersion PingSqlServerVersion(string serverName)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(ConnectionContext.SqlConnectionObject.ConnectionString);
            b.DataSource = serverName;
            using (SqlConnection conn = new SqlConnection(b.ConnectionString))
            {
                conn.Open();
                string[] parts = conn.ServerVersion.Split('.');
                return new ServerVersion(int.Parse(parts[0]), int.Parse(parts[1]));
            }
        }

        /// <summary>
        /// Ends the database's other sessions, then drops it.
        /// </summary>
        public void KillDatabase(string database)
        {
            Execute(null, "ALTER DATABASE " + ServerConnection.Quote(database) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE");
            Execute(null, "DROP DATABASE " + ServerConnection.Quote(database));
        }

        public void DetachDatabase(string databaseName, bool updateStatistics, bool removeFullTextIndex)
        {
            // removeFullTextIndex is ignored in this stub, unlike SMO, which passes that choice on
            // to sp_detach_db.
            Execute(null, "EXEC master.dbo.sp_detach_db @dbname = @db, @skipchecks = @skip",
                    "@db", databaseName, "@skip", updateStatistics ? "false" : "true");
        }

        public void AttachDatabase(string name, StringCollection files, AttachOptions attachOptions)
        {
            string sql = "EXEC master.dbo.sp_attach_db @dbname = @db";
            List<object> args = new List<object> { "@db", name };
            for (int i = 0; i < files.Count; i++)
            {
                sql += ", @filename" + (i + 1) + " = @f" + i;
                args.Add("@f" + i);
                args.Add(files[i]);
            }
            Execute(null, sql, args.ToArray());
        }

        #region Statements through the connection

        /// <summary>
        /// args: parameter name, value, name, value ...
        /// </summary>
        internal int Execute(string database, string sql, params object[] args)
        {
            return ConnectionContext.Run(database, c => Command(c, sql, args).ExecuteNonQuery());
        }

        internal List<object[]> Query(string database, string sql, params object[] args)
        {
            return ConnectionContext.Run(database, c =>
            {
                List<object[]> rows = new List<object[]>();
                using (SqlDataReader r = Command(c, sql, args).ExecuteReader())
                {
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        for (int i = 0; i < row.Length; i++) { if (row[i] is DBNull) { row[i] = null; } }
                        rows.Add(row);
                    }
                }
                return rows;
            });
        }

        private static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            // Statements get no time limit in this stub, while SMO's ServerConnection gives them
            // its StatementTimeout, 600 seconds by default.
            cmd.CommandTimeout = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            }
            return cmd;
        }

        #endregion
    }

    /// <summary>
    /// Only the major and minor numbers are kept in this stub; the library's ServerVersion, which
    /// sits in the Common namespace, also carries BuildNumber.
    /// </summary>
    public class ServerVersion
    {
        public int Major { get; private set; }
        public int Minor { get; private set; }

        public ServerVersion(int major, int minor)
        {
            Major = major;
            Minor = minor;
        }

        public override string ToString()
        {
            return Major + "." + Minor;
        }
    }

    /// <summary>
    /// Databases by position or by name (any case); a name the server does not hold gives null.
    /// </summary>
    public class DatabaseCollection : IEnumerable
    {
        private readonly List<Database> mItems = new List<Database>();

        public int Count { get { return mItems.Count; } }
        public Database this[int index] { get { return mItems[index]; } }
        public Database this[string name]
        {
            get { return mItems.Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        internal void Add(Database db) { mItems.Add(db); }
        public IEnumerator GetEnumerator() { return mItems.GetEnumerator(); }
    }

    public class Database
    {
        public Server Parent { get; private set; }
        public string Name { get; private set; }

        public Database(Server server, string name)
        {
            Parent = server;
            Name = name;
        }

        public void Create()
        {
            Parent.Execute(null, "CREATE DATABASE " + ServerConnection.Quote(Name));
        }

        public void Rename(string newName)
        {
            Parent.Execute(null, "ALTER DATABASE " + ServerConnection.Quote(Name) + " MODIFY NAME = " + ServerConnection.Quote(newName));
            Name = newName;
        }

        #region Objects the database holds (read from its catalog on every call)

        public SmoCollection<Table> Tables
        {
            get { return Objects("'U'", (n, sys, def) => new Table(this, n, sys)); }
        }

        public SmoCollection<StoredProcedure> StoredProcedures
        {
            get { return Objects("'P'", (n, sys, def) => new StoredProcedure(this, n, sys, def)); }
        }

        public SmoCollection<View> Views
        {
            get { return Objects("'V'", (n, sys, def) => new View(this, n, sys, def)); }
        }

        public SmoCollection<UserDefinedFunction> UserDefinedFunctions
        {
            get { return Objects("'FN', 'IF', 'TF'", (n, sys, def) => new UserDefinedFunction(this, n, sys, def)); }
        }

        public SmoCollection<UserDefinedDataType> UserDefinedDataTypes
        {
            get
            {
                SmoCollection<UserDefinedDataType> list = new SmoCollection<UserDefinedDataType>();
                foreach (object[] r in Query("SELECT DOMAIN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE FROM INFORMATION_SCHEMA.DOMAINS ORDER BY DOMAIN_NAME"))
                {
                    list.Add(new UserDefinedDataType(this, (string)r[0], DataType.FromCatalog((string)r[1], r[2], r[3], r[4])));
                }
                return list;
            }
        }

        /// <summary>
        /// types: the sys.objects type codes, as T-SQL literals.
        /// </summary>
        private SmoCollection<T> Objects<T>(string types, Func<string, bool, string, T> make) where T : ScriptSchemaObjectBase
        {
            SmoCollection<T> list = new SmoCollection<T>();
            foreach (object[] r in Query("SELECT name, is_ms_shipped, OBJECT_DEFINITION(object_id) FROM sys.objects WHERE type IN (" + types + ") ORDER BY name"))
            {
                list.Add(make((string)r[0], Convert.ToBoolean(r[1]), (string)r[2]));
            }
            return list;
        }

        internal List<object[]> Query(string sql, params object[] args)
        {
            return Parent.Query(Name, sql, args);
        }

        #endregion
    }

    /// <summary>
    /// Items are found by position only in this stub, while SMO's collections also look an item up
    /// by name, as DatabaseCollection does here.
    /// </summary>
    public class SmoCollection<T> : IEnumerable
    {
        private readonly List<T> mItems = new List<T>();

        public int Count { get { return mItems.Count; } }
        public T this[int index] { get { return mItems[index]; } }
        public void Add(T item) { mItems.Add(item); }
        public IEnumerator GetEnumerator() { return mItems.GetEnumerator(); }
    }

    /// <summary>
    /// A device this program names; Add keeps it in the server's list.
    /// </summary>
    public class BackupDevice
    {
        public Server Parent { get; private set; }
        public string Name { get; private set; }

        public BackupDevice(Server server, string name)
        {
            Parent = server;
            Name = name;
        }
    }

    public class BackupDeviceCollection : SmoCollection<BackupDevice>
    {
    }
}
