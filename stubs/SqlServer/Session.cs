// Stand-in for Microsoft SQL Server (see Program.cs): one client connection, its TDS messages
// and the SQLite connection that runs its SQL.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>
/// Serves one TCP client for its whole life: Run reads complete TDS messages, dispatches each by
/// type, builds the reply in a fresh TdsWriter and sends it back as packets. A LOGIN7 request must
/// come first, because it opens the SQLite connection that every later batch, RPC and transaction
/// request uses. The connection and the current transaction id belong to this session alone.
/// </summary>
class Session
{
    const byte PRELOGIN = 0x12, LOGIN7 = 0x10, SQLBATCH = 0x01, RPC = 0x03, TRANSACTION = 0x0E, ATTENTION = 0x06;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    /// <summary>
    /// Serializes Open across sessions, so two first logins to the same new database cannot both
    /// see the file as missing and both run the schema scripts.
    /// </summary>
    static readonly object CreateLock = new();
    /// <summary>
    /// Shared by all sessions and advanced with Interlocked, so every BEGIN gets a distinct
    /// non-zero id.
    /// </summary>
    static long nextTransaction;

    readonly TcpClient client;
    readonly NetworkStream stream;
    SqliteConnection db;
    /// <summary>
    /// Holds zero while no transaction is open; Transaction reports this value back to the client
    /// as the id being ended.
    /// </summary>
    long transaction;

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    /// <summary>
    /// Every request gets exactly one reply message, errors included, because each handler writes
    /// its own done token. The loop ends when the peer closes the stream. I/O errors end the
    /// session quietly, while any other exception is logged and also ends it. The finally block
    /// always disposes the database and closes the socket.
    /// </summary>
    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, payload) = ReadMessage();
                if (payload == null) break;
                var w = new TdsWriter();
                switch (type)
                {
                    case PRELOGIN: PreLogin(w); break;
                    case LOGIN7: Login(payload, w); break;
                    case SQLBATCH:
                        // The batch text is UTF-16 after the ALL_HEADERS block. Each batch gets a
                        // new case-insensitive variable table, so variables never carry over from
                        // one batch to the next.
                        Execute(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload)), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w, false);
                        break;
                    case RPC: Rpc(payload, w); break;
                    case TRANSACTION: Transaction(payload, w); break;
                    // Requests run to completion before the next read, so a cancel finds nothing
                    // running and is only acknowledged with a done token.
                    case ATTENTION: w.Done(0x20, 0, 0); break;
                    // The exception reaches the general catch in Run, which logs it and drops the
                    // connection.
                    default: throw new InvalidDataException("unsupported TDS message " + type);
                }
                Send(w.ToArray());
            }
        }
        catch (Exception ex) when (ex is IOException or SocketException or ObjectDisposedException)
        {
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
        finally
        {
            db?.Dispose();
            client.Close();
        }
    }

    #region packets
    (byte, byte[]) ReadMessage()
    {
        // Reassembles one message from as many packets as it takes, joining their payloads in
        // arrival order; a null payload means the stream ended, even in the middle of a message.
        var body = new MemoryStream();
        byte type = 0;
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return (0, null);
            type = header[0];
            // The length is big-endian and includes the 8-byte header; for example, bytes 0x01
            // 0x00 give 256, so 248 payload bytes follow.
            int length = (header[2] << 8) | header[3];
            var data = new byte[length - 8];
            if (!ReadExactly(data)) return (0, null);
            body.Write(data);
            // Bit 0 of the status byte marks the last packet of the message.
            if ((header[1] & 0x01) != 0) return (type, body.ToArray());
        }
    }

    /// <summary>
    /// Read may return fewer bytes than asked for, so it loops until the buffer is full; a read of
    /// 0 means the peer closed, and the method returns false.
    /// </summary>
    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    /// <summary>
    /// Splits a reply into packets of at most 4096 bytes, or 4088 bytes of payload each. For
    /// example, a 10000-byte reply goes out as 4088, 4088 and 1824 bytes. Only the last packet has
    /// status 1. The ids count up from 1 and wrap as a byte. The header bytes this method does not
    /// set stay zero.
    /// </summary>
    void Send(byte[] message)
    {
        const int size = 4096;
        byte id = 1;
        int offset = 0;
        // Because this is a do-while loop, an empty reply still goes out as one 8-byte packet
        // marked last.
        do
        {
            int len = Math.Min(size - 8, message.Length - offset);
            bool last = offset + len >= message.Length;
            var packet = new byte[len + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((len + 8) >> 8);
            packet[3] = (byte)(len + 8);
            packet[6] = id++;
            Buffer.BlockCopy(message, offset, packet, 8, len);
            stream.Write(packet);
            offset += len;
        } while (offset < message.Length);
    }

    /// <summary>
    /// The first four bytes give the total length of the header block, including those four bytes,
    /// so the value is also the offset where the request body starts.
    /// </summary>
    static int SkipHeaders(byte[] payload)
    {
        // ALL_HEADERS (TDS 7.2 and later): a total length that counts itself.
        return BitConverter.ToInt32(payload, 0);
    }
    #endregion

    #region login
    /// <summary>
    /// Writes the option table first: one 5-byte entry per option (token, big-endian offset,
    /// big-endian length), ending with 0xFF. The option data follows the table in the same order.
    /// </summary>
    void PreLogin(TdsWriter w)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        // Data starts right after the table of 5 entries of 5 bytes and its terminator, at 26. The
        // second option's data then starts at 26 + 6 = 32.
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.Byte((byte)i);
            w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
            w.Byte(0); w.Byte((byte)data[i].Length);
            offset += data[i].Length;
        }
        w.Byte(0xFF);
        foreach (var d in data) w.Bytes(d);
    }

    /// <summary>
    /// Reads fixed LOGIN7 offsets: the requested packet size at 8, and the database name's offset
    /// and character count at 68 and 70. The count is in characters, so it is doubled to get UTF-16
    /// bytes.
    /// </summary>
    void Login(byte[] p, TdsWriter w)
    {
        uint tdsVersion = BitConverter.ToUInt32(p, 4);
        int packetSize = BitConverter.ToInt32(p, 8);
        string database = Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, 68), BitConverter.ToUInt16(p, 70) * 2);
        if (database == "") database = "master";
        try
        {
            Open(database);
        }
        catch (Exception ex)
        {
            // Returning here before LOGINACK, with only an error and a done token flagged as an
            // error, makes the client treat the login as failed.
            w.Error(4060, 1, 11, "Cannot open database \"" + database + "\" requested by the login. " + ex.Message);
            w.Done(0x02, 0, 0);
            return;
        }
        // Reports the opened database as the new current database, replacing master.
        w.EnvChange(1, database, "master");
        w.Byte(0xE3); w.UShort(8); w.Byte(7); w.Byte(5); w.Bytes(Collation); w.Byte(0);
        // LOGINACK
        var prog = Encoding.Unicode.GetBytes("SQL Server stand-in");
        // The length counts the interface byte, the 4-byte TDS version, the name-length byte, the
        // name and the 4-byte program version. For example, a 19-character name is 38 bytes,
        // giving 1 + 4 + 1 + 38 + 4 = 48.
        w.Byte(0xAD); w.UShort((ushort)(1 + 4 + 1 + prog.Length + 4));
        w.Byte(1);
        w.Byte(0x74); w.Byte(0x00); w.Byte(0x00); w.Byte(0x04);
        w.Byte((byte)(prog.Length / 2)); w.Bytes(prog);
        w.Byte(16); w.Byte(0); w.Byte(0); w.Byte(0);
        // Echoes the client's requested packet size as the new value, although Send always cuts
        // packets at 4096 bytes.
        w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
        w.Done(0, 0, 0);
    }

    void Open(string database)
    {
        // Rejecting file-name-invalid characters and ".." keeps the name a single file name inside
        // Program.DataFolder.
        if (database.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || database.Contains(".."))
            throw new InvalidOperationException("bad database name");
        string file = Path.Combine(Program.DataFolder, database + ".db");
        lock (CreateLock)
        {
            // Checked before the connection opens, because opening creates the file.
            bool create = !File.Exists(file);
            // With pooling off, Dispose really closes the file, which the cleanup below needs
            // before it can delete it.
            db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
            db.Open();
            // Must run before the schema scripts, because they run through Execute and their
            // translated SQL may call these functions or use the collation.
            Register(db);
            using (var cmd = db.CreateCommand())
            {
                // Write-ahead logging lets sessions on the same file read while another writes,
                // and lock waits last up to 10 seconds before failing.
                cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000;";
                cmd.ExecuteNonQuery();
            }
            if (create)
            {
                try
                {
                    // The schema runs before the seed data. Each script gets its own writer, so a
                    // failure can be reported from that writer's LastError.
                    foreach (var name in new[] { "schema.sql", "seed.sql" })
                    {
                        var w = new TdsWriter();
                        if (!Execute(File.ReadAllText(Path.Combine(Program.DbFolder, name)), new(StringComparer.OrdinalIgnoreCase), w, false))
                            throw new InvalidOperationException(name + ": " + w.LastError);
                    }
                }
                catch
                {
                    // Removes the partly built file so that the next login tries the creation
                    // again. The exception is then rethrown, and Login reports it as error 4060.
                    db.Dispose();
                    SqliteConnection.ClearAllPools();
                    File.Delete(file);
                    throw;
                }
            }
        }
    }

    static void Register(SqliteConnection c)
    {
        // Registers a collation named TSQL and the tsql_ functions. Each function forwards to a
        // TSql helper, or in tsql_newid's case returns an upper-case new GUID on every call.
        c.CreateCollation("TSQL", TSql.Compare);
        c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("tsql_year", (object v) => TSql.DatePart(v, "year"));
        c.CreateFunction("tsql_month", (object v) => TSql.DatePart(v, "month"));
        c.CreateFunction("tsql_day", (object v) => TSql.DatePart(v, "day"));
        c.CreateFunction("tsql_dateadd", (string part, long n, object v) => TSql.DateAdd(part, n, v), false);
        c.CreateFunction("tsql_convert", (object v, long style) => TSql.Convert_(v, style));
    }
    #endregion

    #region requests
    /// <summary>
    /// The request code is the first value after the headers. The reply is a transaction
    /// environment change followed by a done token.
    /// </summary>
    void Transaction(byte[] p, TdsWriter w)
    {
        int i = SkipHeaders(p);
        ushort request = BitConverter.ToUInt16(p, i);
        // Captured before the switch, so commit and rollback report the id that is ending, not the
        // zero they set.
        var old = BitConverter.GetBytes(transaction);
        switch (request)
        {
            case 5: // TM_BEGIN_XACT
                Run("BEGIN");
                transaction = Interlocked.Increment(ref nextTransaction);
                // Length 11: the change type, a new-value length of 8, the 8 id bytes and an empty
                // old value.
                w.Byte(0xE3); w.UShort(1 + 1 + 8 + 1); w.Byte(8); w.Byte(8); w.Bytes(BitConverter.GetBytes(transaction)); w.Byte(0);
                break;
            case 7: // TM_COMMIT_XACT
            case 8: // TM_ROLLBACK_XACT
                // With no open transaction, no SQL runs, but the client still gets the change and
                // a success done.
                if (transaction != 0) Run(request == 7 ? "COMMIT" : "ROLLBACK");
                transaction = 0;
                w.Byte(0xE3); w.UShort(1 + 1 + 1 + 8); w.Byte((byte)(request == 7 ? 9 : 10)); w.Byte(0); w.Byte(8); w.Bytes(old);
                break;
            default:
                w.Error(50000, 1, 16, "unsupported transaction request " + request);
                w.Done(0x02, 0, 0);
                // Returns early because the error path has already written its own done token.
                return;
        }
        w.Done(0, 0, 0);
    }

    void Run(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Only sp_executesql is served, by name or by procedure id 10. Its first parameter is the SQL
    /// text and its second is the declaration list, which is skipped. The rest bind by their names,
    /// case-insensitively.
    /// </summary>
    void Rpc(byte[] p, TdsWriter w)
    {
        var r = new TdsReader(p, SkipHeaders(p));
        ushort nameLen = r.UShort();
        // A length of 0xFFFF means a numeric procedure id follows instead of a name.
        string proc = nameLen == 0xFFFF ? r.UShort().ToString(CultureInfo.InvariantCulture) : r.Chars(nameLen);
        r.UShort(); // option flags
        var values = new List<(string Name, object Value)>();
        while (!r.End)
        {
            // Each parameter is a length-prefixed name, a status byte that is ignored, and a typed
            // value decoded by TdsReader.
            string name = r.Chars(r.Byte());
            r.Byte(); // status flags
            values.Add((name, r.Value()));
        }
        if (proc != "10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            w.Error(2812, 62, 16, "Could not find stored procedure '" + proc + "'.");
            w.Done(0x02, 0, 0);
            return;
        }
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var (name, value) in values.Skip(2)) parameters[name] = value;
        Execute((string)values[0].Value, parameters, w, true);
    }

    /// <summary>Runs a batch statement by statement; returns false after an error.</summary>
    bool Execute(string sql, Dictionary<string, object> parameters, TdsWriter w, bool inProc)
    {
        // Inside an RPC each statement ends with the in-procedure done token. A plain batch uses
        // the ordinary done token and adds one final done at the end.
        byte doneToken = inProc ? (byte)0xFF : (byte)0xFD;
        bool ok = true;
        try
        {
            var statements = TSql.Translate(sql);
            foreach (var st in statements)
            {
                // Declared variables start as null, so a statement can bind them before any
                // assignment.
                foreach (var v in st.Declare) parameters[v] = null;
                // Statements with no SQL, such as bare declarations, send nothing to the client.
                if (st.Sql == null) continue;
                using var cmd = db.CreateCommand();
                cmd.CommandText = st.Sql;
                // Binds only the variables that actually appear as parameter tokens, each once. A
                // missing variable raises the T-SQL style "Must declare" error.
                foreach (var t in TSql.Tokenize(st.Sql).Where(t => t.Kind == TokKind.Param).Select(t => t.Text).Distinct())
                {
                    if (!parameters.TryGetValue(t, out var value))
                        throw new InvalidOperationException("Must declare the scalar variable \"" + t + "\".");
                    // Converts values SQLite cannot store as they are: dates become text, decimals
                    // become doubles, booleans become 1 or 0, and GUIDs become upper-case strings.
                    cmd.Parameters.AddWithValue(t, value switch
                    {
                        null => DBNull.Value,
                        DateTime d => TSql.DateText(d),
                        decimal m => (double)m,
                        bool b => b ? 1 : 0,
                        Guid g => g.ToString().ToUpperInvariant(),
                        _ => value,
                    });
                }
                using var reader = cmd.ExecuteReader();
                if (st.Assign.Count > 0)
                {
                    // Variables take the first row's columns in order; if there is no row, they
                    // keep their previous values.
                    if (reader.Read())
                        for (int i = 0; i < st.Assign.Count; i++) parameters[st.Assign[i]] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    w.Done(doneToken, 0x01, 0, 0);
                }
                else if (reader.FieldCount > 0)
                {
                    // Result.Write sends the columns and rows and returns the row count, which the
                    // done token reports.
                    long count = Result.Write(reader, w);
                    w.Done(doneToken, 0x11, 0xC1, count);
                }
                else
                {
                    // RecordsAffected is -1 for statements that change no rows, such as DDL, so it
                    // is clamped to 0.
                    w.Done(doneToken, 0x11, 0, Math.Max(reader.RecordsAffected, 0));
                }
            }
        }
        catch (Exception ex) when (ex is SqliteException or InvalidOperationException or FormatException or ArgumentException)
        {
            // Processing stops at the first failing statement, and later statements never run.
            // SQLite's "SQLite Error <code>: " prefix is removed, so the client sees only the
            // message. Exceptions of other types pass through to Run, which ends the connection.
            string message = ex is SqliteException se ? se.Message.Replace("SQLite Error " + se.SqliteErrorCode + ": ", "") : ex.Message;
            w.Error(50000, 1, 16, message);
            w.Done(doneToken, 0x03, 0, 0);
            ok = false;
        }
        if (inProc)
        {
            // The procedure's return status is 0 on success and 1 after an error; the closing done
            // token is flagged as an error when the batch failed.
            w.Byte(0x79); w.Int(ok ? 0 : 1); // RETURNSTATUS
            w.Done(0xFE, (ushort)(ok ? 0 : 0x02), 0xE0, 0);
        }
        else
        {
            w.Done(0xFD, 0, 0, 0);
        }
        return ok;
    }
    #endregion
}
