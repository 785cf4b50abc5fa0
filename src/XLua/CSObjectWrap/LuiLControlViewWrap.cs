#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class LuiLControlViewWrap 
    {
		public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Lui.LControlView);
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 12, 12);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerDown", _m_OnPointerDown);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDrag", _m_OnDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerUp", _m_OnPointerUp);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "MOVE_TIME", _g_get_MOVE_TIME);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BG_FLOW_SPEED", _g_get_BG_FLOW_SPEED);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "centerPoint", _g_get_centerPoint);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "radius", _g_get_radius);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "radiusBg", _g_get_radiusBg);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "flowDis", _g_get_flowDis);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "relocateWithAnimation", _g_get_relocateWithAnimation);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "joyStick", _g_get_joyStick);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "joyBg", _g_get_joyBg);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "rotateBg", _g_get_rotateBg);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onControlHandler", _g_get_onControlHandler);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onControlChangeHandler", _g_get_onControlChangeHandler);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "MOVE_TIME", _s_set_MOVE_TIME);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BG_FLOW_SPEED", _s_set_BG_FLOW_SPEED);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "centerPoint", _s_set_centerPoint);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "radius", _s_set_radius);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "radiusBg", _s_set_radiusBg);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "flowDis", _s_set_flowDis);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "relocateWithAnimation", _s_set_relocateWithAnimation);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "joyStick", _s_set_joyStick);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "joyBg", _s_set_joyBg);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "rotateBg", _s_set_rotateBg);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onControlHandler", _s_set_onControlHandler);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onControlChangeHandler", _s_set_onControlChangeHandler);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Lui.LControlView gen_ret = new Lui.LControlView();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LControlView constructor!");
            
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnPointerDown(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
                    
                    gen_to_be_invoked.OnPointerDown( eventData );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnDrag(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
                    
                    gen_to_be_invoked.OnDrag( eventData );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnPointerUp(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
                    
                    gen_to_be_invoked.OnPointerUp( eventData );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_MOVE_TIME(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.MOVE_TIME);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_BG_FLOW_SPEED(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.BG_FLOW_SPEED);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_centerPoint(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.centerPoint);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_radius(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.radius);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_radiusBg(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.radiusBg);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_flowDis(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.flowDis);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_relocateWithAnimation(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.relocateWithAnimation);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_joyStick(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.joyStick);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_joyBg(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.joyBg);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_rotateBg(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.rotateBg);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_onControlHandler(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onControlHandler);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_onControlChangeHandler(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onControlChangeHandler);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_MOVE_TIME(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.MOVE_TIME = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_BG_FLOW_SPEED(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.BG_FLOW_SPEED = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_centerPoint(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.centerPoint = gen_value;
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_radius(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.radius = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_radiusBg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.radiusBg = LuaAPI.xlua_tointeger(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_flowDis(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.flowDis = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_relocateWithAnimation(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.relocateWithAnimation = LuaAPI.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_joyStick(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.joyStick = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_joyBg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.joyBg = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_rotateBg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.rotateBg = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_onControlHandler(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onControlHandler = translator.GetDelegate<UnityEngine.Events.UnityAction<float, float, bool>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_onControlChangeHandler(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LControlView gen_to_be_invoked = (Lui.LControlView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onControlChangeHandler = translator.GetDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
