using System.Linq;
using GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;
using static UnityPlayer.SceneFile;

namespace Tests
{
    public class SceneFeatureTests : GameTest
    {
        const string HOScene = "21_treasures_ho_2";
        static readonly string[] Pairs = { "mermaid", "phoenix", "griffin", "unicorn", "vampire", "time", "storm", "wine", "fortune", "art", "crush", "winter" };
        static readonly string[] Emeralds = { "21_ho_event_emerald_1", "21_ho_event_emerald_2", "21_ho_event_emerald_3", "21_ho_event_emerald_4", "21_ho_event_emerald_5" };

        public SceneFeatureTests()
        {
            Application.logMessageReceived += (c, st, t) => { if (t == LogType.Exception) System.Console.WriteLine(st); };
        }

        /// <summary>An indicator's crossing animation stands at its last frame.</summary>
        static bool Crossed(Component indicator)
        {
            var animator = indicator.GetComponentInChildren<SpriteAnimator>();
            var frames = (Sprite[])Get(animator, "frames");
            return animator.GetComponent<SpriteRenderer>().sprite == frames[frames.Length - 1];
        }

        static Event Ev(string id) { return EventManager.Instance.GetEvent(id); }

        /// <summary>A left click at a world point, through the mouse and the input dispatcher.</summary>
        static void Click(Vector2 world)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(world));
            UnityHost.SetMouseButton(0, true);
            UnityHost.Step();
            UnityHost.SetMouseButton(0, false);
            UnityHost.Step();
        }

        /// <summary>Boots with a player and a panel, opens the given playfield scene built by the test.</summary>
        static void OpenScene(string container, System.Action<Transform> build)
        {
            BootWithPlayer();
            // The fixture's reset of the statics made the connected mouse before any InputDispatcher
            // stood; it is made again now, as at its first use in a running game.
            typeof(MousePointer).TypeInitializer.Invoke(null, null);
            SceneFeatures.Panel();
            UnityHost.RegisterScene(container, () => build(SceneFeatures.Playfield(container).transform));
            SceneManager.LoadScene(container);
            UnityHost.Step();
            UnityHost.Step();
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
            Assert.Equal(12, indicators.Length);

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
    }
}
