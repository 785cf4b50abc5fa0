// The example host does the engine's part outside Unity: it runs a Lua script through the game's
// LuaEnv, then runs frames, calling the script's global update(frame) after each one.
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using XLua;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: dotnet run --project examples/UnityHost -- <script.lua> [frames]");
            return 2;
        }
        int frames = args.Length > 1 ? int.Parse(args[1]) : 0;
        try
        {
            LuaEnv luaEnv = MonoSingleton<XLuaManager>.Instance.GetLuaEnv();
            luaEnv.DoString(File.ReadAllText(args[0]), Path.GetFileName(args[0]));
            Action<int> update = luaEnv.Global.GetInPath<Action<int>>("update");
            for (int frame = 1; frame <= frames; frame++)
            {
                Thread.Sleep(16);
                MonoBehaviour.RunFrame(0.016f);
                if (update != null)
                {
                    update(frame);
                }
            }
        }
        catch (LuaException e)
        {
            Console.Error.WriteLine("lua error: " + e.Message);
            return 1;
        }
        return 0;
    }
}
