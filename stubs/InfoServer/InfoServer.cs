// Stand-in for the SQL Server "information server" (Server_to_Info): speaks TDS on 127.0.0.1, holds its tables in a SQLite file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace InfoServerStub
{
    public class InfoServer
    {
        // Cyrillic_General_CI_AS (LCID 0x419, code page 1251)
        static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };
        readonly string dbPath;
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public InfoServer(string dbPath, int port)
        {
            this.dbPath = dbPath;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>The port listened on (useful when 0 was given).</summary>
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public static void Main(string[] args)
        {
            if (args.Length != 2) { Console.Error.WriteLine("usage: mono InfoServer.exe <database.s3db> <port>"); return; }
            var srv = new InfoServer(args[0], int.Parse(args[1])).Start();
            Console.WriteLine("InfoServer on 127.0.0.1," + srv.Port + ", data in " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public InfoServer Start()
        {
            using (var con = Open())
            using (var cmd = new SqliteCommand("CREATE TABLE IF NOT EXISTS Org(inn TEXT, kpp TEXT, regNum TEXT, xml BLOB);" +
                "CREATE TABLE IF NOT EXISTS PlanZak(inn TEXT, year TEXT, vNum INTEGER, xml BLOB);" +
                "CREATE TABLE IF NOT EXISTS PlanGraf(inn TEXT, regNum TEXT, year TEXT, vNum INTEGER, xml BLOB)", con))
                cmd.ExecuteNonQuery();
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return this;
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients) foreach (var c in clients.ToArray()) c.Close();
        }

        SqliteConnection Open()
        {
            var con = new SqliteConnection("Data Source=" + dbPath);
            con.Open();
            return con;
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var c = listener.AcceptTcpClient();
                    lock (clients) clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient c)
        {
            try
            {
                var ns = c.GetStream();
                byte type;
                byte[] msg;
                while ((msg = Read(ns, out type)) != null)
                {
                    // Every parameter that is not an integer, character or binary type read below
                    // ends the RPC with an error. SQL Server also accepts parameters of other
                    // types, such as datetime or float.
                    if (type == 0x12) Send(ns, PreLogin());
                    else if (type == 0x10) Send(ns, Login(msg));
                    else if (type == 0x01) Send(ns, Query(Encoding.Unicode.GetString(msg, BitConverter.ToInt32(msg, 0), msg.Length - BitConverter.ToInt32(msg, 0)), new KeyValuePair<string, object>[0]));
                    else if (type == 0x03) Send(ns, Rpc(msg));
                    else if (type == 0x06) Send(ns, Reply(w => Done(w, 0x20, 0)));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (clients) clients.Remove(c);
                c.Close();
            }
        }

        // A TDS message: packets of an 8-byte header (type, status with 1 = last, big-endian length) and data.
        static byte[] Read(Stream s, out byte type)
        {
            var msg = new MemoryStream();
            var h = new byte[8];
            type = 0;
            do
            {
                if (!Fill(s, h)) return null;
                type = h[0];
                var data = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(s, data)) return null;
                msg.Write(data, 0, data.Length);
            } while ((h[1] & 1) == 0);
            return msg.ToArray();
        }

        static bool Fill(Stream s, byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) == 0) return false;
            return true;
        }

        static void Send(Stream s, byte[] data)
        {
            const int max = 4096 - 8;
            for (int off = 0, id = 1; ; off += max, id++)
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = (byte)id;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                if (last) return;
            }
        }

        static byte[] Reply(Action<BinaryWriter> f)
        {
            var m = new MemoryStream();
            f(new BinaryWriter(m));
            return m.ToArray();
        }

        // Options VERSION, ENCRYPTION (2 = not supported, so no TLS), INSTOPT, MARS, then their data.
        static byte[] PreLogin()
        {
            return new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 14, 0, 0, 0, 0, 0, 2, 0, 0 };
        }

        // Any login is accepted: ENVCHANGE collation, LOGINACK with the client's TDS version, DONE.
        static byte[] Login(byte[] login)
        {
            return Reply(w =>
            {
                w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
                var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
                w.Write((byte)0xAD); w.Write((ushort)(10 + name.Length)); w.Write((byte)1);
                w.Write(new[] { login[7], login[6], login[5], login[4] });
                w.Write((byte)(name.Length / 2)); w.Write(name);
                w.Write(new byte[] { 14, 0, 0, 0 });
                Done(w, 0, 0);
            });
        }

        static void Done(BinaryWriter w, int status, long rows)
        {
            w.Write((byte)0xFD); w.Write((ushort)status); w.Write((ushort)0xC1); w.Write(rows);
        }

        static void BVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s));
        }

        // RPC after ALL_HEADERS: procedure (sp_executesql is id 10), flags, then parameters:
        // statement, declarations, and the named values.
        byte[] Rpc(byte[] b)
        {
            var args = new List<KeyValuePair<string, object>>();
            string proc;
            try
            {
                int p = BitConverter.ToInt32(b, 0), nl = BitConverter.ToUInt16(b, p);
                p += 2;
                proc = nl == 0xFFFF ? (BitConverter.ToUInt16(b, p) == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(b, p, nl * 2);
                p += (nl == 0xFFFF ? 2 : nl * 2) + 2;
                while (p < b.Length)
                {
                    string name = Encoding.Unicode.GetString(b, p + 1, b[p] * 2);
                    p += b[p] * 2 + 2;
                    args.Add(new KeyValuePair<string, object>(name, Value(b, ref p)));
                }
            }
            catch (Exception e) { return Error(e.Message); }
            // Any procedure other than sp_executesql, or a call without a leading string
            // statement, gets an error here. SQL Server runs any stored procedure it holds.
            if (proc != "sp_executesql" || args.Count == 0 || !(args[0].Value is string)) return Error("The information server stand-in serves sp_executesql only");
            return Query((string)args[0].Value, args.Skip(2));
        }

        static object Value(byte[] b, ref int p)
        {
            byte t = b[p++];
            if (t == 0x26)
            {
                int n = b[++p];
                p++;
                object v = n == 0 ? DBNull.Value : n == 1 ? b[p] : n == 2 ? BitConverter.ToInt16(b, p) : n == 4 ? (object)BitConverter.ToInt32(b, p) : BitConverter.ToInt64(b, p);
                p += n;
                return v;
            }
            bool nchar = t == 0xE7 || t == 0xEF, chr = t == 0xA7 || t == 0xAF;
            if (!nchar && !chr && t != 0xA5 && t != 0xAD) throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " is not served");
            int max = BitConverter.ToUInt16(b, p);
            p += nchar || chr ? 7 : 2;
            var data = new MemoryStream();
            if (max == 0xFFFF)
            {
                p += 8;
                if (BitConverter.ToInt64(b, p - 8) == -1) return DBNull.Value;
                for (int n; (n = BitConverter.ToInt32(b, p)) != 0; p += 4 + n) data.Write(b, p + 4, n);
                p += 4;
            }
            else
            {
                int n = BitConverter.ToUInt16(b, p);
                p += 2;
                if (n == 0xFFFF) return DBNull.Value;
                data.Write(b, p, n);
                p += n;
            }
            return nchar ? Encoding.Unicode.GetString(data.ToArray()) : chr ? Encoding.GetEncoding(1251).GetString(data.ToArray()) : (object)data.ToArray();
        }

        // Runs a SELECT on the SQLite file (TOP n becomes LIMIT n); anything else (SET ...) is just acknowledged.
        // Blob columns go out as varbinary(max), the others as nvarchar(max).
        byte[] Query(string sql, IEnumerable<KeyValuePair<string, object>> args)
        {
            // The statement runs on SQLite, not SQL Server, and only a leading TOP n is rewritten.
            // Other T-SQL syntax and functions pass through unchanged, so only what SQLite also
            // accepts works.
            sql = Regex.Replace(sql.Trim(), @"^SELECT\s+TOP\s+(\d+)\s+(.*)$", "SELECT $2 LIMIT $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) return Reply(w => Done(w, 0, 0));
            try
            {
                using (var con = Open())
                using (var cmd = new SqliteCommand(sql, con))
                {
                    foreach (var a in args) cmd.Parameters.AddWithValue(a.Key, a.Value);
                    using (var r = cmd.ExecuteReader())
                        return Reply(w =>
                        {
                            var bin = new bool[r.FieldCount];
                            w.Write((byte)0x81); w.Write((ushort)r.FieldCount);
                            for (int i = 0; i < bin.Length; i++)
                            {
                                bin[i] = r.GetFieldType(i) == typeof(byte[]);
                                w.Write(0); w.Write((ushort)1); w.Write((byte)(bin[i] ? 0xA5 : 0xE7)); w.Write((ushort)0xFFFF);
                                if (!bin[i]) w.Write(Collation);
                                BVarChar(w, r.GetName(i));
                            }
                            long rows = 0;
                            for (; r.Read(); rows++)
                            {
                                w.Write((byte)0xD1);
                                for (int i = 0; i < bin.Length; i++)
                                {
                                    object v = r.GetValue(i);
                                    if (v is DBNull) { w.Write(-1L); continue; }
                                    var d = bin[i] ? v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v)) : Encoding.Unicode.GetBytes(Convert.ToString(v));
                                    w.Write((long)d.Length);
                                    if (d.Length > 0) { w.Write(d.Length); w.Write(d); }
                                    w.Write(0);
                                }
                            }
                            Done(w, 0x10, rows);
                        });
                }
            }
            catch (Exception e) { return Error(e.Message); }
        }

        static byte[] Error(string text)
        {
            return Reply(w =>
            {
                w.Write((byte)0xAA); w.Write((ushort)(14 + text.Length * 2));
                // Each failure goes out as error number 50000 with state 1 and severity 16,
                // carrying the exception's message. SQL Server sends the number and severity of
                // the actual error.
                w.Write(50000); w.Write((byte)1); w.Write((byte)16);
                w.Write((ushort)text.Length); w.Write(Encoding.Unicode.GetBytes(text));
                w.Write((byte)0); w.Write((byte)0); w.Write(0);
                Done(w, 2, 0);
            });
        }
    }
}
