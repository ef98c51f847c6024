// Part of the Unity player stand-in: the minigame scenes, written as code as their scene files would
// hold them (scenes are engine assets). Each scene is a playfield of a minigame container of the
// event graph holding one minigame bound to an event of that container, so the minigame is started
// by its LongActionController when the event is ready. No art: sprites are left empty.
using GameLogic;
using LocalMinigames;
using LocalMinigames.Birds;
using LocalMinigames.Lock;
using LocalMinigames.Mirror;
using LocalMinigames.Scales;
using Minigames;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class MinigameScenes
    {
        // Scene name (the container) -> the minigame event it holds.
        public const string Swapper = "02_MG", SwapperEvent = "02_Minigame_Swapper";
        public const string Birds = "10_air_room_mg", BirdsEvent = "10_start_mg_1", BirdsSecondEvent = "10_start_mg_2";
        public const string CodePanel = "20_underground_door_mg", CodePanelEvent = "20_mg_start";
        public const string Keyboard = "ce_11_key_mg", KeyboardEvent = "ce_11_key_mg_complete";
        public const string SetKeyboard = "05_elements_mg", SetKeyboardEvent = "05mg_elements";
        public const string Labyrinth = "ce_04_spider_mg", LabyrinthEvent = "ce04mg_spider";
        public const string Lock = "14_lock_mg", LockEvent = "14_mg_completed";
        public const string Bridge = "03_bridge_mg", BridgeEvent = "03_bridge_mg_1";
        public const string Mirror = "15_mirror_mg", MirrorEvent = "15mg_mirror";
        public const string Match = "ce_05_owl_mg";
        public const string Timing = "ce_06_animals_mg", TimingSequenceEvent = "ce_06_animals_mg_start";
        public const string SwapperWithSpace = "ce_07_portrait_mg", SwapperWithSpaceEvent = "ce_07_portrait_mg_complete";
        public const string TypedSwapper = "21_treasury_mg", TypedSwapperEvent = "21_mg_treasury";
        public const string Scales = "13_lab_mg", ScalesEvent = "13_start_mg";
        public const string Zuma = "06_fight_mg", ZumaEvent = "06_fight_mg_complete_1";
        public const string Moonface = "17_moonface_mg", MoonfaceEvent = "17_moonface_mg";

        public static void Register()
        {
            UnityHost.RegisterScene(Swapper, BuildSwapper);
            UnityHost.RegisterScene(SwapperWithSpace, BuildSwapperWithSpace);
            UnityHost.RegisterScene(TypedSwapper, BuildTypedSwapper);
            UnityHost.RegisterScene(Scales, BuildScales);
            UnityHost.RegisterScene(Birds, BuildBirds);
            UnityHost.RegisterScene(CodePanel, BuildCodePanel);
            UnityHost.RegisterScene(Keyboard, BuildKeyboard);
            UnityHost.RegisterScene(SetKeyboard, BuildSetKeyboard);
            UnityHost.RegisterScene(Labyrinth, BuildLabyrinth);
            UnityHost.RegisterScene(Lock, BuildLock);
            UnityHost.RegisterScene(Bridge, BuildBridge);
            UnityHost.RegisterScene(Mirror, BuildMirror);
            UnityHost.RegisterScene(Match, BuildMatch);
            UnityHost.RegisterScene(Timing, BuildTiming);
            UnityHost.RegisterScene(Zuma, BuildZuma);
            UnityHost.RegisterScene(Moonface, BuildMoonface);
            ball = UnityHost.RegisterPrefab("Zuma/Ball", Ball);
        }

        static Transform Playfield()
        {
            var root = Object("Playfield");
            Add<global::Playfield>(root);
            return root.transform;
        }

        static GameObject At(string name, Transform parent, float x, float y)
        {
            var go = Object(name, parent);
            go.transform.localPosition = new Vector3(x, y, 0);
            return go;
        }

        /// <summary>A clickable sprite: renderer and collider.</summary>
        static GameObject Sprite(string name, Transform parent, float x = 0, float y = 0)
        {
            var go = At(name, parent, x, y);
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>();
            return go;
        }

        /// <summary>The minigame object: its event watcher, long action, the panel's Minigame mode with the
        /// minigame's help text while it is played, and the minigame with its save.</summary>
        static T Minigame<T>(Transform parent, string eventId, string saveKey, string startingSaveValue, params object[] fields) where T : Minigame
        {
            var go = Object(typeof(T).Name, parent);
            Add<EventWatcher>(go, "eventID", eventId);
            Add<LongActionController>(go);
            Add<MinigamePanelController>(go, "minigameHelpKey", "MG_HELP_" + eventId.ToUpperInvariant());
            // Counts the hints and skips pressed while it can be played, for the achievements.
            SceneFeatures.Watching<EventRangeStatisticCollector>(Object("Stats", go.transform), eventId, "firstEventID", eventId, "startRangeFromReady", true);
            var minigame = Add<T>(go, fields);
            Set(minigame, "saveKey", saveKey, "startingSaveValue", startingSaveValue);
            return minigame;
        }

        static TCell[] Cells<TCell>(Transform parent, int count) where TCell : SwapperCell
        {
            var cells = new TCell[count];
            for (int i = 0; i < count; i++)
                cells[i] = Add<TCell>(At("Cell" + i, parent, i * 1.5f, 0), "ID", i);
            return cells;
        }

        /// <summary>A swapper piece on its cell, with the mover that slides it and a highlight that takes clicks.</summary>
        static T Item<T>(SwapperCell cell, int id, params object[] fields) where T : SwapperItem
        {
            var go = Object("Item" + id, cell.transform);
            Add<ItemMover>(go);
            Add<Highlighter>(Sprite("Highlight", go.transform));
            var item = Add<T>(go, fields);
            item.ID = id;
            return item;
        }

        /// <summary>The Panel's part of the minigames: the help text shown in Minigame mode, and the skip
        /// button's target for the auto player.</summary>
        public static void BuildPanelParts(Transform panel)
        {
            var help = Object("MinigamePanel", panel);
            PanelScene.Element<PanelElementMover>(help, 0, -4.3f, -6, "Minigame");
            Add<MinigamePanel>(help, "textField", Object("Text", help.transform).AddComponent<Text>());
            var skip = panel.Find("Skip");
            Add<AutoPlayerMinigameSkipper>(skip.Find("SkipButton").gameObject,
                "availabilityController", skip.GetComponent<PanelElementAvailabilityController>(), "rechargingControl", skip.GetComponent<RechargingControl>());
        }

        // Three pictures in a row, any two swap places; a hint shows the board while it is played.
        public static void BuildSwapper()
        {
            var swapper = Minigame<Swapper>(Playfield(), SwapperEvent, "02_MG_SWAPPER", "0;1;1;2;2;0");
            swapper.gameObject.AddComponent<SpriteRenderer>();
            Add<HintedMinigame>(swapper.gameObject);
            var cells = Cells<SwapperCell>(swapper.transform, 3);
            for (int i = 0; i < 3; i++)
                Item<SwapperItem>(cells[i], i);
            var rotator = Add<SwapperItemRotator>(Object("Rotator", swapper.transform), "swapper", swapper);
            foreach (var item in swapper.GetComponentsInChildren<SwapperItem>())
            {
                // Two turns of each picture, the one shown now turns it on a click.
                var upright = Object("Upright", item.transform);
                Add<SpriteVisibilityElement>(upright);
                Add<SpriteVisibilityElement>(Object("Turned", item.transform));
            }
        }

        // A sliding puzzle of a row of three cells: the pictures slide into the empty cell next to them.
        public static void BuildSwapperWithSpace()
        {
            var field = Playfield();
            var swapper = Minigame<SwapperWithSpace>(field, SwapperWithSpaceEvent, "CE_07_PORTRAIT", "0;1;1;2;2;0");
            var cells = Cells<SwapperCell>(swapper.transform, 3);
            for (int i = 0; i < 3; i++)
                cells[i].neighbours = i == 1 ? new[] { cells[0], cells[2] } : new[] { cells[1] };
            Item<SwapperItem>(cells[0], 0);
            Item<SwapperItem>(cells[1], 1);
            Set(swapper, "emptyItem", Item<SwapperItem>(cells[2], 2));
        }

        // Coins of two kinds sorted into two pairs of cells; a tutorial points at the panel's skip.
        public static void BuildTypedSwapper()
        {
            var swapper = Minigame<Swapper>(Playfield(), TypedSwapperEvent, "21_TREASURY", "0;0;1;2;2;1;3;3");
            SceneFeatures.Tutorial<TutorialSkip>(swapper.transform.parent, TypedSwapperEvent, "actionDelay", 0.5f, "delayOnLoad", 0.5f);
            var cells = Cells<TypedSwapperCell>(swapper.transform, 4);
            for (int i = 0; i < 4; i++)
            {
                cells[i].typeID = i / 2;
                cells[i].groupNeighbours = new[] { cells[i ^ 1] };
                Item<TypedSwapperItem>(cells[i], i, "typeID", i / 2);
            }
        }

        // Weights on two pans of two cells each; the scales tilt toward the heavier pan and the
        // puzzle is solved when they balance.
        public static void BuildScales()
        {
            var swapper = Minigame<Swapper>(Playfield(), ScalesEvent, "13_SCALES", "0;0;1;2;2;1;3;3");
            var cells = Cells<ValueSwapperCell>(swapper.transform, 4);
            var tilt = Object("Tilt", swapper.transform);
            var rotator = Add<ScalesRotator>(tilt, "minigame", swapper, "leftScalepans", cells[0], "rightScalepans", cells[2],
                "rotatorToLeft", Object("ToLeft", swapper.transform), "rotatorToRight", Object("ToRight", swapper.transform),
                "rotatorToCenterFromLeft", Object("CentreFromLeft", swapper.transform), "rotatorToCenterFromRight", Object("CentreFromRight", swapper.transform));
            for (int i = 0; i < 4; i++)
            {
                cells[i].groupNeighbours = new[] { cells[i ^ 1] };
                Item<ValueSwapperItem>(cells[i], i, "value", new[] { 1, 4, 3, 2 }[i], "onMoveFinishedActionsHolder", tilt);
            }
        }

        static DependencyValueChangerElement Dial(Transform parent, int id, int correctValue, int maxValue = 2)
        {
            return Add<DependencyValueChangerElement>(Sprite("Dial" + id, parent, id * 1.5f), "ID", id, "correctValue", correctValue, "step", 1, "maxValue", maxValue);
        }

        // Birds on two perches, played one after the other; turning a bird also turns the birds
        // tied to it. The skip button skips both while the sequence is under way.
        public static void BuildBirds()
        {
            var field = Playfield();
            var first = Minigame<DependencyValueChangerController>(field, BirdsEvent, "10_BIRDS_1", "0;0;1;0;2;0");
            var a = Dial(first.transform, 0, 1);
            var b = Dial(first.transform, 1, 2);
            Set(a, "dependentElements", new System.Collections.Generic.List<DependentElement> { new DependentElement { dependentElement = b, step = 1 } });
            var looks = Object("Looks", first.transform);
            Add<DependencyValueChangerElementActionsExecutor>(Sprite("Dial2", first.transform, 3), "ID", 2, "correctValue", 1, "step", 1, "maxValue", 2,
                "actionHolders", new[] { Object("Look0", looks.transform), Object("Look1", looks.transform), Object("Look2", looks.transform) });
            var second = Minigame<DependencyValueChangerController>(field, BirdsSecondEvent, "10_BIRDS_2", "0;0");
            second.transform.localPosition = new Vector3(0, -2, 0);
            Dial(second.transform, 0, 1, 1);
            Add<MinigameSequenceSkipper>(Object("SequenceSkipper", field), "firstEventID", "10_apply_feather", "secondEventID", "10_finish_mg",
                "minigames", new Minigame[] { first, second }, "skippedSaveKey", "10_BIRDS_SKIPPED", "nextSkipDelay", 0.5f);
        }

        // Two dials of a door lock, each turned through three symbols by clicks.
        public static void BuildCodePanel()
        {
            var panel = Minigame<Minigames.CodePanel>(Playfield(), CodePanelEvent, "20_DOOR_CODE", "0;0;1;0");
            for (int id = 0; id < 2; id++)
            {
                var dial = Sprite("Control" + id, panel.transform, id * 1.5f);
                var views = new[] { Object("Symbol0", dial.transform), Object("Symbol1", dial.transform), Object("Symbol2", dial.transform) };
                Add<CodePanelControl>(dial, "ID", id, "CorrectValue", 2 - id, "valueViews", views);
            }
        }

        // A keyboard of three keys of each kind the game has: a sprite key, a button key and an
        // animated key; the code shows on a text display and on lamps, and a wrong key resets it.
        // A hint points at the next key of the code.
        public static void BuildKeyboard()
        {
            var keyboard = Minigame<Minigames.Keyboard>(Playfield(), KeyboardEvent, "CE_11_KEY_CODE", "",
                "requiredCode", "312", "autoReset", true, "resetOnFirstError", true, "autoResetDelay", 0.5f);
            Add<SpriteOpacityKey>(Sprite("Key1", keyboard.transform, 0), "value", "1", "stayPressed", true, "pressedOpacity", 0.5f);
            var key2 = Sprite("Key2", keyboard.transform, 1.5f);
            Add<Button>(key2);
            Add<ButtonBasedKey>(key2, "value", "2");
            var key3 = Sprite("Key3", keyboard.transform, 3);
            Object("Look", key3.transform).AddComponent<Animator>();
            Add<MultiStatusKeyboardKey>(key3, "value", "3", "stayPressed", true, "animatorFloatStatusParameter", "Status", "pressedStatus", 1);
            var display = Object("Display", keyboard.transform);
            Add<TextKeyboardDisplay>(display, "textField", display.AddComponent<Text>());
            Add<LogKeyboardDisplay>(display);
            Add<ShowSpriteDisplay>(Sprite("Lamp3", display.transform), "keyValue", "3");
            Add<ShowSpriteWithIndexKeyDisplay>(Sprite("FirstIs3", display.transform), "keyValue", "3", "keyIndex", 0);
            Add<ExecuteOnResetKeyboard>(Object("Wrong", display.transform), "keyValue", "1");
            foreach (var key in keyboard.GetComponentsInChildren<KeyboardKey>())
                Add<HintedKeyboardButton>(key.gameObject);
        }

        // Four element symbols; any order of the three right ones opens it, a wrong one resets it.
        public static void BuildSetKeyboard()
        {
            var keyboard = Minigame<Minigames.SetKeyboard>(Playfield(), SetKeyboardEvent, "05_ELEMENTS", "", "requiredCode", "EFW",
                "autoReset", true, "resetOnFirstError", true, "autoResetDelay", 0.5f);
            int x = 0;
            foreach (var value in new[] { "E", "F", "W", "A" })
                Add<SpriteOpacityKey>(Sprite("Key" + value, keyboard.transform, x++), "value", value, "stayPressed", true);
        }

        static LabyrinthWaypoint Waypoint(Transform parent, int id, float x, float y)
        {
            return Add<LabyrinthWaypoint>(At("Waypoint" + id, parent, x, y), "ID", id);
        }

        static void Link(LabyrinthWaypoint from, int direction, LabyrinthWaypoint to)
        {
            var links = new System.Collections.Generic.List<LabyrinthWaypointLink>(from.links);
            links.Add(new LabyrinthWaypointLink { neighbour = to, directionType = direction });
            from.links = links.ToArray();
        }

        static Gate Gate(Transform parent, string name, params LabyrinthWaypoint[] waypoints)
        {
            var closed = At(name + "Closed", parent, 0, 0);
            var open = At(name + "Open", parent, 0, 1);
            var gate = Object(name, closed.transform);
            Add<ItemMover>(gate);
            var light = Add<LabyrinthLight>(gate, "highlight", Object("Light", gate.transform).AddComponent<SpriteRenderer>());
            var result = Add<Gate>(gate, "closed_position", closed, "open_position", open, "changed_waipoints", waypoints);
            light.gate = result;
            return result;
        }

        // A spider walks the waypoints by the arrow buttons (0 right, 1 up, 2 down) to the end (3),
        // closed by a web that opens when the spider steps on the lever (4). Hard mode shows the
        // web layer with a second web and closes the short cut (2).
        public static void BuildLabyrinth()
        {
            var labyrinth = Minigame<Labyrinth>(Playfield(), LabyrinthEvent, "CE_04_SPIDER", "0;0;0;0", "skipSaveValue", "3;0;1;0");
            var w = new LabyrinthWaypoint[5];
            for (int i = 0; i < 5; i++)
                w[i] = Waypoint(labyrinth.transform, i, i == 4 ? 1 : i, i == 4 ? 1 : 0);
            var hard = Object("HardLayer", labyrinth.transform);
            Link(w[0], 0, w[1]); Link(w[1], 0, w[2]); Link(w[2], 0, w[3]); Link(w[1], 1, w[4]); Link(w[4], 2, w[1]); Link(w[4], 0, w[3]);
            w[3].available = false;
            var gate = Gate(labyrinth.transform, "Web", w[3]);
            var hardGate = Gate(hard.transform, "HardWeb");
            Add<OpenGate>(w[4].gameObject, "gate", gate, "myLabyrinth", labyrinth);
            var spider = Object("Spider", w[0].transform);
            Add<ItemMover>(spider);
            var item = Add<LabyrinthMovingItem>(spider, "myLabyrinth", labyrinth, "waypoint", w[0]);
            var complexity = Add<ComplexityChangerButton>(Object("Complexity", labyrinth.transform), "myLabyrinth", labyrinth,
                "hardLeyer", hard, "startPoint", w[0], "finishPoint", w[3], "restricted_waipoints", new[] { w[2] }, "skipSaveValueForHardMode", "3;1;1;0");
            complexity.hard = Add<Button>(Sprite("Hard", complexity.transform, 0, -2));
            complexity.easy = Add<Button>(Sprite("Easy", complexity.transform, 1, -2));
            Set(labyrinth, "item", item, "complexity", complexity, "gates", new[] { gate, hardGate });
            int x = 0;
            foreach (var name in new[] { "Right", "Up", "Down" })
            {
                var button = Sprite(name, labyrinth.transform, 4 + x, -2);
                Add<Button>(button);
                Add<LabyrinthItemMoverButton>(button, "directionType", x++, "movingItem", item);
            }
        }

        // A board of the lock: three tiles dragged onto each other to trade cells, or put down back
        // in their cell; a lamp under each tile shows, after a check, whether it sits right.
        static SwapperWithDrag LockBoard(Transform parent, string name, string saveKey, string start)
        {
            var board = Minigame<SwapperWithDrag>(parent, LockEvent, saveKey, start);
            board.name = name;
            // The board's hit area lies beside the tiles, where a held tile is put down.
            board.gameObject.AddComponent<SpriteRenderer>();
            var area = board.gameObject.AddComponent<BoxCollider2D>();
            area.offset = new Vector2(1.5f, -1);
            area.size = new Vector2(4.5f, 0.8f);
            var cells = Cells<SwapperCell>(board.transform, 3);
            for (int i = 0; i < 3; i++)
            {
                var tile = Sprite(name + "Tile" + i, cells[i].transform);
                Add<ItemMover>(tile);
                Add<Highlighter>(tile);
                Add<MouseStalker>(tile).enabled = false;
                Add<HighlightCheckControl>(Object("Lamp", tile.transform));
                Add<SwapperItemWithDrag>(tile, "ID", i);
            }
            return board;
        }

        // The lock: a casual and a hard board, one shown as the difficulty says (a toggle picks it); a check button;
        // a lockpick that follows the pointer and drops into the keyhole.
        public static void BuildLock()
        {
            var root = Object("Lock", Playfield());
            var casual = LockBoard(root.transform, "Casual", "14_LOCK_CASUAL", "0;1;1;0;2;2");
            var hard = LockBoard(root.transform, "Hard", "14_LOCK_HARD", "0;2;1;1;2;0");
            var changer = Add<DifficultyChanger>(root, "casualMinigameScript", casual, "hardMinigameScript", hard, "saveDifficultyKey", "14_LOCK_DIFFICULTY");
            var hardToggle = Add<Toggle>(Object("HardToggle", root.transform));
            hardToggle.transform.localPosition = new Vector3(5, 3);
            hardToggle.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(1, 0.5f);
            hardToggle.onValueChanged.AddListener(changer.SetDifficultyHard);
            var check = Sprite("CheckButton", root.transform, 0, -2);
            Add<Button>(check, "pressMessage", "CheckComplete");
            Add<Check>(check, "casualSwapper", casual, "hardSwapper", hard, "correctActions", Object("Opened", check.transform), "incorrectActions", Object("Jammed", check.transform));
            var pick = Sprite("Lockpick", root.transform, 0, 2);
            Add<FixedPositionMouseStalker>(pick, "fixedY", true);
            Add<LockpickControlDown>(Sprite("Keyhole", root.transform, 0, 1), "keyDownHolder", Object("KeyDown", root.transform), "mouseStalker", pick.GetComponent<MouseStalker>());
            Add<LockpickControlUp>(Sprite("KeyOut", root.transform, 0, 3), "keyUpHolder", At("KeyUp", root.transform, 0, 2.5f), "mouseStalker", pick.GetComponent<MouseStalker>());
        }

        static BridgeCell BridgeCell(Transform parent, int id, float x, float y)
        {
            return Add<BridgeCell>(At("BridgeCell" + id, parent, x, y), "ID", id);
        }

        // A bridge over a river of three cells (0 on the near bank, 2 on the far one); a plank lies
        // below the gap (cell 3) and a stone block (cell 4) beside it, with room (cell 5) to move.
        public static void BuildBridge()
        {
            var bridge = Minigame<Minigames.Bridge>(Playfield(), BridgeEvent, "03_BRIDGE", "0;0;1;2;2;3;3;4", "skipSaveValue", "0;0;1;2;2;1;3;4");
            Add<BridgePathFinder>(bridge.gameObject);
            var c = new BridgeCell[6];
            for (int i = 0; i < 3; i++)
                c[i] = BridgeCell(bridge.transform, i, i * 1.5f, 0);
            c[3] = BridgeCell(bridge.transform, 3, 1.5f, -1.5f);
            c[4] = BridgeCell(bridge.transform, 4, 3, -1.5f);
            c[5] = BridgeCell(bridge.transform, 5, 4.5f, -1.5f);
            c[4].rightNeighbour = c[5]; c[5].leftNeighbour = c[4];
            c[0].isStartCell = true; c[2].isFinalCell = true;
            c[0].rightNeighbour = c[1]; c[1].leftNeighbour = c[0]; c[1].rightNeighbour = c[2]; c[2].leftNeighbour = c[1];
            c[1].downNeighbour = c[3]; c[3].upNeighbour = c[1]; c[3].rightNeighbour = c[4]; c[4].leftNeighbour = c[3];
            c[2].downNeighbour = c[4]; c[4].upNeighbour = c[2];
            int id = 0;
            foreach (var part in new[] { "Bank", "FarBank", "Plank", "Stone" })
            {
                var chip = Sprite(part, c[0].transform);
                Add<BridgeChip>(chip, "ID", id++, "isPartOfPath", part != "Stone", "highlight", Object("Highlight", chip.transform).AddComponent<SpriteRenderer>());
            }
        }

        // The mirror asks questions; two right answers solve it. Three answer buttons.
        public static void BuildMirror()
        {
            var mirror = Minigame<MirrorMG>(Playfield(), MirrorEvent, "15_MIRROR", "0", "needCorrectAnswers", 2,
                "correctAnswerActionHolders", new[] { Object("Glow1"), Object("Glow2") });
            var questions = new System.Collections.Generic.List<Question>();
            for (int q = 1; q <= 3; q++)
                questions.Add(new Question { question = "MIRROR_Q" + q, answers = new[]
                {
                    new Answer { answer = "MIRROR_A" + q, isCorrect = true }, new Answer { answer = "MIRROR_W1" }, new Answer { answer = "MIRROR_W2" },
                } });
            var controller = Object("Questions", mirror.transform);
            var text = Object("Question", controller.transform).AddComponent<Text>();
            Add<MirrorMGController>(controller, "questionText", text, "questions", questions, "blockTime", 0.2f);
            for (int i = 0; i < 3; i++)
            {
                var button = Sprite("Answer" + i, controller.transform, i * 2, -2);
                Object("Text", button.transform).AddComponent<Text>();
                Add<AnswerController>(button, "correctAnswerHighlight", Object("Right", button.transform), "incorrectAnswerHighlight", Object("Wrong", button.transform));
            }
        }

        // Owls in pairs on a branch: a click on one owl and then on its pair completes the pair's
        // event. A hint shows an owl of a pair left, or the pair of the owl picked.
        public static void BuildMatch()
        {
            var match = Add<SimpleMatch2>(Object("Owls", Playfield()), "wrongPairActions", Object("Hoot"));
            int x = -2;
            for (int pair = 1; pair <= 2; pair++)
                foreach (var side in new[] { "A", "B" })
                {
                    var owl = Sprite("Owl" + pair + side, match.transform, x++ * 1.5f);
                    Add<EventWatcher>(owl, "eventID", "ce_05_owl_pair_" + pair);
                    Add<Highlighter>(owl);
                    Add<SimpleMatch2Item>(owl);
                    Add<HintedSimpleMatch2Item>(owl, "priority", (int)HintPriority.Minigame);
                }
        }

        // Timed clicks on a swinging pointer, shown by an animated pointer and a cursor sliding along
        // a scale: a click while the pointer is high finds the snake; the drum beside it takes two
        // such clicks in a row.
        public static void BuildTiming()
        {
            var field = Playfield();
            var swing = Object("Swing", field);
            var generator = Add<BouncingChangingValueGenerator>(swing);
            var pointer = Object("Pointer", swing.transform);
            Add<AnimatorFloatLinearPositionDisplay>(swing, "animator", pointer.AddComponent<Animator>(), "parameterName", "Position");
            Add<LinearPositionLerpValueDisplay>(swing, "movingCursor", Object("Cursor", swing.transform).transform, "point1", new Vector2(-1, 2), "point2", new Vector2(1, 2));
            Add<ValueGeneratorBasedController>(Sprite("Net", field), "valueGenerator", generator, "punishActions", Object("Miss"),
                "intervals", new[] { new ValueGeneratorBasedController.Interval { minValue = 0.9f, maxValue = 1.1f, eventID = "ce_06_snake_find" } });
            var drum = Sprite("Drum", field, 2);
            Add<EventWatcher>(drum, "eventID", TimingSequenceEvent);
            var intervals = new SequenceValueGeneratorBasedController.Interval[2];
            for (int i = 0; i < 2; i++)
                intervals[i] = new SequenceValueGeneratorBasedController.Interval
                    { minValue = 0.9f, maxValue = 1.1f, valueGenerator = generator, enabler = Object("Beat" + i + "On"), disabler = Object("Beat" + i + "Off") };
            Add<SequenceValueGeneratorBasedController>(drum, "intervals", intervals, "punishActions", Object("DrumMiss"));
        }

        static GameObject ball;

        // A ball of the chain; all balls have one colour, so a ball shot into the chain matches it.
        static void Ball(GameObject go)
        {
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
            Add<LocalMinigames.ZumaItem>(go, "spritesCollection", new Sprite[1]);
        }

        // A chain of balls rolls from the spawner along a straight path to the destroyer at its end;
        // the shooter below fires a ball toward the pointer, and balls it joins vanish if three
        // or more match; a miss flies off into the destroyer above. Two matches win.
        public static void BuildZuma()
        {
            var zuma = Minigame<LocalMinigames.Zuma>(Playfield(), ZumaEvent, null, null);
            Add<LocalMinigames.ZumaController>(zuma.gameObject, "counter", zuma.gameObject.AddComponent<ActionCounter>(), "requiredCounterValue", 2);
            var field = Object("Field", zuma.transform);
            var path = Add<LocalMinigames.ZumaPath>(field);
            for (int i = 0; i <= 12; i++)
                path.waypoints.Add(new Vector3(-1.5f + i * 0.5f, 2, 0));
            Add<LocalMinigames.ZumaItemPool>(field, "itemPrefab", ball);
            Add<LocalMinigames.ZumaItemsSpawner>(At("Spawner", field.transform, -1.5f, 2)).gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
            Add<LocalMinigames.ZumaItemsDestroyer>(Sprite("End", field.transform, 5, 2), "DestroyItemsInChain", true);
            Add<LocalMinigames.ZumaItemsDestroyer>(At("Sky", field.transform, 0, 5), "DestroyProjectileItems", true).gameObject.AddComponent<BoxCollider2D>().size = new Vector2(20, 0.5f);
            Add<LocalMinigames.ZumaShooter>(Sprite("Shooter", field.transform, 0, -3));
        }

        // The moon face is turned upright by dragging it round or by holding one of the arrow
        // buttons beside it; once near upright it settles into place.
        public static void BuildMoonface()
        {
            var moon = Sprite("Moon", Playfield());
            moon.GetComponent<BoxCollider2D>().size = new Vector2(3, 3);
            moon.transform.rotation = Quaternion.Euler(0, 0, 90);
            Add<EventWatcher>(moon, "eventID", MoonfaceEvent);
            Add<LongActionController>(moon);
            Add<SpriteRotator>(moon, "axisRadius", 0.5f, "targetAngle", 0f, "targetAngleAccuracy", 10f).enabled = false;
            Add<SpriteRotatorInteractive>(moon);
            foreach (var side in new[] { "Left", "Right" })
            {
                var button = Sprite(side, moon.transform.parent, side == "Left" ? -3 : 3);
                Add<Button>(button);
                Add<SpriteRotatorButton>(button, "spriteRotator", moon.GetComponent<SpriteRotator>(), "rotationSpeed", side == "Left" ? 90f : -90f);
            }
        }
    }
}
