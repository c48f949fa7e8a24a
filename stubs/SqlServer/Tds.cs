// Stands in for SQL Server's TDS endpoint: packet framing, the data types on the wire and the tokens a SqlClient reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>A TDS data type with its length, precision and scale (the TYPE_INFO of a column or parameter).</summary>
	class SqlType
	{
		public byte Tds;       // 0x26 INTN, 0x68 BITN, 0x6A DECIMALN, 0x6E MONEYN, 0x6D FLTN, 0x6F DATETIMN, 0xE7 NVARCHAR, 0xA5 VARBINARY
		public int Len;        // bytes (0xFFFF for NVARCHAR(MAX)/VARBINARY(MAX): sent as PLP)
		public byte Prec, Scale;
		public string Decl;    // the declared T-SQL type name, lower case, for conversions

		/// <summary>
		/// Every NVARCHAR column and parameter carries this one collation, whereas SQL Server sends
		/// each column's own collation.
		/// </summary>
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1 CI_AS, sort 52

		public static SqlType Int(int len) => new SqlType { Tds = 0x26, Len = len, Decl = len == 8 ? "bigint" : len == 2 ? "smallint" : len == 1 ? "tinyint" : "int" };
		public static SqlType NVarChar(int chars) => new SqlType { Tds = 0xE7, Len = chars <= 0 || chars > 4000 ? 0xFFFF : chars * 2, Decl = "nvarchar" };

		/// <summary>The wire type for a declared column type such as "nvarchar(50)", "decimal(18, 2)", "INTEGER".</summary>
		public static SqlType FromDecl(string decl)
		{
			if (string.IsNullOrWhiteSpace(decl)) return null;
			string d = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Trim();
			if (!d.Contains('(') && d.Contains('_')) { var ps = d.Split('_'); d = ps[0] + "(" + string.Join(",", ps.Skip(1)) + ")"; } // stored form nvarchar_50
			int p = d.IndexOf('(');
			string name = (p < 0 ? d : d.Substring(0, p)).Trim();
			string[] args = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
			int Arg(int i, int def) => i < args.Length && int.TryParse(args[i].Trim(), out int v) ? v : def;
			switch (name)
			{
				case "int": case "integer": return Int(4);
				case "bigint": return Int(8);
				case "smallint": return Int(2);
				case "tinyint": return Int(1);
				case "bit": case "boolean": return new SqlType { Tds = 0x68, Len = 1, Decl = "bit" };
				case "decimal": case "numeric": return new SqlType { Tds = 0x6A, Prec = (byte)Arg(0, 18), Scale = (byte)Arg(1, 0), Len = DecLen(Arg(0, 18)), Decl = "decimal" };
				case "money": return new SqlType { Tds = 0x6E, Len = 8, Decl = "money" };
				case "smallmoney": return new SqlType { Tds = 0x6E, Len = 4, Decl = "money" };
				// Real is sent as an 8-byte FLTN here; SQL Server sends a real column as FLTN with
				// length 4.
				case "float": case "double": case "real": return new SqlType { Tds = 0x6D, Len = 8, Decl = "float" };
				// Date, smalldatetime and datetime2 all go out as the 8-byte DATETIMN type. SQL
				// Server sends DATE and DATETIME2 as their own wire types and smalldatetime as
				// DATETIMN with length 4.
				case "datetime": case "smalldatetime": case "date": case "datetime2": return new SqlType { Tds = 0x6F, Len = 8, Decl = "datetime" };
				case "varbinary": case "binary": case "image": case "blob": case "timestamp": return new SqlType { Tds = 0xA5, Len = args.Length == 0 || args[0].Trim() == "max" || name == "image" || name == "blob" ? 0xFFFF : Arg(0, 8000), Decl = "varbinary" };
				// Text, ntext and xml are sent as nvarchar(max), whereas SQL Server uses its TEXT,
				// NTEXT and XML wire types for them.
				case "text": case "ntext": case "xml": return NVarChar(-1);
				default:
					// Uniqueidentifier becomes nvarchar(36) text here, whereas SQL Server sends a
					// 16-byte GUID type.
					if (name.Contains("char") || name == "uniqueidentifier" || name == "sysname")
						return NVarChar(args.Length > 0 && args[0].Trim() == "max" ? -1 : Arg(0, name == "sysname" ? 128 : name == "uniqueidentifier" ? 36 : 4000));
					return null;
			}
		}

		static int DecLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

		/// <summary>The wire type for a value that has no declared type (an expression column, a variable).</summary>
		public static SqlType FromValue(object v)
		{
			switch (v)
			{
				case long l: return Int(l >= int.MinValue && l <= int.MaxValue ? 4 : 8);
				case int _: return Int(4);
				case short _: return Int(2);
				case byte _: return Int(1);
				case bool _: return FromDecl("bit");
				case double _: case float _: return FromDecl("float");
				case decimal _: return FromDecl("decimal(38,10)");
				case DateTime _: return FromDecl("datetime");
				case byte[] _: return FromDecl("varbinary(max)");
				default: return NVarChar(v is string s && s.Length > 4000 ? -1 : 4000);
			}
		}

		public void WriteInfo(TdsWriter w)
		{
			w.Byte(Tds);
			switch (Tds)
			{
				case 0x6A: case 0x6C: w.Byte((byte)Len); w.Byte(Prec); w.Byte(Scale); break;
				case 0xE7: w.UShort((ushort)Len); w.Bytes(Collation); break;
				case 0xA5: w.UShort((ushort)Len); break;
				default: w.Byte((byte)Len); break;
			}
		}

		/// <summary>Converts a stored value (SQLite long/double/string/blob or a .NET value) to this type's .NET value.</summary>
		public object Convert(object v)
		{
			if (v == null || v is DBNull) return null;
			try
			{
				switch (Tds)
				{
					case 0x26:
						long l = v is string s0 ? (long)decimal.Parse(s0, System.Globalization.CultureInfo.InvariantCulture) : v is bool b0 ? (b0 ? 1 : 0) : System.Convert.ToInt64(v is double dd ? Math.Round(dd) : v);
						return l;
					case 0x68: return v is string s1 ? (s1 == "1" || s1.Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToDouble(v) != 0;
					case 0x6A: case 0x6E: return Math.Round(System.Convert.ToDecimal(v, System.Globalization.CultureInfo.InvariantCulture), Tds == 0x6E ? 4 : Scale, MidpointRounding.AwayFromZero);
					case 0x6D: return System.Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture);
					case 0x6F: return Values.ToDateTime(v);
					case 0xA5: return v is byte[] ? v : Encoding.UTF8.GetBytes(Values.ToText(v));
					default: return Values.ToText(v);
				}
			}
			catch (FormatException) { return Tds == 0xE7 ? Values.ToText(v) : null; }
		}

		/// <summary>Writes a value already converted by Convert (null for NULL).</summary>
		public void WriteValue(TdsWriter w, object v)
		{
			switch (Tds)
			{
				case 0x26:
					if (v == null) { w.Byte(0); break; }
					long l = (long)v; w.Byte((byte)Len);
					if (Len == 1) w.Byte((byte)l); else if (Len == 2) w.UShort((ushort)l); else if (Len == 4) w.Int((int)l); else w.Long(l);
					break;
				case 0x68: if (v == null) w.Byte(0); else { w.Byte(1); w.Byte((bool)v ? (byte)1 : (byte)0); } break;
				case 0x6D: if (v == null) w.Byte(0); else { w.Byte(8); w.Bytes(BitConverter.GetBytes((double)v)); } break;
				case 0x6E:
					if (v == null) { w.Byte(0); break; }
					long m = (long)((decimal)v * 10000m); w.Byte((byte)Len);
					if (Len == 4) w.Int((int)m); else { w.Int((int)(m >> 32)); w.Int((int)m); }
					break;
				case 0x6A: case 0x6C:
					if (v == null) { w.Byte(0); break; }
					decimal d = (decimal)v; int[] bits = decimal.GetBits(d);
					BigInteger mant = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
					int sc = (bits[3] >> 16) & 0xFF;
					mant = sc <= Scale ? mant * BigInteger.Pow(10, Scale - sc) : mant / BigInteger.Pow(10, sc - Scale);
					byte[] mb = mant.ToByteArray();
					w.Byte((byte)Len); w.Byte(d < 0 ? (byte)0 : (byte)1);
					for (int i = 0; i < Len - 1; i++) w.Byte(i < mb.Length ? mb[i] : (byte)0);
					break;
				case 0x6F:
					if (v == null) { w.Byte(0); break; }
					DateTime t = (DateTime)v; w.Byte(8);
					w.Int((t.Date - new DateTime(1900, 1, 1)).Days);
					w.Int((int)Math.Round(t.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
					break;
				default: // NVARCHAR / VARBINARY
					byte[] data = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
					if (Len != 0xFFFF) { if (data == null) w.UShort(0xFFFF); else { w.UShort((ushort)data.Length); w.Bytes(data); } break; }
					if (data == null) { w.Long(-1); break; }
					w.Long(data.Length);
					if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
					w.Int(0);
					break;
			}
		}
	}

	/// <summary>Conversions between the stored SQLite values and .NET values.</summary>
	static class Values
	{
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

		public static DateTime ToDateTime(object v)
		{
			if (v is DateTime dt) return dt;
			if (v is string s) return DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
			return new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v));
		}

		/// <summary>A time as SQL Server's datetime holds it: whole 1/300 seconds, shown in whole milliseconds.</summary>
		public static DateTime Quantize(DateTime t)
		{
			long t300 = (long)Math.Round(t.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
			return t.Date.AddMilliseconds(Math.Round(t300 * 10 / 3.0));
		}

		public static string ToText(object v)
		{
			switch (v)
			{
				case null: return null;
				case string s: return s;
				case double d: return d.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
				case decimal m: return m.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case DateTime t: return Quantize(t).ToString(DateFormat, System.Globalization.CultureInfo.InvariantCulture);
				case bool b: return b ? "1" : "0";
				case byte[] bs: return Encoding.UTF8.GetString(bs);
				default: return System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>A .NET value as SQLite stores it: integers as long, decimals as double, dates as sortable text.</summary>
		public static object ToSqlite(object v)
		{
			switch (v)
			{
				case null: return DBNull.Value;
				case bool b: return b ? 1L : 0L;
				case decimal m: return (double)m;
				case DateTime t: return ToText(t);
				case Guid g: return g.ToString();
				case int _: case short _: case byte _: return System.Convert.ToInt64(v);
				default: return v;
			}
		}
	}

	/// <summary>Builds a TDS message (tokens) and sends it in packets.</summary>
	class TdsWriter
	{
		readonly MemoryStream mMs = new MemoryStream();

		public void Byte(byte b) => mMs.WriteByte(b);
		public void Bytes(byte[] b) => mMs.Write(b, 0, b.Length);
		public void UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
		public void Int(int v) => Bytes(BitConverter.GetBytes(v));
		public void Long(long v) => Bytes(BitConverter.GetBytes(v));
		public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { s = s ?? ""; UShort((ushort)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public bool IsEmpty => mMs.Length == 0;

		/// <summary>Writes a token whose body starts with a 2-byte length.</summary>
		public void Token(byte token, Action<TdsWriter> body)
		{
			var inner = new TdsWriter(); body(inner);
			Byte(token); UShort((ushort)inner.mMs.Length); inner.mMs.WriteTo(mMs);
		}

		public void Done(ushort status, ushort curCmd, long count, byte token = 0xFD)
		{
			Byte(token); UShort(status); UShort(curCmd); Long(count);
		}

		public void Message(bool error, int number, byte cls, string msg, string proc = "", int line = 1, byte state = 1)
		{
			Token(error ? (byte)0xAA : (byte)0xAB, w =>
			{
				w.Int(number); w.Byte(state); w.Byte(cls); w.UsVarChar(msg); w.BVarChar(Server.Name); w.BVarChar(proc); w.Int(line);
			});
		}

		public void EnvChange(byte type, string nv, string ov) => Token(0xE3, w => { w.Byte(type); w.BVarChar(nv); w.BVarChar(ov); });

		public void EnvChangeBytes(byte type, byte[] nv, byte[] ov) => Token(0xE3, w =>
		{
			w.Byte(type); w.Byte((byte)nv.Length); w.Bytes(nv); w.Byte((byte)ov.Length); w.Bytes(ov);
		});

		public void ColMetadata(IList<string> names, IList<SqlType> types)
		{
			Byte(0x81); UShort((ushort)names.Count);
			for (int i = 0; i < names.Count; i++)
			{
				// Every column gets user type 0 and the nullable flag, whereas SQL Server reports
				// each column's real nullability.
				Int(0); UShort(0x0001 | 0x0008); // nullable, updatable unknown
				types[i].WriteInfo(this); BVarChar(names[i]);
			}
		}

		public void Row(IList<SqlType> types, object[] values)
		{
			Byte(0xD1);
			for (int i = 0; i < types.Count; i++) types[i].WriteValue(this, values[i]);
		}

		public void ReturnValue(int ordinal, string name, SqlType type, object value)
		{
			Byte(0xAC); UShort((ushort)ordinal); BVarChar(name); Byte(0x01); Int(0); UShort(0x0001);
			type.WriteInfo(this); type.WriteValue(this, type.Convert(value));
		}

		/// <summary>Sends the message as reply packets (type 4) no bigger than packetSize.</summary>
		public void Send(Stream s, int packetSize, ushort spid)
		{
			byte[] data = mMs.ToArray();
			int max = packetSize - 8, pos = 0; byte id = 1;
			do
			{
				int n = Math.Min(max, data.Length - pos);
				bool last = pos + n >= data.Length;
				byte[] p = new byte[n + 8];
				p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
				p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = id++;
				Array.Copy(data, pos, p, 8, n);
				s.Write(p, 0, p.Length); pos += n;
			} while (pos < data.Length);
			s.Flush();
			mMs.SetLength(0);
		}
	}

	/// <summary>Reads TDS messages and the values inside requests.</summary>
	class TdsReader
	{
		public byte[] Data; public int Pos;

		public TdsReader(byte[] data) { Data = data; }

		/// <summary>Reads one whole message (all packets up to end-of-message); null when the client closed.</summary>
		public static byte[] ReadMessage(Stream s, out byte type, out bool reset)
		{
			var ms = new MemoryStream(); type = 0; reset = false;
			byte[] h = new byte[8];
			while (true)
			{
				if (!ReadFull(s, h, 8)) return null;
				type = h[0];
				if (ms.Length == 0) reset = (h[1] & 0x18) != 0; // RESETCONNECTION: a pooled connection is reused
				int len = (h[2] << 8) | h[3];
				byte[] body = new byte[len - 8];
				if (!ReadFull(s, body, body.Length)) return null;
				ms.Write(body, 0, body.Length);
				if ((h[1] & 1) != 0) return ms.ToArray();
			}
		}

		static bool ReadFull(Stream s, byte[] b, int n)
		{
			int pos = 0;
			while (pos < n) { int r = s.Read(b, pos, n - pos); if (r <= 0) return false; pos += r; }
			return true;
		}

		public bool More => Pos < Data.Length;
		public byte Byte() => Data[Pos++];
		public ushort UShort() { ushort v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
		public int Int() { int v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
		public long Long() { long v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(Data, Pos, b, 0, n); Pos += n; return b; }
		public string Unicode(int chars) { string s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
		public string BVarChar() => Unicode(Byte());
		public string UsVarChar() => Unicode(UShort());

		/// <summary>Skips ALL_HEADERS and returns the transaction descriptor found there (0 if none).</summary>
		public long Headers()
		{
			int start = Pos, total = Int(); long tx = 0;
			while (Pos < start + total)
			{
				int hl = Int(); ushort ht = UShort();
				if (ht == 2) tx = BitConverter.ToInt64(Data, Pos);
				Pos += hl - 6;
			}
			Pos = start + total;
			return tx;
		}

		/// <summary>Reads a parameter's TYPE_INFO and value (RPC).</summary>
		public object TypedValue(out SqlType type)
		{
			byte t = Byte();
			type = new SqlType { Tds = t };
			switch (t)
			{
				case 0x1F: type = SqlType.Int(4); return null;
				case 0x30: type = SqlType.Int(1); return (long)Byte();
				case 0x32: type = SqlType.FromDecl("bit"); return Byte() != 0;
				case 0x34: type = SqlType.Int(2); return (long)(short)UShort();
				case 0x38: type = SqlType.Int(4); return (long)Int();
				case 0x7F: type = SqlType.Int(8); return Long();
				case 0x3E: type = SqlType.FromDecl("float"); return BitConverter.Int64BitsToDouble(Long());
				case 0x3B: type = SqlType.FromDecl("float"); return (double)BitConverter.Int32BitsToSingle(Int());
				case 0x3C: type = SqlType.FromDecl("money"); return Money(8);
				case 0x7A: type = SqlType.FromDecl("smallmoney"); return Money(4);
				case 0x3D: type = SqlType.FromDecl("datetime"); return DateTimeValue(8);
				case 0x3A: type = SqlType.FromDecl("datetime"); return DateTimeValue(4);
				case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
				{
					byte maxLen = Byte(); byte len = Byte();
					switch (t)
					{
						case 0x26: type = SqlType.Int(maxLen); break;
						case 0x68: type = SqlType.FromDecl("bit"); break;
						case 0x6D: type = SqlType.FromDecl("float"); break;
						case 0x6E: type = SqlType.FromDecl(maxLen == 4 ? "smallmoney" : "money"); break;
						case 0x6F: type = SqlType.FromDecl("datetime"); break;
						default: type = SqlType.NVarChar(36); break;
					}
					if (len == 0) return null;
					switch (t)
					{
						case 0x26: return len == 1 ? Byte() : len == 2 ? (short)UShort() : len == 4 ? Int() : Long();
						case 0x68: return Byte() != 0;
						case 0x6D: return len == 4 ? BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble(Long());
						case 0x6E: return Money(len);
						case 0x6F: return DateTimeValue(len);
						default: return new Guid(Bytes(16)).ToString();
					}
				}
				case 0x6A: case 0x6C:
				{
					byte maxLen = Byte(), prec = Byte(), scale = Byte(); byte len = Byte();
					type = SqlType.FromDecl("decimal(" + prec + "," + scale + ")");
					if (len == 0) return null;
					bool pos = Byte() == 1;
					byte[] mag = Bytes(len - 1);
					var big = new BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
					decimal d = (decimal)big / (decimal)Math.Pow(10, scale);
					return pos ? d : -d;
				}
				case 0xE7: case 0xA7: case 0xAF: case 0xEF: case 0xA5: case 0xAD:
				{
					ushort maxLen = UShort();
					bool text = t != 0xA5 && t != 0xAD;
					if (text) Pos += 5;
					type = text ? SqlType.NVarChar(maxLen == 0xFFFF ? -1 : (t == 0xE7 || t == 0xEF ? maxLen / 2 : maxLen)) : SqlType.FromDecl("varbinary(" + (maxLen == 0xFFFF ? "max" : maxLen.ToString()) + ")");
					byte[] data;
					if (maxLen == 0xFFFF)
					{
						long total = Long();
						if (total == -1) return null;
						var ms = new MemoryStream();
						for (int n = Int(); n != 0; n = Int()) ms.Write(Bytes(n), 0, n);
						data = ms.ToArray();
					}
					else
					{
						ushort len = UShort();
						if (len == 0xFFFF) return null;
						data = Bytes(len);
					}
					return Decode(t, data);
				}
				case 0x63: case 0x23: case 0x22:
				{
					Int(); if (t != 0x22) Pos += 5;
					type = t == 0x22 ? SqlType.FromDecl("image") : SqlType.NVarChar(-1);
					int len = Int();
					if (len == -1) return null;
					return Decode(t, Bytes(len));
				}
				case 0x28: case 0x29: case 0x2A: case 0x2B:
				{
					byte scale = t == 0x28 ? (byte)0 : Byte();
					type = SqlType.FromDecl("datetime");
					byte len = Byte();
					if (len == 0) return null;
					int timeLen = t == 0x28 ? 0 : scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
					byte[] tb = Bytes(timeLen); byte[] db = Bytes(3);
					if (t == 0x2B) Pos += 2;
					long ticks = 0; for (int i = timeLen - 1; i >= 0; i--) ticks = (ticks << 8) | tb[i];
					for (int i = scale; i < 7; i++) ticks *= 10;
					int days = db[0] | (db[1] << 8) | (db[2] << 16);
					return new DateTime(1, 1, 1).AddDays(days).AddTicks(t == 0x28 ? 0 : ticks);
				}
				default: throw new SqlError(8016, "The incoming RPC parameter has an unsupported data type 0x" + t.ToString("X2") + ".");
			}
		}

		static object Decode(byte t, byte[] data)
		{
			if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(data);
			if (t == 0xA7 || t == 0xAF || t == 0x23) return Encoding.Latin1.GetString(data);
			return data;
		}

		decimal Money(int len)
		{
			long m = len == 4 ? Int() : ((long)Int() << 32) | (uint)Int();
			return m / 10000m;
		}

		DateTime DateTimeValue(int len)
		{
			if (len == 4) { int days = UShort(), mins = UShort(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
			int d = Int(); uint ticks = (uint)Int();
			return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
		}
	}

	/// <summary>An error sent to the client as an ERROR token with SQL Server's number.</summary>
	class SqlError : Exception
	{
		public int Number; public byte Class;
		public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
	}
}
