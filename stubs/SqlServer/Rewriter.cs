// Part of the stand-in for Microsoft SQL Server: turns the T-SQL that the program's EF4, LINQ to SQL,
// hand-written SqlCommands and the membership providers send into PostgreSQL SQL.
using System.Text;

namespace SqlServerStandIn;

enum Tk { Ws, Str, Ident, QIdent, Var, SysVar, Num, Op }

record Token(Tk Kind, string Text)
{
    public bool Is(string word) => (Kind == Tk.Ident || Kind == Tk.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
    public string Sql => Kind switch
    {
        Tk.QIdent => "\"" + Text.Replace("\"", "\"\"") + "\"",
        Tk.Str => "'" + Text.Replace("'", "''") + "'",
        _ => Text
    };
}

static class Rewriter
{
    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase) {
        "select","from","where","and","or","not","in","is","null","as","on","join","inner","left","right","outer","full","cross",
        "apply","group","by","order","having","union","all","distinct","top","case","when","then","else","end","set","update",
        "insert","into","values","delete","exists","between","like","asc","desc","over","partition","with","escape","cast",
        "convert","begin","commit","rollback","tran","transaction","exec","execute","declare","if","while","return","offset",
        "fetch","next","rows","only","percent","nocount","off","true","false","except","intersect","any","some","default","output" };

    public static List<Token> Tokenize(string sql)
    {
        var list = new List<Token>();
        int i = 0, n = sql.Length;
        while (i < n)
        {
            char c = sql[i];
            int s = i;
            if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(sql[i])) i++; list.Add(new(Tk.Ws, sql[s..i])); }
            else if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; list.Add(new(Tk.Ws, " ")); }
            else if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; list.Add(new(Tk.Ws, " ")); }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n) { if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(sql[i++]); }
                list.Add(new(Tk.Str, sb.ToString()));
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < n) { if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(sql[i++]); }
                list.Add(new(Tk.QIdent, sb.ToString()));
            }
            else if (c == '@')
            {
                bool sys = i + 1 < n && sql[i + 1] == '@'; i += sys ? 2 : 1;
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                list.Add(new(sys ? Tk.SysVar : Tk.Var, sql[s..i]));
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
            {
                while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(sql[i])) i++; }
                list.Add(new(Tk.Num, sql[s..i]));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                list.Add(new(Tk.Ident, sql[s..i]));
            }
            else
            {
                string two = i + 1 < n ? sql.Substring(i, 2) : "";
                if (two is "<>" or "!=" or ">=" or "<=" or "!<" or "!>" or "::" or "||") { list.Add(new(Tk.Op, two)); i += 2; }
                else { list.Add(new(Tk.Op, c.ToString())); i++; }
            }
        }
        return list;
    }

    /// <summary>Splits a batch into statements (T-SQL needs no semicolons between them).</summary>
    public static List<List<Token>> Split(List<Token> tokens)
    {
        var result = new List<List<Token>>();
        var cur = new List<Token>();
        int depth = 0; string first = null; bool sawValues = false, sawSet = false, sawSelect = false; Token prev = null;
        void Flush() { if (cur.Any(t => t.Kind != Tk.Ws)) result.Add(cur); cur = new(); first = null; sawValues = sawSet = sawSelect = false; prev = null; }
        for (int i = 0; i < tokens.Count; i++)
        {
            var t = tokens[i];
            if (t.Kind == Tk.Op && t.Text == "(") depth++;
            if (t.Kind == Tk.Op && t.Text == ")") depth--;
            if (depth == 0 && t.Is(";")) { Flush(); continue; }
            if (depth == 0 && t.Kind == Tk.Ident && first != null)
            {
                string w = t.Text.ToLowerInvariant();
                bool start = w switch
                {
                    "select" => !(prev != null && (prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect")))
                                && !(first == "insert" && !sawValues) && !(first == "with" && !sawSelect),
                    "insert" or "delete" => first != "with" || sawSelect,
                    "update" => (first != "with" || sawSelect) && !(prev != null && prev.Is("for")),
                    "set" => !(first == "update" && !sawSet),
                    "declare" or "exec" or "execute" or "begin" or "commit" or "rollback" => true,
                    "with" => NextSignificant(tokens, i)?.Is("(") != true,
                    _ => false
                };
                if (start) Flush();
            }
            if (depth == 0 && t.Kind == Tk.Ident)
            {
                if (first == null) first = t.Text.ToLowerInvariant();
                else if (t.Is("values")) sawValues = true;
                else if (t.Is("set")) sawSet = true;
                else if (t.Is("select") || t.Is("insert") || t.Is("update") || t.Is("delete")) sawSelect = true;
            }
            cur.Add(t);
            if (t.Kind != Tk.Ws) prev = t;
        }
        Flush();
        return result;
    }

    static Token NextSignificant(List<Token> t, int i)
    {
        for (int j = i + 1; j < t.Count; j++) if (t[j].Kind != Tk.Ws) return t[j];
        return null;
    }

    static int Next(List<Token> t, int i) { for (int j = i + 1; j < t.Count; j++) if (t[j].Kind != Tk.Ws) return j; return -1; }
    static int Prev(List<Token> t, int i) { for (int j = i - 1; j >= 0; j--) if (t[j].Kind != Tk.Ws) return j; return -1; }

    static int Matching(List<Token> t, int open)
    {
        int d = 0;
        for (int j = open; j < t.Count; j++)
        {
            if (t[j].Is("(")) d++;
            else if (t[j].Is(")") && --d == 0) return j;
        }
        return t.Count - 1;
    }

    /// <summary>Splits the tokens between an open paren and its match at top-level commas.</summary>
    static List<List<Token>> Args(List<Token> t, int open, int close)
    {
        var args = new List<List<Token>> { new() };
        int d = 0;
        for (int j = open + 1; j < close; j++)
        {
            if (t[j].Is("(")) d++; else if (t[j].Is(")")) d--;
            if (d == 0 && t[j].Is(",")) { args.Add(new()); continue; }
            args[^1].Add(t[j]);
        }
        return args;
    }

    /// <summary>T-SQL type name (with its length/precision) to the PostgreSQL type used in casts.</summary>
    public static string MapType(string name, string args)
    {
        switch (name.ToLowerInvariant())
        {
            case "int": case "integer": return "integer";
            case "bigint": return "bigint";
            case "smallint": return "smallint";
            case "tinyint": return "dbo.tinyint";
            case "bit": return "boolean";
            case "decimal": case "numeric": return "numeric" + args;
            case "money": case "smallmoney": return "numeric(19,4)";
            case "float": return "double precision";
            case "real": return "real";
            // datetime, datetime2 and smalldatetime all become timestamp, so smalldatetime's
            // rounding to the minute and datetime's rounding to 1/300 second are not applied.
            case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
            case "date": return "date";
            case "time": return "time";
            case "datetimeoffset": return "timestamptz";
            case "uniqueidentifier": return "uuid";
            case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": return "bytea";
            // Every character type, and also sql_variant and xml, becomes citext. Declared lengths
            // are therefore not enforced, and xml or sql_variant values get no type-specific
            // handling, unlike in SQL Server.
            case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext": case "sysname": case "sql_variant": case "xml": return "citext";
            default: return name;
        }
    }

    /// <summary>Reads a type at tokens[i..]: name plus an optional parenthesised part; returns the PG type and the index after it.</summary>
    static (string type, int end) ReadType(List<Token> t, int i)
    {
        string name = t[i].Text; int j = Next(t, i); string args = "";
        if (j >= 0 && t[j].Is("("))
        {
            int c = Matching(t, j);
            args = string.Concat(t.Skip(j).Take(c - j + 1).Select(x => x.Text)).Replace(" ", "");
            i = c;
        }
        return (MapType(name, args.Equals("(max)", StringComparison.OrdinalIgnoreCase) ? "" : args), i + 1);
    }

    /// <summary>Rewrites one statement. paramRef maps a variable name to its SQL ($n); rowCount is the previous @@ROWCOUNT.</summary>
    public static string Rewrite(List<Token> input, Func<string, string> paramRef, long rowCount, Catalog catalog)
    {
        var t = new List<Token>(input);
        // CONVERT(type, expr[, style]) -> CAST(expr AS type); CAST(x AS type) with the type mapped.
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].Kind != Tk.Ident) continue;
            int open = Next(t, i);
            if (open < 0 || !t[open].Is("(")) continue;
            if (t[i].Is("convert"))
            {
                int close = Matching(t, open);
                var args = Args(t, open, close);
                int ti = args[0].FindIndex(x => x.Kind != Tk.Ws);
                var (type, _) = ReadType(args[0], ti);
                var repl = new List<Token> { new(Tk.Op, "CAST"), new(Tk.Op, "(") };
                repl.AddRange(args[1]); repl.Add(new(Tk.Ws, " ")); repl.Add(new(Tk.Ident, "AS"));
                repl.Add(new(Tk.Ws, " ")); repl.Add(new(Tk.Op, type)); repl.Add(new(Tk.Op, ")"));
                t.RemoveRange(i, close - i + 1); t.InsertRange(i, repl);
            }
            else if (t[i].Is("cast"))
            {
                int close = Matching(t, open), d = 0, asAt = -1;
                for (int j = open + 1; j < close; j++)
                {
                    if (t[j].Is("(")) d++; else if (t[j].Is(")")) d--;
                    else if (d == 0 && t[j].Is("as")) asAt = j;
                }
                if (asAt < 0) continue;
                int ti = Next(t, asAt);
                if (t[ti].Kind != Tk.Ident) continue;
                var (type, end) = ReadType(t, ti);
                t.RemoveRange(ti, end - ti); t.Insert(ti, new(Tk.Op, type));
            }
            else if (t[i].Is("datepart") || t[i].Is("dateadd") || t[i].Is("datediff") || t[i].Is("datename"))
            {
                int p = Next(t, open);
                if (p >= 0 && t[p].Kind == Tk.Ident) t[p] = new(Tk.Str, t[p].Text);
            }
        }
        // OUTER/CROSS APPLY -> LATERAL joins.
        for (int i = 0; i < t.Count; i++)
        {
            if (!(t[i].Is("outer") || t[i].Is("cross"))) continue;
            int a = Next(t, i);
            if (a < 0 || !t[a].Is("apply")) continue;
            bool outer = t[i].Is("outer");
            t[i] = new(Tk.Op, outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL");
            t.RemoveRange(i + 1, a - i);
            if (!outer) continue;
            int open = Next(t, i);
            int end = t[open].Is("(") ? Matching(t, open) : open;
            int k = Next(t, end);
            if (k >= 0 && t[k].Is("as")) k = Next(t, k);
            if (k >= 0 && (t[k].Kind == Tk.QIdent || (t[k].Kind == Tk.Ident && !Keywords.Contains(t[k].Text)))) end = k;
            t.Insert(end + 1, new(Tk.Op, " ON TRUE"));
        }

        var sb = new StringBuilder();
        var pendingLimit = new Stack<(int depth, string limit)>();
        int depthNow = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var tok = t[i];
            switch (tok.Kind)
            {
                case Tk.Op when tok.Text == "(":
                    depthNow++; sb.Append('('); break;
                case Tk.Op when tok.Text == ")":
                    while (pendingLimit.Count > 0 && pendingLimit.Peek().depth == depthNow) sb.Append(" LIMIT ").Append(pendingLimit.Pop().limit).Append(' ');
                    depthNow--; sb.Append(')'); break;
                case Tk.Var:
                {
                    string r = paramRef(tok.Text);
                    int nx = Next(t, i);
                    if (nx >= 0 && t[nx].Is("is") && r.StartsWith("$")) r += "::text";
                    sb.Append(r); break;
                }
                // Only three system variables are answered. @@TRANCOUNT is always 0, whatever
                // transactions are open. @@IDENTITY becomes lastval(), the session's last value
                // from any sequence. Any other, such as @@VERSION or @@SPID, throws error 137,
                // whereas SQL Server supplies them.
                case Tk.SysVar:
                    sb.Append(tok.Text.ToLowerInvariant() switch
                    {
                        "@@rowcount" => rowCount.ToString(),
                        "@@identity" => "lastval()",
                        "@@trancount" => "0",
                        _ => throw new TdsError(137, $"Must declare the scalar variable \"{tok.Text}\".")
                    });
                    break;
                case Tk.Str: sb.Append(tok.Sql); break;
                case Tk.QIdent: sb.Append(tok.Sql); break;
                case Tk.Ident:
                {
                    int nx = Next(t, i), pv = Prev(t, i);
                    bool call = nx >= 0 && t[nx].Is("(");
                    string w = tok.Text;
                    if (tok.Is("top") && pv >= 0 && (t[pv].Is("select") || t[pv].Is("distinct")))
                    {
                        string lim;
                        if (t[nx].Is("(")) { int c = Matching(t, nx); lim = Rewrite(t.GetRange(nx, c - nx + 1), paramRef, rowCount, catalog); i = c; }
                        else { lim = t[nx].Kind == Tk.Var ? paramRef(t[nx].Text) : t[nx].Text; i = nx; }
                        int pc = Next(t, i);
                        // A PERCENT after TOP is skipped, so TOP 10 PERCENT becomes LIMIT 10 rows,
                        // unlike SQL Server, which returns that share of the rows.
                        if (pc >= 0 && t[pc].Is("percent")) i = pc;
                        pendingLimit.Push((depthNow, lim));
                        continue;
                    }
                    if (tok.Is("with") && call)
                    {
                        int c = Matching(t, nx);
                        var inner = t.GetRange(nx + 1, c - nx - 1).Where(x => x.Kind != Tk.Ws).ToList();
                        // Table hints such as NOLOCK or UPDLOCK are dropped with no replacement,
                        // so they have none of the locking or isolation effect they have in SQL
                        // Server.
                        if (inner.Count > 0 && inner.All(x => x.Is(",") || (x.Kind == Tk.Ident && x.Text.ToLowerInvariant() is "nolock" or "rowlock" or "updlock" or "readpast" or "holdlock" or "readuncommitted")))
                        { i = c; continue; }
                    }
                    if (call)
                    {
                        switch (w.ToLowerInvariant())
                        {
                            case "isnull": sb.Append("COALESCE"); continue;
                            // SCOPE_IDENTITY() also becomes lastval(), which is not confined to
                            // the current scope or to identity columns as in SQL Server. A nextval
                            // call made in between, for example by a trigger, therefore changes
                            // the result.
                            case "scope_identity": sb.Append("lastval()"); i = Matching(t, nx); continue;
                            case "count_big": sb.Append("pg_catalog.count"); continue;
                        }
                    }
                    if (tok.Is("insert") && nx >= 0 && !t[nx].Is("into")) { sb.Append("INSERT INTO"); continue; }
                    if (tok.Is("delete") && nx >= 0 && !t[nx].Is("from")) { sb.Append("DELETE FROM"); continue; }
                    bool tableCtx = pv >= 0 && (t[pv].Is("into") || t[pv].Is("from") || t[pv].Is("join") || t[pv].Is("update"));
                    if (!Keywords.Contains(w) && (!call || tableCtx) && catalog.Exact(w) is string exact) { sb.Append('"').Append(exact).Append('"'); continue; }
                    sb.Append(w); break;
                }
                default: sb.Append(tok.Text); break;
            }
        }
        while (pendingLimit.Count > 0) sb.Append(" LIMIT ").Append(pendingLimit.Pop().limit);
        return sb.ToString();
    }
}
