// Stand-in for Microsoft SQL Server (not rebuilt: a small TDS front on SQLite for this project's statements only).
// The TDS 7.4 pieces that Mono's System.Data.SqlClient needs: the column and parameter types, reading a
// request's values and writing the response tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A TDS type as sent in TYPE_INFO (always a nullable variant) plus a name for columns.</summary>
    public sealed class Col
    {
        public string Name = "";
        public byte T;          // 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6A DECIMALN, 0x6E MONEYN, 0x6F DATETIMN, 0x24 GUID, 0xE7 NVARCHAR, 0xA5 VARBINARY
        public int Len;         // byte length; 0xFFFF for (max)
        public byte Prec = 18, Scale;

        public Col(byte t, int len) { T = t; Len = len; }

        /// <summary>The TDS type for a declared T-SQL type ("nvarchar(50)", "[int]", "decimal(18,2)"); null for none.</summary>
        public static Col Of(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.Replace("[", "").Replace("]", "").Replace("\"", "").Trim().ToLowerInvariant();
            int p = d.IndexOf('(');
            string b = (p < 0 ? d : d.Substring(0, p)).Trim();
            string[] a = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            switch (b)
            {
                case "int": case "integer": return new Col(0x26, 4);
                case "bigint": return new Col(0x26, 8);
                case "smallint": return new Col(0x26, 2);
                case "tinyint": return new Col(0x26, 1);
                case "bit": return new Col(0x68, 1);
                case "float": return new Col(0x6D, a.Length > 0 && int.TryParse(a[0], out int n) && n <= 24 ? 4 : 8);
                case "real": return new Col(0x6D, 4);
                case "decimal": case "numeric":
                    return new Col(0x6A, 17) { Prec = a.Length > 0 ? byte.Parse(a[0]) : (byte)18, Scale = a.Length > 1 ? byte.Parse(a[1]) : (byte)0 };
                case "money": return new Col(0x6E, 8);
                case "smallmoney": return new Col(0x6E, 4);
                // date, datetime2 and smalldatetime all become an 8-byte DATETIMN column here,
                // unlike SQL Server, which sends date and datetime2 as their own TDS types with
                // their own ranges and precision.
                case "datetime": case "smalldatetime": case "date": case "datetime2": return new Col(0x6F, 8);
                case "uniqueidentifier": return new Col(0x24, 16);
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return new Col(0xA5, 8000);
                default: return new Col(0xE7, 8000);
            }
        }

        /// <summary>The T-SQL type name of this TDS type (for variables made from parameters).</summary>
        public string TsqlName
        {
            get
            {
                switch (T)
                {
                    case 0x26: return Len == 8 ? "bigint" : Len == 2 ? "smallint" : Len == 1 ? "tinyint" : "int";
                    case 0x68: return "bit";
                    case 0x6D: return Len == 4 ? "real" : "float";
                    case 0x6A: return "decimal(" + Prec + "," + Scale + ")";
                    case 0x6E: return "money";
                    case 0x6F: return "datetime";
                    case 0x24: return "uniqueidentifier";
                    case 0xA5: return "varbinary(max)";
                    default: return "nvarchar(max)";
                }
            }
        }
    }

    /// <summary>The values that flow between TDS and SQLite: null, long, double, string or byte[].</summary>
    public static class Val
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static object Norm(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte x: return (long)x;
                case short x: return (long)x;
                case int x: return (long)x;
                case long x: return x;
                case float x: return (double)x;
                case double x: return x;
                // decimal values are held as double here, so they keep only about 15 to 17
                // significant digits, unlike SQL Server's exact decimal of up to 38 digits.
                case decimal x: return (double)x;
                case DateTime x: return x.ToString(DateFormat, Inv);
                case Guid x: return x.ToString().ToUpperInvariant();
                default: return v;
            }
        }

        public static long ToLong(object v)
        {
            // A string with a fraction such as "1.5" is truncated to 1 here, unlike SQL Server,
            // where converting that string to an integer type fails with a conversion error.
            if (v is string s) return long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out long l) ? l : (long)Math.Truncate(double.Parse(s, Inv));
            if (v is double d) return (long)Math.Truncate(d);
            return Convert.ToInt64(v, Inv);
        }

        public static double ToDouble(object v) => v is string s ? double.Parse(s.Trim(), Inv) : Convert.ToDouble(v, Inv);

        public static string ToStr(object v)
        {
            switch (v)
            {
                case string s: return s;
                case double d: return d.ToString("R", Inv);
                case byte[] b: return Encoding.Unicode.GetString(b);
                default: return Convert.ToString(v, Inv);
            }
        }

        static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm:ss", "HH:mm:ss", "HH:mm" };

        public static bool TryDate(object v, out DateTime dt)
        {
            dt = default(DateTime);
            if (v is long || v is double) { dt = new DateTime(1900, 1, 1).AddDays(ToDouble(v)); return true; }
            if (!(v is string s)) return false;
            s = s.Trim();
            if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.NoCurrentDateDefault, out dt))
            {
                if (dt.Year == 1) dt = new DateTime(1900, 1, 1).Add(dt.TimeOfDay);
                return true;
            }
            return DateTime.TryParse(s, Inv, DateTimeStyles.None, out dt);
        }

        public static DateTime ToDate(object v)
        {
            if (TryDate(v, out DateTime dt)) return dt;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
        {
            { 8, "HH:mm:ss" }, { 108, "HH:mm:ss" }, { 114, "HH:mm:ss:fff" }, { 120, "yyyy-MM-dd HH:mm:ss" }, { 121, DateFormat },
            { 126, "yyyy-MM-ddTHH:mm:ss.fff" }, { 112, "yyyyMMdd" }, { 103, "dd/MM/yyyy" }, { 104, "dd.MM.yyyy" }, { 105, "dd-MM-yyyy" }
        };

        /// <summary>CONVERT/CAST: the value in the representation of the named T-SQL type.</summary>
        public static object Convert2(string type, object v, object style)
        {
            v = Norm(v);
            if (v == null) return null;
            string t = type.ToLowerInvariant().Replace("[", "").Replace("]", "").Replace(" ", "");
            int p = t.IndexOf('(');
            string b = p < 0 ? t : t.Substring(0, p);
            string arg = p < 0 ? null : t.Substring(p + 1).TrimEnd(')');
            switch (b)
            {
                // Every integer type converts to a long with no range check, so CONVERT(tinyint,
                // 300) gives 300 here, while SQL Server raises an arithmetic overflow error.
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": return ToLong(v);
                case "bit": return v is string bs ? (bs.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || (double.TryParse(bs, NumberStyles.Float, Inv, out double bd) && bd != 0) ? 1L : 0L) : ToDouble(v) != 0 ? 1L : 0L;
                case "float": case "real": return ToDouble(v);
                case "decimal": case "numeric": case "money": case "smallmoney":
                    int scale = b.StartsWith("money") || b == "smallmoney" ? 4 : arg != null && arg.Contains(",") ? int.Parse(arg.Split(',')[1]) : 0;
                    return Math.Round(ToDouble(v), scale, MidpointRounding.AwayFromZero);
                case "datetime": case "smalldatetime": case "datetime2": return ToDate(v).ToString(DateFormat, Inv);
                // The result still carries the time text "00:00:00.000" here, unlike SQL Server,
                // whose date type has no time part.
                case "date": return ToDate(v).Date.ToString(DateFormat, Inv);
                case "uniqueidentifier": return ToStr(v).ToUpperInvariant();
                case "binary": case "varbinary": case "image": return v is byte[] ? v : Encoding.Unicode.GetBytes(ToStr(v));
                default:
                    string s = ToStr(v);
                    // Only the ten styles in Styles are applied, and any other style number leaves
                    // the plain text, unlike SQL Server, which rejects a style number it does not
                    // support.
                    if (style != null && !(style is DBNull) && v is string && Styles.TryGetValue((int)ToLong(style), out string f) && TryDate(v, out DateTime dt)) s = dt.ToString(f, Inv);
                    int len = arg == "max" || arg == "-1" || (arg == null && (b == "text" || b == "ntext" || b == "xml")) ? int.MaxValue
                        : arg == null ? (b == "sysname" ? 128 : 30) : int.Parse(arg);
                    return s.Length > len ? s.Substring(0, len) : s;
            }
        }
    }

    /// <summary>Reads the fields of a client message.</summary>
    public sealed class TdsReader
    {
        readonly byte[] b;
        public int P;
        public TdsReader(byte[] data, int start) { b = data; P = start; }
        public bool More => P < b.Length;
        public byte Byte() => b[P++];
        public ushort UShort() { ushort v = BitConverter.ToUInt16(b, P); P += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, P); P += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, P); P += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, P, r, 0, n); P += n; return r; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(b, P, 2 * n); P += 2 * n; return s; }
        public string BVarChar() => Chars(Byte());

        /// <summary>ALL_HEADERS at the start of a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders() { P += BitConverter.ToInt32(b, P); }

        static readonly Encoding Ansi = GetAnsi();
        static Encoding GetAnsi() { try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding(28591); } }

        /// <summary>One TYPE_INFO and its value (RPC parameter data); the type comes back as the one to echo.</summary>
        public object TypedValue(out Col col)
        {
            byte t = Byte();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int len = Byte();
                    col = new Col(t, len);
                    int n = Byte();
                    if (n == 0) return null;
                    switch (t)
                    {
                        case 0x26: return n == 1 ? Byte() : n == 2 ? (short)UShort() : n == 4 ? Int() : (object)Long();
                        case 0x68: return Byte() != 0;
                        case 0x6D: if (n == 4) { float f = BitConverter.ToSingle(b, P); P += 4; return f; } else { double d = BitConverter.ToDouble(b, P); P += 8; return d; }
                        case 0x6E: return n == 4 ? Int() / 10000m : (((long)Int() << 32) | (uint)Int()) / 10000m;
                        case 0x6F:
                            if (n == 4) { int days = UShort(), mins = UShort(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
                            int d8 = Int(); uint ticks = (uint)Int();
                            return new DateTime(1900, 1, 1).AddDays(d8).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                        default: return new Guid(Bytes(16));
                    }
                }
                case 0x6A: case 0x6C:
                {
                    Byte(); byte prec = Byte(), scale = Byte();
                    col = new Col(0x6A, 17) { Prec = prec, Scale = scale };
                    int n = Byte();
                    if (n == 0) return null;
                    bool pos = Byte() == 1;
                    byte[] m = Bytes(n - 1);
                    decimal v = 0;
                    for (int i = m.Length - 1; i >= 0; i--) v = v * 256 + m[i];
                    for (int i = 0; i < scale; i++) v /= 10;
                    return pos ? v : -v;
                }
                case 0x28: case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = t == 0x28 ? 0 : Byte();
                    col = new Col(0x6F, 8);
                    int n = Byte();
                    if (n == 0) return null;
                    long units = 0;
                    if (t != 0x28) { int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; for (int i = 0; i < tl; i++) units |= (long)Byte() << (8 * i); }
                    var dt = t == 0x29 ? new DateTime(1900, 1, 1) : new DateTime(1, 1, 1).AddDays(Byte() | Byte() << 8 | Byte() << 16);
                    dt = dt.AddTicks(units * (long)Math.Pow(10, 7 - scale));
                    if (t == 0x2B) dt = dt.AddMinutes((short)UShort());
                    return dt;
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = UShort();
                    bool text = t != 0xA5 && t != 0xAD;
                    if (text) Bytes(5);
                    col = new Col(text ? (byte)0xE7 : (byte)0xA5, 8000);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { int n = UShort(); data = n == 0xFFFF ? null : Bytes(n); }
                    return data == null ? null : !text ? data : t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : (object)Ansi.GetString(data);
                }
                case 0x63: case 0x23: case 0x22:
                {
                    Int();
                    if (t != 0x22) Bytes(5);
                    col = new Col(t == 0x22 ? (byte)0xA5 : (byte)0xE7, 8000);
                    int n = Int();
                    if (n == -1) return null;
                    byte[] data = Bytes(n);
                    return t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : (object)Ansi.GetString(data);
                }
                // Types not handled above, such as sql_variant, xml and table-valued parameters,
                // end here with error 8016, though SQL Server accepts them.
                default: throw new SqlError(8016, "The parameter type 0x" + t.ToString("X2") + " is not supported by the stand-in.");
            }
        }

        byte[] Plp()
        {
            long total = Long();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = Int()) != 0;) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }
    }

    /// <summary>Builds the token stream of one response.</summary>
    public sealed class TdsWriter
    {
        public readonly MemoryStream S = new MemoryStream();
        public void Byte(int v) => S.WriteByte((byte)v);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) { UShort(v); UShort(v >> 16); }
        public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        public void Bytes(byte[] v) => S.Write(v, 0, v.Length);
        public void Chars(string s) => Bytes(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { Byte(s.Length); Chars(s); }

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS

        public void EnvChange(int type, string nv, string ov)
        {
            Byte(0xE3); UShort(3 + 2 * (nv.Length + ov.Length)); Byte(type); BVarChar(nv); BVarChar(ov);
        }

        public void EnvChange(int type, byte[] nv, byte[] ov)
        {
            Byte(0xE3); UShort(3 + nv.Length + ov.Length); Byte(type); Byte(nv.Length); Bytes(nv); Byte(ov.Length); Bytes(ov);
        }

        public void LoginAck(string database, int packetSize)
        {
            EnvChange(1, database, "master");
            EnvChange(7, Collation, new byte[0]);
            EnvChange(4, packetSize.ToString(Val.Inv), "4096");
            const string prog = "SQL Server stand-in";
            Byte(0xAD); UShort(10 + 2 * prog.Length); Byte(1);
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });            // TDS 7.4
            BVarChar(prog);
            Bytes(new byte[] { 10, 50, 0x06, 0x40 });                // 10.50.1600: SQL Server 2008 R2
        }

        public void Done(int token, int status, int cmd, long count)
        {
            Byte(token); UShort(status); UShort(cmd); Long(count);
        }

        public void Error(int number, string msg, string proc)
        {
            msg = msg ?? ""; proc = proc ?? "";
            if (msg.Length > 4000) msg = msg.Substring(0, 4000);
            const string srv = "localhost";
            Byte(0xAA); UShort(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * srv.Length + 1 + 2 * proc.Length + 4);
            Int(number); Byte(1); Byte(16); UShort(msg.Length); Chars(msg); BVarChar(srv); BVarChar(proc); Int(1);
        }

        void TypeInfo(Col c)
        {
            Byte(c.T);
            switch (c.T)
            {
                case 0x6A: Byte(17); Byte(c.Prec); Byte(c.Scale); break;
                case 0xE7: UShort(c.Len); Bytes(Collation); break;
                case 0xA5: UShort(c.Len); break;
                default: Byte(c.Len); break;
            }
        }

        public void ColMetadata(List<Col> cols)
        {
            Byte(0x81); UShort(cols.Count);
            foreach (var c in cols) { Int(0); UShort(0x0001); TypeInfo(c); BVarChar(c.Name ?? ""); }
        }

        public void Row(List<Col> cols, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]);
        }

        public void ReturnStatus(int v) { Byte(0x79); Int(v); }

        public void ReturnValue(int ordinal, string name, Col c, object v)
        {
            Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1); Int(0); UShort(0x0001); TypeInfo(c); Value(c, v);
        }

        /// <summary>Writes a value of the representation in Val as the column's TDS type.</summary>
        public void Value(Col c, object v)
        {
            v = Val.Norm(v);
            if (v == null)
            {
                if (c.T == 0xE7 || c.T == 0xA5) { if (c.Len == 0xFFFF) Long(-1); else UShort(0xFFFF); }
                else Byte(0);
                return;
            }
            switch (c.T)
            {
                case 0x26:
                    long l = Val.ToLong(v);
                    Byte(c.Len);
                    if (c.Len == 1) Byte((int)l); else if (c.Len == 2) UShort((int)l); else if (c.Len == 4) Int((int)l); else Long(l);
                    break;
                case 0x68: Byte(1); Byte((long)Val.Convert2("bit", v, null) != 0 ? 1 : 0); break;
                case 0x6D:
                    Byte(c.Len);
                    if (c.Len == 4) Bytes(BitConverter.GetBytes((float)Val.ToDouble(v))); else Bytes(BitConverter.GetBytes(Val.ToDouble(v)));
                    break;
                case 0x6A:
                {
                    decimal d = Math.Round((decimal)Val.ToDouble(v), c.Scale, MidpointRounding.AwayFromZero);
                    for (int i = 0; i < c.Scale; i++) d *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d)));
                    Byte(17); Byte(d >= 0 ? 1 : 0); Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                    break;
                }
                case 0x6E:
                {
                    long m = (long)Math.Round((decimal)Val.ToDouble(v) * 10000m);
                    Byte(c.Len);
                    if (c.Len == 4) Int((int)m); else { Int((int)(m >> 32)); Int((int)m); }
                    break;
                }
                case 0x6F:
                {
                    DateTime dt = Val.ToDate(v);
                    Byte(8);
                    Int((dt.Date - new DateTime(1900, 1, 1)).Days);
                    Int((int)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                }
                case 0x24: Byte(16); Bytes(v is byte[] g ? g : Guid.Parse(Val.ToStr(v)).ToByteArray()); break;
                default:
                    byte[] data = c.T == 0xA5 && v is byte[] bin ? bin : Encoding.Unicode.GetBytes(Val.ToStr(v));
                    if (c.Len != 0xFFFF) { UShort(data.Length); Bytes(data); }
                    else { Long(data.Length); if (data.Length > 0) { Int(data.Length); Bytes(data); } Int(0); }
                    break;
            }
        }
    }

    /// <summary>An error to send to the client as an ERROR token (SqlClient makes it a SqlException).</summary>
    public sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
