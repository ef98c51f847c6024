using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class PanelTests : PlayfieldTest
    {
        static bool Shown(Component indicator, string child)
        {
            return indicator.transform.Find(child).gameObject.activeSelf;
        }

        [Fact]
        public void MoonFliesToItsIndicatorWhichShowsItInItsRoomOnly()
        {
            LoadPlayfield();
            var indicator = Object.FindObjectOfType<MoonCollectionIndicator>();
            Travel(PanelScene2.MoonRoom);
            Assert.True(Shown(indicator, "NoMoon"));

            Click(Pos("CollectionMoon"));
            Assert.True(Ev("ce_03_ho_collect_moon_1").IsCompleted);
            UnityHost.Run(1.2f);
            Assert.True(Shown(indicator, "Moon"));
            Assert.False(Shown(indicator, "NoMoon"));
            Assert.NotNull(indicator.GetComponentInChildren<SpriteAnimator>());

            Travel(PanelScene.Playfield);
            Assert.False(Shown(indicator, "Moon"));
            Travel(PanelScene2.MoonRoom);
            Assert.True(Shown(indicator, "Moon"));
            Assert.False(Playfield.Current.transform.Find("CollectionMoon").gameObject.activeSelf);
        }

        [Fact]
        public void CollectionEventsAreCompletedForAPlayerOfANonCEBuildOnly()
        {
            BootWithPlayer();
            Assert.False(Ev("ce_03_ho_collect_moon_1").IsCompleted);

            typeof(BuildSettings).GetProperty("Type").SetValue(BuildSettings.Instance, BuildSettings.BuildType.SE);
            PlayerDB.Instance.AddPlayerByName("Second");
            Assert.True(Ev("ce_03_ho_collect_moon_1").IsCompleted);
            Assert.True(Ev("21ho_collect_moon_1").IsCompleted);
            Assert.True(Ev("moon_collection_assembled").IsCompleted);
        }

        [Fact]
        public void NotesAndCaptionsAreToldOnTheBlackBarAndThePortraitSpeaksInABubble()
        {
            LoadPlayfield();
            Click(Pos("Note"));
            AssertBlackBar("BBT_NOTE");
            Click(Pos("Window"));
            AssertBlackBar("BBT_WINDOW_FROZEN");

            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Portrait")));
            UnityHost.Step();
            Assert.Null(Object.FindObjectOfType<DialogBubble>());
            UnityHost.Run(0.5f);
            Assert.Equal(GameStrings.Instance.GetString("BUBBLE_PORTRAIT"), Object.FindObjectOfType<DialogBubble>().Text);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Note")));
            UnityHost.Step(0.1f);
            Assert.Null(Object.FindObjectOfType<DialogBubble>());

            Ev("ce_01_ice_1").Complete();
            Click(Pos("Window"));
            AssertBlackBar("BBT_WINDOW_CLEAR");
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Portrait")));
            UnityHost.Run(0.5f);
            Assert.Equal(GameStrings.Instance.GetString("BUBBLE_PORTRAIT_THAW"), Object.FindObjectOfType<DialogBubble>().Text);

            Ev("ce_01_ice_2").Complete();
            Assert.False(GameObject.Find("Window").IsRespondable());
        }

        [Fact]
        public void HourglassShowsTheCountOfItsLastCompletedRecordAndPlaysItsZoom()
        {
            LoadPlayfield();
            var hourglass = Object.FindObjectOfType<HourglassPanel>();
            Assert.False(hourglass.IsVisible);

            Click(Pos("Corkscrew"));
            Assert.True(hourglass.IsVisible);
            Assert.Equal("1", hourglass.GetComponentInChildren<Text>().text);
            Assert.False(hourglass.IsControlledByUser);
            UnityHost.Run(1.2f);
            Assert.Equal(Pos("HourglassIn"), hourglass.transform.position);
            Assert.Equal(PanelScene2.HourglassZoom, Object.FindObjectOfType<Zoom>().ContainerID);
            UnityHost.Run(4);
            Assert.Equal(Pos("HourglassOut"), hourglass.transform.position);
            Assert.True(hourglass.IsControlledByUser);

            Ev("ce_01_apply_flame").Complete(true);
            Hourglass.Instance.UpdateState();
            Assert.Equal("2", hourglass.GetComponentInChildren<Text>().text);
        }

        [Fact]
        public void CupIsFoundByALongActionOnceItsDragIsDone()
        {
            LoadPlayfield(IceMelted.Concat(new object[] { "EVENT.ce_01_apply_flame", 11, "EVENT.ce_01_drag_cup", 12 }).ToArray());
            var window = Object.FindObjectOfType<ToolFoundWindow>();
            Assert.Equal("ce_01_cup", window.Tool.Name);
            Assert.False(Ev("ce_01_find_cup").IsCompleted);

            Click(window.transform.position + new Vector3(2, -1, 0));
            UnityHost.Run(1);
            Assert.True(Ev("ce_01_find_cup").IsCompleted);
            Assert.True(Inventory.Instance.HasTool("ce_01_cup"));
            Assert.False(Inventory.Instance.FindToolHolder("ce_01_cup").transform.Find("Counter").gameObject.activeSelf);
            Assert.Equal("Quest", global::Panel.Instance.CurrentMode.Name);
            Assert.False(Playfield.Current.InputBlocker.HasBlock());
        }

        [Fact]
        public void ACarriedToolScrollsTheZoomItIsCarriedOver()
        {
            LoadPlayfield("EVENT.ce_01_click_mirror", 1, "EVENT.ce_01_comics_husband_1", 2, "INVENTORY.TOOLS", new[] { "ce_01_corkscrew" });
            Travel(PanelScene.Room);
            Click(Pos("ToFlynote"));
            var scroller = Object.FindObjectOfType<ZoomScroller>();
            UnityHost.Run(0.5f);

            Click(Inventory.Instance.FindTool("ce_01_corkscrew").transform.position);
            UnityHost.Run(0.3f);
            // The pointer moves slowly, so the carried tool stays under it and takes the focus.
            var from = Camera.main.WorldToScreenPoint(Inventory.Instance.FindTool("ce_01_corkscrew").transform.position);
            var to = Camera.main.WorldToScreenPoint(Pos("ScrollArea1"));
            for (int i = 1; i <= 40 && !scroller.IsScrolling; i++)
            {
                UnityHost.SetMousePosition(from + (to - from) * (i / 40f));
                UnityHost.Step();
            }
            Assert.True(scroller.IsScrolling);
            UnityHost.Run(5);
            Assert.True(scroller.IsInPosition(1));
        }
    }
}
