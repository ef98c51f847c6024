/*
 * Registers the story events for two game levels and two wardrobe sub-scenes on an EventManager,
 * with one static loader per scene. Each loader sets objId to a scene or zoom id, then calls the
 * shared Add* helpers with an event name, an optional list of other event names, that objId and,
 * for tool events, a tool id. A list may name an event that is registered further down, so the
 * order of calls is not the order of play. Each reassignment of objId tags every later call with
 * the new id, so moving a call across an assignment changes its object.
 */
using GameLogic;
using System.Collections.Generic;

public static partial class ManualEventDB
{
    /// <summary>
    /// Builds the 07 level's events on m: the mirror puzzle, the octopus counter panel, the
    /// aquarium, chest and Leyla zooms, and two collection items.
    /// </summary>
    public static void ManualLoader_07_water_cell(EventManager m)
    {
        // objId is a running value, so every call up to the next assignment is tagged
        // 07_water_cell.
        var objId = "07_water_cell";
        AddEvent(m, "07_water_cell_visited", null, objId);
        AddAutoEvent(m, "07_mirror_interactive", null, objId);
        // The seven moon events each list only 07_mirror_interactive, so none is ordered against
        // another.
        AddEvent(m, "07_mirror_moon_1", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_2", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_3", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_4", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_5", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_6", new List<string>{"07_mirror_interactive"}, objId);
        AddEvent(m, "07_mirror_moon_7", new List<string>{"07_mirror_interactive"}, objId);
        // Lists all seven moon events, so a new moon event is only counted here if its name is
        // added to this list.
        AddAutoEvent(m, "07_mirror_complete", new List<string>{
            "07_mirror_moon_1","07_mirror_moon_2","07_mirror_moon_3","07_mirror_moon_4","07_mirror_moon_5","07_mirror_moon_6","07_mirror_moon_7"
        }, objId);
        // Lists 07_click_octopus_zt, which is registered later under 07_zoom_windowsill; the lists
        // hold names, so they can refer ahead and carry the chain across zooms.
        AddToolFindEvent(m, "07_find_octopus_zt", new List<string>{"07_click_octopus_zt"}, objId, "07_octopus_zt");
        AddAutoEvent(m, "07_open_counter_panel", new List<string>{"07_find_octopus_zt"}, objId);
        // The eight legs share the single entry 07_open_counter_panel and are unordered among
        // themselves. 07_close_counter_panel lists all eight, and 07_find_octopus_legs lists the
        // close event. That gives the chain: zt find, open, legs, close, legs find.
        AddEvent(m, "07_leg_1", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_2", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_3", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_4", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_5", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_6", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_7", new List<string>{"07_open_counter_panel"}, objId);
        AddEvent(m, "07_leg_8", new List<string>{"07_open_counter_panel"}, objId);
        AddAutoEvent(m, "07_close_counter_panel", new List<string>{
            "07_leg_1","07_leg_2","07_leg_3","07_leg_4","07_leg_5","07_leg_6","07_leg_7","07_leg_8"
        }, objId);
        AddToolFindEvent(m, "07_find_octopus_legs", new List<string>{"07_close_counter_panel"}, objId, "07_octopus_legs");

        objId = "07_zoom_windowsill";
        // Has a null list, so it is the head of the octopus chain that starts in the cell block
        // above.
        AddAOEvent(m, "07_click_octopus_zt", null, objId);

        objId = "07_zoom_aquarium";
        // Uses the same tool id, 07_fish_food, that 07_find_fish_food passes in the chest zoom
        // below.
        AddToolApplyEvent(m, "07_apply_fish_food", null, objId, "07_fish_food");
        AddToolFindEvent(m, "07_find_starfish", new List<string>{"07_apply_fish_food"}, objId, "07_starfish");

        objId = "07_zoom_chest";
        // Chest chain: apply_octopus, then click_chest. Both find_fish_food and click_shell list
        // click_chest. click_shell leads to 07_find_starfish2, which is a second find of
        // 07_starfish under its own event name.
        AddToolApplyEvent(m, "07_apply_octopus", null, objId, "07_octopus");
        AddAOEvent(m, "07_click_chest", new List<string>{"07_apply_octopus"}, objId);
        AddToolFindEvent(m, "07_find_fish_food", new List<string>{"07_click_chest"}, objId, "07_fish_food");
        AddAOEvent(m, "07_click_shell", new List<string>{"07_click_chest"}, objId);
        AddToolFindEvent(m, "07_find_starfish2", new List<string>{"07_click_shell"}, objId, "07_starfish");

        objId = "07_zoom_leyla";
        // Leyla's chain starts from 07_mirror_complete and runs in line: click, comic 1, second
        // click, apply starfish, comic 2, find fire lock. Each step lists exactly the step before
        // it.
        AddAOEvent(m, "07c_active_object_click_leyla", new List<string>{"07_mirror_complete"}, objId);
        AddEvent(m, "07c_comics_leyla_1", new List<string>{"07c_active_object_click_leyla"}, objId);
        AddAOEvent(m, "07_active_object_click_leyla", new List<string>{"07c_comics_leyla_1"}, objId);
        AddToolApplyEvent(m, "07_apply_starfish", new List<string>{"07_active_object_click_leyla"}, objId, "07_starfish");
        AddEvent(m, "07c_comics_leyla_2", new List<string>{"07_apply_starfish"}, objId);
        AddToolFindEvent(m, "07_find_fire_lock", new List<string>{"07c_comics_leyla_2"}, objId, "07_fire_lock");

        // AddCollectionEvent returns the event, and IsVisibleToHint is set to false right after
        // each of these two is added. Their zoom id is passed inline rather than through objId.
        var evt = AddCollectionEvent(m, "07_find_collection_crown_16", null, "07_zoom_find_collection_crown_16"); evt.IsVisibleToHint = false;
        evt = AddCollectionEvent(m, "07_find_collection_portrait_03", null, "07_zoom_find_collection_portrait_03"); evt.IsVisibleToHint = false;
    }
    /// <summary>
    /// Builds the 08 level's events: the intro with Isa, the mirror, the squirrel and stairs chain,
    /// and the hatch, roots, sofa, wardrobe, exit, door and comic zooms.
    /// </summary>
    public static void ManualLoader_08_earth_cell(EventManager m)
    {
        var objId = "08_earth_cell";
        AddEvent(m, "08_first_visit", null, objId);
        // Has a null list. 08c_comics_isa_1, added at the end under 08_zoom_comics_isa, lists this
        // event, and both 08_first_hand_show and 08_click_hand_down list that comic.
        AddEvent(m, "08c_active_object_click_isa_1", null, objId);
        AddEvent(m, "08_first_hand_show", new List<string>{"08c_comics_isa_1"}, objId);
        AddAOEvent(m, "08_click_hand_down", new List<string>{"08c_comics_isa_1"}, objId);
        // 08_click_hand_down fans out here: both 08_zooms_available and 08_mirror_interactive list
        // it.
        AddAutoEvent(m, "08_zooms_available", new List<string>{"08_click_hand_down"}, objId);
        // Lists 08_apply_tree_symbol, which is registered further down under 08_zoom_wardrobe.
        AddEvent(m, "08_open_link_08ho_1", new List<string>{"08_apply_tree_symbol"}, objId);
        AddToolApplyEvent(m, "08_apply_squirrel", new List<string>{"08_find_squirrel"}, objId, "08_squirrel");
        // Worked chain: 08_apply_squirrel leads to 08_far_zooms_available, then
        // 08_stairs_interactive_start, the three stairs and 08_stairs_interactive_complete. This
        // event lists both ends of that chain, so 08_apply_squirrel appears on its path twice.
        AddAutoEvent(m, "08_hatch_available", new List<string>{"08_apply_squirrel","08_stairs_interactive_complete"}, objId);
        AddAutoEvent(m, "08_far_zooms_available", new List<string>{"08_apply_squirrel"}, objId);
        // Joins two branches that both start at 08_click_hand_down: the zooms branch and the
        // seven-moon mirror branch.
        AddAutoEvent(m, "08_earth_door_available", new List<string>{"08_zooms_available","08_mirror_complete"}, objId);
        AddAutoEvent(m, "08_mirror_interactive", new List<string>{"08_click_hand_down"}, objId);
        AddEvent(m, "08_mirror_moon_1", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_2", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_3", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_4", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_5", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_6", new List<string>{"08_mirror_interactive"}, objId);
        AddEvent(m, "08_mirror_moon_7", new List<string>{"08_mirror_interactive"}, objId);
        AddAutoEvent(m, "08_mirror_complete", new List<string>{
            "08_mirror_moon_1","08_mirror_moon_2","08_mirror_moon_3","08_mirror_moon_4","08_mirror_moon_5","08_mirror_moon_6","08_mirror_moon_7"
        }, objId);
        AddAutoEvent(m, "08_stairs_interactive_start", new List<string>{"08_far_zooms_available"}, objId);
        // The three stairs share one entry and are unordered; the complete event below lists all
        // three.
        AddEvent(m, "08_stair_1",  new List<string>{"08_stairs_interactive_start"}, objId);
        AddEvent(m, "08_stair_2",  new List<string>{"08_stairs_interactive_start"}, objId);
        AddEvent(m, "08_stair_3",  new List<string>{"08_stairs_interactive_start"}, objId);
        AddAutoEvent(m, "08_stairs_interactive_complete", new List<string>{"08_stair_1","08_stair_2","08_stair_3"}, objId);

        objId = "08_zoom_hatch";
        AddToolFindEvent(m, "08_find_bird", null, objId, "08_bird");
        // Applies 08_handle, the tool id that 08_find_handle passes in the sofa zoom. Its own list
        // names 08_find_bird, which has a null list.
        AddToolApplyEvent(m, "08_apply_handle", new List<string>{"08_find_bird"}, objId, "08_handle");

        objId = "08_zoom_roots";
        // The roots are ordered strictly 1, 2, 3. After the third, both the pattern-part find and
        // the scoop-handle apply list it, and the scoop find lists only the apply.
        AddEvent(m, "08_remove_roots_1", null, objId);
        AddEvent(m, "08_remove_roots_2", new List<string>{"08_remove_roots_1"}, objId);
        AddEvent(m, "08_remove_roots_3", new List<string>{"08_remove_roots_2"}, objId);
        AddToolFindEvent(m, "08_find_pattern_part", new List<string>{"08_remove_roots_3"}, objId, "08_pattern_part");
        AddToolApplyEvent(m, "08_apply_scoop_handle", new List<string>{"08_remove_roots_3"}, objId, "09_scoop_handle");
        AddToolFindEvent(m, "08_find_scoop", new List<string>{"08_apply_scoop_handle"}, objId, "08_scoop");

        objId = "08_zoom_sofa";
        // apply_saw, find_handle and click_book have null lists. find_fish lists apply_saw and
        // find_page lists click_book, which gives two short chains and one standalone find.
        AddToolApplyEvent(m, "08_apply_saw", null, objId, "09_saw");
        AddToolFindEvent(m, "08_find_handle", null, objId, "08_handle");
        AddToolFindEvent(m, "08_find_fish", new List<string>{"08_apply_saw"}, objId, "08_fish");
        AddAOEvent(m, "08_click_book", null, objId);
        AddToolFindEvent(m, "08_find_page", new List<string>{"08_click_book"}, objId, "08_solution_part");

        objId = "08_zoom_wardrobe";
        // Listed by 08_open_link_08ho_1 in the cell block above.
        AddToolApplyEvent(m, "08_apply_tree_symbol", null, objId, "08_tree_symbol");

        objId = "08_zoom_exit";
        AddToolApplyEvent(m, "08_apply_rope_ladder", null, objId, "09_rope_ladder");

        objId = "08_zoom_earth_door";
        AddToolApplyEvent(m, "08_apply_mg_parts", null, objId, "09_mg_part");
        AddEvent(m, "08_earth_door_mmg", new List<string>{"08_apply_mg_parts"}, objId);

        objId = "08_zoom_comics_isa";
        AddEvent(m, "08c_comics_isa_1", new List<string>{"08c_active_object_click_isa_1"}, objId);

        objId = "08_zoom_find_collection_portrait_04";
        // Follows the same pattern as the 07 collections: the returned event has IsVisibleToHint
        // set to false, here with objId assigned first.
        var evt = AddCollectionEvent(m, "08_find_collection_portrait_04", null, objId); evt.IsVisibleToHint = false;
    }
    /// <summary>
    /// Registers the first wardrobe scene under 08_wardrobe_ho_1: twelve squirrel events, twelve
    /// nut events and the mechanical squirrel find.
    /// </summary>
    public static void ManualLoader_08_wardrobe_ho_1(EventManager m)
    {
        var objId = "08_wardrobe_ho_1";
        AddEvent(m, "08_wardrobe_ho1_start", null, objId);
        // Eight squirrels have null lists. Squirrels 2, 3, 11 and 12 each list a drag event, and
        // squirrel 11 comes after two steps, 08w_click_paper and then 08w_event_drag_brush.
        AddEvent(m, "08w_event_squirrel_1", null, objId);
        AddEvent(m, "08w_event_squirrel_4", null, objId);
        AddEvent(m, "08w_event_squirrel_5", null, objId);
        AddEvent(m, "08w_event_squirrel_6", null, objId);
        AddEvent(m, "08w_event_squirrel_7", null, objId);
        AddEvent(m, "08w_event_squirrel_8", null, objId);
        AddEvent(m, "08w_event_squirrel_9", null, objId);
        AddEvent(m, "08w_event_squirrel_10", null, objId);
        AddEvent(m, "08w_event_drag_tail", null, objId);
        AddEvent(m, "08w_event_squirrel_2", new List<string>{"08w_event_drag_tail"}, objId);
        AddEvent(m, "08w_event_drag_chalk", null, objId);
        AddEvent(m, "08w_event_squirrel_3", new List<string>{"08w_event_drag_chalk"}, objId);
        AddAOEvent(m, "08w_click_paper", null, objId);
        AddEvent(m, "08w_event_drag_brush", new List<string>{"08w_click_paper"}, objId);
        AddEvent(m, "08w_event_squirrel_11", new List<string>{"08w_event_drag_brush"}, objId);
        AddEvent(m, "08w_event_drag_needles", null, objId);
        AddEvent(m, "08w_event_squirrel_12", new List<string>{"08w_event_drag_needles"}, objId);
        // Lists all twelve squirrels; the trailing comma after the last name is legal in a C#
        // collection initializer.
        AddAutoEvent(m, "08w_first_part_complete", new List<string>{
            "08w_event_squirrel_1","08w_event_squirrel_2","08w_event_squirrel_3","08w_event_squirrel_4",
            "08w_event_squirrel_5","08w_event_squirrel_6","08w_event_squirrel_7","08w_event_squirrel_8",
            "08w_event_squirrel_9","08w_event_squirrel_10","08w_event_squirrel_11","08w_event_squirrel_12",
        }, objId);
        // Each nut lists one squirrel in a shuffled order, and each squirrel from 1 to 12 appears
        // exactly once. For example, nut 1 lists squirrel 1, nut 2 lists squirrel 12, nut 11 lists
        // squirrel 2 and nut 12 lists squirrel 4.
        AddEvent(m, "08w_nut_1", new List<string>{"08w_event_squirrel_1"}, objId);
        AddEvent(m, "08w_nut_2", new List<string>{"08w_event_squirrel_12"}, objId);
        AddEvent(m, "08w_nut_3", new List<string>{"08w_event_squirrel_3"}, objId);
        AddEvent(m, "08w_nut_4", new List<string>{"08w_event_squirrel_10"}, objId);
        AddEvent(m, "08w_nut_5", new List<string>{"08w_event_squirrel_6"}, objId);
        AddEvent(m, "08w_nut_6", new List<string>{"08w_event_squirrel_5"}, objId);
        AddEvent(m, "08w_nut_7", new List<string>{"08w_event_squirrel_7"}, objId);
        AddEvent(m, "08w_nut_8", new List<string>{"08w_event_squirrel_9"}, objId);
        AddEvent(m, "08w_nut_9", new List<string>{"08w_event_squirrel_8"}, objId);
        AddEvent(m, "08w_nut_10", new List<string>{"08w_event_squirrel_11"}, objId);
        AddEvent(m, "08w_nut_11", new List<string>{"08w_event_squirrel_2"}, objId);
        AddEvent(m, "08w_nut_12", new List<string>{"08w_event_squirrel_4"}, objId);
        AddAutoEvent(m, "08w_nuts_interactive_complete", new List<string>{
            "08w_nut_1","08w_nut_2","08w_nut_3","08w_nut_4","08w_nut_5","08w_nut_6","08w_nut_7","08w_nut_8","08w_nut_9",
            "08w_nut_10","08w_nut_11","08w_nut_12",
        }, objId);

        // Chain: all twelve nuts, then the mechanical squirrel, then the find of 08_squirrel_zt.
        AddEvent(m, "08w_event_mechanical_squirrel", new List<string>{"08w_nuts_interactive_complete"}, objId);
        AddToolFindEvent(m, "08w_tool_find_08_squirrel_zt", new List<string>{"08w_event_mechanical_squirrel"}, objId, "08_squirrel_zt");
        // The return value is discarded, so unlike in the level loaders, no IsVisibleToHint
        // assignment is made for this collection event.
        AddCollectionEvent(m, "08ho_collect_moon_1", null, objId);
    }
    /// <summary>
    /// Registers the second wardrobe scene with the same shape as the first, using twelve bird
    /// events, a key and the bird crown find. Names that echo the first scene carry a _2 suffix,
    /// which keeps them apart within the shared 08w_ prefix.
    /// </summary>
    public static void ManualLoader_08_wardrobe_ho_2(EventManager m)
    {
        var objId = "08_wardrobe_ho_2";
        AddEvent(m, "08_wardrobe_ho2_start", null, objId);
        // Eight birds have null lists; the duck, penguin, cuckoo and owl each list one drag event.
        AddEvent(m, "08w_event_dodo", null, objId);
        AddEvent(m, "08w_event_kolibri", null, objId);
        AddEvent(m, "08w_event_ostrich", null, objId);
        AddEvent(m, "08w_event_parrot", null, objId);
        AddEvent(m, "08w_event_peacock", null, objId);
        AddEvent(m, "08w_event_pelican", null, objId);
        AddEvent(m, "08w_event_sparrow", null, objId);
        AddEvent(m, "08w_event_tukan", null, objId);
        AddEvent(m, "08w_event_drag_duck", null, objId);
        AddEvent(m, "08w_event_duck", new List<string>{"08w_event_drag_duck"}, objId);
        AddEvent(m, "08w_event_drag_brush_2", null, objId);
        AddEvent(m, "08w_event_pinguin", new List<string>{"08w_event_drag_brush_2"}, objId);
        AddEvent(m, "08w_event_drag_grain", null, objId);
        AddEvent(m, "08w_event_cuckoo", new List<string>{"08w_event_drag_grain"}, objId);
        AddEvent(m, "08w_event_drag_owl_eye", null, objId);
        AddEvent(m, "08w_event_owl", new List<string>{"08w_event_drag_owl_eye"}, objId);
        // Lists all twelve bird events. 08w_event_key_2 lists this event, and the bird crown find
        // lists the key.
        AddAutoEvent(m, "08w_first_part_complete_2", new List<string>{
            "08w_event_dodo","08w_event_kolibri","08w_event_ostrich","08w_event_parrot","08w_event_peacock",
            "08w_event_pelican","08w_event_sparrow","08w_event_tukan","08w_event_duck","08w_event_pinguin",
            "08w_event_cuckoo","08w_event_owl",
        }, objId);
        AddEvent(m, "08w_event_key_2", new List<string>{"08w_first_part_complete_2"}, objId);
        AddToolFindEvent(m, "08w_tool_find_08_bird_crown", new List<string>{"08w_event_key_2"}, objId, "08_bird_crown");
        // As in the first wardrobe scene, the returned event is not kept, so IsVisibleToHint is
        // not assigned.
        AddCollectionEvent(m, "08ho_collect_moon_2", null, objId);
    }
}
