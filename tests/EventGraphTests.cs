/*
 * Tests of the event graph the game builds from its database. Each test boots the game, mostly
 * with a player, completes events through EventManager and checks event states, links between
 * containers, loaded playfields and saves. Tests that must run without errors hook
 * Application.logMessageReceived only after booting, so only messages from the steps under test
 * are collected. The explicit Dispose unhooks the handler before the base teardown. FreshStart
 * stands for a restart on the same save folder, after which the graph needs EventManager.Init
 * again.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using GameLogic;
using UnityEngine;
using ObjectsExtensionMethods;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class EventGraphTests : GameTest, System.IDisposable
    {
        /// <summary>
        /// Messages of any type but Log and Warning, each with its stack trace; tests assert this
        /// stays empty.
        /// </summary>
        readonly List<string> errors = new List<string>();

        void OnLog(string condition, string stackTrace, LogType type)
        {
            if (type != LogType.Log && type != LogType.Warning)
                errors.Add(condition + "\n" + stackTrace);
        }

        /// <summary>
        /// Re-implementing IDisposable explicitly makes xUnit's call through the interface land
        /// here rather than on GameTest.Dispose. The handler is removed first, so a static event
        /// does not keep this test instance and report into it later.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Dispose();
        }

        [Fact]
        public void GraphBuildsFromTheGameDBWithoutError()
        {
            BootGame();
            // Hooked after booting, so only the player's creation and the graph's build are
            // checked.
            Application.logMessageReceived += OnLog;
            PlayerDB.Instance.AddPlayerByName("Tester");
            EventManager.Instance.Init();
            var m = EventManager.Instance;

            Assert.Empty(errors);
            // The count doubles as the failure message, so a short graph shows its size.
            Assert.True(m.GetAllEvents().Count > 1000, m.GetAllEvents().Count.ToString());
        }

        [Fact]
        public void EventsBecomeReadyAndCompletedAsTheirParentsComplete()
        {
            BootWithPlayer();
            var m = EventManager.Instance;
            // Local shorthand for looking an event up by id.
            Event E(string id) { return m.GetEvent(id); }

            Assert.True(E("00_click_comics_nanny_1").IsReady);
            // The comic event waits on its click event, so it is not yet available.
            Assert.True(E("00_comics_nanny_1").IsUnavailable);
            E("00_click_comics_nanny_1").Complete();
            E("00_comics_nanny_1").Complete();
            Assert.True(E("00_click_flynote").IsReady);
            E("00_click_flynote").Complete();
            // An AutoEvent completes by itself once its parents are complete, with no call of its
            // own.
            Assert.True(E("00_zooms_available").IsCompleted);    // AutoEvent
            Assert.True(E("00_event_dress_element_1").IsReady);

            // Two choices in a select group: completing one disables the other; either completes the alternation.
            E("06_comics_marriage_proposal").Complete(true);
            Assert.True(E("06_click_choose_guard").CanBeCompleted);
            E("06_click_choose_fire_prince").Complete();
            // Completing one choice leaves the other ready but disabled.
            Assert.True(E("06_click_choose_guard").IsReady && E("06_click_choose_guard").IsDisabled());
            E("06_click_choose_guard").Complete();
            // A disabled event ignores Complete.
            Assert.False(E("06_click_choose_guard").IsCompleted);
            Assert.True(E("06_cutscene_SE_outro_2").IsDisabled());
            Assert.False(E("SE_final_event").IsCompleted);
            // Completing either outro completes the alternation; the second outro, disabled, is
            // not needed.
            E("06_cutscene_SE_outro_1").Complete();
            Assert.True(E("SE_final_event").IsCompleted);         // AlternationAutoEvent
            // The next chapter's intro for the chosen branch becomes ready.
            Assert.True(E("ce_01_intro_fire_prince").IsReady);
        }

        /// <summary>
        /// Loading a playfield spans frames; 0.3 seconds of stepping lets the load finish and the
        /// scene start.
        /// </summary>
        static void LoadPlayfield(string name)
        {
            Game.Instance.LoadScene(name);
            UnityHost.Run(0.3f);
        }

        [Fact]
        public void ClickingAnActiveObjectCompletesItsEventAndTheViewsFollow()
        {
            BootWithPlayer();
            // Hooked after booting, so only the playfield load and the click are checked.
            Application.logMessageReceived += OnLog;
            LoadPlayfield(Playfields.WeddingRoom);
            Assert.Equal(Playfields.WeddingRoom, Playfield.Current.ContainerID);
            Assert.True(Playfield.Current.IsActive);
            var nanny = GameObject.Find("nanny");
            var note = GameObject.Find("nanny_note");
            Assert.True(nanny.GetComponent<ActiveObjectController>().IsAvailable);
            Assert.False(note.IsVisible());

            // The click reaches the object directly by message, bypassing the pointer. The
            // following Step lets the views react to the completed event.
            nanny.SendMessage("OnClickBegin");
            UnityHost.Step();

            Assert.True(EventManager.Instance.GetEvent("00_click_comics_nanny_1").IsCompleted);
            Assert.False(nanny.GetComponent<ActiveObjectController>().IsAvailable);
            Assert.True(note.IsVisible());
            // Repeated errors are shown once in the failure message.
            Assert.True(errors.Count == 0, string.Join("\n---\n", errors.Distinct()));
        }

        // The program starts again on the same save folder: an empty engine, the game's statics as at load.
        [Fact]
        public void ProgressIsSavedAndRestoredOnAFreshStart()
        {
            BootWithPlayer();
            var m = EventManager.Instance;
            m.GetEvent("00_click_comics_nanny_1").Complete();
            m.GetEvent("00_comics_nanny_1").Complete();
            m.GetEvent("00_click_flynote").Complete();
            // Saving explicitly, since the restart keeps only what is on disk.
            PlayerDB.Instance.CurrentPlayer.Save();

            FreshStart();
            // ResetGameStatics skips EventManager, so its graph is rebuilt here from the restored
            // player.
            EventManager.Instance.Init();
            m = EventManager.Instance;

            Assert.Equal("Tester", PlayerDB.Instance.CurrentPlayerName);
            Assert.True(PlayerDB.Data.IsSuccessfullyLoaded);
            Assert.True(m.GetEvent("00_click_flynote").IsCompleted);
            Assert.True(m.GetEvent("00_zooms_available").IsCompleted);
            Assert.True(m.GetEvent("00_event_dress_element_1").IsReady);
            // The saved values count completions in order: with click_comics_nanny_1 at n,
            // comics_nanny_1 is at n+1 and zooms_available, completed fourth by itself, is at n+3.
            // The differences 3 and 2 check that order survived the restart.
            Assert.Equal(3, m.GetEvent("00_zooms_available").GetSavedValue() - m.GetEvent("00_click_comics_nanny_1").GetSavedValue());
            Assert.Equal(2, m.GetEvent("00_zooms_available").GetSavedValue() - m.GetEvent("00_comics_nanny_1").GetSavedValue());
        }

        [Fact]
        public void SceneLinksFollowTheirStateRecordsAndLoadTheTargetScene()
        {
            BootWithPlayer();
            PlayerDB.Data.SetValue("TUTORIAL.STARTED", true);  // a player who skipped the tutorials
            PlayerDB.Data.SetValue("TUTORIAL.SKIPPED", true);
            Application.logMessageReceived += OnLog;
            LoadPlayfield(Playfields.WeddingRoom);
            var toNanny = GameObject.Find("link_zoom_nanny").GetComponent<SceneLink>();
            var toTeatable = GameObject.Find("link_zoom_teatable").GetComponent<SceneLink>();
            // Both zoom links start unavailable, and the nanny zoom has nothing to do yet.
            Assert.False(toNanny.IsAvailable);
            Assert.False(toTeatable.IsAvailable);
            Assert.False(toNanny.TargetContainer.HasCompletableEvents);

            GameObject.Find("nanny").SendMessage("OnClickBegin");
            // Completing the nanny click in the same call opens the link to her zoom and gives
            // that zoom a completable event; the tea table link stays shut.
            Assert.True(toNanny.IsAvailable && toNanny.gameObject.IsVisible());
            Assert.True(toNanny.TargetContainer.HasCompletableEvents);
            Assert.False(toTeatable.IsAvailable);

            toNanny.SendMessage("OnClickBegin");
            // Following the link loads the zoom scene across frames.
            UnityHost.Run(0.3f);

            Assert.Equal(Playfields.ZoomNanny, Playfield.Current.ContainerID);
            Assert.True(Playfield.Current.IsActive);
            // The player record remembers the zoom as the last loaded level.
            Assert.Equal(Playfields.ZoomNanny, PlayerDB.Instance.CurrentPlayer.GetLastLoadedLevelName(null));
            Assert.True(GameObject.Find("link_back").GetComponent<SceneLink>().IsAvailable);
            Assert.False(GameObject.Find("flynote").GetComponent<ActiveObjectController>().IsAvailable);
            // The wedding room's objects are gone with its scene.
            Assert.Null(GameObject.Find("nanny"));
            Assert.True(errors.Count == 0, string.Join("\n---\n", errors.Distinct()));
        }

        [Fact]
        public void TheLastCompletedStateRecordDecidesALink()
        {
            BootWithPlayer();
            var containers = EventManager.Instance.Containers;
            var link = containers.GetContainer("00_wedding_room").GetLink(containers.GetContainer("00_zoom_nanny"));
            int changes = 0;
            // Counts every change of the link's availability.
            link.StateChanged += (s, e) => changes++;

            EventManager.Instance.GetEvent("00_click_comics_nanny_1").Complete();
            Assert.True(link.IsAvailable);
            EventManager.Instance.GetEvent("00_find_bird").Complete(true);
            Assert.False(link.IsAvailable);
            EventManager.Instance.GetEvent("00_click_flynote").Complete(true);
            // The two changes are the flip to available and back. Completing flynote after
            // find_bird leaves the link as it was, as the last completed record still rules.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void ASaveEditedByHandFailsItsHashAndIsDropped()
        {
            BootWithPlayer();
            EventManager.Instance.GetEvent("00_click_comics_nanny_1").Complete();
            var player = PlayerDB.Instance.CurrentPlayer;
            player.Save();
            var file = System.IO.Path.Combine(player.DirectoryName, "main.xml");
            // A "1" goes in front of the event's saved value, so value="5" would become
            // value="15", while the file's hash stays as saved.
            System.IO.File.WriteAllText(file, System.IO.File.ReadAllText(file).Replace("\"EVENT.00_click_comics_nanny_1\" value=\"", "\"EVENT.00_click_comics_nanny_1\" value=\"1"));

            FreshStart();

            // The hash check fails on load, the save is marked corrupted and the player is not
            // restored.
            Assert.True(PlayerDB.Instance.IsCorrupted);
            Assert.Null(PlayerDB.Instance.CurrentPlayer);
            Assert.False(PlayerDB.Instance.HasPlayer("Tester"));
        }

        [Fact]
        public void ASwitchGroupRollsBackTheOtherChoiceUntilAChildOfItIsCompleted()
        {
            BootWithPlayer();
            var m = EventManager.Instance;
            var choice = m.GetEvent("ActiveObjectRecord_3");
            var other = m.GetEvent("01_scene_switch_event");
            // One event of the switch group is completed at the start.
            Assert.True(other.IsCompleted);                      // the group starts with this one

            choice.Complete();
            Assert.True(choice.IsCompleted);
            // Completing the other choice rolls this one back to ready, clearing its saved value.
            Assert.True(other.IsReady && other.GetSavedValue() == 0);
            other.Complete();
            Assert.True(choice.IsReady);

            // Once a child of the choice is completed, the choice can no longer be rolled back and
            // the other one becomes disabled.
            choice.Complete();
            m.GetEvent("01s_active_object_dragObjectEvent").Complete();
            Assert.False(choice.CanBeRollbacked());
            Assert.True(other.IsDisabled());
            other.Complete();
            // Completing the disabled event changes nothing: the choice stays completed and the
            // other stays ready.
            Assert.True(choice.IsCompleted && other.IsReady);
        }

        [Fact]
        public void OnlyAForcedCompleteTakesAnUnavailableEvent()
        {
            BootWithPlayer();
            var e = EventManager.Instance.GetEvent("00_click_flynote");
            // Flynote's parents are not done, so a plain Complete leaves it unavailable.
            e.Complete();
            Assert.True(e.IsUnavailable);
            e.Complete(true);
            Assert.True(e.IsCompleted);
            // The forced completion also reaches the AutoEvent that waits on flynote.
            Assert.True(EventManager.Instance.GetEvent("00_zooms_available").IsCompleted);
        }

        [Fact]
        public void AToolIsAppliedOnlyOnceAllItsPartsAreFound()
        {
            BootWithPlayer();
            var m = EventManager.Instance;
            var apply = (ToolApplyEvent)m.GetEvent("00_apply_gloves");
            var find = (ToolFindEvent)m.GetEvent("00_find_glove_1");
            m.GetEvent("00_click_flynote").Complete(true);
            m.GetEvent("00_find_glove_1").Complete();
            // The apply event's explicit parents are done, yet it stays unavailable while a glove
            // part is missing.
            Assert.True(apply.AllExplicitParentsCompleted() && apply.IsUnavailable);

            m.GetEvent("00_find_glove_2").Complete();
            // With both parts found the apply is ready; the find event still has its apply target
            // open.
            Assert.True(apply.IsReady && find.HasUncompletedTargets());
            apply.Complete();
            // Applying completes every tool target, so the find event has targets left but none
            // uncompleted.
            Assert.True(apply.AllToolTargetsCompleted() && find.HasTargets() && !find.HasUncompletedTargets());
        }
    }
}
