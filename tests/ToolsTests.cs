using System;
using System.Collections.Generic;
using GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;
using static UnityPlayer.SceneFile;
using Object = UnityEngine.Object;

namespace Tests
{
    // The testers' tools: cheat gating and keys, debug windows and saves, the auto players.
    public class ToolsTests : GameTest
    {
        [Theory]
        [InlineData(BuildSettings.BuildTarget.Internal, "Bob", true, true)]
        [InlineData(BuildSettings.BuildTarget.Beta, "QA", true, false)]
        [InlineData(BuildSettings.BuildTarget.Beta, "Bob", false, false)]
        [InlineData(BuildSettings.BuildTarget.RC, "QA", false, false)]
        public void CheatsAreGatedByBuildTargetAndPlayerName(BuildSettings.BuildTarget target, string player, bool cheats, bool internals)
        {
            typeof(BuildSettings).GetProperty("Target").SetValue(BuildSettings.Instance, target);
            var game = BootWithPlayer(player);
            UnityHost.Step();

            Assert.Equal(cheats, game.CheatsController.isActiveAndEnabled);
            Assert.Equal(internals, Object.FindObjectOfType<DebugSaveWindow>() != null);
            Assert.Equal(internals, game.CheatsController.IsDebugToolApplyOn);
        }

        [Fact]
        public void CheatKeysHighlightHintSkipAndCollectEveryHOObject()
        {
            LoadHOScene();
            var task1 = GameObject.Find("test_ho_task1");

            Press(KeyCode.Tab);
            Assert.True(CheatsController.IsCheatZonesHightLightingOn);
            Assert.Equal(Color.blue, task1.GetComponent<BranchNode>().Color);

            Press(KeyCode.H);
            Assert.NotNull(Object.FindObjectOfType<HintAnimation>());

            Panel.Instance.SetMode("Minigame");
            Press(KeyCode.S);
            Assert.Equal(1, EventRangeStatisticCollector.GetSkipPressedCount("test_ho_task3"));

            Press(KeyCode.Space);
            Assert.True(Event("test_ho_task1").IsCompleted);
            Assert.True(Event("test_ho_task2").IsCompleted);
            Assert.False(Event("test_ho_task3").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void RightClickAppliesTheToolOfAToolTargetWhereDebugToolApplyIsAllowed()
        {
            LoadToolScene();
            RightClick(GameObject.Find("perfume target"));

            Assert.True(Event("ToolApplyRecord_3").IsCompleted);
            Assert.True(Event("ToolFindRecord_4").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void HelpInformationAndVideoWindowsOpenAndCloseWithTheirKeys()
        {
            Boot();
            Press(DebugTools.HelpKey);
            Assert.Contains("Help", UnityHost.GUIShown);
            Assert.Contains("TAB - Hightlights active areas.", UnityHost.GUIShown);
            Assert.Contains("F2 - Saves.", UnityHost.GUIShown);
            Press(DebugTools.InformationKey);
            Assert.Contains("Current scene: " + SceneManager.GetActiveScene().name, UnityHost.GUIShown);
            Press(DebugTools.VideoKey);
            Assert.Contains("Total decoding pixels 0", UnityHost.GUIShown);

            Press(DebugTools.HelpKey);
            Press(DebugTools.InformationKey);
            Assert.DoesNotContain("Help", UnityHost.GUIShown);
            Assert.DoesNotContain("Information", UnityHost.GUIShown);
            Assert.Contains("Video information", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveWindowSavesLoadsOverwritesAndRemovesNamedSaves()
        {
            LoadHOScene();
            var player = PlayerDB.Instance.CurrentPlayer;
            Press(DebugTools.SavesKey);
            UnityHost.TypeGUIText("before");
            UnityHost.PressGUIButton("Save");
            UnityHost.Step();
            Assert.Equal(new[] { "before" }, player.GetNamedSavesList());

            Press(KeyCode.Space);
            Assert.True(Event("test_ho_task1").IsCompleted);
            UnityHost.PressGUIButton("Load");
            UnityHost.Run(0.5f);
            Assert.False(Event("test_ho_task1").IsCompleted);
            Assert.NotNull(Playfield.Current);
            Assert.True(Playfield.Current.IsActive);

            Press(KeyCode.Space);
            UnityHost.PressGUIButton("Overwrite");
            UnityHost.Step();
            player.LoadNamedDataFile("before");
            EventManager.Instance.Init();
            Assert.True(Event("test_ho_task1").IsCompleted);

            UnityHost.PressGUIButton("Remove");
            UnityHost.Step();
            UnityHost.Step();
            Assert.Empty(player.GetNamedSavesList());
            Assert.DoesNotContain("before", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void ToolFindWindowAddsTheToolOfAnOpenFindEvent()
        {
            LoadToolScene();
            Press(DebugTools.ToolFindKey);
            Assert.Contains("01_perfume", UnityHost.GUIShown);
            Assert.Contains("00_bird", UnityHost.GUIShown);

            UnityHost.TypeGUIText("01_perf");
            UnityHost.PressGUIButton("Add");
            UnityHost.Step();
            UnityHost.Step();
            Assert.True(Event("ToolFindRecord_4").IsCompleted);
            Assert.Equal(new[] { "01_perfume" }, Inventory.Instance.GetToolNames());
            Assert.DoesNotContain("01_perfume", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void MapWindowListsTheReachableMainScenesAndGoToWalks()
        {
            Boot();
            LoadPlayfield("00_wedding_room", playfield => { });
            Press(DebugTools.MapKey);
            Assert.Contains("00_wedding_room", UnityHost.GUIShown);

            UnityHost.PressGUIButton("Go to");
            UnityHost.Step();
            Assert.True(Event("00_first_visit").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void DebugSaveKeysQuickSaveQuickLoadReloadTheMainSaveAndThePlayfield()
        {
            LoadHOScene();
            Press(KeyCode.F5);
            Assert.True(PlayerDB.Instance.CurrentPlayer.QuickSaveExists());

            Press(KeyCode.Space);
            Press(KeyCode.F10);
            UnityHost.Run(0.5f);
            Assert.True(Event("test_ho_task1").IsCompleted);
            Assert.False(Playfield.Current.transform.Find("test_ho_task1").gameObject.activeSelf);

            Press(KeyCode.F9);
            UnityHost.Run(0.5f);
            Assert.False(Event("test_ho_task1").IsCompleted);
            Assert.True(Playfield.Current.transform.Find("test_ho_task1").gameObject.activeSelf);

            Event("test_ho_task2").Complete(false);
            PlayerDB.Instance.CurrentPlayer.Save();
            Press(KeyCode.Space);
            UnityHost.SetKey(KeyCode.LeftControl, true);
            Press(KeyCode.F9);
            UnityHost.SetKey(KeyCode.LeftControl, false);
            UnityHost.Run(0.5f);
            Assert.False(Event("test_ho_task1").IsCompleted);
            Assert.True(Event("test_ho_task2").IsCompleted);
            Assert.True(Playfield.Current.IsActive);
            Assert.Empty(errors);
        }

        [Fact]
        public void SectionSwitcherCompletesTheNextSectionInTheMainMenuOnly()
        {
            Boot();
            UnityHost.Step();
            UnityHost.Build(() => Object("MainMenu"));
            Press(KeyCode.F4);
            Assert.True(Event("SE_final_event").IsCompleted);
            Assert.False(Event("CE_final_event").IsCompleted);
            Press(KeyCode.F4);
            Assert.True(Event("CE_final_event").IsCompleted);

            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName("00_wedding_room", "CE0");
            Press(KeyCode.F4);
            Assert.False(Event("Extra_story_final_event").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void AutoPlayerKeyTurnsItOnAndEachStepClicksTheHintCandidateOrRunsATarget()
        {
            LoadHOScene();
            var skip = Panel.Instance.transform.Find("Skip").gameObject;
            Add<AutoPlayerTargetSkipper>(skip, "executionMode", AutoPlayerAdditionalTarget.Mode.AfterHint);
            Panel.Instance.SetMode("Minigame");
            Press(DebugTools.AutoPlayerKey);
            Assert.True(AutoPlayer.Instance.IsActive);
            Assert.Contains("Step time 0.25 s", UnityHost.GUIShown);

            UnityHost.Run(0.3f);
            Assert.True(Event("test_ho_task1").IsCompleted);
            Assert.True(Event("test_ho_task2").IsCompleted);
            Assert.Equal(0, EventRangeStatisticCollector.GetSkipPressedCount("test_ho_task3"));
            UnityHost.Run(0.3f);
            Assert.Equal(1, EventRangeStatisticCollector.GetSkipPressedCount("test_ho_task3"));

            Press(DebugTools.AutoPlayerKey);
            Assert.False(AutoPlayer.Instance.IsActive);
            Assert.Empty(errors);
        }

        [Fact]
        public void SSolvesAMinigameForATesterAndTheAutoPlayerChargesAndPressesTheSkipOfTheNext()
        {
            Boot();
            Event("ce_11_apply_arrow").Complete(true);
            SceneManager.LoadScene(MinigameScenes.Keyboard);
            UnityHost.Run(0.1f);
            Press(KeyCode.S);
            UnityHost.Run(1.5f);
            Assert.True(Event(MinigameScenes.KeyboardEvent).IsCompleted);

            SceneManager.LoadScene(MinigameScenes.Swapper);
            UnityHost.Run(0.1f);
            Press(DebugTools.AutoPlayerKey);
            UnityHost.Run(2f);
            Assert.True(Event(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.Equal("Quest", Panel.Instance.CurrentMode.Name);
            Assert.Empty(errors);
        }

        [Fact]
        public void AutoPlayerDragsTheObjectOfADragStarterOntoItsTargetThroughASoftwarePointer()
        {
            Boot();
            LoadPlayfield("02_MG", playfield =>
            {
                var item = Clickable("bird", playfield.transform, new Vector3(-3, -3, 0));
                var starter = Clickable("bird starter", playfield.transform, new Vector3(-3, 0, 0));
                Add<EventWatcher>(starter, "eventID", "02_MG_BIRDS_MD");
                Add<DragObjectStarter>(starter, "dragObject", Add<DragObject>(item));
                var target = Clickable("nest", playfield.transform, new Vector3(3, 0, 0));
                Add<EventWatcher>(target, "eventID", "02_MG_BIRDS_MD");
                Add<DragObjectTarget>(target);
            });
            Press(DebugTools.AutoPlayerKey);
            UnityHost.Run(0.5f);

            Assert.True(Event("02_MG_BIRDS_MD").IsCompleted);
            Assert.Null(Object.FindObjectOfType<AutoPlayerObjectDragger>());
            Assert.Empty(errors);
        }

        [Fact]
        public void QuickAutoPlayerWalkCompletesTheContainerAndWhatItsOpenLinksLeadTo()
        {
            Boot();
            var ho = EventManager.Instance.Containers.GetContainer("02_HO");
            QuickAutoPlayer.Instance.Walk(ho, null, c => c.AllEventsCompleted);

            Assert.True(ho.AllEventsCompleted);
            Assert.True(Event("02_HO_find_tool_after").IsCompleted);
            Assert.True(Event("ToolApplyRecord_3").IsCompleted);
            Assert.True(Event("02_Minigame_Swapper").IsCompleted);
            Assert.False(Event("00_first_visit").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveWindowStaysClosedWithoutPlayers()
        {
            BootGame();
            Press(DebugTools.SavesKey);
            Assert.DoesNotContain("Saves", UnityHost.GUIShown);
        }

        [Fact]
        public void AutoPlayerKeyIsIgnoredWhileAnInputFieldIsFocused()
        {
            Boot();
            UnityHost.Step();
            UnityHost.Build(() => Object("Name").AddComponent<UnityEngine.UI.InputField>());
            Press(DebugTools.AutoPlayerKey);
            Assert.False(AutoPlayer.Instance.IsActive);
            Assert.DoesNotContain("Auto player", UnityHost.GUIShown);
        }

        // ---- the scenes the jobs need, as Unity would load them ----

        static readonly List<string> errors = new List<string>();
        static ToolsTests()
        {
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) errors.Add(text + stack); };
        }
        public ToolsTests() { errors.Clear(); }

        static Game Boot(string player = "Tester")
        {
            var game = BootWithPlayer(player);
            errors.Clear();
            return game;
        }

        static GameLogic.Event Event(string id) { return EventManager.Instance.GetEvent(id); }

        // The Panel with its hint and skip buttons, made before the playfield as the game loads it.
        static GameObject BuildPanel()
        {
            var panel = Object("Panel");
            Add<Panel>(panel);
            Add<HintButton>(Object("HintButton", Object("Hint", panel.transform).transform));
            Add<SkipButton>(Object("SkipButton", Object("Skip", panel.transform).transform));
            foreach (var recharging in new[] { "Hint", "Skip" })
                Add<RechargingControl>(panel.transform.Find(recharging).gameObject, "fillTime", 1f);
            return panel;
        }

        // Loads the playfield scene of a container as the game does: the playfield finds no Panel and
        // loads the "Panel" scene beside it, whose Start shows the playfield.
        static Playfield LoadPlayfield(string containerID, Action<GameObject> build, Action<GameObject> buildPanel = null)
        {
            UnityHost.RegisterPrefab("NamedPrefabs/HintAnimation", go =>
            {
                go.AddComponent<SpriteRenderer>();
                var frame = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero);
                Add<SpriteAnimator>(go, "frames", new[] { frame }, "looped", false).enabled = false;
                Add<HintAnimation>(go);
            });
            UnityHost.RegisterScene("Panel", () =>
            {
                var panel = BuildPanel();
                if (buildPanel != null) buildPanel(panel);
            });
            UnityHost.RegisterScene(containerID, () =>
            {
                var playfield = Object(containerID);
                build(playfield);
                Add<Playfield>(playfield);
            });
            SceneManager.LoadScene(containerID);
            UnityHost.Run(0.05f);
            return Playfield.Current;
        }

        static GameObject Clickable(string name, Transform parent, Vector3 position)
        {
            var go = Object(name, parent);
            go.transform.position = position;
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>().size = Vector2.one;
            return go;
        }

        // The test HO scene "02_HO": two hidden objects with their panel indicators and a statistic
        // collector of skips for the third task.
        static Playfield LoadHOScene()
        {
            Boot();
            var ids = new[] { "test_ho_task1", "test_ho_task2" };
            return LoadPlayfield("02_HO", playfield =>
            {
                foreach (var id in ids)
                {
                    var ho = Clickable(id, playfield.transform, new Vector3(id.Length - 12, 0, 0));
                    Add<EventWatcher>(ho, "eventID", id);
                    Add<HOObject>(ho);
                }
                var statistic = Object("Statistic", playfield.transform);
                Add<EventWatcher>(statistic, "eventID", "test_ho_task3");
                Add<EventRangeStatisticCollector>(statistic, "firstEventID", "02_HOHOSetRecord_1");
            }, panel =>
            {
                foreach (var id in ids)
                {
                    var indicator = Object("Indicator " + id, panel.transform);
                    Add<EventWatcher>(indicator, "eventID", id);
                    Add<HOEventIndicator>(indicator);
                }
            });
        }

        // The Panel's inventory bar: a holder prefab, a default tool prefab, the organizer and the queue.
        static void BuildInventory(GameObject panel)
        {
            var holder = UnityHost.RegisterPrefab("Test/ToolHolder", go => Add<ToolHolder>(go));
            var tool = UnityHost.RegisterPrefab("Test/Tool", go =>
            {
                go.AddComponent<SpriteRenderer>();
                Add<Tool>(go);
            });
            var inventory = Object("Inventory", panel.transform);
            var organizer = Add<ChildrenOrganizer>(Object("Organizer", inventory.transform));
            var toolManager = Add<ToolManager>(inventory, "defaultTool", tool.GetComponent<Tool>());
            Add<ToolFoundQueue>(inventory);
            Add<Inventory>(inventory, "holderPrefab", holder.GetComponent<ToolHolder>(), "organizer", organizer, "_toolManager", toolManager);
        }

        // The test scene "01_scene": a target for the perfume (its apply event is ready, its find
        // event is not) and a clickable object of the scene's first active-object event.
        static Playfield LoadToolScene(string player = "Tester")
        {
            Boot(player);
            return LoadPlayfield("01_scene", playfield =>
            {
                var target = Clickable("perfume target", playfield.transform, new Vector3(-2, 1, 0));
                Add<EventWatcher>(target, "eventID", "ToolApplyRecord_3");
                Add<ToolApplyController>(target);
            }, BuildInventory);
        }

        static void RightClick(GameObject target)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(target.transform.position));
            UnityHost.SetMouseButton(1, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(1, false);
            UnityHost.Step();
        }

        static void Press(KeyCode key)
        {
            UnityHost.SetKey(key, true);
            UnityHost.Step();
            UnityHost.SetKey(key, false);
        }
    }
}
