// Part of the stand-in for Microsoft SQL Server: runs SQL batches, sp_executesql, stored procedure
// calls and transaction requests of one TDS connection on its PostgreSQL connection.
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

/// <summary>Names of the dbo tables and columns (for unquoted identifiers) and the tinyint columns.</summary>
class Catalog
{
    Dictionary<string, string> names = new(StringComparer.OrdinalIgnoreCase);
    HashSet<(uint, short)> tinyints = new();
    HashSet<uint> relations = new();
    public readonly Dictionary<string, Proc> Procs = new(StringComparer.OrdinalIgnoreCase);

    public string Exact(string word) => names.TryGetValue(word, out var e) ? e : null;
    public bool IsTinyInt(uint rel, short att) => tinyints.Contains((rel, att));
    public bool Knows(uint rel) => relations.Contains(rel);
    public void MarkKnown(IEnumerable<uint> rels) { lock (this) relations = new HashSet<uint>(relations.Concat(rels)); }

    public void Load(NpgsqlConnection pg)
    {
        var n = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); var t = new HashSet<(uint, short)>(); var r = new HashSet<uint>();
        using (var cmd = new NpgsqlCommand(@"select c.oid, c.relname, a.attnum, a.attname, ty.typname = 'tinyint'
            from pg_class c join pg_namespace s on s.oid = c.relnamespace join pg_attribute a on a.attrelid = c.oid and a.attnum > 0 and not a.attisdropped
            join pg_type ty on ty.oid = a.atttypid where s.nspname = 'dbo'", pg))
        using (var rd = cmd.ExecuteReader())
            while (rd.Read())
            {
                uint rel = rd.GetFieldValue<uint>(0);
                r.Add(rel); n.TryAdd(rd.GetString(1), rd.GetString(1)); n.TryAdd(rd.GetString(3), rd.GetString(3));
                if (rd.GetBoolean(4)) t.Add((rel, rd.GetInt16(2)));
            }
        lock (this) { names = n; tinyints = t; relations = r; Procs.Clear(); }
    }
}

/// <summary>A dbo function that stands for a stored procedure.</summary>
record Proc(string Name, List<(string name, string type)> Inputs, bool RecordStyle, bool ReturnsSet, bool Void);

class Executor : IDisposable
{
    static readonly string ConnString = Environment.GetEnvironmentVariable("SQLSERVER_PG")
        ?? "Host=127.0.0.1;Port=55432;Database=gambling;Username=postgres;Pooling=true";
    static readonly Catalog Cat = new();
    static bool catalogLoaded;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSERVER_TRACE") == "1";

    NpgsqlConnection pg;
    public readonly SemaphoreSlim Gate = new(1, 1);
    bool inTx; long txId; static long txCounter;

    NpgsqlConnection Pg()
    {
        if (pg == null)
        {
            pg = new NpgsqlConnection(ConnString); pg.Open();
            if (!catalogLoaded) { Cat.Load(pg); catalogLoaded = true; }
        }
        return pg;
    }

    public void Dispose() { pg?.Dispose(); pg = null; }

    public void Reset()
    {
        if (inTx && pg != null) { try { Exec("ROLLBACK"); } catch { } }
        inTx = false;
    }

    void Exec(string sql) { using var c = new NpgsqlCommand(sql, Pg()); c.ExecuteNonQuery(); }

    // ---------------------------------------------------------------- requests

    /// <summary>Runs a request under the connection's gate and turns failures into ERROR tokens.</summary>
    public byte[] Run(Action<TdsWriter> body, bool proc)
    {
        var w = new TdsWriter();
        Gate.Wait();
        // Any failure ends the rest of the request here. Without XACT_ABORT, SQL Server goes on to
        // the next statement of a batch after errors such as a constraint violation and keeps an
        // open transaction usable, while PostgreSQL refuses further statements in that transaction
        // until ROLLBACK.
        try { body(w); }
        catch (Exception e)
        {
            var (num, cls, msg) = Translate(e);
            if (Trace || num == 50000 || num == 8016) Console.Error.WriteLine($"error {num}: {msg}");
            var ew = new TdsWriter(); ew.Error(num, cls, msg);
            if (proc) ew.Done(0xFE, 0x02, 0, 0); else ew.Done(0xFD, 0x02, 0, 0);
            Gate.Release();
            return ew.Buf.ToArray();
        }
        Gate.Release();
        return w.Buf.ToArray();
    }

    /// <summary>
    /// Every unique violation, primary keys included, is reported as 2627 with a UNIQUE KEY
    /// message, where SQL Server says PRIMARY KEY for those. PostgreSQL errors not listed get
    /// 50000, the number SQL Server gives a RAISERROR with a message text.
    /// </summary>
    static (int, byte, string) Translate(Exception e) => e switch
    {
        TdsError t => (t.Number, t.Class, t.Message),
        PostgresException p => p.SqlState switch
        {
            "23505" => (2627, (byte)14, $"Violation of UNIQUE KEY constraint '{p.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{p.TableName}'."),
            "23503" => (547, (byte)16, $"The statement conflicted with the FOREIGN KEY constraint \"{p.ConstraintName}\". The conflict occurred in table \"dbo.{p.TableName}\"."),
            "23502" => (515, (byte)16, $"Cannot insert the value NULL into column '{p.ColumnName}', table 'dbo.{p.TableName}'; column does not allow nulls."),
            "42P01" => (208, (byte)16, "Invalid object name: " + p.MessageText),
            "42703" => (207, (byte)16, "Invalid column name: " + p.MessageText),
            "22012" => (8134, (byte)16, "Divide by zero error encountered."),
            "40P01" => (1205, (byte)13, p.MessageText),
            _ => (50000, (byte)16, $"{p.SqlState}: {p.MessageText}")
        },
        _ => (50000, (byte)16, e.Message)
    };

    public byte[] SqlBatch(string text) => Run(w => RunBatch(w, text, new List<ParamValue>(), false), false);

    public byte[] Rpc(byte[] payload)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        var parts = new List<byte[]>();
        while (r.More)
        {
            int nameLen = r.U16();
            string name = null; int procId = 0;
            if (nameLen == 0xFFFF) procId = r.U16(); else name = r.Unicode(nameLen);
            r.U16();
            var prms = new List<ParamValue>();
            while (r.More && r.B() is var b && b != 0x80 && b != 0xFF && b != 0xFE) { r.Pos--; prms.Add(r.Param()); }
            // Of the special procedure ids only 10, sp_executesql, runs; the others, such as
            // sp_prepare and sp_execute, fail with error 2812 here, while SQL Server runs them.
            if (procId == 10 || string.Equals(name, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string stmt = prms.Count > 0 ? prms[0].Value as string : "";
                var vars = prms.Skip(2).ToList();
                parts.Add(Run(w =>
                {
                    // The stand-in hands every date and time column back as datetime, which starts at
                    // 1753-01-01: like SQL Server for a datetime column, it refuses to store an earlier value.
                    if (Regex.IsMatch(stmt ?? "", @"^\s*(insert|update)\b", RegexOptions.IgnoreCase) && vars.Any(v => v.Value is DateTime d && d < new DateTime(1753, 1, 1)))
                        throw new TdsError(242, "The conversion of a datetime2 data type to a datetime data type resulted in an out-of-range value.");
                    RunBatch(w, stmt, vars, true); w.B(0x79); w.I32(0); w.Done(0xFE, 0, 0, 0);
                }, true));
            }
            else if (name != null)
                parts.Add(Run(w => CallProcRpc(w, name, prms), true));
            else
                parts.Add(Run(w => throw new TdsError(2812, $"Could not find stored procedure id {procId}."), true));
        }
        return parts.SelectMany(p => p).ToArray();
    }

    public byte[] TransMgr(byte[] payload)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        int type = r.U16();
        return Run(w =>
        {
            var desc = new byte[8];
            switch (type)
            {
                case 5:
                {
                    int iso = r.B();
                    if (inTx) Exec("ROLLBACK");
                    // Level 1, read uncommitted, begins READ COMMITTED here, so there are no dirty
                    // reads as there are in SQL Server; level 5, snapshot, begins REPEATABLE READ.
                    Exec("BEGIN ISOLATION LEVEL " + (iso switch { 3 => "REPEATABLE READ", 4 => "SERIALIZABLE", 5 => "REPEATABLE READ", _ => "READ COMMITTED" }));
                    inTx = true; txId = Interlocked.Increment(ref txCounter);
                    BitConverter.GetBytes(txId).CopyTo(desc, 0);
                    w.EnvChange(8, desc, Array.Empty<byte>());
                    break;
                }
                case 7: case 8:
                    BitConverter.GetBytes(txId).CopyTo(desc, 0);
                    if (inTx) Exec(type == 7 ? "COMMIT" : "ROLLBACK");
                    inTx = false;
                    w.EnvChange((byte)(type == 7 ? 9 : 10), Array.Empty<byte>(), desc);
                    break;
            }
            w.Done(0xFD, 0, 0, 0);
        }, false);
    }

    // ---------------------------------------------------------------- batches

    class Var { public object Value; public NpgsqlDbType Type; public string PgType; }

    static (string pg, NpgsqlDbType type) DeclaredType(string tsql, string args)
    {
        string pgType = Rewriter.MapType(tsql, args);
        var t = pgType switch
        {
            "integer" => NpgsqlDbType.Integer, "bigint" => NpgsqlDbType.Bigint, "smallint" => NpgsqlDbType.Smallint,
            "boolean" => NpgsqlDbType.Boolean, "double precision" => NpgsqlDbType.Double, "real" => NpgsqlDbType.Real,
            "timestamp" => NpgsqlDbType.Timestamp, "date" => NpgsqlDbType.Date, "time" => NpgsqlDbType.Time, "uuid" => NpgsqlDbType.Uuid,
            "bytea" => NpgsqlDbType.Bytea, "citext" => NpgsqlDbType.Unknown,
            _ => pgType.StartsWith("numeric") ? NpgsqlDbType.Numeric : NpgsqlDbType.Unknown
        };
        return (pgType, t);
    }

    void RunBatch(TdsWriter w, string text, List<ParamValue> prms, bool inProc)
    {
        var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in prms) vars[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = new Var { Value = p.Value ?? DBNull.Value, Type = p.Type };
        long rowCount = 0;
        byte doneTok = inProc ? (byte)0xFF : (byte)0xFD;
        foreach (var stmt in Rewriter.Split(Rewriter.Tokenize(text)))
        {
            var sig = stmt.Where(t => t.Kind != Tk.Ws).ToList();
            string first = sig[0].Text.ToLowerInvariant();
            if (first == "declare")
            {
                // DECLARE @a type [= expr], ...
                int i = 1;
                while (i < sig.Count)
                {
                    string name = sig[i].Text; i++;
                    if (i < sig.Count && sig[i].Is("as")) i++;
                    string tname = sig[i].Text; i++; string args = "";
                    if (i < sig.Count && sig[i].Is("(")) { while (!sig[i].Is(")")) args += sig[i++].Text; args += ")"; i++; }
                    var (pgType, type) = DeclaredType(tname, args.Equals("(max)", StringComparison.OrdinalIgnoreCase) ? "" : args);
                    var v = new Var { Value = DBNull.Value, Type = type, PgType = pgType };
                    vars[name] = v;
                    if (i < sig.Count && sig[i].Is("="))
                    {
                        int s = ++i, d = 0;
                        while (i < sig.Count && !(d == 0 && sig[i].Is(","))) { if (sig[i].Is("(")) d++; else if (sig[i].Is(")")) d--; i++; }
                        v.Value = Scalar(sig.GetRange(s, i - s), pgType, vars, rowCount);
                    }
                    if (i < sig.Count && sig[i].Is(",")) i++;
                }
                continue;
            }
            // SET TRANSACTION ISOLATION LEVEL and SET DATEFORMAT also reach the skipped branch
            // below and change nothing, unlike in SQL Server.
            if (first == "set")
            {
                if (sig.Count > 2 && sig[1].Kind == Tk.Var && sig[2].Is("="))
                {
                    var v = vars.TryGetValue(sig[1].Text, out var vv) ? vv : throw new TdsError(137, $"Must declare the scalar variable \"{sig[1].Text}\".");
                    v.Value = Scalar(sig.GetRange(3, sig.Count - 3), v.PgType ?? PgTypeOf(v.Type), vars, rowCount);
                }
                continue; // SET NOCOUNT, XACT_ABORT, ... have no meaning here
            }
            if (first == "select" && sig.Count > 2 && sig[1].Kind == Tk.Var && sig[2].Is("="))
            {
                // SELECT @a = expr, @b = expr [FROM ...]
                var targets = new List<string>(); var closed = new HashSet<int>(); var rewritten = new List<Token> { new(Tk.Ident, "SELECT"), new(Tk.Ws, " ") };
                int d = 0;
                for (int i = 1; i < sig.Count; i++)
                {
                    if (sig[i].Is("(")) d++; else if (sig[i].Is(")")) d--;
                    bool itemStart = d == 0 && (i == 1 || sig[i - 1].Is(","));
                    if (itemStart && sig[i].Kind == Tk.Var && i + 1 < sig.Count && sig[i + 1].Is("=")) { targets.Add(sig[i].Text); i++; rewritten.Add(new(Tk.Op, "CAST(")); continue; }
                    bool itemEnd = d == 0 && (i + 1 == sig.Count || sig[i + 1].Is(",") || sig[i + 1].Is("from"));
                    rewritten.Add(sig[i]); rewritten.Add(new(Tk.Ws, " "));
                    if (itemEnd && targets.Count > 0 && !closed.Contains(targets.Count))
                    {
                        closed.Add(targets.Count);
                        string pgt = vars.TryGetValue(targets[^1], out var tv) ? tv.PgType ?? PgTypeOf(tv.Type) : "citext";
                        rewritten.Add(new(Tk.Op, " AS " + pgt + ")"));
                    }
                }
                var row = Query(rewritten, vars, rowCount, out _);
                if (row.Count > 0)
                    for (int k = 0; k < targets.Count; k++)
                        if (vars.TryGetValue(targets[k], out var v)) v.Value = row[^1][k] ?? DBNull.Value;
                rowCount = row.Count;
                continue;
            }
            if (first is "begin" or "commit" or "rollback")
            {
                // BEGIN TRAN inside an open transaction does nothing, and a single COMMIT or
                // ROLLBACK ends it. SQL Server counts nested BEGIN TRAN in @@TRANCOUNT and commits
                // only when that count reaches zero.
                if (first == "begin" && sig.Count > 1 && sig[1].Text.StartsWith("tran", StringComparison.OrdinalIgnoreCase)) { if (!inTx) { Exec("BEGIN"); inTx = true; } }
                else if (first != "begin") { if (inTx) Exec(first == "commit" ? "COMMIT" : "ROLLBACK"); inTx = false; }
                continue;
            }
            if (first is "exec" or "execute")
            {
                int i = 1;
                // In EXEC @r = proc the variable is skipped and never assigned; SQL Server stores
                // the procedure's return status in it.
                if (sig.Count > 3 && sig[1].Kind == Tk.Var && sig[2].Is("=")) i = 3;
                var name = new StringBuilder(sig[i].Text); i++;
                while (i + 1 < sig.Count && sig[i].Is(".")) { name.Append('.').Append(sig[i + 1].Text); i += 2; }
                var args = new List<(string name, List<Token> expr)>();
                while (i < sig.Count)
                {
                    string argName = null;
                    if (sig[i].Kind == Tk.Var && i + 1 < sig.Count && sig[i + 1].Is("=")) { argName = sig[i].Text; i += 2; }
                    int s = i, d = 0;
                    while (i < sig.Count && !(d == 0 && sig[i].Is(","))) { if (sig[i].Is("(")) d++; else if (sig[i].Is(")")) d--; i++; }
                    var expr = sig.GetRange(s, i - s);
                    // OUTPUT is dropped and the argument is passed by value, so, unlike in SQL
                    // Server, the variable is not updated after the call.
                    if (expr.Count > 0 && (expr[^1].Is("output") || expr[^1].Is("out"))) expr.RemoveAt(expr.Count - 1);
                    args.Add((argName, expr)); i++;
                }
                var prm = new List<NpgsqlParameter>();
                var argSql = args.Select(a => (a.name, Rewriter.Rewrite(a.expr, n => Ref(n, vars, prm), rowCount, Cat))).ToList();
                CallProc(w, name.ToString(), argSql, prm, null, doneTok);
                continue;
            }
            // An ordinary statement.
            {
                using var rd = Execute(stmt, vars, rowCount);
                int curCmd = first switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
                if (rd.FieldCount > 0)
                {
                    rowCount = WriteResult(w, rd);
                    w.Done(doneTok, 0x11, 0xC1, rowCount);
                }
                else
                {
                    rd.Close();
                    rowCount = Math.Max(0, rd.RecordsAffected);
                    w.Done(doneTok, curCmd != 0 ? 0x11 : 0x01, curCmd, rowCount);
                }
            }
        }
        if (!inProc) w.Done(0xFD, 0, 0, 0);
    }

    /// <summary>Rewrites and runs a statement; if a name is unknown, reloads the catalog and tries once more.</summary>
    NpgsqlDataReader Execute(List<Token> stmt, Dictionary<string, Var> vars, long rowCount)
    {
        for (int attempt = 0; ; attempt++)
        {
            var prm = new List<NpgsqlParameter>();
            string sql = Rewriter.Rewrite(stmt, n => Ref(n, vars, prm), rowCount, Cat);
            if (Trace) Console.Error.WriteLine("PG: " + sql);
            var cmd = new NpgsqlCommand(sql, Pg());
            cmd.Parameters.AddRange(prm.ToArray());
            try { return cmd.ExecuteReader(); }
            catch (PostgresException e) when (attempt == 0 && !inTx && e.SqlState is "42P01" or "42703") { Cat.Load(Pg()); }
        }
    }

    static string PgTypeOf(NpgsqlDbType t) => t switch
    {
        NpgsqlDbType.Integer => "integer", NpgsqlDbType.Bigint => "bigint", NpgsqlDbType.Smallint => "smallint",
        NpgsqlDbType.Boolean => "boolean", NpgsqlDbType.Double => "double precision", NpgsqlDbType.Real => "real",
        NpgsqlDbType.Timestamp => "timestamp", NpgsqlDbType.Date => "date", NpgsqlDbType.Time => "time", NpgsqlDbType.Uuid => "uuid",
        NpgsqlDbType.Bytea => "bytea", NpgsqlDbType.Numeric => "numeric", _ => "citext"
    };

    static string Ref(string name, Dictionary<string, Var> vars, List<NpgsqlParameter> prm)
    {
        if (!vars.TryGetValue(name, out var v)) throw new TdsError(137, $"Must declare the scalar variable \"{name}\".");
        var p = new NpgsqlParameter { Value = v.Value ?? DBNull.Value, NpgsqlDbType = v.Type };
        if (v.Type == NpgsqlDbType.Unknown && v.Value is not (string or DBNull)) p.Value = TdsWriter.Text(v.Value);
        prm.Add(p);
        return "$" + prm.Count;
    }

    object Scalar(List<Token> expr, string pgType, Dictionary<string, Var> vars, long rowCount)
    {
        var tokens = new List<Token> { new(Tk.Ident, "SELECT"), new(Tk.Ws, " "), new(Tk.Ident, "CAST"), new(Tk.Op, "(") };
        tokens.AddRange(expr.SelectMany(t => new[] { t, new Token(Tk.Ws, " ") }));
        tokens.Add(new(Tk.Ident, "AS")); tokens.Add(new(Tk.Ws, " ")); tokens.Add(new(Tk.Op, pgType)); tokens.Add(new(Tk.Op, ")"));
        var rows = Query(tokens, vars, rowCount, out _);
        return rows.Count > 0 ? rows[0][0] ?? DBNull.Value : DBNull.Value;
    }

    List<object[]> Query(List<Token> tokens, Dictionary<string, Var> vars, long rowCount, out int fields)
    {
        using var rd = Execute(tokens, vars, rowCount);
        fields = rd.FieldCount;
        var rows = new List<object[]>();
        while (rd.Read()) { var row = new object[rd.FieldCount]; rd.GetValues(row); rows.Add(row.Select(x => x is DBNull ? null : x).ToArray()); }
        return rows;
    }

    /// <summary>Buffers a PostgreSQL result and writes it as COLMETADATA + ROWs; returns the row count.</summary>
    long WriteResult(TdsWriter w, NpgsqlDataReader rd)
    {
        var schema = rd.GetColumnSchema();
        var rows = new List<object[]>();
        while (rd.Read()) { var row = new object[rd.FieldCount]; rd.GetValues(row); rows.Add(row); }
        var unknown = schema.Select(c => c.TableOID).Where(rel => rel != 0 && !Cat.Knows(rel)).ToList();
        if (unknown.Count > 0) { rd.Close(); Cat.Load(Pg()); Cat.MarkKnown(unknown); }
        var cols = new List<Column>();
        for (int i = 0; i < schema.Count; i++)
        {
            var s = schema[i];
            bool tiny = s.TableOID is uint rel && s.ColumnAttributeNumber is short att && Cat.IsTinyInt(rel, att)
                || s.DataTypeName == "numeric(3,0)" || s.DataTypeName == "numeric" && s.NumericPrecision == 3 && (s.NumericScale ?? 0) == 0;
            int? scale = s.DataTypeName != null && s.DataTypeName.StartsWith("numeric(") ? s.NumericScale : null;
            int k = i;
            cols.Add(TdsWriter.Describe(s.ColumnName ?? "", s.DataType ?? typeof(string), tiny, scale, rows.Select(r => r[k])));
        }
        w.ColMetadata(cols);
        foreach (var row in rows)
        {
            w.B(0xD1);
            for (int i = 0; i < cols.Count; i++) w.Value(cols[i], row[i]);
        }
        return rows.Count;
    }

    // ---------------------------------------------------------------- stored procedures

    Proc FindProc(string name)
    {
        string bare = name.Split('.').Last().Trim('[', ']', '"');
        lock (Cat.Procs) if (Cat.Procs.TryGetValue(bare, out var known)) return known;
        using var cmd = new NpgsqlCommand(@"select p.proname, coalesce(p.proargnames, '{}'), coalesce(p.proargmodes::text[], '{}'),
              array(select format_type(t, null) from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) t), p.proretset, p.prorettype = 'void'::regtype
            from pg_proc p join pg_namespace n on n.oid = p.pronamespace
            where n.nspname = 'dbo' and lower(p.proname) = lower(@n) order by p.proname = @n desc limit 1", Pg());
        cmd.Parameters.AddWithValue("n", bare);
        using var rd = cmd.ExecuteReader();
        if (!rd.Read()) throw new TdsError(2812, $"Could not find stored procedure '{bare}'.");
        var names = rd.GetFieldValue<string[]>(1); var modes = rd.GetFieldValue<string[]>(2); var types = rd.GetFieldValue<string[]>(3);
        var inputs = new List<(string, string)>();
        for (int i = 0; i < types.Length; i++)
            if (modes.Length == 0 || modes[i] is "i" or "b") inputs.Add((i < names.Length ? names[i] : "", types[i]));
        var proc = new Proc(rd.GetString(0), inputs, modes.Any(m => m is "o" or "b"), rd.GetBoolean(4), rd.GetBoolean(5));
        lock (Cat.Procs) Cat.Procs[bare] = proc;
        return proc;
    }

    void CallProcRpc(TdsWriter w, string name, List<ParamValue> prms)
    {
        var prm = new List<NpgsqlParameter>();
        var args = new List<(string, string)>();
        foreach (var p in prms)
        {
            var np = new NpgsqlParameter { Value = p.Value ?? DBNull.Value, NpgsqlDbType = p.Type };
            prm.Add(np);
            args.Add((p.Name, "$" + prm.Count));
        }
        CallProc(w, name, args, prm, prms, 0xFF);
        w.Done(0xFE, 0, 0xE0, 0);
    }

    /// <summary>Calls dbo function `name` with (argName or null, sql) arguments; writes result sets, and for RPC calls the return status and output values.</summary>
    void CallProc(TdsWriter w, string name, List<(string name, string sql)> args, List<NpgsqlParameter> prm, List<ParamValue> rpcParams, byte doneTok)
    {
        var proc = FindProc(name);
        var call = new List<string>();
        int pos = 0;
        // A named argument that matches no input, and a positional one past the last input, are
        // dropped without error; SQL Server rejects both.
        foreach (var (argName, sql) in args)
        {
            if (argName == null)
            {
                if (pos < proc.Inputs.Count) { call.Add($"\"{proc.Inputs[pos].name}\" => ({sql})::{proc.Inputs[pos].type}"); pos++; }
                continue;
            }
            string bare = argName.TrimStart('@');
            var input = proc.Inputs.FirstOrDefault(x => string.Equals(x.name, bare, StringComparison.OrdinalIgnoreCase));
            if (input.name != null) call.Add($"\"{input.name}\" => ({sql})::{input.type}");
        }
        string sqlCall = $"SELECT * FROM dbo.\"{proc.Name}\"({string.Join(", ", call)})";
        if (Trace) Console.Error.WriteLine("PG: " + sqlCall);
        bool ownTx = proc.RecordStyle && !inTx;
        if (ownTx) Exec("BEGIN");
        try
        {
            using var cmd = new NpgsqlCommand(sqlCall, Pg());
            cmd.Parameters.AddRange(prm.ToArray());
            int status = 0;
            if (!proc.RecordStyle)
            {
                using var rd = cmd.ExecuteReader();
                if (!proc.Void) { long n = WriteResult(w, rd); w.Done(doneTok, 0x11, 0xC1, n); }
            }
            else
            {
                var outputs = new List<(string name, object value, Type type)>();
                var cursors = new List<string>();
                using (var rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                        for (int i = 0; i < rd.FieldCount; i++)
                        {
                            string col = rd.GetName(i);
                            object v = rd.IsDBNull(i) ? null : rd.GetValue(i);
                            if (rd.GetDataTypeName(i) == "refcursor") { if (v != null) cursors.Add((string)v); }
                            else if (col == "return_value") status = v == null ? 0 : Convert.ToInt32(v);
                            else outputs.Add((col, v, rd.GetFieldType(i)));
                        }
                }
                // The return status goes before the result sets: Mono's membership provider reads it before closing the reader.
                if (rpcParams != null) { w.B(0x79); w.I32(status); }
                foreach (var cur in cursors)
                {
                    using var fetch = new NpgsqlCommand($"FETCH ALL FROM \"{cur.Replace("\"", "\"\"")}\"", Pg());
                    using var rd = fetch.ExecuteReader();
                    long n = WriteResult(w, rd);
                    w.Done(doneTok, 0x11, 0xC1, n);
                }
                if (rpcParams != null)
                {
                    for (int i = 0; i < rpcParams.Count; i++)
                    {
                        var p = rpcParams[i];
                        if (!p.Output) continue;
                        var o = outputs.FirstOrDefault(x => string.Equals(x.name, p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                        var col = TdsWriter.Describe(p.Name, o.type ?? (p.Value is DBNull or null ? typeof(string) : p.Value.GetType()), false, null, new[] { o.value });
                        w.B(0xAC); w.U16(i); w.BVarChar(p.Name.StartsWith("@") ? p.Name : "@" + p.Name); w.B(1); w.I32(0); w.U16(1);
                        w.TypeInfo(col); w.Value(col, o.value);
                    }
                }
            }
            // Only record-style functions can give a status, through a return_value column; every
            // other call reports 0.
            if (rpcParams != null && !proc.RecordStyle) { w.B(0x79); w.I32(status); }
            if (ownTx) Exec("COMMIT");
        }
        catch
        {
            if (ownTx) try { Exec("ROLLBACK"); } catch { }
            throw;
        }
    }
}
