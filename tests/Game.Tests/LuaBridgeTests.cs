/*
 * Checks both directions of the Lua bridge through the XLuaManager singleton's LuaEnv.
 * STCSharpCallLua calls Lua through its bound delegates, and the test checks the cache lookups and
 * the printed calls. Lua reaches C# through CS.* names, with values converted each way and numbers
 * returned as doubles.
 */
using System;
using UnityEngine;
using Xunit;

public class LuaBridgeTests
{
    private static object[] Lua(string chunk)
    {
        return MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString(chunk);
    }

    [Fact]
    public void CSharpCallsTheLuaModuleThroughTheBoundDelegates()
    {
        STCSharpCallLua lua = STCSharpCallLua.Instance;
        lua.PreLoadGameObjectAsync("Prefabs/cat", typeof(GameObject), 1);
        Assert.Equal("Prefabs/cat(Clone)", ((GameObject)lua.TryGetFromCache("Prefabs/cat")).name);
        // The cached instance is handed out once; a second lookup for the same path gives null.
        Assert.Null(lua.TryGetFromCache("Prefabs/cat"));
        Assert.Null(lua.TryGetObjectFromCache("Prefabs/none"));

        string printed = Output.Of(() =>
        {
            lua.Toast("hello");
            lua.ShowUI("FightUI");
            lua.ShowFightResult(2);
            lua.AddBattleContinueListen();
            lua.NetDisconnect(true);
        });
        // Each call prints its name and tab-separated arguments on one line, and a bool prints as
        // true.
        Assert.Equal("Toast\thello\nShowUI\tFightUI\nShowFightResult\t2\nAddBattleContinueListen\nNetDisconnect\ttrue\n", printed);
    }

    [Fact]
    public void LuaCallsCSharpByReflection()
    {
        object[] got = Lua(@"
            local utils = CS.StickGame.STLuaCallCSharpUtils
            local jo = utils.getJsonObject('{""a"":1,""b"":""x""}')
            local ok, err = pcall(utils.getJsonObject, '[1,2]')
            return jo.a, jo.b, utils.isEditor(), ok, err");
        Assert.Equal(new object[] { 1.0, "x", true, false }, got[..4]);
        Assert.Contains("InvalidCastException", (string)got[4]);

        Assert.Equal("Toast\ttestCSharpCallLua\n", Output.Of(() => Lua("CS.StickGame.STLuaCallCSharpUtils.testCSharpCallLua()")));
    }

    [Fact]
    public void ValuesConvertBothWays()
    {
        object[] got = Lua(@"
            local list = CS.System.Collections.Generic.List(CS.System.UInt32)()
            list:AddRange({3, 4})
            local go = CS.UnityEngine.GameObject('holder')
            return list.Count, list[1], CS.UnityEngine.Vector2(1, 2).y, go.transform.sizeDelta.x, CS.Nowhere");
        Assert.Equal(new object[] { 2.0, 4.0, 2.0, 100.0, null }, got);
    }
}
