// A stand-in for SQL Server, for running and testing the DAL here: the TDS side. It answers
// PRELOGIN, LOGIN7 and RPC requests as System.Data.SqlClient sends them, and hands each call to
// the SQLite engine. Only what SqlClient and src/Schema.sql use is spoken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace SqlServerStandIn
{
    /// <summary>
    /// Listens on 127.0.0.1 and serves each client connection on a task of its own.
    /// </summary>
    public sealed class TdsServer
    {
        const int PacketSize = 8000;
        const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, TabularResult = 0x04;

        readonly TcpListener listener;
        readonly SqliteEngine engine;

        TdsServer(TcpListener listener, SqliteEngine engine)
        {
            this.listener = listener;
            this.engine = engine;
        }

        /// <summary>The port it listens on (a free one when started on port 0).</summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// Runs the schema script into a new in-memory database and starts listening.
        /// </summary>
        public static TdsServer Start(int port, string scriptPath)
        {
            SqliteEngine engine = new SqliteEngine(File.ReadAllText(scriptPath));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            TdsServer server = new TdsServer(listener, engine);
            _ = Task.Run(server.AcceptClients);
            return server;
        }

        async Task AcceptClients()
        {
            while (true)
            {
                TcpClient client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte type = ReadMessage(stream, out byte[] message);
                        // Any other message type, such as a SQL batch or an attention, is read and
                        // left unanswered, whereas SQL Server answers both.
                        if (type == PreLogin)
                            Send(stream, PreLoginAnswer());
                        else if (type == Login7)
                            Send(stream, LoginAnswer());
                        else if (type == Rpc)
                        {
                            TokenWriter answer = new TokenWriter();
                            engine.Execute(message, answer);
                            Send(stream, answer.ToArray());
                        }
                    }
                }
                catch (IOException)
                {
                    // The client closed the connection.
                }
            }
        }

        /// <summary>
        /// Reads packets up to the one marked end-of-message and returns their type; a reset
        /// flag on a pooled connection needs no answer of its own.
        /// </summary>
        static byte ReadMessage(Stream stream, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                byte[] payload = new byte[((header[2] << 8) | header[3]) - header.Length];
                stream.ReadExactly(payload);
                body.Write(payload);
            }
            while ((header[1] & 0x01) == 0);
            message = body.ToArray();
            return header[0];
        }

        /// <summary>
        /// Frames the answer in packets of at most PacketSize bytes and sends them in one write.
        /// </summary>
        static void Send(Stream stream, byte[] message)
        {
            MemoryStream packets = new MemoryStream();
            int chunk = PacketSize - 8;
            byte packetId = 1;
            for (int offset = 0; offset == 0 || offset < message.Length; offset += chunk, packetId++)
            {
                int length = Math.Min(chunk, message.Length - offset);
                bool last = offset + length >= message.Length;
                int total = length + 8;
                // The SPID bytes of each packet header are always 0 here, whereas SQL Server puts
                // the session's id there.
                packets.Write(new byte[] { TabularResult, (byte)(last ? 1 : 0), (byte)(total >> 8), (byte)total, 0, 0, packetId, 0 });
                packets.Write(message, offset, length);
            }
            stream.Write(packets.ToArray());
        }

        static byte[] PreLoginAnswer()
        {
            (byte Token, byte[] Data)[] options =
            {
                (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), // VERSION 15.0.2000
                (0x01, new byte[] { 0x02 }),                     // ENCRYPTION not supported: no TLS
                (0x02, new byte[] { 0 }),                        // INSTOPT
                (0x03, new byte[0]),                             // THREADID
                (0x04, new byte[] { 0 }),                        // MARS off
            };
            List<byte> head = new List<byte>();
            List<byte> data = new List<byte>();
            int start = options.Length * 5 + 1;
            foreach ((byte token, byte[] bytes) in options)
            {
                int offset = start + data.Count;
                head.AddRange(new[] { token, (byte)(offset >> 8), (byte)offset, (byte)(bytes.Length >> 8), (byte)bytes.Length });
                data.AddRange(bytes);
            }
            head.Add(0xFF);
            head.AddRange(data);
            return head.ToArray();
        }

        static byte[] LoginAnswer()
        {
            // Only the collation is announced. SQL Server also sends ENVCHANGE tokens for the
            // database, the language and the packet size.
            TokenWriter answer = new TokenWriter();
            // ENVCHANGE: the collation (LCID 0x0409, sort 0x34); SqlClient needs it for strings.
            answer.Bytes(0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00);
            answer.LoginAck("SQL Server stand-in");
            answer.Done(0xFD, 0, 0, 0);
            return answer.ToArray();
        }
    }

    /// <summary>One parameter of an RPC call; IsDefault is the client's "use the default" flag.</summary>
    sealed class RpcParameter
    {
        public string Name;
        public bool IsDefault;
        public object Value;
    }

    /// <summary>
    /// An RPC request: a stored procedure by name, or sp_executesql (ProcID 10, Name null).
    /// </summary>
    sealed class RpcRequest
    {
        public string Name;
        public List<RpcParameter> Parameters = new List<RpcParameter>();

        static readonly Encoding CodePage1252 = CodePagesEncoding(1252);

        byte[] data;
        int position;

        static Encoding CodePagesEncoding(int codePage)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding(codePage);
        }

        public static RpcRequest Parse(byte[] message)
        {
            RpcRequest request = new RpcRequest { data = message };
            request.position = BitConverter.ToInt32(message, 0); // skips ALL_HEADERS
            int nameLength = request.UInt16();
            if (nameLength == 0xFFFF)
                request.UInt16(); // ProcID: SqlClient sends only sp_executesql (10) this way
            else
                request.Name = request.Unicode(nameLength * 2);
            request.UInt16(); // option flags
            while (request.position < message.Length)
            {
                RpcParameter parameter = new RpcParameter();
                parameter.Name = request.Unicode(request.Byte() * 2);
                parameter.IsDefault = (request.Byte() & 0x02) != 0;
                parameter.Value = request.Value();
                request.Parameters.Add(parameter);
            }
            return request;
        }

        /// <summary>Reads TYPE_INFO and the value that follows it; NULL is DBNull.</summary>
        object Value()
        {
            // A TYPE_INFO outside these cases, such as decimal, uniqueidentifier or varbinary,
            // throws NotSupportedException. SqliteEngine.Execute turns that into error 50000,
            // whereas SQL Server accepts those types.
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6F: // DATETIMN
                    Byte(); // max length
                    int length = Byte();
                    if (length == 0)
                        return DBNull.Value;
                    int start = position;
                    position += length;
                    if (type == 0x68)
                        return data[start] != 0;
                    if (type == 0x6D)
                        return length == 4 ? BitConverter.ToSingle(data, start) : BitConverter.ToDouble(data, start);
                    if (type == 0x6F)
                        return SqlDateTime.FromTds(BitConverter.ToInt32(data, start), BitConverter.ToUInt32(data, start + 4));
                    if (length == 8)
                        return BitConverter.ToInt64(data, start);
                    return length == 4 ? BitConverter.ToInt32(data, start) : length == 2 ? BitConverter.ToInt16(data, start) : (object)data[start];
                case 0xE7: // NVARCHAR
                case 0xA7: // BIGVARCHR
                    int maxLength = UInt16();
                    position += 5; // collation
                    byte[] bytes = maxLength == 0xFFFF ? PartiallyLengthPrefixed() : ShortLengthPrefixed();
                    if (bytes == null)
                        return DBNull.Value;
                    return type == 0xE7 ? Encoding.Unicode.GetString(bytes) : CodePage1252.GetString(bytes);
                case 0x63: // NTEXT
                    position += 4 + 5; // max length, collation
                    int textLength = Int32();
                    return textLength == -1 ? DBNull.Value : Unicode(textLength);
                default:
                    throw new NotSupportedException($"TDS type 0x{type:X2} is not supported by the stand-in.");
            }
        }

        byte[] ShortLengthPrefixed()
        {
            int length = UInt16();
            return length == 0xFFFF ? null : Bytes(length);
        }

        byte[] PartiallyLengthPrefixed()
        {
            if (BitConverter.ToUInt64(data, position) == ulong.MaxValue)
            {
                position += 8;
                return null;
            }
            position += 8; // total length
            MemoryStream bytes = new MemoryStream();
            for (int chunk = Int32(); chunk != 0; chunk = Int32())
                bytes.Write(Bytes(chunk));
            return bytes.ToArray();
        }

        byte Byte() => data[position++];

        int UInt16()
        {
            position += 2;
            return BitConverter.ToUInt16(data, position - 2);
        }

        int Int32()
        {
            position += 4;
            return BitConverter.ToInt32(data, position - 4);
        }

        byte[] Bytes(int count)
        {
            position += count;
            return data[(position - count)..position];
        }

        string Unicode(int byteCount) => Encoding.Unicode.GetString(Bytes(byteCount));
    }

    /// <summary>SQL Server's datetime on the wire: days since 1900-01-01 and 1/300-second ticks.</summary>
    static class SqlDateTime
    {
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        public static DateTime FromTds(int days, uint ticks) =>
            Epoch.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));

        public static void ToTds(DateTime value, BinaryWriter writer)
        {
            int days = (value.Date - Epoch).Days;
            uint ticks = (uint)Math.Round(value.TimeOfDay.TotalMilliseconds * 0.3);
            if (ticks >= 300u * 86400)
            {
                days++;
                ticks = 0;
            }
            writer.Write(days);
            writer.Write(ticks);
        }
    }

    /// <summary>The column types of the result sets the stand-in answers.</summary>
    enum ColumnType { Int, BigInt, Bit, Float, DateTime, NVarCharMax }

    /// <summary>Writes the tokens of one answer (little-endian, as TDS wants).</summary>
    sealed class TokenWriter
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream stream = new MemoryStream();
        readonly BinaryWriter writer;

        public TokenWriter() => writer = new BinaryWriter(stream);

        public byte[] ToArray() => stream.ToArray();

        public void Bytes(params byte[] bytes) => writer.Write(bytes);

        public void LoginAck(string programName)
        {
            writer.Write((byte)0xAD);
            writer.Write((ushort)(1 + 4 + 1 + programName.Length * 2 + 4));
            writer.Write((byte)1); // interface: SQL
            Bytes(0x74, 0x00, 0x00, 0x04); // TDS 7.4
            BVarChar(programName);
            Bytes(15, 0, 0x07, 0xD0); // version 15.0.2000
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            writer.Write(token);
            writer.Write(status);
            writer.Write(command);
            writer.Write(count);
        }

        public void ColumnMetadata(IReadOnlyList<(string Name, ColumnType Type)> columns)
        {
            writer.Write((byte)0x81);
            writer.Write((ushort)columns.Count);
            foreach ((string name, ColumnType type) in columns)
            {
                writer.Write(0); // user type
                writer.Write((ushort)0x0009); // nullable
                switch (type)
                {
                    case ColumnType.Int: Bytes(0x26, 4); break;
                    case ColumnType.BigInt: Bytes(0x26, 8); break;
                    case ColumnType.Bit: Bytes(0x68, 1); break;
                    case ColumnType.Float: Bytes(0x6D, 8); break;
                    case ColumnType.DateTime: Bytes(0x6F, 8); break;
                    default:
                        Bytes(0xE7, 0xFF, 0xFF);
                        Bytes(Collation);
                        break;
                }
                BVarChar(name);
            }
        }

        public void Row(IReadOnlyList<(string Name, ColumnType Type)> columns, object[] values)
        {
            writer.Write((byte)0xD1);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                ColumnType type = columns[i].Type;
                if (type == ColumnType.NVarCharMax)
                {
                    if (value == null)
                    {
                        writer.Write(ulong.MaxValue);
                        continue;
                    }
                    byte[] text = Encoding.Unicode.GetBytes((string)value);
                    writer.Write((ulong)text.Length);
                    if (text.Length > 0)
                    {
                        writer.Write(text.Length);
                        writer.Write(text);
                    }
                    writer.Write(0); // PLP terminator
                    continue;
                }
                if (value == null)
                {
                    writer.Write((byte)0);
                    continue;
                }
                switch (type)
                {
                    case ColumnType.Int: writer.Write((byte)4); writer.Write((int)value); break;
                    case ColumnType.BigInt: writer.Write((byte)8); writer.Write((long)value); break;
                    case ColumnType.Bit: writer.Write((byte)1); writer.Write((bool)value); break;
                    case ColumnType.Float: writer.Write((byte)8); writer.Write((double)value); break;
                    case ColumnType.DateTime: writer.Write((byte)8); SqlDateTime.ToTds((DateTime)value, writer); break;
                }
            }
        }

        public void ReturnStatus(int value)
        {
            writer.Write((byte)0x79);
            writer.Write(value);
        }

        public void Error(int number, string message)
        {
            writer.Write((byte)0xAA);
            // The class is always 16, and the server name, procedure name and line number are
            // always empty or zero, whereas SQL Server sends the error's own severity and fills in
            // those fields from the failing statement.
            writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
            writer.Write(number);
            writer.Write((byte)1); // state
            writer.Write((byte)16); // class
            writer.Write((ushort)message.Length);
            writer.Write(Encoding.Unicode.GetBytes(message));
            writer.Write((byte)0); // server name
            writer.Write((byte)0); // procedure name
            writer.Write(0); // line number
        }

        void BVarChar(string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
