/*
 * Registers the events of the ce_01 to ce_03 containers with an EventManager, with one method per
 * top-level container. Inside a method, the container ID changes as the code moves from the scene
 * to each zoom. Each call gives an event ID, explicit parent IDs and a container; tool finds and
 * applies also carry a tool name. An apply also waits on every find with the same tool name, so
 * many real dependencies cross scenes and methods. Parents are passed as names, and several are
 * registered later in the same method or by another method.
 */
using System.Collections.Generic;
using GameLogic;
using EventBase = GameLogic.Event;

public static partial class ManualEventDB
{
    public static void ManualLoader_ce_01_princess_room(EventManager m)
    {

        // t holds the current container ID and is reassigned before each zoom's block; every event
        // added after a switch belongs to the new container.
        string t = "ce_01_princess_room";

		AddEvent( m ,"ce_01_intro_fire_prince",			new List<string>() { "06_click_choose_fire_prince" }, t );
		AddEvent( m ,"ce_01_intro_guard",				new List<string>() { "06_click_choose_guard" }, t );
        // The controller receives the two intro choices as one group, and the alternation event
        // below lists the same two events as parents.
        m.CustomControllers.Add(new SelectEventGroupController(new[] {"ce_01_intro_fire_prince", "ce_01_intro_guard"}));
        AddAlternationAutoEvent(m, "ce_01_intro_complete", 	new List<string>() { "ce_01_intro_fire_prince", "ce_01_intro_guard" }, t );
		// Null is passed instead of a parent list for every event without explicit prerequisites.
		AddEvent( m ,		  "ce_01_first_visit", 			null, t );
		AddAOEvent( m ,		  "ce_01_click_mirror", 		null, t );
		// Depends on ce_01_comics_husband_1, which is registered only in the mirror zoom further
		// down.
		AddAutoEvent( m ,	  "ce_01_zooms_available", 		new List<string>() { "ce_01_comics_husband_1" }, t );


		t = "ce_01_zoom_bureau";
		AddToolFindEvent(m	,"ce_01_find_pencil",			null, t, "ce_01_pencil" );
		// Applying ce_02_crystal also waits on both crystal parts, ce_02_find_crystal and
		// ce_02_find_crystal_2, which the corridor method registers.
		AddToolApplyEvent(m	,"ce_01_apply_crystal",			null, t, "ce_02_crystal" );
		// The last argument becomes ToolPart; ce_01_paint is found in five parts, 1 to 5, spread
		// over the ce_01 to ce_03 containers.
		AddToolFindEvent(m	,"ce_01_find_blue_paint",		new List<string>() { "ce_01_apply_crystal" }, t, "ce_01_paint", "1" );
		AddToolFindEvent(m	,"ce_01_find_yellow_paint",		new List<string>() { "ce_01_apply_crystal" }, t, "ce_01_paint", "2" );
		AddToolApplyEvent(m	,"ce_01_apply_handle",			null, t, "ce_03_handle" );
		// Also waits on ce_03_find_screws, which needs all four bolt applies in ce_03_zoom_bed.
		AddToolApplyEvent(m	,"ce_01_apply_screws",			new List<string>() { "ce_01_apply_handle" }, t, "ce_03_screws" );
		// Besides ce_01_apply_screws, this waits on ce_03_find_screwdriver. That find waits on
		// ce_03_apply_crest, and so on ce_03_ho_find_crest from ce_03_cupboard_ho_2.
		AddToolApplyEvent(m	,"ce_01_apply_screwdriver",		new List<string>() { "ce_01_apply_screws" }, t, "ce_03_screwdriver" );
		AddAOEvent (m 		,"ce_01_click_locker",			new List<string>() { "ce_01_apply_screwdriver" }, t );
		AddToolFindEvent(m	,"ce_01_find_green_paint",		new List<string>() { "ce_01_click_locker" }, t, "ce_01_paint", "3" );

		t = "ce_01_zoom_table";
		AddToolFindEvent(m	,"ce_01_find_corkscrew",		null, t, "ce_01_corkscrew");
		// The shrimp is applied in ce_02_zoom_table, where it unlocks the knife handle.
		AddToolFindEvent(m	,"ce_01_find_shrimp",			null, t, "ce_01_shrimp");
		AddEvent( m ,		  "ce_01_ice_1", 				null, t );
		AddEvent( m ,		  "ce_01_ice_2", 				null, t );
		AddEvent( m ,		  "ce_01_ice_3", 				null, t );
		AddEvent( m ,		  "ce_01_ice_4", 				null, t );
		AddEvent( m ,		  "ce_01_ice_5", 				null, t );
		AddEvent( m ,		  "ce_01_ice_6", 				null, t );
		AddEvent( m ,		  "ce_01_ice_7", 				null, t );
		AddEvent( m ,		  "ce_01_ice_8", 				null, t );
		// Needs all eight ice events; ce_01_ice_interactive_complete then follows as a separate
		// auto event.
		AddAutoEvent( m ,	  "ce_01_close_counter_panel", 	new List<string>() { "ce_01_ice_1", "ce_01_ice_2", "ce_01_ice_3", "ce_01_ice_4", "ce_01_ice_5", "ce_01_ice_6", "ce_01_ice_7", "ce_01_ice_8" }, t );
		AddAutoEvent( m ,	  "ce_01_ice_interactive_complete", 	new List<string>() { "ce_01_close_counter_panel" }, t );
		// ce_02_flame comes from ce_02_find_flame, which waits on ce_02_apply_cop and so on
		// ce_03_find_cop.
		AddToolApplyEvent(m	,"ce_01_apply_flame",	new List<string>() { "ce_01_ice_interactive_complete" }, t, "ce_02_flame" );
		AddEvent( m ,"ce_01_drag_cup",					new List<string>() { "ce_01_apply_flame" }, t );
		AddToolFindEvent(m	,"ce_01_find_cup",			new List<string>() { "ce_01_drag_cup" }, t, "ce_01_cup" );

		t = "ce_01_zoom_cage";
		// This find links to applies through its tool-name argument, ce_01_oil, not through its
		// event ID.
		AddToolFindEvent(m	,"ce_01_find_gloves",			null, t, "ce_01_oil" );
		// Requires ce_01_find_gloves explicitly, and ce_01_find_branch from the door zoom through
		// the shared tool name ce_01_branch.
		AddToolApplyEvent(m	,"ce_01_apply_branch",			new List<string>() { "ce_01_find_gloves" }, t, "ce_01_branch" );
		AddToolFindEvent(m	,"ce_01_find_bird_zt",		new List<string>() { "ce_01_apply_branch" }, t, "ce_01_bird_zt" );

		t = "ce_01_zoom_door";
		AddToolFindEvent(m	,"ce_01_find_branch",			null, t, "ce_01_branch" );
		// Starts a strict chain: the key is applied, the key is clicked, the handle is clicked,
		// then the auto event ce_01_open_link_02 follows.
		AddToolApplyEvent(m	,"ce_01_apply_key",				new List<string>() { "ce_01_find_branch" }, t, "ce_01_key" );
		AddAOEvent( m,"ce_01_click_key",				new List<string>() { "ce_01_apply_key" }, t);
		AddAOEvent( m,"ce_01_click_door_handle",		new List<string>() { "ce_01_click_key" }, t);
		AddAutoEvent( m,"ce_01_open_link_02",			new List<string>() { "ce_01_click_door_handle" }, t);


		t = "ce_01_zoom_mirror";
		// Unlocks ce_01_zooms_available, which is declared earlier in the room block.
		AddEvent( m ,"ce_01_comics_husband_1",new List<string>(){ "ce_01_click_mirror" }, t);

		// The collection event has its own zoom container; AddCollectionEvent already sets
		// IsVisibleToHint to false before returning it.
		EventBase collection = AddCollectionEvent(m ,"ce_01_find_collection_crown_21",null, "ce_01_zoom_find_collection_crown_21" );
		collection.IsVisibleToHint = false;

    }
	public static void ManualLoader_ce_02_corridor(EventManager m)
	{
		string t = "ce_02_corridor";

		AddEvent( m, "ce_02_first_visit"			, null, t );
		AddAOEvent( m ,"ce_02_click_comics_isa", 	null, t );
		// The zooms wait on ce_02_comics_isa_1, an event of ce_02_zoom_isa registered at the end
		// of this method.
		AddAutoEvent( m ,"ce_02_zooms_available", 	new List<string>() { "ce_02_comics_isa_1" }, t);


		AddEvent(m	, "ce_02_isa_hide", 			new List<string>() { "ce_02_comics_isa_1" }, t);

		// Explicitly waits on ce_02_find_code, added later in the nanny zoom, and also on any find
		// named ce_03_pain_killer.
		AddToolApplyEvent(m	,"ce_02_apply_painkiller",	new List<string>() { "ce_02_find_code" }, t, "ce_03_pain_killer" );
		AddAutoEvent( m ,"ce_02_zoom_dragon_available", 	new List<string>() { "ce_02_zooms_available" }, t );
		AddAOEvent( m ,"ce_02_click_nanny_dialog", 	new List<string>() { "ce_02_comics_isa_1" }, t );
		// ce_02c_comics_nanny_1 is declared further down, in ce_02_zoom_nanny.
		AddAutoEvent( m ,"ce_02_zoom_table_available", 	new List<string>() { "ce_02c_comics_nanny_1" }, t );


		t = "ce_02_zoom_dragon";
		// ce_02_knife is applied by three events: this one, ce_02_apply_knife and
		// ce_03_apply_knife. AllToolTargetsCompleted for the knife is therefore true only once all
		// three are done.
		AddToolApplyEvent(m	,"ce_02_apply_knife_2",		null, t, "ce_02_knife" );
		// Crystal part 1; part 2 comes from the table zoom after the bird is applied.
		AddToolFindEvent(m	,"ce_02_find_crystal",		new List<string>() { "ce_02_apply_knife_2" }, t, "ce_02_crystal", "1" );
		AddToolApplyEvent(m	,"ce_02_apply_cop",			null, t, "ce_03_cop" );
		// This flame find unlocks ce_01_apply_flame in ce_01_zoom_table.
		AddToolFindEvent(m	,"ce_02_find_flame",		new List<string>() { "ce_02_apply_cop" }, t, "ce_02_flame" );

		t = "ce_02_zoom_table";
		// Tool matching uses the exact name, so this apply waits on finds named ce_01_bird.
		AddToolApplyEvent(m	,"ce_02_apply_bird",		null, t, "ce_01_bird" );
		AddToolFindEvent(m	,"ce_02_find_brown_paint",	new List<string>() { "ce_02_apply_bird" }, t, "ce_01_paint", "4" );
		AddToolFindEvent(m	,"ce_02_find_crystal_2",	new List<string>() { "ce_02_apply_bird" }, t, "ce_02_crystal", "2");
		AddToolApplyEvent(m	,"ce_02_apply_shrimp",		null, t, "ce_01_shrimp" );
		// The shrimp from ce_01_find_shrimp leads to the knife handle here, and applying the
		// handle then yields the knife.
		AddToolFindEvent(m	,"ce_02_find_knife_handle",	new List<string>() { "ce_02_apply_shrimp" }, t, "ce_02_knife_handle" );
		AddToolApplyEvent(m	,"ce_02_apply_knife_handle",null, t, "ce_02_knife_handle" );
		AddToolFindEvent(m	,"ce_02_find_knife",		new List<string>() { "ce_02_apply_knife_handle" }, t, "ce_02_knife" );

		t = "ce_02_zoom_door_mechanism";
		// The code comes from ce_02_find_code in the nanny zoom.
		AddToolApplyEvent( m ,"ce_02_apply_code",				null, t, "ce_02_code");
		AddEvent( m ,"ce_02_code_interactive",				new List<string>() { "ce_02_apply_code" }, t);
		AddAutoEvent( m ,"ce_02_code_interactive_complete",	new List<string>() { "ce_02_code_interactive" }, t);


		t = "ce_02_zoom_nanny";
		// The nanny zoom is a linear chain: each comics step or click waits on the one before it,
		// with the knife, painkiller, magic ward and map applies in between.
		AddEvent( m ,"ce_02c_comics_nanny_1",			new List<string>() { "ce_02_click_nanny_dialog" }, t);
		AddToolApplyEvent( m ,"ce_02_apply_knife",			new List<string>() { "ce_02c_comics_nanny_1" }, t, "ce_02_knife");
		AddEvent( m ,"ce_02c_comics_nanny_2",			new List<string>() { "ce_02_apply_knife" }, t);
		AddToolFindEvent( m ,"ce_02_find_code",				new List<string>() { "ce_02c_comics_nanny_2" }, t, "ce_02_code" );
		// Waits on ce_02_apply_painkiller, which in turn needs ce_02_find_code from two steps
		// earlier in this zoom.
		AddEvent( m ,"ce_02c_comics_nanny_3",			new List<string>() { "ce_02_apply_painkiller" }, t);
		AddAOEvent( m ,"ce_02_click_magic_ward",			new List<string>() { "ce_02c_comics_nanny_3" }, t );
		AddToolFindEvent( m ,"ce_02_find_magic_ward",		new List<string>() { "ce_02_click_magic_ward" }, t, "ce_02_magic_ward" );
		AddEvent( m ,"ce_02c_comics_nanny_4",			new List<string>() { "ce_02_find_magic_ward" }, t);
		AddAOEvent( m ,"ce_02_click_get_feature",			new List<string>() { "ce_02c_comics_nanny_4" }, t );
		// ce_03_map is found in ce_03_zoom_picture, after ce_03_apply_knife.
		AddToolApplyEvent( m ,"ce_02_apply_map",			new List<string>() { "ce_02_click_get_feature" }, t, "ce_03_map");
		AddAOEvent( m ,"ce_02_take_map",			new List<string>() { "ce_02_apply_map" }, t );
		AddEvent( m ,"ce_02c_comics_nanny_5",			new List<string>() { "ce_02_take_map" }, t);
		// This auto event and ce_02c_comics_nanny_5 both wait only on ce_02_take_map, so neither
		// needs the other.
		AddAutoEvent( m ,"ce_02_open_link_04",			new List<string>() { "ce_02_take_map" }, t );

		EventBase collection = AddCollectionEvent(m ,"ce_02_find_collection_crown_3",null, "ce_02_zoom_find_collection_crown_3" );
		collection.IsVisibleToHint = false;

		t = "ce_02_zoom_isa";
		// Registered last, yet ce_02_zooms_available, ce_02_isa_hide and ce_02_click_nanny_dialog
		// above all name it as a parent.
		AddEvent( m ,"ce_02_comics_isa_1",	new List<string>(){ "ce_02_click_comics_isa" }, t);
	}
	public static void ManualLoader_ce_03_cupboard_ho_1( EventManager m )
	{
		string t = "ce_03_cupboard_ho_1";

		// Nothing in this container waits on ce_03_ho1_start.
		AddEvent( m, "ce_03_ho1_start" 						, null, t );
		AddEvent( m, "ce_03c_event_lizzard"					, null, t );
		AddEvent( m, "ce_03c_event_chamomile"				, null, t );
		AddEvent( m, "ce_03c_event_fern"					, null, t );
		AddEvent( m, "ce_03c_event_water"					, null, t );
		AddEvent( m, "ce_03c_event_grape"					, null, t );
		AddEvent( m, "ce_03c_event_petal"					, null, t );
		AddEvent( m, "ce_03c_event_ashberry"				, null, t );
		AddEvent( m, "ce_03c_event_coffee"					, null, t );
		AddEvent( m, "ce_03c_event_drag_knife"				, null, t );
		// Drag events gate their items: the apple needs the knife drag, the poison the bottle
		// drag, and the mandragora the pincers drag.
		AddEvent( m, "ce_03c_event_apple"					, new List<string>{ "ce_03c_event_drag_knife" }, t );
		AddEvent( m, "ce_03c_event_drag_bottle"				, null, t );
		AddEvent( m, "ce_03c_event_poison"					, new List<string>{ "ce_03c_event_drag_bottle" }, t );
		AddEvent( m, "ce_03c_event_drag_pincers"			, null, t );
		AddEvent( m, "ce_03c_event_mandragora"				, new List<string>{ "ce_03c_event_drag_pincers" }, t );
		AddEvent( m, "ce_03c_event_mushroom_1"				, null, t );
		AddEvent( m, "ce_03c_event_mushroom_2"				, new List<string>{ "ce_03c_event_mushroom_1" }, t );
		// The final mushroom needs both mushroom steps in order: 1, then 2, then this event.
		AddEvent( m, "ce_03c_event_mushroom"				, new List<string>{ "ce_03c_event_mushroom_2" }, t );
		// Completes after the twelve item events listed. The drag steps count only through their
		// items, and the start event is not included.
		AddAutoEvent( m, "ce_03c_ho_part_1_complete"		, new List<string>{ 
			"ce_03c_event_mandragora",
			"ce_03c_event_lizzard" ,
			"ce_03c_event_chamomile" ,
			"ce_03c_event_fern" ,
			"ce_03c_event_water" ,
			"ce_03c_event_poison",
			"ce_03c_event_apple" ,
			"ce_03c_event_grape" ,
			"ce_03c_event_petal" ,
			"ce_03c_event_mushroom" ,
			"ce_03c_event_ashberry",
			"ce_03c_event_coffee"}, t);

		// After the item list come the beetle drag, the completion event and the medical dust
		// find, one after another, then ce_03ho_close_link_03ho1.
		AddEvent( m, "ce_03c_event_drag_beetle"				, new List<string>{ "ce_03c_ho_part_1_complete" }, t );
		AddEvent( m, "ce_03_ho_event_complete_1"			, new List<string>{ "ce_03c_event_drag_beetle" }, t );
		AddToolFindEvent( m, "ce_03_find_medical_dust"		, new List<string>{ "ce_03_ho_event_complete_1" }, t, "ce_03_medical_dust" );
		AddAutoEvent( m, "ce_03ho_close_link_03ho1"			, new List<string>{ "ce_03_find_medical_dust" }, t );
		// Unlike the scene methods, this method keeps the collection event in the scene's own
		// container.
		AddCollectionEvent( m, "ce_03_ho_collect_moon_1"	, null, t );
	}
	
	public static void ManualLoader_ce_03_cupboard_ho_2( EventManager m )
	{
		string t = "ce_03_cupboard_ho_2";

		AddEvent( m, "ce_03_ho2_start" 						, null, t );
		AddEvent( m, "ce_03c_event_symbol_0" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_1" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_2" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_3" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_4" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_5" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_6" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_7" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_8" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_9" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_10"				, null, t );
		AddEvent( m, "ce_03c_event_symbol_11"				, null, t );
		AddEvent( m, "ce_03c_event_symbol_12"				, null, t );
		AddEvent( m, "ce_03c_event_symbol_13" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_14" 				, null, t );
		AddEvent( m, "ce_03c_event_symbol_15" 				, null, t );

		// Requires all sixteen symbol events, 0 through 15, none of which has a parent of its own.
		AddAutoEvent( m, "ce_03c_ho2_event_part_1_complete"	, new List<string>{ 
			"ce_03c_event_symbol_0",
			"ce_03c_event_symbol_1" ,
			"ce_03c_event_symbol_2" ,
			"ce_03c_event_symbol_3" ,
			"ce_03c_event_symbol_4" ,
			"ce_03c_event_symbol_5" ,
			"ce_03c_event_symbol_6" ,
			"ce_03c_event_symbol_7" ,
			"ce_03c_event_symbol_8" ,
			"ce_03c_event_symbol_9" ,
			"ce_03c_event_symbol_10",
			"ce_03c_event_symbol_11" ,
			"ce_03c_event_symbol_12" ,
			"ce_03c_event_symbol_13" ,
			"ce_03c_event_symbol_14",
			"ce_03c_event_symbol_15" }, t);

		// The crest found here is applied in ce_03_zoom_fireplace, which unlocks the screwdriver
		// and brush finds.
		AddToolFindEvent(m, "ce_03_ho_find_crest"				, new List<string>{ "ce_03c_ho2_event_part_1_complete" }, t, "ce_03_crest" );
		AddAutoEvent( m, "ce_03ho_close_link_03ho2"				, new List<string>{ "ce_03_ho_find_crest" }, t );
		AddCollectionEvent( m, "ce_03_ho_collect_moon_2"		, null, t );
	}
	public static void ManualLoader_ce_03_nannys_room( EventManager m )
	{
		string t = "ce_03_nannys_room";

		AddAOEvent( m, "ce_03_click_cabinet" 				, null, t );
		AddAutoEvent( m, "ce_03_open_link_03ho1"			, new List<string>{ "ce_03_click_cabinet" }, t );
		// Depends on ce_02_click_get_feature from the nanny zoom of the corridor method.
		AddAutoEvent( m, "ce_03_open_link_03ho2"			, new List<string>{ "ce_02_click_get_feature" }, t );


		AddAutoEvent( m, "ce_03_mirror_interactive"		, new List<string>{ "ce_02_click_get_feature" }, t );
		// Each of the seven moon events needs only ce_03_mirror_interactive, so they can finish in
		// any order before ce_03_mirror_complete.
		AddEvent( m, "ce_03_mirror_moon_1"					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_2" 					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_3" 					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_4"					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_5" 					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_6"					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddEvent( m, "ce_03_mirror_moon_7" 					, new List<string>{ "ce_03_mirror_interactive" }, t );
		AddAutoEvent( m, "ce_03_mirror_complete"			, new List<string>{ "ce_03_mirror_moon_1",
			"ce_03_mirror_moon_2",
			"ce_03_mirror_moon_3",
			"ce_03_mirror_moon_4",
			"ce_03_mirror_moon_5",
			"ce_03_mirror_moon_6",
			"ce_03_mirror_moon_7" }, t );

		t = "ce_03_zoom_bed";
		AddAOEvent( m, 		"ce_03_click_remove_pillow"			, null, t );
		// These are four separate applies of ce_03_screwdriver. Each also waits on
		// ce_03_find_screwdriver from the fireplace zoom, and ce_03_remove_all_bolts needs all
		// four.
		AddToolApplyEvent( m, "ce_03_click_remove_bolt_1"		, new List<string>{ "ce_03_click_remove_pillow"}, t, "ce_03_screwdriver" );
		AddToolApplyEvent( m, "ce_03_click_remove_bolt_2"		, new List<string>{ "ce_03_click_remove_pillow"}, t, "ce_03_screwdriver" );
		AddToolApplyEvent( m, "ce_03_click_remove_bolt_3"		, new List<string>{ "ce_03_click_remove_pillow"}, t, "ce_03_screwdriver" );
		AddToolApplyEvent( m, "ce_03_click_remove_bolt_4"		, new List<string>{ "ce_03_click_remove_pillow"}, t, "ce_03_screwdriver" );
		AddAutoEvent( m, 	"ce_03_remove_all_bolts"			, new List<string>{ 
			"ce_03_click_remove_bolt_1",
			"ce_03_click_remove_bolt_2",
			"ce_03_click_remove_bolt_3",
			"ce_03_click_remove_bolt_4"
		}, t );
		AddToolFindEvent( m,"ce_03_find_screws"				, new List<string>{ "ce_03_remove_all_bolts"}, t, "ce_03_screws" );
		// White paint, part 5, needs the screws to be found first.
		AddToolFindEvent( m,"ce_03_find_white_paint"			, new List<string>{ "ce_03_find_screws"}, t, "ce_01_paint","5" );

		AddEvent( m, "ce_03_event_dragon_head"				, new List<string>{ "ce_03_click_remove_pillow"}, t);

		AddAOEvent( m, "ce_03_click_plank"					, new List<string>{ "ce_03_event_dragon_head"}, t );

		AddToolFindEvent( m, "ce_03_find_cop"				, new List<string>{ "ce_03_click_plank"}, t, "ce_03_cop" );

		// The purse find, the bolts and the dragon head all have the pillow click as their only
		// parent.
		AddToolFindEvent( m, "ce_03_find_purse_zt"			, new List<string>{ "ce_03_click_remove_pillow"}, t, "ce_03_purse_zt");
		t = "ce_03_zoom_fireplace";
		AddToolApplyEvent( m, "ce_03_apply_crest"			, null, t, "ce_03_crest");
		// The brush and screwdriver finds both wait on ce_03_apply_crest, so the crest from
		// ce_03_cupboard_ho_2 gates both of them.
		AddToolFindEvent( m, "ce_03_find_brush"				, new List<string>{ "ce_03_apply_crest"}, t, "ce_03_brush");
		AddToolFindEvent( m, "ce_03_find_screwdriver"		, new List<string>{ "ce_03_apply_crest"}, t, "ce_03_screwdriver");
		// The handle has no parents and feeds ce_01_apply_handle.
		AddToolFindEvent( m, "ce_03_find_handle"			, null, t, "ce_03_handle");
		AddToolApplyEvent( m, "ce_03_apply_caduceus"		, null, t, "ce_03_caduceus");
		AddAOEvent( m, "ce_03_click_open_casket"			, new List<string>{ "ce_03_apply_caduceus" }, t );

		AddToolFindEvent( m, "ce_03_find_mixture_zt"		, new List<string>{ "ce_03_click_open_casket" }, t, "ce_03_mixture_zt");

		t = "ce_03_zoom_picture";
		AddToolFindEvent( m, "ce_03_find_feather"			, null, t, "ce_03_feather");
		// Needs the pencil from ce_01_zoom_bureau through the shared tool name ce_01_pencil.
		AddToolApplyEvent( m, "ce_03_apply_pencil"			, null, t, "ce_01_pencil");
		AddToolApplyEvent( m, "ce_03_apply_brush"			, new List<string>{ "ce_03_apply_pencil"}, t,"ce_03_brush");
		// Besides the pencil, this waits on every ce_01_paint find: parts 1 to 3 from the bureau,
		// part 4 from the corridor table and part 5 from the bed.
		AddToolApplyEvent( m, "ce_03_apply_paint"			, new List<string>{ "ce_03_apply_pencil"}, t,"ce_01_paint");
		AddAutoEvent( m, "ce_03_picture_interactive_ready"	, new List<string>{ 
			"ce_03_apply_brush",
			"ce_03_apply_paint" }, t );

		AddEvent( m, "ce_03_drag_brush"						, new List<string>{ "ce_03_picture_interactive_ready"}, t);
		// This is the third apply of ce_02_knife; the ce_03_find_map after it is what
		// ce_02_apply_map needs.
		AddToolApplyEvent( m, "ce_03_apply_knife"			, new List<string>{ "ce_03_drag_brush"}, t,"ce_02_knife");
		AddToolFindEvent( m, "ce_03_find_map"				, new List<string>{ "ce_03_apply_knife"}, t, "ce_03_map");

		t = "ce_03_zoom_find_collection_cat_05";
		EventBase collection = AddCollectionEvent (m ,"ce_03_find_collection_cat_05",null, t );
		collection.IsVisibleToHint = false;
	}
	
}
