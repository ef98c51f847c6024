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
        public void BuildTargetIsReadFromTheResource()
        {
            Assert.True(BuildSettings.Instance.IsInternalBuild);
            Assert.True(BuildSettings.Instance.IsCEBuild);
        }
    }
}
