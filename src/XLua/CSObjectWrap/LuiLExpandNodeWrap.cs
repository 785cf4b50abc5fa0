/*
 * Makes Lui.LExpandNode usable from Lua through xLua. __Register fills the instance metatable with
 * ten methods and a getter/setter pair for tpl, and gives the class table a constructor,
 * __CreateInstance. Each callback is a lua_CSFunction that follows the same steps. It finds the
 * ObjectTranslator for the Lua state, takes the target object from stack slot 1 and any argument
 * from slot 2, and calls the matching LExpandNode member. It then pushes any result and returns
 * the number of values pushed. Every C# exception is caught and raised again as a Lua error that
 * starts with "c# exception:".
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state. Every callback gets its translator again
    /// from the L it is handed.
    /// </summary>
    public class LuiLExpandNodeWrap 
    {
        /// <summary>
        /// Registers the type in two phases: instance members first, then the class table. A new
        /// LExpandNode member is visible to Lua only after it gets a RegisterFunc line here.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// The translator moves values between the two sides: it turns Lua userdata into C#
			// objects and C# results into Lua values.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Lui.LExpandNode);
			// The counts are 0 metamethods, 10 methods, 1 getter and 1 setter. They equal the
			// registrations below, so they should be changed along with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 1, 1, -1);
			
			
			
			
			
			
			
			
			// These names are the Lua-side keys. They match the C# names exactly, so Lua writes
			// node:insertItemNodeAtLast(go).
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "insertItemNodeAtLast", _m_insertItemNodeAtLast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "insertItemNodeAtFront", _m_insertItemNodeAtFront);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeItemNode", _m_removeItemNode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeItemNodeAtIndex", _m_removeItemNodeAtIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getItemNodeAtIndex", _m_getItemNodeAtIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeAllItemNodes", _m_removeAllItemNodes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "setExpanded", _m_setExpanded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "isExpanded", _m_isExpanded);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getExpandableNodeItemList", _m_getExpandableNodeItemList);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "prepare", _m_prepare);
			
			// tpl is a property pair. Reading node.tpl runs _g_get_tpl, and assigning to it runs
			// _s_set_tpl.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "tpl", _g_get_tpl);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "tpl", _s_set_tpl);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Nothing static is registered between Begin and End. The class table therefore offers
		    // only construction through __CreateInstance.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        /// <summary>
        /// The attribute lets this static method be handed to native Lua code as a function pointer
        /// under AOT builds. The same holds for every callback below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // A call such as Lui.LExpandNode() leaves one value on the stack, the class table
                // the call came through, so this branch builds the object. Lui.LExpandNode(x)
                // leaves two values, skips the branch and reaches the "invalid arguments" error.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    Lui.LExpandNode gen_ret = new Lui.LExpandNode();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally. The return is there
                // only because the method must return an int.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is anything other than one, for example when
            // the constructor is given arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Lui.LExpandNode constructor!");
        }
        
		
        
		
        
        
        
        
        
		
		
		
		
		/// <summary>
		/// Lua calls this as node:insertItemNodeAtLast(go). The colon syntax puts node in slot 1
		/// and go in slot 2, and the 0 returned tells Lua there are no results.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_insertItemNodeAtLast(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 is not an LExpandNode, the cast throws; if it is null, the call below
                // throws. Either way the catch turns it into a Lua error.
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // The argument is read from slot 2 as a GameObject. Any failure while reading it
                // lands in the same catch.
                UnityEngine.GameObject _itemNode = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                gen_to_be_invoked.insertItemNodeAtLast( _itemNode );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Same shape as insertItemNodeAtLast; only the LExpandNode method called differs.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_insertItemNodeAtFront(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                UnityEngine.GameObject _itemNode = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                gen_to_be_invoked.insertItemNodeAtFront( _itemNode );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Takes the GameObject itself rather than a position. removeItemNodeAtIndex is the variant
        /// that takes an index.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_removeItemNode(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                UnityEngine.GameObject _itemNode = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                gen_to_be_invoked.removeItemNode( _itemNode );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_removeItemNodeAtIndex(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // The index is converted to int from slot 2 with no range check here. An
                // out-of-range value is left to LExpandNode, and anything it throws comes back as
                // a Lua error.
                int _index = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.removeItemNodeAtIndex( _index );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_getItemNodeAtIndex(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // Same integer conversion as removeItemNodeAtIndex, with no bounds check in the
                // wrapper.
                int _index = LuaAPI.xlua_tointeger(L, 2);
                
                    UnityEngine.GameObject gen_ret = gen_to_be_invoked.getItemNodeAtIndex( _index );
                    // Exactly one value is pushed, the returned GameObject, so the method returns
                    // 1.
                    translator.Push(L, gen_ret);
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_removeAllItemNodes(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // Reads only slot 1, so any extra arguments from Lua are ignored.
                gen_to_be_invoked.removeAllItemNodes(  );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setExpanded(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // Lua truth rules apply: only nil and false give false. node:setExpanded(0)
                // therefore passes true, and node:setExpanded() passes false.
                bool _isExpand = LuaAPI.lua_toboolean(L, 2);
                gen_to_be_invoked.setExpanded( _isExpand );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isExpanded(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                
                    bool gen_ret = gen_to_be_invoked.isExpanded(  );
                    // Pushed as a real Lua boolean, so Lua code can test it directly in an if
                    // statement.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_getExpandableNodeItemList(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                
                    System.Collections.Generic.List<UnityEngine.GameObject> gen_ret = gen_to_be_invoked.getExpandableNodeItemList(  );
                    // The List result goes out through the generic Push as a single value.
                    translator.Push(L, gen_ret);
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_prepare(System.IntPtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // Same slot-2 integer conversion as the other index methods. The value is passed
                // on without checks.
                int _index = LuaAPI.xlua_tointeger(L, 2);
                gen_to_be_invoked.prepare( _index );
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_tpl(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // Getters return 1 after the try block. On failure, the catch returns from inside
                // instead.
                translator.Push(L, gen_to_be_invoked.tpl);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_tpl(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Lui.LExpandNode gen_to_be_invoked = (Lui.LExpandNode)translator.FastGetCSObj(L, 1);
                // The new value comes from slot 2, with the owning object in slot 1. Any failure
                // while reading it is turned into a Lua error.
                gen_to_be_invoked.tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }
        
		
		
		
		
    }
    
}
