// Stand-in for SQL Server: splits a T-SQL batch into statements and IF/ELSE/BEGIN..END blocks and
// rewrites the T-SQL forms the program uses into PostgreSQL. Rule based, token by token; what
// PostgreSQL can do itself (functions with T-SQL names, operators) lives in setup.sql.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum K { Word, QIdent, Str, Num, Param, Var, Op, Space, Raw }

sealed record Tok(K K, string T)
{
    public string U => T.ToUpperInvariant();
}

abstract class Node { }
sealed class Stmt : Node { public List<Tok> Toks = new(); }
sealed class IfNode : Node { public List<Tok> Cond = new(); public Node Then, Else; }
sealed class Block : Node { public List<Node> Items = new(); }

/// <summary>An error the way SQL Server reports it (number and text).</summary>
sealed class TsqlException(int number, string message) : Exception(message) { public int Number = number; }

/// <summary>What one statement turned into.</summary>
sealed class Translated
{
    public string Kind = "sql";      // sql, skip, begin, commit, rollback, noexec-on/off, fmtonly-on/off, return, raise
    public string Sql, Table, Message;
    public Dictionary<string, string> Names = new();   // lower-case name -> spelling in the statement
    public HashSet<string> Funcs = new();               // names used only as functions (unnamed columns)
}

static class Translator
{
    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
            int j = i + 1;
            if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; r.Add(new(K.Space, s[i..j])); }
            else if (c == '-' && n == '-') { while (j < s.Length && s[j] != '\n') j++; r.Add(new(K.Space, " ")); }
            else if (c == '/' && n == '*') { j = s.IndexOf("*/", i + 2); j = j < 0 ? s.Length : j + 2; r.Add(new(K.Space, " ")); }
            else if (c == '\'' || (c is 'N' or 'n') && n == '\'')
            {
                int st = c == '\'' ? i : i + 1; j = st + 1;
                while (j < s.Length) { if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j += 2; else break; } else j++; }
                j = Math.Min(j + 1, s.Length); r.Add(new(K.Str, s[st..j]));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder();
                while (j < s.Length) { if (s[j] == close) { if (j + 1 < s.Length && s[j + 1] == close) { sb.Append(close); j += 2; continue; } break; } sb.Append(s[j++]); }
                j = Math.Min(j + 1, s.Length); r.Add(new(K.QIdent, sb.ToString()));
            }
            else if (c == '@') { if (n == '@') j++; while (j < s.Length && IsWordChar(s[j])) j++; r.Add(new(n == '@' ? K.Var : K.Param, s[i..j])); }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(n))
            {
                if (c == '0' && n is 'x' or 'X') { j++; while (j < s.Length && Uri.IsHexDigit(s[j])) j++; }
                else
                {
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < s.Length && s[j] is 'e' or 'E' && j + 1 < s.Length && (char.IsDigit(s[j + 1]) || s[j + 1] is '+' or '-')) { j += 2; while (j < s.Length && char.IsDigit(s[j])) j++; }
                }
                r.Add(new(K.Num, s[i..j]));
            }
            else if (char.IsLetter(c) || c is '_' or '#') { while (j < s.Length && IsWordChar(s[j])) j++; r.Add(new(K.Word, s[i..j])); }
            else
            {
                string two = s.Substring(i, Math.Min(2, s.Length - i));
                if (two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>") j = i + 2;
                r.Add(new(K.Op, s[i..j]));
            }
            i = j;
        }
        return r;
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '$' or '#';

    // ---- statements and control flow ----

    static readonly HashSet<string> Starters = new() { "SELECT", "INSERT", "UPDATE", "DELETE", "BEGIN", "EXEC", "EXECUTE", "SET", "IF", "RETURN", "PRINT", "RAISERROR", "DECLARE", "MERGE", "TRUNCATE" };

    public static Block Parse(List<Tok> t)
    {
        int i = 0;
        return ParseBlock(t, ref i, false);
    }

    static int Sig(List<Tok> t, int i) { while (i < t.Count && t[i].K == K.Space) i++; return i; }
    static bool IsW(List<Tok> t, int i, params string[] words) => i >= 0 && i < t.Count && t[i].K == K.Word && words.Contains(t[i].U);
    static bool IsOp(List<Tok> t, int i, string op) => i >= 0 && i < t.Count && t[i].K == K.Op && t[i].T == op;

    static Block ParseBlock(List<Tok> t, ref int i, bool untilEnd)
    {
        var b = new Block();
        while (true)
        {
            while ((i = Sig(t, i)) < t.Count && IsOp(t, i, ";")) i++;
            if (i >= t.Count) break;
            if (untilEnd && IsW(t, i, "END")) { i++; break; }
            var n = ParseStatement(t, ref i);
            if (n != null) b.Items.Add(n);
        }
        return b;
    }

    static Node ParseStatement(List<Tok> t, ref int i)
    {
        while ((i = Sig(t, i)) < t.Count && IsOp(t, i, ";")) i++;
        if (i >= t.Count) return null;
        if (IsW(t, i, "IF"))
        {
            var n = new IfNode(); i++;
            for (int depth = 0; i < t.Count; i++)
            {
                if (t[i].K == K.Op && t[i].T == "(") depth++;
                else if (t[i].K == K.Op && t[i].T == ")") depth--;
                else if (depth == 0 && t[i].K == K.Word && Starters.Contains(t[i].U)) break;
                n.Cond.Add(t[i]);
            }
            n.Then = ParseStatement(t, ref i);
            int k = i;
            while ((k = Sig(t, k)) < t.Count && IsOp(t, k, ";")) k++;
            if (IsW(t, k, "ELSE")) { i = k + 1; n.Else = ParseStatement(t, ref i); }
            return n;
        }
        if (IsW(t, i, "BEGIN") && !IsW(t, Sig(t, i + 1), "TRAN", "TRANSACTION", "TRY", "CATCH", "DISTRIBUTED"))
        {
            i++;
            return ParseBlock(t, ref i, true);
        }
        var s = new Stmt();
        int d = 0, cases = 0; string first = null; bool values = false, select = false; Tok prev = null;
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == K.Space) { s.Toks.Add(k); continue; }
            string u = k.K == K.Word ? k.U : null;
            if (d == 0)
            {
                if (k.K == K.Op && k.T == ";") { i++; break; }
                if (u != null && first != null)
                {
                    if (cases == 0 && u is "ELSE" or "END") break;
                    if (StartsStatement(u, first, prev, values, select)) break;
                }
            }
            if (u == "CASE") cases++;
            else if (u == "END" && cases > 0) cases--;
            else if (d == 0 && u == "VALUES") values = true;
            else if (d == 0 && u == "SELECT") select = true;
            if (k.K == K.Op && k.T == "(") d++;
            else if (k.K == K.Op && k.T == ")") d--;
            first ??= u ?? "";
            s.Toks.Add(k); prev = k;
        }
        return s;
    }

    static bool StartsStatement(string u, string first, Tok prev, bool values, bool select)
    {
        if (first is "CREATE" or "ALTER") return false;
        string p = prev?.K == K.Word ? prev.U : prev?.T;
        switch (u)
        {
            case "IF": case "BEGIN": case "DECLARE": case "PRINT": case "RETURN": case "RAISERROR": case "TRUNCATE":
            case "EXEC": case "EXECUTE": case "COMMIT": case "ROLLBACK": case "GO": case "USE": case "WHILE":
                return true;
            case "INSERT": case "DELETE": return first != "MERGE";
            case "UPDATE": return first != "MERGE" && p != "FOR";
            case "SET": return first is not ("UPDATE" or "MERGE");
            case "SELECT":
                if (p is "UNION" or "ALL" or "EXCEPT" or "INTERSECT" or "(") return false;
                if (first == "INSERT") return values || select;
                if (first == "WITH") return select;
                return true;
        }
        return false;
    }

    // ---- one statement ----

    static readonly HashSet<string> Hints = new() { "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK", "NOWAIT", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "NOEXPAND", "FASTFIRSTROW" };

    public sealed class Ctx
    {
        public Func<string, (bool Found, object Value)> Param;
        public decimal? Identity; public long RowCount; public bool InTx;
        public Func<string, List<string>> Types;   // PostgreSQL's type names of a query's result columns (null if it has none)
    }

    public static Translated Translate(List<Tok> toks, Ctx ctx)
    {
        var r = new Translated();
        var t = new List<Tok>(toks);
        CollectNames(t, r);
        int a = Sig(t, 0), b = Sig(t, a + 1);
        string u0 = a < t.Count && t[a].K == K.Word ? t[a].U : "", u1 = b < t.Count && t[b].K == K.Word ? t[b].U : "";
        switch (u0)
        {
            case "SET" when u1 is "NOEXEC" or "FMTONLY": r.Kind = u1.ToLowerInvariant() + (IsW(t, Sig(t, b + 1), "ON") ? "-on" : "-off"); return r;
            // Here SET options other than NOEXEC and FMTONLY, USE, PRINT and SAVE do nothing,
            // whereas SQL Server applies the option, switches database, sends the PRINT text to
            // the client as a message and creates the savepoint.
            case "SET" when b < t.Count && t[b].K == K.Word: case "USE": case "GO": case "PRINT": case "SAVE": r.Kind = "skip"; return r;
            case "SET" when b < t.Count && t[b].K == K.Param: case "DECLARE": case "WHILE":
                // T-SQL variables and WHILE loops are refused with error 102, whereas SQL Server
                // runs them.
                throw new TsqlException(102, "The SQL Server stand-in does not run T-SQL variables or loops: " + string.Concat(toks.Select(x => x.T)).Trim());
            case "BEGIN": r.Kind = "begin"; return r;
            case "COMMIT": r.Kind = "commit"; return r;
            case "ROLLBACK": r.Kind = "rollback"; return r;
            case "RETURN": r.Kind = "return"; return r;
            case "RAISERROR":
                var msg = t.FirstOrDefault(x => x.K == K.Str);
                // Only the first string literal in the statement becomes the message, without
                // printf-style arguments filled in and without keeping severity or state; SQL
                // Server also formats the arguments and accepts a message number or variable in
                // place of the text.
                r.Kind = "raise"; r.Message = msg == null ? "" : Unquote(msg.T); return r;
            case "EXEC": case "EXECUTE": t = Exec(t, a); break;
            case "DELETE" when !IsW(t, b, "FROM", "TOP"): t.Insert(a + 1, Raw(" FROM")); break;
            case "INSERT":
                int n = IsW(t, b, "INTO") ? Sig(t, b + 1) : b;
                for (; n < t.Count && (t[n].K is K.Word or K.QIdent || IsOp(t, n, ".")); n++) if (!IsOp(t, n, ".")) r.Table = t[n].T.ToLowerInvariant();
                break;
        }
        ForXml(t);
        UnionNulls(t, ctx);
        r.Sql = Rewrite(t, ctx);
        return r;
    }

    /// <summary>Remembers how the statement spells the names it uses, to give result columns that spelling back.</summary>
    static void CollectNames(List<Tok> t, Translated r)
    {
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == K.Word)
            {
                if (IsOp(t, Sig(t, i + 1), "(")) r.Funcs.Add(k.T.ToLowerInvariant());
                else r.Names.TryAdd(k.T.ToLowerInvariant(), k.T);
            }
            else if (k.K == K.QIdent) r.Names.TryAdd(k.T.ToLowerInvariant(), k.T);
            else if (k.K == K.Str && i > 0 && IsW(t, Prev(t, i), "AS")) r.Names.TryAdd(Unquote(k.T).ToLowerInvariant(), Unquote(k.T));
        }
    }

    static int Prev(List<Tok> t, int i) { i--; while (i >= 0 && t[i].K == K.Space) i--; return i; }
    static int Match(List<Tok> t, int open)
    {
        for (int d = 0, i = open; i < t.Count; i++)
        {
            if (IsOp(t, i, "(")) d++;
            else if (IsOp(t, i, ")") && --d == 0) return i;
        }
        throw new TsqlException(102, "Incorrect syntax: missing ')'.");
    }
    static List<List<Tok>> Args(List<Tok> t, int open, int close)
    {
        var r = new List<List<Tok>> { new() };
        for (int d = 0, i = open + 1; i < close; i++)
        {
            if (IsOp(t, i, "(")) d++; else if (IsOp(t, i, ")")) d--;
            if (d == 0 && IsOp(t, i, ",")) r.Add(new()); else r[^1].Add(t[i]);
        }
        return r;
    }
    static string Unquote(string s) => s.Length >= 2 ? s[1..^1].Replace("''", "'") : s;
    static string Quote(string name) => "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    static Tok Raw(string s) => new(K.Raw, s);

    /// <summary>EXEC proc @a = 1, 2 -> SELECT * FROM proc(a => 1, 2).</summary>
    static List<Tok> Exec(List<Tok> t, int a)
    {
        int i = Sig(t, a + 1);
        if (t.Count > i && t[i].K == K.Param && IsOp(t, Sig(t, i + 1), "=")) i = Sig(t, Sig(t, i + 1) + 1);
        var r = new List<Tok> { Raw("SELECT * FROM ") };
        for (; i < t.Count && (t[i].K is K.Word or K.QIdent || IsOp(t, i, ".")); i++) r.Add(t[i]);
        r.Add(Raw("("));
        var args = new List<List<Tok>> { new() };
        for (int d = 0; i < t.Count; i++)
        {
            if (IsOp(t, i, "(")) d++; else if (IsOp(t, i, ")")) d--;
            if (d == 0 && IsOp(t, i, ",")) args.Add(new()); else if (!IsW(t, i, "OUTPUT", "OUT")) args[^1].Add(t[i]);
        }
        bool firstArg = true;
        foreach (var arg in args.Where(x => x.Any(k => k.K != K.Space)))
        {
            if (!firstArg) r.Add(Raw(", "));
            firstArg = false;
            int p = Sig(arg, 0), eq = Sig(arg, p + 1);
            if (arg[p].K == K.Param && IsOp(arg, eq, "=")) { r.Add(Raw(Quote(arg[p].T[1..]) + " => ")); r.AddRange(arg.Skip(eq + 1)); }
            else r.AddRange(arg);
        }
        r.Add(Raw(")"));
        return r;
    }

    /// <summary>SELECT x AS 'data()' FROM ... FOR XML PATH('') -> SELECT string_agg(...) FROM ...</summary>
    static void ForXml(List<Tok> t)
    {
        int d = 0, select = -1, from = -1, forAt = -1;
        for (int i = 0; i < t.Count; i++)
        {
            if (IsOp(t, i, "(")) d++; else if (IsOp(t, i, ")")) d--;
            else if (d == 0 && select < 0 && IsW(t, i, "SELECT")) select = i;
            else if (d == 0 && from < 0 && IsW(t, i, "FROM")) from = i;
            else if (d == 0 && IsW(t, i, "FOR") && IsW(t, Sig(t, i + 1), "XML")) { forAt = i; break; }
        }
        if (forAt < 0 || select < 0) return;
        t.RemoveRange(forAt, t.Count - forAt);
        if (from < 0) from = t.Count;
        var list = t.GetRange(select + 1, from - select - 1);
        int asAt = -1;
        for (int i = 0, dd = 0; i < list.Count; i++)
        {
            if (IsOp(list, i, "(")) dd++; else if (IsOp(list, i, ")")) dd--;
            else if (dd == 0 && IsW(list, i, "AS")) asAt = i;
        }
        string alias = null;
        if (asAt >= 0)
        {
            var at = list[Sig(list, asAt + 1)];
            alias = at.K == K.Str ? Unquote(at.T) : at.T;
            list = list.GetRange(0, asAt);
        }
        var repl = new List<Tok>();
        bool wrap = alias != null && alias != "data()";
        repl.Add(Raw(" string_agg(" + (wrap ? "'<" + alias + ">' || " : "") + "CAST("));
        repl.AddRange(list);
        repl.Add(Raw(" AS text)" + (wrap ? " || '</" + alias + ">'" : "") + ", '" + (alias == "data()" ? " " : "") + "') AS \"XML_F52E2B61-18A1-11d1-B105-00805F49916B\" "));
        t.RemoveRange(select + 1, from - select - 1);
        t.InsertRange(select + 1, repl);
    }

    /// <summary>
    /// SQL Server gives an untyped NULL in a UNION the type of the other branches; PostgreSQL resolves a
    /// UNION pairwise and makes NULLs that meet first as text, which then cannot match a later branch's
    /// number. Such a NULL in the first branch gets the type of the first later branch that has a value
    /// there (int where all have NULL, SQL Server's type of NULL).
    /// </summary>
    static void UnionNulls(List<Tok> t, Ctx ctx)
    {
        var branches = new List<(int From, int To)>();
        int start = 0, end = t.Count;
        for (int i = 0, d = 0; i < t.Count; i++)
        {
            if (IsOp(t, i, "(")) d++; else if (IsOp(t, i, ")")) d--;
            else if (d == 0 && IsW(t, i, "UNION", "EXCEPT", "INTERSECT"))
            {
                branches.Add((start, i));
                start = IsW(t, Sig(t, i + 1), "ALL", "DISTINCT") ? Sig(t, i + 1) + 1 : i + 1;
            }
            else if (d == 0 && branches.Count > 0 && IsW(t, i, "ORDER")) { end = i; break; }
        }
        if (branches.Count == 0 || ctx.Types == null) return;
        branches.Add((start, end));
        var items = branches.Select(b => SelectItems(t, b.From, b.To)).ToList();
        if (items.Any(x => x == null || x.Count != items[0].Count)) return;
        bool IsNull(int b, int c) { int k = Sig(t, items[b][c].From); return IsW(t, k, "NULL") && (Sig(t, k + 1) >= items[b][c].To || IsW(t, Sig(t, k + 1), "AS") || t[Sig(t, k + 1)].K is K.Word or K.QIdent or K.Str); }
        var types = new Dictionary<int, List<string>>();
        for (int c = items[0].Count - 1; c >= 0; c--)
        {
            if (!IsNull(0, c) || !IsNull(1, c)) continue;
            int b = Enumerable.Range(2, branches.Count - 2).FirstOrDefault(x => !IsNull(x, c));
            string type = "integer";
            if (b > 0)
            {
                if (!types.ContainsKey(b)) types[b] = ctx.Types(Rewrite(t.GetRange(branches[b].From, branches[b].To - branches[b].From), ctx));
                if (types[b] == null || types[b].Count != items[0].Count) continue;
                type = types[b][c];
            }
            int n = Sig(t, items[0][c].From);
            t[n] = Raw("CAST(NULL AS " + type + ")");
        }
    }

    /// <summary>The items of a SELECT's list (token ranges), or null.</summary>
    static List<(int From, int To)> SelectItems(List<Tok> t, int from, int to)
    {
        int i = Sig(t, from);
        while (i < to && !IsW(t, i, "SELECT")) { if (IsOp(t, i, "(")) return null; i = Sig(t, i + 1); }
        if (i >= to) return null;
        i = Sig(t, i + 1);
        if (IsW(t, i, "DISTINCT", "ALL")) i = Sig(t, i + 1);
        if (IsW(t, i, "TOP")) { i = Sig(t, i + 1); i = Sig(t, (IsOp(t, i, "(") ? Match(t, i) : i) + 1); if (IsW(t, i, "PERCENT")) i = Sig(t, i + 1); }
        var r = new List<(int From, int To)>();
        int st = i;
        for (int d = 0; i <= to; i++)
        {
            if (i < to && IsOp(t, i, "(")) d++; else if (i < to && IsOp(t, i, ")")) d--;
            else if (i == to || d == 0 && (IsOp(t, i, ",") || IsW(t, i, "FROM", "INTO", "WHERE", "GROUP", "ORDER", "HAVING")))
            {
                r.Add((st, i)); st = i + 1;
                if (!IsOp(t, i, ",")) break;
            }
        }
        return r;
    }

    /// <summary>The token rules: names, parameters, TOP, CONVERT/CAST types, date parts, hints, OUTPUT, @@ variables.</summary>
    static string Rewrite(List<Tok> t, Ctx ctx)
    {
        var limits = new Stack<List<Tok>>(); limits.Push(null);
        string returning = null;
        for (int i = 0; ; i++)
        {
            if (i >= t.Count)
            {
                if (limits.Count == 1 && limits.Peek() != null) { var l = limits.Pop(); limits.Push(null); t.Add(Raw(" LIMIT ")); t.AddRange(l); i--; continue; }
                break;
            }
            var k = t[i];
            int nx = Sig(t, i + 1);
            switch (k.K)
            {
                case K.QIdent: t[i] = Raw(Quote(k.T)); break;
                case K.Str when IsW(t, Prev(t, i), "AS"): t[i] = Raw(Quote(Unquote(k.T))); break;
                case K.Num when k.T.StartsWith("0x", StringComparison.OrdinalIgnoreCase): t[i] = Raw("'\\x" + k.T[2..] + "'::bytea"); break;
                case K.Param:
                    var (found, value) = ctx.Param(k.T);
                    if (!found) throw new TsqlException(137, $"Must declare the scalar variable \"{k.T}\".");
                    t[i] = Raw(Literal(value)); break;
                case K.Var:
                    // Here @@ERROR is always 0 and @@TRANCOUNT is only 0 or 1, whereas SQL Server
                    // gives the last statement's error number and the depth of nested BEGIN
                    // TRANSACTIONs.
                    t[i] = Raw(k.U switch
                    {
                        "@@IDENTITY" => Identity(ctx),
                        "@@ROWCOUNT" => ctx.RowCount.ToString(CultureInfo.InvariantCulture),
                        "@@TRANCOUNT" => ctx.InTx ? "1" : "0",
                        "@@ERROR" => "0",
                        "@@SPID" => "pg_backend_pid()",
                        "@@VERSION" => "'Microsoft SQL Server stand-in on ' || version()",
                        "@@SERVERNAME" => "'ZENRAVO'",
                        _ => throw new TsqlException(137, $"Must declare the scalar variable \"{k.T}\"."),
                    });
                    break;
                case K.Op when k.T == "(":
                    int close = Match(t, i);
                    var inner = Args(t, i, close);
                    if (inner.Count > 0 && inner.All(x => x.Where(y => y.K != K.Space).All(y => y.K == K.Word && Hints.Contains(y.U))) && inner[0].Any(y => y.K == K.Word)
                        && Prev(t, i) >= 0 && t[Prev(t, i)].K is K.Word or K.QIdent or K.Raw)
                    {
                        int from = IsW(t, Prev(t, i), "WITH") ? Prev(t, i) : i;
                        // Table hints are removed, so they have no effect, whereas SQL Server
                        // applies the locking or index behaviour they ask for.
                        t.RemoveRange(from, close - from + 1); t.Insert(from, Raw(" ")); i = from; break;
                    }
                    limits.Push(null); break;
                case K.Op when k.T == ")":
                    if (limits.Peek() != null) { var l = limits.Pop(); limits.Push(null); l.Insert(0, Raw(" LIMIT ")); l.Add(Raw(" ")); t.InsertRange(i, l); i--; break; }
                    if (limits.Count > 1) limits.Pop();
                    break;
                case K.Word:
                    string u = k.U;
                    if (u == "TOP" && IsW(t, Prev(t, i), "SELECT", "DISTINCT", "ALL"))
                    {
                        int end = nx; List<Tok> lim;
                        if (IsOp(t, nx, "(")) { end = Match(t, nx); lim = t.GetRange(nx, end - nx + 1); }
                        else lim = new() { t[nx] };
                        bool percent = IsW(t, Sig(t, end + 1), "PERCENT");
                        if (percent) end = Sig(t, end + 1);
                        if (IsW(t, Sig(t, end + 1), "WITH") && IsW(t, Sig(t, Sig(t, end + 1) + 1), "TIES")) end = Sig(t, Sig(t, end + 1) + 1);
                        t.RemoveRange(i, end - i + 1); t.Insert(i, Raw(" "));
                        // With PERCENT no limit is set, so every row comes back, and WITH TIES is
                        // dropped, so tied rows past the limit are cut off; SQL Server instead
                        // returns that share of the rows or includes the ties.
                        if (!percent) { limits.Pop(); limits.Push(lim); }
                        break;
                    }
                    if (u == "CONVERT" && IsOp(t, nx, "("))
                    {
                        int c = Match(t, nx); var args = Args(t, nx, c);
                        if (args.Count < 2) break;
                        string type = MapType(args[0]);
                        var repl = new List<Tok>();
                        bool style = args.Count > 2 && (type.StartsWith("varchar") || type.StartsWith("char") || type == "text"), date = IsDate(type);
                        repl.Add(Raw(style ? "CAST(tsql_convert(" : date ? "CAST(tsql_datetime(" : "CAST("));
                        repl.AddRange(args[1]);
                        if (style) { repl.Add(Raw(", ")); repl.AddRange(args[2]); }
                        if (style || date) repl.Add(Raw(")"));
                        repl.Add(Raw(" AS " + type + ")"));
                        t.RemoveRange(i, c - i + 1); t.InsertRange(i, repl);
                        break;
                    }
                    if (u == "CAST" && IsOp(t, nx, "("))
                    {
                        int c = Match(t, nx), asAt = -1;
                        for (int j = nx + 1, d = 0; j < c; j++)
                        {
                            if (IsOp(t, j, "(")) d++; else if (IsOp(t, j, ")")) d--;
                            else if (d == 0 && IsW(t, j, "AS")) asAt = j;
                        }
                        if (asAt < 0) break;
                        string type = MapType(t.GetRange(asAt + 1, c - asAt - 1));
                        t.RemoveRange(asAt + 1, c - asAt - 1); t.Insert(asAt + 1, Raw(" " + type));
                        if (IsDate(type)) { t.Insert(asAt, Raw(")")); t.Insert(nx + 1, Raw("tsql_datetime(")); }
                        break;
                    }
                    if (u is "DATEADD" or "DATEDIFF" or "DATEPART" or "DATENAME" && IsOp(t, nx, "("))
                    {
                        int p = Sig(t, nx + 1);
                        if (p < t.Count && t[p].K is K.Word or K.QIdent) t[p] = Raw("'" + t[p].T.ToLowerInvariant() + "'");
                        break;
                    }
                    if (u == "OUTPUT" && IsW(t, nx, "INSERTED", "DELETED"))
                    {
                        var sb = new StringBuilder(); int j = i + 1;
                        for (; j < t.Count && !IsW(t, j, "VALUES", "SELECT", "WHERE", "FROM", "DEFAULT", "INTO"); j++)
                        {
                            if (IsW(t, j, "INSERTED", "DELETED") && IsOp(t, j + 1, ".")) { j++; continue; }
                            sb.Append(t[j].K == K.QIdent ? Quote(t[j].T) : t[j].T);
                        }
                        returning = sb.ToString().Trim();
                        t.RemoveRange(i, j - i); t.Insert(i, Raw(" "));
                        break;
                    }
                    if (u == "SCOPE_IDENTITY" && IsOp(t, nx, "(")) { t.RemoveRange(i, Match(t, nx) - i + 1); t.Insert(i, Raw(Identity(ctx))); break; }
                    if (u == "MASTER" && IsOp(t, nx, ".") && IsW(t, nx + 1, "DBO")) { t.RemoveRange(i, nx - i + 1); i--; break; }
                    if (u == "INFORMATION_SCHEMA" && IsOp(t, nx, ".") && nx + 1 < t.Count && t[nx + 1].K is K.Word or K.QIdent)
                    {
                        t[i] = Raw("dbo.information_schema_" + t[nx + 1].T.ToLowerInvariant()); t.RemoveRange(i + 1, nx + 1 - i); break;
                    }
                    if (u == "CROSS" && IsW(t, nx, "APPLY")) { t[nx] = Raw("JOIN LATERAL"); break; }
                    if (u is "CHAR" or "NCHAR" && IsOp(t, nx, "(") && !IsW(t, Prev(t, i), "AS")) { t[i] = Raw("chr"); break; }
                    if (k.T.Any(ch => ch > 127)) t[i] = Raw(Quote(k.T));
                    break;
            }
        }
        if (returning != null) t.Add(Raw(" RETURNING " + returning));
        return string.Concat(t.Select(x => x.T));
    }

    static bool IsDate(string pgType) => pgType is "timestamp" or "date" or "timestamptz";
    static string Identity(Ctx ctx) => "CAST(" + Literal(ctx.Identity) + " AS numeric(38,0))";

    /// <summary>A T-SQL type name (tokens) as PostgreSQL's.</summary>
    static string MapType(List<Tok> toks)
    {
        string s = string.Concat(toks.Where(x => x.K != K.Space).Select(x => x.T)).ToLowerInvariant();
        int p = s.IndexOf('(');
        string name = p < 0 ? s : s[..p], args = p < 0 ? "" : s[p..];
        if (name.StartsWith("dbo.")) name = name[4..];
        return name switch
        {
            "bit" => "boolean",
            "tinyint" => "smallint",
            "int" or "integer" => "integer",
            "datetime" or "datetime2" or "smalldatetime" => "timestamp",
            "datetimeoffset" => "timestamptz",
            "varchar" or "nvarchar" => args == "(max)" ? "text" : "varchar" + (args == "" ? "(30)" : args),
            "char" or "nchar" => "char" + (args == "" ? "(30)" : args),
            "text" or "ntext" or "xml" or "sql_variant" or "sysname" => "text",
            "uniqueidentifier" => "uuid",
            "float" => "double precision",
            "decimal" or "numeric" => "numeric" + (args == "" ? "(18,0)" : args),
            "money" => "numeric(19,4)",
            "smallmoney" => "numeric(10,4)",
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => "bytea",
            _ => name + args,
        };
    }

    /// <summary>A parameter value as a PostgreSQL literal (strings untyped, so the context gives the type).</summary>
    public static string Literal(object v)
    {
        var ci = CultureInfo.InvariantCulture;
        switch (v)
        {
            case null: case DBNull: return "NULL";
            // NUL characters are removed from strings, whereas SQL Server would store them as they
            // are.
            case string s: return "'" + s.Replace("\0", "").Replace("'", "''") + "'";
            case bool b: return b ? "true" : "false";
            case byte or sbyte or short or ushort or int or uint or long or ulong or decimal:
                string n = ((IFormattable)v).ToString(null, ci); return n.StartsWith('-') ? "(" + n + ")" : n;
            case float or double:
                double d = Convert.ToDouble(v); return double.IsFinite(d) ? "(" + d.ToString("R", ci) + "::float8)" : "'" + d.ToString(ci) + "'::float8";
            case DateTime dt: return "'" + dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", ci) + "'::timestamp";
            case DateTimeOffset o: return "'" + o.ToString("o", ci) + "'::timestamptz";
            case TimeSpan ts: return "'" + ts.ToString("c", ci) + "'::" + (ts >= TimeSpan.Zero && ts.TotalDays < 1 ? "time" : "interval");
            case Guid g: return "'" + g + "'::uuid";
            case byte[] bytes: return "'\\x" + Convert.ToHexString(bytes) + "'::bytea";
            default: return "'" + Convert.ToString(v, ci).Replace("'", "''") + "'";
        }
    }
}
