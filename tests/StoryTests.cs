/*
 * Plays story paths through the game with simulated clicks, either from a fresh boot through the
 * main menu or from a profile preloaded with completed events and inventory tools. The helpers
 * find scene objects by name and click them, apply a tool by clicking it in the inventory and then
 * its target, enter links with a short wait, and click through comics. Each step relies on the
 * ones before it: a click only works once earlier events have completed. The UnityHost.Run waits
 * let transitions and animations finish before the next click. The tests check the container the
 * player ends up in, the completed events and the titles of found tools.
 */
using System.Linq;
using GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    // The stories played by clicks from the main menu: the first level of the game (Play), and the extra
    // story (section "CE0") chosen in the section dialog, in the player's scenes and their zooms.
    public class StoryTests : PlayfieldTest
    {
        /// <summary>
        /// GameObject.Find only returns an active object with exactly this name and gives null
        /// otherwise, so a missing or hidden object fails the test with a null reference.
        /// </summary>
        static void ClickOn(string name)
        {
            Click(GameObject.Find(name).transform);
        }

        // A tool found by a click, its window closed; the window's title.
        static string Find(string name)
        {
            ClickOn(name);
            var title = CloseToolFoundWindow();
            // One second after the window closes gives the found tool's showing time to end before
            // the next click.
            UnityHost.Run(1);
            return title;
        }

        /// <summary>
        /// The tool is named by its inventory ID (such as "01_leaf") and the target by its scene
        /// object name. The 0.3 s pause lets the tool be taken before the target click. Nothing
        /// waits after that click, so callers that need the result to settle run time themselves.
        /// </summary>
        static void Apply(string tool, string target)
        {
            Click(Inventory.Instance.FindTool(tool).transform.position);
            UnityHost.Run(0.3f);
            ClickOn(target);
        }

        static void Enter(string link)
        {
            // The link can be a scene link, a zone, a map entry or a dialog button. The
            // half-second wait lets the next container load before anything in it is looked up.
            ClickOn(link);
            UnityHost.Run(0.5f);
        }

        // A new profile in the main menu.
        static void MainMenu()
        {
            // The game is booted before the menu scene is loaded. The name dialog is confirmed
            // through its okButton member, read with SceneFile.Get, after 0.6 s for the menu to
            // appear.
            BootGame();
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            Click((Component)SceneFile.Get(Object.FindObjectOfType<EnterPlayerNameDialog>(), "okButton"));
        }

        // A click more than its three frames where the comics is played in a scene; none in a zoom, which a click beside would
        // close. The panel is clicked aside from the bar's tools, which a found tool's showing may leave over it.
        static void ReadComics(int clicks = 4)
        {
            var comics = Panel.Instance.GetMode<PanelModeComics>();
            // Each click comes one second after the last, so the default four clicks take four
            // seconds of game time.
            for (int i = 0; i < clicks; i++) { UnityHost.Run(1); Click(comics.ComicsPanel.transform.position + new Vector3(5, 0, 0)); }
        }

        [Fact]
        public void FirstLevelIsPlayedFromTheNannyThroughTheStoryHOAndTheZoomsToTheJewelryHO()
        {
            MainMenu();
            ClickOn("PlayButton");
            ClickOn("okButton");
            UnityHost.Run(1);
            Assert.Equal(Playfields.PrincessRoom, Playfield.Current.ContainerID);
            // The panel's parts join the level: glints over what can be done (each 1.5 s), its task, a link's tooltip.
            Assert.Contains(Enumerable.Range(0, 15), _ => { UnityHost.Run(0.1f); return Object.FindObjectOfType<Spark>() != null; });
            ClickOn("TaskButton");
            AssertBlackBar("TASK_TALK_TO_NANNY");
            Assert.Equal("The mirror", TooltipAt(Pos("link_zoom_mirror")));
            Assert.Null(TooltipAt(Pos("nanny")));  // she has no tooltip
            ClickOn("nanny");
            Enter("link_story_ho");
            ReadComics();
            ClickOn("book");
            UnityHost.Run(0.5f);
            var story = Object.FindObjectOfType<HOStoryHOTextIndicator>().GetComponent<UnityEngine.UI.Text>();
            // The indicator holds one word per story entry: the first is ready and the rest are
            // still unavailable.
            Assert.Equal("ready no no no no no", story.text);
            foreach (var word in new[] { "four", "castle", "peace", "elder" }) { ClickOn("01pr_event_" + word); UnityHost.Run(0.5f); }
            // This entry is placed rather than clicked: the object is taken, and after 0.3 s it is
            // dropped on its place.
            ClickOn("two");
            UnityHost.Run(0.3f);
            ClickOn("two_place");
            foreach (var word in new[] { "twenty", "crown" }) { ClickOn("01pr_event_" + word); UnityHost.Run(0.5f); }
            Assert.Equal("found found found found found found", story.text);
            ClickOn("earth_triangle");
            Assert.Equal("Earth triangle", Find("earth_triangle_piece"));
            ReadComics();
            ClickOn("dragons_in_hand");
            Enter("link_back");
            ClickOn("dragons");
            ClickOn("dragon_figures");
            Enter("link_zoom_door");
            ClickOn("door");
            Assert.Equal("Leaf", Find("leaf"));
            // The leaf is the wrong tool here. It stays in the inventory and is used later on the
            // leaf place.
            Apply("01_leaf", "triangle_place");
            AssertBlackBar(WrongTool);
            UnityHost.Run(0.5f);
            Apply("01_earth_triangle", "triangle_place");
            Enter("link_back");
            Enter("link_zoom_mirror");
            Enter("link_zoom_portrait");
            ClickOn("portrait");
            Enter("link_back");
            ClickOn("flower");
            Apply("01_leaf", "leaf_place");
            Assert.True(Ev("01prZm_autoevent_open_drawer").IsCompleted);
            Enter("link_back");
            Enter("link_ho");
            Assert.Equal(FeatureScenes.JewelryHO, Playfield.Current.ContainerID);
        }

        // With the room key of the jewelry HO, the door zoom's lock opens and its key and handle turn.
        [Fact]
        public void TheRoomKeyOpensTheDoorOfTheFirstLevel()
        {
            var done = new[] { "01_zoom_door_click", "01prZd_tool_find_01_leaf", "01prZd_tool_apply_01_earth_triangle", "01j_tool_find_01_room_key" };
            // Each event is saved with its position plus one, so the room key's find is saved as
            // 4. The inventory holds the room key the door's lock needs.
            LoadPlayfield(done.SelectMany((e, i) => new object[] { "EVENT." + e, i + 1 }).Concat(new object[] { "INVENTORY.TOOLS", new[] { "01_room_key" } }).ToArray());
            Travel(Playfields.PrincessDoor);
            CloseToolFoundWindow();  // the key just found
            UnityHost.Run(1);
            Apply("01_room_key", "lock");
            ClickOn("key");
            ClickOn("handle");
            Assert.True(Ev("01prZd_active_object_click_handle").IsCompleted);
        }

        [Fact]
        public void ExtraStoryIsChosenInTheMenuAndPlayedFromTheNannyToTheJewelryHO()
        {
            MainMenu();
            ClickOn("SelectSectionButton");
            ClickOn("ExtraStoryButton");
            ClickOn("okButton");
            UnityHost.Run(1);
            Assert.Equal(Playfields.WeddingRoom, Playfield.Current.ContainerID);
            // The wedding room's tutorial mode dialog is answered with no tutorial.
            ClickOn("OnPressNoneButton");
            Enter("MapButton");  // the map shows the room, and leads back to it
            // The map's entry for the room carries the room's own name.
            Enter(Playfields.WeddingRoom);
            Assert.Equal(Playfields.WeddingRoom, Playfield.Current.ContainerID);

            ClickOn("nanny");
            Enter("link_zoom_nanny");
            ReadComics();
            ClickOn("flynote");
            Enter("link_back");
            Assert.Equal("Bird", Find("bird"));
            // All five dress elements must be clicked before the dress event completes.
            for (int i = 1; i <= 5; i++) ClickOn("dress_element_" + i);
            Assert.True(Ev("00_dress_complete").IsCompleted);

            Enter("link_zoom_teatable");
            ClickOn("tea");
            Assert.Equal("Glove", Find("glove"));
            Assert.Equal("Leaf", Find("leaf"));
            Enter("link_back");
            Enter("link_zoom_candles");
            Apply("00_bird", "bird_place");
            Assert.Equal("Flower", Find("flower"));
            for (int i = 1; i <= 10; i++) ClickOn("flower_" + i);
            Assert.Equal("Bouquet", Find("bouquet"));
            Enter("link_back");
            Enter("link_zoom_mirror");
            // A second glove is found here, and its title is not checked.
            Find("glove");
            Apply("00_leaf", "leaf_place");
            Apply("00_flower", "flower_place");
            Assert.True(Ev("00_open_link_ho").IsCompleted);
            Enter("link_back");
            Apply("00_glove", "gloves_place");
            Apply("00_bouquet", "bouquet_place");
            Assert.True(Ev("00_zoom_door_available").IsCompleted);
            Enter("link_ho");
            Assert.Equal(FeatureScenes.ImageHO, Playfield.Current.ContainerID);
        }

        /// <summary>
        /// A tool in the inventory can hold a ZoomZone. Clicking it opens the tool's own zoom, and
        /// 0.6 s lets that zoom appear.
        /// </summary>
        static void OpenZoomTool(string tool)
        {
            Click(Inventory.Instance.FindToolHolder(tool).GetComponentInChildren<ZoomZone>().transform.position);
            UnityHost.Run(0.6f);
        }

        [Fact]
        public void CEChapterIsChosenInTheMenuAndPlayedFromTheRoomThroughTheCorridorAndItsMechanismToTheNannysRoom()
        {
            MainMenu();
            ClickOn("SelectSectionButton");
            ClickOn("CEButton");
            ClickOn("okButton");
            UnityHost.Run(1);
            Assert.Equal(PanelScene.Room, Playfield.Current.ContainerID);
            ClickOn("ce_01_click_mirror");
            Enter("Zone " + FeatureScenes.MirrorZoom);
            ReadComics();
            Enter("ToTable");
            Find("Shrimp");
            Enter("MapButton");
            Enter(PanelScene.Room);

            Enter("Zone " + FeatureScenes.DoorZoom);
            Find("Branch");
            Enter("Close");
            Enter("Zone " + FeatureScenes.CageZoom);
            Find("Gloves");
            Apply("ce_01_branch", "ce_01_apply_branch");
            Find("ce_01_find_bird_zt");
            // The key found next lies in the bird tool's zoom.
            OpenZoomTool(FeatureScenes.BirdTool);
            Find("Key");
            Enter("Close");
            Enter("Zone " + FeatureScenes.DoorZoom);
            Apply("ce_01_key", "ce_01_apply_key");
            ClickOn("ce_01_click_key");
            ClickOn("ce_01_click_door_handle");
            UnityHost.Run(1);
            ClickOn("ToCorridor");
            // Going to the corridor asks for a confirmation, which is accepted.
            Enter("yesButton");
            Assert.Equal(LevelObjects.Corridor, Playfield.Current.ContainerID);

            ClickOn("ce_02_click_comics_isa");
            Enter("Zone " + FeatureScenes.IsaZoom);
            ReadComics();
            ClickOn("ce_02_click_nanny_dialog");
            ReadComics();
            Enter("Zone " + FeatureScenes.CorridorTableZoom);
            Apply("ce_01_shrimp", "ce_02_apply_shrimp");
            Find("ce_02_find_knife_handle");
            Apply("ce_02_knife_handle", "ce_02_apply_knife_handle");
            Find("ce_02_find_knife");
            Enter("Close");
            Enter("Zone " + FeatureScenes.NannyZoom);
            Apply("ce_02_knife", "ce_02_apply_knife");
            // Three clicks are enough here.
            ReadComics(3);
            Find("ce_02_find_code");
            Enter("Close");
            Enter("ToMechanism");
            Apply("ce_02_code", "CodeSlot");
            UnityHost.Run(0.5f);
            // The mechanism's parts are clicked in this order after the code is applied, and one
            // second lets the interactive complete.
            foreach (var part in new[] { "Key1", "Key2", "Dial0" }) ClickOn(part);
            UnityHost.Run(1);
            Assert.True(Ev("ce_02_code_interactive_complete").IsCompleted);
            Enter("Back");
            Enter("To " + LevelObjects.NannysRoom);
            Assert.Equal(LevelObjects.NannysRoom, Playfield.Current.ContainerID);
            ClickOn("ce_03_click_cabinet");
            Enter("To " + PanelSceneMoonAndHourglass.MoonRoom);
            Assert.Equal(PanelSceneMoonAndHourglass.MoonRoom, Playfield.Current.ContainerID);
        }

        [Fact]
        public void TheRingsOpenTheDoorAndTheWeddingPlaysAsACutsceneThatEndsTheStory()
        {
            var done = new[] { "00_click_comics_nanny_1", "00_comics_nanny_1", "00_click_flynote" }
                .Concat(Enumerable.Range(1, 5).Select(i => "00_event_dress_element_" + i))
                .Concat(new[] { "00_apply_gloves", "00_apply_bouquet", "00_apply_leaf", "00_apply_flower", "01j2_find_rings" });
            // The wedding room's events are saved as completed in this order, and the rings found
            // in the image HO are in the inventory.
            LoadPlayfield(done.SelectMany((e, i) => new object[] { "EVENT." + e, i + 1 })
                .Concat(new object[] { "INVENTORY.TOOLS", new[] { "00_rings" } }).ToArray());
            Travel(Playfields.WeddingRoom);
            UnityHost.Run(1);
            ClickOn("OnPressNoneButton");
            // With the rings in hand, the HO link of the room is no longer offered.
            Assert.False(GameObject.Find("link_ho").GetComponent<SceneLink>().IsAvailable);

            Enter("link_zoom_door");
            Apply("00_rings", "rings_place");
            Enter("link_back");
            ClickOn("wedding_door");
            // The door starts a full-screen video as soon as it is clicked.
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(0.6f);
            // After 0.6 s, a click anywhere ends the video. One second later it is gone, the
            // story's final event is complete and no fade remains active.
            Click(Vector3.zero);
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
            Assert.True(Ev("Extra_story_final_event").IsCompleted);
            Assert.False(Fade.Instance.IsActive);
        }
    }
}
