using System.Linq;
using GameLogic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityPlayer;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    // The extra story (section "CE0"), chosen in the main menu's section dialog and played by clicks in
    // the player's wedding room and its zooms.
    public class ExtraStoryTests : PlayfieldTest
    {
        static void ClickOn(string name)
        {
            Click(GameObject.Find(name).transform);
        }

        // A found tool's window is closed by a click beside it; the tool flies into the bar.
        static void Find(string name)
        {
            ClickOn(name);
            Click(Object.FindObjectOfType<ToolFoundWindow>().transform.position + new Vector3(2, -1, 0));
            UnityHost.Run(1);
        }

        static void Apply(string tool, string target)
        {
            Click(Inventory.Instance.FindTool(tool).transform.position);
            UnityHost.Run(0.3f);
            ClickOn(target);
        }

        static void Enter(string link)
        {
            ClickOn(link);
            UnityHost.Run(0.5f);
        }

        [Fact]
        public void ExtraStoryIsChosenInTheMenuAndPlayedFromTheNannyToTheJewelryHO()
        {
            BootGame();
            SceneManager.LoadScene(Menus.MainMenu);
            UnityHost.Run(0.6f);
            Click((Component)SceneFile.Get(Object.FindObjectOfType<EnterPlayerNameDialog>(), "okButton"));
            ClickOn("SelectSectionButton");
            ClickOn("ExtraStoryButton");
            ClickOn("okButton");
            UnityHost.Run(1);
            Assert.Equal(Playfields.WeddingRoom, Playfield.Current.ContainerID);
            ClickOn("OnPressNoneButton");

            ClickOn("nanny");
            Enter("link_zoom_nanny");
            var comics = Panel.Instance.GetMode<PanelModeComics>();
            for (int i = 0; i < 4; i++) { UnityHost.Run(1); Click(comics.ComicsPanel.transform.position); }
            ClickOn("flynote");
            Enter("link_back");
            Find("bird");
            for (int i = 1; i <= 5; i++) ClickOn("dress_element_" + i);
            Assert.True(Ev("00_dress_complete").IsCompleted);

            Enter("link_zoom_teatable");
            ClickOn("tea");
            Find("glove");
            Find("leaf");
            Enter("link_back");
            Enter("link_zoom_candles");
            Apply("00_bird", "bird_place");
            Find("flower");
            for (int i = 1; i <= 10; i++) ClickOn("flower_" + i);
            Find("bouquet");
            Enter("link_back");
            Enter("link_zoom_mirror");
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

        [Fact]
        public void TheRingsOpenTheDoorAndTheWeddingPlaysAsACutsceneThatEndsTheStory()
        {
            var done = new[] { "00_click_comics_nanny_1", "00_comics_nanny_1", "00_click_flynote" }
                .Concat(Enumerable.Range(1, 5).Select(i => "00_event_dress_element_" + i))
                .Concat(new[] { "00_apply_gloves", "00_apply_bouquet", "00_apply_leaf", "00_apply_flower", "01j2_find_rings" });
            LoadPlayfield(done.SelectMany((e, i) => new object[] { "EVENT." + e, i + 1 })
                .Concat(new object[] { "INVENTORY.TOOLS", new[] { "00_rings" } }).ToArray());
            Travel(Playfields.WeddingRoom);
            UnityHost.Run(1);
            ClickOn("OnPressNoneButton");
            Assert.False(GameObject.Find("link_ho").GetComponent<SceneLink>().IsAvailable);

            Enter("link_zoom_door");
            Apply("00_rings", "rings_place");
            Enter("link_back");
            ClickOn("wedding_door");
            Assert.NotNull(Object.FindObjectOfType<FullScreenVideoPlayer>());
            UnityHost.Run(0.6f);
            Click(Vector3.zero);
            UnityHost.Run(1);
            Assert.Null(Object.FindObjectOfType<FullScreenVideoPlayer>());
            Assert.True(Ev("Extra_story_final_event").IsCompleted);
            Assert.False(Fade.Instance.IsActive);
        }
    }
}
