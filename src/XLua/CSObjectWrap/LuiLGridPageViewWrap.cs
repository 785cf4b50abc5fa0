/*
 * Makes Lui.LGridPageView usable from Lua through xLua: five callback-backed methods plus one
 * lazily bound method, six readable properties and five writable ones. Two methods accept Lua
 * functions and wrap them as UnityAction delegates, so C# code that invokes them runs Lua for a
 * cell index and GameObject, or for a page number. Integer properties move as Lua integers.
 * gridCellsSize moves as a Vector2 through the translator's typed push and get. As in the other
 * wrappers, each callback reads its target object from slot 1 and any argument from slot 2. Every
 * exception is turned into a Lua error that starts with "c# exception:".
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state. Each call finds its translator from L.
    /// </summary>
    public class LuiLGridPageViewWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Lui.LGridPageView);
			// The counts are 0 metamethods, 6 methods, 6 getters and 5 setters. The six methods
			// are the five RegisterFunc methods plus the lazy entry. There are five setters
			// because pageIndex has no setter.
			Utils.BeginObjectRegister(type, L, translator, 0, 6, 6, 5, -1);
			
			
			
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCellHandle", _m_SetCellHandle);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateGridCellsPosition", _m_updateGridCellsPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "updatePageCount", _m_updatePageCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "reloadData", _m_reloadData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setPageChangedHandler", _m_setPageChangedHandler);
			// pageIndex is registered only as a getter. No SETTER_IDX entry exists for it, so it
			// is read-only from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "pageIndex", _g_get_pageIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gridCellsCount", _g_get_gridCellsCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cols", _g_get_cols);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "rows", _g_get_rows);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onPageChangedHandler", _g_get_onPageChangedHandler);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gridCellsSize", _g_get_gridCellsSize);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "gridCellsCount", _s_set_gridCellsCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cols", _s_set_cols);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "rows", _s_set_rows);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onPageChangedHandler", _s_set_onPageChangedHandler);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "gridCellsSize", _s_set_gridCellsSize);
            
			// This entry is registered by name with its type and member kind instead of a
			// callback, so finding the member is put off until first use. The false marks it as an
			// instance member.
			Utils.RegisterLazyFunc(L, Utils.METHOD_IDX, "<>xLuaBaseProxy_reloadData", type, LazyMemberTypes.Method, false);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // No static members are added, so the class table serves only as the constructor.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // One stack value means the call came through the class table with no arguments,
                // as in Lui.LGridPageView(). Any argument makes the count 2 and leads to the error
                // below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    Lui.LGridPageView gen_ret = new Lui.LGridPageView();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // luaL_error raises the error itself. The returned int only satisfies the
                // signature.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the constructor gets any argument.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Lui.LGridPageView constructor!");
        }
        
		
        
		
        
        
        
        
        
		
		
		
		
		/// <summary>
		/// Lua passes a function as the second argument, for example view:SetCellHandle(function(i,
		/// go) ... end).
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetCellHandle(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // GetDelegate wraps the Lua value in slot 2 as UnityAction<int, GameObject>.
                // Calling that delegate from C# runs the Lua function with the int and the
                // GameObject as its two arguments.
                UnityEngine.Events.UnityAction<int, UnityEngine.GameObject> gen_method_in_0 = translator.GetDelegate<UnityEngine.Events.UnityAction<int, UnityEngine.GameObject>>(L, 2);
                
                gen_to_be_invoked.SetCellHandle( gen_method_in_0 );
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_updateGridCellsPosition(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Takes no arguments. It reads only slot 1, and extra Lua arguments are ignored.
                gen_to_be_invoked.updateGridCellsPosition(  );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_updatePageCount(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Same pattern as updateGridCellsPosition: the target object is the only input.
                gen_to_be_invoked.updatePageCount(  );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_reloadData(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Calls reloadData directly on the object. The lazy "<>xLuaBaseProxy_reloadData"
                // entry registered above is a separate Lua key.
                gen_to_be_invoked.reloadData(  );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setPageChangedHandler(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Wraps the Lua function in slot 2 as a one-argument UnityAction<int>. Calling it
                // from C# passes one integer to the Lua function.
                UnityEngine.Events.UnityAction<int> gen_method_in_0 = translator.GetDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
                
                gen_to_be_invoked.setPageChangedHandler( gen_method_in_0 );
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_pageIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // pageIndex goes to Lua as an integer. Because only a getter exists, Lua can read
                // it but not set it.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.pageIndex);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gridCellsCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Getters push one value and return 1 after the try block. The error path returns
                // from inside the catch.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.gridCellsCount);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cols(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.cols);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_rows(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.rows);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onPageChangedHandler(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // The stored delegate goes out through the generic Push, the same field that
                // _s_set_onPageChangedHandler writes.
                translator.Push(L, gen_to_be_invoked.onPageChangedHandler);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gridCellsSize(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Vector2 uses the translator's typed push, which pairs with translator.Get in
                // _s_set_gridCellsSize.
                translator.PushUnityEngineVector2(L, gen_to_be_invoked.gridCellsSize);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gridCellsCount(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // The slot-2 value is converted to int and stored with no validation here, so 0 or
                // negative counts reach the view unchanged.
                gen_to_be_invoked.gridCellsCount = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cols(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Same unchecked integer conversion as gridCellsCount.
                gen_to_be_invoked.cols = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_rows(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Same unchecked integer conversion as cols.
                gen_to_be_invoked.rows = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onPageChangedHandler(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // Assigning a Lua function to view.onPageChangedHandler stores a newly wrapped
                // UnityAction<int>, replacing whatever was there before.
                gen_to_be_invoked.onPageChangedHandler = translator.GetDelegate<UnityEngine.Events.UnityAction<int>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gridCellsSize(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LGridPageView gen_to_be_invoked = (Lui.LGridPageView)translator.FastGetCSObj(L, 1);
                // The Vector2 is read into a local through an out argument and then assigned. An
                // out argument needs a variable, and a local works whether gridCellsSize is a
                // field or a property.
                UnityEngine.Vector2 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.gridCellsSize = gen_value;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters push nothing and so return zero results.
            return 0;
        }
        
		
		
		
		
    }
    
}
