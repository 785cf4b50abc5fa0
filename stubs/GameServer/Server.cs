// Stand-in for the game's server: the standard Pomelo protocol (packages, messages with JSON
// bodies) on 127.0.0.1, TCP and UDP on the port, KCP (the KCP stand-in over UDP) on port + 1,
// with the fight routes the client uses. Prints each message it handles.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using SimpleJson;
using KCP;

namespace GameServer
{
    public class Server
    {
        public readonly int port;

        TcpListener tcpListener;
        Socket udpSocket;
        Socket kcpSocket;
        volatile bool running;

        // Every package is handled under this lock, so the game state and the sends are serialized.
        readonly object gameLock = new object();
        readonly List<Session> joined = new List<Session>();
        readonly List<JsonObject> frames = new List<JsonObject>();
        readonly List<Socket> tcpSockets = new List<Socket>();
        readonly Dictionary<EndPoint, Session> udpSessions = new Dictionary<EndPoint, Session>();
        readonly Dictionary<EndPoint, KcpSession> kcpSessions = new Dictionary<EndPoint, KcpSession>();

        public Server(int port)
        {
            this.port = port;
        }

        // Binds TCP and UDP on port and UDP for KCP on port + 1; throws SocketException when taken.
        public void Start()
        {
            running = true;
            try
            {
                tcpListener = new TcpListener(IPAddress.Loopback, port);
                tcpListener.Start();
                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udpSocket.Bind(new IPEndPoint(IPAddress.Loopback, port));
                kcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                kcpSocket.Bind(new IPEndPoint(IPAddress.Loopback, port + 1));
            }
            catch (SocketException)
            {
                Stop();
                throw;
            }
            StartThread(AcceptLoop);
            StartThread(() => DatagramLoop(udpSocket, false));
            StartThread(() => DatagramLoop(kcpSocket, true));
        }

        public void Stop()
        {
            running = false;
            if (tcpListener != null) tcpListener.Stop();
            if (udpSocket != null) udpSocket.Close();
            if (kcpSocket != null) kcpSocket.Close();
            lock (gameLock)
            {
                foreach (Socket s in tcpSockets) s.Close();
                foreach (KcpSession s in kcpSessions.Values) kcp.ikcp_release(s.handle);
                kcpSessions.Clear();
            }
        }

        static void StartThread(ThreadStart loop)
        {
            Thread t = new Thread(loop);
            t.IsBackground = true;
            t.Start();
        }

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try { s = tcpListener.AcceptSocket(); }
                catch (Exception) { return; }
                lock (gameLock) tcpSockets.Add(s);
                Session session = new Session("tcp " + s.RemoteEndPoint, pkg => s.Send(pkg));
                StartThread(() => TcpLoop(s, session));
            }
        }

        void TcpLoop(Socket s, Session session)
        {
            byte[] buffer = new byte[65536];
            while (running)
            {
                int n;
                try { n = s.Receive(buffer); }
                catch (Exception) { n = 0; }
                if (n <= 0) break;
                lock (gameLock) Feed(session, buffer, n);
            }
            lock (gameLock)
            {
                joined.Remove(session);
                tcpSockets.Remove(s);
            }
            s.Close();
        }

        void DatagramLoop(Socket socket, bool isKcp)
        {
            byte[] buffer = new byte[65536];
            while (running)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try { n = socket.ReceiveFrom(buffer, ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                lock (gameLock)
                {
                    if (!running) return;
                    if (!isKcp)
                    {
                        Session session;
                        if (!udpSessions.TryGetValue(from, out session))
                        {
                            EndPoint to = from;
                            session = new Session("udp " + from, pkg => socket.SendTo(pkg, to));
                            udpSessions[from] = session;
                        }
                        Feed(session, buffer, n);
                        continue;
                    }
                    KcpSession ks;
                    if (!kcpSessions.TryGetValue(from, out ks))
                    {
                        if (n < 4) continue;
                        ks = new KcpSession(socket, from, BitConverter.ToUInt32(buffer, 0));
                        kcpSessions[from] = ks;
                    }
                    kcp.ikcp_input(ks.handle, buffer, n);
                    int size;
                    while ((size = kcp.ikcp_peeksize(ks.handle)) > 0)
                    {
                        byte[] msg = new byte[size];
                        kcp.ikcp_recv(ks.handle, msg, size);
                        Feed(ks, msg, size);
                    }
                }
            }
        }

        // Cuts the session's bytes into packages and handles each whole one.
        void Feed(Session session, byte[] bytes, int count)
        {
            for (int i = 0; i < count; i++) session.pending.Add(bytes[i]);
            while (session.pending.Count >= 4)
            {
                List<byte> p = session.pending;
                int length = (p[1] << 16) | (p[2] << 8) | p[3];
                if (p.Count < 4 + length) return;
                byte[] body = p.GetRange(4, length).ToArray();
                int type = p[0];
                p.RemoveRange(0, 4 + length);
                HandlePackage(session, type, body);
            }
        }

        void HandlePackage(Session session, int type, byte[] body)
        {
            // Only handshake (1), handshake ack (2) and data (4) packages are acted on, so
            // heartbeat (3) and kick (5) packages are dropped without reply, whereas a Pomelo
            // server with heartbeats enabled answers each heartbeat with one.
            switch (type)
            {
                case 1:
                    Console.WriteLine(session.name + " handshake " + Encoding.UTF8.GetString(body));
                    // The reply carries only code 200 and a heartbeat of 0, with no route
                    // dictionary or protobuf schemas such as a Pomelo server can send, so clients
                    // keep full string routes and JSON bodies, which is all HandleMessage reads.
                    session.Send(1, Encoding.UTF8.GetBytes("{\"code\":200,\"sys\":{\"heartbeat\":0}}"));
                    break;
                case 2:
                    Console.WriteLine(session.name + " handshake ack");
                    break;
                case 4:
                    HandleMessage(session, body);
                    break;
            }
        }

        void HandleMessage(Session session, byte[] buf)
        {
            // Flag byte (type << 1); request: varint id; request and notify: route.
            int offset = 0;
            // The lowest flag bit, Pomelo's route-compression bit, is ignored and the route is
            // always read as a one-byte length followed by the string, whereas in Pomelo a set bit
            // means a two-byte route code instead.
            int msgType = (buf[offset++] >> 1) & 0x07;
            uint id = 0;
            if (msgType == 0)
            {
                int shift = 0;
                byte b;
                do
                {
                    b = buf[offset++];
                    id |= (uint)(b & 0x7f) << shift;
                    shift += 7;
                } while (b >= 0x80);
            }
            int routeLength = buf[offset++];
            string route = Encoding.UTF8.GetString(buf, offset, routeLength);
            offset += routeLength;
            string json = Encoding.UTF8.GetString(buf, offset, buf.Length - offset);
            JsonObject msg = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(json);
            Console.WriteLine(session.name + (msgType == 0 ? " request " + id + " " : " notify ") + route + " " + json);

            JsonObject res = new JsonObject();
            res["code"] = 200L;
            switch (route)
            {
                case "fight.fightHandler.enter":
                    if (!joined.Contains(session)) joined.Add(session);
                    goto default;
                case "fight.fightHandler.frameKey":
                    JsonObject frame = new JsonObject();
                    frame["frame"] = (long)(frames.Count + 1);
                    frame["keys"] = msg.ContainsKey("keys") ? msg["keys"] : new JsonArray();
                    frames.Add(frame);
                    Push("onFrame", frame);
                    break;
                case "fight.fightHandler.getMissPackage":
                    long index = Convert.ToInt64(msg["index"]);
                    JsonArray list = new JsonArray();
                    foreach (JsonObject f in frames)
                        if ((long)f["frame"] >= index) list.Add(f);
                    res["frames"] = list;
                    break;
                case "fight.fightHandler.singleBoard":
                    Console.WriteLine(session.name + " single board stored: " + msg["frame"]);
                    break;
                case "fight.fightHandler.battleContinue":
                    res["flag"] = msg["flag"];
                    break;
                case "fight.fightHandler.battleContinueTimeout":
                    break;
                case "fight.fightHandler.battleEnd":
                    JsonObject end = new JsonObject();
                    end["result"] = msg["result"];
                    Push("onBattleEnd", end);
                    break;
                default:
                    foreach (KeyValuePair<string, object> kv in msg) res[kv.Key] = kv.Value;
                    res["code"] = 200L;
                    break;
            }
            if (msgType == 0)
            {
                // Response: flag 2 << 1, varint id, no route.
                List<byte> m = new List<byte>();
                m.Add(2 << 1);
                do
                {
                    byte b = (byte)(id & 0x7f);
                    id >>= 7;
                    m.Add(id > 0 ? (byte)(b | 0x80) : b);
                } while (id > 0);
                m.AddRange(Encoding.UTF8.GetBytes(res.ToString()));
                session.Send(4, m.ToArray());
            }
        }

        // Push: flag 3 << 1, route, body, to every joined client.
        void Push(string route, JsonObject body)
        {
            List<byte> m = new List<byte>();
            m.Add(3 << 1);
            byte[] r = Encoding.UTF8.GetBytes(route);
            m.Add((byte)r.Length);
            m.AddRange(r);
            m.AddRange(Encoding.UTF8.GetBytes(body.ToString()));
            Console.WriteLine("push " + route + " " + body + " to " + joined.Count + " client(s)");
            foreach (Session s in joined)
            {
                try { s.Send(4, m.ToArray()); }
                catch (Exception) { }
            }
        }

        class Session
        {
            public string name;
            public List<byte> pending = new List<byte>();
            protected Action<byte[]> sendRaw;

            public Session(string name, Action<byte[]> sendRaw)
            {
                this.name = name;
                this.sendRaw = sendRaw;
            }

            public void Send(int type, byte[] body)
            {
                byte[] pkg = new byte[4 + body.Length];
                pkg[0] = (byte)type;
                pkg[1] = (byte)(body.Length >> 16);
                pkg[2] = (byte)(body.Length >> 8);
                pkg[3] = (byte)body.Length;
                body.CopyTo(pkg, 4);
                sendRaw(pkg);
            }
        }

        // A KCP session: sends go through ikcp_send and are flushed at once.
        class KcpSession : Session
        {
            public IntPtr handle;
            kcp_output output;
            uint clock;

            public KcpSession(Socket socket, EndPoint to, uint conv) : base("kcp " + to, null)
            {
                handle = kcp.ikcp_create(conv, IntPtr.Zero);
                output = (buf, len, k, user) =>
                {
                    byte[] data = new byte[len];
                    Marshal.Copy(buf, data, 0, len);
                    socket.SendTo(data, to);
                    return 0;
                };
                kcp.ikcp_setoutput(handle, output);
                sendRaw = pkg =>
                {
                    kcp.ikcp_send(handle, pkg, pkg.Length);
                    clock += 10;
                    kcp.ikcp_update(handle, clock);
                };
            }
        }
    }
}
