/*
 * Sets up a Pomelo client over plain UDP with no KCP layer, then blocks until the handshake reply
 * arrives or timeoutMSec passes.
 */
using System;
using System.Net.Sockets;
using System.Net;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    public class PomeloClientUdp : PomeloClient
    {

        public PomeloClientUdp()
        {
        }

        /// <summary>
        /// Initializes the client.
        /// </summary>
        /// <param name="host">Host.</param>
        /// <param name="port">Port.</param>
        /// <param name="callback">Callback.</param>
        public override void initClient(string host, int port, Action callback = null)
        {
            timeoutEvent.Reset();
            eventManager = new EventManager();
            NetWorkChanged(NetWorkState.CONNECTING);
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.ExclusiveAddressUse = false;
            // The host must be a literal IP address; Parse does no DNS lookup and throws
            // otherwise.
            System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(host), port);
            // IntPtr.Zero passes no KCP handle, unlike the KCP client.
            protocol = new Protocol(this, socket, false, ep, IntPtr.Zero);

            // Any handshake reply counts as connected; the caller's callback runs before
            // timeoutEvent is set, so initClient does not return until that callback finishes.
            connect(null, (data) =>
            {
                NetWorkChanged(NetWorkState.CONNECTED);
                if (callback != null)
                    callback();
                timeoutEvent.Set();
            });

            if (!timeoutEvent.WaitOne((int)timeoutMSec, false))
            {
                if (netWorkState != NetWorkState.CONNECTED && netWorkState != NetWorkState.ERROR)
                {
                    NetWorkChanged(NetWorkState.TIMEOUT);
                    Dispose();
                }
            }
        }
    }
}
