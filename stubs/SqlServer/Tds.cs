// Stands in for Microsoft SQL Server: TDS token writing and RPC parameter reading.
// Internal value types: int, bit, money, float, datetime, date, numeric, nvarchar.
using System.Text;

/// <summary>
/// Builds the server's reply tokens in a buffer and splits them into TDS packets on Send. TdsReader
/// parses RPC parameters into internal type names and values.
/// </summary>
class TdsWriter
{
    readonly MemoryStream ms = new();
    public readonly List<string> Errors = new();
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS

    void B(int v) => ms.WriteByte((byte)v);
    void U16(int v) { B(v); B(v >> 8); }
    void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    void BStr(string s) { B(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }
    void UsStr(string s) { U16(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }

    // A token whose body follows a 2-byte length.
    void Sized(int token, Action body)
    {
        B(token);
        long at = ms.Position;
        U16(0);
        body();
        long end = ms.Position;
        ms.Position = at;
        U16((int)(end - at - 2));
        ms.Position = end;
    }

    public void PreLogin()
    {
        // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS
        byte[][] data = { new byte[] { 16, 0, 0x10, 0x00, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++) { B(i); B(off >> 8); B(off); B(0); B(data[i].Length); off += data[i].Length; }
        B(0xFF);
        foreach (var d in data) ms.Write(d);
    }

    public void LoginAck(string db, int packetSize)
    {
        EnvChange(1, () => { BStr(db); BStr("master"); });
        EnvChange(7, () => { B(5); ms.Write(Collation); B(0); });
        EnvChange(4, () => { BStr(packetSize.ToString()); BStr("4096"); });
        Sized(0xAD, () => { B(1); B(0x74); B(0); B(0); B(4); BStr("SQL Server stand-in"); B(16); B(0); B(0); B(0); });
        Done(0, 0, 0xFD);
    }

    public void EnvChange(int type, Action body) => Sized(0xE3, () => { B(type); body(); });

    public void TranEnv(int type, long id)
    {
        if (type == 8) EnvChange(8, () => { B(8); I64(id); B(0); });
        else EnvChange(type, () => { B(0); B(8); I64(id); });
    }

    public void Error(string msg, int number, int cls)
    {
        Errors.Add(msg);
        // The server name and the line number are fixed here, where SQL Server reports its own
        // name and the line in the batch.
        Sized(0xAA, () => { I32(number); B(1); B(cls); UsStr(msg); BStr("127.0.0.1"); BStr(""); I32(1); });
    }

    public void Done(int status, long count, int token, int cmd = 0)
    {
        B(token); U16(status); U16(cmd); I64(count);
    }

    public void ReturnStatus(int v) { B(0x79); I32(v); }

    public void ReturnValue(int ordinal, string name, string type, object v)
    {
        B(0xAC); U16(ordinal); BStr(name); B(1); I32(0); U16(1);
        TypeInfo(type); Value(type, v);
    }

    public void ColMetadata(List<(string name, string type)> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var (name, type) in cols) { I32(0); U16(1); TypeInfo(type); BStr(name); }
    }

    public void Row(List<(string name, string type)> cols, object[] vals)
    {
        B(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i].type, vals[i]);
    }

    void TypeInfo(string type)
    {
        switch (type)
        {
            case "int": B(0x26); B(4); break;
            case "bit": B(0x68); B(1); break;
            case "money": B(0x6E); B(8); break;
            case "float": B(0x6D); B(8); break;
            case "datetime": B(0x6F); B(8); break;
            case "date": B(0x28); break;
            // Numeric is always described as precision 38 and scale 0, and Value rounds it to a
            // whole number. SQL Server keeps the column's declared precision and scale.
            case "numeric": B(0x6C); B(17); B(38); B(0); break;
            // Any type name not listed goes out as nvarchar(max) with the fixed collation, where
            // SQL Server describes each column by its declared type and length.
            default: B(0xE7); U16(0xFFFF); ms.Write(Collation); break;
        }
    }

    // v is already the CLR value of the type (Value.ToClr), or null.
    void Value(string type, object v)
    {
        switch (type)
        {
            case "int": if (v == null) B(0); else { B(4); I32((int)v); } break;
            case "bit": if (v == null) B(0); else { B(1); B((bool)v ? 1 : 0); } break;
            case "money":
                if (v == null) B(0);
                else { long m = (long)Math.Round((decimal)v * 10000m); B(8); I32((int)(m >> 32)); I32((int)m); }
                break;
            case "float": if (v == null) B(0); else { B(8); ms.Write(BitConverter.GetBytes((double)v)); } break;
            case "datetime":
                if (v == null) B(0);
                else
                {
                    var d = (DateTime)v;
                    B(8); I32((d.Date - new DateTime(1900, 1, 1)).Days);
                    I32((int)Math.Min(25919999, Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                }
                break;
            case "date":
                if (v == null) B(0);
                else { int days = (((DateTime)v).Date - DateTime.MinValue).Days; B(3); B(days); B(days >> 8); B(days >> 16); }
                break;
            case "numeric":
                if (v == null) B(0);
                else
                {
                    decimal n = Math.Round((decimal)v);
                    B(17); B(n < 0 ? 0 : 1);
                    var bits = decimal.GetBits(Math.Abs(n));
                    I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                }
                break;
            default:
                if (v == null) I64(-1);
                else
                {
                    var bytes = Encoding.Unicode.GetBytes((string)v);
                    I64(bytes.Length);
                    if (bytes.Length > 0) { I32(bytes.Length); ms.Write(bytes); }
                    I32(0);
                }
                break;
        }
    }

    public void Send(Stream s, int packetSize)
    {
        var data = ms.ToArray();
        var packets = new MemoryStream();
        int max = packetSize - 8, id = 1, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            // The SPID bytes stay 0, where SQL Server puts the session id.
            packets.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 });
            packets.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        s.Write(packets.ToArray());
        s.Flush();
    }
}

// Reads RPC parameters: name, output flag, internal type and value.
class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] data, int pos) { b = data; Pos = pos; }
    public bool More => Pos < b.Length;
    public byte U8() => b[Pos++];
    public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
    public string Uni(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Bytes(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }

    public (string name, bool output, string type, object value) Param()
    {
        string name = Uni(U8());
        bool output = (U8() & 1) != 0;
        int t = U8();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                {
                    U8();
                    if (U8() == 0) return (name, output, Kind(t), null);
                    object v = t switch
                    {
                        0x26 => (long)I32(),
                        0x68 => (long)(U8() != 0 ? 1 : 0),
                        0x6D => BitConverter.ToDouble(Bytes(8)),
                        0x6E => (double)(((long)I32() << 32 | (uint)I32()) / 10000m),
                        _ => Value.Fmt(new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds((uint)I32() / 0.3)),
                    };
                    return (name, output, Kind(t), v);
                }
            case 0xE7: case 0xA7:
                {
                    int max = U16(); Pos += 5;
                    byte[] raw;
                    if (max == 0xFFFF)
                    {
                        long total = I64();
                        if (total == -1) return (name, output, "nvarchar", null);
                        var buf = new MemoryStream();
                        for (int c = I32(); c != 0; c = I32()) buf.Write(Bytes(c));
                        raw = buf.ToArray();
                    }
                    else
                    {
                        int n = U16();
                        if (n == 0xFFFF) return (name, output, "nvarchar", null);
                        raw = Bytes(n);
                    }
                    // Varchar bytes are read as Latin1 whatever the collation, where SQL Server
                    // uses the collation's code page.
                    return (name, output, "nvarchar", t == 0xE7 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw));
                }
            default:
                throw new SqlError("Unsupported parameter type 0x" + t.ToString("X2") + " for " + name);
        }
    }

    static string Kind(int t) => t switch { 0x26 => "int", 0x68 => "bit", 0x6D => "float", 0x6E => "money", _ => "datetime" };
}
