// Part of the Unity player stand-in: the "Panel" scene that Panel.LoadRequiredLevel loads additively
// (the panel with the inventory bar and its buttons, the black bar), the prefabs it instantiates
// (tool holders, tools "Tools/{name}/tool", the tool found window), and a playfield scene of a real
// container whose objects are bound to events of the event graph. Scenes and prefabs are engine
// assets, written here as code; no art: sprites are left empty (an empty sprite always hits).
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    /// <summary>
    /// Registers builders with UnityHost for the panel, the zoom playfield, the room and two maps,
    /// and for the prefabs these scenes instantiate; each scene is then built on demand by adding
    /// components, with name and value pairs for their fields. Register has to run before any
    /// build, because the inventory, the task button and every playfield root read prefab
    /// components from static fields that only Register fills: the default tool, tool holder, tool
    /// found window, task animation and spark. The panel is assembled from the inventory, the black
    /// bar, the recharging hint and skip controls, and a task list keyed by event IDs, along with
    /// parts that other scene classes add. The playfield scenes share one root builder, and Bound
    /// ties each object to an event by giving it an EventWatcher next to its controller. At parents
    /// and positions a new object, Sprite adds a renderer on a sorting layer plus a box collider of
    /// the given size, and Frames makes blank four-by-four sprites.
    /// </summary>
    public static class PanelScene
    {
        public const string Panel = "Panel";

        /// <summary>A zoom container of the event graph with a tool find, a tool apply and a drag.</summary>
        public const string Playfield = "ce_01_zoom_table";

        /// <summary>The main scene that leads to the zoom, and the map of the build.</summary>
        public const string Room = "ce_01_princess_room", Map = "MapCE";

        static GameObject holderPrefab, windowPrefab, defaultToolPrefab, sparkPrefab, taskAnimationPrefab;

        public static void Register()
        {
            UnityHost.RegisterScene(Panel, BuildPanel);
            UnityHost.RegisterScene(Playfield, BuildPlayfield);
            UnityHost.RegisterScene(Room, BuildRoom);
            UnityHost.RegisterScene(Map, BuildMap);
            // The first chapter's map, which a scene with no MapSelector opens.
            UnityHost.RegisterScene("Map", () => MapLinks(PlayfieldRoot(false), Menus.DefaultLevel, Screens.BridgeLevel, Playfields.WeddingRoom));
            PanelSceneMoonAndHourglass.Register();
            foreach (var tool in new[] { "ce_01_corkscrew", "ce_02_flame" })
                UnityHost.RegisterPrefab("Tools/" + tool + "/tool", go => Tool(go));
            PanelSceneTooltipAndDisplays.RegisterTools();
            defaultToolPrefab = UnityHost.RegisterPrefab("Tools/default/tool", go => Tool(go));
            holderPrefab = UnityHost.RegisterPrefab("ToolHolder", go =>
            {
                Add<ToolHolder>(go);
                var counter = At("Counter", go.transform, 0.3f, -0.3f);
                Add<CollectionCounter>(counter, "textField", counter.AddComponent<Text>());
            });
            UnityHost.RegisterPrefab("NamedPrefabs/HintAnimation", go =>
            {
                go.AddComponent<SpriteRenderer>();
                Add<SpriteAnimator>(go, "frames", Frames(12), "looped", false);
                Add<HintAnimation>(go);
            });
            UnityHost.RegisterPrefab("NamedPrefabs/HintArrowAnimation", go =>
            {
                go.AddComponent<SpriteRenderer>();
                var arrow = Object("Arrow", go.transform);
                arrow.AddComponent<SpriteRenderer>();
                Add<PointerAnimation>(go, "pointer", arrow.transform);
                Add<HintArrowAnimation>(go);
            });
            sparkPrefab = UnityHost.RegisterPrefab("Spark", go =>
            {
                go.AddComponent<SpriteRenderer>();
                Add<SpriteAnimator>(go, "frames", Frames(12), "looped", false);
                Add<Spark>(go);
            });
            taskAnimationPrefab = UnityHost.RegisterPrefab("TaskAnimation", go =>
            {
                go.AddComponent<SpriteRenderer>();
                Add<SpriteAnimator>(go, "frames", Frames(12), "looped", false);
            });
            windowPrefab = UnityHost.RegisterPrefab("ToolFoundWindow", go =>
            {
                Sprite(go, "GameModals", 0, 6, 4);
                Add<Button>(go);
                var anchor = At("ToolAnchor", go.transform, 0, 1).AddComponent<SpriteRenderer>();
                anchor.sortingLayerName = "GameModals";
                anchor.sortingOrder = 1;
                Add<ToolFoundWindow>(go, "toolAnchor", anchor, "messageText", Object("Title", go.transform).AddComponent<Text>());
                Add<AutoPlayerTargetClicker>(go);
                Add<ModalWindow>(go);
            });
        }

        /// <summary>Blank frames of an animation (no art).</summary>
        internal static Sprite[] Frames(int count)
        {
            var frames = new Sprite[count];
            for (int i = 0; i < count; i++)
                frames[i] = UnityEngine.Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(2, 2));
            return frames;
        }

        internal static SpriteRenderer Sprite(GameObject go, string layer, int order = 0, float width = 1, float height = 1)
        {
            var renderer = go.AddComponent<SpriteRenderer>();
            renderer.sortingLayerName = layer;
            renderer.sortingOrder = order;
            go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
            return renderer;
        }

        internal static GameObject At(string name, Transform parent, float x, float y)
        {
            var go = Object(name, parent);
            go.transform.localPosition = new Vector3(x, y, 0);
            return go;
        }

        static Tool Tool(GameObject go)
        {
            Sprite(go, "Panel", 5);
            return Add<DefaultTool>(go);
        }

        public static void BuildPanel()
        {
            var root = Object("Panel");
            root.AddComponent<InputBlocker>();
            Add<global::Panel>(root);
            BuildInventory(root.transform);
            BuildBlackBar(root.transform);
            PanelSceneMoonAndHourglass.BuildPanelParts(root.transform);
            var hint = Artifact<HintController, DifficultyModeHintController, HintButton>(root.transform, "Hint", 7.5f, "HINT.LEVEL", "Quest", "HO", "Minigame");
            Add<NothingToHintMessage>(hint.gameObject, "textKey", "BBT_NOTHING_TO_HINT");
            Sprite(At("MapButton", root.transform, 6.2f, -3.2f), "Panel", 1).gameObject.AddComponent<MapPanelButton>();
            var tasks = Object("Tasks", root.transform);
            Add<BlackBarDisplayProxy>(tasks, "obeyDifficultyMode", false);
            // The last active task is told: the first level's, then the CE chapter's from its first visit on,
            // whose last one tells nothing.
            Add<SingleTaskManager>(tasks, "tasks", new[]
            {
                new SingleTaskManager.TaskInfo { toEventID = "01pr_active_object_click_nanny", messageTextKey = "TASK_TALK_TO_NANNY" },
                new SingleTaskManager.TaskInfo { fromEventID = "01pr_active_object_click_nanny", toEventID = "01pr_tool_find_01_earth_triangle", messageTextKey = "TASK_READ_STORY" },
                new SingleTaskManager.TaskInfo { fromEventID = "01pr_tool_find_01_earth_triangle", toEventID = "01prZm_autoevent_open_drawer", messageTextKey = "TASK_OPEN_DRAWER" },
                new SingleTaskManager.TaskInfo { fromEventID = "01prZm_autoevent_open_drawer", toEventID = "01prZd_active_object_click_handle", messageTextKey = "TASK_OPEN_DOOR" },
                new SingleTaskManager.TaskInfo { fromEventID = "ce_01_first_visit", toEventID = "ce_01_find_corkscrew", messageTextKey = "TASK_FIND_CORKSCREW" },
                new SingleTaskManager.TaskInfo { fromEventID = "ce_01_find_corkscrew", toEventID = "ce_01_apply_flame", messageTextKey = "TASK_MELT_ICE" },
                new SingleTaskManager.TaskInfo { fromEventID = "ce_01_apply_flame" },
            });
            var taskButton = At("TaskButton", root.transform, 5, -3.2f);
            Sprite(taskButton, "Panel", 1);
            Add<SingleTaskManagerButton>(taskButton, "animationPrefab", taskAnimationPrefab);
            Artifact<SkipController, DifficultyModeSkipController, SkipButton>(root.transform, "Skip", -7.5f, "SKIP.LEVEL", "Minigame");
            Add<MenuButton>(Menus.ButtonObject(root, "MenuButton", new Vector3(8.5f, 4.5f), "Panel", 0));
            MinigameScenes.BuildPanelParts(root.transform);
            PanelSceneTooltipAndDisplays.BuildPanelParts(root.transform);
            Add<PanelStrategyGuideButton>(Menus.ButtonObject(root, "StrategyGuideButton", new Vector3(-8.5f, 4.5f), "Panel", 0));
            FeatureScenes.BuildPanelParts(root.transform);
        }

        /// <summary>A recharging panel element (hint, skip) with its button.</summary>
        static TButton Artifact<TController, TDifficulty, TButton>(Transform panel, string name, float x, string saveKey, params string[] modes)
            where TController : Component where TDifficulty : Component where TButton : Component
        {
            var go = At(name, panel, x, -4.3f);
            Add<RechargingControl>(go, "saveKey", saveKey);
            Add<TController>(go);
            Add<PanelElementVisibilityChanger>(go, "changeVisibility", false);
            Add<PanelElementAvailabilityController>(go, "availableInModeNames", modes);
            var button = Object(name + "Button", go.transform);
            Sprite(button, "Panel", 1);
            Add<TDifficulty>(go, "button", Add<Button>(button));
            return Add<TButton>(button);
        }

        internal static T Element<T>(GameObject go, float x, float y, float hiddenY, params string[] modes) where T : PanelElementMover
        {
            var available = At("Available", go.transform.parent, x, y).transform;
            var unavailable = At("Unavailable", go.transform.parent, x, hiddenY).transform;
            go.transform.localPosition = available.localPosition;
            Add<PanelElementAvailabilityController>(go, "availableInModeNames", modes);
            return Add<T>(go, "availableAnchor", available, "unavailableAnchor", unavailable);
        }

        static void BuildInventory(Transform panel)
        {
            var go = Object("Inventory", panel);
            Element<PanelElementMover>(go, 0, -4.3f, -6, "Quest");
            Add<PanelElementTimoutMover>(go, "focusOutAnchor", At("FocusOut", panel, 0, -5.3f).transform,
                "focusInAnchor", At("FocusIn", panel, 0, -4.3f).transform);
            var organizer = Add<ChildrenOrganizer>(At("ToolHolders", go.transform, -4.8f, 0), "itemsDelta", new Vector2(1.2f, 0), "windowSize", 5);
            var manager = Add<ToolManager>(go, "defaultTool", defaultToolPrefab.GetComponent<Tool>());
            Add<ToolFoundQueue>(go);
            var inventory = Add<Inventory>(go,
                "holderPrefab", holderPrefab.GetComponent<ToolHolder>(),
                "organizer", organizer,
                "toolFoundWindowPrefab", windowPrefab.GetComponent<ToolFoundWindow>(),
                "_toolManager", manager);
            Button scrollLeft = PanelButton("ScrollLeft", go.transform, -6, 0.9f);
            Add<InventoryScrollButtonResponder>(scrollLeft.gameObject, "organizer", organizer, "inventory", inventory, "toolPositionDelta", -1);
            Button scrollRight = PanelButton("ScrollRight", go.transform, 2, 0.9f);
            Add<InventoryScrollButtonResponder>(scrollRight.gameObject, "organizer", organizer, "inventory", inventory, "toolPositionDelta", 1);
            var lockButtons = Object("Lock", go.transform);
            Add<InventoryLockButton>(lockButtons,
                "buttonLocked", PanelButton("Locked", lockButtons.transform, 3.5f, 0.9f),
                "buttonUnlocked", PanelButton("Unlocked", lockButtons.transform, 3.5f, 0.9f));
        }

        static Button PanelButton(string name, Transform parent, float x, float y)
        {
            var go = At(name, parent, x, y);
            Sprite(go, "Panel", 1);
            return Add<Button>(go);
        }

        static void BuildBlackBar(Transform panel)
        {
            var go = Object("BlackBar", panel);
            var momentum = At("Momentum", panel, 0, 3.9f).transform;
            Element<ClassicBlackBarPanel>(go, 0, 4, 6).GetComponent<PanelElementAvailabilityController>().Mode = PanelElementAvailabilityController.ControlMode.AlwaysOff;
            Set(go.GetComponent<ClassicBlackBarPanel>(), "momentumAnchor", momentum, "textField", Object("Text", go.transform).AddComponent<Text>());
            Add<BlackBar>(go);
        }

        /// <summary>The objects of the zoom's events: a tool to find, a place to apply a tool, a cup to
        /// drag and its target, on a background that tells of a wrong drop.</summary>
        public static void BuildPlayfield()
        {
            var root = PlayfieldRoot(false);
            var back = Object("Background", root.transform);
            Sprite(back, "Default", -10, 20, 12);
            Add<DragObjectWrongBBT>(back);
            Bound<ToolFindController>(At("Corkscrew", root.transform, -4, 1), "ce_01_find_corkscrew");
            var candle = At("Candle", root.transform, 0, 1);
            Add<SimpleBBT>(candle);
            Add<WrongToolApplyBBT>(candle);
            Bound<ToolApplyController>(candle, "ce_01_apply_flame");
            // The starter sits on the cup itself, before the DragObject, so a click tags the cup
            // with its starter before it is taken (the DragObject ignores the click once taking).
            var cup = At("Cup", root.transform, 3, -1);
            var starter = Bound<DragObjectStarter>(cup, "ce_01_drag_cup");
            Set(starter, "dragObject", Add<DragObject>(cup));
            Bound<DragObjectTarget>(At("Tray", root.transform, 4, 2), "ce_01_drag_cup");
            var task = Object("CorkscrewTask", root.transform);
            Add<EventWatcher>(task, "eventID", "ce_01_find_corkscrew");
            Add<DisplayTaskMessage>(task);
            PanelSceneMoonAndHourglass.BuildPlayfieldParts(root.transform);
            PanelSceneTooltipAndDisplays.BuildPlayfieldParts(root.transform);
        }

        static T Bound<T>(GameObject go, string eventId, params object[] fields) where T : Controller
        {
            Sprite(go, "Default", 1);
            Add<EventWatcher>(go, "eventID", eventId);
            return Add<T>(go, fields);
        }
    
        /// <summary>The root of a playfield scene; glints run over its objects.</summary>
        internal static GameObject PlayfieldRoot(bool saveLastLoadedLevel)
        {
            var root = Object("Playfield");
            Add<global::Playfield>(root, "saveLastLoadedLevel", saveLastLoadedLevel);
            Add<GlintManager>(root, "spark", sparkPrefab.GetComponent<Spark>());
            Add<DifficultyModeGlintController>(root);
            return root;
        }

        public static void BuildRoom()
        {
            var root = PlayfieldRoot(true);
            Add<MapSelector>(root, "containerMapID", Map);
            var link = At("ToTable", root.transform, 2, 2);
            Sprite(link, "Default", 1);
            Add<CustomCursor>(link, "cursorName", "CursorUp");
            Add<SceneLink>(link, "targetContainerId", Playfield);
            PanelSceneMoonAndHourglass.BuildRoomParts(root.transform);
            PanelSceneTooltipAndDisplays.BuildRoomParts(root.transform);
        }

        public static void BuildMap()
        {
            var root = PlayfieldRoot(false);
            Add<MapSelector>(root, "containerMapID", Map);
            MapLinks(root, Room, "ce_02_corridor", LevelObjects.NannysRoom);
            LevelObjects.BuildMapParts(root.transform);
            FeatureScenes.BuildMapParts(root.transform);
        }

        /// <summary>A map's links to its main scenes, shown once visited.</summary>
        static void MapLinks(GameObject root, params string[] scenes)
        {
            Add<MapLinksAvailabilityController>(root);
            for (int i = 0; i < scenes.Length; i++)
            {
                var scene = scenes[i];
                var link = At(scene, root.transform, new[] { -3, 3, 0 }[i], 0);
                Sprite(link, "Default", 1);
                Add<MapLink>(link, "containerID", scene);
                Add<MapSceneIsCurrentMark>(Object("IsCurrent", link.transform));
                Add<MapSceneHasTasksMark>(Object("HasTasks", link.transform));
                PanelSceneTooltipAndDisplays.BuildMapLink(link);
            }
        }
    }
}
