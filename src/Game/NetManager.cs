/*
 * Joins a fight server and keeps the frames it pushes. connect stores the join values, resolves
 * the address, builds a fresh KCP client and starts it. Update, called each frame, pumps the
 * client and acts only when its state changes: on CONNECTED it sends enter with the seed and
 * random values, and on a drop, timeout or error it tells Lua through NetDisconnect whether it had
 * been connected. Pushed frames and resent missing frames both go through AddFrame into frames,
 * which GameManager reads. The send methods use pomeloClient, so they need connect first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Pomelo.DotNetClient;
using SimpleJson;

namespace Game
{
    /// <summary>
    /// The fight's connection to the server over the Pomelo KCP client. Update pumps the client
    /// on the calling thread; responses and pushes run there.
    /// </summary>
    public class NetManager : IGameFrameSvr
    {
        public FightConnectInfo fightConnectInfo;
        public string ip;
        public int port;
        public PomeloClientKcp pomeloClient;
        // The state last seen in Update.
        public NetWorkState netWorkState = NetWorkState.CLOSED;
        // Set when the server answered enter.
        public bool entered = false;
        // The onFrame pushes {frame, keys} by frame number, and the highest number held.
        public Dictionary<long, JsonObject> frames = new Dictionary<long, JsonObject>();
        public long maxFrame = 0;

        public NetManager()
        {
        }

        public void connect(FightConnectInfo fightConnect)
        {
            connect(fightConnect.ip, fightConnect.port, fightConnect.seed, fightConnect.randomCount, fightConnect.randomNumber, fightConnect.userId);
        }

        public void connect(string ip, int port, uint seed, int randomCount, uint randomNumber, uint userId)
        {
            // A new FightConnectInfo is built on each call, so the one passed to the other
            // overload is not kept; Enter later reads the values copied here.
            fightConnectInfo = new FightConnectInfo();
            fightConnectInfo.ip = ip;
            fightConnectInfo.port = port;
            fightConnectInfo.seed = seed;
            fightConnectInfo.randomCount = randomCount;
            fightConnectInfo.randomNumber = randomNumber;
            fightConnectInfo.userId = userId;
            // The order matters: SetIpInfo reads fightConnectInfo, InitClient reads its userId,
            // and Connect needs both ip and port and the new client.
            SetIpInfo();
            InitClient();
            Connect();
        }

        // A host name is resolved to its first IPv4 address.
        public void SetIpInfo()
        {
            IPAddress address;
            if (!IPAddress.TryParse(fightConnectInfo.ip, out address))
            {
                address = Array.Find(Dns.GetHostAddresses(fightConnectInfo.ip), a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            ip = address.ToString();
            port = fightConnectInfo.port;
        }

        public void InitClient()
        {
            pomeloClient = new PomeloClientKcp();
            pomeloClient.nUserID = fightConnectInfo.userId;
            // Resetting to CLOSED makes the next state Update sees count as a change, so a new
            // connection sends enter again.
            netWorkState = NetWorkState.CLOSED;
            entered = false;
        }

        // The push handlers go on after initClient, which makes the client's event manager.
        public void Connect()
        {
            pomeloClient.initClient(ip, port);
            pomeloClient.on("onFrame", AddFrame);
            pomeloClient.on("onBattleEnd", OnBattleEnd);
        }

        public void Update()
        {
            // Before connect, or after Disconnect or Dispose, there is no client to pump.
            if (pomeloClient == null)
            {
                return;
            }
            // Responses and pushes run inside this call, so frames, maxFrame and entered change on
            // the thread that calls Update.
            pomeloClient.update();
            // A handler run by update may have set pomeloClient to null; the last seen state is
            // then kept and nothing below runs.
            NetWorkState state = pomeloClient == null ? netWorkState : pomeloClient.netWorkState;
            // Only changes are acted on: staying CONNECTED over many frames sends enter once.
            if (state == netWorkState)
            {
                return;
            }
            // Read before netWorkState is overwritten. For example, CONNECTED to DISCONNECTED
            // passes true, while CLOSED to TIMEOUT passes false.
            bool wasConnected = netWorkState == NetWorkState.CONNECTED;
            netWorkState = state;
            if (state == NetWorkState.CONNECTED)
            {
                Enter();
            }
            else if (state == NetWorkState.DISCONNECTED || state == NetWorkState.TIMEOUT || state == NetWorkState.ERROR)
            {
                STCSharpCallLua.Instance.NetDisconnect(wasConnected);
            }
        }

        void Enter()
        {
            JsonObject msg = new JsonObject();
            msg["userId"] = fightConnectInfo.userId;
            msg["seed"] = fightConnectInfo.seed;
            msg["randomCount"] = fightConnectInfo.randomCount;
            msg["randomNumber"] = fightConnectInfo.randomNumber;
            // entered turns true in the response callback, which runs during a later Update.
            pomeloClient.request("fight.fightHandler.enter", msg, (data) =>
            {
                entered = true;
            });
        }

        void AddFrame(JsonObject frame)
        {
            // The unboxing cast needs the frame number to be a boxed long.
            long index = (long)frame["frame"];
            // A repeated frame number overwrites the earlier entry, so a frame got both by push
            // and by getMissPackage is held once.
            frames[index] = frame;
            // Frames may arrive out of order: 5 then 3 leaves maxFrame at 5.
            maxFrame = Math.Max(maxFrame, index);
        }

        void OnBattleEnd(JsonObject msg)
        {
            // Convert.ToInt32 takes the result whatever numeric type it was parsed as.
            STCSharpCallLua.Instance.ShowFightResult(Convert.ToInt32(msg["result"]));
            STCSharpCallLua.Instance.AddBattleContinueListen();
        }

        // Asks for every frame from index; they are kept as the pushed ones are.
        public void getMissPackage(int index)
        {
            JsonObject msg = new JsonObject();
            msg["index"] = index;
            pomeloClient.request("fight.fightHandler.getMissPackage", msg, (data) =>
            {
                foreach (object frame in (JsonArray)data["frames"])
                {
                    AddFrame((JsonObject)frame);
                }
            });
        }

        public void SendGameFrameKey(List<uint> frameKeyArray)
        {
            JsonObject msg = new JsonObject();
            // The list is set as the message's keys value as it is.
            msg["keys"] = frameKeyArray;
            pomeloClient.notify("fight.fightHandler.frameKey", msg);
        }

        public void SendSingleBoard(int frame)
        {
            JsonObject msg = new JsonObject();
            msg["frame"] = frame;
            pomeloClient.notify("fight.fightHandler.singleBoard", msg);
        }

        public void SendBattleContinue(bool flag, Action<JsonObject> callBack)
        {
            JsonObject msg = new JsonObject();
            msg["flag"] = flag;
            pomeloClient.request("fight.fightHandler.battleContinue", msg, callBack);
        }

        public void sendBattleContinueTimeout(Action<JsonObject> callBack)
        {
            pomeloClient.request("fight.fightHandler.battleContinueTimeout", new JsonObject(), callBack);
        }

        public void SendBattleEnd(int result)
        {
            JsonObject msg = new JsonObject();
            msg["result"] = result;
            pomeloClient.notify("fight.fightHandler.battleEnd", msg);
        }

        // Closing on purpose is not a lost connection, so the client is let go before Update sees it.
        public void Disconnect()
        {
            pomeloClient.disconnect();
            pomeloClient = null;
        }

        public void Dispose()
        {
            // After this, only connect builds a client again; the send methods need one.
            pomeloClient.Dispose();
            pomeloClient = null;
        }
    }
}
