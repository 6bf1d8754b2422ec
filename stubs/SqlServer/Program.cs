// Stand-in for Microsoft SQL Server (not rebuilt: a small TDS front on SQLite for this project's statements only).
// Usage: mono SqlServer.exe <port> <database file> [<schema script>]
// Listens on 127.0.0.1:<port>; a database file that does not exist yet is made from the T-SQL script
// (batches separated by GO lines).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        sealed class NoSink : ISink
        {
            public void Result(System.Collections.Generic.List<Col> cols, System.Collections.Generic.List<object[]> rows) { }
            public void Done(int cmd, long count, bool counted, bool inProc) { }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServer.exe <port> <database file> [<schema script>]"); return 2; }
            Engine.DbPath = Path.GetFullPath(args[1]);
            Fn.Register();
            if (!File.Exists(Engine.DbPath) && args.Length > 2)
            {
                try { Install(args[2]); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("The schema script failed: " + e.Message);
                    File.Delete(Engine.DbPath);
                    return 1;
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0] + ", database " + Engine.DbPath);
            for (;;)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        static void Install(string script)
        {
            using (var e = new Engine(new NoSink()))
            {
                e.Raw("PRAGMA journal_mode = WAL");
                e.Raw("BEGIN");
                e.InTran = true;
                foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (!string.IsNullOrWhiteSpace(batch)) e.RunBatch(batch, new Scope());
                e.Raw("COMMIT");
                e.InTran = false;
            }
        }
    }
}
