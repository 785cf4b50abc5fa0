namespace Game
{
    /// <summary>
    /// Single plays alone, one frame per fixed update; Network plays the frames the server sends.
    /// </summary>
    public enum GameType
    {
        Single,
        Network
    }
}
