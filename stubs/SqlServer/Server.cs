// Stands in for a SQL Server Express instance: listens for TDS clients on 127.0.0.1, keeps the list of databases and
// logins in master.mdf (a SQLite file), opens each database's SQLite file with the catalog views the clients query,
// and writes and runs backups (T-SQL scripts of schema and rows).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	static class Server
	{
		public const string Name = "SQLSTANDIN";
		public static string DataDir;
		public static readonly ConcurrentDictionary<Session, byte> Sessions = new ConcurrentDictionary<Session, byte>();
		static SqliteConnection sMaster;
		static readonly object sLock = new object();

		static int Main(string[] args)
		{
			int port = 1433;
			DataDir = Path.Combine(Path.GetTempPath(), "sqlstandin");
			string saPassword = Environment.GetEnvironmentVariable("SQLSTANDIN_SA_PASSWORD");
			for (int i = 0; i + 1 < args.Length; i += 2)
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--data": DataDir = Path.GetFullPath(args[i + 1]); break;
					case "--sa-password": saPassword = args[i + 1]; break;
					default: Console.Error.WriteLine("usage: SqlServerStandIn [--port 1433] [--data folder] [--sa-password pwd]"); return 2;
				}
			if (string.IsNullOrEmpty(saPassword)) { Console.Error.WriteLine("The sa password is missing: --sa-password or SQLSTANDIN_SA_PASSWORD."); return 2; }
			Directory.CreateDirectory(DataDir);
			string masterPath = Path.Combine(DataDir, "master.mdf");
			sMaster = new SqliteConnection("Data Source=" + masterPath + ";Pooling=False");
			sMaster.Open();
			Master("CREATE TABLE IF NOT EXISTS __databases (name TEXT PRIMARY KEY COLLATE NOCASE, path TEXT NOT NULL)");
			Master("CREATE TABLE IF NOT EXISTS __logins (name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT, default_db TEXT, sysadmin INTEGER NOT NULL DEFAULT 0)");
			Master("INSERT OR IGNORE INTO __databases (name, path) VALUES ('master', @p)", ("@p", masterPath));
			Master("INSERT OR IGNORE INTO __logins (name, default_db, sysadmin) VALUES ('sa', 'master', 1)");
			Master("UPDATE __logins SET password = @p WHERE name = 'sa'", ("@p", Hash(saPassword)));
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + DataDir);
			while (true)
			{
				var client = listener.AcceptTcpClient();
				client.NoDelay = true;
				var s = new Session(client);
				new System.Threading.Thread(s.Run) { IsBackground = true }.Start();
			}
		}

		#region master: databases and logins
		static object Master(string sql, params (string, object)[] ps)
		{
			lock (sLock)
			{
				using (var c = new SqliteCommand(sql, sMaster))
				{
					foreach (var (n, v) in ps) c.Parameters.AddWithValue(n, v ?? DBNull.Value);
					return c.ExecuteScalar();
				}
			}
		}

		static List<object[]> MasterRows(string sql)
		{
			lock (sLock)
			{
				var res = new List<object[]>();
				using (var r = new SqliteCommand(sql, sMaster).ExecuteReader())
					while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); res.Add(row); }
				return res;
			}
		}

		static string Hash(string pw) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(pw)));

		/// <summary>The default database of the login if the password is right, else null.</summary>
		public static string CheckLogin(string user, string password)
		{
			var rows = MasterRows("SELECT name, password, default_db FROM __logins");
			var row = rows.FirstOrDefault(r => ((string)r[0]).Equals(user, StringComparison.OrdinalIgnoreCase));
			return row != null && row[1] is string h && h == Hash(password) ? (string)row[2] : null;
		}

		public static void CreateLogin(string name, string password, string defaultDb)
		{
			if (defaultDb == null) { Master("UPDATE __logins SET password = @p WHERE name = @n", ("@p", Hash(password)), ("@n", name)); return; }
			if (Master("SELECT 1 FROM __logins WHERE name = @n", ("@n", name)) != null)
				throw new SqlError(15025, "The server principal '" + name + "' already exists.");
			Master("INSERT INTO __logins (name, password, default_db) VALUES (@n, @p, @d)", ("@n", name), ("@p", password == null ? null : Hash(password)), ("@d", defaultDb));
		}

		public static void DropLogin(string name) => Master("DELETE FROM __logins WHERE name = @n", ("@n", name));

		public static void AddSysadmin(string name)
		{
			if (Master("SELECT 1 FROM __logins WHERE name = @n", ("@n", name)) == null)
				throw new SqlError(15007, "'" + name + "' is not a valid login or you do not have permission.");
			Master("UPDATE __logins SET sysadmin = 1 WHERE name = @n", ("@n", name));
		}

		/// <summary>The database's name as stored, or null if there is no such database.</summary>
		public static string DatabaseName(string name) => Master("SELECT name FROM __databases WHERE name = @n", ("@n", name)) as string;

		static string DatabasePath(string name) => Master("SELECT path FROM __databases WHERE name = @n", ("@n", name)) as string;

		/// <summary>A file path as the client names it, on this machine: a Windows drive path goes to the data folder.</summary>
		static string MapPath(string path)
		{
			string p = path.Replace('\\', '/');
			// Windows drive paths and relative paths keep only their file name and go to the data
			// folder, so C:\Data\shop.mdf becomes DataDir/shop.mdf; SQL Server uses the path as
			// given.
			if (Regex.IsMatch(p, "^[A-Za-z]:/") || !p.StartsWith("/")) p = Path.Combine(DataDir, Path.GetFileName(p));
			return p;
		}

		public static void CreateDatabase(string name, string file)
		{
			if (DatabaseName(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
			string path = file == null ? Path.Combine(DataDir, name + ".mdf") : MapPath(file);
			if (File.Exists(path)) throw new SqlError(5170, "Cannot create file '" + file + "' because it already exists. Change the file path or the file name, and retry the operation.");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// The .mdf is a SQLite file in WAL mode and no log file is made, whereas SQL Server
			// creates both a data file and a log file.
			using (var c = new SqliteConnection("Data Source=" + path + ";Pooling=False")) { c.Open(); new SqliteCommand("PRAGMA journal_mode = WAL", c).ExecuteNonQuery(); }
			Master("INSERT INTO __databases (name, path) VALUES (@n, @p)", ("@n", name), ("@p", path));
		}

		static void ReleaseAll(string name)
		{
			foreach (var s in Sessions.Keys) s.Release(name);
		}

		public static void DropDatabase(string name, Session caller)
		{
			string path = DatabasePath(name) ?? throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.", 11);
			// Only the caller's own use of the database blocks the drop, and other sessions on it
			// are released first; SQL Server refuses with 3702 while any session uses it.
			if (name.Equals("master", StringComparison.OrdinalIgnoreCase) || caller.Database.Equals(name, StringComparison.OrdinalIgnoreCase))
				throw new SqlError(3702, "Cannot drop database \"" + name + "\" because it is currently in use.");
			ReleaseAll(name);
			Master("DELETE FROM __databases WHERE name = @n", ("@n", name));
			foreach (string f in new[] { path, path + "-wal", path + "-shm" }) File.Delete(f);
		}

		public static void RenameDatabase(string name, string newName)
		{
			if (DatabaseName(name) == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
			if (DatabaseName(newName) != null) throw new SqlError(1801, "Database '" + newName + "' already exists. Choose a different database name.");
			Master("UPDATE __databases SET name = @m WHERE name = @n", ("@n", name), ("@m", newName));
			foreach (var s in Sessions.Keys) if (s.Database.Equals(name, StringComparison.OrdinalIgnoreCase)) s.Database = newName;
		}

		public static void Detach(string name)
		{
			if (DatabaseName(name) == null || name.Equals("master", StringComparison.OrdinalIgnoreCase))
				throw new SqlError(15010, "The database '" + name + "' does not exist. Supply a valid database name.");
			// Sessions on the database are released instead of the call failing, whereas SQL
			// Server refuses to detach a database that is in use.
			ReleaseAll(name);
			Master("DELETE FROM __databases WHERE name = @n", ("@n", name));
		}

		public static void Attach(string name, string file)
		{
			string path = file == null ? null : MapPath(file);
			// Only the file's existence is checked and any file is accepted, while SQL Server
			// checks that the file is a database file.
			if (path == null || !File.Exists(path)) throw new SqlError(5120, "Unable to open the physical file \"" + file + "\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
			if (DatabaseName(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
			Master("INSERT INTO __databases (name, path) VALUES (@n, @p)", ("@n", name), ("@p", path));
		}
		#endregion

		#region Opening a database
		/// <summary>Opens a database's SQLite file with the catalog views and the functions that translated T-SQL uses.</summary>
		public static SqliteConnection Open(string db, Session s)
		{
			string path = DatabasePath(db);
			if (path == null || !File.Exists(path)) throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11);
			var c = new SqliteConnection("Data Source=" + path + ";Pooling=False;Default Timeout=30");
			c.Open();
			void X(string sql) { using (var cmd = new SqliteCommand(sql, c)) cmd.ExecuteNonQuery(); }
			X("PRAGMA foreign_keys = " + (s == null || s.ForeignKeys ? "ON" : "OFF"));
			X("CREATE TABLE IF NOT EXISTS __modules (name nvarchar_128 PRIMARY KEY COLLATE NOCASE, type nvarchar_2 NOT NULL, tbl nvarchar_128, definition nvarchar_max NOT NULL)");
			string dbq = "'" + db.Replace("'", "''") + "'";
			// Every object appears in schema dbo (schema_id 1) with object id 1000000 plus its
			// __modules rowid; SQL Server has other schemas and assigns its own ids.
			X(@"CREATE TEMP VIEW sysobjects AS SELECT name, 1000000 + rowid AS id, type AS xtype, type, 0 AS parent_obj, 1 AS uid, 0 AS category FROM main.__modules WHERE type IN ('U','V','P');
CREATE TEMP VIEW sys_objects AS SELECT name, id AS object_id, type, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc, 1 AS schema_id, 0 AS parent_object_id, 0 AS is_ms_shipped FROM sysobjects;
CREATE TEMP VIEW sys_tables AS SELECT * FROM sys_objects WHERE type = 'U';
CREATE TEMP VIEW sys_views AS SELECT * FROM sys_objects WHERE type = 'V';
CREATE TEMP VIEW sys_procedures AS SELECT * FROM sys_objects WHERE type = 'P';
CREATE TEMP VIEW sys_sql_modules AS SELECT 1000000 + rowid AS object_id, definition FROM main.__modules WHERE type IN ('V','P');
CREATE TEMP VIEW sys_schemas AS SELECT 'dbo' AS name, 1 AS schema_id;
CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT " + dbq + @" AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM main.__modules WHERE type IN ('U','V');
CREATE TEMP VIEW INFORMATION_SCHEMA_VIEWS AS SELECT " + dbq + @" AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, definition AS VIEW_DEFINITION FROM main.__modules WHERE type = 'V';
CREATE TEMP VIEW INFORMATION_SCHEMA_ROUTINES AS SELECT " + dbq + @" AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE, definition AS ROUTINE_DEFINITION FROM main.__modules WHERE type = 'P';
CREATE TEMP TABLE INFORMATION_SCHEMA_COLUMNS (TABLE_CATALOG nvarchar_256, TABLE_SCHEMA nvarchar_256, TABLE_NAME nvarchar_256, COLUMN_NAME nvarchar_256, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar_256,
  IS_NULLABLE nvarchar_256, DATA_TYPE nvarchar_256, CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION int, NUMERIC_SCALE int, IS_IDENTITY int);
CREATE TEMP TABLE INFORMATION_SCHEMA_TABLE_CONSTRAINTS (CONSTRAINT_CATALOG nvarchar_256, CONSTRAINT_SCHEMA nvarchar_256, CONSTRAINT_NAME nvarchar_256, TABLE_CATALOG nvarchar_256, TABLE_SCHEMA nvarchar_256, TABLE_NAME nvarchar_256, CONSTRAINT_TYPE nvarchar_256);
CREATE TEMP TABLE INFORMATION_SCHEMA_KEY_COLUMN_USAGE (CONSTRAINT_CATALOG nvarchar_256, CONSTRAINT_SCHEMA nvarchar_256, CONSTRAINT_NAME nvarchar_256, TABLE_CATALOG nvarchar_256, TABLE_SCHEMA nvarchar_256, TABLE_NAME nvarchar_256, COLUMN_NAME nvarchar_256, ORDINAL_POSITION int);
CREATE TEMP TABLE INFORMATION_SCHEMA_REFERENTIAL_CONSTRAINTS (CONSTRAINT_CATALOG nvarchar_256, CONSTRAINT_SCHEMA nvarchar_256, CONSTRAINT_NAME nvarchar_256, UNIQUE_CONSTRAINT_CATALOG nvarchar_256, UNIQUE_CONSTRAINT_SCHEMA nvarchar_256, UNIQUE_CONSTRAINT_NAME nvarchar_256, UPDATE_RULE nvarchar_256, DELETE_RULE nvarchar_256);
CREATE TEMP TABLE INFORMATION_SCHEMA_CHECK_CONSTRAINTS (CONSTRAINT_CATALOG nvarchar_256, CONSTRAINT_SCHEMA nvarchar_256, CONSTRAINT_NAME nvarchar_256, CHECK_CLAUSE nvarchar_256);
CREATE TEMP TABLE INFORMATION_SCHEMA_DOMAINS (DOMAIN_CATALOG nvarchar_256, DOMAIN_SCHEMA nvarchar_256, DOMAIN_NAME nvarchar_256, DATA_TYPE nvarchar_256, CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION int, NUMERIC_SCALE int);
CREATE TEMP TABLE sys_sysprocesses (spid int, dbid int, loginame nvarchar_256);
CREATE TEMP TABLE sys_databases (name nvarchar_256, database_id int, state int, state_desc nvarchar_256);
CREATE TEMP TABLE sysdatabases (name nvarchar_256, dbid int, filename nvarchar_256);
CREATE TEMP TABLE syslogins (name nvarchar_256, dbname nvarchar_256, sysadmin int);
CREATE TEMP TABLE sys_server_principals (name nvarchar_256, principal_id int, type nvarchar_256, default_database_name nvarchar_256);
CREATE TEMP VIEW sys_sql_logins AS SELECT * FROM sys_server_principals WHERE type = 'S';");
			c.CreateFunction("getdate", () => Values.ToText(DateTime.Now), false);
			c.CreateFunction("len", (string v) => v?.TrimEnd().Length);
			// The result is always a double, while ROUND in SQL Server keeps the type of its
			// argument, so a decimal rounded here comes back as a float.
			c.CreateFunction("sql_round", (object v, long scale) => v == null ? null : (object)(double)Math.Round(Convert.ToDecimal(v, System.Globalization.CultureInfo.InvariantCulture), (int)scale, MidpointRounding.AwayFromZero));
			c.CreateFunction("scope_identity", () => s == null || s.ScopeIdentity < 0 ? null : (long?)s.ScopeIdentity, false);
			c.CreateFunction("sql_datetime", (object v) => v == null ? null : Values.ToText(Values.ToDateTime(v)));
			c.CreateFunction("concat", (object[] a) => string.Concat(a.Select(Values.ToText)));
			// Guid.ToString gives lowercase hex digits, while SQL Server prints uniqueidentifier
			// values in uppercase.
			c.CreateFunction("newid", () => Guid.NewGuid().ToString(), false);
			c.CreateFunction("db_name", () => s?.Database ?? db, false);
			c.CreateFunction("suser_sname", () => s?.Login, false);
			c.CreateFunction("db_id", (string n) =>
			{
				// The id is the 1-based position in __databases by rowid. Master is 1 and the
				// first created database is 2, and dropping a database shifts later ids down. SQL
				// Server keeps ids 1 to 4 for master, tempdb, model and msdb and never renumbers.
				long i = MasterRows("SELECT name FROM __databases ORDER BY rowid").FindIndex(r => ((string)r[0]).Equals(n ?? "", StringComparison.OrdinalIgnoreCase)) + 1;
				return i > 0 ? (long?)i : null;
			}, false);
			c.CreateFunction("object_id", (string n) => ObjectId(c, n), false);
			c.CreateFunction("object_definition", (long id) => Scalar(c, "SELECT definition FROM __modules WHERE rowid = @p", id - 1000000) as string, false);
			c.CreateFunction("objectproperty", (long id, string p) =>
			{
				// Only IsUserTable, IsView and IsProcedure are recognised, and any other property
				// gives 0 for an existing object, where SQL Server knows many more.
				string type = Scalar(c, "SELECT type FROM __modules WHERE rowid = @p", id - 1000000) as string;
				if (type == null) return null;
				return (long?)((p.Equals("IsUserTable", StringComparison.OrdinalIgnoreCase) && type == "U") || (p.Equals("IsView", StringComparison.OrdinalIgnoreCase) && type == "V")
					|| (p.Equals("IsProcedure", StringComparison.OrdinalIgnoreCase) && type == "P") ? 1 : 0);
			}, false);
			c.CreateFunction("ident_seed", (string t) => Ident(c, t, true), false);
			c.CreateFunction("ident_incr", (string t) => Ident(c, t, false), false);
			c.CreateFunction("dateadd", (string part, long n, object d) => d == null ? null : Values.ToText(DateAdd(part, n, Values.ToDateTime(d))));
			c.CreateFunction("datediff", (string part, object a, object b) => a == null || b == null ? null : (long?)DateDiff(part, Values.ToDateTime(a), Values.ToDateTime(b)));
			c.CreateFunction("datepart", (string part, object d) => d == null ? null : (long?)DatePart(part, Values.ToDateTime(d)));
			return c;
		}

		static object Scalar(SqliteConnection c, string sql, object p)
		{
			using (var cmd = new SqliteCommand(sql, c)) { cmd.Parameters.AddWithValue("@p", p ?? DBNull.Value); object o = cmd.ExecuteScalar(); return o is DBNull ? null : o; }
		}

		static long? ObjectId(SqliteConnection c, string name)
		{
			if (name == null) return null;
			var t = Parser.Tokenize(name); int i = 0;
			object id = Scalar(c, "SELECT 1000000 + rowid FROM __modules WHERE name = @p", Translator.Name(t, ref i));
			return id == null ? null : (long?)Convert.ToInt64(id);
		}

		/// <summary>DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE of a stored type such as nvarchar_50.</summary>
		static object TypeInfo(string decl, int k)
		{
			if (decl == null) return null;
			if (decl == "INTEGER") decl = "int";
			var parts = decl.ToLowerInvariant().Split('_');
			string b = parts[0];
			if (k == 0) return b;
			bool chars = b.Contains("char") || b.Contains("binary") || b == "text" || b == "ntext";
			long? Arg(int n) => parts.Length > n ? (parts[n] == "max" ? -1 : long.TryParse(parts[n], out long v) ? v : (long?)null) : null;
			if (k == 1) return chars ? Arg(1) ?? (b.Contains("text") ? 1073741823 : 1) : null;
			if (b == "decimal" || b == "numeric") return k == 2 ? Arg(1) ?? 18 : Arg(2) ?? 0;
			var ints = new Dictionary<string, long> { ["int"] = 10, ["bigint"] = 19, ["smallint"] = 5, ["tinyint"] = 3, ["money"] = 19, ["float"] = 53 };
			return ints.TryGetValue(b, out long prec) ? (k == 2 ? prec : (b == "money" ? 4L : b == "float" ? null : 0L)) : null;
		}

		static DateTime DateAdd(string part, long n, DateTime d)
		{
			// Quarter and millisecond fall to the default and add days, where SQL Server adds 3
			// months or milliseconds. An unknown part also adds days here, where SQL Server raises
			// an error.
			switch (part)
			{
				case "year": case "yy": case "yyyy": return d.AddYears((int)n);
				case "month": case "mm": case "m": return d.AddMonths((int)n);
				case "week": case "wk": case "ww": return d.AddDays(7 * n);
				case "hour": case "hh": return d.AddHours(n);
				case "minute": case "mi": case "n": return d.AddMinutes(n);
				case "second": case "ss": case "s": return d.AddSeconds(n);
				default: return d.AddDays(n);
			}
		}

		static long DateDiff(string part, DateTime a, DateTime b)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return b.Year - a.Year;
				case "month": case "mm": case "m": return (b.Year - a.Year) * 12 + b.Month - a.Month;
				// Hours, minutes and seconds are truncated elapsed time, not boundaries crossed:
				// from 10:59 to 11:01 gives 0 hours here but 1 in SQL Server. Week and other
				// unlisted parts give days.
				case "hour": case "hh": return (long)(b - a).TotalHours;
				case "minute": case "mi": case "n": return (long)(b - a).TotalMinutes;
				case "second": case "ss": case "s": return (long)(b - a).TotalSeconds;
				default: return (b.Date - a.Date).Days;
			}
		}

		static long DatePart(string part, DateTime d)
		{
			switch (part)
			{
				case "year": case "yy": case "yyyy": return d.Year;
				case "month": case "mm": case "m": return d.Month;
				case "hour": case "hh": return d.Hour;
				case "minute": case "mi": case "n": return d.Minute;
				case "weekday": case "dw": return (int)d.DayOfWeek + 1;
				// Other parts, such as second, week or quarter, return the day of the month
				// instead of their own value.
				default: return d.Day;
			}
		}

		/// <summary>Fills the server-level catalog tables (databases, logins) of a connection before a query reads them.</summary>
		public static void RefreshCatalog(SqliteConnection c)
		{
			var dbs = MasterRows("SELECT name, path FROM __databases ORDER BY rowid");
			var logins = MasterRows("SELECT name, default_db, sysadmin FROM __logins ORDER BY rowid");
			string Q(object o) => "'" + Convert.ToString(o).Replace("'", "''") + "'";
			var sb = new StringBuilder("DELETE FROM sys_databases; DELETE FROM sysdatabases; DELETE FROM syslogins; DELETE FROM sys_server_principals; DELETE FROM sys_sysprocesses;");
			foreach (var s in Sessions.Keys)
			{
				int id = dbs.FindIndex(d => ((string)d[0]).Equals(s.Database, StringComparison.OrdinalIgnoreCase)) + 1;
				sb.Append($"INSERT INTO sys_sysprocesses VALUES ({s.Spid}, {id}, {Q(s.Login)});");
			}
			for (int i = 0; i < dbs.Count; i++)
				sb.Append($"INSERT INTO sys_databases VALUES ({Q(dbs[i][0])}, {i + 1}, 0, 'ONLINE'); INSERT INTO sysdatabases VALUES ({Q(dbs[i][0])}, {i + 1}, {Q(dbs[i][1])});");
			for (int i = 0; i < logins.Count; i++)
				sb.Append($"INSERT INTO syslogins VALUES ({Q(logins[i][0])}, {Q(logins[i][1])}, {logins[i][2]}); INSERT INTO sys_server_principals VALUES ({Q(logins[i][0])}, {i + 1}, {(((string)logins[i][0]).Contains('\\') ? "'U'" : "'S'")}, {Q(logins[i][1])});");
			using (var cmd = new SqliteCommand(sb.ToString(), c)) cmd.ExecuteNonQuery();
		}

		/// <summary>Fills the INFORMATION_SCHEMA tables of a connection from the T-SQL definitions of its tables and views.</summary>
		public static void RefreshSchema(SqliteConnection c, string db)
		{
			using (var x = new SqliteCommand("DELETE FROM INFORMATION_SCHEMA_COLUMNS; DELETE FROM INFORMATION_SCHEMA_TABLE_CONSTRAINTS; DELETE FROM INFORMATION_SCHEMA_KEY_COLUMN_USAGE; DELETE FROM INFORMATION_SCHEMA_REFERENTIAL_CONSTRAINTS; DELETE FROM INFORMATION_SCHEMA_CHECK_CONSTRAINTS", c)) x.ExecuteNonQuery();
			void Insert(string table, params object[] vals)
			{
				using (var cmd = new SqliteCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", vals.Select((v, i) => "@p" + i)) + ")", c))
				{
					for (int i = 0; i < vals.Length; i++) cmd.Parameters.AddWithValue("@p" + i, vals[i] ?? DBNull.Value);
					cmd.ExecuteNonQuery();
				}
			}
			var mods = new List<(string name, string type, string def)>();
			using (var r = new SqliteCommand("SELECT name, type, definition FROM __modules WHERE type IN ('U','V') ORDER BY rowid", c).ExecuteReader())
				while (r.Read()) mods.Add((r.GetString(0), r.GetString(1), r.GetString(2)));
			var tables = mods.Where(m => m.type == "U").Select(m => Ddl.ParseTable(m.def)).ToList();
			var ints = new Dictionary<string, long> { ["int"] = 10, ["bigint"] = 19, ["smallint"] = 5, ["tinyint"] = 3, ["money"] = 19, ["smallmoney"] = 10, ["float"] = 53, ["real"] = 24 };
			foreach (var (name, cols, cons) in tables)
			{
				var pk = cons.FirstOrDefault(k => k.Type == "PRIMARY KEY");
				for (int i = 0; i < cols.Count; i++)
				{
					var col = cols[i]; string b = col.BaseType;
					object len = b.Contains("char") || b.Contains("binary") ? (col.Args.Count == 0 ? 1L : col.Args[0] == "max" ? -1L : long.Parse(col.Args[0]))
						: b == "text" || b == "image" ? 2147483647L : b == "ntext" ? 1073741823L : null;
					object prec = b == "decimal" || b == "numeric" ? (col.Args.Count > 0 ? long.Parse(col.Args[0]) : 18L) : ints.TryGetValue(b, out long pr) ? pr : null;
					object scale = b == "decimal" || b == "numeric" ? (col.Args.Count > 1 ? long.Parse(col.Args[1]) : 0L) : b == "money" || b == "smallmoney" ? 4L : prec != null && b != "float" && b != "real" ? 0L : null;
					bool inPk = pk != null && pk.Cols.Any(p => p.Equals(col.Name, StringComparison.OrdinalIgnoreCase));
					string dflt = col.Default == null ? null : col.Default.StartsWith("(") ? col.Default : "(" + col.Default + ")";
					// The last value fills IS_IDENTITY, a column that the real
					// INFORMATION_SCHEMA.COLUMNS does not have.
					Insert("INFORMATION_SCHEMA_COLUMNS", db, "dbo", name, col.Name, (long)i + 1, dflt, col.NotNull || inPk ? "NO" : "YES", b, len, prec, scale, col.Identity ? 1L : 0L);
				}
				foreach (var k in cons)
				{
					Insert("INFORMATION_SCHEMA_TABLE_CONSTRAINTS", db, "dbo", k.Name, db, "dbo", name, k.Type);
					for (int i = 0; i < k.Cols.Count && k.Type != "CHECK"; i++) Insert("INFORMATION_SCHEMA_KEY_COLUMN_USAGE", db, "dbo", k.Name, db, "dbo", name, k.Cols[i], (long)i + 1);
					if (k.Type == "CHECK") Insert("INFORMATION_SCHEMA_CHECK_CONSTRAINTS", db, "dbo", k.Name, k.Check);
					if (k.Type != "FOREIGN KEY") continue;
					var target = tables.FirstOrDefault(tb => tb.name.Equals(k.RefTable, StringComparison.OrdinalIgnoreCase)).cons?
						.FirstOrDefault(u => (u.Type == "PRIMARY KEY" && k.RefCols.Count == 0) || ((u.Type == "PRIMARY KEY" || u.Type == "UNIQUE") && u.Cols.SequenceEqual(k.RefCols, StringComparer.OrdinalIgnoreCase)));
					string Rule(string on) { int p = k.Actions.IndexOf("ON " + on, StringComparison.Ordinal); return p < 0 ? "NO ACTION" : k.Actions.Substring(p + on.Length + 4).Split(new[] { " ON " }, StringSplitOptions.None)[0].Trim(); }
					Insert("INFORMATION_SCHEMA_REFERENTIAL_CONSTRAINTS", db, "dbo", k.Name, db, "dbo", target?.Name, Rule("UPDATE"), Rule("DELETE"));
				}
			}
			foreach (var v in mods.Where(m => m.type == "V"))
				using (var r = new SqliteCommand("SELECT name, type, \"notnull\" FROM pragma_table_info(@t)", c) { Parameters = { new SqliteParameter("@t", v.name) } }.ExecuteReader())
					for (long i = 1; r.Read(); i++)
					{
						string decl = r.IsDBNull(1) ? "" : r.GetString(1);
						Insert("INFORMATION_SCHEMA_COLUMNS", db, "dbo", v.name, r.GetString(0), i, null, r.GetInt64(2) != 0 ? "NO" : "YES", TypeInfo(decl, 0), TypeInfo(decl, 1), TypeInfo(decl, 2), TypeInfo(decl, 3), 0L);
					}
		}

		/// <summary>IDENT_SEED / IDENT_INCR of a table, read from its definition.</summary>
		static long? Ident(SqliteConnection c, string table, bool seed)
		{
			string def = table == null ? null : Definition(c, table);
			if (def == null) return null;
			var col = Ddl.ParseTable(def).cols.FirstOrDefault(x => x.Identity);
			return col == null ? null : (long?)(seed ? col.Seed : col.Incr);
		}

		/// <summary>The identity column of a table (INTEGER PRIMARY KEY AUTOINCREMENT), or null.</summary>
		public static string IdentityColumn(SqliteConnection c, string table) =>
			Scalar(c, "SELECT name FROM pragma_table_info(@p) WHERE type = 'INTEGER' AND pk = 1", table) as string;

		public static string Definition(SqliteConnection c, string name)
		{
			var t = Parser.Tokenize(name); int i = 0;
			return Scalar(c, "SELECT definition FROM __modules WHERE name = @p", Translator.Name(t, ref i)) as string;
		}

		public static string Procedure(SqliteConnection c, string name) =>
			Scalar(c, "SELECT definition FROM __modules WHERE type = 'P' AND name = @p", name) as string;

		public static List<string> Tables(SqliteConnection c)
		{
			var res = new List<string>();
			using (var r = new SqliteCommand("SELECT name FROM __modules WHERE type = 'U' ORDER BY rowid", c).ExecuteReader())
				while (r.Read()) res.Add(r.GetString(0));
			return res;
		}
		#endregion

		#region BACKUP and RESTORE
		public static void BackupOrRestore(Session s, TdsWriter w, List<Tok> t)
		{
			int i = 2;
			if (!t[1].Is("DATABASE")) throw new SqlError(50000, t[0].Text + " " + t[1].Text + " is not supported by this server.");
			string db = Translator.Name(t, ref i);
			int d = t.FindIndex(x => x.Is("DISK"));
			string file = t[d + 2].Text, path = MapPath(file);
			if (t[0].Is("BACKUP"))
			{
				string name = DatabaseName(db) ?? throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
				if (!Directory.Exists(Path.GetDirectoryName(path)))
					throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 3(The system cannot find the path specified.).");
				string script;
				using (var c = Open(name, null)) script = Script(c, name);
				File.WriteAllText(path, script);
				// The backup is a T-SQL text script rather than a SQL Server backup set. The page
				// count reported is script length / 8192 + 1, so a 20000-character script gives 3.
				w.Message(false, 4035, 0, "Processed " + (script.Length / 8192 + 1) + " pages for database '" + name + "', file '" + name + "' on file 1.");
				w.Message(false, 3014, 0, "BACKUP DATABASE successfully processed " + (script.Length / 8192 + 1) + " pages.");
				return;
			}
			if (!File.Exists(path)) throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 2(The system cannot find the file specified.).");
			string text = File.ReadAllText(path);
			// A real SQL Server .bak file is binary and holds NUL bytes, so it is rejected with
			// 3241. Only text scripts, such as those Script writes, can be restored.
			if (text.Contains('\0')) throw new SqlError(3241, "The media family on device '" + file + "' is incorrectly formed. SQL Server cannot process this media family.");
			var moves = new List<string>();
			for (int j = 0; j + 3 < t.Count; j++) if (t[j].Is("MOVE") && t[j + 2].Is("TO")) moves.Add(t[j + 3].Text);
			string target = moves.FirstOrDefault(m => m.EndsWith(".mdf", StringComparison.OrdinalIgnoreCase)) ?? moves.FirstOrDefault();
			bool replace = t.Any(x => x.Is("REPLACE"));
			if (DatabaseName(db) != null)
			{
				if (!replace) throw new SqlError(3154, "The backup set holds a backup of a database other than the existing '" + db + "' database.");
				// Only the caller's own use blocks the restore, and other sessions are released by
				// DropDatabase; SQL Server fails with 3101 while any other connection uses the
				// database.
				if (s.Database.Equals(db, StringComparison.OrdinalIgnoreCase)) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
				DropDatabase(db, s);
			}
			string dbPath = target == null ? Path.Combine(DataDir, db + ".mdf") : MapPath(target);
			Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
			foreach (string f in new[] { dbPath, dbPath + "-wal", dbPath + "-shm" }) if (replace) File.Delete(f);
			CreateDatabase(db, dbPath);
			// SQL Server writes the log file too: each other MOVE target gets a file.
			foreach (string log in moves.Where(m => m != target).Select(MapPath))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(log));
				File.WriteAllText(log, "");
			}
			var rs = new Session(db) { ForeignKeys = false };
			try { new Interp(rs, new TdsWriter()).RunScript(text); }
			catch (Exception ex)
			{
				rs.Release(db);
				DropDatabase(db, s);
				w.Message(true, ex is SqlError se ? se.Number : 50000, 16, ex.Message);
				throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
			}
			rs.Release(db);
			w.Message(false, 3211, 0, "100 percent processed.");
			w.Message(false, 3014, 0, "RESTORE DATABASE successfully processed " + (text.Length / 8192 + 1) + " pages.");
		}

		static string Literal(object v)
		{
			switch (v)
			{
				case null: case DBNull _: return "NULL";
				case long l: return l.ToString();
				case double d: return d.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
				case byte[] b: return "0x" + Convert.ToHexString(b);
				default: return "N'" + Convert.ToString(v).Replace("'", "''") + "'";
			}
		}

		/// <summary>The T-SQL script of a database: tables, rows, indexes, views and procedures, batches separated by GO.</summary>
		public static string Script(SqliteConnection c, string db)
		{
			var sb = new StringBuilder("-- SQL Server stand-in backup of database [" + db + "], " + DateTime.Now.ToString(Values.DateFormat) + "\r\n");
			var mods = new List<(string name, string type, string def)>();
			using (var r = new SqliteCommand("SELECT name, type, definition FROM __modules ORDER BY rowid", c).ExecuteReader())
				while (r.Read()) mods.Add((r.GetString(0), r.GetString(1), r.GetString(2)));
			foreach (var m in mods.Where(m => m.type == "U")) sb.Append(m.def.Trim()).Append("\r\nGO\r\n");
			foreach (var m in mods.Where(m => m.type == "U"))
			{
				bool identity = IdentityColumn(c, m.name) != null;
				using (var r = new SqliteCommand("SELECT * FROM " + Translator.Quote(m.name), c).ExecuteReader())
				{
					string cols = string.Join(", ", Enumerable.Range(0, r.FieldCount).Select(i => "[" + r.GetName(i) + "]"));
					int n = 0;
					while (r.Read())
					{
						if (n++ == 0 && identity) sb.Append("SET IDENTITY_INSERT [" + m.name + "] ON\r\n");
						var vals = new object[r.FieldCount]; r.GetValues(vals);
						sb.Append("INSERT [" + m.name + "] (" + cols + ") VALUES (" + string.Join(", ", vals.Select(Literal)) + ")\r\n");
						if (n % 500 == 0) sb.Append("GO\r\n");
					}
					if (n > 0) sb.Append(identity ? "SET IDENTITY_INSERT [" + m.name + "] OFF\r\nGO\r\n" : "GO\r\n");
				}
			}
			foreach (var m in mods.Where(m => m.type != "U")) sb.Append(m.def.Trim()).Append("\r\nGO\r\n");
			return sb.ToString();
		}
		#endregion
	}
}
