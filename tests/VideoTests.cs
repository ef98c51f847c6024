using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class VideoTests : GameTest
    {
        // The next frame loads the starting scene.
        static void Boot(bool withPlayer = false)
        {
            if (withPlayer) BootWithPlayer(); else BootGame();
            UnityHost.Step();
        }

        static void Click()
        {
            UnityHost.SetMousePosition(new Vector3(960, 540, 0));
            UnityHost.SetMouseButton(0, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(0, false);
            UnityHost.Step();
        }

        [Fact]
        public void LogoScreenFadesInAndAClickLoadsTheLoadingScreen()
        {
            Boot();
            Assert.Equal(Screens.LogoScreen, SceneManager.GetActiveScene().name);

            Click(); // not yet fully shown: the click is ignored
            Assert.Equal(Screens.LogoScreen, SceneManager.GetActiveScene().name);
            UnityHost.Run(0.3f);
            Click();
            UnityHost.Step();

            Assert.Equal(Screens.LoadingScreen, SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void LoadingScreenPlaysTheIntroWithSubtitlesAndAClickAfterItGoesOn()
        {
            Boot();
            UnityHost.RegisterScene(Screens.MainMenu, () => { });
            SceneManager.LoadScene(Screens.LoadingScreen);
            UnityHost.Step();
            var subtitles = Object.FindObjectOfType<Subtitles>().GetComponent<Text>();
            var next = (GameObject)SceneFile.Get(Object.FindObjectOfType<SimpleLoadingScreen>(), "continueObject");
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_1"), subtitles.text);
            UnityHost.Run(0.6f);
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_2"), subtitles.text);
            Click(); // the video is still playing
            Assert.Equal(Screens.LoadingScreen, SceneManager.GetActiveScene().name);
            Assert.False(next.activeSelf);

            UnityHost.Run(0.5f);
            Assert.True(next.activeSelf);
            Click();
            Assert.Equal(Screens.MainMenu, SceneManager.GetActiveScene().name);
        }

        // A player, and the level of the video cutscenes loaded as travel loads it; the cutscene waits
        // for the fade that brings the level in.
        static void EnterBridge()
        {
            Boot(true);
            Game.Instance.LoadScene(Screens.BridgeLevel);
            UnityHost.Run(0.4f);
        }

        [Fact]
        public void CutscenePlaysAsTheLevelOpensWithSubtitlesIsSkippedAfterTheDelayAndCompletesTheEvent()
        {
            EnterBridge();
            var player = Object.FindObjectOfType<FullScreenVideoPlayer>();
            Assert.True(player.HidePlayfield);
            Assert.True(Fade.Instance.IsActive);
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_1"), player.GetComponentInChildren<Subtitles>().GetComponent<Text>().text);

            Click(); // before the skip delay
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            Assert.False(EventManager.Instance.GetEvent("03_cutscene_carriage").IsCompleted);
            UnityHost.Run(0.5f);
            Click();

            Assert.True(EventManager.Instance.GetEvent("03_cutscene_carriage").IsCompleted);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(1);
            Assert.False(Fade.Instance.IsActive);
        }

        // The brightness (Y) of the frame a screen shows; the intro's four frames have 50, 100, 150, 200.
        static int ShownFrameY(VideoDecoder decoder)
        {
            var texture = (Texture2D)decoder.GetComponent<MeshRenderer>().material.GetTexture("_YTex");
            return Mathf.RoundToInt(texture.GetPixel(0, 0).a * 255); // Alpha8: one byte per pixel
        }

        static VideoDecoder InSceneVideo(string name, string eventID, VideoDecoder next = null)
        {
            var go = SceneFile.Object(name);
            var decoder = SceneFile.Add<VideoDecoder>(go, "videoPath", Screens.IntroVideo);
            SceneFile.Add<VideoScreen>(go);
            if (eventID != null)
            {
                SceneFile.Add<EventWatcher>(go, "eventID", eventID);
            }
            SceneFile.Add<VideoDecoderController>(go, "onCompleteDecoder", next);
            return decoder;
        }

        [Fact]
        public void ClickedBridgeFallsInAVideoOnTheSceneThatHoldsThePlayfieldUntilItsLastFrame()
        {
            EnterBridge();
            UnityHost.Run(0.5f);
            Click(); // the cutscene skipped
            UnityHost.Run(1);
            var bridge = GameObject.Find("bridge").transform.position;
            var video = GameObject.Find("falling_bridge").GetComponent<VideoDecoder>();
            Assert.Equal(50, ShownFrameY(video));
            Assert.True(video.gameObject.IsVisible());
            Assert.Equal(0.16f, video.transform.localScale.x, 3);

            Click(bridge);
            Assert.True(EventManager.Instance.GetEvent("03_start_cutscene_falling_bridge").IsCompleted);
            UnityHost.Run(0.3f);
            Assert.True(video.IsPlaying);
            Assert.Equal(100, ShownFrameY(video));
            Assert.True(Playfield.IsBlocked);
            UnityHost.Run(0.8f);
            Assert.False(video.IsPlaying);
            Assert.Equal(200, ShownFrameY(video));
            Assert.False(Playfield.IsBlocked);

            Game.Instance.LoadScene(Screens.BridgeLevel);
            UnityHost.Run(0.1f);
            Assert.Equal(200, ShownFrameY(GameObject.Find("falling_bridge").GetComponent<VideoDecoder>()));
        }

        [Fact]
        public void UnskippableCutsceneIgnoresClicksCompletesAtTheEndAndIsRemovedAfterItsDelay()
        {
            Boot(true);
            UnityHost.Build(() =>
            {
                var go = SceneFile.Object("Cutscene");
                SceneFile.Add<EventWatcher>(go, "eventID", "03_cutscene_carriage");
                SceneFile.Add<LongActionController>(go);
                SceneFile.Add<VideoCutscene>(go, "m_path", Screens.IntroVideo, "skipDelay", -1f, "destroyOnFinished", false, "destroyDelay", 0.5f);
            });
            UnityHost.Run(0.5f);
            Click();
            var carriage = EventManager.Instance.GetEvent("03_cutscene_carriage");
            Assert.False(carriage.IsCompleted);

            UnityHost.Run(0.6f);
            Assert.True(carriage.IsCompleted);
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(0.6f);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
        }

        [Fact]
        public void CycledVideoStartsOverInsteadOfCompleting()
        {
            Boot(true);
            VideoDecoder video = null, next = null;
            UnityHost.Build(() =>
            {
                next = InSceneVideo("Next", null);
                video = InSceneVideo("Video", "03_cutscene_carriage", next);
                video.IsCycled = true;
            });
            UnityHost.Step();
            EventManager.Instance.GetEvent("03_cutscene_carriage").Complete();
            UnityHost.Run(1.35f);

            Assert.True(video.IsPlaying);
            Assert.Equal(100, ShownFrameY(video));
            Assert.False(next.IsPlaying);
        }

        [Fact]
        public void MissingVideoFileLeavesTheScreenHidden()
        {
            Boot();
            string error = null;
            Application.logMessageReceived += (message, stack, type) => { if (type == LogType.Error) error = message; };
            VideoDecoder video = null;
            UnityHost.Build(() => video = InSceneVideo("Video", null));
            UnityHost.Step();
            video.VideoPath = "Video/Missing.y4m";
            video.Play();
            UnityHost.Run(0.2f);

            Assert.False(video.IsVideoLoaded);
            Assert.Equal(-1, video.Position);
            Assert.False(video.gameObject.IsVisible());
            Assert.Contains("InvalidVideoPath", error);
        }

        [Fact]
        public void VideoOfACompletedEventIsDisabled()
        {
            Boot(true);
            EventManager.Instance.GetEvent("03_cutscene_carriage").Complete();
            VideoDecoder video = null;
            UnityHost.Build(() =>
            {
                video = InSceneVideo("Video", null);
                SceneFile.Set(video.GetComponent<VideoDecoderController>(), "disableIfCompletedID", "03_cutscene_carriage");
            });
            UnityHost.Step();
            Assert.False(video.enabled);
        }
    }
}
