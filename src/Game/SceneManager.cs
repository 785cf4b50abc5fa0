/*
 * Backs the fight scene for Lua. One NetManager lives as long as the scene; each InitGame or
 * playSingle makes a new GameManager sharing it, so frames that Update pulls from the server reach
 * the game's FixUpdate. FixUpdate and CleanCache need a game made first, and CleanCache destroys
 * its animals and drops it.
 */
using System;
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// The fight scene Lua drives: its connection, its game, and the animals it loads.
    /// </summary>
    public class SceneManager
    {
        /// <summary>
        /// The same NetManager is reused across games; ConnectKcp rebuilds only its client.
        /// </summary>
        public NetManager netManager = new NetManager();

        public GameManager gameManager { get; private set; }

        public SceneManager()
        {
        }

        static string ResPath(string animalName)
        {
            // For example "Cat" gives "Prefabs/Animal/Cat", the path both LoadRes and playSingle
            // use.
            return "Prefabs/Animal/" + animalName;
        }

        public void InitGame(GameType gameType)
        {
            gameManager = new GameManager(gameType, netManager);
        }

        // One path per name, each preloaded into Lua's cache.
        public List<string> LoadRes(List<string> animalNameArr)
        {
            List<string> paths = new List<string>();
            foreach (string animalName in animalNameArr)
            {
                string path = ResPath(animalName);
                STCSharpCallLua.Instance.PreLoadGameObjectAsync(path, typeof(GameObject), 1);
                paths.Add(path);
            }
            return paths;
        }

        public void playSingle(List<string> animalNameArr)
        {
            // Any earlier game is replaced; the animals are looked up by the same path LoadRes
            // preloaded.
            InitGame(GameType.Single);
            foreach (string animalName in animalNameArr)
            {
                gameManager.animals.Add((GameObject)STCSharpCallLua.Instance.TryGetFromCache(ResPath(animalName)));
            }
        }

        public void CleanCache()
        {
            foreach (GameObject animal in gameManager.animals)
            {
                UnityEngine.Object.Destroy(animal);
            }
            // After this, FixUpdate and CleanCache need InitGame or playSingle again.
            gameManager = null;
        }

        public void ConnectKcp(FightConnectInfo fightConnect)
        {
            netManager.connect(fightConnect);
        }

        public void Update()
        {
            netManager.Update();
        }

        public void FixUpdate()
        {
            // In a Network game this consumes netManager.frames, which Update fills.
            gameManager.FixUpdate();
        }

        public void SendBattleContinue(bool flag, Action<JsonObject> callBack)
        {
            netManager.SendBattleContinue(flag, callBack);
        }

        public void SendBattleEnd(int result)
        {
            netManager.SendBattleEnd(result);
        }

        public void sendBattleContinueTimeout(Action<JsonObject> callBack)
        {
            netManager.sendBattleContinueTimeout(callBack);
        }
    }
}
