// Part of the Unity player stand-in: more objects of the Panel scene and its playfields (see
// PanelScene.cs), written as code since scenes and prefabs are engine assets: the moon collection
// indicator and the hourglass of the panel, the HO room of a collection moon, black bar and dialog
// bubble objects and a long action on the zoom table, a scrolling zoom of the room. No art.
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.PanelScene;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class PanelSceneMoonAndHourglass
    {
        /// <summary>The HO room of the first moon of the collection.</summary>
        public const string MoonRoom = "ce_03_cupboard_ho_1";

        /// <summary>A zoom of the room whose prefab scrolls, and the hourglass's own zoom.</summary>
        public const string Flynote = "ce_01_zoom_flynote", HourglassZoom = "hourglass_demonstration_zoom";

        static GameObject bubblePrefab, moonAnimationPrefab, hourglassZoomPrefab;

        public static void Register()
        {
            UnityHost.RegisterScene(MoonRoom, BuildMoonRoom);
            LevelObjects.Register();
            bubblePrefab = UnityHost.RegisterPrefab("DialogBubble", go => Add<DialogBubble>(go, "bubbleText", go.AddComponent<Text>()));
            moonAnimationPrefab = UnityHost.RegisterPrefab("MoonAnimation", go =>
            {
                go.AddComponent<SpriteRenderer>();
                Add<SpriteAnimator>(go, "frames", Frames(12), "looped", false);
            });
            // The hourglass's zoom has no frame: a zoom opened after it (a zoom tool's) takes its place.
            hourglassZoomPrefab = UnityHost.RegisterPrefab("HourglassZoom", go => Add<Zoom>(go, "rootZoomObject", Object("Root", go.transform), "closeOnNewZoom", true));
            UnityHost.RegisterPrefab("Zooms/" + Room + "/" + Flynote, go =>
            {
                var root = Object("Root", go.transform);
                var scroller = Add<ZoomScroller>(Object("Scroller", go.transform), "positions",
                    new[] { At("Left", go.transform, 0, 0).transform, At("Right", go.transform, -4, 0).transform });
                for (int i = 0; i < 2; i++)
                {
                    var area = At("ScrollArea" + i, scroller.transform, i == 0 ? -5 : 5, 0);
                    Sprite(area, "Zooms", 5, 1, 6);
                    Add<ZoomScrollerArea>(area, "zoomScroller", scroller, "positionIndex", i);
                }
                Add<ZoomCloserOnClick>(SceneFeatures.Clickable("Close", go.transform, new Vector2(2.5f, 1.5f), 0.5f));
                // The note read, the black bar says what it told as the zoom closes.
                var note = Object("Writing", root.transform);
                note.AddComponent<SpriteRenderer>();
                Add<SimpleBBT>(note, "textKey", "BBT_NOTE");
                Add<MessageOnZoomClosing>(note);
                Add<Zoom>(go, "rootZoomObject", root, "zoomFramePrefab", SceneFeatures.ZoomFramePrefab());
            });
        }

        /// <summary>The moon indicator and the hourglass of the panel.</summary>
        public static void BuildPanelParts(Transform panel)
        {
            var moon = At("MoonIndicator", panel, -3, -3.2f);
            var full = Object("Moon", moon.transform);
            full.SetActive(false);
            Add<MoonCollectionIndicator>(moon, "moonIndicator", full, "noMoonIndicator", Object("NoMoon", moon.transform), "animationPrefab", moonAnimationPrefab);

            var go = Object("Hourglass", panel);
            Element<PanelElementMover>(go, 8.8f, 0, 11, "Quest", "HO");
            Add<PanelElementTimoutMover>(go, "focusOutAnchor", At("HourglassOut", panel, 8.8f, 0).transform,
                "focusInAnchor", At("HourglassIn", panel, 8, 0).transform);
            Add<FocusChecker>(go);
            var count = Object("Count", go.transform);
            Add<UITextCounterDisplay>(count, "text", count.AddComponent<Text>());
            var zone = Object("Zone", go.transform);
            Sprite(zone, "Panel", 2, 1, 2);
            var hourglass = Add<HourglassPanel>(go, "hourGlassPicture", Object("Picture", go.transform),
                "animationZoomZone", Add<ZoomZone>(zone, "targetContainerId", HourglassZoom, "explicitParentContainerId", "Zoom_Tools_Container",
                    "zoomPrefab", hourglassZoomPrefab.GetComponent<Zoom>()));
            Add<Hourglass>(go, "hourglassPanel", hourglass, "controlRecords", new[]
            {
                new Hourglass.ControlRecord { eventID = "ce_01_find_corkscrew", isVisible = true, counterValue = 1 },
                new Hourglass.ControlRecord { eventID = "ce_01_apply_flame", isVisible = true, counterValue = 2 },
            });
        }

        /// <summary>On the zoom table: a note told on the black bar, a window whose caption follows the
        /// events, a portrait that speaks in a bubble, and the cup found by a long action after its drag.</summary>
        public static void BuildPlayfieldParts(Transform root)
        {
            var note = At("Note", root, -6, -1.5f);
            Sprite(note, "Default", 1);
            Add<SimpleBBT>(note, "textKey", "BBT_NOTE");
            var window = At("Window", root, -6, 3);
            Sprite(window, "Default", 1);
            Add<SimpleBBT>(window);
            Add<CustomBBTController>(window, "defaultVisible", true, "defaultBBTTextKey", "BBT_WINDOW_FROZEN", "controlRecords", new[]
            {
                new CustomBBTController.ControlRecord { eventID = "ce_01_ice_1", visible = true, BBTTextKey = "BBT_WINDOW_CLEAR" },
                new CustomBBTController.ControlRecord { eventID = "ce_01_ice_2", visible = false },
            });
            var portrait = At("Portrait", root, 6, 3);
            Sprite(portrait, "Default", 1);
            Add<DialogBubbleArea>(portrait, "dialogBubblePrefab", bubblePrefab.GetComponent<DialogBubble>());
            Add<CustomDialogBubbleController>(portrait, "defaultVisible", true, "defaultBBTTextKey", "BUBBLE_PORTRAIT", "controlRecords", new[]
            {
                new CustomBBTController.ControlRecord { eventID = "ce_01_ice_1", visible = true, BBTTextKey = "BUBBLE_PORTRAIT_THAW" },
            });
            var cupFind = Object("CupFind", root);
            Add<EventWatcher>(cupFind, "eventID", "ce_01_find_cup");
            Add<LongActionController>(cupFind, "actionDelay", 0.5f);
            Add<LongActionToolFind>(cupFind);
            var hourglass = Object("HourglassUpdate", root);
            Add<EventWatcher>(hourglass, "eventID", "ce_01_find_corkscrew");
            Add<UpdateHourglassState>(hourglass, "playHourglassAnimation", true);
            LevelObjects.BuildTableParts(root);
        }

        /// <summary>The zone of the room that opens the scrolling zoom.</summary>
        public static void BuildRoomParts(Transform root)
        {
            var zone = At("ToFlynote", root, -2, 2);
            Sprite(zone, "Default", 1);
            Add<ZoomAnimationController>(zone);
            Add<ZoomZone>(zone, "targetContainerId", Flynote, "closeWhenCompleted", false);
            LevelObjects.BuildRoomParts(root);
            FeatureScenes.BuildRoomParts(root);
        }

        public static void BuildMoonRoom()
        {
            var root = PlayfieldRoot(false).transform;
            SceneFeatures.CollectionMoon(root, "ce_03_ho_collect_moon_1", new Vector2(2, 1));
            LevelObjects.BuildMoonRoomParts(root);
        }
    }
}
