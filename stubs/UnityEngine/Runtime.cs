// Stand-in for the Unity engine's runtime services (Time, Debug, Application, Resources, Font).
// The engine is not rebuilt; missing art loads as a blank placeholder GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("error: " + message); }
    }

    public static class Application
    {
        /// <summary>The program's own folder.</summary>
        public static string dataPath
        {
            get { return AppContext.BaseDirectory; }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        /// <summary>The art is not here: each path gives one blank placeholder GameObject named
        /// after it (inactive, like an asset that is not in the scene).</summary>
        public static Object Load(string path)
        {
            GameObject placeholder;
            if (!loaded.TryGetValue(path, out placeholder) || placeholder == null)
            {
                placeholder = new GameObject(path);
                loaded[path] = placeholder;
            }
            return placeholder;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }
}
