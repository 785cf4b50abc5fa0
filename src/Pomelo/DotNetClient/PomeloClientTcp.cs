/*
 * Connects a Pomelo client over TCP and blocks the caller until the connection is up, fails or
 * times out. The host is resolved to an IPv4 address and an asynchronous connect is started. Its
 * callback builds the Protocol and sends the handshake. The handshake reply or a socket error sets
 * timeoutEvent, which initClient waits on for at most timeoutMSec.
 */
using System;
using SimpleJson;
using System.Net;
using System.Net.Sockets;
using XLua;

namespace Pomelo.DotNetClient
{
    [LuaCallCSharp]
    public class PomeloClientTcp : PomeloClient
    {
        public PomeloClientTcp() : base()
        {
            eventManager = new EventManager();
        }

        /// <summary>
        /// Initializes the client.
        /// </summary>
        /// <param name="host">Host.</param>
        /// <param name="port">Port.</param>
        /// <param name="callback">Callback.</param>
        public override void initClient(string host, int port, Action callback = null)
        {
            // Cleared so a signal left over from an earlier attempt does not end the wait below
            // early.
            timeoutEvent.Reset();
            NetWorkChanged(NetWorkState.CONNECTING);

            IPAddress ip = null;
            // Hosts that are not IP literals go through DNS, and the first IPv4 address wins; a
            // lookup exception reports ERROR and returns, while finding no IPv4 address throws.
            if (!IPAddress.TryParse(host, out ip))
            {
                try
                {
                    IPAddress[] address = Dns.GetHostEntry(host).AddressList;
                    foreach (IPAddress adr in address)
                    {
                        if (adr.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ip = adr;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    NetWorkChanged(NetWorkState.ERROR);
                    return;
                }
            }
            if (ip == null)
            {
                throw new Exception("can not parse host : " + host);
            }

            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            IPEndPoint ep = new IPEndPoint(ip, port);
            socket.SendBufferSize = 1024 * 1024;
            socket.ReceiveBufferSize = 1024 * 1024;

            socket.BeginConnect(ep, new AsyncCallback((result) =>
            {
                try
                {
                    socket.EndConnect(result);
                    protocol = new Protocol(this, socket, true);
                    connect(null, (data) =>
                    {
                        if (netWorkState != NetWorkState.TIMEOUT && netWorkState != NetWorkState.ERROR)
                        {
                            // The state is set directly, before signalling, so it already reads
                            // CONNECTED when the waiting initClient returns.
                            netWorkState = NetWorkState.CONNECTED;
                            timeoutEvent.Set();
                            NetWorkChanged(NetWorkState.CONNECTED);
                            if (callback != null)
                                callback();
                        }
                        else
                        {
                            timeoutEvent.Set();
                        }
                    });

                }
                catch (SocketException)
                {
                    // A timeout that was already reported is not overwritten with ERROR.
                    if (netWorkState != NetWorkState.TIMEOUT)
                    {
                        NetWorkChanged(NetWorkState.ERROR);
                        timeoutEvent.Set();
                    }
                    Dispose();
                }

            }), socket);

            // Blocks the calling thread for up to timeoutMSec; if no signal arrives and the state
            // is still neither CONNECTED nor ERROR, the attempt is reported as TIMEOUT and the
            // client is disposed.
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
