// Stand-in for Microsoft SQL Server (not rebuilt: a small TDS front on SQLite for this project's statements only).
// One client connection: PRELOGIN, LOGIN7, SQL batches, RPC requests and transaction manager requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client connection over TDS. Run reads each request message, joining its packets,
    /// and resets the session when the header asks. It then dispatches on the message type and
    /// sends the reply tokens gathered in a fresh TdsWriter. Afterwards it commits any SQLite
    /// transaction left open outside a client transaction. Login creates the Engine that later
    /// batches, RPCs and transaction requests run on, and Result and Done turn that engine's output
    /// into tokens.
    /// </summary>
    public sealed class Session : ISink
    {
        readonly Stream net;
        readonly Dictionary<int, string> prepared = new Dictionary<int, string>();
        Engine eng;
        TdsWriter w;
        bool rpc;
        long tranId;
        int handles;

        public Session(TcpClient client) { net = client.GetStream(); }

        public void Run()
        {
            try
            {
                for (;;)
                {
                    byte[] msg = Read(out byte type, out byte status);
                    if (msg == null) break;
                    w = new TdsWriter();
                    if ((status & 0x18) != 0 && eng != null) Reset((status & 0x10) == 0);
                    switch (type)
                    {
                        case 0x12: Prelogin(); break;
                        case 0x10: Login(msg); break;
                        case 0x01:
                        {
                            var r = new TdsReader(msg, 0);
                            r.SkipAllHeaders();
                            string text = Encoding.Unicode.GetString(msg, r.P, msg.Length - r.P);
                            rpc = false;
                            w.Done(0xFD, Guard(() => eng.RunBatch(text, new Scope())) ? 0 : 2, 0, 0);
                            break;
                        }
                        case 0x03: Rpc(msg); break;
                        case 0x0E: TransactionRequest(msg); break;
                        // An attention only gets its DONE acknowledgment here and nothing is
                        // cancelled, while SQL Server stops the running request.
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                        default: w.Error(50000, "Request type " + type + " is not supported by the stand-in.", ""); w.Done(0xFD, 2, 0, 0); break;
                    }
                    Send(w.S.ToArray());
                    // Outside a client transaction no SQLite transaction may outlive the request:
                    // a leftover one would keep the database locked for the other sessions.
                    if (eng != null && !eng.InTran) try { eng.Raw("COMMIT"); } catch { }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { eng?.Dispose(); net.Dispose(); }
        }

        byte[] Read(out byte type, out byte status)
        {
            type = status = 0;
            var ms = new MemoryStream();
            var h = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!Fill(h)) return null;
                if (first) { type = h[0]; status = h[1]; }
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        bool Fill(byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k) if ((k = net.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        void Send(byte[] data)
        {
            // Replies always go out in 4096-byte packets, ignoring the packet size the client gave
            // at login, which SQL Server would use.
            const int size = 4096 - 8;
            byte id = 1;
            for (int off = 0; off < data.Length || off == 0; off += size)
            {
                int n = Math.Min(size, data.Length - off);
                bool last = off + n >= data.Length;
                net.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, id++, 0 }, 0, 8);
                net.Write(data, off, n);
                if (last) break;
            }
            net.Flush();
        }

        void Prelogin()
        {
            // VERSION, ENCRYPTION (not supported: the client stays in plain text), INSTOPT, MARS off.
            byte[] opts = { 0, 1, 2, 4 };
            byte[][] data = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++) { w.Byte(opts[i]); w.Byte(off >> 8); w.Byte(off); w.Byte(0); w.Byte(data[i].Length); off += data[i].Length; }
            w.Byte(0xFF);
            foreach (var d in data) w.Bytes(d);
        }

        void Login(byte[] msg)
        {
            // No user name or password is read, so every login is accepted, unlike SQL Server,
            // which authenticates it.
            var r = new TdsReader(msg, 8);
            int packetSize = r.Int();
            r.P = 68;
            int ib = r.UShort(), cch = r.UShort();
            r.P = ib;
            string db = cch > 0 ? r.Chars(cch) : "CalviLor";
            eng = new Engine(this);
            w.LoginAck(db, packetSize);
            w.Done(0xFD, 0, 0, 0);
        }

        /// <summary>sp_reset_connection, asked for by a pooled connection: temp tables go, and the transaction unless kept.</summary>
        void Reset(bool dropTransaction)
        {
            var names = new List<string>();
            using (var c = eng.Db.CreateCommand())
            {
                c.CommandText = "SELECT name FROM sqlite_temp_master WHERE type = 'table'";
                using (var r = c.ExecuteReader()) while (r.Read()) names.Add(r.GetString(0));
            }
            foreach (var n in names) eng.Raw("DROP TABLE temp.\"" + n.Replace("\"", "\"\"") + "\"");
            if (dropTransaction && eng.InTran) { try { eng.Raw("ROLLBACK"); } catch { } eng.InTran = false; }
            w.EnvChange(18, new byte[0], new byte[0]);
        }

        /// <summary>Runs a request's work; an error goes to the client as an ERROR token.</summary>
        bool Guard(Action a)
        {
            try { a(); return true; }
            catch (ReturnEx) { return true; }
            catch (SqlError e) { w.Error(e.Number, e.Message, ""); }
            catch (Exception e) { Console.Error.WriteLine(e); w.Error(50000, e.Message, ""); }
            return false;
        }

        void Rpc(byte[] msg)
        {
            var r = new TdsReader(msg, 0);
            r.SkipAllHeaders();
            while (r.More)
            {
                int len = r.UShort();
                string name = len == 0xFFFF ? Special(r.UShort()) : r.Chars(len);
                r.UShort();
                var ps = new List<(string Name, bool Out, Col Col, object V)>();
                bool ok = Guard(() =>
                {
                    while (r.More && msg[r.P] != 0x80 && msg[r.P] != 0xFF && msg[r.P] != 0xFE)
                    {
                        string pn = r.BVarChar();
                        bool output = (r.Byte() & 1) != 0;
                        object v = r.TypedValue(out Col c);
                        ps.Add((pn, output, c, Val.Norm(v)));
                    }
                });
                if (!ok) { w.Done(0xFE, 2, 0, 0); break; }
                if (r.More) r.Byte();
                rpc = true;
                int status = 0;
                var outs = new List<(int, object)>();
                ok = Guard(() => status = Call(name, ps, outs));
                if (ok)
                {
                    w.ReturnStatus(status);
                    foreach (var (k, v) in outs) w.ReturnValue(k, ps[k].Name, ps[k].Col, v);
                }
                w.Done(0xFE, (ok ? 0 : 2) | (r.More ? 1 : 0), 0, 0);
            }
        }

        static string Special(int id) =>
            id == 10 ? "sp_executesql" : id == 11 ? "sp_prepare" : id == 12 ? "sp_execute" : id == 13 ? "sp_prepexec" : id == 15 ? "sp_unprepare" : "#" + id;

        int Call(string name, List<(string Name, bool Out, Col Col, object V)> ps, List<(int, object)> outs)
        {
            int first;
            string text;
            switch (name.ToLowerInvariant())
            {
                case "sp_executesql": text = (string)ps[0].V; first = 2; break;
                case "sp_prepexec": case "sp_prepare":
                    text = (string)ps[2].V;
                    first = 3;
                    int h = ++handles;
                    prepared[h] = text;
                    outs.Add((0, (long)h));
                    if (name.Equals("sp_prepare", StringComparison.OrdinalIgnoreCase)) return 0;
                    break;
                case "sp_execute":
                    if (!prepared.TryGetValue((int)Val.ToLong(ps[0].V), out text)) throw new SqlError(8179, "Could not find prepared statement with handle " + ps[0].V + ".");
                    first = 1;
                    break;
                case "sp_unprepare": prepared.Remove((int)Val.ToLong(ps[0].V)); return 0;
                default:
                {
                    var args = ps.Select(p => new Arg { Name = p.Name == "" ? null : p.Name, Value = p.V, Output = p.Out }).ToList();
                    int i = 0;
                    int status = eng.CallProc(Lexer.Name(Lexer.Lex(name), ref i), args, new Scope());
                    for (int k = 0; k < ps.Count; k++) if (ps[k].Out) outs.Add((k, args[k].Value));
                    return status;
                }
            }
            var sc = new Scope();
            for (int k = first; k < ps.Count; k++) sc.Vars[ps[k].Name] = new Var { Type = ps[k].Col.TsqlName, V = ps[k].V };
            eng.RunBatch(text, sc);
            for (int k = first; k < ps.Count; k++) if (ps[k].Out) outs.Add((k, sc.Vars[ps[k].Name].V));
            return 0;
        }

        void TransactionRequest(byte[] msg)
        {
            var r = new TdsReader(msg, 0);
            r.SkipAllHeaders();
            int type = r.UShort();
            bool ok = Guard(() =>
            {
                // The isolation level and transaction name are read and ignored here, while SQL
                // Server applies the requested level.
                if (type == 5) { r.Byte(); r.BVarChar(); Begin(); }
                else if (type == 7 || type == 8)
                {
                    r.BVarChar();
                    bool again = r.More && (r.Byte() & 1) != 0;
                    End(type == 7);
                    if (again) { r.Byte(); r.BVarChar(); Begin(); }
                }
                else throw new SqlError(8525, "Distributed transactions are not supported by the SQL Server stand-in (request " + type + ").");
            });
            w.Done(0xFD, ok ? 0 : 2, 0, 0);
        }

        void Begin()
        {
            eng.Raw("BEGIN IMMEDIATE");
            eng.InTran = true;
            w.EnvChange(8, BitConverter.GetBytes(++tranId), new byte[0]);
        }

        void End(bool commit)
        {
            if (eng.InTran)
            {
                eng.InTran = false;
                try { eng.Raw(commit ? "COMMIT" : "ROLLBACK"); }
                catch (Mono.Data.Sqlite.SqliteException e) when (e.Message.Contains("no transaction")) { }
            }
            w.EnvChange(commit ? 9 : 10, new byte[0], BitConverter.GetBytes(tranId));
        }

        public void Result(List<Col> cols, List<object[]> rows)
        {
            w.ColMetadata(cols);
            foreach (var row in rows) w.Row(cols, row);
        }

        public void Done(int cmd, long count, bool counted, bool inProc) =>
            w.Done(inProc || rpc ? 0xFF : 0xFD, 1 | (counted ? 0x10 : 0), cmd, counted ? count : 0);
    }
}
