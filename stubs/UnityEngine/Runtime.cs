// Stand-in for the Unity engine: Debug, Time, Application, Screen, Input and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, Android = 11, LinuxPlayer = 13 }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public static class Debug
    {
        static void Write(LogType type, string message, string stackTrace = "")
        {
            Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
            Application.Raise(message, stackTrace, type);
        }
        public static void Log(object message) { Write(LogType.Log, Convert.ToString(message)); }
        /// <summary>
        /// The context object is dropped here, while Unity uses it to link the message to that
        /// object in the editor.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogFormat(Object context, string format, params object[] args) { LogFormat(format, args); }
        public static void LogWarning(object message) { Write(LogType.Warning, Convert.ToString(message)); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { LogWarningFormat(format, args); }
        public static void LogError(object message) { Write(LogType.Error, Convert.ToString(message)); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { LogErrorFormat(format, args); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void Raise(string condition, string stackTrace, LogType type)
        {
            if (logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
        }
        // A run's objects end with it, and so do their subscriptions.
        internal static void RemoveObjectListeners()
        {
            if (logMessageReceived == null) return;
            foreach (var d in logMessageReceived.GetInvocationList())
                if (d.Target is Object) logMessageReceived -= (LogCallback)d;
        }

        public static string dataPath { get { return UnityHost.DataPath; } }
        public static string streamingAssetsPath { get { return Path.Combine(UnityHost.DataPath, "StreamingAssets"); } }
        /// <summary>
        /// These are fixed values (always a Windows player, never the editor, always playing),
        /// while Unity reports the real state.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }

        public static void Quit() { UnityHost.QuitRequested = true; }
        /// <summary>
        /// This only logs the URL, while Unity opens it with the system's handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Screen
    {
        /// <summary>
        /// These stay at 1920 by 1080 unless the host sets them, while Unity reports the real
        /// window size.
        /// </summary>
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
        public static bool fullScreen { get; set; } = true;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
    }

    public enum KeyCode
    {
        None = 0, Tab = 9, Escape = 27, Space = 32, D = 100, H = 104, S = 115, F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286,
        F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
        /// <summary>
        /// The decoded text is re-encoded as UTF-8, so a byte-order mark or a non-UTF-8 file gives
        /// different bytes than Unity, which returns the file's raw bytes.
        /// </summary>
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
    }

    public static class Resources
    {
        // Text files under the Resources folder load as TextAssets, .png files as Sprites; prefabs are registered by the host.
        public static Object Load(string path)
        {
            GameObject prefab;
            if (UnityHost.prefabs.TryGetValue(path, out prefab)) return prefab;
            var dir = Path.GetDirectoryName(Path.Combine(UnityHost.DataPath, "Resources", path));
            if (!Directory.Exists(dir)) return null;
            var file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
            if (file == null) return null;
            if (file.EndsWith(".png"))
            {
                var texture = new WWW("file://" + file).texture;
                return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }
}

namespace UnityEngine
{
    // Reads file:// URLs (the game reads StreamingAssets through it); there is no network here.
    public class WWW : IDisposable
    {
        readonly string path;
        public WWW(string url)
        {
            path = url.StartsWith("file://") ? url.Substring("file://".Length) : url;
            if (!System.IO.File.Exists(path)) error = "Couldn't open file " + path;
        }
        /// <summary>
        /// Reads happen synchronously, so the request is done at once, while Unity loads in the
        /// background; a URL that is not a file URL is read here as a local path.
        /// </summary>
        public bool isDone { get { return true; } }
        public float progress { get { return 1; } }
        public void Dispose() { }
        public string error { get; private set; }
        public byte[] bytes { get { return error == null ? System.IO.File.ReadAllBytes(path) : new byte[0]; } }
        public string text { get { return error == null ? System.IO.File.ReadAllText(path) : string.Empty; } }
        public Texture2D texture
        {
            get
            {
                if (error != null) return new Texture2D(8, 8);
                using (var bitmap = new System.Drawing.Bitmap(path))
                {
                    var t = new Texture2D(bitmap.Width, bitmap.Height);
                    var colors = new Color[bitmap.Width * bitmap.Height];
                    for (int y = 0; y < bitmap.Height; y++)
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            var c = bitmap.GetPixel(x, bitmap.Height - 1 - y);
                            colors[y * bitmap.Width + x] = new Color(c.R / 255f, c.G / 255f, c.B / 255f, c.A / 255f);
                        }
                    t.SetPixels(colors);
                    t.name = System.IO.Path.GetFileNameWithoutExtension(path);
                    return t;
                }
            }
        }
    }
}
