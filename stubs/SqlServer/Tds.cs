// Part of the stand-in for Microsoft SQL Server: TDS token writing and RPC parameter reading.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn;

class TdsError : Exception
{
    public int Number; public byte Class;
    public TdsError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

/// <summary>A value read from an RPC parameter: CLR value (or DBNull) and the PostgreSQL type to send it as.</summary>
record ParamValue(string Name, object Value, NpgsqlDbType Type, bool Output);

enum ColKind { Bit, TinyInt, SmallInt, Int, BigInt, Decimal, Float, Real, DateTime, Time, Guid, NVarChar, VarBinary }

class Column
{
    public string Name; public ColKind Kind; public int Scale; public bool Plp; public int MaxBytes;
}

class TdsWriter
{
    public readonly MemoryStream Buf = new();
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public void B(byte b) => Buf.WriteByte(b);
    public void Bytes(ReadOnlySpan<byte> b) => Buf.Write(b);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); Buf.Write(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); Buf.Write(s); }
    public void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); Buf.Write(s); }
    public void BVarChar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, byte[] newVal, byte[] oldVal)
    {
        B(0xE3); U16(3 + newVal.Length + oldVal.Length); B(type);
        B((byte)newVal.Length); Bytes(newVal); B((byte)oldVal.Length); Bytes(oldVal);
    }
    public void EnvChangeString(byte type, string newVal, string oldVal)
    {
        var n = Encoding.Unicode.GetBytes(newVal); var o = Encoding.Unicode.GetBytes(oldVal);
        B(0xE3); U16(3 + n.Length + o.Length); B(type); B((byte)newVal.Length); Bytes(n); B((byte)oldVal.Length); Bytes(o);
    }

    public void Done(byte token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

    public void Error(int number, byte cls, string message)
    {
        var w = new TdsWriter();
        // The state is always 1, the server name is the fixed text standin, the procedure name is
        // empty and the line number is 1, whereas SQL Server sends the real state, server,
        // procedure and line.
        w.I32(number); w.B(1); w.B(cls); w.UsVarChar(message); w.BVarChar("standin"); w.BVarChar(""); w.I32(1);
        B(0xAA); U16((int)w.Buf.Length); Bytes(w.Buf.ToArray());
    }

    public void TypeInfo(Column c)
    {
        switch (c.Kind)
        {
            case ColKind.Bit: B(0x68); B(1); break;
            case ColKind.TinyInt: B(0x26); B(1); break;
            case ColKind.SmallInt: B(0x26); B(2); break;
            case ColKind.Int: B(0x26); B(4); break;
            case ColKind.BigInt: B(0x26); B(8); break;
            // Every decimal column is announced with precision 38 and length 17, not with the
            // column's declared precision as SQL Server does.
            case ColKind.Decimal: B(0x6A); B(17); B(38); B((byte)c.Scale); break;
            case ColKind.Float: B(0x6D); B(8); break;
            case ColKind.Real: B(0x6D); B(4); break;
            case ColKind.DateTime: B(0x6F); B(8); break;
            case ColKind.Guid: B(0x24); B(16); break;
            case ColKind.Time: B(0x29); B(7); break;
            case ColKind.NVarChar: B(0xE7); U16(c.Plp ? 0xFFFF : c.MaxBytes); Bytes(Collation); break;
            case ColKind.VarBinary: B(0xA5); U16(c.Plp ? 0xFFFF : c.MaxBytes); break;
        }
    }

    public void ColMetadata(List<Column> cols)
    {
        B(0x81); U16(cols.Count);
        // Every column is sent with user type 0 and flags that mark it only as nullable, whereas
        // SQL Server reports each column's real nullability, identity and updatability.
        foreach (var c in cols) { I32(0); U16(0x0001); TypeInfo(c); BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name); }
    }

    public void Value(Column c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Kind)
        {
            case ColKind.Bit: if (isNull) B(0); else { B(1); B(Convert.ToBoolean(v) ? (byte)1 : (byte)0); } break;
            case ColKind.TinyInt: if (isNull) B(0); else { B(1); B(Convert.ToByte(v)); } break;
            case ColKind.SmallInt: if (isNull) B(0); else { B(2); U16(Convert.ToInt16(v)); } break;
            case ColKind.Int: if (isNull) B(0); else { B(4); I32(Convert.ToInt32(v)); } break;
            case ColKind.BigInt: if (isNull) B(0); else { B(8); I64(Convert.ToInt64(v)); } break;
            case ColKind.Float: if (isNull) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); } break;
            case ColKind.Real: if (isNull) B(0); else { B(4); I32(BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); } break;
            case ColKind.Guid: if (isNull) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); } break;
            case ColKind.Time: if (isNull) B(0); else { B(5); Bytes(BitConverter.GetBytes(v is TimeOnly to ? to.Ticks : ((TimeSpan)v).Ticks).AsSpan(0, 5)); } break;
            case ColKind.Decimal:
                if (isNull) { B(0); break; }
                {
                    var d = Math.Round(Convert.ToDecimal(v), c.Scale);
                    var digits = d.ToString("F" + c.Scale, CultureInfo.InvariantCulture).Replace(".", "").Replace("-", "");
                    var mag = BigInteger.Parse(digits, CultureInfo.InvariantCulture).ToByteArray(isUnsigned: true, isBigEndian: false);
                    B(17); B(d < 0 ? (byte)0 : (byte)1);
                    var m = new byte[16]; mag.AsSpan(0, Math.Min(16, mag.Length)).CopyTo(m); Bytes(m);
                }
                break;
            case ColKind.DateTime:
                if (isNull) { B(0); break; }
                {
                    var dt = v is DateTimeOffset o ? o.DateTime : v is DateOnly dOnly ? dOnly.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
                    int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000) { days++; ticks -= 25920000; }
                    B(8); I32(days); I32((int)ticks);
                }
                break;
            case ColKind.NVarChar:
            {
                byte[] bytes = isNull ? null : Encoding.Unicode.GetBytes(v as string ?? Text(v));
                if (c.Plp) Plp(bytes); else if (bytes == null) U16(0xFFFF); else { U16(bytes.Length); Bytes(bytes); }
                break;
            }
            case ColKind.VarBinary:
            {
                var bytes = isNull ? null : (byte[])v;
                if (c.Plp) Plp(bytes); else if (bytes == null) U16(0xFFFF); else { U16(bytes.Length); Bytes(bytes); }
                break;
            }
        }
    }

    void Plp(byte[] bytes)
    {
        if (bytes == null) { I64(-1); return; }
        I64(bytes.Length);
        for (int off = 0; off < bytes.Length; off += 8000) { int n = Math.Min(8000, bytes.Length - off); I32(n); Bytes(bytes.AsSpan(off, n)); }
        I32(0);
    }

    public static string Text(object v) => v switch
    {
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        System.Collections.IEnumerable e and not string => "{" + string.Join(",", e.Cast<object>().Select(Text)) + "}",
        _ => v.ToString()
    };

    /// <summary>Chooses the TDS column type for a PostgreSQL result column from its CLR type and buffered values.</summary>
    public static Column Describe(string name, Type clr, bool tinyint, int? scale, IEnumerable<object> values)
    {
        var c = new Column { Name = name };
        if (clr == typeof(bool)) c.Kind = ColKind.Bit;
        else if (clr == typeof(short)) c.Kind = tinyint ? ColKind.TinyInt : ColKind.SmallInt;
        else if (clr == typeof(byte)) c.Kind = ColKind.TinyInt;
        else if (clr == typeof(int)) c.Kind = ColKind.Int;
        else if (clr == typeof(long)) c.Kind = ColKind.BigInt;
        else if (clr == typeof(double)) c.Kind = ColKind.Float;
        else if (clr == typeof(float)) c.Kind = ColKind.Real;
        else if (clr == typeof(Guid)) c.Kind = ColKind.Guid;
        else if (clr == typeof(TimeSpan) || clr == typeof(TimeOnly)) c.Kind = ColKind.Time;
        else if (clr == typeof(DateTime) || clr == typeof(DateTimeOffset) || clr == typeof(DateOnly)) c.Kind = ColKind.DateTime;
        else if (tinyint) c.Kind = ColKind.TinyInt;
        else if (clr == typeof(decimal))
        {
            c.Kind = ColKind.Decimal;
            c.Scale = scale ?? values.OfType<decimal>().Select(d => (decimal.GetBits(d)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
            // The scale is capped at 18, below the 38 that SQL Server allows.
            c.Scale = Math.Min(c.Scale, 18);
        }
        else if (clr == typeof(byte[]))
        {
            c.Kind = ColKind.VarBinary;
            int max = values.OfType<byte[]>().Select(b => b.Length).DefaultIfEmpty(1).Max();
            c.Plp = max > 8000; c.MaxBytes = Math.Max(1, max);
        }
        else
        {
            c.Kind = ColKind.NVarChar;
            int max = values.Where(v => v != null && v is not DBNull).Select(v => (v as string ?? Text(v)).Length).DefaultIfEmpty(1).Max();
            // Every non-PLP text column claims 8000 bytes rather than its declared length. A
            // column becomes a max type only when one of its buffered values is over 4000
            // characters.
            c.Plp = max > 4000; c.MaxBytes = 8000;
        }
        return c;
    }
}

/// <summary>Reads the parameters of an RPC request.</summary>
class TdsReader
{
    readonly byte[] d; public int Pos;
    public TdsReader(byte[] data, int pos = 0) { d = data; Pos = pos; }
    public bool More => Pos < d.Length;
    public byte B() => d[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Take(int n) { var r = d.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    public void SkipAllHeaders() { int len = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(Pos)); Pos += len; }

    byte[] ReadPlp()
    {
        long total = I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n != 0; n = I32()) ms.Write(Take(n));
        return ms.ToArray();
    }

    static readonly DateTime Base1900 = new(1900, 1, 1), Base0001 = new(1, 1, 1);

    public ParamValue Param()
    {
        string name = Unicode(B());
        byte status = B();
        byte type = B();
        object v; NpgsqlDbType t;
        switch (type)
        {
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
            {
                int max = type switch { 0x30 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, _ => B() };
                int len = type == 0x26 ? B() : max;
                v = len switch { 0 => DBNull.Value, 1 => (object)(short)B(), 2 => (short)U16(), 4 => I32(), _ => I64() };
                t = max switch { 1 or 2 => NpgsqlDbType.Smallint, 4 => NpgsqlDbType.Integer, _ => NpgsqlDbType.Bigint };
                break;
            }
            case 0x68: case 0x32: { if (type == 0x68) B(); int len = type == 0x68 ? B() : 1; v = len == 0 ? DBNull.Value : B() != 0; t = NpgsqlDbType.Boolean; break; }
            case 0x6D: case 0x3E: case 0x3B:
            {
                int max = type == 0x6D ? B() : type == 0x3E ? 8 : 4; int len = type == 0x6D ? B() : max;
                v = len == 0 ? DBNull.Value : len == 4 ? (object)(double)BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64());
                t = NpgsqlDbType.Double; break;
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                B(); B(); int scale = B(); int len = B();
                if (len == 0) v = DBNull.Value;
                else
                {
                    int sign = B(); var mag = new BigInteger(Take(len - 1), isUnsigned: true);
                    var dec = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                    v = sign == 1 ? dec : -dec;
                }
                t = NpgsqlDbType.Numeric; break;
            }
            case 0x6E: case 0x3C: case 0x7A:
            {
                int max = type == 0x6E ? B() : type == 0x3C ? 8 : 4; int len = type == 0x6E ? B() : max;
                if (len == 0) v = DBNull.Value;
                else if (len == 4) v = I32() / 10000m;
                else { long hi = (uint)I32(); long lo = (uint)I32(); v = ((hi << 32) | lo) / 10000m; }
                t = NpgsqlDbType.Numeric; break;
            }
            case 0x6F: case 0x3D: case 0x3A:
            {
                int max = type == 0x6F ? B() : type == 0x3D ? 8 : 4; int len = type == 0x6F ? B() : max;
                if (len == 0) v = DBNull.Value;
                else if (len == 4) { int days = U16(); int mins = U16(); v = Base1900.AddDays(days).AddMinutes(mins); }
                else { int days = I32(); long ticks = (uint)I32(); v = Base1900.AddDays(days).AddTicks((long)Math.Round(ticks * 10000000.0 / 300)); }
                t = NpgsqlDbType.Timestamp; break;
            }
            case 0x24: { B(); int len = B(); v = len == 0 ? DBNull.Value : new Guid(Take(16)); t = NpgsqlDbType.Uuid; break; }
            case 0x28: { int len = B(); v = len == 0 ? DBNull.Value : Base0001.AddDays(Date3()); t = NpgsqlDbType.Date; break; }
            case 0x2A: case 0x29: case 0x2B:
            {
                int scale = B(); int len = B();
                if (len == 0) { v = DBNull.Value; }
                else
                {
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var tb = new byte[8]; Array.Copy(Take(tlen), tb, tlen);
                    long units = BitConverter.ToInt64(tb); long ticks = units * (long)Math.Pow(10, 7 - scale);
                    if (type == 0x29) { v = new TimeSpan(ticks); }
                    else
                    {
                        var dt = Base0001.AddDays(Date3()).AddTicks(ticks);
                        // For datetimeoffset the offset is added to the UTC time and then dropped,
                        // so the value arrives as a plain timestamp, whereas SQL Server keeps the
                        // offset.
                        if (type == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                        v = dt;
                    }
                }
                t = type == 0x29 ? NpgsqlDbType.Time : NpgsqlDbType.Timestamp; break;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = U16(); Take(5);
                byte[] bytes;
                if (max == 0xFFFF) bytes = ReadPlp();
                else { int len = U16(); bytes = len == 0xFFFF ? null : Take(len); }
                bool unicode = type is 0xE7 or 0xEF;
                // Non-Unicode strings are always decoded as Latin-1, and the collation bytes
                // skipped above are ignored, unlike SQL Server, which uses the collation's code
                // page.
                v = bytes == null ? DBNull.Value : unicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                t = NpgsqlDbType.Unknown; break;
            }
            case 0xA5: case 0xAD:
            {
                int max = U16();
                byte[] bytes;
                if (max == 0xFFFF) bytes = ReadPlp();
                else { int len = U16(); bytes = len == 0xFFFF ? null : Take(len); }
                v = bytes == null ? DBNull.Value : bytes; t = NpgsqlDbType.Bytea; break;
            }
            case 0x63: case 0x23: case 0x22:
            {
                I32(); if (type != 0x22) Take(5);
                int len = I32();
                byte[] bytes = len == -1 ? null : Take(len);
                v = bytes == null ? DBNull.Value : type == 0x63 ? Encoding.Unicode.GetString(bytes) : type == 0x23 ? Encoding.Latin1.GetString(bytes) : bytes;
                t = type == 0x22 ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown; break;
            }
            case 0x1F: v = DBNull.Value; t = NpgsqlDbType.Unknown; break;
            // Any other type code is rejected here, while SQL Server also accepts types such as
            // sql_variant and table-valued parameters.
            default: throw new TdsError(8016, $"Unsupported parameter type 0x{type:X2} for {name}.");
        }
        return new ParamValue(name, v, t, (status & 1) != 0);
    }

    int Date3() { int v = d[Pos] | d[Pos + 1] << 8 | d[Pos + 2] << 16; Pos += 3; return v; }
}
