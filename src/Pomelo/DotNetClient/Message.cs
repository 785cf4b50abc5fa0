/*
 * Defines the two framing layers of the Pomelo wire format. PackageProtocol puts a 4-byte header
 * on any body, and MessageProtocol turns a Message into the body of a data package and back.
 * Outgoing data is encoded by MessageProtocol and then wrapped by PackageProtocol.encode in
 * Protocol.send. Incoming bytes are cut into packages by Transporter, and Protocol passes the
 * PKG_DATA bodies to MessageProtocol.decode. The enum values are written to the wire as they
 * stand.
 */
using System;
using System.Text;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public enum PackageType
    {
        PKG_HANDSHAKE = 1,
        PKG_HANDSHAKE_ACK = 2,
        PKG_HEARTBEAT = 3,
        PKG_DATA = 4,
        PKG_KICK = 5
    }

    public enum MessageType
    {
        MSG_REQUEST = 0,
        MSG_NOTIFY = 1,
        MSG_RESPONSE = 2,
        MSG_PUSH = 3
    }

    public class Package
    {
        public PackageType type;
        public byte[] body;

        public Package(PackageType type, byte[] body)
        {
            this.type = type;
            this.body = body;
        }
    }

    public class Message
    {
        public MessageType type;
        public uint id;
        public string route;
        public JsonObject data;

        public Message(MessageType type, uint id, string route, JsonObject data)
        {
            this.type = type;
            this.id = id;
            this.route = route;
            this.data = data;
        }
    }

    /// <summary>
    /// Package: type byte and a 3-byte big-endian body length, then the body.
    /// </summary>
    public static class PackageProtocol
    {
        public const int HEADER_LENGTH = 4;

        public static byte[] encode(PackageType type, byte[] body)
        {
            int length = body == null ? 0 : body.Length;
            byte[] buf = new byte[HEADER_LENGTH + length];
            buf[0] = (byte)type;
            // Big-endian 24-bit length: 300 (0x00012C) is written as 0x00, 0x01, 0x2C, and bits
            // above the lowest 24 are dropped.
            buf[1] = (byte)(length >> 16);
            buf[2] = (byte)(length >> 8);
            buf[3] = (byte)length;
            // A null or empty body leaves only the header.
            if (length > 0) body.CopyTo(buf, HEADER_LENGTH);
            return buf;
        }
    }

    /// <summary>
    /// Data message: flag byte (type &lt;&lt; 1), id as base-128 varint for requests and responses,
    /// route as length byte + UTF-8 except for responses, JSON body.
    /// </summary>
    public static class MessageProtocol
    {
        public static byte[] encode(Message msg)
        {
            // Responses carry no route; for every other type msg.route must not be null.
            byte[] route = msg.type == MessageType.MSG_RESPONSE ? null : Encoding.UTF8.GetBytes(msg.route);
            byte[] body = Encoding.UTF8.GetBytes(SimpleJson.SimpleJson.SerializeObject(msg.data));
            // Sized for the most that can be written: the flag byte, up to 5 varint bytes for a
            // 32-bit id, the route length byte and route, and the body. Array.Resize then trims it
            // to the bytes actually written.
            byte[] buf = new byte[1 + 5 + (route == null ? 0 : 1 + route.Length) + body.Length];
            int offset = 0;
            buf[offset++] = (byte)((int)msg.type << 1);
            if (hasId(msg.type))
            {
                uint id = msg.id;
                do
                {
                    byte b = (byte)(id & 0x7f);
                    id >>= 7;
                    // Low 7 bits first, with the high bit set while more follow: id 300 gives
                    // 0xAC, 0x02.
                    buf[offset++] = id > 0 ? (byte)(b | 0x80) : b;
                } while (id > 0);
            }
            if (route != null)
            {
                // A single length byte, so the route must fit in 255 UTF-8 bytes.
                buf[offset++] = (byte)route.Length;
                route.CopyTo(buf, offset);
                offset += route.Length;
            }
            body.CopyTo(buf, offset);
            offset += body.Length;
            Array.Resize(ref buf, offset);
            return buf;
        }

        public static Message decode(byte[] buf)
        {
            int offset = 0;
            // Bits 1 to 3 of the flag hold the type; the other bits are ignored.
            MessageType type = (MessageType)((buf[offset++] >> 1) & 0x07);
            uint id = 0;
            if (hasId(type))
            {
                int shift = 0;
                byte b;
                do
                {
                    b = buf[offset++];
                    // Reverses the encoder: 0xAC then 0x02 gives 0x2C | (2 << 7) = 300.
                    id |= (uint)(b & 0x7f) << shift;
                    shift += 7;
                } while (b >= 0x80);
            }
            string route = null;
            if (type != MessageType.MSG_RESPONSE)
            {
                int length = buf[offset++];
                route = Encoding.UTF8.GetString(buf, offset, length);
                offset += length;
            }
            // Everything after the route is the JSON body, which must be a JSON object for the
            // cast.
            JsonObject data = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(Encoding.UTF8.GetString(buf, offset, buf.Length - offset));
            return new Message(type, id, route, data);
        }

        static bool hasId(MessageType type)
        {
            return type == MessageType.MSG_REQUEST || type == MessageType.MSG_RESPONSE;
        }
    }
}
