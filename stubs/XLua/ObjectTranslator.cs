// Stand-in for xLua's ObjectTranslator and ObjectTranslatorPool: moves values between Lua
// (MoonSharp) and C#, holds the tables the generated wraps register, and reaches every other
// type by reflection. Replacement code written from the wraps' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Interop;
using XLua.LuaDLL;

namespace XLua
{
    /// <summary>
    /// Connects MoonSharp values to C# objects for the generated wraps and for Lua code. A wrap
    /// hands its __Register to DelayWrapLoader, and EnsureWrap runs each one at most once: the
    /// first time ClassTable or an object's Descriptor reaches that type. ToLua and ToCs convert in
    /// both directions. CanConvert first decides whether a conversion exists, and Call also uses it
    /// to choose an overload. A reference object keeps one userdata per instance through a weak
    /// table, and a delegate built from a Lua function converts back to that same function. Class
    /// tables are cached both ways, so a class table passed to C# becomes its Type, and a namespace
    /// table stores each name it finds so that the lookup runs only once.
    /// </summary>
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        public ObjectTranslator Find(IntPtr L)
        {
            // In xLua, Find maps a Lua state to the translator made for it. Here L is a GCHandle
            // to one call's CallFrame, so this works only while CallFrame.Run is executing a wrap.
            return CallFrame.Of(L).translator;
        }
    }

    public class ObjectTranslator
    {
        internal class TypeWrap
        {
            public readonly Table methods, getters, setters;

            public TypeWrap(Table methods, Table getters, Table setters)
            {
                this.methods = methods;
                this.getters = getters;
                this.setters = setters;
            }
        }

        internal readonly Script script;
        internal readonly Dictionary<Type, TypeWrap> wraps = new Dictionary<Type, TypeWrap>();
        internal readonly Dictionary<Type, Table> classes = new Dictionary<Type, Table>();
        internal readonly Dictionary<Table, Type> classTypes = new Dictionary<Table, Type>();
        private readonly Dictionary<Type, Action<IntPtr>> loaders = new Dictionary<Type, Action<IntPtr>>();
        private readonly Dictionary<string, DynValue> methodCallbacks = new Dictionary<string, DynValue>();
        private readonly ConditionalWeakTable<object, DynValue> userdata = new ConditionalWeakTable<object, DynValue>();
        private readonly ConditionalWeakTable<Delegate, DynValue> luaFunctions = new ConditionalWeakTable<Delegate, DynValue>();
        private readonly Descriptor descriptor;
        private HashSet<string> namespaces;
        private int namespacesFrom;

        internal ObjectTranslator(Script script)
        {
            this.script = script;
            descriptor = new Descriptor(this);
        }

        /// <summary>The wrap's __Register runs the first time Lua reaches the type.</summary>
        public void DelayWrapLoader(Type type, Action<IntPtr> loader)
        {
            loaders[type] = loader;
        }

        private void EnsureWrap(Type type)
        {
            Action<IntPtr> loader;
            if (loaders.TryGetValue(type, out loader))
            {
                loaders.Remove(type);
                // xLua runs the loader on the live Lua state. Here the loader gets an empty frame
                // of its own, and whatever it pushes is dropped because this lambda returns 0.
                CallFrame.Run(this, L => { loader(L); return 0; }, new DynValue[0]);
            }
        }

        #region calls the wraps make

        public object FastGetCSObj(IntPtr L, int index)
        {
            DynValue value = CallFrame.Of(L).At(index);
            return value != null && value.Type == DataType.UserData ? value.UserData.Object : null;
        }

        public object GetObject(IntPtr L, int index, Type type)
        {
            return ToCs(CallFrame.Of(L).At(index) ?? DynValue.Nil, type);
        }

        public void Get<T>(IntPtr L, int index, out T value)
        {
            value = (T)GetObject(L, index, typeof(T));
        }

        public T GetDelegate<T>(IntPtr L, int index) where T : class
        {
            return (T)GetObject(L, index, typeof(T));
        }

        public bool Assignable<T>(IntPtr L, int index)
        {
            return CanConvert(CallFrame.Of(L).At(index) ?? DynValue.Nil, typeof(T));
        }

        public void Push(IntPtr L, object o)
        {
            CallFrame.Of(L).stack.Add(ToLua(o));
        }

        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v)
        {
            Push(L, v);
        }

        #endregion

        #region conversions

        private static bool IsNumber(Type type)
        {
            return type.IsPrimitive && type != typeof(bool) && type != typeof(char) && type != typeof(IntPtr) && type != typeof(UIntPtr) || type == typeof(decimal);
        }

        internal DynValue ToLua(object o)
        {
            DynValue fn;
            if (o == null)
            {
                return DynValue.Nil;
            }
            if (o is DynValue)
            {
                return (DynValue)o;
            }
            if (o is bool)
            {
                return DynValue.NewBoolean((bool)o);
            }
            if (o is string || o is char)
            {
                return DynValue.NewString(o.ToString());
            }
            if (o is Enum || IsNumber(o.GetType()))
            {
                return DynValue.NewNumber(Convert.ToDouble(o));
            }
            if (o is LuaTable)
            {
                return DynValue.NewTable(((LuaTable)o).table);
            }
            if (o is Delegate && luaFunctions.TryGetValue((Delegate)o, out fn))
            {
                return fn;
            }
            if (o.GetType().IsValueType)
            {
                return UserData.Create(o, descriptor);
            }
            return userdata.GetValue(o, key => UserData.Create(key, descriptor));
        }

        /// <summary>Whether ToCs can give a T for this value.</summary>
        internal bool CanConvert(DynValue v, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(object) || type == typeof(DynValue))
            {
                return true;
            }
            switch (v.Type)
            {
                case DataType.Nil:
                case DataType.Void:
                    return !type.IsValueType || plain != type;
                case DataType.Boolean:
                    return plain == typeof(bool);
                case DataType.Number:
                    return IsNumber(plain) || plain.IsEnum;
                case DataType.String:
                    return type == typeof(string) || plain.IsEnum && Enum.IsDefined(plain, v.String);
                case DataType.UserData:
                    return v.UserData.Object == null || type.IsInstanceOfType(v.UserData.Object);
                case DataType.Function:
                case DataType.ClrFunction:
                    return typeof(Delegate).IsAssignableFrom(type);
                case DataType.Table:
                    if (classTypes.ContainsKey(v.Table))
                    {
                        return type.IsAssignableFrom(typeof(Type));
                    }
                    return type == typeof(LuaTable) || ElementType(type) != null
                        || !type.IsAbstract && !type.IsPrimitive && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type)
                           && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null);
            }
            return false;
        }

        /// <summary>Lua value to C#: numbers to any number or enum, names to enums, functions to
        /// delegates, tables to lists, arrays and plain objects or structs (field by field, as
        /// Vector2 {x=,y=} and Color {r=,g=,b=,a=}), class tables to their Type.</summary>
        internal object ToCs(DynValue v, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(DynValue))
            {
                return v;
            }
            if (CanConvert(v, type))
            {
                switch (v.Type)
                {
                    case DataType.Nil:
                    case DataType.Void:
                        return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
                    case DataType.Boolean:
                        return v.Boolean;
                    case DataType.Number:
                        if (plain.IsEnum)
                        {
                            return Enum.ToObject(plain, (long)v.Number);
                        }
                        if (plain == typeof(object) || plain == typeof(double) || plain == typeof(float) || plain == typeof(decimal))
                        {
                            return plain == typeof(object) ? v.Number : Convert.ChangeType(v.Number, plain);
                        }
                        return Convert.ChangeType((long)v.Number, plain);
                    case DataType.String:
                        return plain.IsEnum ? Enum.Parse(plain, v.String) : v.String;
                    case DataType.UserData:
                        return v.UserData.Object;
                    case DataType.Function:
                    case DataType.ClrFunction:
                        return type == typeof(object) ? (object)v : MakeDelegate(v, type);
                    case DataType.Table:
                        return FromTable(v.Table, type);
                }
            }
            throw new InvalidCastException("can not convert a Lua " + v.Type.ToLuaTypeString() + " to " + type.FullName);
        }

        private static Type ElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            if (type.IsGenericType && type.GetGenericArguments().Length == 1 && type.IsAssignableFrom(typeof(List<>).MakeGenericType(type.GetGenericArguments())))
            {
                return type.GetGenericArguments()[0];
            }
            return null;
        }

        private object FromTable(Table table, Type type)
        {
            Type classType;
            if (classTypes.TryGetValue(table, out classType))
            {
                return classType;
            }
            if (type == typeof(LuaTable) || type == typeof(object))
            {
                return new LuaTable(this, table);
            }
            Type element = ElementType(type);
            if (element != null)
            {
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                for (int i = 1; i <= table.Length; i++)
                {
                    list.Add(ToCs(table.Get(i), element));
                }
                if (!type.IsArray)
                {
                    return list;
                }
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object obj = Activator.CreateInstance(type);
            foreach (TablePair pair in table.Pairs)
            {
                if (pair.Key.Type != DataType.String)
                {
                    continue;
                }
                SetMember(type, obj, pair.Key.String, pair.Value);
            }
            return obj;
        }

        /// <summary>A delegate of the given type that calls the Lua function; pushing the delegate
        /// back to Lua gives the function again.</summary>
        private Delegate MakeDelegate(DynValue function, Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(Expression.Constant(new LuaFunctionCall(this, function)), typeof(LuaFunctionCall).GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            Delegate d = Expression.Lambda(type, body, parameters).Compile();
            luaFunctions.Add(d, function);
            return d;
        }

        public class LuaFunctionCall
        {
            private readonly ObjectTranslator translator;
            private readonly DynValue function;

            internal LuaFunctionCall(ObjectTranslator translator, DynValue function)
            {
                this.translator = translator;
                this.function = function;
            }

            public object Invoke(object[] args, Type returnType)
            {
                DynValue result;
                try
                {
                    result = translator.script.Call(function, args.Select(translator.ToLua).ToArray());
                }
                catch (InterpreterException e)
                {
                    throw new LuaException(e.DecoratedMessage ?? e.Message);
                }
                if (returnType == typeof(void))
                {
                    return null;
                }
                if (result.Type == DataType.Tuple)
                {
                    result = result.Tuple.Length > 0 ? result.Tuple[0] : DynValue.Nil;
                }
                return translator.ToCs(result, returnType);
            }
        }

        #endregion

        #region reflection

        /// <summary>Lua's view of a C# method group: overloads chosen by argument count and type.
        /// An instance method takes the object as its first argument (obj:method()).</summary>
        internal DynValue MethodCallback(Type type, string name, bool instance)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + instance;
            DynValue callback;
            if (!methodCallbacks.TryGetValue(key, out callback))
            {
                MethodBase[] methods = type.GetMethods(BindingFlags.Public | BindingFlags.FlattenHierarchy | (instance ? BindingFlags.Instance : BindingFlags.Static))
                    .Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                callback = DynValue.NewCallback((context, args) =>
                {
                    DynValue[] values = args.GetArray();
                    object self = null;
                    if (instance)
                    {
                        self = values.Length > 0 && values[0].Type == DataType.UserData ? values[0].UserData.Object : null;
                        if (!type.IsInstanceOfType(self))
                        {
                            throw new ScriptRuntimeException("call " + type.Name + "." + name + " on an object, with ':'");
                        }
                    }
                    return Call(methods, self, values, instance ? 1 : 0, type.FullName + "." + name);
                }, name);
                methodCallbacks[key] = callback;
            }
            return callback;
        }

        private DynValue Call(MethodBase[] overloads, object self, DynValue[] args, int first, string what)
        {
            foreach (MethodBase method in overloads)
            {
                ParameterInfo[] parameters = method.GetParameters();
                int given = args.Length - first;
                if (given > parameters.Length)
                {
                    continue;
                }
                bool fits = true;
                for (int i = 0; i < parameters.Length && fits; i++)
                {
                    fits = i < given ? CanConvert(args[first + i], parameters[i].ParameterType) : parameters[i].IsOptional;
                }
                if (!fits)
                {
                    continue;
                }
                object[] values = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    values[i] = i < given ? ToCs(args[first + i], parameters[i].ParameterType) : parameters[i].DefaultValue;
                }
                try
                {
                    ConstructorInfo ctor = method as ConstructorInfo;
                    if (ctor != null)
                    {
                        return ToLua(ctor.Invoke(values));
                    }
                    object result = method.Invoke(self, values);
                    return ((MethodInfo)method).ReturnType == typeof(void) ? DynValue.Void : ToLua(result);
                }
                catch (TargetInvocationException e)
                {
                    if (e.InnerException is InterpreterException)
                    {
                        throw e.InnerException;
                    }
                    throw new ScriptRuntimeException("c# exception:" + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
            }
            throw new ScriptRuntimeException("invalid arguments to " + what + "!");
        }

        /// <summary>The class table of a type: its wrap's, or one made by reflection. Calling it
        /// constructs; indexing it reads static members, enum values and nested types.</summary>
        internal Table ClassTable(Type type)
        {
            EnsureWrap(type);
            Table cls;
            if (!classes.TryGetValue(type, out cls))
            {
                cls = new Table(script);
                classTypes[cls] = type;
                cls.MetaTable = ClassMeta(type, DynValue.NewCallback((context, args) =>
                {
                    DynValue[] values = args.GetArray();
                    if (type.IsValueType && values.Length == 1)
                    {
                        return ToLua(Activator.CreateInstance(type));
                    }
                    return Call(type.GetConstructors(), null, values, 1, type.FullName + " constructor");
                }));
                classes[type] = cls;
            }
            return cls;
        }

        private static BindingFlags MemberFlags(object target)
        {
            return BindingFlags.Public | BindingFlags.FlattenHierarchy | (target == null ? BindingFlags.Static : BindingFlags.Instance);
        }

        /// <summary>A public field, property or method group by reflection: the object's, or the
        /// type's static one when target is null. Nil where there is none.</summary>
        private DynValue GetMember(Type type, object target, string name)
        {
            FieldInfo field = type.GetField(name, MemberFlags(target));
            PropertyInfo property = type.GetProperties(MemberFlags(target)).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0 && p.CanRead);
            if (field != null)
            {
                return ToLua(field.GetValue(target));
            }
            if (property != null)
            {
                return ToLua(property.GetValue(target));
            }
            return type.GetMember(name, MemberTypes.Method, MemberFlags(target)).Length > 0 ? MethodCallback(type, name, target != null) : DynValue.Nil;
        }

        /// <summary>Sets a public field or property by reflection, as GetMember reads it; false
        /// where there is none.</summary>
        private bool SetMember(Type type, object target, string name, DynValue value)
        {
            FieldInfo field = type.GetField(name, MemberFlags(target));
            PropertyInfo property = type.GetProperties(MemberFlags(target)).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0 && p.CanWrite);
            if (field != null)
            {
                field.SetValue(target, ToCs(value, field.FieldType));
                return true;
            }
            if (property != null)
            {
                property.SetValue(target, ToCs(value, property.PropertyType));
                return true;
            }
            return false;
        }

        internal Table ClassMeta(Type type, DynValue constructor)
        {
            Table meta = new Table(script);
            meta["__call"] = constructor;
            meta["__index"] = DynValue.NewCallback((context, args) =>
            {
                Type nested = type.GetNestedType(args[1].CastToString());
                return nested != null ? DynValue.NewTable(ClassTable(nested)) : GetMember(type, null, args[1].CastToString());
            });
            meta["__newindex"] = DynValue.NewCallback((context, args) =>
            {
                if (!SetMember(type, null, args[1].CastToString(), args[2]))
                {
                    throw new ScriptRuntimeException(type.FullName + " has no static member " + args[1].CastToString());
                }
                return DynValue.Void;
            });
            return meta;
        }

        /// <summary>`CS` and its namespaces: CS.Lui.LProgress is that type's class table, and
        /// CS.System.Collections.Generic.List(CS.System.UInt32) closes a generic type.</summary>
        internal Table NamespaceTable(string ns)
        {
            Table table = new Table(script);
            table.MetaTable = new Table(script);
            table.MetaTable["__index"] = DynValue.NewCallback((context, args) =>
            {
                string fullName = ns.Length == 0 ? args[1].CastToString() : ns + "." + args[1].CastToString();
                DynValue found = DynValue.Nil;
                Type type = FindType(fullName), generic = null;
                for (int arity = 1; generic == null && arity <= 4; arity++)
                {
                    generic = FindType(fullName + "`" + arity);
                }
                if (type != null)
                {
                    found = DynValue.NewTable(ClassTable(type));
                }
                else if (generic != null)
                {
                    found = DynValue.NewCallback((c, typeArgs) => DynValue.NewTable(ClassTable(generic.MakeGenericType(
                        typeArgs.GetArray().Select(t => (Type)ToCs(t, typeof(Type))).ToArray()))));
                }
                else if (IsNamespace(fullName))
                {
                    found = DynValue.NewTable(NamespaceTable(fullName));
                }
                if (!found.IsNil())
                {
                    args[0].Table.Set(args[1], found);
                }
                return found;
            });
            return table;
        }

        private static Type FindType(string fullName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        private bool IsNamespace(string name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (namespaces == null || namespacesFrom != assemblies.Length)
            {
                namespaces = new HashSet<string>();
                namespacesFrom = assemblies.Length;
                foreach (Assembly assembly in assemblies)
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    foreach (string ns in types.Select(t => t.Namespace).Where(n => n != null).Distinct())
                    {
                        for (int dot = ns.IndexOf('.'); dot >= 0; dot = ns.IndexOf('.', dot + 1))
                        {
                            namespaces.Add(ns.Substring(0, dot));
                        }
                        namespaces.Add(ns);
                    }
                }
            }
            return namespaces.Contains(name);
        }

        /// <summary>A wrapped object's members: its wraps' tables (its type's, then its base types'
        /// and interfaces'), then a dictionary's keys or a list's items, then reflection.</summary>
        private class Descriptor : IUserDataDescriptor
        {
            private readonly ObjectTranslator translator;

            public Descriptor(ObjectTranslator translator)
            {
                this.translator = translator;
            }

            public string Name { get { return "CSObject"; } }
            public Type Type { get { return typeof(object); } }

            private IEnumerable<TypeWrap> WrapsOf(Type type)
            {
                foreach (Type t in new[] { type }.Concat(BaseTypes(type)).Concat(type.GetInterfaces()))
                {
                    TypeWrap wrap;
                    translator.EnsureWrap(t);
                    if (translator.wraps.TryGetValue(t, out wrap))
                    {
                        yield return wrap;
                    }
                }
            }

            private static IEnumerable<Type> BaseTypes(Type type)
            {
                for (Type t = type.BaseType; t != null; t = t.BaseType)
                {
                    yield return t;
                }
            }

            public DynValue Index(Script script, object obj, DynValue index, bool isDirectIndexing)
            {
                IList list = obj as IList;
                if (index.Type == DataType.Number)
                {
                    int i = (int)index.Number;
                    return list != null && i >= 0 && i < list.Count ? translator.ToLua(list[i]) : DynValue.Nil;
                }
                string name = index.CastToString();
                foreach (TypeWrap wrap in WrapsOf(obj.GetType()))
                {
                    DynValue getter = wrap.getters.RawGet(name), method = wrap.methods.RawGet(name);
                    if (getter != null)
                    {
                        return script.Call(getter, translator.ToLua(obj));
                    }
                    if (method != null)
                    {
                        return method;
                    }
                }
                IDictionary dictionary = obj as IDictionary;
                if (dictionary != null && dictionary.Contains(name))
                {
                    return translator.ToLua(dictionary[name]);
                }
                return translator.GetMember(obj.GetType(), obj, name);
            }

            public bool SetIndex(Script script, object obj, DynValue index, DynValue value, bool isDirectIndexing)
            {
                string name = index.CastToString();
                foreach (TypeWrap wrap in WrapsOf(obj.GetType()))
                {
                    DynValue setter = wrap.setters.RawGet(name);
                    if (setter != null)
                    {
                        script.Call(setter, translator.ToLua(obj), value);
                        return true;
                    }
                }
                return translator.SetMember(obj.GetType(), obj, name, value);
            }

            /// <summary>A C# delegate is callable from Lua.</summary>
            public DynValue MetaIndex(Script script, object obj, string metaname)
            {
                Delegate d = obj as Delegate;
                if (d == null || metaname != "__call")
                {
                    return null;
                }
                return DynValue.NewCallback((context, args) => translator.Call(new MethodBase[] { d.GetType().GetMethod("Invoke") }, d, args.GetArray(), 1, d.GetType().Name));
            }

            public string AsString(object obj)
            {
                return obj.ToString();
            }

            public bool IsTypeCompatible(Type type, object obj)
            {
                return type.IsInstanceOfType(obj);
            }
        }

        #endregion
    }
}
