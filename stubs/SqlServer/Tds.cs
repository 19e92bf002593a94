// Stand-in for SQL Server: reading and writing the TDS 7.4 messages and tokens that
// System.Data.SqlClient exchanges with a server (requests in, tabular results out).
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads the payload of one client message.</summary>
sealed class TdsIn
{
    public readonly byte[] B; public int P;
    public TdsIn(byte[] b, int p = 0) { B = b; P = p; }
    public bool End => P >= B.Length;
    public byte U8() => B[P++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(B.AsSpan(P)); P += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(B.AsSpan(P)); P += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(B.AsSpan(P)); P += 8; return v; }
    public byte[] Bytes(int n) { var r = B.AsSpan(P, n).ToArray(); P += n; return r; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(B, P, chars * 2); P += chars * 2; return s; }
    public string BVarChar() => Str(U8());
    public void SkipAllHeaders() { int n = BinaryPrimitives.ReadInt32LittleEndian(B.AsSpan(P)); P += n; }

    byte[] Plp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0; P += n) ms.Write(B, P, n);
        return ms.ToArray();
    }

    static readonly Encoding Ansi = Encoding.GetEncoding(1252);

    /// <summary>Reads a parameter's TYPE_INFO and value (RPC requests) as a CLR value or DBNull.</summary>
    public object TypedValue()
    {
        byte t = U8();
        int len = 0, scale = 0;
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: len = U8(); break; // INTN BITN FLTN MONEYN DATETIMN GUID
            case 0x6A: case 0x6C: U8(); U8(); scale = U8(); break;                                   // DECIMALN NUMERICN
            case 0x29: case 0x2A: case 0x2B: scale = U8(); break;                                    // TIME DATETIME2 DATETIMEOFFSET
            case 0xA5: case 0xAD: len = U16(); break;                                                // (VAR)BINARY
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: len = U16(); P += 5; break;                  // (N)(VAR)CHAR + collation
            case 0x22: I32(); break;                                                                 // IMAGE
            case 0x23: case 0x63: I32(); P += 5; break;                                              // TEXT NTEXT
            case 0xF1: if (U8() != 0) { BVarChar(); BVarChar(); Str(U16()); } break;                 // XML
        }
        switch (t)
        {
            case 0x1F: return DBNull.Value;
            case 0x30: return U8();
            case 0x32: return U8() != 0;
            case 0x34: return (short)U16();
            case 0x38: return I32();
            case 0x7F: return I64();
            case 0x3B: return BitConverter.Int32BitsToSingle(I32());
            case 0x3E: return BitConverter.Int64BitsToDouble(I64());
            case 0x3C: return Money(8);
            case 0x7A: return Money(4);
            case 0x3D: return DateTime8();
            case 0x3A: return SmallDateTime();
        }
        if (t is 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24 or 0x6A or 0x6C or 0x28 or 0x29 or 0x2A or 0x2B)
        {
            int n = U8();
            if (n == 0) return DBNull.Value;
            switch (t)
            {
                case 0x26: return n switch { 1 => (object)U8(), 2 => (short)U16(), 4 => I32(), _ => I64() };
                case 0x68: return U8() != 0;
                case 0x6D: return n == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
                case 0x6E: return Money(n);
                case 0x6F: return n == 4 ? SmallDateTime() : DateTime8();
                case 0x24: return new Guid(Bytes(16));
                case 0x6A: case 0x6C:
                    {
                        bool pos = U8() == 1;
                        var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                        decimal d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                        return pos ? d : -d;
                    }
                case 0x28: return new DateTime(1, 1, 1).AddDays(U24());
                case 0x29: return new TimeSpan(Ticks(n, scale));
                case 0x2A: { long ticks = Ticks(n - 3, scale); return new DateTime(1, 1, 1).AddDays(U24()).AddTicks(ticks); }
                case 0x2B:
                    {
                        long ticks = Ticks(n - 5, scale); var utc = new DateTime(1, 1, 1).AddDays(U24()).AddTicks(ticks);
                        short off = (short)U16(); return new DateTimeOffset(utc.AddMinutes(off), TimeSpan.FromMinutes(off));
                    }
            }
        }
        byte[] raw;
        if (t is 0x22 or 0x23 or 0x63) { int n = I32(); raw = n < 0 ? null : Bytes(n); }
        else if (t == 0xF1 || len == 0xFFFF) raw = Plp();
        else { int n = U16(); raw = n == 0xFFFF ? null : Bytes(n); }
        if (raw == null) return DBNull.Value;
        return t switch
        {
            0xA5 or 0xAD or 0x22 => raw,
            0xA7 or 0xAF or 0x23 => Ansi.GetString(raw),
            _ => Encoding.Unicode.GetString(raw).TrimStart('\uFEFF'),
        };
    }

    int U24() { int v = B[P] | B[P + 1] << 8 | B[P + 2] << 16; P += 3; return v; }
    long Ticks(int n, int scale)
    {
        long v = 0;
        for (int i = n - 1; i >= 0; i--) v = (v << 8) | B[P + i];
        P += n;
        for (int s = scale; s < 7; s++) v *= 10;
        return v;
    }
    decimal Money(int n)
    {
        if (n == 4) return I32() / 10000m;
        long hi = I32(), lo = (uint)I32();
        return ((hi << 32) | lo) / 10000m;
    }
    DateTime DateTime8() { int days = I32(); uint t300 = (uint)I32(); return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(t300 * 10000000.0 / 300)); }
    DateTime SmallDateTime() { int days = U16(); int mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
}

/// <summary>SQL Server column and value types the stand-in sends back.</summary>
enum Sql { Bit, TinyInt, SmallInt, Int, BigInt, Real, Float, Decimal, DateTime, Time, Guid, NVarChar, VarBinary }

/// <summary>One result column (or output parameter): name, SQL Server type and, for text/binary, whether it goes as (MAX).</summary>
sealed class Col
{
    public string Name; public Sql Type; public bool Max; public int Len = 4000; public byte Prec = 38, Scale;

    /// <summary>The type a CLR value of an output parameter is sent as.</summary>
    public static Col For(string name, object v) => new Col
    {
        Name = name,
        Type = v switch
        {
            bool => Sql.Bit, byte => Sql.TinyInt, short => Sql.SmallInt, int => Sql.Int, long => Sql.BigInt,
            float => Sql.Real, double => Sql.Float, decimal => Sql.Decimal, DateTime or DateTimeOffset => Sql.DateTime,
            TimeSpan => Sql.Time, Guid => Sql.Guid, byte[] => Sql.VarBinary, _ => Sql.NVarChar,
        },
        Scale = v is decimal d ? (byte)((decimal.GetBits(d)[3] >> 16) & 0xFF) : (byte)0,
        Max = v is string s && s.Length > 4000 || v is byte[] b && b.Length > 8000,
    };
}

/// <summary>Builds a server response and sends it in packets.</summary>
sealed class TdsOut
{
    readonly MemoryStream ms = new();
    int lastDone = -1;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General CI_AS, code page 1252

    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void Raw(byte[] b) => ms.Write(b);
    public void Ucs(string s) => ms.Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { s = s.Length > 255 ? s[..255] : s; U8(s.Length); Ucs(s); }
    public void UsVarChar(string s) { U16(s.Length); Ucs(s); }
    public bool Empty => ms.Length == 0;
    public bool HasDone => lastDone >= 0;

    /// <summary>A length-prefixed token: the body is written by <paramref name="body"/>, its length in front.</summary>
    void Sized(int token, Action body)
    {
        U8(token); long at = ms.Position; U16(0); body();
        long end = ms.Position; ms.Position = at; U16((int)(end - at - 2)); ms.Position = end;
    }

    public void EnvChange(int type, string newValue, string oldValue) => Sized(0xE3, () => { U8(type); BVarChar(newValue); BVarChar(oldValue); });
    public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue) => Sized(0xE3, () =>
    {
        U8(type); U8(newValue?.Length ?? 0); if (newValue != null) Raw(newValue);
        U8(oldValue?.Length ?? 0); if (oldValue != null) Raw(oldValue);
    });

    public void Message(bool error, int number, int cls, string text, string proc = "") => Sized(error ? 0xAA : 0xAB, () =>
    {
        // The message always carries state 1, a fixed server name and line number 1, whereas SQL
        // Server reports the error's own state, its own server name and the line of the batch
        // where the error arose.
        I32(number); U8(1); U8(cls); UsVarChar(text.Length > 4000 ? text[..4000] : text); BVarChar("ZENRAVO"); BVarChar(proc); I32(1);
    });

    public void LoginAck() => Sized(0xAD, () =>
    {
        // The acknowledgement always sends the same fixed interface-version and server-version
        // bytes, whatever the client asked for at login, whereas SQL Server answers with the
        // version it agreed with the client and the version it actually runs.
        U8(1); Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BVarChar("Microsoft SQL Server"); Raw(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public const int More = 0x1, Error = 0x2, Count = 0x10, Attn = 0x20;

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); the previous DONE gets its "more" bit.</summary>
    public void Done(int token, int status, int curCmd, long rows)
    {
        if (lastDone >= 0) { var b = ms.GetBuffer(); b[lastDone + 1] |= More; }
        lastDone = (int)ms.Position;
        U8(token); U16(status); U16(curCmd); I64(rows);
    }

    public void ColMetadata(IList<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols) { I32(0); U16(0x0009); TypeInfo(c); BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name); }
    }

    public void TypeInfo(Col c)
    {
        switch (c.Type)
        {
            case Sql.Bit: U8(0x68); U8(1); break;
            case Sql.TinyInt: U8(0x26); U8(1); break;
            case Sql.SmallInt: U8(0x26); U8(2); break;
            case Sql.Int: U8(0x26); U8(4); break;
            case Sql.BigInt: U8(0x26); U8(8); break;
            case Sql.Real: U8(0x6D); U8(4); break;
            case Sql.Float: U8(0x6D); U8(8); break;
            // Every decimal column and output parameter goes out as precision 38 with 17 bytes of
            // storage (Col.For never changes Prec), whereas SQL Server sends the precision the
            // column or parameter was declared with.
            case Sql.Decimal: U8(0x6A); U8(17); U8(c.Prec); U8(c.Scale); break;
            case Sql.DateTime: U8(0x6F); U8(8); break;
            case Sql.Time: U8(0x29); U8(7); break;
            case Sql.Guid: U8(0x24); U8(16); break;
            case Sql.NVarChar: U8(0xE7); U16(c.Max ? 0xFFFF : c.Len * 2); Raw(Collation); break;
            case Sql.VarBinary: U8(0xA5); U16(c.Max ? 0xFFFF : 8000); break;
        }
    }

    public void Value(Col c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Type)
        {
            case Sql.NVarChar: case Sql.VarBinary:
                byte[] data = isNull ? null : c.Type == Sql.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(Text(v));
                if (!c.Max) { if (data == null) U16(0xFFFF); else { U16(data.Length); Raw(data); } return; }
                if (data == null) { I64(-1); return; }
                I64(data.Length); if (data.Length > 0) { I32(data.Length); Raw(data); }
                I32(0); return;
        }
        if (isNull) { U8(0); return; }
        switch (c.Type)
        {
            case Sql.Bit: U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); break;
            case Sql.TinyInt: U8(1); U8(Convert.ToByte(v)); break;
            case Sql.SmallInt: U8(2); U16(Convert.ToInt16(v)); break;
            case Sql.Int: U8(4); I32(Convert.ToInt32(v)); break;
            case Sql.BigInt: U8(8); I64(Convert.ToInt64(v)); break;
            case Sql.Real: U8(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); break;
            case Sql.Float: U8(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
            case Sql.Decimal:
                {
                    decimal d = Math.Round(Convert.ToDecimal(v), c.Scale);
                    var bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                    mag *= BigInteger.Pow(10, c.Scale - sc);
                    var b = new byte[16]; mag.TryWriteBytes(b, out _, isUnsigned: true);
                    U8(17); U8(d < 0 ? 0 : 1); Raw(b); break;
                }
            case Sql.DateTime:
                {
                    var dt = v is DateTimeOffset o ? o.LocalDateTime : (DateTime)v;
                    long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                    if (t300 >= 300L * 86400) { days++; t300 = 0; }
                    U8(8); I32(days); I32((int)(uint)t300); break;
                }
            case Sql.Time:
                {
                    long ticks = ((TimeSpan)v).Ticks; U8(5);
                    for (int i = 0; i < 5; i++) U8((int)(ticks >> (8 * i)));
                    break;
                }
            case Sql.Guid: U8(16); Raw(((Guid)v).ToByteArray()); break;
        }
    }

    static string Text(object v) => v switch
    {
        string s => s,
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        System.Collections.IEnumerable e => "{" + string.Join(",", e.Cast<object>()) + "}",
        _ => v.ToString(),
    };

    /// <summary>Sends the response as packets of type 4 (tabular result) and starts a new one.</summary>
    public void Send(Stream s, int packetSize)
    {
        var data = ms.GetBuffer(); int len = (int)ms.Length, pos = 0, id = 1, max = packetSize - 8;
        do
        {
            int n = Math.Min(max, len - pos);
            // Every packet header carries the same fixed session id, whatever the connection,
            // whereas SQL Server puts the connection's own session id there.
            var hdr = new byte[8] { 4, (byte)(pos + n >= len ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, (byte)id++, 0 };
            s.Write(hdr); s.Write(data, pos, n); pos += n;
        } while (pos < len);
        s.Flush();
        ms.SetLength(0); lastDone = -1;
    }
}
