using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// One game: its type, the frame it is at, the animals in it and the keys of the last frame.
    /// </summary>
    public class GameManager
    {
        public GameType gameType;
        public int frameIndex = 0;
        public List<GameObject> animals = new List<GameObject>();
        public JsonArray keys;

        NetManager netManager;
        // The frame getMissPackage was last asked from, so a gap is asked for once.
        long missPackageIndex = 0;

        public GameManager(GameType gameType, NetManager netManager)
        {
            this.gameType = gameType;
            this.netManager = netManager;
        }

        public void FixUpdate()
        {
            if (gameType == GameType.Single)
            {
                frameIndex++;
                return;
            }
            long next = frameIndex + 1;
            JsonObject frame;
            if (netManager.frames.TryGetValue(next, out frame))
            {
                frameIndex++;
                keys = (JsonArray)frame["keys"];
            }
            else if (netManager.maxFrame > next && missPackageIndex != next)
            {
                missPackageIndex = next;
                netManager.getMissPackage((int)next);
            }
        }
    }
}
