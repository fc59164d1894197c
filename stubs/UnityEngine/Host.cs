// Stand-in for the Unity engine: the host's side of it (scenes, frames, keys, output, saved prefs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        internal static int? pendingScene;

        /// <summary>Where sound and log lines go.</summary>
        public static TextWriter Output = Console.Out;

        /// <summary>The scene builders, by build index.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        public static int Scene { get; private set; } = -1;

        public static bool QuitRequested { get; internal set; }

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>The object's T, without adding one.</summary>
        public static T Get<T>(GameObject go) where T : Component
        {
            foreach (Component c in go.components)
                if (c is T t) return t;
            return null;
        }

        /// <summary>An empty engine: no objects, no prefs, no pending scene or key.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
            Scenes.Clear();
            PlayerPrefs.values.Clear();
            Resources.cache.Clear();
            Social.Clear();
            Random.random = new System.Random(0);
            keysDown.Clear();
            keysPressed.Clear();
            pendingScene = null;
            QuitRequested = false;
            Scene = -1;
            Screen.width = 1280;
            Screen.height = 720;
        }

        /// <summary>Destroys every object of the scene and builds scene <paramref name="index"/>.</summary>
        public static void LoadScene(int index)
        {
            pendingScene = null;
            foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
            Scene = index;
            Scenes[index]();
        }

        /// <summary>The key reads as down during the next frame.</summary>
        public static void Press(KeyCode key) => keysPressed.Add(key);

        /// <summary>
        /// One frame: Start where due, the host's input events (clicks, slides), Update for each
        /// enabled script on an active object, then a pending scene load.
        /// </summary>
        public static void Frame(Action events = null)
        {
            keysDown.Clear();
            keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && Live(b)) { b.started = true; b.Call("Start"); }
            events?.Invoke();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) b.Call("Update");
            keysDown.Clear();
            if (pendingScene.HasValue) LoadScene(pendingScene.Value);
        }

        static bool Live(MonoBehaviour b) => b && b.enabled && b.gameObject.active;

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour b) list.Add(b);
            return list;
        }

        public static void LoadPrefs(string path)
        {
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length < 3) continue;
                string value = string.Join("\t", p, 2, p.Length - 2);
                PlayerPrefs.values[p[0]] = p[1] == "int" ? int.Parse(value, CultureInfo.InvariantCulture)
                    : p[1] == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
            }
        }

        public static void SavePrefs(string path)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in PlayerPrefs.values)
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                lines.Add(kv.Key + "\t" + type + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(path, lines);
        }
    }
}
