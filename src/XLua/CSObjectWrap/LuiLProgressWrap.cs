/*
 * Binds Lui.LProgress to Lua through xLua. __Register builds the instance tables of methods,
 * getters and setters and installs __CreateInstance as the constructor. Numeric values cross the
 * boundary as Lua numbers: floats are widened to double on the way out and narrowed back to float
 * on the way in. Component references and delegates travel through the ObjectTranslator instead.
 * Each callback reads self from stack slot 1, catches any exception and raises it again as a Lua
 * error, and returns how many values it pushed.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class LuiLProgressWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Lui.LProgress);
            // The counts here (no metamethods, four methods, seven getters, seven setters) match
            // the registrations below. Update them together when members change.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 7, 7, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setValue", _m_setValue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "getValue", _m_getValue);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "getPercentage", _m_getPercentage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "startProgress", _m_startProgress);

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxValue", _g_get_maxValue);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "minValue", _g_get_minValue);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mask", _g_get_mask);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "label", _g_get_label);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onProgress", _g_get_onProgress);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onProgressEnd", _g_get_onProgressEnd);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "style", _g_get_style);

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxValue", _s_set_maxValue);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "minValue", _s_set_minValue);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mask", _s_set_mask);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "label", _s_set_label);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onProgress", _s_set_onProgress);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onProgressEnd", _s_set_onProgressEnd);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "style", _s_set_style);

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
                // A constructor call from Lua passes the class table as its only value when there
                // are no arguments. Any other stack size reaches the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    Lui.LProgress instance = new Lui.LProgress();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LProgress constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_setValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // Lua numbers are doubles, so the value is narrowed to float before setValue; for
                // example, 0.1 from Lua becomes the nearest float, about 0.100000001. A
                // non-numeric argument reads as 0.
                float value = (float)LuaAPI.lua_tonumber(L, 2);
                self.setValue(value);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_getValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // Widening float to double is exact, so Lua sees precisely what getValue returned;
                // a stored 0.1f shows up in Lua as 0.10000000149011612, not 0.1.
                float value = self.getValue();
                LuaAPI.lua_pushnumber(L, value);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_getPercentage(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The wrapper passes the result through unscaled, so Lua receives whatever range
                // getPercentage itself produces.
                float percentage = self.getPercentage();
                LuaAPI.lua_pushnumber(L, percentage);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_startProgress(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The target comes from slot 2 and the duration from slot 3, so Lua calls
                // progress:startProgress(target, seconds). Both are plain numbers, so swapping
                // them is not caught and silently changes the meaning.
                float target = (float)LuaAPI.lua_tonumber(L, 2);
                float seconds = (float)LuaAPI.lua_tonumber(L, 3);
                self.startProgress(target, seconds);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_maxValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // maxValue is widened to a Lua number the same way getValue's result is.
                LuaAPI.lua_pushnumber(L, self.maxValue);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The getter returns 1 only after the push succeeds; if reading the field throws, the
            // catch returns first with a Lua error.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_minValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // minValue is pushed as a Lua number, mirroring the maxValue getter.
                LuaAPI.lua_pushnumber(L, self.minValue);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_mask(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The RectMask2D goes back through the translator as an object handle that Lua can
                // pass to the mask setter later.
                translator.Push(L, self.mask);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_label(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The Text component is pushed as a translator handle in the same way as mask.
                translator.Push(L, self.label);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_onProgress(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The stored UnityAction is pushed as is; the getter neither wraps nor invokes it.
                translator.Push(L, self.onProgress);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_onProgressEnd(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // onProgressEnd is returned the same way as onProgress, as the delegate currently
                // held in the field.
                translator.Push(L, self.onProgressEnd);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_style(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.style);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_maxValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The value is narrowed from double to float and assigned directly. Any relation
                // to minValue is left to LProgress itself, and a non-numeric argument stores 0.
                self.maxValue = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_minValue(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // minValue follows the same narrowing and zero-on-non-number rule as the maxValue
                // setter.
                self.minValue = (float)LuaAPI.lua_tonumber(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_mask(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // Slot 2 is fetched as a RectMask2D. A different type makes the cast throw before
                // assignment, so the field keeps its old value and Lua gets an error.
                self.mask = (UnityEngine.UI.RectMask2D)translator.GetObject(L, 2, typeof(UnityEngine.UI.RectMask2D));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_label(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The label must be a UnityEngine.UI.Text. Other types fail the cast and leave the
                // field unchanged.
                self.label = (UnityEngine.UI.Text)translator.GetObject(L, 2, typeof(UnityEngine.UI.Text));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_onProgress(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // The Lua function in slot 2 is converted to a parameterless UnityAction and
                // replaces whatever handler was there before.
                self.onProgress = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_onProgressEnd(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                // onProgressEnd is set the same way as onProgress: the previous delegate is
                // replaced, not combined with the new one.
                self.onProgressEnd = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_style(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LProgress self = (Lui.LProgress)translator.FastGetCSObj(L, 1);
                Lui.ProgressLabStyle style;
                // style is read with the translator's generic Get, which fills the local through
                // an out parameter. The field is assigned only afterwards, so a read that throws
                // leaves style untouched.
                translator.Get<Lui.ProgressLabStyle>(L, 2, out style);
                self.style = style;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
