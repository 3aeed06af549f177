// A stand-in for Microsoft SQL Server, for this project's tests and local runs only: NOT a real server.
// It speaks just enough TDS 7.4 for Mono's System.Data.SqlClient (PRELOGIN without TLS, LOGIN7 with any name and
// password, SQL batches, sp_executesql RPCs) and runs the SQL on one SQLite file (see Sqlite.cs).
// Usage: SqlServer [port=1433] [database file] [schema file, run when the database file does not exist yet]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        string file = args.Length > 1 ? args[1] : "FENNEZA.db", schema = args.Length > 2 ? args[2] : null;
        try { Sql.Open(file, schema); }
        catch (Exception e) { Console.Error.WriteLine("cannot create " + file + " from " + schema + ": " + e.Message); return 1; }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

// One client connection: reads TDS messages, answers each one.
sealed class Session
{
    readonly TcpClient client;
    readonly NetworkStream net;
    int packetSize = 4096;
    byte packetId;

    public Session(TcpClient c) { client = c; c.NoDelay = true; net = c.GetStream(); }

    public void Run()
    {
        try
        {
            using (client)
                while (true)
                {
                    byte[] msg = Read(out byte type);
                    if (type == 0x12) Send(PreLogin);
                    else if (type == 0x10) Login(msg);
                    else Send(Answer(type, msg));
                }
        }
        catch (Exception) { }   // the client vanished or broke the protocol: drop this connection only
    }

    static byte[] Answer(byte type, byte[] msg)
    {
        var w = new TokenWriter();
        try
        {
            if (type == 0x01) Batch(msg, w);
            else if (type == 0x03) Rpc(msg, w);
            else if (type == 0x06) Done(w, 0xFD, 0x20, 0, 0);   // attention: acknowledge
            else throw new NotSupportedException($"TDS request type 0x{type:X2} is not supported by the stand-in");
        }
        catch (Exception e)
        {
            w = new TokenWriter();
            Error(w, e);
            Done(w, 0xFD, 0x02, 0, 0);
        }
        return w.ToArray();
    }

    // A whole message: packets up to the one with the end-of-message bit. Status 0x08 (reset after pooled
    // reuse) needs no work: the stand-in keeps no per-connection state.
    byte[] Read(out byte type)
    {
        var body = new MemoryStream();
        var h = new byte[8];
        do
        {
            net.ReadExactly(h);
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            net.ReadExactly(p);
            body.Write(p);
        } while ((h[1] & 0x01) == 0);
        type = h[0];
        return body.ToArray();
    }

    void Send(byte[] data)   // as reply packets (type 0x04) of the negotiated size
    {
        int off = 0;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(off + n == data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 51; p[6] = ++packetId;
            Buffer.BlockCopy(data, off, p, 8, n);
            net.Write(p, 0, p.Length);
            off += n;
        } while (off < data.Length);
    }

    // PRELOGIN reply: option table (token, offset and length, big-endian), 0xFF, then the data: VERSION 15.0.2000,
    // ENCRYPTION = 2 (not supported, so the client skips TLS), INSTOPT 0, THREADID (empty), MARS off.
    static readonly byte[] PreLogin = { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 };

    void Login(byte[] m)   // any user name and password are accepted
    {
        int want = BitConverter.ToInt32(m, 8), size = want >= 512 && want <= 32767 ? want : 4096;
        var w = new TokenWriter();
        var env = new TokenWriter(); env.U8(7); env.U8(5); env.Bytes(Sql.Collation); env.U8(0); w.Token(0xE3, env);
        env = new TokenWriter(); env.U8(4); env.BVar(size.ToString()); env.BVar(packetSize.ToString()); w.Token(0xE3, env);
        var ack = new TokenWriter(); ack.U8(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVar("Microsoft SQL Server"); ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Token(0xAD, ack);
        Done(w, 0xFD, 0, 0, 0);
        Send(w.ToArray());
        packetSize = size;
    }

    static void Batch(byte[] m, TokenWriter w)
    {
        int start = BitConverter.ToInt32(m, 0);   // skip ALL_HEADERS; UCS-2 text follows
        Exec(w, Encoding.Unicode.GetString(m, start, m.Length - start), new List<(string Name, object Value)>(), false);
    }

    static void Rpc(byte[] m, TokenWriter w)
    {
        var r = new RequestReader(m) { Pos = BitConverter.ToInt32(m, 0) };
        int nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? "#" + r.U16() : r.Ucs(nameLen);
        if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException("the stand-in runs only sp_executesql, not " + proc);
        r.U16();   // option flags
        var ps = new List<(string Name, object Value)>();
        while (r.Pos < m.Length)
        {
            string name = r.Ucs(r.U8());
            r.U8();   // status byte (output parameters are not supported)
            ps.Add((name, r.Value()));
        }
        // Values are not checked against the declarations in the second argument. SQL Server
        // rejects a value for a parameter that is not declared there.
        Exec(w, (string)ps[0].Value, ps.Skip(2).ToList(), true);   // statement, declarations, then the values
    }

    // Runs the SQL and writes per statement COLMETADATA + ROWs (queries), then DONE (batch) or DONEINPROC (RPC)
    // with the row count; DML counts only once, with curcmd 0xC3. An error ends the reply with ERROR.
    static void Exec(TokenWriter w, string sql, List<(string Name, object Value)> ps, bool rpc)
    {
        var results = new List<Sql.Result>();
        Exception err = null;
        // All sessions run on one shared SQLite connection, one request at a time, and so share a
        // single transaction state. SQL Server runs sessions concurrently, each with its own
        // transactions.
        lock (Sql.Gate)
            try { Sql.Run(sql, ps, results); } catch (Exception e) { err = e; }
        var parts = new List<(byte[] Tokens, int Status, int Cmd, long Count)>();
        try
        {
            foreach (var r in results)
                parts.Add(r.Names.Length > 0 ? (Sql.Encode(r), 0x10, 0xC1, r.Rows.Count) : (new byte[0], r.Dml ? 0x10 : 0, 0xC3, r.Changes));
        }
        catch (Exception e) { err = e; }
        for (int i = 0; i < parts.Count; i++)
        {
            w.Bytes(parts[i].Tokens);
            Done(w, rpc ? 0xFF : 0xFD, parts[i].Status | (rpc || i < parts.Count - 1 || err != null ? 1 : 0), parts[i].Cmd, parts[i].Count);
        }
        if (err != null) { Error(w, err); Done(w, rpc ? 0xFF : 0xFD, rpc ? 0x03 : 0x02, 0, 0); }
        else if (!rpc && parts.Count == 0) Done(w, 0xFD, 0, 0, 0);
        if (!rpc) return;
        w.U8(0x79); w.I32(0);                              // RETURNSTATUS
        Done(w, 0xFE, err != null ? 0x02 : 0, 0xE0, 0);    // DONEPROC
    }

    static void Done(TokenWriter w, int token, int status, int cmd, long count) { w.U8(token); w.U16(status); w.U16(cmd); w.I64(count); }

    static void Error(TokenWriter w, Exception e)   // class 16: the client throws SqlException, the connection stays usable
    {
        string msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
        var b = new TokenWriter();
        // Any other failure reports number 50000 with SQLite's message. In SQL Server, each error
        // carries its own number and text.
        b.I32(e is SqliteException { SqliteExtendedErrorCode: SQLitePCL.raw.SQLITE_CONSTRAINT_PRIMARYKEY or SQLitePCL.raw.SQLITE_CONSTRAINT_UNIQUE } ? 2627 : 50000);   // 2627: unique key violated
        b.U8(1); b.U8(16);   // state, class
        b.UsVar(msg); b.BVar("SqlServerStandIn"); b.BVar(""); b.I32(1);
        w.Token(0xAA, b);
    }
}

sealed class TokenWriter   // little-endian token writer
{
    readonly MemoryStream m = new MemoryStream();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void F64(double d) => I64(BitConverter.DoubleToInt64Bits(d));
    public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
    public void BVar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void Token(int token, TokenWriter body) { var b = body.ToArray(); U8(token); U16(b.Length); Bytes(b); }
    public byte[] ToArray() => m.ToArray();
}

sealed class RequestReader   // request reader
{
    readonly byte[] b;
    public int Pos;
    public RequestReader(byte[] bytes) { b = bytes; }
    public int U8() => b[Pos++];
    public int U16() { Pos += 2; return b[Pos - 2] | b[Pos - 1] << 8; }
    public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
    public byte[] Bytes(int n) { var x = new byte[n]; Buffer.BlockCopy(b, Pos, x, 0, n); Pos += n; return x; }
    public string Ucs(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    // One parameter's TYPE_INFO and value, as a SQLite value: long, double, string, byte[] or null.
    public object Value()
    {
        int t = U8(), n;
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:   // INTN BITN FLTN DATETIMN MONEYN GUID
                U8(); n = U8();
                return n == 0 ? null : Fixed(t, n);
            case 0x6A: case 0x6C:                                                // DECIMALN NUMERICN: exact, as text
                U8(); U8(); int scale = U8(); n = U8();
                if (n == 0) return null;
                string sign = U8() == 1 ? "" : "-", digits = new BigInteger(Bytes(n - 1), true).ToString().PadLeft(scale + 1, '0');
                return sign + (scale > 0 ? digits.Insert(digits.Length - scale, ".") : digits);
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // (N)VARCHAR (N)CHAR VARBINARY BINARY
                int max = U16();
                if (t != 0xA5 && t != 0xAD) Pos += 5;   // collation
                if (max == 0xFFFF) return Text(t, Plp());
                n = U16();
                return Text(t, n == 0xFFFF ? null : Bytes(n));
            case 0x63: case 0x23: case 0x22:                                     // NTEXT TEXT IMAGE
                Pos += t == 0x22 ? 4 : 9;
                n = I32();
                return Text(t, n == -1 ? null : Bytes(n));
            default:                                                             // fixed-length types
                n = t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x3A or 0x7A => 4, 0x7F or 0x3E or 0x3D or 0x3C => 8, _ => 0 };
                return n > 0 ? Fixed(t, n) : throw new NotSupportedException($"parameter type 0x{t:X2} is not supported by the stand-in");
        }
    }

    object Fixed(int t, int n)
    {
        switch (t)
        {
            case 0x68: case 0x32: return (long)(U8() != 0 ? 1 : 0);
            case 0x6D: case 0x3E: case 0x3B: return n == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
            case 0x6F: case 0x3D: case 0x3A:   // days since 1900 + 1/300 s (or minutes for smalldatetime)
                var day0 = new DateTime(1900, 1, 1);
                return Sql.DateText(n == 4 ? day0.AddDays(U16()).AddMinutes(U16()) : day0.AddDays(I32()).AddMilliseconds(Math.Round((uint)I32() * 10 / 3.0)));
            case 0x6E: case 0x3C: case 0x7A: return ((n == 4 ? I32() : (long)I32() << 32 | (uint)I32()) / 10000m).ToString(Sql.Inv);
            case 0x24: return new Guid(Bytes(16)).ToString();
            default:
                var x = Bytes(n);
                return n == 1 ? x[0] : n == 2 ? BitConverter.ToInt16(x, 0) : n == 4 ? BitConverter.ToInt32(x, 0) : BitConverter.ToInt64(x, 0);
        }
    }

    byte[] Plp()
    {
        ulong total = (uint)I32() | (ulong)(uint)I32() << 32;
        if (total == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (int n; (n = I32()) != 0;) m.Write(Bytes(n), 0, n);
        return m.ToArray();
    }

    static object Text(int t, byte[] d) => d == null ? null
        : t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(d)
        : t == 0xA7 || t == 0xAF || t == 0x23 ? Encoding.Latin1.GetString(d) : d;
}
