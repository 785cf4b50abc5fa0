namespace Game
{
    /// <summary>
    /// Where and how to join a fight: the arguments of NetManager.connect.
    /// </summary>
    public class FightConnectInfo
    {
        public string ip;
        public int port;
        public uint seed;
        public int randomCount;
        public uint randomNumber;
        public uint userId;
    }
}
