using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityPlayer;
using Xunit;
using static UnityPlayer.SceneFile;

namespace Tests
{
    public class TutorialTests : SceneFeatureTest
    {
        static TutorialWindow Window() { return UnityEngine.Object.FindObjectOfType<TutorialWindow>(); }

        // The start dialog asks for the mode; a tutorial on a plain event and a feature tutorial wait under the root.
        [Theory]
        [InlineData("OnPressNoneButton")]
        [InlineData("OnPressFeaturesOnlyButton")]
        [InlineData("OnPressShowAllButton")]
        public void StartDialogSetsTheTutorialModeAndStartsTheTutorials(string button)
        {
            SceneFeatures.TutorialWindowPrefab();
            SceneFeatures.TutorialModeSelectDialogPrefab();
            GameObject tutorials = null;
            OpenScene(Playfields.WeddingRoom, root =>
            {
                tutorials = Object("Tutorials", root, false);
                Add<TargetForTutorial>(SceneFeatures.Clickable("Nanny", root, new Vector2(-3, 1)));
                Set(SceneFeatures.Tutorial<TutorialNamedTarget>(tutorials.transform, "00_first_visit", "delayOnLoad", 0.5f, "completeEventIfNotShown", true), "targetName", "Nanny");
                Set(SceneFeatures.Tutorial<TutorialNamedTarget>(tutorials.transform, "00_click_comics_nanny_1", "delayOnLoad", 0.5f, "featureTutorial", true), "targetName", "Nanny");
                Add<TutorialStartDialog>(Object("TutorialStart", root), "tutorialRootObject", tutorials);
            });
            UnityHost.Run(1.2f);
            var dialog = UnityEngine.Object.FindObjectOfType<TutorialModeSelectDialog>();
            Assert.NotNull(dialog);
            Assert.False(tutorials.activeSelf);

            Click(dialog.transform.Find(button).position);
            UnityHost.Run(1);
            Assert.True(dialog == null);
            Assert.True(tutorials.activeSelf);
            Assert.True(PlayerDB.Data.GetValue("TUTORIAL.STARTED", false));
            Assert.Equal(button != "OnPressShowAllButton", PlayerDB.Data.GetValue("TUTORIAL.SKIPPED", false));
            Assert.Equal(button == "OnPressFeaturesOnlyButton", PlayerDB.Data.GetValue("TUTORIAL.ALWAYSFEATURES", false));
            Assert.Equal(button != "OnPressShowAllButton", Ev("00_first_visit").IsCompleted);
            Assert.Equal(button != "OnPressNoneButton", Window() != null);
        }

        // Each kind names the target its window points at; a click on the target closes the window.
        [Theory]
        [InlineData("ho")]
        [InlineData("drag")]
        [InlineData("hint")]
        [InlineData("skip")]
        [InlineData("tool")]
        [InlineData("named")]
        public void TutorialWindowPointsAtItsTargetAndClosesOnATargetClick(string kind)
        {
            SceneFeatures.TutorialWindowPrefab();
            GameObject door = null, cake = null;
            switch (kind)
            {
                case "ho":
                    OpenScene(HOScene, root =>
                    {
                        for (int i = 0; i < Emeralds.Length; i++) SceneFeatures.HOObject(root, Emeralds[i], new Vector2(i * 2 - 4, 2));
                        var game = SceneFeatures.HOGame(root).gameObject;
                        Add<HOIndicatorBuildersController>(game, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix"));
                        var prefab = SceneFeatures.StaticImageIndicatorPrefab();
                        foreach (var e in Emeralds) Set(game.AddComponent<HOTextEventIndicatorBuilder>(), "hoIndicator", prefab, "hoEventID", e);
                        SceneFeatures.Tutorial<TutorialHOObject>(root, Emeralds[0], "actionDelay", 0.5f);
                    });
                    Ev("21_ho2_start").Complete(true);
                    break;
                case "drag":
                    OpenScene("21_treasures_ho_1", root =>
                    {
                        SceneFeatures.DraggableImageTarget(root, "21_ho_drag_portrait_part", new Vector2(3, 2));
                        Add<HODraggableImageMatrixBuilder>(SceneFeatures.HOGame(root).gameObject, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/ImageMatrix", image: true),
                            "hoIndicator", SceneFeatures.DraggableImageIndicatorPrefab(),
                            "hoImages", new[] { new HODraggableImageMatrixBuilder.HOImage { eventID = "", dragEventID = "21_ho_drag_portrait_part", image = SceneFeatures.Blank() } });
                        SceneFeatures.Tutorial<TutorialHODrag>(root, "21_ho_drag_portrait_part", "delayOnLoad", 0.5f);
                    });
                    break;
                case "tool":
                    OpenScene(PanelScene.Playfield, root => SceneFeatures.Tutorial<TutorialToolApply>(root, "ce_01_apply_flame", "actionDelay", 0.5f),
                        () => { PlayerDB.Data.SetValue("INVENTORY.TOOLS", new[] { "ce_02_flame" }); PlayerDB.Data.SetValue("INVENTORY.LOCKED", false); });
                    Ev("ce_02_find_flame").Complete(true);
                    Ev("ce_01_ice_interactive_complete").Complete(true);
                    break;
                default:
                    OpenScene(Playfields.WeddingRoom, root =>
                    {
                        cake = SceneFeatures.Clickable("Cake", root, new Vector2(-3, 1));
                        door = SceneFeatures.Clickable("Door", root, new Vector2(3, 1));
                        Add<TargetForTutorial>(door, "visibleOnlyOnTutorial", true);
                        if (kind == "hint") Set(SceneFeatures.Tutorial<TutorialHint>(root, "00_first_visit", "delayOnLoad", 0.5f), "objectToHint", cake);
                        if (kind == "skip") SceneFeatures.Tutorial<TutorialSkip>(root, "00_first_visit", "delayOnLoad", 0.5f);
                        if (kind == "named") Set(SceneFeatures.Tutorial<TutorialNamedTarget>(root, "00_first_visit", "delayOnLoad", 0.5f), "targetName", "Door");
                    }, () => PlayerDB.Data.SetValue("SKIP.LEVEL", 1f));
                    break;
            }
            if (kind == "named") Assert.False(door.IsVisible());
            if (kind == "skip") Panel.Instance.SetMode("Minigame");  // as a minigame scene sets it
            UnityHost.Run(1.2f);

            var window = Window();
            Assert.NotNull(window);
            Assert.Equal(GameStrings.Instance.GetString("TUTORIAL_INSTRUCTION"), window.Instruction);
            var target = UnityEngine.Object.FindObjectOfType<TutorialWindowOpener>().TargetArea;
            var expected = new System.Collections.Generic.Dictionary<string, System.Func<GameObject>>
            {
                { "ho", () => GameObject.Find(Emeralds[0]) },
                { "drag", () => UnityEngine.Object.FindObjectOfType<HODraggableImage>().gameObject },
                { "hint", () => Panel.Instance.GetComponentInChildren<HintButton>().gameObject },
                { "skip", () => Panel.Instance.GetComponentInChildren<SkipButton>().gameObject },
                { "tool", () => Inventory.Instance.FindTool("ce_02_flame").gameObject },
                { "named", () => door },
            }[kind]();
            Assert.Same(expected, target.gameObject);
            Assert.Equal("GameModals", target.sortingLayerName);
            Assert.Equal(6, target.sortingOrder);
            Assert.Equal(kind == "ho" ? 2 : 1, window.GetComponentsInChildren<TutorialPointer>().Count(p => p.gameObject.activeSelf));
            if (kind == "named") Assert.True(door.IsVisible());
            if (kind == "tool") Assert.True(Inventory.Instance.GetComponentInChildren<InventoryLockButton>().IsLocked);

            Click(target.transform.position);
            Assert.True(window.IsClosedByTargetClick);
            UnityHost.Run(0.5f);
            Assert.Null(Window());
            Assert.NotEqual(6, target.sortingOrder);
            switch (kind)
            {
                case "ho":
                    Assert.True(Ev(Emeralds[0]).IsCompleted);
                    break;
                case "drag":
                case "tool":
                    Assert.False(target.GetComponent<DragObject>().IsReady);
                    if (kind == "tool") Assert.False(Inventory.Instance.GetComponentInChildren<InventoryLockButton>().IsLocked);
                    break;
                case "hint":  // the tutorial's hint: the charge is spent, the button works again
                    Assert.False(target.GetComponentInParent<RechargingControl>().IsRecharged);
                    Assert.True(target.GetComponent<HintButton>().enabled);
                    break;
                case "named":
                    Assert.False(door.IsVisible());
                    break;
            }
        }

        // A click on the window misses the target: the event is marked skipped (and completed if the
        // controller says so); the next tutorial waits for it, and its skip button skips the tutorial.
        [Fact]
        public void MissclickSkipsTheEventAndTheSkipButtonTheTutorial()
        {
            SceneFeatures.TutorialWindowPrefab();
            OpenScene(Playfields.WeddingRoom, root =>
            {
                Add<TargetForTutorial>(SceneFeatures.Clickable("Nanny", root, new Vector2(-3, 1)));
                Set(SceneFeatures.Tutorial<TutorialNamedTarget>(root, "00_first_visit", "delayOnLoad", 0.5f, "completeEventByMissclick", true), "targetName", "Nanny");
                Set(SceneFeatures.Tutorial<TutorialNamedTarget>(root, "00_click_comics_nanny_1", "delayOnLoad", 0.5f), "targetName", "Nanny");
            });
            UnityHost.Run(1.2f);
            var first = Window();
            Click(first.Position);
            Assert.True(first.IsClosedByMissclick);
            Assert.True(Ev("00_first_visit").IsCompleted);
            Assert.Equal("SKIPPED", PlayerDB.Data.GetValue("TUTORIAL.EVENT.00_first_visit"));

            UnityHost.Run(1);
            var second = Window();
            Assert.NotSame(first, second);
            Click(second.transform.Find("OnPressSkipButton").position);
            Assert.True(PlayerDB.Data.GetValue("TUTORIAL.SKIPPED", false));
            Assert.False(Ev("00_click_comics_nanny_1").IsCompleted);
            UnityHost.Run(0.5f);
            Assert.Null(Window());
        }
    }

    public class SpiritsMirrorTests : SceneFeatureTest
    {
        static readonly string[] Moons = Enumerable.Range(1, 7).Select(i => "ce_03_mirror_moon_" + i).ToArray();

        [Fact]
        public void MirrorIsFoundTakenAndDraggedItsMaskRevealsTheSpiritsAndAClickCompletesOne()
        {
            OpenScene("ce_03_nannys_room", root => SceneFeatures.SpiritsMirrorInteractive(root, "ce_03_mirror_interactive", Moons,
                Moons.Select((m, i) => new Vector2(i * 2 - 6, 1)).ToArray()));
            var mirror = SpiritsMirror.Instance;
            var area = mirror.GetComponentInChildren<SpiritsMirrorControlArea>();
            Assert.False(mirror.IsFound);
            Assert.False(mirror.transform.Find("InPanel").gameObject.activeSelf);

            Ev("ce_02_click_get_feature").Complete(true);
            UnityHost.Step();
            Assert.True(mirror.IsFound);
            Assert.True(mirror.IsReadyForDragging);
            Assert.True(mirror.transform.Find("InPanel").gameObject.activeSelf);
            Assert.Null(UnityEngine.Object.FindObjectOfType<SpiritsMirrorObject>());

            Click(area.transform.position);
            Assert.True(mirror.IsDragging);
            var spirits = UnityEngine.Object.FindObjectsOfType<SpiritsMirrorObject>();
            Assert.Equal(7, spirits.Length);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(new Vector2(1.5f, 0.5f)));
            UnityHost.Run(0.3f);
            var mask = UnityEngine.Object.FindObjectOfType<SpiritsMirrorMask>();
            Assert.Equal(new Vector3(1.5f, 0.5f, 0), mirror.Dragger.transform.position);
            Assert.Equal(mirror.Dragger.transform.position, mask.transform.position);
            var moon4 = spirits.Single(s => s.GetComponent<EventWatcher>().EventID == Moons[3]);
            Assert.Equal(new Vector3(0, 1, 0), moon4.transform.position);

            Click(moon4.transform.position);
            Assert.True(Ev(Moons[3]).IsCompleted);
            Assert.True(Ev(Moons[4]).IsReady);
            Assert.True(mirror.IsDragging);

            Click(area.transform.position);
            UnityHost.Run(0.5f);
            Assert.False(mirror.IsDragging);
            Assert.False(mirror.Dragger.gameObject.activeSelf);
            Assert.True(mirror.transform.Find("InPanel").gameObject.activeSelf);
            Assert.Null(UnityEngine.Object.FindObjectOfType<SpiritsMirrorObject>());
        }

        // Found but in a scene without spirits: the mirror is not taken, the black bar tells so.
        [Fact]
        public void FoundMirrorIsNotTakenWhereThereAreNoSpirits()
        {
            OpenScene(Playfields.WeddingRoom, root => { });
            Ev("ce_02_click_get_feature").Complete(true);
            UnityHost.Step();
            Click(SpiritsMirror.Instance.GetComponentInChildren<SpiritsMirrorControlArea>().transform.position);
            UnityHost.Run(0.5f);
            Assert.False(SpiritsMirror.Instance.IsDragging);
            Assert.Equal("The mirror shows nothing here.", GameObject.Find("BlackBar").GetComponentInChildren<UnityEngine.UI.Text>().text);
        }
    }
}

namespace Tests
{
    public class ZoomTests : SceneFeatureTest
    {
        const string Room = Playfields.WeddingRoom, Teatable = "00_zoom_teatable", Candles = "00_zoom_candles";

        static Zoom[] Zooms() { return UnityEngine.Object.FindObjectsOfType<Zoom>(); }

        /// <summary>The wedding room with the tea table's zoom zone, its zooms available.</summary>
        static ZoomZone OpenRoom(System.Action<Zoom> content = null, System.Action beforePanel = null)
        {
            ZoomZone zone = null;
            OpenScene(Room, root =>
            {
                SceneFeatures.ZoomPrefab(Room, Teatable, content);
                zone = SceneFeatures.ZoomZone(root, Teatable, new Vector2(-3, -1));
            }, beforePanel);
            Ev("00_click_flynote").Complete(true);
            UnityHost.Step();
            return zone;
        }

        [Fact]
        public void ZoomZoneOpensWhenATakenToolIsClickedOnIt()
        {
            var zone = OpenRoom(null, () => PlayerDB.Data.SetValue("INVENTORY.TOOLS", new[] { "ce_01_corkscrew" }));
            var tool = Inventory.Instance.FindTool("ce_01_corkscrew");
            Click(tool.transform.position);
            UnityHost.Run(0.3f);
            Click(zone.transform.position);
            Assert.NotNull(zone.CurrentlyOpenedZoom);
            Assert.True(tool.IsDragging);
        }

        [Fact]
        public void ZoomCloserClosesTheZoomAfterItsDelayWhenItsEventCompletes()
        {
            var zone = OpenRoom(zoom => SceneFeatures.Watching<ZoomCloser>(Object("Closer", zoom.transform), "00_click_drink_tea", "delay", 0.5f));
            Click(zone.transform.position);
            UnityHost.Run(0.5f);
            Ev("00_click_drink_tea").Complete(false);
            UnityHost.Run(0.3f);
            Assert.NotNull(zone.CurrentlyOpenedZoom);
            UnityHost.Run(1);
            Assert.True(zone.CurrentlyOpenedZoom == null);
            Assert.True(zone.IsAvailable);
        }

        [Fact]
        public void ZoomChangeButtonSwapsTheZoomForItsTarget()
        {
            SceneFeatures.ZoomPrefab(Room, Candles);
            var zone = OpenRoom(zoom => Add<ZoomChangeButton>(SceneFeatures.ZoomButton("ToCandles", zoom.transform, new Vector2(-2.5f, 1.5f)),
                "currentZoom", zoom, "targetContainerId", Candles, "explicitParentContainerId", Room));
            Click(zone.transform.position);
            UnityHost.Run(0.5f);
            Click(new Vector2(-2.5f, 1.5f));
            UnityHost.Run(1);
            var zoom = Assert.Single(Zooms());
            Assert.Equal(Candles, zoom.ContainerID);
            Assert.Equal(Vector3.one, zoom.transform.localScale);
            Assert.True(zone.CurrentlyOpenedZoom == null);
        }

        [Fact]
        public void ZoomScrollerAreaScrollsTheZoomToItsPosition()
        {
            var zone = OpenRoom(zoom =>
            {
                var scroller = Object("Scroller", zoom.transform);
                var positions = new[] { Object("Left", scroller.transform).transform, Object("Right", scroller.transform).transform };
                positions[1].localPosition = new Vector2(-3, 0);
                Add<ZoomScroller>(scroller, "positions", positions, "scrollSpeed", 3f);
                Add<ZoomScrollerArea>(SceneFeatures.ZoomButton("ToRight", scroller.transform, new Vector2(2.5f, -1.5f)),
                    "zoomScroller", scroller.GetComponent<ZoomScroller>(), "positionIndex", 1, "actionMode", ZoomScrollerArea.ActionMode.OnClick);
            });
            Click(zone.transform.position);
            UnityHost.Run(0.5f);
            var scrollerOpened = zone.CurrentlyOpenedZoom.GetComponentInChildren<ZoomScroller>();
            var area = scrollerOpened.GetComponentInChildren<ZoomScrollerArea>();
            Assert.True(scrollerOpened.IsInPosition(0));
            scrollerOpened.IsActive = true;  // as the zoom's own animation switches it on
            Assert.True(area.IsRespondable());

            Click(area.transform.position);
            Assert.True(scrollerOpened.IsScrolling);
            UnityHost.Run(1.2f);
            Assert.True(scrollerOpened.IsInPosition(1));
            Assert.False(scrollerOpened.IsScrolling);
            Assert.False(area.IsRespondable());
        }

        [Fact]
        public void SpriteZoomerZoomsInOnAClickAndItsSiblingOut()
        {
            SpriteZoomer[] photos = null;
            OpenScene(Room, root =>
            {
                var parent = Object("Photos", root).transform;
                photos = new[] { -2, 2 }.Select(x => Add<SpriteZoomer>(SceneFeatures.Clickable("Photo" + x, parent, new Vector2(x, 2)),
                    "zoomedScale", new Vector2(3, 3), "zoomedPosition", new Vector2(0, -1))).ToArray();
            });
            Click(photos[0].transform.position);
            UnityHost.Run(0.3f);
            Assert.Equal(new Vector3(3, 3, 1), photos[0].transform.localScale);
            Assert.Equal(new Vector3(0, -1, 0), photos[0].transform.localPosition);
            Assert.Equal(10, photos[0].GetComponent<SpriteRenderer>().sortingOrder);

            Click(photos[1].transform.position);
            UnityHost.Run(0.3f);
            Assert.Equal(new Vector3(3, 3, 1), photos[1].transform.localScale);
            Assert.Equal(Vector3.one, photos[0].transform.localScale);
            Assert.Equal(new Vector3(-2, 2, 0), photos[0].transform.localPosition);
            Assert.Equal(0, photos[0].GetComponent<SpriteRenderer>().sortingOrder);
        }

        [Fact]
        public void AcquiredItemZoomsAreOpenedOneAfterAnotherInTheOrderOfTheirEvents()
        {
            SceneFeatures.ZoomPrefab(Room, Teatable);
            SceneFeatures.ZoomPrefab(Room, Candles);
            OpenScene(Room, root =>
            {
                var teatable = SceneFeatures.ZoomZone<AcquiredItemZoomZone>(root, Teatable, new Vector2(-3, -1));
                var candles = SceneFeatures.ZoomZone<AcquiredItemZoomZone>(root, Candles, new Vector2(3, -1));
                Add<AcquiredItemZoomsDemonstrator>(Object("Demonstrator", root), "zooms", new[]
                {
                    new AcquiredItemZoomsDemonstrator.ZoomInfo { completedEventID = "00_click_flynote", zoomZone = teatable },
                    new AcquiredItemZoomsDemonstrator.ZoomInfo { completedEventID = "00_click_comics_nanny_1", zoomZone = candles },
                });
            }, () =>
            {
                Ev("00_click_comics_nanny_1").Complete(true);
                Ev("00_click_flynote").Complete(true);
            });
            UnityHost.Run(0.5f);
            Assert.Equal(Candles, Assert.Single(Zooms()).ContainerID);

            Click(new Vector2(2.5f, 1.5f));  // its close button
            UnityHost.Run(1);
            Assert.Equal(Teatable, Assert.Single(Zooms()).ContainerID);
        }
    }
}
