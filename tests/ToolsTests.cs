using System.Linq;
using GameLogic;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Tests
{
    // The testers' tools: cheat gating and keys, debug windows and saves, the auto players.
    public class ToolsTests : GameTest
    {
        [Theory]
        [InlineData(BuildSettings.BuildTarget.Internal, "Bob", true, true)]
        [InlineData(BuildSettings.BuildTarget.Beta, "QA", true, false)]
        [InlineData(BuildSettings.BuildTarget.Beta, "Bob", false, false)]
        [InlineData(BuildSettings.BuildTarget.RC, "QA", false, false)]
        public void CheatsAreGatedByBuildTargetAndPlayerName(BuildSettings.BuildTarget target, string player, bool cheats, bool internals)
        {
            typeof(BuildSettings).GetProperty("Target").SetValue(BuildSettings.Instance, target);
            var game = BootWithPlayer(player);
            UnityHost.Step();

            Assert.Equal(cheats, game.CheatsController.isActiveAndEnabled);
            Assert.Equal(internals, Object.FindObjectOfType<DebugSaveWindow>() != null);
            Assert.Equal(internals, game.CheatsController.IsDebugToolApplyOn);
        }

        static void Press(KeyCode key)
        {
            UnityHost.SetKey(key, true);
            UnityHost.Step();
            UnityHost.SetKey(key, false);
        }
    }
}
