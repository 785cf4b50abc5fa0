/*
 * Exposes Lui.LPageView to Lua through xLua. __Register fills the type's method, getter and setter
 * tables with the static callbacks below and installs __CreateInstance as the constructor. Each
 * callback follows one pattern: it finds the ObjectTranslator for the Lua state, reads self from
 * stack slot 1 and any arguments from later slots, calls the C# member, and returns how many
 * values it pushed. Every callback catches exceptions and turns them into Lua errors, so none
 * escape into the native Lua runtime.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class LuiLPageViewWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Lui.LPageView);
            // The counts here (no metamethods, three methods, two getters, one setter) match the
            // registrations that follow, with the lazy entry counted among the three methods.
            // Change them together whenever a member is added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 2, 1, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCellHandle", _m_SetCellHandle);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateCellAtIndex", _m_updateCellAtIndex);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "pageIndex", _g_get_pageIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPageChangedHandler", _g_get_onPageChangedHandler);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPageChangedHandler", _s_set_onPageChangedHandler);

            // This method entry has no wrapper callback. It is registered lazily, so xLua resolves
            // it on the type when Lua first touches this name, and the false marks it as an
            // instance member.
            Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_updateCellAtIndex", type, LazyMemberTypes.Method, false);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Lua calls the class table with itself as the first value, so a stack of exactly
                // one value means the constructor got no arguments. Any other count falls through
                // to the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Lui.LPageView instance = new Lui.LPageView();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LPageView constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_SetCellHandle(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the method was called on. If it is not an LPageView, the
                // cast throws and the catch reports it as a Lua error.
                Lui.LPageView self = (Lui.LPageView)translator.FastGetCSObj(L, 1);
                // The Lua function in slot 2 is wrapped as a UnityAction taking an int and a
                // GameObject before SetCellHandle receives it.
                UnityEngine.Events.UnityAction<int, UnityEngine.GameObject> handle =
                    translator.GetDelegate<UnityEngine.Events.UnityAction<int, UnityEngine.GameObject>>(L, 2);
                self.SetCellHandle(handle);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_updateCellAtIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPageView self = (Lui.LPageView)translator.FastGetCSObj(L, 1);
                // A non-numeric argument converts to 0 here instead of raising an error, so
                // updateCellAtIndex would then receive index 0.
                int index = LuaAPI.xlua_tointeger(L, 2);
                self.updateCellAtIndex(index);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_pageIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPageView self = (Lui.LPageView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, self.pageIndex);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The count is reached only after a successful push, because on an exception the catch
            // returns first.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_onPageChangedHandler(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPageView self = (Lui.LPageView)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.onPageChangedHandler);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_onPageChangedHandler(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPageView self = (Lui.LPageView)translator.FastGetCSObj(L, 1);
                // The assignment replaces any previous handler with the Lua function from slot 2,
                // converted to a UnityAction<int> delegate.
                self.onPageChangedHandler = translator.GetDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
