/*
 * Builds the events an EventManager holds for the scenes whose ids start with ce_07 through ce_10,
 * with one loader method per main scene. Each loader calls the class's Add*Event helpers with the
 * manager, an event id, a list of other event ids or null, the current scene string and, for tool
 * events, an item id and sometimes a further string. The id lists link events within one scene,
 * across the zoom scenes of a loader and across loaders. The item ids link a find in one loader to
 * an application in another, so the methods together form one connected chain.
 */
using System.Collections.Generic;
using GameLogic;

public static partial class ManualEventDB
{
    /// <summary>
    /// Registers the hall scene and its zooms. The local scene string is reassigned before each
    /// group, so every call takes whichever scene value was last set above it.
    /// </summary>
    public static void ManualLoader_ce_07_hall(EventManager m)
    {
        string scene = "ce_07_hall";

        // Passes null in place of an id list, as every call here does when it names no other
        // event.
        AddEvent(m, "ce_07_first_visit", null, scene);
        // The item id ce_02_magic_ward carries another chapter's prefix. This event's id is listed
        // later by ce_07c_comics_wood_goblin_1 in the wood goblin zoom.
        AddToolApplyEvent(m, "ce_07_apply_magic_ward", null, scene, "ce_02_magic_ward");
        // Lists ce_07_soul_key_interactive_complete, which is registered further down under
        // ce_07_zoom_door, so an id can be named in a list before the call that adds it.
        AddAutoEvent(m, "ce_07_open_link_08", new List<string> 
        { 
            "ce_07_soul_key_interactive_complete" 
        }, scene);

        scene = "ce_07_zoom_gargoyle";
        // Applies ce_09_wing, the item id that ce_09_find_wing registers in the ce_09 fireplace
        // zoom of the secret room loader.
        AddToolApplyEvent(m, "ce_07_apply_wing", null, scene, "ce_09_wing");
        // The trailing string "1" is one of four values used with item id ce_07_symbol. Values 2,
        // 3 and 4 come from the ce_09 fireplace, cabinet and chest zooms, and
        // ce_08_apply_stand_symbol applies ce_07_symbol.
        AddToolFindEvent(m, "ce_07_find_symbol_1", new List<string>
        {
            "ce_07_apply_wing"
        }, scene, "ce_07_symbol", "1");

        scene = "ce_07_zoom_cabinet";
        // ce_08_bat_part is the item id that ce_09_find_bat_part registers in the ce_09 chest
        // zoom.
        AddToolApplyEvent(m, "ce_07_apply_bat_part", null, scene, "ce_08_bat_part");
        // An auto event that names the one apply before it; this shape, an apply followed by an
        // auto event listing it, recurs throughout these loaders.
        AddAutoEvent(m, "ce_07_bat_interactive_complete", new List<string>
        {
            "ce_07_apply_bat_part"
        }, scene);
        // Papers 1 to 6 each list only ce_07_bat_interactive_complete, so no paper names another
        // paper.
        AddEvent(m, "ce_07_paper_1", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        AddEvent(m, "ce_07_paper_2", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        AddEvent(m, "ce_07_paper_3", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        AddEvent(m, "ce_07_paper_4", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        AddEvent(m, "ce_07_paper_5", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        AddEvent(m, "ce_07_paper_6", new List<string> 
        { 
            "ce_07_bat_interactive_complete" 
        }, scene);
        // Lists all six paper ids, so a seventh paper would need both its own call and an entry
        // here.
        AddAutoEvent(m, "ce_07_close_paper_counter_panel", new List<string>
        {
            "ce_07_paper_1",
            "ce_07_paper_2",
            "ce_07_paper_3",
            "ce_07_paper_4",
            "ce_07_paper_5",
            "ce_07_paper_6"
        }, scene);
        // Chains on the counter panel event, giving the order apply, bat, papers, panel, this
        // event, then the portrait part find below.
        AddAutoEvent(m, "ce_07_paper_interactive_complete", new List<string>
        {
            "ce_07_close_paper_counter_panel"
        }, scene);
        // Registers item id ce_07_portrait_part, which ce_07_apply_portrait_part applies in
        // ManualLoader_ce_07_portrait_mg.
        AddToolFindEvent(m, "ce_07_find_portrait_part", new List<string>
        { 
            "ce_07_paper_interactive_complete" 
        }, scene, "ce_07_portrait_part");

        scene = "ce_07_zoom_door";
        // ce_06_soul_key is also the item id that ce_07_find_door_key_2 registers in the wood
        // goblin zoom of this same method.
        AddToolApplyEvent(m, "ce_07_apply_soul_key", null, scene, "ce_06_soul_key");
        // This plain event is the id listed by ce_07_open_link_08 at the top of the method.
        AddEvent(m, "ce_07_soul_key_interactive_complete", new List<string> 
        { 
            "ce_07_apply_soul_key" 
        }, scene);

        scene = "ce_07_zoom_table";
        // AddAOEvent with a null list; both the handle find and the grinder find below list this
        // id.
        AddAOEvent(m, "ce_07_click_box", null, scene);
        AddToolFindEvent(m, "ce_07_find_handle", new List<string>
        {
            "ce_07_click_box"
        }, scene, "ce_07_handle");
        // Registers item id ce_06_grindstone. Search by this item id, not by the event name, to
        // find where it is applied.
        AddToolFindEvent(m, "ce_07_find_grinder", new List<string>
        {
            "ce_07_click_box"
        }, scene, "ce_06_grindstone");
        // The six sun events pass null, unlike the papers, so none of them names another event.
        // The counter and completion events below gather them.
        AddEvent(m, "ce_07_sun_1", null, scene);
        AddEvent(m, "ce_07_sun_2", null, scene);
        AddEvent(m, "ce_07_sun_3", null, scene);
        AddEvent(m, "ce_07_sun_4", null, scene);
        AddEvent(m, "ce_07_sun_5", null, scene);
        AddEvent(m, "ce_07_sun_6", null, scene);
        // Same shape as the paper counter: six ids, then a completion auto event, then a find.
        AddAutoEvent(m, "ce_07_close_sun_counter_panel", new List<string>
        {
            "ce_07_sun_1",
            "ce_07_sun_2",
            "ce_07_sun_3",
            "ce_07_sun_4",
            "ce_07_sun_5",
            "ce_07_sun_6"
        }, scene);
        AddAutoEvent(m, "ce_07_sun_interactive_complete", new List<string>
        {
            "ce_07_close_sun_counter_panel"
        }, scene);
        AddToolFindEvent(m, "ce_07_find_sun", new List<string>
        { 
            "ce_07_sun_interactive_complete"
        }, scene, "ce_07_sun");
        // Registers ce_07_cutter with a null list; ce_08_apply_cutter in the ce_08 loader applies
        // it.
        AddToolFindEvent(m, "ce_07_find_cutter", null, scene, "ce_07_cutter");

        scene = "ce_07_basement_door";
        // ce_08_puzzle_part is the item id that ce_08_find_shell registers in the ce_08 wood
        // goblin zoom.
        AddToolApplyEvent(m, "ce_07_apply_puzzle_part", null, scene, "ce_08_puzzle_part");
        AddEvent(m, "ce_07_puzzle_interactive_complete", new List<string> 
        { 
            "ce_07_apply_puzzle_part" 
        }, scene);
        // Auto event listing the completed puzzle; this event and ce_07_open_link_08 are the
        // hall's two open_link ids.
        AddAutoEvent(m, "ce_07_open_link_09", new List<string>
        {
            "ce_07_puzzle_interactive_complete"
        }, scene);

        scene = "ce_07_zoom_wood_goblin";
        // Lists ce_07_apply_magic_ward from the hall's first group, which links this zoom to the
        // hall scene.
        AddEvent(m, "ce_07c_comics_wood_goblin_1", new List<string>
        {
            "ce_07_apply_magic_ward"
        }, scene);
        // Applies ce_04_electras_flower and lists the first comic event, so the steps run comic 1,
        // flower, comic 2, then the find.
        AddToolApplyEvent(m, "ce_07_apply_electras_flower", new List<string>
        {
            "ce_07c_comics_wood_goblin_1"
        }, scene, "ce_04_electras_flower");
        AddEvent(m, "ce_07c_comics_wood_goblin_2", new List<string>
        { 
            "ce_07_apply_electras_flower" 
        }, scene);
        // Registers item id ce_06_soul_key, the same id that ce_07_apply_soul_key applies in the
        // door zoom.
        AddToolFindEvent(m, "ce_07_find_door_key_2", new List<string>
        { 
            "ce_07c_comics_wood_goblin_2" 
        }, scene, "ce_06_soul_key");

        scene = "ce_07_zoom_find_collection_portrait_09";
        // AddCollectionEvent returns an object whose IsVisibleToHint is set false here. The moon
        // collection events in the two ce_09_gates_ho loaders leave it unset.
        AddCollectionEvent(m, "ce_07_find_collection_portrait_09", null, scene).IsVisibleToHint = false;
    }

    /// <summary>
    /// Registers the ce_07_portrait_mg scene: the portrait part is applied, a completion event
    /// lists that apply, then a find registers item id ce_07_portal_scheme, which
    /// ce_08_apply_mirror_solution applies in the ce_08 portal zoom.
    /// </summary>
    public static void ManualLoader_ce_07_portrait_mg(EventManager m)
    {
        string scene = "ce_07_portrait_mg";

        AddToolApplyEvent(m, "ce_07_apply_portrait_part", null, scene, "ce_07_portrait_part");
        AddEvent(m, "ce_07_portrait_mg_complete", new List<string> 
        { 
            "ce_07_apply_portrait_part" 
        }, scene);
        AddToolFindEvent(m, "ce_07_find_mirror_solution", new List<string>
        {
            "ce_07_portrait_mg_complete"
        }, scene, "ce_07_portal_scheme");
    }

    /// <summary>
    /// Registers the ce_08 room and six zoom scenes, with lists that reach across zooms. For
    /// example, ce_08_click_comics_wood_goblin_2 names ce_08_find_soul from the stand zoom, and
    /// ce_08_zoom_portal_available names ce_08_goblin_find_stand_symbol from the wood goblin zoom.
    /// </summary>
    public static void ManualLoader_ce_08_room_with_souls(EventManager m)
    {
        string scene = "ce_08_room_with_souls";

        AddEvent(m, "ce_08_first_visit", null, scene);
        // The two click events pair with the two comic events in ce_08_zoom_wood_goblin, each of
        // which lists one click id.
        AddAOEvent(m, "ce_08_click_comics_wood_goblin_1", null, scene);

        AddAOEvent(m, "ce_08_click_comics_wood_goblin_2", new List<string>
        { 
            "ce_08_find_soul"
        }, scene);
        // Applies ce_06_bucket. The water find below lists this apply, and ce_09_apply_water later
        // uses item id ce_08_water.
        AddToolApplyEvent(m, "ce_08_apply_bucket", null, scene, "ce_06_bucket");
        AddToolFindEvent(m, "ce_08_find_water", new List<string>
        { 
            "ce_08_apply_bucket" 
        }, scene, "ce_08_water");
        AddAutoEvent(m, "ce_08_zoom_portal_available", new List<string>
        { 
            "ce_08_goblin_find_stand_symbol"
        }, scene);

        // Applies ce_08_mirror_powder, the item id that ce_08_goblin_find_stand_symbol registers;
        // ce_08_comics_statue_1 lists this apply.
        scene = "ce_08_zoom_mirror_1";
        AddToolApplyEvent(m, "ce_08_apply_mirror_powder", null, scene, "ce_08_mirror_powder");

        scene = "ce_08_zoom_mirror_2";
        // Five apply events share item id ce_06_rag and each passes null, so they differ only by
        // event id.
        AddToolApplyEvent(m, "ce_08_click_mirror_part_1", null, scene, "ce_06_rag");
        AddToolApplyEvent(m, "ce_08_click_mirror_part_2", null, scene, "ce_06_rag");
        AddToolApplyEvent(m, "ce_08_click_mirror_part_3", null, scene, "ce_06_rag");
        AddToolApplyEvent(m, "ce_08_click_mirror_part_4", null, scene, "ce_06_rag");
        AddToolApplyEvent(m, "ce_08_click_mirror_part_5", null, scene, "ce_06_rag");
        // Lists all five rag applications; the trailing comma after the fifth is allowed in C#
        // collection initialisers.
        AddAutoEvent(m, "ce_08_mirror_parts_interactive_complete", new List<string>
        {
            "ce_08_click_mirror_part_1",
            "ce_08_click_mirror_part_2",
            "ce_08_click_mirror_part_3",
            "ce_08_click_mirror_part_4",
            "ce_08_click_mirror_part_5",
        }, scene);
        // Applies ce_07_cutter, found in the ce_07 table zoom, and lists the five-part mirror
        // completion.
        AddToolApplyEvent(m, "ce_08_apply_cutter", new List<string>
        { 
            "ce_08_mirror_parts_interactive_complete"
        }, scene, "ce_07_cutter");
        // Trailing string "1" with ce_06_star. Values 3, 4 and 5 come from ce_09 finds, and
        // ce_08_apply_star applies ce_06_star.
        AddToolFindEvent(m, "ce_08_find_star_1", new List<string>
        {
            "ce_08_apply_cutter"
        }, scene, "ce_06_star", "1");

        scene = "ce_08_zoom_stand";
        // Applies ce_07_symbol. The amulet apply lists this apply and the soul find lists the
        // amulet apply, giving the chain symbol, amulet, soul.
        AddToolApplyEvent(m, "ce_08_apply_stand_symbol", null, scene, "ce_07_symbol");
        // ce_09_soul_amulet is the item id that ce_09ho_find_soul_amulet registers in
        // ManualLoader_ce_09_gates_ho_1.
        AddToolApplyEvent(m, "ce_08_apply_soul_amulet", new List<string>
        { 
            "ce_08_apply_stand_symbol"
        }, scene, "ce_09_soul_amulet");
        AddToolFindEvent(m, "ce_08_find_soul", new List<string>
        { 
            "ce_08_apply_soul_amulet"
        }, scene, "ce_08_soul");

        scene = "ce_08_zoom_portal";
        AddToolApplyEvent(m, "ce_08_apply_star", null, scene, "ce_06_star");
        AddToolApplyEvent(m, "ce_08_apply_mirror_solution", null, scene, "ce_07_portal_scheme");
        // Names both portal applications; neither apply lists the other.
        AddAutoEvent(m, "ce_08_star_and_solution_applied", new List<string>
        {
            "ce_08_apply_star",
            "ce_08_apply_mirror_solution"
        }, scene);
        // A plain event between two auto events; ce_08_open_link_10 lists this id.
        AddEvent(m, "ce_08_stars_interactive_complete", new List<string>
        { 
            "ce_08_star_and_solution_applied"
        }, scene);
        AddAutoEvent(m, "ce_08_open_link_10", new List<string>
        { 
            "ce_08_stars_interactive_complete"
        }, scene);

        scene = "ce_08_zoom_statue";
        // Lists ce_08_apply_mirror_powder from the first mirror zoom.
        AddEvent(m, "ce_08_comics_statue_1", new List<string>
        { 
            "ce_08_apply_mirror_powder"
        }, scene);
        AddToolFindEvent(m, "ce_08_find_constellation", new List<string>
        {
            "ce_08_comics_statue_1"
        }, scene, "ce_08_constellation");

        scene = "ce_08_zoom_wood_goblin";
        // Lists ce_08_click_comics_wood_goblin_1 from the room scene, which itself passes null.
        AddEvent(m, "ce_08c_comics_wood_goblin_1", new List<string>
        { 
            "ce_08_click_comics_wood_goblin_1" 
        }, scene);
        // Registers item id ce_08_puzzle_part, which ce_07_apply_puzzle_part applies at the ce_07
        // basement door.
        AddToolFindEvent(m, "ce_08_find_shell", new List<string>
        { 
            "ce_08c_comics_wood_goblin_1" 
        }, scene, "ce_08_puzzle_part");
        AddAutoEvent(m, "ce_08_zooms_available", new List<string>
        { 
            "ce_08_find_shell" 
        }, scene);
        AddEvent(m, "ce_08c_comics_wood_goblin_2", new List<string>
        { 
            "ce_08_click_comics_wood_goblin_2"
        }, scene);
        // Registers item id ce_08_mirror_powder, which ce_08_apply_mirror_powder applies; the
        // room's ce_08_zoom_portal_available lists this event id.
        AddToolFindEvent(m, "ce_08_goblin_find_stand_symbol", new List<string>
        { 
            "ce_08c_comics_wood_goblin_2" 
        }, scene, "ce_08_mirror_powder");

        scene = "ce_08_zoom_find_collection_cat_06";
        AddCollectionEvent(m, "ce_08_find_collection_cat_06", null, scene).IsVisibleToHint = false;
    }

    /// <summary>
    /// Registers one scene with no zooms. It adds twelve object events, three of which (phoenix,
    /// bow, harp) list drag or string events, and one auto event gathers all twelve. That auto
    /// event leads to the key event and then the amulet find.
    /// </summary>
    public static void ManualLoader_ce_09_gates_ho_1(EventManager m)
    {
        string scene = "ce_09_gates_ho_1";

        AddEvent(m, "ce_09_ho1_start", null, scene);
        AddEvent(m, "ce_09_ho1_event_hat", null, scene);
        AddEvent(m, "ce_09_ho1_event_jelly_eye", null, scene);
        AddEvent(m, "ce_09_ho1_event_urn", null, scene);
        AddEvent(m, "ce_09_ho1_event_dragon", null, scene);
        AddEvent(m, "ce_09_ho1_event_shield", null, scene);
        AddEvent(m, "ce_09_ho1_event_spear", null, scene);
        AddEvent(m, "ce_09_ho1_event_sword", null, scene);
        AddEvent(m, "ce_09_ho1_event_mirror", null, scene);
        AddEvent(m, "ce_09_ho1_event_sphinx", null, scene);
        AddEvent(m, "ce_09_ho1_event_drag_candle", null, scene);
        // Phoenix lists the candle drag; bow lists the arrow drag, and harp lists the three string
        // events.
        AddEvent(m, "ce_09_ho1_event_phoenix", new List<string>
        { 
            "ce_09_ho1_event_drag_candle"
        }, scene);
        AddEvent(m, "ce_09_ho1_event_drag_arrow", null, scene);
        AddEvent(m, "ce_09_ho1_event_bow", new List<string>
        { 
            "ce_09_ho1_event_drag_arrow" 
        }, scene);
        AddEvent(m, "ce_09_ho1_event_string_1", null, scene);
        AddEvent(m, "ce_09_ho1_event_string_2", null, scene);
        AddEvent(m, "ce_09_ho1_event_string_3", null, scene);
        AddEvent(m, "ce_09_ho1_event_harp", new List<string>
        { 
            "ce_09_ho1_event_string_1",
            "ce_09_ho1_event_string_2",
            "ce_09_ho1_event_string_3"
        }, scene);
        // Twelve ids: the nine null-list object events plus harp, phoenix and bow. ce_09_ho1_start
        // and the drag and string events are not listed.
        AddAutoEvent(m, "ce_09_ho1_complete_part_1", new List<string>
        {
            "ce_09_ho1_event_hat",
            "ce_09_ho1_event_jelly_eye",
            "ce_09_ho1_event_harp",
            "ce_09_ho1_event_phoenix",
            "ce_09_ho1_event_urn",
            "ce_09_ho1_event_dragon",
            "ce_09_ho1_event_shield",
            "ce_09_ho1_event_spear",
            "ce_09_ho1_event_sword",
            "ce_09_ho1_event_bow",
            "ce_09_ho1_event_mirror",
            "ce_09_ho1_event_sphinx",
        }, scene);
        AddEvent(m, "ce_09_event_key", new List<string> 
        { 
            "ce_09_ho1_complete_part_1"
        }, scene);
        // Registers ce_09_soul_amulet for ce_08_apply_soul_amulet in the ce_08 stand zoom.
        AddToolFindEvent(m, "ce_09ho_find_soul_amulet", new List<string> 
        { 
            "ce_09_event_key"
        }, scene, "ce_09_soul_amulet");
        // A collection event whose IsVisibleToHint is not set here, unlike the zoom collection
        // events.
        AddCollectionEvent(m, "ce_09_ho_collect_moon_1", null, scene);
    }

    /// <summary>
    /// Same shape as the first gates loader: twelve star events, with star 1 listing the knife
    /// drag, then a completion event and a star find.
    /// </summary>
    public static void ManualLoader_ce_09_gates_ho_2(EventManager m)
    {
        string scene = "ce_09_gates_ho_2";

        AddEvent(m, "ce_09_ho2_start", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_2", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_3", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_4", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_5", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_6", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_7", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_8", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_9", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_10", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_11", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_12", null, scene);
        AddEvent(m, "ce_09_ho2_event_drag_knife", null, scene);
        AddEvent(m, "ce_09_ho2_event_star_1", new List<string>
        {
            "ce_09_ho2_event_drag_knife"
        }, scene);
        // Lists stars 1 to 12; ce_09_ho2_start and the knife drag are not in it.
        AddAutoEvent(m, "ce_09_ho2_complete_part_1", new List<string>
        {
            "ce_09_ho2_event_star_1",
            "ce_09_ho2_event_star_2",
            "ce_09_ho2_event_star_3",
            "ce_09_ho2_event_star_4",
            "ce_09_ho2_event_star_5",
            "ce_09_ho2_event_star_6",
            "ce_09_ho2_event_star_7",
            "ce_09_ho2_event_star_8",
            "ce_09_ho2_event_star_9",
            "ce_09_ho2_event_star_10",
            "ce_09_ho2_event_star_11",
            "ce_09_ho2_event_star_12",
        }, scene);
        // Trailing string "5" with ce_06_star.
        AddToolFindEvent(m, "ce_09ho_find_star_5", new List<string> 
        { 
            "ce_09_ho2_complete_part_1" 
        }, scene, "ce_06_star", "5");
        AddCollectionEvent(m, "ce_09_ho_collect_moon_2", null, scene);
    }

    /// <summary>
    /// Registers the secret room and three zooms; ce_09_open_link_ho2 names ce_09_apply_saw from
    /// the cabinet zoom further down.
    /// </summary>
    public static void ManualLoader_ce_09_secret_room(EventManager m)
    {
        string scene = "ce_09_secret_room";

        // Registers ce_09_poker, which ce_09_apply_poker_1 applies in the fireplace zoom.
        AddToolFindEvent(m, "ce_09_find_poker", null, scene, "ce_09_poker");
        AddAutoEvent(m, "ce_09_open_link_ho2", new List<string> 
        { 
            "ce_09_apply_saw" 
        }, scene);
        // All seven moon events list this id, and ce_09_mirror_complete lists the seven moons.
        AddEvent(m, "ce_09_mirror_interactive", null, scene);
        AddEvent(m, "ce_09_mirror_moon_1", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_2", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_3", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_4", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_5", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_6", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddEvent(m, "ce_09_mirror_moon_7", new List<string> 
        { 
            "ce_09_mirror_interactive"
        }, scene);
        AddAutoEvent(m, "ce_09_mirror_complete", new List<string>
        {
            "ce_09_mirror_moon_1",
            "ce_09_mirror_moon_2",
            "ce_09_mirror_moon_3",
            "ce_09_mirror_moon_4",
            "ce_09_mirror_moon_5",
            "ce_09_mirror_moon_6",
            "ce_09_mirror_moon_7",
        }, scene);
        // AddAOEvent listing the mirror completion; the open link auto event below lists this id.
        AddAOEvent(m, "ce_09_click_open_ho", new List<string> 
        { 
            "ce_09_mirror_complete"
        }, scene);
        AddAutoEvent(m, "ce_09_open_link_09ho_1", new List<string>
        {
            "ce_09_click_open_ho"
        }, scene);

        scene = "ce_09_zoom_chest";
        AddToolApplyEvent(m, "ce_09_apply_knife", null, scene, "ce_06_knife");
        // The rope find and the symbol 4 find both list the knife apply, and the owl apply names
        // both finds.
        AddToolFindEvent(m, "ce_09_find_rope", new List<string>
        {
            "ce_09_apply_knife"
        }, scene, "ce_09_rope");
        AddToolFindEvent(m, "ce_09_find_symbol_4", new List<string>
        {
            "ce_09_apply_knife"
        }, scene, "ce_07_symbol", "4");
        // Applies ce_09_owl, the item id that ce_09_find_owl registers in the cabinet zoom after
        // the head and wing drags.
        AddToolApplyEvent(m, "ce_09_apply_owl", new List<string>
        {
            "ce_09_find_rope",
            "ce_09_find_symbol_4"
        }, scene, "ce_09_owl");
        AddToolFindEvent(m, "ce_09_find_star_3", new List<string>
        {
            "ce_09_apply_owl"
        }, scene, "ce_06_star", "3");
        // Registers ce_08_bat_part for ce_07_apply_bat_part in the ce_07 cabinet zoom.
        AddToolFindEvent(m, "ce_09_find_bat_part", new List<string>
        {
            "ce_09_apply_owl"
        }, scene, "ce_08_bat_part");

        scene = "ce_09_zoom_cabinet";
        AddToolApplyEvent(m, "ce_09_apply_saw", null, scene, "ce_06_saw");
        // Passes null, so the symbol 3 find names nothing else, unlike the star 4 find next to it,
        // which lists the saw apply.
        AddToolFindEvent(m, "ce_09_find_symbol_3", null, scene, "ce_07_symbol", "3");
        AddToolFindEvent(m, "ce_09_find_star_4", new List<string>
        { 
            "ce_09_apply_saw" 
        }, scene, "ce_06_star", "4");
        AddEvent(m, "ce_09_drag_head", new List<string>
        {
            "ce_09_apply_saw"
        }, scene);
        AddEvent(m, "ce_09_drag_wing", new List<string>
        {
            "ce_09_apply_saw"
        }, scene);
        // Lists both drags, and each drag lists the saw apply.
        AddAutoEvent(m, "ce_09_owl_completed", new List<string>
        {
            "ce_09_drag_head",
            "ce_09_drag_wing"
        }, scene);
        AddToolFindEvent(m, "ce_09_find_owl", new List<string>
        {
            "ce_09_owl_completed"
        }, scene, "ce_09_owl");

        scene = "ce_09_zoom_fireplace";
        // Applies ce_08_water from the ce_08 bucket step; both the wing find and the poker apply
        // list this event.
        AddToolApplyEvent(m, "ce_09_apply_water", null, scene, "ce_08_water");
        // Registers ce_09_wing for ce_07_apply_wing at the ce_07 gargoyle zoom.
        AddToolFindEvent(m, "ce_09_find_wing", new List<string>
        { 
            "ce_09_apply_water" 
        }, scene, "ce_09_wing");
        AddToolApplyEvent(m, "ce_09_apply_poker_1", new List<string>
        { 
            "ce_09_apply_water" 
        }, scene, "ce_09_poker");
        // Trailing string "2" with ce_07_symbol.
        AddToolFindEvent(m, "ce_09_find_symbol_2", new List<string>
        { 
            "ce_09_apply_poker_1" 
        }, scene, "ce_07_symbol", "2");

        scene = "ce_09_zoom_find_collection_portrait_10";
        // IsVisibleToHint is set false, as with the other zoom collection events.
        AddCollectionEvent(m, "ce_09_find_collection_portrait_10", null, scene).IsVisibleToHint = false;
    }

    /// <summary>
    /// Registers the ce_10 castle and three zooms. The scene is reassigned right after the first
    /// visit, so only ce_10_first_visit uses ce_10_haunted_castle.
    /// </summary>
    public static void ManualLoader_ce_10_haunted_castle(EventManager m)
    {
        string scene = "ce_10_haunted_castle";

        AddEvent(m, "ce_10_first_visit", null, scene);
        scene = "ce_10_zoom_mechnism";
        AddToolApplyEvent(m, "ce_10_apply_rose", null, scene, "ce_10_rose");
        // The start and complete events each list the event before them, ending in
        // ce_10_open_link_11.
        AddEvent(m, "ce_10_interactive_start", new List<string>
        {
            "ce_10_apply_rose"
        }, scene);
        AddAutoEvent(m, "ce_10_interactive_complete", new List<string>
        {
            "ce_10_interactive_start"
        }, scene);
        AddAutoEvent(m, "ce_10_open_link_11", new List<string>
        {
            "ce_10_interactive_complete"
        }, scene);

        scene = "ce_10_zoom_belongings";
        AddToolApplyEvent(m, "ce_10_apply_magnet", null, scene, "ce_10_magnet");
        AddEvent(m, "ce_10_fish_casket", new List<string>
        {
            "ce_10_apply_magnet"
        }, scene);
        // Lists the casket event and passes item id ce_10_casket_zt.
        AddToolFindEvent(m, "ce_10_find_rose", new List<string>
        {
            "ce_10_fish_casket"
        }, scene, "ce_10_casket_zt");

        scene = "ce_10_zoom_carriage";
        // Applies ce_07_handle, which the ce_07 table zoom registers after the box click.
        AddToolApplyEvent(m, "ce_10_apply_handle", null, scene, "ce_07_handle");
        // AddAOEvent listing the handle apply; the magnifier event and the magnet find follow it
        // in one chain.
        AddAOEvent(m, "ce_10_click_handle", new List<string>
        {
            "ce_10_apply_handle"
        }, scene);
        AddEvent(m, "ce_10_event_magnifier", new List<string>
        {
            "ce_10_click_handle"
        }, scene);
        // Registers item id ce_10_magnet_zt.
        AddToolFindEvent(m, "ce_10_find_magnet_zt", new List<string>
        {
            "ce_10_event_magnifier"
        }, scene, "ce_10_magnet_zt");
    }
}
