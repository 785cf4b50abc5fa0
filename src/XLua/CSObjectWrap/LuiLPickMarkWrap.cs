/*
 * Makes Lui.LPickMark usable from Lua via xLua. __Register binds one method plus getter and setter
 * pairs for two fields, and __CreateInstance serves as the constructor. Every callback looks up
 * the ObjectTranslator for the Lua state, takes the target object from stack slot 1, reads, writes
 * or calls one member, and returns the number of values left for Lua. Exceptions are caught inside
 * each callback and raised again as Lua errors carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class LuiLPickMarkWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Lui.LPickMark);
            // The counts here (no metamethods, one method, two getters, two setters) equal the
            // registrations below and have to be kept in step with them.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 2, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerDown", _m_OnPointerDown);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "tableView", _g_get_tableView);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "param", _g_get_param);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "tableView", _s_set_tableView);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "param", _s_set_param);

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
                // Only the class table itself may be on the stack, which means the constructor was
                // called with no arguments. Extra arguments lead to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Lui.LPickMark instance = new Lui.LPickMark();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LPickMark constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_OnPointerDown(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPickMark self = (Lui.LPickMark)translator.FastGetCSObj(L, 1);
                // GetObject fetches slot 2 as a PointerEventData, so Lua code can forward a
                // pointer event into the component's own handler. A value of another type makes
                // the cast throw, and the call fails as a Lua error.
                UnityEngine.EventSystems.PointerEventData eventData =
                    (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
                self.OnPointerDown(eventData);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_tableView(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPickMark self = (Lui.LPickMark)translator.FastGetCSObj(L, 1);
                // The LTableView reference goes back to Lua through the translator as a C# object
                // handle, which the tableView setter accepts again.
                translator.Push(L, self.tableView);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPickMark self = (Lui.LPickMark)translator.FastGetCSObj(L, 1);
                // param is a string, so it is pushed as a native Lua string rather than through
                // the translator.
                LuaAPI.lua_pushstring(L, self.param);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_tableView(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPickMark self = (Lui.LPickMark)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as an LTableView. Anything else makes the cast throw before the
                // assignment, so the field keeps its old value and Lua gets an error.
                self.tableView = (Lui.LTableView)translator.GetObject(L, 2, typeof(Lui.LTableView));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_param(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LPickMark self = (Lui.LPickMark)translator.FastGetCSObj(L, 1);
                // Standard Lua conversion applies here, so a number passed from Lua is stored as
                // its string form.
                self.param = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
