using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;
using Object = UnityEngine.Object;
using static UnityPlayer.SceneFile;

namespace Tests
{
    /// <summary>Plays the player's scene-feature scenes, reached by travel from the table.</summary>
    public abstract class SceneFeatureTest : PlayfieldTest
    {
        /// <summary>Boots with a player (saved values as key/value pairs) and travels to the scene.</summary>
        protected static void Open(string scene, params object[] saved)
        {
            LoadPlayfield(saved);
            Travel(scene);
        }

        /// <summary>Saved values that complete the given events, in their order.</summary>
        protected static object[] Completed(params string[] events)
        {
            return events.SelectMany((e, i) => new object[] { "EVENT." + e, i + 1 }).ToArray();
        }

        /// <summary>The wedding room, its tutorial mode dialog answered with the given button.</summary>
        protected static void StartTutorials(string button)
        {
            Open(Playfields.WeddingRoom);
            UnityHost.Run(1.2f);
            Click(Find<TutorialModeSelectDialog>().transform.Find(button).position);
            UnityHost.Run(1.5f);
        }

        protected static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }
    }

    public class SceneFeatureTests : SceneFeatureTest
    {
        /// <summary>An indicator's crossing animation stands at its last frame.</summary>
        static bool Crossed(Component indicator)
        {
            var animator = indicator.GetComponentInChildren<SpriteAnimator>();
            var frames = (Sprite[])Get(animator, "frames");
            return animator.GetComponent<SpriteRenderer>().sprite == frames[frames.Length - 1];
        }

        [Fact]
        public void HOWordListCollectsObjectsCompletesTheSceneAndLeavesIt()
        {
            Open(FeatureScenes.Treasury, "EVENT.21_symbols_interactive_complete", 1);
            var sparkles = GameObject.Find("To " + FeatureScenes.WordHO).GetComponentInChildren<ParticleSystem>();
            Assert.True(sparkles.isPlaying);
            Click(sparkles.transform.position);
            UnityHost.Run(0.5f);
            var events = FeatureScenes.Pairs.Select(p => "21_ho_pair_" + p).ToArray();
            Assert.IsType<PanelModeHO>(Panel.Instance.CurrentMode);
            var indicators = Object.FindObjectsOfType<HOTextIndicator>();
            Assert.Equal(FeatureScenes.Pairs.Select(p => char.ToUpper(p[0]) + p.Substring(1)).OrderBy(t => t), indicators.Select(i => i.GetComponent<Text>().text).OrderBy(t => t));

            Click(Pos("21_ho_click_open_cover"));
            Click(Pos("21_ho_click_left_box_cover"));
            Click(Pos("PortraitPart"));
            UnityHost.Run(0.3f);
            Click(Pos("Portrait"));
            Assert.True(Ev("21_ho_drag_portrait_part").IsCompleted);
            Click(new Vector2(0, -1));  // nothing there
            Assert.All(events, e => Assert.False(Ev(e).IsCompleted));

            var objects = events.Select(e => GameObject.Find(e)).ToArray();
            Assert.Contains(HintManager.Instance.FindBestHintCandidate().Object, objects);
            Click(objects[0].transform.position);
            Assert.True(objects[0].GetComponent<AudioSource>().isPlaying);
            UnityHost.Run(1);
            Assert.NotNull(objects[0].transform.Find("Particles(Clone)"));
            UnityHost.Run(1.5f);  // its flight ends, the sparkles are left to fade
            Assert.Null(objects[0].transform.Find("Particles(Clone)"));
            for (int i = 1; i < 11; i++) Click(objects[i].transform.position);
            UnityHost.Run(2.5f);
            Assert.All(objects.Take(11), o => Assert.False(o.activeSelf));
            Assert.Equal(events.Take(11).OrderBy(e => e), indicators.Where(Crossed).Select(i => i.GetEventID()).OrderBy(e => e));
            Assert.Same(objects[11], HintManager.Instance.FindBestHintCandidate().Object);

            Click(objects[11].transform.position);
            UnityHost.Run(3);
            Assert.True(Ev("21_ho_all_pairs_coins_find").IsCompleted);
            Assert.True(Ev("21_find_coins").IsCompleted);
            Assert.Equal(FeatureScenes.Treasury, Playfield.Current.ContainerID);
            Assert.IsType<PanelModeQuest>(Panel.Instance.CurrentMode);
            Assert.False(GameObject.Find("To " + FeatureScenes.WordHO).GetComponentInChildren<ParticleSystem>().isPlaying);
        }

        // The last gem found: the crowns are taken and the player goes back to the treasury.
        [Fact]
        public void HOGemGroupsCompleteTheSceneAndLeaveIt()
        {
            var gems = Enumerable.Range(0, FeatureScenes.Groups.Length).SelectMany(FeatureScenes.Gems).ToArray();
            Open(FeatureScenes.GroupsHO, Completed(gems.Take(gems.Length - 1).ToArray()));
            UnityHost.Run(1.5f);
            Click(Pos(gems.Last()));
            UnityHost.Run(4);
            Assert.True(Ev("21_find_crowns").IsCompleted);
            Assert.Equal(FeatureScenes.Treasury, Playfield.Current.ContainerID);
        }

        // Each indicator kind: the gem groups open one after another; the image HO shows three at a time.
        [Theory]
        [InlineData(0)]  // counter
        [InlineData(1)]  // story
        [InlineData(2)]  // static images
        [InlineData(3)]  // group
        [InlineData(4)]  // marks lit on arrival, the last to the hourglass
        [InlineData(-1)] // image
        public void HOIndicatorKindsMarkTheCollectedObject(int group)
        {
            var gems = group < 0 ? FeatureScenes.Images.Select(i => "01j2_event_" + i).ToArray() : FeatureScenes.Gems(group);
            // The corkscrew found shows the hourglass.
            var saved = Completed(new[] { "ce_01_find_corkscrew" }.Concat(Enumerable.Range(0, System.Math.Max(group, 0)).SelectMany(FeatureScenes.Gems)).ToArray());
            Open(group < 0 ? FeatureScenes.ImageHO : FeatureScenes.GroupsHO, saved.Concat(new object[] { "INVENTORY.TOOLS", new[] { "ce_01_corkscrew" } }).ToArray());
            UnityHost.Run(1.5f);
            Assert.IsType<PanelModeHO>(Panel.Instance.CurrentMode);

            var first = GameObject.Find(gems[0]);
            Click(first.transform.position);
            UnityHost.Run(2.5f);
            Assert.True(Ev(gems[0]).IsCompleted);
            Assert.False(first.activeSelf);
            switch (group)
            {
                case -1:
                    var shown = Object.FindObjectsOfType<HOImageIndicator>().Select(i => i.GetEventID()).OrderBy(e => e);
                    Assert.Equal(gems.Skip(1).Take(3), shown);
                    break;
                case 0:
                    Assert.Equal("4", Find<HOTextCounterIndicator>().GetComponent<Text>().text);
                    break;
                case 1:
                    Assert.Equal("found ready ready ready ready ready ready", Find<HOStoryHOTextIndicator>().GetComponent<Text>().text);
                    break;
                case 2:
                    var visible = Object.FindObjectsOfType<HOStaticImageIndicator>().Where(i => i.gameObject.IsVisible()).Select(i => i.GetEventID());
                    Assert.Equal(new[] { gems[0] }, visible);
                    break;
                case 4:  // flown into the chest
                    Assert.Equal(Pos("Chest"), first.transform.position);
                    Assert.Equal(new[] { gems[0] }, Object.FindObjectsOfType<HOFlyTargetObjectEnabler>().Where(i => i.transform.Find("Mark").gameObject.activeSelf).Select(i => i.GetEventID()));
                    var hourglass = Find<HourglassPanel>();
                    Click(Pos(gems[8]));
                    Assert.False(hourglass.IsHourglassPictureVisible);
                    for (int i = 0; i < 300 && !hourglass.IsHourglassPictureVisible; i++) UnityHost.Step();
                    Assert.True(hourglass.IsHourglassPictureVisible);
                    Assert.True(Ev(gems[8]).IsCompleted);
                    UnityHost.Run(0.6f);  // shown off on its arrival, then back
                    Assert.Equal(Pos("HourglassDemonstration"), hourglass.transform.position);
                    UnityHost.Run(1.5f);
                    Assert.Equal(Pos("HourglassOut"), hourglass.transform.position);
                    break;
            }
        }

        // The panda's image shows once the first box is opened in the scene, and its drop completes the drag.
        [Fact]
        public void DragImageShowsWhenItsEventOpensAndItsDropCompletesIt()
        {
            const string drag = "01j_event_drag_panda";
            Open(FeatureScenes.JewelryHO);
            var panda = Object.FindObjectsOfType<HODraggableImage>().Single(i => i.GetEvent().ID == drag);
            Assert.False(panda.gameObject.IsVisible());
            // A picture of the list, even of an object not yet to be found, and a drag image tell their titles under the pointer.
            var medal = Object.FindObjectsOfType<HOImageIndicator>().Single(i => i.EventWatcher != null && i.GetEventID() == "01j_event_zoo_medal");
            Assert.Equal("Zoo medal", TooltipAt(medal.transform.position));

            Click(Pos("01j_active_object_open_box_1"));
            Assert.True(panda.gameObject.IsVisible());
            UnityHost.Run(1.5f);
            Assert.Equal("Panda", TooltipAt(panda.transform.position));
            Click(panda.transform.position);  // closes the drag tutorial and takes the image
            UnityHost.Run(1);  // the tutorial's fade goes
            var target = Object.FindObjectsOfType<HODraggableImageTarget>().Single(t => (string)Get(t, "eventID") == drag);
            Click(target.transform.position);
            Assert.True(Ev(drag).IsCompleted);
            Assert.True(Ev("01j_event_zoo_medal").IsReady);
            UnityHost.Run(0.5f);
            Assert.True(panda == null);
            Assert.False(target.gameObject.IsVisible());
        }

        // The image HO played through: the pictures, the drag images dropped on their places (each bringing
        // its object), the box opened; the last find takes the rings, which reach the inventory in the wedding room.
        [Fact]
        public void ImageHOPlaysThroughToTheRingsAndLeadsBackToTheWeddingRoom()
        {
            Open(FeatureScenes.ImageHO);
            UnityHost.Run(1.5f);  // the first picture's tutorial, closed by the first click
            foreach (var e in FeatureScenes.Images.Concat(new[] { "drag_wings", "griffin", "drag_rabbit", "rabbit", "drag_feather_1", "drag_feather_2", "drag_feather_3", "dreamcatcher" }).Select(i => "01j2_event_" + i))
                Collect(e);
            Click(Pos("01j2_active_object_open_box"));
            Click(Pos("01j2_event_scissors"));
            UnityHost.Run(2);
            Assert.True(Ev("01j2_find_rings").IsCompleted);
            Assert.Equal(Playfields.WeddingRoom, Playfield.Current.ContainerID);
            Assert.Equal("Rings", CloseToolFoundWindow());
            UnityHost.Run(1);  // a first visit: the tutorial's mode is asked once the found tool's window is closed
            Click(Find<TutorialModeSelectDialog>().transform.Find("OnPressNoneButton").position);
            UnityHost.Run(1);
            Assert.Contains("00_rings", PlayerDB.Data.GetArrayValue("INVENTORY.TOOLS", null));
        }

        /// <summary>A click on the object of the event, or its drag image dropped on its place; the event completes.</summary>
        static void Collect(string e)
        {
            if (e.Contains("_drag_"))
            {
                Click(Object.FindObjectsOfType<HODraggableImage>().Single(i => i.GetEvent().ID == e).transform.position);
                UnityHost.Run(1);  // a drag tutorial's window, closed by the click, fades
                Click(Object.FindObjectsOfType<HODraggableImageTarget>().Single(t => (string)Get(t, "eventID") == e).transform.position);
            }
            else Click(Pos(e));
            UnityHost.Run(1);
            Assert.True(Ev(e).IsCompleted, e);
        }

        // The drag-image HO played through: the moon with its tutorial, the clevers and the boxes, the list's objects
        // and drag images; the key found last brings the room key, which reaches the inventory in the princess room.
        [Fact]
        public void DragImageHOPlaysThroughToTheRoomKeyAndLeadsBackToThePrincessRoom()
        {
            Open(FeatureScenes.JewelryHO);
            Click(Pos("CollectionMoon"));
            UnityHost.Run(2.5f);
            Click(Find<TutorialWindow>().Position);  // the moon tutorial's window, read
            UnityHost.Run(1);
            Assert.True(Ev("01ho_moon_collection_tutorial_event").IsCompleted);
            foreach (var e in new[] { "active_object_open_box_2", "event_add_clever_1", "event_add_clever_2", "event_add_clever_3", "event_add_clever_4",
                "active_object_open_box_3", "active_object_open_box_1", "event_drag_panda", "event_zoo_medal", "event_arrow", "event_crown", "event_owl", "event_scorpio", "event_drag_rag", "event_mirror",
                "event_drag_horn", "event_unicorn", "event_drag_dragon", "event_dragon", "event_drag_scissors", "event_paper", "event_gargoyle", "event_minotaur", "event_spider", "event_key" })
                Collect("01j_" + e);
            UnityHost.Run(1);
            Assert.True(Ev("01j_tool_find_01_room_key").IsCompleted);
            Assert.Equal("01_princess_room", Playfield.Current.ContainerID);
            UnityHost.Run(1);
            CloseToolFoundWindow();
            UnityHost.Run(1);
            Assert.Contains("01_room_key", PlayerDB.Data.GetArrayValue("INVENTORY.TOOLS", null));
        }

        // The nanny's comics in her zoom: frames on panel clicks, or skipped by the cheat key; the flynote follows.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ComicsShowsItsFramesOnPanelClicksAndCompletesItsEvent(bool skip)
        {
            StartTutorials("OnPressNoneButton");
            Click(Pos("nanny"));
            Click(Pos("link_zoom_nanny"));
            UnityHost.Run(0.5f);
            var panel = Panel.Instance.GetMode<PanelModeComics>();
            var comics = Find<Comics>();
            var curtain = comics.transform.Find("Curtain").gameObject;
            Assert.Same(panel, Panel.Instance.CurrentMode);
            Assert.Equal("The nanny hurries in.", panel.Text);
            Assert.True(curtain.IsVisible());
            Assert.False(GameObject.Find("Note").IsVisible());
            if (skip)
            {
                UnityPlayer.PlayerInput.Key(KeyCode.S);
            }
            else
            {
                Click(panel.ComicsPanel.transform.position);  // too early: the continue button is not shown yet
                Assert.Equal("The nanny hurries in.", panel.Text);
                UnityHost.Run(1);
                Click(panel.ComicsPanel.transform.position);
                Assert.True(comics.AudioSource.isPlaying);
                UnityHost.Run(1);
                Click(panel.ComicsPanel.transform.position);
                Assert.False(comics.AudioSource.isPlaying);
                Assert.NotNull(comics.transform.Find("Picture(Clone)"));
                Assert.False(Ev("00_comics_nanny_1").IsCompleted);
                UnityHost.Run(1);
                Click(panel.ComicsPanel.transform.position);
            }
            Assert.True(Ev("00_comics_nanny_1").IsCompleted);
            UnityHost.Run(0.5f);
            Assert.False(curtain.IsVisible());
            Assert.True(GameObject.Find("Note").IsVisible());
            Assert.IsType<PanelModeQuest>(Panel.Instance.CurrentMode);
            Assert.True(Ev("00_click_flynote").IsReady);
        }

        /// <summary>Plays the second cupboard HO, entered from the nanny's room, from its start to its end,
        /// waiting the given time and pressing the hint or not.</summary>
        void PlaySymbols(float seconds, bool pressHint)
        {
            Open(LevelObjects.NannysRoom, "EVENT.ce_02_click_get_feature", 1);
            Click(Pos("To " + LevelObjects.CupboardHO2));
            UnityHost.Run(1);
            var symbols = Enumerable.Range(0, 16).Select(i => "ce_03c_event_symbol_" + i).ToArray();
            Click(Pos(symbols[0]));
            UnityHost.Run(seconds, 0.5f);
            if (pressHint) Click(Find<HintButton>().transform.position);
            UnityHost.Run(2);
            foreach (var e in symbols.Skip(1))
            {
                Click(Pos(e));
                UnityHost.Run(0.2f);
            }
            UnityHost.Run(1.5f);
            Assert.True(Ev(HOEnd).IsCompleted);
            CloseToolFoundWindow();  // the crest taken on the way out
            UnityHost.Run(1);
        }

        const string HOEnd = "ce_03c_ho2_event_part_1_complete";

        [Fact]
        public void AchievementsAreEarnedSavedAndShownInTheirRoom()
        {
            PlaySymbols(20, false);
            Assert.InRange(EventRangeStatisticCollector.GetTime(HOEnd), 20, 30);
            Assert.True(Ev(FeatureScenes.Achievements[0]).IsCompleted);
            Assert.True(Ev(FeatureScenes.Achievements[2]).IsCompleted);
            PlayerDB.Instance.CurrentPlayer.Save();

            FreshStart();
            EventManager.Instance.Init();
            Travel(PanelScene.Room);
            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            Click(Pos("ToAchievements"));
            UnityHost.Run(0.5f);
            Assert.Equal(FeatureScenes.AchievementsRoom, Playfield.Current.ContainerID);
            var zones = Object.FindObjectsOfType<ZoomZone>().ToDictionary(z => z.TargetContainerId);
            Assert.True(zones["zoom_" + FeatureScenes.Achievements[0]].IsAvailable);
            Assert.False(zones["zoom_" + FeatureScenes.Achievements[1]].IsAvailable);
            Click(zones["zoom_" + FeatureScenes.Achievements[0]].transform.position);
            UnityHost.Run(0.5f);
            Assert.True(Ev(FeatureScenes.Achievements[0] + "_shown").IsCompleted);
            Assert.Equal("Clean", Panel.Instance.CurrentMode.Name);
            UnityHost.Run(1);  // it stays open, and its zone once closed
            Assert.NotNull(Find<Zoom>());

            Click(new Vector2(7, 4));
            UnityHost.Run(0.7f);
            Assert.True(zones["zoom_" + FeatureScenes.Achievements[0]].IsAvailable);
            Click(Pos("Back"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
            // The map button of the CE map and of the room leads to the CE map.
            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            Click(Pos("ToAchievements"));
            UnityHost.Run(0.5f);
            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
        }

        [Fact]
        public void AchievementsStayOpenAfterAHintOrTooLong()
        {
            PlaySymbols(70, true);
            Assert.Equal(1, EventRangeStatisticCollector.GetHintPressedCount(HOEnd));
            Assert.False(Ev(FeatureScenes.Achievements[0]).IsCompleted);
            Assert.False(Ev(FeatureScenes.Achievements[2]).IsCompleted);
        }
    }
}
