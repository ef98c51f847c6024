/*
 * Registers the scripted events for the level-14 prison cell, the level-15 bridge scene and its
 * mirror mini-game, and the level-16 castle backyard, each loader handing its EventManager to the
 * shared Add*Event helpers. Every call gives an event name, a list of event names it is keyed to
 * (null when there are none) and a location string, and tool calls add the item name involved. The
 * local text holds the current location and is reassigned as a loader moves from a scene to its
 * zooms, so every call after a reassignment is filed under the new zoom. Chains run across
 * loaders: items found in one level are applied in another, and some prerequisites name events
 * registered further down or in a different method.
 */
using System.Collections.Generic;
using GameLogic;

public static partial class ManualEventDB
{
	public static void ManualLoader_14_prison_cell(EventManager m)
	{
		// Location for every call below until text is switched to the table zoom; the collection
		// call at the end passes its own zoom name instead.
		string text = "14_prison_cell";
		AddEvent(m, "14_first_visit", null, text);
		AddToolFindEvent(m, "14_find_pin_zt", null, text, "14_pin_zt", string.Empty);
		AddToolApplyEvent(m, "14_apply_pin", null, text, "14_pin");
		// This auto event, the counter panel and the torch zoom-tool, unlit torch and collection
		// events are all keyed to the single name 14_mg_completed, so they share one prerequisite.
		AddAutoEvent(m, "14_mirror_interactive", new List<string> { "14_mg_completed" }, text);
		// Each of the seven moon events depends only on 14_mirror_interactive, so they carry no
		// order among themselves; 14_mirror_complete lists all seven and waits for the full set.
		AddEvent(m, "14_mirror_moon_1", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_2", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_3", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_4", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_5", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_6", new List<string> { "14_mirror_interactive" }, text);
		AddEvent(m, "14_mirror_moon_7", new List<string> { "14_mirror_interactive" }, text);
		AddAutoEvent(m, "14_mirror_complete", new List<string>
		{
			"14_mirror_moon_1", "14_mirror_moon_2", "14_mirror_moon_3", "14_mirror_moon_4", "14_mirror_moon_5", "14_mirror_moon_6", "14_mirror_moon_7"
		}, text);
		AddAutoEvent(m, "14_open_counter_panel", new List<string> { "14_mg_completed" }, text);
		// Same pattern as the moons but with eight flowers: each waits only on the open panel, and
		// 14_close_counter_panel lists all eight.
		AddEvent(m, "14_flower_1", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_2", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_3", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_4", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_5", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_6", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_7", new List<string> { "14_open_counter_panel" }, text);
		AddEvent(m, "14_flower_8", new List<string> { "14_open_counter_panel" }, text);
		AddAutoEvent(m, "14_close_counter_panel", new List<string>
		{
			"14_flower_1", "14_flower_2", "14_flower_3", "14_flower_4", "14_flower_5", "14_flower_6", "14_flower_7", "14_flower_8"
		}, text);
		// The violet flowers found here are applied later at the level-15 fire zoom under the item
		// name 14_violet_flowers.
		AddToolFindEvent(m, "14_find_violet_flowers", new List<string> { "14_close_counter_panel" }, text, "14_violet_flowers", string.Empty);
		AddToolFindEvent(m, "14_find_torch_zt", new List<string> { "14_mg_completed" }, text, "14_torch_zt", string.Empty);
		// The unlit torch applied here comes from the table zoom find; applying it leads to
		// finding 14_torch, while applying 14_torch is keyed to the torch zoom-tool find rather
		// than to finding the torch.
		AddToolApplyEvent(m, "14_apply_unlit_torch", new List<string> { "14_mg_completed" }, text, "14_unlit_torch");
		AddToolFindEvent(m, "14_find_torch", new List<string> { "14_apply_unlit_torch" }, text, "14_torch", string.Empty);
		AddToolApplyEvent(m, "14_apply_torch", new List<string> { "14_find_torch_zt" }, text, "14_torch");
		text = "14_zoom_table";
		// Opening the box starts a chain: box, then hammer, then pincers, each keyed to the one
		// before; both tools are applied at the level-15 bridge zoom.
		AddAOEvent(m, "14_open_table_box", null, text);
		AddToolFindEvent(m, "14_find_hammer", new List<string> { "14_open_table_box" }, text, "14_hammer", string.Empty);
		AddToolFindEvent(m, "14_find_pincers", new List<string> { "14_find_hammer" }, text, "14_pincers", string.Empty);
		AddToolApplyEvent(m, "14_apply_torch_to_be", null, text, "14_torch_to_be");
		AddToolFindEvent(m, "14_find_unlit_torch", new List<string> { "14_apply_torch_to_be" }, text, "14_unlit_torch", string.Empty);
		// The oiler item carries a 09 prefix, so it is picked up in an earlier level's events
		// rather than here.
		AddToolApplyEvent(m, "14_apply_empty_oiler", null, text, "09_empty_oiler");
		AddToolFindEvent(m, "14_find_oil", new List<string> { "14_apply_empty_oiler" }, text, "14_oil", string.Empty);
		// Although its name starts with 15, this auto event is filed under the table zoom and
		// lists both applies at this zoom, so it waits for the torch holder and the oiler in
		// either order.
		AddAutoEvent(m, "15_oil_use_completed", new List<string> { "14_apply_torch_to_be", "14_apply_empty_oiler" }, text);
		// The crystal applied here is found at the level-15 bridge zoom, and the orb found after
		// it is applied at the level-15 fire zoom.
		AddToolApplyEvent(m, "14_apply_crystal", null, text, "15_crystal");
		AddToolFindEvent(m, "14_find_magic_orb", new List<string> { "14_apply_crystal" }, text, "14_magic_orb", string.Empty);
		text = "14_zoom_exit";
		AddToolFindEvent(m, "14_find_rag", null, text, "14_rag", string.Empty);
		// The five stone removals each wait on the previous one, giving a chain of five uses of
		// 14_pickaxe; 14_all_stones_removed is keyed only to the fifth.
		AddToolApplyEvent(m, "14_remove_stone_1", new List<string> { "14_find_rag" }, text, "14_pickaxe");
		AddToolApplyEvent(m, "14_remove_stone_2", new List<string> { "14_remove_stone_1" }, text, "14_pickaxe");
		AddToolApplyEvent(m, "14_remove_stone_3", new List<string> { "14_remove_stone_2" }, text, "14_pickaxe");
		AddToolApplyEvent(m, "14_remove_stone_4", new List<string> { "14_remove_stone_3" }, text, "14_pickaxe");
		AddToolApplyEvent(m, "14_remove_stone_5", new List<string> { "14_remove_stone_4" }, text, "14_pickaxe");
		AddAutoEvent(m, "14_all_stones_removed", new List<string> { "14_remove_stone_5" }, text);
		// IsVisibleToHint is set to false on the returned collection event, the same as for every
		// collection event in these loaders.
		AddCollectionEvent(m, "14_find_collection_crown_5", new List<string> { "14_mg_completed" }, "14_zoom_find_collection_crown_5").IsVisibleToHint = false;
	}

	public static void ManualLoader_15_bridge_otherside(EventManager m)
	{
		string text = "15_bridge_otherside";
		AddEvent(m, "15_first_visit", null, text);
		// Keyed to 15_apply_life_essence, registered further down at the pegasus zoom; the
		// level-16 pegasus cutscene in turn waits on this click.
		AddAOEvent(m, "15_click_pegas", new List<string> { "15_apply_life_essence" }, text);
		// Unlike level 14's panel, this one has null prerequisites, so the seven pink flower
		// events below wait on nothing else.
		AddAutoEvent(m, "15_open_counter_panel", null, text);
		AddEvent(m, "15_pink_flower_1", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_2", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_3", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_4", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_5", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_6", new List<string> { "15_open_counter_panel" }, text);
		AddEvent(m, "15_pink_flower_7", new List<string> { "15_open_counter_panel" }, text);
		AddAutoEvent(m, "15_close_counter_panel", new List<string>
		{
			"15_pink_flower_1", "15_pink_flower_2", "15_pink_flower_3", "15_pink_flower_4", "15_pink_flower_5", "15_pink_flower_6", "15_pink_flower_7"
		}, text);
		AddToolFindEvent(m, "15_find_pink_flowers", new List<string> { "15_close_counter_panel" }, text, "15_pink_flowers", string.Empty);
		text = "15_zoom_bridge";
		AddEvent(m, "15_zoom_bridge_first_open", null, text);
		AddEvent(m, "15_bridge_moss_1", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddEvent(m, "15_bridge_moss_2", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddEvent(m, "15_bridge_moss_3", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddEvent(m, "15_bridge_moss_4", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddEvent(m, "15_bridge_moss_5", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddEvent(m, "15_bridge_moss_6", new List<string> { "15_zoom_bridge_first_open" }, text);
		AddAutoEvent(m, "15_bridge_moss_completed", new List<string>
		{
			"15_bridge_moss_1", "15_bridge_moss_2", "15_bridge_moss_3", "15_bridge_moss_4", "15_bridge_moss_5", "15_bridge_moss_6"
		}, text);
		AddToolFindEvent(m, "15_find_moth", new List<string> { "15_bridge_moss_completed" }, text, "15_moth", string.Empty);
		// The pincers applied here are the item found at the level-14 table zoom, and the knife
		// handle comes after them.
		AddToolApplyEvent(m, "15_apply_pincers", null, text, "14_pincers");
		AddToolFindEvent(m, "15_find_knife_handle", new List<string> { "15_apply_pincers" }, text, "15_knife_handle", string.Empty);
		// Found with no prerequisites; this crystal is the item applied at the level-14 table
		// zoom.
		AddToolFindEvent(m, "15_find_crystal", null, text, "15_crystal", string.Empty);
		text = "15_zoom_sign";
		AddToolApplyEvent(m, "15_apply_knife", null, text, "15_knife");
		AddToolFindEvent(m, "15_find_ivy_leaves", new List<string> { "15_apply_knife" }, text, "15_ivy_leaves", string.Empty);
		text = "15_zoom_pegasus";
		// The hammer from the level-14 table zoom starts the pegasus chain: nails, then the cover
		// removal, then the life essence apply.
		AddToolApplyEvent(m, "15_apply_hammer", null, text, "14_hammer");
		AddToolFindEvent(m, "15_find_nails", new List<string> { "15_apply_hammer" }, text, "15_nails", string.Empty);
		AddAOEvent(m, "15_remove_pegas_cover", new List<string> { "15_find_nails" }, text);
		AddToolApplyEvent(m, "15_apply_life_essence", new List<string> { "15_remove_pegas_cover" }, text, "15_life_essence");
		text = "15_zoom_fire";
		AddToolApplyEvent(m, "15_apply_recipe", null, text, "15_recipe");
		AddToolApplyEvent(m, "15_apply_violet_flowers", null, text, "14_violet_flowers");
		AddToolApplyEvent(m, "15_apply_moth", null, text, "15_moth");
		AddToolApplyEvent(m, "15_apply_pink_flowers", null, text, "15_pink_flowers");
		AddToolApplyEvent(m, "15_apply_ivy_leaves", null, text, "15_ivy_leaves");
		AddToolApplyEvent(m, "15_apply_magic_orb", null, text, "14_magic_orb");
		// The six applies above each pass null and may happen in any order; this auto event lists
		// all six.
		AddAutoEvent(m, "15_fire_set_1_completed", new List<string> { "15_apply_recipe", "15_apply_violet_flowers", "15_apply_moth", "15_apply_pink_flowers", "15_apply_ivy_leaves", "15_apply_magic_orb" }, text);
		// Drag chain for the first set: moth, violet flowers, leaves, then pink flowers, each
		// keyed to the one before.
		AddEvent(m, "15_drag_moth", new List<string> { "15_fire_set_1_completed" }, text);
		AddEvent(m, "15_drag_violet_flowers", new List<string> { "15_drag_moth" }, text);
		AddEvent(m, "15_drag_leaves", new List<string> { "15_drag_violet_flowers" }, text);
		// This drag keeps the 07 prefix and spelling in its name, and the vial apply below is
		// keyed to exactly that string.
		AddEvent(m, "07_drag_pink_flovers", new List<string> { "15_drag_leaves" }, text);
		AddToolApplyEvent(m, "15_apply_vial", new List<string> { "07_drag_pink_flovers" }, text, "14_vial");
		// This life essence is the item 15_apply_life_essence uses at the pegasus zoom, linking
		// the fire chain to the pegasus click.
		AddToolFindEvent(m, "15_find_life_essence", new List<string> { "15_apply_vial" }, text, "15_life_essence", string.Empty);
		// The three second-set applies each wait only on the life essence find and use items from
		// levels 19 and 16; the auto event below lists all three.
		AddToolApplyEvent(m, "15_apply_recipt_19", new List<string> { "15_find_life_essence" }, text, "19_recipt");
		AddToolApplyEvent(m, "15_apply_spearmint", new List<string> { "15_find_life_essence" }, text, "16_spearmint");
		AddToolApplyEvent(m, "15_apply_vine", new List<string> { "15_find_life_essence" }, text, "16_vine");
		AddAutoEvent(m, "15_fire_set_2_completed", new List<string> { "15_apply_recipt_19", "15_apply_spearmint", "15_apply_vine" }, text);
		// Second drag chain: vine, spearmint, vine again, then the goblet apply and the medicine
		// find.
		AddEvent(m, "15_drag_vine_1", new List<string> { "15_fire_set_2_completed" }, text);
		AddEvent(m, "15_drag_spearmint", new List<string> { "15_drag_vine_1" }, text);
		AddEvent(m, "15_drag_vine_2", new List<string> { "15_drag_spearmint" }, text);
		AddToolApplyEvent(m, "15_apply_goblet", new List<string> { "15_drag_vine_2" }, text, "19_goblet");
		// The medicine found here is applied at the level-16 backyard, keyed there to finding the
		// lens.
		AddToolFindEvent(m, "15_find_medicine", new List<string> { "15_apply_goblet" }, text, "15_medicine", string.Empty);
		// Both collection events pass null, so they wait on no other event.
		AddCollectionEvent(m, "15_find_collection_cat_03", null, "15_zoom_find_collection_cat_03").IsVisibleToHint = false;
		AddCollectionEvent(m, "15_find_collection_crown_9", null, "15_zoom_find_collection_crown_9").IsVisibleToHint = false;
	}

	public static void ManualLoader_15_mirror_mg(EventManager m)
	{
		string text = "15_mirror_mg";
		// Strict chain: first statue comic, mirror, second statue comic, then the auto event that
		// opens the scroll zoom.
		AddEvent(m, "15mg_comics_statue_1", null, text);
		AddEvent(m, "15mg_mirror", new List<string> { "15mg_comics_statue_1" }, text);
		AddEvent(m, "15mg_comics_statue_2", new List<string> { "15mg_mirror" }, text);
		AddAutoEvent(m, "15mg_zoom_scroll_available", new List<string> { "15mg_comics_statue_2" }, text);
		text = "15mg_zoom_scroll";
		AddToolFindEvent(m, "15mg_find_knife_blade_zt", null, text, "15_knife_blade_zt", string.Empty);
		// The recipe found after the knife blade zoom-tool is the item applied at the level-15
		// fire zoom.
		AddToolFindEvent(m, "15mg_find_recipe", new List<string> { "15mg_find_knife_blade_zt" }, text, "15_recipe", string.Empty);
	}

	public static void ManualLoader_16_castle_backyard(EventManager m)
	{
		string text = "16_castle_backyard";
		// Keyed to 15_click_pegas from the level-15 loader, so this cutscene follows the pegasus
		// chain there.
		AddEvent(m, "16_cutscene_pegasus", new List<string> { "15_click_pegas" }, text);
		AddEvent(m, "16_first_visit", null, text);
		// Keyed to 16_find_stepladder_zt, which is registered just below, so call order here does
		// not follow the chain order.
		AddToolApplyEvent(m, "16_apply_stepladder", new List<string> { "16_find_stepladder_zt" }, text, "16_stepladder");
		AddToolApplyEvent(m, "16_apply_pickaxe_on_loc", null, text, "14_pickaxe");
		AddToolFindEvent(m, "16_find_stepladder_zt", null, text, "16_stepladder_zt", string.Empty);
		AddAOEvent(m, "16_click_comics_elder_1", null, text);
		// Waits on 16_find_lense at the elder zoom, which in turn follows the first elder comic.
		AddToolApplyEvent(m, "16_apply_medicine", new List<string> { "16_find_lense" }, text, "15_medicine");
		text = "16_zoom_owl";
		// Owl chain: the phoenix note, then the list, then the owl eye apply; the eye itself is
		// found at the entrance zoom.
		AddAOEvent(m, "16_click_phoenix_note", null, text);
		AddToolFindEvent(m, "16_find_list", new List<string> { "16_click_phoenix_note" }, text, "16_list", string.Empty);
		AddToolApplyEvent(m, "16_apply_owl_eye", new List<string> { "16_find_list" }, text, "16_owl_eye");
		text = "16_zoom_garden";
		AddEvent(m, "16_zoom_garden_first_open", null, text);
		AddEvent(m, "16_garden_mint_1", new List<string> { "16_zoom_garden_first_open" }, text);
		AddEvent(m, "16_garden_mint_2", new List<string> { "16_zoom_garden_first_open" }, text);
		AddEvent(m, "16_garden_mint_3", new List<string> { "16_zoom_garden_first_open" }, text);
		AddEvent(m, "16_garden_mint_4", new List<string> { "16_zoom_garden_first_open" }, text);
		AddEvent(m, "16_garden_mint_5", new List<string> { "16_zoom_garden_first_open" }, text);
		AddEvent(m, "16_garden_mint_6", new List<string> { "16_zoom_garden_first_open" }, text);
		AddAutoEvent(m, "16_zoom_garden_mint_completed", new List<string>
		{
			"16_garden_mint_1", "16_garden_mint_2", "16_garden_mint_3", "16_garden_mint_4", "16_garden_mint_5", "16_garden_mint_6"
		}, text);
		// Despite its name this is a tool find yielding 16_spearmint; it and the axe apply both
		// wait on the mint auto event, and spearmint and vine feed the second fire set in level
		// 15.
		AddToolFindEvent(m, "16_zoom_garden_all_mint_completed", new List<string> { "16_zoom_garden_mint_completed" }, text, "16_spearmint", string.Empty);
		AddToolApplyEvent(m, "16_apply_axe", new List<string> { "16_zoom_garden_mint_completed" }, text, "19_axe");
		AddToolFindEvent(m, "16_find_vine", new List<string> { "16_apply_axe" }, text, "16_vine", string.Empty);
		// The shield apply waits on finding the vine, which waits on the axe apply.
		AddToolApplyEvent(m, "16_apply_shield", new List<string> { "16_find_vine" }, text, "19_shield");
		text = "16_zoom_entrance";
		AddEvent(m, "16_zoom_entrance_first_open", null, text);
		AddEvent(m, "16_entrance_board_1", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddEvent(m, "16_entrance_board_2", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddEvent(m, "16_entrance_board_3", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddEvent(m, "16_entrance_board_4", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddEvent(m, "16_entrance_board_5", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddEvent(m, "16_entrance_board_6", new List<string> { "16_zoom_entrance_first_open" }, text);
		AddAutoEvent(m, "16_zoom_entrance_boards_completed", new List<string>
		{
			"16_entrance_board_1", "16_entrance_board_2", "16_entrance_board_3", "16_entrance_board_4", "16_entrance_board_5", "16_entrance_board_6"
		}, text);
		// The find event is named for boards but yields the item 16_planks.
		AddToolFindEvent(m, "16_find_boards", new List<string> { "16_zoom_entrance_boards_completed" }, text, "16_planks", string.Empty);
		// Pickaxe, then horn, then owl eye, each keyed to the one before; the eye goes to the owl
		// zoom.
		AddToolApplyEvent(m, "16_apply_pickaxe", null, text, "14_pickaxe");
		AddToolFindEvent(m, "16_find_horn_1", new List<string> { "16_apply_pickaxe" }, text, "16_horn", string.Empty);
		AddToolFindEvent(m, "16_find_owl_eye", new List<string> { "16_find_horn_1" }, text, "16_owl_eye", string.Empty);
		text = "16_zoom_library_entrance";
		// The library entrance event and its four symbol events all pass null and have no
		// prerequisites.
		AddEvent(m, "16_mmg_library_entrance", null, text);
		AddEvent(m, "16_mmg_library_entrance_earth_full", null, text);
		AddEvent(m, "16_mmg_library_entrance_star_full", null, text);
		AddEvent(m, "16_mmg_library_entrance_moon_full", null, text);
		AddEvent(m, "16_mmg_library_entrance_sun_full", null, text);
		text = "16_zoom_elder";
		// The first elder comic follows the click in the backyard; the lens, medicine apply,
		// second comic and shields part then form one chain.
		AddEvent(m, "16c_comics_elder_1", new List<string> { "16_click_comics_elder_1" }, text);
		AddToolFindEvent(m, "16_find_lense", new List<string> { "16c_comics_elder_1" }, text, "16_lense", string.Empty);
		AddEvent(m, "16c_comics_elder_2", new List<string> { "16_apply_medicine" }, text);
		AddToolFindEvent(m, "16_find_shields_mmg_part", new List<string> { "16c_comics_elder_2" }, text, "16_shields_mmg_part", string.Empty);
		AddCollectionEvent(m, "16_find_collection_crown_11", null, "16_zoom_find_collection_crown_11").IsVisibleToHint = false;
	}
}
