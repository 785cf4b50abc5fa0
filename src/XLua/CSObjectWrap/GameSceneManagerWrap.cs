/*
 * Exposes Game.SceneManager to Lua with ten instance methods, one read-only field gameManager, and
 * a constructor that takes no arguments. Every method follows one path: the instance comes from
 * stack slot 1, arguments are converted from slots 2 onward with no count or overload check, the
 * C# method runs, and the count of pushed results is returned. That count is 1 only for LoadRes.
 * The gameManager getter pushes the field's current value each time Lua reads it, so Lua sees
 * values assigned later in C#. Exceptions thrown anywhere become Lua errors whose text starts with
 * "c# exception:".
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GameSceneManagerWrap 
    {
        public GameSceneManagerWrap()
        {
		} 
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Game.SceneManager);
			// The counts are 0 metamethods, 10 methods, 1 getter and 0 setters, matching the
			// registrations below. With no setter, gameManager is read-only from Lua through this
			// wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 1, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FixUpdate", _m_FixUpdate);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitGame", _m_InitGame);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CleanCache", _m_CleanCache);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "playSingle", _m_playSingle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadRes", _m_LoadRes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ConnectKcp", _m_ConnectKcp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendBattleContinue", _m_SendBattleContinue);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendBattleEnd", _m_SendBattleEnd);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "sendBattleContinueTimeout", _m_sendBattleContinueTimeout);
			
			
			// GETTER_IDX is the getter table, so Lua reads obj.gameManager as a field, without a
			// call.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "gameManager", _g_get_gameManager);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);


            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // As with any class call, slot 1 holds the class table, so only SceneManager()
			    // with no arguments builds an instance, and any argument leads to the
			    // invalid-arguments error.
			    if(LuaAPI.lua_gettop(L) == 1)
				{
					Game.SceneManager gen_ret = new Game.SceneManager();
					translator.Push(L, gen_ret);
					
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
			return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Game.SceneManager constructor!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FixUpdate(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
            
            
                
                // FixUpdate and Update are separate entries, each a plain call with no arguments
                // and no results.
                gen_to_be_invoked.FixUpdate(  );
                
                
                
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
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Update(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitGame(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // The GameType enum is read through translator.Get with an out parameter instead
                // of GetObject and a cast.
                Game.GameType _gameType;translator.Get(L, 2, out _gameType);
                
                gen_to_be_invoked.InitGame( _gameType );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CleanCache(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.CleanCache(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_playSingle(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to List<string>, the same argument type that LoadRes takes.
                System.Collections.Generic.List<string> animalNameArr = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                
                gen_to_be_invoked.playSingle( animalNameArr );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadRes(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.List<string> animalNameArr = (System.Collections.Generic.List<string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                
                    // LoadRes is the only method in this type that has a result: the returned list
                    // is pushed back to Lua.
                    System.Collections.Generic.List<string> gen_ret = gen_to_be_invoked.LoadRes( animalNameArr );
                    translator.Push(L, gen_ret);
                    
                
                
                
                // Returning 1 tells Lua that one value, the pushed list, comes back from
                // obj:LoadRes(list).
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ConnectKcp(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // This takes the same FightConnectInfo type as the two-argument form of
                // NetManager.connect, but here no Assignable check is made before GetObject.
                Game.FightConnectInfo _fightConnect = (Game.FightConnectInfo)translator.GetObject(L, 2, typeof(Game.FightConnectInfo));
                
                gen_to_be_invoked.ConnectKcp( _fightConnect );
                
                
                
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
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // Lua truth applies: only nil and false give false.
                bool _flag = LuaAPI.lua_toboolean(L, 2);
                // The Lua value at slot 3 becomes an Action<JsonObject> that C# can call back with
                // a JsonObject.
                System.Action<SimpleJson.JsonObject> _callBack = translator.GetDelegate<System.Action<SimpleJson.JsonObject>>(L, 3);
                
                gen_to_be_invoked.SendBattleContinue( _flag, _callBack );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendBattleEnd(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // The result code is read as an int with no type check.
                int _result = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.SendBattleEnd( _result );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_sendBattleContinueTimeout(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // Here the callback sits in slot 2, because this method takes no flag before it.
                System.Action<SimpleJson.JsonObject> _callBack = translator.GetDelegate<System.Action<SimpleJson.JsonObject>>(L, 2);
                
                gen_to_be_invoked.sendBattleContinueTimeout( _callBack );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_gameManager(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The getter is called with the instance at slot 1, as in obj.gameManager.
			    Game.SceneManager gen_to_be_invoked = (Game.SceneManager)translator.FastGetCSObj(L, 1);
                // The field is read at call time, so each access from Lua reflects its current C#
                // value.
                translator.Push(L, gen_to_be_invoked.gameManager);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached only when no exception occurred, and the one pushed value is what
            // Lua gets for obj.gameManager.
            return 1;
        }
        
		
		
		
		
    }
}
