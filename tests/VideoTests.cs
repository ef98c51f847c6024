/*
 * Tests that drive the game in a hosted Unity player: they advance game time with UnityHost.Run
 * and Step, click the screen, then check the active scene, subtitle text, event completion, video
 * decoder state, the fade and playfield blocking. Every test starts from BootGame or
 * BootWithPlayer, and the cutscene tests enter the bridge level through EnterBridge. The durations
 * passed to Run line up with the game's show, skip and clip timings, so each click is placed on a
 * known side of a delay. The missing-file test renames a streaming asset on disk and restores it
 * in its finally block, so the file is back for the other tests.
 */
using System.Collections.Generic;
using System.IO;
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
        [Fact]
        public void LogoAndLoadingScreensTakeAClickOnlyOnceShownAndTheIntroWithSubtitlesIsOver()
        {
            BootGame();
            // Step moves the game on by one update so the starting scene is active.
            UnityHost.Step(); // the starting scene
            Assert.Equal(Screens.LogoScreen, SceneManager.GetActiveScene().name);
            Click(Vector3.zero); // not yet fully shown: the click is ignored
            Assert.Equal(Screens.LogoScreen, SceneManager.GetActiveScene().name);
            // After 0.3 s the logo is fully shown, so the next click counts. The Step after that
            // click lets the scene change happen before the assertion.
            UnityHost.Run(0.3f);
            Click(Vector3.zero);
            UnityHost.Step();
            Assert.Equal(Screens.LoadingScreen, SceneManager.GetActiveScene().name);

            var subtitles = Object.FindObjectOfType<Subtitles>().GetComponent<Text>();
            // Looks up the loading screen's value named continueObject, the object that appears
            // once a click can leave the screen.
            var next = (GameObject)SceneFile.Get(Object.FindObjectOfType<SimpleLoadingScreen>(), "continueObject");
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_1"), subtitles.text);
            // At 0.6 s after the loading screen opened, the second subtitle line is showing.
            UnityHost.Run(0.6f);
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_2"), subtitles.text);
            Click(Vector3.zero); // the video is still playing
            Assert.Equal(Screens.LoadingScreen, SceneManager.GetActiveScene().name);
            Assert.False(next.activeSelf);

            // This brings the total to 1.1 s. The continue object is now active, and a single
            // click goes straight to the main menu.
            UnityHost.Run(0.5f);
            Assert.True(next.activeSelf);
            Click(Vector3.zero);
            Assert.Equal(Screens.MainMenu, SceneManager.GetActiveScene().name);
        }

        // The level of the video cutscenes loaded as travel loads it; the cutscene waits for the fade
        // that brings the level in.
        static void EnterBridge()
        {
            Game.Instance.LoadScene(Screens.BridgeLevel);
            // Later tests add their skip delays on top of these 0.4 s.
            UnityHost.Run(0.4f);
        }

        [Fact]
        public void CutscenePlaysAsTheLevelOpensWithSubtitlesIsSkippedAfterTheDelayAndCompletesTheEvent()
        {
            BootWithPlayer();
            EnterBridge();
            var player = Object.FindObjectOfType<FullScreenVideoPlayer>();
            // As the level opens, the cutscene already hides the playfield and the fade is still
            // running.
            Assert.True(player.HidePlayfield);
            Assert.True(Fade.Instance.IsActive);
            Assert.Equal(GameStrings.Instance.GetString("INTRO_SUBTITLE_1"), player.GetComponentInChildren<Subtitles>().GetComponent<Text>().text);

            Click(Vector3.zero); // before the skip delay
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            Assert.False(EventManager.Instance.GetEvent("03_cutscene_carriage").IsCompleted);
            // This brings the total to 0.9 s after the load, past the skip delay.
            UnityHost.Run(0.5f);
            Click(Vector3.zero);

            // The click that skips the cutscene completes the event and removes the player, with
            // no step in between.
            Assert.True(EventManager.Instance.GetEvent("03_cutscene_carriage").IsCompleted);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(1);
            Assert.False(Fade.Instance.IsActive);
        }

        [Fact]
        public void RootsCutsceneCannotBeSkippedCompletesAtItsEndAndIsRemovedAfterItsDelay()
        {
            BootWithPlayer();
            // These stored values put the player past the carriage cutscene with the rose levers
            // collected. Init runs after they are written and before the level loads.
            PlayerDB.Data.SetValue("EVENT.03_cutscene_carriage", 1);
            PlayerDB.Data.SetValue("EVENT.04_find_rose_lever", 2);
            PlayerDB.Data.SetValue("EVENT.04_find_rose_lever_in_carriage", 3);
            PlayerDB.Data.SetValue("INVENTORY.TOOLS", new[] { "roze_levers_collection" });
            EventManager.Instance.Init();
            EnterBridge();
            Click(GameObject.Find("roots").transform.position); // the rose levers of level 04 found
            UnityHost.Run(0.5f);
            // Because the event is still incomplete after this click, it shows the roots cutscene
            // ignored the skip.
            Click(Vector3.zero);
            var roots = EventManager.Instance.GetEvent("03_cutscene_roots");
            Assert.False(roots.IsCompleted);

            UnityHost.Run(0.6f);
            // 1.1 s after the roots click the cutscene has ended and its event is complete, but
            // the player stays until a further delay ends, by 1.7 s.
            Assert.True(roots.IsCompleted);
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(0.6f);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
        }

        [Fact]
        public void MissingVideoFileIsLoggedItsScreenStaysHiddenAndTheCutsceneIsStillSkipped()
        {
            // Moving the intro video file away makes its load fail.
            string file = Path.Combine(Application.streamingAssetsPath, Screens.IntroVideo);
            var errors = new List<string>();
            // Only error-level messages are collected.
            Application.LogCallback log = (message, stack, type) => { if (type == LogType.Error) errors.Add(message); };
            File.Move(file, file + ".missing");
            Application.logMessageReceived += log;
            try
            {
                BootWithPlayer();
                EnterBridge();
                var video = Object.FindObjectOfType<FullScreenVideoPlayer>().GetComponentInChildren<VideoDecoder>();
                Assert.False(video.IsVideoLoaded);
                Assert.False(video.gameObject.IsVisible());
                Assert.Contains(errors, e => e.Contains("InvalidVideoPath"));

                UnityHost.Run(0.5f);
                Click(Vector3.zero);
                Assert.True(EventManager.Instance.GetEvent("03_cutscene_carriage").IsCompleted);
            }
            finally
            {
                Application.logMessageReceived -= log;
                // Runs even when an assertion fails, so the video file is always restored.
                File.Move(file + ".missing", file);
            }
        }

        // The brightness (Y) of the frame a screen shows; the intro's four frames have 50, 100, 150, 200.
        static int ShownFrameY(VideoDecoder decoder)
        {
            var texture = (Texture2D)decoder.GetComponent<MeshRenderer>().material.GetTexture("_YTex");
            // Reads the texture's pixel at (0, 0) and scales its alpha to 0 to 255. For example,
            // an alpha of 100/255 gives 100.
            return Mathf.RoundToInt(texture.GetPixel(0, 0).a * 255); // Alpha8: one byte per pixel
        }

        // The swaying bridge loops until the bridge falls, and is off when the level is entered again.
        [Fact]
        public void ClickedBridgeFallsInAVideoOnTheSceneThatHoldsThePlayfieldUntilItsLastFrame()
        {
            BootWithPlayer();
            EnterBridge();
            UnityHost.Run(0.5f);
            Click(Vector3.zero); // the cutscene skipped
            // By this point the swaying clip has passed its last frame and restarted.
            UnityHost.Run(1);
            var swaying = GameObject.Find("bridge_swaying").GetComponent<VideoDecoder>();
            Assert.True(swaying.IsPlaying); // started over after its last frame
            var bridge = GameObject.Find("bridge").transform.position;
            var video = GameObject.Find("falling_bridge").GetComponent<VideoDecoder>();
            // Before the click, the falling-bridge video shows its first frame and is visible at
            // scale 0.16, checked to three decimals.
            Assert.Equal(50, ShownFrameY(video));
            Assert.True(video.gameObject.IsVisible());
            Assert.Equal(0.16f, video.transform.localScale.x, 3);

            Click(bridge);
            Assert.True(EventManager.Instance.GetEvent("03_start_cutscene_falling_bridge").IsCompleted);
            Assert.False(swaying.IsPlaying);
            // 0.3 s after the click the second frame is showing, and the playfield is blocked
            // while the clip plays.
            UnityHost.Run(0.3f);
            Assert.True(video.IsPlaying);
            Assert.Equal(100, ShownFrameY(video));
            Assert.True(Playfield.IsBlocked);
            // After 0.8 s more, the clip has stopped on its last frame and the playfield is free
            // again.
            UnityHost.Run(0.8f);
            Assert.False(video.IsPlaying);
            Assert.Equal(200, ShownFrameY(video));
            Assert.False(Playfield.IsBlocked);

            Game.Instance.LoadScene(Screens.BridgeLevel);
            UnityHost.Run(0.2f);
            // When the level is entered again, the fallen bridge keeps its last frame, and the
            // swaying video is disabled and hidden.
            Assert.Equal(200, ShownFrameY(GameObject.Find("falling_bridge").GetComponent<VideoDecoder>()));
            swaying = GameObject.Find("bridge_swaying").GetComponent<VideoDecoder>();
            Assert.False(swaying.enabled);
            Assert.False(swaying.gameObject.IsVisible());
        }
    }
}
