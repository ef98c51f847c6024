// Part of the Unity player stand-in: the scenes of the build, written as code (scenes are engine
// assets). "Game" holds the objects the game looks for under its Game object.
using UnityEngine;
using UnityEngine.Audio;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class GameScenes
    {
        public const string Game = "Game";
        public const string LogoScreen = "LogoScreen";
        static GameObject pausedPrefab;

        public static void Register()
        {
            UnityHost.RegisterScene(Game, BuildGame);
            // Shown over everything while the window has no focus.
            pausedPrefab = UnityHost.RegisterPrefab("PausedScreen", go =>
            {
                go.AddComponent<SpriteRenderer>().sortingLayerName = Menus.DialogLayer;
                go.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
            });
            Screens.Register();
            PanelScene.Register();
            Playfields.Register();
            ExtraScreen.Register();
            MinigameScenes.Register();
            Menus.Register();
            FeatureScenes.Register();
        }

        public static void BuildGame()
        {
            var root = Object("Game");
            var camera = Object("Main Camera", root.transform);
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            var cheats = DebugTools.Build(root.transform);
            Add<GameSettings>(Object("GameSettings", root.transform),
                "mainAudioMixer", new AudioMixer(),
                "DifficultyModes", new[]
                {
                    Mode("CASUAL", true, 30, 30),
                    Mode("ADVANCED", true, 60, 60),
                    Mode("HARD", false, 120, 120),
                });
            var cursor = Object("GameCursor", root.transform);
            Add<GameCursor>(cursor, "cursors", Menus.Cursors(cursor.transform));
            Add<Prefabs>(Object("Prefabs", root.transform));
            Add<InputDispatcher>(Object("InputDispatcher", root.transform));
            Add<UnityEngine.EventSystems.EventSystem>(Object("EventSystem", root.transform));
            var fade = Object("Fade", root.transform);
            fade.AddComponent<SpriteRenderer>();
            fade.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
            Add<Fade>(fade);
            Add<Sandbox>(Object("Sandbox", root.transform));
            Add<VideoDecodersManager>(Object("VideoDecodersManager", root.transform));
            Add<MusicPlayer>(Object("MusicPlayer", root.transform), "tracks", ExtraScreen.MusicTracks());
            Add<CollectionEventsCompleter>(Object("CollectionEventsCompleter", root.transform));
            Add<Logger>(Object("Logger", root.transform));
            Add<PausedScreenController>(Object("PausedScreenController", root.transform), "pausedPrefab", pausedPrefab);
            Add<SurveyLinkOpener>(Object("SurveyLinkOpener", root.transform));
            Add<Game>(root,
                "gameName", "Program",
                "searchForWindowHandle", false,
                "startingScene", LogoScreen,
                "cheatsController", cheats);
        }

        static DifficultyModeRecord Mode(string name, bool glint, int hintTime, int skipTime)
        {
            return new DifficultyModeRecord
            {
                Name = name, IsTutorialEnabled = true, IsGlintEnabled = glint, IsHOHighlightEnabled = glint, IsBlackBarEnabled = true,
                IsHintEnabled = true, HintRechargeTime = hintTime, IsSkipEnabled = true, SkipRechargeTime = skipTime,
            };
        }
    }
}
