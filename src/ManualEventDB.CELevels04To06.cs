/*
 * Registers the scripted events for levels ce_04 through ce_06 with the event manager, using one
 * loader method per scene or mini-game. Each loader keeps a zoomPhase string and reassigns it
 * before each group of calls, so every event in that group is tagged with it. Collection crown
 * events take a literal phase string instead. Events refer to each other and to tools only by id
 * strings. So the list passed with an event may name an id registered lower down, and a tool
 * string found in one loader may be applied in another. A few of the returned events have
 * properties changed right after they are registered.
 */
using UnityEngine;
using System.Collections.Generic;

public static partial class ManualEventDB
{
	/// <summary>
	/// Builds the lake scene along with its boat, grass, tree, waterfall and mermaid zooms. The id
	/// lists given here often reach into zoom groups further down the same method.
	/// </summary>
	public static void ManualLoader_ce_04_lake (GameLogic.EventManager em) {
	string zoomPhase = "ce_04_lake";
		AddEvent (em, "ce_04_first_visit", null, zoomPhase);
		AddAOEvent (em, "ce_04_click_mermaid_dialog_1", null, zoomPhase);
		// ce_04c_comics_mermaid_1 is registered only in the mermaid group below.
		// ce_04_apply_crossbow names this event, which gives the chain dialog click, mermaid
		// comic, zooms available, then crossbow.
		AddAutoEvent (em, "ce_04_zooms_available", new List<string> (){"ce_04c_comics_mermaid_1"}, zoomPhase);
		AddEvent (em, "ce_04_bolt_1", null, zoomPhase);
		AddEvent (em, "ce_04_bolt_2", null, zoomPhase);
		AddEvent (em, "ce_04_bolt_3", null, zoomPhase);
		AddEvent (em, "ce_04_bolt_4", null, zoomPhase);
		AddEvent (em, "ce_04_bolt_5", null, zoomPhase);
		AddEvent (em, "ce_04_bolt_6", null, zoomPhase);
		// The bolts use a two-step pattern: the six bolt events feed the counter-panel event, that
		// feeds ce_04_bolts_interactive_complete, and only then does the ce_04_bolts tool find
		// follow.
		AddAutoEvent (em, "ce_04_close_counter_panel", new List<string> (){"ce_04_bolt_1", "ce_04_bolt_2", "ce_04_bolt_3", "ce_04_bolt_4", "ce_04_bolt_5", "ce_04_bolt_6"}, zoomPhase);
		AddAutoEvent (em, "ce_04_bolts_interactive_complete", new List<string> (){"ce_04_close_counter_panel"}, zoomPhase);
		AddToolFindEvent (em, "ce_04_find_bolts", new List<string> (){"ce_04_bolts_interactive_complete"}, zoomPhase, "ce_04_bolts", string.Empty);
		AddToolApplyEvent (em, "ce_04_apply_crossbow", new List<string> (){"ce_04_zooms_available"}, zoomPhase, "ce_04_crossbow");
		// ce_04_find_lily_zt is registered in the mermaid group. Traced back, it names
		// ce_04c_comics_mermaid_2, which names ce_04_boat_ready, so this event sits behind the
		// whole boat repair.
		AddAutoEvent (em, "ce_04_zoom_waterfall_available", new List<string> (){"ce_04_find_lily_zt"}, zoomPhase);
		// Names the completion event of the five waterfall pairs, which is registered under
		// ce_04_zoom_waterfall below.
		AddAutoEvent (em, "ce_04_open_link_06", new List<string> (){"ce_04_bricks_interactive_complete"}, zoomPhase);

		zoomPhase = "ce_04_zoom_boat";
		AddToolApplyEvent (em, "ce_04_apply_oar", null, zoomPhase, "ce_04_oar");
		AddToolApplyEvent (em, "ce_04_apply_planks", null, zoomPhase, "ce_04_planks");
		// Nails name the planks apply. Each of the three hammer clicks names only
		// ce_04_apply_nails, so the clicks are not chained to one another.
		// ce_04_nail_interactive_complete names all three.
		AddToolApplyEvent (em, "ce_04_apply_nails", new List<string> (){"ce_04_apply_planks"}, zoomPhase, "ce_04_nails");
		AddToolApplyEvent (em, "ce_04_click_nails_1", new List<string> (){"ce_04_apply_nails"}, zoomPhase, "ce_04_hammer");
		AddToolApplyEvent (em, "ce_04_click_nails_2", new List<string> (){"ce_04_apply_nails"}, zoomPhase, "ce_04_hammer");
		AddToolApplyEvent (em, "ce_04_click_nails_3", new List<string> (){"ce_04_apply_nails"}, zoomPhase, "ce_04_hammer");
		AddAutoEvent (em, "ce_04_nail_interactive_complete", new List<string> (){"ce_04_click_nails_1", "ce_04_click_nails_2", "ce_04_click_nails_3"}, zoomPhase);
		AddAOEvent (em, "ce_04_click_open_box", null, zoomPhase);
		// The chain runs box, then crossbow_zt, then hammer. The ce_04_hammer string found here is
		// the tool applied by the three nail clicks above and by ce_04_apply_hammer_2 in the grass
		// zoom.
		AddToolFindEvent (em, "ce_04_find_crossbow_zt", new List<string> (){"ce_04_click_open_box"}, zoomPhase, "ce_04_crossbow_zt", string.Empty);
		AddToolFindEvent (em, "ce_04_find_hammer", new List<string> (){"ce_04_find_crossbow_zt"}, zoomPhase, "ce_04_hammer", string.Empty);
		// Joins both boat branches: the oar apply and the finished nail job.
		AddAutoEvent (em, "ce_04_boat_ready", new List<string> (){"ce_04_apply_oar", "ce_04_nail_interactive_complete"}, zoomPhase);

		zoomPhase = "ce_04_zoom_grass";
		// The tool strings applied here carry the ce_05 prefix. ce_05_shears is found in the
		// arbour zoom of ManualLoader_ce_05_forest, and ce_05_chest_key is found at the end of
		// ManualLoader_ce_05_owl_mg.
		AddToolApplyEvent (em, "ce_04_apply_shears", null, zoomPhase, "ce_05_shears");
		AddToolFindEvent (em, "ce_04_find_ribbon", new List<string> (){"ce_04_apply_shears"}, zoomPhase, "ce_04_ribbon", string.Empty);
		AddToolApplyEvent (em, "ce_04_apply_chest_key", new List<string> (){"ce_04_find_ribbon"}, zoomPhase, "ce_05_chest_key");
		AddAOEvent (em, "ce_04_click_open_chest", new List<string> (){"ce_04_apply_chest_key"}, zoomPhase);
		AddToolApplyEvent (em, "ce_04_apply_hammer_2", new List<string> (){"ce_04_click_open_chest"}, zoomPhase, "ce_04_hammer");
		// The three finds below each name only ce_04_apply_hammer_2, so they sit side by side. The
		// planks and nails they give are the same tool strings that ce_04_apply_planks and
		// ce_04_apply_nails use in the boat zoom.
		AddToolFindEvent (em, "ce_04_find_glue", new List<string> (){"ce_04_apply_hammer_2"}, zoomPhase, "ce_04_glue", string.Empty);
		AddToolFindEvent (em, "ce_04_find_plank_4", new List<string> (){"ce_04_apply_hammer_2"}, zoomPhase, "ce_04_planks", string.Empty);
		AddToolFindEvent (em, "ce_04_find_nails", new List<string> (){"ce_04_apply_hammer_2"}, zoomPhase, "ce_04_nails", string.Empty);

		zoomPhase = "ce_04_zoom_tree";
		AddToolFindEvent (em, "ce_04_find_oar_zt", null, zoomPhase, "ce_04_oar_zt", string.Empty);
		AddToolFindEvent (em, "ce_04_find_plank_3", null, zoomPhase, "ce_04_planks", string.Empty);
		// ce_06_symbol is found in the bridge zoom of ManualLoader_ce_06_square. The ce_04_panther
		// string found next is applied in that method's panther zoom.
		AddToolApplyEvent (em, "ce_04_apply_symbol", new List<string> (){"ce_04_find_oar_zt"}, zoomPhase, "ce_06_symbol");
		AddToolFindEvent (em, "ce_04_find_panther", new List<string> (){"ce_04_apply_symbol"}, zoomPhase, "ce_04_panther", string.Empty);

		zoomPhase = "ce_04_zoom_waterfall";
		// The five pair events have null lists and are joined only by
		// ce_04_bricks_interactive_complete. ce_04_open_link_06 at the top of this method names
		// that completion event.
		AddEvent (em, "ce_04_pair_1", null, zoomPhase);
		AddEvent (em, "ce_04_pair_2", null, zoomPhase);
		AddEvent (em, "ce_04_pair_3", null, zoomPhase);
		AddEvent (em, "ce_04_pair_4", null, zoomPhase);
		AddEvent (em, "ce_04_pair_5", null, zoomPhase);
		AddAutoEvent (em, "ce_04_bricks_interactive_complete", new List<string> (){"ce_04_pair_1", "ce_04_pair_2", "ce_04_pair_3", "ce_04_pair_4", "ce_04_pair_5"}, zoomPhase);
		
		zoomPhase = "ce_04_zoom_mermaid";
		// mermaid_1 names the dialog click from the lake group and mermaid_2 names
		// ce_04_boat_ready. The lily found after mermaid_2 is what ce_04_zoom_waterfall_available
		// names.
		AddEvent (em, "ce_04c_comics_mermaid_1", new List<string> (){"ce_04_click_mermaid_dialog_1"}, zoomPhase);
		AddEvent (em, "ce_04c_comics_mermaid_2", new List<string> (){"ce_04_boat_ready"}, zoomPhase);
		AddToolFindEvent (em, "ce_04_find_lily_zt", new List<string> (){"ce_04c_comics_mermaid_2"}, zoomPhase, "ce_04_lily_zt", string.Empty);

		// The phase here is a literal string, not zoomPhase, and IsVisibleToHint is cleared on the
		// returned event straight after registration.
		var crown = AddCollectionEvent (em, "ce_04_find_collection_crown_10", null, "ce_04_zoom_find_collection_crown_10");
		crown.IsVisibleToHint = false;
	}

	/// <summary>
	/// A single event with a null list is the only entry for this mini-game phase.
	/// </summary>
	public static void ManualLoader_ce_04_spider_mg (GameLogic.EventManager em) {
		string zoomPhase = "ce_04_spider_mg";
		AddEvent (em, "ce04mg_spider", null, zoomPhase);
	}

	/// <summary>
	/// The five plank events feed a counter-panel event and then an interactive-complete event, the
	/// same two-step pattern as the bolts in the lake scene.
	/// </summary>
	public static void ManualLoader_ce_05_forest (GameLogic.EventManager em) {
		string zoomPhase = "ce_05_forest";
		AddEvent (em, "ce_05_plank_1", null, zoomPhase);
		AddEvent (em, "ce_05_plank_2", null, zoomPhase);
		AddEvent (em, "ce_05_plank_3", null, zoomPhase);
		AddEvent (em, "ce_05_plank_4", null, zoomPhase);
		AddEvent (em, "ce_05_plank_5", null, zoomPhase);
		AddAutoEvent (em, "ce_05_close_plank_counter_panel", new List<string> (){"ce_05_plank_1", "ce_05_plank_2", "ce_05_plank_3", "ce_05_plank_4", "ce_05_plank_5"}, zoomPhase);
		AddAutoEvent (em, "ce_05_plank_interactive_complete", new List<string> (){"ce_05_close_plank_counter_panel"}, zoomPhase);
		// CollectionCounterValue is set to 5 only on this find, which equals the five plank events
		// named above. The other finds of the ce_04_planks string in this file keep the value the
		// helper returns.
		var elem = AddToolFindEvent (em, "ce_05_find_planks", new List<string> (){"ce_05_plank_interactive_complete"}, zoomPhase, "ce_04_planks", string.Empty);
		elem.CollectionCounterValue = 5;
		// This apply has a null list, and no event in this file names it.
		AddToolApplyEvent (em, "ce_05_apply_worm", null, zoomPhase, "ce_05_worm");
		zoomPhase = "ce_05_zoom_arbour";
		AddToolFindEvent (em, "ce_05_find_shears", null, zoomPhase, "ce_05_shears", string.Empty);
		AddToolFindEvent (em, "ce_05_find_flask_zt", null, zoomPhase, "ce_05_flask_zt", string.Empty);
		// The six pin events have null lists. ce_05_arbour_pin_completed names all six, and the
		// apples find names that completion event.
		AddEvent (em, "ce_05_arbour_pin_1", null, zoomPhase);
		AddEvent (em, "ce_05_arbour_pin_2", null, zoomPhase);
		AddEvent (em, "ce_05_arbour_pin_3", null, zoomPhase);
		AddEvent (em, "ce_05_arbour_pin_4", null, zoomPhase);
		AddEvent (em, "ce_05_arbour_pin_5", null, zoomPhase);
		AddEvent (em, "ce_05_arbour_pin_6", null, zoomPhase);
		AddAutoEvent (em, "ce_05_arbour_pin_completed", new List<string> (){"ce_05_arbour_pin_1", "ce_05_arbour_pin_2", "ce_05_arbour_pin_3", "ce_05_arbour_pin_4", "ce_05_arbour_pin_5", "ce_05_arbour_pin_6"}, zoomPhase);
		AddToolFindEvent (em, "ce_05_find_apples_zt", new List<string> (){"ce_05_arbour_pin_completed"}, zoomPhase, "ce_05_apples_zt", string.Empty);
		zoomPhase = "ce_05_zoom_tree";
		AddEvent (em, "ce_05_zoom_tree_first_visit", null, zoomPhase);
		// The anti-bee gas apply must come before the oar blade find, which names it.
		AddToolApplyEvent (em, "ce_05_apply_anti_bee_gas", null, zoomPhase, "ce_05_anti_bee_gas");
		AddToolFindEvent (em, "ce_05_find_oar_blade", new List<string> (){"ce_05_apply_anti_bee_gas"}, zoomPhase, "ce_05_oar_blade", string.Empty);
		// The three leaf removals all apply the ce_05_shears string found in the arbour zoom
		// above. ce_05_remove_leaves_complete names all three, and both plank finds name that
		// completion event.
		AddToolApplyEvent (em, "ce_05_click_remove_leaf_1", null, zoomPhase, "ce_05_shears");
		AddToolApplyEvent (em, "ce_05_click_remove_leaf_2", null, zoomPhase, "ce_05_shears");
		AddToolApplyEvent (em, "ce_05_click_remove_leaf_3", null, zoomPhase, "ce_05_shears");
		AddAutoEvent (em, "ce_05_remove_leaves_complete", new List<string> (){"ce_05_click_remove_leaf_1", "ce_05_click_remove_leaf_2", "ce_05_click_remove_leaf_3"}, zoomPhase);
		AddToolFindEvent (em, "ce_05_find_plank_1", new List<string> (){"ce_05_remove_leaves_complete"}, zoomPhase, "ce_04_planks", string.Empty);
		AddToolFindEvent (em, "ce_05_find_plank_2", new List<string> (){"ce_05_remove_leaves_complete"}, zoomPhase, "ce_04_planks", string.Empty);

		var crown = AddCollectionEvent (em, "ce_05_find_collection_crown_12", null, "ce_05_zoom_find_collection_crown_12");
		crown.IsVisibleToHint = false;
	}

	/// <summary>
	/// Each of the seven pair events names only the first-visit event, so they share one entry
	/// point and are not ordered among themselves. The completion event names all seven. The chest
	/// key found after it is the string applied in the lake's grass zoom.
	/// </summary>
	public static void ManualLoader_ce_05_owl_mg (GameLogic.EventManager em) {
		string zoomPhase = "ce_05_owl_mg";
		AddEvent (em, "ce_05_owl_mg_first_visit", null, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_1", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_2", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_3", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_4", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_5", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_6", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddEvent (em, "ce_05_owl_pair_7", new List<string> () { "ce_05_owl_mg_first_visit" }, zoomPhase);
		AddAutoEvent (em, "ce_05_owl_mg_completed", new List<string> (){"ce_05_owl_pair_1", "ce_05_owl_pair_2", "ce_05_owl_pair_3", "ce_05_owl_pair_4", "ce_05_owl_pair_5", "ce_05_owl_pair_6", "ce_05_owl_pair_7"}, zoomPhase);
		AddToolFindEvent (em, "ce_05_find_chest_key", new List<string> (){"ce_05_owl_mg_completed"}, zoomPhase, "ce_05_chest_key", string.Empty);
	}

	/// <summary>
	/// Unlike the owl pairs, each find names the one before it, so snake through horse form a
	/// single ten-step chain. That is why ce_06_all_item_found names only ce_06_horse_find.
	/// ce_06_animals_mg_start has a null list, and nothing here names it.
	/// </summary>
	public static void ManualLoader_ce_06_animals_mg (GameLogic.EventManager em) {
		string zoomPhase = "ce_06_animals_mg";
		AddEvent (em, "ce_06_animals_mg_start", null, zoomPhase);
		AddEvent (em, "ce_06_snake_find", null, zoomPhase);
		AddEvent (em, "ce_06_kangaroo_find", new List<string> (){"ce_06_snake_find"}, zoomPhase);
		AddEvent (em, "ce_06_rhino_find", new List<string> (){"ce_06_kangaroo_find"}, zoomPhase);
		AddEvent (em, "ce_06_rabbit_find", new List<string> (){"ce_06_rhino_find"}, zoomPhase);
		AddEvent (em, "ce_06_elephant_find", new List<string> (){"ce_06_rabbit_find"}, zoomPhase);
		AddEvent (em, "ce_06_pangolin_find", new List<string> (){"ce_06_elephant_find"}, zoomPhase);
		AddEvent (em, "ce_06_eagle_find", new List<string> (){"ce_06_pangolin_find"}, zoomPhase);
		AddEvent (em, "ce_06_squirrel_find", new List<string> (){"ce_06_eagle_find"}, zoomPhase);
		AddEvent (em, "ce_06_wolf_find", new List<string> (){"ce_06_squirrel_find"}, zoomPhase);
		AddEvent (em, "ce_06_horse_find", new List<string> (){"ce_06_wolf_find"}, zoomPhase);
		AddAutoEvent (em, "ce_06_all_item_found", new List<string> (){"ce_06_horse_find"}, zoomPhase);
		// The ce_06_solution string found here is applied by ce_06_apply_door_solution in the
		// mechanism zoom of ManualLoader_ce_06_square.
		AddToolFindEvent (em, "ce_06_find_solution", new List<string> (){"ce_06_all_item_found"}, zoomPhase, "ce_06_solution", string.Empty);
		AddAutoEvent (em, "ce_06_animals_mg_complete", new List<string> (){"ce_06_find_solution"}, zoomPhase);
	}

	/// <summary>
	/// The two link events name events from the zooms below. ce_06_open_link_06mg names the
	/// telescope lens apply, and ce_06_open_link_07 names the end of the mechanism chain.
	/// </summary>
	public static void ManualLoader_ce_06_square (GameLogic.EventManager em) {
		string zoomPhase = "ce_06_square";
		AddEvent (em, "ce_06_first_visit", null, zoomPhase);
		AddAutoEvent (em, "ce_06_open_link_06mg", new List<string> (){"ce_06_apply_lense"}, zoomPhase);
		AddAutoEvent (em, "ce_06_open_link_07", new List<string> (){"ce_06_animals_interactive_complete"}, zoomPhase);

		zoomPhase = "ce_06_zoom_bridge";
		AddToolFindEvent (em, "ce_06_find_bucket", null, zoomPhase, "ce_06_bucket", string.Empty);
		// The emerald and knife tool strings are not found anywhere in this file. The lens found
		// after the emerald is the tool applied in the telescope zoom.
		AddToolApplyEvent (em, "ce_06_apply_emerald", null, zoomPhase, "ce_04_emerald");
		AddToolFindEvent (em, "ce_06_find_lense", new List<string> (){"ce_06_apply_emerald"}, zoomPhase, "ce_06_lense", string.Empty);
		AddToolApplyEvent (em, "ce_06_apply_knife", null, zoomPhase, "ce_02_knife");
		AddToolFindEvent (em, "ce_06_find_dull_knife_zt", new List<string> (){"ce_06_apply_knife"}, zoomPhase, "ce_06_dull_knife_zt", string.Empty);
		AddToolFindEvent (em, "ce_06_find_symbol", new List<string> (){"ce_06_apply_knife"}, zoomPhase, "ce_06_symbol", string.Empty);
		
		zoomPhase = "ce_06_zoom_telescope";
		AddToolApplyEvent (em, "ce_06_apply_lense", null, zoomPhase, "ce_06_lense");
		
		zoomPhase = "ce_06_zoom_mechanism";
		// The ce_06_lever tool comes from the panther zoom. The chain runs lever, oil, lever
		// click, door solution, ready, then ce_06_animals_interactive_complete. That last one is a
		// plain AddEvent, and ce_06_open_link_07 names it.
		AddToolApplyEvent (em, "ce_06_apply_lever", null, zoomPhase, "ce_06_lever");
		AddToolApplyEvent (em, "ce_06_apply_oil", new List<string> (){"ce_06_apply_lever"}, zoomPhase, "ce_01_oil");
		AddAOEvent (em, "ce_06_click_lever", new List<string> (){"ce_06_apply_oil"}, zoomPhase);
		AddToolApplyEvent (em, "ce_06_apply_door_solution", new List<string> (){"ce_06_click_lever"}, zoomPhase, "ce_06_solution");
		AddAutoEvent (em, "ce_06_animals_interactive_ready", new List<string> (){"ce_06_apply_door_solution"}, zoomPhase);
		AddEvent (em, "ce_06_animals_interactive_complete", new List<string> (){"ce_06_animals_interactive_ready"}, zoomPhase);
		
		zoomPhase = "ce_06_zoom_panther";
		// crown1 holds a first-visit event, not a collection event, yet IsVisibleToHint is cleared
		// on it just as on the crown entries.
		var crown1 = AddEvent (em, "ce_06_zoom_panther_first_visit", null, zoomPhase);
		crown1.IsVisibleToHint = false;
		AddToolApplyEvent (em, "ce_06_apply_panther", null, zoomPhase, "ce_04_panther");
		AddToolFindEvent (em, "ce_06_find_lever", new List<string> (){"ce_06_apply_panther"}, zoomPhase, "ce_06_lever", string.Empty);
		AddToolApplyEvent (em, "ce_06_apply_sun", null, zoomPhase, "ce_07_sun");
		AddToolFindEvent (em, "ce_06_find_soul_key", new List<string> (){"ce_06_apply_sun"}, zoomPhase, "ce_06_soul_key", string.Empty);
		AddToolApplyEvent (em, "ce_06_apply_constellation", null, zoomPhase, "ce_08_constellation");
		// This find names ce_06_find_saw, which is registered on the next line. So the chain runs
		// constellation, saw, then star, even though the calls appear in the other order.
		AddToolFindEvent (em, "ce_06_find_star_zt", new List<string> (){"ce_06_find_saw"}, zoomPhase, "ce_06_star_zt", string.Empty);
		AddToolFindEvent (em, "ce_06_find_saw", new List<string> (){"ce_06_apply_constellation"}, zoomPhase, "ce_06_saw", string.Empty);

		// As in the other two loaders, the crown takes its own literal phase string, and
		// IsVisibleToHint is cleared on it.
		var crown = AddCollectionEvent (em, "ce_06_find_collection_crown_7", null, "ce_06_zoom_find_collection_crown_7");
		crown.IsVisibleToHint = false;
	}

}
