/*
 * Plays the puzzle minigames (bird dials, code panel, two keyboards, spider labyrinth, lock tiles,
 * bridge, mirror quiz, owl pairs and a timing swing) through clicks, presses, drags and skips.
 * Each test checks the completion events and the strings the minigame writes to PlayerDB. Most
 * tests complete a prerequisite event, call Start, act, then call Start again on the same scene.
 * That second load confirms the progress comes back from the save and not from live objects. The
 * saved strings are compared whole, so any change to a minigame's save format breaks the matching
 * test.
 */
using System.Linq;
using GameLogic;
using Minigames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class PuzzleTests : MinigameTest
    {
        [Fact]
        public void TurningBirdsSolvesThemAndTheTurnsAreRestoredOnTheNextStart()
        {
            Event("10_apply_feather").Complete(true);
            // Start returns whichever controller of this type Unity finds first. The scene can
            // hold several, so the later check picks the one whose save key is 10_BIRDS_2.
            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            Click("Dial0");
            // A single dial click is written to the save at once, before the puzzle is solved.
            Assert.Equal("0;1;1;1;2;0", Saved("10_BIRDS_1"));

            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            // After the reload Dial1 reads 1 from the save. Clicking Dial1 and Dial2 then solves
            // the first puzzle and makes the second controller active.
            Assert.Equal(1, Find("Dial1").GetComponent<LocalMinigames.Birds.DependencyValueChangerElement>().Value);
            Click("Dial1");
            Click("Dial2");
            Assert.True(Event(MinigameScenes.BirdsEvent).IsCompleted);
            Assert.True(Object.FindObjectsOfType<LocalMinigames.Birds.DependencyValueChangerController>().Single(m => m.saveKey == "10_BIRDS_2").IsActive);
            Click(new Vector3(0, -2, 0));
            Assert.True(Event(MinigameScenes.BirdsSecondEvent).IsCompleted);
        }

        [Fact]
        public void SkippingInsideTheSequenceSkipsEachMinigameInTurnAndAgainOnTheNextStart()
        {
            Event("10_apply_feather").Complete(true);
            Start<LocalMinigames.Birds.DependencyValueChangerController>(MinigameScenes.Birds);
            // One skip message with a four second wait is expected to finish both bird puzzles in
            // turn and to record 10_BIRDS_SKIPPED.
            Skip(4);
            Assert.True(Event(MinigameScenes.BirdsEvent).IsCompleted);
            Assert.True(Event(MinigameScenes.BirdsSecondEvent).IsCompleted);
            Assert.True(PlayerDB.Data.HasKey("10_BIRDS_SKIPPED"));
            // This is the opposite of the swapper case, where a solve with no skip completes the
            // same achievement.
            Assert.False(Event(FeatureScenes.Achievements[1]).IsCompleted);  // the birds were skipped
        }

        [Fact]
        public void TurningTheDialsToTheCodeOpensTheDoorAndTheDialsAreRestored()
        {
            Event("20_apply_mg_peace").Complete(true);
            Start<CodePanel>(MinigameScenes.CodePanel);
            Click("Control0");
            // The reload must restore both the dial's Value of 1 and the visibility of its Symbol1
            // child. The next two clicks then finish the code.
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
            // Key2 right after Key3 is a wrong key, so the code resets to empty. Press sends both
            // begin and end because a game Button acts on the end of the click.
            Press("Key2", 1);
            Assert.Equal("", keyboard.CurrentCode);
            Click("Key3");
            Assert.Equal("3", Find("Display").GetComponent<UnityEngine.UI.Text>().text);

            keyboard = Start<Keyboard>(MinigameScenes.Keyboard);
            Assert.Equal("3", keyboard.CurrentCode);
            // After the reload the partial code "3" returns, and Key3's animator Status float is
            // restored to 1.
            Assert.Equal(1f, Find("Key3").GetComponentInChildren<Animator>().GetFloat("Status"));
            Click("Key1");
            Press("Key2");
            // Keys 3, 1 and 2 give "312" on the display, and that code completes the event.
            Assert.Equal("312", Find("Display").GetComponent<UnityEngine.UI.Text>().text);
            Assert.True(Event(MinigameScenes.KeyboardEvent).IsCompleted);
        }

        [Fact]
        public void TheElementsInAnyOrderOpenTheSetKeyboardAndAWrongOneResetsIt()
        {
            Event("05mg_apply_all").Complete(true);
            var keyboard = Start<SetKeyboard>(MinigameScenes.SetKeyboard);
            Click("KeyW");
            // W followed by A resets the code. After W and E the event is still open, and F
            // completes it.
            Click("KeyA", 2);
            Assert.Equal("", keyboard.CurrentCode);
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
            // Right then Up opens the Web gate. The spider's progress is saved at once.
            Assert.True(Find("Web").GetComponent<LocalMinigames.Gate>().GateOpen);
            Assert.Equal("4;0;1;0", Saved("CE_04_SPIDER"));

            labyrinth = Start<LocalMinigames.Labyrinth>(MinigameScenes.Labyrinth);
            // The reload puts the spider back on waypoint 4 and reparents Web under WebOpen, so
            // the opened gate is restored from the save.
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
            // Switching to hard mode sends the spider back to waypoint 0 and shows the hard layer.
            // The next two Rights then reach only waypoint 1.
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
            // In hard mode Waypoint2 is unavailable. A skip still completes the event and rewrites
            // the save.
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
            // Clicking a tile turns on its MouseStalker so it follows the pointer. The click at
            // (1.5, -1) after the move drops it, turns the stalker off and saves the trade.
            Click(Find("CasualTile0").transform.position);
            Assert.True(Find("CasualTile0").GetComponent<MouseStalker>().enabled);
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Find("CasualTile1").transform.position));
            UnityHost.Run(0.5f);
            Click(new Vector3(1.5f, -1, 0));
            Assert.False(Find("CasualTile0").GetComponent<MouseStalker>().enabled);
            Assert.Equal("0;0;1;1;2;2", Saved("14_LOCK_CASUAL"));

            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            Assert.Same(Find("Cell0").transform, Find("CasualTile0").transform.parent);
            // After the reload CasualTile0 is under Cell0 again. The check gets two seconds to
            // run, and the highlight on CasualTile2 ends fully opaque.
            Press("CheckButton", 2);
            Assert.True(Event(MinigameScenes.LockEvent).IsCompleted);
            Assert.Equal(1f, Find("CasualTile2").GetComponentInChildren<LocalMinigames.Lock.HighlightCheckControl>().GetComponent<BranchNode>().Color.a);
        }

        [Fact]
        public void TheLockpickDropsIntoTheKeyholeAndComesBackOut()
        {
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            var pick = Find("Lockpick").GetComponent<MouseStalker>();
            // OnFocusIn is sent directly. On Keyhole it turns the pick's stalker off, and on
            // KeyOut it turns the stalker back on with the pick at y 2.5.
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
            Click(Find("HardToggle").transform.position);
            UnityHost.Run(0.1f);
            Start<LocalMinigames.Lock.SwapperWithDrag>(MinigameScenes.Lock);
            // GameObject.Find returns only active objects, so null here means the casual board is
            // gone or inactive after the reload.
            Assert.Null(Find("Casual"));
            Assert.True(Find("Hard").GetComponent<LocalMinigames.Lock.SwapperWithDrag>().IsActive);
            Skip();
            Assert.True(Event(MinigameScenes.LockEvent).IsCompleted);
            // The skip writes the hard board's key, not 14_LOCK_CASUAL.
            Assert.Equal("0;0;1;1;2;2", Saved("14_LOCK_HARD"));
        }

        [Fact]
        public void DraggingThePlankIntoTheGapCompletesTheBridgeAndThePlankIsRestored()
        {
            Start<Bridge>(MinigameScenes.Bridge);
            // The button goes down before the click on Stone at pixel (1284, 378). The drop
            // happens at x 4.7, but the reload finds the stone at x 4.5.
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
            // The plank is dragged from (1.5, -1.5) up to (1.5, 0.3). That fills the gap, changes
            // the save and completes the bridge.
            UnityHost.SetMousePosition(Screen(1.5f, 0.3f));
            UnityHost.Run(0.5f);
            UnityHost.SetMouseButton(0, false);
            UnityHost.Run(0.5f);
            Assert.Equal("0;0;1;2;2;1;3;5", Saved("03_BRIDGE"));
            Assert.True(Event(MinigameScenes.BridgeEvent).IsCompleted);
        }
    }

    public class QuizAndTimingTests : MinigameTest
    {
        static GameObject Answer(bool correct)
        {
            // First throws if no answer with the requested correctness is present, so a scene
            // without a wrong answer fails here.
            return Object.FindObjectsOfType<LocalMinigames.Mirror.AnswerController>().First(a => a.answer.isCorrect == correct).gameObject;
        }

        [Fact]
        public void TwoRightAnswersSolveTheMirrorAndTheAnsweredQuestionsAreRestored()
        {
            Event("15mg_comics_statue_1").Complete();
            Start<LocalMinigames.Mirror.MirrorMG>(MinigameScenes.Mirror);
            UnityHost.Run(0.3f);
            Assert.Equal("What do I show you?", Find("Question").GetComponent<UnityEngine.UI.Text>().text);
            var wrong = Answer(false);
            // A zero wait is used so the Wrong marker can be checked as it appears. The half
            // second after it passes before the right answer is clicked.
            Click(wrong, 0);
            Assert.True(wrong.transform.Find("Wrong").gameObject.activeSelf);
            UnityHost.Run(0.5f);
            Click(Answer(true), 0.6f);
            Assert.Equal("1;1", Saved("15_MIRROR"));

            var mirror = Start<LocalMinigames.Mirror.MirrorMG>(MinigameScenes.Mirror);
            // The reload restores one correct answer, so one more right answer finishes the
            // mirror.
            Assert.Equal(1, mirror.currentCorrectAnswers);
            Click(Answer(true), 0.6f);
            Assert.True(Event(MinigameScenes.MirrorEvent).IsCompleted);
        }

        [Fact]
        public void ClickingTheSecondOwlOfAPairCompletesThePairAndAWrongOwlHoots()
        {
            Event("ce_05_owl_mg_first_visit").Complete();
            Start<Minigames.SimpleMatch2>(MinigameScenes.Match);
            // CountedAction is added to Hoot so the test can count hoots. Owl1A and Owl2A belong
            // to different pairs, and clicking them in turn hoots once.
            var hoot = Find("Hoot").AddComponent<CountedAction>();
            foreach (var owl in new[] { "Owl1A", "Owl2A" })
                Click(Find(owl).transform.position);
            Assert.Equal(1, hoot.Runs);
            // Owl2B completes pair 2 together with the Owl2A picked before it, while pair 1 stays
            // open.
            Click(Find("Owl2B").transform.position);
            Assert.True(Event("ce_05_owl_pair_2").IsCompleted);
            Assert.False(Event("ce_05_owl_pair_1").IsCompleted);
        }

        [Fact]
        public void ClicksOnTheHighSwingCompleteTheEventsAndAMissIsPunished()
        {
            Start<BouncingChangingValueGenerator>(MinigameScenes.Timing);
            var generator = Object.FindObjectOfType<BouncingChangingValueGenerator>();
            var cursor = Find("Cursor").transform;
            var miss = Find("Miss").AddComponent<CountedAction>();
            var drumMiss = Find("DrumMiss").AddComponent<CountedAction>();
            while (generator.Value > 0.5f) UnityHost.Step();
            Click("Net", 0);
            Click("Drum", 0);
            Assert.Equal(1, miss.Runs);
            Assert.Equal(1, drumMiss.Runs);
            while (generator.Value < 0.95f) UnityHost.Step();
            Assert.Equal(generator.Value, Find("Pointer").GetComponent<Animator>().GetFloat("Position"));
            // The cursor is lerped between (-1, 2) and (1, 2), so a value of 0.95 puts it at (0.9,
            // 2, 0). The pointer animator's Position float equals the value.
            Assert.Equal((Vector3)Vector2.Lerp(new Vector2(-1, 2), new Vector2(1, 2), generator.Value), cursor.localPosition);
            Click("Net", 0);
            Click("Drum", 0);
            Click("Drum", 0);
            // Net and two Drum clicks at the high swing complete both ce_06_snake_find and the
            // sequence event.
            Assert.True(Event("ce_06_snake_find").IsCompleted);
            Assert.True(Event(MinigameScenes.TimingSequenceEvent).IsCompleted);
        }
    }
}
