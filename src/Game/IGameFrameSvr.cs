using System.Collections.Generic;

namespace Game
{
    /// <summary>
    /// The frame service a fight talks to: connect, send the keys of a frame, pump each frame.
    /// </summary>
    public interface IGameFrameSvr
    {
        void Connect();

        void SendGameFrameKey(List<uint> frameKeyArray);

        void Update();
    }
}
