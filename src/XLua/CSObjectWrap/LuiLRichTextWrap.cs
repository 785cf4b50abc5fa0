/*
 * Exposes Lui.LRichText to Lua scripts through xLua. __Register installs a C# callback for each
 * method, property getter and property setter on the type's Lua tables, and __CreateInstance as
 * the constructor. Each callback follows the same path: it finds the ObjectTranslator for the
 * calling Lua state and takes the LRichText at stack index 1. It then reads the remaining
 * arguments from the stack, calls the C# member and returns how many values it pushed.
 * insertElement and parseRichDefaultString pick a C# overload from the argument count and Lua
 * types, and a C# exception is reported as a Lua error with the exception text.
 */
using System;
using System.Collections.Generic;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and an empty constructor, so it keeps no state of its own; all
    /// state read or written lives on the LRichText objects passed in from Lua.
    /// </summary>
    public class LuiLRichTextWrap
    {
        public LuiLRichTextWrap()
		{
		}
		
		
        /// <summary>
        /// The strings registered here are the names Lua code uses, such as obj:insertElement or
        /// obj.font, so renaming a string changes the Lua-side name while the C# member it calls
        /// stays the same.
        /// </summary>
        public static void __Register(IntPtr L)
		{
			// The translator converts between Lua stack values and C# objects for this state;
			// every callback below looks it up again from the state it is given rather than
			// keeping this one.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Lui.LRichText);
			// The counts 0, 6, 10 and 8 equal the registrations that follow: no metamethods, six
			// methods, ten getters and eight setters, so a RegisterFunc entry added or removed
			// here leaves these numbers out of step unless they change with it.
			Utils.BeginObjectRegister(type , L , translator , 0 , 6 , 10 , 8 , -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeAllElements",  _m_removeAllElements);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "insertElement",  _m_insertElement);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "reloadData",  _m_reloadData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerClick",  _m_OnPointerClick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "parseRichElemString",  _m_parseRichElemString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "parseRichDefaultString",  _m_parseRichDefaultString);
			// realLineHeight and realLineWidth get a getter but no setter, so from Lua they can
			// only be read; the other eight properties are registered both ways.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "realLineHeight",  _g_get_realLineHeight);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "realLineWidth",  _g_get_realLineWidth);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "alignType",  _g_get_alignType);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "verticalSpace",  _g_get_verticalSpace);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "maxLineWidth",  _g_get_maxLineWidth);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "font",  _g_get_font);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "onClickHandler",  _g_get_onClickHandler);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "defaultLabSize",  _g_get_defaultLabSize);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "defaultLabColor",  _g_get_defaultLabColor);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "raycastTarget",  _g_get_raycastTarget);
			// Setters reuse the getter names, so Lua reads and assigns obj.alignType through the
			// same key.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "alignType",  _s_set_alignType);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "verticalSpace",  _s_set_verticalSpace);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "maxLineWidth",  _s_set_maxLineWidth);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "font",  _s_set_font);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "onClickHandler",  _s_set_onClickHandler);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "defaultLabSize",  _s_set_defaultLabSize);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "defaultLabColor",  _s_set_defaultLabColor);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "raycastTarget",  _s_set_raycastTarget);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes what Lua calls to construct the class; no static members
		    // are registered between this call and EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			Utils.EndClassRegister(type, L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
		{
		    try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Only a stack of exactly one value builds an instance, since the parameterless
			    // constructor is the one form offered; a call with any extra argument skips this
			    // branch and reaches the invalid-arguments error below.
			    if(LuaAPI.lua_gettop(L) == 1)
				{
					Lui.LRichText gen_ret = new Lui.LRichText();
					// Push hands the new object to Lua, and returning 1 tells Lua that one result
					// is on the stack.
					translator.Push(L, gen_ret);
                    return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// An exception from the constructor becomes a Lua error whose message is "c#
				// exception:" followed by the exception's text.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
		    // Reached only when the stack does not hold exactly one value.
		    return LuaAPI.luaL_error(L, "invalid arguments to Lui.LRichText constructor!");
            
        }
        
		
        
		
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_removeAllElements(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Index 1 is the receiver; if it holds something other than an LRichText the cast
			    // throws, and the catch below reports it as a Lua error before any member is
			    // called.
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
			    
                    gen_to_be_invoked.removeAllElements(  );
                    
                    
                    // Returns 0 because nothing is pushed back to Lua.
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_insertElement(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
            
			    // The count includes the receiver at index 1, so obj:insertElement(2) from Lua
			    // arrives as count 2. The counts tested, 2, 3, 4 and 8, are all different, so at
			    // most one branch can match and their order does not change the result.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Only a real Lua number passes; a numeric string such as "1" has type
                // LUA_TSTRING, matches no branch and ends in the invalid-arguments error.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    int _align = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.insertElement( _align );
                    
                    
                    
                    return 0;
                }
                // Each string parameter also accepts nil, which lua_tostring turns into a null C#
                // string, so obj:insertElement(nil, nil) reaches the two-string overload with both
                // arguments null.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2))&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 3)))
                {
                    string _content = LuaAPI.lua_tostring(L, 2);
                    string _center = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.insertElement( _content, _center );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2))&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 4)))
                {
                    string _content = LuaAPI.lua_tostring(L, 2);
                    // The size here is read as a double and cast to float, so a fractional size
                    // such as 12.5 is kept, unlike the integer size read in the eight-argument
                    // form.
                    float _size = (float)LuaAPI.lua_tonumber(L, 3);
                    string _centerContent = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.insertElement( _content, _size, _centerContent );
                    
                    
                    
                    return 0;
                }
                // The eight-argument form needs, in order, a string or nil, a value convertible to
                // UnityEngine.Color, a number, two booleans, a second Color and a string or nil.
                // The booleans must be real Lua booleans, so passing 1 or nil for isBold fails the
                // whole check and no overload is called.
                if(gen_param_count == 8&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2))&& translator.Assignable<UnityEngine.Color>(L, 3)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<UnityEngine.Color>(L, 7)&& (LuaAPI.lua_type(L, 8) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 8)))
                {
                    string _content = LuaAPI.lua_tostring(L, 2);
                    // Get fills the Color struct from the Lua value at index 3; Assignable in the
                    // check above has already confirmed that this conversion is possible.
                    UnityEngine.Color _contentColor;translator.Get(L, 3, out _contentColor);
                    // In this overload the size is read as an integer rather than a float.
                    int _size = LuaAPI.xlua_tointeger(L, 4);
                    bool _isBold = LuaAPI.lua_toboolean(L, 5);
                    bool _isItalic = LuaAPI.lua_toboolean(L, 6);
                    UnityEngine.Color _underlineColor;translator.Get(L, 7, out _underlineColor);
                    string _centerContent = LuaAPI.lua_tostring(L, 8);
                    
                    gen_to_be_invoked.insertElement( _content, _contentColor, _size, _isBold, _isItalic, _underlineColor, _centerContent );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count or a type matched no branch, for example two arguments where
            // the second is a string.
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LRichText.insertElement!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_reloadData(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
			    
                    // Takes nothing beyond the receiver and returns nothing to Lua, the same shape
                    // as removeAllElements.
                    gen_to_be_invoked.reloadData(  );
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnPointerClick(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
                // No count or type check comes before this read; GetObject converts whatever is at
                // index 2 toward PointerEventData, and the cast throws, becoming a Lua error, if
                // an object of another type comes back.
                UnityEngine.EventSystems.PointerEventData _eventData = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
                    
                gen_to_be_invoked.OnPointerClick( _eventData );
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_parseRichElemString(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
                // Unlike parseRichDefaultString, this method checks neither the argument count nor
                // the types, so both stack slots are read as they stand.
                string _str = LuaAPI.lua_tostring(L, 2);
                // The Lua value at index 3 is wrapped as a UnityAction taking a string and a
                // Dictionary<string, string>, so when the C# side invokes it the Lua function is
                // called with those two arguments.
                UnityEngine.Events.UnityAction<string, System.Collections.Generic.Dictionary<string, string>> _callBack = translator.GetDelegate<UnityEngine.Events.UnityAction<string, System.Collections.Generic.Dictionary<string, string>>>(L, 3);
                    
                gen_to_be_invoked.parseRichElemString( _str, _callBack );
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_parseRichDefaultString(IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
            
            
			    // With the receiver counted, 3 means a string and a callback and 2 means a string
			    // only; any other count, or a wrong type, falls through to the invalid-arguments
			    // error.
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Assignable confirms that index 3 can become the UnityAction delegate before
                // GetDelegate builds it.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2))&& translator.Assignable<UnityEngine.Events.UnityAction<string, System.Collections.Generic.Dictionary<string, string>>>(L, 3))
                {
                    string _str = LuaAPI.lua_tostring(L, 2);
                    UnityEngine.Events.UnityAction<string, System.Collections.Generic.Dictionary<string, string>> _callBack = translator.GetDelegate<UnityEngine.Events.UnityAction<string, System.Collections.Generic.Dictionary<string, string>>>(L, 3);
                    
                    gen_to_be_invoked.parseRichDefaultString( _str, _callBack );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2)))
                {
                    string _str = LuaAPI.lua_tostring(L, 2);
                    
                    // The callback is optional from Lua: a call without it lands here and forwards
                    // null to the C# method.
                    gen_to_be_invoked.parseRichDefaultString( _str, null );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Lui.LRichText.parseRichDefaultString!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_realLineHeight(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Getters read only index 1 and return 1, because exactly one value is pushed;
                // realLineHeight goes to Lua as an integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.realLineHeight);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_realLineWidth(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Pushed the same way as realLineHeight, as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.realLineWidth);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_alignType(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // alignType is a Lui.RichAlignType, so it goes through translator.Push rather than
                // an integer push, and its setter reads it back with translator.Get.
                translator.Push(L, gen_to_be_invoked.alignType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_verticalSpace(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // verticalSpace and maxLineWidth are pushed as Lua integers, and their setters
                // store integers read with xlua_tointeger.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.verticalSpace);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_maxLineWidth(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.maxLineWidth);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_font(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // The font is pushed to Lua as an object through the translator, the counterpart
                // of the GetObject read in its setter.
                translator.Push(L, gen_to_be_invoked.font);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onClickHandler(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Pushes the stored UnityAction<string>, the same delegate type the setter builds
                // from a Lua function.
                translator.Push(L, gen_to_be_invoked.onClickHandler);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_defaultLabSize(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // defaultLabSize is exchanged with Lua as an integer in both directions.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.defaultLabSize);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_defaultLabColor(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // defaultLabColor is a string on the C# side, so Lua reads and writes it as a
                // string, not as a Color.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.defaultLabColor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_raycastTarget(IntPtr L)
        {
		    try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Lua receives a real boolean here, while the setter accepts any Lua value.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.raycastTarget);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_alignType(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Setters take the new value from index 2, because index 1 holds the receiver, and
                // return 0 since nothing is pushed; the enum is converted by the translator.
                Lui.RichAlignType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.alignType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_verticalSpace(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // No type check is made on index 2; whatever xlua_tointeger yields is stored
                // directly in the property.
                gen_to_be_invoked.verticalSpace = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_maxLineWidth(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // Same integer path as verticalSpace, with no range or type check before the
                // assignment.
                gen_to_be_invoked.maxLineWidth = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_font(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
				// GetObject converts index 2 toward UnityEngine.Font, and the cast throws, giving
				// a Lua error, if an object of another type comes back.
				gen_to_be_invoked.font = (UnityEngine.Font)translator.GetObject(L, 2, typeof(UnityEngine.Font));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onClickHandler(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // The Lua function at index 2 is wrapped as a UnityAction<string> and assigned
                // with =, so it replaces any earlier handler rather than adding to it.
                gen_to_be_invoked.onClickHandler = translator.GetDelegate<UnityEngine.Events.UnityAction<string>>(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_defaultLabSize(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // The size is stored as an integer, matching the getter's integer push.
                gen_to_be_invoked.defaultLabSize = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_defaultLabColor(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // The string is stored as given, with no parsing here; a nil value from Lua
                // arrives as null.
                gen_to_be_invoked.defaultLabColor = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_raycastTarget(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Lui.LRichText gen_to_be_invoked = (Lui.LRichText)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness, where only nil and false are false, so
                // assigning 0 or an empty string from Lua sets raycastTarget to true.
                gen_to_be_invoked.raycastTarget = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
