/*
 * Exposes Game.IGameFrameSvr to Lua: __Register fills an instance method table with three names
 * and sets up a class table whose constructor always raises an error. Each _m_ function is the
 * Lua-callable body behind one of those names. A call such as svr:Update() arrives with the object
 * at stack slot 1 and its arguments after it. The wrapper converts them, calls the C# method and
 * returns how many values it pushed back. Any C# exception is caught and raised in Lua as an error
 * whose text starts with "c# exception:".
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class GameIGameFrameSvrWrap 
    {
        public GameIGameFrameSvrWrap()
        {
		} 
		
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Game.IGameFrameSvr);
			// The counts after the translator size the metatable, method, getter and setter
			// tables: 0 metamethods, 3 methods to match the three RegisterFunc calls below, and no
			// getters or setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
			// METHOD_IDX is the method table that BeginObjectRegister left on the stack.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Connect", _m_Connect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendGameFrameKey", _m_SendGameFrameKey);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Update", _m_Update);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);


            // Class registration comes after the object tables are closed, and __CreateInstance
            // becomes what Lua runs when the class table itself is called.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			// The bound type is an interface, so calling the class from Lua always ends in this
			// error, and Lua can only use instances that C# code pushes to it.
			return XLua.LuaDLL.Lua.luaL_error(L, "Game.IGameFrameSvr does not have a constructor!");
        }
		
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Connect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // Slot 1 is the receiver from svr:Connect(); if it holds some other C# type the
			    // cast throws and the catch turns that into a Lua error.
			    Game.IGameFrameSvr gen_to_be_invoked = (Game.IGameFrameSvr)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Connect(  );
                
                
                
                // Returning 0 tells Lua the call produced no results.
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
			
			    Game.IGameFrameSvr gen_to_be_invoked = (Game.IGameFrameSvr)translator.FastGetCSObj(L, 1);
                // No argument count or type check is made, so whatever GetObject yields for slot 2
                // as a List<uint> is passed straight on.
                System.Collections.Generic.List<uint> _frameKeyArray = (System.Collections.Generic.List<uint>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<uint>));
                
                gen_to_be_invoked.SendGameFrameKey( _frameKeyArray );
                
                
                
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
			
			    Game.IGameFrameSvr gen_to_be_invoked = (Game.IGameFrameSvr)translator.FastGetCSObj(L, 1);
            
            
                
                gen_to_be_invoked.Update(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
