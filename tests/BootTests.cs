using System.IO;
using System.Linq;
using UnityPlayer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class BootTests : GameTest
    {
        [Fact]
        public void BootingGameLoadsTheStartingSceneAndCreatesTheSaveFolder()
        {
            var game = BootGame();
            // BootGame has already stepped once, so this is the second frame.
            UnityHost.Step();

            Assert.NotNull(game);
            Assert.Equal(UnityPlayer.GameScenes.LogoScreen, SceneManager.GetActiveScene().name);
            // GetSavePath ends in "/SaveDB"; cutting that off gives the folder that must have been
            // made at boot.
            Assert.True(Directory.Exists(DataStorage.Instance.GetSavePath().Replace("/SaveDB", "")));
            // The path lies under home because GameTest points XDG_CONFIG_HOME at it.
            Assert.StartsWith(home, DataStorage.Instance.GetPath());
        }

        [Fact]
        public void TheStartingSceneChainReachesTheMainMenuWhichAsksForAFirstName()
        {
            BootGame();
            // After 3.5 seconds of frames the logo has given way to the loading screen; the 1.5
            // seconds more and a click at the world origin then lead on to the menu.
            UnityHost.Run(3.5f);
            Assert.Equal("LoadingScreen", SceneManager.GetActiveScene().name);
            UnityHost.Run(1.5f);
            Click(Vector3.zero);
            UnityHost.Run(1f);

            Assert.Equal(UnityPlayer.Menus.MainMenu, SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<EnterPlayerNameDialog>());
        }

        [Fact]
        public void ThePlayersCommandsMakeAProfileAndPlayTheFirstLevel()
        {
            BootGame();
            // Each line goes through PlayerInput.Run as typed commands: waits in seconds, clicks
            // on objects by name, typed text and a key press.
            foreach (var line in new[] { "wait 6", "click LoadingScreen", "wait 1", "type Alice", "click okButton", "wait 1",
                "click PlayButton", "wait 1", "click advancedButton", "click okButton", "wait 2", "key Escape" })
                PlayerInput.Run(line);

            Assert.Equal("Alice", PlayerDB.Instance.CurrentPlayer.Name);
            Assert.Equal(Menus.DefaultLevel, SceneManager.GetActiveScene().name);
            // PlayerInput.Screen describes what stands on screen; a "Panel: " entry shows the
            // level's panel is up.
            Assert.Contains("Panel: ", PlayerInput.Screen());
            // The level's map leads back to it.
            PlayerInput.Run("click MapButton");
            PlayerInput.Run("wait 1");
            Assert.Equal("Map", SceneManager.GetActiveScene().name);
            PlayerInput.Run("click " + Menus.DefaultLevel);
            PlayerInput.Run("wait 1");
            Assert.Equal(Menus.DefaultLevel, SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void EachRunLogsToItsOwnFileAndOlderRunsArePruned()
        {
            BootGame();
            string logs = DataStorage.Instance.GetLogsPath();
            // Twelve old logs with write times from 1 to 12 days back; for i = 11 AddDays(-12)
            // makes log_old11 the oldest.
            for (int i = 0; i < 12; i++)
            {
                string old = Path.Combine(logs, "log_old" + i + ".txt");
                File.WriteAllText(old, "");
                File.SetLastWriteTime(old, System.DateTime.Now.AddDays(-1 - i));
            }
            // The restart opens a new log and prunes; only ten log files may remain, and the
            // oldest must be among those removed.
            FreshStart();

            var kept = Directory.GetFiles(logs, "log_*.txt");
            Assert.Equal(10, kept.Length);
            Assert.DoesNotContain(Path.Combine(logs, "log_old11.txt"), kept);
            // At least one kept file is a current run's log, holding the scene load line.
            Assert.Contains(kept, f => File.ReadAllText(f).Contains("Scene LogoScreen loaded"));
        }

        [Fact]
        public void ThePauseScreenStandsWhileTheWindowHasNoFocus()
        {
            BootGame();
            PlayerInput.Run("focus off");
            // The pause screen is a clone of a prefab, hence the "(Clone)" suffix on its name.
            Assert.NotNull(GameObject.Find("PausedScreen(Clone)"));
            PlayerInput.Run("focus on");
            // Regaining focus does not remove it at once; 0.2 seconds of frames are given for it
            // to go.
            UnityHost.Run(0.2f);
            Assert.Null(GameObject.Find("PausedScreen(Clone)"));
        }
    }
}
