/*
 * Tests the panel's helpers on a loaded playfield: the hint and skip buttons, the map and zoom
 * links, glints and the task button. The hint and skip buttons each sit under a RechargingControl
 * that fills over the difficulty's recharge time. A press only acts when the control is full, and
 * acting empties it. Each test loads progress as key/value pairs, advances host time through
 * UnityHost, clicks world positions from Pos, and checks sprites, opacities, containers and
 * black-bar messages.
 */
using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;
using Xunit;

namespace Tests
{
    public class HintTests : PlayfieldTest
    {
        [Fact]
        public void HintShowsTheBestCandidateDischargesRechargesAndTellsWhenNothingIsLeft()
        {
            // The ice and the shrimp are gone: once the corkscrew is found, nothing is left to hint.
            LoadPlayfield(IceMelted.Take(16).Concat(new object[] { "EVENT.ce_01_find_shrimp", 9, "INVENTORY.TOOLS", new[] { "ce_01_shrimp" } }).ToArray());
            var button = Object.FindObjectOfType<HintButton>();
            var charge = button.GetComponentInParent<RechargingControl>();
            // The charge is shown by a sequence of frames and by a sign that lights up once full.
            var frames = charge.transform.Find("Charge").GetComponent<SpriteRenderer>();
            var ready = charge.transform.Find("Ready").gameObject;
            // On load the hint charge is empty: the button takes no clicks and the Ready sign is
            // fully transparent.
            Assert.False(button.gameObject.IsRespondable());
            Assert.Equal(0, ready.GetBranchOpacity());
            // Halfway through the recharge time the charge shows frame 4. A second past the full
            // time it is recharged: frame 9 shows and Ready is opaque.
            UnityHost.Run(Game.Settings.DifficultyMode.HintRechargeTime / 2, 0.5f);
            Assert.Same(Frame(frames, 4), frames.sprite);
            UnityHost.Run(Game.Settings.DifficultyMode.HintRechargeTime / 2 + 1, 0.5f);
            Assert.True(charge.IsRecharged);
            Assert.True(button.gameObject.IsRespondable());
            Assert.Same(Frame(frames, 9), frames.sprite);
            Assert.Equal(1, ready.GetBranchOpacity());

            // A hint puts the sparkle on the corkscrew and empties the charge. The sparkle is gone
            // a second later.
            Click(button.transform.position);
            var sparkle = Object.FindObjectOfType<HintAnimation>();
            Assert.Equal(Pos("Corkscrew"), sparkle.transform.position);
            Assert.False(charge.IsRecharged);
            Assert.False(button.gameObject.IsRespondable());
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<HintAnimation>());
            // The level is stored in player data; one second after the hint it lies between 0.01
            // and 0.1.
            Assert.InRange(PlayerDB.Data.GetValue("HINT.LEVEL", 0f), 0.01f, 0.1f);
            Assert.Same(Frame(frames, 0), frames.sprite);
            Assert.Equal(0, ready.GetBranchOpacity());

            // Once the corkscrew is picked up nothing is left to hint. A full press then shows the
            // message, places no sparkle and keeps the charge full.
            Click(Pos("Corkscrew"));
            UnityHost.Run(0.2f);
            CloseToolFoundWindow();
            charge.Recharge();
            Click(button.transform.position);
            Assert.Null(Object.FindObjectOfType<HintAnimation>());
            AssertBlackBar("BBT_NOTHING_TO_HINT");
            Assert.True(charge.IsRecharged);
        }
    
        static Sprite Frame(SpriteRenderer renderer, int index)
        {
            // Reads the private frames array of the SequenceRecharge on the same object as the
            // renderer.
            return ((Sprite[])SceneFile.Get(renderer.GetComponent<SequenceRecharge>(), "frames"))[index];
        }

        /// <summary>
        /// Counts OnSkipButtonPressed calls on the playfield's object.
        /// </summary>
        class SkipListener : MonoBehaviour
        {
            public int presses;
            void OnSkipButtonPressed(SkipButton button) { presses++; }
        }

        [Fact]
        public void SkipInAMinigameTellsThePlayfieldAndDischarges()
        {
            LoadPlayfield();
            var listener = Playfield.Current.gameObject.AddComponent<SkipListener>();
            var button = Object.FindObjectOfType<SkipButton>();
            var charge = button.GetComponentInParent<RechargingControl>();
            // The skip button is used in the panel's Minigame mode.
            global::Panel.Instance.SetMode("Minigame");
            var mask = charge.GetComponentInChildren<SpriteMask>();
            // The mask's height tracks the charge: 0.6–0.65 at half time and 1.25 when full.
            UnityHost.Run(Game.Settings.DifficultyMode.SkipRechargeTime / 2, 0.5f);
            Assert.InRange(mask.size.y, 0.6f, 0.65f);
            UnityHost.Run(Game.Settings.DifficultyMode.SkipRechargeTime / 2 + 1, 0.5f);
            Assert.True(charge.IsRecharged);
            Assert.Equal(1.25f, mask.size.y, 3);

            // The first press reaches the playfield and empties the charge. A second press on the
            // empty charge is not passed on.
            Click(button.transform.position);
            Assert.Equal(1, listener.presses);
            Assert.False(charge.IsRecharged);
            Click(button.transform.position);
            Assert.Equal(1, listener.presses);
        }

        [Fact]
        public void MapOpensFromTheTableMarksItsLinksAndTravelsBackThenAZoomZoneIsHinted()
        {
            LoadPlayfield("EVENT.ce_01_click_mirror", 1, "EVENT.ce_01_comics_husband_1", 2);
            Travel(PanelScene.Room);
            // The table's link, and a sign by it, tell its name under the pointer.
            var tooltip = Object.FindObjectOfType<TextTooltip>();
            // Hovering either the link or its sign for 0.1 s shows the table's tooltip.
            foreach (var name in new[] { "ToTable", "TableSign" })
            {
                UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos(name)));
                UnityHost.Run(0.1f);
                Assert.True(tooltip.IsVisible);
                Assert.Equal(GameStrings.Instance.GetString("LINK_TOOLTIP_CE_01_ZOOM_TABLE"), tooltip.Text);
            }
            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            Click(Pos("MapButton"));
            UnityHost.Run(0.5f);
            // The map marks the room as current, at scale 0.55, with its name, not completed and
            // with collection tasks.
            Assert.Equal(PanelScene.Map, Playfield.Current.ContainerID);
            var room = GameObject.Find(PanelScene.Room).GetComponent<MapLink>();
            Assert.True(room.IsCurrent);
            Assert.True(room.transform.Find("IsCurrent").gameObject.activeSelf);
            Assert.Equal(0.55f, room.transform.localScale.x, 3);
            Assert.Equal(GameStrings.Instance.GetString("LINK_TOOLTIP_CE_01_PRINCESS_ROOM"), room.GetComponentInChildren<Text>().text);
            Assert.False(room.transform.Find("Completed").gameObject.activeSelf);
            Assert.True(room.transform.Find("HasCollectionTasks").gameObject.activeSelf);

            // Clicking the room on the map travels back to it.
            Click(room.transform.position);
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            var charge = Object.FindObjectOfType<HintButton>().GetComponentInParent<RechargingControl>();
            charge.Recharge();
            Click(Object.FindObjectOfType<HintButton>().transform.position);
            // In the room the hint targets one of the two zoom zones. Unlike the corkscrew hint
            // above, it leaves the charge full.
            Assert.Contains(Object.FindObjectOfType<HintAnimation>().transform.position, new[] { Pos("Zone ce_01_zoom_door"), Pos("Zone ce_01_zoom_cage") });
            Assert.True(charge.IsRecharged);

            Click(Pos("ToTable"));
            UnityHost.Run(0.5f);
            Assert.Equal(PanelScene.Playfield, Playfield.Current.ContainerID);

            // With all of its scenes done, the room is marked so.
            var group = (MainSceneContainer)EventManager.Instance.Containers.GetContainer(PanelScene.Room);
            // Every event of each container in the room's group is completed, so the map shows the
            // room done with no tasks.
            foreach (var container in EventManager.Instance.Containers.containers.Values.Where(group.ContainsContainer))
                foreach (var e in container.FindEvents<Event>(e => true))
                    e.Complete(true);
            Travel(PanelScene.Map);
            room = GameObject.Find(PanelScene.Room).GetComponent<MapLink>();
            Assert.True(room.transform.Find("Completed").gameObject.activeSelf);
            Assert.False(room.transform.Find("HasTasks").gameObject.activeSelf);
        }
    
        [Fact]
        public void GlintsRunOverWhatCanBeDoneNow()
        {
            LoadPlayfield();
            // After 1.6 s a spark runs on the corkscrew, and one second later it is gone. With
            // GlintManager inactive, no spark appears.
            UnityHost.Run(1.6f);
            var spark = Object.FindObjectOfType<Spark>();
            Assert.Equal("Corkscrew", spark.transform.parent.name);
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<Spark>());

            Playfield.Current.GetComponent<GlintManager>().IsActive = false;
            UnityHost.Run(1.6f);
            Assert.Null(Object.FindObjectOfType<Spark>());
        }

        [Fact]
        public void TaskButtonTellsTheCurrentTaskAndShowsWhenItChanges()
        {
            LoadPlayfield("EVENT.ce_01_first_visit", 1);
            var button = Object.FindObjectOfType<SingleTaskManagerButton>();
            Click(button.transform.position);
            AssertBlackBar("TASK_FIND_CORKSCREW");

            Click(Pos("Corkscrew"));
            // Finding the corkscrew changes the task, and the button gets a SpriteAnimator to show
            // it.
            Assert.NotNull(button.GetComponentInChildren<SpriteAnimator>());
            Click(button.transform.position);  // beside the found tool's window: its fade takes the click and closes it
            UnityHost.Run(0.6f);
            Assert.Null(Object.FindObjectOfType<ToolFoundWindow>());
            // That click only closed the window, so the bar still shows the earlier task. The next
            // click shows the new one.
            AssertBlackBar("TASK_FIND_CORKSCREW");
            Click(button.transform.position);
            AssertBlackBar("TASK_MELT_ICE");
        }
    }
}
