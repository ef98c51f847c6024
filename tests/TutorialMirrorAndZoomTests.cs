/*
 * These test classes run on the SceneFeatureTest base. Each test opens a scene with save data,
 * given as alternating keys and values or built by Completed. It then clicks world positions, runs
 * time, and checks events, player data and the scene objects. The tutorial tests check the mode
 * dialog's player data and that a tutorial window raises its target to the GameModals layer until
 * a target click closes it. The mirror test follows the spirits mirror from being found, through
 * carrying and burning spirits, to a save and a fresh start. The zoom tests cover zone
 * availability, opening and closing, scrolling, tool use and a sprite zoomer.
 */
using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityPlayer;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    public class TutorialTests : SceneFeatureTest
    {
        /// <summary>
        /// Returns the current tutorial window or null; tests compare successive calls to tell
        /// whether a new window replaced the old one.
        /// </summary>
        static TutorialWindow Window() { return Find<TutorialWindow>(); }

        // The start dialog asks for the mode; the first tutorial points at the door unless skipped.
        [Theory]
        [InlineData("OnPressNoneButton")]
        [InlineData("OnPressFeaturesOnlyButton")]
        [InlineData("OnPressShowAllButton")]
        public void StartDialogSetsTheTutorialModeAndStartsTheTutorials(string button)
        {
            // StartTutorials presses the given dialog button, and the asserts trace each case.
            StartTutorials(button);
            Assert.Null(Find<TutorialModeSelectDialog>());
            Assert.True(GameObject.Find("Tutorials").activeSelf);
            Assert.True(PlayerDB.Data.GetValue("TUTORIAL.STARTED", false));
            // Only OnPressShowAllButton leaves SKIPPED false, keeps 00_first_visit open and shows
            // a window. For OnPressNoneButton, SKIPPED is true, ALWAYSFEATURES is false, the first
            // visit is completed and there is no window.
            Assert.Equal(button != "OnPressShowAllButton", PlayerDB.Data.GetValue("TUTORIAL.SKIPPED", false));
            Assert.Equal(button == "OnPressFeaturesOnlyButton", PlayerDB.Data.GetValue("TUTORIAL.ALWAYSFEATURES", false));
            Assert.Equal(button != "OnPressShowAllButton", Ev("00_first_visit").IsCompleted);
            Assert.Equal(button == "OnPressShowAllButton", Window() != null);
        }

        // Each kind names the target its window points at; a click on the target closes the window.
        [Theory]
        [InlineData("ho")]
        [InlineData("drag")]
        [InlineData("tool")]
        [InlineData("named")]
        [InlineData("hint")]
        [InlineData("skip")]
        public void TutorialWindowPointsAtItsTargetAndClosesOnATargetClick(string kind)
        {
            // Each case brings its scene to the point where its tutorial opens; the shared run
            // after the switch lets the window appear.
            switch (kind)
            {
                case "ho":
                    Open(FeatureScenes.ImageHO);
                    break;
                case "drag":
                    Open(FeatureScenes.JewelryHO);
                    // The box is opened first, which brings out the panda drag.
                    Click(Pos("01j_active_object_open_box_1"));
                    break;
                case "tool":  // the painkiller's found window is still open as the corridor loads
                    // The data gives the corridor the code in the inventory with the painkiller
                    // found.
                    Open(FeatureScenes.Corridor, "EVENT.ce_02_find_code", 1, "EVENT.ce_03_find_pain_killer", 2, "INVENTORY.TOOLS", new[] { "ce_02_code" });
                    UnityHost.Run(1.5f);
                    CloseToolFoundWindow();
                    break;
                case "named":
                    StartTutorials("OnPressShowAllButton");
                    // The door is visible before the named tutorial's target click hides it.
                    Assert.True(GameObject.Find("door").IsVisible());
                    break;
                case "hint":
                    StartTutorials("OnPressFeaturesOnlyButton");
                    // Features-only mode still shows a hint tutorial, since a window is asserted
                    // for this case.
                    ToTheFlynote();
                    break;
                case "skip":  // the skip takes clicks once charged
                    Open(MinigameScenes.TypedSwapper, "EVENT.21_apply_coins", 1);
                    // The minigame runs for the difficulty's full SkipRechargeTime, so the skip is
                    // charged before its tutorial is checked.
                    UnityHost.Run(Game.Settings.DifficultyMode.SkipRechargeTime);
                    break;
            }
            UnityHost.Run(1.5f);

            var window = Window();
            Assert.NotNull(window);
            // The instruction text comes from the string table's TUTORIAL_INSTRUCTION entry.
            Assert.Equal(GameStrings.Instance.GetString("TUTORIAL_INSTRUCTION"), window.Instruction);
            // Single requires exactly one opener bound to this window and throws otherwise.
            var target = Object.FindObjectsOfType<TutorialWindowOpener>().Single(o => o.Window == window).TargetArea;
            // The values are lambdas, so only the chosen kind's lookup runs; the drag entry's
            // Single, for one, would throw in a scene without exactly one panda image.
            var expected = new System.Collections.Generic.Dictionary<string, System.Func<GameObject>>
            {
                { "ho", () => GameObject.Find("01j2_event_cloud") },
                { "drag", () => Object.FindObjectsOfType<HODraggableImage>().Single(i => i.GetEvent().ID == "01j_event_drag_panda").gameObject },
                { "hint", () => Panel.Instance.GetComponentInChildren<HintButton>().gameObject },
                { "skip", () => Panel.Instance.GetComponentInChildren<SkipButton>().gameObject },
                { "tool", () => Inventory.Instance.FindTool("ce_03_pain_killer").gameObject },
                { "named", () => GameObject.Find("door") },
            }[kind]();
            Assert.Same(expected, target.gameObject);
            // While the window is open, its target is moved to the GameModals layer at order 6;
            // the check after the click shows the order is changed again.
            Assert.Equal("GameModals", target.sortingLayerName);
            Assert.Equal(6, target.sortingOrder);
            // The HO tutorial shows two active pointers and every other kind shows one.
            Assert.Equal(kind == "ho" ? 2 : 1, window.GetComponentsInChildren<TutorialPointer>().Count(p => p.gameObject.activeSelf));
            // For a tool target, the inventory is locked while the window is open.
            if (kind == "tool") Assert.True(Inventory.Instance.GetComponentInChildren<InventoryLockButton>().IsLocked);

            Click(target.transform.position);
            Assert.True(window.IsClosedByTargetClick);
            UnityHost.Run(0.5f);
            // Either no window is left or a different one has opened.
            Assert.NotSame(window, Window());
            Assert.NotEqual(6, target.sortingOrder);
            switch (kind)
            {
                case "ho":
                    Assert.True(Ev("01j2_event_cloud").IsCompleted);
                    break;
                case "drag":
                    // The panda's drag object is not ready right after the closing click.
                    Assert.False(target.GetComponent<DragObject>().IsReady);
                    break;
                case "skip":  // the window only shows the button: the next click on it skips
                    Click(target.transform.position);
                    UnityHost.Run(1.5f);
                    Assert.True(Ev(MinigameScenes.TypedSwapperEvent).IsCompleted);
                    break;
                case "hint":  // the tutorial's hint: the charge is spent, the button works again
                    // The hint charge is spent, yet the button is enabled again.
                    Assert.False(target.GetComponentInParent<RechargingControl>().IsRecharged);
                    Assert.True(target.GetComponent<HintButton>().enabled);
                    break;
                case "named":
                    // The named target, the door, is hidden and the first visit is completed.
                    Assert.False(target.gameObject.IsVisible());
                    Assert.True(Ev("00_first_visit").IsCompleted);
                    break;
            }
        }

        /// <summary>From the wedding room to the nanny's zoom, her comics skipped by the cheat key: the flynote is ready.</summary>
        static void ToTheFlynote()
        {
            Click(Pos("nanny"));
            Click(Pos("link_zoom_nanny"));
            UnityHost.Run(0.5f);
            UnityPlayer.PlayerInput.Key(KeyCode.S);
        }

        // A click on the window misses the target: the event is marked skipped and completed; the next
        // tutorial's skip button skips the tutorial.
        [Fact]
        public void MissclickSkipsTheEventAndTheSkipButtonTheTutorial()
        {
            StartTutorials("OnPressShowAllButton");
            var first = Window();
            // The click lands on the window itself, away from the target.
            Click(first.Position);
            Assert.True(first.IsClosedByMissclick);
            Assert.True(Ev("00_first_visit").IsCompleted);
            // Player data records the event as SKIPPED under its TUTORIAL.EVENT key.
            Assert.Equal("SKIPPED", PlayerDB.Data.GetValue("TUTORIAL.EVENT.00_first_visit"));

            UnityHost.Run(0.5f);
            ToTheFlynote();
            UnityHost.Run(1.5f);
            var second = Window();
            Assert.NotSame(first, second);
            // The skip button is found by its child name on the second window.
            Click(second.transform.Find("OnPressSkipButton").position);
            Assert.True(PlayerDB.Data.GetValue("TUTORIAL.SKIPPED", false));
            // Skipping the tutorial does not complete the flynote click event.
            Assert.False(Ev("00_click_flynote").IsCompleted);
            UnityHost.Run(0.5f);
            Assert.Null(Window());
        }
    }

    public class SpiritsMirrorTests : SceneFeatureTest
    {
        /// <summary>
        /// Twelve event IDs go to Completed for the save data that Open loads.
        /// </summary>
        static readonly object[] NannyHelped = Completed("ce_02_click_comics_isa", "ce_02_comics_isa_1", "ce_02_click_nanny_dialog", "ce_02c_comics_nanny_1",
            "ce_02_apply_code", "ce_02_code_interactive", "ce_02_find_code", "ce_02_apply_painkiller", "ce_02c_comics_nanny_3", "ce_02_click_magic_ward",
            "ce_02_find_magic_ward", "ce_02c_comics_nanny_4");

        [Fact]
        public void MirrorIsFoundInTheCorridorAndRevealsTheSpiritsOfTheNannysRoomAfterARestartToo()
        {
            // The magic ward tool is added to the inventory data.
            Open(FeatureScenes.Corridor, NannyHelped.Concat(new object[] { "INVENTORY.TOOLS", new[] { "ce_02_magic_ward" } }).ToArray());
            var mirror = SpiritsMirror.Instance;
            Assert.False(mirror.IsFound);
            // In the nanny zoom, GetFeature completes its click event, marks the mirror found and
            // shows it in the panel.
            Click(Pos("Zone " + FeatureScenes.NannyZoom));
            UnityHost.Run(0.6f);
            Click(Pos("GetFeature"));
            Assert.True(Ev("ce_02_click_get_feature").IsCompleted);
            Assert.True(mirror.IsFound);
            Assert.True(mirror.transform.Find("InPanel").gameObject.activeSelf);
            // The flynote test uses the same point, (7, 4), for a click outside a zoom's frame.
            Click(new Vector2(7, 4));
            UnityHost.Run(0.7f);
            Click(Pos("To " + FeatureScenes.NannysRoom));
            UnityHost.Run(0.5f);
            Assert.Equal(FeatureScenes.NannysRoom, Playfield.Current.ContainerID);
            Assert.True(mirror.IsReadyForDragging);
            Assert.True(mirror.CanBeTaken());
            // After one frame, the InPanel animator's IsActive parameter, read from its private
            // parameters dictionary, is true, and no spirits exist before the mirror is carried.
            UnityHost.Step();
            Assert.Equal(true, ((System.Collections.IDictionary)SceneFile.Get(mirror.transform.Find("InPanel").GetComponent<Animator>(), "parameters"))["IsActive"]);
            Assert.Null(Find<SpiritsMirrorObject>());

            var area = mirror.GetComponentInChildren<SpiritsMirrorControlArea>();
            Click(area.transform.position);
            // Clicking the control area picks up the mirror and brings out seven spirits.
            Assert.True(mirror.IsDragging);
            var spirits = Object.FindObjectsOfType<SpiritsMirrorObject>();
            Assert.Equal(7, spirits.Length);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(new Vector2(1.5f, 0.5f)));
            UnityHost.Run(0.3f);
            // After 0.3 s, the dragger sits exactly at the pointer's world point (1.5, 0.5) and
            // the mask follows it.
            Assert.Equal(new Vector3(1.5f, 0.5f, 0), mirror.Dragger.transform.position);
            Assert.Equal(mirror.Dragger.transform.position, Find<SpiritsMirrorMask>().transform.position);
            // Moons[3], the fourth moon, is the spirit at (0, 1, 0).
            var moon4 = spirits.Single(s => s.GetComponent<EventWatcher>().EventID == FeatureScenes.Moons[3]);
            Assert.Equal(new Vector3(0, 1, 0), moon4.transform.position);

            Click(moon4.transform.position);
            Assert.True(Ev(FeatureScenes.Moons[3]).IsCompleted);
            // Its drag object is disabled, and the 1.2 s run re-enables it.
            Assert.False(mirror.Dragger.GetComponent<DragObject>().enabled);  // it burns the spirit a moment
            UnityHost.Run(1.2f);
            Assert.True(mirror.Dragger.GetComponent<DragObject>().enabled);
            Assert.True(mirror.IsDragging);
            var charge = Find<HintButton>().GetComponentInParent<RechargingControl>();
            // The hint is recharged so the click uses it rather than hitting an empty button.
            charge.Recharge();
            Click(Find<HintButton>().transform.position);  // the hint button works under the carried mirror
            Assert.NotNull(Find<HintAnimation>());
            Assert.True(mirror.IsDragging);

            // A second click on the area puts the mirror back in the panel, and the spirits are
            // removed before the save.
            Click(area.transform.position);
            UnityHost.Run(0.5f);
            Assert.False(mirror.IsDragging);
            Assert.True(mirror.transform.Find("InPanel").gameObject.activeSelf);
            Assert.Null(Find<SpiritsMirrorObject>());
            PlayerDB.Instance.CurrentPlayer.Save();

            // The fresh start and event init rebuild state from the saved player, and the mirror
            // is still found.
            FreshStart();
            EventManager.Instance.Init();
            Travel(FeatureScenes.NannysRoom);
            Assert.True(SpiritsMirror.Instance.IsFound);
            Assert.True(SpiritsMirror.Instance.CanBeTaken());
            Click(SpiritsMirror.Instance.GetComponentInChildren<SpiritsMirrorControlArea>().transform.position);
            // The six remaining spirits are clicked, each followed by 1.2 s so the dragger is
            // enabled for the next.
            foreach (var spirit in Object.FindObjectsOfType<SpiritsMirrorObject>().Where(o => o.GetComponent<EventWatcher>().EventID != FeatureScenes.Moons[3]))
            {
                Click(spirit.transform.position);
                UnityHost.Run(1.2f);
            }
            Assert.True(Ev("ce_03_mirror_complete").IsCompleted);
            // With every spirit burned, the mirror completion event is done and the mirror can no
            // longer be dragged.
            Assert.False(SpiritsMirror.Instance.IsReadyForDragging);
            Assert.False(SpiritsMirror.Instance.Dragger.GetComponent<DragObject>().enabled);
        }

        // Found but in a scene without spirits: the mirror is not taken, the black bar tells so.
        [Fact]
        public void FoundMirrorIsNotTakenWhereThereAreNoSpirits()
        {
            // The three events make the mirror found in the corridor, a scene where the click must
            // not pick it up.
            Open(FeatureScenes.Corridor, Completed("ce_02c_comics_nanny_4", "ce_02_apply_painkiller", "ce_02_click_get_feature"));
            Assert.True(SpiritsMirror.Instance.IsFound);
            Click(SpiritsMirror.Instance.GetComponentInChildren<SpiritsMirrorControlArea>().transform.position);
            UnityHost.Run(0.5f);
            Assert.False(SpiritsMirror.Instance.IsDragging);
            Assert.Equal("The mirror shows nothing here.", BlackBarText());
        }
    }

    public class ZoomTests : SceneFeatureTest
    {
        /// <summary>
        /// These are the two events the first test completes by clicking, so the other tests start
        /// with the room's zooms available.
        /// </summary>
        static readonly object[] ZoomsOpen = Completed("ce_01_click_mirror", "ce_01_comics_husband_1");

        /// <summary>
        /// GameObject.Find returns null for a missing name, so GetComponent then throws a
        /// NullReferenceException.
        /// </summary>
        static ZoomZone Zone(string target) { return GameObject.Find("Zone " + target).GetComponent<ZoomZone>(); }

        // The mirror clicked, its zoom tells the husband's comics, which opens the room's other zooms.
        [Fact]
        public void MirrorComicsInItsZoomOpensTheRoomsZooms()
        {
            Open(PanelScene.Room);
            var reflection = GameObject.Find("Reflection");
            Assert.False(Zone(FeatureScenes.DoorZoom).IsAvailable);
            Click(Pos("ce_01_click_mirror"));
            Click(Pos("Zone " + FeatureScenes.MirrorZoom));
            UnityHost.Run(0.5f);
            // The reflection is hidden while the mirror zoom runs the comics mode.
            Assert.False(reflection.IsVisible());
            Assert.IsType<PanelModeComics>(Panel.Instance.CurrentMode);
            // The comics are skipped by calling the panel's skip handler directly.
            Panel.Instance.GetMode<PanelModeComics>().ComicsPanel.OnPressSkipButton();
            UnityHost.Run(1);
            Assert.True(Ev("ce_01_zooms_available").IsCompleted);
            // Once the comics end, ce_01_zooms_available completes, the zoom is closed, the
            // reflection is visible again, and the door zone becomes available.
            Assert.Null(Find<Zoom>());
            Assert.True(reflection.IsVisible());
            Assert.True(Zone(FeatureScenes.DoorZoom).IsAvailable);
        }

        [Fact]
        public void FlynoteZoomOpensScrollsAndClosesOnAClickOutsideOrItsButton()
        {
            Open(PanelScene.Room, ZoomsOpen);
            Click(Pos("ToFlynote"));
            var zoom = Find<Zoom>();
            // The zoom opens with a Bezier animation and reaches full scale within 0.5 s.
            Assert.NotNull(zoom.GetComponent<BezierZoomAnimation>());
            UnityHost.Run(0.5f);
            Assert.Equal(Vector3.one, zoom.transform.localScale);
            var scroller = zoom.GetComponentInChildren<ZoomScroller>();
            Assert.True(scroller.IsActive);
            // ScrollArea1 starts the scroll, and after 5 s the scroller rests at position 1.
            Click(Pos("ScrollArea1"));
            UnityHost.Run(0.1f);
            Assert.True(scroller.IsScrolling);
            UnityHost.Run(5);
            Assert.True(scroller.IsInPosition(1));

            Click(new Vector2(7, 4));  // outside the frame: the fade
            UnityHost.Run(0.7f);
            Assert.Null(Find<Zoom>());
            AssertBlackBar("BBT_NOTE");  // told as it closed

            Click(Pos("ToFlynote"));
            UnityHost.Run(0.5f);
            // A hit test shows the Close button is the topmost object at (2.5, 1.5) before the
            // click there.
            Assert.Equal("Close", InputDispatcher.Instance.FindHitInfo(Camera.main.WorldToScreenPoint(new Vector2(2.5f, 1.5f))).GameObject.name);
            Click(new Vector2(2.5f, 1.5f));
            UnityHost.Run(0.7f);
            Assert.Null(Find<Zoom>());
        }

        [Fact]
        public void ZoomZoneOpensWhenATakenToolIsClickedOnIt()
        {
            Open(PanelScene.Room, ZoomsOpen.Concat(new object[] { "INVENTORY.TOOLS", new[] { "ce_01_corkscrew" } }).ToArray());
            var tool = Inventory.Instance.FindTool("ce_01_corkscrew");
            // Clicking the tool picks it up; clicking the cage zone with it opens that zoom, and
            // the tool is still carried.
            Click(tool.transform.position);
            UnityHost.Run(0.3f);
            Click(Pos("Zone " + FeatureScenes.CageZoom));
            Assert.NotNull(Zone(FeatureScenes.CageZoom).CurrentlyOpenedZoom);
            Assert.True(tool.IsDragging);
        }

        // The door zoom: its sign fades in and its animator runs once it is open, a moment's block follows;
        // its button changes it for the cage zoom.
        [Fact]
        public void DoorZoomRunsItsOpeningActionsAndChangesToTheCageZoom()
        {
            Open(PanelScene.Room, ZoomsOpen);
            Click(Pos("Zone " + FeatureScenes.DoorZoom));
            var sign = GameObject.Find("Sign");
            // When the zoom opens, the sign's animator is off and its alpha is 0. After 0.6 s the
            // animator runs and input is blocked. After another second the alpha is 1 and the
            // block is gone.
            Assert.False(sign.GetComponent<Animator>().enabled);
            Assert.Equal(0, sign.GetComponent<SpriteRenderer>().color.a);
            UnityHost.Run(0.6f);
            Assert.True(sign.GetComponent<Animator>().enabled);
            Assert.True(Playfield.Current.InputBlocker.HasBlock());
            UnityHost.Run(1);
            Assert.Equal(1, sign.GetComponent<SpriteRenderer>().color.a);
            Assert.False(Playfield.Current.InputBlocker.HasBlock());

            Click(Pos("ToCage"));
            UnityHost.Run(1);
            // Single shows the door zoom was replaced by the cage zoom, not stacked under it.
            var zoom = Assert.Single(Object.FindObjectsOfType<Zoom>());
            Assert.Equal(FeatureScenes.CageZoom, zoom.ContainerID);
            Assert.Equal(Vector3.one, zoom.transform.localScale);
        }

        // The branch sits beyond the door zoom's view: an area scrolls to it, and so does a hint.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoorZoomScrollsToTheBranchByItsAreaOrByAHint(bool hint)
        {
            Open(PanelScene.Room, ZoomsOpen);
            Click(Pos("Zone " + FeatureScenes.DoorZoom));
            UnityHost.Run(1.5f);
            var scroller = Find<Zoom>().GetComponentInChildren<ZoomScroller>();
            var area = GameObject.Find("ToRight");
            // The scroller starts at position 0 with the ToRight area responsive.
            Assert.True(scroller.IsInPosition(0));
            Assert.True(area.IsRespondable());
            if (hint)
            {
                // The hint is recharged first, so its click triggers the scroll the area would.
                Find<HintButton>().GetComponentInParent<RechargingControl>().Recharge();
                Click(Find<HintButton>().transform.position);
            }
            else Click(area.transform.position);
            Assert.True(scroller.IsScrolling);
            UnityHost.Run(1.5f);
            Assert.True(scroller.IsInPosition(1));
            // At position 1 the area no longer responds, and the branch can be found.
            Assert.False(area.IsRespondable());
            Click(Pos("Branch"));
            Assert.True(Ev("ce_01_find_branch").IsCompleted);
        }

        [Fact]
        public void ZoomToolShowsItHasSomethingToDoIsHintedAndOpensItsZoomFromTheInventory()
        {
            // The door mechanism solved: nothing else there for the hint.
            Open(LevelObjects.DoorMechanism, Completed("ce_01_find_bird_zt", "ce_02_apply_code", "ce_02_code_interactive").Concat(new object[] { "INVENTORY.TOOLS", new[] { FeatureScenes.BirdTool } }).ToArray());
            var indicator = Find<ZoomToolIndicator>().transform;
            var zone = indicator.GetComponentInChildren<ZoomZone>();
            // The indicator shows its Active part and hides Inactive, because the bird tool has
            // something to do.
            Assert.True(indicator.Find("Active").gameObject.IsVisible());
            Assert.False(indicator.Find("Inactive").gameObject.IsVisible());

            Find<HintButton>().GetComponentInParent<RechargingControl>().Recharge();
            Click(Find<HintButton>().transform.position);
            // The loop waits up to 60 frames for the hint animation; if none appears, the next
            // line fails.
            for (int i = 0; i < 60 && Find<HintAnimation>() == null; i++) UnityHost.Step();  // once the inventory is up
            // The hint points at the tool's zoom zone in the inventory.
            Assert.Equal(zone.transform.position, Find<HintAnimation>().transform.position);

            UnityHost.Run(1);
            Click(zone.transform.position);
            UnityHost.Run(0.6f);
            // The zone opens the bird zoom from the inventory, and the tool is not left carried.
            Assert.Equal(FeatureScenes.BirdZoom, Find<Zoom>().ContainerID);
            Assert.False(Inventory.Instance.FindTool(FeatureScenes.BirdTool).IsDragging);
            Click(Pos("Key"));
            UnityHost.Run(0.3f);
            // Clicking the key in the zoom opens the found window for ce_01_key.
            Assert.Equal("ce_01_key", Find<ToolFoundWindow>().Tool.Name);
        }

        [Fact]
        public void SpriteZoomerZoomsInOnAClickAndItsSiblingOut()
        {
            // No tutorial runs, so the photos take the clicks directly.
            StartTutorials("OnPressNoneButton");
            var photos = new[] { GameObject.Find("Photo-2"), GameObject.Find("Photo2") };
            Click(photos[0].transform.position);
            UnityHost.Run(0.3f);
            // The clicked photo grows to scale 3, moves to (0, -1, 0) and rises to sorting order
            // 10.
            Assert.Equal(new Vector3(3, 3, 1), photos[0].transform.localScale);
            Assert.Equal(new Vector3(0, -1, 0), photos[0].transform.localPosition);
            Assert.Equal(10, photos[0].GetComponent<SpriteRenderer>().sortingOrder);

            Click(photos[1].transform.position);
            UnityHost.Run(0.3f);
            Assert.Equal(new Vector3(3, 3, 1), photos[1].transform.localScale);
            // Zooming the sibling returns the first photo to scale 1, position (-2, -2, 0) and
            // order 0.
            Assert.Equal(Vector3.one, photos[0].transform.localScale);
            Assert.Equal(new Vector3(-2, -2, 0), photos[0].transform.localPosition);
            Assert.Equal(0, photos[0].GetComponent<SpriteRenderer>().sortingOrder);
        }
    }
}
