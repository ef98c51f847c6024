using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityPlayer;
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
            AssertBlackBar("BBT_NOTHING_TO_HINT");
            Assert.True(charge.IsRecharged);
        }
    
        class SkipListener : MonoBehaviour
        {
            public int presses;
            void OnSkipButtonPressed(SkipButton button) { presses++; }
        }

        [Fact]
        public void SkipInAMinigameTellsThePlayfieldAndDischarges()
        {
            LoadPlayfield();
            var listener = Playfield.Current.gameObject.AddComponent<SkipListener>();
            var button = Object.FindObjectOfType<SkipButton>();
            var charge = button.GetComponentInParent<RechargingControl>();
            global::Panel.Instance.SetMode("Minigame");
            UnityHost.Run(Game.Settings.DifficultyMode.SkipRechargeTime + 1, 0.5f);
            Assert.True(charge.IsRecharged);

            Click(button.transform.position);
            Assert.Equal(1, listener.presses);
            Assert.False(charge.IsRecharged);
            Click(button.transform.position);
            Assert.Equal(1, listener.presses);
        }

        [Fact]
        public void MapShowsTheCurrentSceneAndTravelsBackThenAZoomZoneIsHinted()
        {
            LoadPlayfield("EVENT.ce_01_click_mirror", 1, "EVENT.ce_01_comics_husband_1", 2);
            Travel(PanelScene.Room);
            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
            var room = GameObject.Find(PanelScene.Room).GetComponent<MapLink>();
            Assert.True(room.IsCurrent);
            Assert.True(room.transform.Find("IsCurrent").gameObject.activeSelf);

            Click(room.transform.position);
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            var charge = Object.FindObjectOfType<HintButton>().GetComponentInParent<RechargingControl>();
            charge.Recharge();
            Click(Object.FindObjectOfType<HintButton>().transform.position);
            Assert.Contains(Object.FindObjectOfType<HintAnimation>().transform.position, new[] { Pos("Zone ce_01_zoom_door"), Pos("Zone ce_01_zoom_cage") });
            Assert.True(charge.IsRecharged);

            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Playfield, Playfield.Current.ContainerID);
        }
    
        [Fact]
        public void GlintsRunOverWhatCanBeDoneNow()
        {
            LoadPlayfield();
            UnityHost.Run(1.6f);
            var spark = Object.FindObjectOfType<Spark>();
            Assert.Equal("Corkscrew", spark.transform.parent.name);
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<Spark>());

            Playfield.Current.GetComponent<GlintManager>().IsActive = false;
            UnityHost.Run(1.6f);
            Assert.Null(Object.FindObjectOfType<Spark>());
        }

        [Fact]
        public void TaskButtonTellsTheCurrentTaskAndShowsWhenItChanges()
        {
            LoadPlayfield();
            var button = Object.FindObjectOfType<SingleTaskManagerButton>();
            Click(button.transform.position);
            AssertBlackBar("TASK_FIND_CORKSCREW");

            Click(Pos("Corkscrew"));
            Assert.NotNull(button.GetComponentInChildren<SpriteAnimator>());
            Click(button.transform.position);
            AssertBlackBar("TASK_MELT_ICE");
        }
    }
}
