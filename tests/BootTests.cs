using System.IO;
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
            UnityHost.Step();

            Assert.NotNull(game);
            Assert.Equal(UnityPlayer.GameScenes.LogoScreen, SceneManager.GetActiveScene().name);
            Assert.True(Directory.Exists(DataStorage.Instance.GetSavePath().Replace("/SaveDB", "")));
            Assert.StartsWith(home, DataStorage.Instance.GetPath());
        }

        [Fact]
        public void TheStartingSceneChainReachesTheMainMenuWhichAsksForAFirstName()
        {
            BootGame();
            UnityHost.Run(3.5f);
            Assert.Equal("LoadingScreen", SceneManager.GetActiveScene().name);
            UnityHost.Run(1.5f);
            Click(Vector3.zero);
            UnityHost.Run(1f);

            Assert.Equal(UnityPlayer.Menus.MainMenu, SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<EnterPlayerNameDialog>());
        }
    }
}
