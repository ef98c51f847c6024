/*
 * Provides the shared harness for the minigame tests, plus the swapper family of tests.
 * MinigameTest boots the game with a player and loads a minigame scene with Start. Input is
 * simulated by sending scene objects the messages that clicks, Button presses and the skip button
 * send. CountedClick and CountedAction are added to scene objects so a test can count how often a
 * click or a holder action reached them. SwapperTests use the harness to check swaps, saved
 * boards, restores, rotation, scales, hints, skip recharge and the achievement for a solve with no
 * skip.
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
    /// <summary>Counts the clicks sent to its object.</summary>
    public class CountedClick : MonoBehaviour
    {
        public int Clicks;
        /// <summary>
        /// Unity calls this private method by name through SendMessage, so it counts every
        /// OnClickBegin the object receives.
        /// </summary>
        void OnClickBegin() { Clicks++; }
    }

    /// <summary>A holder action that counts its runs (a stand-in for an animation in a holder).</summary>
    public class CountedAction : MonoBehaviour, ISingleAction
    {
        /// <summary>
        /// Execute adds one to the count, and tests compare the total with the runs they expect,
        /// such as one tilt or one miss.
        /// </summary>
        public int Runs;
        public void Execute() { Runs++; }
    }

    // A minigame scene is loaded over the booted game with a player, as a scene change loads it:
    // its event watcher finds the event ready and the LongActionController starts the minigame.
    public abstract class MinigameTest : GameTest
    {
        protected MinigameTest()
        {
            // Booting in the constructor means every test starts from a booted game with a player
            // before its own setup.
            BootWithPlayer();
        }

        protected static T Start<T>(string scene) where T : Component
        {
            // LoadScene takes effect on the next frame, so the 0.1 second run is needed before the
            // minigame's objects exist. FindObjectOfType returns null if no T is found.
            SceneManager.LoadScene(scene);
            UnityHost.Run(0.1f);
            return Object.FindObjectOfType<T>();
        }

        protected static GameLogic.Event Event(string id) { return EventManager.Instance.GetEvent(id); }

        protected static GameObject Find(string path) { return GameObject.Find(path); }

        /// <summary>A click as the input dispatcher delivers it to the object under the pointer.</summary>
        protected static void Click(GameObject go, float wait = 0.5f)
        {
            // DontRequireReceiver lets a click reach an object with no handler without raising an
            // error. The wait that follows lets animations and saves finish, and a wait of 0 skips
            // it.
            go.SendMessage("OnClickBegin", new HitInfo { GameObject = go, Pointer = MousePointer.ConnectedMouse }, SendMessageOptions.DontRequireReceiver);
            UnityHost.Run(wait);
        }

        protected static void Click(Component c, float wait = 0.5f) { Click(c.gameObject, wait); }

        /// <summary>A click on a game Button: it presses on the click's end.</summary>
        protected static void Press(string name, float wait = 0.5f)
        {
            var go = Find(name);
            // Unlike Click, no HitInfo is passed. The end is sent right after the begin with no
            // run in between.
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
            // BroadcastMessage reaches Playfield.Current and all its children, so whichever
            // minigame sits below it can react. The wait, 1.5 seconds by default, lets the skip
            // finish.
            Playfield.Current.BroadcastMessage("OnSkipButtonPressed", null, SendMessageOptions.DontRequireReceiver);
            UnityHost.Run(wait);
        }

        /// <summary>
        /// The value is returned raw, so tests compare it as the exact saved string.
        /// </summary>
        protected static string Saved(string key) { return PlayerDB.Data.GetValue(key); }
    }

    public class SwapperTests : MinigameTest
    {
        /// <summary>
        /// Single throws unless exactly one SwapperItem has the id, so a duplicate id fails the
        /// test at once.
        /// </summary>
        static SwapperItem Item(int id) { return Object.FindObjectsOfType<SwapperItem>().Single(i => i.ID == id); }
        static GameObject Highlight(int id) { return Item(id).GetComponentInChildren<Highlighter>().gameObject; }

        [Fact]
        public void SwappingPicturesSolvesItAndTheBoardIsRestoredOnTheNextStart()
        {
            var swapper = Start<Swapper>(MinigameScenes.Swapper);
            Assert.True(swapper.IsActive);
            // Item 0 starts in Cell1. After swapping with item 2 it rests at local zero in its new
            // cell, the board is saved and the event stays open.
            Assert.Same(Find("Cell1").transform, Item(0).transform.parent);

            Click(Highlight(0));
            Assert.True(Item(0).IsSelected);
            Click(Highlight(2));
            Assert.Equal(Vector3.zero, Item(0).transform.localPosition);
            Assert.Equal("0;0;1;2;2;1", Saved("02_MG_SWAPPER"));
            Assert.False(Event(MinigameScenes.SwapperEvent).IsCompleted);

            swapper = Start<Swapper>(MinigameScenes.Swapper);
            // After the reload item 0 is under Cell0. Swapping items 1 and 2 solves the board,
            // deactivates the swapper and completes the achievement.
            Assert.Same(Find("Cell0").transform, Item(0).transform.parent);
            Click(Highlight(1));
            Click(Highlight(2));
            Assert.True(swapper.IsCorrect());
            Assert.True(Event(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.False(swapper.IsActive);
            Assert.True(Event(FeatureScenes.Achievements[1]).IsCompleted);  // solved without a skip
        }

        [Fact]
        public void TheRotatorTurnsTheShownViewOfTheHeldPicture()
        {
            Start<Swapper>(MinigameScenes.Swapper);
            var turned = Item(2).transform.Find("Turned").gameObject.AddComponent<CountedClick>();
            ObjectsExtensionMethods.ObjectsExtensionMethodsClass.SetVisible(Item(2).transform.Find("Upright").gameObject, false);
            // With no picture held, RotateItem sends no click to Turned. After item 2 is selected
            // it sends one.
            Object.FindObjectOfType<SwapperItemRotator>().RotateItem();
            Assert.Equal(0, turned.Clicks);
            Click(Highlight(2));
            Object.FindObjectOfType<SwapperItemRotator>().RotateItem();
            Assert.Equal(1, turned.Clicks);
        }

        [Fact]
        public void BalancingThePansSolvesTheScalesWhichTiltTowardTheHeavierPan()
        {
            Event("13_apply_weights").Complete(true);
            Start<Swapper>(MinigameScenes.Scales);
            // The counters follow the order of the name array, so tilts[2] belongs to
            // CentreFromLeft and tilts[3] to CentreFromRight.
            var tilts = new[] { "ToLeft", "ToRight", "CentreFromLeft", "CentreFromRight" }.Select(n => Find(n).AddComponent<CountedAction>()).ToArray();
            Click(Highlight(0));
            Click(Highlight(1));
            // Swapping items 0 and 1 runs only ToLeft, once.
            Assert.Equal(new[] { 1, 0, 0, 0 }, tilts.Select(t => t.Runs));
            Click(Highlight(2));
            Click(Highlight(0));
            Assert.True(Event(MinigameScenes.ScalesEvent).IsCompleted);
            // Solving brings the pans back to the centre through CentreFromLeft, never through
            // CentreFromRight.
            Assert.Equal(0, tilts[3].Runs);
            Assert.True(tilts[2].Runs > 0);
        }

        [Fact]
        public void ThePanelShowsTheHelpInAMinigameAndTheChargedSkipPutsEveryPictureInItsCell()
        {
            var swapper = Start<Swapper>(MinigameScenes.Swapper);
            Assert.Equal("Minigame", global::Panel.Instance.CurrentMode.Name);
            Assert.Equal(GameStrings.Instance.GetString("MG_HELP_02_MINIGAME_SWAPPER"), Object.FindObjectOfType<MinigamePanel>().GetComponentInChildren<UnityEngine.UI.Text>().text);
            var button = Object.FindObjectOfType<SkipButton>();
            var charge = button.GetComponentInParent<RechargingControl>();
            // SkipRechargeTime - 1 seconds must not complete the charge, but 1.5 seconds more
            // must. The recharge therefore ends between one second before and half a second after
            // that setting.
            UnityHost.Run(Game.Settings.DifficultyMode.SkipRechargeTime - 1);
            Assert.False(charge.IsRecharged);
            UnityHost.Run(1.5f);
            Assert.True(charge.IsRecharged);

            Click(button.transform.position);
            // Pressing the skip switches the panel to Quest mode at once. After 1.5 seconds every
            // picture is in place, the solved board is saved and one skip press is counted.
            Assert.Equal("Quest", global::Panel.Instance.CurrentMode.Name);
            UnityHost.Run(1.5f);
            Assert.True(Event(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.All(swapper.GetComponentsInChildren<SwapperItem>(), i => Assert.True(i.IsInPlace));
            Assert.Equal("0;0;1;1;2;2", Saved("02_MG_SWAPPER"));
            Assert.Equal(1, EventRangeStatisticCollector.GetSkipPressedCount(MinigameScenes.SwapperEvent));
            Assert.False(Event(FeatureScenes.Achievements[1]).IsCompleted);
        }

        [Fact]
        public void SlidingTheTileNextToTheSpaceSolvesTheSlidingPuzzle()
        {
            Event("ce_07_apply_portrait_part").Complete(true);
            var swapper = Start<SwapperWithSpace>(MinigameScenes.SwapperWithSpace);
            Click(Highlight(1));
            // Each slide into the space is saved at once. The third move solves the puzzle.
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

        static void Hint()
        {
            var button = Object.FindObjectOfType<HintButton>();
            // Recharging first makes the hint ready however long the scene has run.
            button.GetComponentInParent<RechargingControl>().Recharge();
            Click(button.transform.position);
        }

        /// <summary>
        /// Distinct merges HintAnimations that share a position, so each spot counts once.
        /// </summary>
        static Vector3[] Sparkles() { return Object.FindObjectsOfType<HintAnimation>().Select(h => h.transform.position).Distinct().ToArray(); }

        [Fact]
        public void AHintInAMinigameShowsTheBoardTheNextKeyOfTheCodeOrThePairOfThePickedOwl()
        {
            var swapper = Start<Swapper>(MinigameScenes.Swapper);
            Hint();
            // The hint points at the swapper as a whole here, at the next key Key1 after Key3, and
            // at Owl2A after Owl2B is picked.
            Assert.Equal(new[] { swapper.transform.position }, Sparkles());

            Event("ce_11_apply_arrow").Complete(true);
            Start<Keyboard>(MinigameScenes.Keyboard);
            Click("Key3");
            Hint();
            Assert.Equal(new[] { Find("Key1").transform.position }, Sparkles());

            Event("ce_05_owl_mg_first_visit").Complete();
            Start<SimpleMatch2>(MinigameScenes.Match);
            Click(Find("Owl2B").transform.position);
            Hint();
            Assert.Equal(new[] { Find("Owl2A").transform.position }, Sparkles());
        }
    }
}
