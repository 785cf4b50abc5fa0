// Stand-in for xLua's LuaEnv and LuaTable: one Lua state, here a MoonSharp Script, with the
// global `CS` that reaches C# types, `require` served by the loaders added with AddLoader, and
// errors thrown as LuaException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Loaders;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        public readonly ObjectTranslator translator;
        public readonly LuaTable Global;
        private readonly Script script;
        private readonly List<CustomLoader> loaders = new List<CustomLoader>();

        public LuaEnv()
        {
            // MoonSharp takes the UnityEngine stand-in for the engine and prints that it can't read
            // Unity's assets the first time a Script is made; the loader is replaced below anyway.
            TextWriter stdout = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                script = new Script();
            }
            finally
            {
                Console.SetOut(stdout);
            }
            script.Options.DebugPrint = Console.WriteLine;
            script.Options.ScriptLoader = new Loader(this);
            translator = new ObjectTranslator(script);
            Global = new LuaTable(translator, script.Globals);
            script.Globals["CS"] = translator.NamespaceTable("");
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            try
            {
                DynValue result = script.DoString(chunk, env == null ? null : env.table, chunkName);
                DynValue[] values = result.Type == DataType.Tuple ? result.Tuple : new DynValue[] { result };
                return Array.ConvertAll(values, value => translator.ToCs(value, typeof(object)));
            }
            catch (InterpreterException e)
            {
                throw new LuaException(e.DecoratedMessage ?? e.Message);
            }
        }

        public void AddLoader(CustomLoader loader)
        {
            loaders.Add(loader);
        }

        public void Dispose()
        {
        }

        /// <summary>Serves `require` from the loaders, in the order they were added.</summary>
        private class Loader : IScriptLoader
        {
            private readonly LuaEnv env;

            public Loader(LuaEnv env)
            {
                this.env = env;
            }

            public object LoadFile(string file, Table globalContext)
            {
                foreach (CustomLoader loader in env.loaders)
                {
                    string path = file;
                    byte[] bytes = loader(ref path);
                    if (bytes != null)
                    {
                        return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
                    }
                }
                throw new ScriptRuntimeException("module '" + file + "' not found");
            }

            public string ResolveFileName(string filename, Table globalContext)
            {
                return filename;
            }

            public string ResolveModuleName(string modname, Table globalContext)
            {
                return modname;
            }
        }
    }

    public class LuaTable
    {
        internal readonly ObjectTranslator translator;
        internal readonly Table table;

        internal LuaTable(ObjectTranslator translator, Table table)
        {
            this.translator = translator;
            this.table = table;
        }

        /// <summary>Reads a dotted path ("Module.func") and converts the value to T.</summary>
        public T GetInPath<T>(string path)
        {
            DynValue value = DynValue.NewTable(table);
            foreach (string part in path.Split('.'))
            {
                if (value.Type != DataType.Table)
                {
                    return default(T);
                }
                value = value.Table.Get(part);
            }
            return (T)translator.ToCs(value, typeof(T));
        }
    }
}
