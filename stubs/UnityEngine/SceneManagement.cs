// Stand-in for the Unity engine: scenes, loaded from builders the host registers (scenes are engine assets).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal int handle;
        public string name { get; internal set; }
        /// <summary>
        /// Any nonzero handle counts as loaded, so a scene replaced by a Single load still reports
        /// true, while Unity reports false once a scene is unloaded.
        /// </summary>
        public bool isLoaded { get { return handle != 0; } }
        public bool IsValid() { return handle != 0; }
        public static bool operator ==(Scene a, Scene b) { return a.handle == b.handle; }
        public static bool operator !=(Scene a, Scene b) { return a.handle != b.handle; }
        public override bool Equals(object o) { return o is Scene && ((Scene)o).handle == handle; }
        public override int GetHashCode() { return handle; }
    }

    public static class SceneManager
    {
        static int nextHandle = 1;
        internal static Scene dontDestroyScene = new Scene { handle = -1, name = "DontDestroyOnLoad" };
        static Scene activeScene = new Scene { handle = nextHandle++, name = string.Empty };
        internal static Scene loadingScene = activeScene;
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<string, LoadSceneMode>> pending = new List<KeyValuePair<string, LoadSceneMode>>();

        public static Scene GetActiveScene() { return activeScene; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (!builders.ContainsKey(sceneName))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
        }

        // Unity completes a LoadScene at the start of the next frame.
        internal static void ProcessPending()
        {
            var loads = pending.ToList();
            pending.Clear();
            foreach (var load in loads) Load(load.Key, load.Value);
        }

        internal static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (var go in Engine.SceneObjects().Where(g => g.transform.parent == null && g.scene != dontDestroyScene))
                    Engine.DestroyNow(go);
            var scene = new Scene { handle = nextHandle++, name = sceneName };
            if (mode == LoadSceneMode.Single) activeScene = scene;
            var previous = loadingScene;
            loadingScene = scene;
            try { Engine.Deferred(builders[sceneName]); }
            finally { loadingScene = mode == LoadSceneMode.Single ? scene : previous; }
            if (mode == LoadSceneMode.Single)
                foreach (var go in Engine.SceneObjects().Where(g => g.transform.parent == null))
                    go.BroadcastMessage("OnLevelWasLoaded", SendMessageOptions.DontRequireReceiver);
            Debug.Log("Scene " + sceneName + " loaded");
        }

        internal static void Reset()
        {
            pending.Clear();
            activeScene = loadingScene = new Scene { handle = nextHandle++, name = string.Empty };
        }
    }
}

