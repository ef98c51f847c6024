// Part of the Unity player stand-in: the scenes and prefabs of the scene features, written as code
// (scenes and prefabs are engine assets) from the parts in SceneFeatures.cs: the treasury and its
// hidden-object rooms, the jewelry HO rooms (images, drag images), the zooms and comics of the CE
// room and the wedding room's tutorials, the corridor and the nanny's room of the spirits mirror with
// the zooms and zoom tools on the chapter's way, the achievements room. Art is a blank sprite.
using System.Linq;
using GameLogic;
using UnityEngine;
using static UnityPlayer.SceneFile;
using static UnityPlayer.SceneFeatures;

namespace UnityPlayer
{
    public static class FeatureScenes
    {
        public const string Treasury = "21_treasury", WordHO = "21_treasures_ho_1", GroupsHO = "21_treasures_ho_2",
            JewelryHO = "01_jewelry_ho", ImageHO = "01_jewelry_ho_2", Corridor = "ce_02_corridor", NannysRoom = "ce_03_nannys_room",
            AchievementsRoom = "AchievementsRoom", SpecialRooms = "SpecialRooms_Container", ZoomTools = "Zoom_Tools_Container";
        public const string MirrorZoom = "ce_01_zoom_mirror", DoorZoom = "ce_01_zoom_door", CageZoom = "ce_01_zoom_cage", NannyZoom = "ce_02_zoom_nanny",
            BirdZoom = "tool_ce_01_bird", BirdTool = "ce_01_bird_zt";
        /// <summary>The corridor's zooms and the nanny's room's on the way of the chapter, and the zoom tools found there.</summary>
        public const string IsaZoom = "ce_02_zoom_isa", CorridorTableZoom = "ce_02_zoom_table", DragonZoom = "ce_02_zoom_dragon",
            BedZoom = "ce_03_zoom_bed", FireplaceZoom = "ce_03_zoom_fireplace", PurseZoom = "tool_ce_02_purse", MixtureZoom = "tool_ce_03_mixture";

        public static readonly string[] Pairs = { "mermaid", "phoenix", "griffin", "unicorn", "vampire", "time", "storm", "wine", "fortune", "art", "crush", "winter" };
        public static readonly string[] Images = { "cloud", "crow", "dandelion", "dragonfly", "keyhole", "note", "scarab", "shell" };
        public static readonly string[] Moons = Enumerable.Range(1, 7).Select(i => "ce_03_mirror_moon_" + i).ToArray();
        public static readonly string[] Achievements = { "achievement_1_ho_without_hint", "achievement_1_mg_without_skip", "achievement_ho_less_than_time" };

        /// <summary>The gem groups of the second treasures HO, in the order they open.</summary>
        public static readonly string[] Groups = { "emerald", "ruby", "sapphire", "diamond", "blade" };
        static readonly int[] GroupSizes = { 5, 7, 8, 6, 9 };

        static GameObject picture;

        public static string[] Gems(int group)
        {
            return Enumerable.Range(1, GroupSizes[group]).Select(i => "21_ho_event_" + Groups[group] + "_" + i).ToArray();
        }

        public static void Register()
        {
            TutorialWindowPrefab();
            TutorialModeSelectDialogPrefab();
            picture = UnityHost.RegisterPrefab("Comics/Picture", root => root.AddComponent<SpriteRenderer>());
            UnityHost.RegisterScene(Treasury, BuildTreasury);
            UnityHost.RegisterScene(WordHO, BuildWordHO);
            UnityHost.RegisterScene(GroupsHO, BuildGroupsHO);
            UnityHost.RegisterScene(JewelryHO, BuildJewelryHO);
            UnityHost.RegisterScene(ImageHO, BuildImageHO);
            UnityHost.RegisterScene(Corridor, BuildCorridor);
            UnityHost.RegisterScene(NannysRoom, BuildNannysRoom);
            UnityHost.RegisterScene(AchievementsRoom, BuildAchievementsRoom);
            ZoomPrefab(PanelScene.Room, MirrorZoom, zoom => ZoomComics(zoom, "ce_01_comics_husband_1"));
            ZoomPrefab(PanelScene.Room, DoorZoom, BuildDoorZoom);
            ZoomPrefab(PanelScene.Room, CageZoom, zoom =>
            {
                Watching<ToolFindController>(ZoomButton("Gloves", zoom.RootZoomObject.transform, new Vector2(1, 0)), "ce_01_find_gloves");
                In<ToolApplyController>(zoom, "ce_01_apply_branch", -1);
                In<ToolFindController>(zoom, "ce_01_find_bird_zt", 0);
            });
            ZoomPrefab(Corridor, IsaZoom, zoom => ZoomComics(zoom, "ce_02_comics_isa_1"));
            ZoomPrefab(Corridor, NannyZoom, BuildNannyZoom);
            ZoomPrefab(Corridor, CorridorTableZoom, zoom =>
            {
                In<ToolApplyController>(zoom, "ce_02_apply_shrimp", -1.5f);
                In<ToolFindController>(zoom, "ce_02_find_knife_handle", -0.5f);
                In<ToolApplyController>(zoom, "ce_02_apply_knife_handle", 0.5f);
                In<ToolFindController>(zoom, "ce_02_find_knife", 1.5f);
            });
            ZoomPrefab(Corridor, DragonZoom, zoom =>
            {
                In<ToolApplyController>(zoom, "ce_02_apply_cop", -0.5f);
                In<ToolFindController>(zoom, "ce_02_find_flame", 0.5f);
            });
            ZoomPrefab(NannysRoom, BedZoom, zoom =>
            {
                In<ActiveObjectController>(zoom, "ce_03_click_remove_pillow", -2);
                In<ActiveObjectController>(zoom, "ce_03_event_dragon_head", -1);
                In<ActiveObjectController>(zoom, "ce_03_click_plank", 0);
                In<ToolFindController>(zoom, "ce_03_find_cop", 1);
                In<ToolFindController>(zoom, "ce_03_find_purse_zt", 2);
            });
            ZoomPrefab(NannysRoom, FireplaceZoom, zoom =>
            {
                In<ToolApplyController>(zoom, "ce_03_apply_caduceus", -1);
                In<ActiveObjectController>(zoom, "ce_03_click_open_casket", 0);
                In<ToolFindController>(zoom, "ce_03_find_mixture_zt", 1);
            });
            ZoomTool(BirdZoom, BirdTool, zoom => Watching<ToolFindController>(ZoomButton("Key", zoom.RootZoomObject.transform, new Vector2(1, 0)), "ce_01_find_key"));
            ZoomTool(PurseZoom, "ce_03_purse_zt", zoom =>
            {
                In<ToolApplyController>(zoom, "ce_02_apply_oil", -0.5f);
                In<ToolFindController>(zoom, "ce_02_find_caduceus", 0.5f);
            });
            ZoomTool(MixtureZoom, "ce_03_mixture_zt", zoom =>
            {
                In<ToolApplyController>(zoom, "ce_03_apply_corkscrew", -2);
                In<ToolApplyController>(zoom, "ce_03_apply_cup", -1);
                In<ToolApplyController>(zoom, "ce_03_apply_medical_dust", 0);
                In<ActiveObjectController>(zoom, "ce_03_click_bottle", 1);
                In<ActiveObjectController>(zoom, "ce_03_click_powder", 2);
                In<ToolFindController>(zoom, "ce_03_find_pain_killer", 0, 0);
            });
            foreach (var achievement in Achievements)
                ZoomPrefab(AchievementsRoom, "zoom_" + achievement, zoom =>
                {
                    Watching<CompleteOnStartController>(Object("Shown", zoom.RootZoomObject.transform), achievement + "_shown");
                    Add<ZoomPanelMode>(Object("PanelMode", zoom.transform));
                });
        }

        /// <summary>A zoom tool (the bird found in the cage, the purse and the mixture): a click on it in the
        /// inventory opens its own zoom, where its events are; its indicator tells whether that zoom has
        /// something to do, and a hint slides the inventory up to point at it.</summary>
        static void ZoomTool(string zoomID, string toolName, System.Action<Zoom> content)
        {
            var zoom = ZoomPrefab(ZoomTools, zoomID, content);
            UnityHost.RegisterPrefab("Tools/" + toolName + "/tool", go =>
            {
                PanelScene.Sprite(go, "Panel", 5);
                var tool = Add<DefaultTool>(go);
                // The indicator moves to the tool's holder, with the zone that takes the clicks over the tool.
                var indicator = Object("Indicator", go.transform);
                var zone = Object("Zone", indicator.transform);
                PanelScene.Sprite(zone, "Panel", 6);
                Add<HintedZoomToolZone>(zone, "priority", (int)HintPriority.ZoomZone);
                Add<ZoomToolIndicator>(indicator, "tool", tool, "activeIndicator", Object("Active", indicator.transform), "inactiveIndicator", Object("Inactive", indicator.transform),
                    "containerZone", Add<ZoomZone>(zone, "targetContainerId", zoomID, "explicitParentContainerId", ZoomTools, "zoomPrefab", zoom));
                foreach (var mark in new[] { "Active", "Inactive" }) indicator.transform.Find(mark).gameObject.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
            });
        }

        /// <summary>The player's panel parts of the features: the HO panel, the comics panel, the spirits
        /// mirror, the hourglass as the target of the last blade (shown off on its arrival), the achievements
        /// of the HO scenes and of the minigames.</summary>
        public static void BuildPanelParts(Transform panel)
        {
            Add<HOPanel>(Object("HOPanel", panel));
            // The moon indicator is what the moon collection's tutorial points at.
            var moon = panel.Find("MoonIndicator").gameObject;
            moon.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
            Add<TargetForTutorial>(moon);
            var comics = ComicsPanel(panel).gameObject;
            Add<PanelElementAvailabilityController>(comics, "availableInModeNames", new[] { "Comics" });
            Add<PanelElementVisibilityChanger>(comics);
            SpiritsMirror(panel, "ce_02_click_get_feature");
            var hourglass = panel.Find("Hourglass");
            var target = Object("FlyTarget", hourglass);
            Add<EventWatcher>(target, "eventID", Gems(4)[8]);
            Add<HourglassFlyTarget>(target, "hourglassPanel", hourglass.GetComponent<HourglassPanel>());
            Add<FocusOnHOObjectFlyFinished>(target, "objectToSendMessage", hourglass.gameObject);
            Add<PanelElementDemonstrator>(hourglass.gameObject, "demonstrationPosition", PanelScene.At("HourglassDemonstration", panel, 6.5f, 0).transform);
            Add<OnHOObjectFlyFinishedPanelDemonstrator>(target, "objectToSendMessage", hourglass.gameObject);
            var achievements = Object("Achievements", panel);
            Add<EventGroupWatcher>(achievements, "eventIds", new[] { "21_ho_emeralds_complete", "21_ho_all_pairs_coins_find", "ce_03_ho_event_complete_1", "ce_03c_ho2_event_part_1_complete" });
            Add<AchievementNWithoutHint>(achievements, "eventToComplete", Achievements[0], "N", 1);
            Add<AchievementRangeLessThanTime>(achievements, "eventToComplete", Achievements[2], "time", 60f);
            var minigames = Object("MinigameAchievements", panel);
            Add<EventGroupWatcher>(minigames, "eventIds", new[] { MinigameScenes.SwapperEvent, MinigameScenes.SwapperWithSpaceEvent, MinigameScenes.TypedSwapperEvent,
                MinigameScenes.ScalesEvent, MinigameScenes.BirdsEvent, MinigameScenes.CodePanelEvent, MinigameScenes.KeyboardEvent,
                MinigameScenes.SetKeyboardEvent, MinigameScenes.LabyrinthEvent, MinigameScenes.LockEvent, MinigameScenes.BridgeEvent, MinigameScenes.MirrorEvent, MinigameScenes.ZumaEvent, "ce_02_code_interactive" });
            Add<AchievementNWithoutSkip>(minigames, "eventToComplete", Achievements[1], "N", 1);
        }

        /// <summary>The map's link to the achievements room.</summary>
        public static void BuildMapParts(Transform map)
        {
            Add<SceneLink>(Clickable("ToAchievements", map, new Vector2(0, -3)), "targetContainerId", AchievementsRoom, "explicitParentContainerId", SpecialRooms);
        }

        static Transform Root(string container, bool main = false)
        {
            var root = PanelScene.PlayfieldRoot(main);
            root.name = container;
            return root.transform;
        }

        static GameObject Link(Transform root, string target, Vector2 position)
        {
            var go = Clickable("To " + target, root, position);
            Add<SceneLink>(go, "targetContainerId", target);
            return go;
        }

        static GameObject AO(Transform root, string eventID, Vector2 position)
        {
            var go = Clickable(eventID, root, position);
            Watching<ActiveObjectController>(go, eventID);
            return go;
        }

        /// <summary>Sets where a scene object stands.</summary>
        static void Place(Transform root, string name, float x, float y)
        {
            root.Find(name).localPosition = new Vector2(x, y);
        }

        /// <summary>An object of a zoom, named after the event it completes.</summary>
        static void In<T>(Zoom zoom, string eventID, float x, float y = -1) where T : Component
        {
            Watching<T>(ZoomButton(eventID, zoom.RootZoomObject.transform, new Vector2(x, y)), eventID);
        }

        /// <summary>The zoom's fade stands while it is open: its comics starts without waiting for the fade to go.</summary>
        static void ZoomComics(Zoom zoom, string eventID)
        {
            Set(Comics(zoom.RootZoomObject.transform, eventID, picture).GetComponent<LongActionController>(), "waitUntilFadeInactive", false);
        }

        static Vector2 Grid(int i)
        {
            return new Vector2(i % 8 * 2 - 7, 3 - i / 8 * 1.5f);
        }

        /// <summary>The treasury: links to its HO rooms, which sparkle while the room can be played.</summary>
        public static void BuildTreasury()
        {
            var root = Root(Treasury, true);
            foreach (var link in new[] { Link(root, WordHO, new Vector2(-3, 0)), Link(root, GroupsHO, new Vector2(3, 0)) })
            {
                var particles = Object("Particles", link.transform);
                particles.AddComponent<ParticleSystem>();
                Add<ContainerZoneHOParticles>(particles, "waitWhileInputBlocked", false);
            }
        }

        /// <summary>The word-list HO: twelve pairs (each flies with a sound and sparkles), two covers and a
        /// portrait part hiding some of them; its hints are counted for the achievements; when all are
        /// found the coins are taken and the player goes back to the treasury.</summary>
        public static void BuildWordHO()
        {
            var root = Root(WordHO);
            var events = Pairs.Select(p => "21_ho_pair_" + p).ToArray();
            var particles = UnityHost.RegisterPrefab("HO/Particles", go => go.AddComponent<ParticleSystem>());
            for (int i = 0; i < events.Length; i++)
            {
                var ho = HOObject(root, events[i], Grid(i), fly: typeof(HOFlyClassicHOHPAnimation)).gameObject;
                ho.AddComponent<AudioSource>().clip = AudioClip.Create("fly", 44100, 1, 44100, false);
                Add<HOFlyAnimationSound>(ho, "audioSourcePlayer", Add<AudioSourcePlayer>(ho));
                Add<HOObjectParticles>(ho, "particlesPrefab", particles, "emissionDelay", 0.5f);
            }
            AO(root, "21_ho_click_open_cover", new Vector2(-7, -2));
            AO(root, "21_ho_click_left_box_cover", new Vector2(-5, -2));
            Drag(root, "PortraitPart", new Vector2(-3, -2), "Portrait", new Vector2(7, -2), "21_ho_drag_portrait_part");
            Add<HOClassicTextMatrixBuilder>(HOGame(root).gameObject,
                "indicatorsRoot", MatrixPrefab("HO/Matrix"), "hoIndicator", TextIndicatorPrefab(), "hoEvents", events);
            Watching<EventRangeStatisticCollector>(Object("Stats", root), "21_ho_all_pairs_coins_find", "firstEventID", "21_ho1_start", "startRangeFromReady", true);
            Watching<FinalToolTaker>(Object("Coins", root), "21_find_coins", "delay", 0.5f, "exitZone", Link(root, Treasury, new Vector2(0, -3.5f)).GetComponent<SceneLink>());
        }

        /// <summary>The gem HO: the groups open one after another, each shown by another indicator kind
        /// (counter, story, static images, group, marks lit on arrival; the last blade goes to the panel's
        /// hourglass); the blades fly into the chest; its statistics feed the achievements; when all are found
        /// the crowns are taken and the player goes back to the treasury.</summary>
        public static void BuildGroupsHO()
        {
            var root = Root(GroupsHO);
            var chest = Clickable("Chest", root, new Vector2(7, -3.5f)).transform;
            for (int g = 0, n = 0; g < Groups.Length; g++)
                foreach (var gem in Gems(g))
                {
                    var ho = HOObject(root, gem, Grid(n++) + new Vector2(0, -1), g == 3 ? "diamonds" : null, g == 4 ? typeof(HOFlyToTargetAnimation) : null);
                    if (g == 4) Set(ho.GetComponent<HOFlyToTargetAnimation>(), "flyTarget", chest, "flyUp3Times", false);
                }
            var game = HOGame(root);
            game.when = global::HOGame.EventMode.OnEvent;
            game.gameObject.AddComponent<EventWatcher>().EventID = "21_ho2_start";
            Add<HOIndicatorBuildersController>(game.gameObject, "indicatorsRoot", MatrixPrefab("HO/GroupMatrix", group: "diamonds"));
            Add<HOTextCounterBuilder>(game.gameObject, "hoIndicator", CounterIndicatorPrefab(), "hoEvents", Gems(0));
            Add<HOStoryHOTextBuilder>(game.gameObject, "hoIndicator", StoryIndicatorPrefab(), "formatStringKey", "{0} {1} {2} {3} {4} {5} {6}",
                "storyHOFragments", Gems(1).Select(e => new StoryHOFragment { eventID = e, unavailableStringKey = "no", readyStringKey = "ready", completedStringKey = "found" }).ToArray());
            var statics = StaticImageIndicatorPrefab();
            foreach (var e in Gems(2)) Set(game.gameObject.AddComponent<HOTextEventIndicatorBuilder>(), "hoIndicator", statics, "hoEventID", e);
            var marks = UnityHost.RegisterPrefab("HO/MarkIndicator", go =>
            {
                Add<EventWatcher>(go);
                Add<HOFlyTargetObjectEnabler>(go, "objectToEnable", Object("Mark", go.transform, false), "disableOnObjectFlyStart", true);
            }).GetComponent<HOFlyTargetObjectEnabler>();
            foreach (var e in Gems(4).Take(8)) Set(game.gameObject.AddComponent<HOTextEventIndicatorBuilder>(), "hoIndicator", marks, "hoEventID", e);
            Watching<CompleteOnStartController>(Object("Start", root), "21_ho2_start", "delay", 0.5f);
            var stats = Object("Stats", root);
            Watching<EventRangeStatisticCollector>(stats, "21_ho_emeralds_complete", "firstEventID", "21_ho2_start");
            Watching<FinalToolTaker>(Object("Crowns", root), "21_find_crowns", "delay", 0.5f, "exitZone", Link(root, Treasury, new Vector2(0, -3.5f)).GetComponent<SceneLink>());
        }

        /// <summary>The drag-image HO: twelve objects, six at a time in the list with the drag images of panda, rag,
        /// horn, dragon and scissors, each before the object its drop brings; the panda's image shows once the first
        /// box is open. The collection moon (with its tutorial) opens the second box, the four clovers (a group in the
        /// list) the third. With the list done the key is clicked, and the room key is taken on the way back to the
        /// princess room.</summary>
        public static void BuildJewelryHO()
        {
            var root = Root(JewelryHO);
            var list = new[] { "drag_panda", "zoo_medal", "arrow", "crown", "owl", "scorpio", "drag_rag", "mirror", "drag_horn", "unicorn",
                "drag_dragon", "dragon", "drag_scissors", "paper", "gargoyle", "minotaur", "spider" }.Select(i => "01j_event_" + i).ToArray();
            ImageList(root, list, 6, "clever");
            var clicked = new[] { "active_object_open_box_1", "active_object_open_box_2", "active_object_open_box_3", "event_key" };
            for (int i = 0; i < clicked.Length; i++) AO(root, "01j_" + clicked[i], Grid(list.Length + i));
            // The four clovers are a group, shown by one indicator of the list.
            for (int i = 1; i <= 4; i++) HOObject(root, "01j_event_add_clever_" + i, Grid(list.Length + clicked.Length + i), "clever");
            CollectionMoon(root, "01ho_collect_moon_1", Grid(list.Length + clicked.Length + 5));
            Set(Tutorial<TutorialNamedTarget>(root, "01ho_moon_collection_tutorial_event", "actionDelay", 0.5f, "completeEventByMissclick", true, "completeEventIfNotShown", true),
                "targetName", "MoonIndicator");
            Tutorial<TutorialHODrag>(root, "01j_event_drag_panda", "actionDelay", 0.5f, "delayOnLoad", 0.5f);
            Watching<FinalToolTaker>(Object("RoomKey", root), "01j_tool_find_01_room_key", "delay", 0.5f, "exitZone", Link(root, "01_princess_room", new Vector2(0, -3.5f)).GetComponent<SceneLink>());
        }

        /// <summary>The list of an image HO, windowSize shown at a time: the objects in the scene (each flies to its
        /// picture) and the drag images, whose places stand in the scene.</summary>
        static void ImageList(Transform root, string[] list, int windowSize, string group = null)
        {
            for (int i = 0; i < list.Length; i++)
                if (list[i].Contains("_drag_")) DraggableImageTarget(root, list[i], Grid(i));
                else Set(HOObject(root, list[i], Grid(i), fly: typeof(HOFlyToImageAnimationNoScale)).GetComponent<HOFlyToImageAnimationNoScale>(), "useWorldSpace", true);
            Add<HODraggableImageMatrixBuilder>(HOGame(root).gameObject, "windowSize", windowSize, "indicatorsRoot", MatrixPrefab("HO/ImageMatrix" + group, image: true, group: group), "hoIndicator", DraggableImageIndicatorPrefab(),
                "hoImages", list.Select(e => new HODraggableImageMatrixBuilder.HOImage { eventID = e.Contains("_drag_") ? "" : e, dragEventID = e, image = Blank() }).ToArray());
        }

        /// <summary>The image HO: eight pictures, then the drag images (wings, rabbit, three feathers) each
        /// before the object its drop brings, and the scissors of the box, three shown at a time; a shown
        /// object's picture stands ready in the list. When all twelve are found the rings are taken and the
        /// player goes back to the wedding room.</summary>
        public static void BuildImageHO()
        {
            var root = Root(ImageHO);
            var list = Images.Concat(new[] { "drag_wings", "griffin", "drag_rabbit", "rabbit", "drag_feather_1", "drag_feather_2", "drag_feather_3", "dreamcatcher", "scissors" })
                .Select(i => "01j2_event_" + i).ToArray();
            ImageList(root, list, 3);
            Tutorial<TutorialHOObject>(root, list[0], "delayOnLoad", 1f, "actionDelay", 0.5f);
            AO(root, "01j2_active_object_open_box", Grid(list.Length));
            Watching<FinalToolTaker>(Object("Rings", root), "01j2_find_rings", "delay", 0.5f, "exitZone", Link(root, Playfields.WeddingRoom, new Vector2(0, -3.5f)).GetComponent<SceneLink>());
        }

        /// <summary>The CE room's mirror, whose comics opens the room's zooms, and the door and cage zooms.</summary>
        public static void BuildRoomParts(Transform root)
        {
            var mirror = AO(root, "ce_01_click_mirror", new Vector2(-5, 2));
            var reflection = Object("Reflection", mirror.transform);
            reflection.AddComponent<SpriteRenderer>();
            var zone = ZoomZone(root, MirrorZoom, new Vector2(-5, 0));
            Add<ZoomZoneObjectHideIfZoomOpened>(zone.gameObject, "objectToHide", reflection);
            ZoomZone(root, DoorZoom, new Vector2(5, 2));
            ZoomZone(root, CageZoom, new Vector2(5, 0));
        }

        /// <summary>The door zoom scrolls to the branch, which a hint scrolls to; it changes to the cage
        /// zoom, blocks the playfield a moment once open and fades its sign in. The bird's key goes in its
        /// lock, is turned, and the handle opens the way to the corridor.</summary>
        static void BuildDoorZoom(Zoom zoom)
        {
            var root = zoom.RootZoomObject.transform;
            var scroller = Add<ZoomScroller>(Object("Scroller", zoom.transform), "scrollSpeed", 4f, "positions",
                new[] { Object("Left", zoom.transform).transform, PanelScene.At("Right", zoom.transform, -4, 0).transform });
            Add<ZoomScrollerArea>(ZoomButton("ToRight", scroller.transform, new Vector2(2.5f, -1.5f)), "zoomScroller", scroller, "positionIndex", 1, "actionMode", ZoomScrollerArea.ActionMode.OnClick);
            Add<ZoomScrollerArea>(ZoomButton("ToLeft", scroller.transform, new Vector2(-2.5f, -1.5f)), "zoomScroller", scroller, "positionIndex", 0, "actionMode", ZoomScrollerArea.ActionMode.OnClick);
            Add<ZoomScrollerSupportedHintedObject>(Watching<ToolFindController>(ZoomButton("Branch", root, new Vector2(5, 0)), "ce_01_find_branch").gameObject, "positionIndex", 1);
            Add<ZoomChangeButton>(ZoomButton("ToCage", zoom.transform, new Vector2(-2.5f, 1.5f)), "currentZoom", zoom, "targetContainerId", CageZoom, "explicitParentContainerId", PanelScene.Room);
            In<ToolApplyController>(zoom, "ce_01_apply_key", -1, 0);
            In<ActiveObjectController>(zoom, "ce_01_click_key", 0, 0);
            In<ActiveObjectController>(zoom, "ce_01_click_door_handle", 1, 0);
            var sign = Object("Sign", root);
            sign.AddComponent<SpriteRenderer>();
            Add<ZoomElementVisibleOnOpened>(sign);
            Add<ZoomOpenedAnimatorEnabler>(sign, "animator", sign.AddComponent<Animator>());
            var opened = Object("OpenedActions", zoom.transform);
            Add<InputBlockerController>(opened, "when", InputBlockerController.EventMode.OnCompleteEvent, "blockTime", 0.5f);
            Add<ZoomActionHolders>(zoom.gameObject, "openedActions", opened);
        }

        /// <summary>The wedding room's tutorials, started by the mode dialog: the first points at the door;
        /// the photos zoom in on a click.</summary>
        public static void BuildWeddingRoomParts(Transform root)
        {
            Place(root, "nanny", -3, 1);
            Place(root, "nanny_note", -3, 0);
            Place(root, "link_zoom_nanny", -5, 1);
            Place(root, "link_zoom_teatable", 3, -1);
            var door = Clickable("door", root, new Vector2(5, 1));
            Add<TargetForTutorial>(door, "visibleOnlyOnTutorial", true);
            var tutorials = Object("Tutorials", root, false);
            Set(Tutorial<TutorialNamedTarget>(tutorials.transform, "00_first_visit", "delayOnLoad", 0.5f, "completeEvent", true, "completeEventIfNotShown", true, "completeEventByMissclick", true), "targetName", "door");
            Add<TutorialStartDialog>(Object("TutorialStart", root), "tutorialRootObject", tutorials);
            var photos = Object("Photos", root).transform;
            foreach (var x in new[] { -2, 2 })
                Add<SpriteZoomer>(Clickable("Photo" + x, photos, new Vector2(x, -2)), "zoomedScale", new Vector2(3, 3), "zoomedPosition", new Vector2(0, -1));
        }

        /// <summary>The nanny's zoom: her comics, which makes the flynote available (a curtain fades in with
        /// its frames and goes with it, a note shows when it ends), and the feature tutorial that points
        /// at the hint button then.</summary>
        public static void BuildZoomNannyParts(Transform root)
        {
            Place(root, "link_back", 0, -3.5f);
            var comics = Comics(root, "00_comics_nanny_1", picture).gameObject;
            var curtain = Object("Curtain", comics.transform);
            curtain.AddComponent<SpriteRenderer>();
            Add<ComicsElementVisibilityChanger>(curtain, "when", ComicsElementVisibilityChanger.EventMode.OnComicsFrameShow, "what", ComicsElementVisibilityChanger.EventAction.FadeShow, "setInitialOpacity", true);
            Set(curtain.AddComponent<ComicsElementVisibilityChanger>(), "when", ComicsElementVisibilityChanger.EventMode.OnComicsHide, "what", ComicsElementVisibilityChanger.EventAction.Hide);
            var shown = Object("ShownActions", comics.transform);
            var note = Object("Note", root);
            note.AddComponent<SpriteRenderer>();
            Add<EventWatcher>(shown, "eventID", "00_comics_nanny_1");
            Add<SpriteVisibilityChanger>(shown, "action", SpriteVisibilityChanger.Mode.Show, "changingObject", note.GetComponent<SpriteRenderer>());
            Add<ComicsActionHolders>(comics, "hideActions", shown);
            Set(Tutorial<TutorialHint>(root, "00_click_flynote", "actionDelay", 0.5f, "delayOnLoad", 0.5f, "featureTutorial", true), "objectToHint", root.Find("flynote").gameObject);
        }

        /// <summary>The nanny's zoom: the knife cuts her free (her comics) and she gives the code; with the
        /// painkiller she tells of the magic ward, which is found, and at last the mirror is got.</summary>
        static void BuildNannyZoom(Zoom zoom)
        {
            Watching<ActiveObjectController>(ZoomButton("GetFeature", zoom.RootZoomObject.transform, new Vector2(0, 0)), "ce_02_click_get_feature");
            In<ToolApplyController>(zoom, "ce_02_apply_knife", -1.5f);
            In<ToolFindController>(zoom, "ce_02_find_code", -0.5f);
            In<ActiveObjectController>(zoom, "ce_02_click_magic_ward", 0.5f);
            In<ToolFindController>(zoom, "ce_02_find_magic_ward", 1.5f);
            foreach (var comics in new[] { "ce_02c_comics_nanny_2", "ce_02c_comics_nanny_3", "ce_02c_comics_nanny_4" }) ZoomComics(zoom, comics);
        }

        /// <summary>The corridor: Isa's comics in her zoom, the nanny's dialog (her first comics) that opens her
        /// zoom, where the mirror is got, and the table's; the dragon's zoom; the painkiller applied with its
        /// tutorial; the links.</summary>
        public static void BuildCorridor()
        {
            var root = Root(Corridor, true);
            Add<MapSelector>(root.gameObject, "containerMapID", PanelScene.Map);
            AO(root, "ce_02_click_comics_isa", new Vector2(-5, 2));
            ZoomZone(root, IsaZoom, new Vector2(-5, 0.5f));
            AO(root, "ce_02_click_nanny_dialog", new Vector2(0, -1));
            Comics(root, "ce_02c_comics_nanny_1", picture);
            ZoomZone(root, CorridorTableZoom, new Vector2(3, -2));
            ZoomZone(root, DragonZoom, new Vector2(-2, -2));
            ZoomZone(root, NannyZoom, new Vector2(-3, 1));
            Watching<ToolApplyController>(Clickable("Nanny", root, new Vector2(0, 1)), "ce_02_apply_painkiller");
            Tutorial<TutorialToolApply>(root, "ce_02_apply_painkiller", "actionDelay", 0.5f, "delayOnLoad", 0.5f, "doNotStartUntilFadeOff", true);
            Link(root, NannysRoom, new Vector2(5, 0));
            Link(root, PanelScene.Room, new Vector2(-6, -2));
            LevelObjects.BuildCorridorParts(root);
        }

        /// <summary>The nanny's room: seven spirits shown by the mirror, enabled by its event and disabled once
        /// all are seen; the cabinet that opens the way to the first cupboard HO, and the second; the zooms of
        /// the bed and the fireplace.</summary>
        public static void BuildNannysRoom()
        {
            var root = Root(NannysRoom, true);
            Add<MapSelector>(root.gameObject, "containerMapID", PanelScene.Map);
            SpiritsMirrorInteractive(root, "ce_03_mirror_interactive", "ce_03_mirror_complete", Moons, Moons.Select((m, i) => new Vector2(i * 2 - 6, 1)).ToArray());
            Link(root, Corridor, new Vector2(-6, -2));
            Link(root, PanelSceneMoonAndHourglass.MoonRoom, new Vector2(5, -2));
            AO(root, "ce_03_click_cabinet", new Vector2(3, -2));
            Link(root, LevelObjects.CupboardHO2, new Vector2(0, -2));
            ZoomZone(root, BedZoom, new Vector2(-3, 3));
            ZoomZone(root, FireplaceZoom, new Vector2(3, 3));
        }

        /// <summary>The achievements room: a zoom for each achievement earned, which shows it on a clean panel.</summary>
        public static void BuildAchievementsRoom()
        {
            var root = Root(AchievementsRoom);
            Add<MapSelector>(root.gameObject, "containerMapID", PanelScene.Map);
            // A zoom's only event completes as it opens: the zoom stays open, and its zone too.
            for (int i = 0; i < Achievements.Length; i++) Set(ZoomZone(root, "zoom_" + Achievements[i], new Vector2(i * 3 - 3, 1)), "closeWhenCompleted", false);
            var back = Clickable("Back", root, new Vector2(0, -3));
            Add<SpecialRoomBackLink>(back, "targetContainerId", SpecialRooms, "onClickBegin", true);
        }
    }
}
