// Part of the Unity player stand-in: the boot chain's screens ("LogoScreen", "LoadingScreen"), the
// "FullScreenVideoPlayer" prefab and a level whose cutscenes are videos ("03_bridge"), written as code
// (scenes and prefabs are engine assets).
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class Screens
    {
        public const string LogoScreen = "LogoScreen";
        public const string LoadingScreen = "LoadingScreen";
        public const string MainMenu = "MainMenu";
        public const string IntroVideo = "Video/Intro.y4m";
        public const string BridgeLevel = "03_bridge";

        public static void Register()
        {
            UnityHost.RegisterScene(LogoScreen, BuildLogoScreen);
            UnityHost.RegisterScene(LoadingScreen, BuildLoadingScreen);
            UnityHost.RegisterPrefab("NamedPrefabs/FullScreenVideoPlayer", BuildFullScreenVideoPlayer);
            UnityHost.RegisterScene(BridgeLevel, BuildBridge);
        }

        public static void BuildLogoScreen()
        {
            Add<SimpleStartingScreen>(Clickable(Object("Logo"), "Default"), "nextScreenName", LoadingScreen);
        }

        public static void BuildLoadingScreen()
        {
            var screen = Clickable(Object("LoadingScreen"), "Default");
            var next = Object("ClickToContinue", screen.transform);
            next.AddComponent<Text>().text = "Click to continue";
            Add<SimpleLoadingScreen>(screen,
                "videoPath", IntroVideo,
                "continueObject", next,
                "nextScreenName", MainMenu,
                "subtitiles", new[]
                {
                    Subtitle(0, 0.5f, "INTRO_SUBTITLE_1"),
                    Subtitle(0.5f, 1, "INTRO_SUBTITLE_2"),
                });
        }

        // The root catches clicks over the whole screen, above the Fade that hides the playfield.
        public static void BuildFullScreenVideoPlayer(GameObject root)
        {
            Clickable(root, "GameModals");
            var video = Object("Video", root.transform);
            var decoder = Add<VideoDecoder>(video, "audioSource", video.AddComponent<AudioSource>());
            Add<VideoScreen>(video);
            var subtitles = Object("Subtitles", root.transform);
            subtitles.AddComponent<Text>();
            var stripes = Object("BlackStripes", root.transform);
            Object("Top", stripes.transform).AddComponent<SpriteRenderer>().color = Color.black;
            Object("Bottom", stripes.transform).AddComponent<SpriteRenderer>().color = Color.black;
            Add<FullScreenVideoPlayer>(root,
                "videoDecoder", decoder,
                "subtitles", Add<Subtitles>(subtitles),
                "blackStripes", stripes);
        }

        // The carriage arrives in a full-screen cutscene, the long action of its event, as the level
        // opens; then the bridge, once clicked, falls in a video on the scene, the playfield blocked
        // while it plays.
        public static void BuildBridge()
        {
            var root = Object("Playfield");
            Add<Playfield>(root);
            var cutscene = Object("cutscene_carriage", root.transform);
            Add<EventWatcher>(cutscene, "eventID", "03_cutscene_carriage");
            Add<LongActionController>(cutscene);
            Add<VideoCutscene>(cutscene, "m_path", IntroVideo, "skipDelay", 0.5f,
                "subtitiles", new[] { Subtitle(0, 0.5f, "INTRO_SUBTITLE_1"), Subtitle(0.5f, 1, "INTRO_SUBTITLE_2") });
            var bridge = Object("bridge", root.transform);
            bridge.transform.localPosition = new Vector3(-3, 0);
            bridge.AddComponent<SpriteRenderer>();
            bridge.AddComponent<BoxCollider2D>();
            Add<EventWatcher>(bridge, "eventID", "03_start_cutscene_falling_bridge");
            Add<ActiveObjectController>(bridge);
            var video = Object("falling_bridge", root.transform);
            Add<VideoDecoder>(video, "videoPath", IntroVideo);
            Add<VideoScreen>(video);
            Add<EventWatcher>(video, "eventID", "03_start_cutscene_falling_bridge");
            Add<VideoDecoderController>(video, "blockMouse", true);
        }

        static GameObject Clickable(GameObject go, string sortingLayer)
        {
            go.AddComponent<SpriteRenderer>().sortingLayerName = sortingLayer;
            go.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
            return go;
        }

        static Subtitles.SubtitleRecord Subtitle(float start, float end, string key)
        {
            return new Subtitles.SubtitleRecord { startTime = start, endTime = end, textKey = key };
        }
    }
}
