using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;
using static UnityPlayer.SceneFile;

namespace Tests
{
    /// <summary>Opens playfield scenes built by the test under the Panel scene and clicks on them.</summary>
    public abstract class SceneFeatureTest : GameTest
    {
        protected const string HOScene = "21_treasures_ho_2";
        protected static readonly string[] Emeralds = { "21_ho_event_emerald_1", "21_ho_event_emerald_2", "21_ho_event_emerald_3", "21_ho_event_emerald_4", "21_ho_event_emerald_5" };

        protected static Event Ev(string id) { return EventManager.Instance.GetEvent(id); }


        /// <summary>Boots with a player (beforePanel sets saved values) and a panel, opens the given playfield scene built by the test.</summary>
        protected static void OpenScene(string container, System.Action<Transform> build, System.Action beforePanel = null)
        {
            BootWithPlayer();
            if (beforePanel != null) beforePanel();
            SceneFeatures.Panel();
            UnityHost.RegisterScene(container, () => build(SceneFeatures.Playfield(container).transform));
            SceneManager.LoadScene(container);
            UnityHost.Step();
            UnityHost.Step();
        }
    }

    public class SceneFeatureTests : SceneFeatureTest
    {
        static readonly string[] Pairs = { "mermaid", "phoenix", "griffin", "unicorn", "vampire", "time", "storm", "wine", "fortune", "art", "crush", "winter" };

        /// <summary>An indicator's crossing animation stands at its last frame.</summary>
        static bool Crossed(Component indicator)
        {
            var animator = indicator.GetComponentInChildren<SpriteAnimator>();
            var frames = (Sprite[])Get(animator, "frames");
            return animator.GetComponent<SpriteRenderer>().sprite == frames[frames.Length - 1];
        }

        [Fact]
        public void HOWordListCollectsObjectsAndCompletesTheSceneEvent()
        {
            HOObject[] objects = null;
            var events = Pairs.Select(p => "21_ho_pair_" + p).ToArray();
            OpenScene("21_treasures_ho_1", root =>
            {
                objects = events.Select((id, i) => SceneFeatures.HOObject(root, id, new Vector2(i % 6 * 2 - 5, i / 6 * 2))).ToArray();
                Add<HOClassicTextMatrixBuilder>(SceneFeatures.HOGame(root).gameObject,
                    "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix"), "hoIndicator", SceneFeatures.TextIndicatorPrefab(), "hoEvents", events);
            });
            foreach (var id in new[] { "21_ho_click_open_cover", "21_ho_click_left_box_cover", "21_ho_drag_portrait_part" }) Ev(id).Complete(true);
            UnityHost.Step();

            Assert.IsType<PanelModeHO>(Panel.Instance.CurrentMode);
            var indicators = UnityEngine.Object.FindObjectsOfType<HOTextIndicator>();
            Assert.Equal(Pairs.Select(p => char.ToUpper(p[0]) + p.Substring(1)).OrderBy(t => t), indicators.Select(i => i.GetComponent<Text>().text).OrderBy(t => t));

            var hint = HintManager.Instance.FindBestHintCandidate();
            Assert.Contains(hint.Object, objects.Select(o => o.gameObject));

            for (int i = 0; i < 11; i++) Click(objects[i].transform.position);
            UnityHost.Run(1.2f);
            Assert.All(objects.Take(11), o => Assert.False(o.gameObject.activeSelf));
            var crossed = indicators.Where(Crossed).Select(i => i.GetEventID());
            Assert.Equal(events.Take(11).OrderBy(e => e), crossed.OrderBy(e => e));
            Assert.False(Ev("21_ho_all_pairs_coins_find").IsCompleted);
            Assert.Same(objects[11].gameObject, HintManager.Instance.FindBestHintCandidate().Object);

            Click(objects[11].transform.position);
            UnityHost.Run(1.2f);
            Assert.True(Ev("21_ho_all_pairs_coins_find").IsCompleted);
        }

        // Each indicator kind its builder makes: the first emerald collected marks it found.
        [Theory]
        [InlineData("image")]
        [InlineData("counter")]
        [InlineData("story")]
        [InlineData("group")]
        [InlineData("static")]
        public void HOIndicatorKindsMarkTheCollectedObject(string kind)
        {
            HOObject[] objects = null;
            OpenScene(HOScene, root =>
            {
                objects = Emeralds.Select((id, i) => SceneFeatures.HOObject(root, id, new Vector2(i * 2 - 4, 2), kind == "group" ? "emeralds" : null)).ToArray();
                var game = SceneFeatures.HOGame(root).gameObject;
                if (kind == "image")
                {
                    Add<HOImageMatrixBuilder>(game, "windowSize", 3, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/ImageMatrix", image: true),
                        "hoIndicator", SceneFeatures.ImageIndicatorPrefab(),
                        "hoImages", Emeralds.Select(e => new HOImageMatrixBuilder.HOImage { eventID = e, image = SceneFeatures.Blank() }).ToArray());
                    return;
                }
                Add<HOIndicatorBuildersController>(game, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix", group: kind == "group" ? "emeralds" : null));
                if (kind == "counter")
                    Add<HOTextCounterBuilder>(game, "hoIndicator", SceneFeatures.CounterIndicatorPrefab(), "hoEvents", Emeralds);
                if (kind == "story")
                    Add<HOStoryHOTextBuilder>(game, "hoIndicator", SceneFeatures.StoryIndicatorPrefab(), "formatStringKey", "{0} {1} {2} {3} {4}",
                        "storyHOFragments", Emeralds.Select(e => new StoryHOFragment { eventID = e, unavailableStringKey = "no", readyStringKey = "ready", completedStringKey = "found" }).ToArray());
                if (kind == "static")
                {
                    var prefab = SceneFeatures.StaticImageIndicatorPrefab();
                    foreach (var e in Emeralds) Set(game.AddComponent<HOTextEventIndicatorBuilder>(), "hoIndicator", prefab, "hoEventID", e);
                }
            });
            Ev("21_ho2_start").Complete(true);
            UnityHost.Step();
            Assert.IsType<PanelModeHO>(Panel.Instance.CurrentMode);

            Click(objects[0].transform.position);
            UnityHost.Run(1.5f);
            Assert.False(objects[0].gameObject.activeSelf);
            Assert.True(Ev(Emeralds[0]).IsCompleted);
            switch (kind)
            {
                case "image":
                    var shown = UnityEngine.Object.FindObjectsOfType<HOImageIndicator>().Select(i => i.GetEventID()).OrderBy(e => e);
                    Assert.Equal(new[] { Emeralds[1], Emeralds[2], Emeralds[3] }, shown);
                    break;
                case "counter":
                    Assert.Equal("4", UnityEngine.Object.FindObjectOfType<HOTextCounterIndicator>().GetComponent<Text>().text);
                    break;
                case "story":
                    Assert.Equal("found ready ready ready ready", UnityEngine.Object.FindObjectOfType<HOStoryHOTextIndicator>().GetComponent<Text>().text);
                    break;
                case "static":
                    var visible = UnityEngine.Object.FindObjectsOfType<HOStaticImageIndicator>().Where(i => i.gameObject.IsVisible()).Select(i => i.GetEventID());
                    Assert.Equal(new[] { Emeralds[0] }, visible);
                    break;
            }
        }

        [Fact]
        public void DraggedImageDroppedOnItsTargetCompletesItsEvent()
        {
            const string drag = "21_ho_drag_portrait_part";
            HODraggableImageTarget target = null;
            OpenScene("21_treasures_ho_1", root =>
            {
                target = SceneFeatures.DraggableImageTarget(root, drag, new Vector2(3, 2));
                Add<HODraggableImageMatrixBuilder>(SceneFeatures.HOGame(root).gameObject, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/ImageMatrix", image: true),
                    "hoIndicator", SceneFeatures.DraggableImageIndicatorPrefab(),
                    "hoImages", new[] { new HODraggableImageMatrixBuilder.HOImage { eventID = "", dragEventID = drag, image = SceneFeatures.Blank() } });
            });
            var image = UnityEngine.Object.FindObjectOfType<HODraggableImage>();
            Assert.Same(target.gameObject, HintManager.Instance.FindBestHintCandidate().Object);

            Click(image.transform.position);
            UnityHost.Run(0.3f);
            Click(target.transform.position);
            Assert.True(Ev(drag).IsCompleted);
            Assert.True(Ev("21_ho_pair_art").IsReady);
            UnityHost.Run(0.5f);
            Assert.Null(UnityEngine.Object.FindObjectOfType<HODraggableImage>());
            Assert.False(target.gameObject.IsVisible());
        }

        [Fact]
        public void ZoomZoneOpensItsZoomAndTheZoomCloses()
        {
            ZoomZone zone = null;
            OpenScene("00_wedding_room", root =>
            {
                SceneFeatures.ZoomPrefab("00_wedding_room", "00_zoom_teatable");
                zone = SceneFeatures.ZoomZone(root, "00_zoom_teatable", new Vector2(-3, -3));
            });
            Ev("00_click_flynote").Complete(true);
            UnityHost.Step();

            Click(zone.transform.position);
            var zoom = zone.CurrentlyOpenedZoom;
            Assert.NotNull(zoom);
            Assert.NotNull(zoom.GetComponent<BezierZoomAnimation>());
            UnityHost.Run(0.5f);
            Assert.Equal(Vector3.one, zoom.transform.localScale);

            Click(new Vector2(7, 4));  // outside the frame: the fade
            UnityHost.Run(0.7f);
            Assert.True(zone.CurrentlyOpenedZoom == null);

            Click(zone.transform.position);
            UnityHost.Run(0.5f);
            Assert.Equal("Close", InputDispatcher.Instance.FindHitInfo(Camera.main.WorldToScreenPoint(new Vector2(2.5f, 1.5f))).GameObject.name);
            Click(new Vector2(2.5f, 1.5f));  // the close button
            UnityHost.Run(0.7f);
            Assert.True(zone.CurrentlyOpenedZoom == null);

            Click(zone.transform.position);
            UnityHost.Run(0.5f);
            Assert.NotNull(zone.CurrentlyOpenedZoom);
            foreach (var e in new[] { "00_click_eat_cake_1", "00_click_eat_cake_2", "00_click_drink_tea", "00_find_glove_1", "00_find_leaf" })
                Ev(e).Complete(true);
            UnityHost.Run(0.7f);
            Assert.True(zone.CurrentlyOpenedZoom == null);
            Assert.False(zone.IsAvailable);
        }

        static readonly string[] Achievements = { "achievement_1_ho_without_hint", "achievement_1_mg_without_skip", "achievement_ho_less_than_time" };

        /// <summary>Plays the emerald HO from its start to its end in the given time, pressing hint and
        /// skip or not, with the statistic collector on the HO event and the three achievements watching it.</summary>
        void PlayRangeWithAchievements(float seconds, bool pressHintAndSkip)
        {
            OpenScene(HOScene, root =>
            {
                var stats = Object("Stats", root);
                Add<EventWatcher>(stats, "eventID", "21_ho_emeralds_complete");
                Add<EventRangeStatisticCollector>(stats, "firstEventID", "21_ho2_start");
                var achievements = Object("Achievements", root);
                Add<EventGroupWatcher>(achievements, "eventIds", new[] { "21_ho_emeralds_complete" }, "notifyOnStart", true, "notifyOnSetEvents", true, "notifyOnStateChange", true, "delayedMessage", true);
                Add<AchievementNWithoutHint>(achievements, "eventToComplete", Achievements[0], "N", 1);
                Add<AchievementNWithoutSkip>(achievements, "eventToComplete", Achievements[1], "N", 1);
                Add<AchievementRangeLessThanTime>(achievements, "eventToComplete", Achievements[2], "time", 60f);
            });
            Ev("21_ho2_start").Complete(true);
            UnityHost.Run(seconds, 0.5f);
            if (pressHintAndSkip)
            {
                HintManager.Instance.FindBestHintCandidate();
                Playfield.Current.BroadcastMessage("OnSkipButtonPressed", null, SendMessageOptions.DontRequireReceiver);
            }
            foreach (var e in Emeralds) Ev(e).Complete(false);
            UnityHost.Step();
            UnityHost.Step();
        }

        [Fact]
        public void AchievementsCompleteForARangeWithoutHintOrSkipWithinTheTime()
        {
            PlayRangeWithAchievements(20, false);
            Assert.True(Ev("21_ho_emeralds_complete").IsCompleted);
            Assert.InRange(EventRangeStatisticCollector.GetTime("21_ho_emeralds_complete"), 19.9, 20.5);
            Assert.All(Achievements, a => Assert.True(Ev(a).IsCompleted, a));
        }

        [Fact]
        public void AchievementsStayOpenAfterAHintASkipOrTooLong()
        {
            PlayRangeWithAchievements(70, true);
            Assert.Equal(1, EventRangeStatisticCollector.GetHintPressedCount("21_ho_emeralds_complete"));
            Assert.Equal(1, EventRangeStatisticCollector.GetSkipPressedCount("21_ho_emeralds_complete"));
            Assert.All(Achievements, a => Assert.False(Ev(a).IsCompleted, a));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ComicsShowsItsFramesOnPanelClicksAndCompletesItsEvent(bool skip)
        {
            Comics comics = null;
            var picture = UnityHost.RegisterPrefab("Comics/Picture", root => root.AddComponent<SpriteRenderer>());
            OpenScene("00_wedding_room", root => comics = SceneFeatures.Comics(root, "00_comics_nanny_1", picture));
            var panel = Panel.Instance.GetMode<PanelModeComics>();
            Ev("00_click_comics_nanny_1").Complete(true);
            UnityHost.Step();
            Assert.Same(panel, Panel.Instance.CurrentMode);
            Assert.Equal("The nanny hurries in.", panel.Text);
            if (skip)
            {
                panel.ComicsPanel.OnPressSkipButton();
                Assert.True(Ev("00_comics_nanny_1").IsCompleted);
                return;
            }

            Click(panel.ComicsPanel.transform.position);  // too early: the continue button is not shown yet
            Assert.Equal("The nanny hurries in.", panel.Text);
            UnityHost.Run(1);
            Assert.True(panel.ContinueButtonVisible);
            Click(panel.ComicsPanel.transform.position);
            Assert.True(comics.AudioSource.isPlaying);
            UnityHost.Run(1);
            Click(panel.ComicsPanel.transform.position);
            Assert.False(comics.AudioSource.isPlaying);
            Assert.NotNull(comics.transform.Find("Picture(Clone)"));
            Assert.False(Ev("00_comics_nanny_1").IsCompleted);
            UnityHost.Run(1);
            Click(panel.ComicsPanel.transform.position);
            Assert.True(Ev("00_comics_nanny_1").IsCompleted);
            Assert.IsType<PanelModeQuest>(Panel.Instance.CurrentMode);
        }
    }
}
