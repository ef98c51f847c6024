// Part of the Unity player stand-in: playfield scenes, written as code (scenes are engine assets).
// A playfield scene is named like its container and holds a Playfield with the scene objects bound
// to the container's events (active objects, views, scene links).
using GameLogic;
using UnityEngine;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class Playfields
    {
        public const string WeddingRoom = "00_wedding_room";
        public const string ZoomNanny = "00_zoom_nanny";

        public static void Register()
        {
            UnityHost.RegisterScene(WeddingRoom, BuildWeddingRoom);
            UnityHost.RegisterScene(ZoomNanny, BuildZoomNanny);
        }

        public static void BuildWeddingRoom()
        {
            var root = Playfield();
            var nanny = ActiveObject("nanny", root, "00_click_comics_nanny_1");
            var note = Sprite("nanny_note", root);
            Add<EventWatcher>(note, "eventID", "00_click_comics_nanny_1");
            Add<SpriteVisibilityChanger>(note, "action", SpriteVisibilityChanger.Mode.Show);
            Link("link_zoom_nanny", root, ZoomNanny);
            Link("link_zoom_teatable", root, "00_zoom_teatable");
            FeatureScenes.BuildWeddingRoomParts(root);
        }

        public static void BuildZoomNanny()
        {
            var root = Playfield();
            ActiveObject("flynote", root, "00_click_flynote");
            Link("link_back", root, WeddingRoom);
            FeatureScenes.BuildZoomNannyParts(root);
        }

        static Transform Playfield()
        {
            var root = Object("Playfield");
            Add<Playfield>(root);
            return root.transform;
        }

        static GameObject Sprite(string name, Transform parent)
        {
            var go = Object(name, parent);
            go.AddComponent<SpriteRenderer>();
            return go;
        }

        static GameObject ActiveObject(string name, Transform parent, string eventID)
        {
            var go = Sprite(name, parent);
            go.AddComponent<BoxCollider2D>();
            Add<EventWatcher>(go, "eventID", eventID);
            Add<ActiveObjectController>(go);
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
