/*
 * Binds functions from the Lua module loaded by "require 'CSharpCallLua'" to typed C# delegate
 * fields, so C# code can call into Lua for asset preloading, cache lookups, showing UI and fight
 * results, toasts, battle-continue listening and network disconnects. The constructor first runs
 * the require in the XLuaManager's Lua environment and then looks up each function by its dotted
 * path under the CSharpCallLua table. That environment must therefore exist before this singleton
 * is built.
 */
using UnityEngine;
using System;
using XLua;

public class STCSharpCallLua : Game.Util.Singleton<STCSharpCallLua>
{
    #region lua call sharp

    /// <summary>
    /// The CSharpCallLua attribute marks the delegate type for xLua so that a Lua function can be
    /// converted to it.
    /// </summary>
    [CSharpCallLua]
    public delegate void LuaPreLoadGameObjectAsync(string strPath, Type nType, int nCount);
    public LuaPreLoadGameObjectAsync PreLoadGameObjectAsync;

    [CSharpCallLua]
    public delegate object LuaTryGetFromCache(string strPath);
    /// <summary>
    /// The two cache lookups take the same path argument and differ only in return type: one
    /// returns any object, the other a UnityEngine.Object.
    /// </summary>
    public LuaTryGetFromCache TryGetFromCache;

    [CSharpCallLua]
    public delegate UnityEngine.Object LuaTryGetObjectFromCache(string strPath);
    public LuaTryGetObjectFromCache TryGetObjectFromCache;

    [CSharpCallLua]
    public delegate void LuaShowUI(string strUIName);
    public LuaShowUI ShowUI;

    [CSharpCallLua]
    public delegate void LuaShowFightResult(int nWinType);
    public LuaShowFightResult ShowFightResult;

    [CSharpCallLua]
    public delegate void LuaToast(string strMsg);
    public LuaToast Toast;

    [CSharpCallLua]
    public delegate void LuaAddBattleContinueListen();
    public LuaAddBattleContinueListen AddBattleContinueListen;

    [CSharpCallLua]
    public delegate void LuaNetDisconnect(bool isReConnect);
    public LuaNetDisconnect NetDisconnect;
    
    #endregion

    public STCSharpCallLua()
    {
        // The require must come first, because every GetInPath call below reads the CSharpCallLua
        // table that this module defines.
        MonoSingleton<XLuaManager>.Instance.GetLuaEnv().DoString("require 'CSharpCallLua'");

        PreLoadGameObjectAsync = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaPreLoadGameObjectAsync>("CSharpCallLua.PreLoadGameObjectAsync");
        TryGetFromCache = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaTryGetFromCache>("CSharpCallLua.TryGetFromCache");
        TryGetObjectFromCache = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaTryGetObjectFromCache>("CSharpCallLua.TryGetObjectFromCache");
        ShowUI = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaShowUI>("CSharpCallLua.ShowUI");
        ShowFightResult = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaShowFightResult>("CSharpCallLua.ShowFightResult");
        NetDisconnect = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaNetDisconnect>("CSharpCallLua.NetDisconnect");
        Toast = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaToast>("CSharpCallLua.Toast");
        AddBattleContinueListen = MonoSingleton<XLuaManager>.Instance.GetLuaEnv().Global.GetInPath<LuaAddBattleContinueListen>("CSharpCallLua.AddBattleContinueListen");
    }

}
