/*
 * Plays the panel scene's playfield with the simulated mouse and checks the inventory bar.
 * PlayfieldTest boots a player, writes any saved key/value pairs into PlayerDB, initialises the
 * event manager and travels to the playfield. Its helpers find objects, read the tooltip and the
 * black bar, and hold shared saved states. InventoryTests covers several cases: a found tool
 * flying into the bar and surviving a reload, right and wrong tools applied to the candle, a
 * second part of a collected tool, dropping the cup, and the bar's scroll and lock buttons.
 */
using System.Linq;
using GameLogic;
using ObjectsExtensionMethods;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Tests
{
    /// <summary>Travels to the playfield of the panel scene and drives it with the mouse.</summary>
    public abstract class PlayfieldTest : GameTest
    {
        /// <summary>Boots with a player (saved values given as key/value pairs are set before the
        /// event graph is built) and travels to the playfield, which loads the panel.</summary>
        protected static void LoadPlayfield(params object[] saved)
        {
            BootGame();
            PlayerDB.Instance.AddPlayerByName("Tester");
            // Reads the arguments two at a time, so an odd count throws an
            // IndexOutOfRangeException on saved[i + 1]. Each key must be a string, and each value
            // must be a string[] or an int, or the cast fails.
            for (int i = 0; i < saved.Length; i += 2)
            {
                // A string array goes to the array overload of SetValue; every other value is
                // unboxed as an int.
                if (saved[i + 1] is string[]) PlayerDB.Data.SetValue((string)saved[i], (string[])saved[i + 1]);
                else PlayerDB.Data.SetValue((string)saved[i], (int)saved[i + 1]);
            }
            EventManager.Instance.Init();
            // Register runs before Travel, so the playfield scene is known when LoadScene is asked
            // for it.
            PanelScene.Register();
            Travel(PanelScene.Playfield);
        }

        protected static void Travel(string scene)
        {
            Game.Instance.LoadScene(scene);
            // Half a second of simulated frames lets the load settle before callers look for the
            // scene's objects.
            UnityHost.Run(0.5f);
        }

        protected static Vector3 Pos(string name)
        {
            // GameObject.Find returns null for an absent or inactive object, so a wrong name fails
            // here with a NullReferenceException.
            return GameObject.Find(name).transform.position;
        }

        /// <summary>The tooltip's text with the pointer over the point; null where none shows.</summary>
        protected static string TooltipAt(Vector3 world)
        {
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(world));
            // A tenth of a second lets the tooltip react to the new pointer position before it is
            // read.
            UnityHost.Run(0.1f);
            var tooltip = Object.FindObjectOfType<TextTooltip>();
            return tooltip.IsVisible ? tooltip.Text : null;
        }


        protected static Event Ev(string id)
        {
            return EventManager.Instance.GetEvent(id);
        }

        protected static string BlackBarText()
        {
            return GameObject.Find("BlackBar").GetComponentInChildren<UnityEngine.UI.Text>().text;
        }

        /// <summary>The black bar shows the text of one of the keys.</summary>
        protected static void AssertBlackBar(params string[] keys)
        {
            // Each key is resolved through GameStrings, so the assertion compares display texts
            // and passes when the bar shows any one of them.
            Assert.Contains(BlackBarText(), keys.Select(GameStrings.Instance.GetString));
        }

        /// <summary>
        /// Passed to LoadPlayfield as key/value pairs, so the count must stay even. The tools entry
        /// is a string[] and takes the array branch, which leaves the corkscrew and the flame
        /// already in the bar.
        /// </summary>
        protected static readonly object[] IceMelted =
        {
            "EVENT.ce_01_ice_1", 1, "EVENT.ce_01_ice_2", 2, "EVENT.ce_01_ice_3", 3, "EVENT.ce_01_ice_4", 4,
            "EVENT.ce_01_ice_5", 5, "EVENT.ce_01_ice_6", 6, "EVENT.ce_01_ice_7", 7, "EVENT.ce_01_ice_8", 8,
            "EVENT.ce_02_find_flame", 9, "EVENT.ce_01_find_corkscrew", 10,
            "INVENTORY.TOOLS", new[] { "ce_01_corkscrew", "ce_02_flame" },
        };

        /// <summary>
        /// AssertBlackBar accepts any one of these four keys, so the test does not depend on which
        /// of them the bar shows.
        /// </summary>
        protected static readonly string[] WrongTool =
            { "BBT_WRONG_TOOL_APPLY_1", "BBT_WRONG_TOOL_APPLY_2", "BBT_WRONG_TOOL_APPLY_3", "BBT_WRONG_TOOL_APPLY_4" };
    }

    public class InventoryTests : PlayfieldTest
    {
        /// <summary>
        /// Starts with an empty player, so the corkscrew has to be found by clicking it in the
        /// scene.
        /// </summary>
        [Fact]
        public void FoundToolIsShownFliesIntoTheBarAndIsRestored()
        {
            LoadPlayfield();
            Click(Pos("Corkscrew"));

            // The find event completes during the click itself, before any further frames run.
            Assert.True(Ev("ce_01_find_corkscrew").IsCompleted);
            UnityHost.Run(0.5f);
            // The bar is shown off on a find.
            Assert.Equal(Pos("InventoryDemonstration"), Inventory.Instance.transform.position);
            var window = Object.FindObjectOfType<ToolFoundWindow>();
            Assert.Equal("ce_01_corkscrew", window.Tool.Name);
            Assert.Equal("Corkscrew", window.GetComponentInChildren<UnityEngine.UI.Text>().text);
            // The click lands at an offset from the window's centre; the next second of frames and
            // the assertions below show that the window has closed.
            Click(window.transform.position + new Vector3(2, -1, 0));
            UnityHost.Run(1);

            Assert.Null(Object.FindObjectOfType<ToolFoundWindow>());
            Assert.True(Inventory.Instance.FindTool("ce_01_corkscrew").IsInInventory);
            // The tool is written to the saved list as well as placed in the bar, which is what
            // the reload below depends on.
            Assert.Equal(new[] { "ce_01_corkscrew" }, PlayerDB.Data.GetArrayValue("INVENTORY.TOOLS", null));
            Assert.Equal(Pos("FocusIn"), Inventory.Instance.transform.position);

            // Destroying the panel and loading the playfield again rebuilds the bar from saved
            // data. The tool comes back without its found window opening a second time.
            global::Panel.Instance.Destroy();
            Game.Instance.LoadScene(PanelScene.Playfield);
            UnityHost.Run(0.5f);
            Assert.True(Inventory.Instance.HasTool("ce_01_corkscrew"));
            Assert.Null(Object.FindObjectOfType<ToolFoundWindow>());
        }
    
        /// <summary>
        /// IceMelted starts the player with both tools in the bar, and the candle is the target for
        /// the apply step.
        /// </summary>
        [Fact]
        public void RightToolCompletesTheApplyAndIsUsedUpWrongToolIsToldAndReturns()
        {
            LoadPlayfield(IceMelted);
            var corkscrew = Inventory.Instance.FindTool("ce_01_corkscrew");
            var home = corkscrew.transform.position;

            Click(home);
            // The tool is picked up by the click but only reports dragging after 0.3 seconds of
            // frames.
            UnityHost.Run(0.3f);
            Assert.True(corkscrew.IsDragging);
            Click(Pos("Candle"));
            AssertBlackBar(WrongTool);
            Assert.False(Ev("ce_01_apply_flame").IsCompleted);
            // After a wrong drop the tool is given half a second to fly back to the exact position
            // it started from.
            UnityHost.Run(0.5f);
            Assert.True(corkscrew.IsInInventory);
            Assert.Equal(home, corkscrew.transform.position);

            Click(Inventory.Instance.FindTool("ce_02_flame").transform.position);
            UnityHost.Run(0.3f);
            Click(Pos("Candle"));
            UnityHost.Run(0.5f);
            Assert.True(Ev("ce_01_apply_flame").IsCompleted);
            // The used flame leaves both the bar and the saved list, while the corkscrew stays.
            Assert.False(Inventory.Instance.HasTool("ce_02_flame"));
            Assert.Equal(new[] { "ce_01_corkscrew" }, PlayerDB.Data.GetArrayValue("INVENTORY.TOOLS", null));
        }

        /// <summary>
        /// Saves one paint part as found and in the bar, then completes a second part by hand.
        /// </summary>
        [Fact]
        public void AnotherPartOfAToolCountsUpOnItsHolder()
        {
            LoadPlayfield("EVENT.ce_01_find_blue_paint", 1, "INVENTORY.TOOLS", new[] { "ce_01_paint" });
            var counter = Inventory.Instance.FindToolHolder("ce_01_paint").GetComponentInChildren<CollectionCounter>();
            // The counter shows found parts over the total, starting here at 1 of 5.
            Assert.Equal("1/5", counter.GetComponent<UnityEngine.UI.Text>().text);

            var part = Ev("ce_01_find_yellow_paint");
            part.Complete(true);
            // Completing the event alone does not show the tool; queuing it does, and one step
            // gives the queue a frame to open the found window.
            Inventory.Instance.AddToToolFoundQueue(part);
            UnityHost.Step();
            CloseToolFoundWindow();
            UnityHost.Run(1);

            Assert.Equal("2/5", counter.GetComponent<UnityEngine.UI.Text>().text);
            // The part counts up on the existing holder and does not add a second tool.
            Assert.Single(Inventory.Instance.GetTools());
        }
    
        [Fact]
        public void CupDroppedOnItsTargetCompletesElsewhereItIsToldAndReturns()
        {
            // Adds the completed flame apply to IceMelted as one more even pair, keeping the array
            // valid for LoadPlayfield.
            LoadPlayfield(IceMelted.Concat(new object[] { "EVENT.ce_01_apply_flame", 11 }).ToArray());
            var cup = GameObject.Find("Cup").GetComponent<DragObject>();
            var home = cup.transform.position;
            UnityHost.SetMousePosition(Camera.main.WorldToScreenPoint(Pos("Tray")));
            UnityHost.Step();
            // Hovering the tray before anything is taken already shows the glass cursor.
            Assert.Equal("CursorGlass", Game.Cursor.CurrentCursorName);

            // Taken, the cup is lifted off its shadow; back home it sits on it again.
            Click(home);
            // IsTaking is true straight after the click, while the lift animation needs the 0.3
            // seconds run below.
            Assert.True(cup.IsTaking);
            UnityHost.Run(0.3f);
            Assert.Equal(1.2f, cup.transform.localScale.x, 3);
            Assert.Equal(0, GameObject.Find("CupShadow").GetBranchOpacity());
            // Dropped two units below the corkscrew, off its target, the cup shows a wrong-tool
            // text and flies home.
            Click(Pos("Corkscrew") + new Vector3(0, -2, 0));
            AssertBlackBar(WrongTool);
            UnityHost.Run(0.5f);
            Assert.True(cup.IsReady);
            Assert.Equal(home, cup.transform.position);
            Assert.Equal(1, cup.transform.localScale.x, 3);
            Assert.Equal(1, GameObject.Find("CupShadow").GetBranchOpacity());

            Click(home);
            UnityHost.Run(0.3f);
            Click(Pos("Tray"));
            // The drag event completes on the drop, before any frames run.
            Assert.True(Ev("ce_01_drag_cup").IsCompleted);
            // The cup is then found by a long action after its delay; the playfield is held till then.
            Assert.True(Playfield.Current.InputBlocker.HasBlock());
            UnityHost.Run(0.6f);
            Assert.Equal("ce_01_cup", Object.FindObjectOfType<ToolFoundWindow>().Tool.Name);
        }
    
        /// <summary>
        /// Seven saved tools give the bar something to scroll through.
        /// </summary>
        [Fact]
        public void BarScrollsByItsButtonsAndKeepsItsLock()
        {
            LoadPlayfield("INVENTORY.TOOLS", new[] { "a", "b", "c", "d", "e", "f", "g" });
            var organizer = Inventory.Instance.Organizer;
            var first = Inventory.Instance.FindTool("a").transform;
            var start = first.position;

            Click(Pos("ScrollRight"));
            Click(Pos("ScrollRight"));
            Click(Pos("ScrollRight"));
            // Three right clicks end at an offset of 2, not 3, and the offset is written to the
            // player data at once. The default of 0 passed to GetValue means a stored 2 can only
            // come from that write.
            Assert.Equal(2, organizer.ItemsOffset);
            Assert.Equal(2, PlayerDB.Data.GetValue("INVENTORY.SHIFT", 0));
            UnityHost.Run(1);
            Assert.False(organizer.IsMoving);
            // Each offset step moves the items 1.2 units left, so an offset of 2 shifts the first
            // tool by 2 × 1.2 = 2.4.
            Assert.Equal(start.x - 2 * 1.2f, first.position.x, 3);
            Click(Pos("ScrollLeft"));
            Assert.Equal(1, organizer.ItemsOffset);

            var lockButton = Object.FindObjectOfType<InventoryLockButton>();
            Assert.True(lockButton.IsLocked);
            // While the bar is locked its timeout mover stays disabled; unlocking enables it.
            Assert.False(Inventory.Instance.GetComponent<PanelElementTimoutMover>().enabled);
            Click(Pos("Locked"));
            Assert.False(lockButton.IsLocked);
            // The default of true means false can only come from a stored value.
            Assert.False(PlayerDB.Data.GetValue("INVENTORY.LOCKED", true));
            Assert.True(Inventory.Instance.GetComponent<PanelElementTimoutMover>().enabled);
            Click(Pos("Unlocked"));
            Assert.True(lockButton.IsLocked);
        }
    }
}
