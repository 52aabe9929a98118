// Stand-in for SQL Server: a TDS listener on localhost that answers "SELECT [TOP n] columns FROM
// table" from DataSet XML files, every column as NVARCHAR. The database named in the login is the
// file <data folder>/<database>.xml; the login's Windows token is taken as it is.
// Usage: TdsServer.exe <data folder> [port, 1433 unless given]
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace TdsServer
{
    public static class Program
    {
        private static readonly Regex selectPattern = new Regex(@"^\s*SELECT\s+(?:TOP\s+(\d+)\s+)?(.+?)\s+FROM\s+\[?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static void Main(string[] args)
        {
            string folder = args[0];
            TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
            listener.Start();
            while (true)
            {
                // Each connection gets its own thread, since the client keeps pooled connections open.
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, folder)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string folder)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    DataSet database = null;
                    byte type;
                    byte[] body;
                    while ((body = ReadMessage(stream, out type)) != null)
                    {
                        BinaryWriter reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        if (type == 0x12)
                        {
                            PreLogin(reply);
                        }
                        else if (type == 0x10)
                        {
                            database = Login(body, folder, reply);
                        }
                        else if (type == 0x01 && database != null)
                        {
                            // The statement follows the ALL_HEADERS block, whose first 4 bytes hold its length.
                            int headers = BitConverter.ToInt32(body, 0);
                            Select(database, Encoding.Unicode.GetString(body, headers, body.Length - headers), reply);
                        }
                        else
                        {
                            Error(reply, 40000, "Only logins and SQL batches are served.");
                        }
                        WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
        }

        private static void PreLogin(BinaryWriter reply)
        {
            // Options VERSION, ENCRYPTION (not supported, so no TLS), INSTOPT, THREADID and MARS,
            // each as token, big-endian offset and length, then their data.
            reply.Write(new byte[] {
                0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF,
                9, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00 });
        }

        private static DataSet Login(byte[] body, string folder, BinaryWriter reply)
        {
            string name = Encoding.Unicode.GetString(body, BitConverter.ToUInt16(body, 68), 2 * BitConverter.ToUInt16(body, 70));
            string file = Path.Combine(folder, name + ".xml");
            // An empty database name is refused with error 4060 here, whereas SQL Server would
            // open the login's default database.
            if (name.Length == 0 || !File.Exists(file))
            {
                Error(reply, 4060, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
                return null;
            }
            DataSet database = new DataSet();
            database.ReadXml(file);
            EnvChange(reply, 1, name, "master");
            reply.Write((byte)0xAD);
            reply.Write((ushort)(1 + 4 + 1 + 2 * "TdsServer".Length + 4));
            reply.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            BVarChar(reply, "TdsServer");
            reply.Write(new byte[] { 9, 0, 0, 0 });
            // The packet size is always reported as 4096, the size WriteMessage also uses,
            // whatever size the login asked for; SQL Server grants the requested size within its
            // limits.
            EnvChange(reply, 4, "4096", "4096");
            Done(reply, 0, 0, 0);
            return database;
        }

        private static void Select(DataSet database, string sql, BinaryWriter reply)
        {
            Match match = selectPattern.Match(sql);
            DataTable table = match.Success ? database.Tables[match.Groups[3].Value] : null;
            if (table == null)
            {
                Error(reply, 208, match.Success ? "Invalid object name '" + match.Groups[3].Value + "'." : "Only SELECT columns FROM table is served.");
                return;
            }
            // A star is not expanded to all columns here, unlike SQL Server: it is taken as a
            // column name and refused with error 207.
            string[] columns = match.Groups[2].Value.Split(',');
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = columns[i].Trim().Trim('[', ']');
                if (!table.Columns.Contains(columns[i]))
                {
                    Error(reply, 207, "Invalid column name '" + columns[i] + "'.");
                    return;
                }
            }
            reply.Write((byte)0x81);
            reply.Write((ushort)columns.Length);
            foreach (string column in columns)
            {
                // User type, flags (nullable), NVARCHAR(4000) and its collation, then the name.
                reply.Write(new byte[] { 0, 0, 0, 0, 1, 0, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(reply, column);
            }
            int count = match.Groups[1].Success ? Math.Min(int.Parse(match.Groups[1].Value), table.Rows.Count) : table.Rows.Count;
            for (int r = 0; r < count; r++)
            {
                reply.Write((byte)0xD1);
                foreach (string column in columns)
                {
                    object value = table.Rows[r][column];
                    if (value == DBNull.Value)
                    {
                        reply.Write((ushort)0xFFFF);
                    }
                    else
                    {
                        reply.Write((ushort)(2 * value.ToString().Length));
                        reply.Write(value.ToString().ToCharArray());
                    }
                }
            }
            Done(reply, 0x10, 0xC1, count);
        }

        private static void Error(BinaryWriter reply, int number, string message)
        {
            reply.Write((byte)0xAA);
            reply.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * "TdsServer".Length + 1 + 4));
            reply.Write(number);
            reply.Write(new byte[] { 1, 16 });
            reply.Write((ushort)message.Length);
            reply.Write(message.ToCharArray());
            BVarChar(reply, "TdsServer");
            BVarChar(reply, "");
            reply.Write(1);
            Done(reply, 0x02, 0, 0);
        }

        private static void EnvChange(BinaryWriter reply, byte type, string newValue, string oldValue)
        {
            reply.Write((byte)0xE3);
            reply.Write((ushort)(1 + 1 + 2 * newValue.Length + 1 + 2 * oldValue.Length));
            reply.Write(type);
            BVarChar(reply, newValue);
            BVarChar(reply, oldValue);
        }

        private static void Done(BinaryWriter reply, ushort status, ushort command, long rows)
        {
            reply.Write((byte)0xFD);
            reply.Write(status);
            reply.Write(command);
            reply.Write(rows);
        }

        private static void BVarChar(BinaryWriter reply, string value)
        {
            reply.Write((byte)value.Length);
            reply.Write(value.ToCharArray());
        }

        /// <summary>
        /// Joins the packets of one client message; null when the client has closed the connection.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header))
                    return null;
                byte[] payload = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, payload))
                    return null;
                type = header[0];
                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 1) == 0);
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            }
            return true;
        }

        private static void WriteMessage(Stream stream, byte[] message)
        {
            byte packetId = 1;
            int offset = 0;
            do
            {
                int length = Math.Min(4088, message.Length - offset);
                bool last = offset + length == message.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
                stream.Write(message, offset, length);
                offset += length;
            }
            while (offset < message.Length);
        }
    }
}
