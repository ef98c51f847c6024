// Part of the Unity player stand-in: more objects of the Panel scene, its tools and playfields (see
// PanelScene.cs), written as code since scenes and prefabs are engine assets: the link tooltip, the
// black bar's press watcher, the recharge displays of the hint and the skip, the panel's counter
// demonstrations and playfield clicks, the cup tool, the cup's scaler and shadow, the cursors and
// the second hourglass record of the zoom table, and the decorations of the map's links. No art.
using GameLogic;
using UnityEngine;
using UnityEngine.UI;
using static UnityPlayer.PanelScene;
using static UnityPlayer.SceneFile;

namespace UnityPlayer
{
    public static class PanelSceneTooltipAndDisplays
    {
        /// <summary>The cup: one object with a window look and an inventory look, scaled and masked in the bar.</summary>
        public static void RegisterTools()
        {
            UnityHost.RegisterPrefab("Tools/ce_01_cup/tool", go =>
            {
                Sprite(go, "Panel", 5);
                var wnd = Object("Wnd", go.transform);
                wnd.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
                var inv = Object("Inv", go.transform);
                inv.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
                Add<SelfContainedTool>(go, "wndViewObject", wnd, "invViewObject", inv);
                Add<ToolMaskController>(go);
                Add<ToolScaler>(go);
            });
        }

        public static void BuildPanelParts(Transform panel)
        {
            var tooltip = Object("Tooltip", panel);
            var box = Object("Box", tooltip.transform);
            Add<TextTooltip>(tooltip, "UIText", Object("Text", box.transform).AddComponent<Text>(), "minX", -8f, "maxX", 8f);
            Add<AnyPressWatcher>(panel.Find("BlackBar").gameObject);

            var hint = panel.Find("Hint");
            var charge = Object("Charge", hint);
            charge.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
            Add<SequenceRecharge>(charge, "frames", Frames(10));
            var ready = Object("Ready", hint);
            ready.AddComponent<SpriteRenderer>().sortingLayerName = "Panel";
            Add<RechangeIndicatorSprite>(ready, "rechargeOpacityChangeTime", 0.3f, "dischargeOpacityChangeTime", 0.3f);
            var mask = Object("Mask", panel.Find("Skip"));
            mask.AddComponent<SpriteMask>();
            Add<SpriteMaskLinearRecharge>(mask);

            // The hourglass shows itself a while when its count changes (a playfield click sends it
            // away); the bar is shown off when a tool is found.
            var hourglass = panel.Find("Hourglass").gameObject;
            Add<FocusOnCounterChange>(Object("CounterFocus", hourglass.transform), "objectToSendMessage", hourglass);
            Set(hourglass.GetComponent<PanelElementTimoutMover>(), "returnOnPlayfieldClick", true);
            var inventory = panel.Find("Inventory").gameObject;
            Add<PanelElementDemonstrator>(inventory, "demonstrationPosition", At("InventoryDemonstration", panel, 0, -3.6f).transform);
            var found = Object("ToolsFound", inventory.transform);
            Add<EventsCounter>(found, "eventId", new[] { "ce_01_find_corkscrew", "ce_02_find_flame", "ce_01_find_cup" });
            Add<OnCounterChangePanelDemonstrator>(found, "objectToSendMessage", inventory);
        }

        public static void BuildPlayfieldParts(Transform root)
        {
            Add<MapSelector>(root.gameObject, "containerMapID", Map);
            Add<PanelClicksNotifier>(root.gameObject);
            foreach (var name in new[] { "Note", "Window", "Tray" })
                Add<CustomCursor>(root.Find(name).gameObject);
            var hourglass = Object("HourglassUpdateFlame", root);
            Add<EventWatcher>(hourglass, "eventID", "ce_01_apply_flame");
            Add<UpdateHourglassState>(hourglass);

            var cup = root.Find("Cup");
            var shadow = At("CupShadow", root, cup.localPosition.x, cup.localPosition.y);
            shadow.AddComponent<SpriteRenderer>();
            Add<DragObjectShadowHider>(cup.gameObject, "shadow", shadow);
            Add<DragObjectScaler>(cup.gameObject, "onTakeScale", new Vector3(1.2f, 1.2f, 1), "onReturningScale", Vector2.one,
                "onReturnToHomeScale", Vector2.one, "onDropScale", Vector2.one);
        }

        /// <summary>A sign by the table's link that tells the link's name.</summary>
        public static void BuildRoomParts(Transform root)
        {
            var sign = At("TableSign", root, 2, 3.2f);
            Sprite(sign, "Default", 1);
            Add<TooltipProxy>(sign, "tooltipObject", root.Find("ToTable").gameObject);
        }

        /// <summary>A link of the map grows under the pointer (less when it is the current scene), is named,
        /// and is marked when its scenes are done or have collection items left.</summary>
        public static void BuildMapLink(GameObject link)
        {
            Add<ScaleButton>(link);
            Add<MapCurrentLinkScale>(link);
            var name = At("Name", link.transform, 0, -0.8f);
            Add<MapLinkSceneName>(name, "UIText", name.AddComponent<Text>());
            Add<MapSceneCompletedMark>(Object("Completed", link.transform));
            Add<MapSceneHasCollectionTasksMark>(Object("HasCollectionTasks", link.transform));
        }
    }
}
