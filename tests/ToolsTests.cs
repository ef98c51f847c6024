/*
 * Each test boots the game or loads a playfield through the PlayfieldTest base, drives it with
 * simulated keys, clicks and frame steps through UnityHost and PlayerInput, and then checks event
 * completion, GUI text and logged exceptions. A single static list collects every exception logged
 * through Application.logMessageReceived. Its handler is hooked once, in the static constructor.
 * The instance constructor and the setup helpers clear the list, so each test's final
 * Assert.Empty(errors) counts only exceptions raised after that test's own setup.
 */
using System.Collections.Generic;
using System.Linq;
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
    public class ToolsTests : PlayfieldTest
    {
        /// <summary>
        /// By the rows: the Internal target turns on cheats and internal tools for the player Bob,
        /// a Beta build gives cheats to QA but not to Bob and internal tools to neither, and RC
        /// gives neither to QA.
        /// </summary>
        [Theory]
        [InlineData(BuildSettings.BuildTarget.Internal, "Bob", true, true)]
        [InlineData(BuildSettings.BuildTarget.Beta, "QA", true, false)]
        [InlineData(BuildSettings.BuildTarget.Beta, "Bob", false, false)]
        [InlineData(BuildSettings.BuildTarget.RC, "QA", false, false)]
        public void CheatsAreGatedByBuildTargetAndPlayerName(BuildSettings.BuildTarget target, string player, bool cheats, bool internals)
        {
            // Target is set by reflection on the shared instance before the boot, so the booted
            // game reads the chosen target.
            typeof(BuildSettings).GetProperty("Target").SetValue(BuildSettings.Instance, target);
            var game = BootWithPlayer(player);
            // One frame runs so the booted objects update before the asserts read them.
            UnityHost.Step();

            Assert.Equal(cheats, game.CheatsController.isActiveAndEnabled);
            // The debug save window exists exactly when the internal tools are on, so its presence
            // is checked against the same flag as IsDebugToolApplyOn.
            Assert.Equal(internals, Object.FindObjectOfType<DebugSaveWindow>() != null);
            Assert.Equal(internals, game.CheatsController.IsDebugToolApplyOn);
        }

        [Fact]
        public void CheatKeysHighlightHintAndCollectEveryHOObject()
        {
            LoadPlayfield();
            // Exceptions logged while loading the playfield are dropped, so only those raised by
            // the cheat keys count.
            errors.Clear();
            var corkscrew = GameObject.Find("Corkscrew").GetComponent<BranchNode>();
            Assert.Equal(Color.clear, corkscrew.Color);
            // Tab switches on zone highlighting: the corkscrew's BranchNode colour goes from clear
            // to white.
            PlayerInput.Key(KeyCode.Tab);
            Assert.True(CheatsController.IsCheatZonesHightLightingOn);
            Assert.Equal(Color.white, corkscrew.Color);

            PlayerInput.Key(KeyCode.H);
            Assert.NotNull(Object.FindObjectOfType<HintAnimation>());

            Travel(PanelSceneMoonAndHourglass.MoonRoom);
            // In the moon room the collection object is marked blue before Space collects it.
            Assert.Equal(Color.blue, GameObject.Find("CollectionMoon").GetComponent<BranchNode>().Color);
            PlayerInput.Key(KeyCode.Space);
            // Space completes the first moon collect event but leaves the later medical dust find
            // open.
            Assert.True(Ev("ce_03_ho_collect_moon_1").IsCompleted);
            Assert.False(Ev("ce_03_find_medical_dust").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void RightClickAppliesTheToolOfAToolTargetWhereDebugToolApplyIsAllowed()
        {
            // Take(16) keeps only the first sixteen entries of the IceMelted data for the load.
            LoadPlayfield(IceMelted.Take(16).ToArray());
            errors.Clear();
            // A single right click completes both the apply and the find event of the candle's
            // tool.
            RightClick(GameObject.Find("Candle"));

            Assert.True(Ev("ce_01_apply_flame").IsCompleted);
            Assert.True(Ev("ce_02_find_flame").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void HelpInformationAndVideoWindowsOpenAndCloseWithTheirKeys()
        {
            Boot();
            PlayerInput.Key(DebugTools.HelpKey);
            Assert.Contains("Help", UnityHost.GUIShown);
            // The help text lists the key bindings, among them TAB and F2.
            Assert.Contains("TAB - Hightlights active areas.", UnityHost.GUIShown);
            Assert.Contains("F2 - Saves.", UnityHost.GUIShown);
            PlayerInput.Key(DebugTools.InformationKey);
            // The information window's text is read from the rendered screen, not from GUIShown.
            Assert.Contains("Current scene: " + SceneManager.GetActiveScene().name, PlayerInput.Screen());
            PlayerInput.Key(DebugTools.VideoKey);
            Assert.Contains("Total decoding pixels 0", UnityHost.GUIShown);

            // A second press of each key closes its window; the video window, pressed once, stays
            // open.
            PlayerInput.Key(DebugTools.HelpKey);
            PlayerInput.Key(DebugTools.InformationKey);
            Assert.DoesNotContain("Help", UnityHost.GUIShown);
            Assert.DoesNotContain("Information", UnityHost.GUIShown);
            Assert.Contains("Video information", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveWindowSavesLoadsOverwritesAndRemovesNamedSaves()
        {
            // The named save is made at the table, after travelling there from the room.
            FromTheRoomToTheTable();
            var player = PlayerDB.Instance.CurrentPlayer;
            PlayerInput.Key(DebugTools.SavesKey);
            UnityHost.TypeGUIText("before");
            UnityHost.PressGUIButton("Save");
            UnityHost.Step();
            Assert.Equal(new[] { "before" }, player.GetNamedSavesList());

            Click(Pos("Corkscrew"));
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);
            // Loading the "before" save undoes the corkscrew find and returns to an active Room
            // playfield.
            UnityHost.PressGUIButton("Load");
            UnityHost.Run(0.5f);
            Assert.False(Ev("ce_01_find_corkscrew").IsCompleted);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            Assert.True(Playfield.Current.IsActive);

            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            Click(Pos("Corkscrew"));
            // Overwrite replaces "before" with the state where the corkscrew is found.
            UnityHost.PressGUIButton("Overwrite");
            UnityHost.Step();
            player.LoadNamedDataFile("before");
            // The events are initialised again so they read the data file just loaded, proving the
            // overwrite was written.
            EventManager.Instance.Init();
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);

            UnityHost.PressGUIButton("Remove");
            // Two frames run before the saves list and the window text are checked.
            UnityHost.Step();
            UnityHost.Step();
            Assert.Empty(player.GetNamedSavesList());
            Assert.DoesNotContain("before", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void ToolFindWindowAddsTheToolOfAnOpenFindEvent()
        {
            LoadPlayfield();
            errors.Clear();
            PlayerInput.Key(DebugTools.ToolFindKey);
            // The tool find window lists ce_01_corkscrew, the tool of an open find event.
            Assert.Contains("ce_01_corkscrew", UnityHost.GUIShown);

            // Only the prefix is typed; Add still adds the whole tool, and the name then leaves
            // the list.
            UnityHost.TypeGUIText("ce_01_cork");
            UnityHost.PressGUIButton("Add");
            UnityHost.Step();
            UnityHost.Step();
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);
            Assert.Equal(new[] { "ce_01_corkscrew" }, Inventory.Instance.GetToolNames());
            Assert.DoesNotContain("ce_01_corkscrew", UnityHost.GUIShown);
            Assert.Empty(errors);
        }

        [Fact]
        public void MapWindowListsTheReachableMainScenesAndGoToWalks()
        {
            Boot();
            Travel(Playfields.WeddingRoom);
            PlayerInput.Key(DebugTools.MapKey);
            // After travelling to the wedding room, the map lists it among the reachable main
            // scenes.
            Assert.Contains(Playfields.WeddingRoom, UnityHost.GUIShown);

            UnityHost.PressGUIButton("Go to");
            UnityHost.Step();
            // Pressing Go to completes 00_first_visit.
            Assert.True(Ev("00_first_visit").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void DebugSaveKeysQuickSaveQuickLoadReloadTheMainSaveAndThePlayfield()
        {
            FromTheRoomToTheTable();
            // F5 writes a quick save before the ice event is completed and the main save is
            // written.
            PlayerInput.Key(KeyCode.F5);
            Assert.True(PlayerDB.Instance.CurrentPlayer.QuickSaveExists());
            Ev("ce_01_ice_1").Complete(false);
            PlayerDB.Instance.CurrentPlayer.Save();
            Click(Pos("Corkscrew"));

            // Control is held only around this F9 press: Ctrl+F9 reloads the main save, so ice_1
            // stays completed while the later corkscrew find is undone.
            UnityHost.SetKey(KeyCode.LeftControl, true);
            PlayerInput.Key(KeyCode.F9);
            UnityHost.SetKey(KeyCode.LeftControl, false);
            UnityHost.Run(0.5f);
            Assert.False(Ev("ce_01_find_corkscrew").IsCompleted);
            Assert.True(Ev("ce_01_ice_1").IsCompleted);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            Assert.True(Playfield.Current.IsActive);

            // Plain F9 loads the quick save, made before ice_1 was completed, so ice_1 is open
            // again.
            PlayerInput.Key(KeyCode.F9);
            UnityHost.Run(0.5f);
            Assert.False(Ev("ce_01_ice_1").IsCompleted);

            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            Click(Pos("Corkscrew"));
            // F10 reloads the playfield, and the corkscrew find clicked just before stays
            // completed.
            PlayerInput.Key(KeyCode.F10);
            UnityHost.Run(0.5f);
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);
            Assert.True(Playfield.Current.IsActive);
            Assert.Empty(errors);
        }

        [Fact]
        public void SectionSwitcherCompletesTheNextSectionInTheMainMenuOnly()
        {
            Boot();
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            // Each F4 press in the main menu completes one section's final event: first SE, then
            // CE.
            PlayerInput.Key(KeyCode.F4);
            Assert.True(Ev("SE_final_event").IsCompleted);
            Assert.False(Ev("CE_final_event").IsCompleted);
            PlayerInput.Key(KeyCode.F4);
            Assert.True(Ev("CE_final_event").IsCompleted);

            // With the last loaded level set to the wedding room of CE0, a third press leaves the
            // extra story's final event open.
            PlayerDB.Instance.CurrentPlayer.SetLastLoadedLevelName("00_wedding_room", "CE0");
            PlayerInput.Key(KeyCode.F4);
            Assert.False(Ev("Extra_story_final_event").IsCompleted);
            Assert.Empty(errors);
        }

        // Its clicks melt the ice (the first piece under a pointer that leaves at once) and close the found tool's window.
        [Fact]
        public void AutoPlayerKeyTurnsItOnAndEachStepClicksTheHintCandidate()
        {
            LoadPlayfield();
            errors.Clear();
            PlayerInput.Key(DebugTools.AutoPlayerKey);
            Assert.True(AutoPlayer.Instance.IsActive);
            Assert.Contains("Step time 0.25 s", UnityHost.GUIShown);

            // Five seconds at the 0.25 s step time shown is about twenty steps.
            UnityHost.Run(5);
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);
            Assert.True(Ev("ce_01_ice_interactive_complete").IsCompleted);
            Assert.Null(Object.FindObjectOfType<ToolFoundWindow>());

            PlayerInput.Key(DebugTools.AutoPlayerKey);
            Assert.False(AutoPlayer.Instance.IsActive);
            Assert.Empty(errors);
        }

        [Fact]
        public void SSolvesAMinigameForATesterAndTheAutoPlayerChargesAndPressesTheSkipOfTheNext()
        {
            Boot();
            Ev("ce_11_apply_arrow").Complete(true);
            SceneManager.LoadScene(MinigameScenes.Keyboard);
            UnityHost.Run(0.1f);
            PlayerInput.Key(KeyCode.S);
            // The tester's S key solves the keyboard minigame within the 1.5 s run.
            UnityHost.Run(1.5f);
            Assert.True(Ev(MinigameScenes.KeyboardEvent).IsCompleted);

            SceneManager.LoadScene(MinigameScenes.Swapper);
            UnityHost.Run(0.1f);
            PlayerInput.Key(DebugTools.AutoPlayerKey);
            // The swapper event completes within two seconds of the auto player's start, and the
            // panel is back in the Quest mode.
            UnityHost.Run(2f);
            Assert.True(Ev(MinigameScenes.SwapperEvent).IsCompleted);
            Assert.Equal("Quest", Panel.Instance.CurrentMode.Name);
            Assert.Empty(errors);
        }

        [Fact]
        public void AutoPlayerDragsTheObjectOfADragStarterOntoItsTargetThroughASoftwarePointer()
        {
            // The ice is melted and ce_01_apply_flame is set to 11, so a drag starter is waiting.
            LoadPlayfield(IceMelted.Concat(new object[] { "EVENT.ce_01_apply_flame", 11 }).ToArray());
            errors.Clear();
            PlayerInput.Key(DebugTools.AutoPlayerKey);
            UnityHost.Run(1.5f);  // the shrimp is found first

            Assert.True(Ev("ce_01_drag_cup").IsCompleted);
            // The dragger object is gone once the cup is dropped.
            Assert.Null(Object.FindObjectOfType<AutoPlayerObjectDragger>());
            Assert.Empty(errors);
        }

        [Fact]
        public void QuickAutoPlayerWalkCompletesTheContainerAndWhatItsOpenLinksLeadTo()
        {
            Boot();
            var ho = EventManager.Instance.Containers.GetContainer("02_HO");
            // The walk starts from the 02_HO container with null as the second argument and stops
            // when the container's events are all completed.
            QuickAutoPlayer.Instance.Walk(ho, null, c => c.AllEventsCompleted);

            Assert.True(ho.AllEventsCompleted);
            Assert.True(Ev("02_HO_find_tool_after").IsCompleted);
            Assert.True(Ev("ToolApplyRecord_3").IsCompleted);
            Assert.True(Ev("02_Minigame_Swapper").IsCompleted);
            // 00_first_visit stays open: the walk did not reach it from 02_HO.
            Assert.False(Ev("00_first_visit").IsCompleted);
            Assert.Empty(errors);
        }

        [Fact]
        public void SaveWindowStaysClosedWithoutPlayers()
        {
            // BootGame starts with no player, and the saves key then opens nothing.
            BootGame();
            PlayerInput.Key(DebugTools.SavesKey);
            Assert.DoesNotContain("Saves", UnityHost.GUIShown);
        }

        [Fact]
        public void AutoPlayerKeyIsIgnoredWhileAnInputFieldIsFocused()
        {
            Boot();
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            Click(Object.FindObjectOfType<ChangePlayerButton>().transform.position);
            UnityHost.Run(0.6f);
            // The dialog's private newButton field is read through SceneFile.Get.
            Click(((Component)Get(Object.FindObjectOfType<PlayerListDialog>(), "newButton")).transform.position);
            UnityHost.Run(0.6f);
            Assert.NotNull(Object.FindObjectOfType<UnityEngine.UI.InputField>());
            // With the new player's input field focused, the auto player key neither starts the
            // auto player nor shows its window.
            PlayerInput.Key(DebugTools.AutoPlayerKey);
            Assert.False(AutoPlayer.Instance.IsActive);
            Assert.DoesNotContain("Auto player", UnityHost.GUIShown);
        }

        /// <summary>
        /// This list is shared by every test in the class, so it is cleared per test and after each
        /// setup.
        /// </summary>
        static readonly List<string> errors = new List<string>();
        static ToolsTests()
        {
            Application.logMessageReceived += (text, stack, type) => { if (type == LogType.Exception) errors.Add(text + stack); };
        }
        public ToolsTests() { errors.Clear(); }

        /// <summary>
        /// Errors are cleared after the boot, so exceptions logged while booting are not counted.
        /// </summary>
        static Game Boot(string player = "Tester")
        {
            var game = BootWithPlayer(player);
            errors.Clear();
            return game;
        }

        // The table reached from the room, the last loaded level that the saves reload.
        static void FromTheRoomToTheTable()
        {
            // The mirror click and husband comics events are set to 1 and 2 before the load.
            LoadPlayfield("EVENT.ce_01_click_mirror", 1, "EVENT.ce_01_comics_husband_1", 2);
            Travel(PanelScene.Room);
            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            errors.Clear();
        }

        static void RightClick(GameObject target)
        {
            // Mouse button 1 is Unity's right button: it is held for one frame and released in the
            // next, so the input sees a whole click over the target.
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(target.transform.position));
            UnityHost.SetMouseButton(1, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(1, false);
            UnityHost.Step();
        }
    }
}
