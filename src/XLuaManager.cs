using System.IO;
using UnityEngine;
using XLua;

/// <summary>
/// Owns the game's one Lua environment. Awake makes it, lets `require` read Lua/&lt;name&gt;.lua under
/// the program's folder, and registers the generated wraps.
/// </summary>
public class XLuaManager : MonoSingleton<XLuaManager>
{
    private LuaEnv luaEnv;

    void Awake()
    {
        luaEnv = new LuaEnv();
        luaEnv.AddLoader(LoadLuaFile);
        XLua.CSObjectWrap.XLuaGenAutoRegister.Init(luaEnv, luaEnv.translator);
    }

    private static byte[] LoadLuaFile(ref string filepath)
    {
        string path = Path.Combine(Application.dataPath, "Lua", filepath.Replace('.', '/') + ".lua");
        if (!File.Exists(path))
        {
            return null;
        }
        filepath = path;
        return File.ReadAllBytes(path);
    }

    public LuaEnv GetLuaEnv()
    {
        return luaEnv;
    }
}
