/*
 * Ties eleven types, eight from Lui and three from Game, to the __Register methods of their
 * generated wrap classes, so the given translator can build each Lua binding only when it is
 * needed. XLuaManager.Awake calls Init once, right after creating its LuaEnv and adding the Lua
 * file loader, and passes that environment's own translator.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Registers the generated wraps with a LuaEnv's translator. Each wrap's __Register runs the
    /// first time Lua reaches its type.
    /// </summary>
    public static class XLuaGenAutoRegister
    {
        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            // Each line hands over only a method reference, so none of the __Register methods runs
            // inside Init; a new generated wrap needs a line of the same shape, pairing its type
            // with its own __Register.
            translator.DelayWrapLoader(typeof(Lui.LPageView), LuiLPageViewWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LGridPageView), LuiLGridPageViewWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LPickMark), LuiLPickMarkWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LExpandListView), LuiLExpandListViewWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LExpandNode), LuiLExpandNodeWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LControlView), LuiLControlViewWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LProgress), LuiLProgressWrap.__Register);
            translator.DelayWrapLoader(typeof(Lui.LRichText), LuiLRichTextWrap.__Register);
            translator.DelayWrapLoader(typeof(Game.NetManager), GameNetManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(Game.SceneManager), GameSceneManagerWrap.__Register);
            translator.DelayWrapLoader(typeof(Game.IGameFrameSvr), GameIGameFrameSvrWrap.__Register);
        }
    }
}
