/*
 * Exposes Lui.LExpandListView to Lua through xLua. __Register fills the instance tables with
 * method, getter and setter callbacks, and fills the class table with a constructor. Each callback
 * first looks up the ObjectTranslator for the calling Lua state and reads the target instance from
 * stack slot 1. It then reads any argument or assigned value from slot 2, calls the matching C#
 * member, and pushes a result only when the member has one. Every C# exception is caught and
 * rethrown into Lua with luaL_error, so Lua code sees a Lua error instead of a crossed managed
 * exception. The callbacks are reachable from Lua only after __Register has run for the state.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Static holder for the Lua-callable wrappers around Lui.LExpandListView; it keeps no state of
    /// its own, and all per-state data comes from the translator found for each call.
    /// </summary>
    public class LuiLExpandListViewWrap
    {
        /// <summary>
        /// Builds the Lua-side tables for the type in a fixed order: begin the object registration,
        /// add the methods, getters and setters, close it, then open and close the class
        /// registration with the constructor.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // The translator is tied to this particular Lua state L and is used by both the begin
            // and end calls, so each registration has to use the same instance.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Lui.LExpandListView);
			// The 15 and the two 4s match the 15 methods, 4 getters and 4 setters registered
			// below, so these counts should be changed in step when members are added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 15, 4, 4,-1);
			
			
			
			// Methods go under METHOD_IDX, so Lua calls them with colon syntax, such as
			// view:expand(i), which puts the view in slot 1 and i in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "expand", _m_expand);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "collapse", _m_collapse);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "insertExpandableNodeAtLast", _m_insertExpandableNodeAtLast);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "insertExpandableNodeAtFront", _m_insertExpandableNodeAtFront);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeExpandNode", _m_removeExpandNode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeExpandNodeAtIndex", _m_removeExpandNodeAtIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeLastExpandNode", _m_removeLastExpandNode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeFrontExpandNode", _m_removeFrontExpandNode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeAllExpandNodes", _m_removeAllExpandNodes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getExpandableNodes", _m_getExpandableNodes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getExpandableNodeCount", _m_getExpandableNodeCount);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getExpandableNodeAtIndex", _m_getExpandableNodeAtIndex);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "updateNodesPosition", _m_updateNodesPosition);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "prepare", _m_prepare);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "reloadData", _m_reloadData);
			
			
			// Each field name is registered once as a getter and once as a setter, so that
			// obj.nodeNum can both be read and assigned from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "nodeNum", _g_get_nodeNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "nodeItemNum", _g_get_nodeItemNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cell_tpl", _g_get_cell_tpl);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cell_sub_tpl", _g_get_cell_sub_tpl);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "nodeNum", _s_set_nodeNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "nodeItemNum", _s_set_nodeItemNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cell_tpl", _s_set_cell_tpl);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cell_sub_tpl", _s_set_cell_sub_tpl);
            
			// Closes the instance registration; every optional handler argument is null here.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Registers __CreateInstance as the constructor of the class table; nothing is added
		    // between this call and EndClassRegister, so no static members are exposed.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		
        /// <summary>
        /// Constructor callback: a Lua call such as CS.Lui.LExpandListView() arrives through the
        /// class table, leaving exactly one value on the stack, and that case is the only one that
        /// builds an instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Lui.LExpandListView gen_ret = new Lui.LExpandListView();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				// The message joins the whole exception text, stack trace included; luaL_error
				// raises the Lua error, and its value is returned only to satisfy the callback's
				// int return type.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached whenever the stack holds anything other than one value; for example, passing
            // one constructor argument makes the top 2 and ends here.
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LExpandListView constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
		/// <summary>
		/// Reads the integer in slot 2 and forwards it to expand; nothing is pushed, so the Lua
		/// call returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_expand(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must hold the view; calling with dot syntax or with a wrong self ends in
			    // an exception, which the catch below turns into a Lua error.
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    int _index = LuaAPI.xlua_tointeger(L, 2);
				    
				    gen_to_be_invoked.expand( _index );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Same shape as the expand wrapper: an integer from slot 2 goes to collapse unchanged, and
		/// the callback returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_collapse(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    int _index = LuaAPI.xlua_tointeger(L, 2);
				    
				    gen_to_be_invoked.collapse( _index );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Converts slot 2 to an LExpandNode through the translator and appends it with
		/// insertExpandableNodeAtLast; a failed cast is reported as a Lua error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_insertExpandableNodeAtLast(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    Lui.LExpandNode _node = (Lui.LExpandNode)translator.GetObject(L, 2, typeof(Lui.LExpandNode));
				    
				    gen_to_be_invoked.insertExpandableNodeAtLast( _node );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Like the append wrapper, but the node from slot 2 goes to insertExpandableNodeAtFront.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_insertExpandableNodeAtFront(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    Lui.LExpandNode _node = (Lui.LExpandNode)translator.GetObject(L, 2, typeof(Lui.LExpandNode));
				    
				    gen_to_be_invoked.insertExpandableNodeAtFront( _node );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Removes by node reference: slot 2 is converted to LExpandNode and passed to
		/// removeExpandNode as it is.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_removeExpandNode(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    Lui.LExpandNode _node = (Lui.LExpandNode)translator.GetObject(L, 2, typeof(Lui.LExpandNode));
				    
				    gen_to_be_invoked.removeExpandNode( _node );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// The index from slot 2 is passed through with no 1-based to 0-based shift, so a Lua
		/// caller passing 1 reaches the C# method as 1 and must use whatever base that method
		/// expects.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_removeExpandNodeAtIndex(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    int _index = LuaAPI.xlua_tointeger(L, 2);
				    
				    gen_to_be_invoked.removeExpandNodeAtIndex( _index );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes no argument beyond self; any extra values on the stack are ignored.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_removeLastExpandNode(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.removeLastExpandNode(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes only self, like the last-node wrapper, and calls removeFrontExpandNode.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_removeFrontExpandNode(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.removeFrontExpandNode(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes only self and calls removeAllExpandNodes; it returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_removeAllExpandNodes(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.removeAllExpandNodes(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Returns one value, the List&lt;LExpandNode&gt; from getExpandableNodes, pushed through
		/// the translator as a C# object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_getExpandableNodes(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    System.Collections.Generic.List<Lui.LExpandNode> gen_ret = gen_to_be_invoked.getExpandableNodes(  );
				    translator.Push(L, gen_ret);
                    
                    
                    
			    }
			    return 1;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Pushes the node count as a Lua integer; the callback returns 1 because exactly one value
		/// was pushed.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_getExpandableNodeCount(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    int gen_ret = gen_to_be_invoked.getExpandableNodeCount(  );
				    LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
			    }
			    return 1;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Reads the index from slot 2 unchanged, as in removeExpandNodeAtIndex, and pushes the
		/// node returned for it as the one result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_getExpandableNodeAtIndex(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    int _index = LuaAPI.xlua_tointeger(L, 2);
				    
				    Lui.LExpandNode gen_ret = gen_to_be_invoked.getExpandableNodeAtIndex( _index );
				    translator.Push(L, gen_ret);
                    
                    
                    
			    }
			    return 1;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes only self and calls updateNodesPosition; it returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_updateNodesPosition(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.updateNodesPosition(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes only self and calls prepare; it returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_prepare(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.prepare(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
		/// <summary>
		/// Takes only self and calls reloadData; it returns no values.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_reloadData(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
            
            
            
			    {
				    
				    gen_to_be_invoked.reloadData(  );
                    
                    
                    
			    }
			    return 0;
			} catch (System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
        }
        
        
        
		
        
		/// <summary>
		/// Getter for nodeNum: a Lua read of view.nodeNum runs this with the view in slot 1 and
		/// pushes the field as an integer.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nodeNum(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.nodeNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Unlike the method wrappers, the return count sits after the try block; it is reached
            // only when no exception occurred.
            return 1;
        }
		
		/// <summary>
		/// Getter for nodeItemNum: pushes the field as an integer for the view in slot 1.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_nodeItemNum(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.nodeItemNum);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		/// <summary>
		/// Pushes the cell_tpl GameObject through the translator, since it is an object and not a
		/// number.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cell_tpl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cell_tpl);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
		/// <summary>
		/// Pushes the cell_sub_tpl GameObject through the translator in the same way as cell_tpl.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cell_sub_tpl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.cell_sub_tpl);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        
		
        
		
        
        /// <summary>
        /// Setter for nodeNum: a Lua assignment view.nodeNum = v runs this with the view in slot 1
        /// and v in slot 2, and returns no values.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nodeNum(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.nodeNum = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for nodeItemNum: the integer in slot 2 is stored directly in the field, with no
        /// range check.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_nodeItemNum(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.nodeItemNum = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted and cast to GameObject; if GetObject yields some other type, the
        /// cast throws and the assignment is reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cell_tpl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cell_tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for cell_sub_tpl: it uses the same conversion and cast as cell_tpl, and a
        /// wrong-typed value is reported as a Lua error the same way.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cell_sub_tpl(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LExpandListView gen_to_be_invoked = (Lui.LExpandListView)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cell_sub_tpl = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
