/*
 * Builds the event graph for the corridor, bridge and fountain areas by calling ManualEventDB
 * helpers on a shared EventManager. Each call passes an event id, a list of other event ids or
 * null, and a location string kept in the local text, which is reassigned whenever the method
 * moves to the next area. Events are tied together only by id strings, and several lists name ids
 * that are registered further down or in another loader of this class. Every id must therefore
 * match, character for character, wherever it is registered and wherever it is listed. The bridge
 * loader also attaches one custom controller to the manager.
 */
using GameLogic;

public static partial class ManualEventDB
{
	/// <summary>
	/// Fills four location groups in order: the corridor itself, the guard zoom, the cage zoom and
	/// the flowers zoom, followed by one collection item. Each group is a short chain or fan of
	/// ids. The chains cross between groups, as the mirror and guard links show.
	/// </summary>
	public static void ManualLoader_02_corridor(EventManager m)
	{
		string text = "02_corridor";
		// A null list gives this event no listed ids, unlike most of the calls below.
		ManualEventDB.AddEvent(m, "02_corridor_visited", null, text);
		// The only id listed here, 02_close_feature_flynote, is registered later, at the end of
		// the guard-zoom feature chain. The whole corridor mirror sequence therefore hangs on that
		// guard-zoom step.
		ManualEventDB.AddAutoEvent(m, "02_mirror_interactive", new System.Collections.Generic.List<string>
		{
			"02_close_feature_flynote"
		}, text);
		// The seven moon events share the same single listed id. None of them lists another, so no
		// order among the seven is expressed here.
		ManualEventDB.AddEvent(m, "02_mirror_moon_1", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_2", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_3", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_4", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_5", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_6", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_mirror_moon_7", new System.Collections.Generic.List<string>
		{
			"02_mirror_interactive"
		}, text);
		// Lists all seven moon ids. A new moon event also has to be added to this list, or it
		// would stay outside this completion id.
		ManualEventDB.AddAutoEvent(m, "02_mirror_complete", new System.Collections.Generic.List<string>
		{
			"02_mirror_moon_1",
			"02_mirror_moon_2",
			"02_mirror_moon_3",
			"02_mirror_moon_4",
			"02_mirror_moon_5",
			"02_mirror_moon_6",
			"02_mirror_moon_7"
		}, text);
		// Starts a linear chain in which every step lists only the step before it: mirror
		// complete, guard click, guard comics, map auto-event, map click, map interactive, take
		// map, map tutorial.
		ManualEventDB.AddAOEvent(m, "02_active_object_click_standing_guard", new System.Collections.Generic.List<string>
		{
			"02_mirror_complete"
		}, text);
		ManualEventDB.AddEvent(m, "02_comics_standing_guard", new System.Collections.Generic.List<string>
		{
			"02_active_object_click_standing_guard"
		}, text);
		ManualEventDB.AddAutoEvent(m, "02_autoevent_standing_guard_gives_map", new System.Collections.Generic.List<string>
		{
			"02_comics_standing_guard"
		}, text);
		// The id 02_click_map_ineractive is listed under exactly this spelling by the next call.
		// Any rename has to change both places.
		ManualEventDB.AddAOEvent(m, "02_click_map_ineractive", new System.Collections.Generic.List<string>
		{
			"02_autoevent_standing_guard_gives_map"
		}, text);
		ManualEventDB.AddEvent(m, "02_map_interactive", new System.Collections.Generic.List<string>
		{
			"02_click_map_ineractive"
		}, text);
		ManualEventDB.AddEvent(m, "02_take_map", new System.Collections.Generic.List<string>
		{
			"02_map_interactive"
		}, text);
		ManualEventDB.AddEvent(m, "02_map_tutorial", new System.Collections.Generic.List<string>
		{
			"02_take_map"
		}, text);
		// Every call up to the next reassignment passes this guard-zoom string as its location.
		text = "02_zoom_gurad";
		// The guard zoom opens with an active-object event that has no listed ids, and the first
		// comics step hangs on it.
		ManualEventDB.AddAOEvent(m, "02c_open_zoom_guard", null, text);
		ManualEventDB.AddEvent(m, "02c_comics_guard_1", new System.Collections.Generic.List<string>
		{
			"02c_open_zoom_guard"
		}, text);
		// Lists the bandage tool-apply event, which is registered further down in this same group.
		ManualEventDB.AddEvent(m, "02c_comics_guard_2", new System.Collections.Generic.List<string>
		{
			"02c_tool_apply_01_bandage"
		}, text);
		// Lists the combined 02_cup_of_water_applied id rather than either of the two cup
		// tool-apply events it gathers.
		ManualEventDB.AddEvent(m, "02c_comics_guard_3", new System.Collections.Generic.List<string>
		{
			"02_cup_of_water_applied"
		}, text);
		// Opens the feature chain (open, active object, close, tutorial). Its close step is the id
		// that 02_mirror_interactive lists back in the corridor group.
		ManualEventDB.AddAOEvent(m, "02_open_feature_flynote", new System.Collections.Generic.List<string>
		{
			"02c_comics_guard_3"
		}, text);
		ManualEventDB.AddAOEvent(m, "02c_active_object_feature", new System.Collections.Generic.List<string>
		{
			"02_open_feature_flynote"
		}, text);
		ManualEventDB.AddAOEvent(m, "02_close_feature_flynote", new System.Collections.Generic.List<string>
		{
			"02c_active_object_feature"
		}, text);
		ManualEventDB.AddEvent(m, "02_feature_tutorial_event", new System.Collections.Generic.List<string>
		{
			"02_close_feature_flynote"
		}, text);
		// Tool-apply calls take a fourth argument, an item id, here 01_bandage. The call lists the
		// first comics step.
		ManualEventDB.AddToolApplyEvent(m, "02c_tool_apply_01_bandage", new System.Collections.Generic.List<string>
		{
			"02c_comics_guard_1"
		}, text, "01_bandage");
		// Both cup applies list the same comics step but name different items. Those items are
		// produced by the two find calls in the flowers group.
		ManualEventDB.AddToolApplyEvent(m, "02c_tool_apply_02_cup_of_water", new System.Collections.Generic.List<string>
		{
			"02c_comics_guard_2"
		}, text, "02_cup_of_water");
		ManualEventDB.AddToolApplyEvent(m, "02_apply_02_cup_of_water2", new System.Collections.Generic.List<string>
		{
			"02c_comics_guard_2"
		}, text, "02_cup_of_water2");
		// Lists both cup-apply ids. Guard comics 3 lists only this id, so that step depends on the
		// pair through it.
		ManualEventDB.AddAlternationAutoEvent(m, "02_cup_of_water_applied", new System.Collections.Generic.List<string>
		{
			"02c_tool_apply_02_cup_of_water",
			"02_apply_02_cup_of_water2"
		}, text);
		// The cage zoom is one linear chain: duster apply (no listed ids), find earth symbol,
		// gate-door click, find caduceus.
		text = "02c_Z_cage";
		ManualEventDB.AddToolApplyEvent(m, "02cZc_tool_apply_01_duster", null, text, "01_duster");
		// Tool-find calls add an item id and a final string. Every find in this group passes
		// string.Empty as that string.
		ManualEventDB.AddToolFindEvent(m, "02cZc_tool_find_02_earth_symbol", new System.Collections.Generic.List<string>
		{
			"02cZc_tool_apply_01_duster"
		}, text, "02_earth_symbol", string.Empty);
		ManualEventDB.AddAOEvent(m, "02cZc_active_object_gate_door", new System.Collections.Generic.List<string>
		{
			"02cZc_tool_find_02_earth_symbol"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "02cZc_tool_find_02_caduceus", new System.Collections.Generic.List<string>
		{
			"02cZc_active_object_gate_door"
		}, text, "02_caduceus", string.Empty);
		// The flowers zoom starts with several events that have null lists, so none of them lists
		// another id.
		text = "02c_Z_flowers";
		ManualEventDB.AddEvent(m, "02cZf_event_first_flowers_open", null, text);
		// The moth find lists nothing and is not listed by the completion auto-event below.
		ManualEventDB.AddToolFindEvent(m, "02cZf_tool_find_02_moth", null, text, "02_moth", string.Empty);
		ManualEventDB.AddEvent(m, "02cZf_event_flower_1", null, text);
		ManualEventDB.AddEvent(m, "02cZf_event_flower_2", null, text);
		ManualEventDB.AddEvent(m, "02cZf_event_flower_3", null, text);
		ManualEventDB.AddEvent(m, "02cZf_event_flower_4", null, text);
		// Lists five ids: the first-open event and the four flower events.
		ManualEventDB.AddAutoEvent(m, "02cZf_autoevent_complete_flowers_ho", new System.Collections.Generic.List<string>
		{
			"02cZf_event_first_flowers_open",
			"02cZf_event_flower_1",
			"02cZf_event_flower_2",
			"02cZf_event_flower_3",
			"02cZf_event_flower_4"
		}, text);
		ManualEventDB.AddToolApplyEvent(m, "02cZf_tool_apply_01_valve", null, text, "01_valve");
		// The valve active object lists two ids: the flowers completion and the valve tool apply.
		// Both cup branches below hang on it.
		ManualEventDB.AddAOEvent(m, "02cZf_active_object_open_valve", new System.Collections.Generic.List<string>
		{
			"02cZf_autoevent_complete_flowers_ho",
			"02cZf_tool_apply_01_valve"
		}, text);
		// The first branch applies 01_cup and then finds 02_cup_of_water, the item that
		// 02c_tool_apply_02_cup_of_water takes in the guard zoom.
		ManualEventDB.AddToolApplyEvent(m, "02cZf_tool_apply_01_cup", new System.Collections.Generic.List<string>
		{
			"02cZf_active_object_open_valve"
		}, text, "01_cup");
		ManualEventDB.AddToolFindEvent(m, "02cZf_tool_find_02_cup_of_water", new System.Collections.Generic.List<string>
		{
			"02cZf_tool_apply_01_cup"
		}, text, "02_cup_of_water", string.Empty);
		// The second branch mirrors the first with 01_cup2 and 02_cup_of_water2, but its ids begin
		// with 02_ rather than 02cZf_. Searching for the ids therefore needs the exact strings.
		ManualEventDB.AddToolApplyEvent(m, "02_apply_01_cup2", new System.Collections.Generic.List<string>
		{
			"02cZf_active_object_open_valve"
		}, text, "01_cup2");
		ManualEventDB.AddToolFindEvent(m, "02_find_02_cup_of_water2", new System.Collections.Generic.List<string>
		{
			"02_apply_01_cup2"
		}, text, "02_cup_of_water2", string.Empty);
		text = "02_zoom_find_collection_portrait_02";
		// The collection event gets the location string assigned just above. IsVisibleToHint is
		// set to false on the object AddCollectionEvent returns.
		ManualEventDB.AddCollectionEvent(m, "02_find_collection_portrait_02", null, text).IsVisibleToHint = false;
	}

	/// <summary>
	/// Covers the bridge area and its vines, mechanism and belongings zooms. It then registers a
	/// custom controller over a set of the belongings ids.
	/// </summary>
	public static void ManualLoader_03_bridge(EventManager m)
	{
		string text = "03_bridge";
		// The carriage cutscene has no listed ids. It leads through a click to the falling-bridge
		// cutscene.
		ManualEventDB.AddEvent(m, "03_cutscene_carriage", null, text);
		ManualEventDB.AddAOEvent(m, "03_start_cutscene_falling_bridge", new System.Collections.Generic.List<string>
		{
			"03_cutscene_carriage"
		}, text);
		ManualEventDB.AddEvent(m, "03_cutscene_falling_bridge", new System.Collections.Generic.List<string>
		{
			"03_start_cutscene_falling_bridge"
		}, text);
		// Lists 03_bridge_mg_2, which is registered in ManualLoader_03_bridge_mg, not in this
		// method.
		ManualEventDB.AddEvent(m, "03_bridge_build", new System.Collections.Generic.List<string>
		{
			"03_bridge_mg_2"
		}, text);
		// Lists two ids from ManualLoader_04_fountain: the rose-lever finds in the statue zoom and
		// the carriage zoom.
		ManualEventDB.AddAOEvent(m, "03_click_cutscene_roots", new System.Collections.Generic.List<string>
		{
			"04_find_rose_lever",
			"04_find_rose_lever_in_carriage"
		}, text);
		ManualEventDB.AddEvent(m, "03_cutscene_roots", new System.Collections.Generic.List<string>
		{
			"03_click_cutscene_roots"
		}, text);
		text = "03_zoom_vines";
		// Applies 03_sickle, the item found by 03_find_sickle in the mechanism zoom below. The
		// four branch removals each list only this apply.
		ManualEventDB.AddToolApplyEvent(m, "03_apply_sickle", null, text, "03_sickle");
		ManualEventDB.AddEvent(m, "03_remove_branch_1", new System.Collections.Generic.List<string>
		{
			"03_apply_sickle"
		}, text);
		ManualEventDB.AddEvent(m, "03_remove_branch_2", new System.Collections.Generic.List<string>
		{
			"03_apply_sickle"
		}, text);
		ManualEventDB.AddEvent(m, "03_remove_branch_3", new System.Collections.Generic.List<string>
		{
			"03_apply_sickle"
		}, text);
		ManualEventDB.AddEvent(m, "03_remove_branch_4", new System.Collections.Generic.List<string>
		{
			"03_apply_sickle"
		}, text);
		// Lists the four branch removals. A fifth branch would have to be added here as well.
		ManualEventDB.AddAutoEvent(m, "03_all_branches_removed", new System.Collections.Generic.List<string>
		{
			"03_remove_branch_1",
			"03_remove_branch_2",
			"03_remove_branch_3",
			"03_remove_branch_4"
		}, text);
		text = "03_zoom_mechanism";
		ManualEventDB.AddEvent(m, "03_zoom_mechanism_visited", null, text);
		ManualEventDB.AddToolFindEvent(m, "03_find_sickle", null, text, "03_sickle", string.Empty);
		// Applies roze_levers_collection, the same item id given by both rose-lever finds in the
		// fountain loader, whose final arguments are "3" and "2".
		ManualEventDB.AddToolApplyEvent(m, "03_apply_rose_levers", new System.Collections.Generic.List<string>
		{
			"03_find_sickle"
		}, text, "roze_levers_collection");
		ManualEventDB.AddEvent(m, "03_roses_interactive", new System.Collections.Generic.List<string>
		{
			"03_apply_rose_levers"
		}, text);
		text = "03_zoom_belongings";
		// The scroll event is listed by three tool applies: the flame symbol, 05_special_key and
		// the fishing rod. The flame symbol item is found in the fountain carriage zoom.
		ManualEventDB.AddEvent(m, "03_scroll_belongings", null, text);
		ManualEventDB.AddToolApplyEvent(m, "03_apply_flame", new System.Collections.Generic.List<string>
		{
			"03_scroll_belongings"
		}, text, "04_flame_symbol");
		ManualEventDB.AddAOEvent(m, "03_click_flame", new System.Collections.Generic.List<string>
		{
			"03_apply_flame"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "03_find_sapphire", new System.Collections.Generic.List<string>
		{
			"03_click_flame"
		}, text, "03_sapphire", string.Empty);
		// 05_special_key is also applied by 04_apply_special_key in the carriage zoom, each time
		// under its own event id.
		ManualEventDB.AddToolApplyEvent(m, "03_apply_special_key", new System.Collections.Generic.List<string>
		{
			"03_scroll_belongings"
		}, text, "05_special_key");
		ManualEventDB.AddToolFindEvent(m, "03_find_symbol", new System.Collections.Generic.List<string>
		{
			"03_apply_special_key"
		}, text, "03_fire_symbol", string.Empty);
		ManualEventDB.AddToolApplyEvent(m, "03_apply_fishing_rod", new System.Collections.Generic.List<string>
		{
			"03_scroll_belongings"
		}, text, "04_fishing_rod");
		// Lists two ids: the belongings scroll and the roots cutscene from the bridge group.
		ManualEventDB.AddToolFindEvent(m, "03_find_tube", new System.Collections.Generic.List<string>
		{
			"03_scroll_belongings",
			"03_cutscene_roots"
		}, text, "03_tube_zt", string.Empty);
		// Fishing the heart lists the rod apply, and the human-heart find lists this event. This
		// makes a three-step chain from the rod.
		ManualEventDB.AddEvent(m, "03_fish_heart", new System.Collections.Generic.List<string>
		{
			"03_apply_fishing_rod"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "03_find_human_heart_zt", new System.Collections.Generic.List<string>
		{
			"03_fish_heart"
		}, text, "03_human_heart_zt", string.Empty);
		// Groups eight belongings ids by string. The scroll and fish-heart events are not in the
		// set. Renaming any listed event means updating this array too.
		TemporaryGroupBlockerController item = new TemporaryGroupBlockerController(new string[]
		{
			"03_apply_fishing_rod",
			"03_find_human_heart_zt",
			"03_apply_flame",
			"03_click_flame",
			"03_find_sapphire",
			"03_apply_special_key",
			"03_find_symbol",
			"03_find_tube"
		});
		// Attaches the controller to the manager's CustomControllers collection, alongside the
		// events registered above.
		m.CustomControllers.Add(item);
	}

	/// <summary>
	/// Registers two mini-game steps. The second, 03_bridge_mg_2, is the id that 03_bridge_build in
	/// the bridge loader lists.
	/// </summary>
	public static void ManualLoader_03_bridge_mg(EventManager m)
	{
		string text = "03_bridge_mg";
		ManualEventDB.AddEvent(m, "03_bridge_mg_1", null, text);
		ManualEventDB.AddEvent(m, "03_bridge_mg_2", new System.Collections.Generic.List<string>
		{
			"03_bridge_mg_1"
		}, text);
	}

	/// <summary>
	/// Covers the fountain area and its two rose zooms, statue zoom and carriage zoom, and ends
	/// with one collection event under its own location string.
	/// </summary>
	public static void ManualLoader_04_fountain(EventManager m)
	{
		string text = "04_fountain";
		// The incense apply is the only event under the 04_fountain string. It lists nothing.
		ManualEventDB.AddToolApplyEvent(m, "04_apply_incense_sticks", null, text, "01_incense_sticks");
		text = "04_zoom_roses";
		// The same 03_sapphire item is also found by 03_find_sapphire and 04_find_sapphire_3.
		// 04_apply_sapphires in the carriage zoom applies it.
		ManualEventDB.AddToolFindEvent(m, "04_find_sapphire", null, text, "03_sapphire", string.Empty);
		ManualEventDB.AddEvent(m, "04_zoom_roses_first_open", null, text);
		// Lists the first-open event and the sapphire find. Rod 1 lists this removal, while rods 2
		// to 4 list only the first-open event.
		ManualEventDB.AddAOEvent(m, "04_remove_branch_1", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_first_open",
			"04_find_sapphire"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_1", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_first_open",
			"04_remove_branch_1"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_2", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_first_open"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_3", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_first_open"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_4", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_first_open"
		}, text);
		// Lists rods 1 to 4.
		ManualEventDB.AddAutoEvent(m, "04_zoom_roses_sticks_completed", new System.Collections.Generic.List<string>
		{
			"04_roses_rod_1",
			"04_roses_rod_2",
			"04_roses_rod_3",
			"04_roses_rod_4"
		}, text);
		// The second rose zoom has rods 5 to 8. Only rod 5 lists the branch removal; rods 6 to 8
		// list the first-open event.
		text = "04_zoom_roses_2";
		ManualEventDB.AddEvent(m, "04_zoom_roses2_first_open", null, text);
		ManualEventDB.AddAOEvent(m, "04_remove_branch_2_1", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses2_first_open"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_7", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses2_first_open"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_5", new System.Collections.Generic.List<string>
		{
			"04_remove_branch_2_1"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_6", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses2_first_open"
		}, text);
		ManualEventDB.AddEvent(m, "04_roses_rod_8", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses2_first_open"
		}, text);
		// Lists rods 5 to 8 of the second zoom.
		ManualEventDB.AddAutoEvent(m, "04_zoom_roses2_sticks_completed", new System.Collections.Generic.List<string>
		{
			"04_roses_rod_5",
			"04_roses_rod_6",
			"04_roses_rod_7",
			"04_roses_rod_8"
		}, text);
		// This auto-event and the bamboo find list the same two completion ids, one from each rose
		// zoom.
		ManualEventDB.AddAutoEvent(m, "04_zoom_roses_close_counter_panel", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_sticks_completed",
			"04_zoom_roses2_sticks_completed"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "04_zoom_roses_all_sticks_completed", new System.Collections.Generic.List<string>
		{
			"04_zoom_roses_sticks_completed",
			"04_zoom_roses2_sticks_completed"
		}, text, "04_bamboo_zt", string.Empty);
		text = "04_zoom_statue";
		// The statue chain runs: fishing-line find, heart apply, then the rose-lever find with
		// final argument "3". The bridge roots click lists that last id.
		ManualEventDB.AddToolFindEvent(m, "04_find_fishing_line", null, text, "04_fishing_line", string.Empty);
		ManualEventDB.AddToolApplyEvent(m, "04_apply_heart", new System.Collections.Generic.List<string>
		{
			"04_find_fishing_line"
		}, text, "03_human_heart");
		ManualEventDB.AddToolFindEvent(m, "04_find_rose_lever", new System.Collections.Generic.List<string>
		{
			"04_apply_heart"
		}, text, "roze_levers_collection", "3");
		// The carriage chain runs: flame-symbol find, sapphire apply, handle click, skeleton
		// removal. It then splits into the rose-lever find ("2") and the special-key apply.
		text = "04_zoom_carriage";
		ManualEventDB.AddToolFindEvent(m, "04_find_flame_symbol", null, text, "04_flame_symbol", string.Empty);
		ManualEventDB.AddToolApplyEvent(m, "04_apply_sapphires", new System.Collections.Generic.List<string>
		{
			"04_find_flame_symbol"
		}, text, "03_sapphire");
		ManualEventDB.AddAOEvent(m, "04_click_carriage_handle", new System.Collections.Generic.List<string>
		{
			"04_apply_sapphires"
		}, text);
		ManualEventDB.AddAOEvent(m, "04_remove_skeleton", new System.Collections.Generic.List<string>
		{
			"04_click_carriage_handle"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "04_find_rose_lever_in_carriage", new System.Collections.Generic.List<string>
		{
			"04_remove_skeleton"
		}, text, "roze_levers_collection", "2");
		// Lists the skeleton removal. 04_find_water_symbol lists this apply.
		ManualEventDB.AddToolApplyEvent(m, "04_apply_special_key", new System.Collections.Generic.List<string>
		{
			"04_remove_skeleton"
		}, text, "05_special_key");
		ManualEventDB.AddToolFindEvent(m, "04_find_water_symbol", new System.Collections.Generic.List<string>
		{
			"04_apply_special_key"
		}, text, "04_water_symbol", string.Empty);
		// Passes a literal location string instead of text, so the carriage-zoom value in text
		// does not reach this call.
		ManualEventDB.AddCollectionEvent(m, "04_find_collection_crown_2", null, "04_zoom_find_collection_crown_2").IsVisibleToHint = false;
	}

	/// <summary>
	/// Covers the first fountain hidden-object scene. Most items are events with null lists; a few
	/// are chained pairs (rock to bat, two crowns to kings, two jugs to coins).
	/// </summary>
	public static void ManualLoader_04_fountain_ho(EventManager m)
	{
		string text = "04_fountain_ho";
		ManualEventDB.AddEvent(m, "04_fountain_ho_start", null, text);
		ManualEventDB.AddEvent(m, "04f_event_lotus", null, text);
		ManualEventDB.AddEvent(m, "04f_event_key", null, text);
		ManualEventDB.AddEvent(m, "04f_event_deer", null, text);
		ManualEventDB.AddEvent(m, "04f_event_fish_castle", null, text);
		ManualEventDB.AddEvent(m, "04f_event_fan", null, text);
		ManualEventDB.AddEvent(m, "04f_event_mushroom", null, text);
		ManualEventDB.AddEvent(m, "04f_event_fork", null, text);
		ManualEventDB.AddEvent(m, "04f_event_staff", null, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_rock", null, text);
		ManualEventDB.AddEvent(m, "04f_event_bat", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_rock"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_crown_1", null, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_crown_2", null, text);
		ManualEventDB.AddEvent(m, "04f_event_kings", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_crown_1",
			"04f_event_drag_crown_2"
		}, text);
		ManualEventDB.AddEvent(m, "04f_jug_broken_1", null, text);
		ManualEventDB.AddEvent(m, "04f_jug_broken_2", null, text);
		ManualEventDB.AddEvent(m, "04f_event_coins", new System.Collections.Generic.List<string>
		{
			"04f_jug_broken_1",
			"04f_jug_broken_2"
		}, text);
		// The first moon collection lists the staff event.
		ManualEventDB.AddCollectionEvent(m, "04ho_collect_moon_1", new System.Collections.Generic.List<string>
		{
			"04f_event_staff"
		}, text);
		// The fish-drag event is hidden from hints and is not in the completion list below.
		ManualEventDB.AddEvent(m, "04f_event_drag_fish", null, text).IsVisibleToHint = false;
		// Lists twelve ids. The rock, crown and jug events are reached only through bat, kings and
		// coins. 04f_event_rainbow_decoration is registered at the end of this method under the
		// rainbow-zoom string.
		ManualEventDB.AddAutoEvent(m, "04f_autoevent_complete_ho_1", new System.Collections.Generic.List<string>
		{
			"04f_event_lotus",
			"04f_event_key",
			"04f_event_deer",
			"04f_event_bat",
			"04f_event_staff",
			"04f_event_fish_castle",
			"04f_event_rainbow_decoration",
			"04f_event_fan",
			"04f_event_kings",
			"04f_event_mushroom",
			"04f_event_fork",
			"04f_event_coins"
		}, text);
		// After the completion, the sapphire event leads to a find of 03_sapphire with an empty
		// final argument.
		ManualEventDB.AddEvent(m, "04f_event_sapphire", new System.Collections.Generic.List<string>
		{
			"04f_autoevent_complete_ho_1"
		}, text);
		ManualEventDB.AddToolFindEvent(m, "04_find_sapphire_3", new System.Collections.Generic.List<string>
		{
			"04f_event_sapphire"
		}, text, "03_sapphire", string.Empty);
		// The two bead events feed an auto-event that the rainbow click lists. The rainbow
		// decoration that follows is one of the twelve completion ids above.
		ManualEventDB.AddEvent(m, "04f_event_add_bead_1", null, text);
		ManualEventDB.AddEvent(m, "04f_event_add_bead_2", null, text);
		ManualEventDB.AddAutoEvent(m, "04f_event_add_all_bead", new System.Collections.Generic.List<string>
		{
			"04f_event_add_bead_1",
			"04f_event_add_bead_2"
		}, text);
		// Every call after this line passes the rainbow-zoom location, although the events belong
		// to the same scene's completion.
		text = "04f_zoom_rainbow";
		ManualEventDB.AddAOEvent(m, "04f_rainbow_interactive", new System.Collections.Generic.List<string>
		{
			"04f_event_add_all_bead"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_rainbow_decoration", new System.Collections.Generic.List<string>
		{
			"04f_rainbow_interactive"
		}, text);
	}

	/// <summary>
	/// Covers the second fountain hidden-object scene. Most finds have null lists; the chained ones
	/// are wings to fairy, lamp click to smoke, oiler to match to fire, and key to web.
	/// </summary>
	public static void ManualLoader_04_fountain_ho_2(EventManager m)
	{
		string text = "04_fountain_ho_2";
		ManualEventDB.AddEvent(m, "04_fountain_ho2_start", null, text);
		ManualEventDB.AddEvent(m, "04f_event_books", null, text);
		ManualEventDB.AddEvent(m, "04f_event_cat", null, text);
		ManualEventDB.AddEvent(m, "04f_event_dog", null, text);
		ManualEventDB.AddEvent(m, "04f_event_horse", null, text);
		ManualEventDB.AddEvent(m, "04f_event_horseshoe", null, text);
		ManualEventDB.AddEvent(m, "04f_event_bug", null, text);
		ManualEventDB.AddEvent(m, "04f_event_sword", null, text);
		ManualEventDB.AddEvent(m, "04f_event_skull", null, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_wings", null, text);
		ManualEventDB.AddEvent(m, "04f_event_fairy", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_wings"
		}, text);
		ManualEventDB.AddAOEvent(m, "04f_click_jinni_lamp", null, text);
		ManualEventDB.AddEvent(m, "04f_event_smoke", new System.Collections.Generic.List<string>
		{
			"04f_click_jinni_lamp"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_oiler", null, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_match", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_oiler"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_fire", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_match"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_drag_key", null, text);
		ManualEventDB.AddEvent(m, "04f_event_web", new System.Collections.Generic.List<string>
		{
			"04f_event_drag_key"
		}, text);
		// Lists twelve ids. The wings, lamp, oiler, match and key events are reached only through
		// fairy, smoke, fire and web.
		ManualEventDB.AddAutoEvent(m, "04f_autoevent_complete_ho_2", new System.Collections.Generic.List<string>
		{
			"04f_event_books",
			"04f_event_cat",
			"04f_event_dog",
			"04f_event_horse",
			"04f_event_horseshoe",
			"04f_event_bug",
			"04f_event_sword",
			"04f_event_skull",
			"04f_event_fairy",
			"04f_event_smoke",
			"04f_event_fire",
			"04f_event_web"
		}, text);
		ManualEventDB.AddEvent(m, "04f_event_lantern", new System.Collections.Generic.List<string>
		{
			"04f_autoevent_complete_ho_2"
		}, text);
		// The find id starts with 17_ and gives item 16_star_lantern, yet it is registered here
		// under the 04_fountain_ho_2 location.
		ManualEventDB.AddToolFindEvent(m, "17_find_lantern_zt", new System.Collections.Generic.List<string>
		{
			"04f_event_lantern"
		}, text, "16_star_lantern", string.Empty);
		// The second moon collection has a null list, unlike the first, which lists the staff
		// event.
		ManualEventDB.AddCollectionEvent(m, "04ho_collect_moon_2", null, text);
	}
}
