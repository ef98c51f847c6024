/*
 * Registers the puzzle events of the level 13 lab scenes and the level 14 cell scenes with an
 * EventManager, with one loader method per scene group. Each call passes the manager, an event
 * name, the list of event names it depends on (null for none) and the scene current at that point;
 * tool events also name an item. Each loader keeps a local scene variable and reassigns it between
 * zoom areas, so every call is tied to the value it held at that moment. Items link the loaders:
 * the lab minigame finds 12_fire and the skulls panels find 12_gem, and the fireplace chain
 * applies both.
 */
using System.Collections.Generic;
using GameLogic;
using Event = GameLogic.Event;

public static partial class ManualEventDB
{
    /// <summary>
    /// Builds the lab's chains across four zoom areas plus two collection zooms. Names are built by
    /// concatenating constant literals, which C# folds into plain strings such as "13_apply_gem",
    /// so they match the single literals used in the level 14 loaders by value.
    /// </summary>
    public static void ManualLoader_13_lab(EventManager m) {
        var scene = "13" + "_" + "lab";
        // Every call from here to the next reassignment is registered against the fireplace zoom.
        // This includes the two find events that depend on fire_activated.
        scene = "13" + "_" + "zoom_fireplace";
        // The gem and big gem applications have no dependency list, so they can happen in either
        // order. The gem item is the one found at the end of the skulls hidden-object chain.
        AddToolApplyEvent(m, "13" + "_" + "apply_gem", null, scene, "12" + "_" + "gem");
        AddToolApplyEvent(m, "13" + "_" + "apply_big_gem", null, scene, "05" + "_" + "big_gem");

        // Completes only when both gems have been applied, and opens the phoenix, then fire, then
        // activation sequence.
        AddAutoEvent(m, "13" + "_" + "gems_apply_completed", new List<string> {
            "13" + "_" + "apply_gem",
            "13" + "_" + "apply_big_gem",
        }, scene);
        AddToolApplyEvent(m, "13" + "_" + "apply_phoenix", new List<string> {
            "13" + "_" + "gems_apply_completed",
        }, scene, "12" + "_" + "phoenix");
        // The fire item applied here has the same name as the item found at the end of the lab
        // minigame, so that minigame has to be finished first.
        AddToolApplyEvent(m, "13" + "_" + "apply_fire", new List<string> {
            "13" + "_" + "apply_phoenix",
        }, scene, "12" + "_" + "fire");

        AddAutoEvent(m, "13" + "_" + "fire_activated", new List<string> {
            "13" + "_" + "apply_fire",
        }, scene);
        AddToolFindEvent(m, "13" + "_" + "find_activated_fire", new List<string> {
            "13" + "_" + "fire_activated",
        }, scene, "13" + "_" + "activated_fire");
        AddToolFindEvent(m, "13" + "_" + "find_activated_fire_2", new List<string> {
            "13" + "_" + "fire_activated",
        }, scene, "13" + "_" + "activated_fire");
        // The cauldron chain runs scoop net, then fish_pincers, then castle symbol. The castle
        // symbol is later applied in the skulls zoom.
        scene = "13" + "_" + "zoom_cauldron";
        // Its list names 13_fish_pincers, which is registered a few calls later in this method, so
        // the link is by name and not by the order of the calls.
        AddToolFindEvent(m, "13" + "_" + "find_castle_symbol", new List<string>{
            "13" + "_" + "fish_pincers",
        }, scene, "13" + "_" + "castle_symbol");
        AddToolApplyEvent(m, "13" + "_" + "apply_scoopnet", null, scene, "10" + "_" + "scoop_net");
        AddEvent(m, "13" + "_" + "fish_pincers", new List<string>{"13" + "_" + "apply_scoopnet"}, scene);
        // Registered with no dependency list. The pincers found here are applied in the flasks
        // zoom to reach the fire key.
        AddToolFindEvent(m, "13" + "_" + "find_pincers", null, scene, "13" + "_" + "pincers");
        scene = "13" + "_" + "zoom_skulls";
        // The event name keeps the 07 prefix as written. It is paired with the 07 close event,
        // which waits for all boards to be removed.
        AddAutoEvent(m, "07" + "_" + "open_nail_counter_panel", null, scene);
        // Each nail has its own apply event that uses the same nail puller item, so any nail can
        // be pulled in any order. The auto events below react to each one separately.
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_1", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_2", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_3", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_5", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_6", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_7", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_8", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_9", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_10", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_11", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_12", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_13", null, scene, "12" + "_" + "nail_puller");
        AddToolApplyEvent(m, "13" + "_" + "click_remove_nail_14", null, scene, "12" + "_" + "nail_puller");
        AddAutoEvent(m, "13" + "_" + "event_nail_1", new List<string> {
            "13" + "_" + "click_remove_nail_1",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_2", new List<string> {
            "13" + "_" + "click_remove_nail_2",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_3", new List<string> {
            "13" + "_" + "click_remove_nail_3",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_5", new List<string> {
            "13" + "_" + "click_remove_nail_5",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_6", new List<string> {
            "13" + "_" + "click_remove_nail_6",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_7", new List<string> {
            "13" + "_" + "click_remove_nail_7",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_8", new List<string> {
            "13" + "_" + "click_remove_nail_8",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_9", new List<string> {
            "13" + "_" + "click_remove_nail_9",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_10", new List<string> {
            "13" + "_" + "click_remove_nail_10",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_11", new List<string> {
            "13" + "_" + "click_remove_nail_11",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_12", new List<string> {
            "13" + "_" + "click_remove_nail_12",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_13", new List<string> {
            "13" + "_" + "click_remove_nail_13",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "event_nail_14", new List<string> {
            "13" + "_" + "click_remove_nail_14",
        }, scene);
        // Boards depend on nails and on other boards, so removal follows a fixed layering. For
        // example, remove_board_4 needs nail 3 and boards 3 and 1. Board 3 needs nails 1 and 2 and
        // board 2, and board 2 needs nails 9 and 10. Board 4 therefore needs nails 1, 2, 3, 7, 8,
        // 9 and 10 in all.
        AddAutoEvent(m, "13" + "_" + "remove_board_1", new List<string> {
            "13" + "_" + "click_remove_nail_7",
            "13" + "_" + "click_remove_nail_8",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "remove_board_2", new List<string> {
            "13" + "_" + "click_remove_nail_9",
            "13" + "_" + "click_remove_nail_10",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "remove_board_3", new List<string> {
            "13" + "_" + "click_remove_nail_1",
            "13" + "_" + "click_remove_nail_2",
            "13" + "_" + "remove_board_2",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "remove_board_4", new List<string> {
            "13" + "_" + "click_remove_nail_3",
            "13" + "_" + "remove_board_3",
            "13" + "_" + "remove_board_1",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "remove_board_5", new List<string> {
            "13" + "_" + "click_remove_nail_11",
            "13" + "_" + "click_remove_nail_12",
            "13" + "_" + "remove_board_2",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "remove_board_6", new List<string> {
            "13" + "_" + "click_remove_nail_5",
            "13" + "_" + "click_remove_nail_6",
            "13" + "_" + "remove_board_5",
        }, scene);
        // Needs nails 13 and 14 plus boards 1 and 2, which by their own lists means nails 7 to 10
        // as well.
        AddAutoEvent(m, "13" + "_" + "remove_board_7", new List<string> {
            "13" + "_" + "click_remove_nail_13",
            "13" + "_" + "click_remove_nail_14",
            "13" + "_" + "remove_board_1",
            "13" + "_" + "remove_board_2",
        }, scene);
        // Lists all seven boards. Removing the boards gates the panel close, the castle symbol
        // application and the first hidden-object panel.
        AddAutoEvent(m, "13" + "_" + "remove_boards", new List<string> {
            "13" + "_" + "remove_board_1",
            "13" + "_" + "remove_board_2",
            "13" + "_" + "remove_board_3",
            "13" + "_" + "remove_board_4",
            "13" + "_" + "remove_board_5",
            "13" + "_" + "remove_board_6",
            "13" + "_" + "remove_board_7",
        }, scene);
        AddAutoEvent(m, "07" + "_" + "close_nail_counter_panel", new List<string> {
            "13" + "_" + "remove_boards",
        }, scene);
        AddToolApplyEvent(m, "13" + "_" + "apply_castle_symbol", new List<string> {
            "13" + "_" + "remove_boards",
        }, scene, "13" + "_" + "castle_symbol");
        AddToolFindEvent(m, "13" + "_" + "find_gate_sign", new List<string> {
            "13" + "_" + "apply_castle_symbol",
        }, scene, "13" + "_" + "gate_sign");
        // Depends on the second panel closing, which is registered further down. The 12_gem item
        // found here is what 13_apply_gem in the fireplace zoom consumes.
        AddToolFindEvent(m, "13" + "_" + "find_gem", new List<string> {
            "13" + "_" + "skulls_close_ho_2_panel",
        }, scene, "12" + "_" + "gem");
        // Opens the hidden-object panel once the boards are gone. The eight 13s items below each
        // depend only on this event, so they can be picked in any order.
        AddAutoEvent(m, "13" + "_" + "skulls_open_ho_panel", new List<string> {
            "13" + "_" + "remove_boards",
        }, scene);
        AddEvent(m, "13s" + "_" + "butterfly", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "cat_skull", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "chestnut", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "chicken_foot", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "dragon_eye", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "rose", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "shell", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "snail", new List<string> {
            "13" + "_" + "skulls_open_ho_panel",
        }, scene);
        // Closes the first panel only after all eight 13s items are found. That in turn opens the
        // second panel, which holds the single 13s_gem.
        AddAutoEvent(m, "13" + "_" + "skulls_close_ho_panel", new List<string> {
            "13s" + "_" + "butterfly",
            "13s" + "_" + "cat_skull",
            "13s" + "_" + "chestnut",
            "13s" + "_" + "chicken_foot",
            "13s" + "_" + "dragon_eye",
            "13s" + "_" + "rose",
            "13s" + "_" + "shell",
            "13s" + "_" + "snail",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "skulls_open_ho_2_panel", new List<string> {
            "13" + "_" + "skulls_close_ho_panel",
        }, scene);
        AddEvent(m, "13s" + "_" + "gem", new List<string> {
            "13" + "_" + "skulls_open_ho_2_panel",
        }, scene);
        AddAutoEvent(m, "13" + "_" + "skulls_close_ho_2_panel", new List<string> {
            "13s" + "_" + "gem",
        }, scene);
        // Applying the pincers from the cauldron zoom here unlocks finding the fire key.
        scene = "13" + "_" + "zoom_flasks";
        AddToolApplyEvent(m, "13" + "_" + "apply_pincers", null, scene, "13" + "_" + "pincers");
        AddToolFindEvent(m, "13" + "_" + "find_fire_key", new List<string> {
            "13" + "_" + "apply_pincers",
        }, scene, "13" + "_" + "fire_key");
        // Each collection item gets its own zoom scene. The event returned by the helper is kept
        // only long enough to set IsVisibleToHint to false, while the level 14 collection events
        // keep whatever the helper returns.
        scene = "13" + "_" + "zoom_find_collection_portrait_08";
        AddCollectionEvent(m, "13" + "_" + "find_collection_portrait_08", null, scene).IsVisibleToHint = false;
        scene = "13" + "_" + "zoom_find_collection_cat_02";
        AddCollectionEvent(m, "13" + "_" + "find_collection_cat_02", null, scene).IsVisibleToHint = false;
    }

    /// <summary>
    /// Registers the minigame as a straight three-step chain: apply weights, then start_mg, then
    /// find the fire item. The item it finds carries the name 13_apply_fire expects in the
    /// fireplace zoom.
    /// </summary>
    public static void ManualLoader_13_lab_mg(EventManager m) {
        var scene = "13" + "_" + "lab_mg";
        AddToolApplyEvent(m, "13" + "_" + "apply_weights", null, scene, "12" + "_" + "weights");
        AddEvent(m, "13" + "_" + "start_mg", new List<string> {
            "13" + "_" + "apply_weights",
        }, scene);
        AddToolFindEvent(m, "13" + "_" + "find_fire_mg", new List<string> {
            "13" + "_" + "start_mg",
        }, scene, "12" + "_" + "fire");
    }

    /// <summary>
    /// Builds the first level 14 hidden-object scene around twelve key events. Eight keys have no
    /// dependency list, key 1 waits for the skeleton hand click, and keys 6, 12 and 7 each wait for
    /// one drag event (broom, forceps and knife).
    /// </summary>
    public static void ManualLoader_14_cell_ho_1(EventManager m) {
        var scene = "14_cell_ho_1";
        AddEvent(m, "14_ho1_start", null, scene);
        AddEvent(m, "14c_event_key_2", null, scene);
        AddEvent(m, "14c_event_key_3", null, scene);
        AddEvent(m, "14c_event_key_4", null, scene);
        AddEvent(m, "14c_event_key_5", null, scene);
        AddEvent(m, "14c_event_key_8", null, scene);
        AddEvent(m, "14c_event_key_9", null, scene);
        AddEvent(m, "14c_event_key_10", null, scene);
        AddEvent(m, "14c_event_key_11", null, scene);
        // This is the only event in this document registered through AddAOEvent, and key 1 depends
        // on it.
        AddAOEvent(m, "14c_click_skeleton_hand", null, scene);
        AddEvent(m, "14c_event_key_1", new List<string> {
            "14c_click_skeleton_hand"
        }, scene);
        AddEvent(m, "14c_event_drag_broom", null, scene);
        AddEvent(m, "14c_event_key_6", new List<string> {
            "14c_event_drag_broom"
        }, scene);
        AddEvent(m, "14c_event_drag_forceps", null, scene);
        AddEvent(m, "14c_event_key_12", new List<string> {
            "14c_event_drag_forceps"
        }, scene);
        AddEvent(m, "14c_event_drag_knife", null, scene);
        AddEvent(m, "14c_event_key_7", new List<string> {
            "14c_event_drag_knife"
        }, scene);
        // Lists all twelve keys, so the pickaxe step and then finding the pickaxe item only open
        // once every key, gated or not, is done.
        AddAutoEvent(m, "14c_keys_complete", new List<string> {
            "14c_event_key_1","14c_event_key_2","14c_event_key_3","14c_event_key_4",
            "14c_event_key_5","14c_event_key_6","14c_event_key_7","14c_event_key_8",
            "14c_event_key_9","14c_event_key_10","14c_event_key_11","14c_event_key_12"
        }, scene);
        AddEvent(m, "14c_event_pickaxe", new List<string> {
            "14c_keys_complete"
        }, scene);
        AddToolFindEvent(m, "14_find_pickaxe", new List<string> {
            "14c_event_pickaxe"
        }, scene, "14_pickaxe");
        // Registered with no dependency list and without changing IsVisibleToHint.
        AddCollectionEvent(m, "14ho_collect_moon_1",null, scene);
    }

    /// <summary>
    /// Builds the second level 14 hidden-object scene in two parts that end in a wall zoom. Part 1
    /// covers twelve items, where torch, mouse and corn each wait for one drag, and pillow waits
    /// for all three feather drags.
    /// </summary>
    public static void ManualLoader_14_cell_ho_2(EventManager m) {
        var scene = "14_cell_ho_2";
        AddEvent(m, "14_ho2_start", null, scene);
        AddEvent(m, "14c_event_apple", null, scene);
        AddEvent(m, "14c_event_bottle", null, scene);
        AddEvent(m, "14c_event_hammer", null, scene);
        AddEvent(m, "14c_event_pen", null, scene);
        AddEvent(m, "14c_event_saw", null, scene);
        AddEvent(m, "14c_event_scrap", null, scene);
        AddEvent(m, "14c_event_shackles", null, scene);
        AddEvent(m, "14c_event_spoon", null, scene);
        AddEvent(m, "14c_event_drag_water", null, scene);
        AddEvent(m, "14c_event_torch", new List<string>{
            "14c_event_drag_water",
        }, scene);
        AddEvent(m, "14c_event_drag_cheese", null, scene);
        AddEvent(m, "14c_event_mouse", new List<string>{
            "14c_event_drag_cheese",
        }, scene);
        AddEvent(m, "14c_event_drag_knife_2", null, scene);
        AddEvent(m, "14c_event_corn", new List<string>{
            "14c_event_drag_knife_2",
        }, scene);
        AddEvent(m, "14c_event_drag_feather_1", null, scene);
        AddEvent(m, "14c_event_drag_feather_2", null, scene);
        AddEvent(m, "14c_event_drag_feather_3", null, scene);
        AddAutoEvent(m, "14c_event_complete_feathers_interactive", new List<string>{
            "14c_event_drag_feather_1","14c_event_drag_feather_2","14c_event_drag_feather_3"
        }, scene);
        AddEvent(m, "14c_event_pillow", new List<string> {
            "14c_event_complete_feathers_interactive"
        }, scene);
        // Lists the twelve item events directly, some of which are themselves gated by drags.
        AddAutoEvent(m, "14c_complete_part_1", new List<string>{
            "14c_event_apple", "14c_event_bottle","14c_event_pillow","14c_event_corn","14c_event_hammer",
            "14c_event_mouse","14c_event_pen","14c_event_saw","14c_event_scrap","14c_event_shackles",
            "14c_event_spoon","14c_event_torch"
        }, scene);
        // Each paper depends on exactly one item event, and the twelve papers cover the same
        // twelve items as part 1. So part 2 completing already implies every part 1 item was
        // found.
        AddEvent(m, "14c_event_paper_1", new List<string> {"14c_event_corn"}, scene);
        AddEvent(m, "14c_event_paper_2", new List<string> {"14c_event_torch"}, scene);
        AddEvent(m, "14c_event_paper_3", new List<string> {"14c_event_pen"}, scene);
        AddEvent(m, "14c_event_paper_4", new List<string> {"14c_event_apple"}, scene);
        AddEvent(m, "14c_event_paper_5", new List<string> {"14c_event_hammer"}, scene);
        AddEvent(m, "14c_event_paper_6", new List<string> {"14c_event_spoon"}, scene);
        AddEvent(m, "14c_event_paper_7", new List<string> {"14c_event_mouse"}, scene);
        AddEvent(m, "14c_event_paper_8", new List<string> {"14c_event_scrap"}, scene);
        AddEvent(m, "14c_event_paper_9", new List<string> {"14c_event_shackles"}, scene);
        AddEvent(m, "14c_event_paper_10", new List<string> {"14c_event_pillow"}, scene);
        AddEvent(m, "14c_event_paper_11", new List<string> {"14c_event_bottle"}, scene);
        AddEvent(m, "14c_event_paper_12", new List<string> {"14c_event_saw"}, scene);
        AddAutoEvent(m, "14c_complete_part_2", new List<string>{
            "14c_event_paper_1", "14c_event_paper_2", "14c_event_paper_3", "14c_event_paper_4", "14c_event_paper_5", "14c_event_paper_6",
            "14c_event_paper_7", "14c_event_paper_8", "14c_event_paper_9", "14c_event_paper_10", "14c_event_paper_11", "14c_event_paper_12"
        }, scene);

        // Waits for both parts even though part 2's papers already cover part 1's items. This
        // event is the only link from the cell scene to the wall zoom below.
        AddAutoEvent(m, "14c_complete_both_parts", new List<string>{
            "14c_complete_part_1","14c_complete_part_2"
        }, scene);
        scene = "14_zoom_ho_wall";
        // Registered under the wall zoom scene but depends on an event from the cell scene, so the
        // dependency crosses scenes by name.
        AddEvent(m, "14_ho_blades_interactive", new List<string> {
            "14c_complete_both_parts"
        }, scene);
        AddEvent(m, "14c_event_vial", new List<string> {
            "14_ho_blades_interactive"
        }, scene);
        AddToolFindEvent(m, "14_find_vial", new List<string> {
            "14c_event_vial"
        }, scene, "14_vial");
        // Like the first moon collection event, this one has no dependency list and keeps the
        // helper's default hint visibility.
        AddCollectionEvent(m, "14ho_collect_moon_2", null, scene);
    }

    /// <summary>
    /// Registers the lock minigame as a single completion event with no dependency list.
    /// </summary>
    public static void ManualLoader_14_lock_mg(EventManager m) {
        var scene = "14_lock_mg";
        AddEvent(m, "14_mg_completed", null, scene);
    }
}
