// Stand-in for the Unity engine's runtime services (Time, Application, Resources, Font).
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
        /// after it.</summary>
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
    }

    public class Font : Object
    {
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }
}
