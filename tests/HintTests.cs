using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class HintTests : PlayfieldTest
    {
        [Fact]
        public void HintShowsTheBestCandidateDischargesRechargesAndTellsWhenNothingIsLeft()
        {
            LoadPlayfield();
            var button = Object.FindObjectOfType<HintButton>();
            var charge = button.GetComponentInParent<RechargingControl>();
            Assert.False(button.gameObject.IsRespondable());
            UnityHost.Run(Game.Settings.DifficultyMode.HintRechargeTime + 1, 0.5f);
            Assert.True(charge.IsRecharged);
            Assert.True(button.gameObject.IsRespondable());

            Click(button.transform.position);
            var sparkle = Object.FindObjectOfType<HintAnimation>();
            Assert.Equal(Pos("Corkscrew"), sparkle.transform.position);
            Assert.False(charge.IsRecharged);
            Assert.False(button.gameObject.IsRespondable());
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<HintAnimation>());
            Assert.InRange(PlayerDB.Data.GetValue("HINT.LEVEL", 0f), 0.01f, 0.1f);

            Click(Pos("Corkscrew"));
            UnityHost.Run(0.2f);
            Click(Object.FindObjectOfType<ToolFoundWindow>().transform.position + new Vector3(2, -1, 0));
            charge.Recharge();
            Click(button.transform.position);
            Assert.Null(Object.FindObjectOfType<HintAnimation>());
            Assert.Equal("BBT_NOTHING_TO_HINT", BlackBarText());
            Assert.True(charge.IsRecharged);
        }
    }
}
