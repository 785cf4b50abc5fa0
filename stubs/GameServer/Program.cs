// Stand-in for the game's server (see Server.cs): dotnet run --project stubs/GameServer -- <port>
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: dotnet run --project stubs/GameServer -- <port>");
                return 1;
            }
            Server server = new Server(port);
            server.Start();
            Console.WriteLine("GameServer on 127.0.0.1: TCP and UDP " + port + ", KCP " + (port + 1));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
