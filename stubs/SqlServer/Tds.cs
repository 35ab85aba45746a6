// Stand-in for Microsoft SQL Server (see Program.cs): the TDS tokens it writes and the RPC
// parameter values it reads.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

class TdsWriter
{
    readonly MemoryStream ms = new();
    public string LastError;

    public void Byte(byte b) => ms.WriteByte(b);
    public void Bytes(byte[] b) => ms.Write(b);
    public void UShort(ushort v) => ms.Write(BitConverter.GetBytes(v));
    public void Int(int v) => ms.Write(BitConverter.GetBytes(v));
    public void UInt(uint v) => ms.Write(BitConverter.GetBytes(v));
    public void Long(long v) => ms.Write(BitConverter.GetBytes(v));
    public byte[] ToArray() => ms.ToArray();

    public void BVarChar(string s)
    {
        Byte((byte)s.Length);
        Bytes(Encoding.Unicode.GetBytes(s));
    }

    public void UsVarChar(string s)
    {
        UShort((ushort)s.Length);
        Bytes(Encoding.Unicode.GetBytes(s));
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        Byte(0xE3);
        UShort((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
        Byte(type);
        BVarChar(newValue);
        BVarChar(oldValue);
    }

    public void Error(int number, byte state, byte severity, string message)
    {
        LastError = message;
        const string server = "127.0.0.1";
        Byte(0xAA);
        UShort((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        Int(number); Byte(state); Byte(severity);
        UsVarChar(message); BVarChar(server); BVarChar("");
        Int(1);
    }

    public void Done(ushort status, ushort command, long count) => Done(0xFD, status, command, count);

    public void Done(byte token, ushort status, ushort command, long count)
    {
        Byte(token); UShort(status); UShort(command); Long(count);
    }
}

/// <summary>A result set: COLMETADATA, then one ROW a record, typed from the declared column
/// types (values of expressions without one are typed from the values themselves).</summary>
static class Result
{
    enum Kind { NVarChar, Int, BigInt, Decimal, Float, DateTime, Bit }

    static Kind? Declared(string type) => type?.ToLowerInvariant() switch
    {
        "nvarchar" or "varchar" or "char" or "nchar" or "text" or "ntext" or "uniqueidentifier" or "sysname" => Kind.NVarChar,
        "int" or "smallint" or "tinyint" => Kind.Int,
        "bigint" => Kind.BigInt,
        "decimal" or "numeric" or "money" or "smallmoney" => Kind.Decimal,
        "float" or "real" => Kind.Float,
        "datetime" or "date" or "smalldatetime" or "datetime2" => Kind.DateTime,
        "bit" => Kind.Bit,
        _ => null,
    };

    /// <summary>The text a datetime is stored as (TSql.DateText), e.g. what GetDate() gives.</summary>
    static readonly System.Text.RegularExpressions.Regex StoredDate = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");

    public static long Write(SqliteDataReader reader, TdsWriter w)
    {
        int n = reader.FieldCount;
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        var kinds = new Kind[n];
        var scales = new byte[n];
        var plp = new bool[n];
        for (int i = 0; i < n; i++)
        {
            Kind? k = null;
            try { k = Declared(reader.GetDataTypeName(i)); } catch (InvalidOperationException) { }
            // storage-class names mean no declared type
            var values = rows.Select(r => r[i]).Where(v => v is not DBNull).ToList();
            kinds[i] = k ?? (values.Count == 0 ? Kind.NVarChar
                : values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? Kind.Int
                : values.All(v => v is long) ? Kind.BigInt
                : values.All(v => v is long or double) ? Kind.Float
                : values.All(v => v is string s && StoredDate.IsMatch(s)) ? Kind.DateTime
                : Kind.NVarChar);
            if (kinds[i] == Kind.Decimal)
                scales[i] = (byte)values.Select(v => ToDecimal(v)).Where(v => v != null).Select(v => (decimal.GetBits(v.Value)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
            if (kinds[i] == Kind.NVarChar)
                plp[i] = values.Any(v => Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000);
        }

        w.Byte(0x81);
        w.UShort((ushort)n);
        for (int i = 0; i < n; i++)
        {
            w.UInt(0);          // user type
            // Every column is flagged nullable, even one declared NOT NULL, which SQL Server would
            // send without that flag.
            w.UShort(0x0009);   // nullable, updatable unknown
            switch (kinds[i])
            {
                // Char, varchar and text columns are all sent as nvarchar with a fixed 8000-byte
                // maximum, or as max once a value passes 4000 characters. SQL Server sends the
                // declared type and length instead.
                case Kind.NVarChar: w.Byte(0xE7); w.UShort(plp[i] ? (ushort)0xFFFF : (ushort)8000); w.Bytes(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                // Smallint and tinyint columns are sent as 4-byte ints, where SQL Server sends
                // them as 2 and 1 bytes.
                case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                // Precision is always 38 and scale is the largest among the values, while SQL
                // Server reports the column's declared precision and scale.
                case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(38); w.Byte(scales[i]); break;
                case Kind.Float: w.Byte(0x6D); w.Byte(8); break;
                // Date, smalldatetime and datetime2 columns are all sent as 8-byte datetime here,
                // while SQL Server describes each with its own type.
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
            }
            w.BVarChar(reader.GetName(i));
        }

        foreach (var row in rows)
        {
            w.Byte(0xD1);
            for (int i = 0; i < n; i++) WriteValue(w, kinds[i], scales[i], plp[i], row[i]);
        }
        return rows.Count;
    }

    static decimal? ToDecimal(object v)
    {
        if (v is long l) return l;
        if (v is double d) return (decimal)d;
        return decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var m) ? m : null;
    }

    static long? ToLong(object v)
    {
        if (v is long l) return l;
        if (v is double d) return (long)d;
        return long.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out var r) ? r
            : ToDecimal(v) is decimal m ? (long)m : null;
    }

    static void WriteValue(TdsWriter w, Kind kind, byte scale, bool plp, object v)
    {
        bool isNull = v is DBNull or null;
        switch (kind)
        {
            case Kind.NVarChar:
                if (isNull) { if (plp) w.Long(-1); else w.UShort(0xFFFF); break; }
                var bytes = Encoding.Unicode.GetBytes(v is double dd ? dd.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture));
                if (plp)
                {
                    w.Long(bytes.Length);
                    if (bytes.Length > 0) { w.Int(bytes.Length); w.Bytes(bytes); }
                    w.Int(0);
                }
                else { w.UShort((ushort)bytes.Length); w.Bytes(bytes); }
                break;
            case Kind.Int:
            case Kind.BigInt:
                var lv = isNull ? null : ToLong(v);
                if (lv == null) { w.Byte(0); break; }
                if (kind == Kind.Int) { w.Byte(4); w.Int((int)lv.Value); } else { w.Byte(8); w.Long(lv.Value); }
                break;
            case Kind.Decimal:
                var mv = isNull ? null : ToDecimal(v);
                if (mv == null) { w.Byte(0); break; }
                decimal scaled = Math.Round(Math.Abs(mv.Value), scale);
                for (int s = 0; s < scale; s++) scaled *= 10;
                var bits = decimal.GetBits(decimal.Truncate(scaled));
                w.Byte(17); w.Byte((byte)(mv.Value < 0 ? 0 : 1));
                w.Int(bits[0]); w.Int(bits[1]); w.Int(bits[2]); w.Int(0);
                break;
            case Kind.Float:
                if (isNull) { w.Byte(0); break; }
                w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                break;
            case Kind.DateTime:
                if (isNull || !TSql.TryDate(v, out var d)) { w.Byte(0); break; }
                w.Byte(8);
                w.Int((d.Date - new DateTime(1900, 1, 1)).Days);
                w.UInt((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            case Kind.Bit:
                var bv = isNull ? null : ToLong(v);
                if (bv == null) { w.Byte(0); break; }
                w.Byte(1); w.Byte((byte)(bv.Value != 0 ? 1 : 0));
                break;
        }
    }
}

/// <summary>Reads RPC parameter values (TYPE_INFO followed by the value).</summary>
class TdsReader
{
    readonly byte[] p;
    int i;

    public TdsReader(byte[] payload, int offset) { p = payload; i = offset; }

    public bool End => i >= p.Length || p[i] == 0x80 || p[i] == 0xFF;
    public byte Byte() => p[i++];
    public ushort UShort() { var v = BitConverter.ToUInt16(p, i); i += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(p, i); i += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(p, i); i += 8; return v; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(p, i, n * 2); i += n * 2; return s; }
    byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(p, i, b, 0, n); i += n; return b; }

    public object Value()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26: // INTN
            {
                Byte();
                int len = Byte();
                return len switch { 0 => null, 1 => (long)Byte(), 2 => (long)(short)UShort(), 4 => (long)Int(), _ => Long() };
            }
            case 0x68: // BITN
            {
                Byte();
                int len = Byte();
                return len == 0 ? null : Byte() != 0;
            }
            case 0x6D: // FLTN
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                return len == 4 ? BitConverter.ToSingle(Take(4)) : BitConverter.ToDouble(Take(8));
            }
            case 0x6E: // MONEYN
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                long raw = len == 4 ? Int() : ((long)Int() << 32) | (uint)Int();
                return raw / 10000m;
            }
            case 0x6F: // DATETIMN
            {
                Byte();
                int len = Byte();
                if (len == 0) return null;
                if (len == 4) { int days4 = UShort(); int mins = UShort(); return new DateTime(1900, 1, 1).AddDays(days4).AddMinutes(mins); }
                int days = Int();
                uint ticks = (uint)Int();
                return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
            }
            case 0x24: // GUIDTYPE
            {
                Byte();
                int len = Byte();
                return len == 0 ? null : new Guid(Take(16));
            }
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
            {
                Byte(); Byte();
                int scale = Byte();
                int len = Byte();
                if (len == 0) return null;
                bool positive = Byte() == 1;
                var mag = new byte[16];
                Buffer.BlockCopy(p, i, mag, 0, len - 1);
                i += len - 1;
                var value = new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, (byte)scale);
                return value;
            }
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // BIGVARCHAR
            case 0xAF: // BIGCHAR
            {
                bool unicode = type is 0xE7 or 0xEF;
                ushort max = UShort();
                Take(5); // collation
                byte[] data = max == 0xFFFF ? Plp() : ShortLen();
                if (data == null) return null;
                return unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0x63: // NTEXT
            case 0x23: // TEXT
            {
                Int();
                Take(5);
                int len = Int();
                if (len < 0) return null;
                var data = Take(len);
                return type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0xA5: // BIGVARBINARY
            case 0xAD: // BIGBINARY
            {
                ushort max = UShort();
                return max == 0xFFFF ? Plp() : ShortLen();
            }
            default:
                // Parameter types not listed, such as date, time or datetime2, throw here, though
                // SQL Server accepts them.
                throw new InvalidOperationException("unsupported parameter type 0x" + type.ToString("X2"));
        }
    }

    byte[] ShortLen()
    {
        ushort len = UShort();
        return len == 0xFFFF ? null : Take(len);
    }

    byte[] Plp()
    {
        long total = Long();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = Int();
            if (chunk == 0) break;
            ms.Write(Take(chunk));
        }
        return ms.ToArray();
    }
}
