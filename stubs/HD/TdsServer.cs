// Stand-in for the accounting SQL Server ("ХД"): a TCP server on 127.0.0.1 that speaks as much of SQL Server's TDS
// protocol as System.Data.SqlClient needs to call a stored procedure: pre-login without encryption, login with a user
// name and password, an RPC request with NVarChar/NChar/DateTime/Xml parameters, and the return status, output
// parameters and DONE tokens in the reply. The procedures themselves are in Procedures.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ixlatro.Calculation.HD
{
    public class TdsServer : IDisposable
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, Reply = 0x04;
        private const int PacketSize = 4096;
        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        private readonly TcpListener listener;
        private readonly Procedures procedures;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>Listens on 127.0.0.1 at the port (0 takes a free one, see Port) and answers from the data file.</summary>
        public TdsServer(int port, string dataFile)
        {
            procedures = new Procedures(dataFile);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>hd.xml beside this assembly (where it was built, also when the assembly runs from a shadow copy).</summary>
        public static string DefaultDataFile => Path.Combine(Path.GetDirectoryName(new Uri(typeof(TdsServer).Assembly.CodeBase).LocalPath), "hd.xml");

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>Stops listening and closes the connections it serves.</summary>
        public void Dispose()
        {
            listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        if (type == PreLogin)
                            Send(stream, PreLoginReply());
                        else if (type == Login7)
                            Send(stream, LoginReply(message));
                        else if (type == Rpc)
                            Send(stream, RpcReply(message));
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
            lock (clients)
                clients.Remove(client);
        }

        // A message is one or more packets: an 8-byte header (type, status with bit 1 on the last packet, big-endian
        // length including the header, ...) and the data.
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var data = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header, 8))
                    return null;
                type = header[0];
                byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length))
                    return null;
                data.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return data.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) <= 0)
                    return false;
            return true;
        }

        private static void Send(Stream stream, byte[] data)
        {
            for (int offset = 0, id = 1; ; id++)
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + size == data.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = (byte)id;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
                if (last)
                    break;
            }
        }

        // Options VERSION, ENCRYPTION (2: not supported, so nothing is encrypted), INSTOPT (0: the instance matches),
        // THREADID and MARS, each as token, big-endian offset and length, then 0xFF and the values.
        private static byte[] PreLoginReply()
        {
            byte[][] values = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var w = new MemoryStream();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Write(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)values[i].Length }, 0, 5);
                offset += values[i].Length;
            }
            w.WriteByte(0xFF);
            foreach (byte[] value in values)
                w.Write(value, 0, value.Length);
            return w.ToArray();
        }

        // LOGIN7: a fixed part, then offset/length pairs (in characters) of the strings; the user name at 40, the
        // password at 44 and the database at 68. The password's bytes have their halves swapped and are XORed with 0xA5.
        private byte[] LoginReply(byte[] login)
        {
            string user = LoginString(login, 40, false), password = LoginString(login, 44, true), database = LoginString(login, 68, false);
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            if (user != procedures.User || password != procedures.Password)
                return Error(w, 18456, 14, "Login failed for user '" + user + "'.");
            if (database.Length > 0 && !string.Equals(database, procedures.Database, StringComparison.OrdinalIgnoreCase))
                return Error(w, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            // ENVCHANGE: the database, then the collation (LCID 0x0409, sort id 52) the client sends its strings with.
            byte[] name = Encoding.Unicode.GetBytes(procedures.Database);
            w.Write((byte)0xE3); w.Write((ushort)(3 + name.Length)); w.Write((byte)1); w.Write((byte)procedures.Database.Length); w.Write(name); w.Write((byte)0);
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 52 }); w.Write((byte)0);
            // LOGINACK: interface, TDS 7.4 (high byte first), program name and version.
            byte[] program = Encoding.Unicode.GetBytes("HD");
            w.Write((byte)0xAD); w.Write((ushort)(10 + program.Length)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 0x04 }); w.Write((byte)2); w.Write(program); w.Write(new byte[] { 11, 0, 0x0B, 0xB8 });
            return Done(w, 0xFD, 0);
        }

        private static string LoginString(byte[] login, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            byte[] text = new byte[length];
            Buffer.BlockCopy(login, offset, text, 0, length);
            if (password)
                for (int i = 0; i < length; i++)
                {
                    int b = text[i] ^ 0xA5;
                    text[i] = (byte)((b << 4 | b >> 4) & 0xFF);
                }
            return Encoding.Unicode.GetString(text);
        }

        // RPC: ALL_HEADERS (skipped by its length), the procedure name, option flags, then the parameters: name,
        // status (bit 1: output), type info and value. The reply is the return status, one RETURNVALUE per output
        // parameter and DONEPROC.
        private byte[] RpcReply(byte[] rpc)
        {
            var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            var outputs = new List<string>();
            string result;
            try
            {
                var r = new BinaryReader(new MemoryStream(rpc), Encoding.Unicode);
                r.ReadBytes((int)r.ReadUInt32() - 4);
                string procedure = ReadString(r, r.ReadUInt16());
                r.ReadUInt16();
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    string name = ReadString(r, r.ReadByte());
                    if ((r.ReadByte() & 0x01) != 0)
                        outputs.Add(name);
                    values[name] = ReadValue(r);
                }
                result = procedures.Call(procedure, values);
            }
            catch (Exception e)
            {
                return Error(w, e is ArgumentException ? 2812 : 50000, 16, e.Message);
            }
            w.Write((byte)0x79); w.Write(0);
            for (int i = 0; i < outputs.Count; i++)
            {
                w.Write((byte)0xAC); w.Write((ushort)i); w.Write((byte)outputs[i].Length); w.Write(Encoding.Unicode.GetBytes(outputs[i]));
                w.Write((byte)0x01); w.Write(0u); w.Write((ushort)0x01);
                w.Write((byte)0xF1); w.Write((byte)0);
                if (result == null)
                {
                    w.Write(ulong.MaxValue);
                    continue;
                }
                byte[] xml = Encoding.Unicode.GetBytes(result);
                w.Write((ulong)xml.Length); w.Write(xml.Length); w.Write(xml); w.Write(0);
            }
            return Done(w, 0xFE, 0);
        }

        private static string ReadString(BinaryReader r, int chars) => Encoding.Unicode.GetString(r.ReadBytes(chars * 2));

        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                    int max = r.ReadUInt16();
                    r.ReadBytes(5); // collation
                    byte[] text = max == 0xFFFF ? ReadPlp(r) : ReadShortLen(r);
                    return text == null ? null : Encoding.Unicode.GetString(text);
                case 0x6F: // DATETIMN: days since 1900-01-01 and 1/300 seconds
                    r.ReadByte();
                    int length = r.ReadByte();
                    if (length == 0)
                        return null;
                    if (length == 4)
                        return SqlEpoch.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return SqlEpoch.AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() * 10 / 3.0);
                case 0xF1: // XML without a schema collection
                    if (r.ReadByte() != 0)
                        throw new NotSupportedException("xml schema collection");
                    byte[] xml = ReadPlp(r);
                    return xml == null ? null : Encoding.Unicode.GetString(xml);
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
        }

        private static byte[] ReadShortLen(BinaryReader r)
        {
            int length = r.ReadUInt16();
            return length == 0xFFFF ? null : r.ReadBytes(length);
        }

        // PLP (partially length-prefixed): the total length (all ones: NULL), then chunks with their lengths, ending with 0.
        private static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            var data = new MemoryStream();
            for (int length; (length = (int)r.ReadUInt32()) != 0;)
                data.Write(r.ReadBytes(length), 0, length);
            return data.ToArray();
        }

        // ERROR: number, state, class, message, server name, procedure name and line; then DONE with its error bit.
        private static byte[] Error(BinaryWriter w, int number, byte severity, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message), server = Encoding.Unicode.GetBytes("HD");
            w.Write((byte)0xAA); w.Write((ushort)(14 + text.Length + server.Length));
            w.Write(number); w.Write((byte)1); w.Write(severity);
            w.Write((ushort)message.Length); w.Write(text); w.Write((byte)2); w.Write(server); w.Write((byte)0); w.Write(0);
            return Done(w, 0xFD, 0x02);
        }

        private static byte[] Done(BinaryWriter w, byte token, ushort status)
        {
            w.Write(token); w.Write(status); w.Write((ushort)0); w.Write(0UL);
            return ((MemoryStream)w.BaseStream).ToArray();
        }
    }
}
