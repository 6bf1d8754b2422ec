// Stand-in for Microsoft SQL Server (not rebuilt: a small TDS front on SQLite for this project's statements only).
// Runs T-SQL batches on SQLite: the control-of-flow statements, variables, procedures and functions are
// interpreted here; each other statement is rewritten into SQLite's dialect and run on the connection.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs T-SQL on SQLite. Lexer turns text into tokens, and Parser groups them into statements
    /// with IF, WHILE and BEGIN blocks. Engine walks those statements, evaluating variables and
    /// conditions itself. Each remaining statement goes to Translator, which rewrites it into
    /// SQLite SQL with variables bound as parameters. Procedures and functions are kept as their
    /// CREATE text in tsql_objects and parsed on first use into a cache shared by all engines,
    /// while results and completion counts go to each engine's ISink.
    /// </summary>
    public enum K { Word, Id, Str, Num, Var, Temp, Op }

    public sealed class Tok
    {
        public readonly K K;
        public readonly string S, U;
        public Tok(K k, string s) { K = k; S = s; U = s.ToUpperInvariant(); }
        public bool Is(string w) => K == K.Word && U == w;
        public bool IsOp(string o) => K == K.Op && S == o;
        public override string ToString() => S;
    }

    public static class Lexer
    {
        public static List<Tok> Lex(string q)
        {
            var r = new List<Tok>();
            int i = 0, n = q.Length;
            while (i < n)
            {
                char c = q[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && q[i + 1] == '-') { while (i < n && q[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && q[i + 1] == '*') { int e = q.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && q[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    for (i++; i < n; i++)
                    {
                        if (q[i] == '\'') { if (i + 1 < n && q[i + 1] == '\'') { sb.Append('\''); i++; continue; } i++; break; }
                        sb.Append(q[i]);
                    }
                    r.Add(new Tok(K.Str, sb.ToString()));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    // A ]] inside brackets ends the identifier here, whereas SQL Server reads ]]
                    // as one ] within the name.
                    int e = q.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (e < 0) e = n;
                    r.Add(new Tok(K.Id, q.Substring(i + 1, e - i - 1)));
                    i = e + 1;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(q[i + 1])))
                {
                    int s = i;
                    while (i < n && (char.IsDigit(q[i]) || q[i] == '.')) i++;
                    if (i < n && (q[i] == 'e' || q[i] == 'E')) { i++; if (i < n && (q[i] == '+' || q[i] == '-')) i++; while (i < n && char.IsDigit(q[i])) i++; }
                    r.Add(new Tok(K.Num, q.Substring(s, i - s)));
                    continue;
                }
                if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    int s = i++;
                    while (i < n && (char.IsLetterOrDigit(q[i]) || q[i] == '_' || q[i] == '@' || q[i] == '#' || q[i] == '$')) i++;
                    r.Add(new Tok(c == '@' ? K.Var : c == '#' ? K.Temp : K.Word, q.Substring(s, i - s)));
                    continue;
                }
                string two = i + 1 < n ? q.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||") { r.Add(new Tok(K.Op, two)); i += 2; continue; }
                r.Add(new Tok(K.Op, c.ToString()));
                i++;
            }
            return r;
        }

        public static int Match(List<Tok> t, int open)
        {
            for (int d = 0, i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")") && --d == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax: unbalanced parentheses.");
        }

        /// <summary>Splits t[a..b) at the commas outside parentheses.</summary>
        public static List<List<Tok>> Split(List<Tok> t, int a, int b)
        {
            var r = new List<List<Tok>> { new List<Tok>() };
            for (int d = 0, i = a; i < b; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                if (d == 0 && t[i].IsOp(",")) r.Add(new List<Tok>()); else r[r.Count - 1].Add(t[i]);
            }
            return r;
        }

        /// <summary>A type at t[i] ("nvarchar(50)", "[int]", "decimal(18, 2)"), moving i past it.</summary>
        public static string Type(List<Tok> t, ref int i)
        {
            string s = t[i++].S.ToLowerInvariant();
            if (i < t.Count && t[i].IsOp("("))
            {
                int e = Match(t, i);
                s += "(" + string.Join(",", t.Skip(i + 1).Take(e - i - 1).Where(x => !x.IsOp(",")).Select(x => x.S.ToLowerInvariant())) + ")";
                i = e + 1;
            }
            return s;
        }

        /// <summary>A multi-part name at t[i] as "schema.name" (lower case, dbo when no schema is given).</summary>
        public static string Name(List<Tok> t, ref int i)
        {
            var parts = new List<string> { t[i++].S };
            while (i + 1 < t.Count && t[i].IsOp(".")) { parts.Add(t[i + 1].S); i += 2; }
            string name = parts[parts.Count - 1], schema = parts.Count > 1 && parts[parts.Count - 2] != "" ? parts[parts.Count - 2] : "dbo";
            return (schema + "." + name).ToLowerInvariant();
        }

        public static object Literal(List<Tok> t, ref int i)
        {
            bool neg = t[i].IsOp("-");
            if (neg) i++;
            Tok x = t[i++];
            if (x.Is("NULL")) return null;
            if (x.K == K.Str) return x.S;
            if (x.K != K.Num) throw new SqlError(102, "Incorrect syntax near '" + x.S + "'.");
            // A literal with a point or exponent becomes a double here, not the decimal type SQL
            // Server gives a literal with a point.
            object v = x.S.Contains(".") || x.U.Contains("E") ? (object)double.Parse(x.S, Val.Inv) : long.Parse(x.S, Val.Inv);
            return !neg ? v : v is long l ? (object)-l : -(double)v;
        }
    }

    public abstract class Stmt { }
    public sealed class Simple : Stmt { public List<Tok> T; }
    public sealed class Block : Stmt { public List<Stmt> L = new List<Stmt>(); }
    public sealed class IfS : Stmt { public List<Tok> Cond; public Stmt Then, Else; public bool Loop; }

    /// <summary>Splits a batch into statements (T-SQL needs no semicolons between them).</summary>
    public sealed class Parser
    {
        static readonly HashSet<string> Starts = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE", "CREATE", "DROP", "ALTER", "PRINT", "TRUNCATE", "RAISERROR", "THROW" };
        List<Tok> t;
        int p;

        public static List<Stmt> Parse(List<Tok> toks)
        {
            var ps = new Parser { t = toks };
            var l = new List<Stmt>();
            while (ps.More()) l.Add(ps.Statement());
            return l;
        }

        bool More() { while (p < t.Count && t[p].IsOp(";")) p++; return p < t.Count; }

        Stmt Statement()
        {
            More();
            Tok k = t[p];
            if (k.Is("BEGIN") && !(p + 1 < t.Count && (t[p + 1].Is("TRAN") || t[p + 1].Is("TRANSACTION"))))
            {
                p++;
                var b = new Block();
                while (More() && !t[p].Is("END")) b.L.Add(Statement());
                p++;
                return b;
            }
            if (k.Is("IF") || k.Is("WHILE"))
            {
                p++;
                var s = new IfS { Loop = k.Is("WHILE"), Cond = Until(true) };
                s.Then = Statement();
                int save = p;
                if (!s.Loop && More() && t[p].Is("ELSE")) { p++; s.Else = Statement(); } else p = save;
                return s;
            }
            return new Simple { T = Until(false) };
        }

        List<Tok> Until(bool cond)
        {
            var r = new List<Tok>();
            string first = cond ? "" : t[p].U;
            bool whole = (first == "CREATE" || first == "ALTER") && p + 1 < t.Count && (t[p + 1].Is("PROC") || t[p + 1].Is("PROCEDURE") || t[p + 1].Is("FUNCTION"));
            bool ownSelect = first == "INSERT", ownSet = first == "UPDATE";
            for (int depth = 0, cases = 0; p < t.Count; p++)
            {
                Tok x = t[p];
                if ((r.Count > 0 || cond) && depth == 0 && cases == 0 && !whole)
                {
                    if (x.IsOp(";")) break;
                    if (x.K == K.Word && Starts.Contains(x.U))
                    {
                        Tok prev = r.Count > 0 ? r[r.Count - 1] : null;
                        if (x.U == "SELECT" && prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) { }
                        else if (x.U == "SELECT" && ownSelect) ownSelect = false;
                        else if (x.U == "SET" && ownSet) ownSet = false;
                        else break;
                    }
                    if (x.Is("VALUES")) ownSelect = false;
                }
                if (x.IsOp("(")) depth++;
                else if (x.IsOp(")")) depth--;
                else if (x.Is("CASE")) cases++;
                else if (x.Is("END") && cases > 0) cases--;
                r.Add(x);
            }
            return r;
        }
    }

    public sealed class Var { public string Type; public object V; }

    public sealed class Scope
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public int Depth;
        public bool NoCount;
    }

    public sealed class Arg { public string Name, Source; public object Value; public bool Output, IsDefault; }

    public sealed class Module
    {
        public string Name, Returns;
        public bool IsFunction;
        public List<(string Name, string Type, bool Output, bool HasDefault, object Default)> Params = new List<(string, string, bool, bool, object)>();
        public List<Stmt> Body;

        public static Module Parse(string text)
        {
            var t = Lexer.Lex(text);
            int i = 2;
            var m = new Module { IsFunction = t[1].Is("FUNCTION") };
            m.Name = Lexer.Name(t, ref i);
            bool paren = t[i].IsOp("(");
            if (paren) i++;
            while (t[i].K == K.Var)
            {
                string name = t[i++].S;
                if (t[i].Is("AS")) i++;
                string type = Lexer.Type(t, ref i);
                bool has = t[i].IsOp("=");
                object def = null;
                if (has) { i++; def = Lexer.Literal(t, ref i); }
                bool output = false;
                for (; t[i].Is("OUTPUT") || t[i].Is("OUT") || t[i].Is("READONLY"); i++) output |= !t[i].Is("READONLY");
                m.Params.Add((name, type, output, has, def));
                if (t[i].IsOp(",")) i++;
            }
            if (paren && t[i].IsOp(")")) i++;
            if (m.IsFunction && t[i].Is("RETURNS")) { i++; m.Returns = Lexer.Type(t, ref i); }
            while (!t[i].Is("AS")) i++;
            m.Body = Parser.Parse(t.GetRange(i + 1, t.Count - i - 1));
            return m;
        }
    }

    public interface ISink
    {
        void Result(List<Col> cols, List<object[]> rows);
        void Done(int cmd, long count, bool counted, bool inProc);
    }

    sealed class ReturnEx : Exception { public readonly object Value; public ReturnEx(object v) { Value = v; } }

    /// <summary>One SQLite connection and the T-SQL session state on it.</summary>
    public sealed class Engine : IDisposable
    {
        public static string DbPath;
        static readonly ConcurrentDictionary<string, Module> Modules = new ConcurrentDictionary<string, Module>();
        static readonly ConcurrentDictionary<string, bool> Schemas = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        [ThreadStatic] public static Engine Current;

        public readonly SqliteConnection Db;
        public ISink Out;
        public int RowCount;
        public bool InTran;
        string batchText;

        public Engine(ISink sink)
        {
            Out = sink;
            Db = new SqliteConnection("Data Source=" + DbPath);
            Db.Open();
            Raw("PRAGMA busy_timeout = 30000");
            Schemas["dbo"] = true;
            using (var c = Db.CreateCommand())
            {
                // The procedures, functions and schemas of the database (SQLite has none of them).
                c.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name = 'tsql_objects'";
                if ((long)c.ExecuteScalar() == 0) Raw("CREATE TABLE tsql_objects (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT)");
                c.CommandText = "SELECT name FROM tsql_objects WHERE kind = 'SCHEMA'";
                using (var r = c.ExecuteReader()) while (r.Read()) Schemas[r.GetString(0)] = true;
            }
            Current = this;
        }

        public void Dispose() { try { if (InTran) Raw("ROLLBACK"); } catch { } Db.Dispose(); }

        public static bool IsSchema(string s) => Schemas.ContainsKey(s);

        public void Raw(string sql)
        {
            using (var c = Db.CreateCommand()) { c.CommandText = sql; c.ExecuteNonQuery(); }
        }

        public void RunBatch(string sql, Scope sc)
        {
            Current = this;
            batchText = sql;
            foreach (var st in Parser.Parse(Lexer.Lex(sql))) Run(st, sc);
        }

        void Run(Stmt s, Scope sc)
        {
            switch (s)
            {
                case Block b: foreach (var x in b.L) Run(x, sc); break;
                case IfS f:
                    if (f.Loop) { while (Truth(f.Cond, sc)) Run(f.Then, sc); }
                    else if (Truth(f.Cond, sc)) Run(f.Then, sc);
                    else if (f.Else != null) Run(f.Else, sc);
                    break;
                case Simple x:
                    try { Exec(x.T, sc); }
                    catch (SqliteException e) { throw Map(e, x.T); }
                    break;
            }
        }

        static SqlError Map(SqliteException e, List<Tok> t)
        {
            string m = e.Message.Split('\n').Last().Trim();
            Console.Error.WriteLine("SQLite: " + m + " in: " + string.Join(" ", t.Select(x => x.S)));
            // Error numbers are picked from SQLite's message text; anything unrecognized becomes
            // 50000, not the number SQL Server would raise.
            int n = m.Contains("UNIQUE") || m.Contains("PRIMARY KEY") ? 2627 : m.Contains("NOT NULL") ? 515 : m.StartsWith("no such table") ? 208
                : m.StartsWith("no such column") ? 207 : m.Contains("syntax error") ? 102 : m.Contains("locked") || m.Contains("busy") ? 1222 : 50000;
            return new SqlError(n, m);
        }

        void Exec(List<Tok> t, Scope sc)
        {
            switch (t[0].U)
            {
                case "DECLARE": Declare(t, sc); return;
                // SET options other than NOCOUNT and variable assignment are accepted and ignored
                // here, while SQL Server applies them.
                case "SET":
                    if (t.Count > 2 && t[1].K == K.Var && t[2].IsOp("=")) Assign(sc, t[1].S, Eval(t.GetRange(3, t.Count - 3), sc));
                    else if (t.Count > 2 && t[1].Is("NOCOUNT")) sc.NoCount = t[2].Is("ON");
                    return;
                case "SELECT": Select(t, sc); return;
                case "INSERT": case "UPDATE": case "DELETE":
                    using (var c = Command(t, sc)) RowCount = c.ExecuteNonQuery();
                    Fn.Check();
                    Out.Done(t[0].U == "INSERT" ? 0xC3 : t[0].U == "DELETE" ? 0xC4 : 0xC5, RowCount, !sc.NoCount, sc.Depth > 0);
                    return;
                case "TRUNCATE": Exec(Lexer.Lex("DELETE FROM").Concat(t.Skip(2)).ToList(), sc); return;
                case "EXEC": case "EXECUTE": ExecProc(t, sc); return;
                case "RETURN": throw new ReturnEx(t.Count > 1 ? Eval(t.GetRange(1, t.Count - 1), sc) : null);
                case "CREATE": case "ALTER": case "DROP": Ddl(t, sc); return;
                // PRINT sends nothing here; SQL Server returns its text to the client as an
                // informational message.
                case "PRINT": return;
                // Both raise error 50000 with the first string literal, ignoring severity, state,
                // THROW's number and format arguments; in SQL Server a RAISERROR of severity 10 or
                // less is only a message.
                case "RAISERROR": case "THROW": throw new SqlError(50000, t.FirstOrDefault(x => x.K == K.Str)?.S ?? "Error raised.");
                default: throw new SqlError(102, "Incorrect syntax near '" + t[0].S + "' (not supported by the SQL Server stand-in).");
            }
        }

        void Ddl(List<Tok> t, Scope sc)
        {
            string what = t[1].U;
            if (what == "PROC" || what == "PROCEDURE" || what == "FUNCTION")
            {
                int i = 2;
                string name = Lexer.Name(t, ref i);
                using (var c = Db.CreateCommand())
                {
                    // CREATE over an existing procedure or function replaces it, and DROP of a
                    // missing one succeeds, whereas SQL Server raises an error in both cases.
                    c.CommandText = t[0].Is("DROP") ? "DELETE FROM tsql_objects WHERE name = @n" : "INSERT OR REPLACE INTO tsql_objects (name, kind, definition) VALUES (@n, @k, @d)";
                    c.Parameters.AddWithValue("@n", name);
                    c.Parameters.AddWithValue("@k", what == "FUNCTION" ? "FN" : "P");
                    c.Parameters.AddWithValue("@d", batchText);
                    c.ExecuteNonQuery();
                }
                Modules.TryRemove(name, out _);
            }
            else if (what == "SCHEMA" && t[0].Is("CREATE"))
            {
                using (var c = Db.CreateCommand())
                {
                    c.CommandText = "INSERT OR REPLACE INTO tsql_objects (name, kind) VALUES (@n, 'SCHEMA')";
                    c.Parameters.AddWithValue("@n", t[2].S);
                    c.ExecuteNonQuery();
                }
                Schemas[t[2].S] = true;
            }
            else using (var c = Command(t, sc)) c.ExecuteNonQuery();
            Fn.Check();
            Out.Done(0, 0, false, sc.Depth > 0);
        }

        Module Find(string name)
        {
            if (Modules.TryGetValue(name, out Module m)) return m;
            using (var c = Db.CreateCommand())
            {
                c.CommandText = "SELECT definition FROM tsql_objects WHERE name = @n AND kind <> 'SCHEMA'";
                c.Parameters.AddWithValue("@n", name);
                string text = c.ExecuteScalar() as string;
                return text == null ? null : Modules[name] = Module.Parse(text);
            }
        }

        void ExecProc(List<Tok> t, Scope sc)
        {
            int i = 1;
            string rv = null;
            if (t[i].K == K.Var && t[i + 1].IsOp("=")) { rv = t[i].S; i += 2; }
            string name = Lexer.Name(t, ref i);
            var args = new List<Arg>();
            while (i < t.Count)
            {
                var a = new Arg();
                if (t[i].K == K.Var && i + 1 < t.Count && t[i + 1].IsOp("=")) { a.Name = t[i].S; i += 2; }
                if (t[i].K == K.Var) { a.Source = t[i].S; a.Value = Lookup(sc, t[i].S).V; i++; }
                else if (t[i].Is("DEFAULT")) { a.IsDefault = true; i++; }
                else a.Value = Lexer.Literal(t, ref i);
                if (i < t.Count && (t[i].Is("OUTPUT") || t[i].Is("OUT"))) { a.Output = true; i++; }
                args.Add(a);
                if (i < t.Count && t[i].IsOp(",")) i++;
            }
            int status = CallProc(name, args, sc);
            foreach (var a in args) if (a.Output && a.Source != null) Assign(sc, a.Source, a.Value);
            if (rv != null) Assign(sc, rv, (long)status);
        }

        /// <summary>Runs a stored procedure; OUTPUT arguments get their values back in Arg.Value.</summary>
        public int CallProc(string name, List<Arg> args, Scope caller)
        {
            Module m = Find(name);
            if (m == null || m.IsFunction) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            foreach (var a in args)
                if (a.Name != null && !m.Params.Any(p => p.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, a.Name + " is not a parameter for procedure " + m.Name + ".");
            var sc = new Scope { Depth = caller.Depth + 1 };
            var bound = new Arg[m.Params.Count];
            for (int k = 0; k < m.Params.Count; k++)
            {
                var p = m.Params[k];
                Arg a = bound[k] = args.FirstOrDefault(x => p.Name.Equals(x.Name, StringComparison.OrdinalIgnoreCase)) ?? (k < args.Count && args[k].Name == null ? args[k] : null);
                if ((a == null || a.IsDefault) && !p.HasDefault) throw new SqlError(201, "Procedure or function '" + m.Name + "' expects parameter '" + p.Name + "', which was not supplied.");
                sc.Vars[p.Name] = new Var { Type = p.Type, V = Val.Convert2(p.Type, a == null || a.IsDefault ? p.Default : a.Value, null) };
            }
            // A call from the client's level runs as one unit, like a statement of SQL Server's.
            bool own = !InTran && caller.Depth == 0;
            // BEGIN IMMEDIATE takes SQLite's write lock on the whole database, so other sessions
            // wait up to the busy timeout where SQL Server would lock only what the statements
            // touch.
            if (own) Raw("BEGIN IMMEDIATE");
            int status = 0;
            try
            {
                try { foreach (var st in m.Body) Run(st, sc); }
                catch (ReturnEx r) { status = r.Value == null ? 0 : (int)Val.ToLong(r.Value); }
                if (own) Raw("COMMIT");
            }
            catch
            {
                if (own) try { Raw("ROLLBACK"); } catch { }
                throw;
            }
            for (int k = 0; k < m.Params.Count; k++) if (m.Params[k].Output && bound[k] != null) bound[k].Value = sc.Vars[m.Params[k].Name].V;
            return status;
        }

        /// <summary>A scalar function called from SQL (through TSQL_UDF).</summary>
        public object CallFunction(string name, object[] args)
        {
            int i = 0;
            name = Lexer.Name(Lexer.Lex(name), ref i);
            Module m = Find(name);
            if (m == null || !m.IsFunction) throw new SqlError(4121, "Cannot find the user-defined function \"" + name + "\".");
            var sc = new Scope { Depth = 1 };
            // An argument the caller leaves out becomes null here, while SQL Server rejects a
            // function call with too few arguments.
            for (int k = 0; k < m.Params.Count; k++)
                sc.Vars[m.Params[k].Name] = new Var { Type = m.Params[k].Type, V = Val.Convert2(m.Params[k].Type, k < args.Length ? args[k] : null, null) };
            try { foreach (var st in m.Body) Run(st, sc); }
            catch (ReturnEx r) { return Val.Convert2(m.Returns, r.Value, null); }
            return null;
        }

        static Var Lookup(Scope sc, string name)
        {
            if (sc.Vars.TryGetValue(name, out Var v)) return v;
            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
        }

        static void Assign(Scope sc, string name, object v)
        {
            Var x = Lookup(sc, name);
            x.V = Val.Convert2(x.Type, v, null);
        }

        void Declare(List<Tok> t, Scope sc)
        {
            for (int i = 1; i < t.Count;)
            {
                string name = t[i++].S;
                if (t[i].Is("AS")) i++;
                var v = new Var { Type = Lexer.Type(t, ref i) };
                sc.Vars[name] = v;
                if (i < t.Count && t[i].IsOp("="))
                {
                    var e = Lexer.Split(t, i + 1, t.Count)[0];
                    v.V = Val.Convert2(v.Type, Eval(e, sc), null);
                    i += 1 + e.Count;
                }
                if (i < t.Count && t[i].IsOp(",")) i++;
            }
        }

        bool Truth(List<Tok> cond, Scope sc) => Val.ToLong(Eval(Lexer.Lex("CASE WHEN").Concat(cond).Concat(Lexer.Lex("THEN 1 ELSE 0 END")).ToList(), sc)) == 1;

        object Eval(List<Tok> expr, Scope sc)
        {
            using (var c = Command(new List<Tok> { new Tok(K.Word, "SELECT") }.Concat(expr).ToList(), sc))
            {
                object v = c.ExecuteScalar();
                Fn.Check();
                return Val.Norm(v);
            }
        }

        /// <summary>Index of the first select-list item after SELECT [DISTINCT] [TOP (n)].</summary>
        static int ListStart(List<Tok> t)
        {
            int i = 1;
            if (t[i].Is("DISTINCT") || t[i].Is("ALL")) i++;
            if (t[i].Is("TOP")) i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1) + 1 : i + 2;
            return i;
        }

        /// <summary>The select-list items of the outer SELECT in t.</summary>
        static List<List<Tok>> Items(List<Tok> t, int start, out int end)
        {
            end = start;
            for (int d = 0; end < t.Count; end++)
            {
                if (t[end].IsOp("(")) d++; else if (t[end].IsOp(")")) d--;
                else if (d == 0 && (t[end].Is("FROM") || t[end].Is("WHERE") || t[end].Is("ORDER") || t[end].Is("GROUP") || t[end].Is("UNION") || t[end].Is("INTO"))) break;
            }
            return Lexer.Split(t, start, end);
        }

        void Select(List<Tok> t, Scope sc)
        {
            int start = ListStart(t);
            if (t[start].K == K.Var && start + 1 < t.Count && t[start + 1].IsOp("="))
            {
                // SELECT @v = expr, ... : assigns the values of the last row.
                var items = Items(t, start, out int end);
                var q = t.Take(start).ToList();
                for (int k = 0; k < items.Count; k++) { if (k > 0) q.Add(new Tok(K.Op, ",")); q.AddRange(items[k].Skip(2)); }
                q.AddRange(t.Skip(end));
                Query(q, sc, out _, out List<object[]> rows);
                RowCount = rows.Count;
                if (rows.Count > 0) for (int k = 0; k < items.Count; k++) Assign(sc, items[k][0].S, rows[rows.Count - 1][k]);
                return;
            }
            Query(t, sc, out List<Col> cols, out List<object[]> result);
            RowCount = result.Count;
            Out.Result(cols, result);
            Out.Done(0xC1, result.Count, !sc.NoCount, sc.Depth > 0);
        }

        /// <summary>The select-list items of a query, without their aliases; null when one is a *.</summary>
        static List<List<Tok>> Exprs(List<Tok> t)
        {
            var r = new List<List<Tok>>();
            foreach (var item in Items(t, ListStart(t), out _))
            {
                if (item.Count == 0 || (item.Count <= 3 && item.Any(y => y.IsOp("*")))) return null;
                r.Add(item.Count > 2 && item[item.Count - 2].Is("AS") ? item.Take(item.Count - 2).ToList() : item);
            }
            return r;
        }

        /// <summary>The T-SQL type of a select-list item, where the item shows it: CONVERT, CAST, COUNT, a variable,
        /// a function, an aggregate of those, or a column of a table or of a derived table.</summary>
        string Hint(List<Tok> x, List<Tok> stmt, Scope sc)
        {
            while (x.Count > 2 && x[0].IsOp("(") && Lexer.Match(x, 0) == x.Count - 1) x = x.Skip(1).Take(x.Count - 2).ToList();
            if (x.Count == 1 && x[0].K == K.Var) return sc.Vars.TryGetValue(x[0].S, out Var v) ? v.Type : null;
            if (x.Count == 3 && x[1].IsOp(".") && x[0].K != K.Op && x[2].K != K.Op) return ColumnType(x[0].S, x[2].S, stmt, sc);
            if (x.Count > 4 && x[1].IsOp(".") && x[3].IsOp("(") && IsSchema(x[0].S) && Lexer.Match(x, 3) == x.Count - 1)
            {
                int i = 0;
                return Find(Lexer.Name(x, ref i))?.Returns;
            }
            if (x.Count < 3 || !x[1].IsOp("(") || Lexer.Match(x, 1) != x.Count - 1) return null;
            int j = 2;
            switch (x[0].U)
            {
                case "CONVERT": return Lexer.Type(x, ref j);
                case "CAST": j = x.FindLastIndex(y => y.Is("AS")) + 1; return Lexer.Type(x, ref j);
                case "COUNT": return "int";
                case "COUNT_BIG": return "bigint";
                case "MIN": case "MAX": case "SUM": case "AVG": case "ISNULL": case "COALESCE": case "ABS": case "ROUND":
                    return Hint(Lexer.Split(x, 2, x.Count - 1)[0], stmt, sc);
                default: return null;
            }
        }

        /// <summary>The type of alias.column: from the derived table or the table that the statement names alias.</summary>
        string ColumnType(string alias, string column, List<Tok> stmt, Scope sc)
        {
            for (int k = 1; k < stmt.Count; k++)
            {
                if (stmt[k].K != K.Id && stmt[k].K != K.Word || !stmt[k].S.Equals(alias, StringComparison.OrdinalIgnoreCase)) continue;
                int s = stmt[k - 1].Is("AS") ? k - 2 : k - 1;
                if (s < 0 || stmt[k + 1 < stmt.Count ? k + 1 : k].IsOp(".")) continue;
                if (stmt[s].IsOp(")"))
                {
                    int open = s;
                    for (int d = 0; open >= 0; open--) { if (stmt[open].IsOp(")")) d++; else if (stmt[open].IsOp("(") && --d == 0) break; }
                    var inner = stmt.GetRange(open + 1, s - open - 1);
                    if (inner.Count == 0 || !inner[0].Is("SELECT")) return null;
                    foreach (var item in Items(inner, ListStart(inner), out _))
                    {
                        bool named = item.Count > 2 && item[item.Count - 2].Is("AS");
                        if (item.Count > 0 && item[item.Count - 1].S.Equals(column, StringComparison.OrdinalIgnoreCase) && item[item.Count - 1].K != K.Op)
                            return Hint(named ? item.Take(item.Count - 2).ToList() : item, inner, sc);
                    }
                    return null;
                }
                if (stmt[s].K != K.Id && stmt[s].K != K.Word && stmt[s].K != K.Temp) return null;
                using (var c = Db.CreateCommand())
                {
                    c.CommandText = "SELECT type FROM pragma_table_info(@t) WHERE name = @c COLLATE NOCASE";
                    c.Parameters.AddWithValue("@t", stmt[s].S);
                    c.Parameters.AddWithValue("@c", column);
                    return c.ExecuteScalar() as string;
                }
            }
            return null;
        }

        SqliteCommand Command(List<Tok> t, Scope sc)
        {
            var tr = new Translator(this, sc);
            var c = Db.CreateCommand();
            c.CommandText = tr.Run(t);
            foreach (var kv in tr.Params) c.Parameters.AddWithValue(kv.Key, kv.Value ?? DBNull.Value);
            return c;
        }

        void Query(List<Tok> t, Scope sc, out List<Col> cols, out List<object[]> rows)
        {
            cols = new List<Col>();
            rows = new List<object[]>();
            var exprs = Exprs(t);
            using (var c = Command(t, sc))
            using (var r = c.ExecuteReader())
            {
                int n = r.FieldCount;
                var decl = new string[n];
                for (int i = 0; i < n; i++) { decl[i] = r.GetDataTypeName(i); cols.Add(new Col(0, 0) { Name = r.GetName(i) }); }
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                    {
                        try { row[i] = Val.Norm(r.GetValue(i)); }
                        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { row[i] = r.GetString(i); }
                    }
                    rows.Add(row);
                }
                Fn.Check();
                for (int i = 0; i < n; i++)
                {
                    Col ci = Col.Of(decl[i]) ?? Col.Of(exprs != null && i < exprs.Count ? Hint(exprs[i], t, sc) : null) ?? Infer(rows, i);
                    ci.Name = cols[i].Name;
                    int k = i;
                    if ((ci.T == 0xE7 && rows.Any(x => x[k] != null && Val.ToStr(x[k]).Length > 4000)) || (ci.T == 0xA5 && rows.Any(x => x[k] is byte[] b && b.Length > 8000))) ci.Len = 0xFFFF;
                    cols[i] = ci;
                }
            }
        }

        static Col Infer(List<object[]> rows, int i)
        {
            var vs = rows.Select(x => x[i]).Where(x => x != null).ToList();
            if (vs.Any(x => x is string)) return new Col(0xE7, 8000);
            if (vs.Any(x => x is byte[])) return new Col(0xA5, 8000);
            if (vs.Any(x => x is double)) return new Col(0x6D, 8);
            // A column that no hint types and whose values are all null, or that has no rows, is
            // reported as int, which need not be the type SQL Server would send.
            return new Col(0x26, vs.Any(x => Math.Abs((long)x) > int.MaxValue) ? 8 : 4);
        }
    }

    /// <summary>Rewrites one T-SQL statement into SQLite's dialect; variables become SQLite parameters.</summary>
    public sealed class Translator
    {
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Engine e;
        readonly Scope sc;
        readonly StringBuilder sb = new StringBuilder();

        public Translator(Engine engine, Scope scope) { e = engine; sc = scope; }

        public string Run(List<Tok> t)
        {
            t = Top(t);
            string after = "";
            if (t.Count > 2 && t[0].Is("CREATE") && t[1].Is("TABLE")) t = CreateTable(t, out after);
            Emit(t, 0, t.Count);
            return sb.Append(after).ToString();
        }

        static string Quote(string s) => "'" + s.Replace("'", "''") + "'";

        /// <summary>SELECT TOP (n) ... becomes SELECT ... LIMIT (n) at the end of that SELECT.</summary>
        static List<Tok> Top(List<Tok> t)
        {
            var r = new List<Tok>(t);
            for (int i = r.Count - 1; i >= 0; i--)
            {
                if (!r[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < r.Count && (r[j].Is("DISTINCT") || r[j].Is("ALL"))) j++;
                if (j >= r.Count || !r[j].Is("TOP")) continue;
                int e = r[j + 1].IsOp("(") ? Lexer.Match(r, j + 1) + 1 : j + 2;
                var lim = r.GetRange(j + 1, e - j - 1);
                r.RemoveRange(j, e - j);
                int k = i + 1;
                for (int d = 0; k < r.Count; k++)
                {
                    if (r[k].IsOp("(")) d++;
                    else if (r[k].IsOp(")")) { if (d == 0) break; d--; }
                    else if (d == 0 && (r[k].IsOp(";") || r[k].Is("UNION") || r[k].Is("EXCEPT") || r[k].Is("INTERSECT"))) break;
                }
                r.Insert(k, new Tok(K.Word, "LIMIT"));
                r.InsertRange(k + 1, lim);
            }
            return r;
        }

        static readonly HashSet<string> TextTypes = new HashSet<string> { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

        /// <summary>CREATE TABLE: #temp tables become TEMP tables, IDENTITY an INTEGER key, text columns case-insensitive,
        /// and triggers store datetime columns in one text form whatever the value was written as.</summary>
        static List<Tok> CreateTable(List<Tok> t, out string after)
        {
            var dates = new List<string>();
            int open = t.FindIndex(x => x.IsOp("(")), close = Lexer.Match(t, open);
            var r = new List<Tok> { t[0] };
            if (t.Take(open).Any(x => x.K == K.Temp)) r.Add(new Tok(K.Word, "TEMP"));
            r.AddRange(t.GetRange(1, open));
            bool first = true;
            foreach (var d in Lexer.Split(t, open + 1, close))
            {
                if (!first) r.Add(new Tok(K.Op, ","));
                first = false;
                var defs = d.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                if (defs[0].Is("CONSTRAINT") || defs[0].Is("PRIMARY") || defs[0].Is("UNIQUE") || defs[0].Is("FOREIGN") || defs[0].Is("CHECK")) { r.AddRange(defs); continue; }
                int i = 1;
                string type = Lexer.Type(defs, ref i).Replace("(max)", "(-1)");
                int id = defs.FindIndex(x => x.Is("IDENTITY"));
                // IDENTITY with its seed and increment is removed and the column is only typed
                // INTEGER, unlike SQL Server, which generates its values from seed and increment.
                if (id > 0) { defs.RemoveRange(id, id + 1 < defs.Count && defs[id + 1].IsOp("(") ? Lexer.Match(defs, id + 1) - id + 1 : 1); type = "INTEGER"; }
                r.Add(defs[0]);
                r.Add(new Tok(K.Word, type));
                for (; i < defs.Count; i++)
                {
                    // An explicit COLLATE is dropped and text columns get NOCASE instead, unlike
                    // SQL Server, which applies the named collation.
                    if (defs[i].Is("COLLATE")) { i++; continue; }
                    r.Add(defs[i]);
                }
                string b = type.Split('(')[0];
                if (TextTypes.Contains(b)) { r.Add(new Tok(K.Word, "COLLATE")); r.Add(new Tok(K.Word, "NOCASE")); }
                if (b == "datetime" || b == "smalldatetime" || b == "date" || b == "datetime2")
                    dates.Add("\"" + defs[0].S.Replace("\"", "\"\"") + "\"|TSQL_CONVERT('" + b + "', NEW.\"" + defs[0].S.Replace("\"", "\"\"") + "\")");
            }
            r.Add(t[close]);
            after = "";
            string table = t[open - 1].S;
            if (dates.Count > 0)
                foreach (string ev in new[] { "INSERT", "UPDATE" })
                    after += "; CREATE TRIGGER \"tsql_" + ev + "_" + table + "\" AFTER " + ev + " ON \"" + table + "\" WHEN NOT ("
                        + string.Join(" AND ", dates.Select(x => "NEW." + x.Replace("|", " IS "))) + ") BEGIN UPDATE \"" + table
                        + "\" SET " + string.Join(", ", dates.Select(x => x.Replace("|", " = "))) + " WHERE rowid = NEW.rowid; END";
            return r;
        }

        static readonly HashSet<string> NameBefore = new HashSet<string> { "TABLE", "INTO", "ON", "REFERENCES", "UPDATE", "VIEW", "INDEX" };

        void Emit(List<Tok> t, int a, int b)
        {
            for (int i = a; i < b; i++)
            {
                Tok x = t[i];
                bool call = i + 1 < b && t[i + 1].IsOp("(");
                // A registered schema and its dot are skipped, so tables named in different
                // schemas share one SQLite name, unlike SQL Server.
                if ((x.K == K.Word || x.K == K.Id) && i + 2 < b && t[i + 1].IsOp(".") && Engine.IsSchema(x.S) && (i == a || !t[i - 1].IsOp(".")))
                {
                    if (i + 3 < b && t[i + 3].IsOp("(") && !(i > 0 && t[i - 1].K == K.Word && NameBefore.Contains(t[i - 1].U)))
                    {
                        // schema.function(args): a scalar function of the database, run by the interpreter.
                        sb.Append("TSQL_UDF(").Append(Quote(x.S + "." + t[i + 2].S));
                        i += 3;
                        if (!t[i + 1].IsOp(")")) sb.Append(", ");
                    }
                    else i++;
                    continue;
                }
                switch (x.K)
                {
                    case K.Word:
                        if (!call) { sb.Append(x.S); break; }
                        switch (x.U)
                        {
                            case "ISNULL": sb.Append("IFNULL"); break;
                            case "COUNT_BIG": sb.Append("COUNT"); break;
                            // SCOPE_IDENTITY and @@IDENTITY both become last_insert_rowid here,
                            // while in SQL Server only SCOPE_IDENTITY is limited to the current
                            // scope.
                            case "SCOPE_IDENTITY": sb.Append("last_insert_rowid"); break;
                            case "CONVERT":
                            {
                                int j = i + 2;
                                sb.Append("TSQL_CONVERT(").Append(Quote(Lexer.Type(t, ref j))).Append(", ");
                                i = j;
                                continue;
                            }
                            case "CAST":
                            {
                                int end = Lexer.Match(t, i + 1), at = t.FindLastIndex(end, x2 => x2.Is("AS")), j = at + 1;
                                sb.Append("TSQL_CONVERT(").Append(Quote(Lexer.Type(t, ref j))).Append(", ");
                                Emit(t, i + 2, at);
                                sb.Append(") ");
                                i = end;
                                continue;
                            }
                            // OBJECT_ID yields 1 or null and matches only the last part of the
                            // name in any schema, while SQL Server returns the object's int id.
                            case "OBJECT_ID":
                            {
                                string n = Quote(t[i + 2].S.Substring(t[i + 2].S.LastIndexOf('.') + 1).Trim('[', ']'));
                                sb.Append("(SELECT 1 FROM sqlite_temp_master WHERE name = " + n + " UNION ALL SELECT 1 FROM sqlite_master WHERE name = " + n + ") ");
                                i = Lexer.Match(t, i + 1);
                                continue;
                            }
                            default: sb.Append(x.S); break;
                        }
                        break;
                    case K.Id: sb.Append('"').Append(x.S.Replace("\"", "\"\"")).Append('"'); break;
                    case K.Temp: sb.Append('"').Append(x.S).Append('"'); break;
                    case K.Str: sb.Append(Quote(x.S)); break;
                    case K.Var: Var(x.S); break;
                    default: sb.Append(x.S); break;
                }
                sb.Append(' ');
            }
        }

        void Var(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@ROWCOUNT": Param("@__rowcount", (long)e.RowCount); return;
                case "@@IDENTITY": sb.Append("last_insert_rowid()"); return;
                // @@TRANCOUNT is only 0 or 1 here; SQL Server counts nested BEGIN TRANSACTION.
                case "@@TRANCOUNT": Param("@__trancount", e.InTran ? 1L : 0L); return;
                // @@ERROR is always 0 here; SQL Server gives the number of the last statement's
                // error.
                case "@@ERROR": sb.Append('0'); return;
            }
            if (!sc.Vars.TryGetValue(name, out Var v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            Param(name, v.V);
        }

        void Param(string name, object v) { Params[name] = v; sb.Append(name); }
    }
}
