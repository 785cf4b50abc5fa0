// Stand-in for the native KCP library (ikcp.c reached through P/Invoke as class KCP.kcp).
// No ARQ: each send becomes one segment [conv][length][payload] (both little-endian uint32)
// flushed through the output on the next update; input keeps the segments of its own conv in
// order; no acks, no resends (loopback does not drop datagrams). Handles are IntPtr ids.
#pragma warning disable CS8981 // the native library's class is named kcp
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace KCP
{
    public delegate int kcp_output(IntPtr buf, int len, IntPtr kcp, IntPtr user);

    public class kcp
    {
        class Control
        {
            public uint conv;
            public IntPtr user;
            public kcp_output output;
            public Queue<byte[]> sendQueue = new Queue<byte[]>();
            public Queue<byte[]> recvQueue = new Queue<byte[]>();
        }

        static readonly Dictionary<IntPtr, Control> controls = new Dictionary<IntPtr, Control>();
        static long nextHandle = 0;

        static Control Get(IntPtr kcp)
        {
            lock (controls)
            {
                Control c;
                controls.TryGetValue(kcp, out c);
                return c;
            }
        }

        public static IntPtr ikcp_create(uint conv, IntPtr user)
        {
            lock (controls)
            {
                IntPtr handle = new IntPtr(++nextHandle);
                controls[handle] = new Control { conv = conv, user = user };
                return handle;
            }
        }

        public static void ikcp_release(IntPtr kcp)
        {
            lock (controls)
            {
                controls.Remove(kcp);
            }
        }

        public static void ikcp_setoutput(IntPtr kcp, kcp_output output)
        {
            Get(kcp).output = output;
        }

        public static int ikcp_wndsize(IntPtr kcp, int sndwnd, int rcvwnd)
        {
            return 0;
        }

        public static int ikcp_nodelay(IntPtr kcp, int nodelay, int interval, int resend, int nc)
        {
            return 0;
        }

        public static int ikcp_send(IntPtr kcp, byte[] buffer, int len)
        {
            byte[] payload = new byte[len];
            Array.Copy(buffer, payload, len);
            Get(kcp).sendQueue.Enqueue(payload);
            return 0;
        }

        // Flushes the queued segments through the output, one call per segment.
        public static void ikcp_update(IntPtr kcp, uint current)
        {
            Control c = Get(kcp);
            while (c.sendQueue.Count > 0)
            {
                byte[] payload = c.sendQueue.Dequeue();
                byte[] seg = new byte[8 + payload.Length];
                BitConverter.GetBytes(c.conv).CopyTo(seg, 0);
                BitConverter.GetBytes((uint)payload.Length).CopyTo(seg, 4);
                payload.CopyTo(seg, 8);
                IntPtr buf = Marshal.AllocHGlobal(seg.Length);
                try
                {
                    Marshal.Copy(seg, 0, buf, seg.Length);
                    c.output(buf, seg.Length, kcp, c.user);
                }
                finally
                {
                    Marshal.FreeHGlobal(buf);
                }
            }
        }

        // Returns 0, -1 for a segment of another conv, -2 for a cut segment.
        public static int ikcp_input(IntPtr kcp, byte[] data, int size)
        {
            Control c = Get(kcp);
            int offset = 0;
            while (offset < size)
            {
                if (size - offset < 8) return -2;
                uint conv = BitConverter.ToUInt32(data, offset);
                int len = (int)BitConverter.ToUInt32(data, offset + 4);
                if (conv != c.conv) return -1;
                if (size - offset - 8 < len) return -2;
                byte[] payload = new byte[len];
                Array.Copy(data, offset + 8, payload, 0, len);
                c.recvQueue.Enqueue(payload);
                offset += 8 + len;
            }
            return 0;
        }

        // Size of the next whole message, -1 when none.
        public static int ikcp_peeksize(IntPtr kcp)
        {
            Control c = Get(kcp);
            return c.recvQueue.Count > 0 ? c.recvQueue.Peek().Length : -1;
        }

        // Copies the next message into buffer: its length, -1 when none, -3 when buffer is short.
        public static int ikcp_recv(IntPtr kcp, byte[] buffer, int len)
        {
            Control c = Get(kcp);
            if (c.recvQueue.Count == 0) return -1;
            byte[] payload = c.recvQueue.Peek();
            if (len < payload.Length) return -3;
            c.recvQueue.Dequeue();
            payload.CopyTo(buffer, 0);
            return payload.Length;
        }
    }
}
