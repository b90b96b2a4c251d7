// Stand-in for Microsoft SQL Server: databases (one SQLite file each), T-SQL conversions and functions,
// the statement executor and the interpreter for stored procedures.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Col { public string Name, Type; }

interface ISink
{
    void Rows(List<Col> cols, List<object[]> rows);
    void Done(long count, int cmd);
}

sealed class Scope
{
    public readonly Dictionary<string, (string Type, object Val)> V = new(StringComparer.OrdinalIgnoreCase);
    public int Return;
    public object Get(string n) => V.TryGetValue(n, out var x) ? x.Val : null;
    public string TypeOf(string n) => V.TryGetValue(n, out var x) ? x.Type : null;
    public void Declare(string n, string type, object v) => V[n] = (type, Conv.To(v, type));
    public void Set(string n, object v)
    {
        if (!V.TryGetValue(n, out var x)) throw new TsqlError($"Must declare the scalar variable \"{n}\".", 137);
        V[n] = (x.Type, Conv.To(v, x.Type));
    }
}

sealed class Proc
{
    public List<(string Name, string Type, List<Tok> Def, bool Out)> Params = new();
    public Block Body;

    public static Proc Parse(string text)
    {
        var t = Sql.Lex(text); var p = new Proc();
        int i = 0; while (!(t[i].Is("PROC") || t[i].Is("PROCEDURE"))) i++;
        i += 2; while (i < t.Count && t[i].K == K.Dot) i += 2;
        int asi = i, d = 0;
        for (; asi < t.Count; asi++) { if (t[asi].K == K.LP) d++; else if (t[asi].K == K.RP) d--; else if (d == 0 && t[asi].Is("AS")) break; }
        int a = i, b = asi;
        for (int w = a; w < b; w++) if (t[w].Is("WITH")) { b = w; break; }
        if (a < b && t[a].K == K.LP && Sql.Match(t, a) == b - 1) { a++; b--; }
        foreach (var (x, y) in Sql.Split(t, a, b))
        {
            int e = x + 1; while (e < y && !t[e].IsOp("=") && !t[e].Is("OUTPUT") && !t[e].Is("OUT") && !t[e].Is("READONLY")) e++;
            int de = e; List<Tok> def = null;
            if (e < y && t[e].IsOp("=")) { de = e + 1; while (de < y && !t[de].Is("OUTPUT") && !t[de].Is("OUT")) de++; def = t.GetRange(e + 1, de - e - 1); }
            bool output = false; for (int j = e; j < y; j++) output |= t[j].Is("OUTPUT") || t[j].Is("OUT");
            p.Params.Add((t[x].T, Sql.TypeText(t, x + 1, e), def, output));
        }
        p.Body = Sql.Parse(t, asi + 1);
        return p;
    }
}

static class Engine
{
    public static readonly object Lock = new();
    static string dataDir, initDir;
    static readonly Dictionary<string, Db> dbs = new(StringComparer.OrdinalIgnoreCase);

    public static void Start(string data, string init)
    {
        dataDir = Path.GetFullPath(data); initDir = init; Directory.CreateDirectory(dataDir);
        GetDb("SALEPURCHASE", true);
    }

    public static string FileOf(string name) => Path.Combine(dataDir, name.ToUpperInvariant() + ".db");

    // a database whose file is in the data folder; only the default one is made (and filled from --init)
    public static Db GetDb(string name, bool create = false)
    {
        lock (Lock)
        {
            if (!dbs.TryGetValue(name, out var d) && (create || File.Exists(FileOf(name)))) dbs[name] = d = new Db(name, FileOf(name), initDir);
            return d ?? throw new TsqlError($"Database '{name}' does not exist. Make sure that the name is entered correctly.", 911);
        }
    }
}

sealed class ConsoleSink : ISink
{
    public void Rows(List<Col> cols, List<object[]> rows) { }
    public void Done(long count, int cmd) { }
}

sealed class Db
{
    public readonly string Name, File;
    public readonly SqliteConnection Con;
    readonly sqlite3 h;
    public readonly Dictionary<string, string> Syn = new(StringComparer.OrdinalIgnoreCase), ColTypes = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Proc> procs = new(StringComparer.OrdinalIgnoreCase);

    public sealed class Res { public string[] Names = Array.Empty<string>(), Decl = Array.Empty<string>(); public List<object[]> Rows = new(); public int Changes; }

    public Db(string name, string file, string initDir)
    {
        Name = name; File = file;
        bool fresh = !System.IO.File.Exists(file);
        Con = new SqliteConnection("Data Source=" + file); Con.Open(); h = Con.Handle;
        Udf.Register(Con, this);
        Run("CREATE TABLE IF NOT EXISTS __syn(name TEXT PRIMARY KEY COLLATE NOCASE, target TEXT)");
        Run("CREATE TABLE IF NOT EXISTS __proc(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)");
        foreach (var r in Run("SELECT name, target FROM __syn").Rows) Syn[(string)r[0]] = (string)r[1];
        RefreshCols();
        if (!fresh || initDir == null) return;
        var s = new Session(this);
        foreach (var f in Directory.GetFiles(initDir, "*.sql").OrderBy(x => Path.GetFileName(x), StringComparer.Ordinal))
        {
            int n = 0;
            foreach (var batch in Regex.Split(System.IO.File.ReadAllText(f), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                n++;
                try { s.Batch(batch, new Scope(), new ConsoleSink()); }
                catch (TsqlError e) { Console.Error.WriteLine($"init {Path.GetFileName(f)} batch {n}: {e.Message}"); }
            }
        }
    }

    public void RefreshCols()
    {
        ColTypes.Clear();
        foreach (var r in Run("SELECT p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\'").Rows)
            ColTypes.TryAdd((string)r[0], (string)r[1]);
    }

    public void AddSynonym(string name, string target)
    {
        Run("INSERT OR REPLACE INTO __syn VALUES (@n, @t)", x => x == "@n" ? name : target);
        Syn[name] = target;
    }

    public void SaveProc(string name, string text, bool drop = false)
    {
        if (drop) Run("DELETE FROM __proc WHERE name = @n", _ => name);
        else { Proc.Parse(text); Run("INSERT OR REPLACE INTO __proc VALUES (@n, @b)", x => x == "@n" ? name : text); }
        procs.Remove(name);
    }

    public Proc GetProc(string name)
    {
        if (procs.TryGetValue(name, out var p)) return p;
        var r = Run("SELECT body FROM __proc WHERE name = @n", _ => name).Rows;
        return r.Count == 0 ? null : procs[name] = Proc.Parse((string)r[0][0]);
    }

    public bool Exists(string name) =>
        Syn.ContainsKey(name) || GetProc(name) != null ||
        Run("SELECT 1 FROM sqlite_master WHERE name = @n COLLATE NOCASE", _ => name).Rows.Count > 0;

    [ThreadStatic] public static TsqlError UdfError;

    TsqlError Err(string sql)
    {
        var m = raw.sqlite3_errmsg(h).utf8_to_string();
        Console.Error.WriteLine($"sqlite: {m}\n  in: {sql}");
        if (UdfError != null && m == UdfError.Message) return UdfError;
        if (m.StartsWith("no such column: ")) return new TsqlError($"Invalid column name '{m[16..]}'.", 207);
        if (m.StartsWith("no such table: ")) return new TsqlError($"Invalid object name '{m[15..]}'.", 208);
        return new TsqlError(m);
    }

    public Res Run(string sql, Func<string, object> bind = null)
    {
        if (raw.sqlite3_prepare_v2(h, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw Err(sql);
        var res = new Res();
        if (st == null || st.IsInvalid) return res;
        using (st)
        {
            for (int p = 1, np = raw.sqlite3_bind_parameter_count(st); p <= np; p++)
            {
                object v = bind?.Invoke(raw.sqlite3_bind_parameter_name(st, p).utf8_to_string());
                switch (v)
                {
                    case null or DBNull: raw.sqlite3_bind_null(st, p); break;
                    case long or int or short or byte: raw.sqlite3_bind_int64(st, p, Convert.ToInt64(v)); break;
                    case bool b: raw.sqlite3_bind_int64(st, p, b ? 1 : 0); break;
                    case double or float or decimal: raw.sqlite3_bind_double(st, p, Convert.ToDouble(v)); break;
                    case DateTime dt: raw.sqlite3_bind_text(st, p, Conv.Fmt(dt)); break;
                    case byte[] bytes: raw.sqlite3_bind_blob(st, p, bytes); break;
                    default: raw.sqlite3_bind_text(st, p, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
            int nc = raw.sqlite3_column_count(st);
            res.Names = new string[nc]; res.Decl = new string[nc];
            for (int c = 0; c < nc; c++) { res.Names[c] = raw.sqlite3_column_name(st, c).utf8_to_string(); res.Decl[c] = raw.sqlite3_column_decltype(st, c).utf8_to_string(); }
            int rc;
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[nc];
                for (int c = 0; c < nc; c++)
                    row[c] = raw.sqlite3_column_type(st, c) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, c),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, c),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, c).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, c).ToArray(),
                        _ => null
                    };
                res.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Err(sql);
            res.Changes = raw.sqlite3_changes(h);
        }
        return res;
    }
}

// one client connection's state and the executor
sealed class Session
{
    public Db Db;
    public readonly string LoginDb;
    long rowCount;
    string text;
    ISink sink;

    public Session(Db db) { Db = db; LoginDb = db.Name; }

    public void Reset() => Db = Engine.GetDb(LoginDb);

    public void Batch(string sql, Scope sc, ISink output)
    {
        var (kt, ks) = (text, sink); text = sql; sink = output;
        try { Exec(Sql.Parse(Sql.Lex(sql)), sc); } finally { (text, sink) = (kt, ks); }
    }

    Translator Tr(Scope sc) => new()
    {
        Syn = n => Db.Syn.GetValueOrDefault(n), ColType = n => Db.ColTypes.GetValueOrDefault(n),
        VarType = sc.TypeOf, RowCount = rowCount, DbName = Db.Name
    };

    Db.Res Run(List<Tok> t, Scope sc) => Db.Run(Tr(sc).Translate(t), sc.Get);

    object Eval(List<Tok> expr, Scope sc)
    {
        var r = Run(new List<Tok> { new(K.Id, "SELECT", 0) }.Concat(expr).ToList(), sc);
        return r.Rows.Count > 0 ? r.Rows[0][0] : null;
    }

    bool Truth(List<Tok> cond, Scope sc)
    {
        var t = new List<Tok> { new(K.Id, "SELECT", 0), new(K.Id, "CASE", 0), new(K.Id, "WHEN", 0) };
        t.AddRange(cond); t.Add(new(K.Id, "THEN", 0)); t.Add(new(K.Num, "1", 0)); t.Add(new(K.Id, "ELSE", 0)); t.Add(new(K.Num, "0", 0)); t.Add(new(K.Id, "END", 0));
        return Convert.ToInt64(Eval(t.Skip(1).ToList(), sc)) == 1;
    }

    // true when RETURN was executed
    bool Exec(St s, Scope sc)
    {
        switch (s)
        {
            case Block b: foreach (var x in b.L) if (Exec(x, sc)) return true; return false;
            case IfSt f: return Truth(f.Cond, sc) ? Exec(f.Then, sc) : f.Else != null && Exec(f.Else, sc);
            case DeclSt d: foreach (var v in d.Vars) sc.Declare(v.Name, v.Type, v.Init == null ? null : Eval(v.Init, sc)); return false;
            case SetSt x: sc.Set(x.Var, Eval(x.Expr, sc)); return false;
            case RetSt r: sc.Return = r.Expr.Count > 0 ? Convert.ToInt32(Eval(r.Expr, sc) ?? 0) : 0; return true;
            case SqlSt q: ExecSql(q.T, sc); return false;
        }
        return false;
    }

    /// <summary>
    /// Only the last dotted part of a name is kept, so database and schema prefixes are dropped and
    /// dbo.T and other.T reach the same object here, whereas SQL Server keeps objects in different
    /// schemas apart.
    /// </summary>
    static string Name(List<Tok> t, ref int i)
    {
        string n = t[i++].T;
        while (i + 1 < t.Count && t[i].K == K.Dot) { n = t[i + 1].T; i += 2; }
        return n;
    }

    static bool Is(List<Tok> t, int i, string w) => i < t.Count && t[i].Is(w);

    void ExecSql(List<Tok> t, Scope sc)
    {
        string first = t[0].T.ToUpperInvariant();
        int i;
        switch (first)
        {
            // These statements do nothing here, so ROLLBACK undoes no changes, PRINT sends no
            // message and SET options such as NOCOUNT have no effect; in SQL Server a transaction
            // can be rolled back and PRINT returns its text to the client.
            case "SET" or "PRINT" or "COMMIT" or "ROLLBACK" or "BEGIN" or "GO": return;
            case "USE": i = 1; Db = Engine.GetDb(Name(t, ref i)); return;
            case "BACKUP": Backup(t); return;
            // TRUNCATE TABLE becomes a plain DELETE, which keeps the AUTOINCREMENT counter of an
            // identity column, whereas SQL Server's TRUNCATE TABLE resets the identity to its
            // seed.
            case "TRUNCATE": i = 2; Db.Run($"DELETE FROM \"{Resolve(Name(t, ref i))}\""); return;
            case "EXEC" or "EXECUTE": ExecProc(t, sc); return;
            case "CREATE" or "ALTER":
                i = 1; if (Is(t, 1, "OR")) i = 3;
                if (Is(t, i, "TABLE")) { if (first == "ALTER") AlterTable(t, sc); else CreateTable(t, sc); return; }
                if (Is(t, i, "SYNONYM")) { i++; var n = Name(t, ref i); i++; Db.AddSynonym(n, Name(t, ref i)); return; }
                if (Is(t, i, "PROC") || Is(t, i, "PROCEDURE")) { i++; Db.SaveProc(Name(t, ref i), text[t[0].Pos..]); return; }
                break;
            case "DROP":
                i = 2; if (Is(t, 2, "IF")) i = 4;
                if (Is(t, 1, "PROC") || Is(t, 1, "PROCEDURE")) { Db.SaveProc(Name(t, ref i), null, true); return; }
                if (Is(t, 1, "SYNONYM")) { var n = Name(t, ref i); Db.Run("DELETE FROM __syn WHERE name = @n", _ => n); Db.Syn.Remove(n); return; }
                break;
            case "DELETE" when !Is(t, 1, "FROM"): t = t.ToList(); t.Insert(1, new Tok(K.Id, "FROM", 0)); break;
            case "INSERT" when !Is(t, 1, "INTO"): t = t.ToList(); t.Insert(1, new Tok(K.Id, "INTO", 0)); break;
        }
        if (first == "SELECT") { var items = Translator.SelectItems(t); if (items.Count > 0 && items[0].Item2 - items[0].Item1 > 2 && t[items[0].Item1].K == K.Var && t[items[0].Item1 + 1].IsOp("=")) { AssignSelect(t, items, sc); return; } }
        var res = Run(t, sc);
        if (res.Names.Length > 0)
        {
            var items = first is "SELECT" or "WITH" ? Translator.SelectItems(t) : new();
            var tr = Tr(sc); var cols = new List<Col>(); tr.LearnCtes(t);
            for (int c = 0; c < res.Names.Length; c++)
            {
                string ty = res.Decl[c];
                if (ty == null && items.Count == res.Names.Length) ty = tr.ItemType(t, items[c].Item1, items[c].Item2);
                ty ??= ValueType(res.Rows, c);
                if (Sql.Cat(ty) == 'S' && !Sql.IsMax(ty) && res.Rows.Any(r => r[c] is string v && v.Length > 4000)) ty = "NVARCHAR(-1)";
                string n = res.Names[c];
                cols.Add(new Col { Name = n.Length > 128 || n.Contains('(') ? "" : n, Type = ty });
            }
            rowCount = res.Rows.Count;
            sink.Rows(cols, res.Rows);
        }
        else if (first is "INSERT" or "UPDATE" or "DELETE" or "WITH")
        {
            rowCount = res.Changes;
            sink.Done(res.Changes, first switch { "INSERT" => 0xC3, "DELETE" => 0xC4, _ => 0xC5 });
        }
        else if (first is "CREATE" or "DROP" or "ALTER") Db.RefreshCols();
    }

    string Resolve(string n) => Db.Syn.GetValueOrDefault(n) ?? n;

    static string ValueType(List<object[]> rows, int c)
    {
        bool anyLong = false, anyDouble = false, big = false;
        foreach (var r in rows)
            switch (r[c])
            {
                case string: return "NVARCHAR";
                case byte[]: return "VARBINARY(-1)";
                case double: anyDouble = true; break;
                case long l: anyLong = true; big |= l > int.MaxValue || l < int.MinValue; break;
            }
        return anyDouble ? "FLOAT" : anyLong ? (big ? "BIGINT" : "INT") : "NVARCHAR";
    }

    void AssignSelect(List<Tok> t, List<(int, int)> items, Scope sc)
    {
        var q = t.Take(items[0].Item1).ToList(); var vars = new List<string>();
        for (int k = 0; k < items.Count; k++)
        {
            var (a, b) = items[k];
            if (k > 0) q.Add(new Tok(K.Comma, ",", 0));
            if (t[a].K == K.Var && t[a + 1].IsOp("=")) { vars.Add(t[a].T); a += 2; } else vars.Add(null);
            q.AddRange(t.Skip(a).Take(b - a));
        }
        q.AddRange(t.Skip(items[^1].Item2));
        var res = Run(q, sc);
        rowCount = res.Rows.Count;
        if (res.Rows.Count > 0) for (int k = 0; k < vars.Count; k++) if (vars[k] != null) sc.Set(vars[k], res.Rows[0][k]);
    }

    // ---- stored procedures ----
    public Scope CallProc(string name, List<(string Name, object Value)> args, ISink output)
    {
        name = name.Split('.')[^1].Trim('[', ']');
        var p = Db.GetProc(name) ?? throw new TsqlError($"Could not find stored procedure '{name}'.", 2812);
        var (ks, kt) = (sink, text); sink = output;
        try
        {
            var sc = new Scope();
            for (int k = 0; k < p.Params.Count; k++)
            {
                var pp = p.Params[k];
                int ai = args.FindIndex(a => pp.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                if (ai < 0 && k < args.Count && args[k].Name == null) ai = k;
                sc.Declare(pp.Name, pp.Type, ai >= 0 ? args[ai].Value : pp.Def != null ? Eval(pp.Def, sc) : null);
            }
            Exec(p.Body, sc);
            return sc;
        }
        finally { (sink, text) = (ks, kt); }
    }

    void ExecProc(List<Tok> t, Scope sc)
    {
        int i = 1; string ret = null;
        if (t[i].K == K.Var && t[i + 1].IsOp("=")) { ret = t[i].T; i += 2; }
        string name = Name(t, ref i);
        var args = new List<(string, object)>(); var outs = new List<(int K, string Param, string Var)>();
        foreach (var (a0, b0) in Sql.Split(t, i, t.Count))
        {
            int a = a0, b = b0; string pn = null;
            if (t[a].K == K.Var && a + 1 < b && t[a + 1].IsOp("=")) { pn = t[a].T; a += 2; }
            bool o = t[b - 1].Is("OUTPUT") || t[b - 1].Is("OUT"); if (o) b--;
            if (o && t[a].K == K.Var) outs.Add((args.Count, pn, t[a].T));
            args.Add((pn, Eval(t.GetRange(a, b - a), sc)));
        }
        var r = CallProc(name, args, sink); var p = Db.GetProc(name.Split('.')[^1].Trim('[', ']'));
        foreach (var (k, pn, v) in outs) sc.Set(v, r.Get(pn ?? (k < p.Params.Count ? p.Params[k].Name : "")));
        if (ret != null) sc.Set(ret, r.Return);
    }

    // ---- DDL and BACKUP ----
    static string Q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

    void CreateTable(List<Tok> t, Scope sc)
    {
        int i = 2; string name = Name(t, ref i);
        int rp = Sql.Match(t, i);
        var items = Sql.Split(t, i + 1, rp);
        string identity = null;
        foreach (var (a, b) in items) for (int j = a; j < b; j++) if (t[j].Is("IDENTITY")) identity = t[a].T;
        var defs = new List<string>();
        var tr = Tr(sc);
        foreach (var (a, b) in items)
        {
            int j = a;
            if (t[j].Is("CONSTRAINT")) j += 2;
            if (t[j].Is("PRIMARY") || t[j].Is("UNIQUE") || t[j].Is("FOREIGN") || t[j].Is("CHECK") || t[j].Is("INDEX"))
            {
                // FOREIGN KEY, CHECK and INDEX clauses are dropped, so nothing enforces them here,
                // whereas SQL Server rejects rows that break a foreign key or check constraint.
                if (!(t[j].Is("PRIMARY") || t[j].Is("UNIQUE"))) continue;
                int l = j; while (t[l].K != K.LP) l++;
                var cols = Sql.Split(t, l + 1, Sql.Match(t, l)).Select(x => t[x.Item1].T).ToList();
                if (cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                defs.Add((t[j].Is("PRIMARY") && identity == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Q)) + ")");
                continue;
            }
            defs.Add(ColumnDef(t, a, b, identity, tr));
        }
        Db.Run($"CREATE TABLE {Q(name)} ({string.Join(", ", defs)})");
        FixTriggers(name);
        Db.RefreshCols();
    }

    // ALTER TABLE name ADD column [, column...] or DROP COLUMN c [, c...]: the rows stay
    void AlterTable(List<Tok> t, Scope sc)
    {
        int i = 2; string name = Name(t, ref i); bool add = Is(t, i, "ADD");
        // SQL Server also accepts ALTER COLUMN and other forms of ALTER TABLE, but this code
        // raises an error for anything other than ADD and DROP COLUMN.
        if (!add && !(Is(t, i, "DROP") && Is(t, i + 1, "COLUMN"))) throw new TsqlError("Only ALTER TABLE ... ADD and ... DROP COLUMN are supported.");
        FixTriggers(name, false);
        try
        {
            foreach (var (a, b) in Sql.Split(t, add ? i + 1 : i + 2, t.Count))
                Db.Run($"ALTER TABLE {Q(name)} " + (add ? "ADD COLUMN " + ColumnDef(t, a, b, null, Tr(sc)) : "DROP COLUMN " + Q(t[a].T)));
        }
        finally { FixTriggers(name); Db.RefreshCols(); }
    }

    string ColumnDef(List<Tok> t, int a, int b, string identity, Translator tr)
    {
        string col = t[a].T;
        int te = a + 2; if (te < b && t[te].K == K.LP) te = Sql.Match(t, te) + 1;
        string type = Sql.TypeText(t, a + 1, te).Replace("(MAX)", "(-1)");
        // The seed and increment of IDENTITY are not read, so values start at 1 and step by 1 as
        // SQLite AUTOINCREMENT gives them, and the column becomes the primary key; SQL Server
        // follows IDENTITY(seed, increment) and does not make the column a key.
        if (col == identity) return Q(col) + " INTEGER PRIMARY KEY AUTOINCREMENT";
        var d = new StringBuilder(Q(col) + " " + type);
        if (Sql.Cat(type) == 'S') d.Append(" COLLATE NOCASE");
        for (int j = te; j < b; j++)
        {
            if (t[j].Is("NOT") && Is(t, j + 1, "NULL")) { d.Append(" NOT NULL"); j++; }
            else if (t[j].Is("PRIMARY")) { d.Append(identity == null ? " PRIMARY KEY" : " UNIQUE"); j++; }
            else if (t[j].Is("UNIQUE")) d.Append(" UNIQUE");
            else if (t[j].Is("DEFAULT"))
            {
                int e = j + 1;
                if (t[e].IsOp("-")) e++;
                if (t[e].K == K.LP) e = Sql.Match(t, e); else if (e + 1 < b && t[e + 1].K == K.LP) e = Sql.Match(t, e + 1);
                d.Append(" DEFAULT (").Append(tr.Translate(t.GetRange(j + 1, e - j))).Append(')'); j = e;
            }
            else if (t[j].K == K.LP) j = Sql.Match(t, j);
        }
        return d.ToString();
    }

    // triggers that store the values of the typed columns (not text, binary or the identity) as T-SQL converts them
    void FixTriggers(string name, bool make = true)
    {
        var fix = Db.Run("SELECT name, type FROM pragma_table_info(@n)", _ => name).Rows
            .Where(r => Sql.Cat((string)r[1]) is not ('S' or 'X') && (string)r[1] != "INTEGER").ToList();
        string set = string.Join(", ", fix.Select(x => $"{Q((string)x[0])} = tsql_convert('{x[1]}', {Q((string)x[0])}, NULL, NULL)"));
        foreach (var ev in new[] { "INSERT", "UPDATE" })
        {
            Db.Run($"DROP TRIGGER IF EXISTS {Q("__fix_" + ev + "_" + name)}");
            if (make && fix.Count > 0) Db.Run($"CREATE TRIGGER {Q("__fix_" + ev + "_" + name)} AFTER {ev} ON {Q(name)} BEGIN UPDATE {Q(name)} SET {set} WHERE rowid = NEW.rowid; END");
        }
    }

    void Backup(List<Tok> t)
    {
        int i = 2; string db = Name(t, ref i);
        var path = t.First(x => x.K == K.Str).T.Replace('\\', '/');
        if (Regex.IsMatch(path, "^[A-Za-z]:")) path = path[2..];
        var src = Engine.FileOf(db);
        if (!File.Exists(src)) throw new TsqlError($"Database '{db}' does not exist. Make sure that the name is entered correctly.", 911);
        var dir = Path.GetDirectoryName(Path.GetFullPath(path));
        if (!Directory.Exists(dir))
            throw new TsqlError($"Cannot open backup device '{path}'. Operating system error 3(The system cannot find the path specified.).", 3201);
        // The result is a SQLite copy of the database made with VACUUM INTO and a rename, not a
        // SQL Server backup set, and it replaces any existing file, whereas BACKUP DATABASE
        // without INIT appends a new set to the file.
        Engine.GetDb(db).Run($"VACUUM INTO '{Path.GetFullPath(path).Replace("'", "''")}.tmp'");
        File.Move(Path.GetFullPath(path) + ".tmp", Path.GetFullPath(path), true);
    }
}

// T-SQL conversions: canonical datetime text, CAST/CONVERT semantics
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static string Fmt(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    static readonly string[] Iso = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm" };
    static readonly string[] Dmy = { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy H:mm", "d/M/yyyy h:mm:ss tt", "d-M-yyyy", "d.M.yyyy", "d/M/yy" };
    static readonly string[] Mdy = { "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "MMM d yyyy h:mmtt", "MMM d yyyy", "d MMM yyyy" };

    public static DateTime? ParseDate(string s, long? style)
    {
        s = Regex.Replace(s.Trim(), @"\s+", " ");
        if (s == "") return new DateTime(1900, 1, 1);
        // Unless style 101 is given, day-month order is tried before month-day, so '03/04/2024'
        // becomes 3 April here, while SQL Server with the default us_english setting reads it as
        // March 4.
        var order = style == 101 ? new[] { Iso, Mdy } : new[] { Iso, Dmy, Mdy };
        foreach (var f in order)
            if (DateTime.TryParseExact(s, f, Inv, DateTimeStyles.AllowWhiteSpaces, out var d)) return d;
        return null;
    }

    static string Scale(string type, int def)
    {
        var m = Regex.Match(type, @"\(\s*\d+\s*(?:,\s*(\d+)\s*)?\)");
        return m.Success && m.Groups[1].Success ? m.Groups[1].Value : type.Contains("MONEY") ? "4" : def.ToString();
    }

    public static object To(object v, string type, long? style = null, long? scaleHint = null)
    {
        if (v == null || v is DBNull || type == null) return v is DBNull ? null : v;
        if (v is int or short or byte or bool) v = Convert.ToInt64(v);
        else if (v is decimal or float) v = Convert.ToDouble(v);
        else if (v is DateTime dtv) v = Fmt(dtv);
        string u = type.ToUpperInvariant(); char c = Sql.Cat(u);
        string sv = v as string;
        string What() => $"Conversion failed when converting the {(sv != null ? "nvarchar" : "numeric")} value '{sv ?? Convert.ToString(v, Inv)}' to data type {u.Split('(')[0].ToLowerInvariant()}.";
        switch (c)
        {
            case 'I':
                // Integer results are 64-bit and are never checked against the range of the target
                // type, whereas SQL Server raises an arithmetic overflow error when a value does
                // not fit the integer type.
                if (v is long) return v;
                if (v is double dd) return (long)Math.Truncate(dd);
                if (sv.Trim() == "") return 0L;
                if (long.TryParse(sv.Trim(), NumberStyles.AllowLeadingSign, Inv, out var l)) return l;
                throw new TsqlError(What(), 245);
            case 'B':
                if (v is long or double) return Convert.ToDouble(v) != 0 ? 1L : 0L;
                var t = sv.Trim();
                if (t.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                if (t.Equals("false", StringComparison.OrdinalIgnoreCase) || t == "") return 0L;
                if (double.TryParse(t, NumberStyles.Float, Inv, out var bd)) return bd != 0 ? 1L : 0L;
                throw new TsqlError(What(), 245);
            case 'D' or 'F':
                double x;
                if (v is long or double) x = Convert.ToDouble(v);
                else if (!double.TryParse(sv.Trim(), NumberStyles.Float, Inv, out x))
                    throw new TsqlError(c == 'D' ? "Error converting data type nvarchar to numeric." : "Error converting data type nvarchar to float.", 8114);
                // Only the scale is applied, and the result stays a double with no precision
                // check, so 12345.678 cast to DECIMAL(5,2) gives 12345.68 here, while SQL Server
                // raises an arithmetic overflow error.
                return c == 'F' ? x : Math.Round(x, int.Parse(Scale(u, 0)), MidpointRounding.AwayFromZero);
            case 'X': return v;
            case 'T':
                if (sv == null) throw new TsqlError(What(), 241);
                var dt = ParseDate(sv, style) ?? throw new TsqlError("Conversion failed when converting date and/or time from character string.", 241);
                return Fmt(u == "DATE" ? dt.Date : dt);
            default:
                string s;
                if (v is long lv) s = scaleHint != null ? ((double)lv).ToString("F" + scaleHint, Inv) : lv.ToString();
                else if (v is double d) s = scaleHint != null ? d.ToString("F" + scaleHint, Inv) : d.ToString("0.##########", Inv);
                else if (v is byte[] bytes) s = Encoding.Latin1.GetString(bytes);
                else
                {
                    s = sv;
                    if (style != null && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$"))
                    {
                        var dv = DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss.fff", Inv);
                        // A style that is not listed falls back to the 'Mon d yyyy h:mmAM' form,
                        // whereas SQL Server raises an error for a style it does not define when
                        // converting a datetime to a string.
                        s = style switch
                        {
                            101 => dv.ToString("MM/dd/yyyy", Inv), 103 => dv.ToString("dd/MM/yyyy", Inv), 104 => dv.ToString("dd.MM.yyyy", Inv),
                            105 => dv.ToString("dd-MM-yyyy", Inv), 106 => dv.ToString("dd MMM yyyy", Inv), 108 => dv.ToString("HH:mm:ss", Inv),
                            112 => dv.ToString("yyyyMMdd", Inv), 23 => dv.ToString("yyyy-MM-dd", Inv), 20 or 120 => dv.ToString("yyyy-MM-dd HH:mm:ss", Inv),
                            21 or 121 => s, _ => dv.ToString("MMM d yyyy h:mmtt", Inv)
                        };
                    }
                }
                var m = Regex.Match(u, @"CHAR\((\d+)\)");
                int max = m.Success ? int.Parse(m.Groups[1].Value) : u.Contains("CHAR") && !u.Contains('(') ? 30 : int.MaxValue;
                return s.Length > max ? s[..max] : s;
        }
    }
}

// SQLite functions standing in for the T-SQL built-ins
static class Udf
{
    static object A(object[] a, int i) => i < a.Length && a[i] is not DBNull ? a[i] : null;
    static string S(object[] a, int i) => A(a, i) is { } v ? Convert.ToString(v is double d ? (object)d.ToString("0.##########", CultureInfo.InvariantCulture) : v, CultureInfo.InvariantCulture) : null;
    static long? L(object[] a, int i) => A(a, i) is { } v ? Convert.ToInt64(Conv.To(v, "BIGINT")) : null;

    public static void Register(SqliteConnection con, Db db)
    {
        void F(string n, Func<object[], object> f) => con.CreateFunction(n, a =>
        {
            try { return f(a); } catch (TsqlError e) { Db.UdfError = e; throw; }
        }, false);
        F("tsql_convert", a => Conv.To(A(a, 1), S(a, 0), L(a, 2), L(a, 3)));
        F("tsql_getdate", _ => Conv.Fmt(DateTime.Now));
        F("tsql_datepart", a =>
        {
            if (A(a, 1) is not { } v) return null;
            var d = v is string s ? Conv.ParseDate(s, null) : null;
            if (d == null) throw new TsqlError("Conversion failed when converting date and/or time from character string.", 241);
            var x = d.Value;
            return (long)(S(a, 0).ToLowerInvariant() switch
            {
                "year" or "yy" or "yyyy" => x.Year, "quarter" or "qq" or "q" => (x.Month + 2) / 3, "month" or "mm" or "m" => x.Month,
                "dayofyear" or "dy" or "y" => x.DayOfYear, "day" or "dd" or "d" => x.Day, "weekday" or "dw" => (int)x.DayOfWeek + 1,
                "hour" or "hh" => x.Hour, "minute" or "mi" or "n" => x.Minute, "second" or "ss" or "s" => x.Second,
                "millisecond" or "ms" => x.Millisecond, _ => throw new TsqlError($"'{S(a, 0)}' is not a recognized datepart option.", 155)
            });
        });
        F("tsql_len", a => S(a, 0) is { } s ? (long)s.TrimEnd(' ').Length : null);
        F("tsql_space", a => L(a, 0) is { } n ? (n < 0 ? null : new string(' ', (int)n)) : null);
        F("tsql_reverse", a => S(a, 0) is { } s ? new string(s.Reverse().ToArray()) : null);
        F("tsql_left", a =>
        {
            if (S(a, 0) is not { } s || L(a, 1) is not { } n) return null;
            if (n < 0) throw new TsqlError("Invalid length parameter passed to the left function.", 536);
            return s[..(int)Math.Min(n, s.Length)];
        });
        F("tsql_right", a =>
        {
            if (S(a, 0) is not { } s || L(a, 1) is not { } n) return null;
            if (n < 0) throw new TsqlError("Invalid length parameter passed to the right function.", 536);
            return s[(int)Math.Max(0, s.Length - n)..];
        });
        F("tsql_substring", a =>
        {
            if (S(a, 0) is not { } s || L(a, 1) is not { } st || L(a, 2) is not { } n) return null;
            if (n < 0) throw new TsqlError("Invalid length parameter passed to the substring function.", 537);
            long from = Math.Max(st, 1), to = Math.Min(st + n, s.Length + 1);
            return to <= from ? "" : s.Substring((int)from - 1, (int)(to - from));
        });
        F("tsql_replace", a =>
        {
            if (S(a, 0) is not { } s || S(a, 1) is not { } f || S(a, 2) is not { } r) return null;
            return f == "" ? s : s.Replace(f, r, StringComparison.OrdinalIgnoreCase);
        });
        F("tsql_charindex", a =>
        {
            if (S(a, 0) is not { } f || S(a, 1) is not { } s) return null;
            int st = (int)Math.Max((L(a, 2) ?? 1) - 1, 0);
            return st > s.Length ? 0L : (long)(s.IndexOf(f, st, StringComparison.OrdinalIgnoreCase) + 1);
        });
        F("tsql_patindex", a =>
        {
            if (S(a, 0) is not { } p || S(a, 1) is not { } s) return null;
            var rx = new StringBuilder(p.StartsWith('%') ? "" : "^");
            string body = p.Trim('%');
            for (int i = 0; i < body.Length; i++)
            {
                char ch = body[i];
                if (ch == '%') rx.Append("[\\s\\S]*");
                else if (ch == '_') rx.Append("[\\s\\S]");
                else if (ch == '[') { int e = body.IndexOf(']', i + 1); if (e < 0) e = body.Length - 1; rx.Append('[').Append(body[(i + 1)..e].Replace("\\", "\\\\")).Append(']'); i = e; }
                else rx.Append(Regex.Escape(ch.ToString()));
            }
            if (!p.EndsWith('%') || p == "%") rx.Append('$');
            var m = Regex.Match(s, rx.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return m.Success ? (long)m.Index + 1 : 0L;
        });
        // Any existing table, view, synonym or procedure gives 1 and a missing one gives null,
        // whereas SQL Server's OBJECT_ID returns each object's own numeric id.
        F("tsql_object_id", a => S(a, 0) is { } n && db.Exists(n.Split('.')[^1].Trim('[', ']')) ? 1L : null);
    }
}
