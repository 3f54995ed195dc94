// Stand-in for SQL Server, part 1: speaks TDS 7.4 on loopback for Mono's SqlClient and runs what it
// gets on SQLite. Each database of db/*.sql is one SQLite file <data folder>/<database>.db (made from
// the CREATE TABLE statements at start); a connection opens the database of its login and attaches
// the others, so three-part names work. Batches and sp_executesql calls (typed parameters) run after
// TSqlRewrite; result sets go back typed (from the column's declared type, else from the values),
// with row counts, and a failing statement comes back as an error (SqlException on the client).
// Datetimes are stored as text 'yyyy-MM-dd HH:mm:ss.fff'.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

static class Tds
{
    static readonly HashSet<string> Databases = new(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, string> ColumnTypes = new(StringComparer.OrdinalIgnoreCase);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base = new DateTime(1900, 1, 1);
    const string DateText = "yyyy-MM-dd HH:mm:ss.fff";

    public static void Start(string schemaDir, int port)
    {
        foreach (var file in Directory.GetFiles(schemaDir, "*.sql").OrderBy(f => f))
            CreateDatabase(Path.GetFileNameWithoutExtension(file), File.ReadAllText(file));
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Hosts.Loop(listener.AcceptTcpClient, Serve);
    }

    // Creates the tables (and adds columns that a newer db/*.sql names) in <data>/<db>.db.
    static void CreateDatabase(string db, string schema)
    {
        Databases.Add(db);
        using var con = Hosts.Open(db);
        foreach (var (table, cols) in TSqlRewrite.ParseSchema(schema))
        {
            var have = Db.Names(con, $"SELECT name FROM pragma_table_info('{table}')");
            if (have.Count == 0)
                Db.Exec(con, $"CREATE TABLE [{table}] ({string.Join(", ", cols.Select(c => TSqlRewrite.ColumnDef(c.Col, c.Identity, c.Extra)))})");
            else
                foreach (var c in cols.Where(c => !have.Contains(c.Col.Name)))
                    Db.Exec(con, $"ALTER TABLE [{table}] ADD COLUMN {TSqlRewrite.ColumnDef(c.Col, false, "")}");
            foreach (var c in cols)
            {
                if (c.Identity)
                {
                    Db.Exec(con, TSqlRewrite.IdentityTrigger(table, c.Col.Name));
                    TSqlRewrite.Identities[table] = c.Col.Name;
                }
                ColumnTypes.TryAdd(c.Col.Name, c.Col.Type);
            }
        }
    }

    // ---- one client connection ----

    static void Serve(TcpClient client)
    {
        SqliteConnection con = null;
        string db = null;
        int packetSize = 4096;
        try
        {
            using var s = client.GetStream();
            while (true)
            {
                var (type, data) = Read(s);
                if (data == null) break;
                var w = new Tokens();
                switch (type)
                {
                    case 0x12: // PRELOGIN
                        // Encryption is answered as not supported, so the whole session goes
                        // unencrypted, login included; SQL Server supports TLS and normally
                        // encrypts at least the login packet even when encryption is off.
                        Send(s, 0x04, PreloginReply(), packetSize);
                        continue;
                    case 0x10: // LOGIN7
                        int asked = BitConverter.ToInt32(data, 8);
                        if (asked >= 512 && asked <= 32767) packetSize = asked;
                        // Only the database name is read from LOGIN7, and user name and password
                        // are never checked, so any login to a known database succeeds, unlike SQL
                        // Server, which authenticates it.
                        db = Utf16(data, BitConverter.ToUInt16(data, 68), BitConverter.ToUInt16(data, 70));
                        if (!Databases.TryGetValue(db, out var name))
                        {
                            w.Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
                            w.Done(0xFD, 0x02, 0, 0, false);
                            Send(s, 0x04, w.ToArray(), packetSize);
                            return;
                        }
                        db = name;
                        con = Connect(db);
                        // The login reply gives database, collation and packet size changes and
                        // the acknowledgement, but none of the language change or informational
                        // messages that SQL Server also sends after a login.
                        w.EnvChange(1, db, "master");
                        w.EnvChangeBytes(7, Collation);
                        w.LoginAck();
                        w.EnvChange(4, packetSize.ToString(), "4096");
                        w.Byte(0xAE); w.Byte(0xFF); // FEATUREEXTACK, empty
                        w.Done(0xFD, 0, 0, 0, false);
                        break;
                    case 0x01: // SQL batch
                        {
                            int headers = BitConverter.ToInt32(data, 0);
                            string sql = Encoding.Unicode.GetString(data, headers, data.Length - headers);
                            Run(con, db, sql, new Dictionary<string, object>(), new HashSet<string>(), false, w);
                            break;
                        }
                    case 0x03: // RPC: sp_executesql
                        try { RunRpc(con, db, data, w); }
                        catch (Exception e)
                        {
                            w = new Tokens();
                            w.Error(50000, 16, e.Message);
                            w.Done(0xFE, 0x02, 0, 0, false);
                        }
                        break;
                    case 0x06: // attention
                        // An attention is only acknowledged here, with the attention flag in DONE,
                        // because each request has already been answered in full; SQL Server stops
                        // the request that is running.
                        w.Done(0xFD, 0x20, 0, 0, false);
                        break;
                    default:
                        // Other packet types, such as bulk load or transaction manager requests,
                        // get an error here, while SQL Server accepts them.
                        w.Error(50000, 16, $"TDS packet type 0x{type:X2} is not supported by the stand-in.");
                        w.Done(0xFD, 0x02, 0, 0, false);
                        break;
                }
                Send(s, 0x04, w.ToArray(), packetSize);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("tds: " + e); }
        finally
        {
            con?.Dispose();
            client.Dispose();
        }
    }

    /// <summary>Opens one database with the others attached under their names (also for the other stand-in hosts).</summary>
    public static SqliteConnection Connect(string db)
    {
        var con = Hosts.Open(db);
        var attached = Db.Names(con, "SELECT name FROM pragma_database_list");
        foreach (var other in Databases.Where(d => !d.Equals(db, StringComparison.OrdinalIgnoreCase) && !attached.Contains(d)))
            Db.Exec(con, $"ATTACH DATABASE '{Path.Combine(Hosts.DataDir, other + ".db").Replace("'", "''")}' AS [{other}]");
        raw.sqlite3_busy_timeout(con.Handle, 10000);
        return con;
    }

    static (byte, byte[]) Read(Stream s)
    {
        var body = new MemoryStream();
        byte type = 0;
        var head = new byte[8];
        while (true)
        {
            if (!Fill(s, head, 8)) return (0, null);
            type = head[0];
            int len = (head[2] << 8) | head[3];
            var part = new byte[len - 8];
            if (!Fill(s, part, part.Length)) return (0, null);
            body.Write(part);
            if ((head[1] & 0x01) != 0) return (type, body.ToArray());
        }
    }

    static bool Fill(Stream s, byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int k = s.Read(buf, got, n - got);
            if (k <= 0) return false;
            got += k;
        }
        return true;
    }

    static void Send(Stream s, byte type, byte[] data, int packetSize)
    {
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = type;
            p[1] = (byte)(off + n >= data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = 0; p[5] = 0x33; p[6] = id++; p[7] = 0;
            Array.Copy(data, off, p, 8, n);
            s.Write(p);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }

    static byte[] PreloginReply()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT (0), THREADID (empty), MARS (off)
        var opts = new (byte Id, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        var m = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var (id, d) in opts)
        {
            m.WriteByte(id); m.WriteByte((byte)(off >> 8)); m.WriteByte((byte)off); m.WriteByte((byte)(d.Length >> 8)); m.WriteByte((byte)d.Length);
            off += d.Length;
        }
        m.WriteByte(0xFF);
        foreach (var (_, d) in opts) m.Write(d);
        return m.ToArray();
    }

    static string Utf16(byte[] d, int off, int chars) => Encoding.Unicode.GetString(d, off, chars * 2);

    // ---- sp_executesql ----

    static void RunRpc(SqliteConnection con, string db, byte[] data, Tokens w)
    {
        // after the headers: FF FF 0A 00 (sp_executesql by its id) and the option flags
        var r = new Reader(data) { Pos = BitConverter.ToInt32(data, 0) + 6 };
        var prms = new Dictionary<string, object>();
        var strings = new HashSet<string>();
        string sql = null;
        int n = 0;
        while (r.Pos < data.Length)
        {
            string name = r.Text(r.Byte() * 2, Encoding.Unicode);
            // The status byte is skipped, so OUTPUT parameters are never sent back, unlike
            // sp_executesql on SQL Server.
            r.Byte(); // status
            var (value, isString) = r.Value();
            // Each RPC is read as sp_executesql without a check of the procedure. The first
            // parameter is the statement, the second (the declaration list) is ignored, and the
            // rest keep the types of their own TYPE_INFO, whereas SQL Server types them by that
            // list.
            if (n == 0) sql = (string)value;
            else if (n > 1)
            {
                name = name.ToLowerInvariant();
                prms[name] = value;
                if (isString) strings.Add(name);
            }
            n++;
        }
        Run(con, db, sql ?? "", prms, strings, true, w);
    }

    // ---- running statements ----

    static void Run(SqliteConnection con, string db, string tsql, Dictionary<string, object> prms, HashSet<string> strings, bool rpc, Tokens w)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        int lastDone = -1;
        bool failed = false;
        try
        {
            string rest = TSqlRewrite.Rewrite(tsql, db, Databases, ColumnTypes, strings.Contains);
            var h = con.Handle;
            while (true)
            {
                if (raw.sqlite3_prepare_v2(h, rest, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                    throw new InvalidOperationException(raw.sqlite3_errmsg(h).utf8_to_string());
                using (stmt)
                {
                    if (stmt.IsInvalid) break;
                    string verb = Regex.Match(rest, @"^\s*(\w+)").Groups[1].Value.ToLowerInvariant();
                    rest = tail;
                    for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
                    {
                        string pn = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                        // The message text is the one SQL Server gives, but it goes out as error
                        // 50000, not 137.
                        if (!prms.TryGetValue(pn, out var v)) throw new InvalidOperationException($"Must declare the scalar variable \"{pn}\".");
                        Bind(stmt, i, v);
                    }
                    int cols = raw.sqlite3_column_count(stmt);
                    var rows = new List<object[]>();
                    int rc;
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                    {
                        var row = new object[cols];
                        for (int i = 0; i < cols; i++) row[i] = Value(stmt, i);
                        rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw new InvalidOperationException(raw.sqlite3_errmsg(h).utf8_to_string());
                    if (cols > 0)
                    {
                        var meta = new Col[cols];
                        for (int i = 0; i < cols; i++)
                            meta[i] = Col.Decide(raw.sqlite3_column_name(stmt, i).utf8_to_string(), raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), rows, i);
                        w.Meta(meta);
                        foreach (var row in rows) w.Row(meta, row);
                        lastDone = w.Done(done, 0x11, 0xC1, rows.Count, true);
                    }
                    else if (verb == "insert" || verb == "update" || verb == "delete")
                        lastDone = w.Done(done, 0x11, verb == "insert" ? 0xC3 : verb == "delete" ? 0xC4 : 0xC5, raw.sqlite3_changes(h), true);
                    else
                        lastDone = w.Done(done, 0x01, 0, 0, true);
                }
            }
        }
        catch (Exception e)
        {
            // The first failing statement ends the whole batch here, whereas SQL Server goes on
            // with a batch after many statement-level errors, such as a constraint violation.
            // Every failure is sent as error 50000 of class 16 with the SQLite or rewrite message,
            // not as SQL Server's own number and text.
            failed = true;
            w.Error(50000, 16, e.Message);
            lastDone = w.Done(done, 0x03, 0, 0, true);
        }
        if (rpc) w.Done(0xFE, (ushort)(failed ? 0x02 : 0), 0, 0, false);
        else if (lastDone < 0) w.Done(0xFD, 0, 0, 0, false);
        else w.ClearMore(lastDone);
    }

    static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(st, i); break;
            case long l: raw.sqlite3_bind_int64(st, i, l); break;
            case double d: raw.sqlite3_bind_double(st, i, d); break;
            default: raw.sqlite3_bind_text(st, i, v.ToString()); break;
        }
    }

    static object Value(sqlite3_stmt st, int i) => raw.sqlite3_column_type(st, i) switch
    {
        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
        _ => null,
    };

    // ---- result columns ----

    enum T { Int4, Int8, Float, Decimal, Bit, DateTime, NVarChar }

    class Col
    {
        public string Name;
        public T Type;
        public byte Precision = 18, Scale;
        public bool Max;

        static readonly Regex DateLike = new(@"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d{1,3})?)?)?$");

        /// <summary>
        /// A column takes its type from its declared SQLite type or, for an expression, from the
        /// values of this very result. So the same query can come back as int, bigint, float or
        /// nvarchar on different runs, and an empty one as nvarchar, whereas SQL Server derives
        /// types from the query alone.
        /// </summary>
        public static Col Decide(string name, string decl, List<object[]> rows, int i)
        {
            var c = new Col { Name = name };
            var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
            string d = (decl ?? "").ToUpperInvariant();
            if (d.Contains("BIGINT")) c.Type = T.Int8;
            else if (d.Contains("INT")) c.Type = IntType(values);
            else if (d.StartsWith("BIT")) c.Type = T.Bit;
            else if (d.StartsWith("DECIMAL"))
            {
                c.Type = T.Decimal;
                var m = Regex.Match(d, @"\((\d+),(\d+)\)");
                c.Precision = byte.Parse(m.Groups[1].Value); c.Scale = byte.Parse(m.Groups[2].Value);
            }
            else if (d.StartsWith("DATE")) c.Type = T.DateTime;
            else if (d.Contains("CHAR")) c.Type = T.NVarChar;
            else if (values.Count == 0) c.Type = T.NVarChar;
            else if (values.All(v => v is long)) c.Type = IntType(values);
            else if (values.All(v => v is long || v is double)) c.Type = T.Float;
            else if (values.All(v => v is string s && DateLike.IsMatch(s))) c.Type = T.DateTime;
            else c.Type = T.NVarChar;
            // a value that does not fit the declared type makes the column text
            if (!values.All(v => c.Fits(v))) c.Type = T.NVarChar;
            if (c.Type == T.NVarChar) c.Max = values.Any(v => Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000);
            return c;
        }

        static T IntType(List<object> values) => values.All(v => v is not long l || l is >= int.MinValue and <= int.MaxValue) ? T.Int4 : T.Int8;

        bool Fits(object v) => Type switch
        {
            T.Int4 or T.Int8 or T.Bit => v is long || v is double dd && dd == Math.Floor(dd) || v is string s && long.TryParse(s, out _),
            T.Float => v is long || v is double || v is string s && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _),
            T.Decimal => v is long || v is double || v is string s && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _),
            T.DateTime => v is string s && ParseDate(s) != null,
            _ => true,
        };
    }

    static readonly string[] DateFormats = { DateText, "yyyy-MM-dd HH:mm:ss.ff", "yyyy-MM-dd HH:mm:ss.f", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss" };

    static DateTime? ParseDate(string s)
    {
        if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
        if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
        return null;
    }

    // ---- token stream of a reply ----

    class Tokens
    {
        readonly MemoryStream m = new();
        public byte[] ToArray() => m.ToArray();
        public void Byte(int b) => m.WriteByte((byte)b);
        public void Bytes(byte[] b) => m.Write(b);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        byte[] Sub(Action<Tokens> f) { var t = new Tokens(); f(t); return t.ToArray(); }

        public void EnvChange(int type, string now, string old)
        {
            var b = Sub(t => { t.Byte(type); t.BVarChar(now); t.BVarChar(old); });
            Byte(0xE3); UShort(b.Length); Bytes(b);
        }

        public void EnvChangeBytes(int type, byte[] now)
        {
            Byte(0xE3); UShort(3 + now.Length); Byte(type); Byte(now.Length); Bytes(now); Byte(0);
        }

        public void LoginAck()
        {
            var b = Sub(t => { t.Byte(1); t.Bytes(new byte[] { 0x74, 0, 0, 0x04 }); t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });
            Byte(0xAD); UShort(b.Length); Bytes(b);
        }

        public void Error(int number, int cls, string text)
        {
            var b = Sub(t => { t.Int(number); t.Byte(1); t.Byte(cls); t.UsVarChar(text); t.BVarChar("127.0.0.1"); t.BVarChar(""); t.Int(1); });
            Byte(0xAA); UShort(b.Length); Bytes(b);
        }

        /// <summary>Writes DONE/DONEPROC/DONEINPROC; with more set, DONE_MORE. Returns the status position.</summary>
        public int Done(byte token, int status, int cmd, long count, bool more)
        {
            Byte(token);
            int at = (int)m.Position;
            UShort(status | (more ? 1 : 0)); UShort(cmd); Long(count);
            return at;
        }

        public void ClearMore(int at)
        {
            var buf = m.GetBuffer();
            buf[at] = (byte)(buf[at] & ~1);
        }

        public void Meta(Col[] cols)
        {
            Byte(0x81); UShort(cols.Length);
            foreach (var c in cols)
            {
                // Every column is reported as nullable and updatable whatever its definition,
                // while SQL Server reports each column's own flags.
                Int(0); UShort(0x0009); // user type; nullable, updatable
                switch (c.Type)
                {
                    case T.Int4: Byte(0x26); Byte(4); break;
                    case T.Int8: Byte(0x26); Byte(8); break;
                    case T.Float: Byte(0x6D); Byte(8); break;
                    case T.Bit: Byte(0x68); Byte(1); break;
                    case T.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                    case T.DateTime: Byte(0x6F); Byte(8); break;
                    // All text goes out as nvarchar(4000) or nvarchar(max) with one fixed
                    // collation, whatever char, varchar or text type the column was declared with.
                    default: Byte(0xE7); UShort(c.Max ? 0xFFFF : 8000); Bytes(Collation); break;
                }
                BVarChar(c.Name ?? "");
            }
        }

        public void Row(Col[] cols, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i];
                var v = row[i];
                switch (c.Type)
                {
                    case T.Int4:
                        if (v == null) Byte(0); else { Byte(4); Int((int)ToLong(v)); }
                        break;
                    case T.Int8:
                        if (v == null) Byte(0); else { Byte(8); Long(ToLong(v)); }
                        break;
                    case T.Bit:
                        if (v == null) Byte(0); else { Byte(1); Byte(ToLong(v) != 0 ? 1 : 0); }
                        break;
                    case T.Float:
                        if (v == null) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                        break;
                    case T.Decimal:
                        if (v == null) { Byte(0); break; }
                        {
                            decimal d = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), c.Scale, MidpointRounding.AwayFromZero);
                            var n = new BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, c.Scale));
                            var b = new byte[16];
                            var nb = n.ToByteArray();
                            Array.Copy(nb, b, Math.Min(16, nb.Length));
                            Byte(17); Byte(d >= 0 ? 1 : 0); Bytes(b);
                        }
                        break;
                    case T.DateTime:
                        if (v == null) { Byte(0); break; }
                        {
                            var d = ParseDate((string)v).Value;
                            int days = (d.Date - Base).Days;
                            long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                            if (ticks >= 300L * 86400) { days++; ticks = 0; }
                            Byte(8); Int(days); Bytes(BitConverter.GetBytes((uint)ticks));
                        }
                        break;
                    default:
                        Var(v == null ? null : Encoding.Unicode.GetBytes(v is double dv ? dv.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture)), c.Max);
                        break;
                }
            }
        }

        static long ToLong(object v) => v switch { long l => l, double d => (long)d, _ => long.Parse((string)v, CultureInfo.InvariantCulture) };

        void Var(byte[] b, bool max)
        {
            if (!max)
            {
                if (b == null) UShort(0xFFFF); else { UShort(b.Length); Bytes(b); }
                return;
            }
            if (b == null) { Long(-1); return; }
            Long(b.Length);
            if (b.Length > 0) { Int(b.Length); Bytes(b); }
            Int(0);
        }
    }

    // ---- reading RPC parameters ----

    class Reader
    {
        readonly byte[] d;
        public int Pos;
        public Reader(byte[] data) { d = data; }
        public byte Byte() => d[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
        public string Text(int bytes, Encoding e) => e.GetString(Take(bytes));

        static string Date(DateTime t) => t.ToString(DateText, CultureInfo.InvariantCulture);

        /// <summary>Reads TYPE_INFO and the value of one parameter; the value as long, double, string or null.</summary>
        public (object, bool) Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                    {
                        Byte(); int n = Byte();
                        if (n == 0) return (null, false);
                        var b = Take(n);
                        return (n switch { 1 => (long)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) }, false);
                    }
                case 0x6D: // FLTN
                    {
                        Byte(); int n = Byte();
                        if (n == 0) return (null, false);
                        var b = Take(n);
                        return (n == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b), false);
                    }
                case 0x6C: // NUMERICN (decimal)
                    {
                        Byte(); Byte(); int scale = Byte(); int n = Byte();
                        if (n == 0) return (null, false);
                        int sign = Byte();
                        var mag = new BigInteger(Take(n - 1), isUnsigned: true);
                        decimal v = (decimal)mag / (decimal)Math.Pow(10, scale);
                        // Decimal parameters become double here, so values with more than about 15
                        // significant digits are not kept exactly, unlike SQL Server, which keeps
                        // them exact.
                        return ((double)(sign == 1 ? v : -v), false);
                    }
                case 0x6F: // DATETIMN
                    {
                        Byte(); int n = Byte();
                        if (n == 0) return (null, false);
                        var b = Take(n);
                        return (Date(Base.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)))), false);
                    }
                case 0xE7: // NVARCHAR
                    {
                        int max = UShort(); Take(5);
                        var b = max == 0xFFFF ? Plp() : Short();
                        return (b == null ? null : Encoding.Unicode.GetString(b), true);
                    }
                case 0x63: // NTEXT: the statement past 4000 characters
                    {
                        Int(); Take(5);
                        int n = Int();
                        return (n < 0 ? null : Encoding.Unicode.GetString(Take(n)), true);
                    }
                default:
                    // Other parameter types, such as varchar, varbinary, uniqueidentifier or
                    // datetime2, fail here, though SQL Server accepts them.
                    throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
            }
        }

        byte[] Short()
        {
            int n = UShort();
            return n == 0xFFFF ? null : Take(n);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Take(8));
            if (total == ulong.MaxValue) return null;
            var m = new MemoryStream();
            while (true)
            {
                int n = Int();
                if (n == 0) break;
                m.Write(Take(n));
            }
            return m.ToArray();
        }
    }
}
