/*
 * These tests drive the Game fight flow from Lua scripts run in the XLuaManager singleton's
 * LuaEnv, against a GameServer that each test instance starts and Dispose stops. The constructor
 * defines the Lua global kcpPort and an info() helper that builds a FightConnectInfo. Each test
 * then defines Lua globals and a step() function. Run calls step() frame by frame and captures
 * what was printed meanwhile. The assertions read Lua globals back through DoString, and numbers
 * arrive as doubles.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

// The fight flow driven from Lua through the Game wraps, against an in-process GameServer.
public class GameFightTests : IDisposable
{
    /// <summary>
    /// Started in the constructor and stopped in Dispose, so every test gets its own server.
    /// </summary>
    readonly GameServer.Server server;

    public GameFightTests()
    {
        server = TestServer.Start();
        Lua(@"kcpPort = " + (server.port + 1) + @"
            function info(port, userId)
                local i = CS.Game.FightConnectInfo()
                i.ip, i.port, i.seed, i.randomCount, i.randomNumber, i.userId = '127.0.0.1', port, 7, 3, 99, userId
                return i
            end");
    }

    public void Dispose() { server.Stop(); }

    static object[] Lua(string chunk) { return MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString(chunk); }

    // Calls the Lua global step() once a frame until it returns true; the output printed meanwhile.
    static string Run(int frames = 300, int sleepMs = 10)
    {
        // The loop stops only when step() returns the boolean true, because true.Equals rejects
        // nil and every other value, or after frames calls. The sleep comes after a failed check,
        // so the frame that returns true is not followed by a sleep.
        return Output.Of(() => { for (int i = 0; i < frames && !true.Equals(Lua("return step()")[0]); i++) Thread.Sleep(sleepMs); });
    }

    [Fact]
    public void NetworkFight_ConnectsEntersAndAppliesTheFrameSent()
    {
        // Two clients share the server: the scene manager's net manager as user 1001 and a bare
        // NetManager as user 1002. Once both have entered, the scene side sends keys {1, 2} a
        // single time. Each step runs two FixUpdates and stops once a frame has been applied.
        Lua(@"sm = CS.Game.SceneManager()
            sm:InitGame(CS.Game.GameType.Network)
            sm:ConnectKcp(info(kcpPort, 1001))
            nm = CS.Game.NetManager()
            nm:connect('127.0.0.1', kcpPort, 7, 3, 99, 1002)
            sent = false
            function step()
                sm:Update(); nm:Update()
                if not sent and sm.netManager.entered and nm.entered then sm.netManager:SendGameFrameKey({1, 2}); sent = true end
                sm:FixUpdate(); sm:FixUpdate()
                return sm.gameManager.frameIndex > 0
            end");
        Run();
        // Expected values: frameIndex 1, keys.Count 2, and keys 1 and 2, all as Lua numbers.
        Assert.Equal(new object[] { 1.0, 2.0, 1.0, 2.0 }, Lua("local gm = sm.gameManager return gm.frameIndex, gm.keys.Count, gm.keys[0], gm.keys[1]"));
    }

    [Fact]
    public void MissingFrame_IsAskedOncePerGapAndAppliedInOrder()
    {
        // Frame 1 ({5}) is sent by the other client before sm connects, and frame 2 ({6}) only
        // after sm has entered. sm therefore first learns of frame 2 and lacks frame 1. The
        // applied string records each frame index with its first key.
        Lua(@"other = CS.Game.NetManager()
            other:connect('127.0.0.1', kcpPort, 7, 3, 99, 1002)
            sm = CS.Game.SceneManager()
            sm:InitGame(CS.Game.GameType.Network)
            phase, applied = 0, ''
            function step()
                other:Update(); sm:Update()
                if phase == 0 and other.entered then other:SendGameFrameKey({5}); sm:ConnectKcp(info(kcpPort, 1001)); phase = 1
                elseif phase == 1 and sm.netManager.entered then other:SendGameFrameKey({6}); phase = 2 end
                local gm = sm.gameManager
                local before = gm.frameIndex
                sm:FixUpdate()
                if gm.frameIndex ~= before then applied = applied .. gm.frameIndex .. ':' .. gm.keys[0] .. ' ' end
                return gm.frameIndex == 2
            end");
        string printed = Run();
        Assert.Equal("1:5 2:6 ", Lua("return applied")[0]);
        // The request for the gap names index 1, the frame sm missed.
        Assert.Contains("getMissPackage {\"index\":1}", printed);
        // Split gives one more piece than there are matches, so 2 means getMissPackage was printed
        // exactly once even though step() keeps running until frame 2 arrives.
        Assert.Equal(2, printed.Split("getMissPackage").Length);
    }

    [Fact]
    public void BattleRoutes_ReachTheServerAndAnswerLua()
    {
        // All four battle requests go out in the same step once entered. The after counter lets
        // five more steps run after the timeout answer, so the output that follows it is still
        // captured before Run(100) returns.
        Lua(@"sm = CS.Game.SceneManager()
            sm:ConnectKcp(info(kcpPort, 1001))
            sent, answers, after = false, '', 0
            function step()
                sm:Update()
                if not sent and sm.netManager.entered then
                    sent = true
                    sm.netManager:SendSingleBoard(12)
                    sm:SendBattleContinue(true, function(res) answers = answers .. 'continue ' .. res.code .. ' ' .. tostring(res.flag) .. ';' end)
                    sm:sendBattleContinueTimeout(function(res) answers = answers .. 'timeout ' .. res.code .. ';' end)
                    sm:SendBattleEnd(1)
                end
                if answers:find('timeout') then after = after + 1 end
                return after > 5
            end");
        string printed = Run(100);
        Assert.Equal("continue 200 true;timeout 200;", Lua("return answers")[0]);
        Assert.Contains("single board stored: 12", printed);
        // Lua callbacks print their name and then their tab-separated arguments, one line each.
        // This checks that ShowFightResult comes before AddBattleContinueListen.
        Assert.Contains("ShowFightResult\t1\nAddBattleContinueListen\n", printed);
    }

    [Fact]
    public void SingleGame_LoadsPlaysAdvancesAndCleans()
    {
        // Needs no server: a Single game loads prefabs under Prefabs/Animal/, and after two
        // FixUpdates frameIndex is 2. The animals are kept as locals so they can be checked after
        // CleanCache has cleared sm.gameManager.
        object[] got = Lua(@"local sm = CS.Game.SceneManager()
            sm:InitGame(CS.Game.GameType.Single)
            local paths = sm:LoadRes({'cat', 'dog'})
            sm:playSingle({'cat', 'dog'})
            local gm = sm.gameManager
            sm:FixUpdate(); sm:FixUpdate()
            local cat, dog = gm.animals[0], gm.animals[1]
            local index, names = gm.frameIndex, cat.name .. ',' .. dog.name
            sm:CleanCache()
            return paths.Count, paths[0], names, index, sm.gameManager, cat, dog");
        Assert.Equal(new object[] { 2.0, "Prefabs/Animal/cat", "Prefabs/Animal/cat(Clone),Prefabs/Animal/dog(Clone)", 2.0, null }, got[..5]);
        // The cast selects UnityEngine.Object's == overload, which treats a destroyed object as
        // null.
        Assert.True((GameObject)got[5] == null && (GameObject)got[6] == null);
    }

    [Fact]
    public void FrameService_ConnectSendAndUpdateOnANetManager()
    {
        // This is the lower-level path ConnectKcp replaces: set fightConnectInfo, then SetIpInfo,
        // InitClient and Connect in that order. It stops once maxFrame reaches 1 after the single
        // send.
        Lua(@"nm = CS.Game.NetManager()
            nm.fightConnectInfo = info(kcpPort, 1003)
            nm:SetIpInfo(); nm:InitClient(); nm:Connect()
            sent = false
            function step()
                nm:Update()
                if nm.entered and not sent then nm:SendGameFrameKey({8, 9}); sent = true end
                return nm.maxFrame == 1
            end");
        Run();
        Assert.Equal(new object[] { true, 1.0 }, Lua("return nm.entered, nm.maxFrame"));
    }

    [Fact]
    public void ErrorPaths_TimeoutDropAndCloseReportOnlyLostConnections()
    {
        // FreePort has no listener, and step() returns nil. Run(301, 0) therefore makes exactly
        // 301 calls with no sleeping, within which the failed connect must report NetDisconnect
        // once, with false.
        Lua(@"lost = CS.Game.SceneManager()
            lost:ConnectKcp(info(" + TestServer.FreePort() + @", 1001))
            function step() lost:Update() end");
        Assert.Equal("NetDisconnect\tfalse\n", Run(301, 0));

        // Here connect takes a single FightConnectInfo, unlike the six-argument form used above.
        Lua(@"a = CS.Game.NetManager(); a:connect(info(kcpPort, 1002))
            b = CS.Game.NetManager(); b:connect(info(kcpPort, 1003))
            function step() a:Update(); b:Update() return a.entered and b.entered end");
        Assert.DoesNotContain("NetDisconnect", Run());
        // cb keeps b's client so its state can be read after b drops the reference. Disposing a
        // and disconnecting b from inside a response handler are local closes, and neither may
        // print NetDisconnect.
        Lua(@"a:Dispose(); cb = b.pomeloClient
            b:SendBattleContinue(false, function() b:Disconnect() end) -- closed by a handler that update() runs
            function step() a:Update(); b:Update() return b.pomeloClient == nil end");
        Assert.DoesNotContain("NetDisconnect", Run());
        Assert.Equal(new object[] { 3.0, null, null }, Lua("return cb.netWorkState, a.pomeloClient, b.pomeloClient")); // DISCONNECTED

        // Closing the pomeloClient directly, not through the NetManager, counts as a lost
        // connection: the very next Update prints NetDisconnect with true.
        Lua(@"c = CS.Game.NetManager(); c:connect(info(kcpPort, 1004))
            function step() c:Update() return c.entered end");
        Run();
        Lua("c.pomeloClient:disconnect()");
        Assert.Contains("NetDisconnect\ttrue\n", Run(1, 0));

        // Two arguments match no connect overload, so the wrap raises a Lua error. pcall turns it
        // into false plus the message.
        object[] bad = Lua("return pcall(c.connect, c, '127.0.0.1', kcpPort)");
        Assert.Equal(new object[] { false, "invalid arguments to Game.NetManager.connect!" }, bad);
    }
}
