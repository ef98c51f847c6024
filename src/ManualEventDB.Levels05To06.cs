/*
 * Registers the scripted events of a castle entrance, an elements mini-game, a fight mini-game, a
 * hall and a music mini-game into the EventManager it is given, with one loader method per scene.
 * Each call passes an event name, a list of other event names it depends on (or null), and the
 * location string current at that call; some calls also pass an item name. Dependencies cross
 * loader boundaries, so an event in one method can list one registered by another, and several
 * names are listed before the call that registers them. Group controllers are added to
 * m.CustomControllers next to the events they name.
 */
using GameLogic;
using System.Collections.Generic;
using UnityEngine;
public static partial class ManualEventDB
{

/// <summary>
/// Registers the entrance scene and its zoom views by reassigning enabledLocation between blocks,
/// so each call takes whichever location was assigned last above it; moving a call past an
/// assignment moves its event to another location.
/// </summary>
public static void ManualLoader_05_castle_entrance(EventManager m)
{
var enabledLocation = "05_castle_entrance";


// Passes null instead of a dependency list, as the other entry events below do.
AddEvent(m, "05_castle_entrance_visited", null, enabledLocation); //visited location event



AddAutoEvent(m, "05_mirror_interactive", null, enabledLocation);


AddEvent(m, "05_mirror_moon_1", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_2", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_3", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_4", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_5", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_6", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


AddEvent(m, "05_mirror_moon_7", new List<string>(){
 "05_mirror_interactive"}, enabledLocation);


// Lists all seven moon events; none of the seven lists another, only 05_mirror_interactive, so
// their lists set no order among them.
AddAutoEvent(m, "05_mirror_complete", new List<string>(){
 "05_mirror_moon_1",
"05_mirror_moon_2",
"05_mirror_moon_3",
"05_mirror_moon_4",
"05_mirror_moon_5",
"05_mirror_moon_6",
"05_mirror_moon_7"}, enabledLocation);


AddToolFindEvent(m, "05_find_broken_staff_zt", null, enabledLocation, "05_broken_staff_zt", string.Empty);


AddAOEvent(m, "05_click_comics_elder_1", new List<string>(){
 "05_mirror_complete"}, enabledLocation);


// Lists 05c_comics_elder_1, registered further down under 05_zoom_elder, so the chain runs from
// 05_click_comics_elder_1 here to the elder zoom and back to this staff apply.
AddToolApplyEvent(m, "05_apply_staff", new List<string>(){
 "05c_comics_elder_1"}, enabledLocation, "05_staff");


// 05_find_cube_zt is registered in the elder zoom block below, after 05c_comics_elder_2.
AddAOEvent(m, "05_click_gate", new List<string>(){
 "05_find_cube_zt"}, enabledLocation);


AddAOEvent(m, "05_click_cutscene_gate", new List<string>(){
 "05_click_gate"}, enabledLocation);


AddAOEvent(m, "05_click_isa_leyla", new List<string>(){
 "05_click_cutscene_gate"}, enabledLocation);


AddEvent(m, "06_start_cutscene_gate", new List<string>(){
 "05_click_isa_leyla"}, enabledLocation);


// Lists 06_start_cutscene_gate, which carries a 06 prefix but is registered in this method with
// the entrance location.
AddAOEvent(m, "05_click_mg", new List<string>(){
 "06_start_cutscene_gate"}, enabledLocation);


// 05mg_elements is the last event of ManualLoader_05_elements_mg, so this board event ties the
// entrance to the end of that mini-game.
AddEvent(m, "05_open_board", new List<string>(){
 "05mg_elements"}, enabledLocation);


AddAOEvent(m, "05_click_open_gate", new List<string>(){
 "05_open_board"}, enabledLocation);



enabledLocation = "05_zoom_elder";


AddEvent(m, "05c_comics_elder_1", new List<string>(){
 "05_click_comics_elder_1"}, enabledLocation);


AddEvent(m, "05c_comics_elder_2", new List<string>(){
 "05_apply_staff"}, enabledLocation);


AddToolFindEvent(m, "05_find_cube_zt", new List<string>(){
 "05c_comics_elder_2"}, enabledLocation, "05_cube_zt", string.Empty);



enabledLocation = "05_zoom_grate";


// Starts a single chain of nine symbol events: each of 1 to 8 lists only the one before it, so
// 05_click_symbol_8 sits nine steps from this entry event.
AddEvent(m, "05_click_symbol_0", null, enabledLocation);


AddEvent(m, "05_click_symbol_1", new List<string>(){
 "05_click_symbol_0"}, enabledLocation);


AddEvent(m, "05_click_symbol_2", new List<string>(){
 "05_click_symbol_1"}, enabledLocation);


AddEvent(m, "05_click_symbol_3", new List<string>(){
 "05_click_symbol_2"}, enabledLocation);


AddEvent(m, "05_click_symbol_4", new List<string>(){
 "05_click_symbol_3"}, enabledLocation);


AddEvent(m, "05_click_symbol_5", new List<string>(){
 "05_click_symbol_4"}, enabledLocation);


AddEvent(m, "05_click_symbol_6", new List<string>(){
 "05_click_symbol_5"}, enabledLocation);


AddEvent(m, "05_click_symbol_7", new List<string>(){
 "05_click_symbol_6"}, enabledLocation);


AddEvent(m, "05_click_symbol_8", new List<string>(){
 "05_click_symbol_7"}, enabledLocation);


// This find and the special key apply below both list only 05_click_symbol_8, so neither lists the
// other.
AddToolFindEvent(m, "05_find_lightning", new List<string>(){
 "05_click_symbol_8"}, enabledLocation, "04_lightning", string.Empty);


AddToolApplyEvent(m, "05_apply_special_key", new List<string>(){
 "05_click_symbol_8"}, enabledLocation, "05_special_key");


// Finds the item 05_air_symbol that 05mg_apply_air_symbol applies in the elements mini-game.
AddToolFindEvent(m, "05_find_air_symbol", new List<string>(){
 "05_apply_special_key"}, enabledLocation, "05_air_symbol", string.Empty);



enabledLocation = "05_zoom_postament";


AddEvent(m, "05_zoom_postament_first_open", null, enabledLocation);


AddEvent(m, "05_moonstone_1", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


AddEvent(m, "05_moonstone_2", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


AddEvent(m, "05_moonstone_3", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


AddEvent(m, "05_moonstone_4", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


AddEvent(m, "05_moonstone_5", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


AddEvent(m, "05_moonstone_6", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation);


// Each of the six moonstones lists only the first-open event, and this event lists all six.
AddAutoEvent(m, "05_moonstones_completed", new List<string>(){
 "05_moonstone_1",
"05_moonstone_2",
"05_moonstone_3",
"05_moonstone_4",
"05_moonstone_5",
"05_moonstone_6"}, enabledLocation);


AddToolFindEvent(m, "05_find_blue_crystals", new List<string>(){
 "05_moonstones_completed"}, enabledLocation, "05_blue_crystals", string.Empty);


// Finds 05_moon, the item 06_apply_moon applies in the hall's moondial zoom.
AddToolFindEvent(m, "05_find_moon", new List<string>(){
 "05_zoom_postament_first_open"}, enabledLocation, "05_moon", string.Empty);


// Has no dependencies; the five butterfly events below each list only this apply, and the duster
// apply lists all five.
AddToolApplyEvent(m, "05_apply_star", null, enabledLocation, "06_star");


AddAOEvent(m, "05_click_butterfly_blue", new List<string>(){
 "05_apply_star"}, enabledLocation);


AddAOEvent(m, "05_click_butterfly_red", new List<string>(){
 "05_apply_star"}, enabledLocation);


AddAOEvent(m, "05_click_butterfly_yellow", new List<string>(){
 "05_apply_star"}, enabledLocation);


AddAOEvent(m, "05_click_butterfly_green", new List<string>(){
 "05_apply_star"}, enabledLocation);


AddAOEvent(m, "05_click_butterfly_purple", new List<string>(){
 "05_apply_star"}, enabledLocation);


AddToolApplyEvent(m, "05_apply_duster", new List<string>(){
 "05_click_butterfly_blue",
"05_click_butterfly_red",
"05_click_butterfly_yellow",
"05_click_butterfly_green",
"05_click_butterfly_purple"}, enabledLocation, "01_duster");


AddToolFindEvent(m, "05_find_tree_symbol_zt", new List<string>(){
 "05_apply_duster"}, enabledLocation, "08_tree_symbol_zt", string.Empty);


// Finds 05_water_key, the item 06_apply_water_key applies in the hall's door zoom.
AddToolFindEvent(m, "05_find_water_key", new List<string>(){
 "05_find_tree_symbol_zt"}, enabledLocation, "05_water_key", string.Empty);



enabledLocation = "05_zoom_lantern_left";


AddAOEvent(m, "05_click_lamp_left", null, enabledLocation);


enabledLocation = "05_zoom_lantern_right";


AddAOEvent(m, "05_click_lamp_right", null, enabledLocation);


// Set back to the entrance location so the lamp completion and candle find below belong to the
// main scene, not to either lantern zoom.
enabledLocation = "05_castle_entrance";


// Lists the left and right lamp events, each registered under its own lantern zoom above.
AddAlternationAutoEvent(m, "05_click_lamp_complete", new List<string>(){
 "05_click_lamp_left",
"05_click_lamp_right"}, enabledLocation);


AddToolFindEvent(m, "05_find_сandle", new List<string>(){
 "05_click_lamp_complete"}, enabledLocation, "05_candle", string.Empty);


// Groups the same two lamp events that 05_click_lamp_complete lists.
m.CustomControllers.Add(new SelectEventGroupController(new string[]{
 "05_click_lamp_left",
"05_click_lamp_right"}));


// Uses a literal location rather than enabledLocation, and sets IsVisibleToHint to false on the
// object AddCollectionEvent returns.
AddCollectionEvent(m, "05_find_collection_crown_1", null, "05_zoom_find_collection_crown_1").IsVisibleToHint = false;
//end
        }


/// <summary>
/// Registers the elements mini-game: a crown find, four symbol applies that each list only that
/// find, an event listing all four applies, and 05mg_elements, which the entrance's 05_open_board
/// lists.
/// </summary>
public static void ManualLoader_05_elements_mg(EventManager m)
{
var enabledLocation = "05_elements_mg";


AddToolFindEvent(m, "05mg_find_crown", null, enabledLocation, "05_crown", string.Empty);


// The four item names carry the prefixes 02 to 05, one per symbol; 05_air_symbol is the item
// 05_find_air_symbol finds in the grate zoom.
AddToolApplyEvent(m, "05mg_apply_earth_symbol", new List<string>(){
 "05mg_find_crown"}, enabledLocation, "02_earth_symbol");


AddToolApplyEvent(m, "05mg_apply_fire_symbol", new List<string>(){
 "05mg_find_crown"}, enabledLocation, "03_fire_symbol");


AddToolApplyEvent(m, "05mg_apply_water_symbol", new List<string>(){
 "05mg_find_crown"}, enabledLocation, "04_water_symbol");


AddToolApplyEvent(m, "05mg_apply_air_symbol", new List<string>(){
 "05mg_find_crown"}, enabledLocation, "05_air_symbol");


AddAutoEvent(m, "05mg_apply_all", new List<string>(){
 "05mg_apply_earth_symbol",
"05mg_apply_fire_symbol",
"05mg_apply_water_symbol",
"05mg_apply_air_symbol"}, enabledLocation);


AddEvent(m, "05mg_elements", new List<string>(){
 "05mg_apply_all"}, enabledLocation);
//end
        }


/// <summary>
/// Registers the fight mini-game as one linear chain that alternates mirror-full and complete
/// events for rounds 1 to 3, six events in all, ending in 06_close_link_fight_mg, which both metal
/// king events in the hall list.
/// </summary>
public static void ManualLoader_06_fight_mg(EventManager m)
{
var enabledLocation = "06_fight_mg";


AddEvent(m, "06_fight_mg_mirror_full_1", null, enabledLocation);


AddEvent(m, "06_fight_mg_complete_1", new List<string>(){
 "06_fight_mg_mirror_full_1"}, enabledLocation);


AddEvent(m, "06_fight_mg_mirror_full_2", new List<string>(){
 "06_fight_mg_complete_1"}, enabledLocation);


AddEvent(m, "06_fight_mg_complete_2", new List<string>(){
 "06_fight_mg_mirror_full_2"}, enabledLocation);


AddEvent(m, "06_fight_mg_mirror_full_3", new List<string>(){
 "06_fight_mg_complete_2"}, enabledLocation);


AddEvent(m, "06_fight_mg_complete_3", new List<string>(){
 "06_fight_mg_mirror_full_3"}, enabledLocation);


AddAutoEvent(m, "06_close_link_fight_mg", new List<string>(){
 "06_fight_mg_complete_3"}, enabledLocation);
//end
        }

/// <summary>
/// Registers the hall and its zooms; many events here list names from other loaders or from later
/// in this method, such as 06_click_water_door listing 06_apply_water_key from the 06_zoom_door
/// block.
/// </summary>
public static void ManualLoader_06_hall(EventManager m)
{
var enabledLocation = "06_hall";


// Applies 05_candle, the item 05_find_сandle finds at the castle entrance.
AddToolApplyEvent(m, "06_apply_candle", null, enabledLocation, "05_candle");


AddAOEvent(m, "06_focus_candle", new List<string>(){
 "06_apply_candle"}, enabledLocation);


AddAOEvent(m, "06_click_sarcophagus", new List<string>(){
 "06_focus_candle"}, enabledLocation);


AddAOEvent(m, "06_click_water_door", new List<string>(){
 "06_apply_water_key"}, enabledLocation);


// Lists 07_find_fire_lock; the outro cutscene and both link-08 events below follow from this
// click.
AddAOEvent(m, "06_click_cutscene_outro", new List<string>(){
 "07_find_fire_lock"}, enabledLocation);


AddEvent(m, "06_start_cutscene_outro", new List<string>(){
 "06_click_cutscene_outro"}, enabledLocation);


// This and the next link event list the same outro cutscene event and not each other.
AddAutoEvent(m, "06_open_link_08", new List<string>(){
 "06_start_cutscene_outro"}, enabledLocation);


AddAutoEvent(m, "06_auto_click_zone_link_08", new List<string>(){
 "06_start_cutscene_outro"}, enabledLocation);


AddAOEvent(m, "06_click_comics_elder", new List<string>(){
 "08_first_visit"}, enabledLocation);


// Lists 06_open_link_music_mg, registered on the next call, which in turn lists 06_comics_elder_1
// from the 06_zoom_elder block.
AddAutoEvent(m, "06_auto_click_zone_link_music_mg", new List<string>(){
 "06_open_link_music_mg"}, enabledLocation);


AddAutoEvent(m, "06_open_link_music_mg", new List<string>(){
 "06_comics_elder_1"}, enabledLocation);


// 06_close_link_music_mg is the last event of ManualLoader_06_music_mg.
AddAutoEvent(m, "06_open_link_zoom_air_door", new List<string>(){
 "06_close_link_music_mg"}, enabledLocation);


AddEvent(m, "06_destroy_metal_king", new List<string>(){
 "06_close_link_fight_mg"}, enabledLocation);


AddEvent(m, "06_destroy_metal_king_inp_block", new List<string>(){
 "06_close_link_fight_mg"}, enabledLocation);


AddEvent(m, "06_visit_after_22", new List<string>(){
 "22_first_visit"}, enabledLocation);


// Lists 22_first_visit, as 06_visit_after_22 above does; the two fight-link events below list this
// apply.
AddToolApplyEvent(m, "06_apply_super_mirror", new List<string>(){
 "22_first_visit"}, enabledLocation, "22_super_mirror");


AddAutoEvent(m, "06_open_link_fight_mg", new List<string>(){
 "06_apply_super_mirror"}, enabledLocation);


AddAutoEvent(m, "06_auto_click_zone_link_fight_mg", new List<string>(){
 "06_apply_super_mirror"}, enabledLocation);


AddAOEvent(m, "06_click_comics_edler_2", new List<string>(){
 "06_destroy_metal_king"}, enabledLocation);


// Lists 06_comics_elder_2, registered in the elder zoom block after 06_click_comics_edler_2, which
// this method lists above.
AddAOEvent(m, "06_click_comics_marriage_proposal", new List<string>(){
 "06_comics_elder_2"}, enabledLocation);


AddEvent(m, "06_comics_marriage_proposal", new List<string>(){
 "06_click_comics_marriage_proposal"}, enabledLocation);


// This choice and the guard choice below both list the proposal event, and each is listed by its
// own outro cutscene.
AddAOEvent(m, "06_click_choose_fire_prince", new List<string>(){
 "06_comics_marriage_proposal"}, enabledLocation);


AddAOEvent(m, "06_click_choose_guard", new List<string>(){
 "06_comics_marriage_proposal"}, enabledLocation);


AddEvent(m, "06_cutscene_SE_outro_1", new List<string>(){
 "06_click_choose_fire_prince"}, enabledLocation);


AddEvent(m, "06_cutscene_SE_outro_2", new List<string>(){
 "06_click_choose_guard"}, enabledLocation);


// Groups the two choice events.
m.CustomControllers.Add(new SelectEventGroupController(new string[]{
 "06_click_choose_fire_prince",
"06_click_choose_guard"}));


// Pairs the fire prince choice with the guard's outro 2; the next controller pairs the guard
// choice with outro 1 the same way.
m.CustomControllers.Add(new DisableRestGroupController(new string[]{
 "06_click_choose_fire_prince",
"06_cutscene_SE_outro_2"}));


m.CustomControllers.Add(new DisableRestGroupController(new string[]{
 "06_click_choose_guard",
"06_cutscene_SE_outro_1"}));


// Lists both outros, one per choice, through the same alternation helper used for the lamps.
AddAlternationAutoEvent(m, "SE_final_event", new List<string>(){
 "06_cutscene_SE_outro_1",
"06_cutscene_SE_outro_2"}, enabledLocation);


enabledLocation = "06_zoom_fire_door";

AddToolFindEvent(m, "06_find_star_half", null, enabledLocation, "06_star_half", string.Empty);

AddToolApplyEvent(m, "06_apply_10_fire_lock", null, enabledLocation, "10_fire_lock");

AddToolApplyEvent(m, "06_apply_07_fire_lock", null, enabledLocation, "07_fire_lock");

AddAutoEvent(m, "06_lock_parts_applied", new List<string>(){
 "06_apply_07_fire_lock",
"06_apply_10_fire_lock"}, enabledLocation);


// Lists both lock applies, as 06_lock_parts_applied does, plus the star half find, all in the fire
// door zoom.
AddAutoEvent(m, "06_zoom_fire_door_completed", new List<string>(){
 "06_find_star_half",
"06_apply_07_fire_lock",
"06_apply_10_fire_lock"}, enabledLocation);


AddAutoEvent(m, "06_open_link_12", new List<string>(){
 "06_zoom_fire_door_completed"}, enabledLocation);


// Lists 06_music_mg_complete_4 from the music mini-game while taking the fire door zoom location.
AddAutoEvent(m, "06_air_door_light_enable", new List<string>(){
 "06_music_mg_complete_4"}, enabledLocation);


enabledLocation = "06_zoom_air_door";

AddToolApplyEvent(m, "06_apply_bird_crown", null, enabledLocation, "08_bird_crown");

AddAutoEvent(m, "06_open_link_10", new List<string>(){
 "06_apply_bird_crown"}, enabledLocation);


enabledLocation = "06_zoom_door";

AddAOEvent(m, "06_click_cutscene_door", null, enabledLocation);


AddEvent(m, "06_start_cutscene_door", new List<string>(){
 "06_click_cutscene_door"}, enabledLocation);


AddToolFindEvent(m, "06_find_star_zt", new List<string>(){
 "06_start_cutscene_door"}, enabledLocation, "06_star_zt", string.Empty);


// Applies the key 05_find_water_key finds at the postament zoom; 06_click_water_door in the main
// hall lists this apply.
AddToolApplyEvent(m, "06_apply_water_key", new List<string>(){
 "06_find_star_zt"}, enabledLocation, "05_water_key");


enabledLocation = "06_zoom_moondial";

AddToolApplyEvent(m, "06_apply_moon", null, enabledLocation, "05_moon");


enabledLocation = "06_zoom_piano_mmg";

// Starts one linear chain: flynote open and close, list find, melody apply, five piano completion
// events and a second flynote pair, each listing only the event before it.
AddAOEvent(m, "06_click_open_flynote", null, enabledLocation);


AddAOEvent(m, "06_click_close_flynote", new List<string>(){
 "06_click_open_flynote"}, enabledLocation);


AddToolFindEvent(m, "06_find_list", new List<string>(){
 "06_click_close_flynote"}, enabledLocation, "06_list", string.Empty);


AddToolApplyEvent(m, "06_apply_melody", new List<string>(){
 "06_find_list"}, enabledLocation, "05_melody");


AddEvent(m, "06_piano_mg_complete_1", new List<string>(){
 "06_apply_melody"}, enabledLocation);


AddEvent(m, "06_piano_mg_complete_2", new List<string>(){
 "06_piano_mg_complete_1"}, enabledLocation);


AddEvent(m, "06_piano_mg_complete_3", new List<string>(){
 "06_piano_mg_complete_2"}, enabledLocation);


AddEvent(m, "06_piano_mg_complete_4", new List<string>(){
 "06_piano_mg_complete_3"}, enabledLocation);


AddEvent(m, "06_piano_mg_complete", new List<string>(){
 "06_piano_mg_complete_4"}, enabledLocation);


AddAOEvent(m, "06_click_open_flynote_2", new List<string>(){
 "06_piano_mg_complete"}, enabledLocation);


AddAOEvent(m, "06_click_close_flynote_2", new List<string>(){
 "06_click_open_flynote_2"}, enabledLocation);


enabledLocation = "06_zoom_elder";

AddEvent(m, "06_comics_elder_1", new List<string>(){
 "06_click_comics_elder"}, enabledLocation);


AddEvent(m, "06_comics_elder_2", new List<string>(){
 "06_click_comics_edler_2"}, enabledLocation);
//end
        }


/// <summary>
/// Registers the music mini-game: a flute click, four completion events each listing the one
/// before, and 06_close_link_music_mg listing all four, which 06_open_link_zoom_air_door in the
/// hall lists.
/// </summary>
public static void ManualLoader_06_music_mg(EventManager m)
{
var enabledLocation = "06_music_mg";


AddAOEvent(m, "06mg_click_flute", null, enabledLocation);


AddEvent(m, "06_music_mg_complete_1", new List<string>(){
 "06mg_click_flute"}, enabledLocation);


AddEvent(m, "06_music_mg_complete_2", new List<string>(){
 "06_music_mg_complete_1"}, enabledLocation);


AddEvent(m, "06_music_mg_complete_3", new List<string>(){
 "06_music_mg_complete_2"}, enabledLocation);


AddEvent(m, "06_music_mg_complete_4", new List<string>(){
 "06_music_mg_complete_3"}, enabledLocation);


// Lists all four completions, though 06_music_mg_complete_4 already lists 3, which lists 2, which
// lists 1.
AddAutoEvent(m, "06_close_link_music_mg", new List<string>(){
 "06_music_mg_complete_1",
"06_music_mg_complete_2",
"06_music_mg_complete_3",
"06_music_mg_complete_4"}, enabledLocation);
//end
        }
}
