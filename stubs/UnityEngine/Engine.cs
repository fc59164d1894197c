// Stand-in for the Unity engine: the static services the scripts call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public enum KeyCode { Escape }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here; Unity reports the real screen or window size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
        public static int sleepTimeout;
    }

    public static class Application
    {
        public static bool runInBackground;
        public static int targetFrameRate;

        /// <summary>
        /// The program's base directory here; Unity returns the player's data folder.
        /// </summary>
        public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');

        /// <summary>The player ends after the frame.</summary>
        public static void Quit() => Host.QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Output.WriteLine("log: " + message);
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Host.keysDown.Contains(key);
    }

    public static class Random
    {
        /// <summary>
        /// Seed 0 makes each run give the same sequence; Unity seeds its generator anew at startup.
        /// </summary>
        internal static System.Random random = new System.Random(0);

        /// <summary>min inclusive, max exclusive; min where max &lt;= min.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Profiler
    {
        /// <summary>
        /// Always 0 here; Unity returns the object's memory size in bytes.
        /// </summary>
        public static int GetRuntimeMemorySize(Object o) => 0;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only; Unity writes prefs to persistent storage, while here only
        /// Host.SavePrefs writes them to a file.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : string.Empty;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        /// <summary>The file under dataPath/Resources with that path: .xml/.txt text, .png sprite, .wav clip; else null.</summary>
        public static Object Load(string path)
        {
            if (cache.TryGetValue(path, out Object cached)) return cached;
            string file = Path.Combine(Application.dataPath, "Resources", path);
            string name = Path.GetFileName(path);
            Object o = null;
            if (File.Exists(file + ".xml")) o = new TextAsset { name = name, text = File.ReadAllText(file + ".xml") };
            else if (File.Exists(file + ".txt")) o = new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
            else if (File.Exists(file + ".png")) o = new Sprite { name = name };
            else if (File.Exists(file + ".wav")) o = new AudioClip { name = name };
            if (o != null) cache[path] = o;
            return o;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Host.objects)
            {
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            foreach (Object o in cache.Values)
                if (type.IsInstanceOfType(o)) found.Add(o);
            return found.ToArray();
        }
    }

    /// <summary>Stand-in for the leaderboard and achievement service (a sign-in service): kept in memory, always answers true.</summary>
    public static class Social
    {
        static readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long>();
        static readonly SortedDictionary<string, double> progress = new SortedDictionary<string, double>();

        internal static void Clear() { scores.Clear(); progress.Clear(); }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!scores.TryGetValue(board, out long best) || score > best) scores[board] = score;
            callback?.Invoke(true);
        }

        public static void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            progress[achievementID] = value;
            callback?.Invoke(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> kv in scores) Host.Output.WriteLine("leaderboard: " + kv.Key + " " + kv.Value);
        }

        public static void ShowAchievementsUI()
        {
            foreach (KeyValuePair<string, double> kv in progress) Host.Output.WriteLine("achievement: " + kv.Key + " " + kv.Value);
        }
    }
}
