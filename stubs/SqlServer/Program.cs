// Stand-in for SQL Server: a small TDS 7.4 server that hands every statement on to PostgreSQL through Npgsql. It
// speaks what System.Data.SqlClient under Mono uses: PRELOGIN without encryption, LOGIN7, SQL batches and RPC of
// sp_executesql. A leading "exec name args" becomes "CALL name(args)"; @name parameters stay parameters.
// Result columns go as int/bigint or as nvarchar text. Usage: SqlServer [port] [PostgreSQL connection string]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var epoch = new DateTime(1900, 1, 1);
byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
string pg = args.Length > 1 ? args[1] : "Host=127.0.0.1;Username=p543;Password=p543;Database=p543";
var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 1433);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client)
{
    using var stream = client.GetStream();
    using var db = new NpgsqlConnection(pg);
    try
    {
        for (var h = new byte[8]; ; )
        {
            var m = new MemoryStream();
            do
            {
                stream.ReadExactly(h);
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                stream.ReadExactly(body);
                m.Write(body);
            } while ((h[1] & 1) == 0);
            byte[] msg = m.ToArray();
            var o = new BinaryWriter(new MemoryStream());
            // Each request is answered in full before the next packet is read, so an attention
            // only gets a DONE reply and cancels nothing, unlike SQL Server.
            try
            {
                if (h[0] == 0x12) // PRELOGIN: version 16.0, encryption not supported
                    o.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
                else if (h[0] == 0x10) Login(o, db);
                else if (h[0] == 0x01) Exec(o, db, Encoding.Unicode.GetString(msg[BitConverter.ToInt32(msg)..]), new());
                else if (h[0] == 0x03) Rpc(o, db, msg);
                else Done(o, 0x20, 0, 0); // attention
            }
            catch (Exception e) when (e is not IOException)
            {
                Error(o, e.Message);
            }
            var data = ((MemoryStream)o.BaseStream).ToArray();
            for (int i = 0, n; ; i += n)
            {
                n = Math.Min(4088, data.Length - i);
                bool last = i + n == data.Length;
                stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
                stream.Write(data, i, n);
                if (last) break;
            }
        }
    }
    catch (IOException) { }
}

void Text(BinaryWriter o, string s, bool wide = false)
{
    if (wide) o.Write((short)s.Length); else o.Write((byte)s.Length);
    o.Write(Encoding.Unicode.GetBytes(s));
}

void Done(BinaryWriter o, int status, int command, long count)
{
    o.Write((byte)0xFD);
    o.Write((short)status);
    o.Write((short)command);
    o.Write(count);
}

void Error(BinaryWriter o, string message)
{
    // Every error goes out as number 50000, state 1, class 16, with the PostgreSQL message cut to
    // 2000 characters, where SQL Server sends each error's own number and class.
    message = message.Length > 2000 ? message[..2000] : message;
    o.Write((byte)0xAA);
    o.Write((short)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 8 + 1 + 4));
    o.Write(50000);
    o.Write((short)(16 << 8 | 1)); // state 1, class 16
    Text(o, message, true);
    Text(o, "P543");
    Text(o, "");
    o.Write(1);
    Done(o, 0x02, 0, 0);
}

void Login(BinaryWriter o, NpgsqlConnection db)
{
    // The LOGIN7 body is never read, so the user, password and database it names are ignored and
    // the session always opens PostgreSQL with pg, while SQL Server checks the login.
    db.Open();
    o.Write(new byte[] { 0xAD, 18, 0, 1, 0x74, 0, 0, 4 }); // LOGINACK, TDS 7.4
    Text(o, "P543");
    o.Write(new byte[] { 16, 0, 0, 0, 0xE3, 8, 0, 7, 5 }); // ENVCHANGE collation, then database
    o.Write(collation);
    o.Write(new byte[] { 0, 0xE3, 11, 0, 1 });
    Text(o, "P543");
    o.Write((byte)0);
    Done(o, 0, 0, 0);
}

// RPC of sp_executesql: statement, declarations, then the parameters (nvarchar, int, decimal/numeric, datetime).
void Rpc(BinaryWriter o, NpgsqlConnection db, byte[] m)
{
    var values = new List<NpgsqlParameter>();
    for (int p = BitConverter.ToInt32(m) + 6, len; p < m.Length; p += len)
    {
        string name = Encoding.Unicode.GetString(m, p + 1, 2 * m[p]).TrimStart('@');
        byte type = m[p += 2 + 2 * m[p]];
        p += type == 0xE7 ? 10 : type == 0x6A || type == 0x6C ? 5 : 3; // to the value's data
        len = type == 0xE7 ? BitConverter.ToUInt16(m, p - 2) : m[p - 1];
        bool isNull = len == 0xFFFF || len == 0 && type != 0xE7;
        if (isNull) len = 0;
        var b = new byte[17];
        Array.Copy(m, p, b, 0, Math.Min(len, 17));
        values.Add(new NpgsqlParameter(name, isNull ? DBNull.Value : type switch
        {
            0xE7 => Encoding.Unicode.GetString(m, p, len),
            0x26 => len == 8 ? BitConverter.ToInt64(b) : BitConverter.ToInt32(b),
            0x6A or 0x6C => new decimal(BitConverter.ToInt32(b, 1), BitConverter.ToInt32(b, 5), BitConverter.ToInt32(b, 9), b[0] == 0, m[p - 2]),
            0x6F => epoch.AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)),
            _ => throw new NotSupportedException($"TDS type 0x{type:X2}"),
        }));
    }
    Exec(o, db, (string)values[0].Value, values.Skip(2).ToList());
}

void Exec(BinaryWriter o, NpgsqlConnection db, string sql, List<NpgsqlParameter> parameters)
{
    var exec = Regex.Match(sql, @"^\s*exec(?:ute)?\s+([\w.]+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    if (exec.Success) sql = $"CALL {exec.Groups[1].Value}({exec.Groups[2].Value})";
    using var cmd = new NpgsqlCommand(sql, db);
    cmd.Parameters.AddRange(parameters.ToArray());
    using var r = cmd.ExecuteReader();
    do
        if (r.FieldCount > 0) Rows(o, r);
    while (r.NextResult());
    Done(o, r.RecordsAffected >= 0 ? 0x10 : 0, 0, Math.Max(r.RecordsAffected, 0));
}

void Rows(BinaryWriter o, NpgsqlDataReader r)
{
    o.Write((byte)0x81);
    o.Write((short)r.FieldCount);
    var size = new byte[r.FieldCount];
    for (int i = 0; i < r.FieldCount; i++)
    {
        var t = r.GetFieldType(i);
        size[i] = (byte)(t == typeof(long) ? 8 : t == typeof(int) || t == typeof(short) ? 4 : 0);
        o.Write(0);
        o.Write((short)1); // nullable
        if (size[i] > 0) o.Write(new byte[] { 0x26, size[i] });
        else
        {
            o.Write(new byte[] { 0xE7, 0x40, 0x1F });
            o.Write(collation);
        }
        Text(o, r.GetName(i));
    }
    long count = 0;
    for (; r.Read(); count++)
    {
        o.Write((byte)0xD1);
        for (int i = 0; i < r.FieldCount; i++)
        {
            object v = r.GetValue(i);
            if (v is DBNull) o.Write(size[i] > 0 ? new byte[] { 0 } : new byte[] { 0xFF, 0xFF });
            else if (size[i] == 8) { o.Write((byte)8); o.Write(Convert.ToInt64(v)); }
            else if (size[i] == 4) { o.Write((byte)4); o.Write(Convert.ToInt32(v)); }
            else
            {
                var text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                // Text longer than 8000 bytes is cut off here, while SQL Server sends a column's
                // value whole.
                o.Write((short)Math.Min(text.Length, 8000));
                o.Write(text, 0, Math.Min(text.Length, 8000));
            }
        }
    }
    Done(o, 0x11, 0xC1, count);
}
