using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// One Lua state and one engine stand-in serve every test, and Lua is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game server stand-in, in-process on a free loopback port.
static class TestServer
{
    public static GameServer.Server Start()
    {
        while (true)
        {
            GameServer.Server server = new GameServer.Server(FreePort());
            try { server.Start(); return server; }
            catch (SocketException) { }
        }
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}

static class Output
{
    // What action prints to the console, with "\n" line ends.
    public static string Of(Action action)
    {
        TextWriter stdout = Console.Out;
        StringWriter captured = new StringWriter();
        Console.SetOut(captured);
        try { action(); }
        finally { Console.SetOut(stdout); }
        return captured.ToString().Replace("\r", "");
    }
}
