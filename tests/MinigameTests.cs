using System.Linq;
using GameLogic;
using Minigames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>A holder action that counts its runs (a stand-in for an animation in a holder).</summary>
    public class CountedAction : MonoBehaviour, ISingleAction
    {
        public int Runs;
        public void Execute() { Runs++; }
    }

    // A minigame scene is loaded over the booted game with a player, as a scene change loads it:
    // its event watcher finds the event ready and the LongActionController starts the minigame.
    public abstract class MinigameTest : GameTest
    {
        protected MinigameTest()
        {
            BootWithPlayer();
            // The mouse takes the input dispatcher when it is first used, as in the player, not
            // when the fixture resets the statics before the Game scene stands.
            typeof(MousePointer).TypeInitializer.Invoke(null, null);
            Application.logMessageReceived += (m, st, t) => { if (t == LogType.Exception) System.Console.WriteLine(st); };
            UnityHost.RegisterScene("Panel", () => { var panel = new GameObject("Panel"); panel.AddComponent<InputBlocker>(); panel.AddComponent<Panel>(); });
            MinigameScenes.Register();
        }

        protected static T Start<T>(string scene) where T : Component
        {
            SceneManager.LoadScene(scene);
            UnityHost.Run(0.1f);
            return Object.FindObjectOfType<T>();
        }

        protected static GameLogic.Event Event(string id) { return EventManager.Instance.GetEvent(id); }

        protected static GameObject Find(string path) { return GameObject.Find(path); }

        /// <summary>A click as the input dispatcher delivers it to the object under the pointer.</summary>
        protected static void Click(GameObject go, float wait = 0.5f)
        {
            go.SendMessage("OnClickBegin", new HitInfo { GameObject = go, Pointer = MousePointer.ConnectedMouse }, SendMessageOptions.DontRequireReceiver);
            UnityHost.Run(wait);
        }

        protected static void Click(Component c, float wait = 0.5f) { Click(c.gameObject, wait); }

        /// <summary>A click on a game Button: it presses on the click's end.</summary>
        protected static void Press(string name, float wait = 0.5f)
        {
            var go = Find(name);
            go.SendMessage("OnClickBegin", null, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClickEnd", null, SendMessageOptions.DontRequireReceiver);
            UnityHost.Run(wait);
        }

        protected static void Click(string name, float wait = 0.5f) { Click(Find(name), wait); }

        /// <summary>The screen point over a world point, for the mouse (orthographic camera at 0,0, size 5, 1920x1080).</summary>
        protected static Vector3 Screen(float x, float y) { return new Vector3(960 + 108 * x, 540 + 108 * y, 0); }

        /// <summary>What the skip button sends.</summary>
        protected static void Skip(float wait = 1.5f)
        {
            Playfield.Current.BroadcastMessage("OnSkipButtonPressed", null, SendMessageOptions.DontRequireReceiver);
            UnityHost.Run(wait);
        }

        protected static string Saved(string key) { return PlayerDB.Data.GetValue(key); }
    }

    public class SwapperTests : MinigameTest
    {
        static SwapperItem Item(int id) { return Object.FindObjectsOfType<SwapperItem>().Single(i => i.ID == id); }
        static GameObject Highlight(int id) { return Item(id).GetComponentInChildren<Highlighter>().gameObject; }

        [Fact]
        public void SwappingPicturesSolvesItAndTheBoardIsRestoredOnTheNextStart()
        {
            var swapper = Start<Swapper>(MinigameScenes.Swapper);
            Assert.True(swapper.IsActive);
            Assert.Same(Find("Cell1").transform, Item(0).transform.parent);

            Click(Highlight(0));
            Assert.True(Item(0).IsSelected);
            Click(Highlight(2));
            Assert.Equal(Vector3.zero, Item(0).transform.localPosition);
            Assert.Equal("0;0;1;2;2;1", Saved("02_MG_SWAPPER"));
            Assert.False(Event(MinigameScenes.SwapperEvent).IsCompleted);

            swapper = Start<Swapper>(MinigameScenes.Swapper);
            Assert.Same(Find("Cell0").transform, Item(0).transform.parent);
            Click(Highlight(1));
            Click(Highlight(2));
            Assert.True(swapper.IsCorrect());
            Assert.True(Event(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.False(swapper.IsActive);
        }

        [Fact]
        public void SkipPutsEveryPictureInItsCell()
        {
            var swapper = Start<Swapper>(MinigameScenes.Swapper);
            Skip();
            Assert.True(Event(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.All(swapper.GetComponentsInChildren<SwapperItem>(), i => Assert.True(i.IsInPlace));
            Assert.Equal("0;0;1;1;2;2", Saved("02_MG_SWAPPER"));
        }

        [Fact]
        public void SlidingTheTileNextToTheSpaceSolvesTheSlidingPuzzle()
        {
            Event("ce_07_apply_portrait_part").Complete(true);
            var swapper = Start<SwapperWithSpace>(MinigameScenes.SwapperWithSpace);
            Click(Highlight(1));
            Assert.Equal("0;1;1;2;2;0", Saved("CE_07_PORTRAIT"));
            Click(Highlight(0));
            Assert.Equal("0;0;1;2;2;1", Saved("CE_07_PORTRAIT"));
            Click(Highlight(1));
            Assert.True(Event(MinigameScenes.SwapperWithSpaceEvent).IsCompleted);
        }

        [Fact]
        public void CoinsSortedByKindSolveTheTypedSwapper()
        {
            Event("21_apply_coins").Complete(true);
            Start<Swapper>(MinigameScenes.TypedSwapper);
            Click(Highlight(1));
            Click(Highlight(2));
            Assert.True(Event(MinigameScenes.TypedSwapperEvent).IsCompleted);
        }
    }

    public class PuzzleTests : MinigameTest
    {
        [Fact]
        public void TurningBirdsSolvesThemAndTheTurnsAreRestoredOnTheNextStart()
        {
            Event("10_apply_feather").Complete(true);
            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            Click("Dial0");
            Assert.Equal("0;1;1;1;2;0", Saved("10_BIRDS_1"));

            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            Assert.Equal(1, Find("Dial1").GetComponent<LocalMinigames.Birds.DependencyValueChangerElement>().Value);
            Click("Dial1");
            Click("Dial2");
            Assert.True(Event(MinigameScenes.BirdsEvent).IsCompleted);
            Assert.True(Object.FindObjectsOfType<LocalMinigames.Birds.DependencyValueChangerController>().Single(m => m.saveKey == "10_BIRDS_2").IsActive);
        }

        [Fact]
        public void SkippingInsideTheSequenceSkipsEachMinigameInTurnAndAgainOnTheNextStart()
        {
            Event("10_apply_feather").Complete(true);
            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            Skip(4);
            Assert.True(Event(MinigameScenes.BirdsEvent).IsCompleted);
            Assert.True(Event(MinigameScenes.BirdsSecondEvent).IsCompleted);
            Assert.True(PlayerDB.Data.HasKey("10_BIRDS_SKIPPED"));
        }

        [Fact]
        public void TurningTheDialsToTheCodeOpensTheDoorAndTheDialsAreRestored()
        {
            Event("20_apply_mg_peace").Complete(true);
            Start<CodePanel>(MinigameScenes.CodePanel);
            Click("Control0");
            Start<CodePanel>(MinigameScenes.CodePanel);
            Assert.Equal(1, Find("Control0").GetComponent<CodePanelControl>().Value);
            Assert.True(Find("Control0").transform.Find("Symbol1").GetComponent<BranchNode>().IsVisible);
            Click("Control0");
            Click("Control1");
            Assert.True(Event(MinigameScenes.CodePanelEvent).IsCompleted);
        }

        [Fact]
        public void TypingTheCodeOpensTheKeyboardAWrongKeyResetsItAndThePartialCodeIsRestored()
        {
            Event("ce_11_apply_arrow").Complete(true);
            var keyboard = Start<Keyboard>(MinigameScenes.Keyboard);
            Click("Key3");
            Press("Key2", 1);
            Assert.Equal("", keyboard.CurrentCode);
            Click("Key3");
            Assert.Equal("3", Find("Display").GetComponent<UnityEngine.UI.Text>().text);

            keyboard = Start<Keyboard>(MinigameScenes.Keyboard);
            Assert.Equal("3", keyboard.CurrentCode);
            Assert.Equal(1f, Find("Key3").GetComponentInChildren<Animator>().GetFloat("Status"));
            Click("Key1");
            Press("Key2");
            Assert.Equal("312", Find("Display").GetComponent<UnityEngine.UI.Text>().text);
            Assert.True(Event(MinigameScenes.KeyboardEvent).IsCompleted);
        }

        [Fact]
        public void TheElementsInAnyOrderOpenTheSetKeyboard()
        {
            Event("05mg_apply_all").Complete(true);
            Start<SetKeyboard>(MinigameScenes.SetKeyboard);
            Click("KeyW");
            Click("KeyE");
            Assert.False(Event(MinigameScenes.SetKeyboardEvent).IsCompleted);
            Click("KeyF");
            Assert.True(Event(MinigameScenes.SetKeyboardEvent).IsCompleted);
        }

        [Fact]
        public void TheSpiderOpensTheWebAndReachesTheEndAndTheWebIsRestoredOnTheNextStart()
        {
            var labyrinth = Start<LocalMinigames.Labyrinth>(MinigameScenes.Labyrinth);
            Press("Right");
            Press("Up");
            Assert.True(Find("Web").GetComponent<LocalMinigames.Gate>().GateOpen);
            Assert.Equal("4;0;1;0", Saved("CE_04_SPIDER"));

            labyrinth = Start<LocalMinigames.Labyrinth>(MinigameScenes.Labyrinth);
            Assert.Equal(4, labyrinth.item.waypoint.ID);
            Assert.Same(Find("WebOpen").transform, Find("Web").transform.parent);
            Press("Right");
            Assert.True(Event(MinigameScenes.LabyrinthEvent).IsCompleted);
        }

        [Fact]
        public void HardModeClosesTheShortCutAndIsRestoredOnTheNextStart()
        {
            var labyrinth = Start<LocalMinigames.Labyrinth>(MinigameScenes.Labyrinth);
            Press("Right");
            Press("Hard");
            Assert.Equal(0, labyrinth.item.waypoint.ID);
            Assert.True(labyrinth.complexity.hardLeyer.activeSelf);
            Press("Right");
            Press("Right");
            Assert.Equal(1, labyrinth.item.waypoint.ID);
            Assert.Equal("1;1;0;0", Saved("CE_04_SPIDER"));

            // A new start of the program: the mode comes from the save alone.
            LocalMinigames.ComplexityChangerButton.isHardComplexity = false;
            labyrinth = Start<LocalMinigames.Labyrinth>(MinigameScenes.Labyrinth);
            Assert.True(labyrinth.complexity.hardLeyer.activeSelf);
            Assert.False(Find("Waypoint2").GetComponent<LocalMinigames.LabyrinthWaypoint>().available);
            Skip();
            Assert.True(Event(MinigameScenes.LabyrinthEvent).IsCompleted);
            Assert.Equal("3;1;1;0", Saved("CE_04_SPIDER"));
        }
    }

    public class DragPuzzleTests : MinigameTest
    {
        [Fact]
        public void DraggingATileOntoAnotherTradesCellsAndTheCheckOpensTheLock()
        {
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            Click("CasualTile0");
            Assert.True(Find("CasualTile0").GetComponent<MouseStalker>().enabled);
            Find("CasualTile1").SendMessage("OnFocusIn", null, SendMessageOptions.DontRequireReceiver);
            Click("Casual");
            Assert.False(Find("CasualTile0").GetComponent<MouseStalker>().enabled);
            Assert.Equal("0;0;1;1;2;2", Saved("14_LOCK_CASUAL"));

            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            Assert.Same(Find("Cell0").transform, Find("CasualTile0").transform.parent);
            Press("CheckButton", 2);
            Assert.True(Event(MinigameScenes.LockEvent).IsCompleted);
            Assert.Equal(1f, Find("CasualTile2").GetComponentInChildren<LocalMinigames.Lock.HighlightCheckControl>().GetComponent<BranchNode>().Color.a);
        }

        [Fact]
        public void TheLockpickDropsIntoTheKeyholeAndComesBackOut()
        {
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            var pick = Find("Lockpick").GetComponent<MouseStalker>();
            Find("Keyhole").SendMessage("OnFocusIn", null, SendMessageOptions.DontRequireReceiver);
            Assert.False(pick.enabled);
            Find("KeyOut").SendMessage("OnFocusIn", null, SendMessageOptions.DontRequireReceiver);
            Assert.True(pick.enabled);
            Assert.Equal(2.5f, pick.transform.position.y, 3);
        }

        [Fact]
        public void TheHardBoardIsKeptOnTheNextStartAndSkipOpensIt()
        {
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            Object.FindObjectOfType<LocalMinigames.DifficultyChanger>().SetDifficultyHard(true);
            UnityHost.Run(0.1f);
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            Assert.Null(Find("Casual"));
            Assert.True(Find("Hard").GetComponent<LocalMinigames.Lock.SwapperWithDrag>().IsActive);
            Skip();
            Assert.True(Event(MinigameScenes.LockEvent).IsCompleted);
            Assert.Equal("0;0;1;1;2;2", Saved("14_LOCK_HARD"));
        }

        [Fact]
        public void DraggingThePlankIntoTheGapCompletesTheBridgeAndThePlankIsRestored()
        {
            Start<Bridge>(MinigameScenes.Bridge);
            UnityHost.SetMousePosition(Screen(3, -1.5f));
            UnityHost.SetMouseButton(0, true);
            Click("Stone", 0.1f);
            UnityHost.SetMousePosition(Screen(4.7f, -1.5f));
            UnityHost.Run(0.5f);
            UnityHost.SetMouseButton(0, false);
            UnityHost.Run(0.2f);
            Assert.Equal("0;0;1;2;2;3;3;5", Saved("03_BRIDGE"));
            Assert.False(Event(MinigameScenes.BridgeEvent).IsCompleted);

            Start<Bridge>(MinigameScenes.Bridge);
            Assert.Equal(4.5f, Find("Stone").transform.position.x);
            UnityHost.SetMousePosition(Screen(1.5f, -1.5f));
            UnityHost.SetMouseButton(0, true);
            Click("Plank", 0.1f);
            UnityHost.SetMousePosition(Screen(1.5f, 0.3f));
            UnityHost.Run(0.5f);
            UnityHost.SetMouseButton(0, false);
            UnityHost.Run(0.5f);
            Assert.Equal("0;0;1;2;2;1;3;5", Saved("03_BRIDGE"));
            Assert.True(Event(MinigameScenes.BridgeEvent).IsCompleted);
        }
    }
}
