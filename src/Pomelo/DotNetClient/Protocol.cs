/*
 * Speaks the Pomelo protocol over one Transporter, which the constructor creates and starts. start
 * sends the handshake with the sys and user objects. When the server's reply arrives on the
 * receive thread, processPackage checks its code, sends the ack and runs the handshake callback.
 * Data packages are decoded and queued on the client, while a kick or a closed connection ends in
 * pc.disconnect.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    /// <summary>
    /// The Pomelo protocol over one transporter: handshake and its ack, data messages to and
    /// from the client, kick.
    /// </summary>
    public class Protocol
    {
        public Transporter transporter;
        PomeloClient pc;
        Action<JsonObject> handshakeCallback;

        public Protocol(PomeloClient pc, Socket socket, bool isTcp, IPEndPoint ep = null, IntPtr kcpSocket = default(IntPtr))
        {
            this.pc = pc;
            transporter = new Transporter(socket, isTcp, ep, kcpSocket, processPackage);
            transporter.onDisconnect = () => pc.disconnect();
            transporter.start();
        }

        // Sends the handshake; the callback runs where the reply is read.
        internal void start(JsonObject user, Action<JsonObject> callback)
        {
            handshakeCallback = callback;
            JsonObject sys = new JsonObject();
            sys["type"] = "unity-socket";
            sys["version"] = "0.3.0";
            JsonObject msg = new JsonObject();
            msg["sys"] = sys;
            // A null user is sent as an empty object.
            msg["user"] = user != null ? user : new JsonObject();
            // The handshake body is plain JSON text, not a MessageProtocol message.
            transporter.send(PackageProtocol.encode(PackageType.PKG_HANDSHAKE, Encoding.UTF8.GetBytes(msg.ToString())));
        }

        // A request when id > 0, a notify when id is 0.
        internal void send(string route, uint id, JsonObject msg)
        {
            MessageType type = id > 0 ? MessageType.MSG_REQUEST : MessageType.MSG_NOTIFY;
            byte[] body = MessageProtocol.encode(new Message(type, id, route, msg));
            transporter.send(PackageProtocol.encode(PackageType.PKG_DATA, body));
        }

        void processPackage(Package package)
        {
            // Package types other than handshake, data and kick, heartbeats included, are ignored.
            switch (package.type)
            {
                case PackageType.PKG_HANDSHAKE:
                    JsonObject data = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(Encoding.UTF8.GetString(package.body));
                    // Any code but 200 sets ERROR and returns without an ack, so the handshake
                    // callback never runs.
                    if (Convert.ToInt32(data["code"]) != 200)
                    {
                        pc.NetWorkChanged(NetWorkState.ERROR);
                        return;
                    }
                    // The ack has a null body, so it is only the 4-byte header.
                    transporter.send(PackageProtocol.encode(PackageType.PKG_HANDSHAKE_ACK, null));
                    if (handshakeCallback != null)
                        handshakeCallback(data);
                    break;
                case PackageType.PKG_DATA:
                    // Only queued here; responses and pushes run later, in PomeloClient.update.
                    pc.processMessage(MessageProtocol.decode(package.body));
                    break;
                case PackageType.PKG_KICK:
                    pc.disconnect();
                    break;
            }
        }

        internal void close()
        {
            transporter.close();
        }
    }
}
