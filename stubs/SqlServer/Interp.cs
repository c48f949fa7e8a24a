// Stands in for SQL Server's statement execution: runs parsed T-SQL statements against the session's SQLite database,
// sends result sets, row counts and errors as TDS tokens, and interprets stored procedures kept as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	class Var { public SqlType Type; public object Value; }

	class Arg { public string Name; public object Value; public bool Output; public string OutVar; public SqlType Type; public int Ordinal; }

	class Interp
	{
		readonly Session S;
		readonly TdsWriter W;
		readonly Dictionary<string, Var> mVars = new Dictionary<string, Var>();
		bool mInProc;
		string mProcName = "";
		int mReturn;

		public Interp(Session s, TdsWriter w) { S = s; W = w; }

		#region Entry points
		public void RunBatch(string text)
		{
			try
			{
				// The first error stops this batch and every GO batch after it, whereas SQL Server
				// goes on with the next statement after statement-level errors such as a
				// constraint violation.
				foreach (string b in Parser.SplitGo(text)) if (Run(Parser.Parse(b))) break;
				W.Done(0, 0, 0);
			}
			catch (Exception ex) { Error(ex); W.Done(2, 0, 0); }
		}

		/// <summary>Runs a script (GO-separated batches); the first error is thrown.</summary>
		public void RunScript(string text)
		{
			foreach (string b in Parser.SplitGo(text)) Run(Parser.Parse(b));
		}

		public void RunRpc(string proc, List<RpcParam> ps, bool last)
		{
			var args = ps.Select(p => new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name.StartsWith("@") ? p.Name : "@" + p.Name, Value = p.Value, Output = p.Output, Type = p.Type, Ordinal = p.Ordinal }).ToList();
			try
			{
				mInProc = true;
				int ret = CallProc(proc, args);
				W.Byte(0x79); W.Int(ret);
				foreach (var a in args.Where(a => a.Output)) W.ReturnValue(a.Ordinal, ps[a.Ordinal].Name, a.Type, a.Value);
				W.Done((ushort)(last ? 0 : 1), 0, 0, 0xFE);
			}
			catch (Exception ex) { Error(ex); W.Done((ushort)(last ? 2 : 3), 0, 0, 0xFE); }
		}

		void Error(Exception ex)
		{
			SqlError e = ex as SqlError ?? (ex is SqliteException se ? Map(se) : new SqlError(50000, ex.Message));
			W.Message(true, e.Number, e.Class, e.Message, mProcName);
			Console.WriteLine("spid " + S.Spid + " error " + e.Number + ": " + e.Message);
		}

		SqlError Map(SqliteException e)
		{
			string m = e.Message;
			var mm = System.Text.RegularExpressions.Regex.Match(m, "'(.*)'");
			string inner = mm.Success ? mm.Groups[1].Value : m;
			int q = inner.IndexOf(": ", StringComparison.Ordinal);
			string detail = q >= 0 ? inner.Substring(q + 2) : inner;
			if (m.Contains("UNIQUE constraint failed"))
				return new SqlError(2627, (e.SqliteExtendedErrorCode == 1555 ? "Violation of PRIMARY KEY constraint" : "Violation of UNIQUE KEY constraint") + " '" + detail + "'. Cannot insert duplicate key in object 'dbo." + detail.Split('.')[0] + "'.", 14);
			if (m.Contains("FOREIGN KEY constraint failed") || m.Contains("CHECK constraint failed"))
				return new SqlError(547, "The statement conflicted with a " + (m.Contains("FOREIGN") ? "FOREIGN KEY" : "CHECK") + " constraint. The conflict occurred in database '" + S.Database + "'. The statement has been terminated.");
			if (m.Contains("NOT NULL constraint failed"))
				return new SqlError(515, "Cannot insert the value NULL into column '" + detail.Split('.').Last() + "', table '" + S.Database + ".dbo." + detail.Split('.')[0] + "'; column does not allow nulls. The statement has been terminated.");
			if (m.Contains("no such table")) return new SqlError(208, "Invalid object name '" + detail.Replace("main.", "") + "'.");
			if (m.Contains("no such column")) return new SqlError(207, "Invalid column name '" + detail + "'.");
			if (m.Contains("already exists")) return new SqlError(2714, "There is already an object named '" + detail.Split(' ').Last() + "' in the database.");
			if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax (" + detail + ").", 15);
			return new SqlError(50000, m);
		}
		#endregion

		#region Control flow
		bool Run(List<Stmt> list)
		{
			foreach (var s in list) if (Exec(s)) return true;
			return false;
		}

		bool Exec(Stmt st)
		{
			switch (st)
			{
				case Block b: return Run(b.Body);
				case IfStmt f: return Truth(f.Cond) ? Exec(f.Then) : f.Else != null && Exec(f.Else);
				case WhileStmt w:
					// WHILE fails with an error after about a million iterations; SQL Server sets
					// no such limit.
					for (int n = 0; Truth(w.Cond); n++) { if (Exec(w.Body)) return true; if (n > 1000000) throw new SqlError(50000, "WHILE loop runs too long."); }
					return false;
				case Simple s: return Simple(s);
			}
			return false;
		}

		bool Truth(List<Tok> cond)
		{
			var tr = new Translator(S);
			return Convert.ToInt64(Scalar("SELECT CASE WHEN " + tr.Sql(cond) + " THEN 1 ELSE 0 END", tr)) == 1;
		}
		#endregion

		#region SQLite access
		SqliteCommand Command(string sql, Translator tr)
		{
			if (tr.UsesServerCatalog) Server.RefreshCatalog(S.Conn);
			if (tr.UsesSchemaCatalog) Server.RefreshSchema(S.Conn, S.Database);
			var c = S.Conn.CreateCommand();
			c.CommandText = sql;
			foreach (string v in tr.Vars)
			{
				if (!mVars.TryGetValue(v, out Var var)) throw new SqlError(137, "Must declare the scalar variable \"" + v + "\".", 15);
				c.Parameters.AddWithValue(v, Values.ToSqlite(var.Value));
			}
			return c;
		}

		object Scalar(string sql, Translator tr)
		{
			using (var c = Command(sql, tr)) { object o = c.ExecuteScalar(); return o is DBNull ? null : o; }
		}

		object Eval(List<Tok> expr)
		{
			var tr = new Translator(S);
			return Scalar("SELECT " + tr.Sql(expr), tr);
		}

		void Done(ushort curCmd, long count)
		{
			W.Done((ushort)(1 | (S.NoCount ? 0 : 0x10)), curCmd, count, mInProc ? (byte)0xFF : (byte)0xFD);
		}

		void Assign(string name, object value)
		{
			if (!mVars.TryGetValue(name.ToLowerInvariant(), out Var v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
			v.Value = v.Type.Convert(value);
		}

		/// <summary>Runs a query and sends its rows; returns the row count.</summary>
		void Query(string sql, Translator tr, SqlType[] hints = null)
		{
			var names = new List<string>(); var types = new List<SqlType>(); var rows = new List<object[]>();
			using (var c = Command(sql, tr))
			using (var r = c.ExecuteReader())
			{
				for (int i = 0; i < r.FieldCount; i++)
				{
					string n = r.GetName(i);
					// A name with any character other than letters, digits, _, # and $ is sent
					// empty, so an alias such as [Total Price] arrives nameless, while SQL Server
					// sends it as written.
					names.Add(System.Text.RegularExpressions.Regex.IsMatch(n, @"^[\w#$]+$") ? n : "");
					string decl = null;
					try { decl = r.GetDataTypeName(i); } catch (Exception) { }
					types.Add(decl == "BLOB" || decl == "TEXT" || decl == "REAL" || decl == "INTEGER" ? null : SqlType.FromDecl(decl)); // storage classes: typed by value
				}
				while (r.Read())
				{
					var row = new object[r.FieldCount];
					for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
					rows.Add(row);
				}
			}
			for (int i = 0; i < types.Count; i++)
			{
				if (types[i] != null) continue;
				if (hints != null && i < hints.Length && hints[i] != null) { types[i] = hints[i]; continue; }
				var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
				// Expression columns are typed from the values returned, so an empty result
				// reports int and one query can report different types from run to run; SQL Server
				// types them from the expression.
				types[i] = vals.Count == 0 ? SqlType.Int(4) : vals.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? SqlType.Int(4)
					: SqlType.FromValue(vals.FirstOrDefault(v => !(v is long)) ?? vals[0]);
				if (types[i].Tds == 0xE7 && vals.Any(v => v is string s && s.Length > 4000)) types[i] = SqlType.NVarChar(-1);
			}
			W.ColMetadata(names, types);
			foreach (var row in rows) W.Row(types, row.Select((v, i) => types[i].Convert(v)).ToArray());
			S.RowCount = rows.Count;
			Done(0xC1, rows.Count);
		}

		int NonQuery(string sql, Translator tr)
		{
			using (var c = Command(sql, tr)) return c.ExecuteNonQuery();
		}
		#endregion

		#region Statements
		bool Simple(Simple s)
		{
			var t = s.T;
			var tr = new Translator(S);
			int i;
			switch (s.Lead)
			{
				case "USE": i = 1; S.UseDatabase(Translator.Name(t, ref i), W); return false;
				case "SET": Set(t); return false;
				case "DECLARE":
					foreach (var item in Translator.SplitCommas(t, 1, t.Count))
					{
						int j = 1;
						if (j < item.Count && item[j].Is("AS")) j++;
						string type = TypeText(item, ref j);
						// SQL Server supports table variables and cursors; this stub rejects both
						// with error 50000.
						if (type.Equals("TABLE", StringComparison.OrdinalIgnoreCase) || type.Equals("CURSOR", StringComparison.OrdinalIgnoreCase))
							throw new SqlError(50000, "DECLARE " + type + " is not supported by this server.");
						mVars[item[0].Text.ToLowerInvariant()] = new Var { Type = SqlType.FromDecl(type) ?? SqlType.NVarChar(4000) };
						if (j < item.Count && item[j].IsSym("=")) Assign(item[0].Text, Eval(item.GetRange(j + 1, item.Count - j - 1)));
					}
					return false;
				case "SELECT": Select(t); return false;
				case "INSERT": case "UPDATE": case "DELETE": case "MERGE":
				{
					int n = NonQuery(tr.Sql(t), tr);
					S.RowCount = n;
					if (s.Lead == "INSERT" && n > 0)
					{
						i = t[1].Is("INTO") ? 2 : 1;
						if (Server.IdentityColumn(S.Conn, Translator.Name(t, ref i)) != null)
							S.ScopeIdentity = (long)new SqliteCommand("SELECT last_insert_rowid()", S.Conn).ExecuteScalar();
					}
					Done(s.Lead == "INSERT" ? (ushort)0xC3 : s.Lead == "DELETE" ? (ushort)0xC4 : (ushort)0xC5, n);
					return false;
				}
				// Rows are deleted, but the AUTOINCREMENT counter is left as it is, so identity
				// values continue; SQL Server's TRUNCATE resets the identity to its seed.
				case "TRUNCATE": i = 2; S.Exec("DELETE FROM " + Translator.Quote(Translator.Name(t, ref i))); return false;
				case "CREATE": Ddl.Create(S, W, s, tr); return false;
				case "ALTER": Ddl.Alter(S, W, s, tr); return false;
				case "DROP": Ddl.Drop(S, W, t); return false;
				case "EXEC": case "EXECUTE": ExecStmt(t); return false;
				case "RETURN":
					mReturn = t.Count > 1 ? (int)Convert.ToInt64(Eval(t.GetRange(1, t.Count - 1)) ?? 0L) : 0;
					return true;
				case "PRINT": W.Message(false, 0, 0, Values.ToText(Eval(t.GetRange(1, t.Count - 1))), mProcName); return false;
				case "RAISERROR":
				{
					var args = Translator.SplitCommas(t, 2, Translator.Close(t, 1));
					int sev = args.Count > 1 ? (int)Convert.ToInt64(Eval(args[1])) : 16;
					var msg = Values.ToText(Eval(args[0]));
					// Severity above 10 throws and ends the batch, while SQL Server's RAISERROR
					// outside TRY goes on with the next statement; the state and printf-style
					// arguments are ignored, so placeholders such as %d stay in the message.
					if (sev > 10) throw new SqlError(50000, msg, (byte)sev);
					W.Message(false, 50000, (byte)sev, msg, mProcName); return false;
				}
				case "BEGIN": S.BeginTran(W); return false;
				case "COMMIT": S.CommitTran(W); return false;
				case "ROLLBACK": S.RollbackTran(W); return false;
				case "BACKUP": case "RESTORE":
					// The device and file names may be variables (DISK = @d0, sent as parameters).
					Server.BackupOrRestore(S, W, t.Select(x => x.Kind == TokenKind.Var ? new Tok { Kind = TokenKind.Str, Text = Values.ToText(Eval(new List<Tok> { x })) } : x).ToList());
					return false;
				// GRANT and DBCC are accepted and do nothing; SQL Server grants the permission or
				// runs the command.
				case "GRANT": case "DBCC": return false;
			}
			throw new SqlError(102, "Incorrect syntax near '" + t[0].Text + "'.", 15);
		}

		/// <summary>A type written as tokens ("nvarchar ( 50 )") at t[j], as text ("nvarchar(50)").</summary>
		public static string TypeText(List<Tok> t, ref int j)
		{
			if (j >= t.Count) return "";
			string s = t[j++].Text;
			if (j < t.Count && t[j].IsSym("("))
			{
				int c = Translator.Close(t, j);
				s += "(" + string.Join("", t.Skip(j + 1).Take(c - j - 1).Select(x => x.Text)) + ")";
				j = c + 1;
			}
			return s;
		}

		void Set(List<Tok> t)
		{
			if (t.Count > 2 && t[1].Kind == TokenKind.Var && t[2].IsSym("=")) { Assign(t[1].Text, Eval(t.GetRange(3, t.Count - 3))); return; }
			if (t.Count > 2 && t[1].Is("NOCOUNT")) S.NoCount = t[2].Is("ON");
			// ANSI_NULLS, QUOTED_IDENTIFIER, IDENTITY_INSERT (explicit identity values are always accepted), etc.
		}

		void Select(List<Tok> t)
		{
			var tr = new Translator(S);
			int k = 1;
			if (t.Count > 3 && t[k].Kind == TokenKind.Var && t[k + 1].IsSym("="))
			{
				int from = t.Count, d = 0;
				for (int j = 1; j < t.Count; j++)
				{
					if (t[j].IsSym("(")) d++; else if (t[j].IsSym(")")) d--;
					else if (d == 0 && (t[j].Is("FROM") || t[j].Is("WHERE") || t[j].Is("ORDER") || t[j].Is("GROUP"))) { from = j; break; }
				}
				var items = Translator.SplitCommas(t, 1, from);
				string sql = "SELECT " + string.Join(", ", items.Select(it => tr.Sql(it, 2, it.Count))) + " " + tr.Sql(t, from, t.Count);
				int n = 0;
				using (var c = Command(sql, tr))
				using (var r = c.ExecuteReader())
					while (r.Read())
					{
						n++;
						for (int j = 0; j < items.Count; j++) Assign(items[j][0].Text, r.IsDBNull(j) ? null : r.GetValue(j));
					}
				S.RowCount = n;
				return;
			}
			// a column that is just a variable has the variable's type
			int end = t.FindIndex(x => x.Is("FROM"));
			var list = Translator.SplitCommas(t, 1, end < 0 ? t.Count : end);
			var hints = list.Select(it => it.Count > 0 && it[0].Kind == TokenKind.Var && (it.Count == 1 || it[1].Is("AS") || it.Count == 2) && mVars.TryGetValue(it[0].Text.ToLowerInvariant(), out Var v) ? v.Type : null).ToArray();
			Query(tr.Sql(t), tr, hints);
		}

		void ExecStmt(List<Tok> t)
		{
			int i = 1;
			if (t.Count > 1 && (t[1].IsSym("(") || t[1].Kind == TokenKind.Str))
			{
				object sql = t[1].Kind == TokenKind.Str ? t[1].Text : Eval(t.GetRange(2, Translator.Close(t, 1) - 2));
				var inner = new Interp(S, W) { mInProc = mInProc };
				// Dynamic SQL receives the caller's variables and shares their Var objects, so it
				// can read and assign them; in SQL Server a string run by EXEC cannot see the
				// caller's variables.
				foreach (var kv in mVars) inner.mVars[kv.Key] = kv.Value;
				inner.Run(Parser.Parse(Values.ToText(sql)));
				return;
			}
			string retVar = null;
			if (t[i].Kind == TokenKind.Var && t[i + 1].IsSym("=")) { retVar = t[i].Text; i += 2; }
			string name = Translator.Name(t, ref i);
			var args = new List<Arg>();
			if (i < t.Count)
				foreach (var item in Translator.SplitCommas(t, i, t.Count))
				{
					var a = new Arg { Ordinal = args.Count };
					int j = 0;
					if (item.Count > 2 && item[0].Kind == TokenKind.Var && item[1].IsSym("=")) { a.Name = item[0].Text; j = 2; }
					int end = item.Count;
					if (end > j + 1 && (item[end - 1].Is("OUTPUT") || item[end - 1].Is("OUT"))) { a.Output = true; end--; }
					if (item[j].Is("DEFAULT")) continue;
					if (a.Output && item[j].Kind == TokenKind.Var) a.OutVar = item[j].Text;
					a.Value = end - j == 1 && item[j].Kind == TokenKind.Word && !item[j].Is("NULL") ? item[j].Text : Eval(item.GetRange(j, end - j));
					args.Add(a);
				}
			int ret = CallProc(name, args);
			foreach (var a in args.Where(a => a.OutVar != null)) Assign(a.OutVar, a.Value);
			if (retVar != null) Assign(retVar, (long)ret);
			W.Byte(0x79); W.Int(ret);
			W.Done(1, 0xE0, 0, 0xFE);
		}
		#endregion

		#region Procedures
		static object ArgValue(List<Arg> args, string name, int pos)
		{
			var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null);
			return a?.Value;
		}

		/// <summary>Runs a system or user stored procedure; output values are written back into args. Returns its return value.</summary>
		int CallProc(string name, List<Arg> args)
		{
			name = Parser.Tokenize(name).Last(x => x.IsName).Text; // [db].[dbo].[Proc], sys.sp_x
			string n = name.ToLowerInvariant();
			if (n.StartsWith("sys_sp_")) n = n.Substring(4);
			switch (n)
			{
				case "sp_executesql":
				{
					var inner = new Interp(S, W) { mInProc = mInProc };
					if (args.Count > 1 && args[1].Value is string decl && decl.Trim().Length > 0)
						foreach (var d in Translator.SplitCommas(Parser.Tokenize(decl), 0, Parser.Tokenize(decl).Count))
						{
							int j = 1; if (j < d.Count && d[j].Is("AS")) j++;
							inner.mVars[d[0].Text.ToLowerInvariant()] = new Var { Type = SqlType.FromDecl(TypeText(d, ref j)) ?? SqlType.NVarChar(4000) };
						}
					foreach (var a in args.Skip(2))
					{
						string key = a.Name?.ToLowerInvariant() ?? inner.mVars.Keys.ElementAtOrDefault(a.Ordinal - 2);
						if (key == null) continue;
						if (!inner.mVars.ContainsKey(key)) inner.mVars[key] = new Var { Type = a.Type ?? SqlType.FromValue(a.Value) };
						inner.mVars[key].Value = inner.mVars[key].Type.Convert(a.Value);
					}
					inner.Run(Parser.Parse(Values.ToText(args[0].Value)));
					foreach (var a in args.Skip(2).Where(a => a.Output)) a.Value = inner.mVars[a.Name.ToLowerInvariant()].Value;
					return 0;
				}
				case "sp_detach_db": Server.Detach(Values.ToText(ArgValue(args, "@dbname", 0))); return 0;
				case "sp_attach_db": Server.Attach(Values.ToText(ArgValue(args, "@dbname", 0)), Values.ToText(ArgValue(args, "@filename1", 1))); return 0;
				case "sp_addsrvrolemember": Server.AddSysadmin(Values.ToText(ArgValue(args, "@loginame", 0))); return 0;
				case "sp_helptext":
				{
					string def = Server.Definition(S.Conn, Values.ToText(ArgValue(args, "@objname", 0)))
						?? throw new SqlError(15009, "The object '" + ArgValue(args, "@objname", 0) + "' does not exist in database '" + S.Database + "'.");
					var type = new List<SqlType> { SqlType.NVarChar(255) };
					W.ColMetadata(new[] { "Text" }, type);
					var lines = def.Split('\n');
					foreach (string l in lines) W.Row(type, new object[] { l + "\n" });
					Done(0xC1, lines.Length);
					return 0;
				}
				case "sp_msforeachtable":
				{
					string cmd = Values.ToText(ArgValue(args, "@command1", 0));
					foreach (string tbl in Server.Tables(S.Conn)) new Interp(S, W) { mInProc = true }.Run(Parser.Parse(cmd.Replace("?", "[dbo].[" + tbl + "]")));
					return 0;
				}
				// These accept any arguments and change nothing, while SQL Server adds the user or
				// role member or sets the default database.
				case "sp_grantdbaccess": case "sp_adduser": case "sp_addrolemember": case "sp_defaultdb": return 0;
			}
			string text = Server.Procedure(S.Conn, name) ?? throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
			var t = Parser.Tokenize(text);
			int i = t.FindIndex(x => x.Is("PROCEDURE") || x.Is("PROC")) + 1;
			string procName = Translator.Name(t, ref i);
			var frame = new Interp(S, W) { mInProc = true, mProcName = procName };
			int asAt = i, depth = 0;
			for (; asAt < t.Count; asAt++)
			{
				if (t[asAt].IsSym("(")) depth++; else if (t[asAt].IsSym(")")) depth--;
				else if (depth == 0 && t[asAt].Is("AS")) break;
			}
			var ps = new List<(string name, bool output)>();
			int pstart = i < asAt && t[i].IsSym("(") ? i + 1 : i, pend = i < asAt && t[i].IsSym("(") ? Translator.Close(t, i) : asAt;
			if (pstart < pend)
				foreach (var p in Translator.SplitCommas(t, pstart, pend))
				{
					int j = 1; if (p[j].Is("AS")) j++;
					var v = new Var { Type = SqlType.FromDecl(TypeText(p, ref j)) ?? SqlType.NVarChar(4000) };
					string pn = p[0].Text.ToLowerInvariant();
					bool hasDefault = j < p.Count && p[j].IsSym("=");
					if (hasDefault)
					{
						int e = j + 1; while (e < p.Count && !p[e].Is("OUTPUT") && !p[e].Is("OUT") && !p[e].Is("READONLY")) e++;
						v.Value = v.Type.Convert(Eval(p.GetRange(j + 1, e - j - 1)));
					}
					int pos = ps.Count;
					var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(pn, StringComparison.OrdinalIgnoreCase)) ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null);
					if (a != null) v.Value = v.Type.Convert(a.Value);
					else if (!hasDefault) throw new SqlError(201, "Procedure or function '" + procName + "' expects parameter '" + p[0].Text + "', which was not supplied.");
					frame.mVars[pn] = v;
					ps.Add((pn, p.Any(x => x.Is("OUTPUT") || x.Is("OUT"))));
				}
			bool noCount = S.NoCount;
			try { frame.Run(Parser.Parse(text.Substring(t[asAt].End))); }
			finally { S.NoCount = noCount; }
			foreach (var a in args.Where(a => a.Output))
			{
				string key = a.Name?.ToLowerInvariant() ?? (a.Ordinal < ps.Count ? ps[a.Ordinal].name : null);
				if (key != null && frame.mVars.TryGetValue(key, out Var v)) a.Value = v.Value;
			}
			return frame.mReturn;
		}
		#endregion
	}
}
