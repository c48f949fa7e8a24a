// Stands in for SQL Server's DDL: CREATE/ALTER/DROP of tables, views, procedures, indexes, databases and logins,
// kept as SQLite schema plus the T-SQL text of each object (table __modules) for the catalog and for BACKUP.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	static class Ddl
	{
		static readonly HashSet<string> sColumnWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
			{ "NOT", "NULL", "CONSTRAINT", "PRIMARY", "UNIQUE", "REFERENCES", "CHECK", "IDENTITY", "COLLATE", "FOREIGN", "DEFAULT", "ROWGUIDCOL" };

		static string Word(List<Tok> t, int i) => i < t.Count ? t[i].Text.ToUpperInvariant() : "";

		public static void SaveModule(SqliteConnection c, string name, string type, string tbl, string def)
		{
			var cmd = new SqliteCommand("INSERT OR REPLACE INTO __modules (name, type, tbl, definition) VALUES (@n, @t, @b, @d)", c);
			cmd.Parameters.AddWithValue("@n", name); cmd.Parameters.AddWithValue("@t", type);
			cmd.Parameters.AddWithValue("@b", (object)tbl ?? DBNull.Value); cmd.Parameters.AddWithValue("@d", def);
			cmd.ExecuteNonQuery();
		}

		static void DeleteModule(SqliteConnection c, string name)
		{
			var cmd = new SqliteCommand("DELETE FROM __modules WHERE name = @n OR (type = 'I' AND tbl = @n)", c);
			cmd.Parameters.AddWithValue("@n", name); cmd.ExecuteNonQuery();
		}

		static string ModuleType(SqliteConnection c, string name)
		{
			var cmd = new SqliteCommand("SELECT type FROM __modules WHERE name = @n", c);
			cmd.Parameters.AddWithValue("@n", name);
			return cmd.ExecuteScalar() as string;
		}

		#region CREATE
		public static void Create(Session s, TdsWriter w, Simple st, Translator tr)
		{
			var t = st.T;
			int i = 1;
			bool unique = false;
			while (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED") || t[i].Is("OR")) { unique |= t[i].Is("UNIQUE"); i++; }
			string what = Word(t, i);
			i++;
			switch (what)
			{
				case "TABLE":
				{
					string sql = TableSql(st.Src, null, s, out string name, out long seed);
					if (ModuleType(s.Conn, name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
					s.Exec(sql);
					RoundTriggers(s, st.Src);
					if (seed != 1) s.Exec("INSERT INTO sqlite_sequence (name, seq) VALUES ('" + name.Replace("'", "''") + "', " + (seed - 1) + ")");
					SaveModule(s.Conn, name, "U", null, st.Src);
					return;
				}
				case "VIEW":
				{
					string name = Translator.Name(t, ref i);
					if (ModuleType(s.Conn, name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
					string cols = "";
					if (t[i].IsSym("(")) { int c = Translator.Close(t, i); cols = "(" + tr.Sql(t, i + 1, c) + ") "; i = c + 1; }
					while (!t[i].Is("AS")) i++; // WITH SCHEMABINDING etc.
					s.Exec("CREATE VIEW " + Translator.Quote(name) + cols + " AS " + tr.Sql(t, i + 1, t.Count));
					SaveModule(s.Conn, name, "V", null, st.Src);
					return;
				}
				case "PROCEDURE": case "PROC":
				{
					string name = Translator.Name(t, ref i);
					if (ModuleType(s.Conn, name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
					// Only the text is stored, so the body is not parsed until the procedure runs
					// and a syntax error first appears at EXEC; SQL Server rejects it at CREATE.
					SaveModule(s.Conn, name, "P", null, st.Src);
					return;
				}
				case "INDEX":
				{
					string name = t[i++].Text; i++; // ON
					string tbl = Translator.Name(t, ref i);
					int c = Translator.Close(t, i);
					var cols = Translator.SplitCommas(t, i + 1, c).Select(x => Translator.Quote(x[0].Text) + (x.Count > 1 && x[1].Is("DESC") ? " DESC" : ""));
					// Anything after the column list, such as INCLUDE, a WHERE filter or WITH
					// options, is ignored here, while SQL Server builds covering or filtered
					// indexes from it.
					s.Exec("CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Translator.Quote(name) + " ON " + Translator.Quote(tbl) + " (" + string.Join(", ", cols) + ")");
					SaveModule(s.Conn, name, "I", tbl, st.Src);
					return;
				}
				case "DATABASE":
				{
					string name = Translator.Name(t, ref i);
					int f = t.FindIndex(x => x.Is("FILENAME"));
					string file = f >= 0 ? t[f + 2].Text : null;
					if (t.Count >= 2 && t[t.Count - 1].Is("FOR_ATTACH") || t.Count >= 2 && t[t.Count - 1].Is("ATTACH") && t[t.Count - 2].Is("FOR"))
						Server.Attach(name, file);
					else Server.CreateDatabase(name, file);
					return;
				}
				case "LOGIN":
				{
					string name = Translator.Name(t, ref i);
					int p = t.FindIndex(x => x.Is("PASSWORD")), d = t.FindIndex(x => x.Is("DEFAULT_DATABASE"));
					Server.CreateLogin(name, p >= 0 ? t[p + 2].Text : null, d >= 0 ? t[d + 2].Text : "master");
					return;
				}
				// CREATE USER, SCHEMA and ROLE succeed without creating anything in this stub; SQL
				// Server creates the principal or schema and fails on a duplicate name.
				case "USER": case "SCHEMA": case "ROLE": return;
			}
			throw new SqlError(50000, "CREATE " + what + " is not supported by this server.");
		}

		/// <summary>A column of a T-SQL CREATE TABLE.</summary>
		public class ColDef
		{
			public string Name, Type, BaseType, Default; public List<string> Args; public List<Tok> DefaultToks;
			public bool NotNull, Identity; public long Seed = 1, Incr = 1;
		}

		/// <summary>A PRIMARY KEY, UNIQUE, FOREIGN KEY or CHECK constraint (inline ones too), with its name.</summary>
		public class ConsDef
		{
			public string Name, Type, RefTable, Actions = "", Check; public List<string> Cols = new List<string>(), RefCols = new List<string>(); public List<Tok> CheckToks;
		}

		/// <summary>Reads a T-SQL CREATE TABLE: columns and constraints (unnamed constraints get SQL Server-like names).</summary>
		public static (string name, List<ColDef> cols, List<ConsDef> cons) ParseTable(string src)
		{
			var t = Parser.Tokenize(src);
			int i = 2;
			string name = Translator.Name(t, ref i);
			int close = Translator.Close(t, i);
			var cols = new List<ColDef>(); var cons = new List<ConsDef>();
			string Text(List<Tok> x, int a, int b) => a >= b ? "" : src.Substring(x[a].Pos, x[b - 1].End - x[a].Pos);
			foreach (var it in Translator.SplitCommas(t, i + 1, close))
			{
				int j = 0;
				ConsDef Cons(string type)
				{
					var c = new ConsDef { Type = type };
					if (j >= 2 && it[j - 2].Is("CONSTRAINT")) c.Name = it[j - 1].Text;
					cons.Add(c); return c;
				}
				ColDef col = null;
				if (!(it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN") || it[0].Is("CHECK")))
				{
					col = new ColDef { Name = it[0].Text };
					j = 1;
					col.Type = Interp.TypeText(it, ref j);
					int p = col.Type.IndexOf('(');
					col.BaseType = (p < 0 ? col.Type : col.Type.Substring(0, p)).ToLowerInvariant();
					col.Args = p < 0 ? new List<string>() : col.Type.Substring(p + 1).TrimEnd(')').Split(',').Select(a => a.Trim()).ToList();
					cols.Add(col);
				}
				while (j < it.Count)
				{
					string k = Word(it, j);
					if (k == "CONSTRAINT") { j += 2; continue; }
					if (k == "IDENTITY")
					{
						col.Identity = true; j++;
						if (j < it.Count && it[j].IsSym("("))
						{
							var a = Translator.SplitCommas(it, j + 1, Translator.Close(it, j));
							col.Seed = long.Parse(string.Concat(a[0].Select(x => x.Text))); col.Incr = a.Count > 1 ? long.Parse(string.Concat(a[1].Select(x => x.Text))) : 1;
							j = Translator.Close(it, j) + 1;
						}
					}
					else if (k == "NOT" && Word(it, j + 1) == "NULL") { col.NotNull = true; j += 2; }
					else if (k == "NOT" && Word(it, j + 1) == "FOR") j += 3;
					else if (k == "DEFAULT")
					{
						int e = j + 1, d = 0;
						for (; e < it.Count; e++) { if (it[e].IsSym("(")) d++; else if (it[e].IsSym(")")) d--; else if (d == 0 && it[e].Kind == TokenKind.Word && sColumnWords.Contains(it[e].Text)) break; }
						col.DefaultToks = it.GetRange(j + 1, e - j - 1); col.Default = Text(it, j + 1, e); j = e;
					}
					else if (k == "PRIMARY" || k == "UNIQUE")
					{
						var c = Cons(k == "PRIMARY" ? "PRIMARY KEY" : "UNIQUE");
						j += k == "PRIMARY" ? 2 : 1;
						while (Word(it, j) == "CLUSTERED" || Word(it, j) == "NONCLUSTERED") j++;
						if (col != null) c.Cols.Add(col.Name); else c.Cols = ColList(it, ref j);
						if (Word(it, j) == "WITH") j = Translator.Close(it, j + 1) + 1;
						if (Word(it, j) == "ON") j += 2;
					}
					else if (k == "FOREIGN" || k == "REFERENCES")
					{
						var c = Cons("FOREIGN KEY");
						if (k == "FOREIGN") j += 2;
						if (col != null) c.Cols.Add(col.Name); else c.Cols = ColList(it, ref j);
						j++; // REFERENCES
						c.RefTable = Translator.Name(it, ref j);
						if (j < it.Count && it[j].IsSym("(")) c.RefCols = ColList(it, ref j);
						while (Word(it, j) == "ON")
						{
							int n = Word(it, j + 2) == "NO" || Word(it, j + 2) == "SET" ? 4 : 3;
							c.Actions += " " + string.Join(" ", it.Skip(j).Take(n).Select(x => x.Text.ToUpperInvariant()));
							j += n;
						}
					}
					else if (k == "CHECK")
					{
						var c = Cons("CHECK");
						j++; if (Word(it, j) == "NOT") j += 3;
						int cl = Translator.Close(it, j);
						c.CheckToks = it.GetRange(j + 1, cl - j - 1); c.Check = Text(it, j, cl + 1); j = cl + 1;
					}
					else j++; // COLLATE x, ROWGUIDCOL, ...
				}
			}
			// Unnamed constraints get a fixed name built from the table, columns and referenced
			// table, while SQL Server appends a generated hexadecimal suffix to such names.
			foreach (var c in cons.Where(c => c.Name == null))
				c.Name = c.Type == "PRIMARY KEY" ? "PK__" + name : (c.Type == "UNIQUE" ? "UQ__" : c.Type == "CHECK" ? "CK__" : "FK__") + name + "__" + string.Join("_", c.Cols) + (c.RefTable != null ? "__" + c.RefTable : "");
			return (name, cols, cons);
		}

		/// <summary>Translates a T-SQL CREATE TABLE to SQLite. An IDENTITY primary key becomes INTEGER PRIMARY KEY AUTOINCREMENT,
		/// types keep their arguments in the declared type name (nvarchar_50, decimal_18_2) so results can be typed.</summary>
		public static string TableSql(string src, string asName, Session s, out string name, out long seed)
		{
			var (tname, cols, cons) = ParseTable(src);
			var tr = new Translator(s);
			name = tname; seed = 1;
			var pk = cons.FirstOrDefault(c => c.Type == "PRIMARY KEY");
			var defs = new List<string>();
			foreach (var c in cols)
			{
				string d = Translator.Quote(c.Name) + " ";
				// Only an IDENTITY column that is the whole primary key gets generated values, and
				// its increment is never applied; SQL Server generates values for any IDENTITY
				// column and steps by the declared increment.
				if (c.Identity && pk != null && pk.Cols.Count == 1 && pk.Cols[0].Equals(c.Name, StringComparison.OrdinalIgnoreCase))
				{
					d += "INTEGER PRIMARY KEY AUTOINCREMENT";
					seed = c.Seed; cons.Remove(pk);
				}
				else d += Translator.SqliteType(c.BaseType, c.Args) + (c.NotNull ? " NOT NULL" : "");
				if (c.DefaultToks != null) d += " DEFAULT (" + tr.Sql(c.DefaultToks) + ")";
				var st = SqlType.FromDecl(c.Type);
				if (st != null && st.Tds == 0xE7 && c.BaseType != "uniqueidentifier") d += " COLLATE NOCASE";
				defs.Add(d);
			}
			string L(List<string> l) => "(" + string.Join(", ", l.Select(Translator.Quote)) + ")";
			foreach (var c in cons)
				defs.Add("CONSTRAINT " + Translator.Quote(c.Name) + " " + c.Type + " " + (c.Type == "CHECK" ? "(" + tr.Sql(c.CheckToks) + ")"
					: L(c.Cols) + (c.RefTable == null ? "" : " REFERENCES " + Translator.Quote(c.RefTable) + (c.RefCols.Count > 0 ? " " + L(c.RefCols) : "") + c.Actions)));
			return "CREATE TABLE " + Translator.Quote(asName ?? name) + " (\n  " + string.Join(",\n  ", defs) + "\n)";
		}

		/// <summary>Rounds stored decimal and money values to the column's scale, as SQL Server stores them
		/// (so the values a client reads back compare equal to what is stored).</summary>
		static void RoundTriggers(Session s, string def)
		{
			var (name, cols, _) = ParseTable(def);
			var sets = cols.Select(c => (c, st: SqlType.FromDecl(c.Type))).Where(x => x.st != null && (x.st.Tds == 0x6A || x.st.Tds == 0x6E))
				.Select(x => Translator.Quote(x.c.Name) + " = sql_round(" + Translator.Quote(x.c.Name) + ", " + (x.st.Tds == 0x6E ? 4 : x.st.Scale) + ")").ToList();
			if (sets.Count == 0) return;
			string q = Translator.Quote(name), body = " ON " + q + " BEGIN UPDATE " + q + " SET " + string.Join(", ", sets) + " WHERE rowid = NEW.rowid; END";
			s.Exec("CREATE TRIGGER " + Translator.Quote("__round_i_" + name) + " AFTER INSERT" + body);
			s.Exec("CREATE TRIGGER " + Translator.Quote("__round_u_" + name) + " AFTER UPDATE" + body);
		}

		static List<string> ColList(List<Tok> t, ref int j)
		{
			int c = Translator.Close(t, j);
			var res = Translator.SplitCommas(t, j + 1, c).Select(x => x[0].Text).ToList();
			j = c + 1;
			return res;
		}
		#endregion

		#region ALTER / DROP
		public static void Alter(Session s, TdsWriter w, Simple st, Translator tr)
		{
			var t = st.T;
			int i = 2;
			string what = Word(t, 1);
			string name = Translator.Name(t, ref i);
			switch (what)
			{
				case "TABLE":
				{
					if (t[i].Is("WITH")) i += 2;
					// SQL Server turns checking of the named constraints on or off; this stub
					// keeps enforcing them either way.
					if (t[i].Is("CHECK") || t[i].Is("NOCHECK")) return; // CHECK/NOCHECK CONSTRAINT: constraints stay as they are
					// Only ADD is handled; ALTER COLUMN and DROP COLUMN or CONSTRAINT, which SQL
					// Server supports, fail here with error 50000.
					if (!t[i].Is("ADD")) throw new SqlError(50000, "ALTER TABLE " + t[i].Text + " is not supported by this server.");
					string def = Server.Definition(s.Conn, name) ?? throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
					var dt = Parser.Tokenize(def);
					int open = dt.FindIndex(x => x.IsSym("(")), close = Translator.Close(dt, open);
					foreach (var item in Translator.SplitCommas(t, i + 1, t.Count))
					{
						string text = st.Src.Substring(item[0].Pos - t[0].Pos, item[item.Count - 1].End - item[0].Pos);
						int f = item.FindIndex(x => x.Is("FOR"));
						if (item.Any(x => x.Is("DEFAULT")) && f > 0)
						{
							// ADD CONSTRAINT DF DEFAULT (x) FOR col: put the default into the column's definition
							string col = item[f + 1].Text;
							var colItem = Translator.SplitCommas(dt, open + 1, close).First(c => c[0].Text.Equals(col, StringComparison.OrdinalIgnoreCase));
							int d = item.FindIndex(x => x.Is("DEFAULT"));
							string expr = st.Src.Substring(item[d + 1].Pos - t[0].Pos, item[f - 1].End - item[d + 1].Pos);
							def = def.Insert(colItem[colItem.Count - 1].End, " DEFAULT " + expr);
						}
						else def = def.Insert(dt[close].Pos, ",\r\n\t" + text);
						dt = Parser.Tokenize(def); close = Translator.Close(dt, open);
					}
					Rebuild(s, name, def);
					return;
				}
				case "PROCEDURE": case "PROC":
					if (ModuleType(s.Conn, name) != "P") throw new SqlError(208, "Invalid object name '" + name + "'.");
					SaveModule(s.Conn, name, "P", null, "CREATE" + st.Src.Substring(5));
					return;
				case "VIEW":
					s.Exec("DROP VIEW IF EXISTS " + Translator.Quote(name));
					DeleteModule(s.Conn, name);
					Create(s, w, new Simple(Parser.Tokenize("CREATE" + st.Src.Substring(5)), "CREATE" + st.Src.Substring(5)), tr);
					return;
				case "DATABASE":
					// Only MODIFY NAME has an effect; every other ALTER DATABASE option is
					// accepted and ignored, unlike SQL Server, which applies it.
					if (t[i].Is("MODIFY") && t[i + 1].Is("NAME")) Server.RenameDatabase(name, t[i + 3].Text);
					return; // SET SINGLE_USER / MULTI_USER etc.
				case "LOGIN":
				{
					int p = t.FindIndex(x => x.Is("PASSWORD"));
					// Options other than PASSWORD, such as DEFAULT_DATABASE or DISABLE, are
					// ignored here but applied by SQL Server.
					if (p >= 0) Server.CreateLogin(name, t[p + 2].Text, null);
					return;
				}
			}
			throw new SqlError(50000, "ALTER " + what + " is not supported by this server.");
		}

		/// <summary>Recreates a table from a changed T-SQL definition, keeping its rows and indexes.</summary>
		static void Rebuild(Session s, string name, string def)
		{
			string sql = TableSql(def, "__new_" + name, s, out _, out _);
			var cols = new List<string>();
			using (var r = new SqliteCommand("SELECT name FROM pragma_table_info(@t)", s.Conn) { Parameters = { new SqliteParameter("@t", name) } }.ExecuteReader())
				while (r.Read()) cols.Add(Translator.Quote(r.GetString(0)));
			var indexes = new List<string>();
			using (var r = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = @t", s.Conn) { Parameters = { new SqliteParameter("@t", name) } }.ExecuteReader())
				while (r.Read()) indexes.Add(r.GetString(0));
			string list = string.Join(", ", cols), q = Translator.Quote(name);
			object seq = new SqliteCommand("SELECT 1 FROM sqlite_master WHERE name = 'sqlite_sequence'", s.Conn).ExecuteScalar() == null ? null
				: new SqliteCommand("SELECT seq FROM sqlite_sequence WHERE name = @t", s.Conn) { Parameters = { new SqliteParameter("@t", name) } }.ExecuteScalar();
			s.Exec("PRAGMA foreign_keys = OFF; PRAGMA legacy_alter_table = ON");
			try
			{
				s.Exec(sql);
				s.Exec("INSERT INTO " + Translator.Quote("__new_" + name) + " (" + list + ") SELECT " + list + " FROM " + q);
				s.Exec("DROP TABLE " + q);
				s.Exec("ALTER TABLE " + Translator.Quote("__new_" + name) + " RENAME TO " + q);
				foreach (string ix in indexes) s.Exec(ix);
				RoundTriggers(s, def);
				if (seq != null) s.Exec("DELETE FROM sqlite_sequence WHERE name = '" + name.Replace("'", "''") + "'; INSERT INTO sqlite_sequence (name, seq) VALUES ('" + name.Replace("'", "''") + "', " + seq + ")");
			}
			finally { s.Exec("PRAGMA legacy_alter_table = OFF; PRAGMA foreign_keys = " + (s.ForeignKeys ? "ON" : "OFF")); }
			SaveModule(s.Conn, name, "U", null, def);
		}

		public static void Drop(Session s, TdsWriter w, List<Tok> t)
		{
			string what = Word(t, 1);
			int i = 2;
			bool ifExists = t[i].Is("IF") && t[i + 1].Is("EXISTS");
			if (ifExists) i += 2;
			foreach (var item in Translator.SplitCommas(t, i, t.Count))
			{
				int j = 0;
				string name = Translator.Name(item, ref j);
				switch (what)
				{
					case "DATABASE": Server.DropDatabase(name, s); continue;
					case "LOGIN": Server.DropLogin(name); continue;
					// DROP USER, SCHEMA and ROLE do nothing here, even for names that do not
					// exist, where SQL Server drops the object or raises an error.
					case "USER": case "SCHEMA": case "ROLE": continue;
				}
				string type = ModuleType(s.Conn, name);
				string want = what == "TABLE" ? "U" : what == "VIEW" ? "V" : what == "INDEX" ? "I" : "P";
				if (type != want)
				{
					if (ifExists) continue;
					throw new SqlError(3701, "Cannot drop the " + what.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 11);
				}
				if (want == "U") s.Exec("DROP TABLE " + Translator.Quote(name));
				else if (want == "V") s.Exec("DROP VIEW " + Translator.Quote(name));
				else if (want == "I") s.Exec("DROP INDEX " + Translator.Quote(name));
				DeleteModule(s.Conn, name);
			}
		}
		#endregion
	}
}
