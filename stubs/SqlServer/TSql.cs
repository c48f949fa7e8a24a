// Stands in for SQL Server's T-SQL engine: splits batches into statements, translates them to SQLite and interprets
// the control flow (IF/ELSE, BEGIN..END, variables, stored procedures) that SQLite does not have.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	enum TokenKind { Word, Quoted, Var, Str, Num, Blob, Sym }

	class Tok
	{
		public TokenKind Kind; public string Text; public int Pos, End;
		public bool Is(string word) => (Kind == TokenKind.Word) && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
		public bool IsSym(string s) => Kind == TokenKind.Sym && Text == s;
		public bool IsName => Kind == TokenKind.Word || Kind == TokenKind.Quoted;
		public override string ToString() => Text;
	}

	#region Statements
	abstract class Stmt { }
	class Simple : Stmt { public List<Tok> T; public string Src; public Simple(List<Tok> t, string src) { T = t; Src = src; } public string Lead => T[0].Text.ToUpperInvariant(); }
	class Block : Stmt { public List<Stmt> Body = new List<Stmt>(); }
	class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
	class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
	#endregion

	static class Parser
	{
		static readonly HashSet<string> sStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "USE", "SET", "DECLARE", "IF", "ELSE", "BEGIN", "END",
			"EXEC", "EXECUTE", "RETURN", "PRINT", "BACKUP", "RESTORE", "WHILE", "TRUNCATE", "COMMIT", "ROLLBACK", "GRANT", "DBCC", "RAISERROR", "GO"
		};

		public static List<Tok> Tokenize(string s)
		{
			var list = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
				if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
				{
					int depth = 0;
					do
					{
						if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '*') { depth++; i += 2; }
						else if (s[i] == '*' && i + 1 < s.Length && s[i + 1] == '/') { depth--; i += 2; }
						else i++;
					} while (depth > 0 && i < s.Length);
					continue;
				}
				int start = i;
				var t = new Tok { Pos = start };
				if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; c = '\''; }
				if (c == '\'' || c == '[' || c == '"')
				{
					char close = c == '[' ? ']' : c;
					var sb = new StringBuilder(); i++;
					while (i < s.Length)
					{
						if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
						sb.Append(s[i++]);
					}
					t.Kind = c == '\'' ? TokenKind.Str : TokenKind.Quoted; t.Text = sb.ToString();
				}
				else if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
				{
					i += 2; while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
					t.Kind = TokenKind.Blob; t.Text = s.Substring(start + 2, i - start - 2);
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
				{
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < s.Length && char.IsDigit(s[i])) i++; }
					t.Kind = TokenKind.Num; t.Text = s.Substring(start, i - start);
				}
				else if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
				{
					i++;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
					t.Kind = c == '@' ? TokenKind.Var : TokenKind.Word; t.Text = s.Substring(start, i - start);
				}
				else
				{
					string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
					if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||") i += 2; else i++;
					t.Kind = TokenKind.Sym; t.Text = s.Substring(start, i - start);
				}
				t.End = i;
				list.Add(t);
			}
			return list;
		}

		/// <summary>Splits a script on lines that hold only GO.</summary>
		public static IEnumerable<string> SplitGo(string script) =>
			Regex.Split(script, @"^[ \t]*GO[ \t]*(?:--[^\n]*)?\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim().Length > 0);

		public static List<Stmt> Parse(string src)
		{
			var toks = Tokenize(src);
			int i = 0;
			var list = new List<Stmt>();
			while (i < toks.Count) { var s = Statement(toks, ref i, src); if (s != null) list.Add(s); }
			return list;
		}

		static Stmt Statement(List<Tok> t, ref int i, string src)
		{
			while (i < t.Count && t[i].IsSym(";")) i++;
			if (i >= t.Count) return null;
			Tok first = t[i];
			if (first.Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION"))))
			{
				i++;
				var b = new Block();
				while (i < t.Count && !t[i].Is("END")) { var s = Statement(t, ref i, src); if (s != null) b.Body.Add(s); }
				i++;
				return b;
			}
			if (first.Is("IF") || first.Is("WHILE"))
			{
				i++;
				var cond = Until(t, ref i, null);
				var body = Statement(t, ref i, src);
				if (first.Is("WHILE")) return new WhileStmt { Cond = cond, Body = body };
				var st = new IfStmt { Cond = cond, Then = body };
				while (i < t.Count && t[i].IsSym(";")) i++;
				if (i < t.Count && t[i].Is("ELSE")) { i++; st.Else = Statement(t, ref i, src); }
				return st;
			}
			int from = i;
			List<Tok> toks;
			if ((first.Is("CREATE") || first.Is("ALTER")) && i + 1 < t.Count && (t[i + 1].Is("VIEW") || t[i + 1].Is("PROCEDURE") || t[i + 1].Is("PROC") || t[i + 1].Is("FUNCTION") || t[i + 1].Is("TRIGGER")))
			{
				toks = t.GetRange(i, t.Count - i); i = t.Count;
			}
			else { i++; toks = new List<Tok> { first }; toks.AddRange(Until(t, ref i, first)); }
			// A GO that reaches the server is dropped here, while SQL Server, for which GO is not
			// T-SQL, reports an error for it.
			if (first.Is("GO")) return null;
			return new Simple(toks, src.Substring(toks[0].Pos, toks[toks.Count - 1].End - toks[0].Pos));
		}

		/// <summary>Collects tokens up to the start of the next statement (lead is the statement's first token).</summary>
		static List<Tok> Until(List<Tok> t, ref int i, Tok lead)
		{
			var res = new List<Tok>();
			int depth = 0, caseDepth = 0;
			bool setSeen = false, valuesSeen = false, selectSeen = false;
			string l = lead?.Text.ToUpperInvariant() ?? "";
			for (; i < t.Count; i++)
			{
				Tok x = t[i], prev = res.Count > 0 ? res[res.Count - 1] : lead;
				if (x.IsSym("(")) depth++;
				else if (x.IsSym(")")) depth--;
				else if (x.Is("CASE")) caseDepth++;
				else if (x.Is("END") && caseDepth > 0) { caseDepth--; res.Add(x); continue; }
				if (depth == 0 && x.IsSym(";")) break;
				if (x.Is("VALUES")) valuesSeen = true;
				if (depth <= 0 && x.Kind == TokenKind.Word && sStarts.Contains(x.Text) && !(caseDepth > 0 && x.Is("ELSE")))
				{
					bool part = false;
					if (prev != null && ((prev.Is("ON") && (x.Is("DELETE") || x.Is("UPDATE"))) || (prev.Is("WITH") && x.Is("ROLLBACK")))) part = true;
					else if (x.Is("SELECT") && prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) part = true;
					else if (x.Is("SELECT") && l == "INSERT" && !valuesSeen && !selectSeen && prev != null && (prev.IsSym(")") || prev.IsName)) part = selectSeen = true;
					else if ((x.Is("EXEC") || x.Is("EXECUTE")) && l == "INSERT" && !valuesSeen && !selectSeen) part = true;
					else if (x.Is("SET") && (l == "UPDATE" && !setSeen || l == "ALTER")) part = setSeen = true;
					else if (l == "ALTER" && (x.Is("DROP") || x.Is("ROLLBACK"))) part = true;
					if (!part) break;
				}
				res.Add(x);
			}
			return res;
		}
	}

	/// <summary>Translates T-SQL expressions and statements (as tokens) into SQLite SQL.</summary>
	class Translator
	{
		public readonly HashSet<string> Vars = new HashSet<string>();
		public bool UsesServerCatalog, UsesSchemaCatalog;
		readonly Session mS;

		public Translator(Session s) { mS = s; }

		public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

		/// <summary>Reads a (multi-part) object name at t[i]; returns the last part, skipping server/database/schema parts.</summary>
		public static string Name(List<Tok> t, ref int i)
		{
			var parts = new List<string> { t[i].Text };
			i++;
			while (i < t.Count && t[i].IsSym("."))
			{
				i++;
				if (i < t.Count && t[i].IsName) { parts.Add(t[i].Text); i++; } else parts.Add("");
			}
			string last = parts[parts.Count - 1];
			if (parts.Count >= 2)
			{
				string schema = parts[parts.Count - 2];
				if (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
					return schema.ToLowerInvariant() == "sys" ? "sys_" + last : "INFORMATION_SCHEMA_" + last.ToUpperInvariant();
			}
			return last;
		}

		public static int Close(List<Tok> t, int open)
		{
			int d = 0;
			for (int j = open; j < t.Count; j++)
			{
				if (t[j].IsSym("(")) d++;
				else if (t[j].IsSym(")") && --d == 0) return j;
			}
			return t.Count - 1;
		}

		/// <summary>Splits t[from..to) at commas outside parentheses.</summary>
		public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
		{
			var res = new List<List<Tok>> { new List<Tok>() };
			int d = 0;
			for (int j = from; j < to; j++)
			{
				if (t[j].IsSym("(")) d++; else if (t[j].IsSym(")")) d--;
				if (d == 0 && t[j].IsSym(",")) { res.Add(new List<Tok>()); continue; }
				res[res.Count - 1].Add(t[j]);
			}
			return res;
		}

		static readonly HashSet<string> sSysTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "sys_databases", "sysdatabases", "syslogins", "sys_server_principals", "sys_sql_logins", "sys_sysprocesses" };
		public const string Now = "getdate()";

		public static string SqliteType(string baseType, List<string> args)
		{
			string b = baseType.ToLowerInvariant();
			return args.Count == 0 ? b : b + "_" + string.Join("_", args.Select(a => a.Trim().ToLowerInvariant()));
		}

		public string Sql(List<Tok> t) => Sql(t, 0, t.Count);

		public string Sql(List<Tok> t, int from, int to)
		{
			var sb = new StringBuilder();
			var limits = new Stack<(int depth, string limit)>();
			int depth = 0;
			bool insert = from < to && t[from].Is("INSERT"), delete = from < to && t[from].Is("DELETE");
			for (int i = from; i < to; i++)
			{
				Tok x = t[i];
				void Emit(string s) { if (sb.Length > 0 && s != ")" && s != "," && s != "." && !(sb.Length > 0 && (sb[sb.Length - 1] == '(' || sb[sb.Length - 1] == '.'))) sb.Append(' '); sb.Append(s); }
				switch (x.Kind)
				{
					case TokenKind.Str: Emit("'" + x.Text.Replace("'", "''") + "'"); continue;
					case TokenKind.Num: Emit(x.Text); continue;
					case TokenKind.Blob: Emit("X'" + (x.Text.Length % 2 == 1 ? "0" : "") + x.Text + "'"); continue;
					case TokenKind.Var:
						switch (x.Text.ToUpperInvariant())
						{
							// @@IDENTITY is turned into the same call as SCOPE_IDENTITY, so
							// identities inserted by triggers are not seen, unlike in SQL Server.
							case "@@IDENTITY": Emit("scope_identity()"); break;
							case "@@ROWCOUNT": Emit(mS.RowCount.ToString()); break;
							// @@ERROR is always 0 here, whereas SQL Server gives the error number
							// of the last statement.
							case "@@ERROR": Emit("0"); break;
							case "@@TRANCOUNT": Emit(mS.TranCount.ToString()); break;
							case "@@SPID": Emit(mS.Spid.ToString()); break;
							case "@@SERVERNAME": case "@@SERVICENAME": Emit("'" + Server.Name + "'"); break;
							case "@@VERSION": Emit("'SQL Server stand-in 10.50.1600 (SQLite)'"); break;
							default: string v = x.Text.ToLowerInvariant(); Vars.Add(v); Emit(v); break;
						}
						continue;
					case TokenKind.Sym:
						if (x.Text == "(") { depth++; Emit("("); continue; }
						if (x.Text == ")")
						{
							if (limits.Count > 0 && limits.Peek().depth == depth) sb.Append(" LIMIT " + limits.Pop().limit);
							depth--; Emit(")"); continue;
						}
						// A + becomes string concatenation only when a neighbouring token is a
						// string literal, so two text columns joined with + are added as numbers
						// by SQLite, while SQL Server concatenates them by their type.
						if (x.Text == "+" && ((i > from && t[i - 1].Kind == TokenKind.Str) || (i + 1 < to && t[i + 1].Kind == TokenKind.Str))) { Emit("||"); continue; }
						Emit(x.Text == "!<" ? ">=" : x.Text == "!>" ? "<=" : x.Text);
						continue;
				}
				// names and keywords
				bool call = i + 1 < to && t[i + 1].IsSym("(");
				string up = x.Kind == TokenKind.Word ? x.Text.ToUpperInvariant() : "";
				if (x.Kind == TokenKind.Word && call)
				{
					int close = Close(t, i + 1);
					switch (up)
					{
						case "ISNULL": Emit("ifnull"); continue;
						// GETUTCDATE and SYSDATETIME become the same getdate() call as GETDATE,
						// whereas SQL Server returns UTC for GETUTCDATE and a finer datetime2
						// value for SYSDATETIME.
						case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": Emit(Now); i = close; continue;
						case "LEN": Emit("len"); continue;
						case "CONVERT": case "CAST":
						{
							var args = up == "CAST" ? null : SplitCommas(t, i + 2, close);
							List<Tok> expr, type;
							// The third, style argument of CONVERT is ignored, so formatted date
							// or number conversions do not follow SQL Server's styles.
							if (args != null) { type = args[0]; expr = args[1]; }
							else
							{
								int asAt = -1, d = 0;
								for (int j = i + 2; j < close; j++) { if (t[j].IsSym("(")) d++; else if (t[j].IsSym(")")) d--; else if (d == 0 && t[j].Is("AS")) asAt = j; }
								expr = t.GetRange(i + 2, asAt - i - 2); type = t.GetRange(asAt + 1, close - asAt - 1);
							}
							string tn = type[0].Text.ToLowerInvariant(), e = Sql(expr);
							var st = SqlType.FromDecl(tn);
							if (st == null) Emit("CAST(" + e + " AS " + tn + ")");
							else if (st.Tds == 0x6F) Emit("sql_datetime(" + e + ")");
							else if (st.Tds == 0x26 || st.Tds == 0x68) Emit("CAST(" + e + " AS INTEGER)");
							else if (st.Tds == 0x6A || st.Tds == 0x6E || st.Tds == 0x6D) Emit("CAST(" + e + " AS REAL)");
							else if (st.Tds == 0xE7) Emit("CAST(" + e + " AS TEXT)");
							else Emit("CAST(" + e + " AS BLOB)");
							i = close; continue;
						}
						case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
							Emit(up.ToLowerInvariant() + "('" + t[i + 2].Text.ToLowerInvariant() + "'");
							depth++; i += 2; continue;
					}
				}
				if (x.Kind == TokenKind.Word)
				{
					if (up == "CURRENT_TIMESTAMP") { Emit(Now); continue; }
					if (up == "TOP")
					{
						string lim; int j = i + 1;
						if (t[j].IsSym("(")) { int c = Close(t, j); lim = "(" + Sql(t, j + 1, c) + ")"; j = c + 1; } else { lim = Sql(t, j, j + 1); j++; }
						// TOP n PERCENT adds no LIMIT, so every row comes back instead of n
						// percent, and WITH TIES is skipped, so rows tied with the last one are
						// cut off, unlike in SQL Server.
						if (j < to && t[j].Is("PERCENT")) j++; else limits.Push((depth, lim));
						if (j + 1 < to && t[j].Is("WITH") && t[j + 1].Is("TIES")) j += 2;
						i = j - 1; continue;
					}
					// Table hints such as NOLOCK or UPDLOCK are dropped, so they change no locking
					// here.
					if (up == "WITH" && i + 2 < to && t[i + 1].IsSym("(") && (t[i + 2].Is("NOLOCK") || t[i + 2].Is("ROWLOCK") || t[i + 2].Is("UPDLOCK") || t[i + 2].Is("HOLDLOCK")))
					{ i = Close(t, i + 1); continue; }
				}
				if (insert && i == from + 1 && up != "INTO") Emit("INTO");
				if (delete && i == from + 1 && up != "FROM") Emit("FROM");
				if (i + 1 < to && t[i + 1].IsSym(".") && !(x.Kind == TokenKind.Word && call))
				{
					// multi-part name: drop database and dbo parts; keep alias.column
					int j = i; var parts = new List<string> { t[j].Text }; j++;
					while (j < to && t[j].IsSym(".")) { j++; if (j < to && (t[j].IsName || t[j].IsSym("*"))) { parts.Add(t[j].Text); j++; } else parts.Add(""); }
					int dbo = parts.FindLastIndex(p => p.Equals("dbo", StringComparison.OrdinalIgnoreCase) || p == "");
					string schema = parts.Count >= 2 ? parts[parts.Count - 2] : "";
					string name;
					if (schema.Equals("sys", StringComparison.OrdinalIgnoreCase) || schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
						name = Quote(Name(t, ref i)); // re-reads the same parts
					else
					{
						if (dbo >= 0) parts = parts.Skip(dbo + 1).ToList();
						name = string.Join(".", parts.Select(p => p == "*" ? p : Quote(p)));
						i = j;
					}
					if (sSysTables.Contains(name.Trim('"'))) UsesServerCatalog = true;
					if (name.StartsWith("\"INFORMATION_SCHEMA_")) UsesSchemaCatalog = true;
					Emit(name); i--; continue;
				}
				if (x.Kind == TokenKind.Quoted) { Emit(Quote(x.Text)); continue; }
				if (sSysTables.Contains(x.Text)) UsesServerCatalog = true;
				Emit(x.Text);
			}
			while (limits.Count > 0) sb.Append(" LIMIT " + limits.Pop().limit);
			return sb.ToString();
		}
	}
}
