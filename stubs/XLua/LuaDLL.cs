// Stand-in for xLua's native Lua API (XLua.LuaDLL): the stack calls the generated wraps make.
// Lua itself runs on the MoonSharp package; here `L` names the value stack of one call from Lua
// into C#: index 1 is the first argument, negative indices count from the top, pushes go on top,
// and the wrap's return value is how many top values go back to Lua.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MoonSharp.Interpreter;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    /// <summary>The stack of one call from Lua into C#, named by the IntPtr the wraps get.</summary>
    internal class CallFrame
    {
        public readonly ObjectTranslator translator;
        public readonly List<DynValue> stack;
        public string error;

        private CallFrame(ObjectTranslator translator, IList<DynValue> args)
        {
            this.translator = translator;
            stack = new List<DynValue>(args);
        }

        public static CallFrame Of(IntPtr L)
        {
            return (CallFrame)GCHandle.FromIntPtr(L).Target;
        }

        /// <summary>Runs fn on a stack holding args and gives back what it returns to Lua. A
        /// luaL_error raised in fn becomes a Lua error here.</summary>
        public static DynValue Run(ObjectTranslator translator, lua_CSFunction fn, IList<DynValue> args)
        {
            CallFrame frame = new CallFrame(translator, args);
            GCHandle handle = GCHandle.Alloc(frame);
            try
            {
                int count = fn(GCHandle.ToIntPtr(handle));
                if (frame.error != null)
                {
                    throw new ScriptRuntimeException(frame.error);
                }
                if (count == 0)
                {
                    return DynValue.Void;
                }
                if (count == 1)
                {
                    return frame.stack[frame.stack.Count - 1];
                }
                return DynValue.NewTuple(frame.stack.GetRange(frame.stack.Count - count, count).ToArray());
            }
            finally
            {
                handle.Free();
            }
        }

        public int Index(int idx)
        {
            return idx > 0 ? idx - 1 : stack.Count + idx;
        }

        public DynValue At(int idx)
        {
            int i = Index(idx);
            return i >= 0 && i < stack.Count ? stack[i] : null;
        }
    }

    public static class Lua
    {
        private static DynValue Get(IntPtr L, int idx)
        {
            return CallFrame.Of(L).At(idx) ?? DynValue.Nil;
        }

        private static void Push(IntPtr L, DynValue value)
        {
            CallFrame.Of(L).stack.Add(value);
        }

        public static int lua_gettop(IntPtr L)
        {
            return CallFrame.Of(L).stack.Count;
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            DynValue value = CallFrame.Of(L).At(idx);
            if (value == null)
            {
                return LuaTypes.LUA_TNONE;
            }
            switch (value.Type)
            {
                case DataType.Boolean: return LuaTypes.LUA_TBOOLEAN;
                case DataType.Number: return LuaTypes.LUA_TNUMBER;
                case DataType.String: return LuaTypes.LUA_TSTRING;
                case DataType.Table: return LuaTypes.LUA_TTABLE;
                case DataType.Function:
                case DataType.ClrFunction: return LuaTypes.LUA_TFUNCTION;
                case DataType.UserData: return LuaTypes.LUA_TUSERDATA;
                case DataType.Thread: return LuaTypes.LUA_TTHREAD;
                default: return LuaTypes.LUA_TNIL;
            }
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TNIL;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            DynValue value = Get(L, idx);
            return value.Type == DataType.String || value.Type == DataType.Number ? value.CastToString() : null;
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            double? number = Get(L, idx).CastToNumber();
            return number.HasValue ? number.Value : 0;
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return Get(L, idx).CastToBool();
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            return (int)(long)lua_tonumber(L, idx);
        }

        public static uint xlua_touint(IntPtr L, int idx)
        {
            return (uint)(long)lua_tonumber(L, idx);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            Push(L, DynValue.NewNumber(n));
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Push(L, DynValue.NewNumber(n));
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            Push(L, DynValue.NewBoolean(b));
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            Push(L, str == null ? DynValue.Nil : DynValue.NewString(str));
        }

        /// <summary>Raises a Lua error with this message once the C# function returns, so Lua's
        /// pcall catches it. Callers return its result at once, as with the native call.</summary>
        public static int luaL_error(IntPtr L, string message)
        {
            CallFrame.Of(L).error = message;
            return 0;
        }
    }
}
