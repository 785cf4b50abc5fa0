using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using KCP;

namespace Pomelo.DotNetClient
{
    /// <summary>
    /// Moves packages over one socket: a TCP stream, UDP datagrams, or KCP segments carried in UDP
    /// datagrams. A receive thread reads the socket; whole packages go to the processer.
    /// </summary>
    public class Transporter
    {
        // Transporters by their KCP handle, so kcpOutput finds the socket a segment leaves on.
        static readonly Dictionary<IntPtr, Transporter> kcpTransporters = new Dictionary<IntPtr, Transporter>();

        // Guards the KCP state; the client's update takes it too.
        public readonly object _lock = new object();
        public IntPtr kcpSocket;

        Socket socket;
        bool isTcp;
        IPEndPoint ep;
        Action<Package> processer;
        Thread receiveThread;
        volatile bool closed = false;
        // Runs on the receive thread when the server closes the connection.
        public Action onDisconnect = delegate { };

        // The package being read: header bytes, then body bytes.
        byte[] headBuffer = new byte[PackageProtocol.HEADER_LENGTH];
        int headOffset = 0;
        byte[] bodyBuffer;
        int bodyOffset = 0;

        public Transporter(Socket socket, bool isTcp, IPEndPoint ep, IntPtr kcpSocket, Action<Package> processer)
        {
            this.socket = socket;
            this.isTcp = isTcp;
            this.ep = ep;
            this.kcpSocket = kcpSocket;
            this.processer = processer;
        }

        public void start()
        {
            if (!isTcp)
            {
                // Binds the datagram socket towards the server, so only its replies come in.
                socket.Connect(ep);
                if (kcpSocket != IntPtr.Zero)
                {
                    lock (kcpTransporters) kcpTransporters[kcpSocket] = this;
                }
            }
            receiveThread = new Thread(receive);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        public void send(byte[] buffer)
        {
            if (closed) return;
            lock (_lock)
            {
                if (kcpSocket != IntPtr.Zero)
                    kcp.ikcp_send(kcpSocket, buffer, buffer.Length);
                else
                    socket.Send(buffer);
            }
        }

        // KCP output: sends a segment from the transporter that owns that handle.
        public static int kcpOutput(IntPtr buf, int len, IntPtr kcp, IntPtr user)
        {
            Transporter transporter;
            lock (kcpTransporters)
            {
                if (!kcpTransporters.TryGetValue(kcp, out transporter)) return -1;
            }
            byte[] data = new byte[len];
            Marshal.Copy(buf, data, 0, len);
            transporter.socket.Send(data);
            return 0;
        }

        void receive()
        {
            byte[] buffer = new byte[65536];
            while (!closed)
            {
                int length;
                try
                {
                    length = socket.Receive(buffer);
                }
                catch (SocketException e)
                {
                    // A datagram answered by "port unreachable" is not a close: the client's
                    // timeout decides.
                    if (!isTcp && e.SocketErrorCode == SocketError.ConnectionRefused) continue;
                    length = -1;
                }
                catch (ObjectDisposedException)
                {
                    length = -1;
                }
                if (closed) return;
                if (length < 0 || (isTcp && length == 0))
                {
                    onDisconnect();
                    return;
                }
                if (kcpSocket != IntPtr.Zero)
                {
                    lock (_lock)
                    {
                        if (!closed) kcp.ikcp_input(kcpSocket, buffer, length);
                    }
                }
                else
                {
                    processBytes(buffer, 0, length);
                }
            }
        }

        /// <summary>
        /// Cuts the bytes from offset up to limit into whole packages, keeping a cut package's
        /// start for the next call.
        /// </summary>
        public void processBytes(byte[] bytes, int offset, int limit)
        {
            while (offset < limit)
            {
                if (bodyBuffer == null)
                {
                    int n = Math.Min(PackageProtocol.HEADER_LENGTH - headOffset, limit - offset);
                    Array.Copy(bytes, offset, headBuffer, headOffset, n);
                    headOffset += n;
                    offset += n;
                    if (headOffset < PackageProtocol.HEADER_LENGTH) return;
                    bodyBuffer = new byte[(headBuffer[1] << 16) | (headBuffer[2] << 8) | headBuffer[3]];
                    bodyOffset = 0;
                }
                int m = Math.Min(bodyBuffer.Length - bodyOffset, limit - offset);
                Array.Copy(bytes, offset, bodyBuffer, bodyOffset, m);
                bodyOffset += m;
                offset += m;
                if (bodyOffset < bodyBuffer.Length) return;
                Package package = new Package((PackageType)headBuffer[0], bodyBuffer);
                headOffset = 0;
                bodyBuffer = null;
                processer(package);
            }
        }

        public void close()
        {
            if (closed) return;
            closed = true;
            lock (_lock)
            {
                if (kcpSocket != IntPtr.Zero)
                {
                    lock (kcpTransporters) kcpTransporters.Remove(kcpSocket);
                    kcp.ikcp_release(kcpSocket);
                }
            }
            try
            {
                if (isTcp && socket.Connected) socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            socket.Close();
        }
    }
}
