// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 and speaks TDS 7.4 (PRELOGIN without encryption,
// LOGIN7, SQL batch, RPC, transactions, attention) to System.Data.SqlClient; the T-SQL runs on SQLite (Engine.cs).
// Usage: dotnet run --project stubs/SqlServer -- --port 14330 --data <folder> --init src/SQL [--user sa --password sa]
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    // the one login (the user and password of src/App.config unless given)
    public static string User = "sa", Password = "sa";

    static int Main(string[] args)
    {
        int port = 14330; string data = "data", init = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i]) { case "--port": port = int.Parse(args[i + 1]); break; case "--data": data = args[i + 1]; break; case "--init": init = args[i + 1]; break;
                case "--user": User = args[i + 1]; break; case "--password": Password = args[i + 1]; break; }
        Engine.Start(data, init);
        var l = new TcpListener(IPAddress.Loopback, port); l.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true) { var c = l.AcceptTcpClient(); new Thread(() => new Conn(c).Serve()) { IsBackground = true }.Start(); }
    }
}

// token writer (little-endian)
sealed class TW : ISink
{
    public readonly MemoryStream M = new();
    public int DoneToken = 0xFD;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public void B(int v) => M.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => M.Write(b);
    public void BVar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void Done(int tok, int status, int cmd, long count) { B(tok); U16(status); U16(cmd); I64(count); }

    public void Env(int type, byte[] nv, byte[] ov)
    {
        B(0xE3); U16(1 + nv.Length + ov.Length); B(type); Bytes(nv); Bytes(ov);
    }
    public static byte[] BV(string s) { var t = new TW(); t.BVar(s); return t.M.ToArray(); }

    public void Error(int number, string msg)
    {
        var t = new TW(); t.I32(number); t.B(1); t.B(16); t.U16(msg.Length); t.Bytes(Encoding.Unicode.GetBytes(msg));
        t.BVar("localhost"); t.BVar(""); t.I32(1);
        B(0xAA); U16((int)t.M.Length); Bytes(t.M.ToArray());
    }

    static (int P, int S) PS(string type)
    {
        var m = System.Text.RegularExpressions.Regex.Match(type, @"\((\d+)\s*(?:,\s*(\d+))?\)");
        if (m.Success) return (int.Parse(m.Groups[1].Value), m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0);
        return type.Contains("MONEY") ? (19, 4) : (18, 0);
    }
    static int IntSize(string u) => u.StartsWith("BIGINT") ? 8 : u.StartsWith("SMALLINT") ? 2 : u.StartsWith("TINYINT") ? 1 : 4;

    public void TypeInfo(string type)
    {
        string u = type.ToUpperInvariant();
        // Columns are described by category rather than by their declared type. MONEY goes out as
        // DECIMAL(19,4), REAL as an 8-byte float, and DATE and TIME as DATETIME. Character and
        // other unrecognised types go out as NVARCHAR(4000) or NVARCHAR(MAX) with one fixed
        // collation. SQL Server sends each column's own type, length and collation.
        switch (Sql.Cat(u))
        {
            case 'I': B(0x26); B(IntSize(u)); break;
            case 'B': B(0x68); B(1); break;
            case 'D': var (p, s) = PS(u); B(0x6A); B(17); B(Math.Min(p, 38)); B(s); break;
            case 'F': B(0x6D); B(8); break;
            case 'T': B(0x6F); B(8); break;
            case 'X': B(0xA5); U16(0xFFFF); break;
            default: B(0xE7); U16(Sql.IsMax(u) ? 0xFFFF : 8000); Bytes(Collation); break;
        }
    }

    public void Value(string type, object v)
    {
        string u = type.ToUpperInvariant(); var inv = System.Globalization.CultureInfo.InvariantCulture;
        try
        {
            if (v != null && Sql.Cat(u) is 'I' or 'B' or 'D' or 'F') v = Conv.To(v, Sql.Cat(u) == 'F' ? "FLOAT" : Sql.Cat(u) == 'D' ? $"DECIMAL(38,{PS(u).S})" : u);
            if (v != null && Sql.Cat(u) == 'T') v = v is string s0 ? Conv.ParseDate(s0, null) : null;
        }
        catch (TsqlError) { v = null; }
        switch (Sql.Cat(u))
        {
            case 'I':
                if (v == null) { B(0); break; }
                int n = IntSize(u); long l = (long)v; B(n); for (int k = 0; k < n; k++) B((int)(l >> (8 * k)));
                break;
            case 'B': if (v == null) B(0); else { B(1); B((long)v != 0 ? 1 : 0); } break;
            case 'D':
                if (v == null) { B(0); break; }
                {
                    int sc = PS(u).S; var d = (decimal)(double)v;
                    var big = new BigInteger(Math.Round(d * (decimal)Math.Pow(10, sc)));
                    B(17); B(big.Sign < 0 ? 0 : 1);
                    var mag = BigInteger.Abs(big).ToByteArray(); var buf = new byte[16]; Array.Copy(mag, buf, Math.Min(16, mag.Length)); Bytes(buf);
                }
                break;
            case 'F': if (v == null) B(0); else { B(8); Bytes(BitConverter.GetBytes((double)v)); } break;
            case 'T':
                if (v is not DateTime dt) { B(0); break; }
                {
                    int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    B(8); I32(days); I32((int)ticks);
                }
                break;
            case 'X': Plp(v as byte[] ?? (v == null ? null : Encoding.Latin1.GetBytes(Convert.ToString(v, inv)))); break;
            default:
                string str = v switch { null => null, double x => x.ToString("0.##########", inv), byte[] bb => Convert.ToHexString(bb), _ => Convert.ToString(v, inv) };
                if (Sql.IsMax(u)) { Plp(str == null ? null : Encoding.Unicode.GetBytes(str)); break; }
                if (str == null) { U16(0xFFFF); break; }
                if (str.Length > 4000) str = str[..4000];
                U16(str.Length * 2); Bytes(Encoding.Unicode.GetBytes(str));
                break;
        }
    }

    void Plp(byte[] d)
    {
        if (d == null) { I64(-1); return; }
        I64(d.Length); if (d.Length > 0) { I32(d.Length); Bytes(d); }
        I32(0);
    }

    public void Rows(List<Col> cols, List<object[]> rows)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols) { I32(0); U16(0x0009); TypeInfo(c.Type); BVar(c.Name); }
        foreach (var r in rows) { B(0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, r[i]); }
        Done(DoneToken, 0x11, 0xC1, rows.Count);
    }

    public void Done(long count, int cmd) => Done(DoneToken, 0x11, cmd, count);
}

sealed class Param { public string Name, Type; public object Value; public bool Out; }

sealed class Conn
{
    readonly TcpClient client; readonly NetworkStream ns;
    Session session; int packetSize = 4096; byte packetId;
    Db tranDb; // the database of this connection's open transaction

    public Conn(TcpClient c) { client = c; ns = c.GetStream(); }

    public void Serve()
    {
        try
        {
            while (true)
            {
                var (type, status, m) = Read();
                if (m == null) break;
                Handle(type, status, m);
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { EndTran(false); client.Close(); }
    }

    (byte, byte, byte[]) Read()
    {
        var ms = new MemoryStream(); var h = new byte[8]; byte type = 0, first = 0; bool start = true;
        while (true)
        {
            if (!Full(h)) return (0, 0, null);
            if (start) { type = h[0]; first = h[1]; start = false; }
            var body = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Full(body)) return (0, 0, null);
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, first, ms.ToArray());
        }
    }

    bool Full(byte[] b)
    {
        for (int o = 0; o < b.Length;) { int n = ns.Read(b, o, b.Length - o); if (n <= 0) return false; o += n; }
        return true;
    }

    void Send(TW w)
    {
        var data = w.M.ToArray(); int max = packetSize - 8, o = 0;
        var outp = new MemoryStream();
        do
        {
            int n = Math.Min(max, data.Length - o); bool last = o + n >= data.Length;
            outp.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, packetId++, 0 });
            outp.Write(data, o, n); o += n;
        } while (o < data.Length);
        ns.Write(outp.ToArray()); ns.Flush();
    }

    static int U16(byte[] m, int p) => m[p] | (m[p + 1] << 8);
    static int I32(byte[] m, int p) => BitConverter.ToInt32(m, p);
    static string Ucs(byte[] m, int p, int chars) => Encoding.Unicode.GetString(m, p, chars * 2);

    void Handle(byte type, byte status, byte[] m)
    {
        var w = new TW();
        switch (type)
        {
            case 0x12: Prelogin(w); break;
            case 0x10: Login(m, w); break;
            case 0x01:
            case 0x03:
            case 0x0E:
                if (session == null) return;
                // Both reset flags roll back the open transaction here, including 0x10. With 0x10,
                // SQL Server resets the session but keeps the transaction open.
                if ((status & 0x18) != 0) { EndTran(false); session.Reset(); }
                if (type == 0x0E) { Tran(m, w); break; }
                lock (Engine.Lock)
                {
                    if (type == 0x01) Batch(m, w); else Rpc(m, w);
                }
                break;
            // An attention gets an immediate DONE with the attention-acknowledged status. Each
            // earlier request has already been fully answered before this packet is read, so
            // nothing is cancelled, whereas SQL Server stops the batch that is still running.
            case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
            default: w.Done(0xFD, 0, 0, 0); break;
        }
        Send(w);
    }

    // transaction manager request: begin (5), commit (7) or rollback (8) of a local transaction. From its begin to
    // its end this connection's thread holds the engine lock, so other connections wait for it.
    void Tran(byte[] m, TW w)
    {
        int req = U16(m, I32(m, 0));
        // Every transaction gets this same descriptor, whereas SQL Server hands out a distinct
        // descriptor for each transaction.
        var id = new byte[] { 8, 1, 0, 0, 0, 0, 0, 0, 0 };
        if (req == 5 && tranDb == null)
        {
            Monitor.Enter(Engine.Lock);
            tranDb = session.Db; tranDb.Run("BEGIN");
            w.Env(8, id, new byte[] { 0 });
        }
        else if ((req == 7 || req == 8) && tranDb != null)
        {
            EndTran(req == 7);
            w.Env(req == 7 ? 9 : 10, new byte[] { 0 }, id);
        }
        w.Done(0xFD, 0, 0, 0);
    }

    void EndTran(bool commit)
    {
        if (tranDb == null) return;
        try { tranDb.Run(commit ? "COMMIT" : "ROLLBACK"); }
        finally { tranDb = null; Monitor.Exit(Engine.Lock); }
    }

    void Prelogin(TW w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
        var opts = new (int Tok, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (tok, d) in opts) { w.B(tok); w.B(off >> 8); w.B(off); w.B(d.Length >> 8); w.B(d.Length); off += d.Length; }
        w.B(0xFF);
        foreach (var (_, d) in opts) w.Bytes(d);
    }

    void Login(byte[] m, TW w)
    {
        int req = I32(m, 8); if (req >= 512 && req <= 32767) packetSize = req;
        int cch = U16(m, 70);
        // A login that names no database opens SALEPURCHASE, where SQL Server would open the
        // login's default database.
        string db = cch > 0 ? Ucs(m, U16(m, 68), cch) : "SALEPURCHASE", user = Ucs(m, U16(m, 40), U16(m, 42));
        // each byte of the password comes with its halves swapped, then XORed with 0xA5
        string pwd = Encoding.Unicode.GetString(m.Skip(U16(m, 44)).Take(U16(m, 46) * 2).Select(x => (byte)((x ^ 0xA5) >> 4 | (x ^ 0xA5) << 4)).ToArray());
        // There is only one login, the user and password set in Program, instead of SQL Server's
        // logins and database users. The user name is compared case-insensitively and the password
        // exactly.
        if (!user.Equals(Program.User, StringComparison.OrdinalIgnoreCase) || pwd != Program.Password)
        { w.Error(18456, $"Login failed for user '{user}'."); w.Done(0xFD, 2, 0, 0); return; }
        try { session = new Session(Engine.GetDb(db)); }
        catch (Exception)
        { w.Error(4060, $"Cannot open database \"{db}\" requested by the login. The login failed."); w.Error(18456, $"Login failed for user '{user}'."); w.Done(0xFD, 2, 0, 0); return; }
        w.Env(1, TW.BV(db), TW.BV("master"));
        w.Env(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        // The language is always reported as us_english, whatever the login asked for.
        w.Env(2, TW.BV("us_english"), TW.BV(""));
        w.Env(4, TW.BV(packetSize.ToString()), TW.BV("4096"));
        var prog = "Microsoft SQL Server";
        w.B(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4); w.B(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVar(prog); w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Done(0xFD, 0, 0, 0);
    }

    void Batch(byte[] m, TW w)
    {
        int p = I32(m, 0);
        string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
        try { session.Batch(sql, new Scope(), w); w.Done(0xFD, 0, 0, 0); }
        catch (Exception e) { Fail(w, e, 0xFD, sql); }
    }

    static void Fail(TW w, Exception e, int tok, string what)
    {
        int num = e is TsqlError te ? te.Number : 50000;
        Console.Error.WriteLine($"error {num}: {(e is TsqlError ? e.Message : e.ToString())}\n  for: {what}");
        w.Error(num, e.Message); w.Done(tok, 2, 0, 0);
    }

    void Rpc(byte[] m, TW w)
    {
        int p = I32(m, 0);
        int nl = U16(m, p); p += 2; string proc;
        // Among procedures given by id, only sp_executesql (10) runs. Any other id, which SQL
        // Server would accept, ends in error 2812 below.
        if (nl == 0xFFFF) { int id = U16(m, p); p += 2; proc = id == 10 ? "sp_executesql" : "#" + id; }
        else { proc = Ucs(m, p, nl); p += nl * 2; }
        p += 2;
        var ps = new List<Param>();
        while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
        {
            int n = m[p++]; var prm = new Param { Name = Ucs(m, p, n) }; p += n * 2;
            prm.Out = (m[p++] & 1) != 0;
            (prm.Type, prm.Value) = ReadValue(m, ref p);
            ps.Add(prm);
        }
        w.DoneToken = 0xFF;
        try
        {
            Scope sc;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                sc = new Scope();
                foreach (var x in ps.Skip(2)) sc.V[x.Name] = (x.Type, x.Value);
                session.Batch(ps[0].Value as string ?? "", sc, w);
            }
            else if (proc.StartsWith('#')) throw new TsqlError($"Procedure id {proc[1..]} is not supported.", 2812);
            else sc = session.CallProc(proc, ps.Select(x => (x.Name, x.Value)).ToList(), w);
            w.B(0x79); w.I32(sc.Return);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Out) continue;
                var ty = sc.TypeOf(ps[i].Name) ?? ps[i].Type; object v = sc.V.ContainsKey(ps[i].Name) ? sc.Get(ps[i].Name) : ps[i].Value;
                w.B(0xAC); w.U16(i); w.BVar(ps[i].Name); w.B(1); w.I32(0); w.U16(1); w.TypeInfo(ty); w.Value(ty, v);
            }
            w.Done(0xFE, 0, 0xE0, 0);
        }
        catch (Exception e) { Fail(w, e, 0xFE, proc + " " + (ps.Count > 0 ? ps[0].Value : "")); }
    }

    static (string, object) ReadValue(byte[] m, ref int p)
    {
        int t = m[p++];
        object Fixed(int n, ref int q) { var r = Num(t, m, q, n); q += n; return r; }
        switch (t)
        {
            case 0x1F: return ("NVARCHAR", null);
            case 0x30: return ("TINYINT", Fixed(1, ref p));
            case 0x32: return ("BIT", Fixed(1, ref p));
            case 0x34: return ("SMALLINT", Fixed(2, ref p));
            case 0x38: return ("INT", Fixed(4, ref p));
            case 0x7F: return ("BIGINT", Fixed(8, ref p));
            case 0x3B: return ("FLOAT", Fixed(4, ref p));
            case 0x3E: return ("FLOAT", Fixed(8, ref p));
            case 0x3D: return ("DATETIME", Fixed(8, ref p));
            case 0x3A: return ("DATETIME", Fixed(4, ref p));
            case 0x3C: return ("MONEY", Fixed(8, ref p));
            case 0x7A: return ("MONEY", Fixed(4, ref p));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    int max = m[p++], n = m[p++]; object v = n == 0 ? null : Num(t, m, p, n); p += n;
                    string ty = t switch { 0x26 => max == 8 ? "BIGINT" : "INT", 0x68 => "BIT", 0x6D => "FLOAT", 0x6E => "MONEY", 0x6F => "DATETIME", _ => "NVARCHAR" };
                    return (ty, v);
                }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
                {
                    p++; int prec = m[p++], scale = m[p++], n = m[p++]; object v = null;
                    if (n > 0)
                    {
                        var mag = new BigInteger(m.AsSpan(p + 1, n - 1), isUnsigned: true);
                        v = (decimal)(m[p] == 0 ? -mag : mag) / (decimal)Math.Pow(10, scale);
                    }
                    p += n; return ($"DECIMAL({prec},{scale})", v);
                }
            case 0x28:
                {
                    int n = m[p++]; object v = n == 0 ? null : Conv.Fmt(new DateTime(1, 1, 1).AddDays(m[p] | m[p + 1] << 8 | m[p + 2] << 16)); p += n;
                    return ("DATE", v);
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = m[p++], n = m[p++]; object v = null;
                    if (n > 0)
                    {
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; long tv = 0;
                        for (int k = 0; k < tl; k++) tv |= (long)m[p + k] << (8 * k);
                        var time = TimeSpan.FromTicks(tv * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x29) v = time.ToString();
                        else v = Conv.Fmt(new DateTime(1, 1, 1).AddDays(m[p + tl] | m[p + tl + 1] << 8 | m[p + tl + 2] << 16) + time);
                    }
                    p += n; return (t == 0x29 ? "NVARCHAR" : "DATETIME", v);
                }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16(m, p); p += 2; bool chr = t != 0xA5 && t != 0xAD, uni = t == 0xE7 || t == 0xEF;
                    if (chr) p += 5;
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(m, p); p += 8;
                        if (total == ulong.MaxValue) data = null;
                        else
                        {
                            var ms = new MemoryStream();
                            for (int c; (c = I32(m, p)) != 0; p += c) { p += 4; ms.Write(m, p, c); }
                            p += 4; data = ms.ToArray();
                        }
                    }
                    else { int n = U16(m, p); p += 2; data = n == 0xFFFF ? null : m[p..(p + n)]; if (data != null) p += n; }
                    object v = data == null ? null : !chr ? data : uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    return (chr ? "NVARCHAR" : "VARBINARY", v);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    p += 4; if (t != 0x22) p += 5;
                    int n = I32(m, p); p += 4; byte[] data = n < 0 ? null : m[p..(p + n)]; if (n > 0) p += n;
                    object v = data == null ? null : t == 0x63 ? Encoding.Unicode.GetString(data) : t == 0x23 ? Encoding.Latin1.GetString(data) : data;
                    return (t == 0x22 ? "VARBINARY" : "NVARCHAR", v);
                }
            default: throw new TsqlError($"Unsupported parameter type 0x{t:X2}.", 8016);
        }
    }

    static object Num(int t, byte[] m, int p, int n)
    {
        switch (t)
        {
            case 0x3B or 0x3E or 0x6D: return n == 4 ? BitConverter.ToSingle(m, p) : BitConverter.ToDouble(m, p);
            case 0x3D or 0x3A or 0x6F:
                if (n == 4) return Conv.Fmt(new DateTime(1900, 1, 1).AddDays(U16(m, p)).AddMinutes(U16(m, p + 2)));
                return Conv.Fmt(new DateTime(1900, 1, 1).AddDays(I32(m, p)).AddMilliseconds(Math.Round((uint)I32(m, p + 4) / 0.3)));
            case 0x3C or 0x7A or 0x6E:
                return n == 4 ? I32(m, p) / 10000m : (((long)I32(m, p) << 32) | (uint)I32(m, p + 4)) / 10000m;
            case 0x24: return new Guid(m.AsSpan(p, 16)).ToString();
            default:
                long v = n switch { 1 => m[p], 2 => BitConverter.ToInt16(m, p), 4 => I32(m, p), _ => BitConverter.ToInt64(m, p) };
                return v;
        }
    }
}
