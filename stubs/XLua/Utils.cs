// Stand-in for xLua's registration helpers (XLua.Utils) and enums: the generated wraps call these
// to fill a type's method, getter and setter tables and its class table. Replacement code on
// MoonSharp; the table counts the wraps pass are only hints.
using System;
using System.Reflection;
using MoonSharp.Interpreter;
using XLua.LuaDLL;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    public enum LazyMemberTypes
    {
        Method,
        FieldGet,
        FieldSet,
        PropertyGet,
        PropertySet,
        Event
    }

    public static class Utils
    {
        // Stack slots of the tables BeginObjectRegister leaves: meta (-4), methods, getters, setters.
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        private static Table TableAt(IntPtr L, int idx)
        {
            return CallFrame.Of(L).At(idx).Table;
        }

        private static void PushTables(IntPtr L, ObjectTranslator translator)
        {
            for (int i = 0; i < 4; i++)
            {
                CallFrame.Of(L).stack.Add(DynValue.NewTable(translator.script));
            }
        }

        private static Table[] PopTables(IntPtr L)
        {
            CallFrame frame = CallFrame.Of(L);
            Table[] tables = new Table[4];
            for (int i = 0; i < 4; i++)
            {
                tables[i] = frame.stack[frame.stack.Count - 4 + i].Table;
            }
            frame.stack.RemoveRange(frame.stack.Count - 4, 4);
            return tables;
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            PushTables(L, translator);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            ObjectTranslator translator = CallFrame.Of(L).translator;
            TableAt(L, idx)[name] = DynValue.NewCallback((context, args) => CallFrame.Run(translator, func, args.GetArray()), name);
        }

        /// <summary>Binds the named member through reflection; it stays nil where the type has none.</summary>
        public static void RegisterLazyFunc(IntPtr L, int idx, string name, Type type, LazyMemberTypes memberType, bool isStatic)
        {
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            if (type.GetMember(name, flags).Length > 0)
            {
                TableAt(L, idx)[name] = CallFrame.Of(L).translator.MethodCallback(type, name, !isStatic);
            }
        }

        /// <summary>
        /// The indexer, base_type and array indexer arguments are ignored in this stub, so only the
        /// method, getter and setter tables are kept, unlike xLua, whose EndObjectRegister uses
        /// them to build the type's __index and __newindex handlers.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            Table[] tables = PopTables(L);
            translator.wraps[type] = new ObjectTranslator.TypeWrap(tables[1], tables[2], tables[3]);
        }

        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            ObjectTranslator translator = CallFrame.Of(L).translator;
            PushTables(L, translator);
            Table cls = TableAt(L, -4);
            translator.classTypes[cls] = type;
            cls.MetaTable = translator.ClassMeta(type, DynValue.NewCallback((context, args) => CallFrame.Run(translator, creator, args.GetArray())));
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.classes[type] = PopTables(L)[0];
        }
    }
}
