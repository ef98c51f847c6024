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
        // opens; the bridge sways in a looped video until it has fallen; once clicked, it falls in a
        // video on the scene, the playfield blocked while it plays. With the rose levers found (level
        // 04), a click on the roots plays their cutscene, which can't be skipped and holds its last
        // frame a moment.
        public static void BuildBridge()
        {
            var root = Object("Playfield");
            Add<Playfield>(root);
            Cutscene("cutscene_carriage", root, "03_cutscene_carriage", "skipDelay", 0.5f,
                "subtitiles", new[] { Subtitle(0, 0.5f, "INTRO_SUBTITLE_1"), Subtitle(0.5f, 1, "INTRO_SUBTITLE_2") });
            SceneFeatures.Watching<ActiveObjectController>(SceneFeatures.Clickable("bridge", root.transform, new Vector2(-3, 0)), "03_start_cutscene_falling_bridge");
            var video = Object("falling_bridge", root.transform);
            Add<VideoDecoder>(video, "videoPath", IntroVideo);
            Add<VideoScreen>(video);
            Add<EventWatcher>(video, "eventID", "03_start_cutscene_falling_bridge");
            Add<VideoDecoderController>(video, "blockMouse", true, "stopSiblingsOnPlay", true);
            var swaying = Object("bridge_swaying", root.transform);
            Add<VideoDecoder>(swaying, "videoPath", IntroVideo, "isCycled", true, "OnStartMode", VideoDecoder.StartMode.Play);
            Add<VideoScreen>(swaying);
            Add<VideoDecoderController>(swaying, "disableIfCompletedID", "03_start_cutscene_falling_bridge");
            SceneFeatures.Watching<ActiveObjectController>(SceneFeatures.Clickable("roots", root.transform, new Vector2(3, 0)), "03_click_cutscene_roots");
            Cutscene("cutscene_roots", root, "03_cutscene_roots", "skipDelay", -1f, "destroyOnFinished", false, "destroyDelay", 0.5f);
        }

        // A full-screen video cutscene, the long action of its event.
        public static void Cutscene(string name, GameObject root, string eventID, params object[] fields)
        {
            var go = Object(name, root.transform);
            Add<EventWatcher>(go, "eventID", eventID);
            Add<LongActionController>(go);
            Set(Add<VideoCutscene>(go, "m_path", IntroVideo), fields);
        }

        static GameObject Clickable(GameObject go, string sortingLayer)
        {
            go.AddComponent<SpriteRenderer>().sortingLayerName = sortingLayer;
            go.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
            return go;
        }

        public static Subtitles.SubtitleRecord Subtitle(float start, float end, string key)
        {
            return new Subtitles.SubtitleRecord { startTime = start, endTime = end, textKey = key };
        }
    }
}
