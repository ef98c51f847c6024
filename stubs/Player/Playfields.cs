// Part of the Unity player stand-in: playfield scenes, written as code (scenes are engine assets).
// A playfield scene is named like its container and holds a Playfield with the scene objects bound
// to the container's events (active objects, views, scene links).
using System.Linq;
using GameLogic;
using UnityEngine;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class Playfields
    {
        public const string WeddingRoom = "00_wedding_room";
        public const string ZoomNanny = "00_zoom_nanny";
        public const string ZoomTeatable = "00_zoom_teatable", ZoomCandles = "00_zoom_candles", ZoomMirror = "00_zoom_mirror", ZoomDoor = "00_zoom_door";
        public const string PrincessRoom = Menus.DefaultLevel, StoryHO = "01pr_Z_story_ho", PrincessMirror = "01pr_Z_mirror",
            PortraitZoom = "01_zoom_find_collection_portrait_01", PrincessDoor = "01pr_Z_door";

        public static void Register()
        {
            UnityHost.RegisterScene(WeddingRoom, BuildWeddingRoom);
            UnityHost.RegisterScene(ZoomNanny, BuildZoomNanny);
            UnityHost.RegisterScene(ZoomTeatable, BuildZoomTeatable);
            UnityHost.RegisterScene(ZoomCandles, BuildZoomCandles);
            UnityHost.RegisterScene(ZoomMirror, BuildZoomMirror);
            UnityHost.RegisterScene(ZoomDoor, BuildZoomDoor);
            UnityHost.RegisterScene(StoryHO, BuildStoryHO);
            UnityHost.RegisterScene(PrincessMirror, BuildPrincessMirror);
            UnityHost.RegisterScene(PortraitZoom, BuildPortraitZoom);
            UnityHost.RegisterScene(PrincessDoor, BuildPrincessDoor);
        }

        public static void BuildWeddingRoom()
        {
            var root = Playfield();
            Watched<ActiveObjectController>("nanny", root, "00_click_comics_nanny_1", 0, 0);
            var note = Sprite("nanny_note", root);
            Add<EventWatcher>(note, "eventID", "00_click_comics_nanny_1");
            Add<SpriteVisibilityChanger>(note, "action", SpriteVisibilityChanger.Mode.Show);
            Link("link_zoom_nanny", root, ZoomNanny);
            Link("link_zoom_teatable", root, "00_zoom_teatable");
            FeatureScenes.BuildWeddingRoomParts(root);
            // The extra story: the bride is dressed (five elements, the gloves, the bouquet); the mirror,
            // once it is done with, leads to the jewelry HO where the rings lie; with them the door zoom
            // opens the door, and the wedding plays as a cutscene.
            Watched<ToolFindController>("bird", root, "00_find_bird", -1, 2);
            for (int i = 1; i <= 5; i++) Watched<ActiveObjectController>("dress_element_" + i, root, "00_event_dress_element_" + i, i * 1.2f - 1.2f, 3);
            Watched<ToolApplyController>("gloves_place", root, "00_apply_gloves", 0, 0);
            Watched<ToolApplyController>("bouquet_place", root, "00_apply_bouquet", 1.5f, 0);
            Watched<ActiveObjectController>("gobelen", root, "00_gobelen_open", -7, -1);
            Watched<ActiveObjectController>("wedding_door", root, "00_click_door", 6.5f, 1);
            Link("link_zoom_candles", root, ZoomCandles).transform.localPosition = new Vector2(-5, -1);
            Link("link_zoom_mirror", root, ZoomMirror).transform.localPosition = new Vector2(-7, 2);
            Link("link_ho", root, FeatureScenes.ImageHO).transform.localPosition = new Vector2(-7, 0.5f);
            Link("link_zoom_door", root, ZoomDoor).transform.localPosition = new Vector2(5, -1);
            // The cutscene plays the placeholder video of the intro, with its subtitles.
            Screens.Cutscene("cutscene_marriage", root.gameObject, "00_cutscene_marriage", "skipDelay", 0.5f,
                "subtitiles", new[] { Screens.Subtitle(0, 0.5f, "INTRO_SUBTITLE_1"), Screens.Subtitle(0.5f, 1, "INTRO_SUBTITLE_2") });
        }

        public static void BuildZoomTeatable()
        {
            var root = ZoomPlayfield();
            Watched<ActiveObjectController>("cake_1", root, "00_click_eat_cake_1", -3, 1);
            Watched<ActiveObjectController>("cake_2", root, "00_click_eat_cake_2", -1, 1);
            Watched<ActiveObjectController>("tea", root, "00_click_drink_tea", 1, 1);
            Watched<ToolFindController>("glove", root, "00_find_glove_1", 3, 1);
            Watched<ToolFindController>("leaf", root, "00_find_leaf", 1, -1);
        }

        public static void BuildZoomCandles()
        {
            var root = ZoomPlayfield();
            SceneFeatures.Watching<CompleteOnStartController>(Object("first_visit", root), "00_zoom_candles_first_visit");
            Watched<ToolApplyController>("bird_place", root, "00_apply_bird", -5, 1);
            Watched<ToolFindController>("flower", root, "00_find_flower", -5, -1);
            for (int i = 1; i <= 10; i++) Watched<ActiveObjectController>("flower_" + i, root, "00_event_flower_" + i, (i - 1) % 5 * 1.5f - 1, i <= 5 ? 1 : -1);
            Watched<ToolFindController>("bouquet", root, "00_find_bouquet", 6, 0);
        }

        public static void BuildZoomMirror()
        {
            var root = ZoomPlayfield();
            Watched<ToolFindController>("glove", root, "00_find_glove_2", -3, 1);
            Watched<ToolApplyController>("leaf_place", root, "00_apply_leaf", 0, 1);
            Watched<ToolApplyController>("flower_place", root, "00_apply_flower", 3, 1);
        }

        public static void BuildZoomDoor()
        {
            Watched<ToolApplyController>("rings_place", ZoomPlayfield(), "00_apply_rings", 0, 1);
        }

        /// <summary>The first level: the nanny leads to the story HO zoom, whose dragons open the door zoom;
        /// the mirror's drawer, once the leaf and the flower are in place, leads to the jewelry HO.</summary>
        public static void BuildPrincessRoom()
        {
            var root = Playfield();
            Watched<ActiveObjectController>("nanny", root, "01pr_active_object_click_nanny", -3, 1);
            Link("link_story_ho", root, StoryHO).transform.localPosition = new Vector2(-5, 1);
            Watched<ActiveObjectController>("dragons", root, "01_dragons_interactive_first_open", 0, 1);
            Watched<ActiveObjectController>("dragon_figures", root, "01_dragons_interactive", 1.5f, 1);
            Link("link_zoom_door", root, PrincessDoor).transform.localPosition = new Vector2(5, 1);
            Link("link_zoom_mirror", root, PrincessMirror).transform.localPosition = new Vector2(-7, 2);
            Link("link_ho", root, FeatureScenes.JewelryHO).transform.localPosition = new Vector2(-7, 0.5f);
        }

        /// <summary>The story HO zoom: the nanny's comics; the book opens the story, whose words are found
        /// (a number dragged in place first); then the earth triangle, a second comics and the dragons.</summary>
        public static void BuildStoryHO()
        {
            var root = ZoomPlayfield(PrincessRoom);
            var picture = Resources.Load<GameObject>("Comics/Picture");
            SceneFeatures.Comics(root, "01pr_comics_nanny_1", picture);
            Watched<ActiveObjectController>("book", root, "01pr_click_book", -6, 1);
            var words = new[] { "four", "castle", "peace", "elder", "twenty", "crown" }.Select(w => "01pr_event_" + w).ToArray();
            for (int i = 0; i < words.Length; i++) SceneFeatures.HOObject(root, words[i], new Vector2(i * 2 - 4, 3));
            SceneFeatures.Drag(root, "two", new Vector2(-4, 1), "two_place", new Vector2(-2, 1), "01pr_event_drag_two");
            var game = SceneFeatures.HOGame(root);
            game.when = global::HOGame.EventMode.OnEvent;
            Add<EventWatcher>(game.gameObject, "eventID", "01pr_click_book");
            Add<HOIndicatorBuildersController>(game.gameObject, "indicatorsRoot", SceneFeatures.MatrixPrefab("HO/Matrix"));
            Add<HOStoryHOTextBuilder>(game.gameObject, "hoIndicator", SceneFeatures.StoryIndicatorPrefab(), "formatStringKey", "{0} {1} {2} {3} {4} {5}",
                "storyHOFragments", words.Select(e => new StoryHOFragment { eventID = e, unavailableStringKey = "no", readyStringKey = "ready", completedStringKey = "found" }).ToArray());
            Watched<ActiveObjectController>("earth_triangle", root, "01pr_click_earth_triangle", 0, 1);
            Watched<ToolFindController>("earth_triangle_piece", root, "01pr_tool_find_01_earth_triangle", 2, 1);
            SceneFeatures.Comics(root, "01pr_comics_comics_2", picture);
            Watched<ActiveObjectController>("dragons_in_hand", root, "01_click_dragons_in_hand", 4, 1);
        }

        /// <summary>The mirror zoom: its portrait zoom, the flower and the leaf that open the drawer.</summary>
        public static void BuildPrincessMirror()
        {
            var root = ZoomPlayfield(PrincessRoom);
            Link("link_zoom_portrait", root, PortraitZoom).transform.localPosition = new Vector2(-4, 1);
            Watched<ActiveObjectController>("flower", root, "01prZm_active_object_flower", 0, 1);
            Watched<ToolApplyController>("leaf_place", root, "01prZm_tool_apply_01_leaf", 3, 1);
        }

        public static void BuildPortraitZoom()
        {
            Watched<ActiveObjectController>("portrait", ZoomPlayfield(PrincessMirror), "01_find_collection_portrait_01", 0, 1);
        }

        /// <summary>The door zoom: clicked, the door opens in its cutscene and shows the leaf; the earth
        /// triangle and the room key open the lock, whose key and handle are then turned.</summary>
        public static void BuildPrincessDoor()
        {
            var root = ZoomPlayfield(PrincessRoom);
            SceneFeatures.Watching<CompleteOnStartController>(Object("opened", root), "01_zoom_door_opened");
            SceneFeatures.Watching<CompleteOnStartController>(Object("opened_after_key", root), "01_zoom_door_opened_after_key");
            Watched<ActiveObjectController>("door", root, "01_zoom_door_click", -4, 1);
            Watched<ToolFindController>("leaf", root, "01prZd_tool_find_01_leaf", -2, 1);
            Watched<ToolApplyController>("triangle_place", root, "01prZd_tool_apply_01_earth_triangle", 0, 1);
            Watched<ToolApplyController>("lock", root, "01prZd_tool_apply_01_room_key", 2, 1);
            Watched<ActiveObjectController>("key", root, "01prZd_active_object_click_key", 2, -0.5f);
            Watched<ActiveObjectController>("handle", root, "01prZd_active_object_click_handle", 4, 1);
        }

        /// <summary>A zoom, with its way back to the scene it belongs to.</summary>
        static Transform ZoomPlayfield(string back = WeddingRoom)
        {
            var root = Playfield();
            Link("link_back", root, back).transform.localPosition = new Vector2(0, -2.5f);
            return root;
        }

        /// <summary>A clickable object at its place, with the controller of its event.</summary>
        static T Watched<T>(string name, Transform parent, string eventID, float x, float y) where T : Component
        {
            return SceneFeatures.Watching<T>(SceneFeatures.Clickable(name, parent, new Vector2(x, y)), eventID);
        }

        public static void BuildZoomNanny()
        {
            var root = Playfield();
            Watched<ActiveObjectController>("flynote", root, "00_click_flynote", 0, 0);
            Link("link_back", root, WeddingRoom);
            FeatureScenes.BuildZoomNannyParts(root);
        }

        static Transform Playfield()
        {
            return PanelScene.PlayfieldRoot(true).transform;
        }

        static GameObject Sprite(string name, Transform parent)
        {
            var go = Object(name, parent);
            go.AddComponent<SpriteRenderer>();
            return go;
        }

        static GameObject Link(string name, Transform parent, string target)
        {
            var go = Sprite(name, parent);
            go.AddComponent<BoxCollider2D>();
            Add<SceneLink>(go, "targetContainerId", target);
            return go;
        }
    }
}
