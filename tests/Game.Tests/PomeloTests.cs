/*
 * Tests the Pomelo client over TCP, UDP and KCP against the in-process game server. xUnit makes a
 * new instance for each test, so each test starts its own server and stops it in Dispose. RunJob
 * runs the same handshake, request, notify and push sequence for every transport. Its callbacks
 * fire only when the test pumps update. Further tests cover failed connections, server shutdown,
 * message encoding, and how a byte stream is split into packages.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Pomelo.DotNetClient;
using SimpleJson;
using Xunit;

public class PomeloTests : IDisposable
{
    readonly GameServer.Server server;

    public PomeloTests()
    {
        server = TestServer.Start();
    }

    public void Dispose() { server.Stop(); }

    static JsonObject Json(string s) { return (JsonObject)SimpleJson.SimpleJson.DeserializeObject(s); }

    /// <summary>
    /// Calls update at most 200 times with 10 ms sleeps, about two seconds, stopping early once
    /// done holds. On timeout it returns quietly, and the asserts that follow report the failure.
    /// </summary>
    static void Pump(PomeloClient pc, Func<bool> done)
    {
        for (int i = 0; i < 200 && !done(); i++) { pc.update(); Thread.Sleep(10); }
    }

    // Handshake, a request on any route, and the onFrame push of a frameKey notify after enter;
    // callbacks run only inside update(), on the calling thread.
    static void RunJob(PomeloClient pc, int port)
    {
        pc.initClient("127.0.0.1", port);
        Pump(pc, () => pc.netWorkState != NetWorkState.CONNECTING);
        Assert.Equal(NetWorkState.CONNECTED, pc.netWorkState);

        // The thread id is recorded so the push callback can prove that it runs on the thread that
        // calls update.
        int thread = Environment.CurrentManagedThreadId;
        JsonObject echo = null, entered = null, frame = null;
        pc.on("onFrame", d => { Assert.Equal(thread, Environment.CurrentManagedThreadId); frame = d; });
        pc.request("any.route", Json("{\"a\":[1,\"x\"]}"), d => echo = d);
        // The notify is sent from inside the enter callback, so frameKey goes out only after enter
        // has been answered. The server then pushes onFrame with frame 1 and the same keys.
        pc.request("fight.fightHandler.enter", Json("{\"userId\":9,\"seed\":3}"), d =>
        {
            entered = d;
            pc.notify("fight.fightHandler.frameKey", Json("{\"keys\":[5,6]}"));
        });
        // Nothing calls update during this sleep, so echo is still null. This shows that responses
        // are delivered only through update.
        Thread.Sleep(100);
        Assert.Null(echo);
        Pump(pc, () => frame != null);

        // The echo response is the request body with code 200 added.
        Assert.Equal("{\"code\":200,\"a\":[1,\"x\"]}", echo.ToString());
        Assert.Equal(9L, entered["userId"]);
        Assert.Equal("{\"frame\":1,\"keys\":[5,6]}", frame.ToString());
        pc.disconnect();
        Assert.Equal(NetWorkState.DISCONNECTED, pc.netWorkState);
    }

    [Fact]
    public void Tcp_HandshakeRequestAndPush() { RunJob(new PomeloClientTcp(), server.port); }

    [Fact]
    public void Udp_HandshakeRequestAndPush() { RunJob(new PomeloClientUdp(), server.port); }

    /// <summary>
    /// The server takes KCP on the port after its TCP/UDP port.
    /// </summary>
    [Fact]
    public void Kcp_HandshakeRequestAndPush() { RunJob(new PomeloClientKcp(), server.port + 1); }

    [Fact]
    public void ErrorPaths_TcpRefusedIsError_UnansweredHandshakeTimesOutAndDisposes()
    {
        // FreePort releases its port, so nothing listens there. A TCP connect to it gives ERROR as
        // soon as initClient returns.
        int dead = TestServer.FreePort();
        PomeloClientTcp tcp = new PomeloClientTcp();
        tcp.initClient("127.0.0.1", dead);
        Assert.Equal(NetWorkState.ERROR, tcp.netWorkState);

        // TCP to a listener that never answers the handshake, and UDP with nothing listening.
        TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        PomeloClientTcp tcpSilent = new PomeloClientTcp();
        PomeloClientUdp udp = new PomeloClientUdp();
        // The UDP initClient runs on a second thread while the TCP call blocks, so the two
        // handshake waits overlap. The states are read after disconnect, which shows that
        // disconnect leaves TIMEOUT unchanged.
        Thread udpInit = new Thread(() => udp.initClient("127.0.0.1", dead));
        udpInit.Start();
        tcpSilent.initClient("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
        udpInit.Join();
        tcpSilent.disconnect();
        udp.disconnect();
        silent.Stop();
        Assert.Equal(NetWorkState.TIMEOUT, tcpSilent.netWorkState);
        Assert.Equal(NetWorkState.TIMEOUT, udp.netWorkState);

        PomeloClientKcp kcp = new PomeloClientKcp();
        List<NetWorkState> states = new List<NetWorkState>();
        kcp.NetWorkStateChangedEvent += states.Add;
        kcp.initClient("127.0.0.1", dead);
        // KCP initClient returns at once, and its timeout counts update calls. After 300 updates
        // it is still connecting, and it times out within the next two. The event list shows that
        // disconnect raises no further state.
        for (int i = 0; i < 300; i++) kcp.update();
        Assert.Equal(NetWorkState.CONNECTING, kcp.netWorkState);
        kcp.update();
        kcp.update();
        kcp.disconnect();
        Assert.Equal(new[] { NetWorkState.CONNECTING, NetWorkState.TIMEOUT }, states);
    }

    [Fact]
    public void Tcp_ServerClosingReportsDisconnected()
    {
        PomeloClientTcp pc = new PomeloClientTcp();
        pc.initClient("127.0.0.1", server.port);
        Assert.Equal(NetWorkState.CONNECTED, pc.netWorkState);
        // Once the server stops, the client finds the closed connection during update and reports
        // DISCONNECTED.
        server.Stop();
        Pump(pc, () => pc.netWorkState != NetWorkState.CONNECTED);
        Assert.Equal(NetWorkState.DISCONNECTED, pc.netWorkState);
    }

    [Fact]
    public void MessageCodec_VarintIdRouteAndTypes()
    {
        // The type sits in the flag byte as type*2, so request is 0x00, notify 0x02, response 0x04
        // and push 0x06. The id 300 is a varint: (300 & 0x7F) | 0x80 = 0xAC, then 300 >> 7 = 2.
        // The route follows as one length byte and its text. A notify carries no id.
        byte[] req = MessageProtocol.encode(new Message(MessageType.MSG_REQUEST, 300, "a.b", Json("{}")));
        Assert.Equal(new byte[] { 0x00, 0xAC, 0x02, 3, (byte)'a', (byte)'.', (byte)'b', (byte)'{', (byte)'}' }, req);
        byte[] notify = MessageProtocol.encode(new Message(MessageType.MSG_NOTIFY, 0, "r", Json("{}")));
        Assert.Equal(new byte[] { 0x02, 1, (byte)'r', (byte)'{', (byte)'}' }, notify);

        // The varint FF FF 03 decodes as 127 + 127*128 + 3*16384 = 65535. A response carries no
        // route. A push carries a route but no id, so its id stays 0.
        Message res = MessageProtocol.decode(Bytes(new byte[] { 0x04, 0xFF, 0xFF, 0x03 }, "{\"x\":1}"));
        Assert.Equal(MessageType.MSG_RESPONSE, res.type);
        Assert.Equal(65535u, res.id);
        Assert.Null(res.route);
        Assert.Equal(1L, res.data["x"]);
        Message push = MessageProtocol.decode(Bytes(new byte[] { 0x06, 7 }, "onFrame{}"));
        Assert.Equal(MessageType.MSG_PUSH, push.type);
        Assert.Equal("onFrame", push.route);
        Assert.Equal(0u, push.id);
    }

    [Fact]
    public void ProcessBytes_CutsStreamIntoWholePackages()
    {
        List<Package> got = new List<Package>();
        Transporter t = new Transporter(null, true, null, IntPtr.Zero, got.Add);
        byte[] ack = PackageProtocol.encode(PackageType.PKG_HANDSHAKE_ACK, null);
        byte[] big = PackageProtocol.encode(PackageType.PKG_DATA, new byte[70000]);
        byte[] stream = new byte[ack.Length + big.Length + ack.Length];
        ack.CopyTo(stream, 0);
        big.CopyTo(stream, ack.Length);
        ack.CopyTo(stream, ack.Length + big.Length);

        // processBytes takes a start and an end index, not a count. The first 6 bytes hold the
        // whole body-less acknowledgement and the start of the data package, so only one package
        // comes out.
        t.processBytes(stream, 0, 6);
        Assert.Single(got);
        // The 70000-byte body is split across two calls. The trailing acknowledgement arrives in
        // the same call as the end of the body, and both packages come out in order.
        t.processBytes(stream, 6, 30000);
        t.processBytes(stream, 30000, stream.Length);
        Assert.Equal(3, got.Count);
        Assert.Equal(PackageType.PKG_DATA, got[1].type);
        Assert.Equal(70000, got[1].body.Length);
        Assert.Equal(PackageType.PKG_HANDSHAKE_ACK, got[2].type);
    }

    /// <summary>
    /// Returns head followed by the UTF-8 bytes of tail.
    /// </summary>
    static byte[] Bytes(byte[] head, string tail)
    {
        byte[] t = Encoding.UTF8.GetBytes(tail);
        byte[] b = new byte[head.Length + t.Length];
        head.CopyTo(b, 0);
        t.CopyTo(b, head.Length);
        return b;
    }
}
