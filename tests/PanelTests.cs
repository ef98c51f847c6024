/*
 * Exercises the panel and the playfield scenes around it: the moon collection indicator,
 * build-dependent collection events, black bar captions and portrait bubbles, and the hourglass.
 * It also covers the tool found window and the inventory look of a tool, zoom scrolling, confirmed
 * links and the map, the ice sequence, the door mechanism, hidden-object scenes and simple
 * clickable actions. Most tests call LoadPlayfield, optionally with save entries given as key and
 * value pairs, then travel between containers and click world points from Pos. The asserts are
 * timed: some come just before an animation or flight ends and others after a run long enough for
 * it to finish, so changing durations can break them.
 */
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
            // activeSelf reads only the child's own flag, so a child counts as shown even under an
            // inactive parent.
            return indicator.transform.Find(child).gameObject.activeSelf;
        }

        [Fact]
        public void MoonFliesToItsIndicatorWhichShowsItInItsRoomOnly()
        {
            LoadPlayfield();
            var indicator = Object.FindObjectOfType<MoonCollectionIndicator>();
            Travel(PanelSceneMoonAndHourglass.MoonRoom);
            // Before the collection, the moon room's indicator shows NoMoon.
            Assert.True(Shown(indicator, "NoMoon"));

            Click(Pos("CollectionMoon"));
            Assert.True(Ev("ce_03_ho_collect_moon_1").IsCompleted);
            // The click completes the event at once. The 1.2 second run lets the moon reach the
            // indicator, which then shows Moon with a SpriteAnimator below it.
            UnityHost.Run(1.2f);
            Assert.True(Shown(indicator, "Moon"));
            Assert.False(Shown(indicator, "NoMoon"));
            Assert.NotNull(indicator.GetComponentInChildren<SpriteAnimator>());

            Travel(PanelScene.Playfield);
            // Outside the moon room the indicator hides the moon. Back in the room it shows it
            // again, and the collected moon object stays inactive.
            Assert.False(Shown(indicator, "Moon"));
            Travel(PanelSceneMoonAndHourglass.MoonRoom);
            Assert.True(Shown(indicator, "Moon"));
            Assert.False(Playfield.Current.transform.Find("CollectionMoon").gameObject.activeSelf);
        }

        [Fact]
        public void CollectionEventsAreCompletedForAPlayerOfANonCEBuildOnly()
        {
            BootWithPlayer();
            Assert.False(Ev("ce_03_ho_collect_moon_1").IsCompleted);

            // The build type is set through reflection on the Type property. The first player
            // stays without the events, and only the player added after the switch gets them
            // completed.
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
            Assert.Equal("CursorHelp", Game.Cursor.CurrentCursorName);
            // A press elsewhere sends the bar away.
            var bar = GameObject.Find("BlackBar").transform;
            UnityHost.Run(1);
            // The bar rests at y 4 while shown. A press two units below the note sends it to y 6
            // within a second.
            Assert.Equal(4, bar.localPosition.y, 3);
            Click(Pos("Note") + new Vector3(0, -2, 0));
            UnityHost.Run(1);
            Assert.Equal(6, bar.localPosition.y, 3);
            Click(Pos("Window"));
            AssertBlackBar("BBT_WINDOW_FROZEN");

            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Portrait")));
            // A single step is not enough for the bubble to appear; half a second of hover is.
            // Moving onto the note removes the bubble within 0.1 seconds.
            UnityHost.Step();
            Assert.Null(Object.FindObjectOfType<DialogBubble>());
            UnityHost.Run(0.5f);
            Assert.Equal(GameStrings.Instance.GetString("BUBBLE_PORTRAIT"), Object.FindObjectOfType<DialogBubble>().Text);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Note")));
            UnityHost.Step(0.1f);
            Assert.Null(Object.FindObjectOfType<DialogBubble>());

            // Completing ce_01_ice_1 changes both the window's caption and the portrait's bubble
            // text.
            Ev("ce_01_ice_1").Complete();
            Click(Pos("Window"));
            AssertBlackBar("BBT_WINDOW_CLEAR");
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Portrait")));
            UnityHost.Run(0.5f);
            Assert.Equal(GameStrings.Instance.GetString("BUBBLE_PORTRAIT_THAW"), Object.FindObjectOfType<DialogBubble>().Text);

            Ev("ce_01_ice_2").Complete();
            // After ce_01_ice_2 the window no longer responds.
            Assert.False(GameObject.Find("Window").IsRespondable());
        }

        [Fact]
        public void HourglassShowsTheCountOfItsLastCompletedRecordAndPlaysItsZoomThenShowsItselfOnEachCount()
        {
            LoadPlayfield();
            var hourglass = Object.FindObjectOfType<HourglassPanel>();
            Assert.False(hourglass.IsVisible);

            Click(Pos("Corkscrew"));
            Assert.True(hourglass.IsVisible);
            // The first record shows "1" and plays the hourglass's own sequence: user control is
            // off while it flies to HourglassIn with the hourglass zoom open.
            Assert.Equal("1", hourglass.GetComponentInChildren<Text>().text);
            Assert.False(hourglass.IsControlledByUser);
            UnityHost.Run(1.2f);
            Assert.Equal(Pos("HourglassIn"), hourglass.transform.position);
            Assert.Equal(PanelSceneMoonAndHourglass.HourglassZoom, Object.FindObjectOfType<Zoom>().ContainerID);
            // After the further four seconds it is back at HourglassOut and under user control.
            UnityHost.Run(4);
            Assert.Equal(Pos("HourglassOut"), hourglass.transform.position);
            Assert.True(hourglass.IsControlledByUser);
            CloseToolFoundWindow();

            Ev("ce_01_apply_flame").Complete(true);
            // A new record raises the count to 2 and brings the hourglass in again. A click on the
            // note sends it back out.
            Assert.Equal("2", hourglass.GetComponentInChildren<Text>().text);
            UnityHost.Run(0.5f);
            Assert.Equal(Pos("HourglassIn"), hourglass.transform.position);
            Click(Pos("Note"));
            UnityHost.Run(0.5f);
            Assert.Equal(Pos("HourglassOut"), hourglass.transform.position);
        }

        [Fact]
        public void CupIsFoundByALongActionOnceItsDragIsDone()
        {
            // The save adds events to IceMelted. Loading with the cup's drag done opens the
            // ToolFoundWindow at once, before ce_01_find_cup completes.
            LoadPlayfield(IceMelted.Concat(new object[] { "EVENT.ce_01_apply_flame", 11, "EVENT.ce_01_drag_cup", 12 }).ToArray());
            var window = Object.FindObjectOfType<ToolFoundWindow>();
            Assert.Equal("ce_01_cup", window.Tool.Name);
            Assert.Equal("Cup", window.GetComponentInChildren<Text>().text);
            Assert.True(window.Tool.transform.Find("Wnd").gameObject.activeSelf);
            Assert.False(Ev("ce_01_find_cup").IsCompleted);

            // A click at (2, -1) from the window's position, with a second to finish, is expected
            // to complete the find and put the cup in the inventory.
            Click(window.transform.position + new Vector3(2, -1, 0));
            UnityHost.Run(1);
            Assert.True(Ev("ce_01_find_cup").IsCompleted);
            Assert.True(Inventory.Instance.HasTool("ce_01_cup"));
            // After the find the holder's Counter is hidden, the panel is back in Quest mode and
            // no input block remains.
            Assert.False(Inventory.Instance.FindToolHolder("ce_01_cup").transform.Find("Counter").gameObject.activeSelf);
            Assert.Equal("Quest", global::Panel.Instance.CurrentMode.Name);
            Assert.False(Playfield.Current.InputBlocker.HasBlock());

            // In the bar the cup has its small masked look; it grows under the pointer and when taken.
            var cup = Inventory.Instance.FindTool("ce_01_cup");
            Assert.False(cup.transform.Find("Wnd").gameObject.activeSelf);
            Assert.True(cup.transform.Find("Inv").gameObject.activeSelf);
            // In the bar the cup is at scale 0.5 and masked. Under the pointer it reaches 0.8
            // unmasked within 0.3 seconds, and while dragged it is at scale 1.
            Assert.Equal(0.5f, cup.transform.localScale.x, 3);
            Assert.True(cup.GetComponent<ToolMaskController>().IsMaskedNow);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(cup.transform.position));
            UnityHost.Run(0.3f);
            Assert.Equal(0.8f, cup.transform.localScale.x, 3);
            Assert.False(cup.GetComponent<ToolMaskController>().IsMaskedNow);
            Click(cup.transform.position);
            UnityHost.Run(0.3f);
            Assert.True(cup.IsDragging);
            Assert.Equal(1, cup.transform.localScale.x, 3);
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
            // The pointer moves in up to 40 equal steps, one frame each, from the tool to
            // ScrollArea1, and stops early once scrolling starts. Step 20 is the halfway point.
            for (int i = 1; i <= 40 && !scroller.IsScrolling; i++)
            {
                UnityHost.SetMousePosition(from + (to - from) * (i / 40f));
                UnityHost.Step();
            }
            Assert.True(scroller.IsScrolling);
            // Five seconds let the scroll finish, so the scroller ends at position 1.
            UnityHost.Run(5);
            Assert.True(scroller.IsInPosition(1));
        }

        [Fact]
        public void AConfirmedLinkAsksFirstAndTheMapLeadsBackToTheSceneItWasOpenedFrom()
        {
            LoadPlayfield("EVENT.ce_01_open_link_02", 1);
            Travel(PanelScene.Room);
            Assert.True(Ev("ce_01_first_visit").IsCompleted);
            Click(Pos("ToCorridor"));
            var dialog = Object.FindObjectOfType<YesNoDialog>();
            // The dialog's text and yes button are read by field name through SceneFile.Get. While
            // the dialog is open the room stays the current container.
            Assert.Equal(GameStrings.Instance.GetString("CONFIRM_LEAVE_ROOM"), ((Text)SceneFile.Get(dialog, "textField")).text);
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            // Only the yes button leads to the corridor.
            Click(((Button)SceneFile.Get(dialog, "yesButton")).transform.position);
            UnityHost.Run(0.5f);
            Assert.Equal(LevelObjects.Corridor, Playfield.Current.ContainerID);

            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
            // The map's Back returns to the corridor it was opened from, not to the room.
            Click(Pos("Back"));
            UnityHost.Run(0.5f);
            Assert.Equal(LevelObjects.Corridor, Playfield.Current.ContainerID);
        }

        // Hover, presses, a crack and the count melt the ice; the frost, the puddle, a drop, the steam
        // and the hourglass follow.
        [Fact]
        public void TheIceMeltsByItsControllersAndItsCountAndTheSceneFollows()
        {
            LoadPlayfield();
            var water = GameObject.Find("Puddle").transform.Find("Water").gameObject;
            Assert.True(GameObject.Find("Frost").IsVisible());
            Assert.False(water.activeSelf);
            // A hover of 0.3 seconds on Ice1 is not enough to melt it, but 0.6 seconds completes
            // ce_01_ice_1 and shows the water.
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Ice1")));
            UnityHost.Run(0.3f);
            Assert.False(Ev("ce_01_ice_1").IsCompleted);
            UnityHost.Run(0.3f);
            Assert.True(Ev("ce_01_ice_1").IsCompleted);
            Assert.True(water.activeSelf);

            Click(Pos("Ice2"));
            Assert.True(Ev("ce_01_ice_3").IsCompleted);
            // A click on Ice4 drops the drop onto DropFallen within 0.6 seconds.
            Click(Pos("Ice4"));
            UnityHost.Run(0.6f);
            Assert.Equal(Pos("DropFallen"), Pos("Drop"));
            // Ice5 to Ice7 complete ce_01_ice_8 and the interactive event. The steam rises, the
            // frost hides and the hourglass comes under user control.
            for (int i = 5; i <= 7; i++) Click(Pos("Ice" + i));
            UnityHost.Run(0.1f);
            Assert.True(Ev("ce_01_ice_8").IsCompleted);
            Assert.True(Ev("ce_01_ice_interactive_complete").IsCompleted);
            Assert.True(GameObject.Find("Steam").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Rising"));
            Assert.False(GameObject.Find("Frost").IsVisible());
            Assert.True(Hourglass.Instance.HourglassPanel.IsControlledByUser);
        }

        // A wrong key resets the keypad.
        [Fact]
        public void TheDoorMechanismOpensOnlyOnceBothItsPuzzlesAreSolved()
        {
            LoadPlayfield("EVENT.ce_02_comics_isa_1", 1, "EVENT.ce_02_apply_code", 2);
            Travel(LevelObjects.Corridor);
            Click(Pos("ToMechanism"));
            UnityHost.Run(0.5f);
            Click(Pos("Key3"));
            // Key3 first is a wrong key, so after two seconds the saved keys are empty.
            UnityHost.Run(2);
            Assert.Equal("", PlayerDB.Data.GetValue("CE_02_DOOR_KEYS", "-"));
            Click(Pos("Key1"));
            Click(Pos("Key2"));
            UnityHost.Run(0.2f);
            // Keys 1 and 2 alone leave the interactive open. Only the dial after them completes
            // it, so both puzzles are needed.
            Assert.False(Ev("ce_02_code_interactive").IsCompleted);
            Click(Pos("Dial0"));
            UnityHost.Run(0.2f);
            Assert.True(Ev("ce_02_code_interactive_complete").IsCompleted);
            // Solving with no skip completes the same achievement that skipping the birds leaves
            // open.
            Assert.True(Ev(FeatureScenes.Achievements[1]).IsCompleted);  // a minigame solved without a skip
        }

        [Fact]
        public void TheLastToolOfTheHOIsTakenOnItsOwnAndTheSceneLeft()
        {
            LoadPlayfield("EVENT.ce_03_ho_event_complete_1", 1);
            Travel(PanelSceneMoonAndHourglass.MoonRoom);
            // With the HO's completion saved, entering the moon room takes the last tool by
            // itself. Within 0.5 seconds the game is back in the nanny's room with the playfield
            // unblocked.
            UnityHost.Run(0.5f);
            Assert.True(Ev("ce_03_find_medical_dust").IsCompleted);
            Assert.Equal(LevelObjects.NannysRoom, Playfield.Current.ContainerID);
            Assert.Equal("ce_03_medical_dust", Object.FindObjectOfType<ToolFoundWindow>().Tool.Name);
            Assert.False(Playfield.IsBlocked);
        }

        // The cabinet and the mirror part got open the nanny's room's two cupboard HOs: a word list with
        // drags in the scene, then sixteen symbols counted down; each ends with its last tool taken.
        [Fact]
        public void CupboardHOsArePlayedFromTheNannysRoomToTheirLastTools()
        {
            LoadPlayfield("EVENT.ce_02_click_get_feature", 1);
            Travel(LevelObjects.NannysRoom);
            Click(Pos("ce_03_click_cabinet"));
            Click(Pos("To " + PanelSceneMoonAndHourglass.MoonRoom));
            UnityHost.Run(0.6f);
            // The cabinet click makes the link into the HO usable, and entering it switches the
            // panel to PanelModeHO.
            Assert.IsType<PanelModeHO>(global::Panel.Instance.CurrentMode);
            // Each pair is a drag: click the part, wait 0.3 seconds for it to be taken, then click
            // its place.
            foreach (var (part, place) in new[] { ("Knife", "Basket"), ("Bottle", "Cauldron"), ("Pincers", "Pot") })
            {
                Click(Pos(part));
                UnityHost.Run(0.3f);
                Click(Pos(place));
            }
            Click(Pos("Mushroom1"));
            Click(Pos("Mushroom2"));
            // Every herb except coffee is found, 0.2 seconds apart. Part 1 stays open until coffee
            // is found too.
            foreach (var herb in LevelObjects.Herbs.Where(h => h != "coffee"))
            {
                Click(Pos("ce_03c_event_" + herb));
                UnityHost.Run(0.2f);
            }
            UnityHost.Run(2);
            Assert.False(Ev("ce_03c_ho_part_1_complete").IsCompleted);  // the coffee is still to find
            Click(Pos("ce_03c_event_coffee"));
            UnityHost.Run(2);
            Assert.True(Ev("ce_03c_ho_part_1_complete").IsCompleted);
            // The beetle's drag and the shelf end the first HO. The game returns to the nanny's
            // room with the medical dust found and the link into the HO closed.
            Click(Pos("Beetle"));
            UnityHost.Run(0.3f);
            Click(Pos("BeetlePlace"));
            Click(Pos("Shelf"));
            UnityHost.Run(1.5f);
            Assert.Equal(LevelObjects.NannysRoom, Playfield.Current.ContainerID);
            Assert.True(Ev("ce_03_find_medical_dust").IsCompleted);
            Assert.False(GameObject.Find("To " + PanelSceneMoonAndHourglass.MoonRoom).GetComponent<SceneLink>().IsAvailable);

            CloseToolFoundWindow();
            UnityHost.Run(1);
            Click(Pos("To " + LevelObjects.CupboardHO2));
            UnityHost.Run(1);
            var counter = Object.FindObjectOfType<HOTextCounterIndicator>().GetComponent<Text>();
            // The counter starts at 16, and each symbol is clicked 0.2 seconds apart until the
            // crest is found.
            Assert.Equal("16", counter.text);
            for (int i = 0; i < 16; i++)
            {
                Click(Pos("ce_03c_event_symbol_" + i));
                UnityHost.Run(0.2f);
            }
            UnityHost.Run(2);
            Assert.True(Ev("ce_03_ho_find_crest").IsCompleted);
            Assert.Equal(LevelObjects.NannysRoom, Playfield.Current.ContainerID);
            CloseToolFoundWindow();
            UnityHost.Run(1);
            Click(Pos("MapButton"));  // the chapter's map, and back to the room
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
            Click(Pos(LevelObjects.NannysRoom));
            UnityHost.Run(0.5f);
            Assert.Equal(LevelObjects.NannysRoom, Playfield.Current.ContainerID);
        }

        [Fact]
        public void ClicksAndPressesPlayAndRunTheirActions()
        {
            LoadPlayfield();
            Travel(PanelScene.Room);
            Click(Pos("Curtain"));
            UnityHost.Run(0.6f);
            // The curtain moves aside within 0.6 seconds. The bell ends rotated to 20 degrees,
            // within 0.1.
            Assert.Equal(Pos("CurtainAside"), Pos("Curtain"));
            Click(Pos("Bell"));
            UnityHost.Run(0.6f);
            Assert.Equal(20f, GameObject.Find("Bell").transform.rotation.eulerAngles.z, 1);
            Click(Pos("Lamp"));
            // The lamp blocks the playfield while its action runs and unblocks it within 1.1
            // seconds.
            Assert.True(Playfield.IsBlocked);
            UnityHost.Run(1.1f);
            Assert.False(Playfield.IsBlocked);
            Click(Pos("Carpet") + new Vector3(0.3f, 0.2f, 0));
            // The carpet click spawns a Dust clone within 0.01 of the click point, and the clone
            // is gone after 1.1 seconds.
            Assert.InRange((Pos("Carpet") + new Vector3(0.3f, 0.2f, 0) - Pos("Dust(Clone)")).magnitude, 0, 0.01f);
            UnityHost.Run(1.1f);
            Assert.Null(GameObject.Find("Dust(Clone)"));
        }
    }
}
