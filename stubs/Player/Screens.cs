// Part of the Unity player stand-in: the boot chain's screens ("LogoScreen", "LoadingScreen") and the
// "FullScreenVideoPlayer" prefab, written as code (scenes and prefabs are engine assets).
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

        public static void Register()
        {
            UnityHost.RegisterScene(LogoScreen, BuildLogoScreen);
            UnityHost.RegisterScene(LoadingScreen, BuildLoadingScreen);
            UnityHost.RegisterPrefab("NamedPrefabs/FullScreenVideoPlayer", BuildFullScreenVideoPlayer);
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
