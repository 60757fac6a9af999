// Stand-in for the Unity engine's services (time, saved prefs, levels, input, screen, log, resources), only what the
// project calls. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    /// <summary>Saved in a plain file, one key a line, so progress survives a restart.</summary>
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.prefs";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
            }
            return values;
        }

        /// <summary>Reads the file at p afresh, as a new run of the game does.</summary>
        public static void Open(string p) { path = p; values = null; }

        static void Set(string key, string value)
        {
            Values()[key] = value;
            Save();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values()) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(path, lines);
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static int GetInt(string key, int defaultValue = 0) { string v; return Values().TryGetValue(key, out v) && int.TryParse(v, out int i) ? i : defaultValue; }
        public static void SetString(string key, string value) { Set(key, value); }
        public static string GetString(string key, string defaultValue = "") { string v; return Values().TryGetValue(key, out v) ? v : defaultValue; }
    }

    public static class Application
    {
        public static string loadedLevelName = string.Empty;
        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 800;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("[log] " + message); }
    }

    /// <summary>The host sets the pointer each frame: a tap is one frame down and the next frame up.</summary>
    public static class Input
    {
        public static bool multiTouchEnabled;
        public static Vector3 mousePosition;
        internal static bool down, held;
        internal static Vector2? tap;

        /// <summary>Pointer at (x, y) of the layout, y from the top; pressed or not this frame.</summary>
        public static void Pointer(float x, float y, bool pressed, bool isTap = false)
        {
            mousePosition = new Vector3(x, Screen.height - y, 0);
            down = pressed && !held;
            held = pressed;
            tap = isTap && down ? new Vector2(x, y) : (Vector2?)null;
        }

        internal static void EndFrame() { down = false; tap = null; }
        public static bool GetMouseButtonDown(int button) { return down; }
        public static bool GetMouseButton(int button) { return held; }
    }

    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>The game's art and sound are not in the project: a blank placeholder named after the path.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            Object o;
            if (!loaded.TryGetValue(typeof(T).Name + path, out o)) loaded[typeof(T).Name + path] = o = new T { name = path };
            return (T)o;
        }
    }
}
