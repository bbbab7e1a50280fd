// Stand-in for SQL Server that relays stored-procedure calls to MariaDB.
// It speaks just enough TDS (7.4, no TLS, any login accepted) for System.Data.SqlClient:
// each RPC call runs as CALL of the MariaDB procedure of the same name, parameters matched by name.
// Settings: listen address as args[0] or env TDS_LISTEN (default 127.0.0.1:1433; a bare port means 127.0.0.1),
// MariaDB connection string as args[1] or env MARIADB.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using MySqlConnector;

var listen = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TDS_LISTEN") ?? "127.0.0.1:1433";
var mariadb = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("MARIADB")
    ?? "Server=127.0.0.1;Port=3307;User ID=enterprise;Password=enterprise;Database=enterprise;AllowUserVariables=true";
var csb = new MySqlConnectionStringBuilder(mariadb) { AllowUserVariables = true };
var ep = listen.Contains(':') ? IPEndPoint.Parse(listen) : new IPEndPoint(IPAddress.Loopback, int.Parse(listen));
var listener = new TcpListener(ep);
listener.Start();
Console.WriteLine($"SQL Server stand-in on {ep}, relaying to MariaDB {csb.Server}:{csb.Port}/{csb.Database}");
for (int spid = 51; ; spid++)
{
    var client = listener.AcceptTcpClient();
    var session = new TdsSession(client, csb.ConnectionString, spid);
    new Thread(session.Run) { IsBackground = true }.Start();
}

enum Kind { Int4, Int8, Bit, Float, Date, Num, Str, Bin }

record Column(string Name, Kind Kind, int Scale, bool Max);

record ResultSet(Column[] Columns, List<object[]> Rows);

class TdsSession(TcpClient client, string connStr, int spid)
{
    static readonly DateTime Epoch = new(1900, 1, 1);
    readonly NetworkStream net = client.GetStream();
    int packetSize = 4096;

    public void Run()
    {
        client.NoDelay = true;
        try
        {
            using (client)
                while (ReadMessage() is var (type, data))
                    Handle(type, data);
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
    }

    (byte, byte[])? ReadMessage()
    {
        var body = new MemoryStream();
        var hdr = new byte[8];
        while (true)
        {
            if (net.ReadAtLeast(hdr, 8, false) < 8) return null;
            var part = new byte[(hdr[2] << 8 | hdr[3]) - 8];
            net.ReadExactly(part);
            body.Write(part);
            if ((hdr[1] & 1) != 0) return (hdr[0], body.ToArray());
        }
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; ; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = (byte)id++;
            Array.Copy(data, off, p, 8, n);
            net.Write(p);
            if (last) break;
        }
    }

    void Handle(byte type, byte[] data)
    {
        var t = new Tds();
        switch (type)
        {
            case 0x12: // PRELOGIN: VERSION 15.0.2000, ENCRYPTION not supported
                t.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
                break;
            case 0x10: // LOGIN7: accept whatever it says
                t.Token(0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Tds.Collation); b.Write((byte)0); });
                t.Token(0xAD, b =>
                {
                    b.Write((byte)1); b.Write(new byte[] { 0x74, 0, 0, 4 });
                    b.BVar("Microsoft SQL Server"); b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
                });
                t.Token(0xE3, b => { b.Write((byte)4); b.BVar("8000"); b.BVar(packetSize.ToString()); });
                t.Done(0xFD, 0, 0, 0);
                Send(t.ToArray());
                // The packet size the client asks for in LOGIN7 is ignored: the stub always
                // announces and then uses 8000 bytes, whereas SQL Server grants the requested size
                // within its limits.
                packetSize = 8000;
                return;
            case 0x03:
                t = Rpc(data);
                break;
            case 0x06: // attention
                t.Done(0xFD, 0x0020, 0, 0);
                break;
            // Unlike SQL Server, which runs the batch, the stub never runs a text batch: the
            // client gets a bare DONE, so a CommandType.Text query succeeds with no rows.
            default: // SQL batch and anything else: nothing to do
                t.Done(0xFD, 0, 0, 0);
                break;
        }
        Send(t.ToArray());
    }

    Tds Rpc(byte[] data)
    {
        string proc = "";
        try
        {
            var r = new BinaryReader(new MemoryStream(data));
            r.BaseStream.Position = r.ReadUInt32();
            int n = r.ReadUInt16();
            // SqlClient sends parameterised text commands as sp_executesql by procedure ID. SQL
            // Server runs these, but the stub returns an error.
            if (n == 0xFFFF) throw new NotSupportedException("procedure IDs are not supported");
            proc = Encoding.Unicode.GetString(r.ReadBytes(n * 2)).Split('.')[^1].Trim('[', ']');
            r.ReadUInt16();
            var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < data.Length && data[r.BaseStream.Position] is not (0x80 or 0xFF or 0xFE))
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)).TrimStart('@');
                r.ReadByte();
                ps[name] = ReadValue(r);
            }
            var sets = Call(proc, ps, out long affected);
            var t = new Tds();
            foreach (var s in sets) t.ResultSet(s);
            if (sets.Count == 0) t.Done(0xFF, 0x0011, 0xC3, Math.Max(affected, 0));
            // The return status is always 0 and no RETURNVALUE tokens follow, so output parameters
            // and a procedure's RETURN value never reach the client, unlike with SQL Server.
            t.Write((byte)0x79); t.Write(0);
            t.Done(0xFE, 0, 0, 0);
            return t;
        }
        catch (Exception e) when (e is not (IOException or SocketException))
        {
            var t = new Tds();
            // Errors carry MariaDB's error number, or 50000 for any other exception, at severity
            // 16, so SqlException.Number does not match SQL Server's numbers.
            t.Error(e is MySqlException me ? me.Number : 50000, e.Message, proc);
            return t;
        }
    }

    List<ResultSet> Call(string proc, Dictionary<string, object> ps, out long affected)
    {
        using var con = new MySqlConnection(connStr);
        con.Open();
        using var call = con.CreateCommand();
        var pre = new StringBuilder();
        var args = new List<string>();
        using (var look = con.CreateCommand())
        {
            look.CommandText = "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE()"
                + " AND SPECIFIC_NAME = @p AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION";
            look.Parameters.AddWithValue("@p", proc);
            using var rd = look.ExecuteReader();
            while (rd.Read())
            {
                string arg = "@a" + args.Count;
                // A declared parameter that the call lacks becomes NULL, and a sent parameter that
                // the procedure lacks is dropped. SQL Server raises an error for the second, and
                // for the first unless that parameter has a default.
                call.Parameters.AddWithValue(arg, ps.GetValueOrDefault(rd.GetString(0)) ?? DBNull.Value);
                if (rd.GetString(1) != "IN")
                {
                    pre.Append($"SET @_o{args.Count} = {arg}; ");
                    arg = "@_o" + args.Count;
                }
                args.Add(arg);
            }
        }
        call.CommandText = $"{pre}CALL `{proc.Replace("`", "``")}`({string.Join(", ", args)})";
        var sets = new List<ResultSet>();
        using (var rd = call.ExecuteReader())
        {
            do
            {
                if (rd.FieldCount == 0) continue;
                var rows = new List<object[]>();
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    rd.GetValues(row);
                    rows.Add(row);
                }
                var schema = rd.GetColumnSchema();
                var cols = new Column[rd.FieldCount];
                for (int i = 0; i < cols.Length; i++)
                {
                    int scale = Math.Clamp(schema[i].NumericScale ?? 0, 0, 28);
                    var kind = KindOf(rd.GetFieldType(i), scale);
                    bool max = kind switch
                    {
                        Kind.Str => rows.Any(row => row[i] is not DBNull && Convert.ToString(row[i], CultureInfo.InvariantCulture)!.Length > 4000),
                        Kind.Bin => rows.Any(row => row[i] is byte[] b && b.Length > 8000),
                        _ => false,
                    };
                    cols[i] = new Column(rd.GetName(i), kind, scale, max);
                }
                sets.Add(new ResultSet(cols, rows));
            } while (rd.NextResult());
            affected = rd.RecordsAffected;
        }
        return sets;
    }

    static Kind KindOf(Type t, int scale) => t switch
    {
        _ when t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(sbyte) || t == typeof(byte) => Kind.Int4,
        _ when t == typeof(long) || t == typeof(uint) || t == typeof(ulong) => Kind.Int8,
        _ when t == typeof(decimal) => scale == 0 ? Kind.Int8 : Kind.Num,
        _ when t == typeof(bool) => Kind.Bit,
        _ when t == typeof(float) || t == typeof(double) => Kind.Float,
        _ when t == typeof(DateTime) => Kind.Date,
        _ when t == typeof(byte[]) => Kind.Bin,
        _ => Kind.Str,
    };

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: // INTN BITN FLTN DATETIMN GUID
            {
                r.ReadByte();
                int len = r.ReadByte();
                if (len == 0) return DBNull.Value;
                var b = r.ReadBytes(len);
                return type switch
                {
                    0x26 => len switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6F => len == 4 ? Epoch.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                     : FromDateTime(BitConverter.ToInt32(b), BitConverter.ToUInt32(b, 4)),
                    _ => new Guid(b).ToString(),
                };
            }
            case 0x6A: case 0x6C: // DECIMALN NUMERICN
            {
                r.ReadByte(); r.ReadByte();
                byte scale = r.ReadByte();
                int len = r.ReadByte();
                if (len == 0) return DBNull.Value;
                bool positive = r.ReadByte() == 1;
                var m = new byte[16];
                r.ReadBytes(len - 1).CopyTo(m, 0);
                if (BitConverter.ToInt32(m, 12) != 0) throw new OverflowException("decimal parameter too large");
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale);
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD: // (N)VARCHAR (N)CHAR VARBINARY BINARY
            {
                int max = r.ReadUInt16();
                if (type is not (0xA5 or 0xAD)) r.ReadBytes(5);
                byte[]? b;
                if (max == 0xFFFF) b = ReadPlp(r);
                else
                {
                    int len = r.ReadUInt16();
                    b = len == 0xFFFF ? null : r.ReadBytes(len);
                }
                if (b == null) return DBNull.Value;
                return type switch
                {
                    0xE7 or 0xEF => Encoding.Unicode.GetString(b),
                    0xA7 or 0xAF => Encoding.Latin1.GetString(b),
                    _ => b,
                };
            }
            case 0x30: return r.ReadByte();
            case 0x32: return r.ReadByte() != 0;
            case 0x34: return r.ReadInt16();
            case 0x38: return r.ReadInt32();
            case 0x7F: return r.ReadInt64();
            case 0x3E: return r.ReadDouble();
            case 0x3D: return FromDateTime(r.ReadInt32(), r.ReadUInt32());
            // The stub rejects parameter types that SqlClient can send and SQL Server accepts,
            // such as datetime2, date, time or money.
            default: throw new NotSupportedException($"parameter type 0x{type:X2} is not supported");
        }
    }

    static byte[]? ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint n; (n = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)n));
        return ms.ToArray();
    }

    static DateTime FromDateTime(int days, uint ticks) =>
        Epoch.AddDays(days).AddTicks((long)Math.Round(ticks * 10 / 3.0) * TimeSpan.TicksPerMillisecond);
}

class Tds : BinaryWriter
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public Tds() : base(new MemoryStream(), Encoding.Unicode) { }

    public byte[] ToArray() { Flush(); return ((MemoryStream)BaseStream).ToArray(); }

    public void BVar(string s) { s = s.Length > 255 ? s[..255] : s; Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    public void UsVar(string s) { s = s.Length > 4000 ? s[..4000] : s; Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    public void Token(byte token, Action<Tds> body)
    {
        var b = new Tds();
        body(b);
        var bytes = b.ToArray();
        Write(token); Write((ushort)bytes.Length); Write(bytes);
    }

    public void Done(byte token, int status, int cmd, long rows)
    {
        Write(token); Write((ushort)status); Write((ushort)cmd); Write(rows);
    }

    public void Error(int number, string message, string proc)
    {
        Token(0xAA, b =>
        {
            b.Write(number); b.Write((byte)1); b.Write((byte)16);
            b.UsVar(message); b.BVar("mariadb"); b.BVar(proc); b.Write(1);
        });
        Done(0xFE, 0x0002, 0, 0);
    }

    public void ResultSet(ResultSet s)
    {
        Write((byte)0x81); Write((ushort)s.Columns.Length);
        foreach (var c in s.Columns)
        {
            Write(0u); Write((ushort)1);
            switch (c.Kind)
            {
                case Kind.Int4: Write((byte)0x26); Write((byte)4); break;
                case Kind.Int8: Write((byte)0x26); Write((byte)8); break;
                case Kind.Bit: Write((byte)0x68); Write((byte)1); break;
                case Kind.Float: Write((byte)0x6D); Write((byte)8); break;
                case Kind.Date: Write((byte)0x6F); Write((byte)8); break;
                case Kind.Num: Write((byte)0x6C); Write((byte)17); Write((byte)38); Write((byte)c.Scale); break;
                case Kind.Str: Write((byte)0xE7); Write((ushort)(c.Max ? 0xFFFF : 8000)); Write(Collation); break;
                case Kind.Bin: Write((byte)0xA5); Write((ushort)(c.Max ? 0xFFFF : 8000)); break;
            }
            BVar(c.Name);
        }
        foreach (var row in s.Rows)
        {
            Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++) Value(s.Columns[i], row[i]);
        }
        Done(0xFF, 0x0011, 0xC1, s.Rows.Count);
    }

    void Value(Column c, object v)
    {
        if (v is DBNull or null)
        {
            if (c.Kind is Kind.Str or Kind.Bin) { if (c.Max) Write(ulong.MaxValue); else Write((ushort)0xFFFF); }
            else Write((byte)0);
            return;
        }
        switch (c.Kind)
        {
            case Kind.Int4: Write((byte)4); Write(Convert.ToInt32(v)); break;
            case Kind.Int8: Write((byte)8); Write(Convert.ToInt64(v)); break;
            case Kind.Bit: Write((byte)1); Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
            case Kind.Float: Write((byte)8); Write(Convert.ToDouble(v)); break;
            case Kind.Date:
            {
                var dt = (DateTime)v;
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                if (ticks >= 300u * 86400) { days++; ticks = 0; }
                Write((byte)8); Write(days); Write(ticks);
                break;
            }
            case Kind.Num:
            {
                var bits = decimal.GetBits(Math.Round((decimal)v, c.Scale));
                var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                mag *= BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                var m = new byte[16];
                mag.ToByteArray(isUnsigned: true).CopyTo(m, 0);
                Write((byte)17); Write((byte)(bits[3] < 0 ? 0 : 1)); Write(m);
                break;
            }
            default:
            {
                var b = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)!);
                if (!c.Max) { Write((ushort)b.Length); Write(b); break; }
                Write((ulong)b.Length);
                if (b.Length > 0) { Write((uint)b.Length); Write(b); }
                Write(0u);
                break;
            }
        }
    }
}
