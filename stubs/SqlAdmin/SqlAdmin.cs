// Stands in for SqlAdmin, a managed wrapper over SQL-DMO (namespace SqlAdmin): a server, its databases, tables
// and stored procedures, each scripted as T-SQL from what the server holds, part by part as SqlScriptType asks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.Management.Common;
using Smo = Microsoft.SqlServer.Management.Smo;

namespace SqlAdmin
{
    [Flags]
    public enum SqlScriptType
    {
        Create = 1, Drop = 2, Comments = 4, PrimaryKey = 8, Unique = 16, Indexes = 32, ForeignKey = 64, Check = 128, Default = 256
    }

    public enum SqlObjectType { UserDefined, System }

    public class SqlServer
    {
        private readonly Smo.Server mServer;

        /// <summary>
        /// An empty user name signs in with Windows authentication.
        /// </summary>
        public SqlServer(string name, string userName, string password)
        {
            mServer = new Smo.Server(string.IsNullOrEmpty(userName) ? new ServerConnection(name) : new ServerConnection(name, userName, password));
        }

        public SqlDatabaseCollection Databases
        {
            get { return new SqlDatabaseCollection(mServer); }
        }

        public void Connect()
        {
            mServer.ConnectionContext.Connect();
        }

        public void Disconnect()
        {
            mServer.ConnectionContext.Disconnect();
        }
    }

    /// <summary>
    /// A name the server does not hold gives null.
    /// </summary>
    public class SqlDatabaseCollection
    {
        private readonly Smo.Server mServer;

        internal SqlDatabaseCollection(Smo.Server server)
        {
            mServer = server;
        }

        public SqlDatabase this[string name]
        {
            get
            {
                Smo.Database db = mServer.Databases[name];
                return db == null ? null : new SqlDatabase(db);
            }
        }
    }

    public class SqlCollection<T>
    {
        private readonly List<T> mItems;

        internal SqlCollection(List<T> items)
        {
            mItems = items;
        }

        public int Count { get { return mItems.Count; } }
        public T this[int index] { get { return mItems[index]; } }
    }

    public class SqlStoredProcedureCollection : SqlCollection<SqlStoredProcedure>
    {
        internal SqlStoredProcedureCollection(List<SqlStoredProcedure> items) : base(items) { }
    }

    public class SqlTableCollection : SqlCollection<SqlTable>
    {
        internal SqlTableCollection(List<SqlTable> items) : base(items) { }
    }

    public class SqlDatabase
    {
        private readonly Smo.Database mDatabase;

        internal SqlDatabase(Smo.Database database)
        {
            mDatabase = database;
        }

        public string Name { get { return mDatabase.Name; } }

        public SqlStoredProcedureCollection StoredProcedures
        {
            get
            {
                List<SqlStoredProcedure> list = new List<SqlStoredProcedure>();
                foreach (Smo.StoredProcedure p in mDatabase.StoredProcedures) { list.Add(new SqlStoredProcedure(p)); }
                return new SqlStoredProcedureCollection(list);
            }
        }

        public SqlTableCollection Tables
        {
            get
            {
                List<SqlTable> list = new List<SqlTable>();
                foreach (Smo.Table t in mDatabase.Tables) { list.Add(new SqlTable(t)); }
                return new SqlTableCollection(list);
            }
        }

        public string Script(SqlScriptType scriptType)
        {
            StringBuilder sb = new StringBuilder();
            string name = ServerConnection.Quote(Name);
            Scripter.Comment(sb, scriptType, "Database " + name);
            if ((scriptType & SqlScriptType.Drop) != 0)
            {
                Scripter.Add(sb, "IF EXISTS (SELECT name FROM sys.databases WHERE name = N" + Scripter.Literal(Name) + ")\r\nDROP DATABASE " + name);
            }
            if ((scriptType & SqlScriptType.Create) != 0) { Scripter.Add(sb, "CREATE DATABASE " + name); }
            return sb.ToString();
        }
    }

    public class SqlStoredProcedure
    {
        private readonly Smo.StoredProcedure mProcedure;

        internal SqlStoredProcedure(Smo.StoredProcedure procedure)
        {
            mProcedure = procedure;
        }

        public string Name { get { return mProcedure.Name; } }

        public SqlObjectType StoredProcedureType
        {
            get { return (bool)mProcedure.Properties["IsSystemObject"].Value ? SqlObjectType.System : SqlObjectType.UserDefined; }
        }

        public string Script(SqlScriptType scriptType)
        {
            StringBuilder sb = new StringBuilder();
            Scripter.Comment(sb, scriptType, "Stored Procedure [dbo]." + ServerConnection.Quote(Name));
            if ((scriptType & SqlScriptType.Drop) != 0) { Scripter.Add(sb, "DROP PROCEDURE [dbo]." + ServerConnection.Quote(Name)); }
            if ((scriptType & SqlScriptType.Create) != 0) { Scripter.Add(sb, mProcedure.Script(null)[0]); }
            return sb.ToString();
        }
    }

    public class SqlTable
    {
        private readonly Smo.Table mTable;

        internal SqlTable(Smo.Table table)
        {
            mTable = table;
        }

        public string Name { get { return mTable.Name; } }

        public SqlObjectType TableType
        {
            get { return (bool)mTable.Properties["IsSystemObject"].Value ? SqlObjectType.System : SqlObjectType.UserDefined; }
        }

        /// <summary>
        /// The parts scriptType names, in this order: drop, create (columns only), keys and indexes,
        /// foreign keys, checks, defaults.
        /// </summary>
        public string ScriptSchema(SqlScriptType scriptType)
        {
            StringBuilder sb = new StringBuilder();
            Scripter.Comment(sb, scriptType, "Table [dbo]." + ServerConnection.Quote(Name));
            if ((scriptType & SqlScriptType.Drop) != 0) { Scripter.Add(sb, "DROP TABLE [dbo]." + ServerConnection.Quote(Name)); }
            if ((scriptType & SqlScriptType.Create) != 0) { Scripter.Add(sb, mTable.CreateTableText(false, false)); }
            List<string> parts = mTable.IndexStatements((scriptType & SqlScriptType.PrimaryKey) != 0,
                                                        (scriptType & SqlScriptType.Unique) != 0,
                                                        (scriptType & SqlScriptType.Indexes) != 0);
            if ((scriptType & SqlScriptType.ForeignKey) != 0) { parts.AddRange(mTable.ForeignKeyStatements()); }
            if ((scriptType & SqlScriptType.Check) != 0) { parts.AddRange(mTable.CheckStatements()); }
            if ((scriptType & SqlScriptType.Default) != 0) { parts.AddRange(mTable.DefaultStatements()); }
            foreach (string s in parts) { Scripter.Add(sb, s); }
            return sb.ToString();
        }

        /// <summary>
        /// One INSERT per row of the table, identity values kept.
        /// </summary>
        public string ScriptData(SqlScriptType scriptType)
        {
            StringBuilder sb = new StringBuilder();
            Scripter.Comment(sb, scriptType, "Data of [dbo]." + ServerConnection.Quote(Name));
            List<string> cols = new List<string>();
            bool identity = false;
            foreach (Smo.Column c in mTable.Columns)
            {
                cols.Add(ServerConnection.Quote(c.Name));
                identity |= c.Identity;
            }
            string table = "[dbo]." + ServerConnection.Quote(Name);
            string colList = string.Join(", ", cols.ToArray());
            if (identity) { sb.Append("SET IDENTITY_INSERT " + table + " ON\r\n"); }
            foreach (object[] row in mTable.Parent.Query("SELECT " + colList + " FROM " + table))
            {
                sb.Append("INSERT " + table + " (" + colList + ") VALUES (" + string.Join(", ", Array.ConvertAll(row, Scripter.Value)) + ")\r\n");
            }
            if (identity) { sb.Append("SET IDENTITY_INSERT " + table + " OFF\r\n"); }
            return sb.ToString();
        }
    }

    internal static class Scripter
    {
        internal static void Add(StringBuilder sb, string statement)
        {
            sb.Append(statement).Append("\r\nGO\r\n\r\n");
        }

        internal static void Comment(StringBuilder sb, SqlScriptType scriptType, string what)
        {
            if ((scriptType & SqlScriptType.Comments) != 0) { sb.Append("/****** Object:  " + what + " ******/\r\n"); }
        }

        internal static string Literal(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        /// <summary>
        /// A value as a T-SQL literal.
        /// </summary>
        internal static string Value(object v)
        {
            if (v == null) { return "NULL"; }
            if (v is string) { return "N" + Literal((string)v); }
            if (v is bool) { return (bool)v ? "1" : "0"; }
            if (v is DateTime) { return Literal(((DateTime)v).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)); }
            if (v is Guid) { return Literal(v.ToString()); }
            if (v is byte[]) { return "0x" + BitConverter.ToString((byte[])v).Replace("-", ""); }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
