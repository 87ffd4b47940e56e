// Stand-in for the Unity engine's runtime services (UnityEngine): time, input, logging, saved
// preferences, resources, the application and gizmos. The host drives them; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityHost;

namespace UnityEngine
{
    /// <summary>
    /// Each frame lasts 0.02 s of game time, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float timeScale { get; set; } = 1;

        public static float deltaTime { get { return 0.02f * timeScale; } }

        public static int frameCount { get; internal set; }

        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        Space,
        Escape,
        LeftShift,
        Mouse0
    }

    /// <summary>
    /// Keys and mouse buttons the host pressed or released for this frame; mouse button n is
    /// KeyCode.Mouse0 + n.
    /// </summary>
    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        internal static HashSet<KeyCode> up = new HashSet<KeyCode>();

        internal static HashSet<KeyCode> nextDown = new HashSet<KeyCode>();

        internal static HashSet<KeyCode> nextUp = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }

        internal static void NextFrame()
        {
            down = nextDown;
            up = nextUp;
            nextDown = new HashSet<KeyCode>();
            nextUp = new HashSet<KeyCode>();
            held.UnionWith(down);
            held.ExceptWith(up);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }
    }

    /// <summary>
    /// Saved preferences, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    /// <summary>
    /// Loads the assets the host registered by name, and text assets from the Resources folder copied
    /// next to the program.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
                var file = Directory.GetFiles(folder, path + ".*").FirstOrDefault();
                return file == null ? null : (T)(Object)new TextAsset(File.ReadAllText(file)) { name = path };
            }
            return Host.resources.TryGetValue(path, out var asset) ? asset as T : null;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static bool isPlaying { get { return true; } }

        public static RuntimePlatform platform { get; internal set; }

        public static void Quit()
        {
            Host.QuitRequested = true;
        }
    }

    /// <summary>
    /// Keeps what is drawn in the host's lists; nothing is shown.
    /// </summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            Host.GizmoLines.Add((from, to, color));
        }

        public static void DrawSphere(Vector3 center, float radius)
        {
            Host.GizmoSpheres.Add((center, radius, color));
        }
    }
}
