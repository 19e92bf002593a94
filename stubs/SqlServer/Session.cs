// Stand-in for SQL Server: one client connection. Speaks TDS with System.Data.SqlClient and runs
// every batch, sp_executesql call, stored procedure call and transaction request on its own
// PostgreSQL connection.
using System.Collections.Concurrent;
using System.Net.Sockets;
using Npgsql;

namespace SqlServerStandIn;

sealed class Session(TcpClient client, Options opt)
{
    readonly NetworkStream net = client.GetStream();
    readonly TdsOut o = new();
    NpgsqlConnection pg;
    int packetSize = 4096;
    bool inTx, noexec, fmtonly, stop;
    volatile bool attention, closed;
    NpgsqlBatch running;
    readonly object readLock = new();
    readonly ManualResetEventSlim runningSignal = new();
    long txId, rowCount;
    string lastSql;
    decimal? identity;
    static readonly ConcurrentDictionary<string, string> IdentitySequences = new();

    const int SelectCmd = 0xC1, InsertCmd = 0xC3, DeleteCmd = 0xC4, UpdateCmd = 0xC5;
    byte[] TxBytes => BitConverter.GetBytes(txId);

    public void Run()
    {
        new Thread(Watch) { IsBackground = true }.Start();
        try
        {
            while (Read(out int type, out int status, out byte[] payload))
            {
                var b = new TdsIn(payload);
                // A reset only rolls back an open transaction, unless the skip-transaction bit
                // 0x10 is set, and turns NOEXEC and FMTONLY off. @@IDENTITY, @@ROWCOUNT and the
                // PostgreSQL session keep their state, whereas SQL Server's reset also clears
                // session state such as temporary tables and SET options.
                if ((status & 0x18) != 0 && pg != null)
                {
                    if (inTx && (status & 0x10) == 0) { Pg("ROLLBACK"); inTx = false; }
                    noexec = fmtonly = false; o.EnvChangeBytes(18, null, null);
                }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(b); break;
                    case 0x01: b.SkipAllHeaders(); Batch(b.Str((payload.Length - b.P) / 2), null, false); break;
                    case 0x03: Rpc(b); break;
                    case 0x0E: Tm(b); break;
                    case 0x06: o.Done(0xFD, TdsOut.Attn, 0, 0); break;
                    // Any other message type, such as bulk load, is refused with error 50000,
                    // while SQL Server accepts it.
                    default: o.Message(true, 50000, 16, $"TDS message type {type} is not supported by the SQL Server stand-in."); o.Done(0xFD, TdsOut.Error, 0, 0); break;
                }
                if (attention) { attention = false; o.Done(0xFD, TdsOut.Attn, 0, 0); }
                if (!o.Empty) o.Send(net, packetSize);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("session failed: " + e); }
        finally { closed = true; runningSignal.Set(); pg?.Dispose(); client.Dispose(); }
    }

    bool Read(out int type, out int status, out byte[] payload)
    {
        type = status = 0; payload = null;
        var ms = new MemoryStream(); var hdr = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!Fill(hdr)) return false;
            if (first) { type = hdr[0]; status = hdr[1]; }
            var body = new byte[(hdr[2] << 8 | hdr[3]) - 8];
            if (!Fill(body)) return false;
            ms.Write(body);
            if ((hdr[1] & 1) != 0) break;
        }
        payload = ms.ToArray();
        return true;
    }

    bool Fill(byte[] buf)
    {
        for (int n = 0, r; n < buf.Length; n += r) if ((r = net.Read(buf, n, buf.Length - n)) == 0) return false;
        return true;
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported: the login and all data go in clear), INSTOPT, THREADID, MARS
        byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++) { o.U8(i); o.U8(off >> 8); o.U8(off); o.U8(0); o.U8(opts[i].Length); off += opts[i].Length; }
        o.U8(0xFF);
        foreach (var x in opts) o.Raw(x);
    }

    void Login(TdsIn b)
    {
        int size = BitConverter.ToInt32(b.B, 8);
        string Field(int at) { int ofs = BitConverter.ToUInt16(b.B, at), len = BitConverter.ToUInt16(b.B, at + 2); return new TdsIn(b.B, ofs).Str(len); }
        string app = Field(48), db = Field(68);
        try
        {
            // The login's user name and password are never read or checked. The requested database
            // only names the reply, because every session opens the PostgreSQL database given by
            // --pg. SQL Server instead authenticates the login and switches to that database.
            var csb = new NpgsqlConnectionStringBuilder(opt.Pg) { ApplicationName = app.Length > 60 ? app[..60] : app, Pooling = false };
            pg = new NpgsqlConnection(csb.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            o.Message(true, 4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed. ({e.Message})");
            o.Done(0xFD, TdsOut.Error, 0, 0);
            return;
        }
        if (size >= 512 && size <= 32767) packetSize = size;
        o.EnvChange(1, db == "" ? "ZenraVo" : db, "master");
        o.EnvChangeBytes(7, TdsOut.Collation, null);
        o.EnvChange(2, "us_english", "");
        o.LoginAck();
        o.EnvChange(4, packetSize.ToString(), "4096");
        o.Done(0xFD, 0, 0, 0);
    }

    // ---- transactions ----

    void Tm(TdsIn b)
    {
        b.SkipAllHeaders();
        int req = b.U16();
        try
        {
            switch (req)
            {
                case 5: Begin(); break;
                case 7: case 8:
                    string name = b.BVarChar();
                    if (req == 8 && name != "") Pg($"ROLLBACK TO SAVEPOINT \"{name}\"");
                    else End(req == 7);
                    break;
                case 9: Pg($"SAVEPOINT \"{b.BVarChar()}\""); break;
                default: throw new TsqlException(50000, $"Transaction request {req} is not supported by the SQL Server stand-in.");
            }
            o.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { Error(e); o.Done(0xFD, TdsOut.Error, 0, 0); }
    }

    void Begin()
    {
        // A BEGIN inside an open transaction does nothing, so transactions do not nest and the
        // first COMMIT or ROLLBACK ends the whole transaction. In SQL Server each BEGIN
        // TRANSACTION raises @@TRANCOUNT, and only the outermost COMMIT commits.
        if (inTx) return;
        Pg("BEGIN"); inTx = true; txId++;
        o.EnvChangeBytes(8, TxBytes, null);
    }

    void End(bool commit)
    {
        if (!inTx) throw new TsqlException(3902, $"The {(commit ? "COMMIT" : "ROLLBACK")} TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        Pg(commit ? "COMMIT" : "ROLLBACK"); inTx = false;
        o.EnvChangeBytes(commit ? 9 : 10, null, TxBytes);
    }

    void Pg(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    // ---- batches ----

    /// <summary>Runs a T-SQL batch. In an RPC (sp_executesql) the DONE tokens are DONEINPROC.</summary>
    bool Batch(string sql, Dictionary<string, object> prms, bool inProc)
    {
        stop = false; lastSql = null;
        int done = inProc ? 0xFF : 0xFD;
        try
        {
            var ctx = new Translator.Ctx { Param = name => prms != null && prms.TryGetValue(name, out var v) ? (true, v) : (false, null), Types = Types };
            // A failing statement ends the whole batch: the statements after it never run and one
            // error is sent. SQL Server keeps running a batch after statement-level errors such as
            // a constraint violation.
            Run(Translator.Parse(Translator.Lex(sql)), ctx, done);
            if (!inProc && !o.HasDone) o.Done(done, 0, 0, 0);
            return true;
        }
        catch (Exception e)
        {
            Log(sql, e);
            Error(e);
            o.Done(done, TdsOut.Error, 0, 0);
            return false;
        }
    }

    void Run(Node n, Translator.Ctx ctx, int done)
    {
        if (stop) return;
        switch (n)
        {
            case Block b: foreach (var x in b.Items) Run(x, ctx, done); break;
            case IfNode f:
                var cond = new List<Tok> { new(K.Raw, "SELECT CASE WHEN ") };
                cond.AddRange(f.Cond); cond.Add(new(K.Raw, " THEN 1 ELSE 0 END"));
                Fill(ctx);
                var r = Query(Translator.Translate(cond, ctx).Sql, out _, out _);
                var branch = r.Rows.Count > 0 && Convert.ToInt32(r.Rows[0][0]) == 1 ? f.Then : f.Else;
                if (branch != null) Run(branch, ctx, done);
                break;
            case Stmt s:
                Fill(ctx);
                var t = Translator.Translate(s.Toks, ctx);
                switch (t.Kind)
                {
                    case "skip": o.Done(done, 0, 0, 0); return;
                    case "noexec-on": noexec = true; o.Done(done, 0, 0, 0); return;
                    case "noexec-off": noexec = false; o.Done(done, 0, 0, 0); return;
                    case "fmtonly-on": fmtonly = true; o.Done(done, 0, 0, 0); return;
                    case "fmtonly-off": fmtonly = false; o.Done(done, 0, 0, 0); return;
                    case "begin": Begin(); o.Done(done, 0, 0, 0); return;
                    case "commit": case "rollback": End(t.Kind == "commit"); o.Done(done, 0, 0, 0); return;
                    case "return": stop = true; return;
                    case "raise": throw new TsqlException(50000, t.Message);
                }
                lastSql = t.Sql;
                if (opt.Verbose) Console.Error.WriteLine("sql: " + t.Sql);
                bool select = System.Text.RegularExpressions.Regex.IsMatch(t.Sql, @"^\s*(select|with|values)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (noexec || fmtonly && !select)
                {
                    // NOEXEC checks only statements that start with SELECT, WITH, VALUES, INSERT,
                    // UPDATE or DELETE, by having PostgreSQL plan them; any other statement passes
                    // unchecked, while SQL Server compiles every statement.
                    if (noexec && (select || System.Text.RegularExpressions.Regex.IsMatch(t.Sql, @"^\s*(insert|update|delete)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase)))
                        Query("EXPLAIN " + t.Sql, out _, out _);
                    o.Done(done, 0, 0, 0); return;
                }
                if (fmtonly) t.Sql = "SELECT * FROM (" + t.Sql + ") fmtonly LIMIT 0";
                var res = Query(t.Sql, out var type, out long affected);
                if (type == StatementType.Insert && t.Table != null && affected > 0) RememberIdentity(t.Table);
                int cmd = type switch { StatementType.Select => SelectCmd, StatementType.Insert => InsertCmd, StatementType.Update => UpdateCmd, StatementType.Delete => DeleteCmd, _ => 0 };
                if (res.Cols.Count > 0) { Emit(res, t, Enumerable.Range(0, res.Cols.Count)); if (type == StatementType.Select) affected = res.Rows.Count; }
                rowCount = affected;
                o.Done(done, cmd != 0 ? TdsOut.Count : 0, cmd, Math.Max(affected, 0));
                break;
        }
    }

    void Fill(Translator.Ctx ctx) { ctx.Identity = identity; ctx.RowCount = rowCount; ctx.InTx = inTx; }

    void RememberIdentity(string table)
    {
        var seq = IdentitySequences.GetOrAdd(table, tb =>
        {
            using var c = new NpgsqlCommand(@"select pg_get_serial_sequence(c.oid::regclass::text, a.attname) from pg_class c
                join pg_namespace n on n.oid = c.relnamespace join pg_attribute a on a.attrelid = c.oid
                where c.relname = @t and n.nspname in ('dbo', 'public') and a.attnum > 0 and not a.attisdropped
                  and pg_get_serial_sequence(c.oid::regclass::text, a.attname) is not null
                order by n.nspname = 'dbo' desc limit 1", pg);
            c.Parameters.AddWithValue("t", tb);
            return c.ExecuteScalar() as string ?? "";
        });
        if (seq == "") return;
        using var q = new NpgsqlCommand("select currval(@s)", pg);
        q.Parameters.AddWithValue("s", seq);
        identity = Convert.ToDecimal(q.ExecuteScalar());
    }

    /// <summary>The PostgreSQL type names of a query's result columns, from its description alone (null if it fails).</summary>
    List<string> Types(string sql)
    {
        if (inTx) Pg("SAVEPOINT tds_types");
        try
        {
            using var c = new NpgsqlCommand(sql, pg);
            List<string> r;
            using (var rd = c.ExecuteReader(System.Data.CommandBehavior.SchemaOnly)) r = rd.GetColumnSchema().Select(x => x.DataTypeName).ToList();
            if (inTx) Pg("RELEASE SAVEPOINT tds_types");
            return r;
        }
        catch (PostgresException)
        {
            if (inTx) Pg("ROLLBACK TO SAVEPOINT tds_types");
            return null;
        }
    }

    sealed class Result { public List<Col> Cols = new(); public List<string> PgNames = new(); public List<bool> Named = new(); public List<object[]> Rows = new(); }

    /// <summary>Runs one PostgreSQL statement (inside a savepoint when a transaction is open, so that
    /// a failed statement leaves the transaction usable, as in SQL Server) and buffers its rows.</summary>
    Result Query(string sql, out StatementType type, out long affected)
    {
        if (inTx) Pg("SAVEPOINT tds_statement");
        try
        {
            using var batch = new NpgsqlBatch(pg) { BatchCommands = { new NpgsqlBatchCommand(sql) } };
            var res = new Result();
            lock (readLock) { running = batch; runningSignal.Set(); }
            try
            {
                using var r = batch.ExecuteReader();
                if (r.FieldCount > 0) ReadRows(r, res);
                while (r.NextResult()) { }
            }
            finally { lock (readLock) { running = null; runningSignal.Reset(); } }
            type = batch.BatchCommands[0].StatementType;
            affected = batch.BatchCommands[0].RecordsAffected;
            if (inTx) Pg("RELEASE SAVEPOINT tds_statement");
            return res;
        }
        catch when (inTx && pg.FullState == System.Data.ConnectionState.Open)
        {
            Pg("ROLLBACK TO SAVEPOINT tds_statement");
            throw;
        }
    }

    /// <summary>While a statement runs, an attention (the client's cancel, sent on a command timeout)
    /// is the only thing the client can send: read it and cancel the statement in PostgreSQL.</summary>
    void Watch()
    {
        while (true)
        {
            runningSignal.Wait();
            if (closed) return;
            if (!client.Client.Poll(20_000, SelectMode.SelectRead)) continue;
            NpgsqlBatch b;
            lock (readLock)
            {
                // what the poll saw may have been the next request, read meanwhile by Run: only data
                // still waiting while a statement runs is the client's attention (or its close)
                if ((b = running) == null || !client.Client.Poll(0, SelectMode.SelectRead)) continue;
                var hdr = new byte[8];
                if (Fill(hdr) && (hdr[2] << 8 | hdr[3]) > 8) Fill(new byte[(hdr[2] << 8 | hdr[3]) - 8]);
                attention = true;
            }
            try { b.Cancel(); } catch (Exception) { }
        }
    }

    static void ReadRows(NpgsqlDataReader r, Result res)
    {
        var schema = r.GetColumnSchema();
        var types = new List<Type>();
        for (int i = 0; i < r.FieldCount; i++) { res.PgNames.Add(r.GetName(i)); res.Named.Add(schema[i].TableOID != 0); types.Add(r.GetFieldType(i)); }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++)
            {
                object v = r.IsDBNull(i) ? DBNull.Value : r.GetValue(i);
                if (v is DateTime { Kind: DateTimeKind.Utc } u) v = u.ToLocalTime();
                row[i] = v;
            }
            res.Rows.Add(row);
        }
        for (int i = 0; i < r.FieldCount; i++)
        {
            var sc = schema[i]; var t = types[i]; var vals = res.Rows.Select(x => x[i]).Where(x => x is not DBNull);
            if (sc.DataTypeName == "void") { res.Cols.Add(null); continue; }
            var c = new Col { Name = r.GetName(i) };
            c.Type = sc.DataTypeName == "tinyint" ? Sql.TinyInt
                : t == typeof(bool) ? Sql.Bit : t == typeof(short) ? Sql.SmallInt : t == typeof(int) ? Sql.Int
                : t == typeof(long) || t == typeof(uint) ? Sql.BigInt : t == typeof(float) ? Sql.Real : t == typeof(double) ? Sql.Float
                : t == typeof(decimal) ? Sql.Decimal : t == typeof(DateTime) || t == typeof(DateTimeOffset) ? Sql.DateTime
                : t == typeof(TimeSpan) ? Sql.Time : t == typeof(Guid) ? Sql.Guid : t == typeof(byte[]) ? Sql.VarBinary : Sql.NVarChar;
            // COUNT(*), SUM(int) and the like are bigint in PostgreSQL but int in SQL Server.
            if (c.Type == Sql.BigInt && sc.TableOID == 0 && t == typeof(long) && vals.All(v => (long)v is >= int.MinValue and <= int.MaxValue)) c.Type = Sql.Int;
            if (c.Type == Sql.Decimal)
            {
                c.Prec = (byte)Math.Min(sc.NumericPrecision ?? 38, 38);
                c.Scale = (byte)(sc.NumericScale ?? vals.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
                if (c.Scale > c.Prec) c.Prec = 38;
            }
            // Max is chosen from the lengths of the values in this result alone, so the same
            // column can be described differently from one query to the next. SQL Server describes
            // a column by its declared type.
            if (c.Type == Sql.NVarChar) c.Max = vals.Any(v => (v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) ?? "").Length > 4000);
            if (c.Type == Sql.VarBinary) c.Max = vals.Any(v => ((byte[])v).Length > 8000);
            res.Cols.Add(c);
        }
    }

    /// <summary>COLMETADATA and ROW tokens for the chosen columns, named as the statement or the schema spells them.</summary>
    void Emit(Result res, Translated t, IEnumerable<int> which)
    {
        var idx = which.Where(i => res.Cols[i] != null).ToList();
        if (idx.Count == 0) return;
        foreach (var i in idx) res.Cols[i].Name = ColumnName(res.PgNames[i], t, res.Named[i]);
        o.ColMetadata(idx.Select(i => res.Cols[i]).ToList());
        foreach (var row in res.Rows)
        {
            o.U8(0xD1);
            foreach (var i in idx) o.Value(res.Cols[i], row[i]);
        }
    }

    static readonly HashSet<string> Unnamed = new() { "?column?", "coalesce", "nullif", "case", "exists", "varchar", "text", "int4", "int2", "int8", "numeric", "timestamp", "timestamptz", "date", "bool", "float8", "float4", "uuid", "bytea", "bpchar", "time", "chr", "tsql_convert" };

    /// <summary>A table's column (or a procedure's declared one) keeps its name, whatever it is; an
    /// expression PostgreSQL names after its function or type has none, as in SQL Server.</summary>
    string ColumnName(string pg, Translated t, bool named)
    {
        if (pg == "?column?") return "";
        if (t != null && t.Names.TryGetValue(pg, out var n)) return n;
        if (!named && (t != null && t.Funcs.Contains(pg) || Unnamed.Contains(pg))) return "";
        return opt.Names.TryGetValue(pg, out n) ? n : pg;
    }

    // ---- RPC: sp_executesql and stored procedures ----

    void Rpc(TdsIn b)
    {
        b.SkipAllHeaders();
        while (!b.End)
        {
            string name = null; int nameLen = b.U16();
            // Of the well-known procedure ids, only 10 (sp_executesql) is given its name. Any
            // other id, such as 13 for sp_prepexec, is looked up as '#' and the number, instead of
            // running the system procedure SQL Server has under that id.
            if (nameLen == 0xFFFF) { int id = b.U16(); name = id == 10 ? "sp_executesql" : "#" + id; } else name = b.Str(nameLen);
            b.U16();
            var ps = new List<(string Name, bool Out, object Value)>();
            while (!b.End && b.B[b.P] != 0x80 && b.B[b.P] != 0xFF)
            {
                string pn = b.BVarChar(); int st = b.U8();
                ps.Add((pn, (st & 1) != 0, b.TypedValue()));
            }
            if (!b.End) b.U8();
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Output parameters are passed in as plain values and are never sent back, whereas
                // SQL Server returns the values that sp_executesql assigned to them.
                foreach (var p in ps.Skip(1)) if (p.Name.StartsWith('@')) prms[p.Name] = p.Value;
                bool ok = Batch(ps.Count > 0 ? ps[0].Value as string ?? "" : "", prms, true);
                if (ok) { o.U8(0x79); o.I32(0); }
                o.Done(0xFE, ok ? 0 : TdsOut.Error, 0, 0);
            }
            else Procedure(name, ps);
        }
    }

    /// <summary>A stored procedure call: runs the PostgreSQL function of that name with named arguments.
    /// Its column "return_value" becomes the return status, columns named like output parameters fill
    /// them, and any other columns go back as the result set.</summary>
    void Procedure(string name, List<(string Name, bool Out, object Value)> ps)
    {
        // Only the last part of a multi-part name is used, lower-cased and looked up in the dbo
        // and public schemas, with dbo first. A schema or database named in the call therefore has
        // no effect, unlike in SQL Server.
        string proc = name.Split('.').Last().Trim('[', ']', '"').ToLowerInvariant();
        lastSql = null;
        try
        {
            using var look = new NpgsqlCommand(@"select n.nspname, p.proname,
                  array(select format_type(x.t, null) from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) with ordinality x(t, o) order by x.o),
                  coalesce(p.proargnames, '{}'), coalesce(p.proargmodes::text[], '{}')
                from pg_proc p join pg_namespace n on n.oid = p.pronamespace
                where lower(p.proname) = @p and n.nspname in ('dbo', 'public') order by n.nspname = 'dbo' desc limit 1", pg);
            look.Parameters.AddWithValue("p", proc);
            string schema, fn; string[] types, names, modes;
            using (var r = look.ExecuteReader())
            {
                if (!r.Read()) throw new TsqlException(2812, $"Could not find stored procedure '{name}'.");
                schema = r.GetString(0); fn = r.GetString(1); types = (string[])r.GetValue(2); names = (string[])r.GetValue(3); modes = (string[])r.GetValue(4);
            }
            var args = new List<string>();
            foreach (var p in ps)
            {
                string pn = p.Name.TrimStart('@').ToLowerInvariant();
                int at = Array.FindIndex(names, x => x.Equals(pn, StringComparison.OrdinalIgnoreCase));
                bool input = at >= 0 && (modes.Length == 0 || modes[at] is "i" or "b" or "v");
                if (input) args.Add($"\"{names[at]}\" => CAST({Translator.Literal(p.Value)} AS {types[at]})");
                else if (!p.Out) throw new TsqlException(8145, $"{p.Name} is not a parameter for procedure {name}.");
            }
            string sql = $"select * from \"{schema}\".\"{fn}\"({string.Join(", ", args)})";
            lastSql = sql;
            if (opt.Verbose) Console.Error.WriteLine("rpc: " + sql);
            var res = Query(sql, out _, out _);
            for (int i = 0; i < res.Cols.Count; i++) res.Named[i] |= names.Contains(res.PgNames[i], StringComparer.OrdinalIgnoreCase);
            int status = 0;
            var outs = new Dictionary<string, object>();
            var rest = new List<int>();
            for (int i = 0; i < res.Cols.Count; i++)
            {
                string cn = res.PgNames[i];
                object first = res.Rows.Count > 0 ? res.Rows[0][i] : DBNull.Value;
                if (cn == "return_value") status = first is DBNull ? 0 : Convert.ToInt32(first);
                else if (ps.Any(p => p.Out && p.Name.TrimStart('@').Equals(cn, StringComparison.OrdinalIgnoreCase))) outs[cn] = first;
                else rest.Add(i);
            }
            if (rest.Any(i => res.Cols[i] != null))
            {
                Emit(res, null, rest);
                o.Done(0xFF, TdsOut.Count, SelectCmd, res.Rows.Count);
            }
            o.U8(0x79); o.I32(status);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Out) continue;
                var v = outs.TryGetValue(ps[i].Name.TrimStart('@').ToLowerInvariant(), out var x) ? x : ps[i].Value;
                var c = Col.For(ps[i].Name, v);
                o.U8(0xAC); o.U16(i); o.BVarChar(ps[i].Name); o.U8(1); o.I32(0); o.U16(0x0009); o.TypeInfo(c); o.Value(c, v);
            }
            o.Done(0xFE, 0, 0, 0);
        }
        catch (Exception e)
        {
            Log(name, e);
            Error(e);
            o.Done(0xFE, TdsOut.Error, 0, 0);
        }
    }

    // ---- errors ----

    void Error(Exception e)
    {
        if (attention) return;
        // Every error goes out with severity 16, whatever its number, while SQL Server gives some
        // errors other levels, such as 13 for deadlock error 1205.
        switch (e)
        {
            case TsqlException t: o.Message(true, t.Number, 16, t.Message); break;
            case PostgresException p: o.Message(true, Number(p.SqlState), 16, p.MessageText); break;
            default: o.Message(true, 50000, 16, e.Message); break;
        }
    }

    static int Number(string state) => state switch
    {
        "P0001" => 50000, "23505" => 2627, "23503" => 547, "23502" => 515, "23514" => 547, "42P01" => 208, "42703" => 207,
        "42883" => 195, "42601" => 102, "22012" => 8134, "22P02" => 245, "22001" => 8152, "22003" => 8115, "40P01" => 1205,
        "22007" or "22008" => 241, "42804" => 206, "42725" => 4121, _ => 50000,
    };

    void Log(string sql, Exception e)
    {
        if (attention || e is PostgresException p && p.SqlState == "P0001" && !opt.Verbose) return;
        Console.Error.WriteLine($"error: {(e is PostgresException pe ? pe.SqlState + " " + pe.MessageText : e is TsqlException ? e.Message : e.ToString())}\n  in: {sql.Trim()}" + (lastSql != null ? "\n  as: " + lastSql : ""));
    }
}
