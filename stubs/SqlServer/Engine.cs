// Stands in for Microsoft SQL Server: runs the T-SQL the till sends on a SQLite file.
// ScriptDom parses each batch; every statement is translated to SQLite SQL and run. Columns keep the
// declared SQL Server type (SQLite's declared column type), and results are typed from it.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

class Var
{
    public string Type;
    public object Val;
    public Var(string type, object val) { Type = type; Val = val; }
}

class Engine : IDisposable
{
    readonly SqliteConnection db;
    string dateFormat = "mdy";
    int tranCount;
    bool tmTran;
    long tranId;
    TdsWriter w;
    int doneToken;
    bool failed;
    Dictionary<string, Var> vars = new();
    HashSet<string> used = new();
    readonly List<List<(string alias, string table)>> scopes = new();
    readonly Dictionary<string, List<(string name, string type, bool ident)>> meta = new(StringComparer.OrdinalIgnoreCase);

    public Engine(string file)
    {
        db = new SqliteConnection("Data Source=" + file + ";Default Timeout=30;Pooling=False");
        db.Open();
        db.CreateFunction("tconv", (string t, object v) => Value.Conv(t, v, dateFormat));
        db.CreateFunction("tconv", (string t, object v, long style) => Value.Conv(t, v, dateFormat, (int)style));
    }

    public void Dispose()
    {
        Reset();
        db.Dispose();
    }

    public void Reset()
    {
        if (tranCount > 0) Rollback();
        tmTran = false;
        dateFormat = "mdy";
    }

    void Rollback()
    {
        used = new();
        tranCount = 0;
        try { Sql("ROLLBACK"); } catch (SqliteException) { }
    }

    int Sql(string sql)
    {
        using var c = Cmd(sql);
        return c.ExecuteNonQuery();
    }

    SqliteCommand Cmd(string sql)
    {
        var c = db.CreateCommand();
        c.CommandText = sql;
        foreach (var n in used) c.Parameters.AddWithValue(n, vars[n].Val ?? DBNull.Value);
        return c;
    }

    object Scalar(string sql)
    {
        using var c = Cmd("SELECT " + sql);
        var v = c.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    void Fail(Exception ex)
    {
        failed = true;
        var m = System.Text.RegularExpressions.Regex.Match(ex.Message, @"^SQLite Error \d+: '(.*)'\.$", System.Text.RegularExpressions.RegexOptions.Singleline);
        string msg = m.Success ? m.Groups[1].Value : ex.Message;
        // Errors that do not come from SqlError are reported with number 50000, or 245 for
        // conversion messages, and always with severity 16, while SQL Server gives a specific
        // number and severity for each kind of fault.
        w.Error(msg, (ex as SqlError)?.Number ?? (msg.StartsWith("Conversion failed") ? 245 : 50000), 16);
        w.Done(0x03, 0, doneToken);
        // Any error rolls back an open transaction begun by T-SQL. SQL Server, with XACT_ABORT
        // off, leaves the transaction open after most statement-level errors.
        if (tranCount > 0 && !tmTran) Rollback();
    }

    // ---- requests ----

    public void RunBatch(string sql, Dictionary<string, Var> args, TdsWriter writer, bool rpc)
    {
        w = writer;
        vars = args;
        doneToken = rpc ? 0xFF : 0xFD;
        failed = false;
        var script = new TSql160Parser(true).Parse(new StringReader(sql), out var errors) as TSqlScript;
        if (errors.Count > 0)
        {
            var e = errors[0];
            Fail(new SqlError(e.Message + " (line " + e.Line + ")", 102));
        }
        else
        {
            foreach (var batch in script.Batches)
            {
                // An error in one statement skips the rest of its batch. SQL Server goes on to the
                // next statement after most statement-level errors.
                try { foreach (var s in batch.Statements) Exec(s); }
                catch (Exception ex) { Fail(ex); }
            }
        }
        if (!rpc) w.Done(failed ? 0x02 : 0, 0, 0xFD);
    }

    public void RunRpc(byte[] msg, int pos, TdsWriter writer)
    {
        w = writer;
        failed = false;
        var r = new TdsReader(msg, pos);
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "") : r.Uni(nameLen);
        r.U16();
        var ps = new List<(string name, bool output, string type, object value)>();
        try
        {
            while (r.More) ps.Add(r.Param());
            proc = proc.Split('.').Last().Trim('[', ']');
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var args = new Dictionary<string, Var>();
                foreach (var p in ps.Skip(2)) args[p.name.ToLowerInvariant()] = new Var(p.type, p.value);
                RunBatch((string)ps[0].value, args, w, true);
                w.ReturnStatus(0);
            }
            else RunProc(proc, ps);
        }
        catch (Exception ex) { doneToken = 0xFF; Fail(ex); }
        w.Done(failed ? 0x02 : 0, 0, 0xFE);
    }

    void RunProc(string name, List<(string name, bool output, string type, object value)> ps)
    {
        doneToken = 0xFF;
        used = new();
        object body = null;
        if (Meta("__procs", false) != null)
        {
            using var c = db.CreateCommand();
            c.CommandText = "SELECT body FROM __procs WHERE name = $n";
            c.Parameters.AddWithValue("$n", name);
            body = c.ExecuteScalar();
        }
        if (body == null) throw new SqlError("Could not find stored procedure '" + name + "'.", 2812);
        var cp = (CreateProcedureStatement)((TSqlScript)new TSql160Parser(true).Parse(new StringReader((string)body), out _)).Batches[0].Statements[0];
        vars = new();
        foreach (var p in cp.Parameters)
        {
            string pn = p.VariableName.Value.ToLowerInvariant(), type = MapType(p.DataType);
            int i = ps.FindIndex(x => x.name.Equals(pn, StringComparison.OrdinalIgnoreCase));
            if (i >= 0) vars[pn] = new Var(type, Value.Conv(type, ps[i].value, dateFormat));
            else if (p.Value != null) vars[pn] = new Var(type, Value.Conv(type, Scalar(E(p.Value, out _)), dateFormat));
            else if (p.Modifier == ParameterModifier.Output) vars[pn] = new Var(type, null);
            else throw new SqlError("Procedure or function '" + name + "' expects parameter '" + p.VariableName.Value + "', which was not supplied.", 201);
        }
        foreach (var s in cp.StatementList.Statements) Exec(s);
        // The return status is always 0. A RETURN statement reaches the unsupported-statement
        // error in Exec, unlike SQL Server, where a procedure can return its own status.
        w.ReturnStatus(0);
        for (int i = 0; i < ps.Count; i++)
        {
            if (!ps[i].output || !vars.TryGetValue(ps[i].name.ToLowerInvariant(), out var v)) continue;
            w.ReturnValue(i, ps[i].name, v.Type, Value.ToClr(v.Type, v.Val));
        }
    }

    public void TransMgr(int request, TdsWriter writer)
    {
        w = writer;
        doneToken = 0xFD;
        try
        {
            if (request == 5)
            {
                Begin();
                tmTran = true;
                w.TranEnv(8, ++tranId);
            }
            else if (request == 7 || request == 8)
            {
                End(request == 7 ? "COMMIT" : "ROLLBACK");
                w.TranEnv(request == 7 ? 9 : 10, tranId);
            }
            w.Done(0, 0, 0xFD);
        }
        catch (Exception ex) { Fail(ex); }
    }

    void Begin()
    {
        // BEGIN IMMEDIATE takes SQLite's write lock on the whole file, so another connection's
        // writes wait up to the 30 second timeout. SQL Server locks rows or pages instead.
        if (tranCount == 0) Sql("BEGIN IMMEDIATE");
        tranCount++;
    }

    // Ends the whole transaction (sql is COMMIT or ROLLBACK).
    void End(string sql)
    {
        if (tranCount > 0) Sql(sql);
        tranCount = 0;
        tmTran = false;
    }

    // ---- statements ----

    void Exec(TSqlStatement s)
    {
        used = new();
        switch (s)
        {
            case SelectStatement sel:
                Select(sel);
                break;
            case InsertStatement ins:
                Done(Sql(Insert(ins.InsertSpecification)), 0xC3);
                break;
            case UpdateStatement upd:
                Done(Sql(Update(upd.UpdateSpecification)), 0xC5);
                break;
            case DeleteStatement del:
                {
                    var t = Table(del.DeleteSpecification.Target);
                    Push((t, t));
                    string sql = "DELETE FROM [" + t + "]" + Where(del.DeleteSpecification.WhereClause);
                    scopes.RemoveAt(scopes.Count - 1);
                    Done(Sql(sql), 0xC4);
                }
                break;
            case TruncateTableStatement tr:
                {
                    string t = tr.TableName.BaseIdentifier.Value;
                    Meta(t);
                    // Unlike SQL Server's TRUNCATE TABLE, this does not reseed an identity column.
                    // SQLite keeps the AUTOINCREMENT counter in sqlite_sequence after a DELETE, so
                    // numbering continues where it left off.
                    Sql("DELETE FROM [" + t + "]");
                }
                break;
            case IfStatement ifs:
                if (Test(ifs.Predicate)) Exec(ifs.ThenStatement);
                else if (ifs.ElseStatement != null) Exec(ifs.ElseStatement);
                break;
            case WhileStatement wh:
                while (Test(wh.Predicate)) Exec(wh.Statement);
                break;
            case BeginEndBlockStatement be:
                foreach (var x in be.StatementList.Statements) Exec(x);
                break;
            case BeginTransactionStatement:
                Begin();
                break;
            case CommitTransactionStatement:
                if (tranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
                if (tranCount == 1) End("COMMIT");
                else tranCount--;
                break;
            case SetCommandStatement sc:
                // Of the SET commands that reach here, only DATEFORMAT has an effect. Every format
                // other than dmy, such as ymd, is taken as mdy, where SQL Server would use the
                // format given.
                foreach (var c in sc.Commands.OfType<GeneralSetCommand>())
                    if (c.CommandType == GeneralSetCommandType.DateFormat)
                        dateFormat = ((Literal)c.Parameter).Value.ToLowerInvariant() == "dmy" ? "dmy" : "mdy";
                break;
            case DeclareVariableStatement dv:
                foreach (var d in dv.Declarations)
                    vars[d.VariableName.Value.ToLowerInvariant()] = new Var(MapType(d.DataType), null);
                break;
            case SetVariableStatement sv:
                {
                    var v = GetVar(sv.Variable.Name);
                    v.Val = Value.Conv(v.Type, Scalar(E(sv.Expression, out _)), dateFormat);
                }
                break;
            case CreateTableStatement ct:
                CreateTable(ct);
                break;
            case CreateProcedureStatement cp:
                {
                    string text = string.Concat(Enumerable.Range(cp.FirstTokenIndex, cp.LastTokenIndex - cp.FirstTokenIndex + 1).Select(i => cp.ScriptTokenStream[i].Text));
                    Sql("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)");
                    using var c = db.CreateCommand();
                    c.CommandText = "INSERT OR REPLACE INTO __procs VALUES ($n, $b)";
                    c.Parameters.AddWithValue("$n", cp.ProcedureReference.Name.BaseIdentifier.Value);
                    c.Parameters.AddWithValue("$b", text);
                    c.ExecuteNonQuery();
                    meta.Remove("__procs");
                }
                break;
            default:
                // Statements outside this switch, such as ROLLBACK TRANSACTION or EXEC, fail with
                // error 40000, while SQL Server runs them.
                throw new SqlError("Statement not supported by the SQL Server stand-in: " + s.GetType().Name, 40000);
        }
    }

    void Done(long count, int cmd) => w.Done(0x11, count, doneToken, cmd);

    bool Test(BooleanExpression b) => Convert.ToInt64(Scalar("CASE WHEN " + B(b) + " THEN 1 ELSE 0 END")) == 1;

    Var GetVar(string name) =>
        vars.TryGetValue(name.ToLowerInvariant(), out var v) ? v : throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);

    void Select(SelectStatement sel)
    {
        var cols = new List<(string name, string type)>();
        using var c = Cmd(Q(sel.QueryExpression, cols, null));
        using var rd = c.ExecuteReader();
        var rows = new List<object[]>();
        while (rd.Read())
        {
            var row = new object[rd.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
            rows.Add(row);
        }
        for (int i = 0; i < cols.Count; i++)
        {
            if (cols[i].type != null) continue;
            var first = rows.Select(r => r[i]).FirstOrDefault(v => v != null);
            cols[i] = (cols[i].name, first is long ? "int" : first is double ? "float" : "nvarchar");
        }
        var typed = rows.Select(row => row.Select((v, i) => Value.ToClr(cols[i].type, v)).ToArray()).ToList();
        w.ColMetadata(cols);
        foreach (var row in typed) w.Row(cols, row);
        Done(rows.Count, 0xC1);
    }

    string Insert(InsertSpecification ins)
    {
        string t = Table(ins.Target);
        var cols = ins.Columns.Count > 0
            ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList()
            : Meta(t).Where(c => !c.ident).Select(c => c.name).ToList();
        var types = cols.Select(c => ColType(Meta(t), c) ?? throw new SqlError("Invalid column name '" + c + "'.", 207)).ToList();
        string head = "INSERT INTO [" + t + "] (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") ";
        if (ins.InsertSource is SelectInsertSource sis)
            return head + Q(sis.Select, new(), types);
        var vis = (ValuesInsertSource)ins.InsertSource;
        Push();
        var rows = vis.RowValues.Select(rv =>
        {
            if (rv.ColumnValues.Count != cols.Count) throw new SqlError("There are fewer columns in the INSERT statement than values specified in the VALUES clause, or the other way round.", 110);
            return "(" + string.Join(", ", rv.ColumnValues.Select((v, i) => To(types[i], v))) + ")";
        }).ToList();
        scopes.RemoveAt(scopes.Count - 1);
        return head + "VALUES " + string.Join(", ", rows);
    }

    string Update(UpdateSpecification up)
    {
        // UPDATE with a FROM clause, which SQL Server accepts, fails here.
        if (up.FromClause != null) throw new SqlError("UPDATE ... FROM is not supported by the SQL Server stand-in.", 40000);
        string t = Table(up.Target);
        Push((t, t));
        var sets = up.SetClauses.Cast<AssignmentSetClause>().Select(a =>
        {
            string col = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
            string type = ColType(Meta(t), col) ?? throw new SqlError("Invalid column name '" + col + "'.", 207);
            return "[" + col + "] = " + To(type, a.NewValue);
        }).ToList();
        string sql = "UPDATE [" + t + "] SET " + string.Join(", ", sets) + Where(up.WhereClause);
        scopes.RemoveAt(scopes.Count - 1);
        return sql;
    }

    string Where(WhereClause wc) => wc == null ? "" : " WHERE " + B(wc.SearchCondition);

    // Expression converted to the stored form of type where its own type differs.
    string To(string type, ScalarExpression e)
    {
        string x = E(e, out string t);
        return t == type || t == null ? (t == null && x != "NULL" ? Conv(type, x) : x) : Conv(type, x);
    }

    static string Conv(string type, string sql) => "tconv('" + type + "', " + sql + ")";

    static string Table(TableReference r) => r is NamedTableReference n
        ? n.SchemaObject.BaseIdentifier.Value
        : throw new SqlError("Only plain table names are supported as targets.", 40000);

    void CreateTable(CreateTableStatement ct)
    {
        string t = ct.SchemaObjectName.BaseIdentifier.Value;
        var defs = new List<string>();
        foreach (var cd in ct.Definition.ColumnDefinitions)
        {
            string name = "[" + cd.ColumnIdentifier.Value + "]", type = MapType(cd.DataType);
            // IDENTITY seed and increment are ignored, and the column also becomes the primary
            // key. Numbering starts at 1 and steps by 1 whatever IDENTITY(seed, increment) says.
            if (cd.IdentityOptions != null) { defs.Add(name + " INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
            // NOCASE folds only ASCII letters, while SQL Server's case-insensitive collations also
            // match accented letters across case.
            string d = name + " " + type + (type == "nvarchar" ? " COLLATE NOCASE" : "");
            if (cd.Constraints.OfType<NullableConstraintDefinition>().Any(c => !c.Nullable)) d += " NOT NULL";
            // Only a plain numeric default is accepted. A string default or a function default
            // such as GETDATE() throws a cast or parse exception, where SQL Server accepts both.
            if (cd.DefaultConstraint != null)
                d += " DEFAULT " + Lit(Value.Conv(type, double.Parse(((Literal)cd.DefaultConstraint.Expression).Value, System.Globalization.CultureInfo.InvariantCulture)));
            defs.Add(d);
        }
        Sql("CREATE TABLE [" + t + "] (" + string.Join(", ", defs) + ")");
        meta.Remove(t);
    }

    // A numeric default as SQLite text.
    static string Lit(object v) => v is double d ? d.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : v.ToString();

    static string MapType(DataTypeReference dt)
    {
        // Types not listed, such as decimal, bigint or varchar(50), all become nvarchar, and
        // lengths are dropped. An over-long string is therefore stored whole, where SQL Server
        // would report truncation.
        if (dt is not SqlDataTypeReference s) return "nvarchar";
        return s.SqlDataTypeOption switch
        {
            SqlDataTypeOption.Int => "int",
            SqlDataTypeOption.Bit => "bit",
            SqlDataTypeOption.Money => "money",
            SqlDataTypeOption.Float => "float",
            SqlDataTypeOption.DateTime => "datetime",
            SqlDataTypeOption.Date => "date",
            _ => "nvarchar",
        };
    }

    // ---- metadata ----

    List<(string name, string type, bool ident)> Meta(string table, bool required = true)
    {
        if (!meta.TryGetValue(table, out var cols))
        {
            cols = new();
            using var c = db.CreateCommand();
            c.CommandText = "SELECT name, type, pk FROM pragma_table_info($t)";
            c.Parameters.AddWithValue("$t", table);
            using var rd = c.ExecuteReader();
            while (rd.Read())
            {
                string type = rd.GetString(1).ToLowerInvariant();
                bool ident = type == "integer" && rd.GetInt64(2) == 1;
                cols.Add((rd.GetString(0), ident ? "int" : type, ident));
            }
            if (cols.Count == 0)
            {
                if (!required) return null;
                throw new SqlError("Invalid object name '" + table + "'.", 208);
            }
            meta[table] = cols;
        }
        return cols;
    }

    static string ColType(List<(string name, string type, bool ident)> cols, string col) =>
        cols.FirstOrDefault(c => c.name.Equals(col, StringComparison.OrdinalIgnoreCase)).type;

    void Push(params (string alias, string table)[] tables) => scopes.Add(tables.ToList());

    // Type of a column and, for an unqualified name found in exactly one table, that table's alias.
    // Inside a join's ON clause only the tables of that join are visible, as in SQL Server.
    (string type, string alias) Resolve(string qual, string col)
    {
        for (int i = scopes.Count - 1; i >= 0; i--)
        {
            var found = scopes[i].Where(tb => (qual != null ? qual.Equals(tb.alias, StringComparison.OrdinalIgnoreCase)
                    : visible == null || i != scopes.Count - 1 || visible.Contains(tb.alias))
                && ColType(Meta(tb.table), col) != null).ToList();
            if (found.Count > 0)
                return (ColType(Meta(found[0].table), col), found.Count == 1 && (i == scopes.Count - 1 || !scopes[^1].Any(x => x.alias.Equals(found[0].alias, StringComparison.OrdinalIgnoreCase))) ? found[0].alias : null);
        }
        return (null, null);
    }

    HashSet<string> visible;

    // ---- queries ----

    string Q(QueryExpression qe, List<(string name, string type)> cols, List<string> targets)
    {
        if (qe is QueryParenthesisExpression qp) return Q(qp.QueryExpression, cols, targets);
        if (qe is not QuerySpecification qs) throw new SqlError("Query form not supported by the SQL Server stand-in: " + qe.GetType().Name, 40000);
        var tables = new List<(string alias, string table)>();
        if (qs.FromClause != null) foreach (var tr in qs.FromClause.TableReferences) Collect(tr, tables);
        scopes.Add(tables);
        var items = new List<string>();
        foreach (var el in qs.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression star:
                    {
                        string qual = star.Qualifier?.Identifiers.Last().Value;
                        foreach (var (alias, table) in tables)
                        {
                            if (qual != null && !qual.Equals(alias, StringComparison.OrdinalIgnoreCase)) continue;
                            foreach (var c in Meta(table)) { items.Add("[" + alias + "].[" + c.name + "]"); cols.Add((c.name, c.type)); }
                        }
                    }
                    break;
                case SelectScalarExpression sse:
                    {
                        string x = E(sse.Expression, out string t);
                        string name = sse.ColumnName?.Value ?? (sse.Expression as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers.Last().Value ?? "";
                        items.Add(x + (sse.ColumnName != null ? " AS [" + name + "]" : ""));
                        cols.Add((name, t));
                    }
                    break;
            }
        }
        if (targets != null)
        {
            if (targets.Count != items.Count) throw new SqlError("Column name or number of supplied values does not match table definition.", 213);
            for (int i = 0; i < items.Count; i++)
                if (cols[i].type != targets[i]) items[i] = Conv(targets[i], items[i]);
        }
        // A HAVING clause is silently left out of the SQLite query. A UNION has already failed in
        // the check at the top of Q.
        string sql = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items);
        if (qs.FromClause != null) sql += " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(From));
        sql += Where(qs.WhereClause);
        if (qs.GroupByClause != null)
            sql += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => E(((ExpressionGroupingSpecification)g).Expression, out _)));
        if (qs.OrderByClause != null)
            sql += " ORDER BY " + string.Join(", ", qs.OrderByClause.OrderByElements.Select(o => OrderItem(o.Expression, cols) + (o.SortOrder == SortOrder.Descending ? " DESC" : "")));
        if (qs.TopRowFilter != null) sql += " LIMIT " + E(qs.TopRowFilter.Expression, out _);
        scopes.RemoveAt(scopes.Count - 1);
        return sql;
    }

    // An ORDER BY name of a select-list column means that column, as in SQL Server.
    string OrderItem(ScalarExpression e, List<(string name, string type)> cols)
    {
        int i = e is ColumnReferenceExpression c && c.MultiPartIdentifier.Identifiers.Count == 1
            ? cols.FindIndex(x => x.name.Equals(c.MultiPartIdentifier.Identifiers[0].Value, StringComparison.OrdinalIgnoreCase)) : -1;
        return i >= 0 ? (i + 1).ToString() : E(e, out _);
    }

    string On(QualifiedJoin q)
    {
        var tables = new List<(string alias, string table)>();
        Collect(q, tables);
        var saved = visible;
        visible = new HashSet<string>(tables.Select(x => x.alias), StringComparer.OrdinalIgnoreCase);
        string x = B(q.SearchCondition);
        visible = saved;
        return x;
    }

    void Collect(TableReference tr, List<(string alias, string table)> tables)
    {
        switch (tr)
        {
            case NamedTableReference n:
                string t = n.SchemaObject.BaseIdentifier.Value;
                Meta(t);
                tables.Add((n.Alias?.Value ?? t, t));
                break;
            case QualifiedJoin j:
                Collect(j.FirstTableReference, tables);
                Collect(j.SecondTableReference, tables);
                break;
            default:
                throw new SqlError("Table source not supported by the SQL Server stand-in: " + tr.GetType().Name, 40000);
        }
    }

    string From(TableReference tr) => tr switch
    {
        NamedTableReference n => "[" + n.SchemaObject.BaseIdentifier.Value + "]" + (n.Alias != null ? " AS [" + n.Alias.Value + "]" : ""),
        QualifiedJoin q => From(q.FirstTableReference) + q.QualifiedJoinType switch
        {
            QualifiedJoinType.Inner => " JOIN ",
            QualifiedJoinType.LeftOuter => " LEFT OUTER JOIN ",
            _ => throw new SqlError("Join type not supported by the SQL Server stand-in: " + q.QualifiedJoinType, 40000),
        } + From(q.SecondTableReference) + " ON " + On(q),
        _ => throw new SqlError("Table source not supported by the SQL Server stand-in.", 40000),
    };

    // ---- expressions ----

    static bool IsStr(string t) => t == "nvarchar";

    static int Rank(string t) => t switch { "bit" => 1, "int" => 2, "money" => 3, "numeric" => 4, "float" => 5, "date" => 6, "datetime" => 7, _ => 0 };

    string E(ScalarExpression e, out string t)
    {
        switch (e)
        {
            case ColumnReferenceExpression c:
                {
                    if (c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Wildcard) { t = "int"; return "*"; }
                    var ids = c.MultiPartIdentifier.Identifiers;
                    string col = ids.Last().Value, qual = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
                    var (type, alias) = Resolve(qual, col);
                    t = type;
                    return (qual ?? alias) != null ? "[" + (qual ?? alias) + "].[" + col + "]" : "[" + col + "]";
                }
            case IntegerLiteral i: t = "int"; return i.Value;
            case NumericLiteral n: t = "float"; return n.Value;
            case RealLiteral rl: t = "float"; return rl.Value;
            case MoneyLiteral m: t = "money"; return m.Value.TrimStart('$');
            case StringLiteral s: t = "nvarchar"; return "'" + s.Value.Replace("'", "''") + "'";
            case NullLiteral: t = null; return "NULL";
            case VariableReference v:
                {
                    string n = v.Name.ToLowerInvariant();
                    t = GetVar(n).Type;
                    used.Add(n);
                    return n;
                }
            case ParenthesisExpression p:
                return "(" + E(p.Expression, out t) + ")";
            case UnaryExpression u:
                {
                    string x = E(u.Expression, out t);
                    return u.UnaryExpressionType == UnaryExpressionType.Negative ? "(-" + x + ")" : x;
                }
            case BinaryExpression b:
                {
                    string l = E(b.FirstExpression, out string lt), r = E(b.SecondExpression, out string rt);
                    if (b.BinaryExpressionType == BinaryExpressionType.Add && (IsStr(lt) || lt == null) && (IsStr(rt) || rt == null))
                    {
                        t = "nvarchar";
                        return "(" + l + " || " + r + ")";
                    }
                    t = Rank(lt) >= Rank(rt) ? lt : rt;
                    if (IsStr(lt)) l = Conv(t, l);
                    if (IsStr(rt)) r = Conv(t, r);
                    // Only + and - are translated. Multiplication, division and modulo fail with
                    // error 40000, while SQL Server evaluates them.
                    string op = b.BinaryExpressionType switch
                    {
                        BinaryExpressionType.Add => "+",
                        BinaryExpressionType.Subtract => "-",
                        _ => throw new SqlError("Operator not supported by the SQL Server stand-in: " + b.BinaryExpressionType, 40000),
                    };
                    return "(" + l + " " + op + " " + r + ")";
                }
            case FunctionCall f:
                return Func(f, out t);
            case ConvertCall cc:
                t = MapType(cc.DataType);
                return "tconv('" + t + "', " + E(cc.Parameter, out _) + (cc.Style != null ? ", " + E(cc.Style, out _) : "") + ")";
            case CastCall ca:
                t = MapType(ca.DataType);
                return Conv(t, E(ca.Parameter, out _));
            case ScalarSubquery sq:
                {
                    var cols = new List<(string name, string type)>();
                    string x = "(" + Q(sq.QueryExpression, cols, null) + ")";
                    t = cols.Count > 0 ? cols[0].type : null;
                    return x;
                }
            case SearchedCaseExpression sc:
                {
                    t = null;
                    string x = "CASE";
                    foreach (var wc in sc.WhenClauses) { x += " WHEN " + B(wc.WhenExpression) + " THEN " + E(wc.ThenExpression, out string tt); t ??= tt; }
                    if (sc.ElseExpression != null) x += " ELSE " + E(sc.ElseExpression, out _);
                    return x + " END";
                }
        }
        throw new SqlError("Expression not supported by the SQL Server stand-in: " + e.GetType().Name, 40000);
    }

    string Func(FunctionCall f, out string t)
    {
        string name = f.FunctionName.Value.ToUpperInvariant();
        var a = f.Parameters;
        string Arg(int i, out string ty) => E(a[i], out ty);
        switch (name)
        {
            case "ISNULL":
                {
                    string x = Arg(0, out t), y = Arg(1, out string ty);
                    if (t != null && ty != t) y = Conv(t, y);
                    t ??= ty;
                    return "IFNULL(" + x + ", " + y + ")";
                }
            case "GETDATE":
                t = "datetime";
                return "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')";
            case "IDENT_CURRENT":
                t = "numeric";
                // An unknown table, or one with no identity column, gives 1 here, where SQL
                // Server's IDENT_CURRENT gives NULL.
                return "IFNULL((SELECT seq FROM sqlite_sequence WHERE name = " + Arg(0, out _) + " COLLATE NOCASE), 1)";
            case "SCOPE_IDENTITY":
                t = "numeric";
                // last_insert_rowid() is the rowid of the connection's last insert into any table,
                // with or without an identity column. SQL Server's SCOPE_IDENTITY is limited to
                // identity inserts in the current scope and is NULL when there was none.
                return "last_insert_rowid()";
            case "COUNT":
                t = "int";
                return "COUNT(" + Arg(0, out _) + ")";
            case "SUM":
            case "MAX":
                {
                    string x = Arg(0, out t);
                    if (IsStr(t) && name == "SUM") { t = "float"; x = Conv(t, x); }
                    return name + "(" + x + ")";
                }
            case "LOWER":
            case "LTRIM":
            case "RTRIM":
                t = "nvarchar";
                return name + "(" + Arg(0, out _) + ")";
            case "CHAR":
                t = "nvarchar";
                return "char(" + Arg(0, out _) + ")";
            case "SUBSTRING":
                t = "nvarchar";
                return "substr(" + Arg(0, out _) + ", " + Arg(1, out _) + ", " + Arg(2, out _) + ")";
            case "CHARINDEX":
                t = "int";
                // A third argument, the start position of CHARINDEX, is ignored, so the search
                // always starts at the first character.
                return "instr(" + Arg(1, out _) + ", " + Arg(0, out _) + ")";
            case "ABS":
            case "ROUND":
                {
                    string x = Arg(0, out t);
                    if (IsStr(t)) { t = "float"; x = Conv(t, x); }
                    return name + "(" + x + (name == "ROUND" ? ", " + Arg(1, out _) : "") + ")";
                }
        }
        throw new SqlError("'" + f.FunctionName.Value + "' is not a recognized built-in function name.", 195);
    }

    // A comparison converts the text side to the other side's type, as SQL Server does.
    (string, string) Align(ScalarExpression le, ScalarExpression re)
    {
        string l = E(le, out string lt), r = E(re, out string rt);
        if (lt != null && rt != null && lt != rt)
        {
            if (IsStr(lt)) l = Conv(rt, l);
            else if (IsStr(rt)) r = Conv(lt, r);
            else if (lt == "date" && rt == "datetime") l = Conv(rt, l);
            else if (rt == "date" && lt == "datetime") r = Conv(lt, r);
        }
        return (l, r);
    }

    string B(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanComparisonExpression c:
                {
                    var (l, r) = Align(c.FirstExpression, c.SecondExpression);
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.GreaterThan => ">",
                        BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=",
                        BooleanComparisonType.LessThanOrEqualTo => "<=",
                        _ => throw new SqlError("Comparison not supported by the SQL Server stand-in.", 40000),
                    };
                    return l + " " + op + " " + r;
                }
            case BooleanBinaryExpression bb:
                return "(" + B(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + B(bb.SecondExpression) + ")";
            case BooleanNotExpression n:
                return "NOT (" + B(n.Expression) + ")";
            case BooleanParenthesisExpression p:
                return "(" + B(p.Expression) + ")";
            case BooleanIsNullExpression isn:
                return E(isn.Expression, out _) + (isn.IsNot ? " IS NOT NULL" : " IS NULL");
            case InPredicate ip:
                {
                    string x = E(ip.Expression, out string xt);
                    string list;
                    if (ip.Subquery != null) list = Q(ip.Subquery.QueryExpression, new(), null);
                    else list = string.Join(", ", ip.Values.Select(v =>
                    {
                        string y = E(v, out string yt);
                        return xt != null && yt != null && xt != yt && IsStr(yt) ? Conv(xt, y) : y;
                    }));
                    return x + (ip.NotDefined ? " NOT IN (" : " IN (") + list + ")";
                }
            case LikePredicate lp:
                // SQLite's LIKE has no [ ] character classes, so a pattern such as '[a-c]%'
                // matches only literal text. It also ignores case only for ASCII letters.
                return E(lp.FirstExpression, out _) + (lp.NotDefined ? " NOT LIKE " : " LIKE ") + E(lp.SecondExpression, out _);
            case ExistsPredicate ex:
                return "EXISTS (" + Q(ex.Subquery.QueryExpression, new(), null) + ")";
        }
        throw new SqlError("Condition not supported by the SQL Server stand-in: " + b.GetType().Name, 40000);
    }
}
