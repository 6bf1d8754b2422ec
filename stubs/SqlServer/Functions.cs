// Stand-in for Microsoft SQL Server (not rebuilt: a small TDS front on SQLite for this project's statements only).
// T-SQL built-in functions that SQLite lacks, registered as SQLite functions.
using System;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An exception must not cross SQLite's native frames: it is kept and thrown after the statement.</summary>
    public abstract class Fn : SqliteFunction
    {
        [ThreadStatic] public static Exception Pending;

        protected abstract object Call(object[] a);

        public override object Invoke(object[] args)
        {
            try { return Call(Array.ConvertAll(args, Val.Norm)); }
            catch (Exception e) { Pending = Pending ?? e; return null; }
        }

        public static void Check()
        {
            Exception e = Pending;
            Pending = null;
            if (e != null) throw e as SqlError ?? new SqlError(50000, e.Message);
        }

        public static void Register()
        {
            foreach (var t in new[] { typeof(Convert_), typeof(Udf), typeof(GetDate), typeof(Len), typeof(CharIndex) }) RegisterFunction(t);
        }
    }

    [SqliteFunction(Name = "TSQL_CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class Convert_ : Fn
    {
        protected override object Call(object[] a) => Val.Convert2((string)a[0], a[1], a.Length > 2 ? a[2] : null);
    }

    [SqliteFunction(Name = "TSQL_UDF", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class Udf : Fn
    {
        protected override object Call(object[] a)
        {
            var args = new object[a.Length - 1];
            Array.Copy(a, 1, args, 0, args.Length);
            return Engine.Current.CallFunction((string)a[0], args);
        }
    }

    [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    public sealed class GetDate : Fn
    {
        protected override object Call(object[] a) => Val.Norm(DateTime.Now);
    }

    [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class Len : Fn
    {
        protected override object Call(object[] a) => a[0] == null ? null : (object)(long)Val.ToStr(a[0]).TrimEnd(' ').Length;
    }

    /// <summary>CHARINDEX(find, text [, start]): 1-based, 0 when absent, case-insensitive like the default collation.</summary>
    [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class CharIndex : Fn
    {
        protected override object Call(object[] a)
        {
            if (a[0] == null || a[1] == null) return null;
            string s = Val.ToStr(a[1]);
            int start = a.Length > 2 && a[2] != null ? Math.Max(0, (int)Val.ToLong(a[2]) - 1) : 0;
            return start > s.Length ? 0L : (long)(s.IndexOf(Val.ToStr(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
        }
    }
}
