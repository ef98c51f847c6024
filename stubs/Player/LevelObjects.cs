// Part of the Unity player stand-in: more objects of the level scenes (see PanelScene.cs and
// PanelSceneMoonAndHourglass.cs), written as code since scenes and prefabs are engine assets: the links that ask
// first or lead back from a special room, the event controllers and counter triggers of the ice on
// the zoom table, click actions in the room, the corridor with its door mechanism of two puzzles,
// and the two cupboard HOs of the nanny's room. No art.
using System.Linq;
using GameLogic;
using Minigames;
using UnityEngine;
using static UnityPlayer.PanelScene;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class LevelObjects
    {
        /// <summary>The next main scene after the room, its zoom of the door mechanism, and the room the
        /// cupboard HO leads out to.</summary>
        public const string Corridor = "ce_02_corridor", DoorMechanism = "ce_02_zoom_door_mechanism", NannysRoom = "ce_03_nannys_room";
        public const string CupboardHO2 = "ce_03_cupboard_ho_2";

        /// <summary>The word list of the first cupboard HO.</summary>
        public static readonly string[] Herbs = { "lizzard", "chamomile", "fern", "water", "grape", "petal", "ashberry", "coffee", "apple", "poison", "mandragora", "mushroom" };

        static GameObject dustPrefab;

        public static void Register()
        {
            UnityHost.RegisterScene(DoorMechanism, BuildDoorMechanism);
            UnityHost.RegisterScene(CupboardHO2, BuildCupboardHO2);
            dustPrefab = UnityHost.RegisterPrefab("Dust", go => go.AddComponent<SpriteRenderer>());
        }

        static GameObject Piece(string name, Transform parent, float x, float y, string eventID = null)
        {
            var go = At(name, parent, x, y);
            Sprite(go, "Default", 1);
            if (eventID != null) Add<EventWatcher>(go, "eventID", eventID);
            return go;
        }

        /// <summary>An anchor that moves, turns or scales its object to its own place when played.</summary>
        static GameObject Anchor(string name, Transform target, float x, float y, float angle = 0)
        {
            var go = At(name, target.parent, x, y);
            go.transform.rotation = Quaternion.Euler(0, 0, angle);
            Add<SpriteTransformationAnchor>(go, "changingObject", target, "time", 0.5f, "changeScale", false);
            return go;
        }

        /// <summary>The ice on the zoom table: the first piece melts a moment after the pointer touches it,
        /// the others by a press (the second cracks the third), the last on its own once seven are gone. The
        /// frost shows while any can melt, the puddle from the first melted piece until the flame is applied,
        /// the steam and a drop follow the count, and the hourglass is the player's again once all is gone.
        /// The shrimp lies by the ice.</summary>
        public static void BuildTableParts(Transform root)
        {
            Add<ToolFindController>(Piece("Shrimp", root, -2, 3, "ce_01_find_shrimp"));
            Add<FocusInEventController>(Piece("Ice1", root, -4.5f, -2.2f, "ce_01_ice_1"), "delay", 0.5f, "cancelOnFocusOut", false);
            var pieces = new ButtonEventController[8];
            for (int i = 2; i <= 7; i++)
            {
                var piece = Piece("Ice" + i, root, -5.6f + i * 1.1f, -2.2f, "ce_01_ice_" + i);
                Add<Button>(piece);
                // A button adds no hint of its own: the hint and the auto player find the piece by this one.
                Add<HintedController>(piece, "priority", (int)HintPriority.ActiveObject);
                pieces[i] = Add<ButtonEventController>(piece);
            }
            var crack = Object("Crack", root);
            Add<EventWatcher>(crack, "eventID", "ce_01_ice_2");
            Add<EventControllerCompleter>(crack, "controller", pieces[3]);
            var ice = new string[8];
            for (int i = 0; i < 8; i++) ice[i] = "ce_01_ice_" + (i + 1);
            var counter = Object("IceCounter", root);
            Add<EventsCounter>(counter, "eventId", ice, "broadcastMessage", true);
            var last = Piece("Ice8", counter.transform, 3.2f, -2.2f, "ce_01_ice_8");
            Add<Controller>(last);  // shown until it melts, as the pieces pressed
            Add<EventCompleterOnCounterValueController>(last, "counterValue", 7);
            var drop = At("Drop", root, 0, -3);
            drop.AddComponent<SpriteRenderer>();
            Add<ExecuteOnCounterValueContoller>(Object("Dripping", counter.transform), "counterValue", 4, "executeIfLess", false, "executeIfMore", false,
                "playersObject", Anchor("DropFallen", drop.transform, 0, -3.5f));
            var steam = Object("Steam", counter.transform);
            Add<PlayAnimationOnCounterValueContoller>(steam, "animator", steam.AddComponent<Animator>(), "parameterName", "Rising", "counterValue", 8);
            var frost = At("Frost", root, 0, -2.2f);
            frost.AddComponent<SpriteRenderer>();
            Add<MultiEventsAvailabilityController>(frost, "eventsID", ice, "allowedIfCanBeCompleted", MultiEventsAvailabilityController.ActionMode.Any);
            var puddle = Object("Puddle", root);
            var water = At("Water", puddle.transform, 0, -3);
            water.AddComponent<SpriteRenderer>();
            Add<EventListBasedAvailabilityController>(puddle, "controlRecords", new[]
            {
                new EventListBasedAvailabilityController.ControlRecord { eventID = "ce_01_ice_1", isAvailable = true },
                new EventListBasedAvailabilityController.ControlRecord { eventID = "ce_01_apply_flame", isAvailable = false },
            });
            Add<EventGroupWatcher>(puddle);
            Add<EventListBasedEnabler>(puddle, "objectToEnable", water);
            var thaw = Object("Thaw", root);
            Add<EventWatcher>(thaw, "eventID", "ce_01_close_counter_panel");
            Add<HourglassPanelSimpleController>(thaw, "setIsContolledByUser", true, "isContolledByUser", true, "movePanel", true, "outPosition", true);
        }

        /// <summary>In the room: the first visit completed as it starts, the door to the corridor that
        /// asks first, a curtain drawn aside by a click, a bell swung by a press, a lamp whose click
        /// holds the input a moment, and a carpet that raises dust where it is clicked.</summary>
        public static void BuildRoomParts(Transform root)
        {
            var firstVisit = Object("FirstVisit", root);
            Add<EventWatcher>(firstVisit, "eventID", "ce_01_first_visit");
            Add<CompleteOnStartController>(firstVisit);
            Add<SceneLinkWithConfirmation>(Piece("ToCorridor", root, 7.5f, 0), "targetContainerId", Corridor, "confirmMessageKey", "CONFIRM_LEAVE_ROOM");
            var curtain = Piece("Curtain", root, -7.5f, 3);
            Add<PlayOnClick>(curtain, "playersObject", Anchor("CurtainAside", curtain.transform, -8.5f, 3));
            var bell = Piece("Bell", root, -7.5f, -1);
            Add<Button>(bell);
            Add<PlayOnPress>(bell, "playersObject", Anchor("BellSwung", bell.transform, -7.5f, -1, 20));
            var lamp = Piece("Lamp", root, 7.5f, 2.5f);
            var hold = Object("LampHold", lamp.transform);
            Add<InputBlockerController>(hold, "when", InputBlockerController.EventMode.OnCompleteEvent, "blockTime", 1f);
            Add<ExecuteOnClick>(lamp, "playersObject", hold);
            Add<InstantiateOnClick>(Piece("Carpet", root, 0, -2), "prefab", dustPrefab, "parent", root, "destroyTime", 1f);
        }

        /// <summary>The special room's way back to the scene it was opened from.</summary>
        public static void BuildMapParts(Transform root)
        {
            Add<SpecialRoomBackLink>(Piece("Back", root, -6, 2), "targetContainerId", "SpecialRooms_Container", "onClickBegin", true);
        }

        /// <summary>The first cupboard HO: twelve things on a word list; the knife, the bottle and the pincers
        /// dragged in the scene bring out the apple, the poison and the mandragora, and the mushroom grows in
        /// two clicks; with the list done the beetle is dragged to its place and the shelf opened, and the
        /// last tool is taken on its own on the way out. Its statistics feed the achievements.</summary>
        public static void BuildMoonRoomParts(Transform root)
        {
            Add<MapSelector>(root.gameObject, "containerMapID", Map);
            var events = Herbs.Select(h => "ce_03c_event_" + h).ToArray();
            for (int i = 0; i < events.Length; i++) SceneFeatures.HOObject(root, events[i], new Vector2(i % 6 * 2.5f - 7, i < 6 ? 3 : 2));
            SceneFeatures.Drag(root, "Knife", new Vector2(-7, -0.5f), "Basket", new Vector2(-5, -0.5f), "ce_03c_event_drag_knife");
            SceneFeatures.Drag(root, "Bottle", new Vector2(-3, -0.5f), "Cauldron", new Vector2(-1, -0.5f), "ce_03c_event_drag_bottle");
            SceneFeatures.Drag(root, "Pincers", new Vector2(1, -0.5f), "Pot", new Vector2(3, -0.5f), "ce_03c_event_drag_pincers");
            Add<ActiveObjectController>(Piece("Mushroom1", root, 5, -0.5f, "ce_03c_event_mushroom_1"));
            Add<ActiveObjectController>(Piece("Mushroom2", root, 6.5f, -0.5f, "ce_03c_event_mushroom_2"));
            SceneFeatures.Drag(root, "Beetle", new Vector2(3, -2), "BeetlePlace", new Vector2(5, -2), "ce_03c_event_drag_beetle");
            Add<ActiveObjectController>(Piece("Shelf", root, 7, -2, "ce_03_ho_event_complete_1"));
            Add<HOClassicTextMatrixBuilder>(SceneFeatures.HOGame(root).gameObject, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix"),
                "hoIndicator", SceneFeatures.TextIndicatorPrefab(), "hoEvents", events);
            Statistics(root, "ce_03_ho1_start", "ce_03_ho_event_complete_1");
            var exit = Piece("Exit", root, -7, -2);
            Add<FinalToolTaker>(Piece("MedicalDust", root, -2, 1, "ce_03_find_medical_dust"), "delay", 0.5f, "exitZone", Add<SceneLink>(exit, "targetContainerId", NannysRoom));
        }

        /// <summary>The second cupboard HO: sixteen symbols counted down on the panel, its moon, and the crest
        /// taken on the way out.</summary>
        public static void BuildCupboardHO2()
        {
            var root = PlayfieldRoot(false).transform;
            Add<MapSelector>(root.gameObject, "containerMapID", Map);
            var events = Enumerable.Range(0, 16).Select(i => "ce_03c_event_symbol_" + i).ToArray();
            for (int i = 0; i < events.Length; i++) SceneFeatures.HOObject(root, events[i], new Vector2(i % 8 * 2 - 7, i < 8 ? 3 : 1.5f));
            SceneFeatures.CollectionMoon(root, "ce_03_ho_collect_moon_2", new Vector2(2, 0));
            var game = SceneFeatures.HOGame(root).gameObject;
            Add<HOIndicatorBuildersController>(game, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix"));
            Add<HOTextCounterBuilder>(game, "hoIndicator", SceneFeatures.CounterIndicatorPrefab(), "hoEvents", events);
            Statistics(root, "ce_03_ho2_start", "ce_03c_ho2_event_part_1_complete");
            var exit = Piece("Exit", root, -7, -2);
            Add<FinalToolTaker>(Piece("Crest", root, -2, 0, "ce_03_ho_find_crest"), "delay", 0.5f, "exitZone", Add<SceneLink>(exit, "targetContainerId", NannysRoom));
        }

        /// <summary>The HO's start, completed as it opens, and the statistics of the range up to its end.</summary>
        static void Statistics(Transform root, string start, string end)
        {
            SceneFeatures.Watching<CompleteOnStartController>(Object("Start", root), start);
            SceneFeatures.Watching<EventRangeStatisticCollector>(Object("Stats", root), end, "firstEventID", start);
        }

        /// <summary>The corridor's link to its door mechanism.</summary>
        public static void BuildCorridorParts(Transform root)
        {
            Add<SceneLink>(Piece("ToMechanism", root, 2, 1), "targetContainerId", DoorMechanism);
        }

        /// <summary>The door mechanism: the code's place, then two dials and a keypad on one object, open once
        /// both are right; a wrong key resets the keypad.</summary>
        public static void BuildDoorMechanism()
        {
            var root = PlayfieldRoot(false).transform;
            Add<MapSelector>(root.gameObject, "containerMapID", Map);
            Add<SceneLink>(Piece("Back", root, 0, -3), "targetContainerId", Corridor);
            var go = Object("Mechanism", root);
            Add<EventWatcher>(go, "eventID", "ce_02_code_interactive");
            Add<MultiMinigameLongActionController>(go);
            // The nanny's code set in its place makes it playable.
            SceneFeatures.Watching<ToolApplyController>(Piece("CodeSlot", root, 0, -1.5f), "ce_02_apply_code");
            // Counts the skips pressed while it can be played, for the minigame achievement.
            SceneFeatures.Watching<EventRangeStatisticCollector>(Object("Stats", go.transform), "ce_02_code_interactive", "firstEventID", "ce_02_code_interactive", "startRangeFromReady", true);
            Set(Add<CodePanel>(go), "saveKey", "CE_02_DOOR_DIALS", "startingSaveValue", "0;0;1;0");
            Set(Add<SetKeyboard>(go, "requiredCode", "12", "autoReset", true, "resetOnFirstError", true, "autoResetDelay", 0.5f), "saveKey", "CE_02_DOOR_KEYS", "startingSaveValue", "");
            for (int id = 0; id < 2; id++)
            {
                var dial = Piece("Dial" + id, go.transform, id * 1.5f - 3, 1);
                Add<CodePanelControl>(dial, "ID", id, "CorrectValue", 1 - id, "valueViews", new[] { Object("Mark0", dial.transform), Object("Mark1", dial.transform) });
            }
            for (int key = 1; key <= 3; key++)
                Add<SpriteOpacityKey>(Piece("Key" + key, go.transform, key * 1.5f, 1), "value", key.ToString(), "stayPressed", true);
        }
    }
}
