using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Tests
{
    // Every test starts as a fresh start of the program: an empty engine, the game's static state as at
    // load, and its own folder for the saves (XDG_CONFIG_HOME, where Mono puts ApplicationData).
    public abstract class GameTest : IDisposable
    {
        protected readonly string home = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));

        protected GameTest()
        {
            UnityHost.Reset();
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            ResetGameStatics();
        }

        public void Dispose()
        {
            UnityHost.Reset();
            try { Directory.Delete(home, true); } catch (IOException) { }
        }

        /// <summary>Loads the "Game" scene as the player does and runs its first frame.</summary>
        protected static Game BootGame()
        {
            UnityPlayer.GameScenes.Register();
            UnityHost.Build(UnityPlayer.GameScenes.BuildGame);
            // The mouse is made on first use, when the game's input dispatcher stands.
            typeof(MousePointer).TypeInitializer.Invoke(null, null);
            UnityHost.Step();
            return Game.Instance;
        }

        /// <summary>A left click at a world point, through the mouse and the game's input dispatcher.</summary>
        protected static void Click(Vector3 world)
        {
            UnityPlayer.PlayerInput.Click(world);
        }

        /// <summary>A click on the object's place; a fade ends.</summary>
        protected static void Click(Component target)
        {
            Click(target.transform.position);
            UnityHost.Run(0.6f);
        }

        /// <summary>A click on the found tool's window beside its tool closes it; the tool flies into the bar and the fade
        /// behind the window ends. The window's title.</summary>
        protected static string CloseToolFoundWindow()
        {
            var window = UnityEngine.Object.FindObjectOfType<ToolFoundWindow>();
            var title = window.GetComponentInChildren<UnityEngine.UI.Text>().text;
            Click(window.transform.position + new Vector3(2, -1, 0));
            UnityHost.Run(0.6f);
            return title;
        }

        /// <summary>Ends the program and starts it again on the same save folder.</summary>
        protected static Game FreshStart()
        {
            UnityHost.Reset();
            ResetGameStatics();
            return BootGame();
        }

        /// <summary>Boots the game with a new current player, the event graph built for it.</summary>
        protected static Game BootWithPlayer(string name = "Tester")
        {
            var game = BootGame();
            PlayerDB.Instance.AddPlayerByName(name);
            EventManager.Instance.Init();
            return game;
        }

        // Static fields keep their values from test to test in one process; the program starts with
        // them as their initializers set them. The event graph is rebuilt by EventManager.Init.
        static void ResetGameStatics()
        {
            foreach (var type in typeof(Game).Assembly.GetTypes())
            {
                if (type.ContainsGenericParameters || type == typeof(EventManager) || type == typeof(MousePointer)) continue;
                foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                if (type.TypeInitializer != null) type.TypeInitializer.Invoke(null, null);
            }
        }
    }
}
