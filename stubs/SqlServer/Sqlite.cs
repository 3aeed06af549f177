// A stand-in for Microsoft SQL Server, for this project's tests and local runs only: NOT a real server.
// This half runs the SQL on one SQLite file and turns SQLite's results into typed TDS result sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

static class Sql
{
    public static readonly object Gate = new object();   // one SQLite connection: one request at a time
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static SqliteConnection db;

    public sealed class Result { public string[] Names, Decl; public List<object[]> Rows = new List<object[]>(); public bool Dml; public int Changes; }

    public static string DateText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

    public static void Open(string file, string schema)
    {
        bool fresh = !File.Exists(file);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        db.Open();
        // getdate() here returns the local time as text in the yyyy-MM-dd HH:mm:ss.fff form, while
        // SQL Server's GETDATE returns a datetime value.
        db.CreateFunction("getdate", () => DateText(DateTime.Now));
        if (!fresh || schema == null) return;
        try
        {
            using var tx = db.BeginTransaction();
            using var cmd = db.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = File.ReadAllText(schema);   // plain SQL, ';'-separated, '--' comments allowed
            cmd.ExecuteNonQuery();
            tx.Commit();
        }
        catch { db.Close(); File.Delete(file); throw; }
    }

    // Runs every statement of the text (caller holds Gate); when one fails, the results before it stay in `results`.
    public static void Run(string sql, List<(string Name, object Value)> ps, List<Result> results)
    {
        sqlite3 h = db.Handle;
        foreach (string piece in Split(sql))
            for (string rest = Translate(piece), text = rest; !string.IsNullOrWhiteSpace(rest); text = rest)
            {
                if (raw.sqlite3_prepare_v2(h, text, out sqlite3_stmt st, out rest) != raw.SQLITE_OK) throw Error(h);
                using var owner = st;
                if (st.IsInvalid) continue;   // comments only
                foreach (var p in ps) Bind(st, p.Name, p.Value);
                int n = raw.sqlite3_column_count(st), rc;
                var res = new Result { Names = new string[n], Decl = new string[n] };
                for (int i = 0; i < n; i++)
                {
                    res.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string() ?? "";
                    res.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                }
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    res.Rows.Add(Enumerable.Range(0, n).Select(i => Get(st, i)).ToArray());
                if (rc != raw.SQLITE_DONE) throw Error(h);
                res.Dml = n == 0 && Regex.IsMatch(text, @"^\s*(insert|update|delete|replace)\b", RegexOptions.IgnoreCase);
                if (res.Dml) res.Changes = raw.sqlite3_changes(h);
                results.Add(res);
            }
    }

    static SqliteException Error(sqlite3 h) => new SqliteException(raw.sqlite3_errmsg(h).utf8_to_string(), raw.sqlite3_errcode(h), raw.sqlite3_extended_errcode(h));

    static object Get(sqlite3_stmt st, int i) => raw.sqlite3_column_type(st, i) switch
    {
        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
        _ => null,
    };

    static void Bind(sqlite3_stmt st, string name, object v)
    {
        int i = raw.sqlite3_bind_parameter_index(st, name);
        if (i == 0 && !name.StartsWith("@")) i = raw.sqlite3_bind_parameter_index(st, "@" + name);
        if (i == 0) return;   // not used by this statement
        if (v is long l) raw.sqlite3_bind_int64(st, i, l);
        else if (v is double d) raw.sqlite3_bind_double(st, i, d);
        else if (v is string s) raw.sqlite3_bind_text(st, i, s);
        else if (v is byte[] b) raw.sqlite3_bind_blob(st, i, b);
        else raw.sqlite3_bind_null(st, i);
    }

    // Splits at ';' outside strings, [names] and comments; drops the N of N'...' literals.
    static List<string> Split(string sql)
    {
        var list = new List<string>();
        var sb = new StringBuilder();
        for (int i = 0, end; i < sql.Length; i++)
        {
            char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0';
            if (c == '\'' || c == '"' || c == '[' || c == '`') end = sql.IndexOf(c == '[' ? ']' : c, i + 1);
            else if (c == '-' && next == '-') end = sql.IndexOf('\n', i);
            else if (c == '/' && next == '*') { end = sql.IndexOf("*/", i + 2); if (end >= 0) end++; }
            else if (c == ';') { list.Add(sb.ToString()); sb.Clear(); continue; }
            else
            {
                // The N prefix of N'...' literals is dropped, so every string literal reaches
                // SQLite alike; SQL Server treats N'...' as Unicode and a plain '...' as the
                // database code page.
                if ((c != 'N' && c != 'n') || next != '\'' || (i > 0 && (char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_'))) sb.Append(c);
                continue;
            }
            if (end < 0) end = sql.Length - 1;
            sb.Append(sql, i, end - i + 1);
            i = end;
        }
        list.Add(sb.ToString());
        return list;
    }

    static readonly Regex Top = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?(?=\s|\*)", RegexOptions.IgnoreCase);

    // T-SQL's leading "select top N ..." becomes "select ... LIMIT N".
    static string Translate(string s)
    {
        var m = Top.Match(s);
        // Only a TOP with a literal number right after a leading SELECT or SELECT DISTINCT is
        // rewritten; SQL Server also accepts TOP with a variable, with PERCENT, in subqueries and
        // in UPDATE or DELETE, and these reach SQLite unchanged here.
        return m.Success ? m.Groups[1].Value + s.Substring(m.Length) + "\nLIMIT " + m.Groups[2].Value : s;
    }

    // Column type: i int, l bigint, f float, b bit, d decimal, t datetime, s nvarchar(4000), S nvarchar(max).
    // From the declared type where SQLite has one, else from the values.
    static char Kind(string decl, List<object[]> rows, int c, out int scale)
    {
        string d = (decl ?? "").ToLowerInvariant();
        var vals = rows.Select(r => r[c]).Where(v => v != null).ToList();
        scale = 0;
        // Types come from SQLite's declared type or, for expressions, from the returned values, so
        // an untyped column with no rows or only NULLs is sent as nvarchar(4000); SQL Server
        // reports the expression's own type whatever the rows hold.
        char k = d.Contains("bigint") ? 'l' : d.Contains("int") ? 'i' : d == "bit" ? 'b'
            : Regex.IsMatch(d, "float|real|double") ? 'f' : Regex.IsMatch(d, "dec|num|money") ? 'd'
            : Regex.IsMatch(d, "date|time") ? 't' : d.Length > 0 ? 's'
            : vals.Count > 0 && vals.All(v => v is long) ? 'i'
            : vals.Count > 0 && vals.All(v => v is long || v is double) ? 'f' : 's';
        if (k == 'i' && vals.Any(v => v is long l && (l < int.MinValue || l > int.MaxValue))) k = 'l';
        if (k == 's' && vals.Any(v => Str(v).Length > 4000)) k = 'S';
        if (k == 'd')
        {
            var m = Regex.Match(d, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
            scale = Math.Min(28, m.Success ? int.Parse(m.Groups[1].Value) : d.Contains("money") ? 4
                : vals.Select(v => (decimal.GetBits(Dec(v))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
        }
        return k;
    }

    static string Str(object v) => v is string s ? s : v is double d ? d.ToString("R", Inv) : v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, Inv);

    static decimal Dec(object v) => v is long l ? l : v is double d ? (decimal)d : decimal.Parse(Str(v), NumberStyles.Float, Inv);

    static DateTime? Date(object v)   // text such as '2026-01-01', '2026-01-01 10:00:00' or 'yyyy-MM-dd HH:mm:ss.fff'; '' is NULL
    {
        string s = Str(v).Trim();
        return s.Length == 0 ? null : DateTime.Parse(s, Inv, DateTimeStyles.AllowWhiteSpaces);
    }

    // COLMETADATA and ROW tokens for one result set.
    public static byte[] Encode(Result r)
    {
        var w = new TokenWriter();
        int n = r.Names.Length;
        var kinds = new char[n];
        var scales = new int[n];
        w.U8(0x81); w.U16(n);
        for (int i = 0; i < n; i++)
        {
            kinds[i] = Kind(r.Decl[i], r.Rows, i, out scales[i]);
            w.I32(0); w.U16(0x0009);   // user type, flags (nullable)
            switch (kinds[i])
            {
                case 'i': w.U8(0x26); w.U8(4); break;
                case 'l': w.U8(0x26); w.U8(8); break;
                case 'f': w.U8(0x6D); w.U8(8); break;
                case 'b': w.U8(0x68); w.U8(1); break;
                case 'd': w.U8(0x6A); w.U8(17); w.U8(38); w.U8(scales[i]); break;
                case 't': w.U8(0x6F); w.U8(8); break;
                case 's': w.U8(0xE7); w.U16(8000); w.Bytes(Collation); break;
                default: w.U8(0xE7); w.U16(0xFFFF); w.Bytes(Collation); break;
            }
            w.BVar(r.Names[i].Length > 255 ? r.Names[i].Substring(0, 255) : r.Names[i]);
        }
        foreach (var row in r.Rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < n; i++) Cell(w, kinds[i], scales[i], row[i]);
        }
        return w.ToArray();
    }

    static void Cell(TokenWriter w, char k, int scale, object v)
    {
        DateTime? dt = k == 't' && v != null ? Date(v) : null;
        if (v == null || (k == 't' && dt == null))
        {
            if (k == 's') w.U16(0xFFFF); else if (k == 'S') w.I64(-1); else w.U8(0);
            return;
        }
        switch (k)
        {
            case 'i': w.U8(4); w.I32(checked((int)Convert.ToInt64(v, Inv))); break;
            case 'l': w.U8(8); w.I64(Convert.ToInt64(v, Inv)); break;
            case 'f': w.U8(8); w.F64(Convert.ToDouble(v, Inv)); break;
            case 'b': w.U8(1); w.U8(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToDouble(v, Inv) != 0 ? 1 : 0); break;
            case 'd':   // sign byte, then the value times 10^scale as a 16-byte little-endian integer
                var x = Math.Round(Dec(v), scale, MidpointRounding.AwayFromZero);
                var mag = new byte[16];
                BigInteger.Parse(x.ToString("F" + scale, Inv).Replace(".", "").TrimStart('-')).ToByteArray(true).CopyTo(mag, 0);
                w.U8(17); w.U8(x < 0 ? 0 : 1); w.Bytes(mag);
                break;
            case 't':   // days since 1900-01-01, then 1/300 s since midnight
                long ticks = (long)Math.Round((dt.Value - new DateTime(1900, 1, 1)).Ticks * 3 / 100000.0), ticksPerDay = 300 * 86400;
                int days = (int)Math.Floor(ticks / (double)ticksPerDay);
                w.U8(8); w.I32(days); w.I32((int)(ticks - days * ticksPerDay));
                break;
            case 's': var u = Encoding.Unicode.GetBytes(Str(v)); w.U16(u.Length); w.Bytes(u); break;
            default:    // PLP: total length, one chunk, terminator
                var p = Encoding.Unicode.GetBytes(Str(v));
                w.I64(p.Length);
                if (p.Length > 0) { w.I32(p.Length); w.Bytes(p); }
                w.I32(0);
                break;
        }
    }
}
