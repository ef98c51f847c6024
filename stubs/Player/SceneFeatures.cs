// Part of the Unity player stand-in: the scene objects and prefabs of the scene features, written as
// code (scenes and prefabs are engine assets): hidden-object scenes with their indicator builders,
// zooms, comics frames, tutorial windows and dialogs, the spirits mirror. FeatureScenes.cs puts them
// in the player's scenes. Art is a blank sprite.
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class SceneFeatures
    {
        /// <summary>An opaque white placeholder sprite.</summary>
        public static Sprite Blank()
        {
            var texture = new Texture2D(4, 4);
            texture.SetPixels(new[] { Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white, Color.white });
            return Sprite.Create(texture, new Rect(0, 0, 4, 4), new Vector2(2, 2));
        }

        /// <summary>A clickable object: a sprite with a collider of the given size.</summary>
        public static GameObject Clickable(string name, Transform parent, Vector2 position, float size = 1, string layer = "Default")
        {
            var go = Object(name, parent);
            go.transform.localPosition = position;
            go.AddComponent<SpriteRenderer>().sortingLayerName = layer;
            go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
            return go;
        }

        public static T Watching<T>(GameObject go, string eventID, params object[] fields) where T : Component
        {
            Add<EventWatcher>(go, "eventID", eventID);
            // A tool target tells on the black bar that a wrong tool does not fit.
            if (typeof(T) == typeof(ToolApplyController)) go.AddComponent<WrongToolApplyBBT>();
            return Add<T>(go, fields);
        }

        /// <summary>An HO object that flies by the given animation (the collected-item flight by default).</summary>
        public static HOObject HOObject(Transform parent, string eventID, Vector2 position, string group = null, System.Type fly = null)
        {
            var go = Clickable(eventID, parent, position);
            Add<EventWatcher>(go, "eventID", eventID);
            go.AddComponent(fly ?? typeof(HOFlyCollectedItemAnimation));
            if (group == null) return Add<HOObject>(go);
            return Add<HOGroupObject>(go, "groupID", group);
        }

        /// <summary>A thing dragged in the scene onto its target, which completes the event.</summary>
        public static void Drag(Transform parent, string name, Vector2 position, string target, Vector2 targetPosition, string eventID)
        {
            var part = Clickable(name, parent, position);
            Set(Watching<DragObjectStarter>(part, eventID), "dragObject", Add<DragObject>(part));
            Watching<DragObjectTarget>(Clickable(target, parent, targetPosition), eventID);
        }

        /// <summary>The collection moon of an HO room, which flies to the panel's moon indicator.</summary>
        public static MoonCollectionObject CollectionMoon(Transform parent, string eventID, Vector2 position)
        {
            var moon = Clickable("CollectionMoon", parent, position);
            Watching<HOFlyCollectedItemAnimation>(moon, eventID);
            return Add<MoonCollectionObject>(moon);
        }

        // ---- HO indicator prefabs ----

        static SpriteAnimator Crossing(Transform parent)
        {
            var go = Object("Crossing", parent);
            go.AddComponent<SpriteRenderer>();
            var animator = Add<SpriteAnimator>(go, "frames", new[] { Blank(), Blank() }, "looped", false);
            animator.enabled = false;
            return animator;
        }

        public static HOIndicatorMatrix MatrixPrefab(string path, bool image = false, string group = null)
        {
            return UnityHost.RegisterPrefab(path, root =>
            {
                if (group != null) Add<HOGroupIndicator>(Object("Group", root.transform), "groupID", group);
                if (image) Add<HOImageMatrix>(root); else Add<HOIndicatorMatrix>(root);
            }).GetComponent<HOIndicatorMatrix>();
        }

        public static HOTextIndicator TextIndicatorPrefab()
        {
            return UnityHost.RegisterPrefab("HO/TextIndicator", root =>
            {
                var text = Add<Text>(root);
                Add<EventWatcher>(root);
                Add<HOTextIndicator>(root, "text", text, "crossingAnimation", Crossing(root.transform), "interactiveColor", Color.blue);
            }).GetComponent<HOTextIndicator>();
        }

        public static HOTextCounterIndicator CounterIndicatorPrefab()
        {
            return UnityHost.RegisterPrefab("HO/CounterIndicator", root =>
            {
                Add<HOTextCounterIndicator>(root, "text", Add<Text>(root), "crossingAnimation", Crossing(root.transform), "formatString", "{0}");
            }).GetComponent<HOTextCounterIndicator>();
        }

        public static HOStoryHOTextIndicator StoryIndicatorPrefab()
        {
            return UnityHost.RegisterPrefab("HO/StoryIndicator", root =>
            {
                Add<HOStoryHOTextIndicator>(root, "text", Add<Text>(root));
            }).GetComponent<HOStoryHOTextIndicator>();
        }

        public static HOStaticImageIndicator StaticImageIndicatorPrefab()
        {
            return UnityHost.RegisterPrefab("HO/StaticImageIndicator", root =>
            {
                root.AddComponent<SpriteRenderer>();
                Add<EventWatcher>(root);
                Add<HOStaticImageIndicator>(root);
            }).GetComponent<HOStaticImageIndicator>();
        }

        /// <summary>An image indicator that holds the draggable image of a drag-image HO.</summary>
        public static HODraggableImageIndicator DraggableImageIndicatorPrefab()
        {
            return UnityHost.RegisterPrefab("HO/DraggableImageIndicator", root =>
            {
                root.AddComponent<SpriteRenderer>();
                root.AddComponent<BoxCollider2D>();
                Add<EventWatcher>(root);
                var image = Clickable("Image", root.transform, Vector2.zero);
                image.GetComponent<SpriteRenderer>().sortingOrder = 1;
                Add<EventWatcher>(image);
                Add<DragObject>(image);
                Add<HODraggableImageIndicator>(root, "draggableImage", Add<HODraggableImage>(image));
            }).GetComponent<HODraggableImageIndicator>();
        }

        public static HODraggableImageTarget DraggableImageTarget(Transform parent, string eventID, Vector2 position)
        {
            return Add<HODraggableImageTarget>(Clickable("Target", parent, position), "eventID", eventID);
        }

        // ---- zooms ----

        /// <summary>A zoom zone of a playfield, with the animation controller that flies its zooms in.</summary>
        public static ZoomZone ZoomZone(Transform parent, string target, Vector2 position, Zoom prefab = null)
        {
            return ZoomZone<ZoomZone>(parent, target, position, prefab);
        }

        static T ZoomZone<T>(Transform parent, string target, Vector2 position, Zoom prefab = null) where T : ZoomZone
        {
            var go = Clickable("Zone " + target, parent, position);
            Add<ZoomAnimationController>(go);
            return Add<T>(go, "targetContainerId", target, "zoomPrefab", prefab);
        }

        /// <summary>The frame of a zoom: a modal window that closes the zoom on a fade click.</summary>
        public static ZoomFrame ZoomFramePrefab()
        {
            return UnityHost.RegisterPrefab("Zooms/Frame", root =>
            {
                root.AddComponent<SpriteRenderer>();
                root.AddComponent<BoxCollider2D>().size = new Vector2(6, 4);
                Add<ModalWindow>(root);
                Add<ZoomFrame>(root);
            }).GetComponent<ZoomFrame>();
        }

        /// <summary>The zoom prefab "Zooms/{container}/{target}": a frame, a root object and a close button,
        /// and the content the caller adds under the zoom.</summary>
        public static Zoom ZoomPrefab(string container, string target, System.Action<Zoom> content = null)
        {
            var frame = ZoomFramePrefab();
            return UnityHost.RegisterPrefab("Zooms/" + container + "/" + target, root =>
            {
                var zoomRoot = Object("Root", root.transform);
                Add<ZoomCloserOnClick>(Clickable("Close", root.transform, new Vector2(2.5f, 1.5f), 0.5f));
                var zoom = Add<Zoom>(root, "zoomFramePrefab", frame, "rootZoomObject", zoomRoot);
                if (content != null) content(zoom);
            }).GetComponent<Zoom>();
        }

        /// <summary>A clickable object in a zoom, above the zoom's frame.</summary>
        public static GameObject ZoomButton(string name, Transform parent, Vector2 position)
        {
            var go = Clickable(name, parent, position, 0.5f);
            go.GetComponent<SpriteRenderer>().sortingOrder = 1;
            return go;
        }

        // ---- comics ----

        /// <summary>The comics panel: its text, the continue text, and a click area.</summary>
        public static ComicsPanel ComicsPanel(Transform parent)
        {
            var go = Clickable("ComicsPanel", parent, new Vector2(0, -4.5f), 1, "Panel");
            go.GetComponent<BoxCollider2D>().size = new Vector2(16, 1);
            var text = Add<Text>(Object("Text", go.transform));
            var continueText = Add<Text>(Object("Continue", go.transform));
            return Add<ComicsPanel>(go, "textField", text, "continueTextField", continueText);
        }

        /// <summary>A comics long action on the given event: a frame of text, a frame with a clip, a frame with a prefab.</summary>
        public static Comics Comics(Transform parent, string eventID, GameObject framePrefab)
        {
            var go = Object("Comics " + eventID, parent);
            Add<EventWatcher>(go, "eventID", eventID);
            go.AddComponent<AudioSource>();
            Add<LongActionController>(go);
            var key = eventID.ToUpper() + "_";
            Add<ComicsFrameProvider>(go, "frames", new[]
            {
                new ComicsFrameProvider.ComicsFrameInfo { TextKey = key + "1" },
                new ComicsFrameProvider.ComicsFrameInfo { TextKey = key + "2", Clip = AudioClip.Create(key + "2", 44100, 1, 44100, false) },
                new ComicsFrameProvider.ComicsFrameInfo { TextKey = key + "3", Prefab = framePrefab },
            });
            return Add<Comics>(go);
        }

        // ---- tutorial ----

        /// <summary>A dialog on the modal layer: a window with the given buttons, each sending its press message.</summary>
        static GameObject DialogRoot(GameObject root, Vector2 size, params string[] buttons)
        {
            var back = root.AddComponent<SpriteRenderer>();
            back.sortingLayerName = "GameModals";
            back.sortingOrder = 10;
            root.AddComponent<BoxCollider2D>().size = size;
            Add<ModalWindow>(root);
            for (int i = 0; i < buttons.Length; i++)
            {
                var button = Clickable(buttons[i], root.transform, new Vector2((i - (buttons.Length - 1) / 2f) * 2, -size.y / 2 + 0.5f), 0.8f, "GameModals");
                button.GetComponent<SpriteRenderer>().sortingOrder = 11;
                Add<Button>(button, "pressMessage", buttons[i]);
            }
            return root;
        }

        /// <summary>The tutorial window: message, instruction, a skip button and a pointer to clone per target.</summary>
        public static TutorialWindow TutorialWindowPrefab()
        {
            return UnityHost.RegisterPrefab("NamedPrefabs/TutorialWindow", root =>
            {
                DialogRoot(root, new Vector2(6, 2), "OnPressSkipButton");
                var pointer = Object("Pointer", root.transform, false);
                var arrow = Object("Arrow", pointer.transform);
                arrow.AddComponent<SpriteRenderer>().sortingLayerName = "GameModals";
                Add<PointerAnimation>(pointer, "pointer", arrow.transform);
                Add<TutorialWindow>(root, "windowBackground", root.GetComponent<SpriteRenderer>(),
                    "messageText", Add<Text>(Object("Message", root.transform)), "instructionText", Add<Text>(Object("Instruction", root.transform)),
                    "pointer", Add<TutorialPointer>(pointer), "skipButton", root.transform.Find("OnPressSkipButton").GetComponent<Button>());
            }).GetComponent<TutorialWindow>();
        }

        public static TutorialModeSelectDialog TutorialModeSelectDialogPrefab()
        {
            return UnityHost.RegisterPrefab("NamedPrefabs/TutorialModeSelectDialog", root =>
            {
                DialogRoot(root, new Vector2(8, 4), "OnPressNoneButton", "OnPressFeaturesOnlyButton", "OnPressShowAllButton");
                Add<TutorialModeSelectDialog>(root);
            }).GetComponent<TutorialModeSelectDialog>();
        }

        /// <summary>A tutorial on an event: its kind component (TutorialHint, TutorialSkip, ...) names the
        /// target the window points at; the controller's fields are given as name/value pairs.</summary>
        public static TKind Tutorial<TKind>(Transform parent, string eventID, params object[] controllerFields) where TKind : Component
        {
            var go = Object("Tutorial " + typeof(TKind).Name, parent);
            Add<EventWatcher>(go, "eventID", eventID);
            // The HO object tutorial points at the object and at its indicator.
            var pointers = new TutorialWindowOpener.PointerParams[typeof(TKind) == typeof(TutorialHOObject) ? 2 : 1];
            for (int i = 0; i < pointers.Length; i++) pointers[i] = new TutorialWindowOpener.PointerParams { position = new Vector2(0, 1) };
            Add<TutorialWindowOpener>(go, "messageStringKey", "TUTORIAL_" + typeof(TKind).Name.Substring(8).ToUpper(), "instructionStringKey", "TUTORIAL_INSTRUCTION",
                "tutorialWindowPosition", new Vector2(0, 3), "pointers", pointers);
            Add<TutorialController>(go, controllerFields);
            return Add<TKind>(go);
        }

        // ---- spirits mirror ----

        /// <summary>The spirits mirror of the panel: the area that takes and drops it, the mirror shown in the
        /// panel with its counter, the dragger carried over the scene, and the finder on the event that gives it.</summary>
        public static SpiritsMirror SpiritsMirror(Transform panel, string foundEventID)
        {
            var go = Object("SpiritsMirror", panel);
            go.transform.localPosition = new Vector2(-7.5f, -2.8f);
            Add<SpiritsMirrorControlArea>(Clickable("Area", go.transform, Vector2.zero, 1, "Panel"), "textKey", "SPIRITS_MIRROR_NOTHING");
            var inPanel = Object("InPanel", go.transform);
            inPanel.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
            Add<SpiritsMirrorInPanelActiveAnimation>(inPanel, "animator", inPanel.AddComponent<Animator>(), "parameterName", "IsActive");
            var counter = Object("Counter", go.transform);
            var dragger = Object("Dragger", go.transform);
            dragger.AddComponent<SpriteRenderer>();
            Add<DragObject>(dragger);
            Add<EventsCounter>(dragger, "eventId", new string[0]);
            var mirror = Add<SpiritsMirror>(go, "dragger", Add<SpiritsMirrorDragger>(dragger),
                "mirrorInPanel", Add<SpiritsMirrorInPanel>(inPanel, "eventsCounters", new[] { Add<EventsCounter>(counter, "eventId", new string[0]) }),
                "digitalCounterInPanel", counter);
            // Found when its event completes, and again on each load from the restored state.
            var finder = Object("Finder", go.transform);
            Watching<SpiritsMirrorFinder>(finder, foundEventID, "spiritsMirror", mirror, "onEventGroupMessage", true);
            Add<EventGroupWatcher>(finder, "eventIds", new string[0]);
            Add<EventListBasedAvailabilityController>(finder, "controlRecords", new[] { new EventListBasedAvailabilityController.ControlRecord { eventID = foundEventID, isAvailable = true } });
            return mirror;
        }

        /// <summary>The mirror's place in a scene: while the mirror is carried, its mask follows it over the
        /// scene's spirits (one per event, at the given places), which stay where they are; a click on a
        /// spirit burns it a moment; the hint button still works under the carried mirror. The mirror is
        /// enabled by the interactive event and disabled, and its dragger, by the completion event.</summary>
        public static SpiritsMirrorInteractive SpiritsMirrorInteractive(Transform parent, string interactiveEventID, string completeEventID, string[] spiritEvents, Vector2[] places)
        {
            var spirit = UnityHost.RegisterPrefab("SpiritsMirror/Spirit", root =>
            {
                root.AddComponent<SpriteRenderer>();
                root.AddComponent<BoxCollider2D>();
                Add<EventWatcher>(root);
                Add<SpiritsMirrorObject>(root, "animator", root.AddComponent<Animator>());
                Add<SpiritsMirrorBurnAnimation>(root, "animationTime", 1f);
            }).GetComponent<SpiritsMirrorObject>();
            var inHand = UnityHost.RegisterPrefab("SpiritsMirror/InHand", root =>
            {
                var symbols = Object("Symbols", root.transform);
                root.AddComponent<SpriteMask>();
                Add<SpiritsMirrorMask>(root, "symbolsPositionCorrector", symbols.transform);
                var hint = Clickable("HintArea", root.transform, new Vector2(7.5f, -4.3f), 1, "Panel");
                hint.GetComponent<SpriteRenderer>().sortingOrder = 2;
                Add<SpiritsMirrorHintArea>(hint);
                for (int i = 0; i < spiritEvents.Length; i++)
                {
                    var loader = Object(spiritEvents[i], symbols.transform);
                    loader.transform.localPosition = places[i];
                    Watching<SpiritsMirrorObjectPrefabLoader>(loader, spiritEvents[i], "spiritsMirrorPrefab", spirit);
                }
            });
            var go = Object("SpiritsMirrorInteractive", parent);
            var interactive = Add<SpiritsMirrorInteractive>(go, "mirrorInHandPrefab", inHand, "eventId", spiritEvents);
            Watching<SpiritsMirrorInteractiveController>(Object("Enabler", go.transform), interactiveEventID, "spiritsMirrorInteractive", interactive, "mode", global::SpiritsMirrorInteractiveController.ControlMode.Enable);
            Watching<SpiritsMirrorAvailabilityController>(go, completeEventID, "mode", global::SpiritsMirrorAvailabilityController.ControlMode.Disable);
            Watching<SpiritsMirrorDraggerController>(Object("Dragger", go.transform), completeEventID, "mode", global::SpiritsMirrorDraggerController.ControlMode.Disable);
            return interactive;
        }

        /// <summary>The HO game object of a scene: starts the HO panel mode with the given builder's matrix.</summary>
        public static HOGame HOGame(Transform parent)
        {
            return Add<HOGame>(Object("HOGame", parent), "when", global::HOGame.EventMode.OnStart);
        }
    }
}
