/*
 * Registers puzzle events for the 09 earth roof scene, the 10 air room and three further 10 air
 * room scenes, each through its own static loader that takes an EventManager. Each loader keeps a
 * location string in loc and passes it to every Add* call, so the value assigned last decides
 * where the following events are placed. Events refer to each other by name: prereqNames lists the
 * names that gate an event, null means none, and the AddAutoEvent entries join several names into
 * one completion step. Some tool names link loaders, such as 10_bird_solution, which is found in
 * the ho_1 loader and applied on the 10_zoom_table.
 */
using System.Collections.Generic;

using GameLogic;
using UnityEngine;

public static partial class ManualEventDB
{
		/// <summary>
		/// Builds the 09_earth_roof events and those of its zooms; the two collection events at the
		/// end pass their own location strings.
		/// </summary>
		public static void ManualLoader_09_earth_roof(EventManager m)
		{
		
		// loc is reassigned before each zoom group, so moving a line across one of those
		// assignments moves its event to another location.
		var loc="09_earth_roof";
		
		
		// An empty useProgressCounter is passed here; only the three 09_mg_part finds below pass a
		// number.
		AddToolFindEvent(manager:m,name:"09_find_saw_zt",prereqNames:null, location: loc ,toolName:"09_saw_zt",useProgressCounter:string.Empty);
		
		// Needs all three 09_mg_part finds, which are added later in this method under
		// 09_zoom_table and 09_zoom_cats, so the names here must match them exactly.
		AddAutoEvent(manager: m, name: "09_found_mg_parts", prereqNames: new List<string>(){ "09_find_mg_part", "09_find_mg_part_2", "09_find_mg_part_3" }, location: loc);
		
		// The eight cup events have no prerequisites and are gated only by 09_close_counter_panel
		// below, which needs all eight; adding a ninth cup means adding its name to that list as
		// well.
		AddEvent(manager:m,name:"09_cup_1",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_2",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_3",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_4",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_5",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_6",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_7",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_cup_8",prereqNames:null, location: loc);
		AddAutoEvent(manager: m, name: "09_close_counter_panel", prereqNames: new List<string>(){ "09_cup_1", "09_cup_2", "09_cup_3", "09_cup_4", "09_cup_5", "09_cup_6", "09_cup_7", "09_cup_8" }, location: loc);
		// Chained after 09_close_counter_panel, so the cup group ends in two automatic steps: the
		// panel step once all eight cups are done, then this one.
		AddAutoEvent(manager: m, name: "09_cup_interactive_complete", prereqNames: new List<string>(){ "09_close_counter_panel" }, location: loc);
		loc="09_zoom_feeder";
		
		// Each apply/find pair in this zoom is gated by name: applying 09_saw unlocks the find of
		// 09_rabbit, and that rabbit is later applied in 09_zoom_cats.
		AddToolApplyEvent(manager:m ,name:"09_apply_saw",prereqNames:null, location: loc,toolName:"09_saw");
		AddToolFindEvent(manager:m,name:"09_find_rabbit",prereqNames:new List<string>(){ "09_apply_saw" }, location: loc ,toolName:"09_rabbit",useProgressCounter:string.Empty);
		
		// The applied tool, 08_scoop, has a different prefix from this loader's 09 events.
		AddToolApplyEvent(manager:m ,name:"09_apply_scoop",prereqNames:null, location: loc,toolName:"08_scoop");
		AddToolFindEvent(manager:m,name:"09_find_cup_zt",prereqNames:new List<string>(){ "09_apply_scoop" }, location: loc ,toolName:"09_cup_zt",useProgressCounter:string.Empty);
		loc="09_zoom_light";
		// The find of 09_solution_zt waits on this door click.
		AddAOEvent(manager: m ,name:"09_click_door",prereqNames:null, location: loc);
		AddToolFindEvent(manager:m,name:"09_find_solution_zt",prereqNames:new List<string>(){ "09_click_door" }, location: loc ,toolName:"09_solution_zt",useProgressCounter:string.Empty);
		loc="09_zoom_table";
		
		// These two applies have no prerequisites, so either may come first; 09_cups_interactive
		// needs both.
		AddToolApplyEvent(manager:m ,name:"09_apply_cup",prereqNames:null, location: loc,toolName:"09_cup");
		AddToolApplyEvent(manager:m ,name:"09_apply_solution",prereqNames:null, location: loc,toolName:"09_solution");
		AddEvent(manager:m,name:"09_cups_interactive",prereqNames:new List<string>(){ "09_apply_solution", "09_apply_cup" }, location: loc);
		// The first of three finds of the same tool, 09_mg_part, told apart by the
		// useProgressCounter values 1, 2 and 3; all three event names feed 09_found_mg_parts.
		AddToolFindEvent(manager:m,name:"09_find_mg_part",prereqNames:new List<string>(){ "09_cups_interactive" }, location: loc ,toolName:"09_mg_part",useProgressCounter:"1");
		loc="09_zoom_cats";
		AddToolFindEvent(manager:m,name:"09_find_handkerchief",prereqNames:null, location: loc ,toolName:"09_handkerchief",useProgressCounter:string.Empty);
		
		// Applying 08_fish gates the second 09_mg_part find, which passes counter "2".
		AddToolApplyEvent(manager:m ,name:"09_apply_fish",prereqNames:null, location: loc,toolName:"08_fish");
		AddToolFindEvent(manager:m,name:"09_find_mg_part_2",prereqNames:new List<string>(){ "09_apply_fish" }, location: loc ,toolName:"09_mg_part",useProgressCounter:"2");
		// Needs 09_rope_1, which is added a few lines below, so it cannot happen before the first
		// rope event.
		AddToolApplyEvent(manager:m ,name:"09_apply_rabbit",prereqNames:new List<string>(){ "09_rope_1" }, location: loc,toolName:"09_rabbit");
		AddToolFindEvent(manager:m,name:"09_find_mg_part_3",prereqNames:new List<string>(){ "09_apply_rabbit" }, location: loc ,toolName:"09_mg_part",useProgressCounter:"3");
		// The six rope events follow the cup pattern: no prerequisites of their own, then two
		// chained auto steps once all six are done.
		AddEvent(manager:m,name:"09_rope_1",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_rope_2",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_rope_3",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_rope_4",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_rope_5",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"09_rope_6",prereqNames:null, location: loc);
		AddAutoEvent(manager: m, name: "09_ropes_close_counter_panel", prereqNames: new List<string>(){ "09_rope_1", "09_rope_2", "09_rope_3", "09_rope_4", "09_rope_5", "09_rope_6" }, location: loc);
		AddAutoEvent(manager: m, name: "09_ropes_interactive_complete", prereqNames: new List<string>(){ "09_ropes_close_counter_panel" }, location: loc);
		// The rope ladder find is the last step of the rope chain and waits for the second auto
		// step, not the first.
		AddToolFindEvent(manager:m,name:"09_find_rope_ladder",prereqNames:new List<string>(){ "09_ropes_interactive_complete" }, location: loc ,toolName:"09_rope_ladder",useProgressCounter:string.Empty);
		loc="09_zoom_find_collection_cat_01";
		// AddCollectionEvent returns an object whose IsVisibleToHint is set to false here; the
		// 10ho collection events further down leave it as returned.
		AddCollectionEvent(manager: m ,name:"09_find_collection_cat_01", prereqNames:null ,location:loc).IsVisibleToHint = false;
		// Uses a literal location instead of loc, so this event is placed in its own zoom while
		// loc still holds the cat collection zoom.
		AddCollectionEvent(manager: m ,name:"09_find_collection_crown_4", prereqNames:null ,location:"09_zoom_find_collection_crown_4").IsVisibleToHint = false;	}

		/// <summary>
		/// Builds the 10_air_room events and those of its zooms; several prerequisites name events
		/// that are added later in this method.
		/// </summary>
		public static void ManualLoader_10_air_room(EventManager m)
		{
		
		var loc="10_air_room";
		
		
		// 10_first_visit has no prerequisites and nothing in this document names it as one.
		AddEvent(manager:m,name:"10_first_visit",prereqNames:null, location: loc);
		
		// One click on this object starts two branches: the comic 10c_comics_air_prince_1, then
		// the auto step 10_open_link_10mg, and, directly, the auto step
		// 10_zoom_air_prince_available.
		AddAOEvent(manager: m ,name:"10_active_object_click_air_prince",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_comics_air_prince_1",prereqNames:new List<string>(){ "10_active_object_click_air_prince" }, location: loc);
		AddAutoEvent(manager: m, name: "10_open_link_10mg", prereqNames: new List<string>(){ "10c_comics_air_prince_1" }, location: loc);
		AddAutoEvent(manager: m, name: "10_zoom_air_prince_available", prereqNames: new List<string>(){ "10_active_object_click_air_prince" }, location: loc);
		// Gated by 10_apply_air_symbol, which is added later under 10_zoom_air_prince; that apply
		// itself waits for the first comic, so the order is comic 1, air symbol, comic 2.
		AddEvent(manager:m,name:"10c_comics_air_prince_2",prereqNames:new List<string>(){ "10_apply_air_symbol" }, location: loc);
		loc="10_zoom_dragonflies";
		// The net find gates both the third feather find and the firefly apply.
		AddToolFindEvent(manager:m,name:"10_find_net",prereqNames:null, location: loc ,toolName:"10_net",useProgressCounter:string.Empty);
		AddToolFindEvent(manager:m,name:"10_find_feather_3",prereqNames:new List<string>(){ "10_find_net" }, location: loc ,toolName:"10_feather",useProgressCounter:string.Empty);
		
		// The applied tool, 11_firefly, has a different prefix from this loader's 10 events.
		AddToolApplyEvent(manager:m ,name:"10_apply_firefly",prereqNames:new List<string>(){ "10_find_net" }, location: loc,toolName:"11_firefly");
		// The five removals form one chain that is not in numeric order; traced by prerequisite it
		// runs firefly apply, then dragonfly 2, 5, 3, 4 and 1, and only then the chess figurine
		// find. Reordering these lines leaves the chain as it is; changing a prereq name changes
		// it.
		AddEvent(manager:m,name:"10_remove_dragonfly_1",prereqNames:new List<string>(){ "10_remove_dragonfly_4" }, location: loc);
		AddEvent(manager:m,name:"10_remove_dragonfly_2",prereqNames:new List<string>(){ "10_apply_firefly" }, location: loc);
		AddEvent(manager:m,name:"10_remove_dragonfly_3",prereqNames:new List<string>(){ "10_remove_dragonfly_5" }, location: loc);
		AddEvent(manager:m,name:"10_remove_dragonfly_4",prereqNames:new List<string>(){ "10_remove_dragonfly_3" }, location: loc);
		AddEvent(manager:m,name:"10_remove_dragonfly_5",prereqNames:new List<string>(){ "10_remove_dragonfly_2" }, location: loc);
		// Passes counter "1" for 10_chess_figurines.
		AddToolFindEvent(manager:m,name:"10_find_chess_figurine",prereqNames:new List<string>(){ "10_remove_dragonfly_1" }, location: loc ,toolName:"10_chess_figurines",useProgressCounter:"1");
		loc="10_zoom_table";
		AddToolFindEvent(manager:m,name:"10_find_puzzle_piece",prereqNames:null, location: loc ,toolName:"10_puzzle_piece",useProgressCounter:string.Empty);
		
		// As on the 09 table, the bird and bird solution applies are independent, and
		// 10_birds_interactive needs both.
		AddToolApplyEvent(manager:m ,name:"10_apply_bird",prereqNames:null, location: loc,toolName:"08_bird");
		// 10_bird_solution is the tool found at the end of the ho_1 loader.
		AddToolApplyEvent(manager:m ,name:"10_apply_bird_solution",prereqNames:null, location: loc,toolName:"10_bird_solution");
		AddEvent(manager:m,name:"10_birds_interactive",prereqNames:new List<string>(){ "10_apply_bird_solution", "10_apply_bird" }, location: loc);
		// One of three 10_feather finds, each with an empty counter; the feather is applied by
		// 10_apply_feather in the mg loader.
		AddToolFindEvent(manager:m,name:"10_find_feather",prereqNames:new List<string>(){ "10_birds_interactive" }, location: loc ,toolName:"10_feather",useProgressCounter:string.Empty);
		loc="10_zoom_air_prince";
		
		// Gated by the first air prince comic from the 10_air_room group, though it is registered
		// under 10_zoom_air_prince.
		AddToolApplyEvent(manager:m ,name:"10_apply_air_symbol",prereqNames:new List<string>(){ "10c_comics_air_prince_1" }, location: loc,toolName:"11_air_symbol");
		// The tool found is named 10_fire_lock while the event is named 10_find_fire_symbol; other
		// code refers to this event by its name and to the tool by toolName.
		AddToolFindEvent(manager:m,name:"10_find_fire_symbol",prereqNames:new List<string>(){ "10c_comics_air_prince_2" }, location: loc ,toolName:"10_fire_lock",useProgressCounter:string.Empty);
		loc="10_zoom_crystalls";
		// Finding this feather is what gates the 05_crystall apply in the same zoom.
		AddToolFindEvent(manager:m,name:"10_find_feather_2",prereqNames:null, location: loc ,toolName:"10_feather",useProgressCounter:string.Empty);
		
		AddToolApplyEvent(manager:m ,name:"10_apply_crystall",prereqNames:new List<string>(){ "10_find_feather_2" }, location: loc,toolName:"05_crystall");
		loc="10_zoom_find_collection_portrait_05";
		// Like the 09 collection events, both here have IsVisibleToHint set to false, and the
		// crown one passes its own location.
		AddCollectionEvent(manager: m ,name:"10_find_collection_portrait_05", prereqNames:null ,location:loc).IsVisibleToHint = false;
		AddCollectionEvent(manager: m ,name:"10_find_collection_crown_8", prereqNames:null ,location:"10_zoom_find_collection_crown_8").IsVisibleToHint = false;	}

		/// <summary>
		/// Builds the 10_air_room_ho_1 events as four stages, each closed by an auto event that
		/// needs every event of its stage.
		/// </summary>
		public static void ManualLoader_10_air_room_ho_1(EventManager m)
		{
		
		var loc="10_air_room_ho_1";
		
		
		// 10_ho1_start and the six stage-one events have no prerequisites.
		AddEvent(manager:m,name:"10_ho1_start",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_dinosaur",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_egg",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_unicorn",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_fairy",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_cat",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_deer",prereqNames:null, location: loc);
		// Closes stage one once all six listed events are done; every stage-two event below is
		// gated on this name, directly or through a click chain.
		AddAutoEvent(manager: m, name: "10c_ho_1_complete_part_1", prereqNames: new List<string>(){ "10c_ho_1_event_dinosaur", "10c_ho_1_event_egg", "10c_ho_1_event_unicorn", "10c_ho_1_event_fairy", "10c_ho_1_event_cat", "10c_ho_1_event_deer" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_racoon",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_crown",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_eye",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_snail",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_cup",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_leaf",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_shell",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_jug",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		
		// Two stage-two events come through clicks: the sun needs one click, while the star needs
		// three clicks in order.
		AddAOEvent(manager: m ,name:"10c_ho_1_click_sun",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_sun",prereqNames:new List<string>(){ "10c_ho_1_click_sun" }, location: loc);
		
		// Star click 1 waits for stage one, click 2 for click 1, click 3 for click 2, and
		// 10c_ho_1_event_star for click 3.
		AddAOEvent(manager: m ,name:"10c_ho_1_click_star_1",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		
		AddAOEvent(manager: m ,name:"10c_ho_1_click_star_2",prereqNames:new List<string>(){ "10c_ho_1_click_star_1" }, location: loc);
		
		AddAOEvent(manager: m ,name:"10c_ho_1_click_star_3",prereqNames:new List<string>(){ "10c_ho_1_click_star_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_star",prereqNames:new List<string>(){ "10c_ho_1_click_star_3" }, location: loc);
		
		// The eagle click gates the grifon event, one of the twelve names in
		// 10c_ho_1_complete_part_2.
		AddAOEvent(manager: m ,name:"10c_ho_1_click_eagle",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_grifon",prereqNames:new List<string>(){ "10c_ho_1_click_eagle" }, location: loc);
		// The six flowers follow the rope pattern of the 09 loader: all six lead to an auto step,
		// and that step gates 10c_ho_1_event_flowers, which counts as one item of stage two.
		AddEvent(manager:m,name:"10c_ho_1_flower_1",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_flower_2",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_flower_3",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_flower_4",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_flower_5",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_flower_6",prereqNames:new List<string>(){ "10c_ho_1_complete_part_1" }, location: loc);
		AddAutoEvent(manager: m, name: "10c_ho_1_flowers_complete", prereqNames: new List<string>(){ "10c_ho_1_flower_1", "10c_ho_1_flower_2", "10c_ho_1_flower_3", "10c_ho_1_flower_4", "10c_ho_1_flower_5", "10c_ho_1_flower_6" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_flowers",prereqNames:new List<string>(){ "10c_ho_1_flowers_complete" }, location: loc);
		// Lists twelve events: sun, star, grifon and flowers, each reached through a click or a
		// sub-chain, plus the eight plain items gated on stage one; leaving a stage-two event out
		// of this list means stage two no longer waits for it.
		AddAutoEvent(manager: m, name: "10c_ho_1_complete_part_2", prereqNames: new List<string>(){ "10c_ho_1_event_sun", "10c_ho_1_event_star", "10c_ho_1_event_grifon", "10c_ho_1_event_flowers", "10c_ho_1_event_racoon", "10c_ho_1_event_crown", "10c_ho_1_event_eye", "10c_ho_1_event_snail", "10c_ho_1_event_cup", "10c_ho_1_event_leaf", "10c_ho_1_event_shell", "10c_ho_1_event_jug" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_owl",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_dolphin",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_mushroom",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_whale",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_key",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_baloon",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_apple",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_butterfly",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_clover",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_note",prereqNames:new List<string>(){ "10c_ho_1_complete_part_2" }, location: loc);
		// Closes stage three once all ten events gated on stage two are done.
		AddAutoEvent(manager: m, name: "10c_ho_1_complete_part_3", prereqNames: new List<string>(){ "10c_ho_1_event_owl", "10c_ho_1_event_dolphin", "10c_ho_1_event_mushroom", "10c_ho_1_event_whale", "10c_ho_1_event_key", "10c_ho_1_event_baloon", "10c_ho_1_event_apple", "10c_ho_1_event_butterfly", "10c_ho_1_event_clover", "10c_ho_1_event_note" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_starfish",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_scissors",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_hook",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_horseshoe",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_heart",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_lizzard",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_mask",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_raven",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_anchor",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_spider",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_tiebow",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		AddEvent(manager:m,name:"10c_ho_1_event_wineglass",prereqNames:new List<string>(){ "10c_ho_1_complete_part_3" }, location: loc);
		// Closes stage four after its twelve events; 10_event_key and then the bird solution find
		// follow.
		AddAutoEvent(manager: m, name: "10c_ho_1_complete_part_4", prereqNames: new List<string>(){ "10c_ho_1_event_starfish", "10c_ho_1_event_scissors", "10c_ho_1_event_hook", "10c_ho_1_event_horseshoe", "10c_ho_1_event_heart", "10c_ho_1_event_lizzard", "10c_ho_1_event_mask", "10c_ho_1_event_raven", "10c_ho_1_event_anchor", "10c_ho_1_event_spider", "10c_ho_1_event_tiebow", "10c_ho_1_event_wineglass" }, location: loc);
		AddEvent(manager:m,name:"10_event_key",prereqNames:new List<string>(){ "10c_ho_1_complete_part_4" }, location: loc);
		// 10_bird_solution found here is applied on the 10_zoom_table of the air room loader.
		AddToolFindEvent(manager:m,name:"10_find_bird_solution",prereqNames:new List<string>(){ "10_event_key" }, location: loc ,toolName:"10_bird_solution",useProgressCounter:string.Empty);
		// Has no prerequisites, so it is not tied to any stage.
		AddCollectionEvent(manager: m ,name:"10ho_collect_moon_1", prereqNames:null ,location:loc);	}

		/// <summary>
		/// Builds the 10_air_room_ho_2 events: one flat stage of twelve events, then a key event
		/// and a tool find.
		/// </summary>
		public static void ManualLoader_10_air_room_ho_2(EventManager m)
		{
		
		var loc="10_air_room_ho_2";
		
		
		// 10_ho2_start and the twelve items have no prerequisites.
		AddEvent(manager:m,name:"10_ho2_start",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_bird",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_cat",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_chamomile",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_clock",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_cloud",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_dagger",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_dragonfly",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_fire",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_fish",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_mirror",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_star",prereqNames:null, location: loc);
		AddEvent(manager:m,name:"10c_ho_2_event_strawberry",prereqNames:null, location: loc);
		// Needs all twelve ho_2 items; names must match the events above, including spelling.
		AddAutoEvent(manager: m, name: "10c_ho_2_part_1_completed", prereqNames: new List<string>(){ "10c_ho_2_event_bird", "10c_ho_2_event_cat", "10c_ho_2_event_chamomile", "10c_ho_2_event_clock", "10c_ho_2_event_cloud", "10c_ho_2_event_dagger", "10c_ho_2_event_dragonfly", "10c_ho_2_event_fire", "10c_ho_2_event_fish", "10c_ho_2_event_mirror", "10c_ho_2_event_star", "10c_ho_2_event_strawberry" }, location: loc);
		AddEvent(manager:m,name:"10_event_key_2",prereqNames:new List<string>(){ "10c_ho_2_part_1_completed" }, location: loc);
		// The 10_chess_solution find is the last step of this chain, after 10_event_key_2.
		AddToolFindEvent(manager:m,name:"10_find_chess_solution",prereqNames:new List<string>(){ "10_event_key_2" }, location: loc ,toolName:"10_chess_solution",useProgressCounter:string.Empty);
		// As in ho_1, this collection event has no prerequisites.
		AddCollectionEvent(manager: m ,name:"10ho_collect_moon_2", prereqNames:null ,location:loc);	}

		/// <summary>
		/// Builds the 10_air_room_mg events as one straight chain started by a tool apply.
		/// </summary>
		public static void ManualLoader_10_air_room_mg(EventManager m)
		{
		
		var loc="10_air_room_mg";
		
		
		// Applies 10_feather, the tool found three times in the air room loader.
		AddToolApplyEvent(manager:m ,name:"10_apply_feather",prereqNames:null, location: loc,toolName:"10_feather");
		// Each start step waits for the one before it, so they happen in the order 1, 2, 3, 4.
		AddEvent(manager:m,name:"10_start_mg_1",prereqNames:new List<string>(){ "10_apply_feather" }, location: loc);
		AddEvent(manager:m,name:"10_start_mg_2",prereqNames:new List<string>(){ "10_start_mg_1" }, location: loc);
		AddEvent(manager:m,name:"10_start_mg_3",prereqNames:new List<string>(){ "10_start_mg_2" }, location: loc);
		AddEvent(manager:m,name:"10_start_mg_4",prereqNames:new List<string>(){ "10_start_mg_3" }, location: loc);
		// The auto step 10_finish_mg follows once 10_start_mg_4 is done.
		AddAutoEvent(manager: m, name: "10_finish_mg", prereqNames: new List<string>(){ "10_start_mg_4" }, location: loc);	}
}
