/*
 * Registers the event graphs of levels 16 to 19 with an EventManager, one loader method per scene.
 * Each call gives an event ID, a list of other event IDs or null, and a scene ID; the tool calls
 * also give an item name. Events and items are joined only by these strings, so an ID must be
 * spelled the same everywhere it appears. A list may name an event registered later in the method
 * or under another scene ID, and an item found in one loader may be applied in another, e.g.
 * "17_lotus" found in the entrance zoom and applied in the level-18 goblet zoom.
 */
using System.Collections.Generic;
using GameLogic;
using UnityEngine;

public static partial class ManualEventDB
{
    //=============case 16 phoenix ho 1 Loader event=============//
    public static void ManualLoader_16_phoenix_ho_1(EventManager m)
    {
        string sceneID = "16_phoenix_ho_1";

        // Registered with a null list and the item "16_list". All twelve sign events below list
        // this event's ID, and so does the moon collection event at the end of the loader.
        AddToolApplyEvent(m, "16_ho_apply_list", null, sceneID, "16_list");

        // Each sign lists only the apply event, so these twelve calls set no order among the
        // signs.
        AddEvent(m, "16p_ho_1_event_sign_1", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_2", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_3", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_4", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_5", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_6", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_7", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_8", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_9", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_10", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_11", new List<string>() { "16_ho_apply_list" }, sceneID);
        AddEvent(m, "16p_ho_1_event_sign_12", new List<string>() { "16_ho_apply_list" }, sceneID);

        // Lists sign IDs 1 through 12, so a sign added above needs its ID added here too.
        AddAutoEvent(m, "16p_ho_1_signs_complete", new List<string>() { "16p_ho_1_event_sign_1", "16p_ho_1_event_sign_2", "16p_ho_1_event_sign_3", "16p_ho_1_event_sign_4", "16p_ho_1_event_sign_5", "16p_ho_1_event_sign_6", "16p_ho_1_event_sign_7", "16p_ho_1_event_sign_8", "16p_ho_1_event_sign_9", "16p_ho_1_event_sign_10", "16p_ho_1_event_sign_11", "16p_ho_1_event_sign_12" }, sceneID);

        // Each eye part lists one sign, in a shuffled mapping: part 1 takes sign 5, part 2 sign 1,
        // part 3 sign 9, and so on. Each sign number from 1 to 12 appears exactly once, so
        // changing one entry means moving its old sign to another part.
        AddEvent(m, "16p_ho_1_eye_part_1", new List<string>() { "16p_ho_1_event_sign_5" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_2", new List<string>() { "16p_ho_1_event_sign_1" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_3", new List<string>() { "16p_ho_1_event_sign_9" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_4", new List<string>() { "16p_ho_1_event_sign_6" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_5", new List<string>() { "16p_ho_1_event_sign_10" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_6", new List<string>() { "16p_ho_1_event_sign_2" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_7", new List<string>() { "16p_ho_1_event_sign_4" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_8", new List<string>() { "16p_ho_1_event_sign_7" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_9", new List<string>() { "16p_ho_1_event_sign_12" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_10", new List<string>() { "16p_ho_1_event_sign_11" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_11", new List<string>() { "16p_ho_1_event_sign_8" }, sceneID);
        AddEvent(m, "16p_ho_1_eye_part_12", new List<string>() { "16p_ho_1_event_sign_3" }, sceneID);

        // Lists all twelve eye parts. 16_ho_event_complete_1 lists only this event, and the
        // owl-eye find lists only 16_ho_event_complete_1.
        AddAutoEvent(m, "16p_ho_1_eye_complete", new List<string>() { "16p_ho_1_eye_part_1", "16p_ho_1_eye_part_2", "16p_ho_1_eye_part_3", "16p_ho_1_eye_part_4", "16p_ho_1_eye_part_5", "16p_ho_1_eye_part_6", "16p_ho_1_eye_part_7", "16p_ho_1_eye_part_8", "16p_ho_1_eye_part_9", "16p_ho_1_eye_part_10", "16p_ho_1_eye_part_11", "16p_ho_1_eye_part_12" }, sceneID);

        AddEvent(m, "16_ho_event_complete_1", new List<string>() { "16p_ho_1_eye_complete" }, sceneID);

        AddToolFindEvent(m, "16_ho_find_owl_eye", new List<string>() { "16_ho_event_complete_1" }, sceneID, "16_owl_eye"); // Last triger in scene

        // This collection event lists the apply event, unlike 16ho_collect_moon_2 in the next
        // loader, which has a null list.
        AddCollectionEvent(m, "16ho_collect_moon_1", new List<string>() { "16_ho_apply_list" }, sceneID);
    }

    //=============case 16 phoenix ho 2 Loader event=============//
    public static void ManualLoader_16_phoenix_ho_2(EventManager m)
    {
        string sceneID = "16_phoenix_ho_2";

        // The start event and nine of the lamps have null lists.
        AddEvent(m, "16_ho2_start", null, sceneID);

        // Lamps 4, 6 and 12 are not in this run. Each is registered right after the drag event it
        // lists: lamppart_4, rock and pickaxe.
        AddEvent(m, "16p_ho_2_event_lamp_1", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_2", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_3", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_5", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_7", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_8", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_9", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_10", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_11", null, sceneID);
        AddEvent(m, "16p_ho_2_event_drag_pickaxe", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_12", new List<string>() { "16p_ho_2_event_drag_pickaxe" }, sceneID);
        AddEvent(m, "16p_ho_2_event_drag_rock", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_6", new List<string>() { "16p_ho_2_event_drag_rock" }, sceneID);
        AddEvent(m, "16p_ho_2_event_drag_lamppart_4", null, sceneID);
        AddEvent(m, "16p_ho_2_event_lamp_4", new List<string>() { "16p_ho_2_event_drag_lamppart_4" }, sceneID);

        // Lists lamps 1 to 12 in numeric order, whatever order they were registered in above.
        AddAutoEvent(m, "16p_ho_2_lamp_complete", new List<string>()
        {
            "16p_ho_2_event_lamp_1",
            "16p_ho_2_event_lamp_2",
            "16p_ho_2_event_lamp_3",
            "16p_ho_2_event_lamp_4",
            "16p_ho_2_event_lamp_5",
            "16p_ho_2_event_lamp_6",
            "16p_ho_2_event_lamp_7",
            "16p_ho_2_event_lamp_8",
            "16p_ho_2_event_lamp_9",
            "16p_ho_2_event_lamp_10",
            "16p_ho_2_event_lamp_11",
            "16p_ho_2_event_lamp_12"
        }, sceneID);

        AddEvent(m, "16_ho_event_complete_2", new List<string>() { "16p_ho_2_lamp_complete" }, sceneID);

        // The item named here is "17_lantern_zt", a level-17 name, even though this event is
        // registered in a level-16 scene.
        AddToolFindEvent(m, "16_ho_find_star_lantern", new List<string>() { "16_ho_event_complete_2" }, sceneID, "17_lantern_zt"); // Last triger in scene

        AddCollectionEvent(m, "16ho_collect_moon_2", null, sceneID);
    }

    //=============17 garden fountain Loader event=============//
    public static void ManualLoader_17_garden_fountain(EventManager m)
    {
        string sceneID = "17_garden_fountain";

        // An auto event with a null list; each of the eight butterfly events below lists it.
        AddAutoEvent(m, "17_open_counter_panel", null, sceneID);

        AddEvent(m, "17_batterfly_1", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_2", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_3", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_4", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_5", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_6", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_7", new List<string>() { "17_open_counter_panel" }, sceneID);
        AddEvent(m, "17_batterfly_8", new List<string>() { "17_open_counter_panel" }, sceneID);

        // Lists all eight butterflies. 17_zoom_batterflies_available and every drag event in the
        // butterfly zoom list this ID.
        AddAutoEvent(m, "17_close_counter_panel", new List<string>()
        {
            "17_batterfly_1",
            "17_batterfly_2",
            "17_batterfly_3",
            "17_batterfly_4",
            "17_batterfly_5",
            "17_batterfly_6",
            "17_batterfly_7",
            "17_batterfly_8"
        }, sceneID);

        AddAutoEvent(m, "17_zoom_batterflies_available", new List<string>() { "17_close_counter_panel" }, sceneID);

        // The item "19_rag" is also named by 19_find_rag in the 19_library loader.
        AddToolApplyEvent(m, "17_apply_rag", null, sceneID, "19_rag");

        AddAOEvent(m, "17_click_comics_elder_1", null, sceneID);
        // Lists 17_apply_lanterns, which is registered further down under the 17_zoom_entrance
        // scene ID.
        AddAOEvent(m, "17_click_comics_elder_2", new List<string>() { "17_apply_lanterns" }, sceneID);
        // Lists 17_find_book_keys, which is registered later under the 17_zoom_elder scene ID.
        AddAutoEvent(m, "17_open_link_18", new List<string>() { "17_find_book_keys" }, sceneID);

        //Deep Zoom Event for "ZOOM_BATTERFLIES"
        sceneID = "17_zoom_batterflies";

        // From here sceneID is the butterfly zoom, so these calls register there. The drag events
        // still list 17_close_counter_panel from the garden scene.
        AddToolFindEvent(m, "17_find_wreath_zt", null, sceneID, "17_wreath_zt");
        AddEvent(m, "17_drag_butterfly_1", new List<string>() { "17_close_counter_panel" }, sceneID);
        AddEvent(m, "17_drag_butterfly_2", new List<string>() { "17_close_counter_panel" }, sceneID);
        AddEvent(m, "17_drag_butterfly_3", new List<string>() { "17_close_counter_panel" }, sceneID);
        AddEvent(m, "17_drag_butterfly_4", new List<string>() { "17_close_counter_panel" }, sceneID);
        AddEvent(m, "17_drag_butterfly_5", new List<string>() { "17_close_counter_panel" }, sceneID);
        AddEvent(m, "17_drag_butterfly_6", new List<string>() { "17_close_counter_panel" }, sceneID);
        // Butterfly 7 is the only drag that also lists the wreath find registered at the top of
        // this zoom.
        AddEvent(m, "17_drag_butterfly_7", new List<string>() { "17_close_counter_panel", "17_find_wreath_zt" }, sceneID);
        AddEvent(m, "17_drag_butterfly_8", new List<string>() { "17_close_counter_panel" }, sceneID);

        // Lists all eight drags; 17_find_star_light lists only this event.
        AddAutoEvent(m, "17_all_butterflies_dropped"
        , new List<string>() { "17_drag_butterfly_1"
        , "17_drag_butterfly_2"
        , "17_drag_butterfly_3"
        , "17_drag_butterfly_4"
        , "17_drag_butterfly_5"
        , "17_drag_butterfly_6"
        , "17_drag_butterfly_7"
        , "17_drag_butterfly_8" }, sceneID);
        //found collection!! 
        AddToolFindEvent(m, "17_find_star_light", new List<string>() { "17_all_butterflies_dropped" }, sceneID, "17_star_light");

        //Deep Zoom Event for "ZOOM_ENTRANCE"
        sceneID = "17_zoom_entrance";

        // The ten lotus events have null lists. The completion event after them lists all ten, and
        // 17_find_lotus lists only the completion.
        AddEvent(m, "17_entrance_lotus_1", null, sceneID);
        AddEvent(m, "17_entrance_lotus_2", null, sceneID);
        AddEvent(m, "17_entrance_lotus_3", null, sceneID);
        AddEvent(m, "17_entrance_lotus_4", null, sceneID);
        AddEvent(m, "17_entrance_lotus_5", null, sceneID);
        AddEvent(m, "17_entrance_lotus_6", null, sceneID);
        AddEvent(m, "17_entrance_lotus_7", null, sceneID);
        AddEvent(m, "17_entrance_lotus_8", null, sceneID);
        AddEvent(m, "17_entrance_lotus_9", null, sceneID);
        AddEvent(m, "17_entrance_lotus_10", null, sceneID);
        AddAutoEvent(m, "17_zoom_entrance_lotus_completed",
        new List<string>() { "17_entrance_lotus_1"
            ,"17_entrance_lotus_2"
            ,"17_entrance_lotus_3"
            ,"17_entrance_lotus_4"
            ,"17_entrance_lotus_5"
            ,"17_entrance_lotus_6"
            ,"17_entrance_lotus_7"
            ,"17_entrance_lotus_8"
            ,"17_entrance_lotus_9"
            ,"17_entrance_lotus_10" }, sceneID);
        //found collection!! 
        AddToolFindEvent(m, "17_find_lotus", new List<string>() { "17_zoom_entrance_lotus_completed" }, sceneID, "17_lotus");

        // The diadem find has a null list, and the lantern apply lists it. 17_click_comics_elder_2
        // in the garden scene lists that apply in turn.
        AddToolFindEvent(m, "17_find_spider_diadem", null, sceneID, "17_spider_diadem");
        AddToolApplyEvent(m, "17_apply_lanterns", new List<string>() { "17_find_spider_diadem" }, sceneID, "17_lanterns");

        //Deep Zoom Event for "ZOOM_ELDER"
        sceneID = "17_zoom_elder";
        // Each comics event in the elder zoom lists the garden click of the same number, and the
        // find after it lists the comics event.
        AddEvent(m, "17c_comics_elder_1", new List<string>() { "17_click_comics_elder_1" }, sceneID);
        // The extra "3" goes with the item "17_moon_puzzle_part", which 17_apply_moon_puzzle_part
        // in the moonface loader also names.
        AddToolFindEvent(m, "17_find_moon_puzzle_part_3", new List<string>() { "17c_comics_elder_1" }, sceneID, "17_moon_puzzle_part", "3");
        AddEvent(m, "17c_comics_elder_2", new List<string>() { "17_click_comics_elder_2" }, sceneID);
        AddToolFindEvent(m, "17_find_book_keys", new List<string>() { "17c_comics_elder_2" }, sceneID, "18_book_keys");

        // The scene ID here is a literal, not sceneID. IsVisibleToHint is set to false on the
        // returned event.
        AddCollectionEvent(m, "17_find_collection_crown_14", null, "17_zoom_find_collection_crown_14").IsVisibleToHint = false;
    }

    //=============17 moonface mg Loader event=============//
    public static void ManualLoader_17_moonface_mg(EventManager m)
    {
        string sceneID = "17_moonface_mg";
        // These three calls form a chain through their lists. The minigame event lists the apply,
        // and the moon-light find lists the minigame.
        AddToolApplyEvent(m, "17_apply_moon_puzzle_part", null, sceneID, "17_moon_puzzle_part");
        AddEvent(m, "17_moonface_mg", new List<string>() { "17_apply_moon_puzzle_part" }, sceneID);

        AddToolFindEvent(m, "17_find_moon_light", new List<string>() { "17_moonface_mg" }, sceneID, "17_moon_light");
    }

    //=============18 garden core Loader event=============//
    public static void ManualLoader_18_garden_core(EventManager m)
    {
        string sceneID = "18_garden_core";
        // AddEvent returns the event, so IsVisibleToHint can be set in the same statement.
        AddEvent(m, "18_first_visit", null, sceneID).IsVisibleToHint = false;
        // 18_click_hand_down lists this apply, and 18_zooms_available lists that click.
        AddToolApplyEvent(m, "18_apply_scheme", null, sceneID, "19_scheme");

        AddAOEvent(m, "18_click_hand_down", new List<string>() { "18_apply_scheme" }, sceneID);
        AddAutoEvent(m, "18_zooms_available", new List<string>() { "18_click_hand_down" }, sceneID);

        // Lists three events registered below under three zoom scene IDs: the lotus apply in the
        // goblet zoom, the lamps event in the lamps zoom and the broom apply in the bench zoom.
        AddAutoEvent(m, "18_preparation_complete", new List<string>() { "18_apply_lotus", "18_lamps_interactive", "18_apply_broom", }, sceneID);
        // The tree event lists only the preparation event, and the walk-away auto event lists only
        // the tree event.
        AddEvent(m, "18_tree_interactive", new List<string>() { "18_preparation_complete" }, sceneID);
        AddAutoEvent(m, "18_tree_walk_away", new List<string>() { "18_tree_interactive" }, sceneID);

        //Deep Zoom Event for "ZOOM_LAMPS"
        sceneID = "18_zoom_lamps";
        // 18_lamps_interactive has a null list; in the shown calls it is listed only by
        // 18_preparation_complete.
        AddEvent(m, "18_lamps_interactive", null, sceneID);

        //Deep Zoom Event for "ZOOM_GOBLET"
        sceneID = "18_zoom_goblet";
        AddToolFindEvent(m, "18_find_laurus", null, sceneID, "18_laurus");
        AddToolFindEvent(m, "18_find_light", null, sceneID, "18_light");
        // Lists both finds of this zoom. It names the item "17_lotus", which 17_find_lotus in the
        // garden-fountain loader also names.
        AddToolApplyEvent(m, "18_apply_lotus", new List<string>() { "18_find_laurus", "18_find_light" }, sceneID, "17_lotus");

        //Deep Zoom Event for "ZOOM_BENCH"
        sceneID = "18_zoom_bench";
        // The horn find names the item "16_horn" and is listed only by branch 3. The other five
        // branches have null lists.
        AddToolFindEvent(m, "18_find_horn", null, sceneID, "16_horn");
        AddEvent(m, "18_branch_1", null, sceneID);
        AddEvent(m, "18_branch_2", null, sceneID);
        AddEvent(m, "18_branch_3", new List<string>() { "18_find_horn" }, sceneID);
        AddEvent(m, "18_branch_4", null, sceneID);
        AddEvent(m, "18_branch_5", null, sceneID);
        AddEvent(m, "18_branch_6", null, sceneID);
        // Lists the six branches. The broom find lists this event, and the broom apply lists the
        // find; both name the item "18_broom".
        AddAutoEvent(m, "18_branches_close_counter_panel",
        new List<string>() {  "18_branch_1"
                                  ,"18_branch_2"
                                  ,"18_branch_3"
                                  ,"18_branch_4"
                                  ,"18_branch_5"
                                  ,"18_branch_6" }, sceneID);
        AddToolFindEvent(m, "18_find_broom", new List<string>() { "18_branches_close_counter_panel" }, sceneID, "18_broom");
        AddToolApplyEvent(m, "18_apply_broom", new List<string>() { "18_find_broom" }, sceneID, "18_broom");

        AddCollectionEvent(m, "18_find_collection_crown_13", null, "18_zoom_find_collection_crown_13").IsVisibleToHint = false;
    }

    //=============19 library Loader event=============//
    public static void ManualLoader_19_library(EventManager m)
    {
        string sceneID = "19_library";
        // The item "19_rag" is also named by 17_apply_rag in the garden-fountain loader.
        AddToolFindEvent(m, "19_find_rag", null, sceneID, "19_rag");

        sceneID = "19_zoom_shield";
        AddToolApplyEvent(m, "19_apply_shields_mmg_parts", null, sceneID, "16_shields_mmg_part");
        // The shields event lists the parts apply, and the shield find lists the shields event.
        AddEvent(m, "19_shields_interactive", new List<string>() { "19_apply_shields_mmg_parts" }, sceneID);

        AddToolFindEvent(m, "19_find_shield", new List<string>() { "19_shields_interactive" }, sceneID, "19_shield");

        sceneID = "19_zoom_table";
        AddToolFindEvent(m, "19_find_axe", null, sceneID, "19_axe");
        AddToolFindEvent(m, "19_find_goblet", null, sceneID, "19_goblet");

        sceneID = "19_zoom_book";
        AddToolApplyEvent(m, "19_apply_lense", null, sceneID, "16_lense");
        // The click lists the lens apply, and both finds after it list the click.
        AddAOEvent(m, "19_click_book", new List<string>() { "19_apply_lense" }, sceneID);
        AddToolFindEvent(m, "19_find_recipt", new List<string>() { "19_click_book" }, sceneID, "19_recipt");
        AddToolFindEvent(m, "19_find_sceme_zt", new List<string>() { "19_click_book" }, sceneID, "19_scheme_zt");

        sceneID = "19_zoom_books";
        // The item "18_book_keys" is the one 17_find_book_keys names in the elder zoom.
        AddToolApplyEvent(m, "19_apply_books_key_1", null, sceneID, "18_book_keys");
        // Finds and clicks alternate. Part 1 lists the key apply, part n (for n from 2 to 5) lists
        // click n-1, and click n lists part n. That gives the order key, part 1, click 1, part 2,
        // … part 5, click 5. All five finds name the item "19_scheme_part", and each has
        // CollectionCounterValue set to 2 on the returned event.
        var evt1 = AddToolFindEvent(m, "19_find_scheme_part_1", new List<string>() { "19_apply_books_key_1" }, sceneID, "19_scheme_part"); evt1.CollectionCounterValue = 2;
        var evt2 = AddToolFindEvent(m, "19_find_scheme_part_2", new List<string>() { "19_click_book_1" }, sceneID, "19_scheme_part"); evt2.CollectionCounterValue = 2;
        var evt3 = AddToolFindEvent(m, "19_find_scheme_part_3", new List<string>() { "19_click_book_2" }, sceneID, "19_scheme_part"); evt3.CollectionCounterValue = 2;
        var evt4 = AddToolFindEvent(m, "19_find_scheme_part_4", new List<string>() { "19_click_book_3" }, sceneID, "19_scheme_part"); evt4.CollectionCounterValue = 2;
        var evt5 = AddToolFindEvent(m, "19_find_scheme_part_5", new List<string>() { "19_click_book_4" }, sceneID, "19_scheme_part"); evt5.CollectionCounterValue = 2;
        AddAOEvent(m, "19_click_book_1", new List<string>() { "19_find_scheme_part_1" }, sceneID);
        AddAOEvent(m, "19_click_book_2", new List<string>() { "19_find_scheme_part_2" }, sceneID);
        AddAOEvent(m, "19_click_book_3", new List<string>() { "19_find_scheme_part_3" }, sceneID);
        AddAOEvent(m, "19_click_book_4", new List<string>() { "19_find_scheme_part_4" }, sceneID);
        AddAOEvent(m, "19_click_book_5", new List<string>() { "19_find_scheme_part_5" }, sceneID);

        // As in the level-17 and level-18 loaders, the crown collection uses its own literal scene
        // ID and is hidden from hints.
        AddCollectionEvent(m, "19_find_collection_crown_15", null, "19_zoom_find_collection_crown_15").IsVisibleToHint = false;
    }
}
