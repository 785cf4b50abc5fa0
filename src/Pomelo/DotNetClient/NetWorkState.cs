namespace Pomelo.DotNetClient
{
    /// <summary>
    /// The states a client's connection goes through.
    /// </summary>
    public enum NetWorkState
    {
        CLOSED,
        CONNECTING,
        CONNECTED,
        DISCONNECTED,
        TIMEOUT,
        ERROR
    }
}
