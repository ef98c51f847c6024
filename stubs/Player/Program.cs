// The start program: a stand-in for the Unity player. It loads the first scene of the build ("Game"),
// whose Game object loads the starting scene, and runs frames until the game quits or the frame
// limit given on the command line (default 600, 1/60 s each) is reached.
// When standard input is not a terminal, its lines are the player's actions (PlayerInput), run
// in order before the remaining frames.
// On quit, the scene objects are destroyed as the Unity player does.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int frames = args.Length > 0 ? int.Parse(args[0]) : 600;
            GameScenes.Register();
            SceneManager.LoadScene(GameScenes.Game);
            if (Console.IsInputRedirected)
            {
                string line;
                while (!UnityHost.QuitRequested && (line = Console.ReadLine()) != null)
                    PlayerInput.Run(line);
            }
            for (int i = 0; i < frames && !UnityHost.QuitRequested; i++)
                UnityHost.Step();
            if (UnityHost.QuitRequested) DestroySceneObjects();
            Console.WriteLine(UnityHost.QuitRequested ? "Quit." : "Frame limit reached.");
            return 0;
        }

        /// <summary>A quitting player destroys the scene objects, so their OnDestroy runs.</summary>
        public static void DestroySceneObjects()
        {
            foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>())
                if (go.transform.parent == null) UnityEngine.Object.DestroyImmediate(go);
        }
    }
}
