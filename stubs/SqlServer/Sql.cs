// Stand-in for Microsoft SQL Server: T-SQL tokenizer, statement parser, T-SQL -> SQLite translator
// and result-type inference. Only what the program and its schema scripts send is covered.
using System.Text;

namespace SqlServerStandIn;

enum K { Id, QId, Str, Num, Var, Op, LP, RP, Comma, Dot, Semi }

sealed class Tok
{
    public K K; public string T; public int Pos;
    public Tok(K k, string t, int pos) { K = k; T = t; Pos = pos; }
    public bool Is(string w) => K == K.Id && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == K.Op && T == o;
    public override string ToString() => T;
}

// ---- statements ----
abstract class St { }
sealed class Block : St { public List<St> L = new(); }
sealed class IfSt : St { public List<Tok> Cond; public St Then, Else; }
sealed class DeclSt : St { public List<(string Name, string Type, List<Tok> Init)> Vars = new(); }
sealed class SetSt : St { public string Var; public List<Tok> Expr; }
sealed class RetSt : St { public List<Tok> Expr; }
sealed class SqlSt : St { public List<Tok> T; }

static class Sql
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int d = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { d++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { d--; i += 2; }
                    else i++;
                } while (i < n && d > 0);
                continue;
            }
            int st = i;
            if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char e = c == '[' ? ']' : c; var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == e) { if (i + 1 < n && s[i + 1] == e) { sb.Append(e); i += 2; } else { i++; break; } }
                    else sb.Append(s[i++]);
                }
                r.Add(new Tok(c == '\'' ? K.Str : K.QId, sb.ToString(), st)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(K.Num, s[st..i], st)); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '@' || s[i] == '$')) i++;
                r.Add(new Tok(c == '@' ? K.Var : K.Id, s[st..i], st)); continue;
            }
            i++;
            K k = c switch { '(' => K.LP, ')' => K.RP, ',' => K.Comma, '.' => K.Dot, ';' => K.Semi, _ => K.Op };
            string t = c.ToString();
            if (k == K.Op && i < n && ("<>!".Contains(c) && "=<>".Contains(s[i]) || c == '|' && s[i] == '|' || "+-*/".Contains(c) && s[i] == '='))
                t += s[i++];
            r.Add(new Tok(k, t, st));
        }
        return r;
    }

    // ---- statement parsing ----
    static readonly HashSet<string> StmtKw = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","BEGIN","END","ELSE","RETURN","EXEC","EXECUTE","PRINT",
      "CREATE","ALTER","DROP","TRUNCATE","BACKUP","USE","WHILE","RAISERROR","COMMIT","ROLLBACK" };

    public static int Match(List<Tok> t, int lp)
    {
        int d = 0;
        for (int j = lp; j < t.Count; j++) { if (t[j].K == K.LP) d++; else if (t[j].K == K.RP && --d == 0) return j; }
        throw new TsqlError("Incorrect syntax: missing ')'.");
    }

    // end (exclusive) of an expression: first statement keyword or ';' at depth 0 outside CASE
    static int ExprEnd(List<Tok> t, int i, int n)
    {
        int d = 0, cas = 0;
        for (int j = i; j < n; j++)
        {
            var k = t[j];
            if (k.K == K.LP) d++; else if (k.K == K.RP) d--;
            else if (d == 0 && k.K == K.Semi) return j;
            else if (d == 0 && k.K == K.Id)
            {
                if (k.Is("CASE")) cas++;
                else if (k.Is("END") && cas > 0) cas--;
                else if (cas == 0 && StmtKw.Contains(k.T) && !(j > 0 && t[j - 1].K == K.Dot)) return j;
            }
        }
        return n;
    }

    static int StmtEnd(List<Tok> t, int i, int n)
    {
        string main = t[i].T.ToUpperInvariant();
        if ((main == "CREATE" || main == "ALTER") && i + 1 < n)
        {
            int j = i + 1; if (t[j].Is("OR")) j += 2;
            if (j < n && (t[j].Is("PROC") || t[j].Is("PROCEDURE") || t[j].Is("VIEW") || t[j].Is("TRIGGER") || t[j].Is("FUNCTION"))) return n;
        }
        bool setOwned = main == "UPDATE", selOwned = main == "INSERT";
        int d = 0, cas = 0;
        for (int j = i + 1; j < n; j++)
        {
            var k = t[j];
            if (k.K == K.LP) { d++; continue; }
            if (k.K == K.RP) { d--; continue; }
            if (d > 0) continue;
            if (k.K == K.Semi) return j;
            if (k.K != K.Id) continue;
            if (k.Is("CASE")) { cas++; continue; }
            if (k.Is("END") && cas > 0) { cas--; continue; }
            if (cas > 0) continue;
            if (k.Is("VALUES")) selOwned = false;
            if (!StmtKw.Contains(k.T) || t[j - 1].K == K.Dot || main == "ALTER" && k.Is("DROP")) continue;
            var p = t[j - 1];
            if (k.Is("SELECT") && (p.Is("UNION") || p.Is("ALL") || p.Is("EXCEPT") || p.Is("INTERSECT"))) continue;
            if (main == "WITH" && (k.Is("SELECT") || k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE")))
            { main = k.T.ToUpperInvariant(); setOwned = main == "UPDATE"; selOwned = main == "INSERT"; continue; }
            if (k.Is("SELECT") && selOwned) { selOwned = false; continue; }
            if (k.Is("SET") && setOwned) { setOwned = false; continue; }
            if (k.Is("IF") && (p.Is("TABLE") || p.Is("PROCEDURE") || p.Is("PROC") || p.Is("VIEW") || p.Is("SYNONYM") || p.Is("INDEX"))) continue;
            return j;
        }
        return n;
    }

    public static Block Parse(List<Tok> t, int i = 0) { int n = t.Count; return ParseBlock(t, ref i, n, false); }

    static Block ParseBlock(List<Tok> t, ref int i, int n, bool untilEnd)
    {
        var b = new Block();
        while (i < n)
        {
            if (t[i].K == K.Semi) { i++; continue; }
            if (untilEnd && t[i].Is("END")) { i++; return b; }
            b.L.Add(ParseStmt(t, ref i, n));
        }
        if (untilEnd) throw new TsqlError("Incorrect syntax: BEGIN without END.");
        return b;
    }

    static St ParseStmt(List<Tok> t, ref int i, int n)
    {
        var k = t[i];
        if (k.Is("BEGIN") && !(i + 1 < n && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION"))))
        { i++; return ParseBlock(t, ref i, n, true); }
        if (k.Is("IF"))
        {
            int e = ExprEnd(t, i + 1, n);
            var s = new IfSt { Cond = t.GetRange(i + 1, e - i - 1) }; i = e;
            s.Then = ParseStmt(t, ref i, n);
            while (i < n && t[i].K == K.Semi) i++;
            if (i < n && t[i].Is("ELSE")) { i++; s.Else = ParseStmt(t, ref i, n); }
            return s;
        }
        if (k.Is("DECLARE"))
        {
            int e = ExprEnd(t, i + 1, n); var s = new DeclSt();
            foreach (var (a, b) in Split(t, i + 1, e))
            {
                int j = a + 1; if (j < b && t[j].Is("AS")) j++;
                int eq = j; while (eq < b && !t[eq].IsOp("=")) eq++;
                s.Vars.Add((t[a].T, TypeText(t, j, eq), eq < b ? t.GetRange(eq + 1, b - eq - 1) : null));
            }
            i = e; return s;
        }
        if (k.Is("SET") && i + 2 < n && t[i + 1].K == K.Var && t[i + 2].IsOp("="))
        {
            int e = ExprEnd(t, i + 3, n);
            var s = new SetSt { Var = t[i + 1].T, Expr = t.GetRange(i + 3, e - i - 3) }; i = e; return s;
        }
        if (k.Is("RETURN"))
        {
            int e = ExprEnd(t, i + 1, n);
            var s = new RetSt { Expr = t.GetRange(i + 1, e - i - 1) }; i = e; return s;
        }
        int end = StmtEnd(t, i, n);
        var q = new SqlSt { T = t.GetRange(i, end - i) }; i = end; return q;
    }

    public static List<(int, int)> Split(List<Tok> t, int a, int b)
    {
        var r = new List<(int, int)>(); int d = 0, s = a;
        for (int j = a; j < b; j++)
        {
            if (t[j].K == K.LP) d++; else if (t[j].K == K.RP) d--;
            else if (t[j].K == K.Comma && d == 0) { r.Add((s, j)); s = j + 1; }
        }
        if (b > s) r.Add((s, b));
        return r;
    }

    public static string TypeText(List<Tok> t, int a, int b)
    {
        var sb = new StringBuilder();
        for (int j = a; j < b; j++) sb.Append(t[j].T.ToUpperInvariant());
        return sb.ToString();
    }

    // ---- type categories: S string, I int, B bit, D decimal, F float, T datetime ----
    public static char Cat(string type)
    {
        if (type == null) return '?';
        string u = type.ToUpperInvariant();
        if (u.StartsWith("BIGINT") || u.StartsWith("INT") || u.StartsWith("SMALLINT") || u.StartsWith("TINYINT")) return 'I';
        if (u.StartsWith("BIT")) return 'B';
        if (u.StartsWith("DEC") || u.StartsWith("NUMERIC") || u.Contains("MONEY")) return 'D';
        if (u.StartsWith("FLOAT") || u.StartsWith("REAL") || u.StartsWith("DOUBLE")) return 'F';
        if (u.Contains("DATE") || u.StartsWith("TIME")) return 'T';
        if (u.Contains("BINARY") || u == "IMAGE") return 'X';
        return 'S';
    }
    public static bool IsMax(string type) => type.Contains("(-1)") || type.Contains("MAX") || type is "TEXT" or "NTEXT" or "IMAGE";
}

sealed class TsqlError : Exception
{
    public int Number;
    public TsqlError(string m, int number = 50000) : base(m) { Number = number; }
}

// Translates one T-SQL statement (token list) to SQLite text.
sealed class Translator
{
    public Func<string, string> Syn = _ => null, ColType = _ => null, VarType = _ => null;
    public long RowCount;
    public string DbName;
    List<Tok> t; StringBuilder sb; Dictionary<int, string> pending;
    readonly Dictionary<string, string> cte = new(StringComparer.OrdinalIgnoreCase);
    string Col(string n) => cte.GetValueOrDefault(n) ?? ColType(n);

    // column types of ;WITH a AS (SELECT ...), b AS (...) so the final SELECT can be typed
    public void LearnCtes(List<Tok> toks)
    {
        if (toks.Count == 0 || !toks[0].Is("WITH")) return;
        for (int i = 1; i + 2 < toks.Count;)
        {
            while (i < toks.Count && !toks[i].Is("AS")) i++;
            if (i + 1 >= toks.Count || toks[i + 1].K != K.LP) return;
            int rp = Sql.Match(toks, i + 1);
            foreach (var (a, b) in SelectItems(toks, i + 2, rp))
            {
                string alias = b - a > 2 && toks[b - 2].Is("AS") ? toks[b - 1].T : toks[b - 1].K is K.Id or K.QId ? toks[b - 1].T : null;
                var ty = ItemType(toks, a, b);
                if (alias != null && ty != null) cte[alias] = ty;
            }
            if (rp + 1 >= toks.Count || toks[rp + 1].K != K.Comma) return;
            i = rp + 2;
        }
    }

    static readonly HashSet<string> Funcs = new(StringComparer.OrdinalIgnoreCase)
    { "ISNULL","CONVERT","CAST","DATEPART","YEAR","MONTH","DAY","PATINDEX","LEN","SPACE","LEFT","RIGHT","SUBSTRING",
      "REVERSE","REPLACE","CHARINDEX","GETDATE","SYSDATETIME","SCOPE_IDENTITY","OBJECT_ID","DB_NAME" };
    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "LEFT","RIGHT","SUBSTRING","REPLACE","REVERSE","SPACE","LTRIM","RTRIM","UPPER","LOWER","CONCAT","DB_NAME" };
    static readonly HashSet<string> IntFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "COUNT","LEN","PATINDEX","CHARINDEX","DATEPART","YEAR","MONTH","DAY","ROW_NUMBER","RANK","DENSE_RANK","OBJECT_ID" };
    static readonly HashSet<string> ArgFuncs = new(StringComparer.OrdinalIgnoreCase)
    { "SUM","MIN","MAX","AVG","ABS","ROUND","ISNULL","COALESCE","IFNULL","FLOOR","CEILING" };

    public string Translate(List<Tok> toks)
    {
        var (st, ss, sp) = (t, sb, pending);
        LearnCtes(toks);
        t = toks; sb = new StringBuilder(); pending = new();
        Tr(0, t.Count);
        var r = sb.ToString();
        (t, sb, pending) = (st, ss, sp);
        return r;
    }

    string Sub(int a, int b) { var keep = sb; sb = new StringBuilder(); Tr(a, b); var r = sb.ToString(); sb = keep; return r; }

    void Tr(int a, int b)
    {
        for (int i = a; i < b; i++)
        {
            if (pending.Remove(i, out var lim)) sb.Append(" LIMIT ").Append(lim);
            var k = t[i];
            if ((k.K == K.Id || k.K == K.QId) && k.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < b && t[i + 1].K == K.Dot) { i++; continue; }
            if (k.K == K.Id && i + 1 < b && t[i + 1].K == K.LP && Funcs.Contains(k.T)) { i = Func(i); continue; }
            if (k.Is("TOP") && i > a && (t[i - 1].Is("SELECT") || t[i - 1].Is("DISTINCT")))
            {
                string n; if (t[i + 1].K == K.LP) { int m = Sql.Match(t, i + 1); n = "(" + Sub(i + 2, m) + ")"; i = m; } else n = t[++i].T;
                // PERCENT is skipped, so TOP 10 PERCENT returns at most 10 rows rather than ten
                // percent of them as in SQL Server.
                if (i + 1 < b && t[i + 1].Is("PERCENT")) i++;
                int d = 0, e = i + 1;
                for (; e < b; e++) { if (t[e].K == K.LP) d++; else if (t[e].K == K.RP && --d < 0) break; }
                pending[e] = n; continue;
            }
            // A WITH (NOLOCK ...) hint is dropped together with its parentheses. SQL Server would
            // read uncommitted rows under it; here the read behaves like any other.
            if (k.Is("WITH") && i + 2 < b && t[i + 1].K == K.LP && t[i + 2].Is("NOLOCK")) { i = Sql.Match(t, i + 1); continue; }
            // Any COLLATE clause becomes SQLite's case-insensitive NOCASE, whatever collation was
            // named. SQL Server applies the named collation, case-sensitive ones included.
            if (k.Is("COLLATE") && i + 1 < b) { sb.Append(" COLLATE NOCASE"); i++; continue; }
            if (k.IsOp("+")) { sb.Append(IsConcat(i) ? " ||" : " +"); continue; }
            if ((k.K == K.Var || k.K == K.Str) && i + 2 < b && IsCmp(t[i + 1]) && IsOperandEnd(i))
            {
                var (rs, re) = Right(i + 2); var ty = NeedsWrap(rs, re);
                if (ty != null) { sb.Append(" tsql_convert('").Append(ty).Append("', "); Emit(k); sb.Append(", NULL, NULL)"); continue; }
            }
            if (IsCmp(k) && i + 1 < b && (t[i + 1].K == K.Var || t[i + 1].K == K.Str) && (i + 2 >= b || !IsBinOp(t[i + 2])))
            {
                var ty = NeedsWrap(Left(i - 1), i);
                Emit(k);
                // When no conversion is needed, a variable or literal on the right of a comparison
                // gets COLLATE NOCASE. The comparison is therefore case-insensitive whatever the
                // column's collation, while SQL Server follows that collation.
                if (ty != null) { sb.Append(" tsql_convert('").Append(ty).Append("', "); Emit(t[i + 1]); sb.Append(", NULL, NULL)"); }
                else { Emit(t[i + 1]); if (!t[i + 1].T.StartsWith("@@")) sb.Append(" COLLATE NOCASE"); }
                i++; continue;
            }
            Emit(k);
        }
        if (pending.Remove(b, out var l2)) sb.Append(" LIMIT ").Append(l2);
    }

    static bool IsCmp(Tok k) => k.K == K.Op && k.T is "=" or "<>" or "!=" or "<" or ">" or "<=" or ">=";
    static bool IsBinOp(Tok k) => k.K == K.Op && k.T is "+" or "-" or "*" or "/" or "%" or "||" || k.K == K.Dot || k.K == K.LP;
    bool IsOperandEnd(int i) => i == 0 || !(IsBinOp(t[i - 1]) && t[i - 1].K != K.LP);

    // a typed operand (datetime, bit, or a computed number) compared with a text value: convert the value like T-SQL does
    string NeedsWrap(int a, int b)
    {
        var ty = Type(a, b); char c = Sql.Cat(ty);
        if (c == 'T') return "DATETIME";
        if (c == 'B') return "BIT";
        if ((c == 'I' || c == 'D' || c == 'F') && !IsColumn(a, b)) return c == 'I' ? "BIGINT" : "FLOAT";
        return null;
    }

    bool IsColumn(int a, int b)
    {
        for (int j = a; j < b; j++) if ((j - a) % 2 == 0 ? t[j].K != K.Id && t[j].K != K.QId : t[j].K != K.Dot) return false;
        return b > a && (b - a) % 2 == 1;
    }

    void Emit(Tok k)
    {
        sb.Append(' ');
        switch (k.K)
        {
            case K.Id: sb.Append(Syn(k.T) ?? k.T); break;
            case K.QId: sb.Append('"').Append((Syn(k.T) ?? k.T).Replace("\"", "\"\"")).Append('"'); break;
            case K.Str: sb.Append('\'').Append(k.T.Replace("'", "''")).Append('\''); break;
            case K.Var: sb.Append(SysVar(k.T)); break;
            default: sb.Append(k.T); break;
        }
    }

    string SysVar(string v) => v.ToUpperInvariant() switch
    {
        "@@ROWCOUNT" => RowCount.ToString(),
        "@@IDENTITY" => "last_insert_rowid()",
        "@@VERSION" => "'Microsoft SQL Server 2019 (stand-in on SQLite)'",
        "@@SPID" => "51",
        "@@TRANCOUNT" or "@@ERROR" => "0",
        "@@SERVERNAME" => "'localhost'",
        "@@LANGUAGE" => "'us_english'",
        _ => v.StartsWith("@@") ? "NULL" : v.ToLowerInvariant()
    };

    int Func(int i)
    {
        string name = t[i].T.ToUpperInvariant(); int lp = i + 1, rp = Sql.Match(t, lp);
        var args = Sql.Split(t, lp + 1, rp);
        string A(int n) => Sub(args[n].Item1, args[n].Item2);
        string all() => string.Join(",", args.Select(x => Sub(x.Item1, x.Item2)));
        switch (name)
        {
            case "ISNULL": sb.Append(" IFNULL(").Append(all()).Append(')'); break;
            case "CONVERT":
                sb.Append(" tsql_convert('").Append(Sql.TypeText(t, args[0].Item1, args[0].Item2)).Append("',").Append(A(1))
                  .Append(',').Append(args.Count > 2 ? A(2) : "NULL").Append(',').Append(ScaleHint(args[1].Item1, args[1].Item2)).Append(')');
                break;
            case "CAST":
                {
                    int asi = -1, d = 0;
                    for (int j = lp + 1; j < rp; j++) { if (t[j].K == K.LP) d++; else if (t[j].K == K.RP) d--; else if (d == 0 && t[j].Is("AS")) asi = j; }
                    sb.Append(" tsql_convert('").Append(Sql.TypeText(t, asi + 1, rp)).Append("',").Append(Sub(lp + 1, asi))
                      .Append(",NULL,").Append(ScaleHint(lp + 1, asi)).Append(')');
                    break;
                }
            case "DATEPART": sb.Append(" tsql_datepart('").Append(t[args[0].Item1].T).Append("',").Append(A(1)).Append(')'); break;
            case "YEAR": case "MONTH": case "DAY": sb.Append(" tsql_datepart('").Append(name).Append("',").Append(A(0)).Append(')'); break;
            case "GETDATE": case "SYSDATETIME": sb.Append(" tsql_getdate()"); break;
            case "SCOPE_IDENTITY": sb.Append(" last_insert_rowid()"); break;
            // DB_NAME ignores any argument and gives the current database name, while SQL Server
            // returns the name of the database whose id is passed.
            case "DB_NAME": sb.Append(" '").Append(DbName).Append('\''); break;
            default: sb.Append(" tsql_").Append(name.ToLowerInvariant()).Append('(').Append(all()).Append(')'); break;
        }
        return rp;
    }

    string ScaleHint(int a, int b)
    {
        if (!IsColumn(a, b)) return "NULL";
        var ty = Col(t[b - 1].T) ?? "";
        int c = ty.IndexOf(','); return Sql.Cat(ty) == 'D' && c > 0 ? ty[(c + 1)..].TrimEnd(')', ' ') : "NULL";
    }

    bool IsConcat(int i)
    {
        var (la, lb) = (Left(i - 1), i); var (ra, rb) = Right(i + 1);
        char l = Sql.Cat(Type(la, lb)), r = Sql.Cat(Type(ra, rb));
        return l == 'S' && "?S".Contains(r) || r == 'S' && "?S".Contains(l);
    }

    // start index of the operand ending at j (inclusive)
    int Left(int j)
    {
        if (j < 0) return 0;
        if (t[j].K == K.RP)
        {
            int d = 0, s = j;
            for (; s >= 0; s--) { if (t[s].K == K.RP) d++; else if (t[s].K == K.LP && --d == 0) break; }
            if (s > 0 && t[s - 1].K == K.Id && !IsKeyword(t[s - 1])) s--;
            return s;
        }
        while (j >= 2 && t[j - 1].K == K.Dot) j -= 2;
        return j;
    }

    // operand starting at j: (start, end exclusive)
    (int, int) Right(int j)
    {
        if (j >= t.Count) return (j, j);
        if (t[j].K == K.LP) return (j, Sql.Match(t, j) + 1);
        if (t[j].K == K.Id && j + 1 < t.Count && t[j + 1].K == K.LP && !IsKeyword(t[j])) return (j, Sql.Match(t, j + 1) + 1);
        if (t[j].Is("CASE"))
        {
            int c = 0;
            for (int e = j; e < t.Count; e++) { if (t[e].Is("CASE")) c++; else if (t[e].Is("END") && --c == 0) return (j, e + 1); }
        }
        int k = j + 1;
        while (k + 1 < t.Count && t[k].K == K.Dot) k += 2;
        return (j, k);
    }

    static bool IsKeyword(Tok k) => k.Is("IN") || k.Is("EXISTS") || k.Is("AND") || k.Is("OR") || k.Is("NOT") || k.Is("ON") || k.Is("WHERE") || k.Is("AS") || k.Is("THEN") || k.Is("WHEN") || k.Is("ELSE");

    // ---- type inference on a T-SQL expression range ----
    public string Type(int a, int b)
    {
        if (b <= a) return null;
        var parts = new List<(int, int)>(); bool plus = false; int d = 0, cas = 0, s = a;
        for (int j = a; j < b; j++)
        {
            var k = t[j];
            if (k.K == K.LP) d++; else if (k.K == K.RP) d--;
            else if (k.Is("CASE")) cas++; else if (k.Is("END")) cas--;
            else if (d == 0 && cas == 0 && k.K == K.Op && k.T is "+" or "-" or "*" or "/" or "%" && j > s)
            { parts.Add((s, j)); s = j + 1; plus |= k.T == "+"; }
        }
        if (parts.Count > 0)
        {
            parts.Add((s, b));
            var tys = parts.Select(p => Type(p.Item1, p.Item2)).ToList();
            if (plus && tys.Any(x => Sql.Cat(x) == 'S') && tys.All(x => "?S".Contains(Sql.Cat(x)))) return "NVARCHAR";
            var best = tys.Where(x => "IBDFT".Contains(Sql.Cat(x))).OrderByDescending(x => "?SBIDFT".IndexOf(Sql.Cat(x))).FirstOrDefault();
            // Arithmetic involving a decimal operand is typed DECIMAL(18,2) whatever the operands'
            // precision and scale. SQL Server derives the result's precision and scale from the
            // operands.
            return best != null && Sql.Cat(best) == 'D' ? "DECIMAL(18,2)" : best;
        }
        var f = t[a];
        if (f.K == K.LP && Sql.Match(t, a) == b - 1) // a scalar subquery has the type of its select item
            return t[a + 1].Is("SELECT") ? (SelectItems(t, a + 1, b - 1) is [var (x, y)] ? ItemType(t, x, y) : null) : Type(a + 1, b - 1);
        if (f.IsOp("-")) return Type(a + 1, b);
        if (f.Is("CASE"))
        {
            string best = null; int c = 0, st = -1;
            for (int j = a; j < b; j++)
            {
                var k = t[j];
                if (k.K == K.LP) d++; else if (k.K == K.RP) d--;
                if (d != 0) continue;
                if (k.Is("CASE")) c++;
                if ((k.Is("WHEN") || k.Is("ELSE") || k.Is("END")) && c == 1 && st >= 0)
                {
                    var ty = Type(st, j); st = -1;
                    if (ty != null && (best == null || "?SBIDFT".IndexOf(Sql.Cat(ty)) > "?SBIDFT".IndexOf(Sql.Cat(best)))) best = ty;
                }
                if ((k.Is("THEN") || k.Is("ELSE")) && c == 1) st = j + 1;
                if (k.Is("END")) c--;
            }
            return best;
        }
        // A numeric literal with a point becomes DECIMAL(18,s), where s is its number of digits
        // after the point; for example, 1.250 gives DECIMAL(18,3). SQL Server also sizes the
        // precision to the literal.
        if (b - a == 1)
            return f.K switch
            {
                K.Num => f.T.Contains('.') ? $"DECIMAL(18,{f.T.Length - f.T.IndexOf('.') - 1})" : "INT",
                K.Str => "NVARCHAR",
                K.Var => f.T.StartsWith("@@") ? (f.T.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) ? "NVARCHAR" : "INT") : VarType(f.T),
                K.Id or K.QId => f.Is("NULL") ? null : Col(f.T),
                _ => null
            };
        if (IsColumn(a, b)) return Col(t[b - 1].T);
        if (f.K == K.Id && t[a + 1].K == K.LP)
        {
            int rp = Sql.Match(t, a + 1);
            if (rp != b - 1 && !(rp + 1 < b && t[rp + 1].Is("OVER"))) return null;
            string n = f.T.ToUpperInvariant();
            if (n == "CAST") { int asi = rp - 1; while (asi > a && !t[asi].Is("AS")) asi--; return Sql.TypeText(t, asi + 1, rp); }
            if (n == "CONVERT") { var ar = Sql.Split(t, a + 2, rp); return Sql.TypeText(t, ar[0].Item1, ar[0].Item2); }
            if (n == "COUNT_BIG") return "BIGINT";
            if (IntFuncs.Contains(n)) return "INT";
            if (StrFuncs.Contains(n)) return "NVARCHAR";
            // DATEADD is typed DATETIME even when applied to a DATE, whereas SQL Server gives it
            // the type of its date argument.
            if (n is "GETDATE" or "SYSDATETIME" or "DATEADD") return "DATETIME";
            if (ArgFuncs.Contains(n))
            {
                foreach (var (x, y) in Sql.Split(t, a + 2, rp)) { var ty = Type(x, y); if (ty != null) return ty; }
            }
        }
        return null;
    }

    // type of a select-list item (alias stripped)
    public string ItemType(List<Tok> toks, int a, int b)
    {
        var keep = t; t = toks;
        try
        {
            if (b - a > 2 && (t[a].K == K.Id || t[a].K == K.QId) && t[a + 1].IsOp("=")) a += 2;
            else if (b - a > 2 && t[b - 2].Is("AS")) b -= 2;
            else if (b - a > 1 && (t[b - 1].K == K.Id || t[b - 1].K == K.QId || t[b - 1].K == K.Str) && !t[b - 1].Is("END") && t[b - 2].K != K.Dot && t[b - 2].K != K.Op) b--;
            return Type(a, b);
        }
        finally { t = keep; }
    }

    // ranges of the select-list items of the outermost SELECT
    public static List<(int, int)> SelectItems(List<Tok> t) => SelectItems(t, 0, t.Count);

    public static List<(int, int)> SelectItems(List<Tok> t, int i, int n)
    {
        int d = 0;
        for (; i < n; i++) { if (t[i].K == K.LP) d++; else if (t[i].K == K.RP) d--; else if (d == 0 && t[i].Is("SELECT")) break; }
        if (i >= n) return new();
        i++;
        if (i < n && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (i < n && t[i].Is("TOP")) { i = t[i + 1].K == K.LP ? Sql.Match(t, i + 1) + 1 : i + 2; if (i < n && t[i].Is("PERCENT")) i++; }
        int e = i; d = 0;
        for (; e < n; e++)
        {
            if (t[e].K == K.LP) d++; else if (t[e].K == K.RP) d--;
            else if (d == 0 && (t[e].Is("FROM") || t[e].Is("INTO") || t[e].Is("WHERE") || t[e].Is("GROUP") || t[e].Is("ORDER") || t[e].Is("UNION"))) break;
        }
        return Sql.Split(t, i, e);
    }
}
