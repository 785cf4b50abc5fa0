/*
 * Runs the client side of a Pomelo session. A subclass's initClient sets up the socket and
 * protocol, connect sends the handshake, request and notify send data, and on registers push
 * handlers. Messages decoded on the receive thread pass through processMessage into a locked
 * queue. update drains that queue on the caller's thread, giving responses to their callbacks and
 * pushes to their route handlers. Dispose closes the protocol, or the bare socket, only once;
 * disconnect also reports DISCONNECTED.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using SimpleJson;

namespace Pomelo.DotNetClient
{
    /// <summary>
    /// A Pomelo client; the subclasses pick the transport. Responses and pushes arrive on the
    /// receive thread and are queued; update() runs them on the calling thread.
    /// </summary>
    public abstract class PomeloClient : IDisposable
    {
        // Raised on the thread that changed the state (for TCP and UDP that may be the receive thread).
        public event Action<NetWorkState> NetWorkStateChangedEvent;

        public NetWorkState netWorkState = NetWorkState.CLOSED;

        protected EventManager eventManager;
        protected Socket socket;
        protected Protocol protocol;
        protected ManualResetEvent timeoutEvent = new ManualResetEvent(false);
        protected uint timeoutMSec = 5000;
        protected bool disposed = false;

        /// <summary>
        /// Request ids start at 1 because both EventManager and Protocol.send treat id 0 as a
        /// notify.
        /// </summary>
        uint reqId = 1;
        Queue<Message> messages = new Queue<Message>();

        public abstract void initClient(string host, int port, Action callback = null);

        protected internal void NetWorkChanged(NetWorkState state)
        {
            netWorkState = state;
            if (NetWorkStateChangedEvent != null)
                NetWorkStateChangedEvent(state);
        }

        public void connect(JsonObject user, Action<JsonObject> handshakeCallback)
        {
            protocol.start(user, handshakeCallback);
        }

        public void request(string route, JsonObject msg, Action<JsonObject> action)
        {
            // The id stored here is the one the response carries back to InvokeCallBack; reqId
            // itself has no lock.
            eventManager.AddCallBack(reqId, action);
            protocol.send(route, reqId, msg);
            reqId++;
        }

        public void notify(string route, JsonObject msg)
        {
            protocol.send(route, 0, msg);
        }

        public void on(string eventName, Action<JsonObject> action)
        {
            eventManager.AddOnEvent(eventName, action);
        }

        internal void processMessage(Message msg)
        {
            lock (messages)
            {
                messages.Enqueue(msg);
            }
        }

        // Runs the queued responses and pushes, stopping if one of them disposes the client.
        public virtual void update()
        {
            while (!disposed)
            {
                Message msg;
                lock (messages)
                {
                    // The lock covers only the dequeue, so callbacks run without it and the
                    // receive thread can keep queuing.
                    if (messages.Count == 0) break;
                    msg = messages.Dequeue();
                }
                // Message types other than response and push are dropped.
                if (msg.type == MessageType.MSG_RESPONSE)
                    eventManager.InvokeCallBack(msg.id, msg.data);
                else if (msg.type == MessageType.MSG_PUSH)
                    eventManager.InvokeOnEvent(msg.route, msg.data);
            }
        }

        public void disconnect()
        {
            // Both a kick and the transporter's close detection call this, so only the first call
            // raises DISCONNECTED.
            if (disposed) return;
            Dispose();
            NetWorkChanged(NetWorkState.DISCONNECTED);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            disposed = true;
            if (disposing)
            {
                // The socket is closed directly only when no protocol was made; otherwise
                // Protocol.close goes through the transporter.
                if (protocol != null)
                    protocol.close();
                else if (socket != null)
                    socket.Close();
            }
        }
    }
}
