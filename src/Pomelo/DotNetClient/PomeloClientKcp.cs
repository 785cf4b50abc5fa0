/*
 * Runs a Pomelo client over KCP on top of UDP. initClient creates and tunes a KCP control block,
 * opens a UDP socket, hands both to Protocol and starts the handshake without blocking. After
 * that, update is called once per frame: it counts frames toward a timeout, then kcpUpdate
 * advances a simulated clock and passes each complete received message to the transporter.
 */
using System;
using SimpleJson;
using System.Threading;
using KCP;
using XLua;

namespace Pomelo.DotNetClient
{
    [LuaCallCSharp]
    public class PomeloClientKcp : PomeloClient
    {
        Thread kcpThread;
        /// <summary>
        /// Simulated KCP clock in milliseconds; kcpUpdate adds 16 per call instead of reading real
        /// time.
        /// </summary>
        uint currentMSec = 0;
        uint connectingFrames = 0;

        IntPtr kcpSocket = IntPtr.Zero;
        public uint nKcpConv = 123123;     // 会话编号
        public uint nUserID = 1;          // 用户标识
        /// <summary>
        /// Reused receive buffer; messages larger than 8192 bytes get a one-off array instead.
        /// </summary>
        byte[] buffer = new byte[8192];

        public PomeloClientKcp()
        {

        }

        public override void initClient(string host, int port, Action callback = null)
        {
            eventManager = new EventManager();
            NetWorkChanged(NetWorkState.CONNECTING);


            IntPtr nUserToken = new IntPtr(nUserID);
            kcpSocket = kcp.ikcp_create(nKcpConv, nUserToken);
            kcp.ikcp_setoutput(kcpSocket, Transporter.kcpOutput);
            kcp.ikcp_wndsize(kcpSocket, 128, 128);

            // KCP fast mode: no-delay on, 10 ms internal interval, fast resend after 2 skipped
            // ACKs, congestion control off.
            kcp.ikcp_nodelay(kcpSocket, 1, 10, 2, 1);

            socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.Udp);
            socket.SendBufferSize = 8192;
            socket.ReceiveBufferSize = 8192;
            socket.ExclusiveAddressUse = false;

            System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(host), port);
            protocol = new Protocol(this, socket, false, ep, kcpSocket);

            connect(null, (data) =>
            {
                if (netWorkState != NetWorkState.TIMEOUT && netWorkState != NetWorkState.ERROR)
                {
                    NetWorkChanged(NetWorkState.CONNECTED);
                }
            });

            connectingFrames = 0;
        }

        public override void update()
        {
            if (netWorkState == NetWorkState.CONNECTING)
            {
                connectingFrames++;
                // The timeout is measured in frames, assuming 60 frames per second; for example, a
                // timeoutMSec of 5000 allows 300 update calls.
                if (connectingFrames > timeoutMSec * 60 / 1000)
                {
                    NetWorkChanged(NetWorkState.TIMEOUT);
                    Dispose();
                }
            }

            if (!disposed)
            {
                kcpUpdate();
                base.update();
            }
        }

        public void kcpUpdate()
        {
            lock (protocol.transporter._lock)
            {
                // Each call stands for one 16 ms frame, so KCP timing drifts if update is not
                // called at about 60 Hz.
                currentMSec += 16;
                kcp.ikcp_update(protocol.transporter.kcpSocket, currentMSec);

                // Drains every complete message KCP has reassembled; peeksize returns a
                // non-positive value when none is ready.
                while (!disposed)
                {
                    int nSize = kcp.ikcp_peeksize(protocol.transporter.kcpSocket);
                    if (nSize > 0)
                    {
                        if (nSize > buffer.Length)
                        {
                            byte[] nBuffer = new byte[nSize];
                            int nRecvSize = kcp.ikcp_recv(protocol.transporter.kcpSocket, nBuffer, nSize);
                            protocol.transporter.processBytes(nBuffer, 0, nRecvSize);
                        }
                        else
                        {
                            int nRecvSize = kcp.ikcp_recv(protocol.transporter.kcpSocket, buffer, nSize);
                            protocol.transporter.processBytes(buffer, 0, nRecvSize);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
