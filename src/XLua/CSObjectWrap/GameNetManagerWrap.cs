/*
 * Binds Game.NetManager for Lua: __Register lists eleven wrapped methods plus eight lazily bound
 * proxy names, and a class table whose __CreateInstance builds a NetManager when it is called with
 * no arguments. Each _m_ function reads the instance from stack slot 1, converts the remaining
 * slots to C# values, calls the member with the same name and returns the number of results
 * pushed, which is 0 for all of them. Only _m_connect chooses between two overloads, going by
 * argument count and Lua types. C# exceptions become Lua errors that carry the exception text.
 * Argument shapes that match nothing get a separate "invalid arguments" error.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GameNetManagerWrap 
    {
        public GameNetManagerWrap()
        {
		} 
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Game.NetManager);
			// 19 is the method count: the 11 RegisterFunc entries plus the 8 RegisterLazyFunc
			// entries below; the zeros mean no metamethods, getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 19, 0, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "connect", _m_connect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Disconnect", _m_Disconnect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetIpInfo", _m_SetIpInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitClient", _m_InitClient);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			// Lua keys are case-sensitive, so "connect" and "Connect" are separate entries bound
			// to separate C# methods with different signatures.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Connect", _m_Connect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getMissPackage", _m_getMissPackage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendGameFrameKey", _m_SendGameFrameKey);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendSingleBoard", _m_SendSingleBoard);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendBattleContinue", _m_SendBattleContinue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			// Lazy entries get no wrapper here; the member with this name is looked up on type the
			// first time Lua reads it, and false marks it as an instance method. Only these eight
			// names get such an entry, so InitClient, SetIpInfo and Dispose have none.
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_connect", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Disconnect", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Update", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_Connect", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_getMissPackage", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_SendGameFrameKey", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_SendSingleBoard", type, LazyMemberTypes.Method, false);
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_SendBattleContinue", type, LazyMemberTypes.Method, false);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);


            // No static getters or setters are registered for the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Calling the class from Lua passes the class table itself as slot 1, so a top of
			    // 1 means Game.NetManager() with no arguments, and NetManager(x) gives 2 and falls
			    // through to the invalid-arguments error.
			    if(LuaAPI.lua_gettop(L) == 1)
				{
					Game.NetManager gen_ret = new Game.NetManager();
					// Push wraps the new object as Lua userdata, and returning 1 hands that single
					// value back to the caller.
					translator.Push(L, gen_ret);
					
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Game.NetManager constructor!");
        }
		
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_connect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
            
                // The count includes self at slot 1: obj:connect(info) gives 2 and the six-value
                // form gives 7.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Assignable tests slot 2 before GetObject converts it, so this branch runs only
                // when the value can become a FightConnectInfo.
                if(gen_param_count == 2&& translator.Assignable<Game.FightConnectInfo>(L, 2)) 
                {
                    Game.FightConnectInfo _fightConnect = (Game.FightConnectInfo)translator.GetObject(L, 2, typeof(Game.FightConnectInfo));
                    
                    gen_to_be_invoked.connect( _fightConnect );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 7) 
                {
                    // The check goes by Lua type alone: slot 2 may be nil or a string but not a
                    // number, and slots 3 to 7 must all be numbers. For example, obj:connect(nil,
                    // 1, 2, 3, 4, 5) passes, while obj:connect(1, 1, 2, 3, 4, 5) fails because
                    // slot 2 is a number, and it reaches the error at the end.
                    if((LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 4)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 6)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 7)) 
                    {
                        string _ip = LuaAPI.lua_tostring(L, 2);
                        int _port = LuaAPI.xlua_tointeger(L, 3);
                        uint _seed = LuaAPI.xlua_touint(L, 4);
                        int _randomCount = LuaAPI.xlua_tointeger(L, 5);
                        uint _randomNumber = LuaAPI.xlua_touint(L, 6);
                        uint _userId = LuaAPI.xlua_touint(L, 7);
                        
                        gen_to_be_invoked.connect( _ip, _port, _seed, _randomCount, _randomNumber, _userId );
                        
                        
                        
                        return 0;
                    }
                }
                
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // This is reached when neither branch matched: 2 arguments that are not a
            // FightConnectInfo, 7 arguments with a wrong type, or any other count.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Game.NetManager.connect!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Disconnect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // Slot 1 is the receiver from obj:Disconnect(); a wrong C# type there fails the
			    // cast, and the catch reports it as a Lua error.
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Disconnect(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetIpInfo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                // SetIpInfo takes no arguments here, so any extra Lua arguments are ignored.
                gen_to_be_invoked.SetIpInfo(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitClient(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.InitClient(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Update(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Update(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Connect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Connect(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_getMissPackage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
                // No type or count check comes before this read, so slot 2 goes to getMissPackage
                // as whatever xlua_tointeger makes of it.
                int _index = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.getMissPackage( _index );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendGameFrameKey(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
                // With a single overload there is no Assignable test, so a slot 2 value of the
                // wrong shape is not rejected here and is passed on as whatever the translator
                // returns.
                System.Collections.Generic.List<uint> frameKeyArray = (System.Collections.Generic.List<uint>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<uint>));
                
                gen_to_be_invoked.SendGameFrameKey( frameKeyArray );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendSingleBoard(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
                // The frame number is read as an int with no type check, like the index in
                // getMissPackage.
                int _frame = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.SendSingleBoard( _frame );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendBattleContinue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth: only nil and false give false, so 0 or an empty
                // string give true.
                bool _flag = LuaAPI.lua_toboolean(L, 2);
                // GetDelegate turns the Lua value at slot 3 into an Action<JsonObject>, so the C#
                // side can call back into Lua with a JsonObject.
                System.Action<SimpleJson.JsonObject> _callBack = translator.GetDelegate<System.Action<SimpleJson.JsonObject>>(L, 3);
                
                gen_to_be_invoked.SendBattleContinue( _flag, _callBack );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.NetManager gen_to_be_invoked = (Game.NetManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Only the C# Dispose runs here; nothing in this wrapper releases the Lua-side
                // reference to the object.
                gen_to_be_invoked.Dispose(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
