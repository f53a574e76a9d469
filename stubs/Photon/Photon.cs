// Stand-in for the Photon client library (ExitGames.Client.Photon): a peer connects over TCP to the realtime server at the
// "host:port" it is given (the realtime server's stand-in, stubs/PhotonServer), sends operations and hands the server's
// operation responses, events and the connection's status changes to its listener from Service, as the library does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ExitGames.Client.Photon
{
    public enum ConnectionProtocol : byte { Udp }

    // No level is named by the callers; the listener only receives it.
    public enum DebugLevel : byte { }

    public enum StatusCode
    {
        Connect,
        Disconnect,
        ExceptionOnConnect,
    }

    // Photon's own table type, keyed by any object.
    public class Hashtable : Dictionary<object, object> { }

    public class OperationResponse
    {
        public byte OperationCode;
        public short ReturnCode;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
    }

    public class EventData
    {
        public byte Code;
        public Dictionary<byte, object> Parameters = new Dictionary<byte, object>();
    }

    public interface IPhotonPeerListener
    {
        void DebugReturn(DebugLevel level, string message);
        void OnOperationResponse(OperationResponse operationResponse);
        void OnStatusChanged(StatusCode statusCode);
        void OnEvent(EventData eventData);
    }

    public class PhotonPeer
    {
        readonly IPhotonPeerListener listener_;
        // What arrived (statuses, responses, events), dispatched in order by Service.
        readonly Queue<Action> incoming_ = new Queue<Action>();
        Link link_;

        // One connection: its socket, and whether its end (Disconnect status) has been reported.
        class Link
        {
            public TcpClient Client = new TcpClient();
            public NetworkStream Stream;
            public bool Ended;
        }

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            listener_ = listener;
        }

        // Starts an attempt; its outcome arrives from Service as a status callback. False when the address is not
        // "host:port" or a connection is in use.
        public bool Connect(string serverAddress, string applicationName)
        {
            int colon = serverAddress == null ? -1 : serverAddress.LastIndexOf(':');
            int port;
            if (colon <= 0 || !int.TryParse(serverAddress.Substring(colon + 1), out port) || link_ != null) return false;
            string host = serverAddress.Substring(0, colon);
            Link link = new Link();
            link_ = link;
            Thread thread = new Thread(() => run(link, host, port));
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        // Connects, then reads the server's messages until the connection ends.
        void run(Link link, string host, int port)
        {
            try
            {
                link.Client.Connect(host, port);
                link.Stream = link.Client.GetStream();
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
                lock (incoming_)
                {
                    if (!link.Ended) incoming_.Enqueue(() => listener_.OnStatusChanged(StatusCode.ExceptionOnConnect));
                }
                end(link);
                return;
            }
            lock (incoming_)
            {
                // Dropped while connecting.
                if (link.Ended) return;
                incoming_.Enqueue(() => listener_.OnStatusChanged(StatusCode.Connect));
            }
            try
            {
                while (true)
                {
                    byte kind;
                    byte code;
                    short returnCode;
                    Dictionary<byte, object> parameters;
                    if (!Protocol.Read(link.Stream, out kind, out code, out returnCode, out parameters)) break;
                    if (kind == Protocol.Response)
                    {
                        OperationResponse response = new OperationResponse { OperationCode = code, ReturnCode = returnCode, Parameters = parameters };
                        enqueue(() => listener_.OnOperationResponse(response));
                    }
                    else if (kind == Protocol.Event)
                    {
                        EventData data = new EventData { Code = code, Parameters = parameters };
                        enqueue(() => listener_.OnEvent(data));
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
            {
            }
            end(link);
        }

        // The connection is over (closed by either side, or lost): reported once.
        void end(Link link)
        {
            lock (incoming_)
            {
                if (link.Ended) return;
                link.Ended = true;
                if (link_ == link) link_ = null;
                incoming_.Enqueue(() => listener_.OnStatusChanged(StatusCode.Disconnect));
            }
            link.Client.Close();
        }

        void enqueue(Action action)
        {
            lock (incoming_) incoming_.Enqueue(action);
        }

        // Dispatches what has arrived, in order.
        public void Service()
        {
            while (true)
            {
                Action next;
                lock (incoming_)
                {
                    if (incoming_.Count == 0) return;
                    next = incoming_.Dequeue();
                }
                next();
            }
        }

        // Closes the connection (or drops a pending attempt); the Disconnect status arrives from Service.
        public void Disconnect()
        {
            Link link = link_;
            if (link != null) end(link);
        }

        // Sends an operation; false when not connected.
        public bool OpCustom(byte customOpCode, Dictionary<byte, object> customOpParameters, bool sendReliable)
        {
            Link link = link_;
            if (link == null || link.Stream == null) return false;
            try
            {
                Protocol.Write(link.Stream, Protocol.Request, customOpCode, 0, customOpParameters);
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return false;
            }
        }
    }

    // The messages between a peer and the realtime server: a length, then the kind (request, response or event), the
    // operation or event code, the return code, and the parameters, each a key and a typed value.
    internal static class Protocol
    {
        public const byte Request = 1;
        public const byte Response = 2;
        public const byte Event = 3;

        enum Type : byte { Null, Byte, Bool, Int, Long, Double, String, Bytes, Ints, Longs, Strings }

        public static void Write(Stream stream, byte kind, byte code, short returnCode, Dictionary<byte, object> parameters)
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write(kind);
            w.Write(code);
            w.Write(returnCode);
            w.Write((byte)(parameters == null ? 0 : parameters.Count));
            if (parameters != null)
            {
                foreach (KeyValuePair<byte, object> p in parameters)
                {
                    w.Write(p.Key);
                    write(w, p.Value);
                }
            }
            byte[] bytes = body.ToArray();
            lock (stream)
            {
                stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        // False at the end of the stream.
        public static bool Read(Stream stream, out byte kind, out byte code, out short returnCode, out Dictionary<byte, object> parameters)
        {
            kind = code = 0;
            returnCode = 0;
            parameters = null;
            byte[] length = readExactly(stream, 4);
            if (length == null) return false;
            byte[] bytes = readExactly(stream, BitConverter.ToInt32(length, 0));
            if (bytes == null) return false;
            BinaryReader r = new BinaryReader(new MemoryStream(bytes));
            kind = r.ReadByte();
            code = r.ReadByte();
            returnCode = r.ReadInt16();
            parameters = new Dictionary<byte, object>();
            for (int n = r.ReadByte(); n > 0; n--)
            {
                byte key = r.ReadByte();
                parameters[key] = read(r);
            }
            return true;
        }

        static byte[] readExactly(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int done = 0; done < count;)
            {
                int n = stream.Read(bytes, done, count - done);
                if (n <= 0) return null;
                done += n;
            }
            return bytes;
        }

        static void write(BinaryWriter w, object value)
        {
            if (value == null) { w.Write((byte)Type.Null); }
            else if (value is byte) { w.Write((byte)Type.Byte); w.Write((byte)value); }
            else if (value is bool) { w.Write((byte)Type.Bool); w.Write((bool)value); }
            else if (value is int) { w.Write((byte)Type.Int); w.Write((int)value); }
            else if (value is long) { w.Write((byte)Type.Long); w.Write((long)value); }
            else if (value is double) { w.Write((byte)Type.Double); w.Write((double)value); }
            else if (value is string) { w.Write((byte)Type.String); w.Write((string)value); }
            else if (value is byte[]) { byte[] a = (byte[])value; w.Write((byte)Type.Bytes); w.Write(a.Length); w.Write(a); }
            else if (value is int[]) { int[] a = (int[])value; w.Write((byte)Type.Ints); w.Write(a.Length); foreach (int v in a) w.Write(v); }
            else if (value is long[]) { long[] a = (long[])value; w.Write((byte)Type.Longs); w.Write(a.Length); foreach (long v in a) w.Write(v); }
            else if (value is string[]) { string[] a = (string[])value; w.Write((byte)Type.Strings); w.Write(a.Length); foreach (string v in a) w.Write(v ?? string.Empty); }
            else throw new ArgumentException("Photon stand-in: no wire form for " + value.GetType());
        }

        static object read(BinaryReader r)
        {
            switch ((Type)r.ReadByte())
            {
            case Type.Byte: return r.ReadByte();
            case Type.Bool: return r.ReadBoolean();
            case Type.Int: return r.ReadInt32();
            case Type.Long: return r.ReadInt64();
            case Type.Double: return r.ReadDouble();
            case Type.String: return r.ReadString();
            case Type.Bytes: return r.ReadBytes(r.ReadInt32());
            case Type.Ints: { int[] a = new int[r.ReadInt32()]; for (int i = 0; i < a.Length; i++) a[i] = r.ReadInt32(); return a; }
            case Type.Longs: { long[] a = new long[r.ReadInt32()]; for (int i = 0; i < a.Length; i++) a[i] = r.ReadInt64(); return a; }
            case Type.Strings: { string[] a = new string[r.ReadInt32()]; for (int i = 0; i < a.Length; i++) a[i] = r.ReadString(); return a; }
            default: return null;
            }
        }
    }
}

namespace Photon
{
    // The namespace is imported by a uScript file that calls nothing in it.
    internal static class NamespaceImport { }
}
