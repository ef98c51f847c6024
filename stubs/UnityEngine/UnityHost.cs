// Not part of Unity: the small host API through which the start program (stubs/Player) and the tests
// do the player's part: folders, scene builders and prefabs, frame stepping and input.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class UnityHost
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>The folder that holds Resources/ and StreamingAssets/.</summary>
        public static string DataPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
        public static bool QuitRequested { get; internal set; }

        /// <summary>What the last OnGUI pass showed: window titles, labels and button texts.</summary>
        public static readonly List<string> GUIShown = new List<string>();
        internal static string guiPressed, guiText;
        /// <summary>The next GUI button with this text reports a press.</summary>
        public static void PressGUIButton(string text) { guiPressed = text; }
        /// <summary>The next GUI text field returns this text, as if typed.</summary>
        public static void TypeGUIText(string text) { guiText = text; }

        public static void RegisterScene(string name, Action build) { SceneManager.builders[name] = build; }

        /// <summary>Builds objects as a loaded scene holds them: Awake and OnEnable run once all stand.</summary>
        public static void Build(Action build) { Engine.Deferred(build); }

        /// <summary>Builds a prefab asset for Resources.Load(path); it takes no part in the frame until instantiated.</summary>
        public static GameObject RegisterPrefab(string path, Action<GameObject> build)
        {
            var root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            Engine.assets.Add(root);
            Engine.Deferred(() => build(root));
            prefabs[path] = root;
            return root;
        }

        public static void Step(float seconds = 1f / 60)
        {
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            SceneManager.ProcessPending();
            Engine.Frame();
            Input.down.Clear();
        }

        public static void Run(float seconds, float step = 1f / 60)
        {
            for (float t = 0; t < seconds && !QuitRequested; t += step) Step(step);
        }

        /// <summary>The window gains or loses focus: every active object gets OnApplicationFocus.</summary>
        public static void SetApplicationFocus(bool focused)
        {
            foreach (var go in Object.FindObjectsOfType<GameObject>())
                go.SendMessage("OnApplicationFocus", focused, SendMessageOptions.DontRequireReceiver);
        }

        public static void SetMousePosition(Vector3 screenPosition) { Input.mousePosition = screenPosition; }
        public static void SetMouseButton(int button, bool pressed) { SetKey(KeyCode.Mouse0 + button, pressed); }
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && Input.held.Add(key)) Input.down.Add(key);
            if (!pressed) Input.held.Remove(key);
        }

        /// <summary>Clears every object, scene, prefab and input state, for a fresh start.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Application.RemoveObjectListeners();
            SceneManager.Reset();
            SceneManager.builders.Clear();
            prefabs.Clear();
            Input.held.Clear(); Input.down.Clear();
            GUIShown.Clear(); guiPressed = guiText = null;
            Time.time = 0; Time.timeScale = 1;
            QuitRequested = false;
        }
    }
}
