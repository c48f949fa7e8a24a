// Stands in for SQL Server's connection handling: PRELOGIN, LOGIN7 (SQL logins and an NTLM/SPNEGO Windows sign-in),
// SQL batches, RPC requests (sp_executesql and stored procedures) and transaction manager requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	/// <summary>One client connection: its login, current database, SQLite connection and transaction.</summary>
	class Session
	{
		static int sNextSpid = 51;
		readonly Stream mStream;
		public readonly ushort Spid = (ushort)System.Threading.Interlocked.Increment(ref sNextSpid);
		int mPacketSize = 4096;
		public string Login;
		public string Database = "master";
		SqliteConnection mConn;
		public int TranCount;
		public long TxId;
		public bool NoCount, ForeignKeys = true;
		public long ScopeIdentity = -1, RowCount;
		public readonly HashSet<string> IdentityInsert = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public Session(TcpClient client) { mStream = client.GetStream(); }

		/// <summary>A session without a client, for the server's own work (RESTORE runs its script in one).</summary>
		public Session(string db) { Database = db; Login = "sa"; }

		/// <summary>The SQLite connection to the current database, opened on first use.</summary>
		public SqliteConnection Conn
		{
			get
			{
				if (mConn == null) mConn = Server.Open(Database, this);
				return mConn;
			}
		}

		/// <summary>Closes the SQLite connection if it is on the given database (before a drop, rename or restore).</summary>
		public void Release(string db)
		{
			if (mConn != null && db.Equals(Database, StringComparison.OrdinalIgnoreCase)) { mConn.Dispose(); mConn = null; TranCount = 0; }
		}

		public void UseDatabase(string db, TdsWriter w)
		{
			string name = Server.DatabaseName(db) ?? throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
			// Switching to another database commits an open transaction here, while SQL Server
			// keeps a transaction open across a change of database.
			if (TranCount > 0 && !name.Equals(Database, StringComparison.OrdinalIgnoreCase)) Exec("COMMIT");
			mConn?.Dispose(); mConn = null; TranCount = 0;
			string old = Database; Database = name;
			_ = Conn;
			w.EnvChange(1, name, old);
			w.Message(false, 5701, 0, "Changed database context to '" + name + "'.");
		}

		/// <summary>Back to the state right after login (the client reuses a pooled connection).</summary>
		void Reset()
		{
			// Only the transaction, database, NOCOUNT, identity and row count go back here, and
			// IdentityInsert and ForeignKeys keep their values, whereas SQL Server's connection
			// reset also drops temporary tables and restores SET options.
			if (TranCount > 0) { Exec("ROLLBACK"); TranCount = 0; }
			if (!Database.Equals(mLoginDbName, StringComparison.OrdinalIgnoreCase)) { mConn?.Dispose(); mConn = null; Database = mLoginDbName; }
			NoCount = false; ScopeIdentity = -1; RowCount = 0;
		}

		public void Exec(string sql)
		{
			using (var c = Conn.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
		}

		#region Transactions
		public void BeginTran(TdsWriter w)
		{
			if (TranCount++ > 0) return;
			Exec("BEGIN");
			TxId = DateTime.Now.Ticks;
			w.EnvChangeBytes(8, BitConverter.GetBytes(TxId), new byte[0]);
		}

		public void CommitTran(TdsWriter w)
		{
			if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			if (--TranCount > 0) return;
			Exec("COMMIT");
			w.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(TxId));
		}

		public void RollbackTran(TdsWriter w)
		{
			if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			TranCount = 0;
			Exec("ROLLBACK");
			w.EnvChangeBytes(10, new byte[0], BitConverter.GetBytes(TxId));
		}
		#endregion

		public void Run()
		{
			var w = new TdsWriter();
			try
			{
				while (true)
				{
					byte[] msg = TdsReader.ReadMessage(mStream, out byte type, out bool reset);
					if (msg == null) break;
					if (reset) Reset();
					var r = new TdsReader(msg);
					switch (type)
					{
						case 0x12: PreLogin(w); break;
						case 0x10: if (!Login7(r, w)) { w.Send(mStream, mPacketSize, Spid); return; } break;
						case 0x11: if (!Sspi(r.Data, w)) { w.Send(mStream, mPacketSize, Spid); return; } break;
						case 0x01: r.Headers(); new Interp(this, w).RunBatch(r.Unicode((msg.Length - r.Pos) / 2)); break;
						case 0x03: r.Headers(); Rpc(r, w); break;
						case 0x0E: r.Headers(); TransactionRequest(r, w); break;
						case 0x06: w.Done(0x20, 0, 0); break;
						default: w.Message(true, 4002, 16, "The incoming tabular data stream (TDS) protocol stream is incorrect."); w.Done(2, 0, 0); break;
					}
					if (!w.IsEmpty) w.Send(mStream, mPacketSize, Spid);
				}
			}
			catch (IOException) { }
			catch (Exception ex) { Console.Error.WriteLine("session " + Spid + ": " + ex); }
			finally
			{
				Server.Sessions.TryRemove(this, out _);
				mConn?.Dispose();
				mStream.Dispose();
			}
		}

		void PreLogin(TdsWriter w)
		{
			// VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator
			byte[][] opts = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
			int offset = opts.Length * 5 + 1;
			for (int i = 0; i < opts.Length; i++)
			{
				w.Byte((byte)i); w.Byte((byte)(offset >> 8)); w.Byte((byte)offset); w.Byte(0); w.Byte((byte)opts[i].Length);
				offset += opts[i].Length;
			}
			w.Byte(0xFF);
			foreach (var o in opts) w.Bytes(o);
		}

		#region Login
		byte[] mTdsVersion;
		string mLoginDb, mLoginDbName, mSspiKind;

		bool Login7(TdsReader r, TdsWriter w)
		{
			byte[] d = r.Data;
			mTdsVersion = new[] { d[7], d[6], d[5], d[4] };
			mPacketSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(d, 8)));
			string Str(int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, off, len * 2); }
			mLoginDb = Str(68);
			if ((d[25] & 0x80) != 0)
			{
				int off = BitConverter.ToUInt16(d, 78), len = BitConverter.ToUInt16(d, 80);
				if (len == 0xFFFF) len = BitConverter.ToInt32(d, 90);
				byte[] blob = new byte[len]; Array.Copy(d, off, blob, 0, len);
				byte[] challenge = Ntlm.Challenge(blob);
				mSspiKind = blob.Length > 0 && blob[0] == 0x60 ? "SPNEGO/NTLM" : "NTLM";
				if (challenge == null) return Fail(w, 18452, "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.");
				w.Byte(0xED); w.UShort((ushort)challenge.Length); w.Bytes(challenge);
				return true;
			}
			string user = Str(40);
			int poff = BitConverter.ToUInt16(d, 44), plen = BitConverter.ToUInt16(d, 46);
			byte[] pw = new byte[plen * 2];
			for (int i = 0; i < pw.Length; i++) { byte b = (byte)(d[poff + i] ^ 0xA5); pw[i] = (byte)((b << 4) | (b >> 4)); }
			string defaultDb = Server.CheckLogin(user, Encoding.Unicode.GetString(pw));
			if (defaultDb == null) return Fail(w, 18456, "Login failed for user '" + user + "'.");
			return LoginDone(user, defaultDb, w);
		}

		bool Sspi(byte[] token, TdsWriter w)
		{
			string user = Ntlm.Authenticate(token);
			if (user == null) return Fail(w, 18452, "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.");
			// A Windows sign-in starts in master unless the client names a database, where SQL
			// Server would use the login's configured default database.
			return LoginDone(user, "master", w);
		}

		bool LoginDone(string user, string defaultDb, TdsWriter w)
		{
			string db = string.IsNullOrEmpty(mLoginDb) ? defaultDb : mLoginDb;
			if (Server.DatabaseName(db) == null)
			{
				w.Message(true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
				return Fail(w, 18456, "Login failed for user '" + user + "'.");
			}
			Login = user;
			Database = mLoginDbName = Server.DatabaseName(db);
			w.EnvChange(1, Database, "master");
			w.Message(false, 5701, 0, "Changed database context to '" + Database + "'.");
			w.EnvChangeBytes(7, SqlType.Collation, new byte[0]);
			w.EnvChange(2, "us_english", "");
			w.Token(0xAD, t =>
			{
				t.Byte(1); t.Bytes(mTdsVersion); t.BVarChar("SQL Server stand-in"); t.Bytes(new byte[] { 10, 50, 0x06, 0x40 });
			});
			w.EnvChange(4, mPacketSize.ToString(), "4096");
			w.Done(0, 0, 0);
			Server.Sessions[this] = 0;
			Console.WriteLine("login " + user + (mSspiKind != null ? " (Windows sign-in, " + mSspiKind + ")" : "") + " spid " + Spid + " db " + Database);
			return true;
		}

		bool Fail(TdsWriter w, int number, string msg)
		{
			w.Message(true, number, 14, msg);
			w.Done(2, 0, 0);
			return false;
		}
		#endregion

		#region Requests
		void Rpc(TdsReader r, TdsWriter w)
		{
			while (r.More)
			{
				string proc;
				ushort nameLen = r.UShort();
				// Only procedure ID 10 gets a name here; the other well-known IDs that SQL Server
				// accepts, such as sp_prepare or sp_execute, reach the interpreter as '#' plus the
				// number.
				if (nameLen == 0xFFFF) { ushort id = r.UShort(); proc = id == 10 ? "sp_executesql" : "#" + id; }
				else proc = r.Unicode(nameLen);
				r.UShort(); // option flags
				var args = new List<RpcParam>();
				while (r.More && r.Data[r.Pos] != 0x80 && r.Data[r.Pos] != 0xFF)
				{
					var p = new RpcParam { Name = r.BVarChar() };
					byte status = r.Byte();
					p.Output = (status & 1) != 0;
					p.Value = r.TypedValue(out p.Type);
					p.Ordinal = args.Count;
					args.Add(p);
				}
				new Interp(this, w).RunRpc(proc, args, !r.More);
				if (r.More) r.Byte();
			}
		}

		void TransactionRequest(TdsReader r, TdsWriter w)
		{
			ushort req = r.UShort();
			try
			{
				switch (req)
				{
					case 5: BeginTran(w); break;
					case 7: CommitTran(w); break;
					case 8: if (TranCount > 0) RollbackTran(w); break;
					// Only begin, commit and rollback requests are handled; other requests that
					// SQL Server accepts, such as a save point (9), end in error 8509 here.
					default: throw new SqlError(8509, "Transaction manager request " + req + " is not supported.");
				}
				w.Done(0, 0, 0);
			}
			catch (SqlError e) { w.Message(true, e.Number, e.Class, e.Message); w.Done(2, 0, 0); }
		}
		#endregion
	}

	class RpcParam
	{
		public string Name; public bool Output; public object Value; public SqlType Type; public int Ordinal;
	}

	/// <summary>Windows sign-in: answers an NTLM NEGOTIATE (raw or inside SPNEGO) with a CHALLENGE, and takes the
	/// user named in the AUTHENTICATE. There is no domain here to check the response against.</summary>
	static class Ntlm
	{
		static readonly byte[] sNtlmOid = { 0x06, 0x0A, 0x2B, 0x06, 0x01, 0x04, 0x01, 0x82, 0x37, 0x02, 0x02, 0x0A };
		static readonly byte[] sSig = Encoding.ASCII.GetBytes("NTLMSSP\0");

		static int Find(byte[] blob, int type)
		{
			for (int i = 0; i + 12 <= blob.Length; i++)
				if (blob.Skip(i).Take(8).SequenceEqual(sSig) && BitConverter.ToInt32(blob, i + 8) == type) return i;
			return -1;
		}

		public static byte[] Challenge(byte[] blob)
		{
			int at = Find(blob, 1);
			if (at < 0) return null;
			uint clientFlags = BitConverter.ToUInt32(blob, at + 12);
			uint flags = 0x00000001 | 0x00000004 | 0x00000200 | 0x00008000 | 0x00010000 | 0x00080000 | 0x00800000 | 0x02000000
				| (clientFlags & (0x10u | 0x20u | 0x20000000u | 0x40000000u | 0x80000000u));
			byte[] target = Encoding.Unicode.GetBytes("STANDIN");
			var info = new MemoryStream();
			void Av(ushort id, byte[] v) { info.Write(BitConverter.GetBytes(id)); info.Write(BitConverter.GetBytes((ushort)v.Length)); info.Write(v); }
			Av(2, target); Av(1, Encoding.Unicode.GetBytes(Environment.MachineName.ToUpperInvariant()));
			Av(4, Encoding.Unicode.GetBytes("standin.local")); Av(3, Encoding.Unicode.GetBytes(Environment.MachineName.ToLowerInvariant()));
			Av(0, new byte[0]);
			byte[] ti = info.ToArray();
			var m = new MemoryStream();
			void Buf(int len, int off) { m.Write(BitConverter.GetBytes((ushort)len)); m.Write(BitConverter.GetBytes((ushort)len)); m.Write(BitConverter.GetBytes(off)); }
			m.Write(sSig); m.Write(BitConverter.GetBytes(2)); Buf(target.Length, 56); m.Write(BitConverter.GetBytes(flags));
			byte[] nonce = new byte[8]; Random.Shared.NextBytes(nonce); m.Write(nonce); m.Write(new byte[8]);
			Buf(ti.Length, 56 + target.Length); m.Write(new byte[] { 6, 1, 0xB1, 0x1D, 0, 0, 0, 15 });
			m.Write(target); m.Write(ti);
			byte[] ntlm = m.ToArray();
			if (at == 0) return ntlm;
			// SPNEGO NegTokenResp: accept-incomplete, supportedMech NTLM, responseToken
			return Der(0xA1, Der(0x30, Der(0xA0, Der(0x0A, new byte[] { 1 })), Der(0xA1, sNtlmOid), Der(0xA2, Der(0x04, ntlm))));
		}

		/// <summary>The "DOMAIN\user" of an AUTHENTICATE message, or null.</summary>
		public static string Authenticate(byte[] blob)
		{
			int at = Find(blob, 3);
			if (at < 0) return null;
			string Field(int pos)
			{
				int len = BitConverter.ToUInt16(blob, at + pos), off = BitConverter.ToInt32(blob, at + pos + 4);
				return Encoding.Unicode.GetString(blob, at + off, len);
			}
			string domain = Field(28), user = Field(36);
			return string.IsNullOrEmpty(user) ? null : string.IsNullOrEmpty(domain) ? user : domain + "\\" + user;
		}

		static byte[] Der(byte tag, params byte[][] parts)
		{
			byte[] body = parts.SelectMany(p => p).ToArray();
			var m = new MemoryStream(); m.WriteByte(tag);
			if (body.Length < 128) m.WriteByte((byte)body.Length);
			else if (body.Length < 256) { m.WriteByte(0x81); m.WriteByte((byte)body.Length); }
			else { m.WriteByte(0x82); m.WriteByte((byte)(body.Length >> 8)); m.WriteByte((byte)body.Length); }
			m.Write(body);
			return m.ToArray();
		}
	}
}
