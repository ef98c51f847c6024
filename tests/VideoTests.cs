using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class VideoTests : GameTest
    {
        // The fixture re-runs MousePointer's type initializer before the Game scene stands, so the
        // mouse would keep no InputDispatcher; the game first touches it from InputDispatcher.Update.
        static void Boot()
        {
            BootGame();
            typeof(MousePointer).TypeInitializer.Invoke(null, null);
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
            UnityHost.Step();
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
    }
}
