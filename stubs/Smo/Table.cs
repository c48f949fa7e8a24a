// Stands in for SQL Server Management Objects' Table, Column, DataType, Index and IndexedColumn
// (Microsoft.SqlServer.Management.Smo): a new table is created from its columns and indexes; a table
// the server holds is read from the database's catalog and scripted as T-SQL.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum IndexKeyType { None, DriPrimaryKey, DriUniqueKey }

    public class Table : ScriptSchemaObjectBase, IScriptable
    {
        #region Member Data

        private readonly SmoCollection<Column> mColumns = new SmoCollection<Column>();
        private readonly SmoCollection<Index> mIndexes = new SmoCollection<Index>();
        /// <summary>
        /// Constraint name, column, referenced table, referenced column; one row per column pair.
        /// </summary>
        private readonly List<string[]> mForeignKeys = new List<string[]>();
        /// <summary>
        /// Checks and foreign keys stay in private lists in this stub and serve only to script
        /// them, while SMO exposes them on the table as Checks and ForeignKeys.
        /// </summary>
        private readonly List<string[]> mChecks = new List<string[]>();
        private bool mReadFromServer;

        public SmoCollection<Column> Columns { get { Load(); return mColumns; } }
        public SmoCollection<Index> Indexes { get { Load(); return mIndexes; } }

        private string FullName { get { return "[" + Schema + "]." + ServerConnection.Quote(Name); } }

        #endregion

        public Table(Database database, string name) : base(database, name, false)
        {
        }

        /// <summary>
        /// A table listed by Database.Tables: its columns, keys and constraints come from the catalog.
        /// </summary>
        internal Table(Database database, string name, bool isSystemObject) : base(database, name, isSystemObject)
        {
            mReadFromServer = true;
        }

        /// <summary>
        /// CREATE TABLE with the columns, defaults and key constraints, then CREATE INDEX for the other indexes.
        /// </summary>
        public void Create()
        {
            Parent.Parent.Execute(Parent.Name, CreateTableText(true, true));
            foreach (string s in IndexStatements(false, false, true)) { Parent.Parent.Execute(Parent.Name, s); }
        }

        /// <summary>
        /// The CREATE TABLE statement, with its keys and constraints, that the server keeps for the table.
        /// </summary>
        public StringCollection Script(ScriptingOptions scriptingOptions)
        {
            // scriptingOptions is ignored in this stub, unlike SMO, where the options choose what
            // the script holds.
            StringCollection script = new StringCollection();
            script.Add((string)Parent.Query("SELECT OBJECT_DEFINITION(OBJECT_ID(@t))", "@t", FullName)[0][0]);
            return script;
        }

        #region T-SQL of the table's parts (also used by the SqlAdmin stand-in)

        internal string CreateTableText(bool withDefaults, bool withKeys)
        {
            List<string> lines = new List<string>();
            foreach (Column c in Columns)
            {
                string line = "\t" + ServerConnection.Quote(c.Name ?? string.Empty) + " " + c.DataType;
                if (c.Identity) { line += " IDENTITY(" + c.IdentitySeed + "," + c.IdentityIncrement + ")"; }
                line += c.Nullable ? " NULL" : " NOT NULL";
                if (withDefaults && !string.IsNullOrEmpty(c.Default)) { line += " DEFAULT " + c.Default; }
                lines.Add(line);
            }
            if (withKeys)
            {
                foreach (Index i in Indexes)
                {
                    if (i.IndexKeyType != IndexKeyType.None) { lines.Add("\tCONSTRAINT " + ServerConnection.Quote(i.Name) + KeyText(i)); }
                }
            }
            return "CREATE TABLE " + FullName + "(\r\n" + string.Join(",\r\n", lines.ToArray()) + "\r\n)";
        }

        /// <summary>
        /// ALTER TABLE ... ADD CONSTRAINT for the primary and/or unique keys; CREATE INDEX for the others.
        /// </summary>
        internal List<string> IndexStatements(bool primaryKeys, bool uniqueKeys, bool others)
        {
            List<string> list = new List<string>();
            foreach (Index i in Indexes)
            {
                if ((i.IndexKeyType == IndexKeyType.DriPrimaryKey && primaryKeys) || (i.IndexKeyType == IndexKeyType.DriUniqueKey && uniqueKeys))
                {
                    list.Add("ALTER TABLE " + FullName + " ADD CONSTRAINT " + ServerConnection.Quote(i.Name) + KeyText(i));
                }
                else if (i.IndexKeyType == IndexKeyType.None && others)
                {
                    list.Add("CREATE " + (i.IsUnique ? "UNIQUE " : "") + (i.IsClustered ? "CLUSTERED" : "NONCLUSTERED") +
                             " INDEX " + ServerConnection.Quote(i.Name) + " ON " + FullName + " (" + ColumnList(i) + ")");
                }
            }
            return list;
        }

        internal List<string> ForeignKeyStatements()
        {
            Load();
            List<string> list = new List<string>();
            for (int start = 0; start < mForeignKeys.Count; )
            {
                int end = start;
                List<string> cols = new List<string>(), refCols = new List<string>();
                while (end < mForeignKeys.Count && mForeignKeys[end][0] == mForeignKeys[start][0])
                {
                    cols.Add(ServerConnection.Quote(mForeignKeys[end][1]));
                    refCols.Add(ServerConnection.Quote(mForeignKeys[end][3]));
                    end++;
                }
                list.Add("ALTER TABLE " + FullName + " ADD CONSTRAINT " + ServerConnection.Quote(mForeignKeys[start][0]) +
                         " FOREIGN KEY (" + string.Join(", ", cols.ToArray()) + ") REFERENCES [" + Schema + "]." +
                         ServerConnection.Quote(mForeignKeys[start][2]) + " (" + string.Join(", ", refCols.ToArray()) + ")");
                start = end;
            }
            return list;
        }

        internal List<string> CheckStatements()
        {
            Load();
            return mChecks.ConvertAll(c => "ALTER TABLE " + FullName + " ADD CONSTRAINT " + ServerConnection.Quote(c[0]) + " CHECK " + c[1]);
        }

        internal List<string> DefaultStatements()
        {
            List<string> list = new List<string>();
            foreach (Column c in Columns)
            {
                if (!string.IsNullOrEmpty(c.Default))
                {
                    list.Add("ALTER TABLE " + FullName + " ADD DEFAULT " + c.Default + " FOR " + ServerConnection.Quote(c.Name));
                }
            }
            return list;
        }

        private static string KeyText(Index i)
        {
            return (i.IndexKeyType == IndexKeyType.DriPrimaryKey ? " PRIMARY KEY " : " UNIQUE ") +
                   (i.IsClustered ? "CLUSTERED" : "NONCLUSTERED") + " (" + ColumnList(i) + ")";
        }

        private static string ColumnList(Index i)
        {
            List<string> names = new List<string>();
            foreach (IndexedColumn c in i.IndexedColumns) { names.Add(ServerConnection.Quote(c.Name)); }
            return string.Join(", ", names.ToArray());
        }

        #endregion

        /// <summary>
        /// Reads the table's columns and constraints from the catalog, once.
        /// </summary>
        private void Load()
        {
            if (!mReadFromServer) { return; }
            mReadFromServer = false;

            foreach (object[] r in Parent.Query("SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE, COLUMN_DEFAULT, IS_IDENTITY FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @t ORDER BY ORDINAL_POSITION", "@t", Name))
            {
                Column c = new Column();
                c.Name = (string)r[0];
                c.DataType = DataType.FromCatalog((string)r[1], r[2], r[3], r[4]);
                c.Nullable = (string)r[5] == "YES";
                c.Default = (string)r[6];
                c.Identity = Convert.ToBoolean(r[7]);
                if (c.Identity)
                {
                    object[] id = Parent.Query("SELECT IDENT_SEED(@t), IDENT_INCR(@t)", "@t", Name)[0];
                    c.IdentitySeed = Convert.ToInt64(id[0]);
                    c.IdentityIncrement = Convert.ToInt64(id[1]);
                }
                mColumns.Add(c);
            }

            // Only primary and unique keys become Indexes in this stub, and the table's other
            // indexes are not read from the server, while SMO's Table.Indexes lists every index
            // the table holds.
            foreach (object[] r in Parent.Query("SELECT CONSTRAINT_NAME, CONSTRAINT_TYPE FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE TABLE_NAME = @t ORDER BY CONSTRAINT_NAME", "@t", Name))
            {
                string name = (string)r[0];
                switch ((string)r[1])
                {
                    case "PRIMARY KEY":
                    case "UNIQUE":
                        Index i = new Index();
                        i.Name = name;
                        i.IndexKeyType = (string)r[1] == "UNIQUE" ? IndexKeyType.DriUniqueKey : IndexKeyType.DriPrimaryKey;
                        i.IsUnique = true;
                        // The catalog views don't say; these are the server's defaults for the two kinds of key.
                        i.IsClustered = i.IndexKeyType == IndexKeyType.DriPrimaryKey;
                        foreach (string col in KeyColumns(name)) { i.IndexedColumns.Add(new IndexedColumn(i, col)); }
                        mIndexes.Add(i);
                        break;
                    case "FOREIGN KEY":
                        string key = (string)Parent.Query("SELECT UNIQUE_CONSTRAINT_NAME FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_NAME = @c", "@c", name)[0][0];
                        string refTable = (string)Parent.Query("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_NAME = @c", "@c", key)[0][0];
                        List<string> cols = KeyColumns(name), refCols = KeyColumns(key);
                        for (int n = 0; n < cols.Count; n++) { mForeignKeys.Add(new string[] { name, cols[n], refTable, refCols[n] }); }
                        break;
                    case "CHECK":
                        mChecks.Add(new string[] { name, (string)Parent.Query("SELECT CHECK_CLAUSE FROM INFORMATION_SCHEMA.CHECK_CONSTRAINTS WHERE CONSTRAINT_NAME = @c", "@c", name)[0][0] });
                        break;
                }
            }
        }

        private List<string> KeyColumns(string constraint)
        {
            return Parent.Query("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE CONSTRAINT_NAME = @c ORDER BY ORDINAL_POSITION", "@c", constraint)
                         .ConvertAll(r => (string)r[0]);
        }
    }

    /// <summary>
    /// SMO's Column.Default names a bound default object and keeps a default constraint's
    /// expression in DefaultConstraint.Text, while this stub keeps that expression in Default.
    /// </summary>
    public class Column
    {
        public string Name { get; set; }
        public DataType DataType { get; set; }
        /// <summary>
        /// The default's T-SQL expression, e.g. "((0))".
        /// </summary>
        public string Default { get; set; }
        public bool Identity { get; set; }
        public long IdentitySeed { get; set; }
        public long IdentityIncrement { get; set; }
        public bool Nullable { get; set; }

        public Column()
        {
            IdentitySeed = 1;
            IdentityIncrement = 1;
            Nullable = true;
        }
    }

    /// <summary>
    /// A column's T-SQL type, e.g. "nvarchar(50)".
    /// </summary>
    public class DataType
    {
        /// <summary>
        /// Only the T-SQL text is kept in this stub, while SMO's DataType also exposes SqlDataType,
        /// MaximumLength, NumericPrecision and NumericScale.
        /// </summary>
        private readonly string mText;

        private DataType(string text)
        {
            mText = text;
        }

        public static DataType Int { get { return new DataType("int"); } }

        public static DataType NVarChar(int maxLength)
        {
            return new DataType("nvarchar(" + maxLength + ")");
        }

        /// <summary>
        /// From INFORMATION_SCHEMA: the length in characters (-1 for max), precision and scale.
        /// </summary>
        internal static DataType FromCatalog(string name, object maxLength, object precision, object scale)
        {
            switch (name.ToLowerInvariant())
            {
                case "nchar":
                case "nvarchar":
                case "char":
                case "varchar":
                case "binary":
                case "varbinary":
                    int length = Convert.ToInt32(maxLength);
                    return new DataType(name + "(" + (length < 0 ? "max" : length.ToString()) + ")");
                case "decimal":
                case "numeric":
                    return new DataType(name + "(" + precision + "," + scale + ")");
                default:
                    return new DataType(name);
            }
        }

        public override string ToString()
        {
            return mText;
        }
    }

    public class Index
    {
        public string Name { get; set; }
        public IndexKeyType IndexKeyType { get; set; }
        public bool IsClustered { get; set; }
        public bool IsUnique { get; set; }
        public SmoCollection<IndexedColumn> IndexedColumns { get; private set; }

        public Index()
        {
            IndexedColumns = new SmoCollection<IndexedColumn>();
        }
    }

    public class IndexedColumn
    {
        public Index Parent { get; private set; }
        public string Name { get; private set; }

        public IndexedColumn(Index index, string name)
        {
            Parent = index;
            Name = name;
        }
    }
}
